/*
 * Converts an older program's sales file into the current sales table, and builds ship-to master
 * entries from the ship-to codes found in it. Import drives the work. ImportHanbaiDat reads
 * fixed-length binary records through ReadString, ReadDate and GetIDNum, renumbers slips and
 * lines, writes lines through HanbaiDat, and collects each distinct ship-to code in hassosakiList.
 * ImportHassosaki must run afterwards, because it only walks that list and copies customer details
 * into ship-to records. Company settings are saved once both steps finish.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections.Generic;
using FenviVan;

namespace Fine
{
    internal class AlnedorSyusei
    {
        /// <summary>
        /// Base date for ReadDate: a stored day count d maps to this date plus d - 2 days.
        /// </summary>
        DateTime date19000101 = new DateTime(1900, 1, 1);
        /// <summary>
        /// Ship-to codes met in the sales file, ordered by kind, then customer code, then order of
        /// first appearance. ImportHanbaiDat fills it and ImportHassosaki reads it, so both must
        /// run on the same instance.
        /// </summary>
        private List<HASSOSAKICONV> hassosakiList = new List<HASSOSAKICONV>();
        #region Public Method
        /// <summary>
        /// 旧バージョンのファイルをインポートする
        /// </summary>
        /// <param name="folder">データベースファイルのあるディレクトリ</param>
        public void Import(string folder)
        {
            // The range 0 to 3 matches the three Value increments: before the sales file, before
            // the ship-to step, and after it.
            ProgressDialog progressDlg = new ProgressDialog("旧バージョンより修正", 0, 3);
            progressDlg.Start();
            progressDlg.UpperMessage = "旧バージョンのデータベースを読込み中です。暫くお待ち下さい。";

            try
            {
                progressDlg.LowerMessage = "販売データ";
                progressDlg.Value++;
                ImportHanbaiDat(Path.Combine(folder, "Hanbai.sav"));

                progressDlg.LowerMessage = "発送先マスタ";
                progressDlg.Value++;
                // Runs after the sales import because it works only from the ship-to codes that
                // import collected.
                ImportHassosaki();
                progressDlg.Value++;

                // Reached, and so saved, only when both steps finish without an exception.
                CompanySetting.Save(MyApplication.GetCompanyFileFullName());
                progressDlg.UpperMessage = "旧バージョンのデータを読み込みました";
                progressDlg.LowerMessage = "";

                progressDlg.WaitClose();
            }
            catch(Exception ex)
            {
                // On any exception the message is shown and the dialog closed. Steps already done
                // are not undone here, and the company settings are not saved.
                ApplicationMessage.ShowErrorMessage(ex.Message);
                progressDlg.Close();
            }
        }
        /// <summary>
        /// Reads record after record until the stream ends, and a missing file is skipped without a
        /// message. torisakiRec caches the previous line's customer, and denpyoRec holds the
        /// current slip's key fields and counters. s2 carries the second text of kinds 11 and 12 to
        /// the end of the loop.
        /// </summary>
        private void ImportHanbaiDat(string fileName)
        {
            if (!File.Exists(fileName))
                return;

            TorisakiMst torisakiMst = new TorisakiMst();
            HanbaiDat hanbaiDat = new HanbaiDat();
            TORISAKIREC torisakiRec = new TORISAKIREC();
            HANBAIREC denpyoRec = new HANBAIREC();
            string s2 = "";
            // Starts at -1 so that a first record with any non-negative input number opens a new
            // slip.
            int inpnum1 = -1;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                BinaryReader br = new BinaryReader(fs);

                while (fs.Position < fs.Length)
                {
                    //ファイル読込み
                    HANBAIREC rec = new HANBAIREC();
                    HasseiOption opt = new HasseiOption();
                    rec.tskkbn = br.ReadByte();
                    rec.trdkbn = br.ReadByte();
                    rec.inphzk = ReadDate(br);
                    rec.grpnum = br.ReadByte();
                    rec.inpnum = br.ReadInt32();
                    rec.linnum = br.ReadInt16();
                    rec.tskcod = ReadString(br, 9);
                    rec.hizuke = ReadDate(br);
                    rec.nouhzk = ReadDate(br);
                    rec.denpno = br.ReadInt32();
                    rec.keskbn = br.ReadByte();
                    rec.kbncod1 = br.ReadInt16();
                    rec.kbncod2 = br.ReadInt16();
                    rec.stncod = br.ReadInt16();
                    rec.syaban = br.ReadInt16();
                    string hascod = ReadString(br, 9);
                    // Two bytes of the layout that are read and dropped.
                    br.ReadInt16();
                    opt.szerit = br.ReadByte();
                    rec.msecod = br.ReadInt32();
                    rec.buncod = br.ReadInt16();
                    rec.dnpkbn = br.ReadByte();
                    rec.binnum = br.ReadInt16();
                    rec.hatkbn = br.ReadByte();
                    rec.datkbn = br.ReadByte();
                    rec.dentyp = br.ReadByte();
                    rec.sirhpn = br.ReadByte();
                    byte sndflg1 = br.ReadByte();
                    // Only the lowest bit of the stored flag is kept, so 3 becomes 1 and 2 becomes
                    // 0.
                    rec.sndflg = (byte)(sndflg1 % 2);
                    rec.ctruse = br.ReadByte();
                    byte kbn = br.ReadByte();

                    // A byte is never below 0. Values 5 to 9 and above 14 are refused, and the
                    // remaining 137 bytes of that record are skipped, so the next read starts at
                    // the following record.
                    if (kbn < 0 || (4 < kbn && kbn < 10) || 14 < kbn)
                    {
                        br.ReadBytes(137);
                        ApplicationMessage.ShowErrorMessage("明細区分に誤りがあります");
                        continue;
                    }
                    rec.uwknum = br.ReadByte();
                    rec.shncod = ReadString(br, 17);
                    // Every branch consumes 50 bytes (33 + 17, or 24 + 9 + 17), so the fields
                    // after the text stay aligned for any kind.
                    switch (kbn)
                    {
                        default:
                            rec.meikbn = kbn;
                            rec.shnnam = ReadString(br, 33);
                            rec.kikaku = ReadString(br, 17);
                            // In this edition the name and spec are joined and cut to 32
                            // characters, and the spec is left empty.
                            if (MyApplication.SpecialEdition ==
                                SpecialEdition.QUAVEFEN)
                            {
                                rec.shnnam = MyApplication.
                                    GetLimitString(rec.shnnam + rec.kikaku, 32);
                                rec.kikaku = "";
                            }
                            break;
                        case 10:
                        case 13:
                        case 14:
                            // Kinds 10, 13 and 14 become 12, 15 and 16, with the name and spec
                            // joined into the name.
                            rec.meikbn = (byte)(kbn + 2);
                            rec.shnnam = ReadString(br, 33) + ReadString(br, 17);
                            rec.kikaku = "";
                            break;
                        case 11:
                        case 12:
                            // Kind 11 stays 11 and kind 12 becomes 13. The 26 bytes after the
                            // short name go to s2 and become an extra line at the end of the loop.
                            rec.meikbn = (byte)(kbn == 11 ? 11 : 13);
                            rec.shnnam = ReadString(br, 24);
                            s2 = ReadString(br, 9) + ReadString(br, 17);
                            rec.kikaku = "";
                            break;
                    }
                    // Quantities are stored as integers scaled by 1000 and prices scaled by 100.
                    // For example, 12500 read here gives 12.5, and a stored price of 12345 gives
                    // 123.45.
                    rec.irisu = br.ReadInt32() / 1000M;
                    rec.hakosu = br.ReadInt32();
                    rec.jsuryo = br.ReadInt32() / 1000M;
                    rec.suryo = br.ReadInt32() / 1000M;
                    rec.tninam = ReadString(br, 5);
                    rec.tanka = br.ReadInt32() / 100M;
                    rec.kingak = br.ReadInt32();
                    rec.gtanka = br.ReadInt32() / 100M;
                    // The same four bytes hold a net amount for this transaction and line kind,
                    // and a selling price otherwise.
                    if (rec.trdkbn == 4 && rec.meikbn == 3)
                    {
                        rec.netgak = br.ReadInt32();
                    }
                    else
                    {
                        rec.btanka = br.ReadInt32() / 100M;
                    }
                    rec.tekiyo = ReadString(br, 13);
                    byte tnkmod1 = br.ReadByte();
                    // Stored mode 2 sets the tax flag and mode 1 sets the price mode; any other
                    // value clears both.
                    rec.szekbn = tnkmod1 == 2 ? (byte)1 : (byte)0;
                    rec.tnkmod = tnkmod1 == 1 ? (byte)1 : (byte)0;
                    int extra = br.ReadInt32();

                    // The extra field is read for every record but interpreted only for
                    // transaction kinds 0 to 2, through the slip settings at index trdkbn * 2 +
                    // tskkbn (trdkbn 1, tskkbn 0 gives 2). Several flags may be on at once, each
                    // with its own scale, and the QUAVEFEN edition finally sets extra with a scale
                    // of 1000.
                    if (rec.trdkbn <= 2)
                    {
                        if (CompanySetting.hden[rec.trdkbn * 2 + rec.tskkbn].gaiinp == 1)
                            rec.extra = extra / 100M;
                        if (CompanySetting.hden[rec.trdkbn * 2 + rec.tskkbn].cidinp == 1)
                            rec.idnum = GetIDNum(extra);
                        if (CompanySetting.hden[rec.trdkbn * 2 + rec.tskkbn].brsinp == 1)
                            rec.barasu = extra / 1000M;
                        if (MyApplication.SpecialEdition ==
                            SpecialEdition.QUAVEFEN)
                            rec.extra = extra / 1000M;
                    }

                    rec.jchhzk = ReadDate(br);
                    rec.jchuno = br.ReadInt32();
                    rec.nkncod = br.ReadByte();
                    rec.bnkcod = br.ReadByte();
                    rec.bango = br.ReadInt32();
                    rec.kijitu = ReadDate(br);

                    //取引先情報設定(明細区分が0,1のみ)
                    if (rec.trdkbn <= 2 && rec.meikbn <= 1)
                    {
                        //取引先情報
                        if (rec.tskkbn != torisakiRec.tskkbn || rec.tskcod != torisakiRec.tskcod)
                            torisakiMst.GetRecord(torisakiRec, rec.tskkbn, rec.tskcod);

                        //仕入の場合は原価設定
                        if (rec.tskkbn == 1)
                        {
                            // Cost is quantity times cost price, rounded to whole units; for
                            // example 2.5 × 120.40 gives 301.
                            rec.gkngak = MyApplication.Round(rec.suryo * rec.gtanka, 0);
                        }

                        //売上金額設定
                        rec.btkmod = 0;
                        // Tax is computed from the slip date and the customer's szehas value.
                        MyApplication.SetSyohizei(rec, rec.hizuke, torisakiRec.szehas);
                    }

                    //伝票を確認
                    if (rec.tskkbn != denpyoRec.tskkbn || rec.trdkbn != denpyoRec.trdkbn ||
                        rec.inphzk != denpyoRec.inphzk || rec.grpnum != denpyoRec.grpnum ||
                        rec.inpnum != inpnum1)
                    {
                        inpnum1 = rec.inpnum;

                        if (rec.tskkbn != denpyoRec.tskkbn || rec.trdkbn != denpyoRec.trdkbn ||
                            rec.inphzk != denpyoRec.inphzk || rec.grpnum != denpyoRec.grpnum)
                        {
                            // 新しい伝票
                            denpyoRec = (HANBAIREC)rec.Clone();
                            denpyoRec.inpnum = 1;
                        }
                        else
                        {
                            denpyoRec.inpnum++;
                        }

                        // Lines are numbered from 0 within each slip.
                        denpyoRec.linnum = 0;

                        // A blank code gives ship-to number 0, and lines with number 0 are not
                        // written below.
                        if (hascod == string.Empty)
                        {
                            denpyoRec.hskcod = 0;
                        }
                        else
                        {
                            // 既存の発送先か
                            int i = 0;
                            // Scans the ordered list for a match or an insertion point. It stops
                            // at the first entry with a higher kind or customer code, or at an
                            // exact match. Entries of the same customer with other codes are
                            // passed, so a new code lands after them.
                            for (; i < hassosakiList.Count; i++)
                            {
                                if (rec.tskkbn < hassosakiList[i].tskkbn)
                                    break;
                                if (rec.tskkbn == hassosakiList[i].tskkbn &&
                                    string.Compare(rec.tskcod,
                                    hassosakiList[i].tskcod) < 0)
                                    break;
                                if (rec.tskkbn == hassosakiList[i].tskkbn &&
                                    string.Compare(rec.tskcod,
                                    hassosakiList[i].tskcod) == 0 &&
                                    string.Compare(hascod,
                                    hassosakiList[i].hskcod) == 0)
                                    break;
                            }
                            // 途中で一致しなかったので新しい発送先
                            if (i == hassosakiList.Count ||
                                rec.tskkbn != hassosakiList[i].tskkbn ||
                                string.Compare(rec.tskcod, hassosakiList[i].tskcod) != 0 ||
                                string.Compare(hascod, hassosakiList[i].hskcod) != 0)
                            {
                                HASSOSAKICONV h = new HASSOSAKICONV();
                                h.tskkbn = rec.tskkbn;
                                h.tskcod = rec.tskcod;
                                h.hskcod = hascod;
                                // Numbers run from 1 per customer in order of first appearance. If
                                // the customer already has codes numbered 1 and 2, entry i - 1 is
                                // the one numbered 2, and the new code gets 3.
                                if (i == 0 || rec.tskkbn != hassosakiList[i - 1].tskkbn ||
                                    string.Compare(rec.tskcod,
                                    hassosakiList[i - 1].tskcod) != 0)
                                    h.newcod = 1;
                                else
                                    h.newcod = (short)(hassosakiList[i - 1].newcod + 1);
                                hassosakiList.Insert(i, h);
                            }
                            // Whether it was found or just inserted, entry i is now the match, so
                            // its number becomes the slip's ship-to number.
                            denpyoRec.hskcod = hassosakiList[i].newcod;
                        }
                    }
                    rec.inpnum = denpyoRec.inpnum;
                    // The post-increment gives this line the current counter and moves the counter
                    // on for the next line.
                    rec.linnum = denpyoRec.linnum++;
                    rec.hskcod = denpyoRec.hskcod;
                    rec.antcod = 0;
                    // Option text is stored only on the first line of each slip.
                    rec.optstr = rec.linnum == 0 ? opt.ToString() : "";

                    if (rec.hskcod != 0)
                    {
                        hanbaiDat.UpdateRecord(rec);
                    }

                    // The line built from s2 changes rec, moves the line counter forward and is
                    // written like the line before it.
                    if (rec.meikbn == 11 || rec.meikbn == 13)
                    {
                        // Kinds 11 and 13 arise only from stored kinds 11 and 12, which set s2 for
                        // this same record. The extra line becomes kind 12 or 14.
                        if (s2 != string.Empty)
                        {
                            rec.meikbn++;
                            rec.shnnam = s2;
                            rec.linnum = denpyoRec.linnum++;
                            rec.optstr = "";
                            if (rec.hskcod != 0)
                                hanbaiDat.UpdateRecord(rec);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each collected code, reads the customer whose code equals the old ship-to code and
        /// copies its name, address and contact fields into a ship-to record. That record is keyed
        /// by kind, customer code and new number, and is inserted or updated. hasRec is reused, and
        /// every copied field is overwritten on each pass.
        /// </summary>
        private void ImportHassosaki()
        {
            TorisakiMst torisakiMst = new TorisakiMst();
            HassosakiMst hassosakiMst = new HassosakiMst();
            TORISAKIREC torisakiRec = new TORISAKIREC();
            HASSOSAKIREC hasRec = new HASSOSAKIREC();
            HASSOSAKIREC hasRec1 = new HASSOSAKIREC();

            for (int i = 0; i < hassosakiList.Count; i++)
            {
                torisakiMst.GetRecord(torisakiRec, hassosakiList[i].tskkbn,
                    hassosakiList[i].hskcod);
                hasRec.tskkbn = hassosakiList[i].tskkbn;
                hasRec.tskcod = hassosakiList[i].tskcod;
                hasRec.hskcod = hassosakiList[i].newcod;
                hasRec.hsknam = torisakiRec.tsknam;
                hasRec.shtnam = torisakiRec.shtnam;
                hasRec.keisyo = torisakiRec.keisyo;
                hasRec.tntnam = torisakiRec.tntnam;
                hasRec.zipcod = torisakiRec.zipcod;
                hasRec.adres1 = torisakiRec.adres1;
                hasRec.adres2 = torisakiRec.adres2;
                hasRec.teleno = torisakiRec.teleno;
                hasRec.faxno = torisakiRec.faxno;
                hasRec.kbncod = 0;
                hasRec.biko = torisakiRec.biko;
                // hasRec1 only receives the existing record; its contents are not used afterwards.
                if (hassosakiMst.GetRecord(hasRec1, hasRec) == false)
                    hassosakiMst.InsertRecord(hasRec);
                else
                    hassosakiMst.UpdateRecord(hasRec);
            }
        }

        /// <summary>
        /// Reads a fixed-width Shift_JIS field. The full width is consumed to keep the layout
        /// aligned, the text ends at the first zero byte, and trailing whitespace is removed.
        /// </summary>
        private string ReadString(BinaryReader br, int length)
        {
            Byte[] b = br.ReadBytes(length);
            for (int i = 0; i < length; i++)
            {
                if (b[i] == 0)
                {
                    length = i;
                    break;
                }
            }
            return Encoding.GetEncoding("Shift_JIS").GetString(b, 0,
                length).TrimEnd();
        }
        /// <summary>
        /// Reads a two-byte day count where 0 means no date; otherwise 2 gives 1900-01-01 and 3
        /// gives 1900-01-02.
        /// </summary>
        private DateTime ReadDate(BinaryReader br)
        {
            int d = br.ReadUInt16();
            if (d == 0)
                return MyApplication.NullDate;
            return date19000101.AddDays(d - 2).Date;
        }
        /// <summary>
        /// Appends a check digit computed over the lowest nine decimal digits. The units digit and
        /// every second digit after it are weighted by 3 and the rest by 1. For 123: 3×3 + 2 + 1×3
        /// = 14, check digit (10 - 4) % 10 = 6, result 1236.
        /// </summary>
        private long GetIDNum(int num)
        {
            long originalNum = num;
            int sum = 0;
            for (int j = 0; j < 9; j++)
            {
                int n = num % 10;
                if (j % 2 == 1)
                    sum += n;
                else
                    sum += n * 3;
                num /= 10;
            }
            int checkDigit = (10 - sum % 10) % 10;
            return (originalNum * 10 + checkDigit);
        }
        #endregion
        /// <summary>
        /// One ship-to code from the sales file: the line's kind and customer code, the old code
        /// text, and the new number assigned per customer.
        /// </summary>
        private class HASSOSAKICONV
        {
            public byte tskkbn;
            public string tskcod;
            public string hskcod;
            public short newcod;
        }
    }
}
