/*
 * Maintains an inventory list shown in dataGridView1: it prints the list page by page, saves edits
 * of the expiry date (column 5) and counted stock (column 10) to the databases, colours cells by
 * their state, exports the grid as CSV and handles the row actions of the context menu. Printing
 * is driven by repeated PrintPage calls that share the form fields DruckenSeiteGedruckt and
 * DruckenZeileGedruckt, so one page can continue where the previous one stopped. Cell edits
 * compare AktuelleZelle.Vorher, the value before editing, with AktuelleZelle.Nachher, which
 * CellEndEdit sets, and write only when they differ. The context-menu handlers all act on the row
 * in LetzteMausPosition.Zeile, and their hover handlers select that row beforehand. Both the print
 * routine and KopfzeileDrucken place columns at the same millimetre x positions (20, 50, 130, 150,
 * 180, 200, 230, 245, 260, 277).
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;

using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;

using System.Windows.Forms;

using AldaDor;
using ValroroDatum;
using LanteVex;
using DalvoVan;
using DaltaLix;
using SyleBex;
using ElteVio;

// Namenskonvertionen:
// Lokale Variablen fangen mit einem kleinen Buchstaben an.
// Formularvariablen fangen mit einem groen Buchstaben an.
// 
// Allgemeine Namenskonvertionen für Variablen:
// bln für boolean
// int für Integer
// str für string
// lng für Long
// obj für alle anderen Objekte

namespace Inventur
{
    public partial class Form1 : Form
    {
        #region Druckeroutine

        /// <summary>
        /// Runs once per printed page. It builds the extra header text, draws the base form and the
        /// column headings, then prints grid rows starting at DruckenZeileGedruckt until the
        /// vertical position passes the bottom line minus 7 mm. At that point it saves the next row
        /// index, sets HasMorePages and returns, so the next call continues from that row. All
        /// positions are in millimetres after PageUnit is switched.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The page counter carries over between calls within one print job and is passed to
            // Grundformular as the page number. The first page is numbered 1 only if the counter
            // is 0 when the job starts.
            DruckenSeiteGedruckt += 1;
            // Empty text means no extra header line content; it is extended below by the time and
            // then the filter.
            string strZusatzText = "";
            string strNeueZulassung = "";
            string strAlteZulassung = "";
            // Because the group key starts empty on every page, the first row of each page always
            // counts as a new group. Zulassung, the column 2 text and the unit are therefore
            // repeated at the top of a new page.
            string strAlteZulassungNeu = "";
            // These locals hold what is printed in the first three columns of the current row;
            // they are blanked for repeated group rows.
            string strAlteBezeichnung = "";
            // ----------------------------------------------------------------------------------
            // Sachen schreiben, die nur bei Bildschirmdruck hinzukommen
            // ----------------------------------------------------------------------------------
            if (Modus == "Monat")
            {
                // In "Monat" mode the header carries a fixed note and no time, even when a time is
                // entered.
                strZusatzText = "10 zufällig ausgewählte Medikamente";
            }
            else
            {
                // The time is only shown when its text box is enabled.
                if (txtZeitpunkt.Enabled)
                {
                    // The trimmed text of the time box is used here.
                    strZusatzText = "Zeitpunkt: " + txtZeitpunkt.Text.Trim();
                }
            }

            // The filter is added after any earlier text with a comma. For example, time T and
            // filter "abc" give "Zeitpunkt: T, Filter: abc". Only an empty result after trimming
            // counts as no filter, but the untrimmed text is what gets printed.
            if (txtSuchen.Text.Trim() != "")
            {
                if (strZusatzText == "")
                {
                    // No time or mode text was set, so the filter text starts the line without a
                    // leading comma.
                    strZusatzText = "Filter: " + txtSuchen.Text;
                }
                else
                {
                    strZusatzText = strZusatzText + ", Filter: " + txtSuchen.Text;
                }
            }

            // ----------------------------------------------------------------------------------

            PapierSeiteTyp PapierSeite = DruckeGrundFormular.Grundformular(printDocument1, e, Global.ProgrammBezeichnung, true, DruckenSeiteGedruckt, "Inventur", strZusatzText, 1, false, false, false, false, false);
            // ' Neue Koordinaten einstellen: alle Koordinatenangaben erfolgen nun in mm
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            // -------------------------------------------------------------------------------------------
            int intSpalten = dataGridView1.ColumnCount;
            // The row count is the loop bound; rows are read straight from the grid cells, so the
            // printout follows the current sorting and any rows inserted or removed in the grid.
            int intZeilen = dataGridView1.RowCount;

            // Headings go at y = 25 mm on every page, above the first data row.
            KopfzeileDrucken(printDocument1, e);

            // Data rows start at 27 + 3 = 30 mm, leaving room below the headings printed at 25 mm.
            double dblHoehe = 27;
            string strAlteMeldung = "";
            string strAlteEinheit = "";
            dblHoehe += 3;
            // Starts at the row saved by the previous page; on the first page this must be 0.
            for (int Zeilenzaehler = DruckenZeileGedruckt; Zeilenzaehler < intZeilen; Zeilenzaehler++)
            {
                // The group key joins column 1 (Zulassung) with column 2, so rows that share both
                // values print those columns only once.
                strNeueZulassung = dataGridView1[1, Zeilenzaehler].Value.ToString();
                string strAlteZulassungsMengeEinheit = strNeueZulassung + dataGridView1[2, Zeilenzaehler].Value.ToString();
                // On a new key, 1 mm of extra space is added before the row and the texts of
                // columns 1 to 3 are kept for printing. On a repeated key they are emptied, so the
                // row shows only its own batch data.
                if (strAlteZulassungNeu != strAlteZulassungsMengeEinheit)
                {
                    dblHoehe += 1;
                    strAlteMeldung = strNeueZulassung;
                    strAlteZulassungNeu = strAlteZulassungsMengeEinheit;
                    strAlteZulassung = strNeueZulassung;
                    strAlteBezeichnung = dataGridView1[2, Zeilenzaehler].Value.ToString();
                    // Column 3 holds the unit, which the heading prints as "Einheit".
                    strAlteEinheit = dataGridView1[3, Zeilenzaehler].Value.ToString();
                }
                else
                {
                    // Empty strings are still passed to TextDrucken, so these cells print blank
                    // while the other columns of the row are printed as usual.
                    strAlteZulassung = "";
                    strAlteBezeichnung = "";
                    strAlteEinheit = "";
                }
                // ----------------------------------------------------------------------------------
                // Die einzelnen Zellen drucken
                // ----------------------------------------------------------------------------------

                // Beginn erste Zelle
                double dblXPositionInMillimeter = 20;
                // The row height starts at 3 mm. Each cell raises it to that cell's returned
                // height, so the tallest cell decides how far the next row moves down.
                double dblZeilenHoehe = 3;
                double dblZeilenHoeheZelle = 0;
                // The last argument equals the gap to the next column here (20 to 50 is 30); the
                // same pattern holds for columns 2 and 3 (50 to 130 is 80, 130 to 150 is 20).
                dblZeilenHoeheZelle = DruckeText.TextDrucken(printDocument1, e, dblXPositionInMillimeter, dblHoehe, strAlteZulassung, 0, 8, false, false, 30);
                if (dblZeilenHoeheZelle > dblZeilenHoehe)
                {
                    dblZeilenHoehe = dblZeilenHoeheZelle;
                }
                // Ende erste Zelle
                // ----------------------------------------

                // ----------------------------------------

                // Beginn zweite Zelle
                dblXPositionInMillimeter = 50;
                dblZeilenHoeheZelle = DruckeText.TextDrucken(printDocument1, e, dblXPositionInMillimeter, dblHoehe, strAlteBezeichnung, 0, 8, false, false, 80);
                if (dblZeilenHoeheZelle > dblZeilenHoehe)
                {
                    dblZeilenHoehe = dblZeilenHoeheZelle;
                }
                // Ende zweite Zelle
                // ----------------------------------------

                // ----------------------------------------

                // Beginn dritte Zelle
                dblXPositionInMillimeter = 130;
                dblZeilenHoeheZelle = DruckeText.TextDrucken(printDocument1, e, dblXPositionInMillimeter, dblHoehe, strAlteEinheit, 0, 8, false, false, 20);
                if (dblZeilenHoeheZelle > dblZeilenHoehe)
                {
                    dblZeilenHoehe = dblZeilenHoeheZelle;
                }
                // Ende dritte Zelle
                // ----------------------------------------
                // ----------------------------------------

                // ----------------------------------------

                // Beginn vierte Zelle
                dblXPositionInMillimeter = 150;
                // Column 4 is always printed for every row, unlike columns 1 to 3, which are
                // blanked for repeated groups.
                dblZeilenHoeheZelle = DruckeText.TextDrucken(printDocument1, e, dblXPositionInMillimeter, dblHoehe, dataGridView1[4, Zeilenzaehler].Value.ToString(), 0, 8, false, false, 50);
                if (dblZeilenHoeheZelle > dblZeilenHoehe)
                {
                    dblZeilenHoehe = dblZeilenHoeheZelle;
                }
                // Ende vierte Zelle
                // ----------------------------------------
                // ----------------------------------------

                // Beginn fnfte Zelle
                dblXPositionInMillimeter = 180;
                dblZeilenHoeheZelle = DruckeText.TextDrucken(printDocument1, e, dblXPositionInMillimeter, dblHoehe, dataGridView1[5, Zeilenzaehler].Value.ToString(), 0, 8, false, false, 20);
                if (dblZeilenHoeheZelle > dblZeilenHoehe)
                {
                    dblZeilenHoehe = dblZeilenHoeheZelle;
                }
                // Ende fnfte Zelle
                // ----------------------------------------
                // ----------------------------------------

                // Beginn sechste Zelle
                dblXPositionInMillimeter = 200;
                dblZeilenHoeheZelle = DruckeText.TextDrucken(printDocument1, e, dblXPositionInMillimeter, dblHoehe, dataGridView1[6, Zeilenzaehler].Value.ToString(), 0, 8, false, false, 20);
                if (dblZeilenHoeheZelle > dblZeilenHoehe)
                {
                    dblZeilenHoehe = dblZeilenHoeheZelle;
                }
                // Ende sechste Zelle
                // ----------------------------------------
                // ----------------------------------------

                // ----------------------------------------

                // Beginn siebte Zelle
                dblXPositionInMillimeter = 230;
                // Columns 7 to 10 pass 1 as the fifth argument, like their headings in
                // KopfzeileDrucken, while the text columns pass 0.
                dblZeilenHoeheZelle = DruckeText.TextDrucken(printDocument1, e, dblXPositionInMillimeter, dblHoehe, dataGridView1[7, Zeilenzaehler].Value.ToString(), 1, 8, false, false, 20);
                if (dblZeilenHoeheZelle > dblZeilenHoehe)
                {
                    dblZeilenHoehe = dblZeilenHoeheZelle;
                }
                // Ende siebte Zelle
                // ----------------------------------------

                // ----------------------------------------

                // Beginn achte Zelle
                dblXPositionInMillimeter = 245;
                dblZeilenHoeheZelle = DruckeText.TextDrucken(printDocument1, e, dblXPositionInMillimeter, dblHoehe, dataGridView1[8, Zeilenzaehler].Value.ToString(), 1, 8, false, false, 20);
                if (dblZeilenHoeheZelle > dblZeilenHoehe)
                {
                    dblZeilenHoehe = dblZeilenHoeheZelle;
                }
                // Ende achte Zelle
                // ----------------------------------------

                // ----------------------------------------
                // Beginn neunte Zelle
                dblXPositionInMillimeter = 260;
                dblZeilenHoeheZelle = DruckeText.TextDrucken(printDocument1, e, dblXPositionInMillimeter, dblHoehe, dataGridView1[9, Zeilenzaehler].Value.ToString(), 1, 8, false, false, 20);
                if (dblZeilenHoeheZelle > dblZeilenHoehe)
                {
                    dblZeilenHoehe = dblZeilenHoeheZelle;
                }
                // Ende neunte Zelle
                // ----------------------------------------
                // ----------------------------------------
                // Beginn zehnte Zelle
                dblXPositionInMillimeter = 277;
                dblZeilenHoeheZelle = DruckeText.TextDrucken(printDocument1, e, dblXPositionInMillimeter, dblHoehe, dataGridView1[10, Zeilenzaehler].Value.ToString(), 1, 8, false, false, 20);
                if (dblZeilenHoeheZelle > dblZeilenHoehe)
                {
                    dblZeilenHoehe = dblZeilenHoeheZelle;
                }
                // Ende zehnte Zelle
                // ----------------------------------------
                dblHoehe = dblHoehe + dblZeilenHoehe;
                // Records the row just printed. It only becomes the resume point after the
                // page-full check below adds 1.
                DruckenZeileGedruckt = (short)Zeilenzaehler;
                // Once the position passes 7 mm above the bottom line reported by Grundformular,
                // the page is full. For example, if row 12 pushes the height past that limit, row
                // 12 is already on this page and the next page starts at row 13.
                if (dblHoehe > (PapierSeite.intDruckerStrichUnten - 7))
                {
                    DruckenZeileGedruckt += 1;
                    e.HasMorePages = true;
                    return;
                }
            }

            // The loop finished every remaining row, so the job ends on this page.
            e.HasMorePages = false;
            // Damit wird keine Leerseite am Schluss gedruckt
            DruckenEndeIstErreicht = true;
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Saves one edited cell. Column 5 takes an expiry date; column 10 takes a counted stock
        /// value, which is written as inventory (with optional shrinkage) and then shown in the
        /// row. Edits in any other column, and unchanged values, write nothing. Rejected inputs put
        /// AktuelleZelle.Vorher back into the cell.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Abbrechen, wenn die Liste noch gefllt wird
            if (progressBar1.Visible == true)
            {
                // Edits made while the list is still being filled are not saved, and the value
                // typed stays in the cell.
                GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Die Liste wird gerade gefüllt! Bitte warten!", -1);
                return;
            }

            // The booking time defaults to now; a turquoise background on the time box marks an
            // entered time, which is then parsed and used instead.
            DateTime dteZeitpunkt = DateTime.Now;
            if (txtZeitpunkt.BackColor == Color.Turquoise)
            {
                dteZeitpunkt = WandleDatumUndZeitInDateTime.DatumUndZeitEingabeInDateTime(txtZeitpunkt.Text);
            }

            // InventurSchreiben returning true leads to the row update below, so true is treated
            // as a successful write despite the name.
            var boolFehler = false;
            var boolFehlerSchwund = false;

            // The current cell is the one that just ended editing; its row and column decide what
            // is saved.
            int intSpalte = dataGridView1.CurrentCell.ColumnIndex;
            int intZeile = dataGridView1.CurrentCell.RowIndex;
            // The value is cast to string, so the grid cell must hold text.
            AktuelleZelle.Nachher = (string)dataGridView1[intSpalte, intZeile].Value;
            // Only a real change is saved; re-entering the same text ends here without a database
            // call.
            if (AktuelleZelle.Nachher != AktuelleZelle.Vorher)
            {
                // Column 4 is passed on as the product id, and column 0 is parsed to the long
                // storage id used by all writes below.
                string strProduktID = (string)dataGridView1[4, intZeile].Value;
                string strLagerID = (string)dataGridView1[0, intZeile].Value;
                var lngLagerID = MacheTextInLong.TextInLong(strLagerID);

                // Spalte 0 ist die ID des Lagerartikels
                // Spalte 1 ist die Zulassung
                string strGTIN = (string)dataGridView1[1, intZeile].Value;
                // Spalte 2 ist die Meldemenge
                string strMeldemenge = (string)dataGridView1[2, intZeile].Value;
                // Spalte 3 ist die Meldeeinheit
                string strBegruendung = "";
                // Column 5 is the expiry date of the batch.
                if (intSpalte == 5)
                {
                    // Hier ist das Ablaufdatum, Spalte 4 ist die ProduktID
                    if (AktuelleZelle.Nachher == "")
                    {
                        // Wert löschen ist unzulässig
                        dataGridView1[intSpalte, intZeile].Value = AktuelleZelle.Vorher;
                        // Clearing the date is rejected by restoring the previous value.
                        return;
                    }

                    string strDatum = AktuelleZelle.Nachher.Trim();
                    // Inputs shorter than 6 characters are rejected at the else branch below; for
                    // example, "1.1.2" (5 characters) restores the old date.
                    if (strDatum.Length >= 6)
                    {
                        DateTime dteAblaufDatum = DateTime.Now;
                        // The day-month-year text is converted to a DateTime for the year check
                        // and the database write.
                        DateTime dteAblaufDatumNeu = WandleTextInDatum.TagMonatJahrInDateTime(strDatum);

                        // Only the year is compared, so a date in an earlier month of the current
                        // year passes, while any date in a previous year is rejected.
                        if (dteAblaufDatumNeu.Year < dteAblaufDatum.Year)
                        {
                            // Eingabe eines Ablaufdatums in der Vergangenheit ist unzulässig
                            dataGridView1[intSpalte, intZeile].Value = AktuelleZelle.Vorher;
                            return;
                        }

                        // strBegruendung is still empty at this point, so the expiry date is saved
                        // without a reason text.
                        var boolAktualisiert = SchreibeAblaufDatum.AblaufDatumSchreiben(Global.ProgrammKuerzel, Global.UmsatzDBName, lngLagerID, strProduktID, dteAblaufDatumNeu, strBegruendung);
                        if (boolAktualisiert == true)
                        {
                            // The grid shows the saved date in the short dd.MM.yy form, whatever
                            // format was typed, and the cell is then recoloured for its new date.
                            dataGridView1[intSpalte, intZeile].Value = dteAblaufDatumNeu.ToString("dd.MM.yy");
                            AblaufDatumFaerben(intSpalte, intZeile);
                        }
                        else
                        {
                            // When the write fails, the message stays for the given time and the
                            // old date is restored.
                            GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Das Ablaufdatum konnte nicht gespeichert werden! Wahrscheinlich fehlt der Einkauf.", 3);
                            dataGridView1[intSpalte, intZeile].Value = AktuelleZelle.Vorher;
                        }
                    }
                    else
                    {
                        dataGridView1[intSpalte, intZeile].Value = AktuelleZelle.Vorher;
                        return;
                    }
                }
                else if (intSpalte == 10)
                {
                    // While the empty-batch panel is shown, ending an edit in column 10 completes
                    // that entry instead of saving inventory.
                    if (panLeereCharge.Visible == true)
                    {
                        // Hier fertigt man die vorherigen falschen Leercharge-Einträge ab
                        EinfacheEingabeNeueChargeAbschliessen();
                        return;
                    }

                    // The unit only goes into the question text of the reason dialog.
                    string strEinheit = (string)dataGridView1[3, intZeile].Value;
                    string strMeldemenge3 = (string)dataGridView1[11, intZeile].Value;
                    decimal decMeldemenge = WandleTextInDecimal.TextInLong(strMeldemenge3);

                    // Wird in der Liste die Begründung erfasst?
                    if (chkBegruendungErfassen.Checked && panLeereCharge.Visible == false)
                    {
                        // Ja, daher Dialog mit Textbox aufrufen
                        if (AktuelleZelle.Vorher != AktuelleZelle.Nachher)
                        {
                            // Inventurkorrekturen
                            strBegruendung = strBegruendung + "Den Bestand dieser Charge " + strProduktID + " von " + AktuelleZelle.Vorher + " " + strEinheit + " auf " + AktuelleZelle.Nachher + " " + strEinheit + " ändern?";
                        }

                        // Dialogbox Abfrage mit Textfeld aufrufen                        
                        Form2 dlgBegruendung = new Form2();
                        // The dialog gets its question through FrageText and is shown modally, so
                        // this handler waits until it closes.
                        dlgBegruendung.Visible = false;
                        dlgBegruendung.FrageText = strBegruendung;

                        // OK saves with the typed reason, and Cancel restores the old value. Any
                        // other result leaves the typed value in the grid without saving it.
                        DialogResult blnEntscheidungInventur = dlgBegruendung.ShowDialog();


                        // Wurde in der Maske auf OK geklickt?
                        if (blnEntscheidungInventur == DialogResult.OK)
                        {
                            // Ja, daher aktualisieren
                            string strBegruendungNeu = dlgBegruendung.txtBegruendung.Text;
                            // The new count is parsed with the amount parser and saved as the
                            // inventory stock.
                            decimal decAktuell = WandleTextInDecimal.BetragtextInCurrency(AktuelleZelle.Nachher);

                            // This fixed date is passed as the expiry date argument of every
                            // inventory write from this handler.
                            DateTime dteAblaufdatum = new DateTime(2002, 1, 1);

                            if (AktuelleZelle.Vorher != AktuelleZelle.Nachher)
                            {
                                // Schwunderfassung in der Datenbank ablegen 
                                decimal decAlt = WandleTextInDecimal.BetragtextInCurrency(AktuelleZelle.Vorher);
                                decimal decNeu = WandleTextInDecimal.BetragtextInCurrency(AktuelleZelle.Nachher);
                                // The shrinkage is the old value minus the new value. A count of 3
                                // where 5 was shown records 2, and a count above the old value
                                // records a negative amount.
                                decimal decDifferenz = decAlt - decNeu;
                                // Shrinkage is written before the inventory itself, and its result
                                // does not affect what happens next.
                                boolFehlerSchwund = TrageSchwundEin.SchwundEintragen(Global.UmsatzDBName, Global.LagerDBName, lngLagerID, dteZeitpunkt, decDifferenz, strProduktID);
                            }

                            // Inventur mit Begründung in Datenbank schreiben
                            boolFehler = SchreibeInventur.InventurSchreiben(Global.LagerDBName, Global.ProgrammKuerzel, lngLagerID, dteZeitpunkt, decAktuell, strProduktID, dteAblaufdatum, "Lager", strBegruendungNeu, strGTIN, strMeldemenge);
                            // Only after a successful inventory write does the row show the new
                            // stock and date.
                            if (boolFehler == true)
                            {
                                // Zulässiger Wert nach der Inventur wird angezeigt
                                InventurInDerListeZeigen(intZeile, dteZeitpunkt);
                            }
                        }

                        // Wurde in der Maske auf Cancel geklickt?
                        if (blnEntscheidungInventur == DialogResult.Cancel)
                        {
                            // Eingabe zurücknehmen
                            dataGridView1[intSpalte, intZeile].Value = AktuelleZelle.Vorher;
                        }
                    }
                    else
                    {
                        // Kein Eintrag des Grundes gewünscht, daher einfach speichern
                        decimal decAktuell = WandleTextInDecimal.BetragtextInCurrency(AktuelleZelle.Nachher);

                        // The same fixed date as in the dialog branch is passed as the expiry
                        // date.
                        DateTime dteAblaufdatum = new DateTime(2002, 1, 1);

                        if (AktuelleZelle.Vorher != AktuelleZelle.Nachher)
                        {
                            decimal decAlt = WandleTextInDecimal.BetragtextInCurrency(AktuelleZelle.Vorher);
                            decimal decNeu = WandleTextInDecimal.BetragtextInCurrency(AktuelleZelle.Nachher);
                            // The difference is old minus new, as in the dialog branch.
                            decimal decDifferenz = decAlt - decNeu;
                            boolFehlerSchwund = TrageSchwundEin.SchwundEintragen(Global.UmsatzDBName, Global.LagerDBName, lngLagerID, dteZeitpunkt, decDifferenz, strProduktID);
                        }

                        // Speichern ohne Begründung in der Datenbank
                        boolFehler = SchreibeInventur.InventurSchreiben(Global.LagerDBName, Global.ProgrammKuerzel, lngLagerID, dteZeitpunkt, decAktuell, strProduktID, dteAblaufdatum, "Lager", "", strGTIN, strMeldemenge);
                        // Without a reason the inventory is saved with an empty reason text.
                        if (boolFehler == true)
                        {
                            InventurInDerListeZeigen(intZeile, dteZeitpunkt);
                        }
                    }
                }
            }

            // Runs after either column-10 branch has written successfully; for column 5 boolFehler
            // stays false, so this never fires there.
            if (boolFehler == true)
            {
                InventurInDerListeZeigen(intZeile, dteZeitpunkt);
            }
        }

        /// <summary>
        /// Marks a row as counted at Zeitpunkt. It colours the inventory, stock and inventory-date
        /// cells light green, empties the purchase and consumption cells, copies the counted value
        /// into the stock column and writes the date. The caller must pass a valid row index.
        /// </summary>
        public void InventurInDerListeZeigen(int Zeile, DateTime Zeitpunkt)
        {
            // Inventurdatum färben
            HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 10, Zeile, Color.LightGreen, true);

            // Bestand färben
            HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 7, Zeile, Color.LightGreen, true);

            // Datum der Inventur färben
            HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 6, Zeile, Color.LightGreen, true);

            // Columns 9 and 8 (headed "Verbrauch" and "Einkauf" in print) are emptied, so the row
            // shows only the new count.
            dataGridView1[9, Zeile].Value = "";
            dataGridView1[8, Zeile].Value = "";

            // Inventur in Bestand übernehmen, da die Inventur dokumentiert ist
            dataGridView1[7, Zeile].Value = dataGridView1[10, Zeile].Value;

            // Only the date part is shown, in dd.MM.yy form.
            dataGridView1[6, Zeile].Value = Zeitpunkt.ToString("dd.MM.yy");
        }
        #endregion

        #region Menüeinträge
        /// <summary>
        /// Writes the whole grid as a CSV file in the application folder and opens it. The file
        /// name comes from the search filter and the time text, so the same filter and time
        /// overwrite an earlier export.
        /// </summary>
        private void ganzeListeAlsCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty grid creates no file.
            if (dataGridView1.Rows.Count < 1)
            {
                GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Es sind keine Daten in der Liste!", 2);
                return;
            }
            // Dateiname festlegen
            string strPfad = HoleEigenenOrdner.OrdnerDerAnwendung() + @"\Inventur";
            // With a filter, the name becomes Inventur_ plus the filter, with spaces, dots and
            // commas turned into underscores. Without a filter, it is Inventur_ plus the time.
            if (txtSuchen.Text.Trim() != "")
            {
                // With the filter "Abc 1,2", the name part becomes "Abc_1_2".
                string Filter = txtSuchen.Text.Trim().Replace(" ", "_");
                Filter = Filter.Replace(".", "_");
                Filter = Filter.Replace(",", "_");
                strPfad = HoleEigenenOrdner.OrdnerDerAnwendung() + @"\Inventur_" + Filter;
            }
            // The time text is added in both cases. Spaces become underscores while dots and
            // colons are removed, so "a.b c:d" becomes "ab_cd".
            string strZeitpunkt = txtZeitpunkt.Text;
            strZeitpunkt = strZeitpunkt.Replace(" ", "_").Replace(".", "").Replace(":", "");
            strPfad = strPfad + "_" + strZeitpunkt;
            strPfad += ".csv";
            // Any earlier file of the same name is removed before the new text is written.
            LoescheDatei.DateiLoeschen(strPfad);

            // ----------------------------------------------------------------
            // Daten Datei schreiben
            // ----------------------------------------------------------------
            // Text zusammenbauen
            String strZusammengefasst = ErstelleCSVText.CSVTextErstellen(dataGridView1);
            // The CSV text is built from the grid as it stands, including manual row inserts and
            // deletions.
            SchreibeTextDatei.TextDateiSchreiben(strPfad, strZusammengefasst, false, false, "");
            // ----------------------------------------------------------------

            GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Orange, strPfad + " wurde erstellt und geöffnet.", -1);
            // The new file is opened right after writing.
            OeffneDatei.DateiAusfuehren(strPfad, "", "");
        }

        /// <summary>
        /// Any change to the search text clears the displayed cells, so old results are never shown
        /// next to a new filter.
        /// </summary>
        private void txtSuchen_TextChanged(object sender, EventArgs e)
        {
            LoescheAlleAnzeigen();
        }

        // wird aufgrund von Suche gebraucht
        private void LoescheAlleAnzeigen()
        {
            // The tax rate label belongs to the old result and is hidden together with the cell
            // contents.
            LoescheAlleZellen.AlleZellenLoeschen(dataGridView1);
            lblFalscherSteuersatz.Visible = false;
        }

        #endregion

        #region sonstige Routinen

        /// <summary>
        /// Enter, F2 and the down arrow in the search box each start the evaluation, just like
        /// clicking the button.
        /// </summary>
        private void txtSuchen_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Bei Enter Taste die Funktion so tun
            if (e.KeyCode == Keys.Enter)
            {
                cmdAuswerten.PerformClick();
            }
            // Bei F2 Taste die Funktion so tun
            if (e.KeyCode == Keys.F2)
            {
                cmdAuswerten.PerformClick();
            }
            // Bei DOWN ARROW Taste die Funktion so tun
            if (e.KeyCode == Keys.Down)
            {
                cmdAuswerten.PerformClick();
            }
        }

        // Für Listeninventur gebraucht
        private void KopfzeileDrucken(PrintDocument printDoc, PrintPageEventArgs e)
        {
            DateTime dteAktuellesDatum = DateTime.Now;
            double dblZeilenHoehe = 0;
            // diese Variable bernimmt bei jedem Aufruf einer Zellenbeschriftungsroutine die ausgerechnete Zeilenhhe
            double dblNeueZeilenHoehe = 0;
            // diese Variable bernimmt am Ende des Aufrufes die Zeilenhhe der breitesten Zelle

            // Hier wird die erste Zelle gedruckt
            double dblX = 20;
            // Each heading call returns its printed height, and the largest value is kept in
            // dblZeilenHoehe.
            dblNeueZeilenHoehe = DruckeText.TextDrucken(printDoc, e, dblX, 25, "Zulassung", 0, 7, false, true, 170);
            dblZeilenHoehe = dblNeueZeilenHoehe;
            // ---------------------------------------------------------------------------
            // Hier werden alle anderen berschriften gedruckt
            // ---------------------------------------------------------------------------
            dblX = 50;
 	        dblNeueZeilenHoehe = DruckeText.TextDrucken(printDoc, e, dblX, 25, "Bezeichnung", 0, 7, false, true, 170);
            if(dblNeueZeilenHoehe > dblZeilenHoehe){dblZeilenHoehe = dblNeueZeilenHoehe;}


            dblX = 130;
            dblNeueZeilenHoehe = DruckeText.TextDrucken(printDoc, e, dblX, 25, "Einheit", 0, 7, false, true, 170);
            if(dblNeueZeilenHoehe > dblZeilenHoehe){dblZeilenHoehe = dblNeueZeilenHoehe;}

            dblX = 150;
            dblNeueZeilenHoehe = DruckeText.TextDrucken(printDoc, e, dblX, 25, "Charge", 0, 7, false, true, 170);
            if(dblNeueZeilenHoehe > dblZeilenHoehe){dblZeilenHoehe = dblNeueZeilenHoehe;}

            dblX = 180;
            dblNeueZeilenHoehe = DruckeText.TextDrucken(printDoc, e, dblX, 25, "Ablauf", 0, 7, false, true, 170);
            if(dblNeueZeilenHoehe > dblZeilenHoehe){dblZeilenHoehe = dblNeueZeilenHoehe;}

            dblX = 200;
            dblNeueZeilenHoehe = DruckeText.TextDrucken(printDoc, e, dblX, 25, "Inv.Datum", 0, 7, false, true, 170);
            if(dblNeueZeilenHoehe > dblZeilenHoehe){dblZeilenHoehe = dblNeueZeilenHoehe;}

            dblX = 230;
            // The four numeric headings pass 1 as the fifth argument, matching their data cells.
            dblNeueZeilenHoehe = DruckeText.TextDrucken(printDoc, e, dblX, 25, "Inventur", 1, 7, false, true, 170);
            if(dblNeueZeilenHoehe > dblZeilenHoehe){dblZeilenHoehe = dblNeueZeilenHoehe;}

            dblX = 245;
            dblNeueZeilenHoehe = DruckeText.TextDrucken(printDoc, e, dblX, 25, "Einkauf", 1, 7, false, true, 170);
            if(dblNeueZeilenHoehe > dblZeilenHoehe){dblZeilenHoehe = dblNeueZeilenHoehe;}

            dblX = 260;
            dblNeueZeilenHoehe = DruckeText.TextDrucken(printDoc, e, dblX, 25, "Verbrauch", 1, 7, false, true, 170);
            if(dblNeueZeilenHoehe > dblZeilenHoehe){dblZeilenHoehe = dblNeueZeilenHoehe;}

            dblX = 277;
            dblNeueZeilenHoehe = DruckeText.TextDrucken(printDoc, e, dblX, 25, "Bestand", 1, 7, false, true, 170);
            if(dblNeueZeilenHoehe > dblZeilenHoehe){dblZeilenHoehe = dblNeueZeilenHoehe;}
                           
        }

        // Für Liste auffüllen gebraucht
        private bool MeldeEinheitErgaenzen(OleDbConnection DB, int ProduktID, string MeldeEinheit)
        {
            var boolAktualisiert = false;

            return boolAktualisiert;
        }

        // Für Liste auffüllen gebraucht
        private bool MeldeMengeKorrigieren(OleDbConnection DB, int ProduktID, Double PackungsgroesseMeldung, Double PackungsgroesseMeldungVorher)
        {
            // Sets the reporting pack size of one product and logs the old and new values. OleDb
            // binds "?" parameters by position, not by name, so the new value must be added before
            // the ID. The connection must already be open, or ExecuteNonQuery throws and the
            // method returns false.
            var boolAktualisiert = false;
            string strSQLAnweisung = "UPDATE Produkte SET PackungsgroesseMeldung = ? WHERE ID = ?";

            try
            {
                OleDbCommand MeldeMengeKorrigiereComm = new OleDbCommand();
                MeldeMengeKorrigiereComm = new OleDbCommand(strSQLAnweisung, DB);
                MeldeMengeKorrigiereComm.Parameters.AddWithValue("@PackungsgroesseMeldung", PackungsgroesseMeldung);
                MeldeMengeKorrigiereComm.Parameters.AddWithValue("@ID", ProduktID);
                // The affected row count is not checked, so an ID with no matching product still
                // counts as updated.
                MeldeMengeKorrigiereComm.ExecuteNonQuery();

                // The log entry is written only after the update succeeded; an exception skips it
                // and returns false.
                string strProtokollInhalt = "<MeldeMengeKorrigieren>" + Environment.NewLine;
                strProtokollInhalt += "    <ProduktID>" + ProduktID + "</ProduktID>" + Environment.NewLine;
                strProtokollInhalt += "    <PackungsgroesseMeldungVorher>" + PackungsgroesseMeldungVorher + "</PackungsgroesseMeldungVorher>" + Environment.NewLine;
                strProtokollInhalt += "    <PackungsgroesseMeldung>" + PackungsgroesseMeldung + "</PackungsgroesseMeldung>" + Environment.NewLine;
                strProtokollInhalt += "</MeldeMengeKorrigieren>";
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, strProtokollInhalt);
                boolAktualisiert = true;
            }
            catch
            {
                boolAktualisiert = false;
            }
            return boolAktualisiert;
        }

        // Für Liste auffüllen gebraucht
        public void HintergrundVonZellenFaerben(AlleArtikelTyp Zeile, decimal Bestand, string strBestand, string strEinkauf, string strVerbrauch)
        {
            // Colours the cells of the last grid row, so it must be called right after that row
            // has been added. Later rules override earlier ones on the same cell; for example, a
            // negative stock turns column 10 red even after the green rule has set it.
            var DatumHeute = DateTime.Today;

            // Meldeeinheit fehlt
            if (Zeile.EinheitMeldung == "" && Zeile.Steuersatz == "10%")
            {
                HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 3, dataGridView1.RowCount - 1, Color.IndianRed, true);
            }

            // Column 4 is violet-red when the batch is empty and light gray otherwise.
            if (Zeile.Charge == "")
            {
                HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 4, dataGridView1.RowCount - 1, Color.MediumVioletRed, true);
            }
            else
            {
                // In Standardeinstellung ist es grau
                HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 4, dataGridView1.RowCount - 1, Color.LightGray, true);
            }

            // Expiry dates not after LeeresDatum are left uncoloured.
            if (Zeile.AblaufDatum > LeeresDatum)
            {
                // An expiry date of today already counts as expired.
                if (Zeile.AblaufDatum <= DatumHeute)
                {
                    HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 5, dataGridView1.RowCount - 1, Color.IndianRed, true);
                }
                else
                {
                    HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 5, dataGridView1.RowCount - 1, Color.White, true);
                }
            }

            // Hintergrund vielleicht grün machen
            if (strBestand == "" && strEinkauf == strVerbrauch)
            {
                HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 8, dataGridView1.RowCount - 1, Color.Green, true);
                HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 9, dataGridView1.RowCount - 1, Color.Green, true);
                HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 10, dataGridView1.RowCount - 1, Color.Green, true);
            }

            // BestandJetzt färben
            if (Bestand < 0)
            {
                HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 10, dataGridView1.RowCount - 1, Color.IndianRed, true);
            }

            DateTime dteInventurDatum = Zeile.InventurDatum;
            DateTime dteVergleich = DateTime.Now;
            // The limit is now minus one year and one month; an inventory older than 13 months
            // greys column 6.
            dteVergleich = dteVergleich.AddYears(-1);
            dteVergleich = dteVergleich.AddMonths(-1);

            // Heute = hellgruen
            if (dteInventurDatum.ToString("dd.MM.yy") == DatumHeute.ToString("dd.MM.yy"))
            {
                HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 6, dataGridView1.RowCount - 1, Color.LightGreen, true);
            }
            if (dteInventurDatum < dteVergleich)
            {
                // Länger als ein Jahr nicht nachgezählt
                HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 6, dataGridView1.RowCount - 1, Color.LightGray, false);
            }

            // The stock cell becomes read-only when Zulassung or batch is an empty string; a null
            // cell value does not equal "" and leaves it editable.
            if (dataGridView1.RowCount != 0)
            {
                String strZulassung = (String)dataGridView1[1, dataGridView1.RowCount - 1].Value;
                if (strZulassung == "")
                {
                    dataGridView1[10, dataGridView1.RowCount - 1].ReadOnly = true;
                }
                String strCharge = (String)dataGridView1[4, dataGridView1.RowCount - 1].Value;
                if (strCharge == "")
                {
                    dataGridView1[10, dataGridView1.RowCount - 1].ReadOnly = true;
                }
            }
        }

        // Für Liste auffüllen gebraucht
        public void TabelleFaerben()
        {
            // -------------------------------------------------------------------------
            // Es wird nur der sichtbare Teil der Tabelle gefärbt.
            // -------------------------------------------------------------------------
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }

            // Only displayed rows are coloured; passing true also counts a partly visible last
            // row.
            int intErsteSichtbareZeile = dataGridView1.FirstDisplayedScrollingRowIndex;
            int intSichtbareZeilen = dataGridView1.DisplayedRowCount(true);
            if (intSichtbareZeilen == 0)
            {
                return;
            }

            // Controls are disabled and the wait cursor is shown until the loop ends; both are
            // restored after the loop, even when it stops early.
            ObjekteAktivieren(false);
            Cursor = Cursors.WaitCursor;

            GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Yellow, "Der sichtbare Teil der Tabelle wird gefärbt.", -1);
            // Runs from the first displayed row through the last displayed one.
            for (Int32 ZeilenZaehler = intErsteSichtbareZeile; ZeilenZaehler < intErsteSichtbareZeile + intSichtbareZeilen; ZeilenZaehler++)
            {
                try
                {
                    // A row whose expiry cell is already white is skipped.
                    // HintergrundVonZellenFaerben sets white for a future expiry date.
                    Color Bestandshintergrund = dataGridView1.Rows[ZeilenZaehler].Cells[5].Style.BackColor;
                    if (Bestandshintergrund != Color.White)
                    {
                        // Lets pending window messages run between rows, so the form keeps
                        // repainting during colouring.
                        System.Windows.Forms.Application.DoEvents();

                        // Neue Zeilen einfärben
                        String PLU = "";
                        String Steuers = "";
                        if (dataGridView1.Rows.Count > 0)
                        {
                            PLU = (string)dataGridView1[1, ZeilenZaehler].Value;
                            // Column 13 holds the tax rate used for the incomplete-item check.
                            Steuers = (string)dataGridView1[13, ZeilenZaehler].Value;
                        }
                        if (PLU == "" && Steuers == "10%")
                        {
                            HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 1, ZeilenZaehler, Color.Orange, true);
                            // The counter is only increased here and never reset, so colouring the
                            // same rows again counts them again.
                            UnvollstaendigeArtikelZaehler++;
                        }

                        string strKommdatum = (string)dataGridView1[4, ZeilenZaehler].Value;
                        if (strKommdatum == "")
                        {
                            HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 4, ZeilenZaehler, Color.Orange, true);
                        }

                        AblaufDatumFaerben(5, ZeilenZaehler);

                        string Bestandsstr = (string)dataGridView1[10, ZeilenZaehler].Value;
                        // Negative, zero and positive stock each get exactly one colour, because
                        // the three checks exclude one another.
                        decimal Bestand = WandleTextInDecimal.BetragtextInCurrency(Bestandsstr);
                        if (Bestand < 0)
                        {
                            HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 10, ZeilenZaehler, Color.IndianRed, true);
                        }
                        if (Bestand == 0)
                        {
                            HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 10, ZeilenZaehler, Color.LightGray, true);
                        }
                        if (Bestand > 0)
                        {
                            HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 10, ZeilenZaehler, Color.LightGreen, true);
                        }
                    }
                }
                catch
                {
                    // Any exception ends the loop, and the remaining displayed rows stay
                    // uncoloured.
                    break;
                }
                if (ZeilenZaehler > (intErsteSichtbareZeile + intSichtbareZeilen - 1))
                {
                    // Nur für Sicherheit
                    break;
                }
            }

            Cursor = Cursors.Default;
            GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Green, "Färbung der sichtbaren Zellen ist abgeschlossen.", 2);
            ObjekteAktivieren(true);

        }

        /// <summary>
        /// Removes the row under the last right-click and updates the statistics. An index outside
        /// the grid makes RemoveAt throw ArgumentOutOfRangeException.
        /// </summary>
        private void zeileLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count < 1)
            {
                return;
            }

            int intZeile = LetzteMausPosition.Zeile;
            dataGridView1.Rows.RemoveAt(intZeile);

            StatistikDerListeZeigen();
        }

        private void alleNegativenBeständeAufNullStellenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hovering over the menu entry selects the row it will act on and clears other selections.
        /// </summary>
        private void zeileLöschenToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count < 1)
            {
                return;
            }

            int intZeile = LetzteMausPosition.Zeile;
            GanzeZeileMarkieren(intZeile, true);
        }

        /// <summary>
        /// Selects one row. Indexes outside 0 to Rows.Count - 1 are ignored, and other selections
        /// are cleared only when asked.
        /// </summary>
        private void GanzeZeileMarkieren(int Zeile, bool AlleAnderenMarkierungenEntfernen = false)
        {
            // Zeile ist die Nummer der Zeile

            if (dataGridView1.Rows.Count < 1)
            {
                return;
            }

            if (Zeile < 0)
            {
                return;
            }
            if (Zeile >= dataGridView1.Rows.Count)
            {
                return;
            }

            if (AlleAnderenMarkierungenEntfernen)
            {
                foreach (DataGridViewRow zeile in dataGridView1.Rows)
                {
                    zeile.Selected = false;
                }
            }

            dataGridView1.Rows[Zeile].Selected = true;
        }

        private void medikamentStammdatenToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count < 1)
            {
                return;
            }

            int intZeile = LetzteMausPosition.Zeile;
            GanzeZeileMarkieren(intZeile, true);
        }

        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            MouseButtons Taste = e.Button;
            if (Taste == MouseButtons.Right)
            {
                GridPositionTyp sgGridPosition = ZeileUndSpalteAufGrid(dataGridView1, e);
            }
        }

        /// <summary>
        /// Estimates the row and column under the mouse from pixel sizes. The row is (Y - header
        /// height) / height of the first row; for a header of 23 px, rows of 22 px and Y = 70, that
        /// is 47 / 22 = 2. Scrolling is not taken into account, so the result counts from the top
        /// of the visible area.
        /// </summary>
        public GridPositionTyp ZeileUndSpalteAufGrid(DataGridView dgv1, MouseEventArgs e)
        {
            if (dgv1.Rows.Count < 1)
            {
                // An empty grid returns a default position.
                return new GridPositionTyp();
            }

            var grid = new GridPositionTyp();

            // Spaltenköpfe in Pixel-Anzahl
            int intSpaltenKopfHoehe = dataGridView1.ColumnHeadersHeight;
            // Zeilenhöhe in Pixel-Anzahl
            int intZeilenHoehe = dataGridView1.Rows[0].Height;
            // Integer division truncates toward zero, so a point just inside the header still
            // yields 0; for example, Y = 10 gives -13 / 22 = 0.
            int intZeile = (e.Location.Y - intSpaltenKopfHoehe) / intZeilenHoehe;
            grid.Zeile = (short)intZeile;

            // Spalte suchen, in der X liegt
            int intZeilenkopfBreite = dataGridView1.RowHeadersWidth;
            var intAlleSpaltenBreiten = intZeilenkopfBreite;
            // The column is the first one whose right edge, counted from after the row header,
            // lies past X. A point in the row header therefore gives column 0. A point right of
            // all columns leaves Spalte at its default.
            for (int SpaltenZaehler = 0; SpaltenZaehler < dataGridView1.Columns.Count; SpaltenZaehler++)
            {
                intAlleSpaltenBreiten += dataGridView1.Columns[SpaltenZaehler].Width;
                if (intAlleSpaltenBreiten > e.Location.X)
                {
                    grid.Spalte = (short)SpaltenZaehler;
                    break;
                }
            }

            return grid;
        }

        // Neue Zeile unter der Aktuellen einfügen
        private void zeileEinfügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inserts one empty row below the row under the mouse. Its batch cell is coloured
            // yellow, made editable and selected so the next scan goes there. Update repaints the
            // form before the statistics are refreshed.
            int intZeile = LetzteMausPosition.Zeile;
            dataGridView1.Rows.Insert(intZeile + 1, 1);
            dataGridView1.Refresh();
            HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 4, intZeile + 1, Color.Yellow, true);
            GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Yellow, "Jetzt den DataMatrix-Code in die gelbe Zeile scannen!", -1);
            Update();

            dataGridView1[4, intZeile + 1].ReadOnly = false;
            dataGridView1[4, intZeile + 1].Selected = true;
            StatistikDerListeZeigen();
        }

        private void KMStammdaten_Click(object sender, EventArgs e)
        {
            // Starts ProduktStammdaten.exe from the application folder with the column 0 value of
            // the mouse row as its argument. If the program is missing, only a message is shown.
            string strPfad = HoleEigenenOrdner.OrdnerDerAnwendung();
            string strPfadUndDatei = strPfad + @"\ProduktStammdaten.exe";
            DateiTyp Datei = ExistiertDieDatei.DateiExistiert(strPfadUndDatei);
            if (Datei.Existiert == false)
            {
                GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Die Datei " + strPfadUndDatei + " existiert nicht!", 2);
                return;
            }
            int intZeile = LetzteMausPosition.Zeile;
            string strProduktID = (string)dataGridView1[0, intZeile].Value;
            FuehreDateiAus.DateiAusfuehren(strPfadUndDatei, strProduktID);
        }

        /// <summary>
        /// Shows how many Zulassung numbers and rows the grid has, with singular or plural wording.
        /// It also logs the adjusted reporting quantities on every call while
        /// intMeldemengeAngepasst is above 0, because that counter is not reset here.
        /// </summary>
        public void StatistikDerListeZeigen()
        {
            int intZeilen = dataGridView1.Rows.Count;
            int intZulassungsnummern = ZulassungsnummernZaehlen(dataGridView1);
            if (intZulassungsnummern == 1)
            {
                GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.LightSkyBlue, intZulassungsnummern + " Zulassungsnummer in " + intZeilen + " Zeilen.", -1);
            }
            else
            {
                GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.LightSkyBlue, intZulassungsnummern + " Zulassungsnummern in " + intZeilen + " Zeilen.", -1);
            }

            if (intMeldemengeAngepasst > 0)
            {
                string strProtokollInhalt = "<MeldemengeAngepasst>" + Environment.NewLine;
                strProtokollInhalt += "    <Anzahl>" + intMeldemengeAngepasst + "</Anzahl>" + Environment.NewLine;
                strProtokollInhalt += "</MeldemengeAngepasst>";
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, strProtokollInhalt);
            }
        }

        private void KMStammdaten_MouseHover(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count < 1)
            {
                return;
            }

            int intZeile = LetzteMausPosition.Zeile;
            GanzeZeileMarkieren(intZeile, true);
        }

        private void KontrProtDrucken_Click(object sender, EventArgs e)
        {
        }

        private void NeueListeMit10_Click(object sender, EventArgs e)
        {
            // Liste leeren textbox Suchen
            txtSuchen.Text = "";
            // The search box is emptied first, and its TextChanged handler clears the grid when
            // the text actually changes. The mode and the timer then start the monthly list.
            Modus = "Monat";
            tmrListeFuellen.Enabled = true;
        }

        private void zeileEinfügenToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count < 1)
            {
                return;
            }

            int intZeile = LetzteMausPosition.Zeile;
            GanzeZeileMarkieren(intZeile, true);
        }

        /// <summary>
        /// Rebuilds the list. The button is disabled and the grid hidden while the four steps run
        /// in fixed order: listing, finding equal batches, merging them, applying settings. The
        /// grid is shown and the button enabled again afterwards.
        /// </summary>
        private void cmdAuswerten_Click(object sender, EventArgs e)
        {
            cmdAuswerten.Enabled = false;
            DataGridView dgvEinkauf = dataGridView1;

            BlendeAus.dgvAusblenden(dgvEinkauf);

            InventurAuflisten();
            GleicheChargenFinden();
            GleicheChargenZusammenlegen();
            EinstellungenAusfuehren();

            dataGridView1.Visible = true;
            cmdAuswerten.Enabled = true;


            // An empty result is reported only after the grid is visible again.
            if (dataGridView1.Rows.Count == 0)
            {
                GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Es wurden keine Artikel gefunden, die den Kriterien entsprechen.", -1);
            }

        }


        #endregion
    }
}
