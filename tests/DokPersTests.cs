/*
 * Checks the DokPers form for one seeded contact: what it shows, the empty form without a person
 * ID, printing an address label and a consent form, the salutation from its Adressen object, the
 * printer search for on-screen signing, and the date field handlers. Starten creates a fresh
 * working folder and Kontakt database, then calls the form's loading steps directly. Private
 * controls are read through reflection.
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
    public class DokPersTests
    {
        static object Feld(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        static void Aufruf(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        static string Text(Form f, string name) => ((Control)Feld(f, name)).Text;

        // Hans Huber (7) mit Betriebsnummer und zwei Geburtstagen, angezeigt wie beim Start mit dem Argument 7
        static DokPers.Form1 Starten()
        {
            TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Kontakt");
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse, Betriebsnummer, Familie, Firma, KeineAnrede, Du) VALUES (7, 'Huber Hans', 'Dorfstraße 3, 6850 Dornbirn', '1234567', 0, 0, 0, 0)");
            TestHilfen.Sql("Kontakt", "INSERT INTO Vornamen (Vorname, [Männlich]) VALUES ('Hans', true)");
            // Jet dates are month first, so #03/05/1970# is 5 March 1970, shown as 05.03.1970. The
            // row for person 8 must not appear.
            TestHilfen.Sql("Kontakt", "INSERT INTO Jahrestage (PersonenID, Ereignis, Datum) VALUES (7, 'Geburtstag Hans', #03/05/1970#), (7, 'Geburtstag Maria', #08/12/1972#), (8, 'Geburtstag Fremd', #01/01/1980#)");
            var f = new DokPers.Form1();
            // The document list is loaded before the person, as at startup. Later tests set
            // cmbDokumente.SelectedItem, which only selects a value already in the list.
            f.DokumentAuswahlLaden();
            f.KundendatenZeigen(7);
            return f;
        }

        [Fact]
        public void ZeigtPersonMitZweiGeburtstagen()
        {
            using (var f = Starten())
                Assert.Equal("Huber Hans|Dorfstraße 3, 6850 Dornbirn|Hans|05.03.1970|Maria|12.08.1972",
                    string.Join("|", new[] { "lblNamen", "lblAdresse", "txtName", "txtGeburtstag", "txtName2", "txtGeburtstag2" }.Select(n => Text(f, n))));
            // ohne PersonenID gestartet bleibt das Formular leer, auch wenn es eine Person 123 gibt
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse) VALUES (123, 'Test Person', 'Teststraße 1')");
            using (var f = new DokPers.Form1())
            {
                // Form1_Load runs on a form given no person ID, so nothing is loaded.
                Aufruf(f, "Form1_Load", f, EventArgs.Empty);
                Assert.Equal("", Text(f, "lblNamen"));
            }
        }

        // Der gewählte Drucker ist der Bullzip-Drucker (nicht der Standarddrucker): er legt das PDF unter "Output" ab
        [Fact]
        public void DrucktAdressaufkleberAufDemGewaehltenDrucker()
        {
            using (var f = Starten())
            {
                string etikett = Path.Combine(Environment.CurrentDirectory, "Etikett.pdf");
                var bullzip = new Bullzip.PdfWriter.PdfSettings();
                bullzip.SetValue("Output", etikett);
                // The settings file sends the PDF writer's output to Etikett.pdf in the working
                // folder. The finally block deletes it so that later print jobs use the default
                // output.
                bullzip.WriteSettings();
                try
                {
                    ((ComboBox)Feld(f, "cmbDokumente")).SelectedItem = "Adresse in Etikettengröße";
                    ((ComboBox)Feld(f, "cmbDrucker")).SelectedItem = "Bullzip_PDF_Printer";
                    Aufruf(f, "cmdDrucken_Click", f, EventArgs.Empty);
                    string text = "";
                    // Printing finishes outside the test, so the file is read up to 60 times at
                    // 500 ms until it contains the town. PdfText returns an empty string while the
                    // file is still being written.
                    for (int i = 0; i < 60 && !text.Contains("Dornbirn"); i++, System.Threading.Thread.Sleep(500))
                        if (File.Exists(etikett)) text = TestHilfen.PdfText(etikett);
                    foreach (string teil in new[] { "Herrn", "Hans", "Huber", "Dorfstraße", "6850", "Dornbirn" }) Assert.Contains(teil, text);
                }
                finally
                {
                    File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PDF Writer", "Bullzip_PDF_Printer", "settings.ini"));
                }
            }
        }

        // "und" mitten in einem Vornamen (Edmund) macht aus der Person keine Familie
        [Fact]
        public void VornameMitUndImWortBekommtDieAnredeHerrn()
        {
            using (var f = Starten())
            {
                TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse, Familie, Firma, KeineAnrede, Du) VALUES (9, 'Huber Edmund', '6850 Dornbirn, Dorfstraße 3', 0, 0, 0, 0)");
                TestHilfen.Sql("Kontakt", "INSERT INTO Vornamen (Vorname, [Männlich]) VALUES ('Edmund', true)");
                // der Zuname steckt im Vornamen
                TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse, Familie, Firma, KeineAnrede, Du) VALUES (10, 'Huber Hubert', '6850 Dornbirn, Dorfstraße 3', 0, 0, 0, 0)");
                TestHilfen.Sql("Kontakt", "INSERT INTO Vornamen (Vorname, [Männlich]) VALUES ('Hubert', true)");
                // The relative Data Source resolves to the Kontakt.mdb that Starten and the
                // inserts above wrote in the working folder.
                using (var db = new praxis::System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Kontakt.mdb"))
                {
                    db.Open();
                    // The name is stored surname first, and the built full name puts the first
                    // name first.
                    NortaTor.AnschriftTyp anschrift = ((NortaTor.Adressen)Feld(f, "ErstelleAnschrift")).AnschriftErstellen(9, db);
                    Assert.Equal("Herrn Edmund Huber", anschrift.Anrede + " " + anschrift.GanzerName);
                    // Hubert begins with the surname Huber, and the first name must stay whole.
                    anschrift = ((NortaTor.Adressen)Feld(f, "ErstelleAnschrift")).AnschriftErstellen(10, db);
                    Assert.Equal("Herrn Hubert Huber", anschrift.Anrede + " " + anschrift.GanzerName);
                }
            }
        }

        [Fact]
        public void DrucktEinwilligungserklaerungMitBetriebsnummer()
        {
            using (var f = Starten())
            {
                ((ComboBox)Feld(f, "cmbDokumente")).SelectedItem = "Einwilligungserklärung AMA";
                // The time is taken before printing, so GedruckterText only reads PDFs written
                // from one second before it. It waits for the one holding the Betriebsnummer.
                DateTime seit = DateTime.Now;
                Aufruf(f, "cmdDrucken_Click", f, EventArgs.Empty);
                string text = TestHilfen.GedruckterText(seit, "1234567");
                // dazu Wörter vom Ende langer Absatzzeilen: sie liefen über den Seitenrand, solange der Umbruch zu kurz maß
                foreach (string teil in new[] { "EINWILLIGUNGSERKL", "Huber", "Hans, Dorfstraße 3", "1234567", "05.03.1970", "12.08.1972",
                    "Hietzinger", "Datenschutz-Grundverordnung", "KUndendaten/Datenfreigabe;", "beantragen" }) Assert.Contains(teil, text);
            }
        }

        // Der Bullzip PDF Printer heißt unter CUPS Bullzip_PDF_Printer; die Suche über die installierten Drucker findet ihn
        [Fact]
        public void FindetDenBullzipDruckerZumUnterschreiben()
        {
            using (var f = Starten())
            {
                var unterschreiben = (CheckBox)Feld(f, "chkAmBildschirmUnterschreiben");
                // Setting Checked raises the box's change handler, whose search result is expected
                // in lblStatus. The box stays checked afterwards.
                unterschreiben.Checked = true;
                Assert.Equal("Bullzip PDF Printer gefunden: Bullzip_PDF_Printer", Text(f, "lblStatus"));
                Assert.True(unterschreiben.Checked);
            }
        }

        [Fact]
        public void DatumsfelderFormatierenDieEingabe()
        {
            using (var f = Starten())
            {
                var feld = (TextBox)Feld(f, "txtGeburtstag");
                feld.Text = "5.3.70";
                // The short date day 5, month 3, year 70 becomes 05.03.1970.
                Aufruf(f, "txtGeburtstag_Leave", feld, EventArgs.Empty);
                Assert.Equal("05.03.1970", feld.Text);
                feld.Text = "h";
                // When the KeyUp handler runs, typing h replaces the text with today's date as
                // dd.MM.yyyy.
                Aufruf(f, "txtGeburtstag_KeyUp", feld, new KeyEventArgs(Keys.H));
                Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy"), feld.Text);
            }
        }
    }
}
