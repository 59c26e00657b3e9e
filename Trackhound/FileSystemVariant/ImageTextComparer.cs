using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace Trackhound
{
  /// <summary>
  /// Compares two objects and returns a value indicating whether one is less 
  /// than, equal to, or greater than the other.
  /// </summary>
  public class ImageTextComparer : IComparer
  {
    /// <summary>
    /// Typed as NumberCaseInsensitiveComparer rather than CaseInsensitiveComparer or IComparer
    /// because its Compare hides the base method with new. Through a base-typed reference the
    /// numeric rule would be skipped.
    /// </summary>
    NumberCaseInsensitiveComparer ObjectCompare;
    /// <summary>
    /// Initializes a new instance of the ImageTextComparer class.
    /// </summary>
    public ImageTextComparer()
    {
      ObjectCompare = new NumberCaseInsensitiveComparer();
    }
    /// <summary>
    /// Compares two objects and returns a value indicating whether one is 
    /// less than, equal to, or greater than the other.
    /// </summary>
    /// <param name="x">The first object to compare.</param>
    /// <param name="y">The second object to compare.</param>
    /// <returns>A signed integer that indicates the relative order of the 
    /// objects being compared.</returns>
    public int Compare(object x, object y)
    {
      int iResult = 0;
      int xImage, yImage;
      // Both arguments must be ListViewItem; anything else throws InvalidCastException.
      ListViewItem lviXItem = (ListViewItem)x;
      xImage = lviXItem.ImageIndex;
      ListViewItem lviYItem = (ListViewItem)y;
      yImage = lviYItem.ImageIndex;
      // Items are ordered by ascending image index. An item with no image (-1) sorts ahead of
      // every item that has one, and equal indexes tie-break on trimmed text.
      if (xImage < yImage)
      {
        iResult = -1;
      }
      else if (xImage == yImage)
      {
        // Compare the Text.
        iResult = ObjectCompare.Compare(
        lviXItem.Text.Trim(),
        lviYItem.Text.Trim());
      }
      else
      {
        iResult = 1;
      }
      return iResult;
    }
  }
  /// <summary>
  /// Compares two objects and returns a value indicating whether one is less 
  /// than, equal to, or greater than the other.
  /// </summary>
  public class CheckboxTextComparer : IComparer
  {
    NumberCaseInsensitiveComparer ObjectCompare;
    /// <summary>
    /// Initializes a new instance of the CheckboxTextComparer class.
    /// </summary>
    public CheckboxTextComparer()
    {
      ObjectCompare = new NumberCaseInsensitiveComparer();
    }
    /// <summary>
    /// Compares two objects and returns a value indicating whether one is 
    /// less than, equal to, or greater than the other.
    /// </summary>
    /// <param name="x">The first object to compare.</param>
    /// <param name="y">The second object to compare.</param>
    /// <returns>A signed integer that indicates the relative order of the 
    /// objects being compared.</returns>
    public int Compare(object x, object y)
    {
      int iResult = 0;
      ListViewItem lviXItem = (ListViewItem)x;
      ListViewItem lviYItem = (ListViewItem)y;
      // Checked items come first. Items with the same checked state fall through to image index,
      // then trimmed text.
      if (lviXItem.Checked && !lviYItem.Checked)
      {
        iResult = -1;
      }
      else if (lviXItem.Checked.Equals(lviYItem.Checked))
      {
        if (lviXItem.ImageIndex < lviYItem.ImageIndex)
        {
          iResult = -1;
        }
        else if (lviXItem.ImageIndex == lviYItem.ImageIndex)
        {
          // Compare the Text.
          iResult = ObjectCompare.Compare(
            lviXItem.Text.Trim(),
            lviYItem.Text.Trim());
        }
        else
        {
          iResult = 1;
        }
      }
      else
      {
        // x is unchecked and y is checked.
        iResult = 1;
      }
      return iResult;
    }
  }
  /// <summary>
  /// NumberCaseInsensitiveComparer derives from CaseInsensitiveComparer
  /// implementing a smarter comparison and considering any number composing
  /// the string text.
  /// </summary>
  public class NumberCaseInsensitiveComparer : CaseInsensitiveComparer
  {
    /// <summary>
    /// Initializes a new instance of the NumberCaseInsensitiveComparer class.
    /// Property values are retrieved from the current thread's CultureInfo.
    /// </summary>
    public NumberCaseInsensitiveComparer()
      : base()
    {
    }
    /// <summary>
    /// Compares two objects and returns a value indicating whether one is 
    /// less than, equal to, or greater than the other.
    /// </summary>
    /// <param name="x">The first object to compare.</param>
    /// <param name="y">The second object to compare.</param>
    /// <returns>A signed integer that indicates the relative order of the 
    /// objects being compared.</returns>
    public new int Compare(object x, object y)
    {
      int iResult = 0;
      if (x == null && y == null)
      {
        // if two objects are null equals strings
        iResult = 0;
      }
      else if (x == null && y != null)
      {
        // if the first object is null is less than the second but not null
        iResult = -1;
      }
      else if (x != null && y == null)
      {
        // if the first object is not null is grather than the second object
        iResult = 1;
      }
      else if (x is string && IsDecimalNumber((string)x)
        && y is string && IsDecimalNumber((string)y))
      {
        // compare as numbers if the two objects are decimal numbers values
        try
        {
          decimal thisNumber = decimal.Parse(((string)x).Trim());
          decimal thatNumber = decimal.Parse(((string)y).Trim());
          // Boxed decimals are not strings, so the base comparer orders them by value. For
          // example, "9" sorts before "10", and "-2" before "1.5".
          iResult = base.Compare(thisNumber, thatNumber);
        }
        catch
        {
          // When a matching string still fails to parse, x is placed before y whichever one
          // failed.
          iResult = -1;
        }
      }
      else
      {
        // compare as strings in case insensitive mode
        iResult = base.Compare(x, y);
      }
      return iResult;
    }
    /// <summary>
    /// Returns the decimal separator for the current culture.
    /// </summary>
    /// <returns>Decimal separator for the current culture.</returns>
    private string GetNumberDecimalSeparator()
    {
      string decimalSeparator = string.Empty;
      decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
      return decimalSeparator;
    }
    /// <summary>
    /// Checks if a string is in decimal number format.
    /// </summary>
    /// <param name="strNumber">A string to check if is a decimal number 
    /// format.</param>
    /// <returns>True if check value is in valid format, false if others.</returns>
    private bool IsDecimalNumber(string strNumber)
    {
      bool bFormatOK = false;
      // Accepts an optional minus sign, then plain digits or groups of three digits split by ','
      // or '.', then an optional ',' or '.' fraction. No whitespace is allowed, so padded text is
      // compared as text. The parse in Compare uses the current culture's separators.
      Regex objNotNumberPattern =
        new Regex("^-?(\\d+|(\\d{1,3}((,|\\.)\\d{3})*))((,|\\.)\\d+)?$");
      bFormatOK = objNotNumberPattern.IsMatch(strNumber);
      return bFormatOK;
    }
  }
}
