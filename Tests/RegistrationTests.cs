/*
 * Exercises the registration window. Each test gets its own registry path under the current user,
 * so stored registration values do not carry over from one test to another. The register handler
 * is invoked by name three times, with the fields filled in one at a time, and the message shown
 * is checked after each call. The close and buy-now tests click the window's own controls and then
 * check the main window or the stub log.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Evretix.Client.pdftoflash;
using PublicUntility;
using Xunit;

public class RegistrationTests
{
    public RegistrationTests()
    {
        App.Reset();
        ParamLists.KeyPath = "Software\\EvretixTests\\" + Guid.NewGuid().ToString("N");
    }

    [Fact]
    public void RegisterAsksForNameAndCodeAndRefusesAnInvalidLicence()
    {
        Regist regist = new Regist();
        TextBox name = Ui.Get<TextBox>(regist, "txtLicensedMail");
        TextBox code = Ui.Get<TextBox>(regist, "txtRegistrationCode");

        Ui.Answer(Ui.Msg("Confirm"));
        Ui.Call(regist, "Register_IB_Click", null, EventArgs.Empty);
        // With both fields empty, the email is checked first. The code message appears only after
        // a name has been entered.
        Assert.Equal("Enter your License Email.", Ui.LastMessage);

        name.Text = "user@example.com";
        Ui.Answer(Ui.Msg("Confirm"));
        Ui.Call(regist, "Register_IB_Click", null, EventArgs.Empty);
        Assert.Equal("Enter your License code.", Ui.LastMessage);

        code.Text = "ABCD-1234";
        Ui.Answer(Ui.Msg("Confirm"));
        Ui.Call(regist, "Register_IB_Click", null, EventArgs.Empty);
        Assert.Equal("Register failure", Ui.LastMessage);
        // After the code is refused, IsRegist holds 1 and no name value was written, so GetRegVal
        // returns the "none" fallback.
        Assert.Equal(1, ParamLists.IsRegist);
        Assert.Equal("none", new RegistryKeys("CURRENT_USER").GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, "none"));
        regist.Dispose();
    }

    [Fact]
    public void CloseButtonOpensTheMainWindowUnregistered()
    {
        Regist regist = new Regist();
        regist.Show();
        Ui.Click(Ui.Get<Control>(regist, "Close_IB"));
        // The main window opened by Close_IB is taken as the last MainForm in the open-forms list.
        MainForm main = Application.OpenForms.OfType<MainForm>().Last();
        Assert.True(main.Visible);
        Assert.False(regist.Visible);
        Assert.Equal(ReleaseInfo.CompanyName + " " + ReleaseInfo.RegistryName + " - Unregistered", Ui.Get<Label>(main, "Title_Label").Text);
        Assert.True(Ui.Get<Control>(main, "Purchase_Btn").Visible);
        Assert.True(Ui.Get<Control>(main, "Regist_Btn").Visible);
        main.Dispose();
        regist.Dispose();
    }

    [Fact]
    public void BuyNowOpensThePurchasePage()
    {
        Regist regist = new Regist();
        Ui.Click(Ui.Get<Control>(regist, "BuyNow_IB"));
        Ui.Pump(() => App.StubLogText.Contains(BuyInfo.getBuyNowUrl(true)));
        regist.Dispose();
    }
}
