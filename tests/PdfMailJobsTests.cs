using System;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FenviVan;
using Fine;
using Xunit;

// 売上伝票PDF一覧（Prg017Form）の PDF 作成と、請求書PDF一覧（0 018）のメール送付：
// SendMailDialog が送り先の得意先を引き、送信ボタンと同じく送付テンプレートから件名と本文を作ります。
public class PdfMailJobsTests
{
    // 「この売上伝票PDFを再作成」と同じ HasseiDenpyoPDFCreate.Print。前に選んだ用紙設定が残っていればダイアログなしで書く
    [Fact]
    public void SlipPdfIsWrittenUnderTheSlipsNameAndTheSlipIsMarkedPrinted()
    {
        FineDatabase.Create("Fine_h9b_slippdf");
        MyApplication.LoginAccount = new ACCOUNTREC() { role = 2 };
        UserSetting.ApplicationFolder = AppDomain.CurrentDomain.BaseDirectory;
        TORISAKIREC customer = new TORISAKIREC { tskkbn = 1, tskcod = "1001", tsknam = "ABC商事", simkbn = 31, szecal = 1, nouform = 1 };
        new TorisakiMst().InsertRecord(customer);
        HasseiDenpyo denpyo = new HasseiDenpyo();
        denpyo.Clear(1, 2, 0, DateTime.Today, 1, DateTime.Today);
        denpyo.HeaderRec.tskcod = "1001";
        denpyo.MeisaiInsert(0);
        denpyo.MeisaiRecList[0].shnnam = "商品1";
        denpyo.MeisaiRecList[0].suryo = 3;
        denpyo.MeisaiRecList[0].tanka = 1200;
        denpyo.MeisaiRecList[0].kingak = 3600;
        denpyo.CalcTotal(1, 1, 0, true, false);
        Assert.True(denpyo.Save());
        DocumentSettingStore store = (DocumentSettingStore)typeof(MyApplication).GetField("documentSettingStore", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        // 作成ダイアログで選んだ用紙（プリンタの A4）が文書名ごとに残る
        PrintDocument chosen = new PrintDocument { DocumentName = MyApplication.GetReportFormName(0, customer) };
        foreach (PaperSize size in chosen.PrinterSettings.PaperSizes)
            if (size.PaperName == "A4")
                chosen.DefaultPageSettings.PaperSize = size;
        store.StoreDocumentSettings(chosen);
        string folder = Path.Combine(Path.GetTempPath(), "売上伝票PDF");

        object pdfCreate = Activator.CreateInstance(typeof(MyApplication).Assembly.GetType("Fine.HasseiDenpyoPDFCreate"));
        pdfCreate.GetType().GetMethod("Print").Invoke(pdfCreate, new object[] { denpyo.HeaderRec, folder, false });
        string pdf = Path.Combine(folder, string.Format("売上伝票[1001-{0:yyMMdd}0010001].pdf", DateTime.Today));
        // Mono は印刷をファイルへ PostScript で書くので、PrintDocumentEx がホストの ps2pdf で PDF にしている
        Assert.StartsWith("%PDF", File.ReadAllText(pdf));
        HANBAIREC saved = new HANBAIREC();
        Assert.True(new HanbaiDat().GetRecord(saved, denpyo.HeaderRec));
        Assert.Equal(1, saved.prtflg);
    }

    [Fact]
    public void InvoiceMailGoesToTheCustomerWithTheTemplateText()
    {
        FineDatabase.Create("Fine_h9b_pdfmail");
        UserSetting.ApplicationFolder = AppDomain.CurrentDomain.BaseDirectory;
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "1001", tsknam = "ABC商事", email = "abc@example.com", simkbn = 31, sknmon = 1, sknkbn = 10 });
        DateTime bgnday = new DateTime(2024, 3, 1), endday = new DateTime(2024, 3, 31);
        string pdf = Path.Combine(Path.GetTempPath(), "請求書[1001-240331].pdf");

        SendMailDialog dialog = new SendMailDialog(0, bgnday, endday);
        dialog.AddMail("1001", pdf);
        ListViewItem item = ((ListView)typeof(SendMailDialog).GetField("listView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Items[0];
        Assert.Equal(new[] { "ABC商事", "abc@example.com", Path.GetFileName(pdf) }, new[] { item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text });

        MailText mailText = new MailText();
        Assert.True(mailText.CreateText(0, "請求書送付のご案内", (TORISAKIREC)((object[])item.Tag)[0], null, bgnday, endday));
        Assert.Equal("請求書送付のご案内（2024年3月31日締め）", mailText.Subject);
        Assert.Contains("ABC商事", mailText.Body);
        Assert.Contains("2024年3月1日から2024年3月31日までのご請求書", mailText.Body);
        // 集金は翌月 10 日
        Assert.Contains("2024年4月10日までにお支払い", mailText.Body);
    }
}
