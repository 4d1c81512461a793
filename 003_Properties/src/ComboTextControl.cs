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
}
