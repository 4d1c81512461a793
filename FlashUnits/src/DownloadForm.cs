/*
 * Downloads one file from a web address into the user's Downloads folder on a background worker
 * and shows its progress. The form is built with the address. Its Load handler works out the
 * target path, creates the folder and starts the worker with that path. The worker copies the
 * response in chunks and reports each chunk, and the progress handler updates the bar and the
 * labels. When the worker ends, Cancel is disabled, Close is enabled, and the last label says
 * whether the download failed, was cancelled or finished.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Prisalix.FlashUnits.Properties;

/// <summary>Represents a form which shows the progress of a download.</summary>
public sealed partial class DownloadForm : Form {
  /// <summary>
  /// Set only by the Uri constructor and read by Load and the worker, so the form needs that
  /// constructor.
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
  private BackgroundWorker backgroundWorker;

  /// <summary>Initializes a new instance of the <see cref="T:DownloadForm"/> class.</summary>
  public DownloadForm() {
    InitializeComponent();
  }
  /// <summary>Initializes a new instance of the <see cref="T:DownloadForm"/> class downloading a file.</summary>
  /// <param name="address">The address of the file.</param>
  public DownloadForm(Uri address) : this() {
    this.address = address;
  }
  /// <summary>Gets the folder the files are downloaded to, the user's Downloads folder.</summary>
  /// <returns>The path of the folder.</returns>
  internal static string GetDownloadFolder() {
    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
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
  private void DownloadForm_Load(object sender, EventArgs e) {
    // The file takes the last segment of the address's path: an address ending in /files/setup.zip
    // gives setup.zip in the Downloads folder.
    string file = Path.Combine(GetDownloadFolder(), Path.GetFileName(address.LocalPath));
    label2.Text = file;
    // CreateDirectory does nothing when the folder already exists.
    Directory.CreateDirectory(GetDownloadFolder());
    // The path reaches DoWork as e.Argument.
    backgroundWorker.RunWorkerAsync(file);
  }
  private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
    string file = (string)e.Argument;
    e.Result = file;
    // The response, its stream and the output file are closed when the block ends, even on an
    // exception, which then reaches RunWorkerCompleted as e.Error.
    using (WebResponse response = WebRequest.Create(address).GetResponse())
    using (Stream input = response.GetResponseStream())
    using (FileStream output = File.Create(file)) {
      // The length is -1 when the server does not tell it; the percentage then stays at zero.
      long length = response.ContentLength;
      long received = 0;
      byte[] buffer = new byte[8192];
      int count;
      while ((count = input.Read(buffer, 0, buffer.Length)) > 0) {
        // Cancellation is checked after each read and before the write, so the chunk just read is
        // not written.
        if (backgroundWorker.CancellationPending) {
          e.Cancel = true;
          break;
        }
        output.Write(buffer, 0, count);
        received += count;
        // For 4096 of 16384 bytes the percentage is 4096 * 100 / 16384 = 25; the two byte counts
        // travel as UserState.
        backgroundWorker.ReportProgress(length > 0 ? (int)(received * 100 / length) : 0, new long[] { received, length });
      }
    }
    if (e.Cancel) {
      // The delete comes after the using block, when the output stream is already closed.
      File.Delete(file);
    }
  }
  private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
    // The array holds the bytes received, then the total length.
    long[] amount = (long[])e.UserState;
    progressBar.Value = e.ProgressPercentage;
    label4.Text = amount[1] > 0 ? string.Format("{0:N0} of {1:N0} bytes", amount[0], amount[1]) : string.Format("{0:N0} bytes", amount[0]);
    label5.Text = e.ProgressPercentage + " %";
  }
  private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
    button1.Enabled = false;
    button2.Enabled = true;
    // An error is checked before cancellation, so a failed download is reported as a failure.
    if (e.Error != null) {
      label5.Text = "The download failed: " + e.Error.Message;
    } else if (e.Cancelled) {
      label5.Text = "The download was cancelled, and the partial file removed.";
    } else {
      progressBar.Value = 100;
      label5.Text = "Done: the file is in " + GetDownloadFolder() + ".";
    }
  }
  private void button1_Click(object sender, EventArgs e) {
    // CancelAsync only sets CancellationPending; DoWork stops at its next chunk.
    backgroundWorker.CancelAsync();
  }
  private void button2_Click(object sender, EventArgs e) {
    Close();
  }
  /// <summary>
  /// The form still closes; the worker sees the request at its next chunk and removes the partial
  /// file.
  /// </summary>
  private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e) {
    // Closing the window while the file arrives cancels the download.
    backgroundWorker.CancelAsync();
  }
  /// <summary>Required method for designer support.</summary>
  private void InitializeComponent() {
    components = new System.ComponentModel.Container();
    label1 = new Label();
    label2 = new Label();
    progressBar = new ProgressBar();
    label3 = new Label();
    label4 = new Label();
    label5 = new Label();
    button1 = new Button();
    button2 = new Button();
    backgroundWorker = new BackgroundWorker();
    SuspendLayout();
    // label1
    label1.AutoSize = true;
    label1.Location = new System.Drawing.Point(12, 12);
    label1.Name = "label1";
    label1.Text = "File:";
    // label2
    label2.AutoEllipsis = true;
    label2.Location = new System.Drawing.Point(90, 12);
    label2.Name = "label2";
    label2.Size = new System.Drawing.Size(418, 16);
    // progressBar
    progressBar.Location = new System.Drawing.Point(12, 38);
    progressBar.Name = "progressBar";
    progressBar.Size = new System.Drawing.Size(496, 23);
    // label3
    label3.AutoSize = true;
    label3.Location = new System.Drawing.Point(12, 72);
    label3.Name = "label3";
    label3.Text = "Received:";
    // label4
    label4.AutoSize = true;
    label4.Location = new System.Drawing.Point(90, 72);
    label4.Name = "label4";
    // label5
    label5.AutoEllipsis = true;
    label5.Location = new System.Drawing.Point(12, 96);
    label5.Name = "label5";
    label5.Size = new System.Drawing.Size(496, 16);
    // button1
    button1.Location = new System.Drawing.Point(352, 122);
    button1.Name = "button1";
    button1.Text = "Cancel";
    button1.Click += new EventHandler(button1_Click);
    // button2
    button2.Enabled = false;
    button2.Location = new System.Drawing.Point(433, 122);
    button2.Name = "button2";
    button2.Text = "Close";
    button2.Click += new EventHandler(button2_Click);
    // backgroundWorker
    backgroundWorker.WorkerReportsProgress = true;
    backgroundWorker.WorkerSupportsCancellation = true;
    backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
    backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
    backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
    // DownloadForm
    ClientSize = new System.Drawing.Size(520, 157);
    Controls.AddRange(new Control[] { label1, label2, progressBar, label3, label4, label5, button1, button2 });
    FormBorderStyle = FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "DownloadForm";
    ShowInTaskbar = false;
    StartPosition = FormStartPosition.CenterParent;
    Text = "Download";
    Load += new EventHandler(DownloadForm_Load);
    FormClosing += new FormClosingEventHandler(DownloadForm_FormClosing);
    ResumeLayout(false);
    PerformLayout();
  }
}
