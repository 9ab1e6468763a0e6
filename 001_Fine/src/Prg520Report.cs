/*
 * Prints a per-customer daily sales report (得意先別売上日報) on A4: each summary record shows the day's
 * and the month's sales, returns, discounts and gross profit, plus a monthly gross profit rate.
 * Print keeps the period and record list and starts printing through PrintDocumentEx once the
 * dialog returns OK. BeginPrint fixes the layout unit and how many records fit, and PrintPage lays
 * out eleven columns under a two-row heading with 当日 and 当月 group labels, prints its share of
 * records one row each and rules the grid. Total records are shaded and labelled instead of
 * showing a code and name.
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
    class Prg520Report : FenviVan.Report
    {
        //コンストラクタ
        public Prg520Report() : base()
        {
            this.documentName = "得意先別売上日報";
        }
        //フォーム
        //変数
        private byte tskkbn = 1;				//得意先区分(1:顧客  2:仕入先)
        private System.DateTime bgnday;				//期間開始日
        private System.DateTime endday;				//期間終了日
        /// <summary>
        /// Must be set by Print before printing; recdid 0 marks a customer row, 98 a 合計 row and any
        /// other nonzero value a 全得意先計 row.
        /// </summary>
        private System.Collections.Generic.List<Prg520Form.SYUKEIREC> syukeiRecList = null;	//締め集計リスト
        private TorisakiMst torisakiMst = new TorisakiMst();		//取引先マスタ操作クラスインスタンス
        private FenviVan.PrintDocumentEx printDocument = new FenviVan.PrintDocumentEx();

        /// <summary>
        /// Returns without printing unless the dialog closes with OK; the chosen page settings are
        /// copied to the base report first.
        /// </summary>
        public void Print(DateTime bgnday, DateTime endday, List<Prg520Form.SYUKEIREC> syukeiRecList)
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

        /// <summary>　印刷フィールド情報準備(派生クラスにオーバーライドメソッドを作成する)</summary>
        /// <param name="e">イベントパラメータ</param>
        public override void PreparePrint(PrintEventArgs e)
        {
        }

        /// <summary>　印刷の開始を表します(派生クラスにオーバーライドメソッドを作成する)</summary>
        /// <param name="e">イベントパラメータ</param>
        public override void BeginPrint(PrintEventArgs e)
        {
            // Five unit rows are reserved above the details: title rows 0–1, period row 2 and
            // heading rows 3 and 4, so a page 60 units high would hold 55 records.
            base.SetPrintUnitSize(0.07317073170731707, 0.16666666666666666);
            base.maxDetailLines = base.printUnitSize.Height - 5;
        }

        /// <summary>　ページ印刷イベントに反応します(派生クラスにオーバーライドメソッドを作成する)</summary>
        /// <param name="e">印刷ページイベントパラメータ</param>
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            base.SetGraphics(e.Graphics);
            FenviVan.PrintFields printField = new FenviVan.PrintFields();
            // Field order fixes the switch indices and the column numbers used for group labels
            // and rules: 0 code, 1 name, 2–5 daily figures, 6–9 monthly figures, 10 rate.
            printField.AddField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "コード");
            printField.AddField("H", 0, 0, 31, 1, 0.1, 0, 0.1, 0, "得意先名");
            printField.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "売上");
            printField.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "返品");
            printField.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "値引");
            printField.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "粗利額");
            printField.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "売上");
            printField.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "返品");
            printField.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "値引");
            printField.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "粗利額");
            printField.AddField("H", 0, 0, 7, 1, 0.1, 0, 0.1, 0, "粗利率");
            printField.RecalcLayout();
            float auzeiBoxMx = printField.TotalWidth;
            this.PrintText("得意先別売上日報", fontMG16, blackBrush, 0, 0, auzeiBoxMx, 2, centerTopAlign);
            string printStr = string.Format("売上期間:自{0}～至{1}", MyApplication.GetDateString(this.bgnday, null), MyApplication.GetDateString(this.endday, null));
            this.PrintText(printStr, fontMG10, blackBrush, 0.5, 2, auzeiBoxMx, 1, leftMidAlign);
            this.PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, auzeiBoxMx - 1, 1, rightMidAlign);
            for (int i = 0; i < printField.FieldInfoes.Count; i++)
            {
                FenviVan.PrintFields.FIELDINFO fieldInfo = printField.FieldInfoes[i];
                if (fieldInfo.Visible)
                {
                    RectangleF titleTextRect = fieldInfo.TextRect;
                    titleTextRect.Y += 3;
                    // The first column of each group also carries the group label on row 3,
                    // shifted 2 units right and widened by 32 for the daily group or 39 for the
                    // monthly one; the 7-unit difference matches the width of the rate column,
                    // which only the monthly group covers.
                    if (i == 2 || i == 6)
                    {
                        RectangleF tuki = titleTextRect;
                        tuki.X += 2;
                        tuki.Width += i == 2 ? 32 : 39;
                        this.PrintText(i == 2 ? "当日" : "当月", fontMG10, blackBrush, tuki, evenMidAlign);
                    }
                    // Code and name headings move down half a row to sit centred over both heading
                    // rows, which have no dividing line in those cells; all other headings go to
                    // row 4 under their group label.
                    titleTextRect.Y += i < 2 ? 0.5f : 1;
                    this.PrintText(fieldInfo.Text, fontMG10, blackBrush, titleTextRect, evenMidAlign);
                }
            }

            // Details start on row 5, below the two heading rows.
            double lineY = 5.0;			//伝票罫線の上下位置
            for (int rowIdx = 0; rowIdx < maxDetailLines; rowIdx++)
            {
                // Record index = rows per page × earlier pages + row, so page 2 with 55 rows per
                // page starts at record 55.
                int dataIdx = maxDetailLines * (e.CurrentPage - 1) + rowIdx;
                if (dataIdx >= this.syukeiRecList.Count)
                    break;

                Prg520Form.SYUKEIREC syukeiRec = this.syukeiRecList[dataIdx];
                TORISAKIREC torisakiRec = new TORISAKIREC();
                // Total rows are shaded across the full width before their text is drawn.
                if (syukeiRec.recdid != 0)
                    this.PrintFillRect(0, lineY, auzeiBoxMx, 1, MyApplication.PrintHatchingBrush);
                for (int colIdx = 0; colIdx < printField.FieldInfoes.Count; colIdx++)
                {
                    FenviVan.PrintFields.FIELDINFO fieldInfo = printField.FieldInfoes[colIdx];
                    if (fieldInfo.Visible)
                    {
                        RectangleF columnTextRect = fieldInfo.TextRect;
                        columnTextRect.Y += (float)lineY;
                        switch (colIdx)
                        {
                            case 0:					//コード
                                if (syukeiRec.recdid != 0)
                                    break;
                                this.PrintText(syukeiRec.tskcod, fontM10, blackBrush, columnTextRect, leftMidAlign);
                                break;
                            case 1:					//得意先名
                                if (syukeiRec.recdid == 0)
                                {
                                    this.PrintText(this.torisakiMst.GetShortName(this.tskkbn, syukeiRec.tskcod), fontM10, blackBrush, columnTextRect, leftMidAlign);
                                }
                                else
                                {
                                    // The ※※ marks are drawn across the whole cell, then the label
                                    // in the same cell narrowed by 3 units on each side.
                                    string tskNam = syukeiRec.recdid == 98 ? "合計" : "全得意先計";
                                    this.PrintText("※※", fontM10, blackBrush, columnTextRect, evenMidAlign);
                                    columnTextRect.X += 3;
                                    columnTextRect.Width -= 6;
                                    this.PrintText(tskNam, fontM10, blackBrush, columnTextRect, evenMidAlign);
                                }
                                break;
                            case 2:					//当日売上
                                // The #,###,### format prints nothing for zero, so empty figures
                                // leave blank cells.
                                this.PrintText(syukeiRec.duriage.ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                            case 3:					//当日返品
                                this.PrintText(syukeiRec.dhenpin.ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                            case 4:					//当日値引
                                this.PrintText(syukeiRec.dnebiki.ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                            case 5:					//当日粗利額
                                this.PrintText(syukeiRec.daraeki.ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                            case 6:					//当月売上
                                this.PrintText(syukeiRec.muriage.ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                            case 7:					//当月返品
                                this.PrintText(syukeiRec.mhenpin.ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                            case 8:					//当月値引
                                this.PrintText(syukeiRec.mnebiki.ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                            case 9:					//当月粗利額
                                this.PrintText(syukeiRec.maraeki.ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                            case 10:					//当月粗利率
                                // Rate is monthly gross profit over net monthly sales (sales less
                                // returns and discounts), shown to two decimals, and skipped when
                                // net sales are zero; profit 30,000 with sales 120,000, returns
                                // 10,000 and discounts 10,000 gives 30,000 × 100 / 100,000 =
                                // 30.00.
                                if (syukeiRec.muriage - (syukeiRec.mhenpin + syukeiRec.mnebiki) != 0)
                                {
                                    // Casting to decimal before multiplying keeps the fractional
                                    // part of the division.
                                    decimal araRtu = (decimal)syukeiRec.maraeki * 100 / (syukeiRec.muriage - (syukeiRec.mhenpin + syukeiRec.mnebiki));
                                    this.PrintText(araRtu.ToString("0.00"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                }
                                break;
                        }
                    }
                }
                lineY++;
            }
            // Left edge of the first daily column, where the grouped area starts.
            float arajiPosX = printField.FieldInfoes[2].FrameRect.X;
            this.PrintRect(0, 3, auzeiBoxMx, lineY - 3, boldPen);
            // This thin rectangle's top edge at row 4 draws the line under the group labels,
            // leaving the code and name cells open across rows 3 and 4.
            this.PrintRect(arajiPosX, 4, auzeiBoxMx - arajiPosX, lineY - 4, thinPen);
            // The bold line at row 5 closes the headings; thin record separators follow from row 6
            // up to, but not including, the bottom edge.
            this.PrintLine(0, 5, auzeiBoxMx, 0, boldPen);
            for (int row = 6; row < lineY; row++)
                this.PrintLine(0, row, auzeiBoxMx, 0, thinPen);
            for (int col = 1; col < printField.FieldInfoes.Count; col++)
            {
                FenviVan.PrintFields.FIELDINFO fieldInfo = printField.FieldInfoes[col];
                // Dividers at columns 1, 2 and 6 run from row 3 to separate code, name and the two
                // groups through both heading rows; dividers inside a group start at row 4 so they
                // do not cross the group label.
                if (col <= 2 || col == 6)
                    this.PrintLine(fieldInfo.FrameRect.X, 3, 0, lineY - 3, thinPen);
                else this.PrintLine(fieldInfo.FrameRect.X, 4, 0, lineY - 4, thinPen);
            }
            // With 55 rows per page and 60 records, page 1 continues because 55 < 60, and page 2
            // stops because 110 < 60 is false.
            e.HasMorePages = (maxDetailLines * e.CurrentPage < this.syukeiRecList.Count);	//印刷ページ継続可否
        }

        /// <summary>ページ印刷終了イベント(派生クラスにオーバーライドメソッドを作成する)</summary>
        /// <param name="e">イベントパラメータ</param>
        public override void EndPrint(PrintEventArgs e)
        {

        }
    }
}
