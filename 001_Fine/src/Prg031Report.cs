/*
 * Prints, on A4, either a transfer request list (reportKind 0) or a transfer result list (any
 * other kind) from a prepared list of summary rows. Print stores the transfer date and rows, lets
 * the user confirm a print dialog, then hands this object to the print document, which calls
 * BeginPrint once and PrintPage for each page. PrintPage lays out twelve columns and draws the
 * title, date and page number. It then draws a header row and up to maxDetailLines rows, looking
 * up partner, bank and branch masters for ordinary rows and shading total rows. Which columns
 * show, and the amount heading, depend on reportKind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using FenviVan;

namespace Fine {
    class Prg031Report : Report {
        /// <summary>
        /// Pads the account number to seven digits, so 1234 prints as "0001234".
        /// </summary>
        const string NUM7_F = "0000000";
        /// <summary>
        /// Groups thousands with no decimals, so 1234567 prints as "1,234,567".
        /// </summary>
        const string NUM3_0_F = "#,##0";
        /// <summary>
        /// Month and day without leading zeros, each followed by its Japanese unit character.
        /// </summary>
        const string M月d日_f = "M月d日";

        /// <summary>
        /// Partner category passed to the trading partner master lookup for every ordinary row.
        /// </summary>
        byte tskkbn;
        /// <summary>
        /// 0 selects the request list title, planned amount heading and request date column; any
        /// other value selects the result title, and only 1 shows the failed amount column.
        /// </summary>
        byte reportKind;
        /// <summary>
        /// Transfer date printed in the page header; set by Print before printing starts.
        /// </summary>
        DateTime syuhzk;
        List<Prg031Form.SYUKEIREC> syukeiRecList;

        KubunMst kubunMst = new KubunMst();
        BankMst bankMst = new BankMst();
        BranchMst branchMst = new BranchMst();
        TorisakiMst torisakiMst = new TorisakiMst();
        PrintDocumentEx printDocument = new PrintDocumentEx();

        public Prg031Report(byte tskkbn, byte reportKind) {
            this.tskkbn = tskkbn;
            this.reportKind = reportKind;
            documentName = (reportKind == 0) ? "振替請求一覧表" : "振替請求結果表";
        }

        public void Print(DateTime syuhzk, List<Prg031Form.SYUKEIREC> syukeiRecList) {
            this.syuhzk = syuhzk;
            this.syukeiRecList = syukeiRecList;

            PrintDialogEx prnDlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
            // Cancelling the dialog returns without printing anything.
            if (prnDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public override void PreparePrint(PrintEventArgs e) {
        }
        
        public override void BeginPrint(PrintEventArgs e) {
            // Sets the size of one print unit, in which all later positions are given;
            // maxDetailLines is the page height in units minus the title (rows 0–1), the date line
            // (row 2) and the column header (row 3).
            SetPrintUnitSize(1.0 / 15, 1.0 / 6);
            maxDetailLines = printUnitSize.Height - 4;
        }

        public override void PrintPage(PrintPageEventArgsEx e) {
            SetGraphics(e.Graphics);

            PrintFields printFields = new PrintFields();
            // Field indexes used below follow this order: 0 code, 1 name, 2 bank, 3 bank name, 4
            // branch, 5 branch name, 6 account type, 7 account number, 8 holder, 9 amount, 10
            // request date, 11 failed amount.
            printFields.AddField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "コード", true);
            printFields.AddField("H", 0, 0, 25, 1, 0.1, 0, 0.1, 0, "取引先名", true);
            printFields.AddField("H", 0, 0, 5, 1, 0.1, 0, 0.1, 0, "銀行", true);
            printFields.AddField("H", 0, 0, 16, 1, 0.1, 0, 0.1, 0, "銀行名", true);
            printFields.AddField("H", 0, 0, 5, 1, 0.1, 0, 0.1, 0, "支店", true);
            printFields.AddField("H", 0, 0, 16, 1, 0.1, 0, 0.1, 0, "支店名", true);
            printFields.AddField("H", 0, 0, 5, 1, 0.1, 0, 0.1, 0, "種目", true);
            printFields.AddField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "口座番号", true);
            printFields.AddField("H", 0, 0, 31, 1, 0.1, 0, 0.1, 0, "口座名義", true);
            printFields.AddField("H", 0, 0, 14, 1, 0.1, 0, 0.1, 0, (reportKind == 0) ? "振替予定額" : "振替額", true);
            // The request date column shows only on the request list, and the failed amount column
            // below only when reportKind is 1.
            printFields.AddField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "請求日", reportKind == 0);
            printFields.AddField("H", 0, 0, 14, 1, 0.3, 0, 0.3, 0, "振替不能額", reportKind == 1);
            printFields.RecalcLayout();
            // Total table width, used as the right edge for the title, the rules and every row.
            float x0 = printFields.TotalWidth;
            
            PrintText((reportKind == 0) ? "振替請求一覧表" : "振替請求結果表", fontMG16, blackBrush, 0, 0, x0, 2, centerTopAlign);
            string dateStr = String.Format("振替日:{0}", MyApplication.GetDateString(syuhzk));
            PrintText(dateStr, fontMG10, blackBrush, 0.5, 2, x0, 1, leftMidAlign);
            // Page number is right-aligned one unit in from the table's right edge.
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, x0 - 1, 1, rightMidAlign);

            // Headings for bank name (3) and branch name (5) are skipped; the bank (2) and branch
            // (4) headings are widened by 16 units, the width of their name columns, so each
            // heading is centred over code and name together.
            for (int i = 0; i < printFields.FieldInfoes.Count; ++i) {
                switch (i) {
                    case 3: continue;
                    case 5: continue;
                }
                PrintFields.FIELDINFO field = printFields.FieldInfoes[i];
                if (field.Visible) {
                    RectangleF r = field.TextRect;
                    // Moves the heading down to row 3, directly above the detail rows.
                    r.Y += 3;
                    if (i == 2 || i == 4) r.Width += 16;
                    PrintText(field.Text, fontMG10, blackBrush, r, evenMidAlign);
                }
            }

            double y0 = 4;
            for (int i = 0; i < maxDetailLines; ++i) {
                // Maps the row on this page to an index in the whole list; e.g. with 60 lines per
                // page, row 0 of page 2 is record 60.
                int j = maxDetailLines * (e.CurrentPage - 1) + i;
                // The last page stops early once the list runs out.
                if (j >= syukeiRecList.Count) break;

                Prg031Form.SYUKEIREC syuRec = syukeiRecList[j];
                TORISAKIREC tskRec = new TORISAKIREC();

                // recdid 0 marks an ordinary row, whose partner record is loaded; any other value
                // is a total row, which gets a hatched band and keeps an empty tskRec.
                if (syuRec.recdid == 0) {
                    torisakiMst.GetRecord(tskRec, tskkbn, syuRec.tskcod);
                } else {
                    PrintFillRect(0, y0, x0, 1, MyApplication.PrintHatchingBrush);
                }
                
                for (int k = 0; k < printFields.FieldInfoes.Count; ++k) {
                    PrintFields.FIELDINFO field = printFields.FieldInfoes[k];
                    if (!field.Visible) continue;
                    // Total rows print only the name cell, as the total label, and the amount
                    // cell; their other cells stay empty.
                    if (syuRec.recdid == 0 || k == 1 || k == 9) {
                        RectangleF r = field.TextRect;
                        r.Y += (float)y0;
                        switch (k) {
                            case 0:
                                PrintText(syuRec.tskcod.ToString(), fontM10, blackBrush, r, leftMidAlign);
                                break;
                            case 1:
                                if (syuRec.recdid == 0) {
                                    PrintText(torisakiMst.GetShortName(tskRec), fontM10, blackBrush, r, leftMidAlign);
                                } else {
                                    PrintText("※合　　　計※", fontM10, blackBrush, r, evenMidAlign);
                                }
                                break;
                            case 2:
                                PrintText(tskRec.bnkcod.ToString(), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 3:
                                PrintText(bankMst.GetName(tskRec.bnkcod), fontM10, blackBrush, r, leftMidAlign);
                                break;
                            case 4:
                                PrintText(tskRec.bbrcod.ToString(), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 5:
                                PrintText(branchMst.GetName(tskRec.bnkcod, tskRec.bbrcod), fontM10, blackBrush, r, leftMidAlign);
                                break;
                            case 6:
                                // kozkbn is used directly as an index into the account type
                                // strings.
                                PrintText(MyApplication.KozaSyumokuStr[tskRec.kozkbn], fontM10, blackBrush, r, evenMidAlign);
                                break;
                            case 7:
                                PrintText(tskRec.kozano.ToString(NUM7_F), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 8:
                                PrintText(tskRec.meigui, fontM10, blackBrush, r, leftMidAlign);
                                break;
                            case 9:
                                PrintText(syuRec.kaisyu.ToString(NUM3_0_F), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 10:
                                PrintText(syuRec.seihzk.ToString(M月d日_f), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 11:
                                PrintText(syuRec.misyu.ToString(NUM3_0_F), fontM10, blackBrush, r, rightMidAlign);
                                break;
                        }
                    }
                }
                ++y0;
            }

            // Bold frame from the header row down to the last printed row; y0 ends one past that
            // row.
            PrintRect(0, 3, x0, y0 - 3, boldPen);
            PrintLine(0, 4, x0, 0, boldPen);
            // Thin separators between detail rows, starting below the bold line under the header.
            for (int i = 5; i < y0; ++i) {
                PrintLine(0, i, x0, 0, thinPen);
            }
            // Column dividers start at field 1, leaving the left edge to the frame; 3 and 5 are
            // skipped, so bank and branch codes share one cell with their names.
            for (int i = 1; i < printFields.FieldInfoes.Count; ++i) {
                switch (i) {
                    case 3: continue;
                    case 5: continue;
                }
                PrintFields.FIELDINFO field = printFields.FieldInfoes[i];
                PrintLine(field.FrameRect.X, 3, 0, y0 - 3, thinPen);
            }

            // Another page follows only while records remain after this one; e.g. 120 records at
            // 60 lines end after page 2, because 120 < 120 is false. An empty list prints one page
            // with only the header.
            e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
        }
        
        public override void EndPrint(PrintEventArgs e) {
        }
    }
}
