using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>Compares the items of a list view by the text of one of their columns.</summary>
internal sealed class ListViewItemComparer : IComparer {
  private int sortColumn;
  private bool ascending;

  /// <summary>Initializes a new instance of the <see cref="T:ListViewItemComparer"/> class.</summary>
  public ListViewItemComparer() {
    // New comparers sort by the first column in ascending order.
    SetSortColumn(0);
    SetAscending(true);
  }
  /// <summary>Gets the index of the column used to sort.</summary>
  /// <returns>The index of the column.</returns>
  public int GetSortColumn() {
    return sortColumn;
  }
  /// <summary>Sets the index of the column used to sort.</summary>
  /// <param name="column">The index of the column.</param>
  public void SetSortColumn(int column) {
    sortColumn = column;
  }
  /// <summary>Gets a value indicating whether the items are sorted in ascending order.</summary>
  /// <returns><see langword="true"/> if the order is ascending, otherwise, <see langword="false"/>.</returns>
  public bool IsAscending() {
    return ascending;
  }
  /// <summary>Sets a value indicating whether the items are sorted in ascending order.</summary>
  /// <param name="value"><see langword="true"/> for an ascending order, otherwise, <see langword="false"/>.</param>
  public void SetAscending(bool value) {
    ascending = value;
  }
  /// <summary>Compares two list view items.</summary>
  /// <param name="x">The first item.</param>
  /// <param name="y">The second item.</param>
  /// <returns>A signed value indicating the relative order of the items.</returns>
  public int Compare(object x, object y) {
    // Any object that is not a ListViewItem throws an InvalidCastException.
    ListViewItem first = (ListViewItem)x;
    ListViewItem second = (ListViewItem)y;
    int result;
    // Column 2 holds numbers and is compared by value, so 10 sorts after 9. Other columns are
    // compared as text in the current culture.
    if (GetSortColumn() != 2) {
      // ListViewSubItem.ToString wraps the text as "ListViewSubItem: {text}". Every item gets the
      // same prefix, so the order still follows the text.
      result = string.Compare(first.SubItems[GetSortColumn()].ToString(), second.SubItems[GetSortColumn()].ToString());
    } else {
      int firstNumber = ParseNumber(first.SubItems[GetSortColumn()].ToString());
      int secondNumber = ParseNumber(second.SubItems[GetSortColumn()].ToString());
      result = firstNumber.CompareTo(secondNumber);
    }
    // Descending order just flips the sign of the result.
    return IsAscending() ? result : -result;
  }
  /// <summary>Reads the number placed between the last pair of braces of a text.</summary>
  /// <param name="text">The text.</param>
  /// <returns>The number.</returns>
  private static int ParseNumber(string text) {
    // Takes what lies between the last '{' and the last character. For "ListViewSubItem: {42}",
    // '{' is at 17, so start is 18 and the length is 21 - 18 - 1 = 2, giving "42". Text that is
    // not a whole int makes int.Parse throw.
    int start = text.LastIndexOf('{') + 1;
    return int.Parse(text.Substring(start, text.Length - start - 1));
  }
}
