using System.Collections.Generic;
using System.Windows.Forms;
using Prisalix.Converter;
using Prisalix.FlashUnits.Properties;

/// <summary>Represents the form which displays the list of units.</summary>
public sealed partial class UnitsForm : Form {
  /// <summary>
  /// Set later from the converter. It stays null until then.
  /// </summary>
  private List<UnitData> units;
  /// <summary>
  /// Given by the caller and kept for the life of the form. The form never replaces it.
  /// </summary>
  private readonly UnitConverter converter;
  /// <summary>Required designer variable.</summary>
  private System.ComponentModel.IContainer components;
  private Panel panel1;
  private Panel panel2;
  private ListView listView;
  private Label label;
  private TextBox textBox;
  private ColumnHeader columnHeader1;
  private ColumnHeader columnHeader2;
  private Button button1;
  private Button button2;

  /// <summary>Initializes a new instance of the <see cref="T:UnitsForm"/> class.</summary>
  /// <param name="unitConverter">
  ///   The <see cref="T:UnitConverter"/> associated with this instance.
  /// </param>
  public UnitsForm(UnitConverter unitConverter) {
    // The designer controls must exist before anything else touches them.
    InitializeComponent();
    converter = unitConverter;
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
