/*
 * Prints a per-staff, per-category summary (担当者別車種別集計表) on A4 in which each record takes two rows:
 * the month's figures on the first and the cumulative ones on the second. Print stores the
 * category id, the period, the category list whose entries become quantity columns, and the
 * summary records, so the column count grows with the category list. BeginPrint fixes the layout
 * unit and how many records fit on a page. PrintPage adds the fields, draws title, period, page
 * number and the first row of headings, prints its records and rules the grid with dotted lines
 * between each record's two rows. Total records are shaded over both rows.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;
namespace Fine
{
    class Prg521Report : FenviVan.Report
    {
        //コンストラクタ
        public Prg521Report() : base()
        {
            this.documentName = "担当者別車種別集計表";
        }
        //フォーム
        //変数
        private byte tskkbn = 1;				//得意先区分(1:顧客  2:仕入先)
        /// <summary>
        /// Supplies the staff name for each record from kubunId1 and the record's kbncod.
        /// </summary>
        private KubunMst kubunMst = new KubunMst();		//区分マスタ操作クラスインスタンス
        private FenviVan.PrintDocumentEx printDocument = new FenviVan.PrintDocumentEx();
        /// <summary>
        /// Category id passed with each record's kbncod to KubunMst.GetName.
        /// </summary>
        private byte kubunId1;			//区分ＩＤ１
        private System.DateTime bgnday;				//期間開始日
        private System.DateTime endday;				//期間終了日
        /// <summary>
        /// One quantity column per entry, in list order; entry k's quantities come from suryo[0, k]
        /// for the month and suryo[1, k] for the cumulative row, so each record's suryo needs at
        /// least as many columns as this list has entries.
        /// </summary>
        private System.Collections.Generic.List<KUBUNREC> skubunRecList = null;	//検索区分配列
        /// <summary>
        /// A nonzero recdid marks a total record; ssuryo, skngak, sonota and tkngak hold the month
        /// at index 0 and the cumulative value at index 1.
        /// </summary>
        private System.Collections.Generic.List<Prg521Form.SYUKEIREC> syukeiRecList = null;			//集計配列

        /// <summary>
        /// Both lists must be supplied before printing, since PrintPage builds its columns from
        /// skubunRecList and its rows from syukeiRecList; returns without printing unless the
        /// dialog closes with OK.
        /// </summary>
        public void Print(byte kubunId1, System.DateTime bgnday, System.DateTime endday,
            System.Collections.Generic.List<KUBUNREC> skubunRecList, System.Collections.Generic.List<Prg521Form.SYUKEIREC> syukeiRecList)
        {
            this.kubunId1 = kubunId1;
            this.bgnday = bgnday;
            this.endday = endday;
            this.skubunRecList = skubunRecList;
            this.syukeiRecList = syukeiRecList;
            FenviVan.PrintDialogEx printDialog = new FenviVan.PrintDialogEx(this.printDocument, this.documentName,
                PaperKind.A4, true, null);

            // プレビューダイアログ表示
            if (printDialog.ShowDialog() != DialogResult.OK)
                return;

            // レポート印刷開始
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
            // For a page 60 units high, (60 − 4) / 2 gives 28 records per page, and integer
            // division drops an odd leftover unit.
            base.SetPrintUnitSize(0.06818181818181818, 0.16666666666666666);
            // Detail lines are the page height in print units minus the title, period and heading
            // rows, halved because each record takes two print units.
            base.maxDetailLines = (base.printUnitSize.Height - 4) / 2;
        }

        /// <summary>ページ印刷イベントに反応します(派生クラスにオーバーライドメソッドを作成する)</summary>
        /// <param name="e">印刷ページイベントパラメータ</param>
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            base.SetGraphics(e.Graphics);

            FenviVan.PrintFields printField = new FenviVan.PrintFields();
            // Fields form two sets: code, name, 区分, one column per category and four subtotal
            // columns for the month, then the set starting at the second 区分 for the cumulative
            // figures; with 3 categories the indices run 0–9 and 10–17, and the colIdx arithmetic
            // below depends on this order.
            printField.AddField("H", 0, 0, 7, 1, 0.1, 0, 0.1, 0, "コード");
            printField.AddField("H", 0, 0, 17, 1, 0.1, 0, 0.1, 0, "担当者名");
            printField.AddField("H", 0, 0, 5, 1, 0.1, 0, 0.1, 0, "区分");
            for (int i = 0; i < skubunRecList.Count; i++)
            {
                printField.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, this.skubunRecList[i].kbnnam);
            }
            printField.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "台数小計");
            printField.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "金額小計");
            printField.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "その他金額");
            printField.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "全商品合計額");
            // Unlike every other field, this one is added with an empty first argument and with 24
            // and 1, where 24 equals the code and name widths 7 + 17; the cases below print the
            // fields from here on as the cumulative (累計) row.
            printField.AddField("", 24, 1, 5, 1, 0.1, 0, 0.1, 0, "区分");
            for (int i = 0; i < skubunRecList.Count; i++)
            {
                // Category columns in the second set carry no heading text.
                printField.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "");
            }
            printField.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "台数小計");
            printField.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "金額小計");
            printField.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "その他金額");
            printField.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "全商品合計額");
            printField.RecalcLayout();
            float auzeiBoxMx = printField.TotalWidth;

            this.PrintText("担当者別車種別集計表", fontMG16, blackBrush, 0, 0, auzeiBoxMx, 2, centerTopAlign);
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
                    this.PrintText(fieldInfo.Text, fontMG10, blackBrush, titleTextRect, evenMidAlign);
                }
                // Headings stop after the first 全商品合計額 field, so none of the second set's texts
                // are drawn as headings; 累計 is printed per record instead.
                if (fieldInfo.Text == "全商品合計額")
                    break;
            }
            //伝票罫線の上下位置
            double lineY = 4.0;

            for (int rowIdx = 0; rowIdx < maxDetailLines; rowIdx++)
            {
                // Paging counts records, not unit rows: with 28 records per page, page 2 starts at
                // record 28.
                int dataIdx = maxDetailLines * (e.CurrentPage - 1) + rowIdx;
                if (dataIdx >= this.syukeiRecList.Count)
                    break;
                Prg521Form.SYUKEIREC syukeiRec = this.syukeiRecList[dataIdx];
                TORISAKIREC torisakiRec = new TORISAKIREC();
                // Total records shade both of their rows, hence the height of 2.
                if (syukeiRec.recdid != 0)//合計
                    this.PrintFillRect(0, lineY, auzeiBoxMx, 2, MyApplication.PrintHatchingBrush);
                for (int colIdx = 0; colIdx < printField.FieldInfoes.Count; colIdx++)
                {
                    FenviVan.PrintFields.FIELDINFO fieldInfo = printField.FieldInfoes[colIdx];
                    if (fieldInfo.Visible)
                    {
                        RectangleF columnTextRect = fieldInfo.TextRect;
                        columnTextRect.Y += (float)lineY;
                        switch (colIdx)
                        {
                            case 0://コード
                                // Code and name cells are made one unit taller so their text is
                                // centred across both of the record's rows; total records leave
                                // the code blank and put a label in the name cell.
                                columnTextRect.Height += 1;
                                if (syukeiRec.recdid == 0)
                                    this.PrintText(syukeiRec.kbncod.ToString(), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                break;
                            case 1:					//担当者名
                                columnTextRect.Height += 1;
                                if (syukeiRec.recdid == 0)
                                    this.PrintText(this.kubunMst.GetName(this.kubunId1, syukeiRec.kbncod), fontM10, blackBrush, columnTextRect, leftMidAlign);
                                else this.PrintText("※合　　計※", fontM10, blackBrush, columnTextRect, evenMidAlign);
                                break;
                            case 2:         //区分
                                // The 区分 cell always reads 当月, on total rows too.
                                this.PrintText("当月", fontM10, blackBrush, columnTextRect, evenMidAlign);
                                break;
                            // Maps colIdx to a value by position; with 3 categories, 3–5 are
                            // suryo[0,0..2], 6–9 the month subtotals, 10 the 累計 label, 11–13
                            // suryo[1,0..2] and 14–17 the cumulative subtotals in the same order
                            // as the month ones.
                            default:
                                //当月数量
                                if (colIdx >= 3 && colIdx < skubunRecList.Count + 3)//3 ～ 3+行数分
                                {
                                    decimal suryo = syukeiRec.suryo[0, colIdx - 3];
                                    this.PrintText(MyApplication.SuryoString(suryo), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                }
                                //当月台数小計
                                if (colIdx == skubunRecList.Count + 3)//4+行数
                                {
                                    this.PrintText(MyApplication.SuryoString(syukeiRec.ssuryo[0]), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                }
                                //当月金額小計
                                if (colIdx == skubunRecList.Count + 4)//5+行数
                                {
                                    // The #,###,### format prints nothing for zero, so zero
                                    // amounts leave the cell blank.
                                    this.PrintText(syukeiRec.skngak[0].ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                }
                                //当月その他金額
                                if (colIdx == skubunRecList.Count + 5)//6+行数
                                {
                                    this.PrintText(syukeiRec.sonota[0].ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                }
                                //当月全商品合計額
                                if (colIdx == skubunRecList.Count + 6)//7+行数
                                {
                                    this.PrintText(syukeiRec.tkngak[0].ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                }
                                //累計区分
                                if (colIdx == skubunRecList.Count + 7)//8+行数
                                {
                                    this.PrintText("累計", fontM10, blackBrush, columnTextRect, evenMidAlign);
                                }
                                //累計数量
                                if (colIdx >= skubunRecList.Count + 8 && colIdx < skubunRecList.Count * 2 + 8)//8+行数+1 ～ 8+行数+1+行数
                                {
                                    // Subtracting Count + 8 turns column 11 into category 0 when
                                    // there are 3 categories.
                                    decimal suryo = syukeiRec.suryo[1, colIdx - (skubunRecList.Count + 8)];
                                    this.PrintText(MyApplication.SuryoString(suryo), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                }
                                //累計台数小計
                                if (colIdx == skubunRecList.Count * 2 + 8)//8+行数+1+行数+1
                                {
                                    this.PrintText(MyApplication.SuryoString(syukeiRec.ssuryo[1]), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                }
                                //累計金額小計
                                if (colIdx == skubunRecList.Count * 2 + 9)//8+行数+1+行数+1+1
                                {
                                    this.PrintText(syukeiRec.skngak[1].ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                }
                                //累計その他金額
                                if (colIdx == skubunRecList.Count * 2 + 10)//8+行数+1+行数+1+1+1
                                {
                                    this.PrintText(syukeiRec.sonota[1].ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                }
                                //累計全商品合計額
                                if (colIdx == skubunRecList.Count * 2 + 11)//8+行数+1+行数+1+1+1+1
                                {
                                    this.PrintText(syukeiRec.tkngak[1].ToString("#,###,###"), fontM10, blackBrush, columnTextRect, rightMidAlign);
                                }
                                break;
                        }
                    }
                }
                // Each record occupies two unit rows, month then cumulative.
                lineY += 2.0;
            }


            // Left edge of the 区分 column, where each record's split into month and cumulative rows
            // begins.
            float arajiPosX = printField.FieldInfoes[2].FrameRect.X;
            // With 3 records lineY ends at 10, so the frame spans rows 3–10 and the bold line at
            // row 4 closes the heading.
            base.PrintRect(0, 3, auzeiBoxMx, lineY - 3, thinPen);
            this.PrintLine(0, 4, auzeiBoxMx, 0, boldPen);
            // Even rows are record boundaries and get a full-width thin line; odd rows fall
            // between a record's two halves and get a dotted line only from the 区分 column
            // rightwards, keeping code and name cells whole; with records from row 4, rows 6 and 8
            // are thin and rows 5, 7 and 9 dotted.
            for (int row = 5; row < lineY; row++)
            {
                if (row % 2 == 0)
                    this.PrintLine(0, row, auzeiBoxMx, 0, thinPen);
                else this.PrintLine(arajiPosX, row, auzeiBoxMx - arajiPosX, 0, dotPen);
            }

            // Each field of both sets gets a divider at its left edge from row 3 to the bottom;
            // column 0 is skipped because the frame draws that edge.
            for (int col = 1; col < printField.FieldInfoes.Count; col++)
            {
                FenviVan.PrintFields.FIELDINFO fieldInfo = printField.FieldInfoes[col];
                this.PrintLine(fieldInfo.FrameRect.X, 3, 0, lineY - 3, thinPen);
            }
            // Compares records per page times this page number with the list size, so 28 per page
            // and 56 records stops after page 2.
            e.HasMorePages = (maxDetailLines * e.CurrentPage < this.syukeiRecList.Count); //印刷ページ継続可否
        }

        /// <summary>ページ印刷終了イベント(派生クラスにオーバーライドメソッドを作成する)</summary>
        /// <param name="e">イベントパラメータ</param>
        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
