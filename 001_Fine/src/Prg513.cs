/*
 * Imports a fixed-width Shift_JIS text file of sales lines for one customer into the sales table.
 * Import reads the customer record and opens the file dialog at the path saved in that customer's
 * option string, then writes the chosen path back. Next it loads each line as bytes and checks the
 * record length, the date in the first record and every product code before asking for
 * confirmation. After confirming, it continues today's input-number sequence for the current work
 * group and inserts one sales record per line, reducing stock for stock-managed products. A single
 * HANBAIREC instance is reused for every insert, so fields set before the loop carry into each
 * record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FenviVan;
using System.IO;

namespace Fine
{
    /// <summary>
    /// イズミヤデータインポートクラス
    /// </summary>
    class Prg513
    {
        TorisakiMst torisakiMst = new TorisakiMst();
        SitenMst sitenMst = new SitenMst();
        SyohinMst syohinMst = new SyohinMst();
        TokusyoMst tokusyoMst = new TokusyoMst();
        HanbaiDat hanbaiDat = new HanbaiDat();

        /// <summary>
        /// イズミヤデータインポートクラスのコンストラクタ
        /// </summary>
        public Prg513()
        {
        }


        /// <summary>
        /// イズミヤデータインポート処理
        /// </summary>
        /// <param name="title">インポートウィンドウのタイトル</param>
        /// <param name="param">実行コマンド交換用パラメータ</param>
        public void Import(string title, string[] param)
        {
            // importType 0 builds the product code from two 4-byte fields and takes price and
            // amount from the file; any other value reads a 13-byte code and prices the line from
            // the product master. sCode stays "9999" unless a /T option is passed.
            int importType = 0;
            string sCode = "9999";
            if (param.Length != 0)
            {
                importType = int.Parse(param[0]);
            }
            // The prefix match ignores case, so "/t123" gives customer code "123" as well as
            // "/T123".
            if (param.Length > 1 && param[1].StartsWith("/T", true, null))
            {
                sCode = param[1].Substring(2);
            }

            TORISAKIREC rec = new TORISAKIREC();
            // The customer must already exist, because its option string holds the last import
            // path and its settings are used later for rounding and cost price.
            if (!torisakiMst.GetRecord(rec, (byte)1, sCode))
            {
                ApplicationMessage.ShowErrorMessage("この得意先コードはが登録されていません");
                return;
            }
            //付加情報取得
            TorisakiOption opt = new TorisakiOption(rec.optstr);
            string dir = opt.importFile1;

            OpenFileDialog od = new OpenFileDialog();
            //ファイル指定
            if (dir != string.Empty)
            {
                od.FileName = Path.GetFileName(dir);
                od.InitialDirectory = Path.GetDirectoryName(dir);
            }
            od.Filter = "テキストファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*";
            od.FilterIndex = 1;
            od.Title = "イズミヤデータのインポート";

            if (od.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The path is saved before the file is read, so it persists even when the file is
            // later rejected or the import is declined.
            opt.importFile1 = od.FileName;
            rec.optstr = opt.ToString();
            torisakiMst.UpdateRecord(rec);

            // Every offset below counts bytes in this encoding, so a double-byte character takes
            // two positions.
            Encoding ascii = Encoding.GetEncoding("Shift_JIS");

            List<byte[]> list = new List<byte[]>();


            using (StreamReader sr = new StreamReader(od.FileName, Encoding.GetEncoding("Shift_JIS")))
            {
                string buf;
                while ((buf = sr.ReadLine()) != null)
                {
                    // Each text line is encoded back to bytes so that fields can be cut at fixed
                    // byte positions; one line of the wrong length stops the import before
                    // anything is stored.
                    byte[] buff = ascii.GetBytes(buf);
                    if (buff.Length != 795)
                    {
                        ApplicationMessage.ShowErrorMessage("レコード長が異なります");
                        return;
                    }
                    list.Add(buff);
                }
            }

            if (list.Count == 0)
            {
                ApplicationMessage.ShowErrorMessage("データがありません");
                return;
            }
            int year;
            int month;
            int day;
            // The first record's date is used only to validate the file and to show in the
            // confirmation; bytes 517-520 give the year, 521-522 the month and 523-524 the day,
            // and each line's own date is parsed again in the loop.
            if (!int.TryParse(ascii.GetString(list[0], 517, 4), out year) ||
                !int.TryParse(ascii.GetString(list[0], 521, 2), out month) ||
                !int.TryParse(ascii.GetString(list[0], 523, 2), out day))
            {
                ApplicationMessage.ShowErrorMessage("日付に誤りがあります");
                return;
            }
            DateTime hizuke = new DateTime(year, month, day);
            // Every product code is looked up before anything is stored, so a file with an
            // unregistered product is refused as a whole instead of being imported in part.
            foreach (byte[] line in list)
            {
                // Example for layout 0: bytes "1234" at 547 and "56  " at 551 give "1234-56" after
                // trailing spaces are trimmed.
                string shncod = (importType == 0)
                    ? ascii.GetString(line, 547, 4) + "-" + ascii.GetString(line, 551, 4).TrimEnd((char[])null)
                    : ascii.GetString(line, 696, 13).TrimEnd((char[])null);
                if (!syohinMst.GetRecord(new SYOHINREC(), shncod))
                {
                    ApplicationMessage.ShowErrorMessage(string.Format("商品コード{0}は登録されていません", shncod));
                    return;
                }
            }
            // Nothing has been written to the sales table before this point, so declining leaves
            // only the saved file path changed.
            if (ApplicationMessage.ConfirmExecution(string.Format("{0}イズミヤデータをインポートします", MyApplication.GetDateString(hizuke, null), title), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            HANBAIREC hanbaiRec = new HANBAIREC();
            // These classification values are shared by every inserted record and match the filter
            // in the query that finds the last input number.
            hanbaiRec.tskkbn = 1;
            hanbaiRec.trdkbn = 2;
            hanbaiRec.trdtyp = 0;

            //入力番号取得
            hanbaiRec.inphzk = DateTime.Today;
            hanbaiRec.grpnum = UserSetting.WorkGroup;
            // Finds the highest inpnum already entered today by this work group, so the file's
            // numbers continue after it; with no such row, numbering starts at 0 and the first
            // line raises it to 1.
            string sql = string.Format("select top 1 * from hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 and inphzk = '{0}' and grpnum = {1} order by inpnum desc", hanbaiRec.inphzk.ToShortDateString(), hanbaiRec.grpnum);
            hanbaiDat.OpenSqlDataReader(sql);
            if (hanbaiDat.SqlDataReaderHasRows)
            {
                HANBAIREC hanbaiRec2 = new HANBAIREC();
                hanbaiDat.ReadSqlDataReader(hanbaiRec2);

                hanbaiRec.inpnum = hanbaiRec2.inpnum;
            }
            else
            {
                hanbaiRec.inpnum = 0;
            }
            hanbaiDat.CloseSqlDataReader();

            //プログレスダイアログ作成
            ProgressDialog dlg = new ProgressDialog("イズミヤデータのインポート", 0, list.Count);
            dlg.UpperMessage = "イズミヤデータのインポート中です...";
            dlg.CancelButtonEnabled = true;
            dlg.Start();


            for (int i = 0; i < list.Count; i++)
            {
                //プログレスダイアログに処理状態を表示
                dlg.Value++;
                // Cancelling stops further inserts, but the records and stock changes already
                // written stay.
                if (dlg.CancelButtonClicked)
                {
                    hanbaiDat.CloseSqlDataReader();
                    dlg.Close();
                    return;
                }

                byte[] buff = list[i];

                //入力番号採番
                if ((i == 0) || (ascii.GetString(list[i], 222, 9) != ascii.GetString(list[i - 1], 222, 9)))
                {
                    hanbaiRec.inpnum++;
                    hanbaiRec.linnum = 0;

                }
                else
                {
                    hanbaiRec.linnum++;
                }
                hanbaiRec.hizuke = new DateTime(int.Parse(ascii.GetString(buff, 517, 4)), int.Parse(ascii.GetString(buff, 521, 2)), int.Parse(ascii.GetString(buff, 523, 2)));
                hanbaiRec.nouhzk = hanbaiRec.hizuke;
                // The order date holds a two-digit year, so 2000 is added; "24" becomes 2024.
                hanbaiRec.jchhzk = new DateTime(2000 + int.Parse(ascii.GetString(buff, 261, 2)), int.Parse(ascii.GetString(buff, 263, 2)), int.Parse(ascii.GetString(buff, 265, 2)));
                hanbaiRec.tskcod = sCode;
                hanbaiRec.denpno = int.Parse(ascii.GetString(buff, 222, 9));
                hanbaiRec.stncod = short.Parse(ascii.GetString(buff, 241, 5));
                if (importType == 0)
                {
                    hanbaiRec.shncod = ascii.GetString(buff, 547, 4) + "-" + ascii.GetString(buff, 551, 4).TrimEnd((char[])null);
                }
                else
                {
                    hanbaiRec.shncod = ascii.GetString(buff, 696, 13).TrimEnd((char[])null);
                }

                SYOHINREC syohinRec = new SYOHINREC();
                // The product is known to exist from the earlier check, so this fills syohinRec
                // for pricing, cost and stock.
                syohinMst.GetRecord(syohinRec, hanbaiRec.shncod);

                hanbaiRec.shnnam = ascii.GetString(buff, 673, 20).TrimEnd((char[])null);
                // The quantity may be negative, and its sign then drives the amount below.
                hanbaiRec.suryo = (decimal)int.Parse(ascii.GetString(buff, 771, 7));
                if (importType == 0)
                {
                    hanbaiRec.tanka = (decimal)int.Parse(ascii.GetString(buff, 602, 7));
                    hanbaiRec.kingak = int.Parse(ascii.GetString(buff, 783, 10));
                    if (hanbaiRec.suryo < 0M)
                    {
                        // Negating the file's amount when the quantity is below zero keeps amount
                        // and quantity the same sign.
                        hanbaiRec.kingak = -hanbaiRec.kingak;
                    }
                }
                else
                {
                    hanbaiRec.tanka = syohinRec.utanka1;
                    // Amount is quantity times the master's unit price, rounded by the customer's
                    // rounding setting; for example, 3 × 150 gives 450.
                    hanbaiRec.kingak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.tanka, rec.knghas);
                }
                hanbaiRec.tnkmod = 0;
                hanbaiRec.szekbn = 0;

                hanbaiRec.gtanka = MyApplication.GetSiireTanka(syohinRec, rec);

                hanbaiDat.InsertRecord(hanbaiRec);

                //在庫数調整
                if (syohinRec.zkokbn == 1)
                {
                    syohinRec.zikosu4 -= hanbaiRec.suryo;
                    syohinMst.UpdateRecord(syohinRec);
                }
            }

            //プログレスダイアログ表示変更
            dlg.LowerMessage = "イズミヤデータのインポートが完了しました";
            dlg.WaitClose();
        }
    }
}
