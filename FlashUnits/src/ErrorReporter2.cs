/*
 * Builds a plain-text report from an exception and mails it asynchronously through an SMTP client
 * on port 587 with SSL. If the send fails, the report is appended to a log file under the user's
 * local application data folder. BuildReport stores the text in reportText and passes it to
 * SendMail. Completion arrives in OnSendCompleted, which disposes the client and message and
 * raises the failure and completion events. It then deletes the log on success or extends it on
 * failure. Each new instance first resends any saved log, and the Add/Remove methods manage the
 * two events with a compare-and-swap loop.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Windows.Forms;

internal sealed class ErrorReporter2
{
    /// <summary>
    /// Raised at the end of every OnSendCompleted, whether the send succeeded or failed, after the
    /// log file has been handled.
    /// </summary>
    private EventHandler<AsyncCompletedEventArgs> MailSent;
    /// <summary>
    /// Raised when SendAsync throws an SmtpException or when the asynchronous send completes with
    /// an error.
    /// </summary>
    private EventHandler MailSendFail;

    /// <summary>
    /// Holds the text from the last BuildReport call and stays empty until then. Because WriteFile
    /// ignores empty text, a failed resend of the saved log adds nothing to the file.
    /// </summary>
    private string reportText = string.Empty;

    public ErrorReporter2()
    {
        // GetFilePath also creates the folder if it is missing, so the check below sees only
        // whether the log file itself exists.
        string filePath = ErrorReporter2.GetFilePath();
        if (File.Exists(filePath))
        {
            string text;
            // FileShare.None opens the log exclusively; if another handle holds it, the
            // IOException propagates out of the constructor.
            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
            using (StreamReader streamReader = new StreamReader(fileStream))
                text = streamReader.ReadToEnd();
            // The log left by an earlier failed send is mailed on the next construction. The file
            // is deleted when that send completes without an error (OnSendCompleted).
            this.SendMail(StringLookup.LookupString(-939107108), text, string.Empty, string.Empty);
        }
    }

    private void SendMail(string subject, string message, string replyTo, string senderName)
    {
        // With no reply address, the sender is the same account used as the recipient and as the
        // SMTP user name.
        if (string.IsNullOrEmpty(replyTo))
            replyTo = StringLookup.LookupString(-939107086);
        MailMessage mailMessage = new MailMessage();
        mailMessage.To.Add(StringLookup.LookupString(-939107086));
        mailMessage.From = new MailAddress(replyTo, senderName, global::System.Text.Encoding.UTF8);
        // Two different substrings are both replaced by the same string; the subject is the
        // exception message when called from BuildReport.
        subject = subject.Replace(StringLookup.LookupString(-939107179), StringLookup.LookupString(-939107171));
        subject = subject.Replace(StringLookup.LookupString(-939107195), StringLookup.LookupString(-939107171));
        mailMessage.Subject = subject;
        mailMessage.SubjectEncoding = Encoding.UTF8;
        mailMessage.Body = message;
        mailMessage.BodyEncoding = Encoding.UTF8;
        mailMessage.IsBodyHtml = false;
        mailMessage.Priority = MailPriority.Normal;

        // A new client is created for each send, and exactly one path disposes it: the catch block
        // below or OnSendCompleted.
        System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient();
        client.Credentials = new System.Net.NetworkCredential(StringLookup.LookupString(-939107086), StringLookup.LookupString(-939107187));
        client.Port = 587;
        client.Host = StringLookup.LookupString(-939107153);
        client.EnableSsl = true;

        // The handler is attached before SendAsync so the completion is not missed. The message is
        // passed as the user state so the handler can dispose it.
        client.SendCompleted += new SendCompletedEventHandler(this.OnSendCompleted);
        try
        {
            // Only a synchronous SmtpException counts as a failure here. A send that fails later
            // is reported through SendCompleted, which keeps the log file and writes the report.
            client.SendAsync(mailMessage, mailMessage);
        }
        catch (System.Net.Mail.SmtpException)
        {
            // On this path no completion event is raised, so this block does the failure
            // signalling and disposal itself.
            if (this.MailSendFail != null)
                this.MailSendFail(this, new EventArgs());
            client.Dispose();
            mailMessage.Dispose();
            // Writes reportText rather than the message body, so a resent log is not appended to
            // itself.
            ErrorReporter2.WriteFile(this.reportText);
        }
    }

    /// <summary>
    /// Builds LocalApplicationData, then the company name, then a resource folder name, then the
    /// log file name. The folder is created on every call where it is missing, so callers can open
    /// the file directly.
    /// </summary>
    private static string GetFilePath()
    {
        string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.CompanyName);
        string folder = Path.Combine(path, ResourceStrings.GetText22());
        if (!Directory.Exists(folder))
            Directory.CreateDirectory(folder);
        return Path.Combine(folder, StringLookup.LookupString(-939107006));
    }

    private static void WriteFile(string log)
    {
        if (string.IsNullOrEmpty(log))
            return;
        // FileMode.Append creates the file if it does not exist, and each report is added after
        // earlier ones.
        using (FileStream fileStream = new FileStream(ErrorReporter2.GetFilePath(), FileMode.Append, FileAccess.Write, FileShare.None))
        using (StreamWriter streamWriter = new StreamWriter(fileStream))
        {
            streamWriter.WriteLine(log);
            streamWriter.WriteLine();
            string text = StringLookup.LookupString(-939110092);
            // Each pass doubles the string, so after 8 passes it holds 2^8 = 256 copies and forms
            // a separator line between reports.
            for (int i = 0; i < 8; i++)
                text += text;
            streamWriter.WriteLine(text);
            streamWriter.WriteLine();
        }
    }

    /// <summary>
    /// Each exception property is written as a label line followed by its value, with blocks
    /// separated by blank lines, and ends with the sender, reply address, local time and extra
    /// text. Null properties add nothing; exception must not be null.
    /// </summary>
    public void BuildReport(Exception exception, string replyTo, string senderName, string additionalInfo)
    {
        this.reportText = string.Concat(new object[]
        {
            StringLookup.LookupString(-939106953) + Environment.NewLine + exception.Data,
            Environment.NewLine,
            Environment.NewLine,
            StringLookup.LookupString(-939106974) + Environment.NewLine + exception.HelpLink,
            Environment.NewLine,
            Environment.NewLine,
            StringLookup.LookupString(-939107055) + Environment.NewLine + exception.InnerException,
            Environment.NewLine,
            Environment.NewLine,
            StringLookup.LookupString(-939107062) + Environment.NewLine + exception.Message,
            Environment.NewLine,
            Environment.NewLine,
            StringLookup.LookupString(-939107014) + Environment.NewLine + exception.Source,
            Environment.NewLine,
            Environment.NewLine,
            StringLookup.LookupString(-939107029) + Environment.NewLine + exception.StackTrace,
            Environment.NewLine,
            Environment.NewLine,
            StringLookup.LookupString(-939106856) + Environment.NewLine + exception.TargetSite,
            Environment.NewLine,
            Environment.NewLine,
            StringLookup.LookupString(-939106867),
            senderName,
            StringLookup.LookupString(-939106847),
            replyTo,
            StringLookup.LookupString(-939106847),
            DateTime.Now,
            Environment.NewLine,
            StringLookup.LookupString(-939106833) + additionalInfo
        });
        // The exception message becomes the mail subject, and the report text becomes the body.
        this.SendMail(exception.Message, this.reportText, replyTo, senderName);
    }

    private void OnSendCompleted(object sender, AsyncCompletedEventArgs e)
    {
        // UserState is the MailMessage that SendMail passed to SendAsync.
        MailMessage mailMessage = (MailMessage)e.UserState;
        ((System.Net.Mail.SmtpClient)sender).Dispose();
        mailMessage.Dispose();
        // The saved log is deleted only when the send went through; a failed send keeps it and
        // adds the report to it, as a failure at the start of the send does. A resent log is
        // still in the file, so only a new report is added.
        string filePath = ErrorReporter2.GetFilePath();
        if (e.Error != null)
        {
            if (this.MailSendFail != null)
                this.MailSendFail(this, new EventArgs());
            if (mailMessage.Body == this.reportText)
                ErrorReporter2.WriteFile(this.reportText);
        }
        else if (File.Exists(filePath))
            File.Delete(filePath);
        // The original event arguments are forwarded, so handlers can read Error and Cancelled
        // themselves.
        if (this.MailSent != null)
            this.MailSent(this, e);
    }

    /// <summary>
    /// If another thread changes MailSent between the read and the exchange, CompareExchange
    /// returns the newer list. The loop then combines the callback with that list and retries, so
    /// no subscription is lost.
    /// </summary>
    public void AddSendCompletedHandler(EventHandler<AsyncCompletedEventArgs> callback)
    {
        EventHandler<AsyncCompletedEventArgs> eventHandler = this.MailSent;
        EventHandler<AsyncCompletedEventArgs> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler<AsyncCompletedEventArgs> value = (EventHandler<AsyncCompletedEventArgs>)Delegate.Combine(eventHandler2, callback);
            eventHandler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.MailSent, value, eventHandler2);
        }
        while (eventHandler != eventHandler2);
    }

    /// <summary>
    /// The same retry loop as in AddSendCompletedHandler; removing a delegate that is not
    /// subscribed leaves the list unchanged.
    /// </summary>
    public void RemoveSendCompletedHandler(EventHandler<AsyncCompletedEventArgs> callback)
    {
        EventHandler<AsyncCompletedEventArgs> eventHandler = this.MailSent;
        EventHandler<AsyncCompletedEventArgs> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler<AsyncCompletedEventArgs> value = (EventHandler<AsyncCompletedEventArgs>)Delegate.Remove(eventHandler2, callback);
            eventHandler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.MailSent, value, eventHandler2);
        }
        while (eventHandler != eventHandler2);
    }

    /// <summary>
    /// Subscribes to the send-failure event.
    /// </summary>
    public void AddSendFailedHandler(EventHandler callback)
    {
        // Uses the same compare-and-swap retry as AddSendCompletedHandler, applied to
        // MailSendFail.
        EventHandler eventHandler = this.MailSendFail;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, callback);
            eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.MailSendFail, value, eventHandler2);
        }
        while (eventHandler != eventHandler2);
    }

    /// <summary>
    /// Retries until the list without the callback is stored; an absent callback leaves the list as
    /// it was.
    /// </summary>
    public void RemoveSendFailedHandler(EventHandler callback)
    {
        EventHandler eventHandler = this.MailSendFail;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, callback);
            eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.MailSendFail, value, eventHandler2);
        }
        while (eventHandler != eventHandler2);
    }
}
