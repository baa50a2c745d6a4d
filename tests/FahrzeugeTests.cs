/*
 * Each test seeds a fresh Buchhalt database with four ZweigBezeichnungen rows and builds
 * Fahrzeuge.Form1 on it. It reaches the form's private grid and CellEndEdit handler by reflection
 * and afterwards checks the database, the cell values and the cell colours. A WinForms timer,
 * started for every test instance, closes each open modal form every 100 ms with the DialogResult
 * held in antwort and counts it in fragen. Confirmation dialogs therefore never block, and tests
 * can check whether one was shown.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    public class FahrzeugeTests : IDisposable
    {
        /// <summary>
        /// Ticks come through the message loop, which a dialog's ShowDialog keeps running, so the
        /// handler can answer a dialog while the form code waits for it.
        /// </summary>
        readonly Timer antworten = new Timer { Interval = 100 };
        DialogResult antwort = DialogResult.Yes;
        int fragen = 0;

        public FahrzeugeTests()
        {
            TestHilfen.DatenOrdner();
            // Meldungsfenster beantwortet der Test mit "antwort"
            antworten.Tick += (s, e) =>
            {
                // Setting DialogResult on a modal form ends its ShowDialog with that value.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { fragen++; f.DialogResult = antwort; }
            };
            antworten.Start();
        }

        public void Dispose() { antworten.Dispose(); }

        static Fahrzeuge.Form1 Starten()
        {
            TestHilfen.Datenbank("Buchhalt");
            // The tests take the Golf as ID 2 and the Traktor as ID 3. Büro is not a vehicle and
            // Fuhrpark sits on Ebene 1, so neither is expected in the list.
            TestHilfen.Sql("Buchhalt", "INSERT INTO ZweigBezeichnungen (Wortlaut, Aktuell, Ebene, KFZ) VALUES ('Büro', 1, 2, false), ('VW Golf W-123', 1, 2, true), ('Traktor', 0, 2, true), ('Fuhrpark', 1, 1, true)");
            return new Fahrzeuge.Form1();
        }

        static DataGridView Tabelle(Form f) => (DataGridView)typeof(Fahrzeuge.Form1).GetField("dataGridView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        // Ändert eine Zelle, wie es der Benutzer tut, und beendet die Bearbeitung
        static void Eingeben(Form f, int spalte, int zeile, string text)
        {
            Tabelle(f)[spalte, zeile].Value = text;
            typeof(Fahrzeuge.Form1).GetMethod("dataGridView1_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, new DataGridViewCellEventArgs(spalte, zeile) });
        }

        static long Anzahl(string wo, params object[] werte) => (long)TestHilfen.Sql("Buchhalt", "SELECT COUNT(*) FROM ZweigBezeichnungen WHERE " + wo, werte);

        [Fact]
        public void ListetDieFahrzeugeMitEingabezeile()
        {
            using (var f = Starten())
            {
                var zeilen = Tabelle(f).Rows.Cast<DataGridViewRow>().Select(z => z.Cells[0].Value + "|" + z.Cells[1].Value + "|" + z.Cells[2].Value).ToArray();
                // Inactive vehicles are listed too; the last row is the entry row with empty ID
                // and active cells.
                Assert.Equal(new[] { "2|VW Golf W-123|1", "3|Traktor|0", "|[Hier zusätzliches Fahrzeug eintragen]|" }, zeilen);
            }
        }

        [Fact]
        public void NeuesFahrzeugWirdAngelegtUndDanachUmbenannt()
        {
            using (var f = Starten())
            {
                // Typing into the entry row inserts an active level-2 vehicle and writes its new
                // ID into column 0 as a string. Typing there again renames that record, so the
                // table ends with 4 + 1 = 5 rows.
                Eingeben(f, 1, 2, "Anhänger");
                Assert.Equal(1, Anzahl("Wortlaut = ? AND Aktuell = 1 AND Ebene = 2 AND KFZ = true", "Anhänger"));
                Assert.Equal(TestHilfen.Sql("Buchhalt", "SELECT ID FROM ZweigBezeichnungen WHERE Wortlaut = 'Anhänger'").ToString(), Tabelle(f)[0, 2].Value);

                Eingeben(f, 1, 2, "Anhänger Pongratz");
                Assert.Equal(0, Anzahl("Wortlaut = ?", "Anhänger"));
                Assert.Equal(1, Anzahl("Wortlaut = ?", "Anhänger Pongratz"));
                Assert.Equal(5, Anzahl("1 = 1"));
            }
        }

        [Fact]
        public void AktivWirdNachBestaetigungGeaendert()
        {
            using (var f = Starten())
            {
                // The default answer Yes confirms the dialog, so the Golf becomes inactive and the
                // cell turns light green.
                Eingeben(f, 2, 0, "0");
                Assert.Equal(1, Anzahl("ID = 2 AND Aktuell = 0"));
                Assert.Equal(System.Drawing.Color.LightGreen, Tabelle(f)[2, 0].Style.BackColor);
            }
        }

        [Fact]
        public void AktivNimmtNurNullOderEins()
        {
            using (var f = Starten())
            {
                // A value other than 0 or 1 is refused before any dialog; the Traktor stays
                // inactive and the cell turns orange-red.
                Eingeben(f, 2, 1, "5");
                Assert.Equal(0, fragen);
                Assert.Equal(1, Anzahl("ID = 3 AND Aktuell = 0"));
                Assert.Equal(System.Drawing.Color.OrangeRed, Tabelle(f)[2, 1].Style.BackColor);
            }
        }

        [Fact]
        public void AbgelehnteAenderungBleibtUngespeichert()
        {
            antwort = DialogResult.No;
            using (var f = Starten())
            {
                // The one dialog is answered No, so the old name stays in the database and the
                // cell turns orange-red.
                Eingeben(f, 1, 0, "Golf neu");
                Assert.Equal(1, fragen);
                Assert.Equal(1, Anzahl("ID = 2 AND Wortlaut = 'VW Golf W-123'"));
                Assert.Equal(System.Drawing.Color.OrangeRed, Tabelle(f)[1, 0].Style.BackColor);
            }
        }
    }
}
