using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DRM.FaceManager;
using Evretix.Client.pdftoflash;
using PublicUntility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's windows as a user would: answers, in turn, the windows that open while
/// the code under test waits in them.
/// </summary>
static class Ui
{
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    public static readonly List<string> Messages = new List<string>();

    /// <summary>
    /// Each step looks at the newest window and gives what to do with it, or null to wait; what
    /// it gives runs after the timer's tick, so a window it opens doesn't hold the timer.
    /// </summary>
    public static void Answer(params Func<Form, Action>[] steps)
    {
        Queue<Func<Form, Action>> queue = new Queue<Func<Form, Action>>(steps);
        Timer timer = new Timer { Interval = 100 };
        Stopwatch watch = Stopwatch.StartNew();
        timer.Tick += (s, e) =>
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (watch.ElapsedMilliseconds > 30000 && top != null && top.Modal)
            {
                // A window no step expected: close it so the test fails instead of waiting.
                Messages.Add("unexpected window: " + top.Name + " " + top.Text);
                top.DialogResult = DialogResult.Abort;
                return;
            }
            Action act = queue.Count > 0 && top != null ? queue.Peek()(top) : null;
            if (act != null)
            {
                queue.Dequeue();
                top.BeginInvoke(act);
            }
            if (queue.Count == 0) timer.Stop();
        };
        timer.Start();
    }

    /// <summary>Answers a message box with the named button and keeps its text.</summary>
    public static Func<Form, Action> Msg(string button)
    {
        return f => f.Name != "MsgBox" ? null : (Action)(() =>
        {
            Messages.Add(f.Controls["Message_Lab"].Text);
            Click(f.Controls[button + "_Btn"]);
        });
    }

    public static Func<Form, Action> On<T>(Action<T> act) where T : Form
    {
        return f => f is T ? () => act((T)f) : (Action)null;
    }

    /// <summary>Chooses a file in the open dialog, typed as a user types it.</summary>
    public static Func<Form, Action> ChooseFile(string path)
    {
        return f => !(Dialog(f) is FileDialog) ? null : (Action)(() =>
        {
            f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Click(f.Controls.OfType<Button>().First(b => b.Text == "Open"));
        });
    }

    /// <summary>The common dialog a dialog window belongs to, if any.</summary>
    public static object Dialog(Form form)
    {
        FieldInfo owner = form.GetType().GetField("owner", All);
        return owner == null ? null : owner.GetValue(form);
    }

    public static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", All).Invoke(control, new object[] { EventArgs.Empty });
    }

    public static void Click(ToolStripItem item)
    {
        item.PerformClick();
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, All).GetValue(target);
    }

    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, All).Invoke(target, args);
    }

    /// <summary>Runs the message loop until the condition holds.</summary>
    public static void Pump(Func<bool> until)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!until() && watch.ElapsedMilliseconds < 20000)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        Assert.True(until());
    }

    public static string LastMessage
    {
        get { return Messages.LastOrDefault(); }
    }
}

/// <summary>
/// The program's start-up state for tests run inside the test process, in a folder of its own.
/// </summary>
static class App
{
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "evretix-tests-" + Process.GetCurrentProcess().Id);
    public static readonly string StubLog = Path.Combine(Root, "stub.log");

    static App()
    {
        Directory.CreateDirectory(Root);
        Environment.SetEnvironmentVariable("EVRETIX_STUB_LOG", StubLog);
        Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../../stubs/bin")) + ":" + Environment.GetEnvironmentVariable("PATH"));
        SysSettingInfo.LoadSysSetInfo();
        FaceOption.SetInfo("Default", "lang");
        FaceOption.LoadLanguages(SysSettingInfo.LanguageDirectory);
        FaceOption.LoadSkins(SysSettingInfo.SkinsDirectory);
    }

    /// <summary>Fresh work folders, no PDFs chosen, unregistered.</summary>
    public static void Reset()
    {
        string run = Path.Combine(Root, Guid.NewGuid().ToString("N"));
        ParamLists.MainPath = run + "\\work";
        ParamLists.PageFlipViewPath = ParamLists.MainPath + "\\PageFlipView";
        ParamLists.PageFlipViewImagePath = ParamLists.MainPath + "\\PageFlipView\\asset\\image";
        ParamLists.SlideViewerPath = ParamLists.MainPath + "\\SlideViewer";
        ParamLists.Convert = run + "\\Converter";
        ParamLists.ConvertPath = run + "\\Output\\";
        Directory.CreateDirectory(ParamLists.ConvertPath);
        ParamLists.IsRegist = 1;
        ParamLists.listPDFInfo.Clear();
        ParamLists.dicPDFPWD.Clear();
        ParamLists.dicPDFGroup.Clear();
        ParamLists.dicPDFGroupDefault.Clear();
        ParamLists.dicPDFSetting.Clear();
        File.Delete(StubLog);
    }

    public static string StubLogText
    {
        get { return File.Exists(StubLog) ? File.ReadAllText(StubLog) : ""; }
    }

    /// <summary>The main window as Trial opens it, shown.</summary>
    public static MainForm Main()
    {
        MainForm main = new MainForm();
        main.Show();
        return main;
    }

    /// <summary>Adds a PDF through Add PDF's file dialog, answering the windows that follow.</summary>
    public static void AddFile(MainForm main, string path, params Func<Form, Action>[] then)
    {
        Ui.Answer(new[] { Ui.ChooseFile(path) }.Concat(then).ToArray());
        Ui.Call(main, "AddFile_Btn_Click", null, EventArgs.Empty);
    }

    public static DataGridView Grid(MainForm main)
    {
        return Ui.Get<DataGridView>(main, "dataGridViewC1");
    }
}

/// <summary>
/// Test PDFs: plain ones written here, encrypted ones through qpdf.
/// </summary>
static class Pdf
{
    public static string Make(int pages, string name = null)
    {
        string path = Path.Combine(App.Root, (name ?? Guid.NewGuid().ToString("N")) + ".pdf");
        List<string> objects = new List<string>();
        objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
        string kids = string.Join(" ", Enumerable.Range(0, pages).Select(i => (3 + i) + " 0 R"));
        objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages + " >>");
        for (int i = 0; i < pages; i++) objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 200] >>");
        StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
        List<int> offsets = new List<int>();
        for (int i = 0; i < objects.Count; i++)
        {
            offsets.Add(pdf.Length);
            pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
        }
        int xref = pdf.Length;
        pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
        foreach (int offset in offsets) pdf.Append(offset.ToString("D10") + " 00000 n \n");
        pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
        File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
        return path;
    }

    /// <summary>A PDF that opens only with the user password.</summary>
    public static string Encrypted(int pages, string password)
    {
        string plain = Make(pages);
        string path = plain.Replace(".pdf", "-locked.pdf");
        Process qpdf = Process.Start(new ProcessStartInfo("qpdf", "--encrypt " + password + " owner-" + password + " 256 -- " + plain + " " + path) { UseShellExecute = false });
        qpdf.WaitForExit();
        Assert.Equal(0, qpdf.ExitCode);
        return path;
    }
}
