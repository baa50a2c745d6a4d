/*
 * Drives the cattle survey form through reflection against seeded Kontakt and Tierarzt databases.
 * The constructor stores one person with a farm number, one vet and the first visit of the current
 * year with two ratings. It then builds the form with its startup timer switched off. Every test
 * must call Laden first: it hands the form a person and a visit ID, re-enables that timer and
 * pumps messages until loading ends. A second timer answers any modal dialog so that message boxes
 * and print dialogs never block. Tests then change controls or call handlers and check database
 * rows, control colors, printed text and files on disk.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BetriebserhebungsprotokollRinder;
using Xunit;

namespace Praxis.Tests
{
    // Betrieb 1234567 (Huber, Hans, Person 17), Tierarzt 3, Visite 1 dieses Jahres mit zwei Bewertungen
    public class BetriebserhebungsprotokollRinderTests : IDisposable
    {
        /// <summary>
        /// Instance plus NonPublic lets reflection reach the form's private controls and event
        /// handlers, which is how every test reads fields and calls methods.
        /// </summary>
        const BindingFlags Alle = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Read once per instance, so the seeded Jahr, the visit dates and the expected strings
        /// such as "20.05." plus the year all use the same value.
        /// </summary>
        readonly int jahr = DateTime.Now.Year;
        readonly string ordner;
        readonly Form1 form;
        /// <summary>
        /// This WinForms timer only ticks while messages are pumped, either by Application.DoEvents
        /// in Laden or by the loop a modal dialog runs, which is when a dialog needs answering.
        /// </summary>
        readonly System.Windows.Forms.Timer antworten = new System.Windows.Forms.Timer { Interval = 200 };

        public BetriebserhebungsprotokollRinderTests()
        {
            ordner = TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Kontakt");
            TestHilfen.Datenbank("Tierarzt");
            // Person 17 carries farm number 1234567, the LFBIS of the visit below, so Laden(17, …)
            // links this person to that visit.
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Betriebsnummer) VALUES (17, 'Huber, Hans', '1234567')");
            TestHilfen.Sql("Tierarzt", "INSERT INTO Tieraerzte (ID, Name, TierarztNummer) VALUES (3, 'Dr. Maria Berger', '4711')");
            // The row becomes visit ID 1, the ID every later query uses. Jahr and Datum are passed
            // as parameters. The first list test expects the value in Abgeschlossen to show as
            // "offen", so it counts as not closed.
            TestHilfen.Sql("Tierarzt", "INSERT INTO TgdVisiten (LFBIS, Tierart, Jahr, Wievielte, TierarztID, Kaelber, Kalbinnen, Kuehe, Mutterkuehe, Masttiere, Datum, Abgeschlossen) " +
                "VALUES (1234567, 'Rind', ?, 1, 3, 5, 4, 20, 0, 2, ?, #12/30/1899#)", jahr, new DateTime(jahr, 5, 20));
            // Visit 1 is rated 1 for object 21Ka and 3 for object 11. The first test expects Lime
            // on lbl21Ka and SelectedIndex 3 on cmb11 from these two rows.
            TestHilfen.Sql("Tierarzt", "INSERT INTO TgdVisitenDetails (VisiteID, Objekt, Wert, Inhalt) VALUES (1, '21Ka', 1, ''), (1, '11', 3, '')");
            form = new Form1();
            // Switched off right after construction so loading only starts once Laden has set the
            // IDs and re-enabled it.
            Feld<System.Windows.Forms.Timer>("timer1").Enabled = false;
            // Meldungsfenster (Ja/Nein) beantwortet der Test mit Ja, den Druckdialog mit OK
            antworten.Tick += (s, e) =>
            {
                // ToList takes a snapshot because setting DialogResult closes a modal form and
                // changes OpenForms. Forms whose type name contains MessageBox get Yes, which
                // answers the Ja/Nein question; any other modal form, such as the print dialog,
                // gets OK.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                    f.DialogResult = f.GetType().Name.Contains("MessageBox") ? DialogResult.Yes : DialogResult.OK;
            };
            antworten.Start();
        }

        public void Dispose()
        {
            antworten.Dispose();
            form.Dispose();
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt control name ends in a
        /// NullReferenceException, not a failed assertion.
        /// </summary>
        T Feld<T>(string name) { return (T)typeof(Form1).GetField(name, Alle).GetValue(form); }
        void Setzen(string name, object wert) { typeof(Form1).GetField(name, Alle).SetValue(form, wert); }
        /// <summary>
        /// The arguments go straight to the handler; (null, null) takes the place of sender and
        /// event args, so the handlers called this way must not use them.
        /// </summary>
        object Rufen(string name, params object[] werte) { return typeof(Form1).GetMethod(name, Alle).Invoke(form, werte); }
        /// <summary>
        /// Integer columns come back as long, which is why the assertions compare against 7L, 2L
        /// and so on.
        /// </summary>
        object Wert(string sql, params object[] werte) { return TestHilfen.Sql("Tierarzt", sql, werte); }
        DateTime Datum(string sql) { return Convert.ToDateTime(Wert(sql)); }
        /// <summary>
        /// Casting the result to long fails when no detail row exists, so each Detail call also
        /// proves that the row was written.
        /// </summary>
        long Detail(string objekt) { return (long)Wert("SELECT Wert FROM TgdVisitenDetails WHERE VisiteID = 1 AND Objekt = ?", objekt); }

        // wie das Programm: timer1 lädt die Visite (oder die Liste), danach wird wieder gespeichert
        void Laden(int personenID, int visiteID)
        {
            Setzen("GlobalePersonenID", personenID);
            Setzen("TgdVisitenID", visiteID);
            Feld<System.Windows.Forms.Timer>("timer1").Enabled = true;
            form.Show();
            // Loading happens on timer1 ticks, so messages are pumped for up to ten seconds; the
            // assertion below fails the test if StartVorgang is still set after that.
            var ende = DateTime.Now.AddSeconds(10);
            while (Feld<bool>("StartVorgang") && DateTime.Now < ende)
                Application.DoEvents();
            Assert.False(Feld<bool>("StartVorgang"));
        }

        [Fact]
        public void VisitenlisteZeigtDieVisitenUndOeffnetDieGewaehlte()
        {
            // A second visit, Wievielte 2, dated the first of September. The list is expected to
            // show it above visit 1, its date in sub-item 3 as "01.09." plus the year, and visit 1
            // as "offen" in sub-item 4.
            TestHilfen.Sql("Tierarzt", "INSERT INTO TgdVisiten (LFBIS, Tierart, Jahr, Wievielte, TierarztID, Datum) VALUES (1234567, 'Rind', ?, 2, 3, ?)", jahr, new DateTime(jahr, 9, 1));
            Laden(17, 0);
            var liste = Feld<ListView>("lvwListe");
            Assert.True(liste.Visible);
            Assert.Equal(new[] { "2", "1" }, liste.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal("01.09." + jahr, liste.Items[0].SubItems[3].Text);
            Assert.Equal("offen", liste.Items[1].SubItems[4].Text);

            // Only visit 1 is selected before the double click, so the form must open that visit
            // and hide the list.
            liste.Items[0].Selected = false;
            liste.Items[1].Selected = true;
            Rufen("lvwListe_DoubleClick", null, null);

            Assert.False(liste.Visible);
            Assert.Equal("Huber, Hans", Feld<Label>("lblTierhalter").Text);
            Assert.Equal("4711", Feld<Label>("lblVetNr").Text);
            Assert.Equal("20.05." + jahr, Feld<TextBox>("txtDatumDerErhebung").Text);
            Assert.Equal("20", Feld<TextBox>("txtKuehe").Text);
            Assert.Equal(Color.Lime, Feld<Label>("lbl21Ka").BackColor);
            Assert.Equal(3, Feld<ComboBox>("cmb11").SelectedIndex);
        }

        [Fact]
        public void VisitenlisteZeigtNurVisitenDerRinder()
        {
            // A visit of the same farm and year but with Tierart 'Schwein' must not appear; only
            // the seeded cattle visit "1" stays in the list.
            TestHilfen.Sql("Tierarzt", "INSERT INTO TgdVisiten (LFBIS, Tierart, Jahr, Wievielte, TierarztID, Datum) VALUES (1234567, 'Schwein', ?, 1, 3, ?)", jahr, new DateTime(jahr, 9, 1));
            Laden(17, 0);
            Assert.Equal(new[] { "1" }, Feld<ListView>("lvwListe").Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void StammdatenWerdenGespeichertUndEineNeueVisiteAngelegt()
        {
            // Person ID 0 and visit ID 1 open the visit directly, without the list.
            Laden(0, 1);
            Feld<TextBox>("txtKaelber").Text = "7";
            // No save call is made: changing Text alone has to write the column, so the form saves
            // from its change handlers.
            Assert.Equal(7L, Wert("SELECT Kaelber FROM TgdVisiten WHERE ID = 1"));
            Feld<TextBox>("txtDatumDerErhebung").Text = "3.6.";
            // On Leave the short input "3.6." is completed with the current year and stored as
            // that date.
            Rufen("txtDatumDerErhebung_Leave_1", null, null);
            Assert.Equal("03.06." + jahr, Feld<TextBox>("txtDatumDerErhebung").Text);
            Assert.Equal(new DateTime(jahr, 6, 3), Datum("SELECT Datum FROM TgdVisiten WHERE ID = 1"));

            // ErhebungNr 2 does not exist yet for this farm and year. The next edit has to create
            // a second visit with the same vet and date, so the row count rises to 2.
            Feld<TextBox>("txtErhebungNr").Text = "2";
            Feld<TextBox>("txtKuehe").Text = "21";
            Assert.Equal(2L, Wert("SELECT COUNT(*) FROM TgdVisiten"));
            Assert.Equal(3L, Wert("SELECT TierarztID FROM TgdVisiten WHERE LFBIS = 1234567 AND Jahr = ? AND Wievielte = 2", jahr));
            Assert.Equal(new DateTime(jahr, 6, 3), Datum("SELECT Datum FROM TgdVisiten WHERE Wievielte = 2"));
        }

        [Fact]
        public void EingabeDieEineVisiteAnlegtWirdGespeichert()
        {
            Laden(0, 1);
            Feld<TextBox>("txtErhebungNr").Text = "2";
            Feld<TextBox>("txtKuehe").Text = "21";
            Assert.Equal(21L, Wert("SELECT Kuehe FROM TgdVisiten WHERE Wievielte = 2"));
        }

        [Fact]
        public void ZahlMitBuchstabenWirdNichtGespeichert()
        {
            Laden(0, 1);
            // "3a" is not a number, so no TgdVisitenDetails row may be created for 314Ka.
            Feld<TextBox>("txt314Ka").Text = "3a";
            Assert.Equal(0L, Wert("SELECT COUNT(*) FROM TgdVisitenDetails WHERE Objekt = '314Ka'"));
        }

        [Fact]
        public void StammdatenAusserhalbDerRegelnLegenKeineVisiteAn()
        {
            Laden(0, 1);
            Feld<TextBox>("txtErhebungNr").Text = "2";
            // Three cases are each rejected by VisiteStammdatenOK, which returns 0 for them: a
            // year other than the current one, a date in last year, and ErhebungNr 5. No row is
            // added, so the count stays 1.
            Feld<TextBox>("txtErhebungJahr").Text = "2021";
            Assert.Equal(0, Rufen("VisiteStammdatenOK", false));
            Feld<TextBox>("txtErhebungJahr").Text = jahr.ToString();
            Feld<TextBox>("txtDatumDerErhebung").Text = "03.06." + (jahr - 1);
            Assert.Equal(0, Rufen("VisiteStammdatenOK", false));
            Feld<TextBox>("txtErhebungNr").Text = "5";
            Feld<TextBox>("txtDatumDerErhebung").Text = "03.06." + jahr;
            Assert.Equal(0, Rufen("VisiteStammdatenOK", false));
            Assert.Equal(1L, Wert("SELECT COUNT(*) FROM TgdVisiten"));
        }

        [Fact]
        public void BewertungenTexteZahlenUndHakenWerdenGespeichert()
        {
            Laden(0, 1);
            // Index 2 is stored as Wert 2 and colors the combo yellow.
            Feld<ComboBox>("cmb12").SelectedIndex = 2;
            Assert.Equal(Color.Yellow, Feld<ComboBox>("cmb12").BackColor);
            Assert.Equal(2L, Detail("12"));

            // There is no seeded row for 22Klb; after three double clicks the label is red and the
            // stored rating is 3.
            Rufen("lbl22Klb_MouseDoubleClick", null, null);
            Rufen("lbl22Klb_MouseDoubleClick", null, null);
            Rufen("lbl22Klb_MouseDoubleClick", null, null);
            Assert.Equal(Color.Red, Feld<Label>("lbl22Klb").BackColor);
            Assert.Equal(3L, Detail("22Klb"));
            // ein einfacher Klick ändert keine Bewertung, auch nicht die von 9.2 Kalbinnen
            typeof(Control).GetMethod("OnClick", Alle).Invoke(Feld<Label>("lbl92Klb"), new object[] { EventArgs.Empty });
            Assert.Equal(Color.LightGray, Feld<Label>("lbl92Klb").BackColor);

            // Text fields write into Inhalt, number fields and check boxes into Wert (1 for
            // checked), and Abgangsursachen and Anmerkungen into columns of the visit row itself.
            Feld<TextBox>("txt313").Text = "Klauenpflege";
            Assert.Equal("Klauenpflege", Wert("SELECT Inhalt FROM TgdVisitenDetails WHERE VisiteID = 1 AND Objekt = '313'"));
            Feld<TextBox>("txt314Ka").Text = "3";
            Assert.Equal(3L, Detail("314Ka"));
            Feld<CheckBox>("chkMilch").Checked = true;
            Assert.Equal(1L, Detail("Milch"));
            Feld<TextBox>("txtAbgangsursachen").Text = "Unfall";
            Feld<TextBox>("txtAnmerkungen").Text = "Stall umgebaut";
            Assert.Equal("Unfall", Wert("SELECT Abgangsursachen FROM TgdVisiten WHERE ID = 1"));
            Assert.Equal("Stall umgebaut", Wert("SELECT Anmerkungen FROM TgdVisiten WHERE ID = 1"));
        }

        [Fact]
        public void DoppelklickAufDenReiterSetztDieGanzeSeiteAufInOrdnung()
        {
            // Removing the seeded rating 3 for object 11 lets the test check that the double click
            // writes 1 for all objects 11 to 15 of tabPage1, including 11.
            TestHilfen.Sql("Tierarzt", "DELETE FROM TgdVisitenDetails WHERE Objekt = '11'");
            Laden(0, 1);
            Feld<TabControl>("tabControl1").SelectedTab = Feld<TabPage>("tabPage1");
            Rufen("tabControl1_MouseDoubleClick", null, null);
            foreach (string objekt in new[] { "11", "12", "13", "14", "15" })
                Assert.Equal(1L, Detail(objekt));
            Assert.Equal(Color.Lime, Feld<ComboBox>("cmb15").BackColor);
        }

        [Fact]
        public void ProtokollWirdGedrucktUndAlsPdfAbgelegt()
        {
            Laden(0, 1);
            // With the PDF option on, one click must both print and leave a PDF.
            Feld<CheckBox>("chkBeimDruckenZusaetzlichPDF").Checked = true;
            DateTime seit = DateTime.Now;
            Rufen("cmdDokumentErstellen_Click", null, null);

            string gedruckt = TestHilfen.GedruckterText(seit, "Betriebserhebungsprotokoll - RINDER");
            Assert.Contains("1234567", gedruckt);
            Assert.Contains("Huber, Hans", gedruckt);
            Assert.Contains("Dr. Maria Berger", gedruckt);
            string pdf = "Protokoll Rinder [0] Huber  Hans 1 " + jahr + ".pdf";
            // The PDF appears asynchronously in the working folder, so the test polls for up to
            // thirty seconds before reading its text with the pdftotext command.
            for (var ende = DateTime.Now.AddSeconds(30); !File.Exists(pdf) && DateTime.Now < ende; )
                Thread.Sleep(300);
            var info = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
                Assert.Contains("Huber, Hans", p.StandardOutput.ReadToEnd());
            // Both the file name stored on the visit and the copy under TGDBetriebserhebung are
            // checked.
            Assert.Equal(pdf, Wert("SELECT PDFDateiname FROM TgdVisiten WHERE ID = 1"));
            Assert.True(File.Exists(Path.Combine("TGDBetriebserhebung", pdf)));

            // der Bullzip-Drucker ist angehalten: kein PDF, also kein Dateiname bei der Visite
            File.Delete(pdf);
            Wert("UPDATE TgdVisiten SET PDFDateiname = NULL WHERE ID = 1");
            // cupsdisable stops the PDF printer queue, so DokumentAlsPDFerstellen gets no file.
            // The finally block cancels all queued jobs and re-enables the queue, even when the
            // call throws, so later tests can print.
            Action<string, string> cups = (befehl, werte) => { using (Process p = Process.Start(new ProcessStartInfo(befehl, werte) { UseShellExecute = false })) p.WaitForExit(); };
            cups("cupsdisable", "Bullzip_PDF_Printer");
            try { Rufen("DokumentAlsPDFerstellen"); }
            finally
            {
                cups("cancel", "-a Bullzip_PDF_Printer");
                cups("cupsenable", "Bullzip_PDF_Printer");
            }
            // With no PDF produced, PDFDateiname has to stay NULL.
            Assert.Equal(DBNull.Value, Wert("SELECT PDFDateiname FROM TgdVisiten WHERE ID = 1"));
        }

        [Fact]
        public void AnmerkungenWerdenMitAllenZeilenGedruckt()
        {
            // Anmerkungen holds two lines; the second must also appear in the printed text.
            Wert("UPDATE TgdVisiten SET Anmerkungen = ? WHERE ID = 1", "Stall umgebaut" + Environment.NewLine + "Klauenbad neu");
            Laden(0, 1);
            DateTime seit = DateTime.Now;
            Rufen("cmdDokumentErstellen_Click", null, null);
            Assert.Contains("Klauenbad neu", TestHilfen.GedruckterText(seit, "Klauenbad neu"));
        }

        [Fact]
        public void NaechsteVisiteKopiertDieVisiteUndOeffnetSie()
        {
            // wie installiert: das Programm liegt im Arbeitsordner, die neue Visite öffnet es ein zweites Mal
            File.Copy(Path.Combine(TestHilfen.Wurzel, "out", "BetriebserhebungsprotokollRinder.exe"), Path.Combine(ordner, "BetriebserhebungsprotokollRinder.exe"));
            Laden(0, 1);
            Rufen("cmdNaechsteErhebung_Click", null, null);

            // The new visit ID 2 gets Wievielte 2 and keeps the cow count 20 and the rating 3 for
            // object 11 from visit 1.
            Assert.Equal(2L, Wert("SELECT Wievielte FROM TgdVisiten WHERE ID = 2"));
            Assert.Equal(20L, Wert("SELECT Kuehe FROM TgdVisiten WHERE ID = 2"));
            Assert.Equal(3L, Wert("SELECT Wert FROM TgdVisitenDetails WHERE VisiteID = 2 AND Objekt = '11'"));
            // The log file is named after today's date as yy_MM_dd.txt.
            string protokoll = Path.Combine(ordner, DateTime.Now.ToString("yy_MM_dd") + ".txt");
            var ende = DateTime.Now.AddSeconds(30);
            // Returns the log from the second instance's start line (arguments 0 0 2) onward, or
            // "" if that line is not there yet; the loop waits up to thirty seconds for that
            // instance to finish loading.
            Func<string> zweitesFenster = () => { string t = File.ReadAllText(protokoll); int i = t.IndexOf("BetriebserhebungsprotokollRinder.exe 0 0 2"); return i < 0 ? "" : t.Substring(i); };
            while (!zweitesFenster().Contains("BetriebsdatenZeigen beendet: Huber, Hans") && DateTime.Now < ende)
                Thread.Sleep(200);
            // Each numeric folder under /proc is a process; cmdline separates arguments with NUL
            // characters, so "\0" "0" "\0" "0" "\0" "2" matches the arguments 0 0 2. Matching
            // processes are killed so the second window does not outlive the test. Processes that
            // end during the scan make the read throw and are skipped.
            foreach (string pid in Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(p => p.All(char.IsDigit)))
            {
                string aufruf;
                try { aufruf = File.ReadAllText("/proc/" + pid + "/cmdline"); } catch { continue; }
                if (aufruf.Contains("BetriebserhebungsprotokollRinder.exe\00\00\02"))
                    Process.GetProcessById(int.Parse(pid)).Kill();
            }
            Assert.Contains("VisiteID: 2", zweitesFenster());
            Assert.Contains("BetriebsdatenZeigen beendet: Huber, Hans", zweitesFenster());
        }

        [Fact]
        public void AbschliessenSperrtDieVisite()
        {
            Laden(0, 1);
            // Closing the visit stores today's date in Abgeschlossen, disables the inputs and
            // hides the button.
            Rufen("cmdAbschliessen_Click", null, null);
            Assert.Equal(DateTime.Today, Datum("SELECT Abgeschlossen FROM TgdVisiten WHERE ID = 1").Date);
            Assert.False(Feld<TextBox>("txtKaelber").Enabled);
            Assert.False(Feld<Button>("cmdAbschliessen").Visible);
        }

        [Fact]
        public void AbgeschlosseneVisiteLaesstSichNichtMehrBewerten()
        {
            // With Abgeschlossen set, the combo is disabled and a double click leaves 21Ka at its
            // seeded rating 1 and color Lime.
            Wert("UPDATE TgdVisiten SET Abgeschlossen = #11/02/2026 10:00:00# WHERE ID = 1");
            Laden(0, 1);
            Assert.False(Feld<ComboBox>("cmb12").Enabled);
            Rufen("lbl21Ka_MouseDoubleClick", null, null);
            Assert.Equal(Color.Lime, Feld<Label>("lbl21Ka").BackColor);
            Assert.Equal(1L, Detail("21Ka"));
        }

        [Fact]
        public void EinstellungenWerdenGezeigtUndGespeichert()
        {
            Laden(0, 1);
            // While the settings panel is shown, the tab control is disabled.
            Rufen("lblEinstellungen_MouseUp", null, null);
            Assert.True(Feld<Panel>("frmEinstellungen").Visible);
            Assert.False(Feld<TabControl>("tabControl1").Enabled);

            var pdf = Feld<CheckBox>("chkBeimDruckenZusaetzlichPDF");
            // The Click handler is called by hand, since setting Checked does not raise Click; it
            // must store the new state in the application settings.
            pdf.Checked = !pdf.Checked;
            Rufen("chkBeimDruckenZusaetzlichPDF_Click", null, null);
            Assert.Equal(pdf.Checked, BetriebserhebungsprotokollRinder.Properties.Settings.Default.BeimDruckenZusaetzlichPDF);
            // Turning on chkSignotec disables the PDF option.
            Feld<CheckBox>("chkSignotec").Checked = true;
            Assert.False(pdf.Enabled);

            // Escape in KeyUp closes the panel and enables the tab control again.
            Rufen("Form1_KeyUp", null, new KeyEventArgs(Keys.Escape));
            Assert.False(Feld<Panel>("frmEinstellungen").Visible);
            Assert.True(Feld<TabControl>("tabControl1").Enabled);
        }

        [Fact]
        public void UnterschriftDesTierhaltersWirdUebernommen()
        {
            Laden(17, 1);
            // The double click writes the order file UnterschriftAuftrag.xml with the person ID
            // and the customer name without its comma, and shows the waiting panel.
            Rufen("picTierhalter_DoubleClick", null, null);
            Assert.True(Feld<Panel>("frmWartenAufUnterschrift").Visible);
            string auftrag = File.ReadAllText("UnterschriftAuftrag.xml");
            Assert.Contains("<PersonenID>17</PersonenID>", auftrag);
            Assert.Contains("<Kunde>Huber Hans</Kunde>", auftrag);

            // was Unterschrift.exe tut: Auftrag lesen und löschen, Bild unter dem Namen aus dem Auftrag ablegen
            File.Delete("UnterschriftAuftrag.xml");
            using (var bild = new Bitmap(20, 10))
                bild.Save("Huber Hans.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
            // One tick has to find the image, hide the panel, load it into picTierhalter as
            // th_1.jpg, remove the original and put exactly one timestamped copy into
            // Unterschriften.
            Rufen("tmrWartenAufUnterschrift_Tick", null, null);

            Assert.False(Feld<Panel>("frmWartenAufUnterschrift").Visible);
            Assert.True(File.Exists("th_1.jpg"));
            Assert.NotNull(Feld<PictureBox>("picTierhalter").Image);
            Assert.False(File.Exists("Huber Hans.jpg"));
            Assert.Single(Directory.GetFiles("Unterschriften", "Huber Hans_*.jpg"));
        }

        [Fact]
        public void UnbekannterTierhalterBeendetDasProgramm()
        {
            // Person 99 has no row in Namensliste; the program must end and log that the customer
            // ID does not exist or has no farm number.
            TestHilfen.ExeStarten("BetriebserhebungsprotokollRinder", "", "99", "0");
            Assert.Contains("KundenID existiert nicht, oder hat keine Betriebsnummer!", File.ReadAllText(DateTime.Now.ToString("yy_MM_dd") + ".txt"));
        }
    }
}
