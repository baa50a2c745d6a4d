/*
 * Helpers that set up and fill a WinForms DataGridView: they configure columns that already exist
 * by index, clear rows or columns, colour and fill single cells, report where a cell mouse event
 * happened, and turn the grid into semicolon-separated text. Beyond a colour helper that picks a
 * contrasting text colour for a coloured cell, the class holds no state. Column setup returns the
 * next index, so a caller can walk through the columns in order. The CSV export leaves out the
 * first column in both the header and the rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalvoVan;
namespace DaltaLix
{
    /// <summary>
    /// Position of a mouse event over a grid: the cell's column and row plus the pointer
    /// coordinates, all narrowed to short.
    /// </summary>
    public class GridPositionTyp
    {
        public short Spalte;
        /// <summary>
        /// This is -1 when the event happens on the column header row.
        /// </summary>
        public short Zeile;
        /// <summary>
        /// X and Y are copied from the cell mouse event, so they are relative to the cell, not to
        /// the grid.
        /// </summary>
        public short X;
        public short Y;
    }

    class DataGridViewFunktionen
    {
        /// <summary>
        /// Used only when a cell's text colour should contrast with its new background.
        /// </summary>
        private DalvoVan.Farben HoleKontrastfarbe = new DalvoVan.Farben();

        public void ZelleFreischalten(DataGridView dgv, int Spalte, int Zeile)
        {
            dgv.Rows[Zeile].Cells[Spalte].ReadOnly = false;
        }

        public void dgvAusblenden(DataGridView dgv)
        {
        }

        /// <summary>
        /// Rows are always removed. Columns are removed only when bolSpaltenAuch is true, which
        /// leaves an empty grid.
        /// </summary>
        public void AlleZellenLoeschen(DataGridView dgv, bool bolSpaltenAuch = false)
        {
            dgv.Rows.Clear();
            if (!bolSpaltenAuch)
            {
            }
            else
            {
                dgv.Columns.Clear();
            }
        }

        /// <summary>
        /// Configures the column that already exists at Index and adds none, so an index past
        /// Columns.Count throws. It returns Index + 1 for the next call, so setting up columns in
        /// order goes 0 → 1 → 2. Read-only columns get a light grey background.
        /// </summary>
        public Int16 DataGridViewSpalteHinzufuegen(DataGridView dgv, Int16 Index, string Bezeichnung, int Breite = 0, DataGridViewContentAlignment Ausrichtung = DataGridViewContentAlignment.MiddleCenter, string HeaderText = "", bool Unveraenderbar = false, bool SortierenVerbieten = false)
        {
            dgv.Columns[Index].Name = Bezeichnung;
            // With the default width of 0, the minimum column width applies.
            dgv.Columns[Index].Width = Math.Max(Breite, dgv.Columns[Index].MinimumWidth);
            dgv.Columns[Index].DefaultCellStyle.Alignment = Ausrichtung;
            dgv.Columns[Index].HeaderText = HeaderText;
            if (Unveraenderbar)
            {
                dgv.Columns[Index].DefaultCellStyle.BackColor = Color.LightGray;
            }
            // Text wraps inside the width set above, and AutoSizeMode None keeps the grid from
            // resizing the column.
            dgv.Columns[Index].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.Columns[Index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv.Columns[Index].ReadOnly = Unveraenderbar;
            // Sorting is only ever switched off here; a false flag leaves the column's current
            // SortMode as it is.
            if (SortierenVerbieten)
            {
                dgv.Columns[Index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            Index += Convert.ToInt16(1);
            return Index;
        }

        /// <summary>
        /// Negative indices return at once. Any exception from the cell access, such as a positive
        /// index past the grid's end, is swallowed, so an out-of-range cell is silently skipped.
        /// </summary>
        public void ZelleHintergrundfarbeFestlegen(DataGridView dgv, int SpalteIndex0, int ZeileIndex0, Color Farbe, bool VordergrundKontrastfarbeMachen = false)
        {
            if (ZeileIndex0 < 0)
            {
                return;
            }
            if (SpalteIndex0 < 0)
            {
                return;
            }
            try
            {
                dgv[SpalteIndex0, ZeileIndex0].Style.BackColor = Farbe;
                // The text colour changes only on request, and GegenFarbe_sw derives it from the
                // new background colour.
                if (VordergrundKontrastfarbeMachen)
                {
                    Color VordergrundKontrastfarbe = HoleKontrastfarbe.GegenFarbe_sw(Farbe);
                    dgv[SpalteIndex0, ZeileIndex0].Style.ForeColor = VordergrundKontrastfarbe;
                }
            }
            catch
            {
            }
        }

        public void ZelleTextFestlegen(DataGridView dgv, int SpalteIndex0, int ZeileIndex0, string strText)
        {
            // Indices are not checked here, so an out-of-range cell throws to the caller, unlike
            // in the background-colour setter.
            dgv[SpalteIndex0, ZeileIndex0].Value = strText;
        }

        /// <summary>
        /// Copies the event's cell indices and pointer coordinates into a new GridPositionTyp
        /// through short casts.
        /// </summary>
        public GridPositionTyp MauszeigerUeberGridFinden(DataGridView dgv, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            GridPositionTyp Ergebnis = new GridPositionTyp();
            Ergebnis.X = (short)e.X;
            Ergebnis.Y = (short)e.Y;
            Ergebnis.Spalte = (short)e.ColumnIndex;
            Ergebnis.Zeile = (short)e.RowIndex;
            return Ergebnis;
        }

        /// <summary>
        /// Builds CSV text with ';' separators and Environment.NewLine line ends, starting at
        /// column 1. The header uses each column's Name, not its HeaderText. For columns Auswahl,
        /// Name, Alter and one row holding x, Bello, 4, the result is "Name;Alter" and then
        /// "Bello;4", each followed by a line break.
        /// </summary>
        public string CSVTextErstellen(DataGridView dgv)
        {
            string strErgebnis = string.Empty;
            string strInhalt = string.Empty;

            for (int i = 1; i < dgv.Columns.Count; i++)
            {
                if (i > 1)
                {
                    strInhalt += ";";
                }
                strInhalt += dgv.Columns[i].Name;
            }


            strErgebnis = strInhalt + Environment.NewLine;


            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                string strZeile = string.Empty;
                for (int i = 1; i < dgv.Columns.Count; i++)
                {
                    if (i > 1) { strZeile += ";"; }
                    // Appending an object to a string calls its ToString, and a null cell value
                    // adds nothing, so that field stays empty between its separators.
                    strZeile += dgv.Rows[j].Cells[i].Value;
                }

                strErgebnis += strZeile + Environment.NewLine;
            }

            return strErgebnis;
        }


  
    }
}
