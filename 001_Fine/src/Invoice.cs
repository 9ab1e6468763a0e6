/*
 * Holds one record as plain public fields with no behavior: a tskkbn code, two dates, a src group
 * and a dst group of party fields (code, name, branch code and name, keisyo, mail, two address
 * lines, note, phone), then one item line.
 */
using System;

namespace Fine
{
    public class Invoice
    {
        public byte tskkbn;
        public DateTime hassobi;//[ユーザ入力]
        public DateTime todokebi;//[ユーザ入力]

        public string srcTskCode;//[＊]
        public string srcTskName;//[＊]
        public short srcSitenCode;//[＊]
        public string srcSitenName;//[＊]
        public string srcKeisyo;
        public string srcMail;//[＊]
        public string srcAdress1;//[＊]
        public string srcAdress2;//[＊]
        public string srcBiko;
        public string srcTelenum;//[＊]

        public string dstTskCode;
        public string dstTskName;//[＊]
        public short dstSitenCode;
        public string dstSitenName;
        public string dstKeisyo;//[＊]
        public string dstMail;
        public string dstAdress1;//[＊]
        public string dstAdress2;//[＊]
        public string dstBiko;//[＊]
        public string dstTelenum;//[＊]

        public string syohinCode;//[＊]
        public string syohinName;//[＊]
        /// <summary>
        /// suryo is kept as a string while kingaku is an int, so callers format or parse the
        /// quantity themselves.
        /// </summary>
        public string suryo;
        public string biko;
        public int kingaku;
    }
}
