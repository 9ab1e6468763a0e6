/*
 * Runs the maintenance jobs end to end, each test against a fresh database from
 * FineDatabase.Create. The Customer and Slip helpers seed the data, and Call and Field reach the
 * dialogs' private handlers and controls by reflection. Static settings in UserSetting,
 * CompanySetting and MyApplication.SystemRec are written before a job runs and are read back or
 * reset afterwards, so the order of steps inside a test matters. Input files are written by hand:
 * Shift_JIS text for the order imports and fixed-length binary records for the version-5 save
 * files. CustomerProgramsTests.Answerer stays open around each job so its prompts are answered and
 * its messages can be checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FenviVan;
using Fine;
using Xunit;

// 保守の業務（分散処理 0 181〜0 184、退避/復元 0 191/0 192、残高更新 0 193、整理 0 194、決済期間 0 197、
// 変更禁止 0 199、取込 0 221〜0 224、バージョン５の取込）を、プログラムのクラスで通します。
// ダイアログとメッセージには CustomerProgramsTests.Answerer が利用者の代わりに答えます。
public class MaintenanceJobsTests
{
    /// <summary>
    /// Shared by HandFile, Str and the Sysini.sav text, so the importers read the same byte
    /// encoding the tests write.
    /// </summary>
    static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");

    /// <summary>
    /// Returns an empty folder under the temp directory's jobs12 folder; a folder left by an
    /// earlier run is deleted with its contents first, so its files cannot leak into the import or
    /// backup checks.
    /// </summary>
    static string Folder(string name)
    {
        string path = Path.Combine(Path.GetTempPath(), "jobs12", name);
        if (Directory.Exists(path)) Directory.Delete(path, true);
        Directory.CreateDirectory(path);
        return path;
    }

    /// <summary>
    /// Inserts a kind-1 customer named after its code plus 商店, with the carry-forward date from the
    /// current system record and an optional opening balance; Torisaki reads it back with the same
    /// kind 1.
    /// </summary>
    static void Customer(string tskcod, int zandak = 0)
    {
        TORISAKIREC rec = new TORISAKIREC { tskkbn = 1, tskcod = tskcod, tsknam = tskcod + "商店", krdate = MyApplication.SystemRec.krdate, zandak = zandak };
        new TorisakiMst().InsertRecord(rec);
    }

    /// <summary>
    /// Inserts one sales line for product P100 with quantity 1, so unit price and amount are both
    /// kingak; the input date is today and the delivery date equals the slip date.
    /// </summary>
    static void Slip(byte trdkbn, string tskcod, DateTime hizuke, int kingak, int inpnum, byte noukbn = 0)
    {
        HANBAIREC rec = new HANBAIREC { tskkbn = 1, trdkbn = trdkbn, inphzk = DateTime.Today, grpnum = 1, inpnum = inpnum, tskcod = tskcod, hizuke = hizuke, nouhzk = hizuke, shncod = "P100", suryo = 1, tanka = kingak, kingak = kingak, noukbn = noukbn };
        new HanbaiDat().InsertRecord(rec);
    }

    static int Count(string sql) { return MdoTable.GetSelRecordCount(sql); }

    /// <summary>
    /// Fails the test at once if the kind-1 customer is absent, so later property checks never run
    /// on an empty record.
    /// </summary>
    static TORISAKIREC Torisaki(string tskcod)
    {
        TORISAKIREC rec = new TORISAKIREC();
        Assert.True(new TorisakiMst().GetRecord(rec, 1, tskcod));
        return rec;
    }

    /// <summary>
    /// Invokes a non-public instance method by name; a wrong name makes GetMethod return null and
    /// the call throws NullReferenceException.
    /// </summary>
    static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
    }

    /// <summary>
    /// Reads a non-public instance field, used to reach the controls a dialog keeps privately and
    /// set or read them as a user would.
    /// </summary>
    static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    [Fact]
    public void DisperserCarriesMastersAndSalesToAFreshDatabase()
    {
        // Source database: one customer, one product and two slips of 1200 and 300 dated
        // 2024/01/10 and 2024/01/11.
        FineDatabase.Create("Fine_jobs12_dsp_a");
        Customer("1001");
        new SyohinMst().InsertRecord(new SYOHINREC { shncod = "P100", shnnam = "ボールペン" });
        Slip(2, "1001", new DateTime(2024, 1, 10), 1200, 1);
        Slip(2, "1001", new DateTime(2024, 1, 11), 300, 2);
        string folder = Folder("dsp"), mst = Path.Combine(folder, "m.mst"), dat = Path.Combine(folder, "d.dat");
        File.WriteAllText(mst, "");
        File.WriteAllText(dat, "");
        using (var answerer = new CustomerProgramsTests.Answerer())
        {
            // 0 181 /F… と 0 183 /F…：今日入力した売上が出力されます
            Assert.True(new Disperser().SaveMaster(mst));
            Assert.True(new Disperser().SaveData(dat));

            // 0 182 と 0 184 /G5 を新しいデータベースで。同じファイルを二度読んでも行は増えません
            FineDatabase.Create("Fine_jobs12_dsp_b");
            // The loads from here on run against the second, empty database created just above.
            Assert.True(new Disperser().LoadMaster(mst));
            Assert.Equal("1001商店", Torisaki("1001").tsknam);
            Assert.Equal(1, Count("select * from syohin where shncod = 'P100'"));
            Assert.True(new Disperser().LoadData(dat, 5, false));
            Assert.True(new Disperser().LoadData(dat, 5, false));
            Assert.Equal(2, Count("select * from hanbai where grpnum = 5"));
            // The 2024/01/10 slip keeps its date and its 1200 amount through the file.
            Assert.Equal(1, Count("select * from hanbai where grpnum = 5 and kingak = 1200 and hizuke = '2024/01/10'"));
            // グループ番号の指定がなければ 63 番に入ります
            Assert.True(new Disperser().LoadData(dat, 0, false));
            Assert.Equal(2, Count("select * from hanbai where grpnum = 63"));

            // マスタのファイルを販売データとして読むと断られます
            Assert.False(new Disperser().LoadData(mst, 5, false));
            Assert.Contains("分散用データファイルではありません", answerer.Messages);
        }
    }

    [Fact]
    public void BackupDialogSavesTheDatabaseAndRestoreDialogBringsItBack()
    {
        FineDatabase.Create("Fine_jobs12_bak");
        Customer("1001");
        string folder = Folder("bak");
        // The backup reads its paths and login from these static settings; the company file is
        // saved to disk so it can be copied, and the local folder lies inside the test folder so
        // the copies can be checked there.
        UserSetting.ApplicationFolder = folder;
        UserSetting.CompanyName = "保守テスト";
        UserSetting.AuthenticationMode = 1;
        UserSetting.UserID = FineDatabase.User;
        UserSetting.Password = FineDatabase.Password;
        // The server writes the backup into its own folder, so the path comes from
        // SQLSERVER_BACKUP_DIR when set, otherwise from the fixed fallback.
        UserSetting.ServerBackupFolder = Environment.GetEnvironmentVariable("SQLSERVER_BACKUP_DIR") ?? "/tmp/sqlserver-standin/backup";
        UserSetting.LocalBackupFolder = Path.Combine(folder, "local");
        CompanySetting.ServerName = FineDatabase.Server;
        CompanySetting.DatabaseName = "Fine_jobs12_bak";
        CompanySetting.Save(MyApplication.GetCompanyFileFullName());
        // Confirmation password that the restore compares with passwordTextBox; it is saved into
        // this database's system record.
        MyApplication.SystemRec.cfmwrd = "kakunin";
        MyApplication.SaveSystemRecord();

        using (new CustomerProgramsTests.Answerer())
        {
            // 0 191：サーバーで退避したファイルと会社設定がローカルの保存場所にコピーされます
            BackupDialog backup = new BackupDialog();
            // Handlers get a null sender and empty EventArgs, as a click passes them; the checks
            // expect the backup to be complete when the handler returns.
            Call(backup, "backupButton_Click", null, EventArgs.Empty);
            // The backup file is named after the database, and the copied company settings after
            // CompanyName with .ini.
            Assert.True(File.Exists(Path.Combine(folder, "local", "Fine_jobs12_bak.bak")));
            Assert.True(File.Exists(Path.Combine(folder, "local", "保守テスト.ini")));
            Assert.Equal(100, Field<ProgressBar>(backup, "progressBar").Value);

            // Emptying torisaki on the shared open connection gives the restore something to bring
            // back; the count of 0 proves the row is gone.
            new System.Data.SqlClient.SqlCommand("delete from torisaki", MdoConnection.GetOpenedConnection()).ExecuteNonQuery();
            Assert.Equal(0, Count("select * from torisaki"));

            // 0 192：確認パスワードで復元すると、退避したときの得意先が戻ります
            RestoreDialog restore = new RestoreDialog();
            Field<TextBox>(restore, "passwordTextBox").Text = "kakunin";
            Call(restore, "restoreButton_Click", null, EventArgs.Empty);
            Assert.Equal("1001商店", Torisaki("1001").tsknam);
            Assert.Contains("復元が完了しました", Field<Label>(restore, "messageLabel").Text);

            // ローカルの保存場所が作れないときは、メッセージを出して取消で閉じます
            UserSetting.LocalBackupFolder = Path.Combine(folder, "local", "保守テスト.ini", "x");
            BackupDialog failing = new BackupDialog();
            Call(failing, "backupButton_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.Cancel, failing.DialogResult);
        }
    }

    [Fact]
    public void CarryForwardPurgeSettlementPeriodAndModifyLock()
    {
        FineDatabase.Create("Fine_jobs12_upd");
        MyApplication.SystemRec.cfmwrd = "kakunin";
        MyApplication.SaveSystemRecord();
        // Opening balance 1000. Only the 5000 sale and the 2000 receipt count toward 2024/01/31:
        // the 3000 sale has noukbn 2 and the 700 sale falls after the new date.
        Customer("1001", 1000);
        Slip(2, "1001", new DateTime(2024, 1, 10), 5000, 1);
        Slip(3, "1001", new DateTime(2024, 1, 20), 2000, 2);
        Slip(2, "1001", new DateTime(2024, 1, 15), 3000, 3, 2);   // 納品区分 2 は残高に入りません
        Slip(2, "1001", new DateTime(2024, 3, 5), 700, 4);        // 新しい繰越日より後
        using (new CustomerProgramsTests.Answerer())
        {
            // 0 193：繰越残高 1000 + 売上 5000 - 入金 2000
            Call(new UpdateDialog(), "UpdateData", new DateTime(2024, 1, 31));
            Assert.Equal(4000, Torisaki("1001").zandak);
            Assert.Equal(new DateTime(2024, 1, 31), Torisaki("1001").krdate);
            // Reloaded so the check reads what the job stored in the database, not the copy held
            // in memory.
            MyApplication.LoadSystemRecord();
            Assert.Equal(new DateTime(2024, 1, 31), MyApplication.SystemRec.krdate);

            // 0 194：指定日より前の販売データが消え、整理日が記録されます
            Call(new ReductDialog(), "ReductData", new DateTime(2024, 2, 1));
            Assert.Equal(1, Count("select * from hanbai"));
            MyApplication.LoadSystemRecord();
            Assert.Equal(new DateTime(2024, 2, 1), MyApplication.SystemRec.delhzk);

            // 0 197：決済期間は次に開いたときにも出ます
            FormOptionDialog option = new FormOptionDialog(new[] { "決済期間設定", "決済期間", "##0", "日" });
            // A second dialog given only 決済期間設定 still shows the saved 30, and the save stores the
            // array's second entry in CompanySetting.optnam.
            Field<NumericTextBox>(option, "frmoptTextBox").Value = 30;
            Call(option, "saveButton_Click", null, EventArgs.Empty);
            Assert.Equal("決済期間", CompanySetting.optnam);
            Assert.Equal(30m, Field<NumericTextBox>(new FormOptionDialog(new[] { "決済期間設定" }), "frmoptTextBox").Value);

            // 0 199：違うパスワードでは何も変わらず、正しければ指定日以前の伝票が変更できなくなります
            DisableModifyDialog disable = new DisableModifyDialog();
            // Mode index 2 with lock date 2024/03/31; the wrong password leaves dmomod at 0, the
            // right one sets it to 2.
            Field<ComboBox>(disable, "dmomodComboBox").SelectedIndex = 2;
            Field<DateTimePicker>(disable, "hizukeDateTimePicker").Value = new DateTime(2024, 3, 31);
            Field<TextBox>(disable, "passwordTextBox").Text = "wrong";
            Call(disable, "okButton_Click", null, EventArgs.Empty);
            Assert.Equal(0, CompanySetting.dmomod);
            Field<TextBox>(disable, "passwordTextBox").Text = "kakunin";
            Call(disable, "okButton_Click", null, EventArgs.Empty);
            Assert.Equal(2, CompanySetting.dmomod);
            // With the lock on, a slip dated 3/05 cannot be changed while one dated 4/01 can.
            Assert.False(MyApplication.HanbaiModifiable(new HANBAIREC { hizuke = new DateTime(2024, 3, 5) }));
            Assert.True(MyApplication.HanbaiModifiable(new HANBAIREC { hizuke = new DateTime(2024, 4, 1) }));
            // CompanySetting is static, so the lock mode is set back to 0 before later tests in
            // the process.
            CompanySetting.dmomod = 0;
        }
    }

    static string HandFile(string folder, string name, params string[] lines)
    {
        string path = Path.Combine(folder, name);
        File.WriteAllLines(path, lines, Sjis);
        return path;
    }

    [Fact]
    public void OrdersImportLeaseAndAskulFilesAndWidenCustomerCodes()
    {
        FineDatabase.Create("Fine_jobs12_ord");
        string folder = Folder("ord");
        // Fifteen customer columns shared by all three rental lines, starting with code R01 and
        // holding postcode 12345 and an address split over two columns.
        string[] customer = { "R01", "1", "RS-01", "レンタル店", "", "田中", "12345", "東京都", "千代田区", "", "03-1111-2222", "", "31", "1", "2" };
        // A title line, then slip 501 of three lines numbered 0 to 2 on 2024/01/31: five slip
        // columns, the customer columns and seven line columns; the last line carries $消費税$ and
        // 750 with no product code.
        string rental = HandFile(folder, "Data.txt", "レンタル期間 2024/01",
            string.Join("\t", new[] { "501", "0", "20240131", "0", "0" }.Concat(customer).Concat(new[] { "RENT-A", "レンタルA", "2", "台", "3000", "6000", "" })),
            string.Join("\t", new[] { "501", "1", "20240131", "0", "0" }.Concat(customer).Concat(new[] { "RENT-B", "レンタルB", "1", "台", "1500", "1500", "" })),
            string.Join("\t", new[] { "501", "2", "20240131", "0", "0" }.Concat(customer).Concat(new[] { "", "$消費税$", "", "", "", "750", "" })));
        // The Askul importers take no path argument and read theirs from UserSetting.ImportFile;
        // each file has a title line and a column-heading line before the data.
        UserSetting.ImportFile[Condition.ImportKbn.Askul] = HandFile(folder, "askul.txt", "アスクル受注 2024/01",
            "お問い合わせ番号\t得意先コード\t得意先名\t部署名",
            "S100\tA001\tアスクル事務所\t総務\t\t20\t1\t2024/01/20\tB123\t1\tX-1\tコピー用紙\t3\t500\t600\t1500\t0\t10\t0");
        UserSetting.ImportFile[Condition.ImportKbn.AskulN] = HandFile(folder, "nyukin.txt", "アスクル入金 2024/01",
            "入金日\t伝票番号\t得意先コード\t入金科目コード",
            "2024/01/25\t0\tA001\t1\t0\t振込\t1500",
            "2024/01/26\t77\tZ999\t1\t0\t振込\t100");
        using (var answerer = new CustomerProgramsTests.Answerer())
        {
            // 0 221：見出し行の次から 1 伝票 3 行。消費税の行はそれまでの金額の合計を持ちます
            new Orders().ImportRental(rental);
            // R01 is stored as 0R01, and the three lines share group 255, input number 1 and slip
            // number 501.
            Assert.Equal(3, Count("select * from hanbai where tskcod = '0R01' and grpnum = 255 and inpnum = 1 and denpno = 501"));
            // The tax line is stored with meikbn 3, netgak 7500 = 6000 + 1500 from the two product
            // lines, and kingak the 750 tax.
            Assert.Equal(1, Count("select * from hanbai where meikbn = 3 and netgak = 7500 and kingak = 750"));
            TORISAKIREC shop = Torisaki("0R01");
            // Postcode 12345 becomes the number 1234500, and the two address columns are joined
            // into adres1.
            Assert.Equal(1234500, shop.zipcod);
            Assert.Equal("東京都千代田区", shop.adres1);
            Assert.Equal(1, Count("select * from syohin where shncod = 'RENT-B'"));

            // 0 222：英字の伝票番号は 2 桁の数字に、商品コードには a が付き、入力番号は続きから
            new Orders().ImportAskul();
            // B123 is expected as 11123 and X-1 as aX-1, and the input number continues at 2 after
            // the rental slip's 1.
            Assert.Equal(1, Count("select * from hanbai where tskcod = 'A001' and denpno = 11123 and inpnum = 2 and shncod = 'aX-1'"));
            Assert.Equal("アスクル事務所", Torisaki("A001").tsknam);

            // 0 223：登録のない得意先の入金は知らせて飛ばし、伝票番号 0 は次の番号になります
            new Orders().ImportAskulNyukin();
            // The A001 line becomes a trdkbn 3 row of 1500 with slip number 1 in place of 0; Z999
            // leaves no row, only a message.
            Assert.Equal(1, Count("select * from hanbai where trdkbn = 3 and tskcod = 'A001' and denpno = 1 and kingak = 1500"));
            Assert.Equal(0, Count("select * from hanbai where tskcod = 'Z999'"));
            Assert.Contains(answerer.Messages, m => m.Contains("Z999 は得意先登録されていません"));

            // 0 224：8 桁に満たない得意先コードは 2 文字目に 0 が入ります（伝票も）
            new Orders().RentalCodeChange();
            // Traced: 0R01 becomes 00R01, and the Askul sale under A001 moves to A0001.
            Assert.Equal("レンタル店", Torisaki("00R01").tsknam);
            Assert.Equal(1, Count("select * from hanbai where tskcod = 'A0001' and trdkbn = 2"));
        }
    }

    // バージョン５の固定長フィールド：Shift_JIS を NUL で埋めます
    static void Str(BinaryWriter w, string text, int length)
    {
        // The NUL-filled buffer is the field width and the Shift_JIS bytes overwrite its start;
        // text longer than length makes CopyTo throw.
        byte[] bytes = new byte[length];
        Sjis.GetBytes(text).CopyTo(bytes, 0);
        w.Write(bytes);
    }

    /// <summary>
    /// Two-byte day count: 1900/01/01 writes 2 and each later day one more; a ushort tops out at
    /// 65535.
    /// </summary>
    static void Date(BinaryWriter w, DateTime date) { w.Write((ushort)((date - new DateTime(1900, 1, 1)).Days + 2)); }

    /// <summary>
    /// Creates or truncates the save file and hands a writer to the callback; disposing the writer
    /// closes the file before the importer reads it.
    /// </summary>
    static void Sav(string folder, string name, Action<BinaryWriter> write)
    {
        using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(folder, name))))
            write(w);
    }

    /// <summary>
    /// One fixed-length customer record: only kind, code, name, seiform, szecal and balance vary;
    /// postcode and prefecture are fixed, other fields are zero or NUL, and zandak is a four-byte
    /// int.
    /// </summary>
    static void OldTorisaki(BinaryWriter w, byte tskkbn, string tskcod, string tsknam, byte seiform, byte szecal, int zandak)
    {
        w.Write(tskkbn); Str(w, tskcod, 9); Str(w, "", 17); w.Write((short)0); Str(w, tsknam, 41); Str(w, "100-0001", 9);
        Str(w, "東京都", 31); Str(w, "", 31); Str(w, "", 15); Str(w, "", 15);
        w.Write(new byte[4 + 8 + 8 + 4]); w.Write(new byte[8]);
        w.Write(new byte[] { 0, seiform, 0, 0, 0 }); w.Write(new byte[4 + 8]); w.Write(new byte[] { szecal, 0, 0 });
        Str(w, "", 9); Str(w, "", 41); w.Write(zandak); w.Write(0);
    }

    [Fact]
    public void OldVersionImportsTheVersion5SaveFiles()
    {
        FineDatabase.Create("Fine_jobs12_v5");
        string folder = Folder("v5");
        UserSetting.ApplicationFolder = folder;
        UserSetting.CompanyName = "旧版";
        // Text with an INI-style section; the use name given for category 2 is expected in
        // CompanySetting.kidnam[1].
        File.WriteAllText(Path.Combine(folder, "Sysini.sav"), "[用途]\r\n区分の用途２=地区\r\n", Sjis);
        Sav(folder, "System.sav", w =>
        {
            // Company name and postcode, then a 2019/10/01 date followed by 80 and 100, and seven
            // 2024/03/31 dates; the import is expected to yield syamei, krdate 2024/03/31 and a
            // first tax rate of 0.08.
            w.Write(new byte[19]); Str(w, "旧版商事", 41); Str(w, "100-0001", 9); Str(w, "東京都", 31); Str(w, "", 31);
            Str(w, "03-0000-1111", 15); Str(w, "", 15); Str(w, "", 9); w.Write((short)401); w.Write((short)331);
            w.Write(new byte[7]); Date(w, new DateTime(2019, 10, 1)); w.Write((short)80); w.Write((short)100); w.Write(new byte[4]);
            Str(w, "", 17); Str(w, "", 17); w.Write(new byte[2 + 4 + 3]);
            for (int i = 0; i < 7; i++) Date(w, new DateTime(2024, 3, 31));
            w.Write((short)1); w.Write((short)0);
        });
        // One category record: id 2, code 1, name 関東 in a 21-byte field.
        Sav(folder, "Kubun.sav", w => { w.Write((byte)2); w.Write((short)1); Str(w, "関東", 21); });
        Sav(folder, "Torisaki.sav", w =>
        {
            // Customer T001 and supplier S001 (kind 0) go one after the other into the same file.
            OldTorisaki(w, 1, "T001", "旧得意先", 0, 1, 50000);
            OldTorisaki(w, 0, "S001", "旧仕入先", 7, 5, -20000);
        });
        Sav(folder, "Syohin.sav", w =>
        {
            // Product OLD1; the ints 10000, 25000 and 15000 are expected back as irisu 10, utanka1
            // 250 and stanka 150.
            Str(w, "OLD1", 17); Str(w, "", 34); Str(w, "旧ノート", 33); Str(w, "A4", 17); Str(w, "冊", 5);
            w.Write(10000); w.Write(new byte[10]); w.Write(25000); w.Write(new byte[16]); w.Write(15000); w.Write(new byte[20]);
        });
        using (new CustomerProgramsTests.Answerer())
            new OldVersion().Import(folder);

        MyApplication.LoadSystemRecord();
        Assert.Equal("旧版商事", MyApplication.SystemRec.syamei);
        Assert.Equal(new DateTime(2024, 3, 31), MyApplication.SystemRec.krdate);
        Assert.Equal(0.08m, CompanySetting.szerit[0]);
        Assert.Equal("地区", CompanySetting.kidnam[1]);
        Assert.True(File.Exists(MyApplication.GetCompanyFileFullName()));
        // 帳票番号は 1 から、7 以上は 0 に。税計算 5 の取引先は税込単価です
        TORISAKIREC customer = Torisaki("T001"), supplier = new TORISAKIREC();
        Assert.True(new TorisakiMst().GetRecord(supplier, 0, "S001"));
        // T001: seiform 0 → 1, szecal 1 → tnkmod 2, 100-0001 → 1000001, krdate from the system
        // save; S001: seiform 7 → 0, szecal 5 → tnkmod 1, balance −20000 kept.
        Assert.Equal(new object[] { 50000, (byte)1, (byte)2, 1000001, new DateTime(2024, 3, 31) }, new object[] { customer.zandak, customer.seiform, customer.tnkmod, customer.zipcod, customer.krdate });
        Assert.Equal(new object[] { -20000, (byte)0, (byte)1 }, new object[] { supplier.zandak, supplier.seiform, supplier.tnkmod });
        SYOHINREC syohin = new SYOHINREC();
        Assert.True(new SyohinMst().GetRecord(syohin, "OLD1"));
        Assert.Equal(new object[] { "旧ノート", 10m, 250m, 150m }, new object[] { syohin.shnnam, syohin.irisu, syohin.utanka1, syohin.stanka });
        Assert.Equal(1, Count("select * from kubun where kbnid = 2 and kbnnam = '関東'"));
    }
}
