using System;
using System.Windows.Forms;
using Prisalix.FlashUnits.Properties;

/// <summary>Represents the form which displays details about an error.</summary>
public sealed partial class ErrorForm : Form {
  private string report;
  private readonly string messageFormat;
  private Exception currentException;
  /// <summary>Required designer variable.</summary>
  private System.ComponentModel.IContainer components;
  private Label messageLabel;
  private Label label1;
  private TextBox textBox1;
  private Label label2;
  private TextBox textBox2;
  private Label label3;
  private Label label4;
  private Label label5;
  private TextBox textBox3;
  private TextBox textBox4;
  private Button button1;
  private Button button2;
  private CheckBox checkBox;

  /// <summary>Initializes a new instance of the <see cref="T:ErrorForm"/> class.</summary>
  public ErrorForm() : this(null, string.Empty) {}
  /// <summary>Initializes a new instance of the <see cref="T:ErrorForm"/> class.</summary>
  /// <param name="exception">The exception to show.</param>
  /// <param name="action">A localized string that describes what the program was doing.</param>
  public ErrorForm(Exception exception, string action) {
    InitializeComponent();
    // Keeps the unformatted label text, with its {0} slot, before the label is overwritten below.
    // This lets the message be built again for another action.
    messageFormat = messageLabel.Text;
    // A null action becomes empty, so the message is shown with nothing put in its slot.
    if (string.IsNullOrEmpty(action)) {
      action = string.Empty;
    }
    // Any format item in the label beyond {0} makes string.Format throw a FormatException.
    messageLabel.Text = string.Format(messageLabel.Text, action);
    // The parameterless constructor passes a null exception here.
    ShowException(exception);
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
