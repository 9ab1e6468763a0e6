/*
 * Builds a billing file for one trading partner. After a period is chosen, it reads the partner's
 * matching sales rows, merges consecutive rows that share inphzk, grpnum and inpnum into one
 * record with their kingak summed, and writes one comma-separated line per merged record to the
 * file named in the partner's options. The partner is selected by tskcod, which the constructor
 * can replace from the command line.
 */
using System;

using System.Collections.Generic;

using System.Linq;

using System.Text;


using System.Data.SqlClient;

using System.IO;

using System.Windows.Forms;

using FenviVan;



namespace Fine

{
    /// <summary>

    /// 取引先請求データ作成プログラム (伝票単位の請求)

    /// </summary>

    class Prg510

    {

        private byte tskkbn = 1;            // 自社区分

        private string tskcod = "2000";     // 自社コード



        private TorisakiMst torisakiMst = new TorisakiMst();

        private HanbaiDat hanbaiDat = new HanbaiDat();



        /// <summary>

        /// Prg510 コンストラクタ

        /// </summary>

        /// <param name="args">パラメータ群</param>

        public Prg510(string [] args)

        {

            // The first argument that starts with "/T", in either letter case, sets tskcod to the
            // rest of the argument, and any later /T arguments are ignored; "/t3100" gives "3100".
            for (int i = 0; i < args.Length; ++i)

            {

                if (args[i].StartsWith("/T", true, null))

                {

                    tskcod = args[i].Substring(2);

                    break;

                }

            }

        }



        /// <summary>

        /// 請求データ作成

        /// </summary>

        public void Export()

        {

            string caption = "サンプル商事請求データ作成";



            // 条件設定

            ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Export);

            // The period pane is created with tskkbn and 2, and the query reads the chosen dates
            // back through the same indexes, [tskkbn,2].
            condWnd.AddPane(new ConditionPaneKikan(tskkbn, 2));

            condWnd.AddPane(new ConditionPaneExport(tskkbn, tskcod,0));

            ConditionDialog appDialog = new ConditionDialog(caption, condWnd);

            if (appDialog.ShowDialog() != DialogResult.OK) return;

            condWnd.SaveConditions();



            // 取引先レコードからエクスポートファイル名取得

            TORISAKIREC torisakiRec = new TORISAKIREC();

            if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))

            {

                ApplicationMessage.ShowErrorMessage("取引先マスタに登録されていません");

                return;

            }

            TorisakiOption torisakiOption = new TorisakiOption(torisakiRec.optstr);

            string exportFileName = torisakiOption.exportFile1;



            // 販売データを取得

            Conditions conditions = MyApplication.Conditions;

            string safeTskcod = tskcod.Replace("'", "''");

            // ORDER BY keeps the rows of each grouping key together, which the merge loop relies
            // on because it compares each row only with the current group. ToShortDateString
            // formats the dates according to the current culture.
            string sql =

                $"SELECT * FROM Hanbai WHERE " +

                $" tskkbn = 1 AND trdkbn = 2 AND trdtyp = 0 AND tskcod = '{safeTskcod}' AND " +

                $" hizuke >= '{conditions.bgnday[tskkbn,2].ToShortDateString()}' AND " +

                $" hizuke <= '{conditions.endday[tskkbn,2].ToShortDateString()}' AND " +

                $" noukbn <> 2 AND meikbn = 0 " +

                $"ORDER BY dnpkbn, denpno, inphzk, grpnum, inpnum";

            hanbaiDat.OpenSqlDataReader(sql);

            if (!hanbaiDat.SqlDataReaderHasRows)

            {

                hanbaiDat.CloseSqlDataReader();

                ApplicationMessage.ShowErrorMessage("データがありません");

                return;

            }

            ProgressDialog progressDialog = new ProgressDialog(caption, 0, MdoTable.GetSelRecordCount(sql));

            progressDialog.UpperMessage = "ファイルに出力中です...";

            progressDialog.CancelButtonEnabled = true;

            progressDialog.Start();



            // 伝票単位に明細データをまとめる

            List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>();

            bool readSts;

            HANBAIREC hanbaiRec = new HANBAIREC(), sumHanbaiRec;

            readSts = hanbaiDat.ReadSqlDataReader(hanbaiRec);

            while (readSts)

            {

                // The merged record copies every field from the group's first row and resets
                // kingak to 0; the first inner pass always matches, so that row's amount is added
                // back. For example, three rows with kingak 100, 200 and 300 under one key give a
                // single record of 600.
                sumHanbaiRec = (HANBAIREC)hanbaiRec.Clone();

                sumHanbaiRec.kingak = 0;

                while (readSts)

                {

                    if (hanbaiRec.inphzk != sumHanbaiRec.inphzk || hanbaiRec.grpnum != sumHanbaiRec.grpnum || hanbaiRec.inpnum != sumHanbaiRec.inpnum) break;

                    sumHanbaiRec.kingak += hanbaiRec.kingak;

                    readSts = hanbaiDat.ReadSqlDataReader(hanbaiRec);

                    // Cancelling closes the reader and the dialog and returns before the export
                    // file is opened.
                    if (progressDialog.CancelButtonClicked)

                    {

                        hanbaiDat.CloseSqlDataReader();

                        progressDialog.Close();

                        return;

                    }

                    ++progressDialog.Value;

                }

                hanbaiRecList.Add(sumHanbaiRec);

            }

            hanbaiDat.CloseSqlDataReader();



            // ファイルエクスポート

            using (StreamWriter sw = new StreamWriter(exportFileName, false, Encoding.GetEncoding("Shift_JIS")))

            {

                // The file is overwritten, not appended, and is written in Shift_JIS. Each line
                // holds jcucod in six digits, dnpkbn in two, denpno divided by ten in six and
                // kingak in eight, followed by "0110". For example, denpno 12345 and kingak 600
                // give "001234" and "00000600".
                for (int i = 0; i < hanbaiRecList.Count; ++i)

                {

                    HANBAIREC hanbaiRec2 = hanbaiRecList[i];

                    sw.Write(torisakiRec.jcucod.ToString("000000") + ",");

                    sw.Write(hanbaiRec2.dnpkbn.ToString("00") + ",");

                    sw.Write((hanbaiRec2.denpno/10).ToString("000000") + ",");

                    sw.Write(hanbaiRec2.kingak.ToString("00000000") + ",0110");

                    sw.WriteLine();

                }

            }

            progressDialog.LowerMessage = string.Format("ファイルに {0} 件出力しました", hanbaiRecList.Count);

            progressDialog.WaitClose();

        }

    }

}
