/*
 * Runs two console parts in-process through KonsolenTeilStarten, which feeds their prompts from a
 * string and captures their output. The tests then check the printed summaries and, for the price
 * import, the Umsatz database and its backup copy.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace Praxis.Tests
{
    // LeistungenAusCSVeinspielen (016) und UnverrechnetAmStichtag (030) über Program.Main mit ihren Eingaben
    public class KonsolenTeileTests
    {
        [Fact]
        public void LeistungenAusCSVAendernDiePreise()
        {
            string ordner = TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Umsatz");
            TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (ID, Bezeichnung, VerkaufPreis, UmsatzSteuer, PreisOhneUmsatzsteuer) VALUES (1, 'Impfung', 10, 20, 8.33), (2, 'Visite', 24, 20, 20), (3, 'Kastration', 80, 20, 66.67)");
            // Kastration ohne Preis in der Datei behält ihren Preis
            File.WriteAllText("Leistungen definieren.csv", "Impfung;Leistung;€ 12,50;20;;;;1\nVisite;Leistung;24,00;20;;;;2\nRöntgen;Leistung;50,00;20;;;;99\nKastration;Leistung;;20;;;;3\n", Encoding.UTF8);

            string ausgabe = TestHilfen.KonsolenTeilStarten("LeistungenAusCSVeinspielen", "\n");

            Assert.Contains("1 Preis wurde geändert.", ausgabe);
            Assert.Contains("1 Leistung wurde nicht gefunden!", ausgabe);
            Assert.Equal(12.5m, Convert.ToDecimal(TestHilfen.Sql("Umsatz", "SELECT VerkaufPreis FROM Produkte WHERE ID = 1")));
            // The net price at 20 percent is 12.50 / 1.20 = 10.4166, rounded to 10.42.
            Assert.Equal(10.42m, Convert.ToDecimal(TestHilfen.Sql("Umsatz", "SELECT PreisOhneUmsatzsteuer FROM Produkte WHERE ID = 1")));
            Assert.Equal(80m, Convert.ToDecimal(TestHilfen.Sql("Umsatz", "SELECT VerkaufPreis FROM Produkte WHERE ID = 3")));
            Assert.Single(Directory.GetFiles(ordner, "KopieVorLeistungenAusCSVeinspielen_*_Umsatz.mdb"));
        }

        [Fact]
        public void UnverrechnetAmStichtagSummiertNettoJeSteuersatz()
        {
            TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Umsatz");
            // At 20 and 13 percent, 120 and 113 gross are each 100 net. The December 2024 row lies
            // before the start date and is left out.
            TestHilfen.Sql("Umsatz", "INSERT INTO Lieferungen (Zeitpunkt, Preis, [MWST-Satz]) VALUES (#01/10/2025 09:00:00#, 120, 20), (#01/15/2025#, 113, 13), (#12/01/2024#, 50, 20)");
            // The row billed 5 February 2025 was unbilled at the 31 January cutoff and adds 100 at
            // 10 percent. The row billed 20 January is excluded.
            TestHilfen.Sql("Umsatz", "INSERT INTO ArchivLieferungen (Zeitpunkt, Preis, [MWST-Satz], RechnungsDatum) VALUES (#01/12/2025#, 110, 10, #02/05/2025#), (#01/13/2025#, 240, 20, #01/20/2025#)");

            // The input answers the prompts in turn: the cutoff 31.1.25, the start date 010125,
            // then j and two empty lines.
            string ausgabe = TestHilfen.KonsolenTeilStarten("UnverrechnetAmStichtag", "31.1.25\n010125\nj\n\n\n");

            Assert.Contains("Stichtag: 31.01.2025", ausgabe);
            Assert.Contains("Behandlungen werden berücksichtigt ab: 01.01.2025", ausgabe);
            Assert.EndsWith("Alle noch nicht verrechneten Behandlungen am Stichtag 31.01.2025" + Environment.NewLine
                + "Summen: 20%: 100,00  13%: 100,00  10%: 100,00  0%: 0,00" + Environment.NewLine, ausgabe);
        }
    }
}
