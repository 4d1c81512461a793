/*
 * Shows an error form holding the exception and details when the SendErrorLog setting is on.
 */
using System;

internal static class ErrorReporter {
    public static void ReportError(Exception exception, string details) {
        // When the setting is off, nothing is shown.
        if (Prisalix.FlashUnits.Properties.Settings.Default.SendErrorLog) {
            ErrorForm form = new ErrorForm();
            form.AddErrorInfo(exception);
            form.AddErrorInfo(details);
            form.Show();
        }
    }
}
