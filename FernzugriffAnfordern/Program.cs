/*
 * Starts a remote-access program, choosing between an installed copy and a local executable by the
 * command-line mode. Abarbeiten reads the arguments, looks for the installed program at a given
 * path or two fixed Program Files paths, and requires TeamViewerPfadQS in the working directory.
 * It then kills any running process named exactly zSuchstring, pauses, and starts one of the two
 * executables. All state lives in locals of Abarbeiten, apart from the static Global values
 * printed at startup.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace FernzugriffAnfordern
{
    class Program
    {
        static void Main(string[] args)
        {
            Program prg = new Program();
            prg.Abarbeiten();
            // Holds the console for 3000 ms after Abarbeiten returns, including its early returns.
            Thread.Sleep(3000);
        }

        public void Abarbeiten()
        {          
            bool IDundKennwortAnfordern = false;
            string TeamViewerPfad = "";
            // GetCommandLineArgs puts the program name at index 0, so the mode is cmdArgs[1] and
            // the path is cmdArgs[2]. For example, "FernzugriffAnfordern IDundKennwort
            // D:\TV\TeamViewer.exe" gives ArgAnzahl 3 and sets both values.
            string[] cmdArgs = Environment.GetCommandLineArgs();
            Int32 ArgAnzahl = cmdArgs.Length;

            if (ArgAnzahl > 1)
            {
                // This comparison is case-sensitive; any other first argument keeps the default
                // mode and ignores cmdArgs[2].
                if (cmdArgs[1] == "IDundKennwort")
                {
                    IDundKennwortAnfordern = true;
                    if (ArgAnzahl > 2)
                    {
                        TeamViewerPfad = cmdArgs[2];
                    }
                }
            }

            Console.WriteLine(Global.ProgrammBezeichnung + " gestartet.");
            Console.WriteLine("Datum der Version: " + Global.VersionsDatum.ToString());

            string LokalerPfad = "";
            if (TeamViewerPfad != "")
            {
                LokalerPfad = TeamViewerPfad;

            }
            else
            {
                LokalerPfad = "C:\\Program Files\\TeamViewer\\TeamViewer.exe";
            }

            bool TeamViewerGefunden = false;

            if (File.Exists(LokalerPfad))
            {
                Console.WriteLine("Installiertes TeamViewer gefunden.");
                TeamViewerGefunden = true;
            }
            else
            {
            }

            // The x86 path is also tried when a custom path is missing, so a wrong argument falls
            // back to it. If neither path exists, LokalerPfad ends as the x86 path, which the
            // later message reports.
            if (!TeamViewerGefunden)
            {
                LokalerPfad = "C:\\Program Files (x86)\\TeamViewer\\TeamViewer.exe";
                if (File.Exists(LokalerPfad))
                {
                    Console.WriteLine("Installiertes TeamViewer gefunden.");
                    TeamViewerGefunden = true;
                }
                else
                {
                }
            }

            // A missing installed program stops the run only in IDundKennwort mode; in the default
            // mode the search result is not used.
            if (IDundKennwortAnfordern)
            {
                if (!TeamViewerGefunden)
                {
                    Console.WriteLine("TeamViewer mit ID und Kennwort gefordert, allerdings ist " + LokalerPfad + " nicht vorhanden!");
                    Console.WriteLine();
                    // Waits for Enter before returning, so the message stays visible.
                    Console.ReadLine();
                    return;
                }
                else
                {
                    Console.WriteLine("TeamViewer existiert auf diesem Rechner.");
                }
            }
            else
            {
            }

            // This relative name resolves against the current working directory, and it is checked
            // in both modes.
            string TeamViewerPfadQS = "TeamViewerQS.exe";

            if (!File.Exists(TeamViewerPfadQS))
            {
                Console.WriteLine("TeamViewerQS existiert nicht!");
                Console.WriteLine("Bitte informieren Sie den Programmierer!");
                Console.ReadLine();
                return;
            }
            else
            {
                Console.WriteLine("TeamViewerQS existiert.");
            }

            short yPrcs = 0;
            string zSuchstring = "TeamViewer";
            string prcName = "";
            bool gefunden = false;

            Process[] processlist = Process.GetProcesses();
            foreach (Process theprocess in processlist)
            {
                prcName = theprocess.ProcessName.ToString();
                yPrcs++;
                // The substring match is case-sensitive; every matching name is printed, but only
                // the exact name is killed.
                gefunden = prcName.Contains(zSuchstring);
                if (gefunden)
                {
                    Console.WriteLine(prcName);
                    if (prcName == "TeamViewer")
                    {
                        Console.WriteLine("TeamViewer läuft schon. Wird beendet.");
                        try
                        {
                            theprocess.Kill();
                            Console.WriteLine("TeamViewer wurde beendet.");
                        }
                        catch (Exception ex) when (ex is InvalidOperationException || ex is System.ComponentModel.Win32Exception)
                        {
                            Console.WriteLine("TeamViewer konnte nicht beendet werden: " + ex.Message);
                        }
                    }
                    else
                    {
                    }
                }
            }
            Console.WriteLine(yPrcs.ToString() + " Prozesse wurden geprüft.");

            // Kill returns without waiting for the process to exit, so this pause gives it time
            // before the new start.
            Thread.Sleep(1000);

            if (IDundKennwortAnfordern)
            {
                Console.WriteLine("TeamViewer wird gestartet.");

                var processStartInfo = new ProcessStartInfo();
                processStartInfo.FileName = LokalerPfad;
                // RedirectStandardOutput requires UseShellExecute to be false, which also makes
                // FileName a direct executable path.
                processStartInfo.UseShellExecute = false;
                processStartInfo.RedirectStandardOutput = true;

                Process process = new Process();
                process.StartInfo = processStartInfo;
                process.Start();
                Console.WriteLine("Vorhandenes TeamViewer wurde gestartet.");
            }
            else
            {
                if (File.Exists(TeamViewerPfadQS))
                {
                    Console.WriteLine("TeamViewer Kundenmodul wird gestartet.");

                    var processStartInfo = new ProcessStartInfo();
                    processStartInfo.FileName = TeamViewerPfadQS;
                    processStartInfo.UseShellExecute = false;
                    processStartInfo.RedirectStandardOutput = true;

                    Process process = new Process();
                    process.StartInfo = processStartInfo;
                    process.Start();
                    Console.WriteLine("TeamViewer Kundenmodul wurde gestartet.");
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Holds static values; ProgrammBezeichnung and VersionsDatum are printed when Abarbeiten
        /// starts.
        /// </summary>
        public static class Global
        {
            public static string ProgrammBezeichnung = "FernzugriffAnfordern";
            public static string ProgrammKuerzel = "X";
            public static DateTime VersionsDatum = new DateTime(2024, 9, 11, 14, 28, 8);
        }
    }
}
