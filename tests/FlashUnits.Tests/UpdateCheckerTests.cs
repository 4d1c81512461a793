/*
 * Loads the version list from the update-server folder through UpdateChecker, then checks the
 * parsed fields and the version comparisons. Each checker downloads the list once while a
 * StubServer runs and keeps it, so queries made after the server is disposed still succeed.
 */
using System;
using Updater;
using Xunit;

public class UpdateCheckerTests {
  private static UpdateChecker CheckedAgainstStubServer() {
    var checker = new UpdateChecker();
    using (var server = StubServer.UpdateServer()) {
      checker.GetUpdates(server.Address + "versions.xml");
    }
    return checker;
  }

  [Fact]
  public void GetUpdatesReadsEveryFieldOfTheVersionList() {
    UpdateChecker checker = CheckedAgainstStubServer();
    Assert.True(checker.UpdateExists("FlashUnits", new Version(1, 0, 0, 0)));
    UpdateInfo info = checker.GetProgram("FlashUnits");
    Assert.Equal(new Version(1, 1, 0, 0), info.CurrentVersion);
    Assert.Equal(new Version(1, 0, 0, 0), info.UpdatesFrom);
    // UpdateUrl is kept as the list gives it, with port 8000 rather than the stub server's port.
    Assert.Equal(new Uri("http://127.0.0.1:8000/FlashUnitsUpdate.txt"), info.UpdateUrl);
    Assert.Equal(UpdateTypes.NewVersion | UpdateTypes.BugFix, info.UpdateType);
    Assert.Equal(UpdateImportances.Important, info.UpdateImportance);
    Assert.True(info.NotifyMajorVersion);
    Assert.True(info.CanAutoUpdate);
    Assert.False(info.UseBrowser);
    Assert.Equal(12, info.Revision);
    Assert.True(checker.GetProgram("FlashNotes").UseBrowser);
  }

  [Fact]
  public void OnlyAnOlderVersionHasAnUpdate() {
    UpdateChecker checker = CheckedAgainstStubServer();
    Assert.True(checker.UpdateExists("FlashUnits", new Version(1, 0, 9, 9)));
    Assert.False(checker.UpdateExists("FlashUnits", new Version(1, 1, 0, 0)));
    Assert.False(checker.UpdateExists("FlashUnits", new Version(1, 10)));
  }

  [Fact]
  public void AProgramNotInTheListHasNoUpdate() {
    UpdateChecker checker = CheckedAgainstStubServer();
    // Program names match case-sensitively, so "Flashunits" is not found, and an unknown program
    // gives UpdateInfo.Empty.
    Assert.False(checker.UpdateExists("Flashunits", new Version(0, 1)));
    Assert.Equal(UpdateInfo.Empty, checker.GetProgram("UnknownProgram"));
  }

  [Fact]
  public void AFailedDownloadEndsInArgumentException() {
    using (var server = StubServer.UpdateServer()) {
      Assert.Throws<ArgumentException>(() => new UpdateChecker().GetUpdates(server.Address + "missing.xml"));
    }
  }
}
