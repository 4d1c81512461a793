using System.Drawing.Printing;
using System.Windows.Forms;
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

  /// <summary>Initializes a new instance of the <see cref="T:PrintPreviewForm"/> class.</summary>
  public PrintPreviewForm() {
    InitializeComponent();
    // These three steps run in this order. The print document is generated only after the document
    // is enabled and processed.
    EnableDocument();
    ProcessDocument();
    GeneratePrintDocument();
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
}
