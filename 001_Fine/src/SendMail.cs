/*
 * Builds a plain-text email, with optional file attachments, sends it over SMTP using the server
 * and account values in CompanySetting, and separately validates ';'-separated address lists. Send
 * redirects the recipient to the test address in test mode, names the first recipient with
 * displayName and adds the rest by bare address, blind-copies the sender, then connects,
 * optionally authenticates, sends and disconnects. Failures in the SMTP stage come back as
 * ApplicationException; success returns 0. Send does not call CheckAddress.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using MailKit.Net.Smtp;
using MailKit.Security;

using MimeKit;
using MimeKit.Text;

namespace Fine {
    /// <summary>
    /// メール送信のデータを扱うクラスです
    /// </summary>
    public static class SendMail {
        /// <summary>
        /// 添付ファイルを指定して送信する場合
        /// </summary>
        /// <returns>送信完了時は0（失敗時は例外）</returns>
        public static async Task<int> Send(string address, string displayName, string subject, string body, string[] attachments) {
            // Every call waits 100 ms before building the message.
            await Task.Delay(100);
            // The whole address string is replaced, so every recipient passed in is dropped in
            // favour of the test address.
            if (CompanySetting.TestMode == 1) {
                // テストモードの場合
                address = CompanySetting.TestUserAddress;
            }
            // メールの生成
            var message = new MimeMessage();
            // 送信元（基本は自社のメール設定とする）
            message.From.Add(new MailboxAddress(CompanySetting.MailUserName, CompanySetting.MailAddress));
            // 送信先（引数で受け取る）
            string[] to = address.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            message.To.Add(new MailboxAddress(displayName, to[0].Trim()));
            for (int i = 1; i < to.Length; i++) {
                // A malformed entry makes Parse throw before any connection, and that exception is
                // not wrapped.
                message.To.Add(InternetAddress.Parse(to[i].Trim()));
            }

            // 送信確認用のメールを自分宛に送る
            message.Bcc.Add(new MailboxAddress(CompanySetting.MailUserName, CompanySetting.MailAddress));

            // 件名
            message.Subject = subject;

            // 本文
            var textPart = new TextPart(TextFormat.Plain) {
                Text = body,
            };

            // 添付ファイル
            if (attachments == null || attachments.Length == 0) {
                // 添付ファイルが無い場合
                message.Body = textPart;
            }
            else {
                // 添付ファイルが有る場合は、テキストファイルと添付ファイルを1つずつ送信
                var multipart = new Multipart("mixed");
                // The body text is added first, so it is the first part of the mixed multipart.
                multipart.Add(textPart);
                foreach (var attachment in attachments) {
                    // The content type is chosen from the file name's extension.
                    var contentType = MimeTypes.GetMimeType(attachment);
                    // Each file is read fully into memory, so a missing file throws before
                    // connecting.
                    var fileStream = new MemoryStream(File.ReadAllBytes(attachment));
                    var mimePart = new MimePart(contentType) {
                        Content = new MimeContent(fileStream, ContentEncoding.Default),
                        ContentDisposition = new MimeKit.ContentDisposition(),
                        ContentTransferEncoding = ContentEncoding.Base64,
                        FileName = Path.GetFileName(attachment)
                    };
                    multipart.Add(mimePart);
                }
                message.Body = multipart;
            }
            {
                // 送信
                using (var client = new SmtpClient()) {
                    try {
                        // A value of 0 connects without encryption; any other value lets MailKit
                        // pick SSL or STARTTLS.
                        var option = (CompanySetting.NeedSslAuthentication == 0) ? SecureSocketOptions.None : SecureSocketOptions.Auto;
                        // 接続自体はいずれにせよ必要
                        await client.ConnectAsync(CompanySetting.SendMailServer, CompanySetting.SendMailPort, option);

                        // SMTP認証が必要の場合
                        if (CompanySetting.NeedAuthentication == 1) {
                            // A value of 1 uses the dedicated SMTP account and password; other
                            // values reuse the receive-mail credentials.
                            string account = (CompanySetting.UseAnotherAccount == 1) ? CompanySetting.AuthenticationAccount : CompanySetting.ReceiveMailAccount;
                            string password = (CompanySetting.UseAnotherAccount == 1) ? CompanySetting.AuthenticationPassword : CompanySetting.ReceiveMailPassword;
                            // The stored password is decrypted just before it is used.
                            await client.AuthenticateAsync(account, MyApplication.DecryptString(password, "PASSPHRASE_PLACEHOLDER"));
                        }

                        // メール送信
                        await client.SendAsync(message);
                        // 送信接続終了
                        await client.DisconnectAsync(true);
                    }
                    catch (Exception ex) {
                        // Only the original message text is kept, after a newline; the original
                        // exception is not attached as the inner exception.
                        throw new ApplicationException("メール送信に失敗しました\n" + ex.Message);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// アドレス検査を行います
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <returns>
        /// アドレス判定
        /// true:OK
        /// false:NG
        /// </returns>
        public static bool CheckAddress(string address) {
            // 「;」でセパレートしたアドレスを順番にチェックしていく
            string[] mail = address.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // An empty string, or one made only of ';', is rejected.
            if (mail.Length == 0) {
                return false;
            }

            // セパレートされた各メールadress に対して
            for (int i = 0; i < mail.Length; i++) {
                Regex Reg = new Regex(@"^[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,}$", RegexOptions.IgnoreCase);
                if (!Reg.IsMatch(mail[i].Trim())) {
                    // The first failing entry ends the check.
                    return false;
                }
            }

            return true;
        }
    }
}
