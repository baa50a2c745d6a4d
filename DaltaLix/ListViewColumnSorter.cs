/*
 * Sorts ListView rows by the text of one sub-item, case-insensitively, keeping the column and
 * direction in the sorter. A click on the same column flips the direction, and another column
 * restarts ascending.
 */
using System.Collections;
using System.Windows.Forms;

namespace DaltaLix
{
    public class ListViewColumnSorter : IComparer
    {
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private CaseInsensitiveComparer ObjectCompare;

        public ListViewColumnSorter()
        {
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Works on the sorter already assigned to listView.ListViewItemSorter, not on this
        /// instance, so that property must already hold a ListViewColumnSorter.
        /// </summary>
        public void sortColumn(ListView listView, int column)
        {
            ListViewColumnSorter Sorter = (ListViewColumnSorter)listView.ListViewItemSorter;

            if (column == Sorter.SortColumn)
            {
                if (Sorter.Order == SortOrder.Ascending)
                {
                    Sorter.Order = SortOrder.Descending;
                }
                else
                {
                    // Descending and None both switch to Ascending.
                    Sorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                Sorter.SortColumn = column;
                Sorter.Order = SortOrder.Ascending;
            }

            // Sort runs Compare over the items again with the new settings.
            listView.Sort();


        }


        public int Compare(object x, object y)
        {

            int compareResult;
            ListViewItem listviewX, listviewY;

            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            // Compares text, not numbers: "10" sorts before "9". Every item needs a sub-item at
            // ColumnToSort.
            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

            if (OrderOfSort == SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                return (-compareResult);
            }
            else
            {
                // With SortOrder.None all items count as equal.
                return 0;
            }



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
