using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Prisalix.Converter;
using Prisalix.FlashUnits.Properties;

/// <summary>Represents the form which displays a preview of the report to print.</summary>
public sealed partial class PrintPreviewForm : Form {
  /// <summary>Required designer variable.</summary>
  private System.ComponentModel.IContainer components;
  private PrintPreviewControl printPreviewControl;
  private ToolStrip toolStrip;
  private ToolStripButton toolStripButton1;
  private ToolStripSplitButton toolStripSplitButton1;
  private ToolStripMenuItem toolStripMenuItem1;
  private ToolStripMenuItem toolStripMenuItem2;
  private ToolStripMenuItem toolStripMenuItem3;
  private ToolStripMenuItem toolStripMenuItem4;
  private ToolStripMenuItem toolStripMenuItem5;
  private ToolStripMenuItem toolStripMenuItem6;
  private ToolStripMenuItem toolStripMenuItem7;
  private ToolStripMenuItem toolStripMenuItem8;
  private ToolStripMenuItem toolStripMenuItem9;
  private ToolStripSeparator toolStripSeparator1;
  private ToolStripSplitButton toolStripSplitButton2;
  private ToolStripMenuItem toolStripMenuItem10;
  private ToolStripMenuItem toolStripMenuItem11;
  private ToolStripMenuItem toolStripMenuItem12;
  private ToolStripMenuItem toolStripMenuItem13;
  private ToolStripMenuItem toolStripMenuItem14;
  private ToolStripSeparator toolStripSeparator2;
  private ToolStripButton toolStripButton2;
  private ToolStripButton toolStripButton3;
  private ToolStripTextBox toolStripTextBox;
  private ToolStripButton toolStripButton4;
  private ToolStripButton toolStripButton5;
  private ToolStripSeparator toolStripSeparator3;
  private ToolStripButton toolStripButton6;
  private ToolStripButton toolStripButton7;
  private PageSetupDialog pageSetupDialog;
  /// <summary>
  /// Zero-based index, unlike currentPage.
  /// </summary>
  private int currentIndex;
  private bool initialized;
  private PrintDocument printDocument;
  /// <summary>
  /// Page numbers start at 1, as shown to the user.
  /// </summary>
  private int currentPage = 1;
  private ConversionSession session;
  private Font printFont;
  /// <summary>
  /// The lines of the report: a heading has one cell, a unit two (its name and its value), and an
  /// empty line none.
  /// </summary>
  private List<string[]> lines;

  /// <summary>Initializes a new instance of the <see cref="T:PrintPreviewForm"/> class.</summary>
  public PrintPreviewForm() {
    InitializeComponent();
    // These three steps run in this order. The print document is generated only after the document
    // is enabled and processed.
    EnableDocument();
    ProcessDocument();
    GeneratePrintDocument();
  }
  /// <summary>Initializes a new instance of the <see cref="T:PrintPreviewForm"/> class showing a conversion.</summary>
  /// <param name="session">The conversion to print.</param>
  internal PrintPreviewForm(ConversionSession session) : this() {
    // The preview lays out its pages when it is first shown, after the session is set.
    this.session = session;
  }
  /// <summary>Clean up any resources being used.</summary>
  /// <param name="disposing">
  ///   <see langword="true"/> if managed resources should be disposed, otherwise, <see langword="false"/>.
  /// </param>
  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  /// <summary>Restores the window, the zoom and the pages shown at once from the settings.</summary>
  private void EnableDocument() {
    ClientSize = Settings.Default.PrintFormClientSize;
    WindowState = Settings.Default.PrintFormWindowState;
    SetZoom(Settings.Default.PrintFormZoom);
    SetVisiblePages(Settings.Default.PrintFormVisiblePages);
  }
  /// <summary>Reads the font of the report from the settings; an unreadable style is regular.</summary>
  private void ProcessDocument() {
    FontStyle style;
    if (!Enum.TryParse(Settings.Default.PrintFontStyle, out style)) {
      style = FontStyle.Regular;
    }
    printFont = new Font(Settings.Default.PrintFontName, Settings.Default.PrintFontSize, style);
  }
  /// <summary>Creates the print document with the page settings of the settings, and previews it.</summary>
  private void GeneratePrintDocument() {
    printDocument = new PrintDocument();
    printDocument.DocumentName = Application.ProductName;
    printDocument.DefaultPageSettings.Landscape = Settings.Default.PrintLandscape;
    printDocument.DefaultPageSettings.Margins = new Margins(Settings.Default.PrintMarginLeft, Settings.Default.PrintMarginRight, Settings.Default.PrintMarginTop, Settings.Default.PrintMarginBottom);
    printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
    printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
    printDocument.QueryPageSettings += new QueryPageSettingsEventHandler(printDocument_QueryPageSettings);
    pageSetupDialog.Document = printDocument;
    printPreviewControl.Document = printDocument;
    initialized = true;
  }
  /// <summary>Lays out the lines of the report.</summary>
  /// <returns>The heading, then a line per unit, under two subheadings when ShowGroups is on.</returns>
  private List<string[]> GetLines() {
    UnitData start = session.GetStartUnit();
    List<string[]> result = new List<string[]> {
      new[] { Application.ProductName + " " + session.GetVersion() },
      new[] { "Category: " + session.GetCategory() },
      new[] { "Start value: " + MainForm.FormatValue(start.Value) + " " + start.Name },
      new[] { "Units: " + session.GetUnitsCount().ToString(CultureInfo.CurrentCulture) },
      new string[0]
    };
    string[][] rows = session.GetRows();
    if (!Settings.Default.ShowGroups) {
      result.AddRange(rows);
      return result;
    }
    List<string> common = MainForm.CreateConverter(session.GetCategory()).CommonUnits;
    result.Add(new[] { "Common units" });
    result.AddRange(rows.Where(row => common.Contains(row[0])));
    result.Add(new string[0]);
    result.Add(new[] { "Other units" });
    result.AddRange(rows.Where(row => !common.Contains(row[0])));
    return result;
  }
  private void printDocument_BeginPrint(object sender, PrintEventArgs e) {
    // Every run, the preview's and the printer's, starts at the first line of the first page.
    lines = GetLines();
    currentIndex = 0;
    currentPage = 1;
  }
  private void printDocument_QueryPageSettings(object sender, QueryPageSettingsEventArgs e) {
    // The preview draws each page on an image of the paper's size, which Mono does not turn for
    // landscape; the preview gets the turned paper instead, and shows the page as it prints.
    if (printDocument.PrintController.IsPreview && e.PageSettings.Landscape) {
      PaperSize paper = e.PageSettings.PaperSize;
      e.PageSettings.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
      e.PageSettings.Landscape = false;
    }
  }
  private void printDocument_PrintPage(object sender, PrintPageEventArgs e) {
    // The preview draws in hundredths of an inch, the unit of the bounds; the printer in points,
    // since Mono's printer puts text given in hundredths of an inch 100/72 too far out.
    float scale = 1;
    if (!printDocument.PrintController.IsPreview) {
      e.Graphics.PageUnit = GraphicsUnit.Point;
      scale = 0.72f;
    }
    RectangleF bounds = new RectangleF(e.MarginBounds.X * scale, e.MarginBounds.Y * scale, e.MarginBounds.Width * scale, e.MarginBounds.Height * scale);
    float lineHeight = printFont.GetHeight(100) * scale;
    float y = bounds.Top;
    // The fonts are sized in the unit drawn in, since Mono's preview draws points too small.
    using (Font font = new Font(printFont.FontFamily, printFont.SizeInPoints * scale / 0.72f, printFont.Style, GraphicsUnit.World))
    using (Font headingFont = new Font(font, font.Style | FontStyle.Bold)) {
      // A page breaks before the first line that would cross the bottom margin.
      while (currentIndex < lines.Count && y + lineHeight <= bounds.Bottom) {
        string[] line = lines[currentIndex];
        if (line.Length == 1) {
          e.Graphics.DrawString(line[0], headingFont, Brushes.Black, bounds.Left, y);
        } else if (line.Length == 2) {
          e.Graphics.DrawString(line[0], font, Brushes.Black, bounds.Left, y);
          e.Graphics.DrawString(line[1], font, Brushes.Black, bounds.Left + bounds.Width / 2, y);
        }
        y += lineHeight;
        currentIndex++;
      }
      // The page number stands in the bottom margin.
      e.Graphics.DrawString(currentPage.ToString(CultureInfo.CurrentCulture), font, Brushes.Black, bounds.Left, bounds.Bottom + lineHeight / 2);
    }
    e.HasMorePages = currentIndex < lines.Count;
    if (e.HasMorePages) {
      currentPage++;
    }
  }
  /// <summary>Sets the zoom of the preview; zero is automatic.</summary>
  /// <param name="zoom">The zoom, 1 for the real size.</param>
  private void SetZoom(double zoom) {
    if (zoom > 0) {
      printPreviewControl.Zoom = zoom;
    } else {
      printPreviewControl.AutoZoom = true;
    }
    foreach (ToolStripMenuItem item in toolStripSplitButton1.DropDownItems) {
      item.Checked = (double)item.Tag == zoom;
    }
    Settings.Default.PrintFormZoom = zoom;
  }
  /// <summary>Sets how many pages the preview shows at once, in up to three columns.</summary>
  /// <param name="pages">The number of pages: 1, 2, 3, 4 (two by two) or 6.</param>
  private void SetVisiblePages(int pages) {
    printPreviewControl.Columns = pages == 4 ? 2 : Math.Min(pages, 3);
    printPreviewControl.Rows = pages / printPreviewControl.Columns;
    foreach (ToolStripMenuItem item in toolStripSplitButton2.DropDownItems) {
      item.Checked = (int)item.Tag == pages;
    }
    Settings.Default.PrintFormVisiblePages = pages;
  }
  /// <summary>Shows a page at the top left of the preview; a number outside the pages is ignored.</summary>
  /// <param name="page">The number of the page, from 1.</param>
  private void ShowPage(int page) {
    // After the preview is laid out, currentPage is the number of its last page.
    if (page >= 1 && page <= currentPage) {
      printPreviewControl.StartPage = page - 1;
    }
    toolStripTextBox.Text = (printPreviewControl.StartPage + 1).ToString(CultureInfo.CurrentCulture);
  }
  private void zoomMenuItem_Click(object sender, EventArgs e) {
    SetZoom((double)((ToolStripItem)sender).Tag);
  }
  private void pagesMenuItem_Click(object sender, EventArgs e) {
    SetVisiblePages((int)((ToolStripItem)sender).Tag);
  }
  private void toolStripSplitButton_ButtonClick(object sender, EventArgs e) {
    ((ToolStripSplitButton)sender).ShowDropDown();
  }
  private void toolStripButton1_Click(object sender, EventArgs e) {
    // The preview leaves its own controller on the document under Mono.
    printDocument.PrintController = new StandardPrintController();
    printDocument.Print();
  }
  private void toolStripButton2_Click(object sender, EventArgs e) {
    ShowPage(1);
  }
  private void toolStripButton3_Click(object sender, EventArgs e) {
    ShowPage(printPreviewControl.StartPage);
  }
  private void toolStripButton4_Click(object sender, EventArgs e) {
    ShowPage(printPreviewControl.StartPage + 2);
  }
  private void toolStripButton5_Click(object sender, EventArgs e) {
    ShowPage(currentPage);
  }
  private void toolStripTextBox_KeyDown(object sender, KeyEventArgs e) {
    int page;
    if (e.KeyCode == Keys.Enter) {
      ShowPage(int.TryParse(toolStripTextBox.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out page) ? page : 0);
      e.SuppressKeyPress = true;
    }
  }
  private void toolStripButton6_Click(object sender, EventArgs e) {
    if (pageSetupDialog.ShowDialog(this) == DialogResult.OK) {
      PageSettings page = printDocument.DefaultPageSettings;
      Settings.Default.PrintLandscape = page.Landscape;
      Settings.Default.PrintMarginLeft = page.Margins.Left;
      Settings.Default.PrintMarginRight = page.Margins.Right;
      Settings.Default.PrintMarginTop = page.Margins.Top;
      Settings.Default.PrintMarginBottom = page.Margins.Bottom;
      printPreviewControl.InvalidatePreview();
    }
  }
  private void toolStripButton7_Click(object sender, EventArgs e) {
    Close();
  }
  private void printPreviewControl_StartPageChanged(object sender, EventArgs e) {
    toolStripTextBox.Text = (printPreviewControl.StartPage + 1).ToString(CultureInfo.CurrentCulture);
  }
  private void PrintPreviewForm_FormClosed(object sender, FormClosedEventArgs e) {
    if (initialized) {
      if (WindowState == FormWindowState.Normal) {
        Settings.Default.PrintFormClientSize = ClientSize;
      }
      Settings.Default.PrintFormWindowState = WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState;
      Settings.Default.Save();
    }
    printFont.Dispose();
  }
  /// <summary>Required method for designer support.</summary>
  private void InitializeComponent() {
    components = new System.ComponentModel.Container();
    printPreviewControl = new PrintPreviewControl();
    toolStrip = new ToolStrip();
    toolStripButton1 = new ToolStripButton("Print", null, toolStripButton1_Click);
    toolStripSplitButton1 = new ToolStripSplitButton("Zoom");
    toolStripMenuItem1 = new ToolStripMenuItem("Automatic", null, zoomMenuItem_Click);
    toolStripMenuItem2 = new ToolStripMenuItem("25 %", null, zoomMenuItem_Click);
    toolStripMenuItem3 = new ToolStripMenuItem("50 %", null, zoomMenuItem_Click);
    toolStripMenuItem4 = new ToolStripMenuItem("75 %", null, zoomMenuItem_Click);
    toolStripMenuItem5 = new ToolStripMenuItem("100 %", null, zoomMenuItem_Click);
    toolStripMenuItem6 = new ToolStripMenuItem("150 %", null, zoomMenuItem_Click);
    toolStripMenuItem7 = new ToolStripMenuItem("200 %", null, zoomMenuItem_Click);
    toolStripMenuItem8 = new ToolStripMenuItem("300 %", null, zoomMenuItem_Click);
    toolStripMenuItem9 = new ToolStripMenuItem("500 %", null, zoomMenuItem_Click);
    toolStripSeparator1 = new ToolStripSeparator();
    toolStripSplitButton2 = new ToolStripSplitButton("Pages");
    toolStripMenuItem10 = new ToolStripMenuItem("One page", null, pagesMenuItem_Click);
    toolStripMenuItem11 = new ToolStripMenuItem("Two pages", null, pagesMenuItem_Click);
    toolStripMenuItem12 = new ToolStripMenuItem("Three pages", null, pagesMenuItem_Click);
    toolStripMenuItem13 = new ToolStripMenuItem("Four pages", null, pagesMenuItem_Click);
    toolStripMenuItem14 = new ToolStripMenuItem("Six pages", null, pagesMenuItem_Click);
    toolStripSeparator2 = new ToolStripSeparator();
    toolStripButton2 = new ToolStripButton("First", null, toolStripButton2_Click);
    toolStripButton3 = new ToolStripButton("Previous", null, toolStripButton3_Click);
    toolStripTextBox = new ToolStripTextBox();
    toolStripButton4 = new ToolStripButton("Next", null, toolStripButton4_Click);
    toolStripButton5 = new ToolStripButton("Last", null, toolStripButton5_Click);
    toolStripSeparator3 = new ToolStripSeparator();
    toolStripButton6 = new ToolStripButton("Page setup...", null, toolStripButton6_Click);
    toolStripButton7 = new ToolStripButton("Close", null, toolStripButton7_Click);
    pageSetupDialog = new PageSetupDialog();
    toolStrip.SuspendLayout();
    SuspendLayout();
    // printPreviewControl
    printPreviewControl.Dock = DockStyle.Fill;
    printPreviewControl.Name = "printPreviewControl";
    printPreviewControl.StartPageChanged += new EventHandler(printPreviewControl_StartPageChanged);
    // toolStrip
    toolStrip.Items.AddRange(new ToolStripItem[] {
      toolStripButton1, toolStripSplitButton1, toolStripSeparator1, toolStripSplitButton2, toolStripSeparator2,
      toolStripButton2, toolStripButton3, toolStripTextBox, toolStripButton4, toolStripButton5, toolStripSeparator3,
      toolStripButton6, toolStripButton7});
    toolStrip.Name = "toolStrip";
    // toolStripSplitButton1: the zooms, 0 being automatic
    toolStripSplitButton1.DropDownItems.AddRange(new ToolStripItem[] {
      toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5,
      toolStripMenuItem6, toolStripMenuItem7, toolStripMenuItem8, toolStripMenuItem9});
    toolStripMenuItem1.Tag = 0.0;
    toolStripMenuItem2.Tag = 0.25;
    toolStripMenuItem3.Tag = 0.5;
    toolStripMenuItem4.Tag = 0.75;
    toolStripMenuItem5.Tag = 1.0;
    toolStripMenuItem6.Tag = 1.5;
    toolStripMenuItem7.Tag = 2.0;
    toolStripMenuItem8.Tag = 3.0;
    toolStripMenuItem9.Tag = 5.0;
    toolStripSplitButton1.ButtonClick += new EventHandler(toolStripSplitButton_ButtonClick);
    // toolStripSplitButton2: the pages shown at once
    toolStripSplitButton2.DropDownItems.AddRange(new ToolStripItem[] {
      toolStripMenuItem10, toolStripMenuItem11, toolStripMenuItem12, toolStripMenuItem13, toolStripMenuItem14});
    toolStripMenuItem10.Tag = 1;
    toolStripMenuItem11.Tag = 2;
    toolStripMenuItem12.Tag = 3;
    toolStripMenuItem13.Tag = 4;
    toolStripMenuItem14.Tag = 6;
    toolStripSplitButton2.ButtonClick += new EventHandler(toolStripSplitButton_ButtonClick);
    // toolStripTextBox
    toolStripTextBox.Name = "toolStripTextBox";
    toolStripTextBox.Size = new Size(40, 25);
    toolStripTextBox.Text = "1";
    toolStripTextBox.KeyDown += new KeyEventHandler(toolStripTextBox_KeyDown);
    // PrintPreviewForm
    Controls.Add(printPreviewControl);
    Controls.Add(toolStrip);
    MinimizeBox = false;
    Name = "PrintPreviewForm";
    ShowInTaskbar = false;
    StartPosition = FormStartPosition.CenterScreen;
    Text = "Print preview";
    FormClosed += new FormClosedEventHandler(PrintPreviewForm_FormClosed);
    toolStrip.ResumeLayout(false);
    toolStrip.PerformLayout();
    ResumeLayout(false);
    PerformLayout();
  }
}
