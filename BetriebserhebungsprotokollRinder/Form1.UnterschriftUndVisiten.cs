/*
 * Runs the signature, PDF and follow-up-visit features of the cattle survey form and keeps the
 * user on the master-data tab until it is complete. Double-clicking an empty signature box writes
 * a job file and starts Unterschrift.exe, then a timer polls until the job file is gone and a JPEG
 * with the farmer's shortened name exists. The mode field set by the double-click handlers makes
 * WeiterNachUnterschrift copy that image to th_ or ta_ plus the visit ID and show it, and in th
 * mode archive it under Unterschriften. Other handlers save checkbox settings, print the protocol
 * to the Bullzip printer and file the PDF, and list visits from the Jet database. They also clone
 * a visit as the next one and open it in a new process.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Threading;

using AldaDor;
using TorreMex;
using DalvoVan;
using DaltaLix;
using AldeMex;

using BetriebserhebungsprotokollRinder.Properties;

namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Either "th" or "ta", set by the matching picture double-click before the timer starts;
        /// the tick handler and WeiterNachUnterschrift pick file names from it, and with any other
        /// value the names carry no prefix.
        /// </summary>
        string UnterschreibenModus;
        /// <summary>
        /// Shortened customer name from UnterschreibenAuftragErstellen; the tick handler looks for
        /// this name plus ".jpg", so both must be formed by the same rule.
        /// </summary>
        string UnterschriftKunde = "";

        /// <summary>
        /// Does not cancel the tab change. It only sets StammdatenUnvollstaendig, and
        /// tabControl1_Selected, which fires after this handler, acts on it.
        /// </summary>
        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // TabPage.ToString returns "TabPage: {Text}", so a "Stammdaten" caption is never at
            // index 0 and the test i > 0 matches it.
            string sTabPage = tabControl1.SelectedTab.ToString();
            int i = sTabPage.IndexOf("Stammdaten");

            if (i > 0)
            {
                // A result of 0 is taken to mean incomplete; the false argument is passed through
                // as it stands.
                int iVisiteStammdatenOK = VisiteStammdatenOK(false);
                if (iVisiteStammdatenOK == 0)
                {
                    StammdatenUnvollstaendig = true;
                    MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite vollständig ausfüllen!");
                }
            }
        }

        /// <summary>
        /// Sends the user back to the first tab after the Deselecting handler has flagged
        /// incomplete master data.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            if (StammdatenUnvollstaendig)
            {
                // The flag is cleared before SelectTab(0); that call raises Deselecting and
                // Selected again, and with the flag still set it would keep switching.
                StammdatenUnvollstaendig = false;
                try
                {
                    tabControl1.SelectTab(0);
                }
                catch
                {
                    MessageBox.Show("Bitte zu den Stammdaten wechseln und zuerst vollständig ausfüllen!");
                };
            };
        }

        /// <summary>
        /// DoEvents lets the new selection be painted before the 250 ms pause, so each change can
        /// be seen when several boxes are set in a row.
        /// </summary>
        private void ComboboxAufGruenStellen(ComboBox BoxName)
        {
            BoxName.SelectedIndex = 1;
            Application.DoEvents();
            Thread.Sleep(250);
        }

        /// <summary>
        /// Colours the label lime and stores the value 1 for Objekt under StammID through
        /// WertSpeichern, then pauses like ComboboxAufGruenStellen. The label turns green even if
        /// saving fails.
        /// </summary>
        private void LabelAufGruenStellen(int StammID, Label LabelName, string Objekt)
        {
            LabelName.BackColor = Color.Lime;
            LabelName.ForeColor = Color.Black;
            bool SpeichernOK = WertSpeichern(StammID, Objekt, 1);
            Application.DoEvents();
            Thread.Sleep(250);
        }

        private void lblEinstellungen_DoubleClick(object sender, EventArgs e)
        {
            EinstellungenImFensterEinblenden();
        }

        private void lblEinstellungen_MouseUp(object sender, MouseEventArgs e)
        {
            EinstellungenImFensterEinblenden();
        }
        /// <summary>
        /// Disables the tab control and shows the settings panel at the top, right-aligned with the
        /// label's right edge. For example, a label with Left 700 and Width 100 and a panel 300
        /// wide gives Left 500. Always returns true.
        /// </summary>
        private bool EinstellungenImFensterEinblenden()
        {
            bool boolAktiv = false;

            ObjekteAktivieren(boolAktiv);

            frmEinstellungen.Top = 0;
            frmEinstellungen.Left = lblEinstellungen.Left + lblEinstellungen.Width - frmEinstellungen.Width;
            frmEinstellungen.Visible = true;
            frmEinstellungen.Enabled = true;
            return true;
        }

        private void chkSignotec_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the tab control is switched, so controls outside it stay usable while the settings
        /// panel is open.
        /// </summary>
        void ObjekteAktivieren(bool Aktiv)
        {
            tabControl1.Enabled = Aktiv;
        }

        private void chkSignotec_Click_1(object sender, EventArgs e)
        {
            {
                bool boolWert = false;

                // StartVorgang is checked so that setting the boxes from saved settings during
                // start-up does not write those values back.
                if (StartVorgang)
                {
                    return;
                }

                // The no-timestamp option can only be changed while the signature pad option is
                // checked.
                if (chkSignotec.Checked)
                {
                    boolWert = true;
                    chkKeinZeitstempel.Enabled = true;
                }
                else
                {
                    chkKeinZeitstempel.Enabled = false;
                }

                Settings.Default.Signotec = boolWert;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Reduces the customer name to at most its first two words and writes them with the person
        /// ID and the timestamp flag to UnterschriftAuftrag.xml. Commas, dots and semicolons become
        /// spaces, and one pass turns double spaces into single ones. For example, "Alpha, Beta
        /// Gamma." becomes "Alpha  Beta Gamma ", then "Alpha Beta Gamma ", splits into four parts
        /// and yields "Alpha Beta". An empty name yields "". Returns false only when the file
        /// cannot be written.
        /// </summary>
        private bool UnterschreibenAuftragErstellen(int lngPersonenID, string strKunde)
        {
            strKunde = strKunde.Replace(",", " ");
            strKunde = strKunde.Replace(".", " ");
            strKunde = strKunde.Replace(";", " ");
            // A single pass leaves three spaces as two, so the split can produce empty parts; the
            // result can then be one word followed by a trailing space, which Trim removes.
            strKunde = strKunde.Replace("  ", " ");
            string[] strUnterschriftTeile = strKunde.Split(' ');
            if (strUnterschriftTeile.Length > 1)
            {
                strKunde = strUnterschriftTeile[0] + " " + strUnterschriftTeile[1];
            }
            else
            {
                strKunde = strUnterschriftTeile[0];
            }
            strKunde = strKunde.Trim();
            // Stored for the timer, which must look for exactly this name plus ".jpg".
            UnterschriftKunde = strKunde;

            string strDateiname = "UnterschriftAuftrag.xml";
            int iZeitstempelDatenübergabe = 0;

            // The XML carries 1 when the box is checked and 0 otherwise.
            if (chkKeinZeitstempel.Checked)
            {
                iZeitstempelDatenübergabe = 1;
            };
            
            XMLRoutinen XMLFunktionen = new XMLRoutinen();
            string strXMLText = XMLFunktionen.XMLKopfzeile("iso-8859-15") + Environment.NewLine;
            strXMLText += "<Dokument>" + Environment.NewLine;
            strXMLText += "    <PersonenID>" + lngPersonenID + "</PersonenID>" + Environment.NewLine;
            // The name is inserted without XML escaping; the replacements above remove only
            // commas, dots and semicolons.
            strXMLText += "    <Kunde>" + strKunde + "</Kunde>" + Environment.NewLine;
            strXMLText += "    <KeinZeitstempel>" + iZeitstempelDatenübergabe + "</KeinZeitstempel>" + Environment.NewLine;
            strXMLText += "</Dokument>" + Environment.NewLine;

            Dateien DateiFunktionen = new Dateien();

            bool boolSpeichern = DateiFunktionen.TextDateiSchreiben(strDateiname, strXMLText, false, false, "");
            if (!boolSpeichern)
            {
                return false;
            };
            return true;
        }

        /// <summary>
        /// Polls every 500 ms in two stages: first until the job file has disappeared, then until
        /// the image named after the shortened customer name exists. The timer is stopped on entry
        /// and re-enabled on each early return, so a slow tick cannot overlap the next one. It
        /// stays off once the image is found.
        /// </summary>
        private void tmrWartenAufUnterschrift_Tick(object sender, EventArgs e)
        {
            string strBildName = "";

            tmrWartenAufUnterschrift.Enabled = false;

            string strSignFileName = "UnterschriftAuftrag.xml";

            bool boolSignFileGefunden = System.IO.File.Exists(strSignFileName);
            if (boolSignFileGefunden)
            {
                tmrWartenAufUnterschrift.Enabled = true;
                return;
            }
            else
            {
                // Both modes expect the image under the shortened farmer's name, plus
                // ".jpg". This matches the name written into the job file.
                if (UnterschreibenModus == "th")
                {
                    strBildName = UnterschriftKunde;
                }

                if (UnterschreibenModus == "ta")
                {
                    strBildName = UnterschriftKunde;
                }

                // If the mode is neither value, the name is just ".jpg".
                strBildName += ".jpg";

                bool boolJpgGefunden = System.IO.File.Exists(strBildName);
                if (!boolJpgGefunden)
                {
                    tmrWartenAufUnterschrift.Enabled = true;
                    return;
                }
                else
                {
                    // The wait box is hidden before processing so it is gone even if the copy
                    // shows an error.
                    frmWartenAufUnterschrift.Visible = false;
                    WeiterNachUnterschrift(strBildName);
                }
            }
        }
        /// <summary>
        /// Copies the signed image to th_ or ta_ plus TgdVisitenID plus ".jpg" in the working
        /// folder, where UnterschriftenZeigen looks for it, and refreshes both picture boxes. Only
        /// in th mode is the original then moved into the Unterschriften subfolder with a
        /// timestamp, so in ta mode it stays in the working folder.
        /// </summary>
        private void WeiterNachUnterschrift(string strUnterschriftDateiname)
        {
            string strDateiNeu = "";
            if (UnterschreibenModus == "th")
            {
                strDateiNeu = "th_" + TgdVisitenID + ".jpg";
            }
            if (UnterschreibenModus == "ta")
            {
                strDateiNeu = "ta_" + TgdVisitenID + ".jpg";
            }

                        
            bool UnterschriftExc = System.IO.File.Exists(strUnterschriftDateiname);
            if (UnterschriftExc)
            {
                Dateien DateiFunktionen = new Dateien();

                Cursor.Current = Cursors.WaitCursor;
                // Both paths are built from the current directory, so the signature program must
                // drop its image in that same folder.
                bool KopierErfolgreich = DateiFunktionen.DateiKopieren(
                    Directory.GetCurrentDirectory() + "\\" + strUnterschriftDateiname,
                    Directory.GetCurrentDirectory() + "\\" + strDateiNeu,
                    false, true);
                Cursor.Current = Cursors.Default;
                if (!KopierErfolgreich)
                {
                    MessageBox.Show("Problem beim Kopieren der Unterschrift-Datei!",
                        "Kopierproblem", MessageBoxButtons.OK);
                }

            }

            // Called even when the source file was missing or the copy failed; it shows whatever
            // th_/ta_ files already exist.
            UnterschriftenZeigen();

            if (UnterschreibenModus != "th")
            {
                return;
            };

            
            // Kundenunterschrift im Unterverzeichnis /Unterschriften sichern:

            string DirPfad = Directory.GetCurrentDirectory();

            DirPfad += "\\Unterschriften";
            Ordner OrdnerFunktionen = new Ordner();
            bool OrdnerVerfuegbar = OrdnerFunktionen.OrdnerFindenOderAnlegen(DirPfad);

            if (!OrdnerVerfuegbar)
            {
                return;
            };

            DateTime datJetzt = DateTime.Now;

            // Cuts off the four-character ".jpg" and appends date and time, so "Alpha Beta.jpg"
            // becomes "Alpha Beta_yyyyMMdd_HHmmss.jpg" filled with the current values.
            string strKundenName = strUnterschriftDateiname.Substring(0, strUnterschriftDateiname.Length - 4)
                + "_" + datJetzt.ToString("yyyyMMdd") + "_" + datJetzt.ToString("HHmmss") + ".jpg";

            strDateiNeu = DirPfad + "\\" + strKundenName;

            Dateien DateiFunktionen2 = new Dateien();

            // The move result is not checked; if it fails, the source stays in the working folder
            // under the customer name.
            bool VerschiebenErfolgreich = DateiFunktionen2.DateiVerschieben("", Directory.GetCurrentDirectory()
                + "\\" + strUnterschriftDateiname, strDateiNeu, 10);

        }

        /// <summary>
        /// Loads the farmer (th_) and vet (ta_) signature images for the current visit into their
        /// picture boxes, skipping any that do not exist. Image.FromFile keeps the file locked
        /// while the image is in use, so the shown file cannot be replaced while it is displayed.
        /// </summary>
        private void UnterschriftenZeigen()
        {
            string UnterschriftDatei;

            UnterschriftDatei = "th_" + TgdVisitenID + ".jpg";
            bool boolDateiGefunden = System.IO.File.Exists(UnterschriftDatei);
            if (boolDateiGefunden)
            {
                Image objBild = Image.FromFile(UnterschriftDatei);
                picTierhalter.Image = objBild; 
            }
            
            UnterschriftDatei = "ta_" + TgdVisitenID + ".jpg";
            bool boolDateiGefunden2 = System.IO.File.Exists(UnterschriftDatei);
            if (boolDateiGefunden2)
            {
                Image objBild = Image.FromFile(UnterschriftDatei);
                picTierarzt.Image = objBild;
            }
        }

        /// <summary>
        /// Only an empty box starts a signature, so an existing signature cannot be replaced from
        /// here. The job file is written before the external program starts. The mode is set before
        /// the timer runs because the tick reads it.
        /// </summary>
        private void picTierhalter_DoubleClick(object sender, EventArgs e)
        {
            if (picTierhalter.Image != null)
            {
                return;
            }

            bool boolAuftrag = UnterschreibenAuftragErstellen(GlobalePersonenID, lblTierhalter.Text);
            if (boolAuftrag)
            {
                UnterschreibenModus = "th";

                // The wait box is centred in a fixed 862 by 522 area. With a box 400 by 200, Left
                // is (862-400)/2 = 231 and Top is (522-200)/2 = 161.
                int iBreite = 862;
                int iHoehe = 522;

                System.Drawing.Size Warten = frmWartenAufUnterschrift.Size;
                int iKastenBreite = Warten.Width;
                int iKastenHoehe = Warten.Height;

                int iTop = (iHoehe - iKastenHoehe) / 2;
                int iLeft = (iBreite - iKastenBreite) / 2;

                frmWartenAufUnterschrift.Left = iLeft;
                frmWartenAufUnterschrift.Top = iTop;
                frmWartenAufUnterschrift.Visible = true;

                Dateien DateiFunktionen = new Dateien();
                // The result of starting the program is not checked; if it never runs, the timer
                // keeps polling until cmdNichtMehrWarten is clicked.
                bool boolAusgefuehrt = DateiFunktionen.DateiAusfuehren("Unterschrift.exe", "");


                tmrWartenAufUnterschrift.Interval = 500;
                tmrWartenAufUnterschrift.Enabled = true;
            }
        }

        /// <summary>
        /// Same sequence as the farmer box with mode "ta". It also passes lblTierhalter.Text, so
        /// the image the timer waits for carries the farmer's shortened name here as well; only the
        /// th_/ta_ copy name differs.
        /// </summary>
        private void picTierarzt_DoubleClick(object sender, EventArgs e)
        {
            if (picTierarzt.Image != null)
            {
                return;
            }
            bool boolAuftrag = UnterschreibenAuftragErstellen(GlobalePersonenID, lblTierhalter.Text);
            if (boolAuftrag)
            {
                UnterschreibenModus = "ta";

                int iBreite = 862;
                int iHoehe = 522;

                System.Drawing.Size Warten = frmWartenAufUnterschrift.Size;
                int iKastenBreite = Warten.Width;
                int iKastenHoehe = Warten.Height;

                int iTop = (iHoehe - iKastenHoehe) / 2;
                int iLeft = (iBreite - iKastenBreite) / 2;

                frmWartenAufUnterschrift.Left = iLeft;
                frmWartenAufUnterschrift.Top = iTop;
                frmWartenAufUnterschrift.Visible = true;

                Dateien DateiFunktionen = new Dateien();
                bool boolAusgefuehrt = DateiFunktionen.DateiAusfuehren("Unterschrift.exe", "");


                tmrWartenAufUnterschrift.Interval = 500;
                tmrWartenAufUnterschrift.Enabled = true;
            }

        }

        /// <summary>
        /// Stops polling and hides the wait box. The job file and any image that arrives later are
        /// left alone, and a later image is picked up only after a new double-click restarts the
        /// timer.
        /// </summary>
        private void cmdNichtMehrWarten_Click(object sender, EventArgs e)
        {
            tmrWartenAufUnterschrift.Enabled = false;
            frmWartenAufUnterschrift.Visible = false;
        }

        private void picTierhalter_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the checkbox state as the KeinZeitstempel setting; the job file reads the
        /// checkbox itself, not this setting.
        /// </summary>
        private void chkKeinZeitstempel_Click(object sender, EventArgs e)
        {
            bool boolWert = false;

            if (StartVorgang)
            {
                return;
            }

            if (chkKeinZeitstempel.Checked)
            {
                boolWert = true;
            }

            Settings.Default.KeinZeitstempel = boolWert;
            Settings.Default.Save();
        }

        /// <summary>
        /// Shows the message for two seconds and then hides it, blocking the UI thread meanwhile.
        /// Refresh forces the label to paint before Sleep, because no messages are processed during
        /// the pause. Each message is also written to the protocol log.
        /// </summary>
        private void MeldungAusgeben(Color Hintergrundfarbe, string Meldungstext)
        {
            this.Cursor = Cursors.WaitCursor;
            lblMeldungen.BackColor = Hintergrundfarbe;
            // Text colour comes from GegenFarbe_sw for the given background colour.
            lblMeldungen.ForeColor = Vordergrund.GegenFarbe_sw(Hintergrundfarbe);
            lblMeldungen.Text = Meldungstext;
            lblMeldungen.Visible = true;
            lblMeldungen.Refresh();
            Thread.Sleep(2000);
            lblMeldungen.Text = "";
            lblMeldungen.Visible = false;

            bool ProtOK = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Statusmeldung: " + Meldungstext, 0);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills in the current year only when the field is empty on entry, so a year the user
        /// typed is kept.
        /// </summary>
        private void txtErhebungJahr_Enter(object sender, EventArgs e)
        {
            if (txtErhebungJahr.Text == "")
            {
                DateTime datErstellung = DateTime.Now;
                txtErhebungJahr.Text = datErstellung.ToString("yyyy");
            }
        }

        /// <summary>
        /// Creates a test PDF under a fixed name in the working folder; the result is not used.
        /// </summary>
        private void cmdDokumentErstellen_MouseUp(object sender, MouseEventArgs e)
        {
            string sDateiname = "Protokoll Rinder Test.pdf";

            PDFErstellen PDF_Routinen = new PDFErstellen();
            bool boolOK = PDF_Routinen.DokumentErstellen(sDateiname);
        }

        /// <summary>
        /// Prints the form to the Bullzip PDF printer, waits for the PDF, copies it into the
        /// TGDBetriebserhebung subfolder and then stores its file name in the visit's master data.
        /// The name is built from the PersonenID, the farmer label with dots and commas as spaces,
        /// the survey number and the year. For example, ID 17, "Alpha, Beta.", number 2 and year
        /// text Y give "Protokoll Rinder [17] Alpha  Beta  2 Y.pdf".
        /// </summary>
        private void DokumentAlsPDFerstellen()
        {
            string tgdnrtgd = lblTierhalter.Text;
            tgdnrtgd = tgdnrtgd.Replace(".", " ");
            tgdnrtgd = tgdnrtgd.Replace(",", " ");

            // PDFCreator mit Hilfe von Bullzip statt PDFCreator -->

            string strPrinter = "Bullzip_PDF_Printer";

            string strPDFDateiname = "Protokoll Rinder [" + GlobalePersonenID + "] " + tgdnrtgd + " " + txtErhebungNr.Text + " " + txtErhebungJahr.Text + ".pdf";
            string strPDFDateifullname = Directory.GetCurrentDirectory() + "\\" + strPDFDateiname;

            // The output path and the never/no options are written to the user's default settings
            // before Print, so this job goes to the computed file without dialogs.
            // ConfirmOverwrite is set to yes.
            var settings = new Bullzip.PdfWriter.PdfSettings();
            settings.PrinterName = strPrinter;
            settings.SetValue("Output", strPDFDateifullname);
            settings.SetValue("ShowPDF", "yes");
            settings.SetValue("ShowSettings", "never");
            settings.SetValue("ShowSaveAS", "never");
            settings.SetValue("ShowProgress", "no");
            settings.SetValue("ShowProgressFinished", "no");
            settings.SetValue("ConfirmOverwrite", "yes");
            settings.WriteSettings(Bullzip.PdfWriter.PdfSettingsFileType.UserDefault);

            // The printer writes the PDF only after the job has been spooled, so it is waited for
            // (up to 30 s) before the copy; an older file of the same name does not count.
            DateTime DruckBeginn = DateTime.Now.AddSeconds(-1);
            printDocument1.PrinterSettings.PrinterName = strPrinter;
            printDocument1.Print();
            // The start time is taken one second early, so a file stamped within the same second
            // still counts. The loop ends early once the fresh file exists. After 60 rounds the
            // code goes on whether or not the file has appeared.
            for (int Warten = 0; Warten < 60 && !(File.Exists(strPDFDateifullname) && File.GetLastWriteTime(strPDFDateifullname) >= DruckBeginn); Warten++)
            {
                Thread.Sleep(500);
            }

            // Ordner TGDBetriebserhebung anlegen

            Ordner OrdnerFunktionen = new Ordner();

            // If the folder can be neither found nor created, the method returns and the PDF stays
            // only in the working folder.
            bool boolOrderdaten = OrdnerFunktionen.OrdnerFindenOderAnlegen(Directory.GetCurrentDirectory() + "\\TGDBetriebserhebung");


            if (!boolOrderdaten)
            {
                return;
            }
            else
            {
                // PDF-Datei in den Ordner TGDBetriebserhebung kopieren

                string PfadDatei = Directory.GetCurrentDirectory() + "\\TGDBetriebserhebung\\" + strPDFDateiname;
                Dateien NeueDatei = new Dateien();
                Cursor.Current = Cursors.WaitCursor;
                bool KopierErfolgreich = NeueDatei.DateiKopieren(
                    Directory.GetCurrentDirectory() + "\\" + strPDFDateiname,
                    PfadDatei, false, true);
                Cursor.Current = Cursors.Default;

                // PDF-Dateiname in Visitendatei speichern, nur wenn das PDF kopiert wurde

                if (KopierErfolgreich)
                {
                    // Only the bare file name is stored, not the TGDBetriebserhebung path.
                    VisiteStammdatenSpeichern("PDFDateiname", strPDFDateiname);
                }
            }

            
        }

        /// <summary>
        /// Stores the extra-PDF checkbox as the BeimDruckenZusaetzlichPDF setting, skipped during
        /// start-up like the other setting handlers.
        /// </summary>
        private void chkBeimDruckenZusaetzlichPDF_Click(object sender, EventArgs e)
        {
            bool boolWert = false;

            if (StartVorgang)
            {
                return;
            }

            if (chkBeimDruckenZusaetzlichPDF.Checked)
            {
                boolWert = true;
            }

            Settings.Default.BeimDruckenZusaetzlichPDF = boolWert;
            Settings.Default.Save();
        }

        /// <summary>
        /// Reacts to every change, including those made while StartVorgang is set, so the PDF box's
        /// enabled state always matches the signature pad box.
        /// </summary>
        private void chkSignotec_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSignotec.Checked)
            {
                chkBeimDruckenZusaetzlichPDF.Enabled = false;
            }
            else
            {
                chkBeimDruckenZusaetzlichPDF.Enabled = true;
            }
        }

        /// <summary>
        /// The button is disabled first, so a second click cannot start a second new visit while
        /// the question or the database work runs.
        /// </summary>
        private void cmdNaechsteErhebung_Click(object sender, EventArgs e)
        {
            cmdNaechsteErhebung.Enabled = false;
            NaechsteErhebungStarten();
        }

        /// <summary>
        /// Checks that a previous cattle visit exists for the farm and asks whether to create the
        /// next one. If so, it clones the visit now shown (TgdVisitenID) and opens it in a new
        /// process. The question's numbers come from the query here; NeueVisiteAnlegen computes the
        /// stored numbers again from the shown visit's own row.
        /// </summary>
        private void NaechsteErhebungStarten()
        {
            int rtrVisitenID = 0;
            int rtrJahr = 0;
            int rtrWievielte = 0;
            DateTime rtrDatum = new DateTime();

            // Ermitteln des Visitendatums

            string DbVerbindungsString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Form1.Global.TierarztDBName;
            // Rows come newest first, by year and number. The loop stops at the first row whose
            // date is less than three years old. If none qualifies, the values of the last, oldest
            // row remain. A null date keeps the date of the row before.
            string DbAnweisung = "SELECT ID, Jahr, Wievielte, Datum FROM TgdVisiten WHERE LFBIS = " + LFBIS + " AND Tierart = 'Rind' ORDER BY Jahr DESC, Wievielte DESC";
            using (OleDbConnection DbVerbindung = new OleDbConnection(DbVerbindungsString))
            {
                DbVerbindung.Open();
                using (OleDbCommand DbBefehl = new OleDbCommand(DbAnweisung, DbVerbindung))
                {
                    using (OleDbDataReader Tabelle = DbBefehl.ExecuteReader())
                    {
                        while (Tabelle.Read())
                        {
                            if (Tabelle.IsDBNull(0))
                            {
                                rtrVisitenID = 0;
                            }
                            else
                            {
                                rtrVisitenID = Tabelle.GetInt32(0);
                            };

                            if (Tabelle.IsDBNull(1))
                            {
                                rtrJahr = 0;
                            }
                            else
                            {
                                rtrJahr = Tabelle.GetInt32(1);
                            };

                            if (Tabelle.IsDBNull(2))
                            {
                                rtrWievielte = 0;
                            }
                            else
                            {
                                rtrWievielte = Tabelle.GetInt32(2);
                            };

                            if (!Tabelle.IsDBNull(3))
                            {
                                rtrDatum = Tabelle.GetDateTime(3);
                            };
                            DateTime DatumAktuell = DateTime.Now;
                            DatumAktuell = DatumAktuell.AddYears(-3);

                            if (rtrDatum > DatumAktuell)
                            {
                                break;
                            };
                        }
                    }
                }
            }


            // rtrVisitenID stays 0 only when no row was read or the last row read had a null ID.
            if (rtrVisitenID == 0)
            {
                MessageBox.Show("Die vorherige TGD-Visite konnte nicht ermittelt werden!", "Nicht  möglich", MessageBoxButtons.OK);
                return;
            }
            else
            {               
                // Jahr und Visitennummer für die neue Visite errechenen

                    DateTime datAktuell = DateTime.Now;

                    int iJahr = rtrJahr;
                    int iWievielte;
                    // If the found visit is from the current year, the next number follows it:
                    // year current, number 2 gives number 3. Otherwise numbering restarts at 1 in
                    // the current year.
                    if (datAktuell.Year == rtrJahr)
                    {
                        iJahr = rtrJahr;
                        iWievielte = rtrWievielte + 1;
                    }
                    else
                    {
                        iJahr = datAktuell.Year;
                        iWievielte = 1;
                    }

                    string strFrage = "Soll jetzt die neue Visite Nr. " + iWievielte + " im Jahr " + iJahr + " mit den Daten der angezeigten Visite vom " + txtDatumDerErhebung.Text +" angelegt werden?";

                    // The default button is No, so pressing Enter does not create a visit.
                    DialogResult reply = MessageBox.Show(strFrage, "Neue Visite anlegen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (reply == DialogResult.No)
                    {
                        return;
                    }

                    // Visite in der Datenbank anlegen

                    int iNeueVisitenID = NeueVisiteAnlegen(TgdVisitenID);

                    // Visite im neuen Fenster öffnen

                    NeueVisteOeffnen(iNeueVisitenID);
            }




        }
        /// <summary>
        /// Copies a template visit into a new cattle visit dated today and returns the new ID, or 0
        /// when the template is missing or the insert fails. It clears the PDF name and server flag
        /// and advances the year and number like NaechsteErhebungStarten. It marks the server flag
        /// through AufServerKopiertKennzeichnen on the open connection and looks the new ID up by
        /// farm, year and number. Finally, VisitenDetailsKopieren copies the template's details.
        /// </summary>
        private int NeueVisiteAnlegen(int VorlageVisiteID)
        {
            int iVisitenID = 0;
            int iLFBIS = 0;
            int iJahr = 0;
            int iWievielte = 0;
            DateTime datDatum = new DateTime();
            int iTierarztID = 0;
            int iKaelber = 0;
            int iKalbinnen = 0;
            int iKuehe = 0;
            int iMutterkuehe = 0;
            int iMasttiere = 0;
            bool boolAufServerKopiert = false;
            bool boolVorlageGefunden = false;
            string strTierart = "";
            string strAbgangsursachen = "";
            string strAnmerkungen = "";
            string strPDFDateiname = "";

            // Vorlage-Visite-Daten ermitteln

            string DbVerbindungsString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Form1.Global.TierarztDBName;
            string DbAnweisung = "SELECT LFBIS, Tierart, Jahr, Wievielte, Datum, TierarztID, Kaelber, Kalbinnen, Kuehe, Mutterkuehe, Masttiere, AufServerKopiert, Abgangsursachen, Anmerkungen, PDFDateiname FROM TgdVisiten WHERE ID = " + VorlageVisiteID;
            using (OleDbConnection DbVerbindung = new OleDbConnection(DbVerbindungsString))
            {
                DbVerbindung.Open();
                using (OleDbCommand DbBefehl = new OleDbCommand(DbAnweisung, DbVerbindung))
                {
                    using (OleDbDataReader Tabelle = DbBefehl.ExecuteReader())
                    {
                        // With more than one matching row the last one wins; boolVorlageGefunden
                        // shows whether any row was read.
                        while (Tabelle.Read())
                        {
                            boolVorlageGefunden = true;
                            iLFBIS = HoleFeldInhalt.FeldLesenInt32(Tabelle, 0);
                            strTierart = HoleFeldInhalt.FeldLesenString(Tabelle, 1, "");
                            iJahr = HoleFeldInhalt.FeldLesenInt32(Tabelle, 2);
                            iWievielte = HoleFeldInhalt.FeldLesenInt32(Tabelle, 3);
                            datDatum = HoleFeldInhalt.FeldLesenDateTime(Tabelle, 4);
                            iTierarztID = HoleFeldInhalt.FeldLesenInt32(Tabelle, 5);
                            iKaelber = HoleFeldInhalt.FeldLesenInt32(Tabelle, 6);
                            iKalbinnen = HoleFeldInhalt.FeldLesenInt32(Tabelle, 7);
                            iKuehe = HoleFeldInhalt.FeldLesenInt32(Tabelle, 8);
                            iMutterkuehe = HoleFeldInhalt.FeldLesenInt32(Tabelle, 9);
                            iMasttiere = HoleFeldInhalt.FeldLesenInt32(Tabelle, 10);
                            boolAufServerKopiert = HoleFeldInhalt.FeldLesenBoolean(Tabelle, 11);

                            strAbgangsursachen = HoleFeldInhalt.FeldLesenString(Tabelle, 12, "");
                            strAnmerkungen = HoleFeldInhalt.FeldLesenString(Tabelle, 13, "");
                            strPDFDateiname = HoleFeldInhalt.FeldLesenString(Tabelle, 14, "");
                        }
                    }
                }

                if (!boolVorlageGefunden)
                {
                    DbVerbindung.Close();
                    return 0;
                }

                // Neue Visite anlegen

                DateTime datAktuell = DateTime.Today;

                if (iJahr == datAktuell.Year)
                {
                    iWievielte++;
                }
                else
                {
                    iJahr = datAktuell.Year;
                    iWievielte = 1;
                }

                // The new visit starts with no PDF and not copied to the server, whatever the
                // template held.
                strPDFDateiname = "";
                boolAufServerKopiert = false;

                try
                {
                    OleDbCommand DbBefehlInsert = new OleDbCommand();
                    // Tierart is always written as 'Rind', not the template's value. The boolean
                    // is written as its text False. The three long texts go in as parameters.
                    string strInsert = "INSERT INTO TgdVisiten (LFBIS, Tierart, Jahr, Wievielte, Datum, TierarztID, Kaelber, Kalbinnen, Kuehe, Mutterkuehe, Masttiere, AufServerKopiert, Abgangsursachen, Anmerkungen, PDFDateiname) VALUES"
                        + " (" + iLFBIS + ", 'Rind', " + iJahr + ", " + iWievielte + ", " + HoleSQLDatum.SQLDatum(datAktuell) + ", " + iTierarztID + ", " + iKaelber + ", " + iKalbinnen + ", " + iKuehe
                        + ", " + iMutterkuehe + ", " + iMasttiere + ", " + boolAufServerKopiert + ", ?, ?, ?)";

                    // The statement is logged before it runs, so a failed insert still leaves its
                    // SQL in the log.
                    bool ProtOK = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, strInsert, 0);

                    DbBefehlInsert = new OleDbCommand(strInsert, DbVerbindung);
                    // OleDb binds parameters by position, so these three must be added in the same
                    // order as the ? marks.
                    DbBefehlInsert.Parameters.Add("@Abgangsursachen", OleDbType.LongVarWChar).Value = strAbgangsursachen;
                    DbBefehlInsert.Parameters.Add("@Anmerkungen", OleDbType.LongVarWChar).Value = strAnmerkungen;
                    DbBefehlInsert.Parameters.Add("@PDFDateiname", OleDbType.LongVarWChar).Value = strPDFDateiname;
                    DbBefehlInsert.ExecuteNonQuery();
                }
                catch
                {
                    string MeldungText = "Die neue Visite konnte nicht angelegt werden!";

                    bool ProtOK = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, MeldungText, 0);

                    MessageBox.Show(MeldungText, "Fehler");
                    DbVerbindung.Close();
                    return 0;
                }

                AufServerKopiertKennzeichnen(DbVerbindung);

                DbVerbindung.Close();

                // The ID is found by farm, year and number after the connection is closed; if two
                // visits share them, the last row read wins.
                iVisitenID = VisiteStammdatenIDholen(iLFBIS, iJahr, iWievielte);

                VisitenDetailsKopieren(VorlageVisiteID, iVisitenID);


                return iVisitenID;
            };
        }

        /// <summary>
        /// Starts a new instance of the program from the working folder with the arguments "0 0
        /// &lt;ID&gt;" to open the given visit; this form stays open.
        /// </summary>
        private void NeueVisteOeffnen(int VisitenID)
        {
            String strPfad = "BetriebserhebungsprotokollRinder.exe";
            String strArgument = "0 0 " + VisitenID;

            System.Diagnostics.Process.Start(strPfad, strArgument);
        }

        /// <summary>
        /// Returns the ID of the cattle visit with this farm, year and number, the last one read if
        /// several match, or 0 if none does.
        /// </summary>
        private int VisiteStammdatenIDholen(int LFBIS, int Jahr, int Wievielte)
        {
            int iVisitenID = 0;

            string strSQL = "SELECT ID FROM TgdVisiten WHERE LFBIS = " + LFBIS + " AND Tierart = 'Rind' AND Jahr = " + Jahr + " AND Wievielte = " + Wievielte;

            // Datenbankverbindung aufmachen

            string DbVerbindungsString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Form1.Global.TierarztDBName;
            using (OleDbConnection DbVerbindung = new OleDbConnection(DbVerbindungsString))
            {
                DbVerbindung.Open();
                using (OleDbCommand DbBefehl = new OleDbCommand(strSQL, DbVerbindung))
                {
                    using (OleDbDataReader Tabelle = DbBefehl.ExecuteReader())
                    {
                        while (Tabelle.Read())
                        {
                            iVisitenID = HoleFeldInhalt.FeldLesenInt32(Tabelle, 0);
                        }
                    }
                }
            }
            return iVisitenID;
        }
        /// <summary>
        /// Looks up the farm number for the person in the contact database and shows that farm's
        /// cattle visits in the list, newest first. Returns the number of rows listed. It returns 0
        /// when the person has no farm number, after showing an error and ending the application.
        /// It also returns 0 when a visit is already loaded. When no visits exist, it shows the
        /// farm data with ID 0.
        /// </summary>
        public short VisitenListeZeigen(int PersonenID)
        {
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "VisitenListeZeigen erreicht. PersonenID: " + PersonenID, 0);

            // Variablen deklarieren

            string strBetriebsnummer = "";
            string strKundenName = "";

            // Betriebsnummer und Kundenname anhand der PersonenID ermitteln

            string DbVerbindungsString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Form1.Global.KontaktDBName;
            string DbAnweisung = "SELECT Betriebsnummer, Namen FROM Namensliste WHERE ID = " + PersonenID;
            using (OleDbConnection DbVerbindung = new OleDbConnection(DbVerbindungsString))
            {
                DbVerbindung.Open();
                using (OleDbCommand DbBefehl = new OleDbCommand(DbAnweisung, DbVerbindung))
                {
                    using (OleDbDataReader Tabelle = DbBefehl.ExecuteReader())
                    {
                        while (Tabelle.Read())
                        {
                            strBetriebsnummer = HoleFeldInhalt.FeldLesenString(Tabelle, 0, "");
                            strKundenName = HoleFeldInhalt.FeldLesenString(Tabelle, 1, "");
                        }
                    }
                }
                DbVerbindung.Close();
            }

            // An unknown ID and an empty Betriebsnummer field both leave the string empty and are
            // handled alike.
            if (strBetriebsnummer == "")
            {
                MeldungAusgeben(Color.DarkRed, "KundenID existiert nicht, oder hat keine Betriebsnummer!");
                AnwendungBeenden();
                return 0;
            };

            // Prüfen ob für diese Betriebsnummer Visiten vorhanden sind

            short knVisitenAnzahl = 0;
            knVisitenAnzahl = VisitenZaehlen(strBetriebsnummer);


            if (knVisitenAnzahl == 0)
            {
                BetriebsdatenZeigen(0);
            };


            // Falls voher schon eine Visite geöffnet war, ist LFBIS ausgefüllt Also zurück:

            if(lblLFBIS.Text.Length > 0)
            {
                return 0;
            }

            // Jetzt die Tabelle mit Visiten anzeigen

            lvwListe.Width = (int)((base.ClientSize.Width) * 0.9);
            lvwListe.Left = (int)((base.Width - lvwListe.Width) / 2);
            lvwListe.Top = (int)((base.Height - lvwListe.Height) / 3);
            lvwListe.View = View.Details;
            lvwListe.BackColor = Color.Yellow;
            lvwListe.FullRowSelect = true;

            // ListView.Clear removes columns as well as items, so the column check below always
            // finds none and the columns are added again on each call.
            lvwListe.Clear();
            lvwListe.FullRowSelect = true;
            if (lvwListe.Columns.Count < 2)
            {
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "ID", 0, HorizontalAlignment.Right);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Jahr", 15, HorizontalAlignment.Right);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Wievielte", 15, HorizontalAlignment.Right);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Datum", 30, HorizontalAlignment.Right);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Status", 40, HorizontalAlignment.Left);
            }


            short iVisitenAnzahl = 0;

            String DbVerbindungsString2 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Form1.Global.TierarztDBName;
            // This list is limited to cattle, like the queries by LFBIS above. The farm
            // number string is passed as an Integer parameter.
            string DbAnweisung2 = "SELECT ID, Jahr, Wievielte, Datum, Abgeschlossen FROM TgdVisiten WHERE LFBIS = ? AND Tierart = 'Rind' ORDER BY Datum DESC";
            using (OleDbConnection DbVerbindung = new OleDbConnection(DbVerbindungsString2))
            {
                DbVerbindung.Open();
                using (OleDbCommand DbBefehl = new OleDbCommand(DbAnweisung2, DbVerbindung))
                {
                    DbBefehl.Parameters.Add("@LFBIS", OleDbType.Integer).Value = strBetriebsnummer;
                    using (OleDbDataReader Tabelle = DbBefehl.ExecuteReader())
                    {
                        while (Tabelle.Read())
                        {
                            int llID = HoleFeldInhalt.FeldLesenInt32(Tabelle, 0);
                            int llJahr = HoleFeldInhalt.FeldLesenInt32(Tabelle, 1);
                            int llWievielte = HoleFeldInhalt.FeldLesenInt32(Tabelle, 2);
                            DateTime dat = HoleFeldInhalt.FeldLesenDateTime(Tabelle, 3);
                            DateTime datAbgeschlossen = HoleFeldInhalt.FeldLesenDateTime(Tabelle, 4);

                            // Only visits dated after this fixed date are listed and counted. A
                            // close date after it shows the visit as locked with its timestamp;
                            // otherwise the visit shows as "offen".
                            DateTime datM = new DateTime(1998, 9, 1);


                            if (dat > datM)
                            {
                                iVisitenAnzahl++;

                                ListViewItem itm = new ListViewItem(llID.ToString());
                                itm.SubItems.Add(llJahr.ToString());
                                itm.SubItems.Add(llWievielte.ToString());
                                itm.SubItems.Add(dat.ToString("dd.MM.yyyy"));

                                if (datAbgeschlossen > datM)
                                {
                                    itm.SubItems.Add("Gesperrt: " + datAbgeschlossen.ToString("dd.MM.yyyy HH:mm"));
                                }
                                else
                                {
                                    itm.SubItems.Add("offen");
                                };

                                lvwListe.Items.Add(itm);
                            }
                        }
                    }
                }
                DbVerbindung.Close();

                if (iVisitenAnzahl > 0)
                {
                    // The first row is the newest because of the date order. It is preselected,
                    // and the tab control and panel are hidden so that only the list is shown.
                    lvwListe.Items[0].Selected = true;

                    tabControl1.Visible = false;
                    panel1.Visible = false;
                    lvwListe.Visible = true;
                    lvwListe.Focus();
                };
                return iVisitenAnzahl;
            };



        }

        /// <summary>
        /// The list is disabled before ListeAuswerten runs, so a further double-click cannot start
        /// a second evaluation.
        /// </summary>
        private void lvwListe_DoubleClick(object sender, EventArgs e)
        {
            lvwListe.Enabled = false;
            ListeAuswerten();
        }
    }
}
