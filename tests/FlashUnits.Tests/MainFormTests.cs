/*
 * Drives MainForm through its private controls the way a user would: choosing Length, Mile and a
 * start value fills the list view, and clicks on its column headers sort it. The value tests set
 * DecimalPlaces and Scientific in the shared settings. They check both the list text and the
 * static FormatValue, then reload the settings. Expected numbers are formatted with the current
 * culture, so the tests hold under any decimal separator.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Prisalix.FlashUnits.Properties;
using Xunit;

public class MainFormTests {
  private static MainForm LengthsFromOneMile(out ListView list) {
    var form = new MainForm();
    Private.Get<ListBox>(form, "categoryListBox").SelectedItem = "Length";
    var units = Private.Get<ComboTextControl>(form, "comboTextControl");
    Private.Get<ComboBox>(units, "comboBox").SelectedItem = "Mile";
    units.Text = "1";
    list = Private.Get<ListView>(form, "listView");
    // Sorting needs the list's window, as in the shown program.
    Assert.NotEqual(System.IntPtr.Zero, list.Handle);
    return form;
  }

  private static string[] Column(ListView list, int column) {
    return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
  }

  private static void ClickColumn(MainForm form, ListView list, int column) {
    // The handler is called directly with the column index, as the list's ColumnClick event would
    // call it, and a second click on the same column reverses the order.
    Private.Call(form, "listView_ColumnClick", list, new ColumnClickEventArgs(column));
  }

  [Fact]
  public void ColumnsSortBothWaysAndPositionsByNumber() {
    ListView list;
    using (MainForm form = LengthsFromOneMile(out list)) {
      ClickColumn(form, list, 2);
      // Positions sort as numbers: in text order "10" would come before "2".
      Assert.Equal(Enumerable.Range(1, 16).Select(i => i.ToString()), Column(list, 2));
      ClickColumn(form, list, 2);
      Assert.Equal(Enumerable.Range(1, 16).Reverse().Select(i => i.ToString()), Column(list, 2));
      ClickColumn(form, list, 0);
      Assert.Equal(Column(list, 0).OrderBy(name => name, System.StringComparer.CurrentCulture), Column(list, 0));
      Assert.Equal("Centimetre", Column(list, 0)[0]);
      ClickColumn(form, list, 1);
      ClickColumn(form, list, 1);
      Assert.Equal("880", Column(list, 1)[0]);
      Assert.Equal("0.1609344", Column(list, 1)[15]);
    }
  }

  [Fact]
  public void ValuesFollowTheDecimalPlacesAndNotation() {
    try {
      Settings.Default.DecimalPlaces = 2;
      Settings.Default.Scientific = 1;
      ListView list;
      using (LengthsFromOneMile(out list)) {
        // Two decimal places with Scientific at 1 show 1609.344 in fixed notation as 1609.34.
        Assert.Equal((1609.34).ToString(CultureInfo.CurrentCulture), list.Items[3].SubItems[1].Text);
      }
      Settings.Default.Scientific = 2;
      // Scientific 2 rounds the mantissa to the decimal places and pads the exponent to three
      // digits, giving 1.61E+003. With DecimalPlaces at -1 the mantissa keeps all its digits and
      // the exponent has no padding, giving 1.609344E+3.
      Assert.Equal((1.61).ToString(CultureInfo.CurrentCulture) + "E+003", MainForm.FormatValue(1609.344));
      Settings.Default.DecimalPlaces = -1;
      Assert.Equal((1.609344).ToString(CultureInfo.CurrentCulture) + "E+3", MainForm.FormatValue(1609.344));
      Settings.Default.Scientific = 1;
      Assert.Equal((0.868976241900648).ToString(CultureInfo.CurrentCulture), MainForm.FormatValue(1 / 1.1507794480235425));
    } finally {
      Settings.Default.Reload();
    }
  }

  [Fact]
  public void TextThatIsNoNumberLeavesTheListEmpty() {
    ListView list;
    using (MainForm form = LengthsFromOneMile(out list)) {
      var units = Private.Get<ComboTextControl>(form, "comboTextControl");
      units.Text = "one";
      // Text that is no number empties the list, and the next valid value fills it again: 2 miles
      // gives 2 × 1760 = 3520 in the list.
      Assert.Empty(list.Items);
      units.Text = "2";
      Assert.Equal("3520", list.Items[11].SubItems[1].Text);
    }
  }
}
