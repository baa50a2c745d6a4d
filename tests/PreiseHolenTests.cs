/*
 * Tests the price list download program against local HTTP and FTP services started from scripts.
 * Dienst starts a script with python and kills it on Dispose. FormLaufenLassen runs a form in its
 * own message loop and closes it once a condition holds or time runs out. Seite produces the list
 * data, and Zugang sets the access data in Kontakt.ini and in the program's settings. Two tests
 * call the INI writer directly to check how it keeps other lines.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    public class PreiseHolenTests
    {
        // Starts a stand-in of stubs/ on this machine; Dispose ends it
        internal sealed class Dienst : IDisposable
        {
            readonly Process prozess;
            public Dienst(string python, string skript, params string[] args)
            {
                // The script path and each argument are put in quotes, so paths with spaces reach
                // the script whole.
                prozess = Process.Start(new ProcessStartInfo(python, "\"" + Path.Combine(TestHilfen.Wurzel, "stubs", skript) + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false });
                // Gives the service time to open its port before the test sends requests.
                System.Threading.Thread.Sleep(700);
            }
            /// <summary>
            /// Kill throws when the process has already ended, and that is ignored.
            /// </summary>
            public void Dispose() { try { prozess.Kill(); } catch { } }
        }

        // Runs the form as its program does until fertig() holds
        internal static void FormLaufenLassen(Form form, Func<bool> fertig, int sekunden = 90)
        {
            // A Windows Forms timer ticks on the form's UI thread, so fertig can read and change
            // controls directly.
            var uhr = new Timer { Interval = 200 };
            var ende = DateTime.Now.AddSeconds(sekunden);
            // The form closes when fertig returns true or the time is up. In both cases the test's
            // own asserts follow.
            uhr.Tick += (s, e) => { if (fertig() || DateTime.Now > ende) { uhr.Stop(); form.Close(); } };
            uhr.Start();
            // Blocks until the form closes.
            Application.Run(form);
            uhr.Dispose();
        }

        /// <summary>
        /// Builds anzahl lines of key;name;price;VAT. The key is the page in two digits plus the
        /// index in five, so page 1, index 19 gives "0100019" with price "12,19".
        /// </summary>
        static string Seite(int seite, int anzahl) =>
            string.Join("\n", Enumerable.Range(0, anzahl).Select(i => $"{seite:00}{i:00000};Artikel {seite}-{i} Tabletten 10 Stück;12,{i % 100:00};20"));

        static void Zugang(int port)
        {
            // The user name is taken from the INI file, and the setting is left blank.
            File.WriteAllText("Kontakt.ini", "[RichterPreisliste]\nBenutzername=kunde\n");
            PreiseHolen.Properties.Settings.Default.RichterBenutzername = "";
            // The password is kept as Base64 of its UTF-8 bytes, the form the last test expects
            // the program to store.
            PreiseHolen.Properties.Settings.Default.RichterPasswort = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("geheim"));
            PreiseHolen.Properties.Settings.Default.RichterAdresse = "http://127.0.0.1:" + port;
            // This is the FTP port the fallback test starts its FTP service on.
            PreiseHolen.Properties.Settings.Default.FTPServer = "127.0.0.1:2131";
        }

        [Fact]
        public void HoltDiePreislisteSeitenweiseSamtLetzterKurzerSeite()
        {
            string ordner = TestHilfen.DatenOrdner();
            Directory.CreateDirectory("web/elord");
            // These files answer the paged article requests, and page 1 has fewer lines than page
            // 0.
            File.WriteAllText("web/elord/getArtikel&startkeys=0000&ps=1000&page=0", Seite(0, 300));
            File.WriteAllText("web/elord/getArtikel&startkeys=0000&ps=1000&page=1", Seite(1, 20));
            Zugang(8491);
            using (new Dienst("python3", "Webdienst/webdienst.py", "8491", Path.Combine(ordner, "web"), "kunde", "geheim"))
                FormLaufenLassen(new PreiseHolen.Form1(), () => File.ReadAllText("Kontakt.ini").Contains("LetzteGroesse"));

            string liste = File.ReadAllText("RichterErweitert.txt");
            // The first line of page 0 and the last line of page 1 must both be in the list.
            Assert.Contains("0000000;Artikel 0-0", liste);
            Assert.Contains("0100019;Artikel 1-19", liste);
            string[] ini = File.ReadAllLines("Kontakt.ini");
            Assert.Contains("Benutzername=kunde", ini);
            // The stored size equals the byte length of the written list.
            Assert.Contains("LetzteGroesse=" + new FileInfo("RichterErweitert.txt").Length, ini);
            Assert.Contains(ini, z => z.StartsWith("LetztesDatum=" + DateTime.Now.ToString("dd.MM.yyyy")));
        }

        [Fact]
        public void OhneListeVomWebKommtSieVomFtpUndBleibt()
        {
            string ordner = TestHilfen.DatenOrdner();
            // The web folder is empty, so the web service has no list to give.
            Directory.CreateDirectory("web");
            Directory.CreateDirectory("ftp/Datenquellen/Richter");
            // The FTP service offers the list from this folder, and it must end up unchanged as
            // the local list.
            File.WriteAllText("ftp/Datenquellen/Richter/RichterErweitert_2612.txt", Seite(99, 100));
            File.WriteAllText("Kontakt.ini", "[RichterPreisliste]\nBenutzername=kunde\n");
            // The program's user settings: Mono keeps them under the SHA-1 of the exe's file URL
            string exe = Path.Combine(TestHilfen.Wurzel, "out", "PreiseHolen.exe");
            // Lowercase hex of the SHA-1 of the UTF-8 bytes of the file URL.
            string schluessel = string.Concat(new System.Security.Cryptography.SHA1Managed().ComputeHash(System.Text.Encoding.UTF8.GetBytes("file://" + exe)).Select(b => b.ToString("x2")));
            string config = Path.Combine(ordner, "home", ".local", "share", "Praxis", "PreiseHolen.exe_Url_" + schluessel);
            Directory.CreateDirectory(config);
            File.WriteAllText(Path.Combine(config, "user.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>"
                + "<sectionGroup name=\"userSettings\" type=\"System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\">"
                + "<section name=\"PreiseHolen.Properties.Settings\" type=\"System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\" /></sectionGroup></configSections>"
                + "<userSettings><PreiseHolen.Properties.Settings>"
                + "<setting name=\"RichterPasswort\" serializeAs=\"String\"><value>Z2VoZWlt</value></setting>"
                + "<setting name=\"RichterAdresse\" serializeAs=\"String\"><value>http://127.0.0.1:8492</value></setting>"
                + "<setting name=\"FTPServer\" serializeAs=\"String\"><value>127.0.0.1:2131</value></setting>"
                + "</PreiseHolen.Properties.Settings></userSettings></configuration>");
            // Runs the built program under Mono, with the test folder as its working directory.
            var info = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = ordner };
            // HOME points to the folder above, so the program finds the user.config just written.
            info.EnvironmentVariables["HOME"] = Path.Combine(ordner, "home");
            info.EnvironmentVariables["LANG"] = "de_AT.UTF-8";
            // Makes Mono match file paths without regard to case.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (new Dienst("python3", "Webdienst/webdienst.py", "8492", Path.Combine(ordner, "web"), "kunde", "geheim"))
            using (new Dienst("/usr/bin/python3", "FTP/ftpdienst.py", "2131", Path.Combine(ordner, "ftp"), "<FTP_BENUTZER>", "<FTP_PASSWORT>"))
            using (Process programm = Process.Start(info))
            {
                // Under Mono the program does not end after the fallback (see README): it is ended here
                for (var ende = DateTime.Now.AddSeconds(90); DateTime.Now < ende && !File.ReadAllText("Kontakt.ini").Contains("LetzteGroesse");) System.Threading.Thread.Sleep(300);
                // Ends the program if it is still running once the list is written or 90 seconds
                // have passed.
                if (!programm.HasExited) programm.Kill();
            }

            // The local list must be the FTP file byte for byte.
            Assert.Equal(Seite(99, 100), File.ReadAllText("RichterErweitert.txt"));
        }

        [Fact]
        public void EinstellungSpeichernLaesstDieTelefonnummerMitPlusStehen()
        {
            TestHilfen.DatenOrdner();
            File.WriteAllText("Kontakt.ini", "[Praxis]\nTelefon=+43 5572 12345\n[RichterPreisliste]\nBenutzername=kunde\n");
            // Writes a new key into an existing section, in a file whose first section is a
            // different one.
            new WelriVel.FunktionenFuerIni().INISpeichern("Kontakt.ini", "RichterPreisliste", "LetzteGroesse", "123");
            string[] ini = File.ReadAllLines("Kontakt.ini");
            // The plus sign in the other section's value stays as it was.
            Assert.Contains("Telefon=+43 5572 12345", ini);
            Assert.Contains("LetzteGroesse=123", ini);
        }

        [Fact]
        public void OhneKontaktIniOeffnenSichDieEinstellungenUndSpeichernDasPasswortCodiert()
        {
            TestHilfen.DatenOrdner();
            Zugang(8494);
            File.Delete("Kontakt.ini");
            var form = new PreiseHolen.Form1();
            bool offen = false;
            FormLaufenLassen(form, () =>
            {
                // Kontakt.ini was deleted, so the form is expected to open the settings panel.
                if (!((Panel)form.Controls.Find("panEinstellungen", true)[0]).Visible) return false;
                offen = true;
                // The spaces around the input must be gone before it is stored.
                form.Controls.Find("txtRichterPasswort", true)[0].Text = " neuesPW ";
                return true;
            }, 30);
            Assert.True(offen);
            // The stored value is Base64 of the trimmed input.
            Assert.Equal(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("neuesPW")), PreiseHolen.Properties.Settings.Default.RichterPasswort);
        }

        [Fact]
        public void NeuerIniEintragLaesstDieLetzteZeileOhneZeilenumbruchGanz()
        {
            TestHilfen.DatenOrdner();
            File.WriteAllText("Kontakt.ini", "[RichterPreisliste]\nBenutzername=kunde");
            new WelriVel.FunktionenFuerIni().INISpeichern("Kontakt.ini", "RichterPreisliste", "LetzteGroesse", "42");
            // The new key goes on its own line, and the last line, which had no line break, is
            // kept whole.
            Assert.Equal(new[] { "[RichterPreisliste]", "Benutzername=kunde", "LetzteGroesse=42" }, File.ReadAllLines("Kontakt.ini"));
        }
    }
}
