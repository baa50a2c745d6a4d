/*
 * ListView helpers that export all rows to a semicolon-separated UTF-8 file, count selected rows,
 * add columns sized by percentage, and place a TextBox over the selected row's fifth column. The
 * TextBox placement takes the row index from MarkierteZeilenZaehlen and only goes ahead when
 * exactly one row is selected. ListViewColumnSorter is an IComparer to be installed as a
 * ListView's ListViewItemSorter. Its sortColumn method sets the column and order on that installed
 * sorter and re-sorts the list, and Compare then orders items by the chosen subitem's text,
 * ignoring case.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DaltaLix
{
    /// <summary>
    /// Result of counting selected rows: whether any row is selected, how many are, and the
    /// selected row's index when exactly one is selected (0 otherwise).
    /// </summary>
    public class MarkierteZeilenZaehlenTyp
    {
        public bool MarkierungGefunden;
        public short Anzahl;
        public short EinzelneZeile;
    }

    class ListviewFunktionen
    {
        /// <summary>
        /// Both fields are instances of the same file helper; one is used for deleting and the
        /// other for the existence check.
        /// </summary>
        private AldaDor.Dateien LoescheEineDatei = new AldaDor.Dateien();
        private AldaDor.Dateien DieDateiExistiert = new AldaDor.Dateien();

        /// <summary>
        /// Returns early with a message box if the list has no items or no columns. Otherwise it
        /// builds a path in the application's startup folder from the given name, with ':' and '/'
        /// replaced by spaces, so "Liste 01/02 10:30.csv" becomes "Liste 01 02 10 30.csv". It then
        /// deletes any file at that path, optionally lets the user pick another name, and writes a
        /// header of column texts followed by one line per item. As async void, it returns to the
        /// caller at the await.
        /// </summary>
        public async void GanzeListeAlsCSVErstellen(ListView lvwListe, string strDateinameOhnePfad, bool bolAuchUnsichtbareSpalten = false, bool bolDateinameAnpassbar = false)
        {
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

            strDateinameOhnePfad = strDateinameOhnePfad.Replace(":", " ");
            strDateinameOhnePfad = strDateinameOhnePfad.Replace("/", " ");
            string strDateiname = Application.StartupPath + "\\" + strDateinameOhnePfad;
            AldaDor.DateiTyp GesuchteDatei = DieDateiExistiert.DateiExistiert(strDateiname);
            // The existing file is removed before the save dialog opens, so it is gone even if the
            // user then cancels.
            if (GesuchteDatei.Existiert)
            {
                LoescheEineDatei.DateiLoeschen(strDateiname);
            }

            if (bolDateinameAnpassbar)
            {
                // The dialog starts at the startup-folder path. OK replaces the path, and Cancel
                // ends the export without writing.
                using (SaveFileDialog sfd = new SaveFileDialog { Filter = "CSV|*.csv", ValidateNames = true, FileName = strDateiname})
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

            // FileMode.Create creates the file or truncates an existing one, and Encoding.UTF8
            // writes a byte-order mark before the text.
            using (StreamWriter sw = new StreamWriter(new FileStream(strDateiname, FileMode.Create), Encoding.UTF8))
            {
                StringBuilder sb = new StringBuilder();

                string Kopfzeile = "";
                for (int i = 0; i < lvwListe.Columns.Count; i++)
                {
                    string SpalteBezeichnung = lvwListe.Columns[i].Text;
                    if (Kopfzeile != "") { Kopfzeile += ";"; }
                    Kopfzeile += SpalteBezeichnung;
                }

                sb.AppendLine(Kopfzeile);

                foreach (ListViewItem item in lvwListe.Items)
                {
                    string Datenzeile = "";
                    // Each item needs at least as many subitems as the list has columns, because
                    // SubItems[i] is read for every column index.
                    for (int i = 0; i < lvwListe.Columns.Count; i++)
                    {
                        string Daten = item.SubItems[i].Text;
                        if (i > 0) { Datenzeile += ";"; }
                        Datenzeile += Daten;
                    }
                    sb.AppendLine(Datenzeile);
                }

                // All text is written in one call, and WriteLineAsync adds one more line break
                // after the last line that AppendLine already ended.
                await sw.WriteLineAsync(sb.ToString());

            }
        }

        /// <summary>
        /// Scans every item and counts the selected ones, with j keeping the last selected index.
        /// That index is reported only when the count is exactly 1. With items 0–4 and only item 3
        /// selected, the result is true, 1, 3; with items 1 and 3 selected, it is true, 2, 0.
        /// </summary>
        public MarkierteZeilenZaehlenTyp MarkierteZeilenZaehlen(ListView lvw1)
        {
            MarkierteZeilenZaehlenTyp Ergebnis = new MarkierteZeilenZaehlenTyp();
            if (lvw1.Items.Count == 0)
            {
                Ergebnis.MarkierungGefunden = false;
                Ergebnis.EinzelneZeile = 0;
                Ergebnis.Anzahl = 0;
                return Ergebnis;
            }



            short i = 0;
            short j = 0;


            for (short ii = 0; ii < lvw1.Items.Count; ii++)
            {
                if (lvw1.Items[ii].Selected)
                {
                    j = ii;
                    i++;
                }
            }

            if (i == 0)
            {
                Ergebnis.MarkierungGefunden = false;
                Ergebnis.EinzelneZeile = 0;
                Ergebnis.Anzahl = 0;
            }
            else
            {
                Ergebnis.MarkierungGefunden = true;
                Ergebnis.Anzahl = Convert.ToInt16(i);
                if (i == 1)
                {
                    Ergebnis.EinzelneZeile = j;
                }
                else
                {
                    Ergebnis.EinzelneZeile = 0;
                }
            }
            Ergebnis.Anzahl = i;
            return Ergebnis;
        }

        /// <summary>
        /// The header width is a percentage of the list width minus 20 pixels, computed in integer
        /// arithmetic. A 420-pixel list at 25 % gives (420 - 20) * 25 / 100 = 100.
        /// </summary>
        public void ListViewSpalteHinzufuegen(ListView lvw1, string Bezeichnung, short BreiteInProzent, System.Windows.Forms.HorizontalAlignment Ausrichtung)
        {
            System.Windows.Forms.ColumnHeader x = new System.Windows.Forms.ColumnHeader();
            x.Text = Bezeichnung;
            int Abzug = 20;
            x.Width = (lvw1.Width - Abzug) * BreiteInProzent / 100;
            x.TextAlign = Ausrichtung;
            lvw1.Columns.Add(x);
        }

        /// <summary>
        /// Shows txt1 over the selected row only when exactly one row is selected, and returns
        /// false otherwise. The top is 16 pixels per row plus two rows, so row 3 gives lvw1.Top +
        /// 16 * 5 = lvw1.Top + 80. The left edge follows columns 0–3 and the width matches column
        /// 4, so the list needs at least five columns.
        /// </summary>
        public bool TextEingabeAufListviewEinblenden(TextBox txt1, ListView lvw1, short intSubItem, string strTextAnzeige = "", int lngObenKorrektur = 0, int lngLinksKorrektur = 0, string strSprechblase = "", Int16 intMaxLen = 0, Int16 intSchriftgroesse = 0, bool bolItalic = false)
        {
            double intFontSize = 0d;
            
            DaltaLix.MarkierteZeilenZaehlenTyp ReturnType = MarkierteZeilenZaehlen(lvw1);

            if (ReturnType.Anzahl != 1) { return false; }

            intFontSize = (double)lvw1.Font.Size;
            short lngCorr = 16;

            txt1.Top = lvw1.Top + lngCorr * (ReturnType.EinzelneZeile + 2);

            int lngSubItem1 = lvw1.Columns[1].Width;
            int lngSubItem2 = lvw1.Columns[2].Width;
            int lngSubItem3 = lvw1.Columns[3].Width;

            txt1.Left = lvw1.Left + lvw1.Columns[0].Width + lngSubItem1 + lngSubItem2 + lngSubItem3;
            txt1.Width = lvw1.Columns[4].Width;

            txt1.Visible = true;
            txt1.Enabled = true;
            if (txt1.Enabled && txt1.Visible) { txt1.Focus(); }

            return true;
        }
    }

    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Index of the subitem to compare; subitem 0 is the item's own text.
        /// </summary>
        private int ColumnToSort;
        /// <summary>
        /// With None, Compare returns 0 for every pair, so sorting leaves no defined order.
        /// </summary>
        private SortOrder OrderOfSort;
        private CaseInsensitiveComparer ObjectCompare;

        public ListViewColumnSorter()
        {
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Works on the sorter stored in listView.ListViewItemSorter, which may not be this
        /// instance, and that sorter must be a ListViewColumnSorter. Choosing the current column
        /// again switches Ascending to Descending and anything else to Ascending; a new column
        /// starts Ascending. listView.Sort() then reorders the items using Compare.
        /// </summary>
        public void sortColumn(ListView listView, int column)
        {
            ListViewColumnSorter sorter = (ListViewColumnSorter)listView.ListViewItemSorter;
            if (column == sorter.SortColumn)
            {
                if (sorter.Order == SortOrder.Ascending)
                {
                    sorter.Order = SortOrder.Descending;
                }
                else
                {
                    sorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                sorter.SortColumn = column;
                sorter.Order = SortOrder.Ascending;
            }
            listView.Sort();
        }

        /// <summary>
        /// Compares the chosen subitem texts without regard to case, so "abc" sorts before "ABD".
        /// Descending negates the result, and both items need a subitem at ColumnToSort.
        /// </summary>
        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;

            // Objekte in ListViewItem-Typen umwandeln
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            // Vergleichen
            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

            // Vergleichsergebnis zurückgeben (umgekehrt, wenn gewünscht)
            if (OrderOfSort == SortOrder.Ascending)
                return compareResult;
            else
            if (OrderOfSort == SortOrder.Descending)
                return (-compareResult);
            else
                return 0;
        }

        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }
    }
}
