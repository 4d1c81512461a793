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
      // The sub-items' Text is compared: ListViewSubItem.ToString differs between runtimes, and
      // under Mono it gives the same string for every sub-item.
      result = string.Compare(first.SubItems[GetSortColumn()].Text, second.SubItems[GetSortColumn()].Text);
    } else {
      int firstNumber = int.Parse(first.SubItems[GetSortColumn()].Text);
      int secondNumber = int.Parse(second.SubItems[GetSortColumn()].Text);
      result = firstNumber.CompareTo(secondNumber);
    }
    // Descending order just flips the sign of the result.
    return IsAscending() ? result : -result;
  }
}
