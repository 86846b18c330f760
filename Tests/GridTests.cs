using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Evretix.Client.pdftoflash;
using Xunit;

public class GridTests
{
    private readonly MainForm main;
    private readonly DataGridView grid;

    public GridTests()
    {
        App.Reset();
        main = App.Main();
        grid = App.Grid(main);
    }

    private string Pages(int row, string typed)
    {
        grid.CurrentCell = grid.Rows[row].Cells[7];
        Ui.Call(main, "dataGridViewC1_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(7, row));
        grid.Rows[row].Cells[7].Value = typed;
        return (string)grid.Rows[row].Cells[7].Value;
    }

    [Fact]
    public void TypedPagesAreNormalised()
    {
        App.AddFile(main, Pdf.Make(5));
        Assert.Equal("1-3", Pages(0, "3,1-2"));
        Assert.Equal("2-4", Pages(0, "4-2,3"));
        Assert.Equal("1,3-5", Pages(0, "3-9,1"));
        Assert.Equal("All", Pages(0, "5,1-4"));
        Assert.Equal("All", Pages(0, "all"));
        Assert.Equal("2", Pages(0, "2,-3,7"));
        Assert.Equal("2", Pages(0, "x"));
        main.Dispose();
    }

    [Fact]
    public void PagesMenuChoosesAllOrStartsATypedRange()
    {
        App.AddFile(main, Pdf.Make(3));
        grid.CurrentCell = grid.Rows[0].Cells[7];
        Ui.Click(Ui.Get<ToolStripMenuItem>(main, "tsmiOther"));
        Assert.Equal("1", grid.Rows[0].Cells[7].Value);
        Ui.Click(Ui.Get<ToolStripMenuItem>(main, "tsmiAll"));
        Assert.Equal("All", grid.Rows[0].Cells[7].Value);
        main.Dispose();
    }

    [Fact]
    public void RowMenuOpensRemovesAndClearsRows()
    {
        string first = Pdf.Make(1);
        string second = Pdf.Make(2);
        App.AddFile(main, first);
        App.AddFile(main, second);
        grid.CurrentCell = grid.Rows[0].Cells[3];
        // A viewer stays open until it is closed; this one closes itself after five seconds.
        string viewer = Directory.CreateDirectory(Path.Combine(App.Root, "viewer")).FullName;
        File.WriteAllText(Path.Combine(viewer, "explorer.exe"), "#!/bin/sh\necho \"open $*\" >> \"$EVRETIX_STUB_LOG\"\nsleep 5\ntouch \"$0.closed\"\n");
        Process.Start("chmod", "+x " + viewer + "/explorer.exe").WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", viewer + ":" + path);
        Ui.Click(Ui.Get<ToolStripMenuItem>(main, "openToolStripMenuItem"));
        Environment.SetEnvironmentVariable("PATH", path);
        Assert.False(File.Exists(viewer + "/explorer.exe.closed"));
        Ui.Pump(() => App.StubLogText.Contains("open " + first));
        Ui.Click(Ui.Get<ToolStripMenuItem>(main, "deleteToolStripMenuItem"));
        Assert.Equal(second, grid.Rows.Cast<DataGridViewRow>().Single().Cells["CFileName"].Value);
        Ui.Click(Ui.Get<ToolStripMenuItem>(main, "clearAllToolStripMenuItem"));
        Assert.Equal(0, grid.Rows.Count);
        main.Dispose();
    }

    [Fact]
    public void SizeHeaderSortsBySizeBothWays()
    {
        string big = Pdf.Make(40);
        string small = Pdf.Make(1);
        App.AddFile(main, big);
        App.AddFile(main, small);
        Func<string> order = () => string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CFileName"].Value));
        Ui.Call(main, "dataGridViewC1_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(5, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        Assert.Equal(small + "," + big, order());
        Ui.Call(main, "dataGridViewC1_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(5, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        Assert.Equal(big + "," + small, order());
        main.Dispose();
    }

    [Fact]
    public void OutputFolderIsChosenAndOpened()
    {
        string folder = Directory.CreateDirectory(Path.Combine(App.Root, Guid.NewGuid().ToString("N"))).FullName;
        Ui.Answer(f =>
        {
            FolderBrowserDialog dialog = Ui.Dialog(f) as FolderBrowserDialog;
            if (dialog == null) return null;
            return () =>
            {
                dialog.SelectedPath = folder;
                f.DialogResult = DialogResult.OK;
            };
        });
        Ui.Click(Ui.Get<Control>(main, "OpenDir_Btn"));
        Assert.Equal(folder + "\\", ParamLists.ConvertPath);
        Ui.Click(Ui.Get<Control>(main, "OpenOutPath_Btn"));
        Ui.Pump(() => App.StubLogText.Contains("open " + folder + "/"));
        main.Dispose();
    }
}
