/*
 * Exports one day's shipping lines from the sales table as a delimited file for a delivery
 * service, writing one output row per input-number group. The constructor fixes the delivery kind
 * from the first argument, and Export shows a condition dialog and builds a query from the date,
 * customer range and kind. Export then opens a reader on hanbaiDat and hands it, together with an
 * open writer and the progress dialog, to one of the two row writers, which read from that shared
 * reader. Kind 1 uses the first layout; kinds 2 and 3 share the second, and kind 3 also fills a
 * collected-amount column. Each writer returns its row count, or -1 when cancelled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using FenviVan;
using System.IO;
using Microsoft.VisualBasic;

namespace Fine
{
    /// <summary>
    /// 出荷データエクスポートクラス
    /// </summary>
    class Prg514
    {
        /// <summary>
        /// Fixed at 1; used as the index into the saved condition arrays and as the first key in
        /// every master lookup.
        /// </summary>
        private readonly byte tskkbn = 1;
        private short unsoKubun = 1;

        private SitenMst sitenMst = new SitenMst();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SyohinMst syohinMst = new SyohinMst();
        private HassosakiMst hassosakiMst = new HassosakiMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();

        /// <summary>
        /// 出荷データエクスポートクラスのコンストラクタ
        /// </summary>
        /// <param name="args">実行時交換パラメータ</param>
        public Prg514(string[] args)
        {
            // TryParse sets unsoKubun to 0 when parsing fails, so the range check also catches bad
            // text; "4", "x" or no argument all become kind 1.
            if (args.Length == 0 || !short.TryParse(args[0], out unsoKubun)
                || unsoKubun < 1 || unsoKubun > 3)
            {
                unsoKubun = 1;
            }
        }

        /// <summary>
        /// 出荷データエクスポート処理
        /// </summary>
        public void Export()
        {
            //str[0]="", str[1]="佐川", str[2]="ヤマト", str[3]="代引"
            string[] str = new string[] { string.Empty, "佐川", "ヤマト", "代引" };
            // Maps the kind to the export-pane setting and to the slot in UserSetting.ExportFile:
            // kind 1 gives 4, kind 2 gives 3 and kind 3 gives 5; str gives the title prefix for
            // the same kind.
            int tr = new int[] { 0, 4, 3, 5 }[unsoKubun];

            //条件指定用ウィンドウ作成
            ConditionWnd wnd = new ConditionWnd(ConditionWnd.Usage.Export);
            wnd.AddPane(new ConditionPaneHizuke(tskkbn, 2));
            wnd.AddPane(new ConditionPaneExport(tr));
            wnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));

            ConditionDialog dlg = new ConditionDialog(str[unsoKubun] + "出荷データのエクスポート", wnd);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Saving the pane values first is what makes the date and customer range just entered
            // appear in MyApplication.Conditions.
            wnd.SaveConditions();

            //条件値読み込み
            Conditions cond = MyApplication.Conditions;

            //抽出用SQLの作成
            string sql = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 and hizuke = '{0}'",
                cond.hizuke[tskkbn, 2].ToShortDateString());
            // Kinds 1 and 2 take detail rows with meikbn 0, and kind 3 takes any meikbn up to 4
            // except 2. Rows with 15 and 16 are always included because the writers take delivery
            // details and the note from them. Since "and" binds tighter than "or", the kind 3
            // clause reads as (meikbn <= 4 and meikbn <> 2) or 15 or 16.
            if (unsoKubun != 3)
            {
                sql += " and (meikbn = 0 or meikbn = 15 or meikbn = 16)";
            }
            else
            {
                sql += " and (meikbn <= 4 and meikbn <> 2 or meikbn = 15 or meikbn = 16)";
            }
            if (cond.bgntsk[tskkbn] != string.Empty)
            {
                // Doubling single quotes keeps a customer code that contains an apostrophe inside
                // the SQL string literal.
                sql += string.Format(" and tskcod >= '{0}'", cond.bgntsk[tskkbn].Replace("'", "''"));
            }
            if (cond.endtsk[tskkbn] != string.Empty)
            {
                sql += string.Format(" and tskcod <= '{0}'", cond.endtsk[tskkbn].Replace("'", "''"));
            }
            // kbncod2 picks the rows for each kind: kind 1 takes values up to 1, kind 2 takes 2
            // and kind 3 takes 3.
            sql += unsoKubun == 1
                ? " and kbncod2 <= 1"
                : unsoKubun == 2 ? " and kbncod2 = 2"
                : " and kbncod2 = 3";
            // This order keeps all rows of one input number next to each other, which the writers'
            // grouping by inphzk, grpnum and inpnum depends on.
            sql += " order by inphzk, grpnum, inpnum, linnum";

            //抽出
            hanbaiDat.OpenSqlDataReader(sql);

            //レコードが無い場合
            if (!hanbaiDat.SqlDataReaderHasRows)
            {
                hanbaiDat.CloseSqlDataReader();
                ApplicationMessage.ShowErrorMessage("該当するレコードがありません");
                return;
            }

            //プログレスダイアログ作成
            ProgressDialog progressDialog = new ProgressDialog(str[unsoKubun] + "出荷データのエキスポート", 0, MdoTable.GetSelRecordCount(sql));
            progressDialog.UpperMessage = str[unsoKubun] + "出荷データをファイルに出力中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();

            //区切文字取得
            string separator = new string[] { "\t", ";", "," }[UserSetting.Separator];

            //出力
            int cnt = -1;
            try
            {
                // The file is overwritten, not appended, in code page 932; disposing the writer at
                // the end of the block flushes it before the reader is closed below.
                using (StreamWriter sw = new StreamWriter(UserSetting.ExportFile[tr], false, Encoding.GetEncoding(932)))
                {
                    if (unsoKubun == 1)
                    {
                        cnt = ExportSagawa(sw, separator, progressDialog);
                    }
                    else
                    {
                        cnt = ExportYamato(sw, separator, progressDialog);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationMessage.ShowErrorMessage(ex.Message);
            }

            // The reader is closed here on success, cancel and error alike, since both writers
            // return without closing it.
            hanbaiDat.CloseSqlDataReader();

            //出力件数表示
            if (cnt > 0)
            {
                progressDialog.LowerMessage = string.Format(str[unsoKubun] + "出荷データを {0} 件出力しました", cnt);
                progressDialog.WaitClose();
            }
            else
            {
                progressDialog.Close();
            }
        }

        /// <summary>
        /// Writes the header and then one row per group. The reader is always one row ahead: at the
        /// top of the outer loop, hanbaiRec already holds the first row of the next group and b
        /// tells whether one exists.
        /// </summary>
        private int ExportSagawa(StreamWriter sw, string separator, ProgressDialog progressDialog)
        {
            int cnt = 0;

            //見出し作成
            sw.Write("お届先コード" + separator);       //a)
            sw.Write("お届先電話番号" + separator);     //b)
            sw.Write("お届先郵便番号" + separator);     //c)
            sw.Write("お届先住所1" + separator);        //d)
            sw.Write("お届先住所2" + separator);        //e)
            sw.Write("お届先名称１" + separator);       //f)
            sw.Write("お届先名称2" + separator);        //g)
            sw.Write("お客様管理ナンバー" + separator); //h)
            sw.Write("お客様コード" + separator);       //i)
            sw.Write("ご依頼主電話番号" + separator);   //j)
            sw.Write("ご依頼主郵便番号" + separator);   //k)
            sw.Write("ご依頼主住所1" + separator);      //l)
            sw.Write("ご依頼主住所2" + separator);      //m)
            sw.Write("ご依頼主名称１" + separator);     //n)
            sw.Write("ご依頼主名称2" + separator);      //o)
            sw.Write("荷姿" + separator);               //p)
            sw.Write("品名1" + separator);              //q)
            sw.Write("品名2" + separator);           //r)
            sw.Write("品名3" + separator);              //s)
            sw.Write("品名4" + separator);              //t)
            sw.Write("品名5" + separator);              //u)
            sw.Write("出荷個数" + separator);           //v)
            sw.Write("配達日" + separator);             //w)
            sw.Write("配達時間帯" + separator);         //x)
            sw.Write("保険金額" + separator);           //y)
            sw.Write("保険金額印字" + separator);       //z)
            sw.Write("指定シール1" + separator);        //aa)
            sw.Write("指定シール2" + separator);        //ab)
            sw.Write("営業店止め" + separator);         //ac)
            sw.Write("元着区分"); //ad)
            sw.WriteLine();

            TORISAKIREC torisakiRec = new TORISAKIREC();
            HANBAIREC hanbaiRec = new HANBAIREC();
            // This first read primes the loop; the row that ends one group stays in hanbaiRec and
            // becomes the start of the next.
            bool b = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            while (b)
            {
                // A clone is needed because hanbaiRec is overwritten by each read; the copy keeps
                // the group's key and the customer, address and branch codes used when writing the
                // row.
                HANBAIREC hanbaiRecSag = (HANBAIREC)hanbaiRec.Clone();

                // One customer record is refilled for each group rather than allocated anew.
                torisakiMst.GetRecord(torisakiRec, tskkbn, hanbaiRecSag.tskcod);

                //商品明細リスト
                List<HANBAIREC> detailRecList = new List<HANBAIREC>();
                //配達指定と備考欄
                string[] haitatsuArr = null;
                string bikou = string.Empty;

                while (b)
                {
                    //レコード終了検出
                    if (hanbaiRec.inphzk != hanbaiRecSag.inphzk || hanbaiRec.grpnum != hanbaiRecSag.grpnum ||
                        hanbaiRec.inpnum != hanbaiRecSag.inpnum)
                    {
                        break;
                    }

                    // The kind 15 name is split on '/'. Here [0] fills the shipping count, [1] and
                    // [2] the delivery month and day, [3] the time slot and [4] the insurance
                    // amount. If a group has several such rows, the last one wins, and the same
                    // applies to the kind 16 note.
                    if (hanbaiRec.meikbn == 15)
                    {
                        haitatsuArr = hanbaiRec.shnnam.Split(new char[] { '/' });
                    }
                    else if (hanbaiRec.meikbn == 16)
                    {
                        bikou = hanbaiRec.shnnam;
                    }
                    //個数ゼロは無視する
                    else if (hanbaiRec.suryo != 0)
                    {
                        detailRecList.Add((HANBAIREC)hanbaiRec.Clone());
                    }

                    progressDialog.Value++;
                    if (progressDialog.CancelButtonClicked)
                    {
                        // On cancel the rows already written stay in the file and Export shows no
                        // count.
                        return -1;
                    }

                    b = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                }

                //出荷先
                if (hanbaiRecSag.hskcod == 0)
                {
                    sw.Write(torisakiRec.teleno.Replace("-", "") + separator);    //a)お届先コード
                    sw.Write(torisakiRec.teleno + separator);    //b)お届先電話番号
                    sw.Write(torisakiRec.zipcod.ToString("000-0000") + separator);    //c)お届先郵便番号
                    sw.Write(torisakiRec.adres1 + separator);    //d)お届先住所1
                    sw.Write(torisakiRec.adres2 + separator);    //e)お届先住所2
                    // GetLimitString is called with a limit of 32, and its out value fills the
                    // following second-name column.
                    sw.Write(MyApplication.GetLimitString(torisakiRec.tsknam, 32, out string toku_sim2) + separator);    //f)お届先名称１
                    sw.Write(toku_sim2 + separator); //g)お届先名称2

                    sw.Write(bikou + separator);    //h)お客様管理ナンバー
                    sw.Write(MyApplication.SystemRec.teleno.Replace("-", "") + separator);    //i)お客様コード
                    sw.Write(MyApplication.SystemRec.teleno + separator);    //j)ご依頼主電話番号
                    sw.Write(MyApplication.SystemRec.zipcod.ToString("000-0000") + separator);    //k)ご依頼主郵便番号
                    sw.Write(MyApplication.SystemRec.adres1 + separator);    //l)ご依頼主住所1
                    sw.Write(MyApplication.SystemRec.adres2 + separator);    //m)ご依頼主住所2
                    sw.Write(MyApplication.GetLimitString(MyApplication.SystemRec.syamei, 32, out string sha_sim2) + separator);    //n)ご依頼主名称１
                    sw.Write(sha_sim2 + separator);  //o)ご依頼主名称2
                }
                //配送先
                else
                {
                    HASSOSAKIREC hassosakiRec = new HASSOSAKIREC();
                    hassosakiMst.GetRecord(hassosakiRec, tskkbn, hanbaiRecSag.tskcod, hanbaiRecSag.hskcod);

                    //配送先の付箋・備考
                    sw.Write(hassosakiRec.teleno.Replace("-", "") + separator);    //配送先の電話番号
                    sw.Write(hassosakiRec.teleno + separator);
                    sw.Write(hassosakiRec.zipcod.ToString("000-0000") + separator);    //配送先の郵便番号
                    sw.Write(hassosakiRec.adres1 + separator);    //配送先の住所
                    sw.Write(hassosakiRec.adres2 + separator);
                    sw.Write(MyApplication.GetLimitString(hassosakiRec.hsknam, 32, out string toku_sim2) + separator);    //配送先の会社名
                    sw.Write(toku_sim2 + separator);

                    sw.Write(bikou + separator);

                    //配送先の親の店の付箋・備考
                    if (hanbaiRecSag.stncod == 0)
                    {
                        sw.Write(torisakiRec.teleno.Replace("-", "") + separator);    //得意先の電話番号
                        sw.Write(torisakiRec.teleno + separator);
                        sw.Write(torisakiRec.zipcod.ToString("000-0000") + separator);    //得意先の郵便番号
                        sw.Write(torisakiRec.adres1 + separator);    //得意先の住所
                        sw.Write(torisakiRec.adres2 + separator);
                        sw.Write(MyApplication.GetLimitString(torisakiRec.tsknam, 32, out string sha_sim2) + separator);    //得意先の会社名
                        sw.Write(sha_sim2 + separator);
                    }
                    else
                    {
                        SITENREC sitenRec = new SITENREC();
                        sitenMst.GetRecord(sitenRec, tskkbn, hanbaiRecSag.tskcod, hanbaiRecSag.stncod);

                        sw.Write(sitenRec.teleno.Replace("-", "") + separator);    //得意先の電話番号
                        sw.Write(sitenRec.teleno + separator);
                        sw.Write(sitenRec.zipcod.ToString("000-0000") + separator);    //得意先の郵便番号
                        sw.Write(sitenRec.adres1 + separator);    //得意先の住所
                        sw.Write(sitenRec.adres2 + separator);
                        sw.Write(MyApplication.GetLimitString(sitenRec.stnnam, 32, out string shten_sim2) + separator);    //得意先の会社名
                        sw.Write(shten_sim2 + separator);
                    }
                }

                // A fixed value is written in the package-type column.
                sw.Write("001" + separator);    //荷姿

                // Five product columns are always written: missing products leave empty columns,
                // and products beyond the fifth are not written. Each entry is the product's
                // shscod and shacod, then '*' and the quantity without decimals, converted to
                // narrow width; for example, "A1", "R" and 3 give "A1R*3".
                for (int i = 0; i < 5; i++)
                {
                    if (i < detailRecList.Count)
                    {
                        SYOHINREC syohinRec = new SYOHINREC();
                        syohinMst.GetRecord(syohinRec, detailRecList[i].shncod);
                        //品名は、品番+色+'*'+個数。
                        sw.Write(Strings.StrConv(string.Format("{0}{1}*{2:0}", syohinRec.shscod, syohinRec.shacod, detailRecList[i].suryo), Microsoft.VisualBasic.VbStrConv.Narrow));
                    }
                    sw.Write(separator);
                }

                sw.Write((haitatsuArr != null && haitatsuArr.Length > 0 ? haitatsuArr[0] : "") + separator);    //出荷個数
                //配達指定日
                if (haitatsuArr != null && haitatsuArr.Length > 2 && int.TryParse(haitatsuArr[1], out int month) && int.TryParse(haitatsuArr[2], out int day)
                    && month >= 1 && month <= 12 && day >= 1 && day <= DateTime.DaysInMonth(DateTime.Today.Year, month))
                {
                    DateTime dt = new DateTime(DateTime.Today.Year, month, day);
                    if (dt < DateTime.Today)
                    {
                        dt = dt.AddYears(1);
                    }
                    sw.Write(dt.ToString("yyyyMMdd"));        //配達日
                }
                sw.Write(separator);
                sw.Write((haitatsuArr != null && haitatsuArr.Length > 3 ? haitatsuArr[3] : "") + separator);  //配達時間帯
                // When no insurance amount is given, "0" is written.
                sw.Write((haitatsuArr != null && haitatsuArr.Length > 4 ? haitatsuArr[4] : "0") + separator);  //保険金額

                sw.Write("0" + separator);    //保険金額印字
                // A delivery month and day give "005", and a time slot gives "007"; when both are
                // present, "007" wins because it is assigned last.
                string key = "";
                if (haitatsuArr != null && haitatsuArr.Length > 2 && haitatsuArr[1] != string.Empty && haitatsuArr[2] != string.Empty)
                {
                    key = "005";
                }
                if (haitatsuArr != null && haitatsuArr.Length > 3 && haitatsuArr[3] != string.Empty)
                {
                    key = "007";
                }
                sw.Write(key + separator);    //指定シール1
                sw.Write(separator);    //指定シール2
                sw.Write("0" + separator);    //営業店止め
                sw.Write("1"); //元着区分
                sw.WriteLine();

                cnt++;
            }

            return cnt;
        }

        /// <summary>
        /// Writes the header and then one row per group, using the same look-ahead read and
        /// grouping as the first layout. It also totals the amounts of each group for the
        /// collected-amount column.
        /// </summary>
        private int ExportYamato(StreamWriter sw, string separator, ProgressDialog progressDialog)
        {
            int cnt = 0;

            //見出し作成
            sw.Write("お客様管理ナンバー" + separator);  //26.	B1
            sw.Write("送り状種類" + separator);  //27.	B2
            sw.Write("クール区分" + separator);  //28.	B3
            sw.Write("伝票番号" + separator);  //29.	B4
            sw.Write("出荷予定日" + separator);  //30.	B5
            sw.Write("お届け予定日" + separator);    //31.	B6
            sw.Write("配達時間帯" + separator);  //32.	B7

            sw.Write("お届け先コード" + separator);  //33.	B8
            sw.Write("お届け先電話番号" + separator);    //34.	B9
            sw.Write("お届け先電話番号枝番" + separator);    //35.	B10
            sw.Write("お届け先郵便番号" + separator);    //36.	B11
            sw.Write("お届け先住所" + separator);    //37.	B12
            sw.Write("お届け先アパートマンション名" + separator);    //38.	B13
            sw.Write("お届け先会社・部門１" + separator);    //39.	B14
            sw.Write("お届け先会社・部門２" + separator);    //40.	B15
            sw.Write("お届け先名" + separator);  //41.	B16
            sw.Write("お届け先名(ｶﾅ)" + separator);  //42.	B17
            sw.Write("敬称" + separator);    //43.	B18

            sw.Write("ご依頼主コード" + separator);  //44.	B19
            sw.Write("ご依頼主電話番号" + separator);    //45.	B20
            sw.Write("ご依頼主電話番号枝番" + separator);    //46.	B21
            sw.Write("ご依頼主郵便番号" + separator);    //47.	B22
            sw.Write("ご依頼主住所" + separator);    //48.	B23
            sw.Write("ご依頼主アパートマンション" + separator);    //49.	B24
            sw.Write("ご依頼主名" + separator);  //50.	B25
            sw.Write("ご依頼主名(ｶﾅ)" + separator);  //51.	B26

            sw.Write("品名コード１" + separator);    //52.	B27
            sw.Write("品名１" + separator);  //53.	B28
            sw.Write("品名コード２" + separator);    //54.	B29
            sw.Write("品名２" + separator);  //55.	B30
            sw.Write("荷扱い１" + separator);    //56.	B31
            sw.Write("荷扱い２" + separator);    //57.	B32
            sw.Write("記事" + separator);    //58.	B33

            sw.Write("ｺﾚｸﾄ代金引換額（税込)" + separator);   //59.	B34
            sw.Write("内消費税額等" + separator);    //60.	B35
            sw.Write("止置き" + separator);  //61.	B36
            sw.Write("営業所コード" + separator);    //62.	B37

            sw.Write("発行枚数" + separator);    //63.	B38
            sw.Write("個数口表示フラグ" + separator);    //64.	B39

            sw.Write("請求先顧客コード" + separator);    //65.	B40
            sw.Write("請求先分類コード" + separator);    //66.	B41
            sw.Write("運賃管理番号");  //67.	B42
            sw.WriteLine();

            TORISAKIREC torisakiRec = new TORISAKIREC();
            HANBAIREC hanbaiRec = new HANBAIREC();
            bool b = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            while (b)
            {
                // This clone keeps the group's key, ship date and address codes while hanbaiRec
                // moves on to later rows.
                HANBAIREC hanbaiRecYamato = (HANBAIREC)hanbaiRec.Clone();

                torisakiMst.GetRecord(torisakiRec, tskkbn, hanbaiRecYamato.tskcod);

                //商品明細リスト
                List<HANBAIREC> detailRecList = new List<HANBAIREC>();
                //配達指定と備考欄
                string[] haitatsuArr = null;
                string bikou = string.Empty;

                // Sums kingak over rows with meikbn below 10, which leaves out the kind 15 and 16
                // rows; rows of 1200 and 800 give 2000.
                int kingaku = 0;

                while (b)
                {
                    //レコード終了検出
                    if (hanbaiRec.inphzk != hanbaiRecYamato.inphzk || hanbaiRec.grpnum != hanbaiRecYamato.grpnum ||
                        hanbaiRec.inpnum != hanbaiRecYamato.inpnum)
                    {
                        break;
                    }

                    if (hanbaiRec.meikbn < 10)
                    {
                        kingaku += hanbaiRec.kingak;
                    }

                    if (hanbaiRec.meikbn == 15)
                    {
                        // In this layout [0] fills the invoice type, [1] and [2] the delivery
                        // date, [3] the time slot and [4] the first company or department column.
                        haitatsuArr = hanbaiRec.shnnam.Split(new char[] { '/' });
                    }
                    else if (hanbaiRec.meikbn == 16)
                    {
                        bikou = hanbaiRec.shnnam;
                    }
                    //個数ゼロは無視する
                    else if (hanbaiRec.suryo != 0)
                    {
                        detailRecList.Add((HANBAIREC)hanbaiRec.Clone());
                    }

                    progressDialog.Value++;
                    if (progressDialog.CancelButtonClicked)
                    {
                        return -1;
                    }

                    b = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                }

                //B1.023)お客様管理ナンバー  Key255 予備
                sw.Write(bikou + separator);
                //B2.014)送り状種類  Key7
                sw.Write((haitatsuArr != null && haitatsuArr.Length != 0 ? haitatsuArr[0] : "3") + separator);
                //B3.015)クール区分  使用しない
                sw.Write("0" + separator);
                //B4.016)伝票番号    使用しない
                sw.Write(separator);
                //B5.009)出荷予定日  Key181
                sw.Write(hanbaiRecYamato.nouhzk.ToShortDateString() + separator);
                //B6.010)お届け予定日    Key200
                //配達指定日
                if (haitatsuArr != null && haitatsuArr.Length > 2 && int.TryParse(haitatsuArr[1], out int month) && int.TryParse(haitatsuArr[2], out int day)
                    && month >= 1 && month <= 12 && day >= 1 && day <= DateTime.DaysInMonth(DateTime.Today.Year, month))
                {
                    DateTime dt = new DateTime(DateTime.Today.Year, month, day);
                    if (dt < DateTime.Today)
                    {
                        dt = dt.AddYears(1);
                    }
                    sw.Write(dt.ToString("yyyy/MM/dd"));        //配達日
                }
                sw.Write(separator);
                //B7.011)配達時間帯  Key202
                sw.Write((haitatsuArr != null && haitatsuArr.Length > 3 ? haitatsuArr[3] : "") + separator);

                //出荷先
                if (hanbaiRecYamato.hskcod == 0)
                {
                    sw.Write(separator);  //B8.047)お届け先コード Key230
                    sw.Write(torisakiRec.teleno + separator);    //B9.037)お届け先電話番号  Key234
                    sw.Write(separator);  //B10.038)お届け先電話番号枝番    Key233
                    sw.Write(torisakiRec.zipcod.ToString("000-0000") + separator);    //B11.039)お届け先郵便番号 Key235
                    sw.Write(torisakiRec.adres1 + separator);    //B12.040)お届け先住所 Key236
                    sw.Write(torisakiRec.adres2 + separator);    //B13.041)お届け先アパートマンション名  Key237
                    sw.Write((haitatsuArr != null && haitatsuArr.Length > 4 ? haitatsuArr[4] : "") + separator);    //B14.042)お届け先会社・部門１   Key239
                    sw.Write(separator);  //B15.043)お届け先会社・部門２   Key240
                    sw.Write(MyApplication.GetLimitString(torisakiRec.tsknam, 32, out string toku_sim2) + separator);    //B16.044)お届け先名 Key231
                    sw.Write(separator);  //B17.045)お届け先名(ｶﾅ)    Key232
                    sw.Write(separator);  //B18.046)敬称   Key233

                    sw.Write(separator);  //B19.102)ご依頼主コード Key273
                    sw.Write(MyApplication.SystemRec.teleno + separator); //B20.103)ご依頼主電話番号   Key274
                    sw.Write(separator);  //B21.104)ご依頼主電話番号枝番   Key275
                    sw.Write(MyApplication.SystemRec.zipcod.ToString("000-0000") + separator);    //B22.105)ご依頼主郵便番号  Key276
                    sw.Write(MyApplication.SystemRec.adres1 + separator);    //B23.106)ご依頼主住所  Key277
                    sw.Write(MyApplication.SystemRec.adres2 + separator); //B24.107)ご依頼主アパートマンション   Key278
                    sw.Write(MyApplication.GetLimitString(MyApplication.SystemRec.syamei, 32, out string sha_sim2) + separator);  //B25.108)ご依頼主名 Key271
                    sw.Write(separator);  //B26.109)ご依頼主名(ｶﾅ)   Key272
                }
                //配送先
                else
                {
                    HASSOSAKIREC hassosakiRec = new HASSOSAKIREC();
                    hassosakiMst.GetRecord(hassosakiRec, tskkbn, hanbaiRecYamato.tskcod, hanbaiRecYamato.hskcod);

                    sw.Write(separator);  //B8.047)お届け先コード Key230
                    sw.Write(hassosakiRec.teleno + separator);    //B9.037)お届け先電話番号  Key234
                    sw.Write(separator);  //B10.038)お届け先電話番号枝番    Key233
                    sw.Write(hassosakiRec.zipcod.ToString("000-0000") + separator);    //B11.039)お届け先郵便番号 Key235
                    sw.Write(hassosakiRec.adres1 + separator);    //B12.040)お届け先住所 Key236
                    sw.Write(hassosakiRec.adres2 + separator);    //B13.041)お届け先アパートマンション名  Key237
                    sw.Write((haitatsuArr != null && haitatsuArr.Length > 4 ? haitatsuArr[4] : "") + separator);    //B14.042)お届け先会社・部門１   Key239
                    sw.Write(separator);  //B15.043)お届け先会社・部門２   Key240
                    sw.Write(MyApplication.GetLimitString(hassosakiRec.hsknam, 32, out string hsk_sim2) + separator);    //B16.044)お届け先名 Key231
                    sw.Write(separator);  //B17.045)お届け先名(ｶﾅ)    Key232
                    sw.Write(separator);  //B18.046)敬称   Key233

                    sw.Write(separator);  //B19.102)ご依頼主コード Key273

                    //配送先の親の店の付箋・備考
                    if (hanbaiRecYamato.stncod == 0)
                    {
                        sw.Write(torisakiRec.teleno + separator);    //得意先の電話番号
                        sw.Write(separator);
                        sw.Write(torisakiRec.zipcod.ToString("000-0000") + separator);    //得意先の郵便番号
                        sw.Write(torisakiRec.adres1 + separator);    //得意先の住所
                        sw.Write(torisakiRec.adres2 + separator);
                        sw.Write(MyApplication.GetLimitString(torisakiRec.tsknam, 32, out string toku_sim2) + separator);    //得意先の会社名
                    }
                    else
                    {
                        SITENREC sitenRec = new SITENREC();
                        sitenMst.GetRecord(sitenRec, tskkbn, hanbaiRecYamato.tskcod, hanbaiRecYamato.stncod);

                        sw.Write(sitenRec.teleno + separator);    //得意先の電話番号
                        sw.Write(separator);
                        sw.Write(sitenRec.zipcod.ToString("000-0000") + separator);    //得意先の郵便番号
                        sw.Write(sitenRec.adres1 + separator);    //得意先の住所
                        sw.Write(sitenRec.adres2 + separator);
                        sw.Write(MyApplication.GetLimitString(sitenRec.stnnam, 32, out string stn_sim2) + separator);    //得意先の会社名
                    }
                    sw.Write(separator);  //得意先の氏名
                }

                sw.Write(separator);    //B27.082)品名コード１   Key182
                // Item name 1 is a fixed text, and the other item and handling columns stay empty.
                sw.Write("ユメロン繊維製品" + separator);   //B28.083)品名１ Key183
                sw.Write(separator);    //B29.084)品名コード２   Key184
                sw.Write(separator);    //B30.085)品名２ Key185
                sw.Write(separator);    //B31.086)荷扱い１   Key187
                sw.Write(separator);    //B32.087)荷扱い２   Key188
                sw.Write(separator);    //B33.088)記事   Key189

                // The amount is followed by its separator, so the value lands in the collected-amount
                // column while the other kinds leave it empty.
                if (unsoKubun == 3)
                {
                    sw.Write(kingaku.ToString() + separator);    //代金引き換え
                }
                else
                {
                    sw.Write(separator);
                }
                // Only the collected-amount column above varies by kind; the tax, hold, office,
                // copies and count-flag columns are always empty.
                sw.Write(separator);   //B35.090)内消費税額等
                sw.Write(separator);  //B36.097)止置き    Key268
                sw.Write(separator);  //B37.100)営業所コード  Key271

                sw.Write(separator);  //B38.101)発行枚数  Key272
                sw.Write(separator);  //B39)個数口表示フラグ    Key273

                // Fixed values are written for the billing customer code and the freight number,
                // and the billing class column stays empty.
                sw.Write("0000000000" + separator);    //B40.028)請求先顧客コード Key75
                sw.Write(separator);  //B41)請求先分類コード
                sw.Write("01");   //B42.035)運賃管理番号 Key182
                sw.WriteLine();

                // Counts groups, not sales rows, so the final message reports the number of output
                // rows.
                cnt++;
            }

            return cnt;
        }
    }
}
