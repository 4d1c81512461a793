/*
 * Tests the update path: DownloadForm fetching a file from a StubServer into the downloads folder,
 * a cancelled or failed download, and MainForm checking the version list and passing an update to
 * a browser or a download window. Download installs a WindowsFormsSynchronizationContext, so
 * callbacks the worker posts run on this thread while Application.DoEvents pumps messages. It then
 * waits until the close button is enabled, which marks the end of the worker.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Updater;
using Xunit;

public class UpdateFromTheProgramTests {
  private static readonly string Served = Path.Combine(Path.GetTempPath(), "FlashUnitsServed");

  /// <summary>Runs a download window until its worker ends, as the window's message loop would.</summary>
  private static DownloadForm Download(Uri address, bool cancel) {
    // The previous context is restored in finally, so later tests on this thread do not keep a
    // Windows Forms context.
    SynchronizationContext previous = SynchronizationContext.Current;
    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
    try {
      var form = new DownloadForm(address);
      Private.Call(form, "DownloadForm_Load", form, EventArgs.Empty);
      if (cancel) {
        // button1 cancels straight after Load has started the worker.
        Private.Call(form, "button1_Click", null, EventArgs.Empty);
      }
      var close = Private.Get<Button>(form, "button2");
      // This waits at most 1000 × 10 ms, about ten seconds, before the assertion fails.
      for (int i = 0; i < 1000 && !close.Enabled; i++) {
        Application.DoEvents();
        Thread.Sleep(10);
      }
      Assert.True(close.Enabled);
      return form;
    } finally {
      SynchronizationContext.SetSynchronizationContext(previous);
    }
  }

  [Fact]
  public void TheWorkerDownloadsTheFileIntoTheDownloadsFolder() {
    string file = Path.Combine(DownloadForm.GetDownloadFolder(), "FlashUnitsUpdate.txt");
    File.Delete(file);
    using (var server = StubServer.UpdateServer())
    using (DownloadForm form = Download(new Uri(server.Address + "FlashUnitsUpdate.txt"), false)) {
      Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update-server", "FlashUnitsUpdate.txt")), File.ReadAllBytes(file));
      Assert.Equal(100, Private.Get<ProgressBar>(form, "progressBar").Value);
      Assert.StartsWith("Done", Private.Get<Label>(form, "label5").Text);
    }
  }

  [Fact]
  public void ACancelledDownloadRemovesThePartialFile() {
    Directory.CreateDirectory(Served);
    // 8 << 20 is 8 × 1,048,576 bytes, an 8 MiB file of zeros, so the transfer is still running
    // when it is cancelled.
    File.WriteAllBytes(Path.Combine(Served, "Large.bin"), new byte[8 << 20]);
    string file = Path.Combine(DownloadForm.GetDownloadFolder(), "Large.bin");
    using (var server = new StubServer(Served))
    using (DownloadForm form = Download(new Uri(server.Address + "Large.bin"), true)) {
      Assert.False(File.Exists(file));
      Assert.Contains("cancelled", Private.Get<Label>(form, "label5").Text);
    }
    using (var server = new StubServer(Served))
    using (DownloadForm form = Download(new Uri(server.Address + "Missing.bin"), false)) {
      Assert.StartsWith("The download failed", Private.Get<Label>(form, "label5").Text);
    }
  }

  [Fact]
  public void TheCheckTellsUpToDateOrGetsTheUpdateByBrowserOrDownload() {
    Directory.CreateDirectory(Served);
    File.WriteAllText(Path.Combine(Served, "versions.xml"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update-server", "versions.xml")).Replace("1.1.0.0", "1.0.0.0"));
    using (var server = new StubServer(Served)) {
      Assert.Null(MainForm.FindUpdate(new UpdateChecker(), server.Address + "versions.xml"));
    }
    var checker = new UpdateChecker();
    UpdateInfo update;
    using (var server = StubServer.UpdateServer()) {
      update = MainForm.FindUpdate(checker, server.Address + "versions.xml");
    }
    Assert.Equal(new Version(1, 1, 0, 0), update.CurrentVersion);

    using (var form = new MainForm()) {
      string shown = null;
      // GetUpdate keeps the download window in its own message loop, so only a timer on this
      // thread can reach it: each tick records the window's label2 text and closes the window.
      var timer = new System.Windows.Forms.Timer { Interval = 50 };
      timer.Tick += (sender, e) => {
        foreach (DownloadForm download in Application.OpenForms.OfType<DownloadForm>().ToArray()) {
          shown = Private.Get<Label>(download, "label2").Text;
          download.Close();
        }
      };
      timer.Start();
      // The test checks only the destination that the window shows, the downloads folder joined
      // with the address's file name.
      update.UpdateUrl = new Uri("http://127.0.0.1:1/FlashUnitsUpdate.txt");
      form.GetUpdate(checker, update);
      Assert.Equal(Path.Combine(DownloadForm.GetDownloadFolder(), "FlashUnitsUpdate.txt"), shown);

      // An entry for the browser opens no download; LaunchBrowser hands only web addresses on.
      shown = null;
      update.UseBrowser = true;
      update.UpdateUrl = new Uri("ftp://127.0.0.1/FlashUnitsUpdate.txt");
      form.GetUpdate(checker, update);
      Assert.Null(shown);
      timer.Stop();
    }
  }
}
