using System.IO;
using FenviVan;
using Fine;
using Xunit;

public class StartTests
{
    /// <summary>The second start: the remembered company is selected without the dialog, admin logs in, the menu loads.</summary>
    [Fact]
    public void StartSelectsTheRememberedCompanyLogsInAndLoadsTheMenu()
    {
        FineDatabase.Create("Fine_start_path");
        Assert.Equal(0, MdoTable.GetSelRecordCount("select count(*) from Account"));
        UserSetting.SubFolder = "StartTests";
        UserSetting.Clear();
        UserSetting.CompanyName = "テスト商事";
        UserSetting.AuthenticationMode = 1;
        UserSetting.UserID = FineDatabase.User;
        UserSetting.Password = FineDatabase.Password;
        UserSetting.NoSelectCompany = true;
        UserSetting.Modified = true;
        Assert.True(UserSetting.Save());
        CompanySetting.ServerName = FineDatabase.Server;
        CompanySetting.DatabaseName = "Fine_start_path";
        CompanySetting.Modified = true;
        Directory.CreateDirectory(UserSetting.ApplicationFolder);
        Assert.True(CompanySetting.Save(MyApplication.GetCompanyFileFullName()));
        MdoConnection.InitialCatalog = "master";
        MyApplication.SystemRec.syamei = "";

        Assert.True(MyApplication.SelectCompany());
        Assert.Equal("テスト商事", MyApplication.SystemRec.syamei);
        Assert.True(MyApplication.UserLogin());
        Assert.True(MyApplication.LoginAccountIsAdmin);

        Assert.True(MyApplication.LoadUserMenu());
        MyApplication.UserMenu.CreateMenu();
        foreach (string group in new[] { "売上管理", "仕入管理", "受注管理", "売掛金管理", "買掛金管理", "商品管理", "出荷管理", "マスタ保守" })
        {
            Assert.NotNull(MyApplication.UserMenu.CreateContextMenu(group));
        }
        Assert.NotNull(MyApplication.UserMenu.SearchMenuItem("0 001 5", false));
        // the background shipped beside Fine.exe, while the settings folder has none of its own
        Assert.True(File.Exists(MyApplication.GetApplicationFileFullName("Background.jpg")));
    }

    /// <summary>Once an account is registered, the login checks its user ID and password.</summary>
    [Fact]
    public void LoginRefusesAWrongPasswordOnceAnAccountExists()
    {
        FineDatabase.Create("Fine_start_login");
        new AccountMst().InsertRecord(new ACCOUNTREC { actcod = 1, actnam = "山田", role = 1, userid = "yamada", paswrd = MyApplication.GetMD5Hash("secret1") });
        using (LoginDialog dialog = new LoginDialog())
        {
            Assert.Null(Login(dialog, "yamada", "wrong"));
            Assert.Null(Login(dialog, "", "secret1"));
            Assert.Equal(1, Login(dialog, "yamada", "secret1").actcod);
        }
    }

    /// <summary>What the OK button checks (LoginDialog.GetLoginAccount) with the ID and password typed in.</summary>
    static ACCOUNTREC Login(LoginDialog dialog, string userid, string password)
    {
        dialog.Controls.Find("useridTextBox", true)[0].Text = userid;
        dialog.Controls.Find("paswrdTextBox", true)[0].Text = password;
        return (ACCOUNTREC)typeof(LoginDialog).GetMethod("GetLoginAccount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dialog, null);
    }
}
