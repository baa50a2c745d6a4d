/*
 * Tests the TelvoLor mail sender against a local SMTP server whose received mails are read back
 * from a text file. Helpers set the program settings, write a job as MailDat.xml with message text
 * and a PDF attachment, and run the form inside a message loop. A time limit closes all open
 * windows. The tests cover sending to two recipients, taking settings from Kontakt.ini and
 * SMTP.txt, saving form fields into the settings, and storing a job for later with a right click.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    public class TelvoLorTests
    {
        // Der lokale SMTP-Server von .ci/run (127.0.0.1:587) schreibt jede empfangene Mail hierher.
        public const string MailDatei = "/tmp/praxis-mails.txt";

        /// <summary>Die beim lokalen SMTP-Server angekommenen Mails, deren Kopf die Kennung enthält (Zeilen ohne b'...')</summary>
        public static string[] Mails(string kennung)
        {
            // A missing mail file counts as no mails and gives an empty array.
            string alles = File.Exists(MailDatei) ? File.ReadAllText(MailDatei) : "";
            // Splits at the separator line. Lines of the form b'...' lose the leading b' and the
            // closing quote, so b'To: x' becomes To: x. Only mails containing the marker are kept.
            return alles.Split(new[] { "---------- MESSAGE FOLLOWS ----------" }, StringSplitOptions.None)
                .Select(m => string.Join("\n", m.Split('\n').Select(z => z.StartsWith("b'") ? z.Substring(2, z.Length - 3) : z)))
                .Where(m => m.Contains(kennung)).ToArray();
        }

        /// <summary>Der Text (text/plain, Base64) einer Mail</summary>
        public static string MailText(string mail)
        {
            // Starts at the text/plain header. The body begins after the first empty line and runs
            // to the next one; its Base64 lines are joined and decoded as UTF-8 without a leading
            // byte order mark.
            string[] zeilen = mail.Substring(mail.IndexOf("content-type: text/plain")).Split('\n');
            int start = Array.IndexOf(zeilen, "") + 1;
            string b64 = string.Concat(zeilen.Skip(start).TakeWhile(z => z != ""));
            return Encoding.UTF8.GetString(Convert.FromBase64String(b64)).TrimStart('\uFEFF');
        }

        public static T Feld<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>Einstellungen wie nach dem Einrichten: Server ist der lokale SMTP-Server</summary>
        public static void EinstellungenSetzen(string intervall = "1")
        {
            Environment.SetEnvironmentVariable("PRAXIS_PINGHOST", "127.0.0.1");
            var e = TelvoLor.Properties.Settings.Default;
            e.SMTPServer = "127.0.0.1"; e.Port = "587"; e.verschuesseln = "false";
            // The password setting is held Base64-encoded, not as plain text.
            e.Benutzername = "praxis1"; e.Passwort = Convert.ToBase64String(Encoding.UTF8.GetBytes("geheim1"));
            e.MeinName = "Tierarztpraxis Muster"; e.MeineEMail = "praxis@example.org"; e.MeineFirmaOrganisation = "";
            e.ReplyTo = ""; e.BCC = ""; e.Intervall = intervall;
        }

        /// <summary>Ein Auftrag, wie DokFuerKunden ihn für TelvoLor ablegt</summary>
        public static void AuftragSchreiben(string betreff, string text, string antwortGeben, params string[] empfaenger)
        {
            File.WriteAllText("Befund.pdf", "%PDF-1.4 Befund");
            File.WriteAllText("MailNachricht.txt", text, Encoding.UTF8);
            File.WriteAllText("MailDat.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Document>\r\n  <AlleEmpfaenger>\r\n"
                + string.Concat(empfaenger.Select(a => "    <Empfaenger EMailAdresse=\"" + a + "\"/>\r\n"))
                + "  </AlleEmpfaenger>\r\n  <WeitereInformationen Betreff=\"" + betreff + "\" Nachricht=\"MailNachricht.txt\" ImmerImVordergrund=\"nein\" AntwortGeben=\""
                + antwortGeben + "\" NichtSchliessen=\"nein\" NichtSofortSenden=\"nein\"/>\r\n  <AlleAnhaenge>\r\n    <Datei Dateiname=\"Befund.pdf\"/>\r\n  </AlleAnhaenge>\r\n</Document>\r\n", Encoding.UTF8);
        }

        /// <summary>Startet TelvoLor.Form1 in einer Nachrichtenschleife; kurz danach läuft aktion</summary>
        public static void FormLaufen(Action<TelvoLor.Form1> aktion)
        {
            var form = new TelvoLor.Form1();
            var t = new Timer { Interval = 500 };
            // The timer stops itself before running aktion, so aktion runs once, 500 ms after the
            // loop has started.
            t.Tick += (s, e) => { t.Stop(); aktion(form); };
            t.Start();
            // Blocks until the form is closed.
            Application.Run(form);
        }

        /// <summary>Läuft start (mit Nachrichtenschleife); bleibt ein Fenster länger offen, wird es geschlossen</summary>
        public static void MitZeitgrenze(Action start, int sekunden = 40)
        {
            var t = new Timer { Interval = sekunden * 1000 };
            // Closing every open form ends any Application.Run inside start. The timer is disposed
            // whether start returns or throws.
            t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close(); };
            t.Start();
            try { start(); } finally { t.Dispose(); }
        }

        [Fact]
        public void SendetDenAuftragAnZweiEmpfaengerMitAnhangUndAntwortet()
        {
            TestHilfen.DatenOrdner();
            EinstellungenSetzen();
            // A fresh GUID in the subject separates this test's mails from earlier ones in the
            // shared mail file.
            string kennung = "Befund " + Guid.NewGuid().ToString("N");
            AuftragSchreiben(kennung, "Anbei der Befund für Bello.", "ja", "anna@example.org", "bernd@example.org");

            MitZeitgrenze(() => Start.TeilStarten("TelvoLor", new string[0]));

            string[] mails = Mails(kennung);
            // One mail per recipient, in the order the recipients appear in MailDat.xml.
            Assert.Equal(2, mails.Length);
            Assert.Contains("To: anna@example.org", mails[0]);
            Assert.Contains("To: bernd@example.org", mails[1]);
            Assert.All(mails, m => Assert.Contains("filename=Befund.pdf", m));
            Assert.Equal("Anbei der Befund für Bello.", MailText(mails[0]));
            // After sending, the subject is written to ValroroMailGesendet.txt and the job files
            // are removed.
            Assert.Equal(kennung, File.ReadAllText("ValroroMailGesendet.txt").Trim());
            Assert.False(File.Exists("MailDat.xml") || File.Exists("MailNachricht.txt"));
        }

        [Fact]
        public void UebernimmtDieEinstellungenAusKontaktIniUndSpeichertFelder()
        {
            TestHilfen.DatenOrdner();
            EinstellungenSetzen();
            var e = TelvoLor.Properties.Settings.Default;
            // Empty server, user and password, so the values must come from Kontakt.ini and
            // SMTP.txt.
            e.SMTPServer = ""; e.Benutzername = ""; e.Passwort = "";
            File.WriteAllText("Kontakt.ini", "[SMTP]\r\nServerName=127.0.0.1\r\nUserName=praxis1\r\nPassword=geheim1\r\n[Sender]\r\nName=Tierarztpraxis Ost\r\nEmail=ost@example.org\r\nOrganization=Praxis\r\nReplyTo=antwort@example.org\r\n");
            // User and password from SMTP.txt win over the [SMTP] entries, and the file is deleted
            // once read.
            File.WriteAllText("SMTP.txt", "praxis2;geheim2");

            using (var form = new TelvoLor.Form1())
            {
                Assert.Equal("127.0.0.1", e.SMTPServer);
                Assert.Equal("praxis2", e.Benutzername);
                Assert.Equal("geheim2", form.TextEntschluesseln(e.Passwort));
                Assert.Equal("ost@example.org", e.MeineEMail);
                Assert.Equal("antwort@example.org", e.ReplyTo);
                Assert.False(File.Exists("SMTP.txt"));
                Assert.NotEqual("Einstellungen sind unvollständig!", Feld<Label>(form, "lblUmgeleitet").Text);

                // Editing the fields writes straight into the settings as text, here "7" and
                // "true".
                Feld<TextBox>(form, "txtIntervall").Text = "7";
                Feld<CheckBox>(form, "chkVerschluesseln").Checked = true;
                Assert.Equal("7", e.Intervall);
                Assert.Equal("true", e.verschuesseln);
            }
        }

        [Fact]
        public void RechtsklickSpeichertDenAuftragFuerSpaeter()
        {
            string ordner = TestHilfen.DatenOrdner();
            EinstellungenSetzen();
            AuftragSchreiben("Impferinnerung für Mimi", "Bitte an die Impfung denken.", "nein", "carla@example.org");

            // A right mouse press on the send button stores the job instead of sending it.
            MitZeitgrenze(() => FormLaufen(f => typeof(TelvoLor.Form1)
                .GetMethod("cmdSenden_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { f, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) })));

            // The stored job is one MailDat_*.xml file with one element per value, such as
            // Empfaenger, Betreff, Anhang1 and Verschluesseln.
            string[] abgelegt = Directory.GetFiles(Path.Combine(ordner, "SpaeterSenden"), "MailDat_*.xml");
            Assert.Single(abgelegt);
            string inhalt = File.ReadAllText(abgelegt[0]);
            Assert.Contains("<Empfaenger>carla@example.org</Empfaenger>", inhalt);
            Assert.Contains("<Betreff>Impferinnerung für Mimi</Betreff>", inhalt);
            Assert.Contains("<Anhang1>Befund.pdf</Anhang1>", inhalt);
            Assert.Contains("<Verschluesseln>false</Verschluesseln>", inhalt);
            Assert.False(File.Exists("MailDat.xml"));
        }
    }
}
