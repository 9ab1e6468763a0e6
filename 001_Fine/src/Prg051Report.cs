/*
 * Prints an aggregated report described by an MDASetting, laying out name and data columns as the
 * ScrollWndField defines them and filling rows from an MDASyukeiData. Print handles the one page
 * code and data the caller has already aggregated. PrintBatch asks for a code range, lists every
 * matching kubun, torisaki or syohin code in order, and lets SetNextPage aggregate each code in
 * turn. The print engine calls BeginPrint, then PrintPage repeatedly; pageIndex and pageCodeIndex
 * carry the position between those calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
using FenviVan;

namespace Fine {
    class Prg051Report : Report {
        private Prg051Form prg051Form;
        /// <summary>
        /// GetKubunID indexes a two-row table with this value, so for PageItemKind 1 to 6 it must
        /// be 0 or 1.
        /// </summary>
        private byte tskkbn;
        private MDASetting mdaSetting;
        private ScrollWndField scrollWndField;
        private int titleLines;
        private int recordLines;
        private double cpitch;

        private PrintDocumentEx printDocument = new PrintDocumentEx();
        private bool batch;
        /// <summary>
        /// PrintPage unboxes entries as short for kinds 1 to 6 and as string for kinds 7 and 9, so
        /// each stored value must be of exactly that type.
        /// </summary>
        private List<object> pageCodeList = new List<object>();
        /// <summary>
        /// Minus one means no code has been taken yet, so the first SetNextPage call reads entry 0.
        /// </summary>
        private int pageCodeIndex = -1;
        private object pageCode;
        private DateTime bgnday;
        private DateTime endday;
        private MDASyukeiData syukeiData = new MDASyukeiData();

        /// <summary>
        /// Zero-based page within the current page code; it is printed as pageIndex + 1.
        /// </summary>
        private int pageIndex;
        private KubunMst kubunMst = new KubunMst();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SyohinMst syohinMst = new SyohinMst();

        public Prg051Report(Prg051Form prg051Form, byte tskkbn, MDASetting mdaSetting, ScrollWndField scrollWndField, int titleLines, int recordLines, double cpitch) {
            this.prg051Form = prg051Form;
            this.tskkbn = tskkbn;
            this.mdaSetting = mdaSetting;
            this.scrollWndField = scrollWndField;
            this.titleLines = titleLines;
            this.recordLines = recordLines;
            this.cpitch = cpitch;

            this.documentName = mdaSetting.ReportName;
        }

        /// <summary>
        /// Sets batch to false, so BeginPrint and PrintPage never call SetNextPage and only the
        /// given syukeiData is printed.
        /// </summary>
        public void Print(object pageCode, DateTime bgnday, DateTime endday, MDASyukeiData syukeiData) {
            this.batch = false;
            this.pageCode = pageCode;
            this.bgnday = bgnday;
            this.endday = endday;
            this.syukeiData = syukeiData;

            PrintDialogEx dlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
            if (dlg.ShowDialog() != DialogResult.OK) {
                return;
            }
            // Page settings are read only after the dialog has returned OK.
            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public void PrintBatch(DateTime bgnday, DateTime endday) {
            this.batch = true;
            this.bgnday = bgnday;
            this.endday = endday;

            ConditionWnd cndWndCond = new ConditionWnd(ConditionWnd.Usage.Print);
            // PageItemKind chooses how pages are grouped: 1 to 6 by a kubun category, 7 by
            // torisaki, 9 by syohin. Any other value adds no pane and leaves pageCodeList empty,
            // so nothing prints.
            if (mdaSetting.PageItemKind >= 1 && mdaSetting.PageItemKind <= 6) {
                cndWndCond.AddPane(new ConditionPaneKubun(GetKubunID(tskkbn, mdaSetting.PageItemKind)));
            }
            if (mdaSetting.PageItemKind == 7) {
                cndWndCond.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 2));
            }
            if (mdaSetting.PageItemKind == 9) {
                cndWndCond.AddPane(new ConditionPaneSyohin(0));
            }

            PrintDialogEx dlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4, false, cndWndCond);
            if (dlg.ShowDialog() != DialogResult.OK) {
                return;
            }
            // Stores the range entered in the pane into MyApplication.Conditions, which the
            // queries below read.
            cndWndCond.SaveConditions();

            pageCodeList.Clear();
            Conditions cond = MyApplication.Conditions;

            if (mdaSetting.PageItemKind >= 1 && mdaSetting.PageItemKind <= 6) {
                byte kbnID = GetKubunID(tskkbn, mdaSetting.PageItemKind);
                string sql = string.Format("select * from kubun where kbnid = {0}", kbnID);
                // A zero bound adds no condition. For example, start 0 and end 20 give "... where
                // kbnid = n and kbncod <= 20 order by kbncod".
                if (cond.bgnkbn[kbnID] != 0) {
                    sql += string.Format(" and kbncod >= {0}", cond.bgnkbn[kbnID]);
                }
                if (cond.endkbn[kbnID] != 0) {
                    sql += string.Format(" and kbncod <= {0}", cond.endkbn[kbnID]);
                }
                sql += " order by kbncod";
                kubunMst.OpenSqlDataReader(sql);
                KUBUNREC kubunRec = new KUBUNREC();
                while (kubunMst.ReadSqlDataReader(kubunRec)) {
                    pageCodeList.Add(kubunRec.kbncod);
                }
                kubunMst.CloseSqlDataReader();
            }
            if (mdaSetting.PageItemKind == 7) {
                string sql = string.Format("select * from torisaki where tskkbn = {0}", tskkbn);
                // An empty string bound is open-ended. Values are escaped because they are placed
                // inside quoted literals.
                if (cond.bgntsk[tskkbn] != string.Empty) {
                    sql += string.Format(" and tskcod >= '{0}'", EscapeSql(cond.bgntsk[tskkbn]));
                }
                if (cond.endtsk[tskkbn] != string.Empty) {
                    sql += string.Format(" and tskcod <= '{0}'", EscapeSql(cond.endtsk[tskkbn]));
                }
                if (cond.simkbn2[tskkbn] != 0) {
                    sql += string.Format(" and simkbn = {0}", cond.simkbn2[tskkbn]);
                }
                sql += " order by tskcod";
                torisakiMst.OpenSqlDataReader(sql);
                TORISAKIREC torisakiRec = new TORISAKIREC();
                while (torisakiMst.ReadSqlDataReader(torisakiRec)) {
                    pageCodeList.Add(torisakiRec.tskcod);
                }
                torisakiMst.CloseSqlDataReader();
            }
            if (mdaSetting.PageItemKind == 9) {
                string sql = string.Format("select * from syohin");
                if (cond.bgnshn != string.Empty) {
                    sql += string.Format(" where shncod >= '{0}'", EscapeSql(cond.bgnshn));
                }
                if (cond.endshn != string.Empty) {
                    // The keyword depends on whether a start bound already opened the where
                    // clause. With only an end of X the query is "select * from syohin where
                    // shncod <= 'X' order by shncod".
                    sql += string.Format(" {0} shncod <= '{1}'", cond.bgnshn == string.Empty ? "where" : "and", EscapeSql(cond.endshn));
                }
                sql += " order by shncod";
                syohinMst.OpenSqlDataReader(sql);
                SYOHINREC syohinRec = new SYOHINREC();
                while (syohinMst.ReadSqlDataReader(syohinRec)) {
                    pageCodeList.Add(syohinRec.shncod);
                }
                syohinMst.CloseSqlDataReader();
            }

            // When no code matches, printing stops here even though the dialog returned OK.
            if (pageCodeList.Count == 0) {
                return;
            }
            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        /// <summary>
        /// Doubles single quotes, so a'b is written as 'a''b' and stays one literal.
        /// </summary>
        private static string EscapeSql(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        public override void PreparePrint(PrintEventArgs e) {
        }

        public override void BeginPrint(PrintEventArgs e) {
            // Reset on every run so a reprint starts again from the first listed code.
            pageCodeIndex = -1;
            // Because of the short-circuit, only batch runs load data here. The job is cancelled
            // when no listed code yields any records.
            e.Cancel = batch && !SetNextPage();

            pageIndex = 0;

            // Each unit is 3/cpitch wide and a sixth high, e.g. 0.3 wide at cpitch 10; all
            // positions below are in these units.
            SetPrintUnitSize(3.0 / cpitch, 1.0 / 6.0);
            // Four rows are kept for the heading. For example, a height of 60 with titleLines 2
            // and recordLines 2 gives (60 - 2 - 4) / 2 = 27 records per page.
            maxDetailLines = (printUnitSize.Height - titleLines - 4) / recordLines;
        }

        public override void PrintPage(PrintPageEventArgsEx e) {
            SetGraphics(e.Graphics);
            float width = 0;
            // The right edge of the last visible name field is the width of the name block; data
            // columns are shifted right by it.
            for (int i = scrollWndField.NameFields.Count - 1; i >= 0; i--) {
                if (scrollWndField.NameFields[i].Visible) {
                    width = scrollWndField.NameFields[i].FrameUnitRect.Right;
                    break;
                }
            }
            float width2 = width;
            // Data field positions are relative to the data block, so the full width is the name
            // width plus the last visible data field's right edge; e.g. 30 + 70 = 100.
            for (int i = scrollWndField.DataFields.Count - 1; i >= 0; i--) {
                if (scrollWndField.DataFields[i].Visible) {
                    width2 += scrollWndField.DataFields[i].FrameUnitRect.Right;
                    break;
                }
            }

            PrintText(mdaSetting.ReportName, fontMG20, blackBrush, 0.0, 0.0, width2, 2.0, centerTopAlign);

            string str1 = string.Format("期間:自{0}～至{1}", MyApplication.GetDateString(bgnday), MyApplication.GetDateString(endday));
            string str2 = "";
            if (mdaSetting.PageItemKind >= 1 && mdaSetting.PageItemKind <= 6) {
                byte kbnID = GetKubunID(tskkbn, mdaSetting.PageItemKind);
                str2 = string.Format("{0}:{1} {2}", MyApplication.GetKubunIdName(kbnID), pageCode, kubunMst.GetName(kbnID, (short)pageCode));
            }
            if (mdaSetting.PageItemKind == 7) {
                str2 = string.Format("{0}:{1} {2}", MyApplication.GetTorisakiKindName(tskkbn), pageCode, torisakiMst.GetName(tskkbn, (string)pageCode));
            }
            if (mdaSetting.PageItemKind == 9) {
                str2 = string.Format("商品:{0} {1}", pageCode, syohinMst.GetName((string)pageCode));
            }
            // With no page-code text and a width over 80, the period moves down to row 3, the row
            // the code text would otherwise use.
            int line = (str2 == string.Empty && width2 > 80) ? 3 : 2;
            PrintText(str1, fontMG10, blackBrush, 0.5, line, 100, 1.0, leftMidAlign);
            PrintText(str2, fontMG10, blackBrush, 0.5, 3.0, width2, 1.0, leftMidAlign);
            PrintText(MyApplication.PageNumString(pageIndex + 1), fontMG10, blackBrush, 0, 3.0, width2 - 1.0, 1.0, rightMidAlign);

            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields) {
                if (fieldInfo.Visible) {
                    RectangleF frameRect = fieldInfo.FrameUnitRect;
                    RectangleF textRect = fieldInfo.TextUnitRect;
                    // Column headings sit below the four heading rows.
                    frameRect.Y += 4.0F;
                    textRect.Y += 4.0F;

                    PrintRect(frameRect, thinPen);
                    PrintText(fieldInfo.Text, fontMG10, blackBrush, textRect, evenMidAlign);
                }
            }

            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields) {
                if (fieldInfo.Visible) {
                    RectangleF frameRect = fieldInfo.FrameUnitRect;
                    RectangleF textRect = fieldInfo.TextUnitRect;
                    frameRect.X += width;
                    frameRect.Y += 4.0F;
                    textRect.X += width;
                    textRect.Y += 4.0F;

                    PrintRect(frameRect, thinPen);
                    PrintText(fieldInfo.Text, fontMG10, blackBrush, textRect, evenMidAlign);
                }
            }

            // The first detail row starts under the column headings.
            float y = 4.0F + titleLines;
            for (int line2 = 0; line2 < maxDetailLines; line2++) {
                // Records continue across pages; with 27 rows, page index 1 starts at record 27.
                int recIndex = maxDetailLines * pageIndex + line2;
                if (recIndex >= syukeiData.SyukeiRecList.Count) {
                    break;
                }
                MDASYUKEIREC syukeiRec = syukeiData.SyukeiRecList[recIndex];
                // Rows with recdid of 98 or more get a hatched background across the full width.
                if (syukeiRec.recdid >= 98) {
                    PrintFillRect(0, y, width2, recordLines, MyApplication.PrintHatchingBrush);
                }

                for (int i = 0; i < scrollWndField.NameFields.Count; i++) {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[i];
                    if (fieldInfo.Visible) {
                        RectangleF frameRect = fieldInfo.FrameUnitRect;
                        RectangleF textRect = fieldInfo.TextUnitRect;
                        frameRect.Y += y;
                        textRect.Y += y;

                        PrintRect(frameRect, thinPen);
                        int alignment;
                        string text = prg051Form.GetNameFieldText(syukeiRec, i, out alignment);
                        if (text != null && text != string.Empty) {
                            // Alignment 0 prints left-aligned and 2 prints centred; any other
                            // value prints right-aligned.
                            if (alignment != 2) {
                                PrintText(text, fontM10, blackBrush, textRect, alignment == 0 ? leftMidAlign : rightMidAlign);
                            } else {
                                // In fields wider than 10 units, ※※ is spread across the full
                                // width and the text is then centred in a box narrowed by 3 units
                                // on each side.
                                if (textRect.Width > 10.0F) {
                                    PrintText("※※", fontM10, blackBrush, textRect, evenMidAlign);
                                    textRect.X += 3.0F;
                                    textRect.Width -= 6.0F;
                                }
                                PrintText(text, fontM10, blackBrush, textRect, evenMidAlign);
                            }
                        }
                    }
                }

                for (int i = 0; i < scrollWndField.DataFields.Count; i++) {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[i];
                    if (fieldInfo.Visible) {
                        RectangleF frameRect = fieldInfo.FrameUnitRect;
                        RectangleF textRect = fieldInfo.TextUnitRect;
                        frameRect.X += width;
                        frameRect.Y += y;
                        textRect.X += width;
                        textRect.Y += y;
                        // Data fields of zero width get neither a frame nor text.
                        if (frameRect.Width != 0) {
                            PrintRect(frameRect, thinPen);
                            string text = prg051Form.GetDataFieldText(syukeiRec, i);
                            if (text != null && text != string.Empty) {
                                PrintText(text, fontM10, blackBrush, textRect, rightMidAlign);
                            }
                        }
                    }
                }

                y += recordLines;
            }
            pageIndex++;

            // After the last record of this code: for example, 60 records at 27 per page end after
            // the third page, because 27 × 3 = 81 ≥ 60.
            if (maxDetailLines * pageIndex >= syukeiData.SyukeiRecList.Count) {
                // A single-code run ends here. A batch run ends only when no further code has
                // records.
                if (!batch || !SetNextPage()) {
                    e.HasMorePages = false;
                    return;
                }
                // Restarts at the new code's first record, and its page numbering begins again at
                // 1.
                pageIndex = 0;
            }
            e.HasMorePages = true;
        }

        public override void EndPrint(PrintEventArgs e) {
        }

        /// <summary>
        /// Advances through pageCodeList, aggregating each code, until one yields records. It
        /// returns false at the end of the list.
        /// </summary>
        private bool SetNextPage() {
            do {
                pageCodeIndex++;
                if (pageCodeIndex >= pageCodeList.Count) {
                    return false;
                }
                pageCode = pageCodeList[pageCodeIndex];
                // A failed aggregation ends the whole run rather than skipping the code.
                if (!syukeiData.Syukei(tskkbn, mdaSetting, MyApplication.Conditions, pageCode, false)) {
                    return false;
                }
            } while (syukeiData.SyukeiRecList.Count <= 0);
            return true;
        }

        /// <summary>
        /// The row is tskkbn and the column is itemKind - 1, so itemKind must be 1 to 6; e.g.
        /// tskkbn 1 and itemKind 5 give 8.
        /// </summary>
        private byte GetKubunID(byte tskkbn, int itemKind) {
            byte[][] kubunIDTable = {
				new byte[] { 0, 1, 4, 5, 6, 7 },
				new byte[] { 2, 3, 4, 5, 8, 9 }
			};
            return kubunIDTable[tskkbn][itemKind - 1];
        }
    }
}
