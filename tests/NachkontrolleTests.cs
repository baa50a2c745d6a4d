/*
 * Calls the private DatenZeigen method of the follow-up form for one archived delivery row, then
 * reads its private labels and grid by reflection. The data holds two treatments at the same time
 * for the same person. The check therefore shows that the form selects rows by treatment number,
 * not by time.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    public class NachkontrolleTests
    {
        /// <summary>
        /// Reads a private instance field by name. Text then reads the Text of a control stored in
        /// such a field.
        /// </summary>
        static object Feld(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        static string Text(Form f, string name) => ((Control)Feld(f, name)).Text;

        // Behandlung 4 von Hans Huber am 10.12.2026 um 09:30 mit zwei Positionen; Behandlung 5 zur selben Zeit gehört nicht dazu
        [Fact]
        public void ZeigtBehandlungMitIhrenPositionen()
        {
            TestHilfen.DatenOrdner();
            foreach (string db in new[] { "Umsatz", "Kontakt" }) TestHilfen.Datenbank(db);
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse) VALUES (7, 'Huber Hans', 'Dorfstraße 3, 6850 Dornbirn')");
            TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (ID, Bezeichnung, Einheit) VALUES (11, 'Impfung Tollwut', 'Dosis'), (12, 'Entwurmungstablette', 'Stk')");
            string einfuegen = "INSERT INTO ArchivLieferungen (ID, Zeitpunkt, PersonenID, Behandlungsnummer, ProduktID, Anzahl, Preis, Charge, Angewandtes) VALUES (?, #12/10/2026 09:30:00#, 7, ?, ?, ?, ?, ?, ?)";
            // Row ID 5 is passed below. Rows 5 and 6 belong to treatment 4, and row 7 belongs to
            // treatment 5 with the same time and person.
            TestHilfen.Sql("Umsatz", einfuegen, 5, 4, 11, 1.0, 36m, "CH-A1", 1);
            TestHilfen.Sql("Umsatz", einfuegen, 6, 4, 12, 2.0, 14.4m, "CH-B2", 0);
            TestHilfen.Sql("Umsatz", einfuegen, 7, 5, 12, 9.0, 9m, "X", 0);
            using (var f = new Nachkontrolle.Form1())
            {
                // The arguments are the table name and the row ID as a string.
                f.GetType().GetMethod("DatenZeigen", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { "ArchivLieferungen", "5" });
                Assert.Equal("", Text(f, "lblStatus"));
                Assert.Equal("10.12.2026|Donnerstag|7|4|Huber Hans|Dorfstraße 3, 6850 Dornbirn",
                    string.Join("|", new[] { "lblDatum", "lblWochentag", "lblKundennummer", "lblBehandlungsnummer", "lblNamen", "lblAdresse" }.Select(n => Text(f, n))));
                // Each grid row becomes its cells after the first, joined with "|".
                var zeilen = ((DataGridView)Feld(f, "dgv1")).Rows.Cast<DataGridViewRow>().Select(z => string.Join("|", z.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value))).ToArray();
                // The columns are quantity, unit, name, batch, price and a mark. The mark is "A"
                // where Angewandtes is 1 and empty where it is 0. The price shows a decimal comma,
                // so the current culture formats it.
                Assert.Equal(new[] { "1|Dosis|Impfung Tollwut|CH-A1|36|A", "2|Stk|Entwurmungstablette|CH-B2|14,4|" }, zeilen);
            }
        }
    }
}
