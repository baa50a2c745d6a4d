/*
 * WinForms helpers for list-like controls. They append timestamped lines to a ListBox and set up
 * existing DataGridView columns and cells. For a ListView they count the selected rows, add
 * columns sized in percent, and place a TextBox over the selected row.
 * TextEingabeAufListviewEinblenden depends on MarkierteZeilenZaehlen for the row count and index.
 * All methods act directly on the controls passed in, so they belong on the thread that owns those
 * controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Threading;


namespace DaltaLix
{
    class ListenFunktionen
    {
        /// <summary>
        /// Each entry gets the current time as HH:mm:ss plus two spaces and is selected so that the
        /// list scrolls to it. Update paints it at once and DoEvents lets pending messages run. The
        /// thread then sleeps WartezeitMillisekunden (150 ms by default), so every logged line
        /// slows the caller by that much.
        /// </summary>
        public void ListeEintragen(ListBox Liste, string Zeile, int WartezeitMillisekunden = 150, string Kennung = "")
        {
            CultureInfo culture = new CultureInfo("de-DE");

            DateTime DatumZeit = DateTime.Now;
            Liste.Items.Add(DatumZeit.ToString("HH:mm:ss") + "  " + Zeile);
            Liste.SelectedIndex = Liste.Items.Count - 1;
            Liste.Update();
            Application.DoEvents();
            System.Threading.Thread.Sleep(WartezeitMillisekunden);
        }
    } //Klasse

    class DataGridViewFunktionen
    {
        /// <summary>
        /// The column at Index must already exist, because this only sets its properties.
        /// AutoSizeMode None keeps the given Breite instead of letting the grid resize the column,
        /// and the wrap mode lets long text break into lines. Unveraenderbar both greys the
        /// background and makes the column read-only.
        /// </summary>
        public void DataGridViewSpalteHinzufuegen(
            DataGridView dgv, int Index, string Bezeichnung,
            int Breite = 0,
            DataGridViewContentAlignment Ausrichtung = DataGridViewContentAlignment.MiddleCenter,
            string HeaderText = "",
            bool Unveraenderbar = false)
        {
            dgv.Columns[Index].Name = Bezeichnung;
            dgv.Columns[Index].Width = Breite;
            dgv.Columns[Index].DefaultCellStyle.Alignment = Ausrichtung;
            dgv.Columns[Index].HeaderText = HeaderText;

            if (Unveraenderbar == true)
            {
                dgv.Columns[Index].DefaultCellStyle.BackColor = Color.LightGray;
            }

            dgv.Columns[Index].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.Columns[Index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv.Columns[Index].ReadOnly = Unveraenderbar;

        }

        public void ZelleHintergrundfarbeFestlegen(DataGridView dgv, int SpalteIndex0, int ZeileIndex0, Color Farbe)
        {
            // The indexer takes the column first and then the row, both zero-based; indices
            // outside the grid throw.
            dgv[SpalteIndex0, ZeileIndex0].Style.BackColor = Farbe;
        }

        public void ZelleTextFestlegen(DataGridView dgv, int SpalteIndex0, int ZeileIndex0, string strText)
        {
            dgv[SpalteIndex0, ZeileIndex0].Value = strText;
        }

    } //Klasse

    class ListviewFunktionen
    {
        /// <summary>
        /// An empty list and a list with no selection both return count 0 and row 0. Callers must
        /// therefore check MarkierungGefunden or Anzahl, not EinzelneZeile.
        /// </summary>
        public MarkierteZeilenZaehlenTyp MarkierteZeilenZaehlen(ListView lvw1)
        {
            MarkierteZeilenZaehlenTyp Daten = new MarkierteZeilenZaehlenTyp();
            if (lvw1.Items.Count == 0)
            //Wenn Listview leer ist
            {
                Daten.MarkierungGefunden = false;
                Daten.EinzelneZeile = 0;
                Daten.Anzahl = 0;
                return Daten;
            }

            else //Es sind Zeilen da
            {
                short shMarkierungsanzeige_ = 0;
                short ihEinzelneZeile = 0;
                // The loop counts in a short, so it assumes fewer than 32768 items.
                // ihEinzelneZeile ends on the last selected index, which is reported only when
                // exactly one row is selected. Example: with rows 2 and 5 selected, Anzahl is 2
                // and EinzelneZeile is 0.
                for (short ivZeilezaehler = 0; ivZeilezaehler < lvw1.Items.Count; ivZeilezaehler++)
                {
                    if ((lvw1.Items[ivZeilezaehler].Selected))
                    {
                        ihEinzelneZeile = ivZeilezaehler;
                        shMarkierungsanzeige_++;
                    }
                }

                if (shMarkierungsanzeige_ == 0)
                {
                    Daten.MarkierungGefunden = false;
                    Daten.EinzelneZeile = 0;
                    Daten.Anzahl = 0;
                }
                else
                {
                    Daten.MarkierungGefunden = true;
                    Daten.Anzahl = shMarkierungsanzeige_;
                    if (shMarkierungsanzeige_ == 1)
                    {
                        Daten.EinzelneZeile = ihEinzelneZeile;
                    }
                    else
                    {
                        Daten.EinzelneZeile = 0;
                    }


                }
                Daten.Anzahl = shMarkierungsanzeige_;




                return Daten;
            }
        }

        public void ListViewSpalteHinzufuegen(ListView lvw1, string Bezeichnung, short BreiteInProzent, HorizontalAlignment Ausrichtung)
        {
            ColumnHeader NewColumn = new ColumnHeader();
            NewColumn.Text = Bezeichnung;
            int Randabstand = 20;
            // 20 pixels are taken off the list width before the percentage is applied, and integer
            // division truncates. Example: a width of 420 at 25 percent gives (400 * 25) / 100 =
            // 100.
            NewColumn.Width = (lvw1.Width - Randabstand) * BreiteInProzent / 100;
            NewColumn.TextAlign = Ausrichtung;
            lvw1.Columns.Add(NewColumn);
        }


        /// <summary>
        /// Works only when exactly one row is selected and returns false otherwise. The list needs
        /// at least five columns, since columns 1 to 4 are read.
        /// </summary>
        public bool TextEingabeAufListviewEinblenden(TextBox txt1, ListView lvw1, short intSubItem, string strTextAnzeige = "",
           int lngObenKorrektur = 0, int lngLinksKorrektur = 0, string strSprechblase = "", short intMaxLen = 0, short intSchriftgroesse = 0,
           bool bolItalic = false)
        {
            double strSchriftzahl = 0;

            ListviewFunktionen LVFMgr2 = new ListviewFunktionen();
            MarkierteZeilenZaehlenTyp MZZ2 = LVFMgr2.MarkierteZeilenZaehlen(lvw1);

            if (MZZ2.Anzahl != 1) { return false; }

            else
            {
                strSchriftzahl = lvw1.Font.Size;
                Int16 intLaengeZeile = 16;

                // Rows are taken as 16 pixels high, and the +1 steps past one row height for the
                // header. Example: selected row 2 puts the box 48 pixels below the list's top.
                txt1.Top = lvw1.Top + (intLaengeZeile) * (MZZ2.EinzelneZeile + 1);
                int lngW1 = lvw1.Columns[1].Width;
                int lngW2 = lvw1.Columns[2].Width;
                int lngW3 = lvw1.Columns[3].Width;
                // The box's left edge is the list's left edge plus the widths of columns 1, 2 and
                // 3, and the box takes the width of column 4.
                txt1.Left = lvw1.Left + lngW1 + lngW2 + lngW3;
                txt1.Width = lvw1.Columns[4].Width;
                txt1.Visible = true;
                txt1.Enabled = true;
                if (txt1.Enabled == true && txt1.Visible == true)
                {
                    txt1.Focus();
                }
                return true;
            }
        }

    } //Klasse
}
