/*
 * Writes a multi-dimensional aggregate report to a delimited Shift_JIS text file. The output is
 * either one block from an aggregate the caller has already computed, or one block per page code.
 * Export asks for the page-code range and export options, reads the codes in order from the
 * matching master table, then for each code reruns the aggregation and calls ExportPage. Export
 * and ExportPage share pageCode, pageCodeText and pageNameText through fields. ExportHeader and
 * ExportPage both walk the form's scroll-window field definitions, and each cell's text comes from
 * the form's GetNameFieldText and GetDataFieldText.
 */
using FenviVan;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Text;

namespace Fine
{
    class Prg051Export
    {
        public Prg051Export(Prg051Form prg051Form, byte tskkbn, MDASetting mdaSetting, ScrollWndField scrollWndField)
        {
            this.prg051Form = prg051Form;
            this.tskkbn = tskkbn;
            this.mdaSetting = mdaSetting;
            this.scrollWndField = scrollWndField;
        }

        /// <summary>
        /// PageItemKind 0 writes the caller's aggregate as given. Kinds 1 to 6 page by
        /// classification codes, 7 by partner codes and 9 by product codes, and each of these
        /// reruns the aggregation into a fresh MDASyukeiData, leaving the caller's data untouched.
        /// </summary>
        public void Export(DateTime bgnday, DateTime endday, MDASyukeiData syukeiData)
        {
            this.bgnday = bgnday;
            this.endday = endday;
            if (this.mdaSetting.PageItemKind == 0)
                this.syukeiData = syukeiData;
            else
                this.syukeiData = new MDASyukeiData();

            ConditionWnd cdw = new ConditionWnd(ConditionWnd.Usage.Export);
            // Only the range pane matching the page kind is added, so its saved bounds are the
            // ones the queries below read.
            if (this.mdaSetting.PageItemKind >= 1 && this.mdaSetting.PageItemKind <= 6)
                cdw.AddPane(new ConditionPaneKubun(GetKubunID(tskkbn, mdaSetting.PageItemKind)));
            if (this.mdaSetting.PageItemKind == 7)
                cdw.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 2));
            if (this.mdaSetting.PageItemKind == 9)
                cdw.AddPane(new ConditionPaneSyohin(0));
            cdw.AddPane(new ConditionPaneExport(14));

            ConditionDialog cdg = new ConditionDialog(this.mdaSetting.ReportName + "の条件設定", cdw);
            if (cdg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            cdw.SaveConditions();

            // Cleared so codes from an earlier export on the same object are not repeated.
            pageCodeList.Clear();

            Conditions con = MyApplication.Conditions;
            if (this.mdaSetting.PageItemKind >= 1 && this.mdaSetting.PageItemKind <= 6)
            {
                byte kbnid = GetKubunID(tskkbn, this.mdaSetting.PageItemKind);
                string sql = string.Format("select * from kubun where kbnid = {0}", kbnid);
                // A zero classification bound means no limit on that side.
                if (con.bgnkbn[kbnid] != 0)
                    sql += string.Format(" and kbncod >= {0}", con.bgnkbn[kbnid]);
                if (con.endkbn[kbnid] != 0)
                    sql += string.Format(" and kbncod <= {0}", con.endkbn[kbnid]);
                sql += " order by kbncod";
                this.kubunMst.OpenSqlDataReader(sql);
                KUBUNREC kubun = new KUBUNREC();
                while (this.kubunMst.ReadSqlDataReader(kubun))
                    pageCodeList.Add(kubun.kbncod);
                this.kubunMst.CloseSqlDataReader();
            }

            if (this.mdaSetting.PageItemKind == 7)
            {
                string sql = string.Format("select * from torisaki where tskkbn = {0}", tskkbn);
                if (con.bgntsk[tskkbn] != string.Empty)
                    sql += string.Format(" and tskcod >= '{0}'", con.bgntsk[tskkbn].Replace("'", "''"));
                if (con.endtsk[tskkbn] != string.Empty)
                    sql += string.Format(" and tskcod <= '{0}'", con.endtsk[tskkbn].Replace("'", "''"));
                // A nonzero simkbn2 condition also restricts partners to that simkbn value.
                if (con.simkbn2[tskkbn] != 0)
                    sql += string.Format(" and simkbn = {0}", con.simkbn2[tskkbn]);
                sql += " order by tskcod";
                this.torisakiMst.OpenSqlDataReader(sql);
                TORISAKIREC torisaki = new TORISAKIREC();
                while (this.torisakiMst.ReadSqlDataReader(torisaki))
                    pageCodeList.Add(torisaki.tskcod);
                this.torisakiMst.CloseSqlDataReader();
            }

            if (this.mdaSetting.PageItemKind == 9)
            {
                string sql = string.Format("select * from syohin");
                if (con.bgnshn != string.Empty)
                    sql += string.Format(" where shncod >= '{0}'", con.bgnshn.Replace("'", "''"));
                // Uses where or and depending on whether the lower bound has already opened the
                // clause; with only an upper bound, the filter becomes where shncod <= followed by
                // the quoted code.
                if (con.endshn != string.Empty)
                    sql += string.Format(" {0} shncod <= '{1}'", con.bgnshn == string.Empty ? "where" : "and", con.endshn.Replace("'", "''"));
                sql += " order by shncod";
                this.syohinMst.OpenSqlDataReader(sql);
                SYOHINREC syohin = new SYOHINREC();
                while (this.syohinMst.ReadSqlDataReader(syohin))
                    pageCodeList.Add(syohin.shncod);
                this.syohinMst.CloseSqlDataReader();
            }

            // A paged export with no codes returns without opening the file; this includes any
            // page kind not queried above.
            if (this.mdaSetting.PageItemKind != 0 && pageCodeList.Count == 0)
                return;

            // One progress step covers the header and one covers each page, so kind 0 has two
            // steps and paged kinds have the number of codes plus one.
            ProgressDialog pgd = new ProgressDialog(this.mdaSetting.ReportName, 0, this.mdaSetting.PageItemKind == 0 ? 2 : pageCodeList.Count + 1);
            pgd.UpperMessage = "ファイルに出力中です...";
            pgd.CancelButtonEnabled = true;
            pgd.Start();

            exportCount = 0;
            // UserSetting.Separator 0 gives a tab, 1 a semicolon and 2 a comma; any other value
            // throws here, before the file is opened.
            string separator = new string[] { "\t", ";", "," }[UserSetting.Separator];
            try
            {
                // Opens slot 14 of the export file settings, the same slot the export pane uses,
                // and overwrites any existing file.
                using (StreamWriter sw = new StreamWriter(UserSetting.ExportFile[14], false, Encoding.GetEncoding("Shift_JIS")))
                {
                    if (UserSetting.AddHeader)
                        ExportHeader(sw, separator);
                    pgd.Value++;

                    if (this.mdaSetting.PageItemKind == 0)
                    {
                        ExportPage(sw, separator);
                        pgd.Value++;
                    }
                    else
                    {
                        for (int pno = 0; pno < pageCodeList.Count; ++pno)
                        {
                            // ExportPage reads these fields, so they must be set for this code
                            // before it runs.
                            this.pageCode = pageCodeList[pno];
                            if (this.mdaSetting.PageItemKind >= 1 && this.mdaSetting.PageItemKind <= 6)
                            {
                                byte kbnid = GetKubunID(tskkbn, this.mdaSetting.PageItemKind);
                                this.pageCodeText = pageCode.ToString();
                                // The code was stored boxed, so it is cast back to its numeric
                                // type before the name lookup.
                                this.pageNameText = this.kubunMst.GetName(kbnid, (short)this.pageCode);
                            }
                            if (this.mdaSetting.PageItemKind == 7)
                            {
                                this.pageCodeText = (string)pageCode;
                                this.pageNameText = this.torisakiMst.GetName(tskkbn, (string)this.pageCode);
                            }
                            if (this.mdaSetting.PageItemKind == 9)
                            {
                                this.pageCodeText = (string)pageCode;
                                this.pageNameText = this.syohinMst.GetName((string)this.pageCode);
                            }

                            // A false result from the aggregation ends the loop early; lines
                            // already written stay in the file and the count is still reported.
                            if (this.syukeiData.Syukei(tskkbn, this.mdaSetting, MyApplication.Conditions, this.pageCode, false) == false)
                                break;
                            // Codes whose aggregation yields no rows add nothing to the file.
                            if (this.syukeiData.SyukeiRecList.Count > 0)
                                ExportPage(sw, separator);
                            pgd.Value++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening or writing closes the progress dialog and shows the
                // error instead of the count; the using block has already closed the writer.
                pgd.Close();
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return;
            }

            // exportCount counts data lines only, not header lines.
            pgd.LowerMessage = string.Format("ファイルに {0} 件出力しました", exportCount);
            pgd.WaitClose();
        }

        /// <summary>
        /// Writes two header lines: the report name and period, then the column titles. Every title
        /// is followed by the separator, so the title line ends with one.
        /// </summary>
        private void ExportHeader(StreamWriter sw, string separator)
        {
            sw.Write(this.mdaSetting.ReportName + separator);
            sw.Write(this.bgnday.ToShortDateString() + separator);
            sw.Write(this.endday.ToShortDateString());
            sw.WriteLine();

            // Paged exports get a code column and a name column at the front, matching the two
            // values ExportPage writes first on each line.
            if (this.mdaSetting.PageItemKind != 0)
            {
                string code = "";
                string name = "";
                if (this.mdaSetting.PageItemKind >= 1 && this.mdaSetting.PageItemKind <= 6)
                {
                    byte kbnid = GetKubunID(tskkbn, this.mdaSetting.PageItemKind);
                    code = MyApplication.GetKubunIdName(kbnid) + "コード";
                    name = MyApplication.GetKubunIdName(kbnid) + "名";
                }
                if (this.mdaSetting.PageItemKind == 7)
                {
                    code = MyApplication.GetTorisakiKindName(tskkbn) + "コード";
                    name = MyApplication.GetTorisakiKindName(tskkbn) + "名";
                }
                if (this.mdaSetting.PageItemKind == 9)
                {
                    code = "商品コード";
                    name = "商品名";
                }
                sw.Write(code + separator);
                sw.Write(name + separator);
            }

            // 名称フィールドの出力
            foreach (ScrollWndField.FIELDINFO fld in scrollWndField.NameTitleFields)
            {
                if (fld.Visible == false)
                    continue;
                // Each name field gets a code column and a name column, except the spec and
                // pack-size fields, which get one column each.
                if (fld.Text != "規格" && fld.Text != "入数")
                {
                    sw.Write(fld.Text + "コード" + separator);
                    sw.Write(fld.Text + "名" + separator);
                }
                else
                    sw.Write(fld.Text + separator);
                // In the BRINELIX edition, an extra classification column follows the branch
                // field.
                if (MyApplication.SpecialEdition == SpecialEdition.BRINELIX)
                {
                    if (fld.Text == "支店")
                        sw.Write("分類" + separator);
                }
            }

            // データフィールドの出力
            foreach (ScrollWndField.FIELDINFO fld in scrollWndField.DataTitleFields)
            {
                // Zero-width data fields are skipped here and in ExportPage alike, so titles and
                // values stay in step.
                if (fld.Visible == false || fld.Width <= 0.0)
                    continue;
                sw.Write(fld.Text + separator);
            }

            sw.WriteLine();
        }

        /// <summary>
        /// Writes one line per aggregate row, puts the separator after each value, and counts each
        /// line in exportCount.
        /// </summary>
        private void ExportPage(StreamWriter sw, string separator)
        {
            for (int lno = 0; lno < this.syukeiData.SyukeiRecList.Count; ++lno)
            {
                if (mdaSetting.PageItemKind != 0)
                {
                    sw.Write(this.pageCodeText + separator);
                    sw.Write(this.pageNameText + separator);
                }

                MDASYUKEIREC rec = syukeiData.SyukeiRecList[lno];

                // 名称フィールドの出力
                for (int col = 0; col < this.scrollWndField.NameFields.Count; ++col)
                {
                    if (this.scrollWndField.NameFields[col].Visible == false)
                        continue;
                    int itemCode;
                    // A null text becomes an empty cell so that the later columns do not shift.
                    string text = prg051Form.GetNameFieldText(rec, col, out itemCode);
                    if (text == null)
                        text = "";
                    sw.Write(text + separator);
                    if (MyApplication.SpecialEdition == SpecialEdition.BRINELIX)
                    {
                        // Name fields are grouped four per line item. Example: col 5 is position 1
                        // of line item 1, and if that item's kind is 8, the classification code is
                        // written after it.
                        int iln = col / 4;
                        int icol = col % 4;
                        if (this.mdaSetting.LineItemKind[iln] == 8 && icol == 1)
                            sw.Write(this.prg051Form.BunruiCode + separator);
                    }
                }

                // データフィールドの出力
                for (int col = 0; col < this.scrollWndField.DataFields.Count; ++col)
                {
                    ScrollWndField.FIELDINFO fld = scrollWndField.DataFields[col];
                    if (fld.Visible == false || fld.Width <= 0.0)
                        continue;

                    string text = prg051Form.GetDataFieldText(rec, col);
                    if (text == null)
                        text = "";
                    // Commas are removed from every value, for example 1,234 becomes 1234, so
                    // formatted numbers cannot split into extra fields when the comma separator is
                    // chosen.
                    sw.Write(text.Replace(",", "") + separator);
                }

                sw.WriteLine();
                ++exportCount;
            }
        }

        /// <summary>
        /// Maps a partner side and a page kind from 1 to 6 to a classification id through a fixed
        /// table. Example: tskkbn 1 with kind 3 gives 4. tskkbn must be 0 or 1 and the kind must be
        /// 1 to 6, or the lookup throws.
        /// </summary>
        private byte GetKubunID(byte tskkbn, int itemKind)
        {
            byte[][] kubunIDs = new byte[][]{
                new byte[]{ 0, 1, 4, 5, 6, 7 },
                new byte[]{ 2, 3, 4, 5, 8, 9 } };

            return kubunIDs[tskkbn][itemKind - 1];
        }

        // テーブル
        MDASyukeiData syukeiData = new MDASyukeiData();
        KubunMst kubunMst = new KubunMst();
        TorisakiMst torisakiMst = new TorisakiMst();
        SyohinMst syohinMst = new SyohinMst();

        // ページ毎に共有する変数
        string pageCodeText = "";
        /// <summary>
        /// Set for each page in Export and written at the start of every line by ExportPage.
        /// </summary>
        string pageNameText = "";

        // 印刷データ
        PrintDocumentEx printDocument = new PrintDocumentEx();
        /// <summary>
        /// Holds the page codes boxed as object, because classification codes are numbers while
        /// partner and product codes are strings.
        /// </summary>
        List<object> pageCodeList = new List<object>();

        Prg051Form prg051Form;
        byte tskkbn;
        MDASetting mdaSetting;
        ScrollWndField scrollWndField;
        /// <summary>
        /// The current code from pageCodeList, passed to the aggregation to limit it to that page.
        /// </summary>
        object pageCode;
        DateTime bgnday, endday;
        /// <summary>
        /// Reset at the start of each export.
        /// </summary>
        int exportCount;
    }
}
