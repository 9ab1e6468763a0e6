/*
 * Prints a one-page-or-more A4 listing of aggregated amounts per business partner, as either a
 * supplier purchase list or a customer sales list. Print stores the selection and the record list
 * in fields, shows a print dialog and hands this report to printDocument. The overrides read those
 * stored fields: PreparePrint cancels when there are no records, BeginPrint fixes how many detail
 * rows fit on a page, and PrintPage draws the title, period and page number, the column headings,
 * one page slice of records and the grid. The fields must therefore be set before printing starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;
using static Fine.Prg052Form;

namespace Fine
{
	internal class Prg052Report : Report
	{
		#region フィールド

		/// <summary>
		/// Replaced by the list passed to Print; PrintPage pages through it by index.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
		/// <summary>
		/// Name lookups for subtotal labels (kubunMst) and per-record partner names (torisakiMst).
		/// </summary>
		private KubunMst kubunMst = new KubunMst();
		private TorisakiMst torisakiMst = new TorisakiMst();

		/// <summary>
		/// Zero selects the supplier title; any other value selects the customer title. It also
		/// picks the heading wording and indexes conditions.simkbn2.
		/// </summary>
		private byte tskkbn;
		private byte kubunID;
		private Conditions conditions;
		private DateTime bgnday;
		private DateTime endday;

		private PrintDocumentEx printDocument = new PrintDocumentEx();

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Prg052Report()
		{
		}

		/// <summary>
		/// 印刷を開始する
		/// </summary>
		public void Print(
			byte tskkbn, byte kubunID, Conditions conditions, DateTime bgnday, DateTime endday,
			List<SYUKEIREC> syukeiRecList)
		{
			// ドキュメント名
			this.documentName = (tskkbn == 0) ? "仕入先別仕入一覧表" : "得意先別売上一覧表";
			// フィールドを設定
			this.tskkbn = tskkbn;
			this.kubunID = kubunID;
			this.conditions = conditions;
			this.bgnday = bgnday;
			this.endday = endday;
			// 集計情報リスト
			this.syukeiRecList = syukeiRecList;
			// If the dialog is not confirmed, nothing is printed and the stored fields stay as
			// set.
			PrintDialogEx pdlg = new PrintDialogEx(this.printDocument, documentName, PaperKind.A4, true, null);
			if (pdlg.ShowDialog() != DialogResult.OK)
				return;
			// 印刷設定
			PageSettings = this.printDocument.DefaultPageSettings;
			// 印刷を開始
			this.printDocument.Print(this);
		}

		#region 継承メソッド

		/// <summary>
		/// An empty list cancels the job, so PrintPage never runs with zero records.
		/// </summary>
		public override void PreparePrint(PrintEventArgs e)
		{
			// 集計情報がない場合は印刷をキャンセル
			e.Cancel = syukeiRecList.Count == 0;
		}

		/// <summary>
		/// Four rows are reserved above the details: the title takes rows 0–1, the period line row
		/// 2 and the column headings row 3.
		/// </summary>
		public override void BeginPrint(PrintEventArgs e)
		{
			// 単位サイズ設定
			SetPrintUnitSize(0.07142857142857142, 0.16666666666666666);
			// 1ページ当たりの明細行数
			maxDetailLines = printUnitSize.Height - 4;
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
			this.SetGraphics(e.Graphics);
			// ---------------------------------------------
			// ヘッダー項目一覧
			PrintFields fields = new PrintFields();
			fields.AddField("H", 0, 0, 10.0, 1, 0.5, 0, 0.5, 0, "コード", true);
			fields.AddField("H", 0, 0, 25.0, 1, 0.5, 0, 0.5, 0, MyApplication.GetTorisakiKindName(this.tskkbn) + "名", true);
			fields.AddField("H", 0, 0, 15.0, 1, 0.5, 0, 0.5, 0, "掛" + MyApplication.GetTradeName(this.tskkbn, 2) + "額", true);
			fields.AddField("H", 0, 0, 15.0, 1, 0.5, 0, 0.5, 0, "現金" + MyApplication.GetTradeName(this.tskkbn, 2) + "額", true);
			fields.AddField("H", 0, 0, 15.0, 1, 0.5, 0, 0.5, 0, MyApplication.GetTradeName(this.tskkbn, 2) + "合計", true);
			fields.AddField("H", 0, 0, 15.0, 1, 0.5, 0, 0.5, 0, "内税額", true);
			fields.AddField("H", 0, 0, 15.0, 1, 0.5, 0, 0.5, 0, "外税額", true);
			fields.AddField("H", 0, 0, 15.0, 1, 0.5, 0, 0.5, 0, "合計金額", true);
			fields.RecalcLayout();
			float IDW = fields.TotalWidth;
			// ---------------------------------------------
			// 題目
			PrintText(this.documentName, this.fontMG20, blackBrush, 0, 0, IDW, 2, centerTopAlign);
			// 期間
			string sTermTion = $"期間:自{MyApplication.GetDateString(this.bgnday, null)}～至{MyApplication.GetDateString(this.endday, null)}";
			// A cutoff class is added only when it is nonzero, zero-padded to two digits, e.g. 5
			// prints as 05.
			if (this.conditions.simkbn2[tskkbn] != 0)
				sTermTion += $" 締日区分:{this.conditions.simkbn2[tskkbn]:00}";
			PrintText(sTermTion, fontMG10, blackBrush, 0.5, 2, IDW, 1, leftMidAlign);
			// ページ番号
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, IDW - 1, 1, rightMidAlign);
			// ---------------------------------------------
			// 明細項目タイトル
			foreach (PrintFields.FIELDINFO fieldinfo in fields.FieldInfoes)
			{
				if (!fieldinfo.Visible)
					continue;
				RectangleF titleRc = fieldinfo.TextRect;
				titleRc.Y += 3;	// 明細項目タイトル分下げる
				PrintText(fieldinfo.Text, fontMG10, blackBrush, titleRc, evenMidAlign);
			}
			// ---------------------------------------------
			// 明細
			double PS = 4;
			// 明細サイズよりも多い場合に印刷する印字位置の計算値
			var v = maxDetailLines * (e.CurrentPage - 1);
			// 繰返し
			for (int row = 0; row < maxDetailLines; row++)
			{
				// 明細サイズよりも多い場合は繰り返しを止める
				int i = v + row;
				// On the last page the loop ends early. PS then counts only the rows actually
				// printed, which limits the grid drawn below.
				if (i >= this.syukeiRecList.Count)
					break;
				// 集計情報
				SYUKEIREC syukeiRec = this.syukeiRecList[i];

				// 小計・合計行の場合はハッチング
				if (syukeiRec.recdid != 0)
					PrintFillRect(0, PS, IDW, 1, MyApplication.PrintHatchingBrush);

				// 各印刷項目ごと
				for (int j = 0; j < fields.FieldInfoes.Count; j++)
				{
					PrintFields.FIELDINFO fieldinfo = fields.FieldInfoes[j];
					if (!fieldinfo.Visible)
						continue;
					RectangleF txtRc = fieldinfo.TextRect;
					txtRc.Y += (float)PS;

					switch (j)
					{
						case 0:		// コード
							// Inside the switch, continue skips to the next column, so the code
							// cell stays blank.
							if (syukeiRec.recdid != 0)
								continue;	// 小計・合計行はコードを印刷しない
							PrintText(syukeiRec.tskcod, fontM10, blackBrush, txtRc, leftMidAlign);
							break;

						case 1:     // 得意先名
							if (syukeiRec.recdid == 0)
							{
								PrintText(this.torisakiMst.GetShortName(this.tskkbn, syukeiRec.tskcod), fontM10, blackBrush, txtRc, leftMidAlign);
							}
							else
							{
								string sShorteName;
								// A recdid of 96 labels the row with the category name plus 計.
								// Every other nonzero value gets the grand-total label.
								if (syukeiRec.recdid == 96)
								{
									sShorteName = $"{this.kubunMst.GetName(this.kubunID, syukeiRec.kbncod)}計";
								}
								else
								{
									sShorteName = "※合　　　計※";
								}
								PrintText(sShorteName, fontM10, blackBrush, txtRc, evenMidAlign);
							}
							break;

						case 2:     // 掛売額
							PrintText(syukeiRec.kingak1.ToString("#,###,##0"), fontM10, blackBrush, txtRc, rightMidAlign);
							break;

						case 3:     // 現金売額
							PrintText(syukeiRec.kingak2.ToString("#,###,##0"), fontM10, blackBrush, txtRc, rightMidAlign);
							break;

						case 4:     // 売上合計
							// The sales total is computed as credit plus cash. Column 7 prints
							// goukei as stored.
							PrintText((syukeiRec.kingak1 + syukeiRec.kingak2).ToString("#,###,##0"), fontM10, blackBrush, txtRc, rightMidAlign);
							break;

						case 5:     // 内税額
							PrintText((syukeiRec.uchize1 + syukeiRec.uchize2).ToString("#,###,##0"), fontM10, blackBrush, txtRc, rightMidAlign);
							break;

						case 6:     // 外税額
							PrintText((syukeiRec.sotoze1 + syukeiRec.sotoze2).ToString("#,###,##0"), fontM10, blackBrush, txtRc, rightMidAlign);
							break;

						case 7:     // 総合計
							PrintText(syukeiRec.goukei.ToString("#,###,##0"), fontM10, blackBrush, txtRc, rightMidAlign);
							break;
					}
				}

				PS += 1;
			}
			// 漠線（範囲、明細横）
			PrintRect(0, 3, IDW, PS - 3, boldPen);
			// A bold line goes under the headings, and thin lines separate the detail rows.
			PrintLine(0, 4, IDW, 0, boldPen);
			for (int j = 5; j < PS; j++)
				PrintLine(0, j, IDW, 0, thinPen);
			// 漠線（明細縦）
			for (int j = 1; j < fields.FieldInfoes.Count; j++)
			{
				PrintFields.FIELDINFO fieldinfo = fields.FieldInfoes[j];
				PrintLine(fieldinfo.FrameRect.X, 3, 0, PS - 3, thinPen);
			}
			// ---------------------------------------------
			e.HasMorePages = maxDetailLines * e.CurrentPage < this.syukeiRecList.Count;
		}

		public override void EndPrint(PrintEventArgs e)
		{
		}

		#endregion
	}
}
