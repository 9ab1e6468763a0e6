/*
 * Drives slip entry, receipts, invoices and their printing through the objects the screens use.
 * NewSlip and SavedReceipt build HasseiDenpyo and KessaiDenpyo slips line by line and total them,
 * and the tests save and reload them. Print objects are created and filled by reflection. Printed
 * loads a shipped layout into a print object's private report form, draws page 1 onto an A4-sized
 * 96 dpi bitmap and returns the values set while drawing, so both values and ink positions can be
 * checked. Most tests create their own database; static CompanySetting values are reset where a
 * test changes them.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Fine;
using MapleExpression;
using MapleReport;
using Xunit;

/// <summary>
/// 伝票入力 (0 001 n)、入金 (0 002)、請求書 (0 022) のジョブ: 伝票を入れ、保存し、出荷した様式に印刷する。
/// </summary>
public class SlipJobsTests
{
    /// <summary>
    /// Today, fixed once for the class and used as slip, input and period date throughout.
    /// </summary>
    static readonly DateTime Day = DateTime.Today;

    /// <summary>
    /// Dialogs and print objects keep their forms, grids and slip data in private fields read
    /// through this.
    /// </summary>
    static object Get(object o, string name)
    {
        return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static void AddMasters(byte szecal, byte szehas)
    {
        // Sets a login account with role 2, then inserts customer 1001, ABC商事, whose szecal and
        // szehas come from the caller.
        MyApplication.LoginAccount = new ACCOUNTREC() { role = 2 };
        TORISAKIREC torisaki = new TORISAKIREC();
        torisaki.tskkbn = 1;
        torisaki.tskcod = "1001";
        torisaki.tsknam = "ABC商事";
        torisaki.shtnam = "ABC";
        torisaki.simkbn = 31;
        torisaki.szecal = szecal;
        torisaki.szehas = szehas;
        torisaki.nouform = 1;
        torisaki.seiform = 1;
        Assert.True(new TorisakiMst().InsertRecord(torisaki));
    }

    // 伝票入力画面が明細ごとにするのと同じく、金額と明細の消費税を置いて伝票合計を計算する
    static HasseiDenpyo NewSlip(byte szecal, byte szehas, params decimal[] suryoTanka)
    {
        HasseiDenpyo denpyo = new HasseiDenpyo();
        // The same 1, 2, 0 values are passed to Load when the slip is read back.
        denpyo.Clear(1, 2, 0, Day, 1, Day);
        denpyo.HeaderRec.tskcod = "1001";
        // Arguments come as quantity, price pairs, so i steps by 2 and i / 2 is the line index:
        // 10, 120, 3, 250 gives P001 as 10 × 120 and P002 as 3 × 250.
        for (int i = 0; i < suryoTanka.Length; i += 2)
        {
            denpyo.MeisaiInsert(i / 2);
            HANBAIREC meisai = denpyo.MeisaiRecList[i / 2];
            meisai.shncod = "P00" + (i / 2 + 1);
            meisai.shnnam = "商品" + (i / 2 + 1);
            meisai.suryo = suryoTanka[i];
            meisai.tanka = suryoTanka[i + 1];
            // The int cast drops any fraction of the product.
            meisai.kingak = (int)(meisai.suryo * meisai.tanka);
            MyApplication.SetSyohizei(meisai, Day, szehas);
        }
        // CalcTotal then sums the lines under szecal and szehas: 1200 + 750 = 1950 with 156 tax in
        // the tests below.
        denpyo.CalcTotal(szecal, 1, szehas, true, false);
        return denpyo;
    }

    // 入金伝票画面と同じく、現金 (科目 1) の明細を置いて保存する
    static KessaiDenpyo SavedReceipt(int kingak, byte tskkbn = 1)
    {
        KessaiDenpyo kessai = new KessaiDenpyo();
        // One cash line (nkncod 1) of kingak for customer 1001; it is totalled and saved, and a
        // false Save fails the test.
        kessai.Clear(tskkbn, Day, 1, Day);
        kessai.HeaderRec.tskcod = "1001";
        kessai.MeisaiInsert(0);
        kessai.MeisaiRecList[0].nkncod = 1;
        kessai.MeisaiRecList[0].kingak = kingak;
        kessai.CalcTotal();
        Assert.True(kessai.Save());
        return kessai;
    }

    // 001_Fine/data の様式 (ビルドで Fine.exe と同じくテストの出力先にも写る)
    static string FormFile(string formName)
    {
        // Layouts are looked up beside the test assembly by name with .rrp.
        return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, formName + ".rrp");
    }

    static Variables Printed(object print, string formName, out Bitmap page)
    {
        // The layout goes into the print object's own form, so its drawing prints with the
        // object's data.
        ReportForm reportForm = (ReportForm)Get(print, "reportForm");
        ReportFormDrawing drawing = (ReportFormDrawing)Get(print, "reportFormDrawing");
        reportForm.LoadRegacyForm(FormFile(formName));
        // 794 × 1123 pixels at 96 dpi is an A4 sheet, 210 × 297 mm.
        page = new Bitmap(794, 1123);
        page.SetResolution(96, 96);
        using (Graphics g = Graphics.FromImage(page))
        {
            g.Clear(Color.White);
            Assert.True(drawing.BeginPrint(0));
            drawing.PrintPage(g, 1);
        }
        // SubdocVariables holds the values the print put into the layout while drawing.
        return (Variables)typeof(ReportForm).GetProperty("SubdocVariables", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reportForm);
    }

    /// <summary>
    /// Counts pixels whose red channel is below 100, so dark ink counts but the red error colour
    /// does not.
    /// </summary>
    static int Ink(Bitmap page, Rectangle area)
    {
        int n = 0;
        for (int y = area.Top; y < area.Bottom; y++)
            for (int x = area.Left; x < area.Right; x++)
                if (page.GetPixel(x, y).R < 100) n++;
        return n;
    }

    [Fact]
    public void SaleSlipIsSavedWithItsTaxAndPrintsOnTheDeliveryNoteLayout()
    {
        FineDatabase.Create("Fine_jobs9_slip");
        AddMasters(1, 0);
        HasseiDenpyo denpyo = NewSlip(1, 0, 10m, 120m, 3m, 250m);
        Assert.True(denpyo.Save());

        HasseiDenpyo loaded = new HasseiDenpyo();
        // Read back with the same kinds: two lines and tax 156, which is 8% of 1950.
        loaded.Load(denpyo.HeaderRec, false, 1, 2, 0, Day, 1, Day);
        Assert.Equal(2, loaded.MeisaiCount);
        Assert.Equal(156, loaded.Syohize);
        // Totalling again with true as the last argument gives amount 1950 and tax-included 2106 =
        // 1950 + 156.
        loaded.CalcTotal(1, 1, 0, true, true);
        Assert.Equal(1950, loaded.KingakuGoukei);
        Assert.Equal(2106, loaded.ZeikomiGoukei);

        // 伝票登録の「納品書(A4縦2分割)」印刷: 取引先の納品書様式 1 が出荷した様式
        TORISAKIREC torisaki = new TORISAKIREC();
        new TorisakiMst().GetRecord(torisaki, 1, "1001");
        Assert.Equal("納品書(A4縦2分割)", MyApplication.GetReportFormName(0, torisaki));
        // HasseiDenpyoPrint is non-public, so it is built by reflection and given the loaded slip
        // through its denpyo field.
        object print = Activator.CreateInstance(typeof(MyApplication).Assembly.GetType("Fine.HasseiDenpyoPrint"), true);
        print.GetType().GetField("denpyo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(print, loaded);
        Bitmap page;
        Variables values = Printed(print, "納品書(A4縦2分割)", out page);
        Assert.Equal(2106m, values.GetValiable("伝票合計金額").Value);
        Assert.Equal("ABC商事", values.GetValiable("取引先名").Value);
        // 明細 2 行は 50mm から 7mm 間隔 (96dpi で 189px から 26px)、3 行目以降は空
        Assert.True(Ink(page, new Rectangle(57, 190, 680, 50)) > 100);
        Assert.Equal(0, Ink(page, new Rectangle(57, 246, 680, 100)));
    }

    // 伝票毎 (szecal 1) は伝票の課税対象額に、明細毎 (2) は明細ごとに税をかけて端数を処理する
    [Theory]
    [InlineData(1, 0, 16)]  // 伝票毎・切り捨て: (105+105)×8% = 16.8 → 16
    [InlineData(1, 1, 17)]  // 伝票毎・切り上げ → 17
    [InlineData(1, 2, 17)]  // 伝票毎・四捨五入 → 17
    [InlineData(2, 0, 16)]  // 明細毎・切り捨て: 8.4 → 8 が 2 行
    [InlineData(2, 1, 18)]  // 明細毎・切り上げ: 8.4 → 9 が 2 行
    public void SlipTaxFollowsTheCustomersCalculationAndRounding(byte szecal, byte szehas, int tax)
    {
        FineDatabase.Create("Fine_jobs9_tax");
        HasseiDenpyo denpyo = NewSlip(szecal, szehas, 1m, 105m, 1m, 105m);
        // Per-line tax rounds each line before adding, so rounding up gives 9 + 9 = 18 per line
        // but 17 per slip.
        Assert.Equal(tax, denpyo.Syohize);
        Assert.Equal(210 + tax, denpyo.ZeikomiGoukei);
    }

    [Fact]
    public void InvoiceShowsThePeriodsPreviousBalanceSalesReceiptsAndTax()
    {
        FineDatabase.Create("Fine_jobs9_invoice");
        AddMasters(1, 0);
        // 前月の売上 500 円 (税 40) は前回請求額に、今月の売上と入金 1,000 円は今回分に入る
        DateTime bgnday = new DateTime(Day.Year, Day.Month, 1);
        // A 500 sale dated the day before the month starts, so it and its 40 tax belong to the
        // previous balance.
        HasseiDenpyo before = NewSlip(1, 0, 1m, 500m);
        before.HeaderRec.hizuke = bgnday.AddDays(-1);
        Assert.True(before.Save());
        Assert.True(NewSlip(1, 0, 10m, 120m, 3m, 250m).Save());
        KessaiDenpyo kessai = SavedReceipt(1000);

        // 請求書 (0 022) の印刷: 様式「請求書(A4縦)」のオプションで明細を選び、期間を集計する
        SeikyusyoPrint print = new SeikyusyoPrint(1, 0);
        Bitmap page;
        ReportForm reportForm = (ReportForm)Get(print, "reportForm");
        reportForm.LoadRegacyForm(FormFile("請求書(A4縦)"));
        // PrintSel comes from the invoice layout just loaded, which picks the detail lines for
        // Syukei.
        ReportFormSetting setting = (ReportFormSetting)Get(print, "reportFormSetting");
        HanbaiMeisai meisai = (HanbaiMeisai)Get(print, "hanbaiMeisai");
        DateTime endday = bgnday.AddMonths(1).AddDays(-1);
        // 調整科目の開始コードの無い会社設定 (0) は 6 として、現金の入金は入金日を決める
        CompanySetting.chobgn = 0;
        Assert.True(meisai.Syukei("請求書", bgnday, endday, 1, "1001", 0, false, false, setting.PrintSel, false, false, false));
        TorisakiSum sum = meisai.SubdocRecList[0].TorisakiSum;
        // Previous balance 500 + 40 = 540, receipts 1000 paid today, sales 1950 with tax 156,
        // current balance 540 − 1000 + 1950 + 156 = 1646.
        Assert.Equal(540, sum.zenzan);
        Assert.Equal(1000, sum.kessai);
        Assert.Equal(Day, sum.nkinbi);
        Assert.Equal(1950, sum.shngak[0]);
        Assert.Equal(156, sum.szegak1[0] + sum.szegak2[0]);
        Assert.Equal(540 - 1000 + 1950 + 156, sum.touzan);
        // 製品別 (印刷順 4) は期間初日の売上も商品ごとに数え、前日までの売上は前残に入る
        HanbaiMeisai byProduct = new HanbaiMeisai();
        // Over today alone, print order 4 lists the two products with quantity 10 first, and the
        // 540 from before today stays the previous balance.
        Assert.True(byProduct.Syukei("請求書", Day, Day, 1, "1001", 4, false, false, setting.PrintSel, false, false, false));
        Assert.Equal(2, byProduct.SubdocRecList[0].MeisaiRecList.Count);
        Assert.Equal(10m, byProduct.SubdocRecList[0].MeisaiRecList[0].hsuryo[0]);
        Assert.Equal(540, byProduct.SubdocRecList[0].TorisakiSum.zenzan);

        Variables values = Printed(print, "請求書(A4縦)", out page);
        Assert.Equal(1646m, values.GetValiable("当月残高").Value);
        // 明細: 商品 2 行・消費税・伝票計・入金の 5 行 (100mm から 7mm 間隔)
        Assert.True(Ink(page, new Rectangle(57, 380, 680, 130)) > 200);
    }

    // 見積書 (0 001 1) は件名を見出し行に残し、仕入伝票 (0 001 4) は商品の在庫を増やす
    [Fact]
    public void EstimateKeepsItsSubjectAndPurchaseSlipAddsStock()
    {
        FineDatabase.Create("Fine_jobs9b_kinds");
        AddMasters(1, 0);
        SYOHINREC syohin = new SYOHINREC();
        syohin.shncod = "P001";
        syohin.shnnam = "商品1";
        Assert.True(new SyohinMst().InsertRecord(syohin));

        HasseiDenpyo estimate = new HasseiDenpyo();
        // Kinds 1, 0 make an estimate; its subject Kenmei is saved and read back with the line.
        estimate.Clear(1, 0, 0, Day, 1, Day);
        estimate.HeaderRec.tskcod = "1001";
        estimate.Kenmei = "事務机一式";
        estimate.MeisaiInsert(0);
        estimate.MeisaiRecList[0].shnnam = "机";
        estimate.MeisaiRecList[0].kingak = 30000;
        Assert.True(estimate.Save());
        HasseiDenpyo loaded = new HasseiDenpyo();
        loaded.Load(estimate.HeaderRec, false, 1, 0, 0, Day, 1, Day);
        Assert.Equal("事務机一式", loaded.Kenmei);
        Assert.Equal("机", loaded.MeisaiRecList[0].shnnam);

        HasseiDenpyo purchase = new HasseiDenpyo();
        // Kinds 0, 2 make a purchase slip; saving 5 of P001 raises zikosu4 from 0 to 5.
        purchase.Clear(0, 2, 0, Day, 1, Day);
        purchase.HeaderRec.tskcod = "2001";
        purchase.MeisaiInsert(0);
        purchase.MeisaiRecList[0].shncod = "P001";
        purchase.MeisaiRecList[0].suryo = 5m;
        Assert.True(purchase.Save());
        new SyohinMst().GetRecord(syohin, "P001");
        Assert.Equal(5m, syohin.zikosu4);

        // 開いた伝票を開き直さずに 2 度保存しても在庫は二重に動かない
        HasseiDenpyo reopened = new HasseiDenpyo();
        reopened.Load(purchase.HeaderRec, false, 0, 2, 0, Day, 1, Day);
        Assert.True(reopened.Save());
        // Two saves of the reopened slip still leave zikosu4 at 5, so the stock counts the slip
        // only once.
        Assert.True(reopened.Save());
        new SyohinMst().GetRecord(syohin, "P001");
        Assert.Equal(5m, syohin.zikosu4);
    }

    // 原価単価を「最終仕入単価」にした売上伝票 (0 001 3) は、商品の直近の仕入単価を原価単価にする
    [Fact]
    public void SaleSlipTakesTheLatestPurchasePriceAsCost()
    {
        FineDatabase.Create("Fine_jobs9b_cost");
        AddMasters(1, 0);
        HasseiDenpyo purchase = new HasseiDenpyo();
        purchase.Clear(0, 2, 0, Day, 1, Day);
        purchase.HeaderRec.tskcod = "2001";
        purchase.MeisaiInsert(0);
        purchase.MeisaiRecList[0].shncod = "P001";
        purchase.MeisaiRecList[0].suryo = 2m;
        purchase.MeisaiRecList[0].tanka = 80m;
        Assert.True(purchase.Save());

        SYOHINREC syohin = new SYOHINREC();
        syohin.shncod = "P001";
        // gnktnk 1 takes the latest purchase price as cost, so both entry dialogs must return the
        // 80 paid; the static setting returns to 0 in finally.
        CompanySetting.gnktnk = 1;
        try
        {
            foreach (Form dialog in new Form[] { new HasseiDialog(1, 2, 0), new HasseiDialog2(1, 2, 0) })
                using (dialog)
                    Assert.Equal(80m, dialog.GetType().GetMethod("GetGenkaTanka", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { syohin, Day }));
        }
        finally
        {
            CompanySetting.gnktnk = 0;
        }
    }

    // 明細メニュー「伝票一覧」で別の伝票のセット明細を取ると、その内訳が新しい内訳番号で写り、上書きしたセット明細の内訳は消える
    [Fact]
    public void SetLineTakenFromTheSlipListBringsItsOwnBreakdown()
    {
        FineDatabase.Create("Fine_jobs9c_setline");
        AddMasters(1, 0);
        HasseiDenpyo source = NewSlip(1, 0, 1m, 1000m);
        source.MeisaiRecList[0].meikbn = 1;
        // The source's only line becomes a set line (meikbn 1) whose breakdown 1 holds P101 and
        // P102.
        source.SetUchiwake(source.MeisaiRecList[0].uwknum = 1, new System.Collections.Generic.List<HANBAIREC> { new HANBAIREC { shncod = "P101" }, new HANBAIREC { shncod = "P102" } });
        Assert.True(source.Save());
        // The user menu is loaded and built so the dialog's slip-list menu item can run.
        Assert.True(MyApplication.LoadUserMenu());
        MyApplication.UserMenu.CreateMenu();
        foreach (Form dialog in new Form[] { new HasseiDialog(1, 2, 0), new HasseiDialog2(1, 2, 0) })
            using (dialog)
            {
                HasseiDenpyo denpyo = (HasseiDenpyo)Get(dialog, "denpyo");
                denpyo.Clear(1, 2, 0, Day, 1, Day);
                denpyo.HeaderRec.tskcod = "1001";
                // Each dialog starts with its own set line P900, breakdown 1 holding P901; taking
                // the other slip's line must replace both.
                denpyo.MeisaiRecList.Add(new HANBAIREC { shncod = "P900", meikbn = 1, uwknum = 1 });
                denpyo.SetUchiwake(1, new System.Collections.Generic.List<HANBAIREC> { new HANBAIREC { shncod = "P901" } });
                FenviVan.HyperGrid grid = (FenviVan.HyperGrid)Get(dialog, "meisaiGrid");
                grid.RowCount = 1;
                grid.SetCurrentPosition(3, 0, 0);
                // The slip list opens modally and blocks the Invoke below; a WinForms timer keeps
                // ticking in the modal loop, picks the source line in the visible Prg001Form and
                // closes it with OK.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                        if (form is Prg001Form && form.Visible)
                        {
                            ((FenviVan.ScrollWnd)Get(form, "scrollWnd")).SelectedRowRecord = source.MeisaiRecList[0].Clone();
                            form.DialogResult = DialogResult.OK;
                            break;
                        }
                };
                timer.Start();
                // The handler gets the menu item as sender, as a click would, and returns once the
                // timer has closed the list.
                dialog.GetType().GetMethod("denpyoListMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { Get(dialog, "denpyoListMenuItem"), EventArgs.Empty });
                timer.Stop();
                Assert.True(denpyo.Save());
                HasseiDenpyo saved = new HasseiDenpyo();
                saved.Load(denpyo.HeaderRec, false, 1, 2, 0, Day, 1, Day);
                System.Collections.Generic.List<HANBAIREC> parts = new System.Collections.Generic.List<HANBAIREC>();
                saved.GetUchiwake(saved.MeisaiRecList[0].uwknum, parts);
                // Whatever number the saved line's breakdown was given, it holds P101 and P102.
                Assert.Equal(new[] { "P101", "P102" }, parts.ConvertAll(r => r.shncod));
                denpyo.GetUchiwake(1, parts);
                // Breakdown 1, where P901 was, is empty after the line was replaced.
                Assert.Empty(parts);
            }
    }

    // 入金伝票 (0 002 1)・支払伝票 (0 002 0): 保存した伝票を開き直し、出荷した様式「入金伝票/支払伝票(A4縦2分割)」に印刷する
    [Theory]
    [InlineData(1, "入金伝票(A4縦2分割)")]
    [InlineData(0, "支払伝票(A4縦2分割)")]
    public void ReceiptIsSavedAndPrintsOnTheReceiptLayout(byte tskkbn, string formName)
    {
        FineDatabase.Create("Fine_jobs9b_receipt");
        AddMasters(1, 0);
        KessaiDenpyo kessai = SavedReceipt(1000, tskkbn);

        KessaiDenpyo loaded = new KessaiDenpyo();
        loaded.Load(kessai.HeaderRec, false, tskkbn, Day, 1, Day);
        // chobgn 0 counts as 6 here too, so the 1000 cash line gives both Goukei and Kessai 1000.
        CompanySetting.chobgn = 0;
        loaded.CalcTotal();
        Assert.Equal(1000, loaded.Goukei);
        Assert.Equal(1000, loaded.Kessai);
        object print = Activator.CreateInstance(typeof(MyApplication).Assembly.GetType("Fine.KessaiDenpyoPrint"), true);
        print.GetType().GetField("denpyo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(print, loaded);
        Bitmap page;
        Variables values = Printed(print, formName, out page);
        Assert.Equal(1000m, values.GetValiable("伝票合計金額").Value);
        // 明細 1 行目 (50mm、96dpi で 189px) に金額が出る
        Assert.True(Ink(page, new Rectangle(57, 190, 680, 24)) > 30);
    }

    // 伝票一覧のテキストエクスポート (0 001 5 › ファイル): 納品区分の列は日付でなく区分の値
    [Fact]
    public void SlipExportWritesTheDeliveryKindAndDates()
    {
        HANBAIREC rec = new HANBAIREC() { noukbn = 2, hizuke = Day, nouhzk = Day, gtanka = 12.5m, gkngak = 1250 };
        // Column 12 is the delivery kind itself, so noukbn 2 gives 2; column 13 is a yyyy/MM/dd
        // date.
        Assert.Equal("2", DataSchema.GetHanbaiFieldString(rec, 12, false));
        Assert.Equal(Day.ToString("yyyy/MM/dd"), DataSchema.GetHanbaiFieldString(rec, 13, false));
        // 原価金額の列は原価単価でなく原価金額
        Assert.Equal("1250", DataSchema.GetHanbaiFieldString(rec, 55, false));
    }

    // 売上伝票一覧の印刷 › 明細日報: 期間の伝票の明細に伝票計・日計・期間計が続く
    [Fact]
    public void DailyReportListsTheSlipLinesWithSlipDayAndPeriodTotals()
    {
        FineDatabase.Create("Fine_jobs9c_nippo");
        AddMasters(1, 0);
        Assert.True(NewSlip(1, 0, 10m, 120m, 3m, 250m).Save());
        Conditions cnd = MyApplication.Conditions;
        // Options go into the shared Conditions: nipodr[1, 2] is 2, the period is today alone, and
        // both customer bounds are blank.
        cnd.nipodr[1, 2] = 2;
        cnd.bgnday2[0] = cnd.endday2[0] = Day;
        cnd.bgntsk[1] = cnd.endtsk[1] = "";
        object report = Activator.CreateInstance(typeof(MyApplication).Assembly.GetType("Fine.Prg001Report"), true);
        foreach (var f in new[] { "tskkbn", "trdkbn", "denpyoTotalPrint" })
            report.GetType().GetField(f, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(report, f == "tskkbn" ? (object)(byte)1 : f == "trdkbn" ? (object)(byte)2 : true);
        var e = new System.Drawing.Printing.PrintEventArgs();
        // PreparePrint fills hanbaiRecList and must not cancel the print.
        report.GetType().GetMethod("PreparePrint").Invoke(report, new object[] { e });
        Assert.False(e.Cancel);
        var list = (System.Collections.Generic.List<HANBAIREC>)Get(report, "hanbaiRecList");
        // Total lines use meikbn 97, 98 and 99 in that order; with one slip of 1950 + 156 the last
        // total is 2106.
        Assert.Equal(new[] { 97, 98, 99 }, list.ConvertAll(r => (int)r.meikbn).FindAll(k => k >= 97));
        Assert.Equal(2106, list[list.Count - 1].kingak);
    }

    // システム設定 › 帳票 の様式ボタン: 選択ダイアログが並べる様式は、印刷が読み込む配布様式
    [Fact]
    public void FormChooserListsTheShippedLayoutsThePrintLoads()
    {
        // Layouts are sought under ApplicationFolder, here the test output folder where the
        // shipped layouts are copied.
        UserSetting.ApplicationFolder = AppDomain.CurrentDomain.BaseDirectory;
        FormSelectDialog dialog = new FormSelectDialog(0);
        System.Windows.Forms.ListBox list = (System.Windows.Forms.ListBox)Get(dialog, "listBox");
        list.SelectedItem = "入金伝票(A4縦2分割)";
        // Choosing an item gives SelectedFileName, which GetFormFileFullName must resolve to an
        // existing file.
        Assert.Equal("入金伝票(A4縦2分割)", dialog.SelectedFileName);
        Assert.True(System.IO.File.Exists(MyApplication.GetFormFileFullName(dialog.SelectedFileName, true)));
    }

    // 発注伝票・受注伝票の印刷 (0 001 2/3 › 印刷): 新しい会社の様式選択に出荷した様式が並び、見積依頼書には入力行がある
    [Theory]
    [InlineData(2, "発注書(A4縦2分割)")]
    [InlineData(3, "受注書(A4縦2分割)")]
    public void NewCompanyPrintsOrdersOnTheShippedLayouts(int formKind, string formName)
    {
        UserSetting.ApplicationFolder = AppDomain.CurrentDomain.BaseDirectory;
        // SetDefault builds a new company's settings, whose first slip setting must allow at least
        // one input line.
        CompanySetting.SetDefault();
        Assert.True(CompanySetting.hden[0].linmax > 0);
        // A new PrintFormSelectDialog preselects the shipped layout for the kind: 2 gives 発注書 and
        // 3 gives 受注書.
        System.Windows.Forms.ComboBox list = (System.Windows.Forms.ComboBox)Get(new PrintFormSelectDialog(formKind), "formComboBox");
        Assert.Equal(formName, (string)((IDValue)list.SelectedItem).Value);
        Assert.True(System.IO.File.Exists(MyApplication.GetFormFileFullName(formName, true)));
    }

    [Fact]
    public void SlipBeforeTheModifyLockDateIsRefused()
    {
        FineDatabase.Create("Fine_jobs9_lock");
        CompanySetting.dmomod = 2;
        // With lock mode 2 and yesterday as the lock date, a slip from yesterday is refused and
        // one from today accepted, so the lock covers the lock date itself.
        MyApplication.SystemRec.dmodate = Day.AddDays(-1);
        HANBAIREC slip = new HANBAIREC();
        slip.hizuke = Day.AddDays(-1);
        Assert.False(MyApplication.HanbaiModifiable(slip));
        slip.hizuke = Day;
        Assert.True(MyApplication.HanbaiModifiable(slip));
        // dmomod is static and is reset for later tests.
        CompanySetting.dmomod = 0;
    }
}
