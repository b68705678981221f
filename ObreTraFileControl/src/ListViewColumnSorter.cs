using System;
using System.Collections;
using System.Windows.Forms;

namespace ObreTraFileControl
{
    ///<summary>
    /// This class is an implementation of the 'IComparer' interface.
    ///</summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// The default CaseInsensitiveComparer compares strings using the current culture.
        /// </summary>
        private readonly CaseInsensitiveComparer _objectCompare;

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public ListViewColumnSorter()
        {
            SortColumn = 0;
            // While Order is None, Compare returns 0 for every pair, so sorting yields no defined
            // order.
            Order = SortOrder.None;
            _objectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
        public int Compare(object x, object y)
        {
            // Both arguments must be ListViewItem or the cast throws. SortColumn must be below
            // every item's SubItems count.
            var listviewX = (ListViewItem) x;
            var listviewY = (ListViewItem) y;

            // A cell starting with "Idag" gets today's date as yyyy-MM-dd plus ":00". "Idag 14:05"
            // thus compares as "<today> 14:05:00" alongside full date-time texts.
            string stringX = listviewX.SubItems[SortColumn].Text.StartsWith("Idag")
                                 ? listviewX.SubItems[SortColumn].Text.Replace("Idag",
                                                                               DateTime.Now.ToString("yyyy-MM-dd")) +
                                   ":00"
                                 : listviewX.SubItems[SortColumn].Text;

            string stringY = listviewY.SubItems[SortColumn].Text.StartsWith("Idag")
                                 ? listviewY.SubItems[SortColumn].Text.Replace("Idag",
                                                                               DateTime.Now.ToString("yyyy-MM-dd")) +
                                   ":00"
                                 : listviewY.SubItems[SortColumn].Text;


            //Compare the two items
            int compareResult = _objectCompare.Compare(stringY, stringX);

            // Calculate correct return value based on object comparison
            if (Order == SortOrder.Ascending)
            {
                return compareResult;
            }
            
            // Descending negates the comparison result.
            if (Order == SortOrder.Descending)
            {
                return (-compareResult);
            }
            
            // Return '0' to indicate they are equal
            return 0;
        }

        /// <summary>
        /// Gets or sets the number of the column to be sorted
        /// </summary>
        public int SortColumn { set; get; }

        /// <summary>
        /// Gets or sets the order of sorting to use
        /// </summary>
        public SortOrder Order { set; get; }
    }
}
