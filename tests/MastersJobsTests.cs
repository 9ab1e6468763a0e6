/*
 * Drives master-maintenance dialogs, the import wizard, login, the label layout editor, the
 * settings dialog and the set-product editor the way their buttons do. Each test then checks what
 * the masters, files or settings hold afterwards. Forms are never shown: the tests call the
 * private Load and Click handlers and fill private controls through reflection with Field and
 * Call. Most tests first build a fresh database under their own name with FineDatabase.Create, so
 * records from one test never reach another.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FenviVan;
using Fine;
using MapleReport;
using Xunit;

// マスタ保守と設定の仕事（取引先、利用者、帳票編集）を、画面のボタンが呼ぶ処理から確かめます。
public class MastersJobsTests
{
    static T Field<T>(object o, string name)
    {
        // GetField on the runtime type finds private fields declared on that class; a wrong name
        // gives null and then a NullReferenceException here.
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static object Call(object o, string name, params object[] args)
    {
        // Exceptions thrown inside the handler come out wrapped in TargetInvocationException.
        // Private methods declared on a base class are not found this way, which is why the bank
        // test looks up RecordEditDialog's methods itself.
        return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    [Fact]
    public void TorisakiDialogSavesANewCustomerThatTheMasterThenHolds()
    {
        FineDatabase.Create("Fine_jobs8_torisaki");
        TorisakiForm form = new TorisakiForm(1, false);
        TorisakiDialog dialog = new TorisakiDialog(1) { TorisakiForm = form, EditMode = 0 };
        // The Load handler is called by hand, with the dialog as sender, because the form is never
        // shown.
        Call(dialog, "TorisakiDialog_Load", dialog, EventArgs.Empty);
        Field<TextBox>(dialog, "tskcodTextBox").Text = "1001";
        Field<TextBox>(dialog, "tsknamTextBox").Text = "青葉商事";
        Field<TextBox>(dialog, "telenoTextBox").Text = "03-1111-2222";
        // The save writes the record and, as the last assertion checks, clears the code box for
        // the next entry.
        Call(dialog, "saveButton_Click", null, EventArgs.Empty);

        TORISAKIREC rec = new TORISAKIREC();
        Assert.True(new TorisakiMst().GetRecord(rec, 1, "1001"));
        Assert.Equal("青葉商事", rec.tsknam);
        Assert.Equal("03-1111-2222", rec.teleno);
        // 保存の後は次の新規入力のために空になる
        Assert.Equal("", Field<TextBox>(dialog, "tskcodTextBox").Text);
    }

    [Fact]
    public void FileImportWizardImportsAHandMadeCsvAndSkipsAnOverlongCode()
    {
        FineDatabase.Create("Fine_jobs8_import");
        string file = Path.Combine(Path.GetTempPath(), "jobs8_torisaki.csv");
        // The file is written in Shift_JIS with a header row, and the third data row has a
        // nine-digit code.
        File.WriteAllText(file, "コード,得意先名,郵便番号\r\n2001,北商店,980-0021\r\n2002,南食品,812-0011\r\n123456789,長すぎる,\r\n",
            Encoding.GetEncoding("Shift_JIS"));
        FileImportWizard wizard = new FileImportWizard(1);
        Field<TextBox>(wizard, "fileNameTextBox").Text = file;
        Field<RadioButton>(wizard, "separatorRadioButton3").Checked = true;
        // The first Next reads the file and lists each header as one item.
        Call(wizard, "nextButton_Click", null, EventArgs.Empty);
        ListView list = Field<ListView>(wizard, "listView");
        Assert.Equal(new[] { "コード", "得意先名", "郵便番号" }, new[] { list.Items[0].Text, list.Items[1].Text, list.Items[2].Text });
        int[] ids = { 2, 5, 9 };
        for (int i = 0; i < ids.Length; i++)
            list.Items[i].Tag = DataSchema.GetColumnById(1, ids[i]);
        Call(wizard, "nextButton_Click", null, EventArgs.Empty);
        // Two more Next clicks go through the remaining steps and run the import.
        Call(wizard, "nextButton_Click", null, EventArgs.Empty);

        Assert.Equal("インポートが完了しました", Field<Label>(wizard, "guidanceLabel").Text);
        TorisakiMst torisakiMst = new TorisakiMst();
        TORISAKIREC rec = new TORISAKIREC();
        Assert.True(torisakiMst.GetRecord(rec, 1, "2001"));
        Assert.Equal("北商店", rec.tsknam);
        // The hyphen in 980-0021 is dropped and the code is kept as a number.
        Assert.Equal(9800021, rec.zipcod);
        Assert.True(torisakiMst.GetRecord(rec, 1, "2002"));
        Assert.Equal("南食品", rec.tsknam);
        // 8 桁を超えるコードの行は取り込まない
        Assert.False(torisakiMst.GetRecord(rec, 1, "123456789"));
    }

    [Fact]
    public void AnAccountAddedInAccoutDialogCanLogIn()
    {
        FineDatabase.Create("Fine_jobs8_account");
        AccountForm form = new AccountForm(false);
        AccoutDialog dialog = new AccoutDialog { AccountForm = form, EditMode = 0 };
        Call(dialog, "AccountDialog_Load", dialog, EventArgs.Empty);
        Field<NumericTextBox>(dialog, "actcodTextBox").Value = 5;
        Field<TextBox>(dialog, "actnamTextBox").Text = "山田";
        Field<ComboBox>(dialog, "roleComboBox").SelectedIndex = 1;
        Field<TextBox>(dialog, "useridTextBox").Text = "yamada";
        Field<TextBox>(dialog, "paswrdTextBox").Text = "secret5";
        // A separate LoginDialog reads the account next, so what gets checked is the stored user
        // id and password, not the edit form.
        Call(dialog, "saveButton_Click", null, EventArgs.Empty);

        LoginDialog login = new LoginDialog();
        Field<TextBox>(login, "useridTextBox").Text = "yamada";
        Field<TextBox>(login, "paswrdTextBox").Text = "secret5";
        ACCOUNTREC account = (ACCOUNTREC)Call(login, "GetLoginAccount");
        Assert.Equal(5, account.actcod);
        Assert.Equal("山田", account.actnam);
        // パスワードが違えば入れない
        Field<TextBox>(login, "paswrdTextBox").Text = "wrong55";
        // GetLoginAccount returns null when the password does not match.
        Assert.Null(Call(login, "GetLoginAccount"));
    }

    [Fact]
    public void SyohinLabelLayoutFormOffersTheLabelVariablesAndSavesTheLayoutIntoItsOwnFolder()
    {
        // A new folder on each run means no layout file exists there until this test saves one.
        UserSetting.ApplicationFolder = Path.Combine(Path.GetTempPath(), "jobs8_layout_" + Guid.NewGuid().ToString("N"));
        SyohinLabelLayoutForm form = new SyohinLabelLayoutForm("値札");
        ReportForm reportForm = Field<ReportForm>(form, "reportForm");
        // エディタは見本の値で描く：テスト設定を選んだ後も変数に値が残っている
        var variablesList = (System.Collections.Generic.List<MapleExpression.Variables>)typeof(ReportForm)
            .GetProperty("VariablesList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reportForm);
        // Parsing the bare variable name returns the sample text held for it, which here is the
        // name itself.
        Assert.Equal("商品名", new MapleExpression.Expression(variablesList).Parse("商品名"));
        // 式の入力ダイアログは帳票の変数を並べる
        ListView variables = Field<ListView>(new ExpressionDialog("文字列式", reportForm), "variableListView");
        Assert.Contains(variables.Items.Cast<ListViewItem>(), item => item.Text == "売価税込単価");

        Call(form, "saveButton_Click", null, EventArgs.Empty);
        string file = MyApplication.GetFormFileFullName("値札", false);
        Assert.True(File.Exists(file));
        // Loading the saved file into a new ReportForm must not throw.
        new ReportForm().Load(file);
    }
    [Fact]
    public void SystemSettingDialogSavesTheCompanyAndTaxRulesThatAreReadBackAfterOk()
    {
        FineDatabase.Create("Fine_jobs8b_setting");
        string file = Path.Combine(Path.GetTempPath(), "jobs8b_setting.ini");
        SystemSettingDialog dialog = new SystemSettingDialog();
        Call(dialog, "SystemSettingDialog_Load", dialog, EventArgs.Empty);
        // 税率は百分率で見せ、区分の見出しは仕入先区分から並ぶ
        Assert.Equal(8m, Field<NumericTextBox>(dialog, "taxRateTextBox2").Value);
        Assert.Equal("仕入先区分１", Field<TextBox>(dialog, "kidnamTextBox1").Text);
        Field<TextBox>(dialog, "syameiTextBox").Text = "Aoba Trading";
        // The rate is entered as a percentage, so the 10 typed here is read back below as 0.10.
        Field<NumericTextBox>(dialog, "taxRateTextBox2").Value = 10;
        // Index 2 is read back below as szehas[1] = 2.
        Field<ComboBox>(dialog, "taxFractionsComboBox2").SelectedIndex = 2;
        Call(dialog, "okButton_Click", null, EventArgs.Empty);
        Assert.Equal(DialogResult.OK, dialog.DialogResult);
        // MainForm が OK の後にする保存
        CompanySetting.Save(file);
        MyApplication.SaveSystemRecord();

        // Defaults and a blank company name are put back first, so the asserts can only pass if
        // both values come back from the saved file and record.
        CompanySetting.SetDefault();
        MyApplication.SystemRec.syamei = "";
        CompanySetting.Load(file);
        MyApplication.LoadSystemRecord();
        Assert.Equal("Aoba Trading", MyApplication.SystemRec.syamei);
        Assert.Equal(0.10m, CompanySetting.szerit[1]);
        // 得意先（添字 1）の端数処理が四捨五入、仕入先は既定のまま
        Assert.Equal(2, CompanySetting.szehas[1]);
        Assert.Equal(0, CompanySetting.szehas[0]);
    }
    static void EnterCell(CombineEdit edit, int row, int field, object value)
    {
        // Calls the grid's change handler directly, as if the user had typed the value into that
        // row and field; in this test field 0 takes the product code and field 5 the quantity.
        Call(edit, "meisaiGrid_CellValueChanged", null, new HyperGridEventArgs(3, row, field, Keys.None, value));
    }

    [Fact]
    public void CombineEditDialogSavesTheSetPerOneSetIntoTheMasterThatItReadsBack()
    {
        FineDatabase.Create("Fine_jobs8b_combine");
        foreach (string code in new[] { "SET1", "P1", "P2" })
            Assert.True(new SyohinMst().InsertRecord(new SYOHINREC { shncod = code, shnnam = code }));
        // 伝票で 3 セット分の内訳を入力し、組合せ商品マスタにも登録する
        CombineEdit edit = new CombineEditDialog(false).CombineEdit;
        edit.SetData("SET1", new System.Collections.Generic.List<HANBAIREC>());
        EnterCell(edit, 0, 0, "P1");
        EnterCell(edit, 0, 5, 6m);
        // A new row has to be added before the second row's cells can be set.
        Call(edit, "meisaiGrid_NewRowNeeded", null, null);
        EnterCell(edit, 1, 0, "P2");
        EnterCell(edit, 1, 5, 3m);
        Field<CheckBox>(edit, "saveMasterCheckBox").Checked = true;
        var lines = new System.Collections.Generic.List<HANBAIREC>();
        // Saving 3 sets of SET1 keeps the entered totals (6 and 3) on the slip lines, while with
        // saveMasterCheckBox on, the master gets the amounts for one set.
        edit.SaveData("SET1", 3, lines);

        Assert.Equal(new[] { "P1:6", "P2:3" }, lines.Select(l => l.shncod + ":" + l.suryo.ToString("0")));
        CombineEdit reopened = new CombineEdit(0, false);
        reopened.SetData("SET1");
        var stored = Field<System.Collections.Generic.List<CombineEdit.EDITREC>>(reopened, "editRecList");
        // 6 ÷ 3 = 2 and 3 ÷ 3 = 1, so the master holds the contents of a single set.
        Assert.Equal(new[] { "P1:2", "P2:1" }, stored.Select(l => l.shncod + ":" + l.suryo.ToString("0")));
    }

    [Fact]
    public void BankDialogSavesABankAndRefusesItsCodeAgain()
    {
        FineDatabase.Create("Fine_jobs8b_bank");
        BankDialog dialog = new BankDialog { BankForm = new BankForm(false), EditMode = EDITMODE.NEW };
        // The handlers are declared on RecordEditDialog, not on BankDialog, so they are looked up
        // on that type.
        Action<string> click = name => typeof(RecordEditDialog).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
        click("RecordEditDialog_Load");
        Field<NumericTextBox>(dialog, "bnkcodTextBox").Value = 1;
        Field<MultiByteTextBox>(dialog, "bnknamTextBox").Text = "Aoba Bank";
        click("saveButton_Click");
        BANKREC rec = new BANKREC();
        Assert.True(new BankMst().GetRecord(rec, 1));
        Assert.Equal("Aoba Bank", rec.bnknam);

        // 同じコードで閉じようとすると断られ、ダイアログは開いたまま
        Field<NumericTextBox>(dialog, "bnkcodTextBox").Value = 1;
        Field<MultiByteTextBox>(dialog, "bnknamTextBox").Text = "Dup Bank";
        using (var answerer = new CustomerProgramsTests.Answerer())
        {
            click("closeButton_Click");
            // Exactly one message is expected: the duplicate-code warning.
            Assert.Equal(new[] { "この銀行コードは既に登録されています" }, answerer.Messages);
        }
        // DialogResult stays None, so the dialog does not close.
        Assert.Equal(DialogResult.None, dialog.DialogResult);
    }

    [Fact]
    public void TokusyoDialogSavesASupplierPriceAndRefusesTheSameProductAgain()
    {
        FineDatabase.Create("Fine_jobs8_tokusyo");
        Assert.True(new SyohinMst().InsertRecord(new SYOHINREC { shncod = "P001", shnnam = "Widget" }));
        // 仕入先 2001 の商品情報タブから新規仕入先商品を登録する
        TokusyoList list = new TokusyoList { TorisakiKubun = 0, TorisakiCode = "2001", TorisakiOption = new TorisakiOption() };
        // The dialog gets supplier kubun 0 and code 2001 both through its constructor and through
        // the list it belongs to.
        TokusyoDialog dialog = new TokusyoDialog(0, "2001", 0, 0, new TorisakiOption()) { TokusyoList = list, EditMode = EDITMODE.NEW };
        Call(dialog, "TokusyoDialog_Load", null, EventArgs.Empty);
        Field<MultiByteTextBox>(dialog, "shncodTextBox").Text = "P001";
        Field<MultiByteTextBox>(dialog, "ashcodTextBox").Text = "AB-77";
        Field<NumericTextBox>(dialog, "tankaTextBox").Value = 750;
        Call(dialog, "saveButton_Click", null, EventArgs.Empty);
        TOKUSYOREC rec = new TOKUSYOREC();
        Assert.True(new TokusyoMst().GetRecord(rec, 0, "2001", "P001"));
        Assert.Equal("AB-77", rec.ashcod);
        Assert.Equal(750m, rec.tanka);

        // 同じ商品をもう一度登録しようとすると断られ、単価は元のまま
        Field<MultiByteTextBox>(dialog, "shncodTextBox").Text = "P001";
        Field<NumericTextBox>(dialog, "tankaTextBox").Value = 700;
        using (var answerer = new CustomerProgramsTests.Answerer())
        {
            // Saving the same product a second time must bring up exactly one duplicate warning.
            Call(dialog, "saveButton_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "この商品コードは既に登録されています" }, answerer.Messages);
        }
        Assert.True(new TokusyoMst().GetRecord(rec, 0, "2001", "P001"));
        // The stored price stays 750, not the 700 that was just typed.
        Assert.Equal(750m, rec.tanka);
    }
}
