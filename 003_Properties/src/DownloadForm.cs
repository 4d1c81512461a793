using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Prisalix.FlashUnits.Properties;

/// <summary>Represents a form which shows the progress of a download.</summary>
public sealed partial class DownloadForm : Form {
  /// <summary>
  /// Stays null until a download address is given.
  /// </summary>
  private Uri address;
  /// <summary>Required designer variable.</summary>
  private System.ComponentModel.IContainer components;
  private Label label1;
  private ProgressBar progressBar;
  private Label label2;
  private Label label3;
  private Label label4;
  private Label label5;
  private Button button1;
  private Button button2;
  /// <summary>
  /// The download runs on this worker so the window keeps responding while the progress bar
  /// updates.
  /// </summary>
  private BackgroundWorker backgroundWorker;

  /// <summary>Initializes a new instance of the <see cref="T:DownloadForm"/> class.</summary>
  public DownloadForm() {
    InitializeComponent();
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
