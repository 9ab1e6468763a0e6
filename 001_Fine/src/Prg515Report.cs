/*
 * Prints the rows built by Prg515Form as an A4 dividend statement. Print stores the period, the
 * kubun id and a reference to the row list, then starts printing through the printer dialog. The
 * Report base then calls PreparePrint, BeginPrint and PrintPage for each page. Each page draws the
 * title, period, page number and column headings, fills up to maxDetailLines rows from the shared
 * list with subtotal and total rows shaded, and then draws the grid around what it printed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using FenviVan;
using System.Windows.Forms;

namespace Fine
{
	class Prg515Report : Report
    {
		private byte tskkbn = 1;		//取引先区分(1:得意先 2:仕入先)
		private byte kubunID;			//区分親ID
        private DateTime bgnday;		//対象期間
		private DateTime endday;
		private List<Prg515Form.SYUKEIREC> syukeiRecList = new List<Prg515Form.SYUKEIREC>();		//配当金計算書の内容
		private KubunMst kubunMst = new KubunMst();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private PrintDocumentEx printDocument = new PrintDocumentEx();

		/// <summary>
		/// Returns without printing if the dialog is not confirmed; the page settings are copied
		/// into the report before printDocument.Print is called.
		/// </summary>
		public void Print(byte kubunID, System.DateTime bgnday, System.DateTime endday, List<Prg515Form.SYUKEIREC> syukeiRecList)
		{			
			//印刷設定ダイアログを表示
			documentName = "配当金計算書";
			this.kubunID = kubunID;
            this.bgnday = bgnday;
			this.endday = endday;
            this.syukeiRecList = syukeiRecList;
            PrintDialogEx printDialog = new PrintDialogEx(printDocument, this.documentName, PaperKind.A4, false);
			if (printDialog.ShowDialog() != DialogResult.OK) return;

			//ページ印刷設定を保存し印刷イベントを呼び出す
			this.PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
        }
		
		public override void PreparePrint(PrintEventArgs e)
		{
			//対象データが無い時印刷をキャンセルする
            e.Cancel = (syukeiRecList.Count == 0);
 		}

		public override void BeginPrint(System.Drawing.Printing.PrintEventArgs e)
		{
            //印刷単位長さを決める
            SetPrintUnitSize(0.075, (double)1 / 6);

			//最大明細行数を計算する
			maxDetailLines = printUnitSize.Height - 4;
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
            //描画用グラフィックを設定
            SetGraphics(e.Graphics);

			//フィールド設定
			PrintFields printFields = new PrintFields();
			// The column order here must match the column switch below; the field layout is
			// rebuilt on every page.
			printFields.AddField("H",  0,  0, 10, 1, 0.5, 0, 0.5, 0, "コード", true);
			printFields.AddField("H",  0,  0, 41, 1, 0.5, 0, 0.5, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
			printFields.AddField("H",  0,  0, 18, 1, 0.5, 0, 0.5, 0, "売上額", true);
			printFields.AddField("H",  0,  0, 10, 1, 0.5, 0, 0.5, 0, "配当率(%)", true);
			printFields.AddField("H",  0,  0, 18, 1, 0.5, 0, 0.5, 0, "配当額", true);
			printFields.RecalcLayout();

			//明細以外の出力
			float titleWidth = printFields.TotalWidth;
			PrintText(documentName, fontMG20, blackBrush, 0.0,   0, titleWidth, 2, centerTopAlign);
			string kikan = string.Format("期間:自{0}～至{1}", MyApplication.GetDateString(bgnday, null), MyApplication.GetDateString(endday, null));
			PrintText(kikan, fontMG10, blackBrush, 0.5, 2, titleWidth, 1, leftMidAlign);
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0.0, 2, titleWidth - 1, 1, rightMidAlign);

			foreach (PrintFields.FIELDINFO fieldInfo in printFields.FieldInfoes)
			{
				if (fieldInfo.Visible)
				{
					RectangleF rectangle = fieldInfo.TextRect;
					// Headings sit in row 3, directly above the first detail row.
					rectangle.Y += 3;
					PrintText(fieldInfo.Text, fontMG10, blackBrush, rectangle, evenMidAlign);
				}
			}

			//明細の出力
			double offsetV = 4;
			for (int row=0; row<maxDetailLines; row++)
            {
				// Example with 60 lines per page: page 2, row 0 reads index 60.
				int index = maxDetailLines * (e.CurrentPage - 1) + row;
                if(index >= syukeiRecList.Count)
                {
                    break;
                }
				Prg515Form.SYUKEIREC syukeiRec = syukeiRecList[index];

                //合計レコードなら背景に網掛け
                if (syukeiRec.recdid != 0)
                {
                    // Shading covers the full width of one row for subtotal and total rows (recdid
                    // not 0).
                    PrintFillRect(0.0, offsetV, titleWidth, 1, MyApplication.PrintHatchingBrush);
                }

				//行を描画
				for(int column=0; column<printFields.FieldInfoes.Count; column++)
				{
                    PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[column];
                    if (fieldInfo.Visible)
					{
						RectangleF rectangle = fieldInfo.TextRect;
						rectangle.Y += (float)offsetV;
						switch(column)
						{
						case 0:
							//取引先コード
                            if (syukeiRec.recdid != 0) break;
							PrintText(syukeiRec.tskcod, fontM10, blackBrush, rectangle, leftMidAlign);
							break;
						
						case 1:
							//取引先名または業種名
							if (syukeiRec.recdid == 0)
							{
								// torisakiMst is this report's own instance and uses tskkbn 1,
								// which is set here and not passed in from the form.
								PrintText(torisakiMst.GetName(tskkbn, syukeiRec.tskcod), fontM10, blackBrush, rectangle, leftMidAlign);
							}
							else
							{  
								string name = "";
								if(syukeiRec.recdid == 98)
								{
									// 98 prints the category name with a total suffix, and any
									// other non-zero recdid prints the grand-total label.
									name = kubunMst.GetName(kubunID, syukeiRec.kbncod) + "計";
								}
								else
								{
									name = "※合　　　計※";
								}
								PrintText(name, fontM10, blackBrush, rectangle, evenMidAlign);
							}
							break;
							
                        case 2:
							//売上額
							PrintText(syukeiRec.uriage.ToString("#,###,##0"), fontM10, blackBrush, rectangle, rightMidAlign);
                            break;

                        case 3:
							//配当率
                            if (syukeiRec.recdid != 0) break;
                            PrintText(syukeiRec.ritsu.ToString("##0.0"), fontM10, blackBrush, rectangle, rightMidAlign);
                            break;

                        case 4:
                            //配当額
                            PrintText(syukeiRec.haitou.ToString("#,###,##0"), fontM10, blackBrush, rectangle, rightMidAlign);
                            break;
						}
					}
				}

				// offsetV ends one past the last printed row and sets the height of the grid
				// below.
				offsetV += 1;
			}

			//四角を描く
			PrintRect(0.0, 3, titleWidth, offsetV - 3, boldPen);
			//明細内横線を描く
			PrintLine(0.0, 4, titleWidth, 0.0, boldPen);
			// Thin separators run between detail rows, starting below the first one; the line at
			// row 4 under the headings is bold.
			for(int row=5; row<offsetV; row++)
			{
				PrintLine(0.0, row, titleWidth, 0.0, thinPen);
			}
			//明細内縦線を描く
			for(int column=1; column<printFields.FieldInfoes.Count; column++)
			{
				PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[column];
				// Each column after the first gets a divider at its left edge, running from the
				// heading row to the last printed row.
				PrintLine(fieldInfo.FrameRect.X, 3, 0, offsetV - 3, thinPen);
			}

			//次ページ印刷の有無
			e.HasMorePages = (maxDetailLines * e.CurrentPage) < syukeiRecList.Count;
        }

		public override void EndPrint(PrintEventArgs e)
		{
		}
	}
}
