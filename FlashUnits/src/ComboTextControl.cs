using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>Represents a control which combines a combo box and a text box.</summary>
public sealed partial class ComboTextControl : Control {
  private EventHandler changedHandler;
  /// <summary>Required designer variable.</summary>
  private System.ComponentModel.IContainer components;
  private ComboBox comboBox;
  private TextBox textBox;
  private Panel panel;

  /// <summary>Initializes a new instance of the <see cref="T:ComboTextControl"/> class.</summary>
  public ComboTextControl() {
    InitializeComponent();
    // Lets the control itself take focus, and it then hands focus to the text box.
    SetStyle(ControlStyles.Selectable, true);
  }
  /// <summary>Occurs when the selected unit or the text changes.</summary>
  public event EventHandler Changed {
    add { changedHandler += value; }
    remove { changedHandler -= value; }
  }
  /// <summary>Replaces the units of the combo box and selects the first.</summary>
  /// <param name="units">The names of the units.</param>
  public void SetUnits(string[] units) {
    comboBox.Items.Clear();
    comboBox.Items.AddRange(units);
    if (units.Length > 0) {
      comboBox.SelectedIndex = 0;
    }
  }
  /// <summary>Gets the selected unit.</summary>
  /// <returns>The name of the unit, or <see langword="null"/> when none is selected.</returns>
  public string GetUnit() {
    return (string)comboBox.SelectedItem;
  }
  /// <summary>Gets or sets the text of the text box.</summary>
  /// <value>The text.</value>
  public override string Text {
    // Text reads and writes the text box, not the control's own text, so the combo box is not part
    // of it.
    get { return textBox.Text; }
    set { textBox.Text = value; }
  }
  /// <summary>Raises the GotFocus event.</summary>
  /// <param name="e">A <see cref="T:EventArgs"/> that contains the event data.</param>
  protected override void OnGotFocus(EventArgs e) {
    base.OnGotFocus(e);
    // Moves focus on so that typing always reaches the text box.
    textBox.Focus();
  }
  /// <summary>Raises the <see cref="E:Control.Resize"/> event.</summary>
  /// <param name="e">A <see cref="T:EventArgs"/> that contains the event data.</param>
  protected override void OnResize(EventArgs e) {
    int width = Width / 2;
    // The combo box takes half the width but never less than 168 pixels. A width of 300 gives 168
    // and a width of 400 gives 200. It is set before base.OnResize so Resize handlers see the new
    // width.
    comboBox.Width = width < 168 ? 168 : width;
    base.OnResize(e);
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
  /// <summary>Raises the Changed event.</summary>
  private void OnChanged(object sender, EventArgs e) {
    EventHandler handler = changedHandler;
    if (handler != null) {
      handler(this, e);
    }
  }
  /// <summary>Required method for designer support.</summary>
  private void InitializeComponent() {
    components = new System.ComponentModel.Container();
    comboBox = new ComboBox();
    panel = new Panel();
    textBox = new TextBox();
    panel.SuspendLayout();
    SuspendLayout();
    // comboBox
    comboBox.Dock = DockStyle.Left;
    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    comboBox.Name = "comboBox";
    comboBox.SelectedIndexChanged += new EventHandler(OnChanged);
    // panel
    panel.Controls.Add(textBox);
    panel.Dock = DockStyle.Fill;
    panel.Name = "panel";
    panel.Padding = new Padding(6, 0, 0, 0);
    // textBox
    textBox.Dock = DockStyle.Fill;
    textBox.Name = "textBox";
    textBox.TextChanged += new EventHandler(OnChanged);
    // ComboTextControl
    Controls.Add(panel);
    Controls.Add(comboBox);
    Name = "ComboTextControl";
    Size = new System.Drawing.Size(400, 24);
    panel.ResumeLayout(false);
    panel.PerformLayout();
    ResumeLayout(false);
  }
}
