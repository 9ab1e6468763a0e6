/*
 * Prints a purchasing report of per-category totals on A4 pages. Print stores the conditions, the
 * period and the prepared record list, shows a print dialog, and on OK hands this object to the
 * print document, which then calls the report's overrides; the fields must be set before that run
 * starts. Each page draws a title, a two-row column header, and then up to maxDetailLines records
 * chosen by page number. It then draws group labels and a ruled frame whose shape comes from how
 * many records fall under each category code. An empty list cancels the job.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using FenviVan;

namespace Fine
{
	internal class Prg516Report : Report
	{
		// 設定値
		private Conditions conditions;

		// 集計表リスト
		private List<Prg516Form.SYUKEIREC> syukeiRecList = new List<Prg516Form.SYUKEIREC>();

        // 分類名称
        private String[] bunruiName;

		// KUBUNMST
		private KubunMst kubunMst = new KubunMst();

		// 印刷ドキュメント
		private PrintDocumentEx printDocument = new PrintDocumentEx();

		// 年月日
		private DateTime bgnday;
		private DateTime endday;

		// 印刷 ---------------------------------------------------------
		public void Print(
			Conditions conditions,
			DateTime bgnday, DateTime endday,
			List<Prg516Form.SYUKEIREC> syukeiRecList,
            String[] bunruiName)
		{
			documentName = "購買事業報告書";
			this.conditions = conditions;
			this.bgnday = bgnday;
			this.endday = endday;
			this.syukeiRecList = syukeiRecList;
            this.bunruiName = bunruiName;

			PrintDialogEx dialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);

			// Cancelling the dialog returns before anything is printed, but the values just stored
			// remain in the fields.
			if (dialog.ShowDialog() != DialogResult.OK)
				return;

			// Takes the page settings left on the document after the dialog, before printing
			// starts.
			PageSettings = printDocument.DefaultPageSettings;

			printDocument.Print(this);
		}
		// 前処理(ドリブン()で呼出される)
		public override void PreparePrint(PrintEventArgs e)
		{
			// An empty list cancels the job, so PrintPage never runs without records.
			e.Cancel = syukeiRecList.Count == 0;
		}
		// 印刷開始処理(PrintDocument.BeginPrint()から呼ばれる)
		public override void BeginPrint(PrintEventArgs e)
		{
			SetPrintUnitSize(1.0 / 15, 1.0 / 6);

			// Four rows of the page height are kept out of the detail count for the title and
			// header area.
			maxDetailLines = printUnitSize.Height-4;
		}

        // 印刷
		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			// 1)
			PrintFields printFields = new PrintFields();

			// 印刷項目設定
            printFields.AddField("H", 0, 0, 27f, 1, 0.5f, 0, 0.5f, 0, "品目", true);
            printFields.AddField("H", 0, 0, 15f, 1, 0.5f, 0, 0.5f, 0, "期首繰越高", true);
            printFields.AddField("H", 0, 0, 15f, 1, 0.5f, 0, 0.5f, 0, "受入高合計", true);
            printFields.AddField("H", 0, 0, 15f, 1, 0.5f, 0, 0.5f, 0, "内系統利用高", true);
            printFields.AddField("H", 0, 0, 15f, 1, 0.5f, 0, 0.5f, 0, "期末棚卸高", true);
            printFields.AddField("H", 0, 0, 15f, 1, 0.5f, 0, 0.5f, 0, "当期供給原価", true);
            printFields.AddField("H", 0, 0, 15f, 1, 0.5f, 0, 0.5f, 0, "当期供給高", true);
            // This field has zero width and no caption. Its left edge sits at the right end of the
            // last real column, so the separator loop at the end draws a line there.
            printFields.AddField("H", 0, 0, 0f, 1, 0.5f, 0, 0.5f, 0, "", true);


            // Must run before TotalWidth or any field rectangle is read.
            printFields.RecalcLayout();
			float totalWidth = printFields.TotalWidth;

			// タイトル
			PrintText(documentName, fontMG20, blackBrush, 0, 0, totalWidth, 2, centerTopAlign);
			String str = String.Format("期間:自{0}～至{1}", MyApplication.GetDateString(bgnday), MyApplication.GetDateString(endday));
			PrintText(str, fontMG10, blackBrush, 0.5,2, totalWidth, 1, leftMidAlign);
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, totalWidth - 1, 1, rightMidAlign);

			// 項目
			foreach (PrintFields.FIELDINFO fieldInfo in printFields.FieldInfoes) {
				if (!fieldInfo.Visible)
					continue;

				RectangleF rect = fieldInfo.TextRect;
				// Header captions start at row 3, below the title rows and the period line.
				rect.Y += 3.0f;
                {
                    // An upper caption is drawn across this column and the next 15-wide one. The
                    // short rule drawn at row 4, between the left edges of fields 2 and 4,
                    // underlines it.
                    if (fieldInfo.Text == "受入高合計")
                    {
                        RectangleF rect1 = rect;
                        rect1.Width += 15.0f;
                        PrintText("当期受入高", fontMG10, blackBrush, rect1, evenMidAlign);
                    }
                    // The two spanned columns push their own captions one row down, beneath the
                    // shared caption. All other captions get height 2 so they fill both header
                    // rows.
                    if (fieldInfo.Text == "受入高合計" || fieldInfo.Text == "内系統利用高")
                        rect.Y += 1f;
                    else
                        rect.Height = 2.0f;
                    PrintText(fieldInfo.Text, fontMG10, blackBrush, rect, evenMidAlign);
                }
			}

			// 分類ごとの件数を求める
            int numCount = 6;
            // Counts records per buncod, which must lie in 0 to 5 or the index throws. The counts
            // come from the whole list, not just this page, so labels and rules are sized from the
            // full list on every page.
            int[] syukeiCount = new int[numCount];
            for(int i=0; i< syukeiRecList.Count; i++)
            {
                int bunrui = (int)syukeiRecList[i].buncod;
                syukeiCount[bunrui]++;
            }

			// 2)
			float y = 5;
			SYOHINREC sym = new SYOHINREC();
            for (int i=0; i<maxDetailLines; i++)
            {
                // Picks records by page. For example, with 40 lines per page, page 2 reads indices
                // 40 to 79.
                int ix = (int)maxDetailLines * (e.CurrentPage-1) + i;
                if (ix >= syukeiRecList.Count)
                    break;
                Prg516Form.SYUKEIREC syukeiRec = syukeiRecList[ix];

				for (int j = 0; j < printFields.FieldInfoes.Count; ++j) {
					PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[j];
					if (!fieldInfo.Visible)
						continue;
					RectangleF rect = fieldInfo.TextRect;
					rect.Y += y;

                    switch (j)
                    {
                        case 0: // 品目
                            // Rows with category below 3 that are not the grand total (recdid 99)
                            // are indented 6 units.
                            if (syukeiRec.buncod < 3 && syukeiRec.recdid != 99)
                            {
                                rect.X += 6;
                                rect.Width -= 6;
                                // A recdid 0 row shows a name from kubunMst looked up with group
                                // 5. Any other non-99 row in these categories is a subtotal, shown
                                // as "(計)".
                                if (syukeiRec.recdid == 0)
                                    PrintText(kubunMst.GetName(5, syukeiRec.kbncod), fontM10, blackBrush, rect, evenMidAlign);
                                else
                                    PrintText("(計)", fontM10, blackBrush, rect, centerMidAlign);
                            }
                            else if (syukeiRec.recdid != 99)
                            {
                                // bunruiName needs an entry at every buncod of 3 or above that
                                // appears in the list.
                                PrintText(bunruiName[(int)syukeiRec.buncod], fontM10, blackBrush, rect, evenMidAlign);
                            }
                            else
                            {
                                PrintText("合計", fontM10, blackBrush, rect, evenMidAlign);
                            }
                            break;
                        case 1: // 期首在庫
                            PrintText(syukeiRec.kzaiko.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                        case 2: // 受入額合計
                            PrintText(syukeiRec.skngak.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                        case 3: // 内系統利用額
                            PrintText(syukeiRec.keitou.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                        case 4: // 期末在庫
                            PrintText(syukeiRec.mzaiko.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                        case 5: // 受入額当期
                            // Derived as opening plus received minus closing stock; for example
                            // 100 + 50 - 30 prints 120.
                            PrintText((syukeiRec.kzaiko + syukeiRec.skngak - syukeiRec.mzaiko).ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                        case 6: // 売上額
                            PrintText(syukeiRec.ukngak.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                }
            }

                // Moves down one row per printed record, so y ends one row past the last record
                // and later serves as the frame bottom.
                y += 1;
			}

            // The outer label spans the rows of categories 1 and 2 at x 0 to 3. The two inner
            // labels sit at x 3 to 6, one per category. Each rectangle starts one row below the
            // first detail row and is two rows shorter than its group.
            DrawTextVerticalEven(g, "漁業用資材", fontM10, blackBrush, UnitToPixel(new Rectangle(0, 6, 3, syukeiCount[1] + syukeiCount[2] - 2)), StringAlignment.Center);
            DrawTextVerticalEven(g, "石油類", fontM10, blackBrush, UnitToPixel(new Rectangle(3, 6, 3, syukeiCount[1] - 2)), StringAlignment.Center);
            DrawTextVerticalEven(g, "資材類", fontM10, blackBrush, UnitToPixel(new Rectangle(3, syukeiCount[1] + 6, 3, syukeiCount[2] - 2)), StringAlignment.Center);

            float x1 = printFields.FieldInfoes[2].FrameRect.Left;
            float x2 = printFields.FieldInfoes[4].FrameRect.Left;

            // Bold outer frame from the top of the header (row 3) down to the end of the printed
            // rows.
            PrintRect(0, 3, totalWidth, y - 3, boldPen);
            PrintLine(x1, 4, x2-x1, 0, thinPen);

            // Bold rule separating the header from the first detail row at row 5.
            PrintLine(0, 5, totalWidth, 0, boldPen);
            // Draws a rule under each row, for as many rows as there are records with buncod 1 to
            // 5. With 4 and 3 records in categories 1 and 2, rules 1 to 3 and 5 to 6 start at x 6,
            // rule 4 starts at x 3 (crossing only the inner label column), and rules from 7 on run
            // the full width.
            for (int i = 1; i < syukeiCount[1] + syukeiCount[2] + syukeiCount[3] + syukeiCount[4] + syukeiCount[5] + 1; i++)
            {
                int sp = (i == syukeiCount[1]) ? 3 : (i < syukeiCount[1] + syukeiCount[2]) ? 6 : 0;
                PrintLine(sp, i + 5, totalWidth - sp, 0, thinPen);
            }
            // Vertical dividers for the two label columns, running through the rows of categories
            // 1 and 2.
            PrintLine(3, 5, 0, syukeiCount[1] + syukeiCount[2], thinPen);
            PrintLine(6, 5, 0, syukeiCount[1] + syukeiCount[2], thinPen);
            for (int i = 1; i < printFields.FieldInfoes.Count;++i) {
				PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[i];
                // Column 3 sits under the shared caption, so its divider starts at row 4 instead
                // of row 3.
                if (i == 3)
                {
                    PrintLine(fieldInfo.FrameRect.X, 4, 0, y - 4, thinPen);
                }
                else
                {
                    PrintLine(fieldInfo.FrameRect.X, 3, 0, y - 3, thinPen);
                }
            }

            // Example: with 40 lines per page and 95 records, pages 1 and 2 ask for more, and page
            // 3 (80 to 94) ends the job.
            e.HasMorePages = (maxDetailLines * e.CurrentPage < syukeiRecList.Count);
		}
        
        // 印刷終了処理 ---------------------------------
		public override void EndPrint(PrintEventArgs e)
		{
		}

	}
}
