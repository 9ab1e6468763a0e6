/*
 * Exports sales and other amounts per product to a CSV file. The user picks a date range and
 * export options. Export then queries matching Hanbai rows sorted by product code; because one
 * product's rows sit together, it totals each run in a single pass and writes one line per
 * product. A progress dialog counts rows, allows cancelling and reports how many lines were
 * written.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FenviVan;

namespace Fine {
    class Prg517 {
        /// <summary>
        /// Index into the export settings: passed to the export pane and used to pick the output
        /// path from UserSetting.ExportFile.
        /// </summary>
        int dataKind = 5;

        SyohinMst syohinMst = new SyohinMst();
        HanbaiDat hanbaiDat = new HanbaiDat();

        public Prg517(string[] args) {
        }

        public void Export() {
            // 条件入力
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
            conditionWnd.AddPane(new ConditionPaneKikan(2, 1));
            conditionWnd.AddPane(new ConditionPaneExport(dataKind, false, false));

            ConditionDialog conditionDlg = new ConditionDialog("商品別入出庫額のエキスポート", conditionWnd);
            if (conditionDlg.ShowDialog() != DialogResult.OK) return;
            // Saves the entered conditions before they are read back below through
            // MyApplication.Conditions.
            conditionWnd.SaveConditions();

            Conditions c = MyApplication.Conditions;
            // Keeps rows of the two transaction kinds and two delivery kinds named here, within
            // the sales date range inclusive at both ends and below the breakdown detail kind,
            // ordered by product code so the grouping loop sees each product as one run.
            string cmdText = String.Format("select * from Hanbai where (trdkbn = {0} Or trdkbn = {1}) and (noukbn = {2} or noukbn = {3}) and hizuke >= '{4}' and hizuke <= '{5}' and meikbn < {6} and shncod > '' order by shncod",
                (int)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE, (int)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_SYOHIZEI, (int)NOUKBN.NAI, (int)NOUKBN.KOUKYOKU,
                c.bgnday2[(int)DATEINPUT.UriageHi].ToShortDateString(), c.endday2[(int)DATEINPUT.UriageHi].ToShortDateString(),
                (int)Fine_hman.MEIKBN.MEIKBN_UCHIWAKEMEISAI);
            hanbaiDat.OpenSqlDataReader(cmdText);
            // With no rows, the reader is closed and an error shown before any file is opened.
            if (!hanbaiDat.SqlDataReaderHasRows) {
                hanbaiDat.CloseSqlDataReader();
                FenviVan.ApplicationMessage.ShowErrorMessage("該当するレコードがありません");
                return;
            }

            // 集計
            ProgressDialog progressDlg = new ProgressDialog("商品別入出庫額のエキスポート", 0, MdoTable.GetSelRecordCount(cmdText));
            progressDlg.UpperMessage = "商品別入出庫額をファイルに出力中です...";
            progressDlg.CancelButtonEnabled = true;
            progressDlg.Start();

            string delim = ",";
            int recordCnt = 0;

            try {
                // Overwrites the export file, since append is false, and writes it in code page
                // 932.
                using (StreamWriter sw = new StreamWriter(UserSetting.ExportFile[dataKind], false, Encoding.GetEncoding(932))) {
                    HANBAIREC hanbaiRec = new HANBAIREC();
                    // Read-ahead: when the inner loop ends, hanbaiRec already holds the first row
                    // of the next product, so its code becomes the next key.
                    bool valid = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                    while (valid) {
                        string shnKey = hanbaiRec.shncod;
                        decimal urikin = 0;
                        decimal okrkin = 0;
                        // Rows of kind URIAGE add to urikin and all others to okrkin; e.g. rows A
                        // 100 (URIAGE), A 30 (other), B 50 (URIAGE) write "A,name,100,30" and
                        // "B,name,50,0".
                        while (valid && hanbaiRec.shncod == shnKey) {
                            if (hanbaiRec.tskkbn == (byte)TSKKBN.URIAGE) {
                                urikin += (decimal)hanbaiRec.kingak;
                            } else {
                                okrkin += (decimal)hanbaiRec.kingak;
                            }
                            ++progressDlg.Value;
                            if (progressDlg.CancelButtonClicked) {
                                // Cancel closes the reader and the progress dialog and returns;
                                // leaving the using block closes the file with the lines already
                                // written.
                                hanbaiDat.CloseSqlDataReader();
                                progressDlg.Close();
                                return;
                            }
                            valid = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                        }
                        
                        sw.Write(shnKey + delim);
                        sw.Write(syohinMst.GetName(shnKey) + delim);
                        sw.Write(urikin.ToString() + delim);
                        sw.Write(okrkin.ToString());
                        sw.WriteLine();

                        ++recordCnt;
                    }
                }
            } catch (Exception ex) {
                // The error is shown and execution falls through, so the reader is still closed
                // and the number of lines written so far is reported.
                ApplicationMessage.ShowErrorMessage(ex.Message);
            }

            hanbaiDat.CloseSqlDataReader();

            progressDlg.LowerMessage = String.Format("商品別入出庫額を {0} 件出力しました", recordCnt);
            progressDlg.WaitClose();
        }
    }
}
