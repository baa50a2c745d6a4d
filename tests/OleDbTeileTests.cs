/*
 * Runs two console programs against freshly created Access databases, with scripted answers on
 * standard input, and checks their output and the data they change. One more test calls a column
 * check of a helper class directly. The praxis extern alias gives the OleDbConnection type from
 * the assembly the programs use.
 */
extern alias praxis;
using System;
using System.IO;
using Xunit;
using OleDbVerbindung = praxis::System.Data.OleDb.OleDbConnection;

namespace Praxis.Tests
{
    // NichtverwendeteVerstecken (020), NichtErlaubteAbgabenFinden (019) und die Jet-Regeln, auf denen sie stehen
    public class OleDbTeileTests
    {
        [Fact]
        public void NichtverwendeteVersteckenListetUndVersteckt()
        {
            TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Umsatz");
            // ID 1 has an old change date and only one delivery, an old archived one.
            TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (Bezeichnung, Verstecken, ProduktTyp, [LetzteÄnderung]) VALUES ('Alt ungenutzt', 0, 2, #01/15/2020#)");
            // ID 2 gets a delivery from one month ago in Lieferungen below.
            TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (Bezeichnung, Verstecken, ProduktTyp, [LetzteÄnderung]) VALUES ('Alt verwendet', 0, 2, #01/15/2020#)");
            // Changed just now. It must not be counted, or the count asserted below would be 2.
            TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (Bezeichnung, Verstecken, ProduktTyp, [LetzteÄnderung]) VALUES ('Neu', 0, 2, ?)", DateTime.Now);
            TestHilfen.Sql("Umsatz", "INSERT INTO Lieferungen (ProduktID, Zeitpunkt) VALUES (2, ?)", DateTime.Now.AddMonths(-1));
            TestHilfen.Sql("Umsatz", "INSERT INTO ArchivLieferungen (ProduktID, Zeitpunkt) VALUES (1, #03/04/2021 10.20.30#)");

            // Each line answers one console prompt. The third answer, "j", leads to the listed
            // products being hidden, as the asserts below check.
            string ausgabe = TestHilfen.ExeStarten("NichtverwendeteVerstecken", "n\n18\nj\n\n");

            // The listed product is followed, on a line indented by four spaces, by the date of
            // its archived delivery.
            Assert.Contains("Alt ungenutzt" + Environment.NewLine + "    Donnerstag, 4. März 2021", ausgabe);
            Assert.DoesNotContain("Alt verwendet", ausgabe);
            Assert.Contains("Davon seit dem Stichtag nicht verwendet: 1", ausgabe);
            // The flag is read back as a long.
            Assert.Equal(1L, TestHilfen.Sql("Umsatz", "SELECT Verstecken FROM Produkte WHERE Bezeichnung = 'Alt ungenutzt'"));
            Assert.Equal(0L, TestHilfen.Sql("Umsatz", "SELECT Verstecken FROM Produkte WHERE Bezeichnung = 'Alt verwendet'"));
        }

        [Fact]
        public void NichtErlaubteAbgabenFindenListetAbgabenAnNutztiereOhneBetreuungstierarzt()
        {
            TestHilfen.DatenOrdner();
            foreach (string db in new[] { "Umsatz", "Kontakt", "Tierarzt" }) TestHilfen.Datenbank(db);
            // Only species 1 carries the reporting obligation flag.
            TestHilfen.Sql("Tierarzt", "INSERT INTO Tierart (ID, Tierart, ABMengenstromMeldepflicht) VALUES (1, 'Rind', true), (2, 'Hund', false)");
            // Patients 1 and 3 are of species 1, and patient 2 is of species 2. Owner 1 has no
            // supervising vet (0); owner 2 has vet 5.
            TestHilfen.Sql("Tierarzt", "INSERT INTO Patienten (ID, PersonenID, Name, Tierart) VALUES (1, 1, 'Berta', 1), (2, 1, 'Rex', 2), (3, 2, 'Lotte', 1)");
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Betreuungstierarzt) VALUES (1, 'Huber Franz', 0), (2, 'Maier Anna', 5)");
            // Product 10 has NE false and is the one that should show up. Product 11 has NE true.
            TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (ID, Bezeichnung, ProduktTyp, NE) VALUES (10, 'Antibiotikum', 2, false), (11, 'Erlaubtes', 2, true)");
            // Start of the period, matching the answer 3 given to the program below.
            DateTime stichtag = DateTime.Now.AddMonths(-3).Date;
            string einfuegen = "INSERT INTO {0} (Zeitpunkt, PersonenID, ProduktID, PatientenID, [MWST-Satz]) VALUES (?, ?, ?, ?, ?)";
            // Listed: owner 1 without a vet, product 10, patient 1, VAT 10.
            TestHilfen.Sql("Umsatz", string.Format(einfuegen, "Lieferungen"), DateTime.Now.AddDays(-2), 1, 10, 1, 10m);
            // Listed: a row exactly at the period start counts, and ArchivLieferungen is searched
            // too.
            TestHilfen.Sql("Umsatz", string.Format(einfuegen, "ArchivLieferungen"), stichtag, 1, 10, 1, 10m);
            // One second before the start, so not listed.
            TestHilfen.Sql("Umsatz", string.Format(einfuegen, "ArchivLieferungen"), stichtag.AddSeconds(-1), 1, 10, 1, 10m);
            // Not listed, because patient 2 is of the species without the flag.
            TestHilfen.Sql("Umsatz", string.Format(einfuegen, "Lieferungen"), DateTime.Now.AddDays(-3), 1, 10, 2, 10m);
            // Not listed, because owner 2 has a supervising vet.
            TestHilfen.Sql("Umsatz", string.Format(einfuegen, "Lieferungen"), DateTime.Now.AddDays(-4), 2, 10, 3, 10m);
            // Not listed, because product 11 has NE true.
            TestHilfen.Sql("Umsatz", string.Format(einfuegen, "Lieferungen"), DateTime.Now.AddDays(-5), 1, 11, 1, 10m);
            // Not listed, because the VAT is 20 instead of 10.
            TestHilfen.Sql("Umsatz", string.Format(einfuegen, "Lieferungen"), DateTime.Now.AddDays(-6), 1, 10, 1, 20m);

            string ausgabe = TestHilfen.ExeStarten("NichtErlaubteAbgabenFinden", "3\n\n");

            // Newest first. Each line holds the date, the owner ID and the product ID, then the
            // product name; a count of rows follows the last line.
            string erwartet = DateTime.Now.AddDays(-2).ToString("dd.MM.yyyy") + "   1   10 Antibiotikum" + Environment.NewLine
                + stichtag.ToString("dd.MM.yyyy") + "   1   10 Antibiotikum" + Environment.NewLine + "2 Datensätze.";
            Assert.Contains(erwartet, ausgabe);
        }

        [Fact]
        public void OhneDatenbankWirftOpenOleDbException()
        {
            TestHilfen.DatenOrdner();
            // No Umsatz.mdb exists, so opening fails and the exception type name appears in the
            // output.
            string ausgabe = TestHilfen.ExeStarten("NichtverwendeteVerstecken", "n\n18\nn\n\n");
            Assert.Contains("OleDbException", ausgabe);
            // The failed open must not create the database file.
            Assert.False(File.Exists("Umsatz.mdb"));
        }

        [Fact]
        public void DatumNullGiltAls30Dezember1899UndOhneDatumAls2001()
        {
            TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Umsatz");
            // To Jet a stored zero is a valid date. The product with it must still be listed.
            TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (Bezeichnung, Verstecken, [LetzteÄnderung]) VALUES ('Null', 0, 0)");
            // A change date far ahead keeps this product off the list.
            TestHilfen.Sql("Umsatz", "INSERT INTO Produkte (Bezeichnung, Verstecken, [LetzteÄnderung]) VALUES ('Nie', 0, #12/31/2099#)");
            // A delivery of product 1 at the zero date does not count as a recent use.
            TestHilfen.Sql("Umsatz", "INSERT INTO Lieferungen (ProduktID, Zeitpunkt) VALUES (1, 0)");

            string ausgabe = TestHilfen.ExeStarten("NichtverwendeteVerstecken", "n\n18\nn\n\n");

            Assert.Contains("Null" + Environment.NewLine + "    Montag, 31. Dezember 2001", ausgabe);
            Assert.DoesNotContain("Nie", ausgabe);
        }

        [Fact]
        public void FalschesFeldGibtOleDbException()
        {
            TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Kontakt");
            var datenbanken = new TorreMex.Datenbanken();
            // The Jet 4.0 provider opens the Kontakt.mdb just created in the working directory,
            // and FeldExistiert gets the open connection.
            using (var db = new OleDbVerbindung("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Kontakt.mdb"))
            {
                db.Open();
                // The column name is passed in brackets, as written in SQL.
                Assert.True(datenbanken.FeldExistiert(db, "Namensliste", "[LetzteÄnderung]"));
                // A missing column gives false rather than an exception reaching the caller.
                Assert.False(datenbanken.FeldExistiert(db, "Namensliste", "Gibtsnicht"));
            }
        }
    }
}
