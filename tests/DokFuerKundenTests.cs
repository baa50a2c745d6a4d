/*
 * Tests for the DokFuerKunden form, which lists PDF documents lying in DokFuerKunden whose names
 * carry a timestamp and a person ID in brackets. Ordner seeds Kontakt with two people: 42 with a
 * mail address and WZperEMail set, 43 with neither. Gestartet builds the form and runs its listing
 * timer once, so the grid is filled before a test starts. The tests call grid and button handlers
 * through reflection. They then check cell colors, the contact table, the log, and whether each
 * file was printed, mailed, deleted or moved to Wartezeiten.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    public class DokFuerKundenTests
    {
        /// <summary>Datenordner mit Kontakt.mdb (Huber 42 mit Mail und WZperEMail, Maier 43 ohne), DokFuerKunden\ und Wartezeiten\</summary>
        static string Ordner()
        {
            string ordner = TestHilfen.DatenOrdner();
            // PRAXIS_PINGHOST is set to the loopback address; as an environment variable it stays
            // set for the rest of the test process.
            Environment.SetEnvironmentVariable("PRAXIS_PINGHOST", "127.0.0.1");
            TestHilfen.Datenbank("Kontakt");
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse, EMail, WZperEMail) VALUES (42, 'Huber Anna', 'Dorfstraße 1', 'anna@example.org', true)");
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse, EMail, WZperEMail) VALUES (43, 'Maier Bernd', 'Feldweg 2', '', false)");
            Directory.CreateDirectory("DokFuerKunden");
            Directory.CreateDirectory("Wartezeiten");
            return ordner;
        }

        /// <summary>Legt DokFuerKunden\Wartezeiten_yyMMdd_HHmmss [ID].PDF an, wie die Praxis sie ablegt</summary>
        static string Dokument(int personenID, DateTime zeit)
        {
            // For person 42 the name ends in " [42].PDF"; the timestamp part lets tests create
            // older and newer documents.
            string name = "Wartezeiten_" + zeit.ToString("yyMMdd_HHmmss") + " [" + personenID + "].PDF";
            // The content is only a PDF header followed by the name; tests that print overwrite
            // the file with PdfMitText.
            File.WriteAllText(Path.Combine("DokFuerKunden", name), "%PDF-1.4 " + name);
            return name;
        }

        static object Aufrufen(object form, string methode, params object[] werte) =>
            form.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(form, werte);

        /// <summary>Form1 wie nach dem Start: der Auflisten-Timer hat die Liste gefüllt</summary>
        static DokFuerKunden.Form1 Gestartet()
        {
            var form = new DokFuerKunden.Form1();
            Aufrufen(form, "AuflistenTimer_Tick", form, EventArgs.Empty);
            return form;
        }

        /// <summary>
        /// Reads the grid through the field helper of TelvoLorTests.
        /// </summary>
        static DataGridView Liste(DokFuerKunden.Form1 form) => TelvoLorTests.Feld<DataGridView>(form, "dataGridView1");

        /// <summary>
        /// Column 0 holds the file name; First throws when no row matches, which fails the test.
        /// </summary>
        static int Zeile(DataGridView liste, string name) =>
            liste.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Index;

        [Fact]
        public void ListetDokumenteMitMailUndVerschiebtAlteNachWartezeiten()
        {
            Ordner();
            string neu = Dokument(42, DateTime.Now.AddHours(-1));
            string ohneMail = Dokument(43, DateTime.Now);
            // The documents are one hour, 49 hours and three days old. The oldest also already has
            // a copy in Wartezeiten.
            string alt = Dokument(43, DateTime.Now.AddHours(-49));
            string altSchonDa = Dokument(42, DateTime.Now.AddDays(-3));
            File.WriteAllText(Path.Combine("Wartezeiten", altSchonDa), "archiviert");

            using (var form = Gestartet())
            {
                DataGridView liste = Liste(form);
                // Only the two recent documents stay listed. Column 2 shows the mail address, or
                // "" without one. Column 1 is OrangeRed for the person with mail and WZperEMail
                // and LightGreen for the other.
                Assert.Equal(2, liste.Rows.Count);
                Assert.Equal("anna@example.org", liste[2, Zeile(liste, neu)].Value);
                Assert.Equal("", liste[2, Zeile(liste, ohneMail)].Value);
                Assert.Equal(Color.OrangeRed, liste[1, Zeile(liste, neu)].Style.BackColor);
                Assert.Equal(Color.LightGreen, liste[1, Zeile(liste, ohneMail)].Style.BackColor);
            }
            // The 49-hour document is moved to Wartezeiten. The archived copy of the three-day-old
            // one keeps its content "archiviert", and that document is still removed from
            // DokFuerKunden, which leaves two files there.
            Assert.True(File.Exists(Path.Combine("Wartezeiten", alt)));
            Assert.Equal("archiviert", File.ReadAllText(Path.Combine("Wartezeiten", altSchonDa)));
            Assert.Equal(2, Directory.GetFiles("DokFuerKunden").Length);
        }

        /// <summary>Schreibt ein einseitiges PDF mit <paramref name="text"/> (Helvetica), wie es der Drucker lesen kann</summary>
        static void PdfMitText(string datei, string text)
        {
            // The text goes into a PDF string literal, so it must not hold unbalanced parentheses
            // or backslashes. Because offsets are counted in chars, it must also stay ASCII.
            string inhalt = "BT /F1 14 Tf 72 750 Td (" + text + ") Tj ET";
            string[] objekte = { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + inhalt.Length + " >>\nstream\n" + inhalt + "\nendstream", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            string pdf = "%PDF-1.4\n", xref = "xref\n0 6\n0000000000 65535 f \n";
            for (int i = 0; i < objekte.Length; i++)
            {
                // Each xref entry is the ten-digit offset where the object starts, taken before it
                // is appended; the first object follows "%PDF-1.4\n" and so gets 0000000009.
                xref += pdf.Length.ToString("D10") + " 00000 n \n";
                pdf += (i + 1) + " 0 obj\n" + objekte[i] + "\nendobj\n";
            }
            // startxref is pdf.Length, the offset where the xref table begins. Size 6 counts the
            // five objects plus the free entry 0.
            File.WriteAllText(datei, pdf + xref + "trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n" + pdf.Length + "\n%%EOF\n");
        }

        /// <summary>Der Stand-in des Adobe Readers unter dem Pfad, den Mono startet, und unter dem einteiligen Namen, den File.Exists prüft</summary>
        static void LeserEinrichten()
        {
            // The program from stubs/AdobeReader is placed at this path. The symbolic link adds a
            // second name with backslashes, which is a single file name on Linux, so both ways of
            // checking the path find it.
            string reader = "C:/Program Files (x86)/Adobe/Acrobat Reader DC/Reader/AcroRd32.exe";
            Directory.CreateDirectory(Path.GetDirectoryName(reader));
            File.Copy(Path.Combine(TestHilfen.Wurzel, "stubs", "AdobeReader", "AcroRd32"), reader);
            System.Diagnostics.Process.Start("ln", "-s \"" + reader + "\" \"" + reader.Replace('/', '\\') + "\"").WaitForExit();
        }

        [Fact]
        public void DruckenUeberDenAdobeReaderUndOhneIhn()
        {
            Ordner();
            string name = Dokument(43, DateTime.Now);
            PdfMitText(Path.Combine("DokFuerKunden", name), "Wartezeiten Maier Kuh Berta");
            string bleibt = Dokument(42, DateTime.Now.AddMinutes(-1));
            using (var form = Gestartet())
            {
                // Without the reader the status label reports it and the document stays in
                // DokFuerKunden.
                Aufrufen(form, "dataGridView1_CellDoubleClick", form, new DataGridViewCellEventArgs(1, Zeile(Liste(form), name)));
                Assert.Equal("Der Adobe Reader wurde nicht gefunden!", TelvoLorTests.Feld<Label>(form, "lblStatus").Text);
                Assert.True(File.Exists(Path.Combine("DokFuerKunden", name)));

                LeserEinrichten();
                DateTime seit = DateTime.Now;
                // With the reader in place, the double click prints the text. Only the other
                // person's row remains, in OrangeRed, and the printed file is moved to
                // Wartezeiten.
                Aufrufen(form, "dataGridView1_CellDoubleClick", form, new DataGridViewCellEventArgs(1, Zeile(Liste(form), name)));
                Assert.Contains("Wartezeiten Maier Kuh Berta", TestHilfen.GedruckterText(seit, "Maier Kuh Berta"));
                Assert.Equal(1, Liste(form).Rows.Count);
                Assert.Equal(Color.OrangeRed, Liste(form)[1, 0].Style.BackColor);
            }
            Assert.True(File.Exists(Path.Combine("Wartezeiten", name)));
            Assert.True(File.Exists(Path.Combine("DokFuerKunden", bleibt)));
        }

        [Fact]
        public void MailtDasDokumentUeberTelvoLorUndArchiviertEs()
        {
            string ordner = Ordner();
            // TelvoLor.exe and the DLLs are copied into the working folder next to Kontakt.ini and
            // SMTP.txt, which point the mail at the loopback server.
            foreach (string datei in Directory.GetFiles(Path.Combine(TestHilfen.Wurzel, "out")).Where(d => d.EndsWith(".dll") || d.EndsWith("TelvoLor.exe")))
                File.Copy(datei, Path.Combine(ordner, Path.GetFileName(datei)));
            File.WriteAllText("Kontakt.ini", "[SMTP]\r\nServerName=127.0.0.1\r\nUserName=praxis1\r\nPassword=geheim1\r\n[Sender]\r\nName=Praxis\r\nEmail=praxis@example.org\r\n");
            File.WriteAllText("SMTP.txt", "praxis1;geheim1");
            string name = Dokument(42, DateTime.Now);
            // The subject holds an ampersand and umlauts; ValroroMailGesendet.txt must contain
            // exactly this text, which shows it reached the mail program unchanged.
            string kennung = "Wartezeiten & Befunde für Hübers Kuh";

            using (var form = Gestartet())
            {
                TelvoLorTests.Feld<TextBox>(form, "txtBetreff").Text = kennung;
                // Column 2 of row 0 starts the mailing. The loop waits up to thirty seconds, 300
                // times 100 ms, for the confirmation file.
                Aufrufen(form, "dataGridView1_CellDoubleClick", form, new DataGridViewCellEventArgs(2, 0));
                for (int i = 0; i < 300 && !File.Exists("ValroroMailGesendet.txt"); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal(kennung, File.ReadAllText("ValroroMailGesendet.txt").Trim());
                // The tick handles the confirmation: it deletes the file and archives the
                // document.
                Aufrufen(form, "tmrWartenAufEMail_Tick", form, EventArgs.Empty);
            }
            // Exactly one mail to person 42 may mention this document.
            string[] mails = TelvoLorTests.Mails("To: anna@example.org").Where(m => m.Contains(name)).ToArray();
            Assert.Single(mails);
            Assert.True(File.Exists(Path.Combine("Wartezeiten", name)));
            Assert.False(File.Exists("ValroroMailGesendet.txt"));
        }

        [Fact]
        public void GeaenderteMailAdresseWirdGespeichertUndProtokolliert()
        {
            Ordner();
            string name = Dokument(43, DateTime.Now);
            using (var form = Gestartet())
            {
                DataGridView liste = Liste(form);
                // A valid address is saved and turns the cell LightGreen. One without "@" turns it
                // OrangeRed and is not saved.
                liste[2, 0].Value = "bernd@example.org";
                Aufrufen(form, "dataGridView1_CellEndEdit", form, new DataGridViewCellEventArgs(2, 0));
                Assert.Equal(Color.LightGreen, liste[2, 0].Style.BackColor);

                liste[2, 0].Value = "kein-at-zeichen";
                Aufrufen(form, "dataGridView1_CellEndEdit", form, new DataGridViewCellEventArgs(2, 0));
                Assert.Equal(Color.OrangeRed, liste[2, 0].Style.BackColor);

                // Kontakt.mdb ist von einem anderen Programm zum Schreiben gesperrt: nicht gespeichert, die Zelle wird rot
                using (var sperre = new Mono.Data.Sqlite.SqliteConnection("Data Source=Kontakt.mdb;Version=3"))
                {
                    sperre.Open();
                    // BEGIN IMMEDIATE takes the SQLite write lock on Kontakt.mdb, which is held
                    // until the connection is disposed. The save in between has to fail, and the
                    // cell turns OrangeRed.
                    new Mono.Data.Sqlite.SqliteCommand("BEGIN IMMEDIATE", sperre).ExecuteNonQuery();
                    liste[2, 0].Value = "maier@example.org";
                    Aufrufen(form, "dataGridView1_CellEndEdit", form, new DataGridViewCellEventArgs(2, 0));
                    Assert.Equal(Color.OrangeRed, liste[2, 0].Style.BackColor);
                }
            }
            // After all three edits only the first address is stored.
            Assert.Equal("bernd@example.org", TestHilfen.Sql("Kontakt", "SELECT EMail FROM Namensliste WHERE ID = 43"));
            // The texts of all .txt files are joined, so the check does not depend on the log
            // file's name.
            string protokoll = string.Concat(Directory.GetFiles(".", "*.txt").Select(File.ReadAllText));
            Assert.Contains("<NeuerWert>bernd@example.org</NeuerWert>", protokoll);
        }

        [Fact]
        public void RechtsklickAufDieMailSpalteSchaltetWZperEMail()
        {
            Ordner();
            Dokument(42, DateTime.Now);
            using (var form = Gestartet())
            {
                // A right mouse-up on column 2 toggles WZperEMail. The first call clears it and
                // colors the cell OrangeRed; the second sets it again.
                var rechts = new DataGridViewCellMouseEventArgs(2, 0, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Aufrufen(form, "dataGridView1_CellMouseUp", form, rechts);
                Assert.False(Convert.ToBoolean(TestHilfen.Sql("Kontakt", "SELECT WZperEMail FROM Namensliste WHERE ID = 42")));
                Assert.Equal(Color.OrangeRed, Liste(form)[2, 0].Style.BackColor);
                Aufrufen(form, "dataGridView1_CellMouseUp", form, rechts);
                Assert.True(Convert.ToBoolean(TestHilfen.Sql("Kontakt", "SELECT WZperEMail FROM Namensliste WHERE ID = 42")));
            }
        }

        [Fact]
        public void LoeschenAktualisierenUndAblegen()
        {
            Ordner();
            string loeschen = Dokument(42, DateTime.Now.AddMinutes(-2));
            string ablegen = Dokument(43, DateTime.Now.AddMinutes(-1));
            string bleibt = Dokument(43, DateTime.Now);
            using (var form = Gestartet())
            {
                DataGridView liste = Liste(form);
                // While the row header double-click runs, this timer answers Yes to every other
                // open form, such as a confirmation; it is disposed right after.
                var ja = new Timer { Interval = 300 };
                ja.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray()) f.DialogResult = DialogResult.Yes; };
                ja.Start();
                Aufrufen(form, "dataGridView1_RowHeaderMouseDoubleClick", form, new DataGridViewCellMouseEventArgs(-1, Zeile(liste, loeschen), 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                ja.Dispose();
                Assert.False(File.Exists(Path.Combine("DokFuerKunden", loeschen)));
                Assert.Equal(2, liste.Rows.Count);

                // A document added later only shows up after cmdAktualisieren, which raises the
                // count to three rows.
                string auchAblegen = Dokument(42, DateTime.Now.AddSeconds(-5));
                Aufrufen(form, "cmdAktualisieren_Click", form, EventArgs.Empty);
                Assert.Equal(3, liste.Rows.Count);

                liste.ClearSelection();
                // Both selected documents are moved to Wartezeiten together, and only the newest
                // row remains.
                liste[0, Zeile(liste, ablegen)].Selected = true;
                liste[0, Zeile(liste, auchAblegen)].Selected = true;
                Aufrufen(form, "cmdArchivieren_Click", form, EventArgs.Empty);
                Assert.True(File.Exists(Path.Combine("Wartezeiten", ablegen)));
                Assert.True(File.Exists(Path.Combine("Wartezeiten", auchAblegen)));
                Assert.Equal(1, liste.Rows.Count);
            }
            Assert.True(File.Exists(Path.Combine("DokFuerKunden", bleibt)));
        }

        [Fact]
        public void EinstellungenSpeichernDenBetreff()
        {
            Ordner();
            // Settings.Default is shared by the whole process, so Betreff is cleared first.
            DokFuerKunden.Properties.Settings.Default.Betreff = "";
            using (var form = Gestartet())
            {
                // A right mouse-up opens the settings and disables the grid. Typing into
                // txtBetreff stores Betreff at once.
                Aufrufen(form, "lblEinstellungen_MouseUp", form, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.False(Liste(form).Enabled);
                TelvoLorTests.Feld<TextBox>(form, "txtBetreff").Text = "Ihre Wartezeiten";
                Assert.Equal("Ihre Wartezeiten", DokFuerKunden.Properties.Settings.Default.Betreff);
            }
        }

        [Fact]
        public void UebergebeneDateiWirdGedrucktUndArchiviert()
        {
            Ordner();
            string name = Dokument(42, DateTime.Now);
            PdfMitText(Path.Combine("DokFuerKunden", name), "Wartezeiten Huber Ziege Cilli");
            Dokument(43, DateTime.Now);
            LeserEinrichten();
            DateTime seit = DateTime.Now;
            // A path passed on the command line is printed and then moved from DokFuerKunden to
            // Wartezeiten.
            TestHilfen.ExeStarten("DokFuerKunden", "", "\"DokFuerKunden/" + name + "\"");
            Assert.Contains("Wartezeiten Huber Ziege Cilli", TestHilfen.GedruckterText(seit, "Huber Ziege Cilli"));
            Assert.True(File.Exists(Path.Combine("Wartezeiten", name)));
            Assert.False(File.Exists(Path.Combine("DokFuerKunden", name)));
        }

        [Fact]
        public void AbbrechenHaeltDruckenUndAblegenDerUebergebenenDateiAn()
        {
            Ordner();
            using (var form = new DokFuerKunden.Form1())
            {
                // After TastenEinblenden, cmdAbbrechen must stop both the print timer and the
                // archive timer for a passed file.
                Aufrufen(form, "TastenEinblenden");
                Aufrufen(form, "cmdAbbrechen_Click", form, EventArgs.Empty);
                Assert.False(TelvoLorTests.Feld<Timer>(form, "trmUebergebeneDateiDrucken").Enabled);
                Assert.False(TelvoLorTests.Feld<Timer>(form, "tmrDokumentInsArchiv").Enabled);
            }
        }
    }
}
