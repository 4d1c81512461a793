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
  /// <summary>Shows an exception in the report: its type, message and stack trace.</summary>
  /// <param name="exception">The exception, or <see langword="null"/> for none.</param>
  private void ShowException(Exception exception) {
    currentException = exception;
    if (exception != null) {
      AddToReport(exception.ToString());
    }
  }
  /// <summary>Adds an exception to the report; it is the one sent.</summary>
  /// <param name="exception">The exception.</param>
  public void AddErrorInfo(Exception exception) {
    ShowException(exception);
  }
  /// <summary>Adds details to the report and puts them in the message as the action.</summary>
  /// <param name="details">What the program was doing.</param>
  public void AddErrorInfo(string details) {
    messageLabel.Text = string.Format(messageFormat, details);
    AddToReport(details);
  }
  private void AddToReport(string text) {
    report = string.IsNullOrEmpty(report) ? text : report + Environment.NewLine + Environment.NewLine + text;
    textBox4.Text = report;
  }
  private void checkBox_CheckedChanged(object sender, EventArgs e) {
    // Takes effect for the errors after this one; Options can turn it on again.
    Settings.Default.SendErrorLog = !checkBox.Checked;
    Settings.Default.Save();
  }
  private void button1_Click(object sender, EventArgs e) {
    new ErrorReporter2().BuildReport(currentException, textBox2.Text, textBox1.Text, textBox3.Text + Environment.NewLine + Environment.NewLine + report);
    Close();
  }
  private void button2_Click(object sender, EventArgs e) {
    Close();
  }
  /// <summary>Required method for designer support.</summary>
  private void InitializeComponent() {
    components = new System.ComponentModel.Container();
    messageLabel = new Label();
    label1 = new Label();
    textBox1 = new TextBox();
    label2 = new Label();
    textBox2 = new TextBox();
    label3 = new Label();
    textBox3 = new TextBox();
    label4 = new Label();
    textBox4 = new TextBox();
    label5 = new Label();
    checkBox = new CheckBox();
    button1 = new Button();
    button2 = new Button();
    SuspendLayout();
    // messageLabel
    messageLabel.Location = new System.Drawing.Point(12, 12);
    messageLabel.Name = "messageLabel";
    messageLabel.Size = new System.Drawing.Size(436, 48);
    messageLabel.Text = "FlashUnits met an error it did not expect. {0}\nYou may send the report below to the developers.";
    // label1
    label1.AutoSize = true;
    label1.Location = new System.Drawing.Point(12, 70);
    label1.Name = "label1";
    label1.Text = "Your name:";
    // textBox1
    textBox1.Location = new System.Drawing.Point(130, 67);
    textBox1.Name = "textBox1";
    textBox1.Size = new System.Drawing.Size(318, 20);
    // label2
    label2.AutoSize = true;
    label2.Location = new System.Drawing.Point(12, 98);
    label2.Name = "label2";
    label2.Text = "Your e-mail address:";
    // textBox2
    textBox2.Location = new System.Drawing.Point(130, 95);
    textBox2.Name = "textBox2";
    textBox2.Size = new System.Drawing.Size(318, 20);
    // label3
    label3.AutoSize = true;
    label3.Location = new System.Drawing.Point(12, 126);
    label3.Name = "label3";
    label3.Text = "What were you doing?";
    // textBox3
    textBox3.Location = new System.Drawing.Point(12, 144);
    textBox3.Multiline = true;
    textBox3.Name = "textBox3";
    textBox3.Size = new System.Drawing.Size(436, 60);
    // label4
    label4.AutoSize = true;
    label4.Location = new System.Drawing.Point(12, 212);
    label4.Name = "label4";
    label4.Text = "Report:";
    // textBox4
    textBox4.Location = new System.Drawing.Point(12, 230);
    textBox4.Multiline = true;
    textBox4.Name = "textBox4";
    textBox4.ReadOnly = true;
    textBox4.ScrollBars = ScrollBars.Both;
    textBox4.Size = new System.Drawing.Size(436, 140);
    textBox4.WordWrap = false;
    // label5
    label5.AutoSize = true;
    label5.Location = new System.Drawing.Point(12, 376);
    label5.Name = "label5";
    label5.Text = "The report is sent by e-mail, with your name and address as the sender.";
    // checkBox
    checkBox.AutoSize = true;
    checkBox.Location = new System.Drawing.Point(12, 404);
    checkBox.Name = "checkBox";
    checkBox.Text = "Do not show this window for later errors";
    checkBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
    // button1
    button1.Location = new System.Drawing.Point(292, 400);
    button1.Name = "button1";
    button1.Text = "Send";
    button1.Click += new EventHandler(button1_Click);
    // button2
    button2.Location = new System.Drawing.Point(373, 400);
    button2.Name = "button2";
    button2.Text = "Close";
    button2.Click += new EventHandler(button2_Click);
    // ErrorForm
    AcceptButton = button1;
    CancelButton = button2;
    ClientSize = new System.Drawing.Size(460, 435);
    Controls.AddRange(new Control[] { messageLabel, label1, textBox1, label2, textBox2, label3, textBox3, label4, textBox4, label5, checkBox, button1, button2 });
    FormBorderStyle = FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "ErrorForm";
    StartPosition = FormStartPosition.CenterScreen;
    Text = "FlashUnits error report";
    ResumeLayout(false);
    PerformLayout();
  }
}
