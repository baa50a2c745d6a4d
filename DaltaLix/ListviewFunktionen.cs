/*
 * Helpers for WinForms ListView tables: export all columns and items as a semicolon CSV file
 * beside the executable, quote single CSV fields, place an edit TextBox over the fifth column of
 * the one selected row, count selected rows, and add columns sized by a share of the control
 * width. TextEingabeAufListviewEinblenden relies on MarkierteZeilenZaehlen to find the single
 * selected row, and CsvFeld is also used by the DataGridView export. File existence and deletion
 * go through two AldaDor.Dateien objects held as fields.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DaltaLix
{
    class ListviewFunktionen
    {

        //Alle Daten / Tabelle in einer Datei

        AldaDor.Dateien DieDateiExistiert = new AldaDor.Dateien();
        AldaDor.Dateien LoescheEineDatei = new AldaDor.Dateien();

        /// <summary>
        /// Being async void, the method cannot be awaited. The checks, the dialog and the building
        /// of the text run first; it may return to the caller at the write's await, and the file is
        /// then completed afterwards.
        /// </summary>
        public async void GanzeListeAlsCSVErstellen(ListView lvwListe, string strDateinameOhnePfad, bool bolAuchUnsichtbareSpalten = false, bool bolDateinameAnpassbar = false)
        {


            //falls die Liste leer ist, raus
            if (lvwListe.Items.Count == 0)
            {
                MessageBox.Show("Die Liste ist leer, CSV kann nicht erstellt werden.");
                return;
            }
            if (lvwListe.Columns.Count == 0)
            {
                MessageBox.Show("Diese Liste hat keine Spalten. CSV kann nicht erstellt werden.");
                return;
            }


            //Doppelpunkte und Schrägstriche durch Leerzeichen ersetzen
            strDateinameOhnePfad = strDateinameOhnePfad.Replace(":", " ");
            strDateinameOhnePfad = strDateinameOhnePfad.Replace("/", " ");


            //Den ganzen Dateinamen zusammenstellen
            string strDateiname = System.Windows.Forms.Application.StartupPath + "\\" + strDateinameOhnePfad;


            //Ggf löschen
            var GesuchteDatei = DieDateiExistiert.DateiExistiert(strDateiname);

            if (GesuchteDatei.Existiert)
            {
                // The existing file is deleted before the dialog, even when it is then cancelled.
                LoescheEineDatei.DateiLoeschen(strDateiname, false);
            }


            // The dialog starts on the full default path; Cancel ends the method with nothing
            // written.
            if (bolDateinameAnpassbar == true)
            {
                using (var sfd = new SaveFileDialog()
                {
                    Filter = "CSV|*.csv",
                    ValidateNames = true,
                    FileName = strDateiname
                })
                {
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        strDateiname = sfd.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
            }


            //Die Datei schreiben
            try
            {
            // FileMode.Create truncates an existing file at the chosen path. Only IOException and
            // UnauthorizedAccessException are caught; anything else propagates.
            using (var fs = new FileStream(strDateiname, FileMode.Create))
            {
                // Encoding.UTF8 makes the writer put a UTF-8 byte order mark before the text.
                using (var sw = new StreamWriter(fs, Encoding.UTF8))
                {

                    var sb = new StringBuilder();

                    //Alle Kopfzeilen
                    string Kopfzeile = "";


                    for (int i = 0; i < lvwListe.Columns.Count; i++)
                    {
                        // Header fields come from the column texts, in column order, joined by
                        // ';'.
                        var SpalteBezeichnung = lvwListe.Columns[i].Text;

                        if (Kopfzeile != "") { Kopfzeile += ";"; };
                        Kopfzeile += CsvFeld(SpalteBezeichnung);
                    }



                    sb.AppendLine(Kopfzeile);


                    foreach (ListViewItem item in lvwListe.Items)
                    {
                        string Datenzeile = "";

                        for (int i = 0; i < lvwListe.Columns.Count; i++)
                        {
                            // Every item needs a sub-item per column; SubItems[0] is the item's
                            // own text.
                            string Daten = item.SubItems[i].Text;

                            if (i > 0) { Datenzeile += ";"; };
                            Datenzeile += CsvFeld(Daten);
                        }

                        sb.AppendLine(Datenzeile);
                    }


                    // The whole table is written at once; WriteLineAsync adds a line break after
                    // the last AppendLine, so the file ends with an empty line.
                    await sw.WriteLineAsync(sb.ToString());

                }
            }
            }
            catch (IOException ex)
            {
                MessageBox.Show("CSV konnte nicht geschrieben werden: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show("CSV konnte nicht geschrieben werden: " + ex.Message);
            }



        }

        /// <summary>
        /// Returns the field unchanged unless it holds ';', a quote, CR or LF. In that case it is
        /// wrapped in quotes with inner quotes doubled, e.g. a"b;c becomes "a""b;c". Null gives an
        /// empty field.
        /// </summary>
        internal static string CsvFeld(string s)
        {
            if (s == null) return "";
            if (s.IndexOfAny(new[] { ';', '"', '\r', '\n' }) < 0) return s;
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }


        #region Eingabe-Textbox auf Listview einblenden

        /// <summary>
        /// Shows txt1 over the selected row's fifth column and focuses it. Unless exactly one row
        /// is selected, it returns false without moving anything.
        /// </summary>
        public bool TextEingabeAufListviewEinblenden(TextBox txt1, ListView lvw1, short intSubItem, string strTextAnzeige = "", int lngObenKorrektur = 0, int lngLinksKorrektur = 0, string strSprechblase = "", short intMaxLen = 0, short intSchriftgroesse = 0, bool bolItalic = false)
        {

            double FordernOb;

            //Alle Markierungen finden
            MarkierteZeilenZaehlenTyp MarkierungsInfo = MarkierteZeilenZaehlen(lvw1);

            //falls keine Markierung gefunden wird, Raus
            if (MarkierungsInfo.Anzahl != 1) { return false; }

            FordernOb = lvw1.Font.Size;

            short intZelleObenHinzu = 16;

            // Row height is taken as a fixed 16 pixels plus two rows of offset; for example, the
            // selected row at index 3 puts the box at lvw1.Top + 80.
            txt1.Top = lvw1.Top + intZelleObenHinzu * (MarkierungsInfo.EinzelneZeile + 2);

            // Needs at least five columns.
            int OpaKasse = lvw1.Columns[1].Width;
            int OpaZahl = lvw1.Columns[2].Width;
            int OpaBuchungstext = lvw1.Columns[3].Width;



            // The left edge is the sum of the widths of columns 0 to 3, and the box takes the
            // width of column 4.
            txt1.Left = lvw1.Left + lvw1.Columns[0].Width + OpaKasse + OpaZahl + OpaBuchungstext;
            txt1.Width = lvw1.Columns[4].Width;



            txt1.Visible = true;
            txt1.Enabled = true;
            if (txt1.Enabled && txt1.Visible)
            {
                txt1.Focus();
            }

            return true;
        }
        #endregion

        #region Markierte Zeilen zählen

        /// <summary>
        /// Scans all items for selections. EinzelneZeile holds the index only when exactly one item
        /// is selected, so a value of 0 must be read together with Anzahl.
        /// </summary>
        public MarkierteZeilenZaehlenTyp MarkierteZeilenZaehlen(ListView lvw1)
        {

            var Ergebnis = new MarkierteZeilenZaehlenTyp();

            //falls die Tabelle leer ist raus
            if (lvw1.Items.Count == 0)
            {
                Ergebnis.MarkierungGefunden = false;
                Ergebnis.EinzelneZeile = 0;
                Ergebnis.Anzahl = 0;
                return Ergebnis;
            }


            short intMarkierungenGesamt = 0;
            short intMerkeMarkierung = 0;
            for (short I = 0; I < lvw1.Items.Count; I++)
            {
                if (lvw1.Items[I].Selected)
                {
                    intMerkeMarkierung = I;
                    intMarkierungenGesamt++;
                }
            }

            if (intMarkierungenGesamt == 0)
            {
                Ergebnis.MarkierungGefunden = false;
                Ergebnis.EinzelneZeile = 0;
                Ergebnis.Anzahl = 0;

            }
            else
            {
                Ergebnis.MarkierungGefunden = true;
                Ergebnis.Anzahl = intMarkierungenGesamt;
                if (intMarkierungenGesamt == 1)
                {
                    Ergebnis.EinzelneZeile = intMerkeMarkierung;
                }
                else
                {
                    Ergebnis.EinzelneZeile = 0;
                }
            }

            Ergebnis.Anzahl = intMarkierungenGesamt;
            return Ergebnis;

        }

        #endregion



        #region ListviewSpalte hinzufügen

        public void ListViewSpalteHinzufuegen(ListView lvw1, string Bezeichnung, short BreiteInProzent, HorizontalAlignment Ausrichtung)
        {
            ColumnHeader ch = new ColumnHeader();
            ch.Text = Bezeichnung;

            //500 ist zuviel die 20 reduzieren die Horizontale Scrollbar
            int intListviewHorizontalScrollabzug = 20;

            // Width is a percentage of the control width minus 20 pixels for the scrollbar, using
            // integer division: a 520-pixel list and 25 give 500 * 25 / 100 = 125.
            ch.Width = (lvw1.Width - intListviewHorizontalScrollabzug) * BreiteInProzent / 100;
            ch.TextAlign = Ausrichtung;
            lvw1.Columns.Add(ch);

        }
        #endregion




    } //Public Class ListviewFunktionen


    /// <summary>
    /// Result of MarkierteZeilenZaehlen: whether any row is selected, how many are selected, and
    /// the single row's index.
    /// </summary>
    public class MarkierteZeilenZaehlenTyp
    {
        public bool MarkierungGefunden;
        public short Anzahl;
        public short EinzelneZeile;
    }


}
