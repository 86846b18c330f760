/*
 * Clicks main-window menu items by their designer names and checks what each one does. Web pages
 * are looked for in the stub log text. The About and Registration dialogs are read inside
 * callbacks that are passed in before the menu click. Each test gets a fresh main window from the
 * constructor and disposes of it at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Evretix.Client.pdftoflash;
using PublicUntility;
using Xunit;

public class MenuTests
{
    private readonly MainForm main;

    public MenuTests()
    {
        App.Reset();
        main = App.Main();
    }

    private void Menu(string item)
    {
        Ui.Click(Ui.Get<ToolStripMenuItem>(main, item));
    }

    [Fact]
    public void WebPagesOpenInTheBrowser()
    {
        Menu("helpToolStripMenuItem1");
        Menu("supportToolStripMenuItem1");
        Menu("homepageToolStripMenuItem");
        Menu("purchaseToolStripMenuItem");
        string[] pages = { BuyInfo.getBuyNowUrl(true), ReleaseInfo.ProductHelp, ReleaseInfo.SupportURL, ReleaseInfo.ProductPage };
        // Each page is expected as a whole line "open <url>\n". The check uses only Contains, so
        // the four pages may appear in any order.
        Ui.Pump(() => pages.All(page => App.StubLogText.Contains("open " + page + "\n")));
        main.Dispose();
    }

    [Fact]
    public void AboutShowsProductVersionAndCompany()
    {
        string shown = null;
        Ui.Answer(Ui.On<About>(about =>
        {
            // Joins the text of the About window's grandchild controls with "|". The product name,
            // version and company then only need to appear somewhere in that string.
            shown = string.Join("|", about.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Select(c => c.Text));
            Ui.Click(Ui.Get<Control>(about, "Ok_Btn"));
        }));
        Menu("aboutToolStripMenuItem1");
        Assert.Contains(ReleaseInfo.ProductName, shown);
        Assert.Contains(ReleaseInfo.Version, shown);
        Assert.Contains(ReleaseInfo.CompanyName, shown);
        main.Dispose();
    }

    [Fact]
    public void RegisterOpensTheRegistrationWindowOverTheMainWindow()
    {
        Form owner = null;
        Ui.Answer(Ui.On<Regist>(regist =>
        {
            // Owner is captured inside the callback, before Trial_IB is clicked, because the
            // assertions below run only after Menu returns.
            owner = regist.Owner;
            Ui.Click(Ui.Get<Control>(regist, "Trial_IB"));
        }));
        Menu("registToolStripMenuItem");
        Assert.Same(main, owner);
        Assert.True(main.Visible);
        main.Dispose();
    }
}
