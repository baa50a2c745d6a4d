/*
 * Each test writes a USD exchange-rate XML file into an ezb subfolder of a fresh data folder and
 * starts the Python web server there. It points the program's KursAdresse setting at that server
 * and runs the DollarFuer1Euro console part against a Buchhalt database. Results are read from the
 * DollarFuer1Euro table, the console output and the files the run leaves in the data folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Praxis.Tests
{
    // DollarFuer1Euro (007): Kurse aus der usd.xml, die stubs/WebServer.py auf 127.0.0.1 ausliefert
    public class DollarFuer1EuroTests
    {
        const string Kopf = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<CompactData><DataSet>\n<Series FREQ=\"D\" CURRENCY=\"USD\" CURRENCY_DENOM=\"EUR\" EXR_TYPE=\"SP00\" EXR_SUFFIX=\"A\" TIME_FORMAT=\"P1D\" COLLECTION=\"A\">\n";

        static string KurseHolen(string ordner, string usdXml)
        {
            Directory.CreateDirectory(Path.Combine(ordner, "ezb"));
            File.WriteAllText(Path.Combine(ordner, "ezb", "usd.xml"), Kopf + usdXml + "</Series>\n</DataSet>\n</CompactData>\n");
            var info = new ProcessStartInfo("python3", "\"" + Path.Combine(TestHilfen.Wurzel, "stubs", "WebServer.py") + "\" ezb")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = ordner };
            using (Process server = Process.Start(info))
            {
                try
                {
                    // ReadLine blocks until the server writes its first line, which is taken as
                    // the port; the setting changes in memory only, for this run.
                    DollarFuer1Euro.Properties.Settings.Default["KursAdresse"] = "http://127.0.0.1:" + server.StandardOutput.ReadLine().Trim() + "/usd.xml";
                    return TestHilfen.KonsolenTeilStarten("DollarFuer1Euro", "");
                }
                finally
                {
                    // This runs even when the part throws: the server process is stopped, and
                    // Reload drops the changed address so no later test sees it.
                    server.Kill();
                    DollarFuer1Euro.Properties.Settings.Default.Reload();
                }
            }
        }

        static string Obs(string tag, string wert)
        {
            return "<Obs TIME_PERIOD=\"" + tag + "\" OBS_VALUE=\"" + wert + "\" OBS_STATUS=\"A\" OBS_CONF=\"F\" />\n";
        }

        [Fact]
        public void NeuereTageKommenMitVierNachkommastellenDazu()
        {
            string ordner = TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Buchhalt");
            // Only 8 January is stored. Of the five served days, 7 January is older and 8 January
            // already present, so 9, 10 and 13 January are added, giving four rows.
            TestHilfen.Sql("Buchhalt", "INSERT INTO DollarFuer1Euro (Datum, Wert) VALUES (#01/08/2025#, 1.0321)");

            string ausgabe = KurseHolen(ordner, Obs("2025-01-07", "1.0393") + Obs("2025-01-08", "1.0321") + Obs("2025-01-09", "1.0299")
                + Obs("2025-01-10", "1.0304") + Obs("2025-01-13", "1.0227"));

            Assert.Contains("Hinzugefügt: 13.01.2025 1,0227", ausgabe);
            Assert.Equal(4L, TestHilfen.Sql("Buchhalt", "SELECT COUNT(*) FROM DollarFuer1Euro"));
            Assert.Equal(1.0299m, Convert.ToDecimal(TestHilfen.Sql("Buchhalt", "SELECT Wert FROM DollarFuer1Euro WHERE Datum = #01/09/2025#")));
            Assert.Equal(1.0227m, Convert.ToDecimal(TestHilfen.Sql("Buchhalt", "SELECT Wert FROM DollarFuer1Euro WHERE Datum = #01/13/2025#")));
            Assert.True(File.Exists(Path.Combine(ordner, "usd.xml")));
            // The marker file's text is compared with any leading U+FEFF removed.
            Assert.Equal("Kurse wurden geholt", File.ReadAllText(Path.Combine(ordner, "KursHolenFertig.txt")).Trim('\uFEFF'));
        }

        [Fact]
        public void FehlgeschlagenesEinfuegenSchreibtKeinFertig()
        {
            string ordner = TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Buchhalt");
            // The trigger aborts every insert into DollarFuer1Euro, so storing the served rate
            // fails; the run must report this and write no KursHolenFertig.txt.
            TestHilfen.Sql("Buchhalt", "CREATE TRIGGER Gesperrt BEFORE INSERT ON DollarFuer1Euro BEGIN SELECT RAISE(ABORT, 'gesperrt'); END");

            string ausgabe = KurseHolen(ordner, Obs("2025-01-09", "1.0299"));

            Assert.Contains("Die Datenbank konnte nicht geöffnet werden!", ausgabe);
            Assert.False(File.Exists(Path.Combine(ordner, "KursHolenFertig.txt")));
        }
    }
}
