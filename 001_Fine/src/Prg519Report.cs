/*
 * Prints the payment confirmation list (入金確認表) for a sales period on A4, one summary record per
 * detail row, after the FenviVan print dialog returns OK. Print stores the period and record list
 * in fields and hands this report to PrintDocumentEx, so it must run before any page is drawn.
 * BeginPrint fixes the layout unit and derives how many records fit on a page. PrintPage rebuilds
 * the same nine-column layout on every page, draws title, period, page number and headings, prints
 * its slice of the list, rules the grid and reports whether another page follows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    class Prg519Report : FenviVan.Report
    {
        //コンストラクタ
        public Prg519Report() : base()
        {
            this.documentName = "入金確認表";
        }
        //フォーム
        //変数
        private byte tskkbn = 1;				//得意先区分(1:顧客  2:仕入先)
        private System.DateTime bgnday;				//期間開始日
        private System.DateTime endday;				//期間終了日
        /// <summary>
        /// Set by Print; PrintPage reads it for every row and for the page count. A record whose
        /// recdid is nonzero is printed as a shaded total row.
        /// </summary>
        private System.Collections.Generic.List<Prg519Form.SYUKEIREC> syukeiRecList = null;			//集計配列
        private TorisakiMst torisakiMst = new TorisakiMst();		//取引先マスタ操作クラスインスタンス
        private FenviVan.PrintDocumentEx printDocument = new FenviVan.PrintDocumentEx();

        /// <summary>
        /// Returns without printing unless the dialog closes with OK; the page settings chosen
        /// there are copied to the base report before printing so the layout uses them.
        /// </summary>
        public void Print(System.DateTime bgnday, System.DateTime endday, System.Collections.Generic.List<Prg519Form.SYUKEIREC> syukeiRecList)
        {
            this.bgnday = bgnday;
            this.endday = endday;
            this.syukeiRecList = syukeiRecList;
            FenviVan.PrintDialogEx printDialog = new FenviVan.PrintDialogEx(
                this.printDocument, this.documentName, PaperKind.A4, true, null);
            //プレビューダイアログ表示
            if (printDialog.ShowDialog() != DialogResult.OK)
                return;
            //レポート印刷開始
            base.PageSettings = this.printDocument.DefaultPageSettings;
            this.printDocument.Print(this);
        }

        /// <summary>印刷フィールド情報準備(派生クラスにオーバーライドメソッドを作成する)</summary>
        /// <param name="e">イベントパラメータ</param>
        public override void PreparePrint(PrintEventArgs e)
        {
        }

        /// <summary>印刷の開始を表します(派生クラスにオーバーライドメソッドを作成する)</summary>
        /// <param name="e">イベントパラメータ</param>
        public override void BeginPrint(PrintEventArgs e)
        {
            // SetPrintUnitSize fixes the size of one layout unit; printUnitSize then gives the
            // page measured in those units.
            base.SetPrintUnitSize(0.075, 0.16666666666666666);
            // Four unit rows are reserved: title on rows 0–1, period and page number on row 2,
            // headings on row 3, so details start at row 4; a page 60 units high would hold 56
            // records.
            base.maxDetailLines = base.printUnitSize.Height - 4;
        }

        /// <summary>ページ印刷イベントに反応します(派生クラスにオーバーライドメソッドを作成する)</summary>
        /// <param name="e">印刷ページイベントパラメータ</param>
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            base.SetGraphics(e.Graphics);
            // The layout is rebuilt on each page, and the order of AddField calls fixes the column
            // indices the switch below relies on, so inserting a column means renumbering its
            // cases.
            FenviVan.PrintFields printField = new FenviVan.PrintFields();

            printField.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "売上日");
            printField.AddField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号");
            printField.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード");
            printField.AddField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "得意先名");
            printField.AddField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "売上金額");
            printField.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入金日");
            printField.AddField("H", 0, 0, 11, 1, 0.3, 0, 0.3, 0, "入金科目");
            printField.AddField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "入金額");
            printField.AddField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "未収額");
            // Called after all fields are added and before TotalWidth and the field rectangles are
            // read.
            printField.RecalcLayout();

            float printWidth = printField.TotalWidth;
            this.PrintText("入金確認表", fontMG16, blackBrush, 0, 0, printWidth, 2, centerTopAlign);
            string printStr = string.Format("売上期間:自{0}～至{1}", MyApplication.GetDateString(this.bgnday, null), MyApplication.GetDateString(this.endday, null));
            this.PrintText(printStr, fontMG10, blackBrush, 0.5, 2, printWidth, 1, leftMidAlign);
            // The page number is right-aligned in a box ending one unit short of the right edge,
            // on the same row as the period.
            this.PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, printWidth - 1, 1, rightMidAlign);
            for (int i = 0; i < printField.FieldInfoes.Count; i++)
            {
                FenviVan.PrintFields.FIELDINFO fieldInfo = printField.FieldInfoes[i];
                if (fieldInfo.Visible)
                {
                    RectangleF titleTextRect = fieldInfo.TextRect;
                    // Moves each heading to row 3, the row enclosed by the bold frame top and the
                    // bold line at row 4.
                    titleTextRect.Y += 3;
                    this.PrintText(fieldInfo.Text, fontMG10, blackBrush, titleTextRect, evenMidAlign);
                }
            }
            // Details begin on row 4, directly below the heading row.
            double lineY = 4.0;                                     //伝票罫線の上下位置
            for (int rowIdx = 0; rowIdx < maxDetailLines; rowIdx++)
            {
                // Index of this row's record across pages: with 56 rows per page, page 2 starts at
                // record 56; the loop ends early on the last page when the list runs out.
                int dataIdx = maxDetailLines * (e.CurrentPage - 1) + rowIdx;
                if (dataIdx >= this.syukeiRecList.Count)
                    break;
                Prg519Form.SYUKEIREC syukeiRec = this.syukeiRecList[dataIdx];
                TORISAKIREC torisakiRec = new TORISAKIREC();
                // Total rows are shaded across the full width before their text is drawn.
                if (syukeiRec.recdid != 0)//合計
                    this.PrintFillRect(0, lineY, printWidth, 1, MyApplication.PrintHatchingBrush);
                for (int colIdx = 0; colIdx < printField.FieldInfoes.Count; colIdx++)
                {
                    FenviVan.PrintFields.FIELDINFO fieldInfo = printField.FieldInfoes[colIdx];
                    if (fieldInfo.Visible)
                    {
                        RectangleF columnTextRect = fieldInfo.TextRect;
                        columnTextRect.Y += (float)lineY;
                        switch (colIdx)
                        {
                            case 0://日付
                                // Total rows leave date, slip number and code blank; only the name
                                // column labels them, while the amount columns still print.
                                if (syukeiRec.recdid != 0)
                                    break;
                                string hizuke = MyApplication.GetDateString(syukeiRec.hizuke, "yy/MM/dd");
                                this.PrintText(hizuke, fontM10, blackBrush, columnTextRect, evenMidAlign);
                                break;
                            case 1:					//伝票番号
                                if (syukeiRec.recdid != 0)
                                    break;
                                this.PrintText(syukeiRec.denpno.ToString(), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                            case 2:					//コード
                                if (syukeiRec.recdid != 0)
                                    break;
                                this.PrintText(syukeiRec.tskcod, fontM10, blackBrush, columnTextRect, leftMidAlign);
                                break;
                            case 3:					//得意先名
                                if (syukeiRec.recdid == 0)
                                    this.PrintText(this.torisakiMst.GetShortName(this.tskkbn, syukeiRec.tskcod), fontM10, blackBrush, columnTextRect, leftMidAlign);
                                else this.PrintText("※合　　　計※", fontM10, blackBrush, columnTextRect, evenMidAlign);
                                break;
                            case 4:					//売上金額
                                // The #,###,### format prints nothing for zero, so a zero amount
                                // leaves the cell blank.
                                this.PrintText(syukeiRec.kingak.ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                            case 5:					//入金日
                                // NullDate stands for no payment date, and the cell is then left
                                // blank.
                                if (syukeiRec.keshzk != MyApplication.NullDate)
                                {
                                    string keshzk = MyApplication.GetDateString(syukeiRec.keshzk, "yy/MM/dd");
                                    this.PrintText(keshzk, fontM10, blackBrush, columnTextRect, evenMidAlign);
                                }
                                break;
                            case 6:					//入金科目
                                // A code of 0 prints blank; code n reads entry n - 1 of
                                // CompanySetting.kamoku, so a code larger than that array's length
                                // throws an index exception.
                                this.PrintText(syukeiRec.nkncod == 0 ? "" : CompanySetting.kamoku[syukeiRec.nkncod - 1], fontM10, blackBrush, columnTextRect, evenMidAlign);
                                break;
                            case 7:					//入金額
                                this.PrintText(syukeiRec.kesgak.ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                            case 8:					//未収額
                                // Unpaid amount is sales minus payment, formatted with a final 0
                                // so a fully paid row shows 0 rather than blank; 10,000 sold and
                                // 4,000 paid prints 6,000, and an overpayment prints a negative
                                // value.
                                this.PrintText((syukeiRec.kingak - syukeiRec.kesgak).ToString("###,##0"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                        }
                    }
                }
                // Each record takes exactly one unit row.
                lineY += 1.0;
            }
            // After the loop lineY is the row below the last record: with 3 records it is 7, so
            // the bold frame spans rows 3–7, the bold line at row 4 closes the headings and thin
            // lines fall at rows 5 and 6; an empty list frames only the heading row.
            this.PrintRect(0, 3, printWidth, lineY - 3, boldPen);
            this.PrintLine(0, 4, printWidth, 0, boldPen);
            for (int row = 5; row < lineY; row++)
                this.PrintLine(0, row, printWidth, 0, thinPen);
            // Starts at column 1 because the frame already draws the left edge of column 0.
            for (int col = 1; col < printField.FieldInfoes.Count; col++)
            {
                FenviVan.PrintFields.FIELDINFO fieldInfo = printField.FieldInfoes[col];
                this.PrintLine(fieldInfo.FrameRect.X, 3, 0, lineY - 3, thinPen);
            }
            // More pages follow while rows per page times this page number is below the list size;
            // with 56 rows and 112 records, page 2 ends printing because 112 < 112 is false.
            e.HasMorePages = (maxDetailLines * e.CurrentPage < this.syukeiRecList.Count); //印刷ページ継続可否
        }

        /// <summary>ページ印刷終了イベント(派生クラスにオーバーライドメソッドを作成する)</summary>
        /// <param name="e">イベントパラメータ</param>
        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
