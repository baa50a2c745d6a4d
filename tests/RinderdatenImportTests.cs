/*
 * Tests the cattle import form against the Kontakt and Tierarzt databases prepared through
 * TestHilfen. One test serves JSON answers from a local Python stub and runs the web import twice.
 * Another reads the semicolon file tiere.txt. The rest check ear tag padding and reading access
 * data from Kontakt.ini. The tests switch off the form's timer, call its handler and import tasks
 * directly, wait for them with Formular.Warten, and then read form fields and database rows.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    public class RinderdatenImportTests
    {
        /// <summary>
        /// Departure value for an animal still present: rows inserted with it keep the date
        /// 1899-12-30 when an import finds the animal again.
        /// </summary>
        const string Aktiv = "'1899-12-30 00:00:00'";

        /// <summary>
        /// Both imports find farms by Betriebsnummer in Namensliste. Row 1 (1111111) is the farm
        /// from tiere.txt and row 2 (2222222) the farm from the JSON answers, so patients use
        /// PersonenID 1 or 2.
        /// </summary>
        static void Datenbanken()
        {
            TestHilfen.Datenbank("Kontakt");
            TestHilfen.Datenbank("Tierarzt");
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse, Betriebsnummer) VALUES (1, 'Berger Hof', 'Dorf 1', '1111111'), (2, 'Moser Hof', 'Dorf 2', '2222222')");
        }

        /// <summary>
        /// Builds one JSON record for farm 2222222 with fixed birth date, mother and father. om is
        /// the tag without country code; name and geschlecht are placed inside quotes, while rasse2
        /// is inserted raw, so callers pass null or an already quoted string.
        /// </summary>
        static string Ama(string om, string name, string geschlecht, string rasse2)
        {
            // Wie der Dienst liefert: flache Datensätze ohne Leerzeichen, fehlende Werte als null
            return "{\"BETR_NR\":\"2222222\",\"OM_LANDTEXT\":\"AT\",\"OM\":\"" + om + "\",\"NAME\":\"" + name + "\",\"BEW_ID\":\"7\",\"GEB_DAT\":\"2024-02-01\",\"GESCHLECHT\":\"" + geschlecht
                + "\",\"OM_LANDTEXT_M\":\"AT\",\"OM_M\":\"000000000011\",\"OM_LANDTEXT_V\":\"DE\",\"OM_V\":\"000111222333\",\"RASSE1\":\"FV\",\"RASSE2\":" + rasse2 + ",\"LETZT_ABKDAT\":null}";
        }

        [Fact]
        public void AmaRinderVomWebdienstEinspielen()
        {
            string ordner = TestHilfen.DatenOrdner();
            Datenbanken();
            // Alma is in both deliveries and keeps her value. Berta is only in the database, so
            // the first import records her departure today.
            TestHilfen.Sql("Tierarzt", "INSERT INTO Patienten (PersonenID, Name, Patientennummer, Abgang) VALUES (2, 'Alma', 'AT000000000011', " + Aktiv + "), (2, 'Berta', 'AT000000000012', " + Aktiv + ")");
            // First delivery: Alma already exists, while Lisa, the animal ending in 014 and Resi
            // are new, which gives the three new animals asserted below.
            File.WriteAllText("antwort.json", "[" + Ama("000000000011", "Alma", "W", "null") + "," + Ama("000000000013", "Lisa", "W", "\"HO\"") + ","
                + Ama("000000000014", "null", "M", "null") + "," + Ama("000000000015", "Resi", "W", "null") + "]");
            int port;
            // Formular.Server fills {0} with the free port it found; the stub also gets the answer
            // file name.
            using (Process server = Formular.Server(out port, "\"" + Path.Combine(TestHilfen.Wurzel, "stubs", "AmaRinderServer.py") + "\" {0} antwort.json"))
            {
                // AMAServer points the form at the stub. An address and a 16-character token are
                // given so the access data count as complete, unlike in the test with a bad
                // address or a short token.
                File.WriteAllText("Kontakt.ini", "[Rinderdaten]\nTieraerztekammerEMail=praxis@tierarzt.at\nTieraerztekammerToken=0123456789abcdef\nTieraerztekammerGeholt=\nAMAServer=http://127.0.0.1:" + port + "\n");
                try
                {
                    using (var form = new RinderdatenImport.Form1())
                    {
                        // With the timer off, only the explicit calls below trigger work during
                        // the test.
                        Formular.Feld<Timer>(form, "timer1").Enabled = false;
                        form.Show();
                        Formular.Aufruf(form, "cmdAuswertenStarten_Click", null, EventArgs.Empty);
                        Formular.Warten(form.AMARinderImportieren());
                        Assert.Equal("Neue Tiere: 3", Formular.Feld<Label>(form, "lblNeuesTier").Text);

                        // Lisa, vom ersten Import angelegt, fehlt in der nächsten Lieferung: sie geht heute ab
                        File.WriteAllText("antwort.json", "[" + Ama("000000000011", "Alma", "W", "null") + "," + Ama("000000000014", "null", "M", "null") + ","
                            + Ama("000000000015", "Resi", "W", "null") + "," + Ama("000000000016", "Mira", "W", "null") + "]");
                        // The second delivery adds Mira. Farm 2 then holds Alma, Berta, Lisa, 014,
                        // Resi and Mira, which is the count of six checked below.
                        Formular.Warten(form.AMARinderImportieren());
                    }
                }
                finally { server.Kill(); }
            }
            Assert.Equal("6", Formular.Wert("Tierarzt", "SELECT COUNT(*) FROM Patienten WHERE PersonenID = 2"));
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Formular.Wert("Tierarzt", "SELECT substr(Abgang, 1, 10) FROM Patienten WHERE Patientennummer = 'AT000000000012'"));
            Assert.Equal("1899-12-30", Formular.Wert("Tierarzt", "SELECT substr(Abgang, 1, 10) FROM Patienten WHERE Patientennummer = 'AT000000000011'"));
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Formular.Wert("Tierarzt", "SELECT substr(Abgang, 1, 10) FROM Patienten WHERE Patientennummer = 'AT000000000013'"));
            // The day's log file is named after the yy_MM_dd pattern, and the tag appears in it as
            // country code plus three groups of three digits.
            Assert.Contains("Abgang eingetragen durch AMA-Import: AT 000 000 013 bei 2222222", File.ReadAllText(DateTime.Today.ToString("yy_MM_dd") + ".txt"));
            // RASSE1 FV and RASSE2 HO end up as one breed entry, FV x HO.
            Assert.Equal("FV x HO", Formular.Wert("Tierarzt", "SELECT r.Rasse FROM Patienten p JOIN Rasse r ON r.ID = p.Rasse WHERE p.Patientennummer = 'AT000000000013'"));
            // Sex M is stored as 1 for a patient of species Rind.
            Assert.Equal("1", Formular.Wert("Tierarzt", "SELECT p.Geschlecht FROM Patienten p JOIN Tierart t ON t.ID = p.Tierart WHERE t.Tierart = 'Rind' AND p.Patientennummer = 'AT000000000014'"));
        }

        [Fact]
        public void TiereFuerBesamungAusTiereTxt()
        {
            string ordner = TestHilfen.DatenOrdner();
            Datenbanken();
            File.WriteAllText("Kontakt.ini", "[Rinderdaten]\n");
            // Erna and Frida are active and Gerti has already left. The file lists Erna and Gerti
            // but not Frida, so Frida gets a departure and Gerti is reactivated.
            TestHilfen.Sql("Tierarzt", "INSERT INTO Patienten (PersonenID, Name, Patientennummer, Abgang) VALUES (1, 'Erna', 'AT000000000001', " + Aktiv + "), (1, 'Frida', 'AT000000000002', " + Aktiv
                + "), (1, 'Gerti', 'AT000000000003', '2024-01-01 00:00:00')");
            // Farm 3333333 has no row in Namensliste, which produces the 'not found' line. A
            // 15-digit tag such as 040000000000004 is stored as AT000000000004, as the later
            // asserts show.
            File.WriteAllText("tiere.txt", "1111111;040000000000004;01.03.2024;Stier;040000000000001;276000111222333;;FV;M\r\n"
                + "1111111;040000000000001;01.03.2019;Erna;;;10.10.2023;FV;W\r\n3333333;040000000000099;01.03.2020;Zenzi;;;;FV;W\r\n"
                + "1111111;040000000000003;01.03.2018;Gerti;;;;FV;W\r\n", Encoding.GetEncoding("iso-8859-15"));
            using (var form = new RinderdatenImport.Form1())
            {
                Formular.Feld<Timer>(form, "timer1").Enabled = false;
                form.Show();
                Formular.Aufruf(form, "cmdAuswertenStarten_Click", null, EventArgs.Empty);
                Formular.Warten(form.TiereFuerBesamungImportieren());
                var liste = Formular.Feld<ListBox>(form, "lstListe").Items.Cast<object>().Select(o => o.ToString()).ToList();
                Assert.Contains("Betrieb gefunden: 1111111 - Berger Hof, Dorf 1", liste);
                Assert.Contains("Betrieb nicht gefunden: 3333333", liste);
                Assert.Contains(liste, z => z.StartsWith("Tier reaktiviert: ") && z.Contains("Gerti"));
                Assert.Contains(liste, z => z.StartsWith("Neues Tier angelegt: ") && z.Contains("Stier"));
                Assert.Contains(liste, z => z.StartsWith("Abgang eingetragen: ") && z.Contains("Frida"));
                // The form is closed before the file check, which shows that the import removes
                // tiere.txt.
                form.Close();
            }
            Assert.False(File.Exists("tiere.txt"));
            Assert.Equal("1", Formular.Wert("Tierarzt", "SELECT Geschlecht FROM Patienten WHERE Patientennummer = 'AT000000000004'"));
            // Reactivation stores zero, so the text cast gives 0, unlike the 1899-12-30 value Erna
            // keeps.
            Assert.Equal("0", Formular.Wert("Tierarzt", "SELECT CAST(Abgang AS TEXT) FROM Patienten WHERE Patientennummer = 'AT000000000003'"));
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Formular.Wert("Tierarzt", "SELECT substr(Abgang, 1, 10) FROM Patienten WHERE Patientennummer = 'AT000000000002'"));
            Assert.Equal("1899-12-30", Formular.Wert("Tierarzt", "SELECT substr(Abgang, 1, 10) FROM Patienten WHERE Patientennummer = 'AT000000000001'"));
        }

        // Eine kurze Ohrmarke wird vor dem Speichern aufgefüllt; ihre Länderkennung bleibt
        [Fact]
        public void KurzeOhrmarkeBehaeltDieLaenderkennung()
        {
            var ohrmarken = new LansaRio.Ohrmarken();
            // Padding to 14 characters puts spaces after the two-letter country code: AT plus 9
            // digits gets three spaces, and DE plus 10 digits gets two.
            Assert.Equal("AT   123456789", ohrmarken.LebensnummerAusnullen("AT123456789"));
            Assert.Equal("DE  0123456789", ohrmarken.LebensnummerAusnullen("DE0123456789"));
        }

        [Fact]
        public void UnvollstaendigeZugangsdatenHolenNichts()
        {
            TestHilfen.DatenOrdner();
            Datenbanken();
            // The first file fails on an address without @, the second on a four-character token.
            // Either way the import fetches nothing and the status reports that no data arrived.
            File.WriteAllText("Kontakt.ini", "[Rinderdaten]\nTieraerztekammerEMail=keine-adresse\nTieraerztekammerToken=0123456789abcdef\nTieraerztekammerGeholt=\n");
            using (var form = new RinderdatenImport.Form1())
            {
                Assert.False(form.ZugangsdatenAmaRinder("Kontakt.ini").GefundenUndVollstaendig);
                File.WriteAllText("Kontakt.ini", "[Rinderdaten]\nTieraerztekammerEMail=praxis@tierarzt.at\nTieraerztekammerToken=kurz\nTieraerztekammerGeholt=\n");
                Assert.False(form.ZugangsdatenAmaRinder("Kontakt.ini").GefundenUndVollstaendig);
                Formular.Warten(form.AMARinderImportieren());
                Assert.Equal("Keine Daten erhalten!", Formular.Feld<Label>(form, "lblStatus").Text);
            }
        }

        [Fact]
        public void ZugangsdatenOhneAbholdatumUndOhneLetztenZeilenumbruchGenuegen()
        {
            TestHilfen.DatenOrdner();
            Datenbanken();
            // No TieraerztekammerGeholt key and no final newline, yet the token is still read.
            File.WriteAllText("Kontakt.ini", "[Rinderdaten]\nTieraerztekammerEMail=praxis@tierarzt.at\nTieraerztekammerToken=0123456789abcdef");
            using (var form = new RinderdatenImport.Form1())
            {
                var daten = form.ZugangsdatenAmaRinder("Kontakt.ini");
                Assert.True(daten.GefundenUndVollstaendig);
                Assert.Equal("0123456789abcdef", daten.Token);
            }
        }
    }
}
