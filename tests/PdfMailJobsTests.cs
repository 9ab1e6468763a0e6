/*
 * Tests that drive the printing and mail paths end to end. Each test creates a database, inserts
 * customers and slips, then reaches non-public print classes and fields through reflection and
 * starts the same routine a menu command would. The output is then checked in one of three ways:
 * as PDF files read back with pdftotext, pdftoppm and pdfinfo, as bitmap pixels, or as the
 * generated mail text. Run starts those tools and returns their standard output. PrintToPdf sends
 * a PrintDocumentEx to a file before a job runs, and ReadWords turns page 1 of a PDF into a map
 * from word to bounding box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FenviVan;
using Fine;
using MapleExpression;
using MapleReport;
using Xunit;

// 売上伝票PDF一覧（Prg017Form）の PDF 作成と、請求書PDF一覧（0 018）のメール送付：
// SendMailDialog が送り先の得意先を引き、送信ボタンと同じく送付テンプレートから件名と本文を作ります。
public class PdfMailJobsTests
{
    // 「この売上伝票PDFを再作成」と同じ HasseiDenpyoPDFCreate.Print。前に選んだ用紙設定が残っていればダイアログなしで書く
    [Fact]
    public void SlipPdfIsWrittenUnderTheSlipsNameAndTheSlipIsMarkedPrinted()
    {
        // Later inserts and saves in this test go to the database created here, so this call has
        // to come first.
        FineDatabase.Create("Fine_h9b_slippdf");
        // LoginAccount is static, so each printing test sets it itself instead of relying on a
        // value left by another test.
        MyApplication.LoginAccount = new ACCOUNTREC() { role = 2 };
        // ApplicationFolder is static as well and is pointed at the test binaries' directory
        // before any form or print class is created.
        UserSetting.ApplicationFolder = AppDomain.CurrentDomain.BaseDirectory;
        TORISAKIREC customer = new TORISAKIREC { tskkbn = 1, tskcod = "1001", tsknam = "ABC商事", simkbn = 31, szecal = 1, nouform = 1 };
        new TorisakiMst().InsertRecord(customer);
        HasseiDenpyo denpyo = new HasseiDenpyo();
        denpyo.Clear(1, 2, 0, DateTime.Today, 1, DateTime.Today);
        denpyo.HeaderRec.tskcod = "1001";
        // One detail line, 3 × 1,200 = 3,600. The amount is set by hand to match, because
        // CalcTotal below sums amounts and does not multiply them.
        denpyo.MeisaiInsert(0);
        denpyo.MeisaiRecList[0].shnnam = "商品1";
        denpyo.MeisaiRecList[0].suryo = 3;
        denpyo.MeisaiRecList[0].tanka = 1200;
        denpyo.MeisaiRecList[0].kingak = 3600;
        // Totals are rebuilt after the detail line is edited. Save is asserted, so a failed insert
        // stops the test before printing.
        denpyo.CalcTotal(1, 1, 0, true, false);
        Assert.True(denpyo.Save());
        // The store is a private static of MyApplication and can only be reached by reflection.
        // The cast fails at once if the field's type changes.
        DocumentSettingStore store = (DocumentSettingStore)typeof(MyApplication).GetField("documentSettingStore", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        // 作成ダイアログで選んだ用紙（プリンタの A4）が文書名ごとに残る
        PrintDocument chosen = new PrintDocument { DocumentName = MyApplication.GetReportFormName(0, customer) };
        // If the printer lists no paper named A4, the default size stays. If several are named A4,
        // the last one wins.
        foreach (PaperSize size in chosen.PrinterSettings.PaperSizes)
            if (size.PaperName == "A4")
                chosen.DefaultPageSettings.PaperSize = size;
        store.StoreDocumentSettings(chosen);
        string folder = Path.Combine(Path.GetTempPath(), "売上伝票PDF");

        // The class is looked up by name in the application assembly and built with its
        // parameterless constructor.
        object pdfCreate = Activator.CreateInstance(typeof(MyApplication).Assembly.GetType("Fine.HasseiDenpyoPDFCreate"));
        // Arguments are the saved header record, the output folder and false, in that order.
        pdfCreate.GetType().GetMethod("Print").Invoke(pdfCreate, new object[] { denpyo.HeaderRec, folder, false });
        // The expected name follows a fixed layout: customer code, the date as yyMMdd, then a
        // fixed digit run. For example, on 5 March 2024 the file is 売上伝票[1001-2403050010001].pdf.
        string pdf = Path.Combine(folder, string.Format("売上伝票[1001-{0:yyMMdd}0010001].pdf", DateTime.Today));
        // Mono は印刷をファイルへ PostScript で書くので、PrintDocumentEx がホストの ps2pdf で PDF にしている
        Assert.StartsWith("%PDF", File.ReadAllText(pdf));
        HANBAIREC saved = new HANBAIREC();
        // The record is reloaded by the header's key, so the flag is checked as stored in the
        // database and not as held in memory.
        Assert.True(new HanbaiDat().GetRecord(saved, denpyo.HeaderRec));
        Assert.Equal(1, saved.prtflg);
    }

    /// <summary>
    /// Checks that the mail dialog lists the customer with address and attachment name, and that
    /// the template text carries the closing, period and payment dates.
    /// </summary>
    [Fact]
    public void InvoiceMailGoesToTheCustomerWithTheTemplateText()
    {
        FineDatabase.Create("Fine_h9b_pdfmail");
        UserSetting.ApplicationFolder = AppDomain.CurrentDomain.BaseDirectory;
        // sknmon 1 and sknkbn 10 give the payment date of 10 April that is asserted below for a 31
        // March close.
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "1001", tsknam = "ABC商事", email = "abc@example.com", simkbn = 31, sknmon = 1, sknkbn = 10 });
        DateTime bgnday = new DateTime(2024, 3, 1), endday = new DateTime(2024, 3, 31);
        string pdf = Path.Combine(Path.GetTempPath(), "請求書[1001-240331].pdf");

        SendMailDialog dialog = new SendMailDialog(0, bgnday, endday);
        // AddMail looks the customer up by code and adds one list row for it.
        dialog.AddMail("1001", pdf);
        // The list view is a private field. Items[0] is the row AddMail just added.
        ListViewItem item = ((ListView)typeof(SendMailDialog).GetField("listView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Items[0];
        Assert.Equal(new[] { "ABC商事", "abc@example.com", Path.GetFileName(pdf) }, new[] { item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text });

        MailText mailText = new MailText();
        // The row's Tag is an object array whose first element is the customer record. The
        // template is filled from the same record the dialog loaded.
        Assert.True(mailText.CreateText(0, "請求書送付のご案内", (TORISAKIREC)((object[])item.Tag)[0], null, bgnday, endday));
        // The subject is the template title followed by the closing date, which is endday, 31
        // March 2024.
        Assert.Equal("請求書送付のご案内（2024年3月31日締め）", mailText.Subject);
        Assert.Contains("ABC商事", mailText.Body);
        Assert.Contains("2024年3月1日から2024年3月31日までのご請求書", mailText.Body);
        // 集金は翌月 10 日
        Assert.Contains("2024年4月10日までにお支払い", mailText.Body);
        // 集金日 30 は翌月 (30 日まで) でも 30 日
        Assert.True(mailText.CreateText(0, "請求書送付のご案内", new TORISAKIREC { tskkbn = 1, tskcod = "1001", tsknam = "ABC商事", simkbn = 31, sknmon = 1, sknkbn = 30 }, null, bgnday, endday));
        // April has 30 days, so collection day 30 lands exactly on 30 April, one month after the
        // close.
        Assert.Contains("2024年4月30日までにお支払い", mailText.Body);
    }

    // 請求書PDFを作成（SeikyusyoPDFCreate.PrintBatch）は得意先ごとに同じ様式で印刷する。頁の「消費税額」は
    // その得意先の期間の税で、前の得意先の最後の明細の「消費税額」（明細の税）ではない
    [Fact]
    public void InvoicePdfBatchGivesEachCustomerItsOwnTax()
    {
        FineDatabase.Create("Fine_h19a_pdfbatch");
        MyApplication.LoginAccount = new ACCOUNTREC() { role = 2 };
        UserSetting.ApplicationFolder = AppDomain.CurrentDomain.BaseDirectory;
        // Unlike the first test, the settings store is loaded through its public loader before the
        // batch class reads it.
        MyApplication.LoadDocumentSettingStore();
        MyApplication.Conditions.bgntsk[1] = MyApplication.Conditions.endtsk[1] = "";  // 全得意先
        // 1001 は伝票毎、1002・1003 は明細毎（1,410 円 2 行、8% の 112.8 を行ごとに切り捨てて 224。1003 は 30 行で 2 頁、3,360）
        foreach (string tskcod in new[] { "1001", "1002", "1003" })
        {
            // 1001 gets szecal 1 and the other two get szecal 2, which pairs with the per-slip and
            // per-line tax split in the comment above.
            byte szecal = tskcod == "1001" ? (byte)1 : (byte)2;
            // Line counts of 1, 2 and 30. With 30 lines, customer 1003's invoice runs onto a
            // second page.
            int lines = tskcod == "1001" ? 1 : tskcod == "1002" ? 2 : 30;
            new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = tskcod, tsknam = "得意先" + tskcod, simkbn = 31, szecal = szecal, seiform = 1 });
            HasseiDenpyo denpyo = new HasseiDenpyo();
            denpyo.Clear(1, 2, 0, DateTime.Today, 1, DateTime.Today);
            denpyo.HeaderRec.tskcod = tskcod;
            for (int i = 0; i < lines; i++)
            {
                denpyo.MeisaiInsert(i);
                HANBAIREC meisai = denpyo.MeisaiRecList[i];
                meisai.shnnam = "商品";
                meisai.suryo = 1;
                // Quantity is 1, so the unit price and the amount are the same value: 1,000 for
                // 1001 and 1,410 for the others.
                meisai.tanka = meisai.kingak = tskcod == "1001" ? 1000 : 1410;
                // Each line gets its own tax from today's date before the slip totals are
                // computed.
                MyApplication.SetSyohizei(meisai, DateTime.Today, 0);
            }
            denpyo.CalcTotal(szecal, 1, 0, true, false);
            Assert.True(denpyo.Save());
        }
        // The batch class is built by name with a single byte argument.
        object batch = Activator.CreateInstance(typeof(MyApplication).Assembly.GetType("Fine.SeikyusyoPDFCreate"), (byte)1);
        ReportForm reportForm = (ReportForm)batch.GetType().GetField("reportForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(batch);
        ReportFormDrawing drawing = (ReportFormDrawing)batch.GetType().GetField("reportFormDrawing", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(batch);
        // 頁の項目を描く前に、様式の式が読む「消費税額」（前の頁の明細のあと）
        List<object> taxes = new List<object>();
        // The handler runs each time a page's items are about to be drawn, and it appends the
        // value 消費税額 has at that moment. The list therefore gets one entry per page: 1 + 1 + 2 =
        // 4.
        drawing.PieceValuesNeeded += delegate
        {
            taxes.Add(new Expression((List<Variables>)typeof(ReportForm).GetProperty("VariablesList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reportForm)).Parse("消費税額"));
        };
        // The period runs from the first to the last day of the current month, which covers slips
        // dated today.
        DateTime bgnday = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        using (new CustomerProgramsTests.Answerer())
            batch.GetType().GetMethod("PrintBatch").Invoke(batch, new object[] { bgnday, bgnday.AddMonths(1).AddDays(-1), (byte)31, Path.Combine(Path.GetTempPath(), "請求書PDF") });
        // 1001 gives 1,000 × 8% = 80. 1002 gives floor(112.8) × 2 = 224. 1003 gives 112 × 30 =
        // 3,360, and the same value appears on both of its pages.
        Assert.Equal(new object[] { 80m, 224m, 3360m, 3360m }, taxes);

        // 中央揃え（Print x, y, 文字, 2）は x を中心に刷られる：表題は 105 mm、前回請求額は 35 mm。得意先名は 15 mm から左揃え
        Dictionary<string, RectangleF> words = ReadWords(Path.Combine(Path.GetTempPath(), "請求書PDF", string.Format("請求書[1001-{0:yyMMdd}].pdf", bgnday.AddMonths(1).AddDays(-1))));
        // The left edge of 得意先 is the origin. mm is points per millimetre, 72 / 25.4 ≈ 2.835.
        float left = words["得意先"].Left, mm = 72 / 25.4f;
        // The title's centre is the midpoint between its first and last glyph. 105 − 15 = 90 mm,
        // with ±2 points allowed.
        Assert.InRange((words["御"].Left + words["書"].Right) / 2 - left, 90 * mm - 2, 90 * mm + 2);
        // The amount label is centred at 35 mm, which is 35 − 15 = 20 mm from the customer name's
        // edge.
        Assert.InRange((words["前回請求額"].Left + words["前回請求額"].Right) / 2 - left, 20 * mm - 2, 20 * mm + 2);
    }

    static string Run(string command, string arguments)
    {
        // The tool is started directly, without the shell, and only standard output is redirected.
        using (Process process = Process.Start(new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            // All output is read before WaitForExit, so a tool that fills the pipe cannot block
            // while the test waits for it to exit.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }

    // 用紙への印刷（印刷先のファイル *.pdf）を、その PrintDocumentEx に向けて job で行う
    static void PrintToPdf(PrintDocumentEx printDocument, string pdf, Action job)
    {
        // An older file is removed so the checks only see this run's output. File.Delete does not
        // throw when the file is missing.
        File.Delete(pdf);
        // The print goes to this file and not to a printer, and the file name must be set before
        // the job runs.
        printDocument.PrinterSettings.PrintToFile = true;
        printDocument.PrinterSettings.PrintFileName = pdf;
        using (new CustomerProgramsTests.Answerer())
            job();
    }

    // 印刷した PDF の 1 頁目の語とその位置（ポイント）
    static Dictionary<string, RectangleF> ReadWords(string pdf)
    {
        Dictionary<string, RectangleF> words = new Dictionary<string, RectangleF>();
        // With -bbox, pdftotext writes one element per word with xMin, yMin, xMax and yMax
        // attributes. The pattern captures those four numbers and the word text, and "-" sends the
        // output to standard output.
        foreach (Match m in Regex.Matches(Run("pdftotext", "-bbox -f 1 -l 1 \"" + pdf + "\" -"), "xMin=\"([\\d.]+)\" yMin=\"([\\d.]+)\" xMax=\"([\\d.]+)\" yMax=\"([\\d.]+)\">([^<]*)<"))
        {
            float[] v = Enumerable.Range(1, 4).Select(i => float.Parse(m.Groups[i].Value)).ToArray();
            // pdftotext measures y from the top of the page, so Top is the word's upper edge. A
            // word that appears twice keeps its last box.
            words[m.Groups[5].Value] = RectangleF.FromLTRB(v[0], v[1], v[2], v[3]);
        }
        return words;
    }

    // 得意先一覧 › 印刷（TorisakiReport）を用紙へ：FenviVan の帳票の文字は罫線と同じくプレビューの位置に刷られる
    // （Mono の PostScript 印刷の Graphics は文字を PageUnit によらず 1/72 インチ単位で置くので、換算がなければ用紙の外）
    [Fact]
    public void PrintedCustomerListHasEachTextInItsRow()
    {
        FineDatabase.Create("Fine_h26_list");
        UserSetting.ApplicationFolder = AppDomain.CurrentDomain.BaseDirectory;
        MyApplication.LoadDocumentSettingStore();
        MyApplication.Conditions.bgntsk[1] = MyApplication.Conditions.endtsk[1] = "";
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "1001", tsknam = "青葉商事" });
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "1002", tsknam = "緑川工業" });
        TorisakiReport report = new TorisakiReport();
        // The report's PrintDocumentEx is private and is fetched so it can be sent to a file.
        PrintDocumentEx printDocument = (PrintDocumentEx)typeof(TorisakiReport).GetField("printDocument", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(report);
        string pdf = Path.Combine(Path.GetTempPath(), "得意先一覧表.pdf");
        PrintToPdf(printDocument, pdf, () => report.Print(1));
        Dictionary<string, RectangleF> words = ReadWords(pdf);

        // 行は 1/6 インチ、列は 1/12 インチ。表題は 0～1 行、見出しは 3 行、明細は 4 行目から。文字は列の 0.5 から
        Margins margins = printDocument.DefaultPageSettings.Margins;
        // The vertical centre in points is turned into inches (/72) and then into 1/6-inch rows
        // (×6). The top margin, given in hundredths of an inch, is subtracted in the same rows.
        // With a 100 margin and a centre at 126 pt, 10.5 − 6 gives 4.5, which truncates to row 4.
        Func<string, int> row = word => (int)((words[word].Top + words[word].Bottom) / 2 / 72 * 6 - margins.Top * 6 / 100f);
        Assert.InRange(row("得意先一覧表"), 0, 1);
        // The two customers take consecutive detail rows, 4 and 5, in code order.
        Assert.Equal(new[] { 4, 4, 5, 5 }, new[] { row("1001"), row("青葉商事"), row("1002"), row("緑川工業") });
        // The expected left edge is the left margin plus half a 1/12-inch column, converted to
        // points, with ±3 points allowed.
        Assert.InRange(words["1001"].Left, (margins.Left / 100f + 0.5f / 12) * 72 - 3, (margins.Left / 100f + 0.5f / 12) * 72 + 3);

        // 罫線は太線 0.5 mm（1.4 ポイント）・細線 0.2 mm の太さ：300 dpi で頁幅の 3 割を越えて黒い行が続くのは 8 行まで
        Run("pdftoppm", "-r 300 -f 1 -l 1 -singlefile -png \"" + pdf + "\" \"" + pdf + "\"");
        List<int> rules = new List<int>();
        using (Bitmap page = new Bitmap(pdf + ".png"))
            for (int y = 0, run = 0; y < page.Height; y++)
            {
                // Every fourth pixel across the row is sampled. The row counts as part of a rule
                // when more than 30% of those samples are darker than brightness 0.6.
                bool rule = Enumerable.Range(0, page.Width / 4).Count(x => page.GetPixel(x * 4, y).GetBrightness() < 0.6f) > page.Width / 4 * 0.3;
                // A run's length is recorded when a non-rule row ends it. A run that reaches the
                // last pixel row is not recorded.
                if (!rule && run > 0) rules.Add(run);
                run = rule ? run + 1 : 0;
            }
        Assert.NotEmpty(rules);
        // At 300 dpi a 0.5 mm line is 0.5 / 25.4 × 300 ≈ 5.9 pixels, so 8 leaves room for
        // anti-aliasing.
        Assert.All(rules, thickness => Assert.InRange(thickness, 1, 8));
    }

    // 顧客管理 › 印刷 › はがき を用紙へ：取引先コードの QR コードは項目の位置（0.3, 4.8 インチから 0.7 インチ角）に、
    // 読み取れる大きさで刷られる（その Graphics はメタファイルの位置と大きさに換算を二度かけていた）
    [Fact]
    public void PrintedPostcardHasTheCustomersQrCodeAtItsItem()
    {
        FineDatabase.Create("Fine_h26_postcard");
        UserSetting.ApplicationFolder = AppDomain.CurrentDomain.BaseDirectory;
        MyApplication.LoadDocumentSettingStore();
        TORISAKIREC customer = new TORISAKIREC { tskkbn = 1, tskcod = "1001", tsknam = "青葉商事" };
        new TorisakiMst().InsertRecord(customer);
        // The print class is created by name, and its private PrintDocumentEx is redirected to a
        // file below.
        object print = Activator.CreateInstance(typeof(MyApplication).Assembly.GetType("Fine.KokyakuKanriPrint"));
        PrintDocumentEx printDocument = (PrintDocumentEx)print.GetType().GetField("printDocument", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(print);
        string pdf = Path.Combine(Path.GetTempPath(), "はがき.pdf");
        PrintToPdf(printDocument, pdf, () => print.GetType().GetMethod("Print").Invoke(print, new object[] { new List<TORISAKIREC> { customer }, "はがき" }));

        // At 100 dpi one pixel is 1/100 inch, the same unit as Margins. The item therefore sits at
        // 30 and 480 pixels and is 70 pixels square.
        Run("pdftoppm", "-r 100 -f 1 -l 1 -singlefile -png \"" + pdf + "\" \"" + pdf + "\"");
        Margins margins = printDocument.DefaultPageSettings.Margins;
        using (Bitmap page = new Bitmap(pdf + ".png"))
        using (Bitmap item = page.Clone(new Rectangle(margins.Left + 30 - 10, margins.Top + 480 - 10, 70 + 20, 70 + 20), page.PixelFormat))
            Assert.Equal("1001", new ZXing.BarcodeReader().Decode(item)?.Text);
    }

    // 顧客管理 › 印刷 › はがき（A4 横）の 2 件を印刷キュー PDF へ：2 頁目も回らず（rot 0）、その得意先が刷られる
    // （Mono は印刷の始めの用紙設定が横向きなら CUPS に landscape を付け、横の用紙で書いた 2 頁目からを回していた）
    [Fact]
    public void LandscapePostcardsPrintUprightOnEveryPage()
    {
        FineDatabase.Create("Fine_h29_postcards");
        UserSetting.ApplicationFolder = AppDomain.CurrentDomain.BaseDirectory;
        MyApplication.LoadDocumentSettingStore();
        // The tick suffix makes the second name unique for this run, so an earlier PDF in the
        // shared folder cannot match.
        string second = "緑川" + DateTime.Now.Ticks % 100000;
        List<TORISAKIREC> customers = new List<TORISAKIREC> { new TORISAKIREC { tskkbn = 1, tskcod = "1001", tsknam = "青葉商事" }, new TORISAKIREC { tskkbn = 1, tskcod = "1002", tsknam = second } };
        customers.ForEach(customer => new TorisakiMst().InsertRecord(customer));
        object print = Activator.CreateInstance(typeof(MyApplication).Assembly.GetType("Fine.KokyakuKanriPrint"));
        // Start is backed off by one second so a file stamped at the same second still counts.
        DateTime start = DateTime.Now.AddSeconds(-1);
        // Here the document is not redirected to a file, so the job goes to the default print
        // queue.
        using (new CustomerProgramsTests.Answerer())
            print.GetType().GetMethod("Print").Invoke(print, new object[] { customers, "はがき" });

        // cups-pdf は印刷した人のホームの PDF フォルダに書く
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        string pdf = null;
        // The folder is polled up to 60 times, sleeping one second after each try. A file is
        // accepted if it was written since start and its page 2 contains the second name.
        for (int i = 0; i < 60 && pdf == null; i++, System.Threading.Thread.Sleep(1000))
            pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start && Run("pdftotext", "-f 2 -l 2 \"" + f + "\" -").Contains(second)) : null;
        Assert.NotNull(pdf);
        // pdfinfo prints one rot line for each page in the range, so exactly two zeros are
        // expected.
        Assert.Equal(new[] { "0", "0" }, Regex.Matches(Run("pdfinfo", "-f 1 -l 2 \"" + pdf + "\""), @"rot:\s+(\d+)").Cast<Match>().Select(m => m.Groups[1].Value));
    }
}
