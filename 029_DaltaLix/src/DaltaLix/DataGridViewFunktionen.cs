/*
 * Helpers for a WinForms DataGridView that configure an existing column, colour or fill single
 * cells, and turn the grid into semicolon-separated text. The column helper returns the next
 * index, so calls can be chained across columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaLix
{
    class DataGridViewFunktionen
    {

        /// <summary>
        /// Configures the column that already exists at Index rather than adding one. A width below
        /// the column's MinimumWidth, including the default 0, is raised to that minimum. Returns
        /// Index + 1.
        /// </summary>
        public short DataGridViewSpalteHinzufuegen(DataGridView dgv, Int16 Index, string Bezeichnung, int Breite = 0, DataGridViewContentAlignment Ausrichtung = DataGridViewContentAlignment.MiddleCenter, string HeaderText = "", bool Unveraenderbar = false)
        {

            dgv.Columns[Index].Name = Bezeichnung;
            dgv.Columns[Index].Width = Math.Max(Breite, dgv.Columns[Index].MinimumWidth);
            dgv.Columns[Index].DefaultCellStyle.Alignment = Ausrichtung;

            dgv.Columns[Index].HeaderText = HeaderText;

            if (Unveraenderbar == true)
            {

                dgv.Columns[Index].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            }

            dgv.Columns[Index].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.Columns[Index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            dgv.Columns[Index].ReadOnly = Unveraenderbar;

            Index++;

            return Index;

        }












        /// <summary>
        /// Used only when a contrasting foreground colour is requested for a coloured cell.
        /// </summary>
        DalvoVan.Farben HoleKontrastfarbe = new DalvoVan.Farben();

        public void ZelleHintergrundfarbeFestlegen(DataGridView dgv, int SpalteIndex0, int ZeileIndex0, Color Farbe, bool VordergrundKontrastfarbeMachen = false)
        {
            // ...wenn die zeileindex0 < 0, dann wird nichts gemacht!
            if (ZeileIndex0 < 0)
            {
                return;
            }

            // Only the row index is checked; a column index out of range still throws from the
            // grid indexer.
            dgv[SpalteIndex0, ZeileIndex0].Style.BackColor = Farbe;

            if (VordergrundKontrastfarbeMachen == true)
            {
                //gegenfarbe
                Color _GegenFarbe = HoleKontrastfarbe.GegenFarbe_sw(Farbe);

                dgv[SpalteIndex0, ZeileIndex0].Style.ForeColor = _GegenFarbe;
            }
        }

        public void ZelleTextFestlegen(DataGridView dgv, int SpalteIndex0, int ZeileIndex0, string strText)
        {
            dgv[SpalteIndex0, ZeileIndex0].Value = strText;
        }

        /// <summary>
        /// Column 0 is left out of both the header and the rows, and the header uses each column's
        /// Name rather than its HeaderText. Example: columns ID, Name, Preis give the header
        /// "Name;Preis". Null cell values become empty fields.
        /// </summary>
        public string CSVTextErstellen(DataGridView dgv)
        {
            string strCSVText = string.Empty;

            string Kopfzeile = string.Empty;
            for (int Spalte = 1; Spalte < dgv.Columns.Count; Spalte++)
            {
                if (Spalte > 1)
                {
                    Kopfzeile += ";";
                }
                Kopfzeile += dgv.Columns[Spalte].Name;
            }
            strCSVText = Kopfzeile + Environment.NewLine;

            //Datenzeilen im CSV erstellen
            for (int Zeile = 0; Zeile < dgv.Rows.Count; Zeile++)
            {
                string SpalteText = string.Empty;
                for (int Spalte = 1; Spalte < dgv.Columns.Count; Spalte++)
                {
                    if (Spalte > 1)
                    {
                        SpalteText += ";";
                    }

                    SpalteText += dgv.Rows[Zeile].Cells[Spalte].Value?.ToString();
                }

                strCSVText += SpalteText + Environment.NewLine;
            }

            return strCSVText;
        }


    }
}
