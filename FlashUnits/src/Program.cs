using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Prisalix.FlashUnits.Properties;

/// <summary>Represents the program.</summary>
internal static class Program {
  /// <summary>The main entry point for the application.</summary>
  [STAThread]
  private static void Main() {
    // An empty language leaves the culture of the system.
    if (!string.IsNullOrEmpty(Settings.Default.Language)) {
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.Language);
    }
    Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    Application.ThreadException += (sender, e) => ErrorReporter.ReportError(e.Exception, "It happened while a window handled an event.");
    AppDomain.CurrentDomain.UnhandledException += (sender, e) => ErrorReporter.ReportError((Exception)e.ExceptionObject, "It happened in a background task.");
    Application.Run(new MainForm());
  }
}
