/*
 * Tests of the billing, ledger and stock report forms that read what each form's screen would
 * total. Enter fills a database with customers, suppliers, products, slips and payments over last
 * month and this month, using the same slip classes the entry screens use. The tests then drive
 * each form through reflection. Set fills private fields, Call invokes private handlers, and Get,
 * Rows, Row and Total read the result lists. Run copies the conditions, sets the period and then
 * fires the handler, in that order. MyApplication.Conditions, CompanySetting and UserSetting are
 * static, so each test sets the values it depends on.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Fine;
using Xunit;

/// <summary>
/// 請求・元帳・在庫の帳票ジョブ (0 021 〜 0 052): 前月と今月に 2 得意先・2 仕入先・2 商品の伝票と入金を
/// 伝票画面と同じく保存し、各帳票の画面が集計した値を確かめる。
/// </summary>
public class ReportJobsTests
{
    // 前月 1 日と今月 1 日 (伝票日付が今日から 300 日以内に収まるように今日から決める)
    static readonly DateTime M1 = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
    /// <summary>
    /// The dates are computed once when the type is initialised. If today is 17 May 2024, M1 = 1
    /// April, M2 = 1 May, M1End = 30 April and M2End = 31 May.
    /// </summary>
    static readonly DateTime M2 = M1.AddMonths(1);
    static readonly DateTime M1End = M2.AddDays(-1), M2End = M2.AddMonths(1).AddDays(-1);

    static object Get(object o, string name)
    {
        // The walk goes up the base types because a private field declared on a base class is not
        // returned by GetField on the derived type. The method returns null when no type declares
        // the name.
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return f.GetValue(o);
        }
        return null;
    }

    /// <summary>
    /// Convert.ToInt32 accepts byte, long or decimal fields alike, and returns 0 when Get found
    /// nothing.
    /// </summary>
    static int I(object o, string name) { return Convert.ToInt32(Get(o, name)); }

    static void Set(object o, string name, object value)
    {
        // Only the form's own type is searched, with no walk up the bases, and an unknown name is
        // silently ignored.
        FieldInfo f = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        if (f != null) f.SetValue(o, value);
    }

    static object Call(object o, string method, params object[] args)
    {
        MethodInfo m = o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        // A two-parameter method called with no arguments is treated as an event handler and gets
        // (o, EventArgs.Empty). Any other call passes the arguments through as given.
        return m.Invoke(o, m.GetParameters().Length == 2 && args.Length == 0 ? new object[] { o, EventArgs.Empty } : args);
    }

    // 条件設定ダイアログの OK の後と同じく、条件と期間を持たせて集計させる
    static T Run<T>(T form, DateTime bgnday, DateTime endday, string method = "recalcButton_Click") where T : Form
    {
        // The form gets a clone of the static conditions, set before the period fields that the
        // handler reads.
        Set(form, "conditions", MyApplication.Conditions.Clone());
        Set(form, "bgnday", bgnday);
        Set(form, "endday", endday);
        Call(form, method);
        return form;
    }

    static IList Rows(Form form, string list = "syukeiRecList") { return (IList)Get(form, list); }

    static object Row(Form form, string tskcod, string list = "syukeiRecList")
    {
        // recdid 0 marks a per-partner row. Single fails if the code has no row or more than one.
        return Rows(form, list).Cast<object>().Single(r => I(r, "recdid") == 0 && (string)Get(r, "tskcod") == tskcod);
    }

    /// <summary>
    /// recdid 99 marks the totals row, and exactly one is required.
    /// </summary>
    static object Total(Form form, string list = "syukeiRecList") { return Rows(form, list).Cast<object>().Single(r => I(r, "recdid") == 99); }

    static void Torisaki(byte kbn, string cod, byte szecal, int zandak, byte sknhou = 1)
    {
        TORISAKIREC r = new TORISAKIREC();
        r.tskkbn = kbn; r.tskcod = cod; r.tsknam = r.shtnam = cod + "商事";
        r.simkbn = 31; r.szecal = szecal; r.sknhou1 = sknhou; r.sknmon = 1; r.sknkbn = 10;
        // zandak is the opening balance. The billing list shows it as zenzan, for example 10,000
        // for C001.
        r.krdate = M1.AddMonths(-2); r.zandak = zandak;
        r.bnkcod = 1; r.bbrcod = 1; r.kozkbn = 1; r.kozano = 1234567; r.meigui = "ｵﾂｼﾖｳﾃﾝ";
        Assert.True(new TorisakiMst().InsertRecord(r));
    }

    static void Syohin(string cod, decimal utanka, decimal stanka, byte szekbn)
    {
        SYOHINREC r = new SYOHINREC();
        r.shncod = cod; r.shnnam = cod + "品"; r.utanka1 = utanka; r.stanka = stanka; r.szekbn = szekbn; r.tninam = "個"; r.zkokbn = 1;
        Assert.True(new SyohinMst().InsertRecord(r));
    }

    // 伝票画面 (HasseiDialog) と同じく明細の金額を数量×単価とし、取引先の消費税計算法で合計して保存する
    static void Slip(byte tskkbn, string tskcod, DateTime hizuke, string shncod, decimal suryo, long idnum = 0)
    {
        TORISAKIREC t = new TORISAKIREC();
        new TorisakiMst().GetRecord(t, tskkbn, tskcod);
        SYOHINREC s = new SYOHINREC();
        new SyohinMst().GetRecord(s, shncod);
        HasseiDenpyo d = new HasseiDenpyo();
        d.Clear(tskkbn, 2, 0, DateTime.Today, 1, hizuke);
        d.HeaderRec.tskcod = tskcod;
        HANBAIREC m = new HANBAIREC();
        m.shncod = s.shncod; m.shnnam = s.shnnam; m.szekbn = s.szekbn; m.suryo = suryo; m.idnum = idnum;
        // Customers (tskkbn 1) are charged utanka1 and suppliers stanka, while gtanka always takes
        // stanka.
        m.tanka = tskkbn == 1 ? s.utanka1 : s.stanka; m.gtanka = s.stanka;
        // The amount is rounded with the partner's own knghas rounding method.
        m.kingak = MyApplication.Round(m.suryo * m.tanka, t.knghas);
        d.MeisaiRecList.Add(m);
        // Slip totals and tax follow the partner's szecal and szehas together with the company's
        // kzecal.
        d.CalcTotal(t.szecal, CompanySetting.kzecal, t.szehas, true, false);
        Assert.True(d.Save());
    }

    static void Kessai(byte tskkbn, string tskcod, DateTime hizuke, byte nkncod, int kingak, DateTime kijitu)
    {
        KessaiDenpyo d = new KessaiDenpyo();
        d.Clear(tskkbn, DateTime.Today, 1, hizuke);
        d.HeaderRec.tskcod = tskcod;
        // Each payment slip has a single line carrying the account code, amount and due date.
        d.MeisaiRecList.Add(new HANBAIREC() { nkncod = nkncod, kingak = kingak, kijitu = kijitu, bango = 123 });
        d.CalcTotal();
        Assert.True(d.Save());
    }

    /// <summary>
    /// C001 (締日毎の消費税、前残 10,000): 前月 りんご 3×1,000・米 4×500、今月 りんご 1 (個体 1001)、
    /// 今月 現金 5,000・手形 2,200 の入金。C002 (伝票毎、振替): 前月 りんご 2 (税 200)、今月 米 6 (税 240)。
    /// S001: 前月 りんご 10×600 (個体 1001、税 600)、今月 振込 6,600 の支払。S002: 今月 米 10×300 (税 240)。
    /// </summary>
    static void Enter(string database)
    {
        FineDatabase.Create(database);
        MyApplication.LoginAccount = new ACCOUNTREC() { role = 2 };
        // The tax start date and rate tables are static, so every test that calls Enter gets the
        // same 10% and 8% rates.
        CompanySetting.szeday = new DateTime(2019, 10, 1);
        CompanySetting.szerit = new decimal[] { 0.08M, 0.10M };
        CompanySetting.szerit2 = new decimal[] { 0.08M, 0.08M };
        CompanySetting.frisho[1] = 3;
        CompanySetting.frikmk = 3;
        Torisaki(1, "C001", 0, 10000);
        // C002 is the only partner created with sknhou 3, and the direct-debit form later selects
        // only it.
        Torisaki(1, "C002", 1, 0, 3);
        Torisaki(0, "S001", 1, 0);
        Torisaki(0, "S002", 1, 0);
        Syohin("P001", 1000, 600, 0);
        Syohin("P002", 500, 300, 2);
        Slip(1, "C001", M1.AddDays(9), "P001", 3);
        Slip(1, "C001", M1.AddDays(9), "P002", 4);
        Slip(1, "C002", M1.AddDays(19), "P001", 2);
        // The idnum 1001 here and on the C001 sale links one item from its purchase to its sale.
        Slip(0, "S001", M1.AddDays(11), "P001", 10, 1001);
        Slip(1, "C001", M2.AddDays(4), "P001", 1, 1001);
        Slip(1, "C002", M2.AddDays(7), "P002", 6);
        Slip(0, "S002", M2.AddDays(2), "P002", 10);
        Kessai(1, "C001", M2.AddDays(9), 1, 5000, MyApplication.NullDate);
        // The bill's due date, M2 + 2 months + 27 days, always falls within the month two months
        // after M2.
        Kessai(1, "C001", M2.AddDays(11), 4, 2200, M2.AddMonths(2).AddDays(27));
        Kessai(0, "S001", M2.AddDays(10), 3, 6600, MyApplication.NullDate);
    }

    [Fact]
    public void PeriodTaxThenBillingListsCarryTheBalanceForward()
    {
        Enter("Fine_jobs10_billing");
        // 0 021: 締日毎の C001 だけに前月の期間消費税 (標準 3,000×10%、軽減 2,000×8%) を計算して保存する
        Prg021Form tax = Run(new Prg021Form(new[] { "1" }), M1, M1End, "calculateCommand_Click");
        object c001 = Row(tax, "C001", "hanbaiRecList");
        // 3,000 × 10% = 300 and 2,000 × 8% = 160. P002 is the item with szekbn 2, and its 4 × 500
        // forms the 2,000.
        Assert.Equal(new[] { 3000, 300, 2000, 160 }, new[] { "sotozeiSyohin1", "sotozei1", "sotozeiSyohin2", "sotozei2" }.Select(f => I(c001, f)));
        Assert.DoesNotContain(Rows(tax, "hanbaiRecList").Cast<object>(), r => (string)Get(r, "tskcod") == "C002");
        // 計算し直しても期間消費税は置き換わり、1 件のまま
        Call(tax, "calculateCommand_Click", tax, EventArgs.Empty);
        // Running the calculation twice still leaves a single trdkbn 4 row for C001, so the
        // earlier one was replaced.
        Assert.Equal(1, FenviVan.MdoTable.GetSelRecordCount("select * from hanbai where trdkbn = 4 and tskcod = 'C001'"));
        // 300 + 160 = 460, the period tax that the billing list adds next.
        Assert.Equal(460, I(Total(tax, "hanbaiRecList"), "sotozei1") + I(Total(tax, "hanbaiRecList"), "sotozei2"));

        // 0 023 前月: 前残 10,000 + 売上 5,000 + 期間消費税 460 = 15,460、C002 は伝票の税 200 込みで 2,200
        Prg023Form list = Run(new Prg023Form(new[] { "1" }), M1, M1End);
        Assert.Equal(10000, I(Row(list, "C001"), "zenzan"));
        Assert.Equal(15460, I(Row(list, "C001"), "touzan"));
        Assert.Equal(2200, I(Row(list, "C002"), "touzan"));
        // 15,460 + 2,200 = 17,660.
        Assert.Equal(17660, I(Total(list), "touzan"));

        // 0 025 今月: 前月の残 15,460 を繰り越し、入金 7,200 を引いて売上 1,000 を足す
        Prg025Form kanri = Run(new Prg025Form(new[] { "1" }), M2, M2End);
        object row = Row(kanri, "C001");
        // 15,460 − (5,000 + 2,200) = 8,260 carried forward, and 8,260 + 1,000 = 9,260.
        Assert.Equal(new[] { 15460, 7200, 8260, 9260 }, new[] { "zenzan", "kessai", "krikos", "touzan" }.Select(f => I(row, f)));
        // 2,200 + 6 × 500 + 240 tax = 5,440.
        Assert.Equal(5440, I(Row(kanri, "C002"), "touzan"));
        // その出力: 条件の OK でファイルに取引先の行を書く
        string file = Path.Combine(Path.GetTempPath(), "jobs10-urikake.txt");
        UserSetting.ExportFile[13] = file;
        // With no header line, lines[0] is the first partner row.
        UserSetting.AddHeader = false;
        using (new CustomerProgramsTests.Answerer())
            Call(kanri, "fileButton_Click");
        string[] lines = File.ReadAllLines(file, Encoding.GetEncoding("Shift_JIS"));
        Assert.StartsWith("C001\t", lines[0]);
        Assert.EndsWith("\t9260", lines[0]);
        // The last line is the total, 9,260 + 5,440 = 14,700.
        Assert.EndsWith("\t14700", lines.Last());

        // 0 025 仕入先: 前月の仕入 6,600 を今月の支払で払い切る
        Prg025Form kaikake = Run(new Prg025Form(new[] { "0" }), M2, M2End);
        Assert.Equal(0, I(Row(kaikake, "S001"), "touzan"));
        // The opening balance 6,600 is 6,000 + 600 tax, and the 6,600 payment clears it to 0.
        Assert.Equal(6600, I(Row(kaikake, "S001"), "zenzan"));

        // 0 027: 入金は科目ごと (現金 1、手形 4) に分かれる
        Prg027Form nyukin = Run(new Prg027Form(new[] { "1" }), M2, M2End);
        // The account code selects the slot as code − 1: cash 1 goes to [0] and bill 4 goes to
        // [3].
        long[] kesuch = (long[])Get(Row(nyukin, "C001"), "kesuch");
        Assert.Equal(5000, kesuch[0]);
        Assert.Equal(2200, kesuch[3]);
    }

    [Fact]
    public void CollectionSheetScheduleAndDirectDebitBillWhatIsOwedAtTheCutOff()
    {
        Enter("Fine_jobs10_collect");
        // 条件の集金日区分 10 から、翌月集金・月末締めの取引先の請求日 (前月末) が決まる
        MyApplication.Conditions.hizuke[1, 6] = M2.AddDays(9);
        ConditionPaneSyukin pane = new ConditionPaneSyukin(1);
        Call(pane, "SetValues");
        ((FenviVan.NumericTextBox)Get(pane, "sknkbnTextBox")).Value = 10;
        // The leave handler has to run after the value is set, so the cutoff list is rebuilt
        // before SaveValues stores it.
        Call(pane, "sknkbnTextBox_Leave");
        pane.SaveValues();
        SEIKYUBIREC cutoff = MyApplication.Conditions.seikyubiList[1].Single();
        Assert.Equal(M1End, cutoff.seihzk);
        // 0 024: 前月末締めの請求額から締め後の入金を引いたものが回収額
        Prg024Form sheet = new Prg024Form(new[] { "1" });
        Set(sheet, "sknkbn", (byte)10);
        ((System.Collections.Generic.List<SEIKYUBIREC>)Get(sheet, "seikyubiList")).Add(cutoff);
        Call(sheet, "recalcButton_Click");
        // No period tax is computed in this test, so the amount billed is 10,000 + 3,000 + 2,000 =
        // 15,000. Both payments come after the cutoff: 15,000 − 7,200 = 7,800.
        Assert.Equal(new[] { 15000, 7200, 7800 }, new[] { "seikyu", "nyukin", "kaisyu" }.Select(f => I(Row(sheet, "C001"), f)));
        // 0 029: 同じ締めでも担当者の回収予定は請求月ごとの内訳 (前月分 5,000、それ以前 10,000) を持つ
        MyApplication.Conditions.simkbn[1] = 31;
        Prg029Form plan = new Prg029Form(new[] { "1" });
        // The billing date is set before Run, because Run only sets the conditions and the period.
        Set(plan, "seihzk", M1End);
        Run(plan, M1, M1End);
        int[,] ucwake = (int[,])Get(Row(plan, "C001"), "ucwake");
        Assert.Equal(5000, ucwake[2, 0]);
        Assert.Equal(10000, ucwake[2, 4]);
        // For C002, 2,000 + 200 per-slip tax = 2,200.
        Assert.Equal(2200, I(Row(plan, "C002"), "kaisyu"));
        // 集金日 30 の翌月集金は、30 日までの月でも 30 日 (3/31 締め → 4/30)
        Prg029Form plan30 = new Prg029Form(new[] { "1" });
        Set(plan30, "seihzk", new DateTime(2024, 3, 31));
        // Two arguments are passed, so Call hands them over as given and does not treat the method
        // as an event handler.
        Assert.Equal(new DateTime(2024, 4, 30), Call(plan30, "GetSyukinbi", 1, 30));

        // 0 031 1: 振替の C002 だけを請求し、振替ファイル (120 桁) に書く
        Prg031Form debit = new Prg031Form(new[] { "1" });
        Set(debit, "sknkbn", (byte)10);
        Set(debit, "syuhzk", M2.AddDays(9));
        ((System.Collections.Generic.List<SEIKYUBIREC>)Get(debit, "seikyubiList")).Add(cutoff);
        Call(debit, "recalcButton_Click");
        Assert.Equal("C002", Get(Rows(debit)[0], "tskcod"));
        string file = Path.Combine(Path.GetTempPath(), "jobs10-furikae.txt");
        // Export and import use one path, so the result form below reads back what this export
        // writes.
        UserSetting.ExportFile[15] = UserSetting.ExportFile[16] = file;
        File.Delete(file);
        using (new CustomerProgramsTests.Answerer())
            Call(debit, "exportFileMenuItem_Click", debit, EventArgs.Empty);
        string[] lines = File.ReadAllLines(file, Encoding.GetEncoding(932));
        Assert.All(lines, l => Assert.Equal(120, l.Length));
        // On the second line, the 10 characters from column 80 hold the amount zero-padded: 2,200
        // becomes 0000002200.
        Assert.Equal("0000002200", lines[1].Substring(80, 10));

        // 0 031 3: 銀行から戻った結果 (振替済) を読み、振替の科目で入金にする
        Prg031Form result = new Prg031Form(new[] { "3" });
        using (new CustomerProgramsTests.Answerer())
        {
            // The import has to succeed before the collection date is set and the payments are
            // booked.
            Assert.True((bool)Call(result, "ImportResult"));
            Set(result, "syuhzk", M2.AddDays(9));
            Call(result, "kessaiButton_Click");
        }
        Assert.Equal(2200, I(Row(result, "C002"), "kaisyu"));
        Assert.Equal(1, FenviVan.MdoTable.GetSelRecordCount("select * from hanbai where trdkbn = 3 and tskcod = 'C002' and nkncod = 3 and kingak = 2200"));

        // 桁の違う結果ファイルは読まない
        File.WriteAllText(file, "2short\n", Encoding.GetEncoding(932));
        using (CustomerProgramsTests.Answerer answerer = new CustomerProgramsTests.Answerer())
        {
            Assert.False((bool)Call(new Prg031Form(new[] { "3" }), "ImportResult"));
            Assert.Contains("読込先のファイルのレコード長に誤りがあります", answerer.Messages);
        }

        // 締め後の入金が請求より多い C003 (回収 -2,000) も 120 桁の行で書く
        Torisaki(1, "C003", 1, 1000, 3);
        Kessai(1, "C003", M2.AddDays(5), 1, 3000, MyApplication.NullDate);
        // The same form is recalculated with the cutoff it already holds.
        Call(debit, "recalcButton_Click");
        Assert.Equal(-2000, I(Row(debit, "C003"), "kaisyu"));
        File.Delete(file);
        using (new CustomerProgramsTests.Answerer())
            Call(debit, "exportFileMenuItem_Click", debit, EventArgs.Empty);
        Assert.All(File.ReadAllLines(file, Encoding.GetEncoding(932)), l => Assert.Equal(120, l.Length));
    }

    // 30 日締め・当月集金で集金日が 2 月 10 日なら、請求日は 2 月末を越えて前月の 1 月 30 日
    [Fact]
    public void CollectionCutOffOnThe30thFallsBackToThe30thOfTheMonthBefore()
    {
        FineDatabase.Create("Fine_jobs10_collect30");
        TORISAKIREC r = new TORISAKIREC();
        r.tskkbn = 1; r.tskcod = "C030"; r.tsknam = r.shtnam = "C030商事";
        // A 30th-of-the-month close, collected in the same month on the 20th.
        r.simkbn = 30; r.sknmon = 0; r.sknkbn = 20;
        Assert.True(new TorisakiMst().InsertRecord(r));
        MyApplication.Conditions.sknkbn[1] = 20;
        MyApplication.Conditions.hizuke[1, 6] = new DateTime(2025, 2, 10);
        // The list is cleared so Single below sees only the cutoff computed here.
        MyApplication.Conditions.seikyubiList[1].Clear();
        ConditionPaneSyukin pane = new ConditionPaneSyukin(1);
        Call(pane, "SetValues");
        pane.SaveValues();
        Assert.Equal(new DateTime(2025, 1, 30), MyApplication.Conditions.seikyubiList[1].Single().seihzk);
    }

    [Fact]
    public void LedgerNotesAndSalesByCustomerListEachMovement()
    {
        Enter("Fine_jobs10_ledger");
        // 0 026: 得意先元帳は前月までの残 15,000 から始まり、行ごとに残高を持つ
        Prg026Form motcho = new Prg026Form(new[] { "1" });
        ((TextBox)Get(motcho, "tskcodTextBox")).Text = "C001";
        Run(motcho, M2, M2End);
        var lines = ((HanbaiMeisai)Get(motcho, "hanbaiMeisai")).SubdocRecList[0].MeisaiRecList;
        // 10,000 + 3,000 + 2,000 = 15,000, with no period tax because Prg021 does not run in this
        // test.
        Assert.Equal(15000, lines.First().zandak);
        // 15,000 + 1,000 − 5,000 − 2,200 = 8,800.
        Assert.Equal(8800, lines.Last().zandak);

        // 0 028: 受取手形は期日の範囲で一覧し、累計を持つ
        Prg028Form tegata = Run(new Prg028Form(new[] { "1" }), M2.AddMonths(2), M2.AddMonths(3).AddDays(-1));
        Assert.Equal(2200, I(Row(tegata, "C001"), "kingak"));
        // This month holds no due date, so the list is empty.
        Assert.Empty(Rows(Run(new Prg028Form(new[] { "1" }), M2, M2End)));

        // 0 052: 今月の得意先別売上 (C002 は伝票の税 240 込み)、仕入先別は S002 だけ
        Prg052Form uriage = Run(new Prg052Form(new[] { "1" }), M2, M2End);
        // C001 has szecal 0, so no tax is added per slip and its sale stays at 1,000.
        Assert.Equal(1000, I(Row(uriage, "C001"), "goukei"));
        Assert.Equal(3240, I(Row(uriage, "C002"), "goukei"));
        // 1,000 + 3,240 = 4,240.
        Assert.Equal(4240, I(Total(uriage), "goukei"));
        // Only S002 bought this month, so the supplier list has one partner row.
        Assert.Single(Rows(Run(new Prg052Form(new[] { "0" }), M2, M2End)).Cast<object>(), r => I(r, "recdid") == 0);
    }

    [Fact]
    public void StockReportsFollowTheSlipsAndIdNumbersTrackOneItem()
    {
        Enter("Fine_jobs10_stock");
        // 0 043: りんごは前月 10 入り 5 出て繰越 5、今月 1 出て残 4 (原価 600)
        Prg043Form kanri = Run(new Prg043Form(new string[0]), M2, M2End);
        object p001 = Rows(kanri).Cast<object>().Single(r => (string)Get(r, "shncod") == "P001");
        // Last month 10 came in and 3 + 2 went out, leaving 5 to carry forward.
        Assert.Equal(5m, Get(p001, "ksuryo"));
        Assert.Equal(1m, Get(p001, "ssuryo"));
        // 4 left at cost 600 = 2,400.
        Assert.Equal(2400, I(p001, "gkngak"));
        // /FIFO /ZK: 残 4 は S001 の仕入 600 で 2,400、それに内消費税 240 を足す
        Prg043Form fifo = Run(new Prg043Form(new[] { "/FIFO", "/ZK" }), M2, M2End);
        object fifoP001 = Rows(fifo).Cast<object>().Single(r => (string)Get(r, "shncod") == "P001");
        Assert.Equal(new[] { 2640, 240 }, new[] { "gkngak", "uzegak" }.Select(f => I(fifoP001, f)));
        // 0 045: 商品台帳は P001 の今月の動き 1 件
        Prg045Form daicho = new Prg045Form(new string[0]);
        ((TextBox)Get(daicho, "shncodTextBox")).Text = "P001";
        Run(daicho, M2, M2End);
        // A single row with trdkbn 2 and quantity 1, which is the current-month sale.
        Assert.Single(Rows(daicho, "hanbaiRecList").Cast<HANBAIREC>(), r => r.trdkbn == 2 && r.suryo == 1);
        // 0 041 2 今回棚卸在庫数: 棚卸日を前月末にし、数えた数をファイルから取り込む (りんご 4)
        MyApplication.SystemRec.tndate2 = M1End;
        string file = Path.Combine(Path.GetTempPath(), "jobs10-tana.csv");
        File.WriteAllText(file, "商品コード,在庫数\r\nP001,4\r\n", Encoding.GetEncoding(932));
        FileImportWizard wizard = new FileImportWizard(FileImportWizard.FileImportKINDS.Zaiko) { ZaikoKind = 2 };
        ((TextBox)Get(wizard, "fileNameTextBox")).Text = file;
        ((RadioButton)Get(wizard, "separatorRadioButton3")).Checked = true;
        ((CheckBox)Get(wizard, "headerCheckBox")).Checked = true;
        // The first step reads the file and lists its columns in the wizard's list view.
        Call(wizard, "nextButton_Click");
        ListView columns = (ListView)Get(wizard, "listView");
        // Each file column is mapped to a schema column through the item's Tag.
        columns.Items[0].Tag = DataSchema.GetColumnById(5, 1);
        columns.Items[1].Tag = DataSchema.GetColumnById(5, 2);
        // The remaining two steps are clicked in order to finish the import.
        Call(wizard, "nextButton_Click");
        Call(wizard, "nextButton_Click");
        // 0 042: 帳簿は前回棚卸から 10 入り 5 出て 5 (3,000)、実棚は 4 (2,400)
        Prg042Form tana = Run(new Prg042Form(new string[0]), M1, M1End);
        object apple = Rows(tana).Cast<object>().Single(r => (string)Get(r, "shncod") == "P001");
        // The book value is 5 × 600 = 3,000 and the counted value is 4 × 600 = 2,400.
        Assert.Equal(new[] { 3000, 2400 }, new[] { "kngak1", "kngak2" }.Select(f => I(apple, f)));
        // 0 046: 個体 1001 は前月 S001 から入り今月 C001 へ出た
        Prg046Form kotai = new Prg046Form(new string[0]);
        Set(kotai, "bgnday", M1);
        // The period spans both months, so the purchase and the sale of item 1001 both fall inside
        // it.
        Set(kotai, "endday", M2End);
        Call(kotai, "CreateSyukeiRecList", 1001L, 1001L, Get(kotai, "hanbaiRecList"), false);
        // The purchase comes first and the sale second, matching the dates of the two slips.
        Assert.Equal(new[] { "S001", "C001" }, Rows(kotai, "hanbaiRecList").Cast<HANBAIREC>().Select(r => r.tskcod));
    }
}
