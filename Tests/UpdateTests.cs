/*
 * Checks the update check against a feed folder written on disk. The folder's file URI reaches the
 * program through the upgrade URL environment variable. A newer version in the feed is expected to
 * leave update lines in the stub log. The same version, or a missing feed, shows the
 * latest-version message and logs nothing. Disposal clears the variable and disposes of the main
 * window.
 */
using System;
using System.IO;
using Evretix.Client.pdftoflash;
using PublicUntility;
using Xunit;

public class UpdateTests : IDisposable
{
    private readonly MainForm main;

    public UpdateTests()
    {
        App.Reset();
        main = new MainForm();
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("EVRETIX_UPGRADE_URL", null);
        main.Dispose();
    }

    /// <summary>An update feed in a folder of its own, offering the version.</summary>
    public static string Feed(string version)
    {
        // Each feed gets its own GUID folder, so a test that writes two feeds keeps them apart,
        // and the variable points at the most recent one.
        string folder = Directory.CreateDirectory(Path.Combine(App.Root, Guid.NewGuid().ToString("N"))).FullName;
        File.WriteAllText(Path.Combine(folder, "UpdateList.xml"),
            "<UpdateList><Application><Version>" + version + "</Version></Application><Files><Name>setup-" + version + ".exe</Name></Files></UpdateList>");
        Environment.SetEnvironmentVariable("EVRETIX_UPGRADE_URL", new Uri(folder + "/").AbsoluteUri);
        return folder;
    }

    [Fact]
    public void UpdateProductStartsTheUpdaterForANewerVersion()
    {
        Feed("9.0.0");
        Ui.Call(main, "UpdateProduct");
        // The stub log must record the feed's version and file name, both taken from
        // UpdateList.xml, along with the running version.
        Ui.Pump(() => App.StubLogText.Contains("ServerVersion= 9.0.0"));
        Assert.Contains("ServerFileName= setup-9.0.0.exe", App.StubLogText);
        Assert.Contains("Version= " + ReleaseInfo.Version, App.StubLogText);
    }

    [Fact]
    public void UpdateProductSaysTheSameVersionOrAnUnreachableFeedIsTheLatest()
    {
        Feed(ReleaseInfo.Version);
        Ui.Answer(Ui.Msg("Confirm"));
        Ui.Call(main, "UpdateProduct");
        Assert.Equal("Your current version is already\nthe latest.", Ui.LastMessage);

        // A folder that was never created stands for an unreachable feed. It must give the same
        // message as the current version and start nothing.
        Environment.SetEnvironmentVariable("EVRETIX_UPGRADE_URL", new Uri(Path.Combine(App.Root, "no-feed") + "/").AbsoluteUri);
        Ui.Messages.Clear();
        Ui.Answer(Ui.Msg("Confirm"));
        Ui.Call(main, "UpdateProduct");
        Assert.Equal("Your current version is already\nthe latest.", Ui.LastMessage);
        Assert.Equal("", App.StubLogText);
    }

    [Fact]
    public void StartUpCheckIsSilentUnlessThereIsANewerVersion()
    {
        Feed(ReleaseInfo.Version);
        Ui.Messages.Clear();
        // On start-up, the same version raises no message and logs nothing. A newer feed must then
        // lead to DRM.Update.exe appearing in the stub log.
        Ui.Call(main, "CheckUpdateOnLoad");
        Assert.Empty(Ui.Messages);
        Assert.Equal("", App.StubLogText);

        Feed("9.0.0");
        Ui.Call(main, "CheckUpdateOnLoad");
        Ui.Pump(() => App.StubLogText.Contains("DRM.Update.exe"));
    }
}
