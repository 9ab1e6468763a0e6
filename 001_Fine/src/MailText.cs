/*
 * Builds an e-mail subject and body from a template file, filling its variables from the company
 * record, the trading partner, and either a billing period or one sales slip. CreateText registers
 * all variables, parses the template file, and splits the result at its first line break into
 * Subject and Body, which stay null until a parse succeeds.
 */
using System;
using System.IO;
using System.Text;
using MinimalTemplate;
using FenviVan;

namespace Fine
{
    class MailText
    {
        KubunMst kubunMst = new KubunMst();

        public string Subject {
            get { return this.subject; }
        }
        public string Body {
            get { return this.body; }
        }
        private string subject;
        private string body;

        /// <summary>
        /// A kind of 0 adds billing-period dates; any other kind adds dates and the number from
        /// hanbaiRec. Returns false after showing an error when parsing or splitting fails.
        /// </summary>
        public bool CreateText(int kind, string templateName, TORISAKIREC torisakiRec, HANBAIREC hanbaiRec, DateTime bgnday, DateTime endday)
        {
            // Local copies, so adjusting the collection day and month never changes torisakiRec.
            int sknkbn = torisakiRec.sknkbn;
            int sknmon = torisakiRec.sknmon;
            Template template = new Template();
            template.AddVariable("送信日", DateTime.Today.ToShortDateString());
            template.AddVariable("送信時", DateTime.Now.ToShortTimeString());
            template.AddVariable("自社名", MyApplication.SystemRec.syamei);
            template.AddVariable("自社郵便番号", MyApplication.GetZipString(MyApplication.SystemRec.zipcod));
            template.AddVariable("自社住所１", MyApplication.SystemRec.adres1);
            template.AddVariable("自社住所２", MyApplication.SystemRec.adres2);
            template.AddVariable("自社電話番号", MyApplication.SystemRec.teleno);
            template.AddVariable("自社ＦＡＸ番号", MyApplication.SystemRec.faxno);
            template.AddVariable("自社Ｅメール", MyApplication.SystemRec.email);
            template.AddVariable("取引先種別", torisakiRec.tskkbn);
            template.AddVariable("取引先コード", torisakiRec.tskcod);
            template.AddVariable("取引先副コード", torisakiRec.tsscod);
            template.AddVariable("取引先名", torisakiRec.tsknam);
            template.AddVariable("取引先名担当者名", torisakiRec.tntnam);
            template.AddVariable("取引先郵便番号", MyApplication.GetZipString(torisakiRec.zipcod));
            template.AddVariable("取引先住所１", torisakiRec.adres1);
            template.AddVariable("取引先住所２", torisakiRec.adres2);
            template.AddVariable("取引先電話番号", torisakiRec.teleno);
            template.AddVariable("取引先ＦＡＸ番号", torisakiRec.faxno);
            template.AddVariable("取引先Ｅメール", torisakiRec.email);
            template.AddVariable("取引先敬称", CompanySetting.keisyo[torisakiRec.keisyo]);
            template.AddVariable("取引先締日区分", torisakiRec.simkbn);
            template.AddVariable("取引先集金月区分", torisakiRec.sknmon);
            template.AddVariable("取引先集金日区分", torisakiRec.sknkbn);
            template.AddVariable("取引先集金方法", torisakiRec.sknhou1);
            template.AddVariable("取引先単価表示区分", torisakiRec.tnkmod);
            template.AddVariable("取引先消費税計算法", torisakiRec.szecal);
            template.AddVariable("取引先区分コード１", torisakiRec.kbncod1);
            // Category names are looked up in kinds 0 and 1 for tskkbn 0 and kinds 2 and 3
            // otherwise; the slip categories below use 6 and 7 or 8 and 9 the same way.
            template.AddVariable("取引先区分名１", this.kubunMst.GetName((byte)(torisakiRec.tskkbn == 0 ? 0 : 2), torisakiRec.kbncod1));
            template.AddVariable("取引先区分コード２", torisakiRec.kbncod2);
            template.AddVariable("取引先区分名２", this.kubunMst.GetName((byte)(torisakiRec.tskkbn == 0 ? 1 : 3), torisakiRec.kbncod2));
            template.AddVariable("取引先備考", torisakiRec.biko);
            TorisakiOption option = new TorisakiOption(torisakiRec.optstr);
            template.AddVariable("取引先備考２", option.biko2);
            template.AddVariable("取引先備考３", option.biko3);
            template.AddVariable("法人コード", torisakiRec.syacod);
            template.AddVariable("受注企業コード", torisakiRec.jcucod);
            template.AddVariable("取引先伝票区分コード１", torisakiRec.denkbn1);
            template.AddVariable("取引先伝票区分名１", this.kubunMst.GetName((byte)(torisakiRec.tskkbn == 0 ? 6 : 8), torisakiRec.denkbn1));
            template.AddVariable("取引先伝票区分コード２", torisakiRec.denkbn2);
            template.AddVariable("取引先伝票区分名２", this.kubunMst.GetName((byte)(torisakiRec.tskkbn == 0 ? 7 : 9), torisakiRec.denkbn2));
            if (kind == 0) {
                // A day below 1 or past the month's length becomes the last day; 31 in a 30-day
                // month gives 30.
                if (sknkbn < 1 || sknkbn > DateTime.DaysInMonth(endday.Year, endday.Month)) {
                    sknkbn = DateTime.DaysInMonth(endday.Year, endday.Month);
                }
                DateTime kijunday = new DateTime(endday.Year, endday.Month, sknkbn);
                // A same-month collection whose day falls before endday moves to the next month;
                // endday on the 25th with day 10 gives the 10th one month later.
                if (sknmon == 0 && kijunday < endday) {
                    sknmon += 1;
                }
                if (sknmon > 0) {
                    // A month end adds a day before the months and takes it back afterwards, so
                    // it stays on the month end: Feb 28, 2023 plus 1 month becomes Mar 31, not
                    // Mar 28. Any other day adds the months directly: Jan 28 becomes Feb 28.
                    kijunday = MyApplication.AddMonthsKeepingMonthEnd(kijunday, sknmon);
                }
                template.AddVariable("開始日", bgnday);
                template.AddVariable("終了日", endday);
                template.AddVariable("請求日", endday);
                template.AddVariable("決済日", kijunday);
            }
            else {
                template.AddVariable("取引日", hanbaiRec.hizuke);
                template.AddVariable("伝票番号", hanbaiRec.denpno);
                DateTime nouday = hanbaiRec.nouhzk;
                // For trdkbn 2 a delivery date equal to NullDate falls back to the trade date.
                if (hanbaiRec.trdkbn == 2 && nouday == MyApplication.NullDate) {
                    nouday = hanbaiRec.hizuke;
                }
                template.AddVariable("納品日", nouday);
            }
            try {
                // The template is read as UTF-8 from the application folder as templateName plus
                // ".mtp".
                string text = template.Parse(Path.Combine(UserSetting.ApplicationFolder, string.Format("{0}.mtp", templateName)), Encoding.UTF8);
                // The first line is the subject and the text after the two-character line break is
                // the body; "Hello\r\nText" gives "Hello" and "Text". Without a '\r', Substring
                // throws and the method returns false.
                int index = text.IndexOf('\r');
                this.subject = text.Substring(0, index);
                this.body = text.Substring(index + 2);
                return true;
            }
            catch (Exception ex) {
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return false;
            }
        }
    }
}
