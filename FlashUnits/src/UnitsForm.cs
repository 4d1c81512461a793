/*
 * Lists the units of one converter with their rates and filters them as the user types. Load
 * copies the converter's units once. Each change to the text box rebuilds the list view from that
 * copy, keeping the units whose name contains the text. OK and Cancel only set the dialog result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Prisalix.Converter;
using Prisalix.FlashUnits.Properties;

/// <summary>Represents the form which displays the list of units.</summary>
public sealed partial class UnitsForm : Form {
  /// <summary>
  /// The copy taken in Load; filtering never changes it.
  /// </summary>
  private List<UnitData> units;
  private readonly UnitsConverter converter;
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
  ///   The <see cref="T:UnitsConverter"/> associated with this instance.
  /// </param>
  public UnitsForm(UnitsConverter unitConverter) {
    InitializeComponent();
    // Kept for Load, which reads its Units when the form is shown.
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
  private void UnitsForm_Load(object sender, EventArgs e) {
    units = new List<UnitData>(converter.Units.Values);
    ShowUnits();
    // Focus starts in the filter box, so typing filters at once.
    ActiveControl = textBox;
  }
  private void textBox_TextChanged(object sender, EventArgs e) {
    ShowUnits();
  }
  /// <summary>Lists the units whose name holds the text of the text box, in any case.</summary>
  private void ShowUnits() {
    // BeginUpdate and EndUpdate hold the redraw while the list is cleared and refilled.
    listView.BeginUpdate();
    listView.Items.Clear();
    foreach (UnitData unit in units) {
      // Case-insensitive substring test in the current culture: "met" keeps "Metre" and
      // "Kilometer", and an empty filter keeps every unit, since IndexOf of an empty string is 0.
      if (unit.Name.IndexOf(textBox.Text, StringComparison.CurrentCultureIgnoreCase) >= 0) {
        // The rate is shown in the current culture, so 1.5 appears as 1,5 where the comma is the
        // decimal separator.
        listView.Items.Add(new ListViewItem(new[] { unit.Name, unit.Rate.ToString(CultureInfo.CurrentCulture) }));
      }
    }
    listView.EndUpdate();
  }
  /// <summary>Required method for designer support.</summary>
  private void InitializeComponent() {
    components = new System.ComponentModel.Container();
    panel1 = new Panel();
    label = new Label();
    textBox = new TextBox();
    panel2 = new Panel();
    button1 = new Button();
    button2 = new Button();
    listView = new ListView();
    columnHeader1 = new ColumnHeader();
    columnHeader2 = new ColumnHeader();
    panel1.SuspendLayout();
    panel2.SuspendLayout();
    SuspendLayout();
    // panel1
    panel1.Controls.Add(textBox);
    panel1.Controls.Add(label);
    panel1.Dock = DockStyle.Top;
    panel1.Name = "panel1";
    panel1.Size = new System.Drawing.Size(384, 34);
    // label
    label.AutoSize = true;
    label.Location = new System.Drawing.Point(8, 10);
    label.Name = "label";
    label.Text = "Filter by name:";
    // textBox
    textBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    textBox.Location = new System.Drawing.Point(110, 7);
    textBox.Name = "textBox";
    textBox.Size = new System.Drawing.Size(266, 20);
    textBox.TextChanged += new EventHandler(textBox_TextChanged);
    // panel2
    panel2.Controls.Add(button1);
    panel2.Controls.Add(button2);
    panel2.Dock = DockStyle.Bottom;
    panel2.Name = "panel2";
    panel2.Size = new System.Drawing.Size(384, 40);
    // button1
    button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    button1.DialogResult = DialogResult.OK;
    button1.Location = new System.Drawing.Point(216, 8);
    button1.Name = "button1";
    button1.Text = "OK";
    // button2
    button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    button2.DialogResult = DialogResult.Cancel;
    button2.Location = new System.Drawing.Point(300, 8);
    button2.Name = "button2";
    button2.Text = "Cancel";
    // listView
    listView.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2 });
    listView.Dock = DockStyle.Fill;
    listView.FullRowSelect = true;
    listView.Name = "listView";
    listView.View = View.Details;
    // columnHeader1
    columnHeader1.Text = "Unit";
    columnHeader1.Width = 200;
    // columnHeader2
    columnHeader2.Text = "Rate";
    columnHeader2.Width = 150;
    // UnitsForm
    AcceptButton = button1;
    CancelButton = button2;
    ClientSize = new System.Drawing.Size(384, 400);
    Controls.Add(listView);
    Controls.Add(panel2);
    Controls.Add(panel1);
    MinimizeBox = false;
    Name = "UnitsForm";
    ShowInTaskbar = false;
    StartPosition = FormStartPosition.CenterParent;
    Text = "Units";
    Load += new EventHandler(UnitsForm_Load);
    panel1.ResumeLayout(false);
    panel1.PerformLayout();
    panel2.ResumeLayout(false);
    ResumeLayout(false);
  }
}
