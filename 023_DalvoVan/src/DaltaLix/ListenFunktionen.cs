/*
 * WinForms helpers that act directly on the controls passed in, so they must be called on the UI
 * thread. ListenFunktionen appends timestamped log lines to a ListBox. DataGridViewFunktionen sets
 * up existing grid columns, colours and fills cells, copies mouse-event positions into a
 * GridPositionTyp, and builds semicolon-separated text from a grid. ListviewFunktionen writes a
 * ListView to a CSV file, counts selected rows, adds columns sized by percentage and places an
 * edit TextBox over the selected row. TextEingabeAufListviewEinblenden depends on
 * MarkierteZeilenZaehlen, and the CSV export uses the AldaDor.Dateien helpers to check for and
 * delete an existing file first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;



namespace DaltaLix
{
    class ListenFunktionen
    {

        
        /// <summary>
        /// Zeile in LB eintragen, scrollt automatisch
        /// </summary>
        /// <param name="Liste"></param>
        /// <param name="Zeile"></param>
        /// <param name="WartezeitMillisekunden"></param>
        /// <param name="Kennung"></param>
        public void ListeEintragen(global::System.Windows.Forms.ListBox Liste, string Zeile, int WartezeitMillisekunden=150, string Kennung="")
        {
               

            // Any exception raised inside, for instance from a disposed ListBox, is discarded, so
            // logging never reaches the caller as an error.
            try
            {           
                System.Globalization.CultureInfo MyCulture = new System.Globalization.CultureInfo("de-DE");
                DateTime datZeit = DateTime.Now;
                
                // Each line is prefixed with local time and two spaces, e.g. "14:05:09  text".
                Liste.Items.Add(datZeit.ToString("HH:mm:ss") + "  " + Zeile);
                // Selecting the newest item makes the ListBox scroll it into view.
                Liste.SelectedIndex = Liste.Items.Count - 1;
                // Update repaints at once and DoEvents processes queued messages, so lines appear
                // during long loops on the UI thread. Other queued events, such as clicks, may
                // also run inside this call.
                Liste.Update();
                Application.DoEvents();
   
                // Blocks the UI thread for the given time after every line, 150 ms by default. A
                // value of 0 only gives up the time slice.
                System.Threading.Thread.Sleep(WartezeitMillisekunden);                

            }
            catch { }
           
        }
    }






    /// <summary>
    /// Funktionen wie ZelleFreischalten, usw.
    /// </summary>
    class DataGridViewFunktionen
    {

        /// <summary>
        /// Used only by ZelleHintergrundfarbeFestlegen to obtain a foreground colour that contrasts
        /// with the background.
        /// </summary>
        DalvoVan.Farben HoleKontrastfarbe = new DalvoVan.Farben();


        /// <summary>
        /// Eine einzelne Zelle freischalten
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="Spalte"></param>
        /// <param name="Zeile"></param>
        public void  ZelleFreischalten(DataGridView dgv, int Spalte, int Zeile)
        {
            // Row index comes first here, unlike the dgv[column, row] indexer used elsewhere.
            // Indices out of range throw.
            dgv.Rows[Zeile].Cells[Spalte].ReadOnly = false;
        }

        public void dgvAusblenden(DataGridView dgv)
        {
        }


        /// <summary>
        /// Alle Zeilen aus dem DGV entfernen (nicht die Spalten)
        /// </summary>
        /// <param name="dgv"></param>
        public void AlleZellenLoeschen(DataGridView dgv, bool bolSpaltenAuch=false)
        {
            // Only rows are removed unless bolSpaltenAuch is true. For a grid bound to a
            // DataSource, Rows.Clear throws.
            dgv.Rows.Clear();

            if(bolSpaltenAuch==true)
            {
                dgv.Columns.Clear(); 
            }
        }


        /// <summary>
        /// Allen bestehenden nächsten Spalte Spaltenüberschrift zuweisen
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="Index"></param>
        /// <param name="Bezeichnung"></param>
        /// <param name="Breite"></param>
        /// <param name="Ausrichtung"></param>
        /// <param name="HeaderText">Text der Überschrift</param>
        /// <param name="Unveraenderbar">Darf ein Nutzer in dieser Spalte Eingaben machen?</param>
        /// <returns>Index für Folgespalte</returns>
        public Int16 DataGridViewSpalteHinzufuegen(DataGridView dgv, Int16 Index, string Bezeichnung, int Breite=0, DataGridViewContentAlignment Ausrichtung=DataGridViewContentAlignment.MiddleCenter, string HeaderText="", bool Unveraenderbar = false, bool SortierenVerbieten = false)
        {
            // Configures a column that must already exist at Index and returns Index+1, so calls
            // can be chained, as in Index = DataGridViewSpalteHinzufuegen(dgv, Index, ...), which
            // takes 0 to 1.
            dgv.Columns[Index].Name = Bezeichnung;
            // The width is never below the column's MinimumWidth, so the default Breite of 0
            // yields MinimumWidth.
            dgv.Columns[Index].Width = Math.Max(Breite, dgv.Columns[Index].MinimumWidth);

            dgv.Columns[Index].DefaultCellStyle.Alignment = Ausrichtung;
        
            //Überschrift
            dgv.Columns[Index].HeaderText = HeaderText;

            //Hintergrundfarbe bei nicht veränderbaren Spalten standardmäßig hellgrau
            if(Unveraenderbar) 
            {
                // Only read-only columns are recoloured; for editable columns the existing
                // BackColor is left as it is.
                dgv.Columns[Index].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            }
            
            //Zeilenumbruch zulassen
            dgv.Columns[Index].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // AutoSizeMode None keeps the width set above from being overridden by automatic
            // sizing.
            dgv.Columns[Index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

        
            // ReadOnly follows Unveraenderbar directly, so passing false makes the column editable
            // again.
            dgv.Columns[Index].ReadOnly = Unveraenderbar;

           
            //Sortieren verbieten
            if(SortierenVerbieten)
            {
                // When SortierenVerbieten is false the column's SortMode is left as it was.
                dgv.Columns[Index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            
            //Index für nächste Spalte erhöhen
            Index++;
           
            return Index;
        }



        /// <summary>
        /// Zelle einfärben
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="SpalteIndex0"></param>
        /// <param name="ZeileIndex0"></param>
        /// <param name="Farbe"></param>
        /// <param name="VordergrundKontrastfarbeMachen"></param>
        public void ZelleHintergrundfarbeFestlegen(DataGridView dgv, int SpalteIndex0, int ZeileIndex0, Color Farbe, bool VordergrundKontrastfarbeMachen = false)
        {
            // Negative indices, such as -1 for header cells in mouse events, leave the grid
            // unchanged.
            if(ZeileIndex0 < 0) { return;}
            if(SpalteIndex0 < 0) { return;}

            // Other failures, such as indices beyond the grid, are swallowed.
            try
            {
                dgv[SpalteIndex0, ZeileIndex0].Style.BackColor = Farbe;

                if (VordergrundKontrastfarbeMachen)
                {
                    // The foreground becomes whatever GegenFarbe_sw returns for the background
                    // colour.
                    Color KontrastFarbeInd = HoleKontrastfarbe.GegenFarbe_sw(Farbe);
                    dgv[SpalteIndex0, ZeileIndex0].Style.ForeColor = KontrastFarbeInd;
                }
            }
            catch { }
        }

        /// <summary>
        /// Dgv-Zelle einen Text zuweisen
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="SpalteIndex0"></param>
        /// <param name="ZeileIndex0"></param>
        /// <param name="strText"></param>
        public void ZelleTextFestlegen(DataGridView dgv, int SpalteIndex0, int ZeileIndex0, string strText)
        {
            // The value is stored as a string whatever the column type, and out-of-range indices
            // throw here.
            dgv[SpalteIndex0, ZeileIndex0].Value = strText;
        }


        /// <summary>
        /// Koordinaten in Grid finden
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public GridPositionTyp MauszeigerUeberGridFinden(DataGridView dgv, DataGridViewCellMouseEventArgs e)
        {
            // Copies the event's coordinates and cell indices into Int16 fields, including -1
            // indices for header cells.
            GridPositionTyp GridPosition = new GridPositionTyp();
            GridPosition.X = (short)e.X;
            GridPosition.Y = (short)e.Y;
            GridPosition.Spalte = (Int16)e.ColumnIndex;
            GridPosition.Zeile = (Int16)e.RowIndex;
            return GridPosition;
        }



        public string CSVTextErstellen(DataGridView dgv)
        {
            string Ergebnis = string.Empty;
            string strKopfzeile = string.Empty;

            // Column 0 is skipped in the header and in every row, and the header uses column Name,
            // not HeaderText. Columns A, B, C give "B;C".
            for (int X = 1; X < dgv.Columns.Count; X++)
            {
                if (X > 1)
                {
                    strKopfzeile += ";";
                }
                strKopfzeile += dgv.Columns[X].Name;
            }
            Ergebnis = strKopfzeile + Environment.NewLine;


            // Rows.Count includes the new-row placeholder when users may add rows, which then
            // yields a line of separators only.
            for (int y = 0; y < dgv.Rows.Count; y++)
            {
                string strZeile = string.Empty;
                for (int x = 1; x < dgv.Columns.Count; x++)
                {
                    if (x > 1) { strZeile += ";"; }
                    // Null cells become empty fields. Values are written unquoted, so a semicolon
                    // inside a value starts a new field.
                    strZeile += dgv.Rows[y].Cells[x].Value?.ToString();
                }
                Ergebnis = Ergebnis + strZeile + Environment.NewLine;
            }


            return Ergebnis;
        }

    }



    class ListviewFunktionen
    {   
        /// <summary>
        /// Two instances of the same helper class, one used for the existence check and one for
        /// deletion.
        /// </summary>
        AldaDor.Dateien DieDateiExistiert = new AldaDor.Dateien();
        AldaDor.Dateien LoescheEineDatei = new AldaDor.Dateien();


        /// <summary>
        /// Eine ListView als CSV erstellen
        /// </summary>
        /// <param name="lvwListe"></param>
        /// <param name="strDateinameOhnePfad"></param>
        /// <param name="bolAuchUnsichtbareSpalten">Default-Wert: FALSCH</param>
        /// <param name="bolDateinameAnpassbar"></param>
        public async void GanzeListeAlsCSVErstellen(ListView lvwListe, string strDateinameOhnePfad, bool bolAuchUnsichtbareSpalten = false, bool bolDateinameAnpassbar = false)
        {
            // An empty list or a list without columns ends the export with a message box and
            // writes nothing.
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
            
            // Only ':' and '/' are replaced by spaces, so "Liste 12:30" becomes "Liste 12 30";
            // other characters are kept.
            strDateinameOhnePfad = strDateinameOhnePfad.Replace(":", " ");
            strDateinameOhnePfad = strDateinameOhnePfad.Replace("/", " ");

            // The default target is the application's startup folder.
            string strDateiname = global::System.Windows.Forms.Application.StartupPath + "\\" + strDateinameOhnePfad;

            //gibt es schon eine Datei mit diesem Namen? Dann zuerst löschen
            AldaDor.DateiTyp GesuchteDatei = DieDateiExistiert.DateiExistiert(strDateiname);
            // Any old file is deleted before the dialog is shown. A cancelled dialog ends the
            // export without writing a file.
            if (GesuchteDatei.Existiert == true)
            {
                LoescheEineDatei.DateiLoeschen(strDateiname, false, "");
            }

            // The dialog is prefilled with the full default path, and on OK the chosen path
            // replaces it.
            if(bolDateinameAnpassbar==true)
            {

                //Namen anpassen zu lassen

                using (SaveFileDialog sfd = new SaveFileDialog()
                {
                    Filter = "CSV|*.csv",
                    ValidateNames = true,
                    FileName = strDateiname,
                })
                
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    strDateiname = sfd.FileName;
                }
                else
                {
                    return;
                }
               

            }



            try
            {
            // FileMode.Create overwrites any existing file. Encoding.UTF8 writes a byte order mark
            // at the start.
            using (StreamWriter sw = new StreamWriter(new FileStream(strDateiname, FileMode.Create), System.Text.Encoding.UTF8))
            {
                StringBuilder sb = new StringBuilder();

                string Kopfzeile = "";

                //Spaltenüberschriften
                for (int i = 0; i < lvwListe.Columns.Count; i++)
                {
                    // The header uses each column's display Text.
                    string SpalteBezeichnung = lvwListe.Columns[i].Text;
                    if (Kopfzeile != "") { Kopfzeile = Kopfzeile + ";"; }
                    Kopfzeile = Kopfzeile + SpalteBezeichnung;
                }
                sb.AppendLine(Kopfzeile);


                //Datensätze
                foreach (ListViewItem item in lvwListe.Items)
                {
                    string Datenzeile = "";

                    for (int i = 0; i < lvwListe.Columns.Count; i++)
                    {
                        // Every item needs a subitem for each column; otherwise this index throws.
                        string Daten = item.SubItems[i].Text;

                        if (i > 0) { Datenzeile = Datenzeile + ";"; }
                        Datenzeile = Datenzeile + Daten;
                    }
                    sb.AppendLine(Datenzeile);
                }


                // The built text already ends with a line break and WriteLineAsync adds one more,
                // so the file ends with an empty line. The await sits inside the using, so the
                // writer is disposed only after the write finishes.
                await sw.WriteLineAsync(sb.ToString());

            }
            }
            catch (IOException ex)
            {
                // Only I/O and access errors are reported; any other exception is not caught here.
                MessageBox.Show("CSV kann nicht erstellt werden: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show("CSV kann nicht erstellt werden: " + ex.Message);
            }




        }



        /// <summary>
        /// Die einzige markierte Zeile bzw überhaupt markierte Zeile finden
        /// </summary>
        /// <param name="lvw1"></param>
        /// <returns></returns>
        public MarkierteZeilenZaehlenTyp MarkierteZeilenZaehlen(ListView lvw1)
        {
            // Scans every item and counts the selected ones. EinzelneZeile holds a row index only
            // when exactly one row is selected, and 0 otherwise. Because 0 is also a valid index,
            // callers must check Anzahl. With items 2 and 5 selected the result is Anzahl 2 and
            // EinzelneZeile 0.
            MarkierteZeilenZaehlenTyp typErgebnis = new MarkierteZeilenZaehlenTyp();

            if(lvw1.Items.Count==0)
            {
                typErgebnis.MarkierungGefunden = false;
                typErgebnis.EinzelneZeile=0;
                typErgebnis.Anzahl=0;
                return typErgebnis;
            }


            Int16 intAnzahlMarkiert=0;
            Int16 intMarkierteZeileIndex=0;

            for (Int16 intX = 0; intX<lvw1.Items.Count;intX++)
            {
                if(lvw1.Items[intX].Selected==true)
                {
                    intMarkierteZeileIndex = intX;
                    intAnzahlMarkiert++;
                }
            }

            if(intAnzahlMarkiert==0)
            {
                typErgebnis.MarkierungGefunden=false;
                typErgebnis.EinzelneZeile=0;
                typErgebnis.Anzahl=0;
            }
            else
            {
                typErgebnis.MarkierungGefunden=true;
                typErgebnis.Anzahl=intAnzahlMarkiert;
                
                if(intAnzahlMarkiert==1)
                {
                    typErgebnis.EinzelneZeile=intMarkierteZeileIndex;
                }
                else
                {
                    typErgebnis.EinzelneZeile=0;
                }
                                
            }

            typErgebnis.Anzahl = intAnzahlMarkiert;
            return typErgebnis;
        }




        /// <summary>
        /// Allen bestehenden, aber leeren Listview mit Spaltenüberschriften
        /// </summary>
        /// 
        public void ListViewSpalteHinzufuegen(ListView lvw1, string Bezeichnung, Int16 BreiteInProzent, HorizontalAlignment Ausrichtung)
        {

            ColumnHeader SpalteColumnHeader = new ColumnHeader();   //Spalte anlegen  
            SpalteColumnHeader.Text = Bezeichnung;

            int ribbonSen = 20;

            // 20 pixels are taken off the ListView width before the percentage is applied, using
            // integer arithmetic. Width 420 at 25 percent gives 400*25/100 = 100.
            SpalteColumnHeader.Width =  (lvw1.Width - ribbonSen)  *  BreiteInProzent/100;

            SpalteColumnHeader.TextAlign = Ausrichtung;

            lvw1.Columns.Add(SpalteColumnHeader);

        }


        /// <summary>
        /// Textfeld zur Texteingabe über einer beliebigen Stelle des Listview
        /// </summary>
        /// <param name="txt1"></param>
        /// <param name="lvw1"></param>
        /// <param name="intSubItem"></param>
        /// <param name="strTextAnzeige"></param>
        /// <param name="lngObenKorrektur"></param>
        /// <param name="lngLinksKorrektur"></param>
        /// <param name="strSprechblase">Beschreibt, was jetzt eingetragen werden soll</param>
        public bool TextEingabeAufListviewEinblenden(TextBox txt1, ListView lvw1,  Int16 intSubItem, string strTextAnzeige="", int lngObenKorrektur=0,int lngLinksKorrektur=0, string strSprechblase="", Int16 intMaxLen=0, Int16 intSchriftgroesse=0, bool bolItalic=false)
        {     

            double intFontSize = 0;

            //Prüfen, ob 1 Zeile markiert ist:
            MarkierteZeilenZaehlenTyp typZeilenzaehlen = MarkierteZeilenZaehlen(lvw1);
            // Exactly one row must be selected; otherwise the TextBox is left untouched and false
            // is returned.
            if(typZeilenzaehlen.Anzahl != 1) { return false; }



            //Schriftgrösse des Listview holen   

            intFontSize = (lvw1.Font.Size);


            //Vertikale Lage
            short lngZeilenhoehe = 16;

            // Uses a fixed 16-pixel row height plus a two-row offset. Row 0 puts the box 32 pixels
            // below the ListView top, and row 3 puts it 80 pixels below. Top and Left are relative
            // to the parent, so both controls must share the same container.
            txt1.Top = lvw1.Top + lngZeilenhoehe * (typZeilenzaehlen.EinzelneZeile + 2);                    
            
            

            //horizontale Lage
            
            //Spaltenbreite bestimmen
            int lngSpalte1 = lvw1.Columns[1].Width;
            int lngSpalte2 = lvw1.Columns[2].Width;
            int lngSpalte3 = lvw1.Columns[3].Width;

            // Adding the widths of columns 0 to 3 places the box over column 4, so the ListView
            // needs at least five columns or the indexer throws.
            txt1.Left = lvw1.Left + lvw1.Columns[0].Width + lngSpalte1 + lngSpalte2 + lngSpalte3;
            
            //wie breit?
            txt1.Width = lvw1.Columns[4].Width;

            // The TextBox is shown, enabled and focused so that typing goes straight into it.
            txt1.Visible = true;
            txt1.Enabled = true;


            if (txt1.Enabled == true && txt1.Visible == true)
            {
                txt1.Focus();
            }



            return true;
        }
    }


    /// <summary>
    /// Result of MarkierteZeilenZaehlen. Anzahl counts the selected rows, and EinzelneZeile is
    /// meaningful only when Anzahl is 1.
    /// </summary>
    public class MarkierteZeilenZaehlenTyp
    {
        public bool MarkierungGefunden;
        public Int16 Anzahl;
        public Int16 EinzelneZeile;
    }
}
