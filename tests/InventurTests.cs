/*
 * Tests the inventory program against Umsatz.mdb and Lager.mdb. Daten seeds products, purchases,
 * deliveries and one count, and Starten builds Form1 with empty settings and runs its start timer.
 * Each test then sets controls and calls handlers by reflection before checking the grid, the
 * databases, printed or CSV output, or the INI file. The stock of a charge is its purchases, or
 * its last count, minus the billed and unbilled deliveries after that; the grid shows the stock in
 * column 10 and the charge in column 4. Dialogs and the history window are answered from inside
 * the tests, and the start modes run the real program in separate copied folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    // Inventur (013): Form1 und Form3 auf Umsatz.mdb/Lager.mdb aus schema/, mit eingetragenen Produkten, Einkäufen, Lieferungen
    public class InventurTests
    {
        /// <summary>
        /// Searches public and non-public instance fields, so controls can be read whichever access
        /// they were given.
        /// </summary>
        static object Feld(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        /// <summary>
        /// Writes a private field, used to set state the UI would otherwise produce, such as the
        /// last mouse position or the search mode.
        /// </summary>
        static void Setzen(object o, string name, object wert) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, wert);
        static void Aufruf(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        static T Element<T>(object o, string name) => (T)Feld(o, name);
        /// <summary>
        /// Date relative to today at midnight, negative for the past.
        /// </summary>
        static DateTime Tag(int tage) => DateTime.Today.AddDays(tage);

        // Chargen: A100 20 gekauft, 4 abgerechnet, 3 unverrechnet = 13; A200 abgelaufen; C9 verbraucht (-2); B1 gezählt 7, 2 geliefert = 5; F1 Futter 13 %
        static void Daten()
        {
            TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Umsatz");
            TestHilfen.Datenbank("Lager");
            File.WriteAllText("Kontakt.ini", "[Programm]\nKontrollpunktIstLagerAusgang=0\n");
            // Products get IDs 1 to 4 in insertion order, which the purchase rows below refer to;
            // all are of type 2 and not hidden.
            string produkt = "INSERT INTO Produkte (Bezeichnung, Einheit, EinheitMeldung, Zulassungsnummer, UmsatzSteuer, Packungsgroesse, PackungsgroesseMeldung, Verstecken, ProduktTyp) VALUES (?, ?, ?, ?, ?, ?, ?, 0, 2)";
            TestHilfen.Sql("Umsatz", produkt, "Amoxicillin Tabletten", "Stk", "Stk", "8-00123", 10m, 1.0, 1.0);
            TestHilfen.Sql("Umsatz", produkt, "Bene-Bac Pulver", "Pkg", "g", "8-00456", 10m, 1.0, 10.0);
            TestHilfen.Sql("Umsatz", produkt, "Futter Senior", "Sack", "", "", 13m, 1.0, 1.0);
            // 7 % is the rate flagged later as wrong.
            TestHilfen.Sql("Umsatz", produkt, "Falsche Steuer", "Stk", "Stk", "8-00999", 7m, 1.0, 1.0);
            string einkauf = "INSERT INTO Einkauf (ProduktID, Charge, Anzahl, Datum, AblaufDatum) VALUES (?, ?, ?, ?, ?)";
            TestHilfen.Sql("Umsatz", einkauf, 1, "A100", 20.0, Tag(-40), Tag(200));
            // A200 expired five days ago, so it only appears with chkAbgelaufeneZeigen.
            TestHilfen.Sql("Umsatz", einkauf, 1, "A200", 5.0, Tag(-30), Tag(-5));
            TestHilfen.Sql("Umsatz", einkauf, 2, "B1", 8.0, Tag(-40), Tag(400));
            TestHilfen.Sql("Umsatz", einkauf, 3, "F1", 4.0, Tag(-40), Tag(100));
            // One template serves both delivery tables.
            string lieferung = "INSERT INTO {0} (ProduktID, Charge, Anzahl, Zeitpunkt) VALUES (?, ?, ?, ?)";
            TestHilfen.Sql("Umsatz", string.Format(lieferung, "Lieferungen"), 1, "A100", 3.0, Tag(-10));
            TestHilfen.Sql("Umsatz", string.Format(lieferung, "Lieferungen"), 2, "B1", 2.0, Tag(-9));
            // C9 has a delivery but no purchase, which gives stock −2, shown only with
            // chkVerbrauchteZeigen.
            TestHilfen.Sql("Umsatz", string.Format(lieferung, "Lieferungen"), 1, "C9", 2.0, Tag(-5));
            // ArchivLieferungen holds the billed deliveries, shown as abgerechnet in the history;
            // they reduce stock like the current ones.
            TestHilfen.Sql("Umsatz", string.Format(lieferung, "ArchivLieferungen"), 1, "A100", 4.0, Tag(-20));
            // The count of 7 for B1 thirty days back replaces the older purchase of 8, so only the
            // later delivery of 2 is subtracted.
            TestHilfen.Sql("Lager", "INSERT INTO Inventur (ProduktID, Datum, Menge, Charge, Ort, Bemerkung) VALUES (2, ?, 7, 'B1', 'Lager', '')", Tag(-30));
        }

        // Startet Form1 wie das Programm: Konstruktor, dann der Start-Timer; die Einstellungen (INI neben dem Programm) beginnen leer
        static Inventur.Form1 Starten()
        {
            // The settings file sits next to the running executable; deleting it first makes every
            // test start from default options and window position.
            string ini = Application.ExecutablePath.Replace(".exe", "") + ".ini";
            File.Delete(ini);
            var f = new Inventur.Form1();
            // The start timer fills the list, so its handler is called once directly.
            Aufruf(f, "tmrListeFuellen_Tick", f, EventArgs.Empty);
            return f;
        }

        static DataGridView Liste(Form f) => Element<DataGridView>(f, "dataGridView1");
        /// <summary>
        /// Each row becomes charge|stock, the two columns most assertions check.
        /// </summary>
        static string[] Bestand(Form f) => Liste(f).Rows.Cast<DataGridViewRow>().Select(z => z.Cells[4].Value + "|" + z.Cells[10].Value).ToArray();
        /// <summary>
        /// Throws if the charge is not in the grid.
        /// </summary>
        static int Zeile(Form f, string charge) => Liste(f).Rows.Cast<DataGridViewRow>().First(z => (string)z.Cells[4].Value == charge).Index;
        static void Auswerten(Form f) => Aufruf(f, "cmdAuswerten_Click", f, EventArgs.Empty);

        [Fact]
        public void AuswertenListetDenBestandJeCharge()
        {
            Daten();
            using (var f = Starten())
            {
                Auswerten(f);
                // A100 is 20 − 4 − 3 = 13 and B1 is 7 − 2 = 5; A200, C9 and the 13 % F1 are
                // filtered out by default.
                Assert.Equal(new[] { "A100|13", "B1|5" }, Bestand(f));
                Assert.True(Element<Label>(f, "lblFalscherSteuersatz").Visible);
                // The double-click opens the list of products with a wrong tax rate, one row each
                // with ID, rate and name.
                Aufruf(f, "lblFalscherSteuersatz_MouseDoubleClick", f, null);
                Assert.True(Element<ListView>(f, "lvwFalscherSteuersatz").Visible);
                Assert.Equal("4|7%|Falsche Steuer", string.Join("|", Element<ListView>(f, "lvwFalscherSteuersatz").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
            }
        }

        [Fact]
        public void SuchtextSteuersaetzeAbgelaufeneUndZeitpunktBestimmenDieListe()
        {
            Daten();
            using (var f = Starten())
            {
                // The search ignores case: bene finds Bene-Bac.
                Element<TextBox>(f, "txtSuchen").Text = "bene";
                Auswerten(f);
                Assert.Equal(new[] { "B1|5" }, Bestand(f));

                Element<TextBox>(f, "txtSuchen").Text = "";
                Element<CheckBox>(f, "chk10").Checked = false;
                Element<CheckBox>(f, "chk13").Checked = true;
                Auswerten(f);
                // Only the 13 % product remains, F1 with its four purchased units.
                Assert.Equal(new[] { "F1|4" }, Bestand(f));

                Element<CheckBox>(f, "chk10").Checked = true;
                Element<CheckBox>(f, "chk13").Checked = false;
                Element<CheckBox>(f, "chkAbgelaufeneZeigen").Checked = true;
                Auswerten(f);
                // With expired charges shown, A200 keeps its full 5 units.
                Assert.Equal(new[] { "A100|13", "A200|5", "B1|5" }, Bestand(f));
                Element<CheckBox>(f, "chkVerbrauchteZeigen").Checked = true;
                Auswerten(f);
                // C9 joins with −2; it and A200 are listed under the same product as A100.
                Assert.Equal(new[] { "A100|13", "C9|-2", "A200|5", "B1|5" }, Bestand(f));

                // Zeitpunkt vor den Lieferungen: nur die abgerechnete Lieferung ist abgezogen
                Aufruf(f, "label2_MouseDoubleClick", f, null);
                // The calendar opens on the label's double-click; choosing a day sets a fixed time
                // point and enables the evaluate button.
                var kalender = Element<MonthCalendar>(f, "Kalender");
                Assert.True(kalender.Visible);
                kalender.SetDate(Tag(-15));
                // The handler is called with the chosen day as both start and end of the range.
                Aufruf(f, "Kalender_DateSelected", kalender, new DateRangeEventArgs(Tag(-15), Tag(-15)));
                Assert.StartsWith(Tag(-15).ToString("dd.MM.yy "), Element<TextBox>(f, "txtZeitpunkt").Text);
                Assert.True(Element<Button>(f, "cmdAuswerten").Enabled);
                Auswerten(f);
                // At day −15, A100 is 20 minus the archived 4 from day −20, which gives 16, and B1
                // is still its count of 7.
                Assert.Contains("A100|16", Bestand(f));
                Assert.Contains("B1|7", Bestand(f));
            }
        }

        [Fact]
        public void GleicheChargenZusammenlegenSummiertDieBestaende()
        {
            Daten();
            string produkt = "INSERT INTO Produkte (ID, Bezeichnung, Einheit, Zulassungsnummer, UmsatzSteuer, Packungsgroesse, PackungsgroesseMeldung, ProduktTyp) VALUES (?, ?, 'Stk', '8-00777', 10, 1, 1, 2)";
            TestHilfen.Sql("Umsatz", produkt, 5, "Gleich A");
            TestHilfen.Sql("Umsatz", produkt, 6, "Gleich B");
            TestHilfen.Sql("Umsatz", "INSERT INTO Einkauf (ProduktID, Charge, Anzahl, Datum) VALUES (5, 'M1', 3, ?), (6, 'M1', 4, ?)", Tag(-3), Tag(-2));
            using (var f = Starten())
            {
                Element<TextBox>(f, "txtSuchen").Text = "Gleich";
                Auswerten(f);
                // Without merging, the two products with the same approval number keep separate M1
                // rows.
                Assert.Equal(new[] { "M1|3", "M1|4" }, Bestand(f));

                Element<CheckBox>(f, "chkGleicheZusammenlegen").Checked = true;
                Auswerten(f);
                // Merged: 3 + 4 = 7 in one row.
                Assert.Equal(new[] { "M1|7" }, Bestand(f));
                // Column 14 of the merged row reads " 6", the ID of Gleich B with a leading space.
                Assert.Equal(" 6", Liste(f)[14, 0].Value);
            }
        }

        // Eine Pkg-Zeile geht in die Stk-Zeile gleicher Charge auf; danach vergleicht die Suche wieder ab der nächsten Zeile
        [Fact]
        public void PackungInStueckZusammenlegenTrifftNurDieGleicheCharge()
        {
            Daten();
            string produkt = "INSERT INTO Produkte (ID, Bezeichnung, Einheit, Zulassungsnummer, UmsatzSteuer, Packungsgroesse, PackungsgroesseMeldung, ProduktTyp) VALUES (?, ?, ?, ?, 10, 1, 1, 2)";
            // Gleich A counts in Pkg and the others in Stk; Gleich D has its own approval number.
            TestHilfen.Sql("Umsatz", produkt, 5, "Gleich A", "Pkg", "8-00777");
            TestHilfen.Sql("Umsatz", produkt, 6, "Gleich B", "Stk", "8-00777");
            TestHilfen.Sql("Umsatz", produkt, 7, "Gleich C", "Stk", "8-00777");
            TestHilfen.Sql("Umsatz", produkt, 8, "Gleich D", "Stk", "8-00888");
            TestHilfen.Sql("Umsatz", produkt, 9, "Gleich E", "Stk", "8-00777");
            TestHilfen.Sql("Umsatz", "INSERT INTO Einkauf (ProduktID, Charge, Anzahl, Datum) VALUES (5, 'M1', 2, ?), (6, 'N1', 3, ?), (7, 'M1', 4, ?), (8, 'N2', 5, ?), (9, 'M1', 6, ?)",
                Tag(-3), Tag(-3), Tag(-3), Tag(-3), Tag(-3));
            using (var f = Starten())
            {
                Element<TextBox>(f, "txtSuchen").Text = "Gleich";
                Element<CheckBox>(f, "chkGleicheZusammenlegen").Checked = true;
                Auswerten(f);
                // Gleich A's M1 goes into Gleich C's M1 row (2 + 4), then Gleich E's M1 adds 6 for
                // a total of 12; N1 and N2 stay alone.
                Assert.Equal(new[] { "N1|3", "M1|12", "N2|5" }, Bestand(f));
            }
        }

        [Fact]
        public void BestandEingebenSchreibtInventurUndSchwundMitBegruendung()
        {
            Daten();
            using (var f = Starten())
            {
                Auswerten(f);
                DataGridView liste = Liste(f);
                int b1 = Zeile(f, "B1");
                liste.CurrentCell = liste[10, b1];
                // The edit is replayed in the grid's order: begin the edit on column 10, set the
                // value with a decimal comma, then end the edit.
                Aufruf(f, "dataGridView1_CellBeginEdit", liste, new DataGridViewCellCancelEventArgs(10, b1));
                liste[10, b1].Value = "3,5";
                string frage = null;
                // CellEndEdit does not return while the dialog asking for a reason is open. A
                // timer therefore polls the open forms every 200 ms, records the question and
                // answers it.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<Inventur.Form2>().FirstOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    frage = ((Label)dialog.Controls["lblFrage"]).Text;
                    dialog.txtBegruendung.Text = "Packung beschädigt";
                    ((Button)dialog.Controls["cmdOK"]).PerformClick();
                };
                timer.Start();
                Aufruf(f, "dataGridView1_CellEndEdit", liste, new DataGridViewCellEventArgs(10, b1));
                timer.Dispose();

                // The question names the charge, the old stock of 5 and the new value in the
                // product's unit.
                Assert.Equal("Den Bestand dieser Charge B1 von 5 Pkg auf 3,5 Pkg ändern?", frage);
                Assert.Equal(3.5, TestHilfen.Sql("Lager", "SELECT Menge FROM Inventur WHERE Bemerkung = 'Packung beschädigt' AND ProduktID = 2 AND Charge = 'B1'"));
                // The loss is the difference 5 − 3,5 = 1,5, stored with the product and charge.
                Assert.Equal(1.5, TestHilfen.Sql("Umsatz", "SELECT Anzahl FROM Schwund WHERE ProduktID = 2 AND Charge = 'B1'"));
                // Column 7 now shows the counted amount.
                Assert.Equal("3,5", liste[7, b1].Value);

                // Doppelklick auf den Bestand speichert den angezeigten Bestand als Inventur
                int a100 = Zeile(f, "A100");
                // A double-click on column 10 stores the displayed 13 as a count and puts today's
                // date in column 6.
                Aufruf(f, "dataGridView1_CellDoubleClick", liste, new DataGridViewCellEventArgs(10, a100));
                Assert.Equal(13.0, TestHilfen.Sql("Lager", "SELECT Menge FROM Inventur WHERE ProduktID = 1 AND Charge = 'A100'"));
                Assert.Equal(DateTime.Today.ToString("dd.MM.yy"), liste[6, a100].Value);
            }
        }

        [Fact]
        public void BestandOhneBegruendungUndAbbrechen()
        {
            Daten();
            using (var f = Starten())
            {
                Auswerten(f);
                DataGridView liste = Liste(f);
                int b1 = Zeile(f, "B1");
                liste.CurrentCell = liste[10, b1];
                Aufruf(f, "dataGridView1_CellBeginEdit", liste, new DataGridViewCellCancelEventArgs(10, b1));
                liste[10, b1].Value = "3";
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<Inventur.Form2>().FirstOrDefault();
                    // Cancel instead of OK: nothing may be stored.
                    if (dialog != null) { timer.Stop(); ((Button)dialog.Controls["cmdAbbrechen"]).PerformClick(); }
                };
                timer.Start();
                Aufruf(f, "dataGridView1_CellEndEdit", liste, new DataGridViewCellEventArgs(10, b1));
                timer.Dispose();
                // The cell returns to the previous stock, and Inventur still holds only the seeded
                // B1 row.
                Assert.Equal("5", liste[10, b1].Value);
                Assert.Equal(1L, TestHilfen.Sql("Lager", "SELECT COUNT(*) FROM Inventur"));

                // ohne Begründung: gleich gespeichert; A100 hat keine frühere Inventur, also kein Schwund
                Element<CheckBox>(f, "chkBegruendungErfassen").Checked = false;
                int a100 = Zeile(f, "A100");
                liste.CurrentCell = liste[10, a100];
                Aufruf(f, "dataGridView1_CellBeginEdit", liste, new DataGridViewCellCancelEventArgs(10, a100));
                liste[10, a100].Value = "12";
                Aufruf(f, "dataGridView1_CellEndEdit", liste, new DataGridViewCellEventArgs(10, a100));
                Assert.Equal(12.0, TestHilfen.Sql("Lager", "SELECT Menge FROM Inventur WHERE ProduktID = 1 AND Charge = 'A100'"));
                Assert.Equal(0L, TestHilfen.Sql("Umsatz", "SELECT COUNT(*) FROM Schwund"));
            }
        }

        // Zwei Zählungen zum selben gewählten Zeitpunkt: die zweite ändert die erste
        [Fact]
        public void ZweiteZaehlungZumGewaehltenZeitpunktAendertDieMenge()
        {
            Daten();
            using (var f = Starten())
            {
                Auswerten(f);
                DataGridView liste = Liste(f);
                Element<CheckBox>(f, "chkBegruendungErfassen").Checked = false;
                // A fixed time point is typed in and marked turquoise, the colour that tells a
                // fixed time from the running clock.
                Element<TextBox>(f, "txtZeitpunkt").Text = DateTime.Today.ToString("dd.MM.yy") + " 10:30";
                Element<TextBox>(f, "txtZeitpunkt").BackColor = System.Drawing.Color.Turquoise;
                foreach (string menge in new[] { "12", "11" })
                {
                    int a100 = Zeile(f, "A100");
                    liste.CurrentCell = liste[10, a100];
                    Aufruf(f, "dataGridView1_CellBeginEdit", liste, new DataGridViewCellCancelEventArgs(10, a100));
                    liste[10, a100].Value = menge;
                    Aufruf(f, "dataGridView1_CellEndEdit", liste, new DataGridViewCellEventArgs(10, a100));
                }
                // Both counts use the same time point, so the second overwrites the first and 11
                // is read back rather than 12.
                Assert.Equal(11.0, TestHilfen.Sql("Lager", "SELECT Menge FROM Inventur WHERE ProduktID = 1 AND Charge = 'A100'"));
            }
        }

        [Fact]
        public void GeschichteZeigtLoeschtUndOeffnetNachkontrolle()
        {
            Daten();
            // A shell script under the launcher's name appends its arguments to nachkontrolle.txt,
            // so the test can see what the history window starts.
            File.WriteAllText("Nachkontrolle.exe", "#!/bin/sh\necho \"$@\" >> nachkontrolle.txt\n");
            Process.Start("chmod", "+x Nachkontrolle.exe").WaitForExit();
            // A count of 18 for A100 at day −15 sits between the archived delivery and the
            // unbilled one.
            TestHilfen.Sql("Lager", "INSERT INTO Inventur (ProduktID, Datum, Menge, Charge, Ort) VALUES (1, ?, 18, 'A100', 'Lager')", Tag(-15));
            using (var f = Starten())
            {
                Auswerten(f);
                // The context menu acts on the last grid position under the mouse, so that
                // position is set to A100's charge cell.
                Setzen(f, "LetzteMausPosition", new DaltaLix.GridPositionTyp { Spalte = 4, Zeile = (short)Zeile(f, "A100") });
                Aufruf(f, "medikamentStammdatenToolStripMenuItem_Click", f, EventArgs.Empty);
                using (var g = Application.OpenForms.OfType<Inventur.Form3>().Single())
                {
                    DataGridView geschichte = Element<DataGridView>(g, "dataGridView1");
                    Func<string[]> zeilen = () => geschichte.Rows.Cast<DataGridViewRow>().Select(z => z.Cells[1].Value + " " + z.Cells[2].Value + " " + z.Cells[4].Value).ToArray();
                    // By default the history starts at the last count: 18, then 18 − 3 = 15; the
                    // columns are kind, quantity and running stock.
                    Assert.Equal(new[] { "Inventur 18 18", "unverrechnet 3 15" }, zeilen());

                    Aufruf(g, "cmdGanzeGeschichte_Click", g, EventArgs.Empty);
                    // The full history: 20 bought, minus 4 billed gives 16, the count resets it to
                    // 18, and minus 3 gives 15.
                    Assert.Equal(new[] { "Einkauf 20 20", "abgerechnet 4 16", "Inventur 18 18", "unverrechnet 3 15" }, zeilen());

                    // Double-clicking a delivery row starts the launcher with the table name and
                    // product ID; rows 3 and 1 are the unbilled and the billed delivery.
                    Aufruf(g, "dataGridView1_CellDoubleClick", geschichte, new DataGridViewCellEventArgs(1, 3));
                    Aufruf(g, "dataGridView1_CellDoubleClick", geschichte, new DataGridViewCellEventArgs(1, 1));
                    // The launcher runs as a separate process, so the file is polled for up to
                    // five seconds until both lines are there.
                    for (int i = 0; i < 50 && (!File.Exists("nachkontrolle.txt") || File.ReadAllLines("nachkontrolle.txt").Length < 2); i++) System.Threading.Thread.Sleep(100);
                    // The lines are sorted because the two processes may finish in either order.
                    Assert.Equal(new[] { "ArchivLieferungen 1", "Lieferungen 1" }, File.ReadAllLines("nachkontrolle.txt").OrderBy(z => z));

                    geschichte.ClearSelection();
                    geschichte.CurrentCell = geschichte[1, 2];
                    Aufruf(g, "cmdInventurLoeschen_Click", g, EventArgs.Empty);
                    // Row 2 is the count; deleting it removes product 1's only Inventur row.
                    Assert.Equal(0L, TestHilfen.Sql("Lager", "SELECT COUNT(*) FROM Inventur WHERE ProduktID = 1"));
                    // Only the unbilled delivery remains in view, with its running stock column
                    // empty.
                    Assert.Equal(new[] { "unverrechnet 3 " }, zeilen());
                }
            }
        }

        [Fact]
        public void GeschichteOhneZulassungSuchtUeberDieProduktId()
        {
            Daten();
            using (var f = Starten())
            {
                Element<CheckBox>(f, "chk13").Checked = true;
                Auswerten(f);
                // chk13 makes F1 visible so its row can be picked.
                Setzen(f, "LetzteMausPosition", new DaltaLix.GridPositionTyp { Spalte = 4, Zeile = (short)Zeile(f, "F1") });
                Aufruf(f, "medikamentStammdatenToolStripMenuItem_Click", f, EventArgs.Empty);
                using (var g = Application.OpenForms.OfType<Inventur.Form3>().Single())
                {
                    DataGridView geschichte = Element<DataGridView>(g, "dataGridView1");
                    Assert.Equal("Einkauf 4 4", string.Join(" ", geschichte.Rows[0].Cells.Cast<DataGridViewCell>().Where(z => new[] { 1, 2, 4 }.Contains(z.ColumnIndex)).Select(z => z.Value)));
                    // Only the single purchase of 4 is found, nothing of other products without an
                    // approval number.
                    Assert.Equal(1, geschichte.Rows.Count);
                }
            }
        }

        [Fact]
        public void ListeDruckenAlsPdfUndAlsCsv()
        {
            Daten();
            using (var f = Starten())
            {
                Auswerten(f);
                DateTime seit = DateTime.Now;
                Aufruf(f, "listeDruckenToolStripMenuItem_Click", f, EventArgs.Empty);
                string text = TestHilfen.GedruckterText(seit, "A100");
                Assert.Contains("Amoxicillin", text);
                Assert.Contains("Bene-Bac", text);

                // PDF über den Bullzip-Drucker; ohne Bullzip-Einstellungen bleibt es in ~/PDF
                string bullzip = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".config", "PDF Writer", "Bullzip_PDF_Printer");
                if (Directory.Exists(bullzip)) foreach (string ini in new[] { "settings.ini", "defaults.ini" }) File.Delete(Path.Combine(bullzip, ini));
                seit = DateTime.Now;
                Aufruf(f, "ganzeListeAlsPDFamDesktop_Click", f, EventArgs.Empty);
                Assert.Contains("Bene-Bac", TestHilfen.GedruckterText(seit, "A100"));

                Aufruf(f, "ganzeListeAlsCSVToolStripMenuItem_Click", f, EventArgs.Empty);
                string csv = Directory.GetFiles(".", "Inventur_*.csv").Single();
                byte[] inhalt = File.ReadAllBytes(csv);
                // The file begins with the UTF-8 byte order mark.
                Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, inhalt.Take(3));
                string[] zeilen = File.ReadAllLines(csv);
                Assert.StartsWith("Zulassung;Bezeichnung;MeldeEinheit;Charge;", zeilen[0].TrimStart('\uFEFF'));
                Assert.StartsWith("8-00123;Amoxicillin Tabletten;Stk;A100;", zeilen[1]);
                // Field 9, counted from zero, is the stock: 13 for A100.
                Assert.Equal("13", zeilen[1].Split(';')[9]);
            }
        }

        [Fact]
        public void CsvBehaeltDenStrichpunktNachLeeremErstenFeld()
        {
            Daten();
            using (var f = Starten())
            {
                Element<CheckBox>(f, "chk13").Checked = true;
                Auswerten(f);
                Aufruf(f, "ganzeListeAlsCSVToolStripMenuItem_Click", f, EventArgs.Empty);
                // Futter Senior hat keine Zulassung: das erste Feld bleibt leer, die Charge steht in der vierten Spalte
                string[] zeilen = File.ReadAllLines(Directory.GetFiles(".", "Inventur_*.csv").Single());
                Assert.Equal("F1", zeilen.Single(z => z.Contains("Futter Senior")).Split(';')[3]);
            }
        }

        // Startet Inventur.exe in einer Kopie des Datenordners mit den Argumenten
        static Process Startmodus(string ordner, params string[] args)
        {
            Directory.CreateDirectory(ordner);
            // Each run gets its own copy of the databases and INI as they are at this moment, so
            // rows added later do not reach it.
            foreach (string datei in new[] { "Umsatz.mdb", "Lager.mdb", "Kontakt.ini" }) File.Copy(datei, Path.Combine(ordner, datei));
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(TestHilfen.Wurzel, "out", "Inventur.exe") + "\" " + string.Join(" ", args))
            {
                WorkingDirectory = ordner,
                UseShellExecute = false,
            };
            // German number and date formats, matching the decimal commas the tests expect.
            info.EnvironmentVariables["LANG"] = "de_AT.UTF-8";
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        // Wartet, bis das Protokoll das Ende der Auflistung zeigt, beendet das Programm und liefert das Protokoll
        static string Protokoll(Process p, string ordner)
        {
            string protokoll = Path.Combine(ordner, DateTime.Today.ToString("yy_MM_dd") + ".txt");
            // Polls up to 600 times at 100 ms, one minute in all, for the end marker in today's
            // log file.
            for (int i = 0; i < 600 && !(File.Exists(protokoll) && File.ReadAllText(protokoll).Contains("InventurAuflisten beendet.")); i++)
                System.Threading.Thread.Sleep(100);
            // The process is killed once the log is complete or the wait has run out.
            p.Kill();
            p.WaitForExit();
            p.Dispose();
            // Returns an empty string when no log was written, so the assertions fail on content
            // rather than on a missing file.
            return File.Exists(protokoll) ? File.ReadAllText(protokoll) : "";
        }

        [Fact]
        public void StartmodiZulassungChargeProduktIdUndMonat()
        {
            Daten();
            Process zulassung = Startmodus("z", "Zulassung:8-00123", "Charge:A100");
            // ID2 lists only product 2, visible as AND ID = 2 in the logged query.
            Process id = Startmodus("i", "ID2");
            for (int i = 0; i < 10; i++)
            {
                // Ten more products with one purchase each are added only after the first two
                // copies, so only the Monat run sees them.
                TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (ID, Bezeichnung, Einheit, UmsatzSteuer, Packungsgroesse, PackungsgroesseMeldung, ProduktTyp) VALUES (?, ?, 'Stk', 10, 1, 1, 2)", 10 + i, "Monat " + i);
                TestHilfen.Sql("Umsatz", "INSERT INTO Einkauf (ProduktID, Charge, Anzahl, Datum) VALUES (?, 'X', 1, ?)", 10 + i, Tag(-1));
            }
            Process monat = Startmodus("m", "Monat");

            string text = Protokoll(zulassung, "z");
            Assert.Contains("Gesuchte Charge = A100", text);
            // The approval number is passed as a query parameter, while the charge only appears as
            // a logged setting.
            Assert.Contains("AND Zulassungsnummer = ?", text);
            Assert.Contains("InventurAuflisten beendet.", text);
            text = Protokoll(id, "i");
            Assert.Contains("AND ID = 2 ORDER BY Bezeichnung", text);
            Assert.Contains("InventurAuflisten beendet.", text);
            Assert.Contains("InventurAuflisten beendet.", Protokoll(monat, "m"));
        }

        // Fester Zeitpunkt (Uhr steht), Doppelklick aufs Zeitfeld: wieder die laufende Uhr
        [Fact]
        public void DoppelklickAufFestenZeitpunktStartetDieUhr()
        {
            Daten();
            using (var f = Starten())
            {
                var zeit = Element<TextBox>(f, "txtZeitpunkt");
                zeit.BackColor = System.Drawing.Color.Turquoise;
                zeit.Text = "01.01.20 10:00:00";
                // A turquoise field with the clock timer off marks a fixed time point.
                Element<Timer>(f, "tmrZeitpunkt").Enabled = false;
                Aufruf(f, "txtZeitpunkt_MouseDoubleClick", zeit, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(Element<Timer>(f, "tmrZeitpunkt").Enabled);
                // The field shows the current time again.
                Assert.StartsWith(DateTime.Now.ToString("dd.MM.yy "), zeit.Text);
            }
        }

        // Monatsmodus mit weniger als zehn Medikamenten: Meldung, und das Fenster ist wieder bedienbar
        [Fact]
        public void MonatOhneZehnMedikamenteGibtDasFensterFrei()
        {
            Daten();
            using (var f = Starten())
            {
                Setzen(f, "Modus", "Monat");
                f.InventurAuflisten();
                // Daten creates only four products, so the month mode stops with this message.
                Assert.Equal("Es sind keine 10 Medikamente angelegt!", Element<Label>(f, "lblMeldungen").Text);
                Assert.Equal(Cursors.Default, f.Cursor);
                Assert.True(Element<CheckBox>(f, "chk10").Enabled);
            }
        }

        // Zulassungs-Chargen-Modus: die Abfrage nimmt die Zulassung, die Charge wird beim Sammeln gefiltert
        [Fact]
        public void GesuchteZulassungUndChargeListenNurDieseCharge()
        {
            Daten();
            // Product 2 now shares A100's approval number, so the query returns both products and
            // only the charge filter leaves B1.
            TestHilfen.Sql("Umsatz", "UPDATE Produkte SET Zulassungsnummer = '8-00123' WHERE ID = 2");
            using (var f = Starten())
            {
                Setzen(f, "GesuchteZulassung", "8-00123");
                Setzen(f, "GesuchteCharge", "B1");
                Element<TextBox>(f, "txtSuchen").Text = "Zulassung: 8-00123, Charge: B1";
                Auswerten(f);
                Assert.Equal(new[] { "B1|5" }, Bestand(f));
            }
        }

        [Fact]
        public void OptionenUndFensterpositionBleibenImIni()
        {
            Daten();
            string ini;
            using (var f = Starten())
            {
                ini = (string)Feld(f, "INIDateiname");
                Element<CheckBox>(f, "chkVerbrauchteZeigen").Checked = true;
                Element<CheckBox>(f, "chk20").Checked = true;
                // Options are written to the INI as soon as a box changes, before the form closes.
                Assert.Contains("VerbrauchteZeigen=1", File.ReadAllText(ini));
                Assert.Contains("chk20=1", File.ReadAllText(ini));
                f.Left = 37;
                f.Close();
            }
            // The window position is saved on closing.
            Assert.Contains("Links=37", File.ReadAllText(ini));
            // A new form reads the INI in its constructor, without the start timer.
            var neu = new Inventur.Form1();
            try
            {
                Assert.Equal(37, neu.Left);
                Assert.True(Element<CheckBox>(neu, "chkVerbrauchteZeigen").Checked);
                Assert.True(Element<CheckBox>(neu, "chk20").Checked);
            }
            finally
            {
                neu.Dispose();
                // Removing the INI keeps these settings out of later tests.
                File.Delete(ini);
            }
        }

        [Fact]
        public void SuchtextMitUmlautBleibtImIni()
        {
            Daten();
            string ini;
            using (var f = Starten())
            {
                ini = (string)Feld(f, "INIDateiname");
                Element<TextBox>(f, "txtSuchen").Text = "Kälber";
                f.Close();
            }
            using (var neu = new Inventur.Form1())
                Assert.Equal("Kälber", Element<TextBox>(neu, "txtSuchen").Text);
            File.Delete(ini);
        }
    }
}
