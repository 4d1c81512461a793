/*
 * Lays out the print preview of a one-mile length conversion off screen, then checks the report
 * lines and the paging the form builds. PreviewOfOneMile fills a ListView the way the main window
 * does and wraps it in a ConversionSession with the start unit and the category. It then prints
 * through a PreviewPrintController, so the form's print handlers run and leave lines, currentIndex
 * and currentPage set. Tests that change ShowGroups or PrintFontSize reload the settings in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Prisalix.Converter;
using Prisalix.FlashUnits.Properties;
using Xunit;

public class PrintPreviewFormTests {
  /// <summary>Lays out the preview of a conversion of one mile, as the main window hands it over.</summary>
  private static PrintPreviewForm PreviewOfOneMile(out int pages) {
    var list = new ListView();
    foreach (UnitData unit in MainForm.CreateConverter("Length").Convert("Mile", 1).Values) {
      // Each row holds a name, a value and "0" in the position column, so it has the three columns
      // of the main list.
      list.Items.Add(new ListViewItem(new[] { unit.Name, unit.Value.ToString(), "0" }));
    }
    var session = new ConversionSession(list);
    session.SetStartUnit(new UnitData { Name = "Mile", Value = 1 });
    session.SetCategory("Length");
    var form = new PrintPreviewForm(session);
    var document = Private.Get<PrintDocument>(form, "printDocument");
    var controller = new PreviewPrintController();
    document.PrintController = controller;
    // Print sends the document's page events to the preview controller rather than to a printer,
    // and GetPreviewPageInfo then holds one entry for each page produced.
    document.Print();
    pages = controller.GetPreviewPageInfo().Length;
    return form;
  }

  [Fact]
  public void TheReportHasAHeadingAndEveryUnitUnderItsGroup() {
    int pages;
    using (PrintPreviewForm form = PreviewOfOneMile(out pages)) {
      var lines = Private.Get<List<string[]>>(form, "lines");
      Assert.Equal(1, pages);
      Assert.Equal(24, lines.Count);
      // currentIndex reaches the line count only after every line has been printed.
      Assert.Equal(lines.Count, Private.Get<int>(form, "currentIndex"));
      Assert.Equal(new[] { "Start value: 1 Mile" }, lines[2]);
      Assert.Equal(new[] { "Common units" }, lines[5]);
      Assert.Equal(new[] { "Yard", "1760" }, lines[12]);
      Assert.Equal(new[] { "Other units" }, lines[16]);
      Assert.Equal(new[] { "Furlong", "8" }, lines[23]);
    }
    try {
      Settings.Default.ShowGroups = false;
      using (PrintPreviewForm form = PreviewOfOneMile(out pages)) {
        var lines = Private.Get<List<string[]>>(form, "lines");
        Assert.Equal(21, lines.Count);
        // Without groups the 16 units come straight after the first five lines, 5 + 16 = 21, so
        // the first unit is at index 5.
        Assert.Equal(new[] { "Millimetre", "1609344" }, lines[5]);
      }
    } finally {
      Settings.Default.Reload();
    }
  }

  [Fact]
  public void APageBreaksWhenItIsFullAndThePageButtonsStayWithinThePages() {
    try {
      Settings.Default.PrintFontSize = 28;
      int pages;
      using (PrintPreviewForm form = PreviewOfOneMile(out pages)) {
        PageSettings page = Private.Get<PrintDocument>(form, "printDocument").DefaultPageSettings;
        float lineHeight = new Font(Settings.Default.PrintFontName, 28).GetHeight(100);
        // The printable height between the top and bottom margins is in hundredths of an inch, so
        // the font height is taken at 100 dpi to count whole lines per page.
        int linesPerPage = (int)((page.Bounds.Height - page.Margins.Top - page.Margins.Bottom) / lineHeight);
        // (24 + n - 1) / n rounds the division up: with 20 lines per page, 43 / 20 gives 2 pages.
        Assert.Equal((24 + linesPerPage - 1) / linesPerPage, pages);
        Assert.Equal(2, pages);
        Assert.Equal(pages, Private.Get<int>(form, "currentPage"));

        var pageBox = Private.Get<ToolStripTextBox>(form, "toolStripTextBox");
        // Each button is pressed past the end it moves toward, and the page box stays between 1
        // and the page count.
        Private.Call(form, "toolStripButton4_Click", null, EventArgs.Empty);
        Assert.Equal("2", pageBox.Text);
        Private.Call(form, "toolStripButton4_Click", null, EventArgs.Empty);
        Assert.Equal("2", pageBox.Text);
        Private.Call(form, "toolStripButton2_Click", null, EventArgs.Empty);
        Assert.Equal("1", pageBox.Text);
        Private.Call(form, "toolStripButton3_Click", null, EventArgs.Empty);
        Assert.Equal("1", pageBox.Text);
        Private.Call(form, "toolStripButton5_Click", null, EventArgs.Empty);
        Assert.Equal("2", pageBox.Text);
        pageBox.Text = "3";
        // Enter in the page box clamps the typed number, so 3 becomes the last page, 2, while 1 is
        // accepted as typed.
        Private.Call(form, "toolStripTextBox_KeyDown", null, new KeyEventArgs(Keys.Enter));
        Assert.Equal("2", pageBox.Text);
        pageBox.Text = "1";
        Private.Call(form, "toolStripTextBox_KeyDown", null, new KeyEventArgs(Keys.Enter));
        Assert.Equal("1", pageBox.Text);
      }
    } finally {
      Settings.Default.Reload();
    }
  }
}
