using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Evretix.Client.pdftoflash;
using PublicUntility;
using Xunit;

public class BookTests
{
    private readonly MainForm main;

    public BookTests()
    {
        App.Reset();
        main = App.Main();
    }

    private FrmCustomize Customize(string pdf)
    {
        DataGridView grid = App.Grid(main);
        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["CFileName"].Value == pdf).Cells[3];
        Ui.Click(Ui.Get<Control>(main, "Customize_Btn"));
        FrmCustomize customize = Application.OpenForms.OfType<FrmCustomize>().Last();
        Assert.False(main.Visible);
        return customize;
    }

    /// <summary>Convert, with Trial chosen in the Registration window and the result confirmed.</summary>
    private void Convert()
    {
        Ui.Answer(Ui.On<Regist>(r => Ui.Click(Ui.Get<Control>(r, "Trial_IB"))), Ui.Msg("Confirm"));
        Ui.Click(Ui.Get<Control>(main, "Turn_Btn"));
    }

    /// <summary>The swf of the customised PDF's book in the output folder.</summary>
    private static string Book(string pdf)
    {
        string bookFile = ParamLists.dicPDFGroup[pdf].OutFilePath;
        return Path.Combine(ParamLists.ConvertPath, Path.GetFileName(Path.GetDirectoryName(bookFile)), Path.GetFileName(bookFile));
    }

    private static int SwfFrames(string swf)
    {
        byte[] data = File.ReadAllBytes(swf);
        Assert.Equal("FWS", System.Text.Encoding.ASCII.GetString(data, 0, 3));
        Assert.Equal(data.Length, BitConverter.ToInt32(data, 4));
        return BitConverter.ToUInt16(data, 8 + 9 + 2);
    }

    [Fact]
    public void CustomizedPageFlipBookCarriesTheChangedSettings()
    {
        string pdf = Pdf.Make(2);
        App.AddFile(main, pdf);
        FrmCustomize customize = Customize(pdf);
        PageFlipViewerProperty property = (PageFlipViewerProperty)Ui.Get<PropertyGrid>(customize, "Property_Grid").SelectedObject;
        property.PublicationName = "My Book";
        property.HiddenPlayButton = true;
        Ui.Click(Ui.Get<Control>(customize, "Ok_Btn"));
        Assert.True(main.Visible);

        Convert();
        ParamLists.PDFGroup group = ParamLists.dicPDFGroup[pdf];
        Assert.True(group.isPageFilp);
        PdfView.FPMUIPageFlipOption option = (PdfView.FPMUIPageFlipOption)Marshal.PtrToStructure(group.GroupOption.pageFlipOption, typeof(PdfView.FPMUIPageFlipOption));
        Assert.Equal("My Book", option.publicationName);
        Assert.Equal(1, option.isHiddenPlayButton);
        Assert.Equal(2, SwfFrames(Book(pdf)));
        main.Dispose();
    }

    [Fact]
    public void SlideViewerForAllChosenPdfsAndCancelLeavesNothing()
    {
        string first = Pdf.Make(1);
        string second = Pdf.Make(3);
        App.AddFile(main, first);
        App.AddFile(main, second);
        FrmCustomize cancelled = Customize(first);
        Ui.Click(Ui.Get<Control>(cancelled, "Cancel_Btn"));
        Assert.True(main.Visible);
        Assert.Empty(ParamLists.dicPDFGroup);

        FrmCustomize customize = Customize(first);
        Ui.Get<RadioButton>(customize, "Slide_Rdo").Checked = true;
        Ui.Get<CheckBox>(customize, "ApplyAll_Chk").Checked = true;
        SlideViewerProperty property = (SlideViewerProperty)Ui.Get<PropertyGrid>(customize, "Property_Grid").SelectedObject;
        property.Width = 320;
        Ui.Click(Ui.Get<Control>(customize, "Ok_Btn"));
        Assert.True(ParamLists.dicPDFSetting[first].isDefault);

        Convert();
        foreach (string pdf in new[] { first, second })
        {
            ParamLists.PDFGroup group = ParamLists.dicPDFGroup[pdf];
            Assert.False(group.isPageFilp);
            Assert.Equal(PdfView.NativeConstants.VIEWER_TYPE_SLIDE, group.GroupOption.viewerType);
            PdfView.FPMUIViewerOption option = (PdfView.FPMUIViewerOption)Marshal.PtrToStructure(group.GroupOption.slideOption, typeof(PdfView.FPMUIViewerOption));
            Assert.Equal(320, option.width);
        }
        Assert.Equal(1, SwfFrames(Book(first)));
        Assert.Equal(3, SwfFrames(Book(second)));
        main.Dispose();
    }

    [Fact]
    public void ConvertMakesABookForEachPdfAndReportsTheFailed()
    {
        string plain = Pdf.Make(5, "plain book");
        string locked = Pdf.Encrypted(4, "secret");
        string gone = Pdf.Make(1);
        App.AddFile(main, plain);
        App.AddFile(main, locked, Ui.On<PassWorldFrm>(f =>
        {
            Ui.Get<TextBox>(f, "PassWorld_Edt").Text = "secret";
            Ui.Click(Ui.Get<Control>(f, "Ok_Btn"));
        }));
        App.AddFile(main, gone);
        File.Delete(gone);
        DataGridView grid = App.Grid(main);
        grid.CurrentCell = grid.Rows[0].Cells[7];
        grid.Rows[0].Cells[7].Value = "2-3";

        Convert();
        Assert.Contains("2 book(s) made", Ui.LastMessage);
        Assert.Contains(Path.GetFileName(gone) + ": the PDF file can't be opened", Ui.LastMessage);
        string[] books = Directory.GetDirectories(ParamLists.ConvertPath);
        Assert.Equal(2, books.Length);
        foreach (string pdf in new[] { plain, locked })
        {
            string name = Path.GetFileNameWithoutExtension(pdf).Replace(" ", "");
            string book = books.Single(b => Path.GetFileName(b).StartsWith(Path.GetFileNameWithoutExtension(pdf) + "_"));
            Assert.Contains("swfobject.embedSWF(\"" + name + ".swf\"", File.ReadAllText(Path.Combine(book, name + ".html")));
            Assert.True(File.Exists(Path.Combine(book, "swfobject.js")));
            Assert.True(Directory.Exists(Path.Combine(book, "asset", "skin")));
            Assert.Equal(pdf == plain ? 2 : 4, SwfFrames(Path.Combine(book, name + ".swf")));
        }
        main.Dispose();
    }
}
