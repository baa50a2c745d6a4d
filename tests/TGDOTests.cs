/*
 * Tests the TGDO form, which lists a CSV file dropped on its grid and compares each farm with
 * Namensliste in Kontakt. Each test starts from a contact database holding one customer. It drops
 * a file by calling dgv1_DragDrop through reflection with a file-drop DataObject, then reads the
 * grid back as text rows ending in the row's background colour. One test also calls the accept
 * handler and checks the row written to the database.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    public class TGDOTests
    {
        /// <summary>
        /// Only non-public instance members, which is where the designer fields and handlers of
        /// TGDO.Form1 are found.
        /// </summary>
        const BindingFlags Alle = BindingFlags.NonPublic | BindingFlags.Instance;
        static T Feld<T>(Form f, string name) => (T)typeof(TGDO.Form1).GetField(name, Alle).GetValue(f);
        static void Rufen(Form f, string name, params object[] werte) => typeof(TGDO.Form1).GetMethod(name, Alle).Invoke(f, werte);

        // Ein Kunde mit der Betriebsnummer 1234567 steht schon in Kontakt.mdb
        static TGDO.Form1 Starten()
        {
            TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Kontakt");
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (Namen, Betriebsnummer) VALUES ('Huber Josef', '1234567')");
            return new TGDO.Form1();
        }

        // Lässt die Datei fallen, wie Explorer es tut
        static void Fallenlassen(Form f, string datei, string inhalt)
        {
            // The file is written in code page 1252 before its full path is handed over as the
            // dropped file.
            File.WriteAllText(datei, inhalt, Encoding.GetEncoding(1252));
            var daten = new DataObject(DataFormats.FileDrop, new[] { Path.GetFullPath(datei) });
            Rufen(f, "dgv1_DragDrop", f, new DragEventArgs(daten, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// Each row becomes its cell values joined by | plus the colour name, so a new farm ends in
        /// |LightGreen and a known one in |LightGray.
        /// </summary>
        static string[] Zeilen(Form f) => Feld<DataGridView>(f, "dgv1").Rows.Cast<DataGridViewRow>()
            .Select(z => string.Join("|", z.Cells.Cast<DataGridViewCell>().Select(c => c.Value)) + "|" + z.DefaultCellStyle.BackColor.Name).ToArray();

        /// <summary>
        /// Three lines precede the data. The phone value 0043732123456 is shown as +43 7321 23456
        /// in the expected rows.
        /// </summary>
        const string Betreuung = "Liste aktueller Betreuungsverträge;;;\r\nStand 01.12.2026\r\nLFBISNR;Landwirt;BetreuerTA;Strasse;Plz;Ort;Bezirk;Gemeinde;Telefon;Fax;Handy;Email\r\n" +
            "1234567;\"Huber Josef\";Dr. Berger;Dorfstraße 3;4020;Linz;LL;Linz;;;;\r\n" +
            "7654321;\"Maier Anna\";Dr. Berger;Hauptplatz 1;4600;Wels;WL;Wels;0043732123456;;+43 664 1234567;maier+hof@example.org\r\n";

        [Fact]
        public void BetreuungslisteWirdGelistetUndVerglichen()
        {
            using (var f = Starten())
            {
                Fallenlassen(f, "tgd.csv", Betreuung);
                // The known farm 1234567 is grey and the unknown one green. Telefon and Handy are
                // joined by a comma and a space, and empty values leave empty cells.
                Assert.Equal(new[] {
                    "1234567|Huber Josef|Dorfstraße 3|4020|Linz|||LightGray",
                    "7654321|Maier Anna|Hauptplatz 1|4600|Wels|+43 7321 23456, +43 664 1234567|maier+hof@example.org|LightGreen" }, Zeilen(f));
                Assert.Equal("Liste aktueller Betreuungsverträge", Feld<Label>(f, "lblAuswertungsTyp").Text);
                // One farm is missing from Namensliste, so one is new.
                Assert.Equal("1", Feld<Label>(f, "lblNeu").Text);
                Assert.True(Feld<Button>(f, "cmdUebernehmen").Enabled);
            }
        }

        [Fact]
        public void QgvDateiFuelltDieRichtigenSpalten()
        {
            using (var f = Starten())
            {
                // This layout starts with Q and puts phone and email at other positions, yet fills
                // the same grid columns.
                Fallenlassen(f, "2026_qgv.csv", "Q;7654321;\"Maier Anna\";Hauptplatz 1;4600;Wels;0043732123456;;;maier@example.org\r\n");
                Assert.Equal(new[] { "7654321|Maier Anna|Hauptplatz 1|4600|Wels|+43 7321 23456|maier@example.org|LightGreen" }, Zeilen(f));
            }
        }

        [Fact]
        public void AlleNeuenDatenUebernehmen()
        {
            using (var f = Starten())
            {
                // Was zuletzt am Bildschirm gemalt wurde: neue Betriebe grün, nach der Übernahme grau
                var gemalt = new System.Collections.Generic.Dictionary<int, Color>();
                // Records the colour each painted data row used. Row index -1 is the header and is
                // skipped.
                Feld<DataGridView>(f, "dgv1").CellPainting += (s, e) => { if (e.RowIndex >= 0) gemalt[e.RowIndex] = e.CellStyle.BackColor; };
                // Cells are only painted while the form is shown.
                f.Show();
                Fallenlassen(f, "tgd.csv", Betreuung);
                Assert.Equal(Color.LightGreen, gemalt[1]);
                Rufen(f, "cmdUebernehmen_Click", f, EventArgs.Empty);
                Assert.Equal(Color.LightGray, gemalt[1]);
                // One existing plus one accepted farm gives 2, returned as a long.
                Assert.Equal(2L, TestHilfen.Sql("Kontakt", "SELECT COUNT(*) FROM Namensliste"));
                // The address is stored as postcode and town, then a comma and the street, and
                // Betreuungstierarzt is set to 1.
                Assert.Equal("Maier Anna|4600 Wels, Hauptplatz 1|maier+hof@example.org|1|+43 7321 23456, +43 664 1234567",
                    TestHilfen.Sql("Kontakt", "SELECT Namen || '|' || Adresse || '|' || EMail || '|' || Betreuungstierarzt || '|' || Telefon FROM Namensliste WHERE Betriebsnummer = '7654321'"));
                Assert.All(Zeilen(f), z => Assert.EndsWith("|LightGray", z));
                Assert.False(Feld<Button>(f, "cmdUebernehmen").Enabled);
            }
        }

        [Fact]
        public void ExcelDateiWirdAbgewiesen()
        {
            using (var f = Starten())
            {
                // Same content as in the CSV tests, only the extension differs, yet no row is
                // listed.
                Fallenlassen(f, "tgd.xls", Betreuung);
                Assert.Empty(Zeilen(f));
                Assert.StartsWith("Diese Funktion erwartet eine standardmäßige CSV-Datei", Feld<Label>(f, "lblStatus").Text);
            }
        }

        [Fact]
        public void ZuKurzeZeileWirdUebersprungen()
        {
            using (var f = Starten())
            {
                // A five-field line for farm 1111111 is placed after the header and is left out of
                // the grid.
                Fallenlassen(f, "tgd.csv", Betreuung.Replace("Email\r\n", "Email\r\n1111111;Kurz;X;Weg 1;4000\r\n"));
                Assert.Equal(new[] { "1234567", "7654321" }, Zeilen(f).Select(z => z.Split('|')[0]).ToArray());
            }
        }

        [Fact]
        public void OhneKontaktdatenbankFehlenDaten()
        {
            TestHilfen.DatenOrdner();
            // Without a Kontakt database, the check for the required files fails.
            using (var f = new TGDO.Form1())
                Assert.False(f.AlleDateienExistieren());
        }
    }
}
