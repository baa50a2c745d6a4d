/*
 * Each test builds a fresh data folder with the Umsatz, Tierarzt and Kontakt databases and seeds
 * rows through TestHilfen.Sql. It then runs the DatenbankenPruefen console part with a scripted
 * list of answers and checks the console output and the stored values. The program takes one
 * answer per prompt, in the fixed order of its questions. A test reaches its check by answering
 * every earlier question with "n" or an empty line, and that check's own question with "j". Seeded
 * date literals are month-first #MM/dd/yyyy#, so #03/10/2025# is 10 March 2025.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace Praxis.Tests
{
    // DatenbankenPruefen (003): jede Prüfung über Program.Main, die anderen Fragen mit "n" beantwortet
    public class DatenbankenPruefenTests
    {
        // Fragen der Reihe nach: Hilfe, Stammdaten, Datum, Umsätze, offene Rechnungen, Rechnungsprobleme, Rechnung2,
        // (FehlerhafteID.txt), E-Mail-Rechnung ein, E-Mail-Rechnung aus, Verstecken, Sonderzeichen in Diagnosen
        static string Starten(params string[] antworten)
        {
            // Every answer, the last included, ends in a newline, so each one arrives as its own
            // input line, an empty string as an empty line; ("n", "", "j") becomes "n\n\nj\n".
            return TestHilfen.KonsolenTeilStarten("DatenbankenPruefen", string.Join("\n", antworten) + "\n");
        }

        static void Datenbanken()
        {
            TestHilfen.DatenOrdner();
            foreach (string db in new[] { "Umsatz", "Tierarzt", "Kontakt" }) TestHilfen.Datenbank(db);
        }

        static string Jet(DateTime datum)
        {
            // Month-first in invariant culture, so the "/" separators stay slashes under any
            // current culture; 5 March 2025 gives "#03/05/2025#".
            return "#" + datum.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
        }

        [Fact]
        public void FehlendeDatenbankBeendetVorDerErstenFrage()
        {
            TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Umsatz");
            TestHilfen.Datenbank("Tierarzt");
            // Kontakt is left out, so the run has to stop with the message before the help
            // question is ever shown.
            string ausgabe = Starten("j");
            Assert.Contains("Die Kontakt-Datenbank existiert hier nicht!", ausgabe);
            Assert.DoesNotContain("Hilfe", ausgabe);
        }

        [Fact]
        public void StammdatenpreisOhneUmsatzsteuerWirdKorrigiert()
        {
            Datenbanken();
            // At 20 % tax the net price is the gross price divided by 1.2. Product 1 gives 12 /
            // 1.2 = 10 instead of the stored 9. Product 2 gives 24 / 1.2 = 20, yet the test
            // expects its 19.99 to stay and only one product to be counted.
            TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (ID, Bezeichnung, VerkaufPreis, UmsatzSteuer, PreisOhneUmsatzsteuer) VALUES (1, 'Impfung', 12, 20, 9), (2, 'Visite', 24, 20, 19.99)");
            string ausgabe = Starten("n", "j");
            Assert.Contains("1 Stammdaten wurden korrigiert.", ausgabe);
            Assert.Equal(10.0m, Convert.ToDecimal(TestHilfen.Sql("Umsatz", "SELECT PreisOhneUmsatzsteuer FROM Produkte WHERE ID = 1")));
            Assert.Equal(19.99m, Convert.ToDecimal(TestHilfen.Sql("Umsatz", "SELECT PreisOhneUmsatzsteuer FROM Produkte WHERE ID = 2")));
        }

        [Fact]
        public void GutschriftOhneUmsatzsteuerWirdKaufmaennischGerundet()
        {
            Datenbanken();
            // -12.01 / 1.2 = -10.00833…, which is -10.01 at two decimals; the stored 0 has to be
            // replaced by that negative value.
            TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (ID, Bezeichnung, VerkaufPreis, UmsatzSteuer, PreisOhneUmsatzsteuer) VALUES (1, 'Gutschrift', -12.01, 20, 0)");
            Starten("n", "j");
            Assert.Equal(-10.01m, Convert.ToDecimal(TestHilfen.Sql("Umsatz", "SELECT PreisOhneUmsatzsteuer FROM Produkte WHERE ID = 1")));
        }

        [Fact]
        public void UmsaetzeAbDemEingegebenenDatumWerdenKorrigiert()
        {
            Datenbanken();
            TestHilfen.Sql("Umsatz", "INSERT INTO Lieferungen (ID, Zeitpunkt, Preis, [MWST-Satz], PreisOhneUmsatzsteuer) VALUES (1, #03/10/2025 09:00:00#, 12, 20, 12), (2, #02/28/2025 09:00:00#, 12, 20, 12)");
            TestHilfen.Sql("Umsatz", "INSERT INTO ArchivLieferungen (ID, Zeitpunkt, Preis, [MWST-Satz], PreisOhneUmsatzsteuer) VALUES (1, #03/05/2025#, 36, 20, 25)");
            // "010325" must be read as 01.03.2025. Delivery 1 on 10 March is corrected to 12 / 1.2
            // = 10. Delivery 2 on 28 February lies before the start and keeps 12. The archive row
            // on 5 March goes from 25 to 36 / 1.2 = 30, so two records are reported.
            string ausgabe = Starten("n", "n", "010325", "j");
            Assert.Contains("Prüfung soll beginnen am: 01.03.2025", ausgabe);
            Assert.Contains("2 Datensätze wurden korrigiert.", ausgabe);
            Assert.Equal(10.0m, Convert.ToDecimal(TestHilfen.Sql("Umsatz", "SELECT PreisOhneUmsatzsteuer FROM Lieferungen WHERE ID = 1")));
            Assert.Equal(12.0m, Convert.ToDecimal(TestHilfen.Sql("Umsatz", "SELECT PreisOhneUmsatzsteuer FROM Lieferungen WHERE ID = 2")));
            Assert.Equal(30.0m, Convert.ToDecimal(TestHilfen.Sql("Umsatz", "SELECT PreisOhneUmsatzsteuer FROM ArchivLieferungen WHERE ID = 1")));
        }

        [Fact]
        public void OffeneRechnungMitAndererArchivsummeWirdGemeldet()
        {
            Datenbanken();
            // The archive rows of R-1 sum to 40 + 20 = 60 against an open amount of 50, so R-1
            // must be reported; R-2 has 30 on both sides and must not appear.
            TestHilfen.Sql("Umsatz", "INSERT INTO ArchivLieferungen ([Rechnungsempfänger], RechnungsNummerText, RechnungsDatum, Preis) VALUES (1, 'R-1', #03/04/2025#, 40), (1, 'R-1', #03/04/2025#, 20), (2, 'R-2', #03/04/2025#, 30)");
            TestHilfen.Sql("Umsatz", "INSERT INTO OffeneRechnungen (PersonenID, RechnungsNummerText, RechnungsDatum, Rechnungsbetrag) VALUES (1, 'R-1', #03/04/2025#, 50), (2, 'R-2', #03/04/2025#, 30)");
            string ausgabe = Starten("n", "n", "1.3.2025", "n", "j");
            Assert.Contains("Korrekturbedarf:  04.03.2025  R-1  ArchivSumme: 60", ausgabe);
            Assert.DoesNotContain("R-2  ArchivSumme", ausgabe);
        }

        [Fact]
        public void FehlendeRechnungsnummerWirdAusDemTagesprotokollNachgetragen()
        {
            Datenbanken();
            DateTime rechnungsdatum = DateTime.Today.AddDays(-10);
            // {0} fills both person columns and {1} the price; it is used once for person 1 with
            // 60 and once for person 2 with 36, so R-100 belongs to two people.
            string einfuegen = "INSERT INTO ArchivLieferungen (PersonenID, [Rechnungsempfänger], RechnungsNummerText, RechnungsDatum, Preis) VALUES ({0}, {0}, 'R-100', " + Jet(rechnungsdatum) + ", {1})";
            TestHilfen.Sql("Umsatz", string.Format(einfuegen, 1, 60));
            TestHilfen.Sql("Umsatz", string.Format(einfuegen, 2, 36));
            // Only person 1 has an entry in Rechnungsnummern; the test expects one for person 2 to
            // be added, so the count for R-100 becomes 2.
            TestHilfen.Sql("Umsatz", "INSERT INTO Rechnungsnummern ([RechnungsEmpfänger], RechnungsNummerText, RechnungsDatum) VALUES (1, 'R-100', " + Jet(rechnungsdatum) + ")");
            // The day log is named after the invoice date as yy_MM_dd.txt, so 5 March 2025 gives
            // 25_03_05.txt. It holds person 2 with 36,00, all of it under the 20 rate, which is
            // the amount later expected as NormalUmsatzsteuer.
            File.WriteAllText(rechnungsdatum.ToString("yy_MM_dd") + ".txt", "<Rechnungsdaten><Nummer>R-100</Nummer><Datum>" + rechnungsdatum.ToString("dd.MM.yyyy")
                + "</Datum><Empfaenger><ID>2</ID><Name>Huber Bernd</Name><Adresse>Dorf 2</Adresse></Empfaenger><Betrag>36,00</Betrag>"
                + "<Steuersaetze><20>36,00</20><13>0</13><10>0</10><0>0</0></Steuersaetze><Typ>Rechnung</Typ></Rechnungsdaten>");

            // The third answer is an empty line for the date prompt; the sixth, "j", answers the
            // invoice problem question.
            string ausgabe = Starten("n", "n", "", "n", "n", "j", "j");

            Assert.Contains("Problem: Rechnungsnummer R-100 kommt bei 2 verschiedenen Personen vor.", ausgabe);
            Assert.Contains("Der Datensatz wurde in OffeneRechnungen eingetragen.", ausgabe);
            Assert.Equal(2L, TestHilfen.Sql("Umsatz", "SELECT COUNT(*) FROM Rechnungsnummern WHERE RechnungsNummerText = 'R-100'"));
            Assert.Equal(36.0m, Convert.ToDecimal(TestHilfen.Sql("Umsatz", "SELECT NormalUmsatzsteuer FROM OffeneRechnungen WHERE PersonenID = 2 AND Rechnungsbetrag = 36")));
        }

        [Fact]
        public void Rechnungsformular2WirdAbgeschaltet()
        {
            Datenbanken();
            // Only Berger Anna has the second invoice form set, so she alone is listed and
            // counted, and afterwards no address may keep the flag.
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse, AlternativesRechnungsformular) VALUES (1, 'Berger Anna', 'Dorf 1', true), (2, 'Huber Bernd', 'Dorf 2', false)");
            string ausgabe = Starten("n", "n", "", "n", "n", "n", "j");
            Assert.Contains("Berger Anna, Dorf 1" + Environment.NewLine + "1 Adressen wurde Rechnung2 entfernt.", ausgabe);
            Assert.Equal(0L, TestHilfen.Sql("Kontakt", "SELECT COUNT(*) FROM Namensliste WHERE AlternativesRechnungsformular = true"));
        }

        [Fact]
        public void ZeilenAusFehlerhafteIDWerdenGeloescht()
        {
            Datenbanken();
            TestHilfen.Sql("Umsatz", "INSERT INTO Lieferungen (ID, Zeitpunkt, Bezeichnung, ProduktID, Preis) VALUES (1, #01/05/2026#, 'Visite', 2, 24), (2, #01/06/2026#, 'Impfung', 1, 12)");
            // With FehlerhafteID.txt present, an extra question follows Rechnung2. Here the eighth
            // answer therefore confirms deleting Lieferungen row 2; without the file, the eighth
            // answer goes to the e-mail invoice question.
            File.WriteAllText("FehlerhafteID.txt", "<FehlerhafteID><Tabelle>Lieferungen</Tabelle><ID>2</ID></FehlerhafteID>");
            string ausgabe = Starten("n", "n", "", "n", "n", "n", "n", "j");
            Assert.Contains("Der Datensatz wurde gelöscht.", ausgabe);
            Assert.Equal(1L, TestHilfen.Sql("Umsatz", "SELECT COUNT(*) FROM Lieferungen"));
            Assert.False(File.Exists("FehlerhafteID.txt"));
        }

        [Fact]
        public void FehlerhafteIDBleibtWennDieZeileNichtGelesenWerdenKann()
        {
            Datenbanken();
            // The row named in the file is expected to be unreadable; the run must report that and
            // leave the file in place.
            File.WriteAllText("FehlerhafteID.txt", "<FehlerhafteID><Tabelle>Schwund</Tabelle><ID>2</ID></FehlerhafteID>");
            string ausgabe = Starten("n", "n", "", "n", "n", "n", "n");
            Assert.Contains("konnte nicht geöffnet werden!", ausgabe);
            Assert.True(File.Exists("FehlerhafteID.txt"));
        }

        [Fact]
        public void EMailRechnungNurBeiGueltigerAdresse()
        {
            Datenbanken();
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse, EMail, EMailRechnung) VALUES (1, 'Berger Anna', 'Dorf 1', 'anna@beispiel.at', false), (2, 'Huber Bernd', 'Dorf 2', 'huber', false)");
            string ausgabe = Starten("n", "n", "", "n", "n", "n", "n", "j");
            Assert.Contains("1 Adressen wurde die E-Mail-Rechnung-Erlaubnis verliehen.", ausgabe);
            Assert.True(Convert.ToBoolean(TestHilfen.Sql("Kontakt", "SELECT EMailRechnung FROM Namensliste WHERE ID = 1")));
            Assert.False(Convert.ToBoolean(TestHilfen.Sql("Kontakt", "SELECT EMailRechnung FROM Namensliste WHERE ID = 2")));
        }

        [Fact]
        public void ProduktbereichWirdVersteckt()
        {
            Datenbanken();
            TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (ID, Bezeichnung, Verstecken) VALUES (2, 'B', 0), (3, 'C', 0), (4, 'D', 0), (5, 'E', 0)");
            // The tenth answer, "j", starts the hiding step, followed by "3", "4" and a final "j".
            // IDs 3 and 4 end up hidden while 2 and 5 stay visible, so both given ends count.
            string ausgabe = Starten("n", "n", "", "n", "n", "n", "n", "n", "n", "j", "3", "4", "j");
            Assert.Contains("Die Funktion ist abgeschlossen!", ausgabe);
            Assert.Equal(2L, TestHilfen.Sql("Umsatz", "SELECT COUNT(*) FROM Produkte WHERE Verstecken = 1 AND ID IN (3, 4)"));
            Assert.Equal(2L, TestHilfen.Sql("Umsatz", "SELECT COUNT(*) FROM Produkte WHERE Verstecken = 0"));
        }

        [Fact]
        public void DiagnosenMitFalschenZeichenWerdenKorrigiert()
        {
            Datenbanken();
            // Row 1 has "?" where "ü" belongs and must come back as "Lungenentzündung"; row 2
            // already has a correct "ü" and must not change. The eleventh answer is the "j".
            TestHilfen.Sql("Tierarzt", "INSERT INTO Diagnose (ID, Bezeichnung) VALUES (1, 'Lungenentz?ndung'), (2, 'Kastration Rüde')");
            string ausgabe = Starten("n", "n", "", "n", "n", "n", "n", "n", "n", "n", "j");
            Assert.Contains("Alle Diagnosen auf unerlaubte Zeichen prüfen und korrigieren? (j/n)", ausgabe);
            Assert.Equal("Lungenentzündung", TestHilfen.Sql("Tierarzt", "SELECT Bezeichnung FROM Diagnose WHERE ID = 1"));
            Assert.Equal("Kastration Rüde", TestHilfen.Sql("Tierarzt", "SELECT Bezeichnung FROM Diagnose WHERE ID = 2"));
        }
    }
}
