/*
 * Each test fills the Access databases with one owner, one patient, a letterhead and a number of
 * positions. It then starts the estimate printing program with no arguments and checks words in
 * the printed text. The first test checks the addressee, the positions and the totals. The second
 * checks that the totals move to a second page once the positions fill the first.
 */
using System;
using Xunit;

namespace Praxis.Tests
{
    public class KostenvoranschlagDruckenTests
    {
        // Besitzer 7 (Hans Huber) mit Hund Bello, das Kopfformular "Rechnung", zwei Produkte; dazu die Positionen in Arbeit.mdb
        // (die Bezeichnung findet das PDF des Tests wieder)
        static void Daten(int positionen, string bezeichnung)
        {
            TestHilfen.DatenOrdner();
            foreach (string db in new[] { "Umsatz", "Kontakt", "Tierarzt", "Arbeit" }) TestHilfen.Datenbank(db);
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse, Familie, Firma, KeineAnrede, Du) VALUES (7, 'Huber Hans', 'Dorfstraße 3, 6850 Dornbirn', 0, 0, 0, 0)");
            TestHilfen.Sql("Kontakt", "INSERT INTO Vornamen (Vorname, [Männlich]) VALUES ('Hans', true)");
            TestHilfen.Sql("Kontakt", "INSERT INTO FormularDaten (FormularTyp, Typ, Schriftart, Wortlaut, fett, kursiv, Ausrichtung, oben, links, Breite, Hoehe, Groesse) VALUES ('Rechnung', 'Text', 'Arial', 'Tierarztpraxis Sonnberg', 1, 0, 0, 20, 20, 0, 0, 14)");
            TestHilfen.Sql("Tierarzt", "INSERT INTO Tierart (ID, Tierart) VALUES (1, 'Hund')");
            TestHilfen.Sql("Tierarzt", "INSERT INTO Patienten (ID, PersonenID, Name, Tierart, Geschlecht, Abgang) VALUES (3, 7, 'Bello', 1, 1, #12/30/1899#)");
            TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (ID, Bezeichnung, Einheit) VALUES (11, 'Impfung Tollwut', ''), (12, 'Entwurmungstablette', 'Stk')");
            // Every position has the same owner, patient and 20 percent VAT. Each call sets only
            // the product, the order (Reihung), the price and the quantity.
            string einfuegen = "INSERT INTO AktuelleLieferung (PersonenID, ProduktID, PatientenID, [Rechnungsempfänger], Reihung, Preis, [MWST-Satz], Angewandtes, Bezeichnung, Anzeige, Anzahl) VALUES (7, ?, 3, 0, ?, ?, 20, 0, ?, '', ?)";
            TestHilfen.Sql("Arbeit", einfuegen, 11, 1, 36m, bezeichnung, 1.0);
            // Position 1 is one unit of product 11 at 36. Each further position is two units of
            // product 12 at 14.40, so n positions add up to 36 + (n - 1) * 14.40.
            for (int i = 2; i <= positionen; i++) TestHilfen.Sql("Arbeit", einfuegen, 12, i, 14.4m, bezeichnung, 2.0);
        }

        [Fact]
        public void DrucktKostenvoranschlagMitPositionenUndSummen()
        {
            Daten(2, "Impfpaket");
            // Taken before the start, so that only prints from this run are read.
            DateTime seit = DateTime.Now;
            TestHilfen.ExeStarten("KostenvoranschlagDrucken", "");
            // The asserted amounts show that the stored price is a gross line total: 36 / 1.2 =
            // 30.00 and 14.40 / 1.2 = 12.00. That gives a net of 42.00, plus 8.40 VAT, for 50.40.
            string text = TestHilfen.GedruckterText(seit, "Impfpaket");
            // libgdiplus setzt Text nach Seitenmaß (mm) an Punkt-Stellen: Zeilen können sich überlappen, daher Wort für Wort
            foreach (string teil in new[] { "Tierarztpraxis", "Sonnberg", "Herrn", "Hans Huber", "Dorfstraße", "6850 Dornbirn", "Kostenvoranschlag", "Impfpaket", "Hund Bello",
                                            "Impfung", "Tollwut", "30,00", "Stk Entwurmungstablette", "12,00 €", "Nettobetrag", "42,00 €", "8,40 €", "Gesamtbetrag", "50,40 €" })
                Assert.Contains(teil, text);
        }

        [Fact]
        public void SummenOhnePlatzKommenAufEineZweiteSeite()
        {
            // With 17 positions the totals no longer fit after the rows on the first page.
            Daten(17, "Zweiseitig");
            DateTime seit = DateTime.Now;
            TestHilfen.ExeStarten("KostenvoranschlagDrucken", "");
            Assert.Contains("Entwurmungstablette", TestHilfen.GedruckterText(seit, "Zweiseitig"));
            // 36 + 16 * 14.40 = 266.40, formatted with the current culture's decimal separator and
            // a euro sign. The text found by this total must hold the totals but no position rows.
            string summe = (36m + 16 * 14.4m).ToString("#0.00") + " €";
            string seite2 = TestHilfen.GedruckterText(seit, summe);
            Assert.Contains("Gesamtbetrag", seite2);
            Assert.DoesNotContain("Entwurmungstablette", seite2);
        }
    }
}
