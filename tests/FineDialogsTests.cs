/*
 * Checks SendMail.Send by pointing it at a one-connection SMTP server on the loopback interface
 * and reading what reaches that server. ReceiveOne answers each command with a fixed reply and
 * records the RCPT addresses and the DATA text. The test then parses that text with MimeKit to
 * check the subject, the recipient name and the attachment. A second send with TestMode on checks
 * that customer addresses are replaced while the sender's copy stays.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Fine;
using MimeKit;
using Xunit;

// 伝票・請求書の PDF のメール送付（SendMailDialog が 1 通ずつ呼ぶ SendMail.Send）を、
// 1 セッションだけ受ける小さな SMTP サーバーで確かめます。
public class FineDialogsTests
{
    // SMTP のやりとりを 1 回受けて、RCPT の宛先と DATA の本文を返す
    static async Task<(List<string> rcpt, string data)> ReceiveOne(TcpListener listener)
    {
        using (TcpClient client = await listener.AcceptTcpClientAsync())
        {
            StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
            // There is no byte-order mark, so the 220 greeting is the first thing the client
            // reads, and lines end in CRLF as SMTP requires.
            StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
            List<string> rcpt = new List<string>();
            StringBuilder data = new StringBuilder();
            writer.WriteLine("220 localhost");
            for (string line; (line = reader.ReadLine()) != null; )
            {
                // Commands are matched in upper case, but the address is cut from the original
                // line, dropping the eight-character "RCPT TO:" prefix and the angle brackets.
                string command = line.ToUpperInvariant();
                if (command.StartsWith("RCPT TO:"))
                    rcpt.Add(line.Substring(8).Trim('<', '>', ' '));
                if (command == "DATA")
                {
                    writer.WriteLine("354 go");
                    // The message text is collected up to the lone dot line that ends DATA; the
                    // 250 written after this loop answers that end of data.
                    for (string body; (body = reader.ReadLine()) != "."; )
                        data.Append(body).Append("\r\n");
                }
                // Every other command gets a plain 250, and after the 221 for QUIT the loop ends.
                writer.WriteLine(command == "QUIT" ? "221 bye" : "250 ok");
                if (command == "QUIT")
                    break;
            }
            return (rcpt, data.ToString());
        }
    }

    [Fact]
    public async Task SendMailSendsThePdfToEveryAddressAndACopyToTheSender()
    {
        // Port 0 lets the system pick a free port; the real port is read back and given to
        // SendMail.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        CompanySetting.SendMailServer = "127.0.0.1";
        CompanySetting.SendMailPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        CompanySetting.NeedSslAuthentication = 0;
        CompanySetting.NeedAuthentication = 0;
        CompanySetting.MailUserName = "自社";
        CompanySetting.MailAddress = "self@example.com";
        CompanySetting.TestMode = 0;
        string pdf = Path.Combine(Path.GetTempPath(), "売上伝票[A01-240315005 0123].pdf");
        File.WriteAllBytes(pdf, new byte[] { 37, 80, 68, 70 });

        // The server task starts before Send and is awaited after it, so both sides of the
        // conversation run together.
        Task<(List<string> rcpt, string data)> server = ReceiveOne(listener);
        await SendMail.Send("a@example.com; b@example.com", "取引先", "納品書送付のご案内", "本文", new[] { pdf });
        var received = await server;
        // The two addresses split at the semicolon, plus a copy to MailAddress, make the three
        // recipients.
        Assert.Equal(new[] { "a@example.com", "b@example.com", "self@example.com" }, received.rcpt);
        MimeMessage message = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(received.data)));
        Assert.Equal("納品書送付のご案内", message.Subject);
        Assert.Equal("取引先", message.To.Mailboxes.First().Name);
        MimePart attachment = message.Attachments.OfType<MimePart>().Single();
        Assert.Equal(Path.GetFileName(pdf), attachment.FileName);
        Assert.Equal("application/pdf", attachment.ContentType.MimeType);

        // テストモードでは顧客あての宛先がすべてテスト用アドレスに振り替わる
        CompanySetting.TestMode = 1;
        CompanySetting.TestUserAddress = "test@example.com";
        server = ReceiveOne(listener);
        await SendMail.Send("a@example.com; b@example.com", "取引先", "件名", "本文", new[] { pdf });
        // With TestMode 1, both customer addresses give way to the single TestUserAddress, while
        // the sender copy stays.
        Assert.Equal(new[] { "test@example.com", "self@example.com" }, (await server).rcpt);
        // TestMode is static, so it is reset here for later tests.
        CompanySetting.TestMode = 0;
        listener.Stop();
    }
}
