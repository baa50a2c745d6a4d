/*
 * Small helpers around a WinForms DataGridView: unlock or fill single cells, color a cell with an
 * optional contrasting foreground, clear rows and columns, read the cell under the mouse, set up
 * existing columns and export the grid as semicolon CSV. Cell helpers take the column index before
 * the row index. The CSV export shares ListviewFunktionen.CsvFeld for quoting, so grids and list
 * views escape fields the same way.
 */
using System;
using System.Windows.Forms;


namespace DaltaLix
{
    class DataGridViewFunktionen
    {

        /// <summary>
        /// One Farben instance serves every coloring call; its GegenFarbe_sw result becomes the
        /// cell's foreground.
        /// </summary>
        private DalvoVan.Farben HoleKontrastfarbe = new DalvoVan.Farben();

        //Freischalten zur Bearbeitung
        public void ZelleFreischalten(DataGridView dgv, int Spalte, int Zeile)
        {
            dgv.Rows[Zeile].Cells[Spalte].ReadOnly = false;
        }


        public void dgvAusblenden(DataGridView dgv)
        {
        }


        public void AlleZellenLoeschen(DataGridView dgv, bool bolSpaltenAuch = false)
        {
            // Rows are cleared first; columns are cleared only when bolSpaltenAuch is true.
            dgv.Rows.Clear();
            if (bolSpaltenAuch == false) { return; }
            dgv.Columns.Clear();
        }

        public void ZelleHintergrundfarbeFestlegen(DataGridView dgv, int SpalteIndex0, int ZeileIndex0, System.Drawing.Color Farbe, bool VordergrundKontrastfarbeMachen = false)
        {
            // Negative indices return at once; indices past the grid's end throw inside the try
            // and are swallowed, so nothing changes.
            if (ZeileIndex0 < 0) { return; }
            if (SpalteIndex0 < 0) { return; }

            //Fehler ist denkbar
            try
            {
                dgv[SpalteIndex0, ZeileIndex0].Style.BackColor = Farbe;

                if (VordergrundKontrastfarbeMachen)
                {
                    // The foreground is set only on request, derived from the background color
                    // just applied.
                    System.Drawing.Color Vordergrundfarbe = HoleKontrastfarbe.GegenFarbe_sw(Farbe);
                    dgv[SpalteIndex0, ZeileIndex0].Style.ForeColor = Vordergrundfarbe;
                }
            }
            catch { }


        }

        public void ZelleTextFestlegen(DataGridView dgv, int SpalteIndex0, int ZeileIndex0, string strText)
        {
            dgv[SpalteIndex0, ZeileIndex0].Value = strText;
        }

        public GridPositionTyp MauszeigerUeberGridFinden(DataGridView dgv, DataGridViewCellMouseEventArgs e)
        {
            var GridPos = new GridPositionTyp();

            //formatiert den Wert, der nach der Mausbewegung des Mauszeigers erkannt wurde
            GridPos.X = (short)e.X;
            GridPos.Y = (short)e.Y;
            GridPos.Spalte = (short)e.ColumnIndex;
            GridPos.Zeile = (short)e.RowIndex;

            return GridPos;

        }


        /// <summary>
        /// Builds the CSV text from column 1 onward, leaving out column 0 in the header and in
        /// every row; header names come from Column.Name, not HeaderText. Example: columns Nr, A, B
        /// give the header "A;B" and then one line per row.
        /// </summary>
        public string CSVTextErstellen(DataGridView dgv)
        {
            // Somit bekommst man eine schöne 1 : 1 CSV Datei ohne Formatierungs-Overhead mit den Ausgabe-Werten. ( Erste Spalte enthält Zeilennummern !!!)

            string strErgebnis = string.Empty;
            string strSpaltenName = string.Empty;

            for (int I = 1; I < dgv.Columns.Count; I++)
            {
                if (I > 1)
                {
                    strSpaltenName += ";";
                }
                strSpaltenName += ListviewFunktionen.CsvFeld(dgv.Columns[I].Name);
            }

            strErgebnis = strSpaltenName + Environment.NewLine;


            //Nach längenliste die Texte eintragen
            for (int I = 0; I < dgv.Rows.Count; I++)
            {
                string strInhalt = string.Empty;
                for (int J = 1; J < dgv.Columns.Count; J++)
                {
                    if (J > 1)
                    {
                        strInhalt += ";";
                    }
                    // A null Value becomes an empty field; Rows.Count also counts the new-row
                    // placeholder when users may add rows, which then yields a line of empty
                    // fields.
                    strInhalt += ListviewFunktionen.CsvFeld(dgv.Rows[I].Cells[J].Value?.ToString());
                }

                strErgebnis = strErgebnis + strInhalt + Environment.NewLine;


            }

            return strErgebnis;
        }


        /// <summary>
        /// Configures the already existing column at Index and returns Index + 1, so calls can be
        /// chained through the columns. Width is at least MinimumWidth, so Breite 0 gives the
        /// minimum width.
        /// </summary>
        public short DataGridViewSpalteHinzufuegen(DataGridView dgv, short Index, string Bezeichnung, int Breite = 0, DataGridViewContentAlignment Ausrichtung = DataGridViewContentAlignment.MiddleCenter, string HeaderText = "", bool Unveraenderbar = false, bool SortierenVerbieten = false)
        {

            dgv.Columns[Index].Name = Bezeichnung;
            dgv.Columns[Index].Width = Math.Max(Breite, dgv.Columns[Index].MinimumWidth);
            dgv.Columns[Index].DefaultCellStyle.Alignment = Ausrichtung;
            dgv.Columns[Index].HeaderText = HeaderText;
            // Unveraenderbar both grays the background here and makes the column read-only below.
            if (Unveraenderbar == true) { dgv.Columns[Index].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray; };
            dgv.Columns[Index].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.Columns[Index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            //Unveraenderbar
            dgv.Columns[Index].ReadOnly = Unveraenderbar;
            if (SortierenVerbieten == true) { dgv.Columns[Index].SortMode = DataGridViewColumnSortMode.NotSortable; };


            Index++;
            return Index;


        }



    }

    /// <summary>
    /// Cell indices and mouse coordinates from a mouse event, narrowed to short.
    /// </summary>
    public class GridPositionTyp
    {
        public short Spalte;
        public short Zeile;
        public short X;
        public short Y;

    }


}
