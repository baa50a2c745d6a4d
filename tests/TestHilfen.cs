using System;
using System.Diagnostics;
using System.IO;
using Mono.Data.Sqlite;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Praxis.Tests
{
    // Gemeinsame Hilfen der Tests: ein leerer Datenordner als Arbeitsordner, Programmausgabe mitlesen
    public static class TestHilfen
    {
        public static readonly string Wurzel = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));

        /// <summary>Legt einen leeren Ordner an und macht ihn zum Arbeitsordner</summary>
        public static string DatenOrdner()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "praxis-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            Environment.CurrentDirectory = ordner;
            return ordner;
        }

        /// <summary>Startet out/&lt;Teil&gt;.exe wie ein Benutzer im Arbeitsordner und liefert die Konsolenausgabe</summary>
        public static string ExeStarten(string teil, string eingabe, params string[] args)
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(Wurzel, "out", teil + ".exe") + "\" " + string.Join(" ", args))
            {
                WorkingDirectory = Environment.CurrentDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables["LANG"] = "de_AT.UTF-8";
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(info))
            {
                p.StandardInput.Write(eingabe ?? "");
                p.StandardInput.Close();
                var fehler = p.StandardError.ReadToEndAsync();
                string ausgabe = p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(120000)) { p.Kill(); }
                return ausgabe + fehler.Result;
            }
        }

        /// <summary>Startet einen Teil wie Start.exe es tut und liefert, was er auf die Konsole schreibt</summary>
        public static string KonsolenTeilStarten(string teil, string eingabe, params string[] args)
        {
            TextWriter altOut = Console.Out;
            TextReader altIn = Console.In;
            var ausgabe = new StringWriter();
            try
            {
                Console.SetOut(ausgabe);
                Console.SetIn(new StringReader(eingabe ?? ""));
                Praxis.Start.TeilStarten(teil, args);
            }
            finally
            {
                Console.SetOut(altOut);
                Console.SetIn(altIn);
            }
            return ausgabe.ToString();
        }

        /// <summary>Legt &lt;name&gt;.mdb im Arbeitsordner aus schema/&lt;name&gt;.sql an (eine SQLite-Datei wie für stubs/OleDb)</summary>
        public static void Datenbank(string name)
        {
            string datei = Path.Combine(Environment.CurrentDirectory, name + ".mdb");
            File.Delete(datei);
            using (var db = new SqliteConnection("Data Source=" + datei + ";Version=3"))
            {
                db.Open();
                using (var befehl = new SqliteCommand(File.ReadAllText(Path.Combine(Wurzel, "schema", name + ".sql")), db))
                    befehl.ExecuteNonQuery();
            }
        }

        /// <summary>Führt Jet-SQL, wie der Code es schreibt (#MM/dd/yyyy#, true/false, ?), auf &lt;db&gt;.mdb im Arbeitsordner aus;
        /// werte füllen die ? der Reihe nach. Liefert den ersten Wert der ersten Zeile, wie SQLite ihn speichert (long, double, string; Datum als 'yyyy-MM-dd HH:mm:ss', Ja = -1)</summary>
        public static object Sql(string db, string sql, params object[] werte)
        {
            System.Data.OleDb.JetSql.Registrieren();
            using (var verbindung = new SqliteConnection("Data Source=" + Path.Combine(Environment.CurrentDirectory, db + ".mdb") + ";Version=3"))
            {
                verbindung.Open();
                int anzahl;
                using (var befehl = new SqliteCommand(System.Data.OleDb.JetSql.Uebersetzen(sql, out anzahl), verbindung))
                {
                    for (int i = 0; i < anzahl; i++)
                        befehl.Parameters.Add(new SqliteParameter("@p" + i, System.Data.OleDb.JetSql.Speicherwert(werte[i])));
                    return befehl.ExecuteScalar();
                }
            }
        }

        /// <summary>Wartet auf das PDF, das der CUPS-Drucker (.ci/drucker) seit <paramref name="seit"/> in ~/PDF abgelegt hat
        /// und das <paramref name="enthaelt"/> enthält; liefert seinen Text (pdftotext), sonst die Texte aller neuen PDFs</summary>
        public static string GedruckterText(DateTime seit, string enthaelt, int sekunden = 30)
        {
            string ordner = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            string alle = "";
            for (DateTime ende = DateTime.Now.AddSeconds(sekunden); DateTime.Now < ende; System.Threading.Thread.Sleep(500))
            {
                alle = "";
                foreach (string datei in Directory.Exists(ordner) ? Directory.GetFiles(ordner, "*.pdf") : new string[0])
                {
                    if (File.GetLastWriteTime(datei) < seit.AddSeconds(-1)) continue;
                    string text = PdfText(datei);
                    if (text.Contains(enthaelt)) return text;
                    alle += text;
                }
            }
            return alle;
        }

        /// <summary>Der Text eines PDFs (pdftotext); "" solange es nicht fertig geschrieben ist</summary>
        public static string PdfText(string datei)
        {
            var info = new ProcessStartInfo("pdftotext", "\"" + datei + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(info))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}
