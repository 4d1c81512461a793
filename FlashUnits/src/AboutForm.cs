using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

/// <summary>Represents the form which displays information about the program.</summary>
public sealed partial class AboutForm : Form {
  /// <summary>
  /// Window class style that gives the form a drop shadow. CreateParams adds it only while desktop
  /// composition is on.
  /// </summary>
  private const int CS_DROPSHADOW = 0x20000;
  /// <summary>Required designer variable.</summary>
  private System.ComponentModel.IContainer components;
  private bool blurEnabled;

  /// <summary>Initializes a new instance of the <see cref="T:AboutForm"/> class.</summary>
  public AboutForm() {
    InitializeComponent();
    EnableBlur(true);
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
  /// <summary>Gets the required creation parameters when the control handle is created.</summary>
  /// <value>A <see cref="T:CreateParams"/> that contains the required creation parameters.</value>
  protected override CreateParams CreateParams {
    // Reading CreateParams needs unmanaged code permission, so callers must hold it too.
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    get {
      CreateParams cp = base.CreateParams;
      if (IsDwmEnabled()) {
        cp.ClassStyle |= CS_DROPSHADOW;
      }
      return cp;
    }
  }
  /// <summary>Raises the <see cref="E:Control.Paint"/> event.</summary>
  /// <param name="e">A <see cref="T:PaintEventArgs"/> that contains the event data.</param>
  protected override void OnPaint(PaintEventArgs e) {
    base.OnPaint(e);
    Image w = Resources2.GetBitmap03();
    if (w != null) {
      // The image's right part and top 28 pixels fall outside the form and are clipped.
      e.Graphics.DrawImage(w, Width - 168, -28, w.Width, w.Height);
    }
    // The 2-pixel pen is centred on each edge, so only about half of the border line shows inside
    // the form.
    using (Pen p = new Pen(Color.Gray, 2F)) {
      e.Graphics.DrawLine(p, 0, 0, Width, 0);
      e.Graphics.DrawLine(p, Width, 0, Width, Height);
      e.Graphics.DrawLine(p, 0, 0, 0, Height);
      e.Graphics.DrawLine(p, 0, Height, Width, Height);
    }
    using (SolidBrush b = new SolidBrush(ForeColor)) {
      SizeF titleSize;
      using (Font f = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold)) {
        e.Graphics.DrawString(ResourceStrings.GetText22(), f, b, 12, 12);
        titleSize = e.Graphics.MeasureString(ResourceStrings.GetText22(), f);
      }
      SizeF authorSize = e.Graphics.MeasureString(ResourceStrings.GetText02(), Font);
      // Lines up the bottom of the author text with the bottom of the title. For example, a title
      // 26 high and author text 13 high put the author at y = 26 + 12 - 13 = 25, just right of the
      // title.
      e.Graphics.DrawString(ResourceStrings.GetText02(), Font, b, titleSize.Width + 12, titleSize.Height + 12 - authorSize.Height);
      string note = ResourceStrings.GetText17();
      e.Graphics.DrawString(note, Font, b, 12, 54);
      // Both format items get a line break, so the resource text sets where the note wraps.
      note = string.Format(ResourceStrings.GetText18(), Environment.NewLine, Environment.NewLine);
      e.Graphics.DrawString(note, Font, b, 24, 72);
      // The version and the web address sit in the last 42 pixels of the form, 18 pixels apart.
      e.Graphics.DrawString(ResourceStrings.GetText40() + Application.ProductVersion, Font, b, 12, Height - 42);
      e.Graphics.DrawString("http://www.flashunits.example", Font, b, 12, Height - 24);
    }
  }
  /// <summary>Turns the blur behind the window on or off; it shows only with desktop composition.</summary>
  /// <param name="enable"><see langword="true"/> to blur, otherwise, <see langword="false"/>.</param>
  private void EnableBlur(bool enable) {
    blurEnabled = enable;
    if (IsDwmEnabled()) {
      DwmBlurBehind blurBehind = new DwmBlurBehind();
      blurBehind.Flags = DWM_BB_ENABLE;
      blurBehind.Enable = enable;
      DwmEnableBlurBehindWindow(Handle, ref blurBehind);
    }
  }
  /// <summary>Gets a value indicating whether desktop composition is on.</summary>
  /// <returns>
  ///   <see langword="true"/> if it is on, otherwise, <see langword="false"/>, as everywhere off
  ///   Windows Vista and later, where the desktop window manager does not exist.
  /// </returns>
  private static bool IsDwmEnabled() {
    bool enabled = false;
    if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6) {
      DwmIsCompositionEnabled(out enabled);
    }
    return enabled;
  }
  private const int DWM_BB_ENABLE = 1;
  [StructLayout(LayoutKind.Sequential)]
  private struct DwmBlurBehind {
    public int Flags;
    public bool Enable;
    public IntPtr RegionBlur;
    public bool TransitionOnMaximized;
  }
  [DllImport("dwmapi.dll")]
  private static extern int DwmEnableBlurBehindWindow(IntPtr hWnd, ref DwmBlurBehind blurBehind);
  [DllImport("dwmapi.dll")]
  private static extern int DwmIsCompositionEnabled(out bool enabled);
  private void AboutForm_Click(object sender, EventArgs e) {
    Close();
  }
  private void AboutForm_KeyDown(object sender, KeyEventArgs e) {
    if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter) {
      Close();
    }
  }
  /// <summary>Required method for designer support.</summary>
  private void InitializeComponent() {
    components = new System.ComponentModel.Container();
    SuspendLayout();
    // AboutForm
    BackColor = SystemColors.Window;
    ClientSize = new Size(420, 200);
    FormBorderStyle = FormBorderStyle.None;
    KeyPreview = true;
    Name = "AboutForm";
    ShowInTaskbar = false;
    StartPosition = FormStartPosition.CenterParent;
    Text = "About";
    Click += new EventHandler(AboutForm_Click);
    KeyDown += new KeyEventHandler(AboutForm_KeyDown);
    ResumeLayout(false);
  }
}
