/*
 * Exercises the form that lists a holder's animals still under a withdrawal period, driving it
 * through reflection on its private fields and methods. Auswerten builds a throwaway data folder
 * with daily protocol files and a register file, sets the form's register text and holder ID,
 * creates the grid columns and evaluates holder 17; each test then reads the grid, labels,
 * clipboard or CSV output. Tests share the clipboard and current directory, so they rely on the
 * assembly's disabled test parallelization.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    public class TiereInWartezeitTests
    {
        /// <summary>
        /// Feld and Rufen look members up by name on Form1 only; a misspelled or renamed member
        /// yields null and a NullReferenceException instead of a clear assertion failure.
        /// </summary>
        const BindingFlags Alle = BindingFlags.NonPublic | BindingFlags.Instance;
        static T Feld<T>(Form f, string name) => (T)typeof(TiereInWartezeit.Form1).GetField(name, Alle).GetValue(f);
        static void Rufen(Form f, string name, params object[] werte) => typeof(TiereInWartezeit.Form1).GetMethod(name, Alle).Invoke(f, werte);

        /// <summary>
        /// Protocol file name for the day minus days ago, e.g. two days back gives yy_MM_dd.txt of
        /// that date.
        /// </summary>
        static string Tag(int minus) => DateTime.Today.AddDays(-minus).ToString("yy_MM_dd") + ".txt";

        /// <summary>
        /// The treatment number is 500 plus the days back, so a treatment two days ago is number
        /// 502, which the expected grid rows start with.
        /// </summary>
        static string Behandlung(int minus, int kunde, string bio, string tier, params string[] medikamente) =>
            "<Behandlung><BehandlungsNummer>" + (500 + minus) + "</BehandlungsNummer><BehandlungsDatum>" + DateTime.Today.AddDays(-minus).ToString("dd.MM.yyyy") + "</BehandlungsDatum>\n" +
            "<Kunde><ID>" + kunde + "</ID><Name>Huber Josef</Name><Adresse>4020 Linz</Adresse><Bio>" + bio + "</Bio></Kunde>\n" +
            "<Patient><Tierart>Rind</Tierart><Nummer>AT" + tier + "</Nummer><Name>" + tier + "</Name></Patient>\n" + string.Concat(medikamente) + "</Behandlung>\n";

        static string Medikament(string name, string status, int fleisch, int milch) =>
            "<Medikament><Bezeichnung>" + name + "</Bezeichnung><Zulassung>8-00123</Zulassung><AbgabeStatus>" + status + "</AbgabeStatus>" +
            "<Kaskadenregelung>False</Kaskadenregelung><WZFleischTage>" + fleisch + "</WZFleischTage><WZMilchTage>" + milch + "</WZMilchTage></Medikament>\n";

        /// <summary>
        /// Register entry for authorization 8-00123: 5 for edible tissue and 36 for milk, matching
        /// the Kaskade cases in WartezeitNachKaskadeUndBio.
        /// </summary>
        const string Register = "<med_prods>\n<med_prod><auth_nr>8-00123</auth_nr><withdrawal><tissue>Essbare Gewebe</tissue><withdrawal_period>5</withdrawal_period></withdrawal>" +
            "<withdrawal><tissue>Milch</tissue><withdrawal_period>36</withdrawal_period></withdrawal></med_prod>\n</med_prods>\n";

        // Tierhalter 17: Berta vor 2 Tagen behandelt (läuft noch), Resi vor 30 Tagen (abgelaufen); dazu ein fremder Tierhalter und ein abgegebenes Mittel
        static TiereInWartezeit.Form1 Auswerten()
        {
            TestHilfen.DatenOrdner();
            // Day file two days back holds a start line and a W entry whose XML continues over the
            // following lines; it has Berta with an applied and a dispensed medicine, plus holder
            // 18's animal, neither of which may appear in the grid.
            File.WriteAllText(Tag(2), "X 10:00:00  Programm gestartet\nW 10:05:00  <Wartezeitenzettel>\n" +
                Behandlung(2, 17, "False", "Berta", Medikament("Synulox", "Angewandt", 7, 3), Medikament("Futter", "Abgegeben", 99, 99)) +
                Behandlung(2, 18, "False", "Fremd", Medikament("Synulox", "Angewandt", 7, 3)) + "</Wartezeitenzettel>\n");
            // Resi's treatment thirty days back has 7 and 3 days, so both periods are over and
            // only count as expired.
            File.WriteAllText(Tag(30), "W 09:00:00  <Wartezeitenzettel>\n" + Behandlung(30, 17, "False", "Resi", Medikament("Pen-Strep", "Angewandt", 7, 3)) + "</Wartezeitenzettel>\n");
            File.WriteAllText("AntibiotikaMengenstromanalyseASP.xml", Register);
            var f = new TiereInWartezeit.Form1();
            // The register text and holder ID go straight into the private fields, in addition to
            // the register file written above.
            typeof(TiereInWartezeit.Form1).GetField("strAgesdateiInhalt", Alle).SetValue(f, Register);
            typeof(TiereInWartezeit.Form1).GetField("strPersonenID", Alle).SetValue(f, "17");
            Rufen(f, "SpaltenErstellen");
            f.ProtokolleAuswerten("17");
            return f;
        }

        /// <summary>
        /// Each grid row becomes its first nine cell values joined by "|".
        /// </summary>
        static string[] Zeilen(Form f) => Feld<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>()
            .Select(z => string.Join("|", z.Cells.Cast<DataGridViewCell>().Take(9).Select(c => c.Value))).ToArray();

        [Fact]
        public void ListetDieTiereDesHaltersMitLaufenderWartezeit()
        {
            // A known clipboard value checks afterwards that evaluating leaves the clipboard
            // untouched.
            Clipboard.SetText("vorher");
            using (var f = Auswerten())
            {
                string b = DateTime.Today.AddDays(-2).ToString("dd.MM.yy");
                // Ends are treatment date plus days: two days ago plus 7 is today plus 5 for meat,
                // plus 3 is today plus 1 for milk; Synulox on holder 18 and Futter do not show up.
                Assert.Equal(new[] {
                    "502|" + b + "|Rind|ATBerta|Berta|Fleisch|7|" + DateTime.Today.AddDays(5).ToString("dd.MM.yy") + "|Synulox",
                    "502|" + b + "|Rind|ATBerta|Berta|Milch|3|" + DateTime.Today.AddDays(1).ToString("dd.MM.yy") + "|Synulox" }, Zeilen(f));
                // Two active rows are Berta's; the two expired ones are Resi's meat and milk.
                Assert.Equal("2 noch aktive Wartezeiten!  2 bereits abgelaufene Wartezeiten erkannt.", Feld<Label>(f, "lblErgebnis").Text);
                Assert.Equal("Huber Josef, 4020 Linz", Feld<Label>(f, "lblTierhalter").Text);
                // das Auswerten lässt die Zwischenablage in Ruhe
                Assert.Equal("vorher", Clipboard.GetText());
            }
        }

        [Fact]
        public void GleichesMittelZweimalWirdZweimalGelistet()
        {
            using (var f = Auswerten())
            {
                // Clearing first leaves only the rows from the extra file, which need no daily
                // file name.
                Feld<DataGridView>(f, "dataGridView1").Rows.Clear();
                File.WriteAllText("zweimal.txt", "<Wartezeitenzettel>\n" + Behandlung(1, 17, "False", "Berta", Medikament("Synulox", "Angewandt", 7, 3), Medikament("Synulox", "Angewandt", 7, 3)) + "</Wartezeitenzettel>\n");
                f.EinzelnesProtokollAuswerten("zweimal.txt");
                // Two identical entries give two rows each for meat and milk, so duplicates are
                // not merged into one.
                Assert.Equal(4, Zeilen(f).Length);
            }
        }

        [Fact]
        public void KopiertDieTabelleAlsCsv()
        {
            using (var f = Auswerten())
            {
                Rufen(f, "KopierenAlsCSVToolStripMenuItem_Click", f, EventArgs.Empty);
                // Header plus Berta's two rows gives three lines; the data lines start with the
                // treatment date, not the number column the grid shows first.
                string[] csv = Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal("Behandlung;Tierart;Lebensnummer;Name;Milch/Fleisch;Tage;endet am;Medikament;", csv[0]);
                Assert.Equal(3, csv.Length);
                Assert.StartsWith(DateTime.Today.AddDays(-2).ToString("dd.MM.yy") + ";Rind;ATBerta;Berta;Fleisch;7;", csv[1]);
            }
        }

        [Fact]
        public void SchreibtTiereInWartezeitCsv()
        {
            using (var f = Auswerten())
            {
                // The file is written to the current directory, which Auswerten made the fresh
                // data folder.
                Rufen(f, "CSValsDateiToolStripMenuItem_Click", f, EventArgs.Empty);
                string[] csv = File.ReadAllLines("TiereInWartezeit.csv");
                Assert.Equal(3, csv.Length);
                Assert.Contains(";Milch;3;", csv[2]);
            }
        }

        [Fact]
        public void WartezeitNachKaskadeUndBio()
        {
            using (var f = Auswerten())
            {
                Assert.Equal(14, f.BerechneWartezeit(7, true, false, false, "", "Fleisch"));      // Bio verdoppelt
                Assert.Equal(2, f.BerechneWartezeit(0, true, false, false, "", "Milch"));         // Bio mit 0 Tagen: 2
                Assert.Equal(7, f.BerechneWartezeit(7, true, true, false, "", "Fleisch"));        // Mittel verdoppelt bei Bio nicht
                Assert.Equal(10, f.BerechneWartezeit(7, false, false, true, "9-99999", "Fleisch")); // nicht im Register: ×1,5
                Assert.Equal(8, f.BerechneWartezeit(4, false, false, true, "8-00123", "Fleisch"));  // Register 5 Tage ×1,5 = 8
                Assert.Equal(3, f.BerechneWartezeit(3, false, false, true, "8-00123", "Milch"));    // Register 36 h ×1,5 = 2 < 3
                Assert.Equal(16, f.BerechneWartezeit(4, true, false, true, "8-00123", "Fleisch"));  // erst Kaskade, dann Bio
            }
        }

        [Fact]
        public void OhneTierhalterWirdNichtsAusgewertet()
        {
            TestHilfen.DatenOrdner();
            using (var f = new TiereInWartezeit.Form1())
            {
                // No holder ID was set, so a timer tick only reports the missing holder and fills
                // no rows.
                Rufen(f, "timer1_Tick", f, EventArgs.Empty);
                Assert.Equal("Kein Tierhalter übergeben!", Feld<Label>(f, "lblStatus").Text);
                Assert.Empty(Zeilen(f));
            }
        }
    }
}
