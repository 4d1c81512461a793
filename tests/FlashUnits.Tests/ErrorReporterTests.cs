/*
 * Checks the error-report path: ReportError opens an ErrorForm only while the SendErrorLog setting
 * is on, and the form shows the exception's type, message and stack trace, then the caller's
 * detail text. Each test changes the shared Settings.Default and restores it in finally, by Reload
 * or by setting and saving the value, so later tests start from the stored settings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Prisalix.FlashUnits.Properties;
using Xunit;

public class ErrorReporterTests {
  private static Exception Thrown() {
    try {
      throw new InvalidOperationException("The units file broke.");
    } catch (InvalidOperationException exception) {
      return exception;
    }
  }

  /// <summary>
  /// Application.OpenForms still lists any form a test leaves open, and such a form would break
  /// Assert.Single in the next test.
  /// </summary>
  private static ErrorForm[] OpenErrorForms() {
    return Application.OpenForms.OfType<ErrorForm>().ToArray();
  }

  [Fact]
  public void AnErrorOpensAReportOfTheExceptionAndTheDetails() {
    try {
      Settings.Default.SendErrorLog = true;
      ErrorReporter.ReportError(Thrown(), "It happened while reading units.");
      ErrorForm form = Assert.Single(OpenErrorForms());
      string report = Private.Get<TextBox>(form, "textBox4").Text;
      Assert.Contains("System.InvalidOperationException: The units file broke.", report);
      // The trace names Thrown because the exception is really thrown and caught there, which
      // fills in its stack trace.
      Assert.Contains("at ErrorReporterTests.Thrown", report);
      Assert.EndsWith("It happened while reading units.", report);
      Assert.Contains("did not expect. It happened while reading units.", Private.Get<Label>(form, "messageLabel").Text);
      Assert.NotNull(Private.Get<Exception>(form, "currentException"));
      form.Close();
    } finally {
      Settings.Default.Reload();
    }
  }

  [Fact]
  public void WithSendErrorLogOffNothingOpens() {
    try {
      Settings.Default.SendErrorLog = false;
      ErrorReporter.ReportError(Thrown(), "It happened while reading units.");
      Assert.Empty(OpenErrorForms());
    } finally {
      Settings.Default.Reload();
    }
  }

  [Fact]
  public void TheCheckBoxTurnsTheReportsOffForTheErrorsAfterThisOne() {
    using (var form = new ErrorForm(Thrown(), "It happened at start.")) {
      Assert.Contains("It happened at start.", Private.Get<Label>(form, "messageLabel").Text);
      try {
        Private.Get<CheckBox>(form, "checkBox").Checked = true;
        Assert.False(Settings.Default.SendErrorLog);
      } finally {
        Settings.Default.SendErrorLog = true;
        Settings.Default.Save();
      }
    }
  }
}
