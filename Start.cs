/*
 * Starts one part of the program, chosen by the running executable's file name. Main matches that
 * name against Teile without regard to case and hands the part to TeilStarten. With no match it
 * prints all part names to the console and returns 0. TeilStarten finds the part by reflection in
 * this assembly: a static Main on <part>.Program wins, otherwise <part>.Form1 is shown as a
 * window, and a part with neither gives exit code 1.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Praxis.Tests")]

namespace Praxis
{
    // Der einzige Einstieg des Programms: Praxis.exe wird nach dem Bauen unter dem Namen jedes Teils
    // kopiert (Inventur.exe, DokPers.exe ...); der Dateiname entscheidet, welcher Teil startet.
    public static class Start
    {
        /// <summary>
        /// Each entry must equal a part's namespace, since TeilStarten builds the type names from
        /// it.
        /// </summary>
        public static readonly string[] Teile =
        {
            "BetriebserhebungsprotokollRinder", "DatenbankenPruefen", "DokFuerKunden", "DokPatient", "DokPers",
            "DollarFuer1Euro", "EMailSpaeterSenden", "Fahrzeuge", "FernzugriffAnfordern", "Geldtasche", "Inventur",
            "KostenvoranschlagDrucken", "Laboklin", "LeistungenAusCSVeinspielen", "Nachkontrolle",
            "NichtErlaubteAbgabenFinden", "NichtverwendeteVerstecken", "PersonenSuchen", "PreiseHolen",
            "ProgrammeSicherBeenden", "RinderdatenImport", "StierdateiVorarlberg", "TelvoLor", "TGDO",
            "TiereInWartezeit", "UnverrechnetAmStichtag"
        };

        [STAThread]
        public static int Main(string[] args)
        {
            string teil = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
            // Keeps the spelling from Teile, so the case-sensitive GetType calls still find the
            // namespace for a file named inventur.exe.
            teil = Teile.FirstOrDefault(t => string.Equals(t, teil, StringComparison.OrdinalIgnoreCase));
            if (teil == null)
            {
                Console.WriteLine("Teile (Start: mono <Teil>.exe [Argumente]):");
                foreach (string t in Teile)
                    Console.WriteLine("  " + t);
                return 0;
            }
            return TeilStarten(teil, args);
        }

        public static int TeilStarten(string teil, string[] args)
        {
            Assembly assembly = typeof(Start).Assembly;
            Type program = assembly.GetType(teil + ".Program");
            MethodInfo main = program?.GetMethod("Main", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (main == null)
            {
                Type form = assembly.GetType(teil + ".Form1");
                if (form == null)
                {
                    Console.WriteLine("Der Teil " + teil + " ist nicht im Programm enthalten.");
                    return 1;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run((Form)Activator.CreateInstance(form));
                return 0;
            }
            try
            {
                // A Main without parameters gets null and any other gets args; a void or non-int
                // result gives exit code 0.
                object ergebnis = main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { args });
                return ergebnis is int code ? code : 0;
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                // Rethrows the part's own exception with its stack trace instead of the reflection
                // wrapper; the throw below only satisfies the compiler.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
