/*
 * Prints, on A4, a list of payment collection records from a prepared list of summary rows. Print
 * lets the user confirm a print dialog and hands this object to the print document, which calls
 * BeginPrint once and PrintPage for each page. PrintPage lays out ten columns and prints the
 * title, today's date and the page number. It then prints a header row and up to maxDetailLines
 * rows. Ordinary rows look up the customer's short name; total rows are shaded and show only the
 * label, the amount and the transfer date.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using FenviVan;

namespace Fine {
    class Prg518Report : Report {
        /// <summary>
        /// Rows to print, in order; set by Print and read by index in PrintPage.
        /// </summary>
        List<Prg518Form.SYUKEIREC> syukeiRecList;

        TorisakiMst torisakiMst = new TorisakiMst();
        PrintDocumentEx printDocument = new PrintDocumentEx();

        public Prg518Report() {
            documentName = "収納データ一覧表";
        }

        public void Print(List<Prg518Form.SYUKEIREC> syukeiRecList) {
            this.syukeiRecList = syukeiRecList;

            PrintDialogEx prnDlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
            // Cancelling the dialog returns without printing.
            if (prnDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public override void PreparePrint(PrintEventArgs e) {
        }
        
        public override void BeginPrint(PrintEventArgs e) {
            // Sets one print unit, in which all later positions are given; maxDetailLines is the
            // page height in units minus the title (rows 0–1), the date line (row 2) and the
            // column header (row 3).
            SetPrintUnitSize(0.075, 1.0 / 6);
            maxDetailLines = printUnitSize.Height - 4;
        }

        public override void PrintPage(PrintPageEventArgsEx e) {
            SetGraphics(e.Graphics);

            PrintFields printFields = new PrintFields();
            // Field indexes used below follow this order: 0 kind, 1 collection date, 2 sales date,
            // 3 slip number, 4 code, 5 customer name, 6 store chain name, 7 store, 8 amount, 9
            // transfer date.
            printFields.AddField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "種別", true);
            printFields.AddField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "収納日", true);
            printFields.AddField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "売上日", true);
            printFields.AddField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "伝票番号", true);
            printFields.AddField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "コード", true);
            printFields.AddField("H", 0, 0, 25, 1, 0.1, 0, 0.1, 0, "得意先名", true);
            printFields.AddField("H", 0, 0, 25, 1, 0.1, 0, 0.1, 0, "コンビニ名", true);
            printFields.AddField("H", 0, 0, 7, 1, 0.1, 0, 0.1, 0, "店舗", true);
            printFields.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "金額", true);
            printFields.AddField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "振込日", true);
            printFields.RecalcLayout();
            float x0 = printFields.TotalWidth;

            PrintText(documentName, fontMG16, blackBrush, 0, 0, x0, 2, centerTopAlign);
            // The header shows the day of printing, not a date taken from the data.
            string dateStr = String.Format("日付:{0}", MyApplication.GetDateString(DateTime.Today));
            PrintText(dateStr, fontMG10, blackBrush, 0.5, 2, x0, 1, leftMidAlign);
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, x0 - 1, 1, rightMidAlign);

            for (int i = 0; i < printFields.FieldInfoes.Count; ++i) {
                PrintFields.FIELDINFO field = printFields.FieldInfoes[i];
                if (field.Visible) {
                    RectangleF r = field.TextRect;
                    // Moves each heading down to row 3, directly above the detail rows.
                    r.Y += 3;
                    PrintText(field.Text, fontMG10, blackBrush, r, evenMidAlign);
                }
            }

            double y0 = 4;
            for (int i = 0; i < maxDetailLines; ++i) {
                // Maps the row on this page to a list index; e.g. with 60 lines per page, row 5 of
                // page 3 is record 125.
                int j = maxDetailLines * (e.CurrentPage - 1) + i;
                if (j >= syukeiRecList.Count) break;

                Prg518Form.SYUKEIREC syuRec = syukeiRecList[j];
                TORISAKIREC tskRec = new TORISAKIREC();

                // A non-zero recdid marks a total row, which is drawn over a hatched band.
                if (syuRec.recdid != 0) PrintFillRect(0, y0, x0, 1, MyApplication.PrintHatchingBrush);

                for (int k = 0; k < printFields.FieldInfoes.Count; ++k) {
                    PrintFields.FIELDINFO field = printFields.FieldInfoes[k];
                    if (!field.Visible) continue;
                    // Total rows print only the name cell (as the total label), the amount and the
                    // transfer date; ordinary rows print every visible cell.
                    if (syuRec.recdid == 0 || k == 5 || k >= 8) {
                        RectangleF r = field.TextRect;
                        r.Y += (float)y0;
                        switch (k) {
                            case 0:
                                string datkbnStr = "";
                                // Any code not listed here leaves the kind cell blank.
                                switch (syuRec.datkbn) {
                                    case (int)DATKBN.SOKUHO:
                                        datkbnStr = "速報";
                                        break;
                                    case (int)DATKBN.KAKUTEI:
                                        datkbnStr = "確定";
                                        break;
                                    case (int)DATKBN.SOKUHO_CANCEL:
                                        datkbnStr = "速報取消";
                                        break;
                                    case (int)DATKBN.YUSEN_SAIKEN:
                                        datkbnStr = "郵便振替";
                                        break;
                                    case (int)DATKBN.RECEIPT_FIX:
                                        datkbnStr = "金額訂正";
                                        break;
                                }
                                PrintText(datkbnStr, fontM10, blackBrush, r, leftMidAlign);
                                break;
                            case 1:
                                PrintText(syuRec.snohzk.ToString("yy/MM/dd"), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 2:
                                // Sales and transfer dates equal to NullDate mean no date, and the
                                // cell is left blank.
                                if (syuRec.hizuke != MyApplication.NullDate) {
                                    PrintText(syuRec.hizuke.ToString("yy/MM/dd"), fontM10, blackBrush, r, rightMidAlign);
                                }
                                break;
                            case 3:
                                // The "#" format prints nothing for 0, so a zero slip number
                                // leaves the cell blank.
                                PrintText(syuRec.denpno.ToString("#"), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 4:
                                PrintText(syuRec.tskcod.ToString(), fontM10, blackBrush, r, leftMidAlign);
                                break;
                            case 5:
                                if (syuRec.recdid == 0) {
                                    // The short name is looked up by customer code under the
                                    // URIAGE partner category.
                                    PrintText(torisakiMst.GetShortName((byte)TSKKBN.URIAGE, syuRec.tskcod), fontM10, blackBrush, r, leftMidAlign);
                                } else {
                                    PrintText("※合　　　計※", fontM10, blackBrush, r, evenMidAlign);
                                }
                                break;
                            case 6:
                                PrintText(syuRec.cmbnam, fontM10, blackBrush, r, leftMidAlign);
                                break;
                            case 7:
                                PrintText(syuRec.cmbcod.ToString(), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 8:
                                // Groups thousands and keeps at least one digit, so 1234567 prints
                                // as "1,234,567" and 0 as "0".
                                PrintText(syuRec.kingak.ToString("##,###,###0"), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 9:
                                if (syuRec.frihzk != MyApplication.NullDate) {
                                    PrintText(syuRec.frihzk.ToString("yy/MM/dd"), fontM10, blackBrush, r, rightMidAlign);
                                }
                                break;
                        }
                    }
                }
                ++y0;
            }

            // Bold frame from the header row down to the last printed row; y0 is then one past
            // that row.
            PrintRect(0, 3, x0, y0 - 3, boldPen);
            PrintLine(0, 4, x0, 0, boldPen);
            for (int i = 5; i < y0; ++i) {
                PrintLine(0, i, x0, 0, thinPen);
            }
            // Column dividers start at field 1, leaving the left edge to the frame; each column
            // gets a full-height line.
            for (int i = 1; i < printFields.FieldInfoes.Count; ++i) {
                PrintFields.FIELDINFO field = printFields.FieldInfoes[i];
                PrintLine(field.FrameRect.X, 3, 0, y0 - 3, thinPen);
            }

            // Another page follows only while records remain past this page; an empty list prints
            // one page with only the header.
            e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
        }
        
        public override void EndPrint(PrintEventArgs e) {
        }
    }
}
