/*
 * Launches the built program as a separate process, giving it its own X display, home folder and
 * temp folder. Its windows are found by exact title and clicked at points scaled from each
 * window's design width. The constructor picks a free display number and starts the X server.
 * Every process started through Launch is recorded, and on disposal they are killed in reverse
 * order, so the server, which was started first, is stopped last. Window polls until a titled
 * window is visible, ClickFor repeats a click until a title appears, and Trial goes from the
 * Registration window to the main window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The program started as a user starts it, in a home and temp folder and on an X display of its
/// own, clicked through with xdotool.
/// </summary>
public class StartTests : IDisposable
{
    /// <summary>
    /// Field initialisers run before the constructor, so home already exists when work and the
    /// display are set up. The GUID folder name keeps each test's files apart.
    /// </summary>
    private readonly string home = Directory.CreateDirectory(Path.Combine(App.Root, Guid.NewGuid().ToString("N"))).FullName;
    private readonly string work;
    private readonly List<Process> started = new List<Process>();
    private readonly string display;

    public StartTests()
    {
        work = Path.Combine(home, "tmp", "Evretix", "PDF to Flash Converter");
        // Random.Next(800) gives 0 to 799, so the search starts between :100 and :899. It then
        // steps past any number whose socket file already exists.
        int number = 100 + new Random().Next(800);
        while (File.Exists("/tmp/.X11-unix/X" + number)) number++;
        display = ":" + number;
        Launch("Xvfb", display + " -screen 0 1280x1024x24 -nolisten tcp");
        // Waits up to ten seconds for the server's socket file. If the file never appears, the
        // constructor carries on and the later window searches fail on their own timeouts.
        Stopwatch watch = Stopwatch.StartNew();
        while (!File.Exists("/tmp/.X11-unix/X" + number) && watch.ElapsedMilliseconds < 10000) System.Threading.Thread.Sleep(100);
    }

    public void Dispose()
    {
        // Reversed so the program and window manager go before the X server they draw on. Only
        // processes that are still running are killed.
        foreach (Process process in Enumerable.Reverse(started).Where(p => !p.HasExited))
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    private Process Launch(string program, string args)
    {
        // The working directory is the test's startup folder, so the relative "pdftoflash.exe"
        // given to mono resolves there.
        ProcessStartInfo info = new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = Application.StartupPath };
        info.EnvironmentVariables["DISPLAY"] = display;
        info.EnvironmentVariables["HOME"] = home;
        info.EnvironmentVariables["TMPDIR"] = Path.Combine(home, "tmp") + "/";
        Process process = Process.Start(info);
        started.Add(process);
        return process;
    }

    private Process Start()
    {
        // tmp must exist before launch because TMPDIR points at it. The work folder checked by the
        // tests lies beneath it.
        Directory.CreateDirectory(Path.Combine(home, "tmp"));
        return Launch("mono", "pdftoflash.exe");
    }

    private string Xdo(string args)
    {
        return Run("xdotool", args);
    }

    /// <summary>Output of an X tool.</summary>
    private string Run(string tool, string args)
    {
        ProcessStartInfo info = new ProcessStartInfo(tool, args) { UseShellExecute = false, RedirectStandardOutput = true };
        info.EnvironmentVariables["DISPLAY"] = display;
        using (Process process = Process.Start(info))
        {
            // Output is read to the end before WaitForExit, so a full output pipe cannot leave the
            // tool blocked.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output.Trim();
        }
    }

    /// <summary>The visible window with this title, framed by a window manager or not.</summary>
    private string Window(string title)
    {
        string id = Window(title, 30000);
        Assert.NotEqual("", id);
        return id;
    }

    private string Window(string title, int timeout)
    {
        string id = "";
        Stopwatch watch = Stopwatch.StartNew();
        while (id == "" && watch.ElapsedMilliseconds < timeout)
        {
            System.Threading.Thread.Sleep(200);
            // ^ and $ anchor the pattern so only an exact title matches. Depth 2 reaches a window
            // at top level or one level down inside a window-manager frame. Only the first id
            // found is kept.
            id = Xdo("search --onlyvisible --maxdepth 2 --name \"^" + title + "$\"").Split('\n').First();
        }
        if (id != "") System.Threading.Thread.Sleep(500);
        return id;
    }

    /// <summary>Clicks until the window with this title opens, as a user clicks again when nothing happens.</summary>
    private string ClickFor(string title, string window, int x, int y, int designWidth)
    {
        string id = "";
        // Allows up to five clicks, each followed by a five-second wait, so roughly 25 seconds at
        // most before the assertion fails.
        for (int i = 0; i < 5 && id == ""; i++)
        {
            Click(window, x, y, designWidth);
            id = Window(title, 5000);
        }
        Assert.NotEqual("", id);
        return id;
    }

    /// <summary>Clicks a point given in the window's designed size; the window scales with its font.</summary>
    private void Click(string window, int x, int y, int designWidth)
    {
        // The text after "Geometry: " begins WIDTHxHEIGHT, and only the width is used. For
        // example, a window now 890 wide with a design width of 445 gives scale 2.0, so the design
        // point (68, 401) is clicked at (136, 802).
        string geometry = Xdo("getwindowgeometry " + window).Split(new[] { "Geometry: " }, StringSplitOptions.None)[1];
        double scale = int.Parse(geometry.Split('x')[0]) / (double)designWidth;
        Xdo("mousemove --window " + window + " " + (int)(x * scale) + " " + (int)(y * scale) + " click 1");
    }

    /// <summary>Trial in the Registration window; the main window it opens.</summary>
    private string Trial()
    {
        // Clicks (68, 401) in the 445-wide Registration design until a window with the main
        // window's title appears.
        return ClickFor("Evretix PDF to Flash Converter", Window("Registration"), 68, 401, 445);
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
        // The second copy shows a Warning window. The click at (304, 143) in its 360-wide design
        // must make that copy exit within 20 seconds while the first copy keeps running.
        Click(Window("Warning"), 304, 143, 360);
        Assert.True(second.WaitForExit(20000));
        Assert.False(first.HasExited);
    }

    [Fact]
    public void ExitAsksFirstThenRemovesTheWorkFolderAndEnds()
    {
        Process program = Start();
        string main = Trial();
        string menu = null;
        for (int i = 0; i < 5 && menu == null; i++)
        {
            Click(main, 398, 22, 600);
            Stopwatch watch = Stopwatch.StartNew();
            while (menu == null && watch.ElapsedMilliseconds < 5000)
            {
                System.Threading.Thread.Sleep(200);
                // The popup menu is taken as an untitled top-level window whose width starts with
                // the digit 1 and whose size does not contain "x1024". That excludes anything as
                // tall as the 1280x1024 screen.
                menu = Xdo("search --onlyvisible --maxdepth 1 --name \"^$\"").Split('\n')
                    .FirstOrDefault(w => Xdo("getwindowgeometry " + w).Contains("Geometry: 1") && !Xdo("getwindowgeometry " + w).Contains("x1024"));
            }
        }
        Assert.NotNull(menu);
        string size = Xdo("getwindowgeometry " + menu).Split(new[] { "Geometry: " }, StringSplitOptions.None)[1];
        // Clicks 30 pixels in and 14 above the menu's bottom edge. For a menu 120 high, that is y
        // = 106.
        Xdo("mousemove --window " + menu + " 30 " + (int.Parse(size.Split('x')[1]) - 14) + " click 1");
        // In the 360-wide Information box, (214, 143) is the answer that lets the program end. The
        // close test shows that (304, 143) keeps it running.
        Click(Window("Information"), 214, 143, 360);
        Assert.True(program.WaitForExit(20000));
        Assert.False(Directory.Exists(work));
    }

    [Fact]
    public void MinimiseButtonMinimises()
    {
        // A window manager is started first because the iconic state is read from the WM_STATE
        // property with xprop.
        Launch("twm", "");
        System.Threading.Thread.Sleep(1000);
        Start();
        string main = Trial();
        Func<string> state = () => Run("xprop", "-id " + main + " WM_STATE");
        System.Threading.Thread.Sleep(1000);
        Click(main, 491, 20, 600);
        // Polls WM_STATE for up to ten seconds until it reports Iconic.
        Stopwatch watch = Stopwatch.StartNew();
        while (!state().Contains("window state: Iconic") && watch.ElapsedMilliseconds < 10000) System.Threading.Thread.Sleep(200);
        Assert.Contains("window state: Iconic", state());
    }

    [Fact]
    public void CloseAsksFirstThenRemovesTheWorkFolderAndEnds()
    {
        Process program = Start();
        string main = Trial();
        // The first close is answered at (304, 143) and must leave the program running. A second
        // close, answered at (214, 143), must end the program and remove the work folder.
        Click(ClickFor("Information", main, 549, 22, 600), 304, 143, 360);
        System.Threading.Thread.Sleep(1000);
        Assert.False(program.HasExited);
        Click(ClickFor("Information", main, 549, 22, 600), 214, 143, 360);
        Assert.True(program.WaitForExit(20000));
        Assert.False(Directory.Exists(work));
    }
}
