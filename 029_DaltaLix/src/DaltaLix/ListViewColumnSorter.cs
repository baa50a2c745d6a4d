using System;
using System.Collections;
using System.Windows.Forms;

namespace DaltaLix
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Specifies the column to be sorted
        /// </summary>
        private int ColumnToSort;
        /// <summary>
        /// Specifies the order in which to sort (i.e. 'Ascending').
        /// </summary>
        private SortOrder OrderOfSort;
        /// <summary>
        /// Case insensitive comparer object
        /// </summary>
        private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// Class constructor. Initializes various elements
        /// </summary>
        public ListViewColumnSorter()
        {
            // Initialize the column to '0'
            ColumnToSort = 0;

            // Initialize the sort order to 'none'
            OrderOfSort = SortOrder.None;

            // Initialize the CaseInsensitiveComparer object
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Method is called for sorting column of ListView.
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="column"></param>
        public void sortColumn(ListView listView, int column)
        {
            // The list's ListViewItemSorter must be a ListViewColumnSorter. Otherwise the cast
            // throws, or lvwX is null. The state of that sorter is changed, not this instance.
            ListViewColumnSorter lvwX = (ListViewColumnSorter)listView.ListViewItemSorter;

            // Clicking the same column again toggles the direction. A new column always starts
            // ascending.
            if (column == lvwX.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwX.Order == SortOrder.Ascending)
                {
                    lvwX.Order = SortOrder.Descending;
                }
                else
                {
                    lvwX.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwX.SortColumn = column;
                lvwX.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            listView.Sort();
        }





        /// <summary>
        /// This method is inherited from the IComparer interface. It compares the two objects passed using a case insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
        public int Compare(object x, object y)
        {
            int nComparisonResult;

            // Cast the objects to be compared to ListViewItem objects
            ListViewItem X = (ListViewItem)x;
            ListViewItem Y = (ListViewItem)y;

            // Compare the two items
            nComparisonResult = ObjectCompare.Compare((X).SubItems[ColumnToSort].Text, Y.SubItems[ColumnToSort].Text);

            // Calculate correct return value based on object comparison
            if (OrderOfSort == SortOrder.Ascending)
            {
                return nComparisonResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                return (-nComparisonResult);
            }
            else
            {
                // With SortOrder.None every pair counts as equal, so Sort leaves no defined order.
                return 0;
            }
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>
        public int SortColumn
        {
            get
            {
                return ColumnToSort;
            }
            set
            {
                ColumnToSort = value;
            }
        }

        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
        public SortOrder Order
        {
            get
            {
                return OrderOfSort;
            }
            set
            {
                OrderOfSort = value;
            }
        }
    }
}
