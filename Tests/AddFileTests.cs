using System.IO;
using System.Windows.Forms;
using Evretix.Client.pdftoflash;
using Xunit;

public class AddFileTests
{
    public AddFileTests()
    {
        App.Reset();
    }

    [Fact]
    public void ReadablePdfBecomesARowWithItsPageCount()
    {
        string pdf = Pdf.Make(3);
        MainForm main = App.Main();
        App.AddFile(main, pdf);
        DataGridView grid = App.Grid(main);
        Assert.Equal(1, grid.Rows.Count);
        DataGridViewRow row = grid.Rows[0];
        Assert.Equal(Path.GetFileNameWithoutExtension(pdf), row.Cells["XFileName"].Value);
        Assert.Equal(3, row.Cells["CTotalPages"].Value);
        Assert.Equal("All", row.Cells["CSelectPages"].Value);
        Assert.Equal(ParamLists.GetSize(new FileInfo(pdf).Length), row.Cells["CSize"].Value);
        main.Dispose();
    }
}
