using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Fine;
using Xunit;

// 請求書PDF一覧（0 018）のメール送付：SendMailDialog が送り先の得意先を引き、
// 送信ボタンと同じく、その得意先で送付テンプレートから件名と本文を作ります。
public class PdfMailJobsTests
{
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
