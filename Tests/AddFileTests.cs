using System;
using System.Drawing;
using System.IO;
using System.Linq;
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

    [Fact]
    public void RefusesBadNamesFilesAddedTwiceAndFilesThatAreNotPdf()
    {
        string pdf = Pdf.Make(1);
        string quoted = Pdf.Make(1, "it's");
        string text = Path.Combine(App.Root, Guid.NewGuid().ToString("N") + ".pdf");
        File.WriteAllText(text, "not a pdf");
        MainForm main = App.Main();
        App.AddFile(main, pdf);
        App.AddFile(main, pdf, Ui.Msg("Confirm"));
        Assert.Contains("Same pdf file was added.", Ui.LastMessage);
        App.AddFile(main, quoted, Ui.Msg("Confirm"));
        Assert.Contains("Filename invalid", Ui.LastMessage);
        Assert.Contains("it's.pdf", Ui.LastMessage);
        App.AddFile(main, text, Ui.Msg("Confirm"));
        Assert.Contains("Couldn't open the PDF file", Ui.LastMessage);
        // Chosen together, the three refusals make one message; every line of it shows above the button.
        bool fits = false;
        App.AddFile(main, string.Join(" ", new[] { quoted, pdf, text }.Select(f => "\"" + Path.GetFileName(f) + "\"")), f => f.Name != "MsgBox" ? null : (Action)(() =>
        {
            Control label = f.Controls["Message_Lab"];
            fits = label.GetPreferredSize(new Size(label.Width, 0)).Height <= label.Height && f.Controls["Confirm_Btn"].Top >= label.Bottom && f.Controls["Confirm_Btn"].Bottom <= f.ClientSize.Height;
            Ui.Msg("Confirm")(f)();
        }));
        Assert.Contains("it's.pdf\n\nSame pdf file was added.", Ui.LastMessage);
        Assert.True(fits);
        Assert.Equal(1, App.Grid(main).Rows.Count);
        main.Dispose();
    }

    [Fact]
    public void PasswordWindowUnlocksAnEncryptedPdf()
    {
        string pdf = Pdf.Encrypted(4, "secret");
        MainForm main = App.Main();
        Func<string, Func<Form, Action>> type = text => Ui.On<PassWorldFrm>(f =>
        {
            Ui.Get<TextBox>(f, "PassWorld_Edt").Text = text;
            Ui.Click(Ui.Get<Control>(f, "Ok_Btn"));
        });
        App.AddFile(main, pdf, type(""), Ui.Msg("Confirm"), type("wrong"), Ui.Msg("Confirm"), type("secret"));
        Assert.Equal("Enter the PDF password.", Ui.Messages[Ui.Messages.Count - 2]);
        Assert.StartsWith("PDF file password is incorrect", Ui.LastMessage);
        DataGridViewRow row = App.Grid(main).Rows[0];
        Assert.Equal("UnLock", row.Cells["State"].Value);
        Assert.Equal(4, row.Cells["CTotalPages"].Value);
        Assert.Equal("secret", ParamLists.dicPDFPWD[pdf]);
        main.Dispose();
    }
}
