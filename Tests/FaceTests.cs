using System.Windows.Forms;
using DRM.FaceManager;
using Evretix.Client.pdftoflash;
using Xunit;

public class FaceTests
{
    [Fact]
    public void WindowsShowTheLanguageCaptionsOnTheirButtons()
    {
        App.Reset();
        MainForm main = new MainForm();
        Assert.Equal("Convert", Ui.Get<Control>(main, "Turn_Btn").Text);
        PassWorldFrm password = new PassWorldFrm("book");
        Assert.Equal("OK", Ui.Get<Control>(password, "Ok_Btn").Text);
        Regist regist = new Regist();
        Assert.Equal("Close", Ui.Get<Control>(regist, "Close_IB").Text);
        main.Dispose();
        password.Dispose();
        regist.Dispose();
    }
}
