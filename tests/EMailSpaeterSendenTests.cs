/*
 * The first test calls TelvoLor.Form1's private send handler with a right mouse button event and
 * checks that this leaves one file in SpaeterSenden. It then runs EMailSpaeterSenden and expects
 * that mail to arrive with recipient, attachment and text, and the folder to be empty. The second
 * test puts a queued mail with an unusable password into the folder by hand. It expects nothing to
 * be sent and the file to be kept.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    public class EMailSpaeterSendenTests
    {
        [Fact]
        public void SendetDieVonTelvoLorAbgelegteMailUndLoeschtSie()
        {
            string ordner = TestHilfen.DatenOrdner();
            TelvoLorTests.EinstellungenSetzen();
            // A new GUID makes the identifier unique, so mails of earlier runs do not share it.
            string kennung = "Impferinnerung " + Guid.NewGuid().ToString("N");
            TelvoLorTests.AuftragSchreiben(kennung, "Bitte an die Impfung für Mimi denken.", "nein", "carla@example.org");
            // The handler is non-public, so it is found by reflection and called with the form
            // itself as sender.
            TelvoLorTests.MitZeitgrenze(() => TelvoLorTests.FormLaufen(f => typeof(TelvoLor.Form1)
                .GetMethod("cmdSenden_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { f, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) })));
            Assert.Single(Directory.GetFiles(Path.Combine(ordner, "SpaeterSenden")));

            TelvoLorTests.MitZeitgrenze(() => Start.TeilStarten("EMailSpaeterSenden", new string[0]));

            string[] mails = TelvoLorTests.Mails(kennung);
            Assert.Single(mails);
            Assert.Contains("To: carla@example.org", mails[0]);
            Assert.Contains("filename=Befund.pdf", mails[0]);
            Assert.Equal("Bitte an die Impfung für Mimi denken.", TelvoLorTests.MailText(mails[0]));
            Assert.Empty(Directory.GetFiles(Path.Combine(ordner, "SpaeterSenden")));
        }

        [Fact]
        public void BehaeltDieDateiWennDasPasswortNichtZuEntschluesselnIst()
        {
            string ordner = TestHilfen.DatenOrdner();
            Environment.SetEnvironmentVariable("PRAXIS_PINGHOST", "127.0.0.1");
            string kennung = "Kaputt " + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory("SpaeterSenden");
            string datei = Path.Combine(ordner, "SpaeterSenden", "MailDat_20250101_120000.xml");
            // Passwort holds the plain text "keinSchluessel", not a stored encrypted value;
            // nothing may be sent and the file must remain for the next run.
            File.WriteAllText(datei, "<MailAuftrag>\r\n  <SMTP>127.0.0.1</SMTP>\r\n  <Port>587</Port>\r\n  <Benutzername>praxis1</Benutzername>\r\n"
                + "  <Passwort>keinSchluessel</Passwort>\r\n  <Verschluesseln>false</Verschluesseln>\r\n  <MeineEMail>praxis@example.org</MeineEMail>\r\n"
                + "  <MeinName>Praxis</MeinName>\r\n  <Empfaenger>carla@example.org</Empfaenger>\r\n  <Betreff>" + kennung + "</Betreff>\r\n  <Nachricht>Text</Nachricht>\r\n</MailAuftrag>\r\n");

            TelvoLorTests.MitZeitgrenze(() => Start.TeilStarten("EMailSpaeterSenden", new string[0]));

            Assert.Empty(TelvoLorTests.Mails(kennung));
            Assert.True(File.Exists(datei));
        }
    }
}
