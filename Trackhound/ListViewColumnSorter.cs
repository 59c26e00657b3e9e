using System;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Trackhound
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface. This is used to sort a List View
    /// Source: http://msdn.microsoft.com/en-us/library/ms171571.aspx
    /// </summary>
    public class ListViewColumnSorter : System.Collections.IComparer
    {
        /// <summary>
        /// Enum Sort Modifiers
        /// </summary>
        public enum SortModifiers
        {
            /// <summary>
            /// Sort by Icon
            /// </summary>
            SortByImage=0,

            /// <summary>
            /// Sort by Checkbox
            /// </summary>
            SortByCheckbox=1,

            /// <summary>
            /// Sort by Text
            /// </summary>
            SortByText = 2
        };

        /// <summary>
        /// The column to sort on
        /// </summary>
        public int ColumnToSort;
        /// <summary>
        /// Order of sorting
        /// </summary>
        public SortOrder OrderOfSort;
        /// <summary>
        /// Case Insensitive Comparer object
        /// </summary>
        private NumberCaseInsensitiveComparer ObjectCompare;
        /// <summary>
        /// Icon + Text Comparer object
        /// </summary>
        private ImageTextComparer imageTextComparer;
        /// <summary>
        /// Checkbox + Text Comparer object
        /// </summary>
        private CheckboxTextComparer checkboxTextComparer;

        /// <summary>
        /// Sort Modifier
        /// </summary>
        public SortModifiers _SortModifier
        {
            // This property reads and writes the same field that Compare checks. A change takes
            // effect on the next sort.
            get { return mySortModifier; }
            set { mySortModifier = value; }
        }
        /// <summary>
        /// The default is text sorting, so a new sorter orders by column text until another
        /// modifier is chosen.
        /// </summary>
        private SortModifiers mySortModifier=SortModifiers.SortByText;

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public ListViewColumnSorter()
        {
            // Initialize the column to '0'
            ColumnToSort = 0;

            // Initialize the CaseInsensitiveComparer object            
            ObjectCompare = new NumberCaseInsensitiveComparer();
            // Each comparer holds its own NumberCaseInsensitiveComparer, but they all apply the
            // same text rules.
            imageTextComparer = new ImageTextComparer();
            this.checkboxTextComparer = new CheckboxTextComparer();
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
        /// This function compares also the Sorting property which could be Descending or Ascending
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
        public int Compare(object x, object y)
        {
            int compareResult=0;
            int nResult = 0;
            ListViewItem listviewX, listviewY;

            // Cast the objects to be compared to ListViewItem objects
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;
            // The item must belong to a ListView; that control's Sorting setting decides whether
            // any ordering happens at all.
            ListView lvwX = listviewX.ListView;            

            // Rows are only ordered while the ListView's own Sorting is Ascending or Descending;
            // otherwise every pair compares equal. The direction itself comes from OrderOfSort,
            // not from the ListView.
            if (lvwX.Sorting == SortOrder.Ascending || lvwX.Sorting == SortOrder.Descending)
            {
                // Text ordering is used for every column after the first; the icon and checkbox
                // modifiers only take effect when column 0 is sorted.
                if ((mySortModifier.Equals (SortModifiers.SortByText)) || (this.ColumnToSort > 0))
                {//collumn texts are sorted
                    // A row with fewer subitems than ColumnToSort has no cell in that column, and
                    // that cell is passed as null. Two such rows compare equal.
                    if ((listviewX.SubItems.Count <= this.ColumnToSort) && (listviewY.SubItems.Count <= this.ColumnToSort))
                    {
                        // Compare the two items
                        nResult = ObjectCompare.Compare(null, null);
                    }
                    else
                    {
                        if ((listviewX.SubItems.Count <= this.ColumnToSort) && (listviewY.SubItems.Count > this.ColumnToSort))
                        { //X is null, place it before Y 
                            // A missing cell compares as null, and null comes before any text. In
                            // ascending order the row without the column goes first.
                            nResult = ObjectCompare.Compare(null, listviewY.SubItems[this.ColumnToSort].Text.Trim());
                        }
                        else
                        {
                            if ((listviewX.SubItems.Count > this.ColumnToSort) && (listviewY.SubItems.Count <= this.ColumnToSort))
                            { //X is not null, Y is null, X should be placed after Y 
                                nResult = ObjectCompare.Compare(listviewX.SubItems[this.ColumnToSort].Text.Trim(), null);
                            }
                            else
                            {
                                // Compare the two items
                                nResult = ObjectCompare.Compare(listviewX.SubItems[this.ColumnToSort].Text.Trim(), listviewY.SubItems[this.ColumnToSort].Text.Trim());
                            }
                        }
                    }
                }
                else
                { // Use sort modifier
                    // This switch only runs for column 0 when the modifier is not SortByText.
                    switch (this.mySortModifier)
                    {
                        case SortModifiers.SortByCheckbox:
                            nResult = this.checkboxTextComparer.Compare(x, y);
                            break;
                        case SortModifiers.SortByImage:
                            nResult = this.imageTextComparer.Compare(x, y);
                            break;
                        default:
                            nResult = this.imageTextComparer.Compare(x, y);
                            break;
                    }
                }

                // OrderOfSort starts at SortOrder.None, the enum's zero value, so until Order is
                // set every pair compares equal, even when the ListView is sorting.
                if (OrderOfSort == SortOrder.Ascending)
                {// Ascending sort is selected, return normal result of compare operation
                    compareResult = nResult;
                }
                else if (OrderOfSort == SortOrder.Descending)
                {// Descending sort is selected, return negative result of compare operation
                    // Negating reverses the whole order, including where nulls go, so in
                    // descending order rows missing the column come last.
                    compareResult = (-nResult);
                }
                else
                {// SortOrder.None
                    compareResult = 0;    // Return '0' to indicate they are equal
                }
            }
            else
            {
                compareResult = 0;
            }

            return compareResult;
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>
        public int SortColumn
        {
            set
            {
                // This writes the same public field as ColumnToSort; either one can be used to
                // pick the column.
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        // Order of sorting to apply (for example, 'Ascending' or 'Descending').
        public SortOrder Order
        {
            set
            {
                // This writes the same public field as OrderOfSort.
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }
    }

    /// <summary>
    /// This class enables to compare 2 ListViewItems by the number of their ImageIndex
    /// </summary>
    public class ImageTextComparer : System.Collections.IComparer
    {
        private NumberCaseInsensitiveComparer ObjectCompare;

        public ImageTextComparer()
        {
            this.ObjectCompare = new NumberCaseInsensitiveComparer();
        }

        public int Compare(object x, object y)
        {
            //http://msdn.microsoft.com/en-us/library/system.collections.icomparer.compare.aspx 
            //IComparer.Compare Method: Value Meaning 
            //Less than zero - x is less than y. 
            //Zero - x equals y. 
            //Greater than zero - x is greater than y. 

            int returnValue = 0;
            int imageX, imageY;

            // Cast the objects to be compared to ListViewItem objects
            ListViewItem ItemX = (ListViewItem)x;
            imageX = ItemX.ImageIndex;
            ListViewItem ItemY = (ListViewItem)y;
            imageY = ItemY.ImageIndex;

            // A lower ImageIndex sorts first. An item with no image has ImageIndex -1, so it comes
            // before items with any image.
            if (imageX < imageY)
            {
                returnValue = -1;
            }
            else if (imageX == imageY)
            {//compare the texts 
                // When the icons are equal, the item text (column 0) breaks the tie with the same
                // number-aware, case-insensitive rules.
                returnValue = ObjectCompare.Compare(ItemX.Text.Trim(), ItemY.Text.Trim());
            }
            else
            {
                returnValue = 1;
            }
            return returnValue;
        }
    }

    /// <summary>
    /// This class enables to compare 2 ListViewItems by their checkbox
    /// </summary>
    public class CheckboxTextComparer : System.Collections.IComparer
    {
        private NumberCaseInsensitiveComparer ObjectCompare;

        public CheckboxTextComparer()
        {
            this.ObjectCompare=new NumberCaseInsensitiveComparer();
        }

        public int Compare(object x, object y)
        {
            // http://msdn.microsoft.com/en-us/library/system.collections.icomparer.compare.aspx 
            //IComparer.Compare Method: Value Meaning 
            //Less than zero - x is less than y. 
            //Zero - x equals y. 
            //Greater than zero - x is greater than y. 

            // Cast the objects to be compared to ListViewItem objects
            int returnValue=0;
            
            ListViewItem ItemX = (ListViewItem)x;            
            ListViewItem ItemY = (ListViewItem)y;

            // Checked items come before unchecked ones in ascending order.
            if ((ItemX.Checked) && (!ItemY.Checked))
            {//checked (first) has priority
                returnValue = -1;
            }
            else
            {   //Probably: ItemY.Checked && !ItemX.Checked (reversed case) or ItemY.Checked == ItemX.Checked 
                // When both items are checked or both are unchecked, ties are settled by icon and
                // then by text, in the same way as ImageTextComparer.
                if (ItemX.Checked.Equals(ItemY.Checked))
                {//both are checed or not checked
                    //http://msdn.microsoft.com/en-us/library/system.collections.icomparer.compare.aspx 
                    //IComparer.Compare Method: Value Meaning 
                    //Less than zero - x is less than y. 
                    //Zero - x equals y. 
                    //Greater than zero - x is greater than y. 

                    if (ItemX.ImageIndex < ItemY.ImageIndex)
                    {
                        returnValue = -1;
                    }
                    else if (ItemX.ImageIndex == ItemY.ImageIndex)
                    {//compare the texts 
                        returnValue = ObjectCompare.Compare(ItemX.Text.Trim(), ItemY.Text.Trim());
                    }
                    else
                    {
                        returnValue = 1;
                    }
                }
                else
                {//! ItemX.Checked && ItemY.Checked 
                    // Only reached when Y is checked and X is not, so X goes after Y.
                    returnValue = 1;
                }
            }

            return returnValue;
        }
    }

    /// <summary>
    /// Comapre 2 objects by comparing their string value if the objects don't represent numbers
    /// </summary>
    public class NumberCaseInsensitiveComparer : CaseInsensitiveComparer
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public NumberCaseInsensitiveComparer()
            : base()
        { 
        }

        /// <summary>
        /// Comapre 2 objects by calling either base method CaseInsensitiveComparer.Comapre or
        /// comparing their conversion to decimal numbers
        /// </summary>
        /// <param name="x">Object to be compared.</param>
        /// <param name="y">Object to be compared.</param>
        /// <returns></returns>
        public new int Compare(object x, object y)
        {
            //http://msdn.microsoft.com/en-us/library/5y7w09e6.aspx
            //Value Condition 
            //Less than zero 	The first object comes before the second object. 
            //Zero 	The first object and the second object are equal. 
            //Greater than zero 	The first object is greater than the second object.
            int returnValue=0;
            // Nulls come before all values, and two nulls are equal. This keeps rows without the
            // column together at the start of an ascending sort.
            if ((x == null) && (y == null))
            {//two null values are equal
                returnValue = 0;
            }
            else
            {
                if ((x == null) && (y != null))
                {//null value precedes all the values
                    returnValue = -1 ;
                }
                else
                {
                    if ((x != null) && (y == null))
                    {//null value precedes all the values
                        returnValue = 1;
                    }                    
                    else
                    {
                        // Both cells must match the number pattern to be compared as decimals.
                        // "10" against "9" then gives 10 > 9; as plain strings, "10" would sort
                        // before "9".
                        if ((x is string)&&(IsDecimalNumber((string)x)) && (y is string) && (IsDecimalNumber((string)y)))
                        {//conversion to decimal numbers
                            try
                            {
                                decimal decimalX = decimal.Parse(((string)x).Trim());
                                decimal decimalY = decimal.Parse(((string)y).Trim());
                                // Parsed values are compared numerically, so "2.50" and "2.5" are
                                // equal.
                                returnValue = base.Compare(decimalX, decimalY);
                            }
                            catch (Exception)
                            {
                                returnValue = -1;
                            }
                        }
                        else
                        {
                            // If either side is not a number, the strings are compared by
                            // CaseInsensitiveComparer with the current culture, so "abc" and "ABC"
                            // are equal.
                            returnValue = base.Compare(x, y);
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Gets decimal number separator of the current culture
        /// </summary>
        /// <returns>Decimal number separator of the current culture</returns>
        private string GetNumberDecimalSeparator()
        {
            string separator = string.Empty;
            // This is read from the current culture each time it is called, so the result follows
            // the thread's culture.
            separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return separator;
        }

        /// <summary>
        /// Checks if a string contains a number with a separator
        /// </summary>
        /// <param name="strNumber">Strirng</param>
        /// <returns>Returns true if string contains a number with a separator</returns>
        private bool IsDecimalNumber(string strNumber)
        {
            bool isNumber=false;            
            // The pattern accepts an optional minus and either plain digits or groups of three
            // joined by ',' or '.', then an optional ',' or '.' fraction. "-12", "1,234" and
            // "1.234,5" all match; " 12" does not, because spaces are not allowed.
            System.Text.RegularExpressions.Regex regExp = new System.Text.RegularExpressions.Regex("^-?(\\d+|(\\d{1,3}((,|\\.)\\d{3})*))((,|\\.)\\d+)?$");
            isNumber = regExp.IsMatch(strNumber);            
            return isNumber;
        }
    }

}
