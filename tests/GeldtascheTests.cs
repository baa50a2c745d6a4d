/*
 * Drives the cash-box form. Starten writes daily log files holding a count and some invoices,
 * builds Form1 and calls its timer handler by reflection. The tests then read the list view,
 * private fields and today's log. Choices go through Waehlen, and saving goes through the public
 * KassaStandSpeichernAufruf. The cash level is the last count plus the cash invoices after it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    public class GeldtascheTests
    {
        /// <summary>
        /// Reads a private instance field by name; an unknown name makes GetField return null, and
        /// the test then fails with a NullReferenceException.
        /// </summary>
        static object Feld(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        static void Aufruf(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Log file of a day counted back from today; each day has its own file named yy_MM_dd.txt.
        /// </summary>
        static string Tag(int minus) => DateTime.Today.AddDays(-minus).ToString("yy_MM_dd") + ".txt";
        static string Zeit(int minus, string uhr) => DateTime.Today.AddDays(-minus).ToString("dd.MM.yyyy ") + uhr;

        /// <summary>
        /// One invoice entry: a header line with R and the time, then the Rechnungsdaten block with
        /// Typ Bar or Karte.
        /// </summary>
        static string Rechnung(int minus, string uhr, string typ, string betrag) =>
            "R " + uhr + "  <Rechnungsdaten>\n    <Zeitpunkt>" + Zeit(minus, uhr) + "</Zeitpunkt>\n    <Typ>" + typ + "</Typ>\n    <Betrag>" + betrag + "</Betrag>\n</Rechnungsdaten>\n";

        // Zählung vor 3 Tagen (1.100), kein Beleg am Tag der Zählung, Bar 20 vor 2 Tagen, gestern erst Karte 50, dann Bar 30
        static Geldtasche.Form1 Starten()
        {
            TestHilfen.DatenOrdner();
            File.WriteAllText(Tag(3), "G 09:00:00  <Kassastand>\n    <Zeitpunkt>" + Zeit(3, "09:00:00") + "</Zeitpunkt>\n    <Betrag>€ 1.100,00</Betrag>\n    <GezaehltVon>Anna</GezaehltVon>\n</Kassastand>\n");
            File.WriteAllText(Tag(2), Rechnung(2, "10:00:00", "Bar", "20,00"));
            File.WriteAllText(Tag(1), Rechnung(1, "10:00:00", "Karte", "50,00") + Rechnung(1, "11:00:00", "Bar", "30,00"));
            var f = new Geldtasche.Form1();
            // The timer tick fills the list, not the constructor, so the handler is called
            // directly instead of waiting for the timer.
            Aufruf(f, "timer1_Tick", f, EventArgs.Empty);
            return f;
        }

        static ListView Liste(Form f) => (ListView)Feld(f, "lvwListe");
        /// <summary>
        /// Each row becomes its text and first subitem joined by |, so a row with empty text reads
        /// |value.
        /// </summary>
        static string[] Werte(Form f) => Liste(f).Items.Cast<ListViewItem>().Select(z => z.Text + "|" + z.SubItems[1].Text).ToArray();

        // Wählt die Zeile mit diesem Text und drückt Enter
        static void Waehlen(Form f, string text)
        {
            // Rows that do not match are deselected, so an earlier selection cannot take part.
            foreach (ListViewItem z in Liste(f).Items) z.Selected = z.SubItems[1].Text == text;
            Aufruf(f, "lvwListe_KeyUp", Liste(f), new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void ZeigtKassastandUndAlleBareinnahmenDanach()
        {
            using (var f = Starten())
            {
                // 1.100 + 20 + 30 = 1.150; the card payment of 50 does not touch the cash level.
                Assert.Equal(1150m, (decimal)Feld(f, "gAktuellerKassastand"));
                Assert.Equal(2, Werte(f).Count(w => w.StartsWith("Einnahme:")));
                // The summary row is compared with the amount in the current culture's currency
                // format.
                Assert.Contains(Werte(f), w => w.StartsWith("Stand ") && w.EndsWith((1150m).ToString("C")));
            }
        }

        [Fact]
        public void KassaAendernSchreibtEinenKassastand()
        {
            using (var f = Starten())
            {
                Waehlen(f, "Kassa ändern?");
                Assert.Equal("Kassastand erfassen", ((Label)Feld(f, "EingabeUeberschrift")).Text);
                ((TextBox)Feld(f, "txtBetrag")).Text = "80";
                ((TextBox)Feld(f, "txtGezaehltVon")).Text = "Bernd";
                f.KassaStandSpeichernAufruf();
                string log = File.ReadAllText(Tag(0));
                Assert.Contains("<Kassastand>", log);
                Assert.Contains("<Betrag>" + (80m).ToString("C") + "</Betrag>", log);
                Assert.Contains("<GezaehltVon>Bernd</GezaehltVon>", log);
                Assert.Equal(80m, (decimal)Feld(f, "gAktuellerKassastand"));
            }
        }

        [Fact]
        public void GeldEntnehmenSchreibtEntnahmeUndRestAlsKassastand()
        {
            using (var f = Starten())
            {
                Waehlen(f, "Geld entnehmen?");
                // The counter's name is prefilled from the last count.
                Assert.Equal("Anna", ((TextBox)Feld(f, "txtGezaehltVon")).Text);
                ((TextBox)Feld(f, "txtBetrag")).Text = "40";
                Assert.True(((Button)Feld(f, "cmdSpeichernKassastand")).Visible);
                f.KassaStandSpeichernAufruf();
                string log = File.ReadAllText(Tag(0));
                Assert.Contains("<BargeldEntnahme>", log);
                Assert.Contains("<Betrag>" + (40m).ToString("C") + "</Betrag>", log);
                // Searching after the first Kassastand tag checks that the withdrawal also writes
                // the remaining 1.150 − 40 = 1.110 as a new count.
                Assert.Contains("<Betrag>" + (1110m).ToString("C") + "</Betrag>", log.Substring(log.IndexOf("<Kassastand>")));
                Assert.Equal(1110m, (decimal)Feld(f, "gAktuellerKassastand"));
            }
        }

        [Fact]
        public void EntnahmeUeberDemKassastandWirdNichtGespeichert()
        {
            using (var f = Starten())
            {
                Waehlen(f, "Geld entnehmen?");
                ((TextBox)Feld(f, "txtBetrag")).Text = "1200";
                // 1.200 exceeds the level of 1.150, so the save button stays hidden.
                Assert.False(((Button)Feld(f, "cmdSpeichernKassastand")).Visible);
            }
        }

        [Fact]
        public void EntnahmenDerLetzten92TageWerdenGelistet()
        {
            using (var f = Starten())
            {
                string Entnahme(int minus, string betrag) => "G 12:00:00  <BargeldEntnahme>\n    <Zeitpunkt>" + Zeit(minus, "12:00:00") + "</Zeitpunkt>\n    <Betrag>" + betrag + "</Betrag>\n    <GezaehltVon>Jürgen</GezaehltVon>\n</BargeldEntnahme>\n";
                // These files are written after the form started, so the list must be read when
                // the option is chosen. One amount carries a currency sign and one does not, and
                // both must show as written.
                File.WriteAllText(Tag(10), Entnahme(10, "€ 15,00") + Entnahme(10, "16,00"));
                File.WriteAllText(Tag(100), Entnahme(100, "17,00"));
                Waehlen(f, "Entnahmen zeigen?");
                string[] w = Werte(f);
                Assert.Contains("|€ 15,00", w);
                Assert.Contains(w, z => z.EndsWith("|Jürgen"));
                Assert.Contains("|16,00", w);
                // The entry 100 days back lies outside the 92-day window.
                Assert.DoesNotContain("|17,00", w);
            }
        }

        [Fact]
        public void OhneKassastandWirdNurAnlegenAngeboten()
        {
            TestHilfen.DatenOrdner();
            using (var f = new Geldtasche.Form1())
            {
                Aufruf(f, "timer1_Tick", f, EventArgs.Empty);
                Assert.Contains("Kein Kassastand gefunden!|Anlegen?", Werte(f));
                Assert.DoesNotContain(" |Geld entnehmen?", Werte(f));
            }
        }
    }
}
