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
                prozess = Process.Start(new ProcessStartInfo(python, "\"" + Path.Combine(TestHilfen.Wurzel, "stubs", skript) + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false });
                System.Threading.Thread.Sleep(700);
            }
            public void Dispose() { try { prozess.Kill(); } catch { } }
        }

        // Runs the form as its program does, on a thread of its own, until fertig() holds; then ends it.
        // (When the program ends itself through Application.Exit inside Application.DoEvents, Mono's message
        // loop does not end: the thread is left behind.)
        internal static void FormLaufenLassen(Func<Form> neu, Func<bool> fertig, int sekunden = 90)
        {
            Form form = null;
            var faden = new System.Threading.Thread(() => { form = neu(); Application.Run(form); }) { IsBackground = true };
            faden.SetApartmentState(System.Threading.ApartmentState.STA);
            faden.Start();
            for (var ende = DateTime.Now.AddSeconds(sekunden); !fertig() && DateTime.Now < ende;) System.Threading.Thread.Sleep(200);
            System.Threading.Thread.Sleep(500);
            try { form.BeginInvoke(new Action(() => form.Close())); } catch { }
            faden.Join(5000);
        }

        static string Seite(int seite, int anzahl) =>
            string.Join("\n", Enumerable.Range(0, anzahl).Select(i => $"{seite:00}{i:00000};Artikel {seite}-{i} Tabletten 10 Stück;12,{i % 100:00};20"));

        static void Zugang(int port)
        {
            File.WriteAllText("Kontakt.ini", "[RichterPreisliste]\nBenutzername=kunde\n");
            PreiseHolen.Properties.Settings.Default.RichterBenutzername = "";
            PreiseHolen.Properties.Settings.Default.RichterPasswort = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("geheim"));
            PreiseHolen.Properties.Settings.Default.RichterAdresse = "http://127.0.0.1:" + port;
            PreiseHolen.Properties.Settings.Default.FTPServer = "127.0.0.1:2131";
        }

        [Fact]
        public void HoltDiePreislisteSeitenweiseSamtLetzterKurzerSeite()
        {
            string ordner = TestHilfen.DatenOrdner();
            Directory.CreateDirectory("web/elord");
            File.WriteAllText("web/elord/getArtikel&startkeys=0000&ps=1000&page=0", Seite(0, 300));
            File.WriteAllText("web/elord/getArtikel&startkeys=0000&ps=1000&page=1", Seite(1, 20));
            Zugang(8491);
            using (new Dienst("python3", "Webdienst/webdienst.py", "8491", Path.Combine(ordner, "web"), "kunde", "geheim"))
                FormLaufenLassen(() => new PreiseHolen.Form1(), () => File.ReadAllText("Kontakt.ini").Contains("LetzteGroesse"));

            string liste = File.ReadAllText("RichterErweitert.txt");
            Assert.Contains("0000000;Artikel 0-0", liste);
            Assert.Contains("0100019;Artikel 1-19", liste);
            string[] ini = File.ReadAllLines("Kontakt.ini");
            Assert.Contains("Benutzername=kunde", ini);
            Assert.Contains("LetzteGroesse=" + new FileInfo("RichterErweitert.txt").Length, ini);
            Assert.Contains(ini, z => z.StartsWith("LetztesDatum=" + DateTime.Now.ToString("dd.MM.yyyy")));
        }

        [Fact]
        public void OhneListeVomWebKommtSieVomFtpUndBleibt()
        {
            string ordner = TestHilfen.DatenOrdner();
            Directory.CreateDirectory("web");
            Directory.CreateDirectory("ftp/Datenquellen/Richter");
            File.WriteAllText("ftp/Datenquellen/Richter/RichterErweitert_2612.txt", Seite(99, 100));
            Zugang(8492);
            using (new Dienst("python3", "Webdienst/webdienst.py", "8492", Path.Combine(ordner, "web"), "kunde", "geheim"))
            using (new Dienst("/usr/bin/python3", "FTP/ftpdienst.py", "2131", Path.Combine(ordner, "ftp"), "<FTP_BENUTZER>", "<FTP_PASSWORT>"))
                FormLaufenLassen(() => new PreiseHolen.Form1(), () => File.ReadAllText("Kontakt.ini").Contains("LetzteGroesse"));

            Assert.Equal(Seite(99, 100), File.ReadAllText("RichterErweitert.txt"));
        }

        [Fact]
        public void OhneKontaktIniOeffnenSichDieEinstellungenUndSpeichernDasPasswortCodiert()
        {
            TestHilfen.DatenOrdner();
            Zugang(8494);
            File.Delete("Kontakt.ini");
            Form form = null;
            bool offen = false;
            FormLaufenLassen(() => form = new PreiseHolen.Form1(), () =>
                form != null && form.IsHandleCreated && (bool)form.Invoke(new Func<bool>(() =>
                {
                    if (!((Panel)form.Controls.Find("panEinstellungen", true)[0]).Visible) return false;
                    offen = true;
                    form.Controls.Find("txtRichterPasswort", true)[0].Text = " neuesPW ";
                    return true;
                })), 30);
            Assert.True(offen);
            Assert.Equal(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("neuesPW")), PreiseHolen.Properties.Settings.Default.RichterPasswort);
        }
    }
}
