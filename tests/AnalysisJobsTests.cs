/*
 * xUnit tests that drive several business screens through their private handlers, found by
 * reflection. Each test first builds a fresh database with FineDatabase.Create and fills it with
 * the Add helpers. It then calls the screen's handlers and checks the screen's private lists, the
 * printed page counts and the exported files. Run lets a handler block in modal dialogs by
 * answering them from a timer on the UI message loop. MyApplication.Conditions and UserSetting are
 * static and shared across tests, so a test that changes a condition other tests read either
 * resets it or relies on the next setup overwriting it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Fine;
using Xunit;

/// <summary>
/// セット在庫数・多次元分析・顧客管理・EOS 帳票・出荷確認の各業務を、画面の処理 (ボタンの
/// ハンドラ) から動かします。開いたモーダルのダイアログには順に答えます。
/// </summary>
public class AnalysisJobsTests
{
    /// <summary>
    /// Covers instance and static, public and non-public members, so the helpers below can reach
    /// private fields and event handlers.
    /// </summary>
    static readonly BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test. AddHeader
    /// is why exports carry a header line: two exported customers give three lines.
    /// </summary>
    public AnalysisJobsTests()
    {
        Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
        MyApplication.LoadDocumentSettingStore();
        UserSetting.Separator = 0;
        UserSetting.AddHeader = true;
    }

    /// <summary>
    /// Looks the field up on the runtime type only; Type.GetField does not return private fields
    /// declared on a base class, and a missing name fails with a NullReferenceException.
    /// </summary>
    static object Get(object obj, string name) { return obj.GetType().GetField(name, Any).GetValue(obj); }
    static void Set(object obj, string name, object value) { obj.GetType().GetField(name, Any).SetValue(obj, value); }
    static object Call(object obj, string name, params object[] args) { return obj.GetType().GetMethod(name, Any).Invoke(obj, args); }
    /// <summary>
    /// Calls an event handler the way WinForms would, with the form itself as sender and empty
    /// event args.
    /// </summary>
    static void Handler(object obj, string name) { Call(obj, name, obj, EventArgs.Empty); }
    /// <summary>
    /// Searches child controls recursively and takes the first match; no match throws rather than
    /// returning null.
    /// </summary>
    static T Find<T>(Control parent, string name) where T : Control { return (T)parent.Controls.Find(name, true)[0]; }
    static void Click(Form form, string button) { Find<Button>(form, button).PerformClick(); }

    /// <summary>
    /// 処理を動かし、その間に開いたモーダルのダイアログに answers で順に答えます。答えの無い
    /// ダイアログは閉じます。メッセージボックスの文は messages に残ります。
    /// </summary>
    static List<string> Run(Action action, params Action<Form>[] answers)
    {
        // Answers are consumed in the order their modal forms appear, skipping message boxes.
        Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
        List<string> messages = new List<string>();
        // The timer fires every 100 ms while a dialog stays open, so each form must be handled
        // only once.
        HashSet<Form> seen = new HashSet<Form>();
        // A Windows Forms timer ticks on the UI thread. A modal ShowDialog runs a nested message
        // loop, so the ticks keep coming while action is blocked inside a dialog.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += delegate
        {
            // A snapshot is taken because closing a form changes Application.OpenForms during the
            // loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // 終わりを知らせる進捗ダイアログ (WaitClose) は文を残して閉じる
                if (form is FenviVan.ProgressDialog && form.Visible && Find<Button>(form, "btnClose").Text == "閉じる" && seen.Add(form))
                {
                    // seen.Add in the condition above returns false on later ticks, so the
                    // finished progress dialog's lower message is recorded and closed once.
                    messages.Add(Find<Label>(form, "lblLowerMessage").Text);
                    Click(form, "btnClose");
                }
                // Non-modal forms, hidden forms and forms already answered are skipped.
                if (!form.Modal || !form.Visible || seen.Contains(form))
                    continue;
                seen.Add(form);
                // Message boxes are matched by type name, and their text is read from a private
                // field; they never take an answer from the queue.
                if (form.GetType().Name == "MessageBoxForm")
                    messages.Add(form.GetType().GetField("msgbox_text", Any).GetValue(form) as string);
                // With no answer left, a dialog is closed by setting DialogResult, which ends its
                // ShowDialog as OK.
                if (queue.Count > 0 && form.GetType().Name != "MessageBoxForm")
                    queue.Dequeue()(form);
                else
                    form.DialogResult = DialogResult.OK;
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Stop(); }
        // Every supplied answer must have been used; the collected message texts go into the
        // failure message to show what the screen said instead.
        Assert.True(queue.Count == 0, "unanswered; messages: " + string.Join(" / ", messages));
        return messages;
    }

    /// <summary>条件ダイアログを OK で閉じる答え</summary>
    static readonly Action<Form> Ok = form => Click(form, "okButton");

    /// <summary>印刷ダイアログでプレビューを選ぶ答え</summary>
    static readonly Action<Form> Preview = form => Click(form, "previewButton");

    /// <summary>プレビューの文書を印刷し直して頁数を数え、プレビューを閉じる答え</summary>
    static Action<Form> CountPages(List<int> pages)
    {
        // The preview dialog's document is printed again into a PreviewPrintController, which
        // renders pages into memory; the number of page infos is the page count. Counts are
        // appended to a shared list so one test can check several prints in order.
        return form =>
        {
            PrintDocument document = ((PrintPreviewDialog)form).Document;
            PreviewPrintController controller = new PreviewPrintController();
            document.PrintController = controller;
            document.Print();
            pages.Add(controller.GetPreviewPageInfo().Length);
            // Closing the preview ends its ShowDialog, and the handler under test then returns.
            form.Close();
        };
    }

    /// <summary>
    /// zikosu4 is the stock figure the set-stock screen divides by the component quantity.
    /// </summary>
    static void AddSyohin(string shncod, string shnnam, decimal zikosu4)
    {
        SYOHINREC rec = new SYOHINREC();
        rec.shncod = shncod;
        rec.shnnam = shnnam;
        rec.zikosu4 = zikosu4;
        Assert.True(new SyohinMst().InsertRecord(rec));
    }

    /// <summary>
    /// linnum numbers the component lines within one set code.
    /// </summary>
    static void AddCombine(string cmbcod, byte linnum, string shncod, decimal suryo)
    {
        COMBINEREC rec = new COMBINEREC();
        rec.cmbcod = cmbcod;
        rec.linnum = linnum;
        rec.shncod = shncod;
        rec.suryo = suryo;
        Assert.True(new CombineMst().InsertRecord(rec));
    }

    /// <summary>
    /// tskkbn separates record kinds under the same code: the customer tests use 1, and a kind-0
    /// record with code C001 must not show up in the customer list.
    /// </summary>
    static TORISAKIREC AddTorisaki(byte tskkbn, string tskcod, string tsknam, int zipcod = 0, string adres1 = "")
    {
        TORISAKIREC rec = new TORISAKIREC();
        rec.tskkbn = tskkbn;
        rec.tskcod = tskcod;
        rec.tsknam = tsknam;
        rec.shtnam = tsknam;
        rec.zipcod = zipcod;
        rec.adres1 = adres1;
        Assert.True(new TorisakiMst().InsertRecord(rec));
        return rec;
    }

    /// <summary>
    /// Each row gets tskkbn 1, the same input and slip date, denpno equal to inpnum and kingak
    /// equal to netgak. more can change any field before the insert.
    /// </summary>
    static void AddHanbai(byte trdkbn, DateTime hizuke, int inpnum, short linnum, string tskcod, string shncod, decimal suryo, int netgak, byte keskbn = 0, Action<HANBAIREC> more = null)
    {
        HANBAIREC rec = new HANBAIREC();
        rec.tskkbn = 1;
        rec.trdkbn = trdkbn;
        rec.inphzk = rec.hizuke = hizuke;
        rec.inpnum = inpnum;
        rec.linnum = linnum;
        rec.denpno = inpnum;
        rec.tskcod = tskcod;
        rec.shncod = shncod;
        rec.suryo = suryo;
        rec.kingak = rec.netgak = netgak;
        rec.keskbn = keskbn;
        if (more != null) more(rec);
        Assert.True(new HanbaiDat().InsertRecord(rec));
    }

    // ---- セット在庫数 (0 048)

    [Fact]
    public void SetStockIsTheLowestComponentStockPerSet()
    {
        // Two components: 25 in stock at 10 per set, and 40 in stock at 4 per set.
        FineDatabase.Create("Fine_jobs11_set");
        AddSyohin("A01", "部品Ａ", 25);
        AddSyohin("B01", "部品Ｂ", 40);
        AddSyohin("SET", "セット", 0);
        AddCombine("SET", 0, "A01", 10);
        AddCombine("SET", 1, "B01", 4);

        using (Prg048Form form = new Prg048Form(new string[0]))
        {
            Find<TextBox>(form, "shncodTextBox").Text = "SET";
            Handler(form, "shncodTextBox_Leave");
            Assert.Equal("セット", Find<TextBox>(form, "shnnamTextBox").Text);
            // 25/10 = 2.5 セット、40/4 = 10 セット: 少ない方 (切り捨てない)
            Assert.Equal(2.5m, (decimal)Get(form, "zaikosu"));
            // One row per component line; the second row holds B01's 40/4 = 10 sets.
            var list = (System.Collections.IList)Get(form, "syukeiRecList");
            Assert.Equal(2, list.Count);
            Assert.Equal(10m, (decimal)Get(list[1], "ssuryo"));

            // 数量 0 の行はセット数を決めず、未登録のセットは「-」
            Find<TextBox>(form, "shncodTextBox").Text = "NONE";
            // An unknown code loads no components and shows "-" instead of a number.
            Handler(form, "shncodTextBox_Leave");
            Assert.Equal("-", Find<TextBox>(form, "zaikosuTextBox").Text);

            // ▼ は次のセットを読む
            Find<TextBox>(form, "shncodTextBox").Text = "";
            // With an empty code, the next button loads the first set code, which is SET here.
            Handler(form, "nextButton_Click");
            Assert.Equal("SET", Find<TextBox>(form, "shncodTextBox").Text);
        }
    }

    // ---- 顧客管理 (0 071 1)

    [Fact]
    public void CustomerListByRangePrintsListAndLabelsAndExports()
    {
        FineDatabase.Create("Fine_jobs11_kokyaku");
        AddTorisaki(1, "C001", "青木商店", 1000001, "東京都千代田区千代田1-1");
        AddTorisaki(1, "C002", "井上商会", 5300001, "大阪府大阪市北区梅田1-1");
        AddTorisaki(1, "C003", "上田物産");
        // Same code as the first customer but kind 0; the range below must list only the kind-1
        // records.
        AddTorisaki(0, "C001", "仕入先の青木");
        // Index 1 of the range conditions selects C001 to C002, so C003 falls outside.
        MyApplication.Conditions.bgntsk[1] = "C001";
        MyApplication.Conditions.endtsk[1] = "C002";
        string file = Path.GetTempFileName();
        UserSetting.ExportFile[1] = file;
        // 同梱の様式 (001_Fine/data/Form) はテストの出力フォルダにもある
        UserSetting.ApplicationFolder = AppDomain.CurrentDomain.BaseDirectory;

        using (Prg071Form form = new Prg071Form(new[] { "1" }))
        {
            // The range dialog is answered with OK, then the screen loads the matching customers.
            Run(() => Handler(form, "addTorisakiRangeMenuItem_Click"), Ok);
            var list = (List<TORISAKIREC>)Get(form, "torisakiRecList");
            Assert.Equal(new[] { "C001", "C002" }, list.Select(r => r.tskcod));
            Assert.Equal("青木商店", list[0].tsknam);

            List<int> pages = new List<int>();
            // The list print and the label print each go through a print dialog answered with
            // preview, then the preview is counted; an empty message list means no message box or
            // progress text appeared.
            Assert.Empty(Run(() => Handler(form, "listPrintMenu_Click"), Preview, CountPages(pages)));
            // 宛名ラベル: 同梱の様式 (郵便番号・住所・名前・バーコード) で 1 枚に 2 件
            Assert.Empty(Run(() => Call(form, "kokyakuPrintMenu_Click", new ToolStripMenuItem("宛名ラベル"), EventArgs.Empty), Preview, CountPages(pages)));
            // One page each: the list has two rows, and the two labels fit on one sheet.
            Assert.Equal(new[] { 1, 1 }, pages);

            Assert.Equal(new[] { "顧客管理を2行出力しました" }, Run(() => Handler(form, "exportMenuItem_Click"), Ok));
            // The export is read back as code page 932 (Shift_JIS); its three lines are the header
            // plus the two customers.
            string[] lines = File.ReadAllLines(file, Encoding.GetEncoding(932));
            File.Delete(file);
            Assert.Equal(3, lines.Length);
            Assert.Contains("青木商店", lines[1]);
            Assert.Contains("井上商会", lines[2]);
        }
    }

    // ---- 多次元分析 (0 051)

    [Fact]
    public void AnalysisByProductAndPaymentKindShowsPrintsAndExports()
    {
        FineDatabase.Create("Fine_jobs11_mda");
        AddTorisaki(1, "C001", "青木商店");
        AddSyohin("P1", "りんご", 0);
        AddSyohin("P2", "みかん", 0);
        // Three January sales are kept: keskbn 0 for P1's 3 and P2's 5, and keskbn 1 for P1's 2.
        // The February row falls outside the period set below.
        AddHanbai(2, new DateTime(2024, 1, 10), 1, 1, "C001", "P1", 3, 3000);
        AddHanbai(2, new DateTime(2024, 1, 11), 2, 1, "C001", "P1", 2, 2000, 1);
        AddHanbai(2, new DateTime(2024, 1, 12), 3, 1, "C001", "P2", 5, 1500);
        AddHanbai(2, new DateTime(2024, 2, 1), 4, 1, "C001", "P2", 100, 9999);
        MyApplication.Conditions.bgnday[1, 2] = new DateTime(2024, 1, 1);
        MyApplication.Conditions.endday[1, 2] = new DateTime(2024, 1, 31);
        string file = Path.GetTempFileName();
        UserSetting.ExportFile[14] = file;
        UserSetting.Separator = 0;

        // 設定ダイアログ: 行 = 商品、欄 = 決済区分、値 = 数量と税抜金額
        Prg051Form form = null;
        // The report settings dialog opens while the form is being built, so the constructor
        // itself runs inside Run and the answer defines and saves a new report.
        Run(() => form = new Prg051Form("多次元売上分析表", new string[0]), dialog =>
        {
            Find<CheckBox>(dialog, "newReportCheckBox").Checked = true;
            Find<TextBox>(dialog, "reportNameTextBox").Text = "商品別決済別";
            Call(dialog, "SelectComboBox", Find<ComboBox>(dialog, "lineCondComboBox1"), 9);
            Call(dialog, "SelectComboBox", Find<ComboBox>(dialog, "columnCondComboBox"), 11);
            Find<CheckBox>(dialog, "suryoCheckBox").Checked = true;
            Find<CheckBox>(dialog, "zeinukiCheckBox").Checked = true;
            Find<CheckBox>(dialog, "arariGakuCheckBox").Checked = false;
            Find<CheckBox>(dialog, "arariRituCheckBox").Checked = false;
            Click(dialog, "saveButton");
        });
        using (form)
        {
            // The shown handler opens the condition dialog, answered with OK, and then aggregates.
            Run(() => Call(form, "Prg051Form_Shown", form, EventArgs.Empty), Ok);
            object syukeiData = Get(form, "syukeiData");
            var rows = (List<MDASYUKEIREC>)syukeiData.GetType().GetProperty("SyukeiRecList").GetValue(syukeiData);
            // Each row is dumped as record id, first key, quantity columns and pre-tax amount
            // columns. Record id 99 is the grand total row.
            string dump = string.Join(" / ", rows.Select(r => r.recdid + ":" + r.key[0] + ":" + string.Join(",", r.suryo[0]) + ":" + string.Join(",", r.zeinuki[0])));
            // 欄は 掛・現金・合計、最後に総合計
            Assert.Equal("0:P1:3.000,2.000,5.000:3000,2000,5000 / 0:P2:5.000,0,5.000:1500,0,1500 / 99::8.000,2.000,10.000:4500,2000,6500", dump);

            List<int> pages = new List<int>();
            // The three result rows print on one page.
            Assert.Empty(Run(() => Handler(form, "printThisMenuItem_Click"), Preview, CountPages(pages)));
            Assert.Equal(new[] { 1 }, pages);

            // The export message counts 3 records: two products and the total.
            List<string> messages = Run(() => Handler(form, "fileButton_Click"), Ok);
            string[] lines = File.ReadAllLines(file, Encoding.GetEncoding(932));
            File.Delete(file);
            Assert.Equal(new[] { "ファイルに 3 件出力しました" }, messages);
            // P1's line holds quantity and amount per column: 3/3000 for keskbn 0, 2/2000 for
            // keskbn 1, then 5/5000 in total.
            Assert.Equal("P1\tりんご\t3\t3000\t2\t2000\t5\t5000\t", lines[2]);
            Assert.Equal("\t合計\t8\t4500\t2\t2000\t10\t6500\t", lines[4]);
        }
    }

    /// <summary>
    /// The ranking starts at 5 with only two customers' sales, so the row range is empty.
    /// </summary>
    [Fact]
    public void SalesRankingStartingPastTheLastRowShowsOnlyTheTotal()
    {
        // 売上順位 5 位からの範囲で行が 2 行しかない: 行はなく総合計だけ (例外で落ちない)
        FineDatabase.Create("Fine_jobs11_mda");
        AddTorisaki(1, "C001", "青木商店");
        AddTorisaki(1, "C002", "井上商会");
        AddHanbai(2, new DateTime(2024, 1, 10), 1, 1, "C001", "P1", 3, 3000);
        AddHanbai(2, new DateTime(2024, 1, 12), 2, 1, "C002", "P1", 5, 9000);
        MyApplication.Conditions.bgnday[1, 2] = new DateTime(2024, 1, 1);
        MyApplication.Conditions.endday[1, 2] = new DateTime(2024, 1, 31);
        MyApplication.Conditions.bgnkjn[1] = 5;
        Prg051Form form = null;
        // No answer is given, so any dialog opened during construction is closed with OK.
        Run(() => form = new Prg051Form("多次元売上分析表", new[] { "/LTSK", "/Q1" }));
        using (form)
        {
            Run(() => Call(form, "Prg051Form_Shown", form, EventArgs.Empty), Ok);
            // Reset at once because Conditions is static and another test would start from rank 5.
            MyApplication.Conditions.bgnkjn[1] = 0;
            object syukeiData = Get(form, "syukeiData");
            var rows = (List<MDASYUKEIREC>)syukeiData.GetType().GetProperty("SyukeiRecList").GetValue(syukeiData);
            Assert.Equal(new byte[] { 99 }, rows.Select(r => r.recdid));
        }
    }

    // ---- EOS 帳票 (0 081 ～ 0 086): EOS で取り込んだ受注 (発注区分 1) と売上

    static void AddEosData()
    {
        // Builds one customer with branch 1, two products, two EOS orders (trdkbn 1, hatkbn 1)
        // entered on 1 March for delivery on 5 March, and one sale of P2 on 6 March.
        AddTorisaki(1, "C001", "青木商店");
        SITENREC siten = new SITENREC();
        siten.tskkbn = 1;
        siten.tskcod = "C001";
        siten.stncod = 1;
        siten.stnnam = siten.shtnam = "本店";
        Assert.True(new SitenMst().InsertRecord(siten));
        AddSyohin("P1", "りんご", 0);
        AddSyohin("P2", "みかん", 0);
        // The order quantity jsuryo is 10 for P1 and 5 for P2, while the slip quantities below are
        // 10 and 3, so P2 is short by 2.
        Action<HANBAIREC> eos = rec => { rec.nouhzk = new DateTime(2024, 3, 5); rec.hatkbn = 1; rec.stncod = 1; rec.jsuryo = rec.shncod == "P1" ? 10 : 5; rec.shnnam = rec.shncod == "P1" ? "りんご" : "みかん"; };
        AddHanbai(1, new DateTime(2024, 3, 1), 1, 0, "C001", "P1", 10, 1000, 0, eos);
        AddHanbai(1, new DateTime(2024, 3, 1), 1, 1, "C001", "P2", 3, 300, 0, eos);
        // 受注取込の売上は翌日の納品
        AddHanbai(2, new DateTime(2024, 3, 6), 1, 0, "C001", "P2", 3, 300, 0, rec => { eos(rec); rec.nouhzk = rec.hizuke; });
        // The input date 1 March matches the orders, and order kind 1 matches hatkbn 1. Every EOS
        // test sets these again, because a later test changes hcukbn and the input date.
        MyApplication.Conditions.hizuke2[0] = new DateTime(2024, 3, 1);
        MyApplication.Conditions.hizuke[1, 4] = new DateTime(2024, 3, 5);
        MyApplication.Conditions.hcukbn = 1;
        MyApplication.Conditions.bgnday[1, 2] = new DateTime(2024, 3, 1);
        MyApplication.Conditions.endday[1, 2] = new DateTime(2024, 3, 31);
    }

    /// <summary>
    /// Each case names a form, the handler that opens its condition dialog, its print handler and
    /// the expected row count. Each case expects a single printed page.
    /// </summary>
    [Theory]
    [InlineData("Prg081Form", "Prg081Form_Shown", "printButton_Click", 2)]       // 受注 2 行
    [InlineData("Prg082Form", "Prg082Form_Shown", "printButton_Click", 3)]       // 商品 2 つと合計
    [InlineData("Prg083Form", "Prg087Form_Shown", "printThisMenuItem_Click", 3)] // 商品 2 つと合計
    [InlineData("Prg084Form", "Prg083Form_Shown", "printButton_Click", 1)]       // 欠品は P2 だけ
    [InlineData("Prg085Form", "Prg085Form_Shown", "printButton_Click", 2)]       // 売上の P2 と合計
    [InlineData("Prg086Form", "Prg086Form_Shown", "printButton_Click", 3)]
    public void EosListOfOneCustomerIsShownAndPrinted(string formName, string shown, string print, int rows)
    {
        FineDatabase.Create("Fine_jobs11_eos");
        AddEosData();
        // The form type is looked up by name in the assembly that holds Prg081Form and built with
        // an empty argument array.
        using (Form form = (Form)Activator.CreateInstance(typeof(Prg081Form).Assembly.GetType("Fine." + formName), new object[] { new string[0] }))
        {
            Run(() => Call(form, shown, form, EventArgs.Empty), Ok);
            Find<TextBox>(form, "tskcodTextBox").Text = "C001";
            Handler(form, "tskcodTextBox_Leave");
            var list = (System.Collections.IList)Get(form, "syukeiRecList");
            List<int> pages = new List<int>();
            Assert.Empty(Run(() => Handler(form, print), Preview, CountPages(pages)));
            Assert.Equal(rows, list.Count);
            Assert.Equal(new[] { 1 }, pages);
        }
    }

    /// <summary>
    /// Opens the condition dialog with OK, then enters customer C001 and leaves the box so the form
    /// loads that customer's rows.
    /// </summary>
    static T OpenEosForm<T>(string shown) where T : Form
    {
        T form = (T)Activator.CreateInstance(typeof(T), new object[] { new string[0] });
        Run(() => Call(form, shown, form, EventArgs.Empty), Ok);
        Find<TextBox>(form, "tskcodTextBox").Text = "C001";
        Handler(form, "tskcodTextBox_Leave");
        return form;
    }

    [Fact]
    public void EosListsTakeShortagesOrderKindsAndTheSalesFallback()
    {
        FineDatabase.Create("Fine_jobs11_eos2");
        AddEosData();
        string file = Path.GetTempFileName();

        // 欠品一覧表: 納品数が受注数に足りない行だけ、欠品数を取引先ごとのファイルに出力
        using (Prg084Form form = OpenEosForm<Prg084Form>("Prg083Form_Shown"))
        {
            // P2 is the only shortage: 5 ordered against 3 on the slip.
            Assert.Equal("P2", ((List<HANBAIREC>)Get(form, "syukeiRecList")).Single().shncod);
            // The export dialog is given the temp file path before OK.
            Run(() => Handler(form, "fileButton_Click"), dialog => { Find<TextBox>(dialog, "exportFileTextBox").Text = file; Click(dialog, "okButton"); });
            Assert.Equal(new[] { "24/03/05", "1,\"本店\",1,1,\"P2\",\"みかん\",2,01" }, File.ReadAllLines(file, Encoding.GetEncoding(932)));
            File.Delete(file);
            // 条件を設定し直すと取引先が消え、ファイル出力は何もしない
            Run(() => Handler(form, "conditionButton_Click"), Ok);
            // No dialog appears and nothing is written, so the deleted file stays absent.
            Assert.Empty(Run(() => Handler(form, "fileButton_Click")));
            Assert.False(File.Exists(file));
        }
        // 出荷一覧表: 伝票に店コードが無ければ、見出しの店舗は支店マスターの店コード
        SitenMst sitenMst = new SitenMst();
        SITENREC siten = new SITENREC();
        Assert.True(sitenMst.GetRecord(siten, 1, "C001", 1));
        // Gives branch 1 a store code that the shipping list must fall back to, since the slips
        // carry none.
        siten.msecod = 1234;
        Assert.True(sitenMst.UpdateRecord(siten));
        using (Prg086Form form = OpenEosForm<Prg086Form>("Prg086Form_Shown"))
        {
            Assert.Empty(Run(() => Handler(form, "printButton_Click"), Preview, CountPages(new List<int>())));
            Assert.Equal(1234, ((List<HANBAIREC>)Get(form, "syukeiRecList"))[0].msecod);
        }
        // 商品別受注集計表: 受注数と納品数
        using (Prg082Form form = OpenEosForm<Prg082Form>("Prg082Form_Shown"))
        {
            var p2 = ((System.Collections.IList)Get(form, "syukeiRecList")).Cast<Prg082Form.SYUKEIREC>().Single(r => r.shncod == "P2");
            // P2's order quantity comes from jsuryo (5) and its delivered quantity from the slip
            // (3).
            Assert.Equal(new[] { 5m, 3m }, new[] { p2.jsuryo, p2.nsuryo });
        }
        // ピッキングリスト: 通常の発注 (発注区分 0) に絞ると EOS の受注は出ない
        MyApplication.Conditions.hcukbn = 0;
        using (Prg083Form form = OpenEosForm<Prg083Form>("Prg087Form_Shown"))
            Assert.Equal(0, ((System.Collections.IList)Get(form, "syukeiRecList")).Count);
        // ＥＯＳ受注一覧表: その入力日に受注が無ければ売上 (受注取込) を一覧にする
        MyApplication.Conditions.hizuke2[0] = new DateTime(2024, 3, 6);
        using (Prg081Form form = OpenEosForm<Prg081Form>("Prg081Form_Shown"))
        {
            Assert.Equal(2, (byte)Get(form, "trdkbn"));
            Assert.Equal("P2", ((List<HANBAIREC>)Get(form, "syukeiRecList")).Single().shncod);
        }
    }

    // ---- EOS 受信 (EOSImportDialog): 取引先の EOS発注レイアウト (.rly) どおりの受信ファイルを伝票にする

    static string EosRecord(params string[] items) { return string.Concat(items).PadRight(64); }

    [Fact]
    public void EosImportTurnsTheReceivedFileIntoSlipsAndRefusesAMisorderedOne()
    {
        FineDatabase.Create("Fine_jobs11_eosin");
        AddEosData();
        // A unique temp folder serves as both the application and the receive folder, so the
        // layout file and the received file are both read from it.
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "eosin-" + Guid.NewGuid().ToString("N"))).FullName;
        string applicationFolder = UserSetting.ApplicationFolder;
        UserSetting.ApplicationFolder = UserSetting.EOSReceiveFolder = folder;
        MyApplication.LoginAccount = new ACCOUNTREC { role = 2 };
        TorisakiMst torisakiMst = new TorisakiMst();
        TORISAKIREC torisaki = new TORISAKIREC();
        torisakiMst.GetRecord(torisaki, 1, "C001");
        // Points the customer at the layout name JCA64 and the received file order.txt written
        // below.
        torisaki.optstr = "20:JCA64,30:order.txt";
        Assert.True(torisakiMst.UpdateRecord(torisaki));
        // The header offsets 1, 9, 17 and 25 line up with the 8-, 8-, 8- and 4-character fields
        // built below after the "A" record type. The detail reads 16 characters of code, 6 of
        // quantity and 8 of cost with 2 decimals.
        File.WriteAllLines(Path.Combine(folder, "JCA64.rly"), new[] {
            "[ファイル形式]", "ファイル形式 = JCA", "レコード長 = 64", "ヘッダレコード区分 = A", "明細レコード区分 = D", "支店コード変換 = 無し", "納品数量 = 0",
            "[ヘッダレコード定義]", "伝票番号 9 1 8 0", "発注日 9 9 8 0", "納品日 9 17 8 0", "店コード 9 25 4 0",
            "[明細レコード定義]", "商品コード X 1 16 0", "数量 9 17 6 0", "原価単価 9 23 8 2" }, Encoding.GetEncoding(932));
        // The delivery date is tomorrow, so the imported slip's nouhzk can be compared exactly.
        DateTime nouhzk = DateTime.Today.AddDays(1);
        string header = EosRecord("A", "00000202", DateTime.Today.ToString("yyyyMMdd"), nouhzk.ToString("yyyyMMdd"), "0001");
        string p1 = EosRecord("D", "P1".PadRight(16), "000015", "00100000");
        // The first pass puts the detail before its header and must be refused; the second has the
        // right order and must succeed.
        foreach (string[] records in new[] { new[] { p1, header }, new[] { header, p1 } })
        {
            File.WriteAllText(Path.Combine(folder, "order.txt"), string.Join("\r\n", records) + "\r\n", Encoding.GetEncoding(932));
            using (EOSImportDialog dialog = new EOSImportDialog(2))
            {
                // The dialog is shown non-modally so its OK button can be clicked; messages[0]
                // comes from the first message box or finished progress dialog.
                dialog.Show();
                Button ok = Find<Button>(dialog, "okButton");
                Assert.True(ok.Enabled);
                List<string> messages = Run(() => ok.PerformClick());
                Assert.EndsWith(records[0] == header ? "全てのEOSデータのインポートに成功しました" : "レコードの順番が違います", messages[0]);
            }
        }
        // 受信した数量は受注数量、納品数量と金額は 0 (納品数量 = 0): 明細の前にヘッダの無い 1 回目は何も残さない
        HanbaiDat hanbaiDat = new HanbaiDat();
        List<string> rows = new List<string>();
        // Only the import's slip 202 is read back, as order lines with meikbn 0.
        hanbaiDat.OpenSqlDataReader("select * from Hanbai where trdkbn = 2 and denpno = 202 and meikbn = 0");
        for (HANBAIREC rec = new HANBAIREC(); hanbaiDat.ReadSqlDataReader(rec); )
            rows.Add(string.Format("{0} {1} {2:0} {3:0} {4} {5} {6}", rec.stncod, rec.shncod, rec.jsuryo, rec.suryo, rec.tanka, rec.nouhzk == nouhzk, rec.hatkbn));
        hanbaiDat.CloseSqlDataReader();
        // Worked example: quantity 000015 becomes jsuryo 15, and cost 00100000 read with two
        // decimals becomes 1000.00. The slip quantity stays 0 because of "納品数量 = 0". Exactly one
        // row means the refused pass left nothing behind.
        Assert.Equal(new[] { "1 P1 15 0 1000.00 True 1" }, rows);
        UserSetting.ApplicationFolder = applicationFolder;
        Directory.Delete(folder, true);
    }

    // ---- 出荷確認処理 (0 088)

    /// <summary>バーコードリーダーが打つように、コードと Enter を入力欄に送る</summary>
    static void Scan(Form dialog, string code)
    {
        Find<TextBox>(dialog, "inputTextBox").Text = code;
        // The key handler is called directly with Enter, as a scanner would send it after the
        // code.
        Call(dialog, "inputTextBox_KeyDown", dialog, new KeyEventArgs(Keys.Return));
    }

    static void OpenBranch(Prg088Form form)
    {
        // Loads customer C001 and then branch 1, which fills the screen's list for that branch.
        Find<TextBox>(form, "tskcodTextBox").Text = "C001";
        Handler(form, "tskcodTextBox_Leave");
        Find<FenviVan.NumericTextBox>(form, "stncodTextBox").Value = 1;
        Handler(form, "stncodTextBox_Leave");
    }

    [Fact]
    public void ShippingIsCountedByScansAndBarcodeSheetsPrint()
    {
        FineDatabase.Create("Fine_jobs11_syukka");
        AddEosData();
        List<int> pages = new List<int>();
        using (Prg088Form form = new Prg088Form(new string[0]))
        {
            Run(() => Call(form, "Prg083Form_Shown", form, EventArgs.Empty), Ok);
            OpenBranch(form);
            var list = (List<HANBAIREC>)Get(form, "syukeiRecList");
            // Two rows: P1 and P2 from the 1 March orders.
            Assert.Equal(2, list.Count);
            // 未出荷確認表は出荷し切っていない P2 を載せる
            Assert.Empty(Run(() => Handler(form, "printThisKakuninhyoMenuItem_Click"), Preview, CountPages(pages)));

            // P2 (受注 5、出荷済 3) を 2 回読む。未登録のコードは断られ、読み過ぎは取り消せる
            string refused = null;
            Run(() => Handler(form, "syukkaButton_Click"), dialog =>
            {
                // 支店一覧のシートのとおり、得意先と支店を読んでから商品
                Scan(dialog, "!T C001");
                Scan(dialog, "!S 0001");
                Scan(dialog, "P2");
                Scan(dialog, "P2");
                // An unregistered code is refused, and the refusal text is read before the next
                // scan replaces it.
                Scan(dialog, "XX");
                refused = Find<TextBox>(dialog, "messageTextBox").Text;
                Scan(dialog, "!F OK");
                Scan(dialog, "P2");
                Scan(dialog, "!F CANCEL");
                // The read after OK went past the order, and CANCEL undid it, so nothing remains
                // unshipped.
                Assert.Equal("0", Find<TextBox>(dialog, "minouTextBox").Text);
                Scan(dialog, "!F CLOSE");
            });
            Assert.Equal("この商品は登録されていません。", refused);
            // The list now holds the scanned total: 3 + 2 = 5.
            Assert.Equal(5m, list.Single(r => r.shncod == "P2").suryo);

            // 出荷し切ると確認表は印刷されない。読み取り用のバーコード (機能・支店・商品) は印刷する
            Assert.Empty(Run(() => Handler(form, "printThisKakuninhyoMenuItem_Click"), Preview));
            foreach (string sheet in new[] { "printFunctionMenuItem_Click", "printSitenMenuItem_Click", "prinSyohinMenuItem_Click" })
                Assert.Empty(Run(() => Handler(form, sheet), Preview, CountPages(pages)));

            // 一覧で選んだ商品で開くと出荷済の 5 から始まり、読む前の "!N 2" はそれに 2 を足す
            ((FenviVan.ScrollWnd)Get(form, "scrollWnd")).SelectedRowIndex = list.FindIndex(r => r.shncod == "P2");
            Run(() => Handler(form, "syukkaButton_Click"), dialog =>
            {
                Scan(dialog, "!N 2");
                Scan(dialog, "!F CLOSE");
            });
            // "!N 2" adds 2 to the 5 already shipped, giving 7.
            Assert.Equal(7m, ((List<HANBAIREC>)Get(form, "syukeiRecList")).Single(r => r.shncod == "P2").suryo);
        }
        // Four single pages: the first confirmation sheet and the three barcode sheets.
        Assert.Equal(new[] { 1, 1, 1, 1 }, pages);
    }
}
