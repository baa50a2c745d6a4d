/*
 * Drives the lab report form in-process against a local HTTP service that answers from files with
 * a report list and one report. A second test starts it with empty access data. The form runs
 * under FormLaufenLassen. Its callback reads the private grid and calls the private cell-click
 * handler by reflection, so listing, downloading and printing happen in order on the UI thread.
 */
extern alias praxis;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    public class LaboklinTests
    {
        /// <summary>
        /// The first entry's owner name matches contact 17 in Namensliste. The second owner matches
        /// no contact at all.
        /// </summary>
        const string Liste = "[{\"reportNo\":\"26-1001\",\"receiveDate\":\"10.12.2026\",\"reportDate\":\"12.12.2026\",\"petOwner\":\"Hans Huber\",\"breed\":\"Fleckvieh\",\"species\":\"Rind\",\"reportType\":\"Blutbild\",\"uploadDate\":\"12.12.2026\",\"uploadTime\":\"1000\"},"
            + "{\"reportNo\":\"26-1002\",\"receiveDate\":\"11.12.2026\",\"reportDate\":\"12.12.2026\",\"petOwner\":\"Fremder Besitzer\",\"breed\":\"\",\"species\":\"Hund\",\"reportType\":\"Kot\",\"uploadDate\":\"12.12.2026\",\"uploadTime\":\"1100\"}]";
        /// <summary>
        /// The second result has only a message, with no material or value, and the print must
        /// leave it out.
        /// </summary>
        const string Befund = "{\"reportNo\":\"26-1001\",\"receiveDate\":\"10.12.2026\",\"reportDate\":\"12.12.2026\",\"petOwner\":\"Hans Huber\",\"species\":\"Rind\",\"reportType\":\"Blutbild\",\"results\":["
            + "{\"name\":\"ALT\",\"message\":\"\",\"material\":\"Serum\",\"value\":\"45\",\"valueUnit\":\"U/l\",\"valueNorm\":\"<90\"},"
            + "{\"name\":\"Vet\",\"message\":\"Dr. Tierarzt\",\"material\":\"\",\"value\":\"\",\"valueUnit\":\"\",\"valueNorm\":\"\"}]}";

        /// <summary>
        /// Reads a private instance field of the form by name. A wrong name makes GetField return
        /// null, and GetValue then throws.
        /// </summary>
        static T Feld<T>(Form form, string name) => (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Calls the cell-click handler with a null sender for column 6 of the given row, the
        /// column that holds the download state.
        /// </summary>
        static void Klicken(Form form, int zeile) =>
            form.GetType().GetMethod("dgvBefunde_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, new DataGridViewCellEventArgs(6, zeile) });

        [Fact]
        public void MeldetSichAnListetHoltUndDrucktDenBefund()
        {
            string ordner = TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Kontakt");
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse) VALUES (17, 'Hans Huber', 'Dorfstraße 1, 6900 Bregenz')");
            Directory.CreateDirectory("Befunde");
            Directory.CreateDirectory("web/api/v1/reports");
            // The service gets the web folder, so these two files answer the list request and the
            // request for report 26-1001.
            File.WriteAllText("web/api/v1/reports/index.json", Liste);
            File.WriteAllText("web/api/v1/reports/26-1001", Befund);
            var einstellungen = Laboklin.Properties.Settings.Default;
            einstellungen.Benutzername = "praxis1";
            einstellungen.Passwort = "geheim1";
            // This port must match the one passed to the service below.
            einstellungen.Serveradresse = "http://127.0.0.1:8493/api/v1/";

            using (new PreiseHolenTests.Dienst("python3", "Webdienst/webdienst.py", "8493", Path.Combine(ordner, "web"), "praxis1", "geheim1"))
            {
                DateTime start = DateTime.Now;
                var form = new Laboklin.Form1();
                string zustand = "";
                // The list as it shows; then a click on "Herunterladen" and one on "Heruntergeladen" (prints)
                PreiseHolenTests.FormLaufenLassen(form, () =>
                {
                    var liste = Feld<DataGridView>(form, "dgvBefunde");
                    // Returns false until both rows exist and the second row's state is filled in,
                    // so the timer keeps ticking.
                    if (liste.Rows.Count < 2 || liste[6, 1].Value == null) return false;
                    // Records row 0's state text, its Tag (the matched contact ID) and row 1's
                    // state.
                    zustand = liste[6, 0].Value + "|" + liste[6, 0].Tag + "|" + liste[6, 1].Value;
                    // The state is read again between the two clicks, to catch its change after
                    // the download.
                    Klicken(form, 0);
                    zustand += "|" + liste[6, 0].Value;
                    Klicken(form, 0);
                    return true;
                }, 60);
                Assert.Equal("Herunterladen|17|Herunterladen ohne Besitzer|Heruntergeladen", zustand);
                // The saved file name joins the contact ID and name with the report number. Its
                // content is the service response unchanged.
                Assert.Equal(Befund, File.ReadAllText(Path.Combine("Befunde", "Laboklin [17] Hans Huber Befund 26-1001.json")));
                string gedruckt = TestHilfen.GedruckterText(start, "Befund Nr. 26-1001");
                Assert.Contains("ALT: Serum: 45 U/l (Norm:", gedruckt);
                Assert.DoesNotContain("Dr. Tierarzt", gedruckt);
                // The owner's street must appear on exactly one printed line.
                Assert.Single(gedruckt.Split('\n').Where(z => z.Contains("Dorfstraße 1")));
            }
        }

        [Fact]
        public void OhneZugangsdatenOeffnenSichDieEinstellungenUndSpeichernDieEingabe()
        {
            TestHilfen.DatenOrdner();
            Laboklin.Properties.Settings.Default.Benutzername = "";
            Laboklin.Properties.Settings.Default.Passwort = "";
            var form = new Laboklin.Form1();
            bool offen = false;
            PreiseHolenTests.FormLaufenLassen(form, () =>
            {
                // Waits until the settings panel is visible, which the empty user name and
                // password lead to.
                if (!((Panel)form.Controls.Find("panEinstellungen", true)[0]).Visible) return false;
                offen = true;
                form.Controls.Find("txtBenutzername", true)[0].Text = "praxis2";
                form.Controls.Find("txtPasswort", true)[0].Text = "geheim2";
                return true;
            }, 30);
            Assert.True(offen);
            // These asserts run after the form has closed, so the typed values must have reached
            // Settings.Default by then.
            Assert.Equal("praxis2", Laboklin.Properties.Settings.Default.Benutzername);
            Assert.Equal("geheim2", Laboklin.Properties.Settings.Default.Passwort);
        }
    }
}
