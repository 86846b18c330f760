using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The program started as a user starts it, in a home and temp folder of its own, clicked
/// through with xdotool.
/// </summary>
public class StartTests : IDisposable
{
    private readonly string home = Directory.CreateDirectory(Path.Combine(App.Root, Guid.NewGuid().ToString("N"))).FullName;
    private readonly string work;
    private readonly List<Process> started = new List<Process>();

    public StartTests()
    {
        work = Path.Combine(home, "tmp", "Evretix", "PDF to Flash Converter");
    }

    public void Dispose()
    {
        foreach (Process process in started.Where(p => !p.HasExited)) process.Kill();
    }

    private Process Start()
    {
        ProcessStartInfo info = new ProcessStartInfo("mono", "pdftoflash.exe") { UseShellExecute = false, WorkingDirectory = Application.StartupPath };
        info.EnvironmentVariables["HOME"] = home;
        info.EnvironmentVariables["TMPDIR"] = Path.Combine(home, "tmp") + "/";
        Directory.CreateDirectory(Path.Combine(home, "tmp"));
        Process process = Process.Start(info);
        started.Add(process);
        return process;
    }

    private static string Xdo(string args)
    {
        ProcessStartInfo info = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
        using (Process xdo = Process.Start(info))
        {
            string output = xdo.StandardOutput.ReadToEnd();
            xdo.WaitForExit();
            return output.Trim();
        }
    }

    /// <summary>The newest visible window with this title.</summary>
    private static string Window(string title)
    {
        string id = "";
        Stopwatch watch = Stopwatch.StartNew();
        while (id == "" && watch.ElapsedMilliseconds < 30000)
        {
            System.Threading.Thread.Sleep(200);
            id = Xdo("search --onlyvisible --maxdepth 1 --name \"^" + title + "$\"").Split('\n').Last();
        }
        Assert.NotEqual("", id);
        System.Threading.Thread.Sleep(500);
        return id;
    }

    /// <summary>Clicks a point given in the window's designed size; the window scales with its font.</summary>
    private static void Click(string window, int x, int y, int designWidth)
    {
        string geometry = Xdo("getwindowgeometry " + window).Split(new[] { "Geometry: " }, StringSplitOptions.None)[1];
        double scale = int.Parse(geometry.Split('x')[0]) / (double)designWidth;
        Xdo("mousemove --window " + window + " " + (int)(x * scale) + " " + (int)(y * scale) + " click 1");
    }

    /// <summary>Trial in the Registration window; the main window it opens.</summary>
    private string Trial()
    {
        Click(Window("Registration"), 68, 401, 445);
        return Window("Evretix PDF to Flash Converter");
    }

    [Fact]
    public void StartOpensRegistrationAndASecondCopyOnlyWarns()
    {
        Process first = Start();
        Window("Registration");
        string trust = Path.Combine(home, ".config", "Macromedia", "Flash Player", "#Security", "FlashPlayerTrust", "Evretix.cfg");
        Assert.Contains("/", File.ReadAllLines(trust));
        Assert.True(Directory.Exists(work));
        Assert.True(Directory.Exists(Path.Combine(home, "Evretix", "PDF to Flash Converter", "Converter")));

        Process second = Start();
        Click(Window("Warning"), 304, 143, 360);
        Assert.True(second.WaitForExit(20000));
        Assert.False(first.HasExited);
    }

    [Fact]
    public void ExitAsksFirstThenRemovesTheWorkFolderAndEnds()
    {
        Process program = Start();
        Click(Trial(), 416, 22, 600);
        System.Threading.Thread.Sleep(1000);
        string menu = Xdo("search --onlyvisible --maxdepth 1 --name \"^$\"").Split('\n')
            .First(w => Xdo("getwindowgeometry " + w).Contains("Geometry: 1") && !Xdo("getwindowgeometry " + w).Contains("x1024"));
        string size = Xdo("getwindowgeometry " + menu).Split(new[] { "Geometry: " }, StringSplitOptions.None)[1];
        Xdo("mousemove --window " + menu + " 30 " + (int.Parse(size.Split('x')[1]) - 14) + " click 1");
        Click(Window("Information"), 304, 143, 360);
        Assert.True(program.WaitForExit(20000));
        Assert.False(Directory.Exists(work));
    }

    [Fact]
    public void CloseAsksFirstThenRemovesTheWorkFolderAndEnds()
    {
        Process program = Start();
        string main = Trial();
        Click(main, 549, 22, 600);
        Click(Window("Information"), 214, 143, 360);
        System.Threading.Thread.Sleep(1000);
        Assert.False(program.HasExited);
        Click(main, 549, 22, 600);
        Click(Window("Information"), 304, 143, 360);
        Assert.True(program.WaitForExit(20000));
        Assert.False(Directory.Exists(work));
    }
}
