/*
 * Prints a picking-list table of aggregated records, either for one partner code with lists the
 * caller built, or for every partner in a code range in batch mode. Print and PrintBatch store the
 * date, order kind, quantity mode and the shared sitenCodeList and syukeiRecList, then hand this
 * report to printDocument, whose callbacks read those fields. In batch mode SetNextTorisaki
 * refills both lists through prg083Form for each partner in turn, skipping partners with no
 * records. PrintPage puts fixed product columns first and then one column per siten code, wrapping
 * those columns onto extra sub-rows when the page is too narrow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using FenviVan;

namespace Fine {
	class Prg083Report : Report {
		Prg083Form			prg083Form;
		bool				batch;

		/// <summary>
		/// Fixed at 1; used as the partner kind for master lookups and as the index into the
		/// condition ranges, while the batch SQL filters on the literal value 1.
		/// </summary>
		byte				tskkbn = 1;

		DateTime			nouhzk;
		byte				hcukbn = 1;
		int					suryoKind;
		List<short>			sitenCodeList;
		List<Prg083Form.SYUKEIREC>		syukeiRecList;

		List<TORISAKIREC>	torisakiRecList = new List<TORISAKIREC>();
		/// <summary>
		/// -1 means no partner is selected yet; SetNextTorisaki increments before reading, so its
		/// first call takes index 0.
		/// </summary>
		int					torisakiIndex = -1;
		TORISAKIREC			currentTorisakiRec;

		TorisakiMst			torisakiMst = new TorisakiMst();
		SitenMst			sitenMst = new SitenMst();
		SyohinMst			syohinMst = new SyohinMst();

		/// <summary>
		/// Page count within the current partner's records, not the printed page number; it goes
		/// back to 0 whenever batch mode switches partner.
		/// </summary>
		int					pageIndex;
		PrintDocumentEx		printDocument = new PrintDocumentEx();

		public Prg083Report(Prg083Form prg083Form) {
			this.prg083Form = prg083Form;

			this.documentName = "ピッキングリスト";
		}

		public void Print(string tskcod, DateTime nouhzk, byte hcukbn, int suryoKind, List<short> sitenCodeList, List<Prg083Form.SYUKEIREC> syukeiRecList) {
			// Single mode: the caller's lists are printed as given, and an unknown partner code
			// shows an error before any dialog opens.
			batch = false;

			this.nouhzk = nouhzk;
			this.hcukbn = hcukbn;
			this.suryoKind = suryoKind;
			this.sitenCodeList = sitenCodeList;
			this.syukeiRecList = syukeiRecList;

			currentTorisakiRec = new TORISAKIREC();
			if (!torisakiMst.GetRecord(currentTorisakiRec, tskkbn, tskcod)) {
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "は登録されていません");
				return;
			}

			PrintDialogEx printDialog = new PrintDialogEx(printDocument, this.documentName, PaperKind.A4, true);
			if (printDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
				return;
			}

			PageSettings = printDocument.DefaultPageSettings;

			printDocument.Print(this);
		}

		public void PrintBatch(DateTime nouhzk, byte hcukbn, int suryoKind) {
			batch = true;

			this.nouhzk = nouhzk;
			this.hcukbn = hcukbn;
			this.suryoKind = suryoKind;
			// Fresh lists that SetNextTorisaki passes to CreateSyukeiRecList for each partner.
			this.sitenCodeList = new List<short>();
			this.syukeiRecList = new List<Prg083Form.SYUKEIREC>();

			ConditionWnd cWnd = new ConditionWnd(ConditionWnd.Usage.Print);
			cWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
			PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, cWnd);
			if (printDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
				return;
			}
			// Saving stores the chosen range, which is then read back through
			// MyApplication.Conditions.
			cWnd.SaveConditions();

			torisakiRecList.Clear();
			Conditions cn = MyApplication.Conditions;
			string sql = "select * from torisaki where tskkbn = 1";
			if (!string.IsNullOrEmpty(cn.bgntsk[tskkbn])) {
				// Each bound is optional; an empty one leaves that end of the range open, and
				// single quotes are doubled so the code stays inside the string literal.
				sql += string.Format(" and tskcod >= '{0}'", cn.bgntsk[tskkbn].Replace("'", "''"));
			}
			if (!string.IsNullOrEmpty(cn.endtsk[tskkbn])) {
				sql += string.Format(" and tskcod <= '{0}'", cn.endtsk[tskkbn].Replace("'", "''"));
			}
			sql += " order by tskcod";

			torisakiMst.OpenSqlDataReader(sql);
			TORISAKIREC torisakiRec = new TORISAKIREC();
			while (torisakiMst.ReadSqlDataReader(torisakiRec)) {
				// The reader reuses one record instance for every row, so each row is cloned
				// before it is kept.
				torisakiRecList.Add((TORISAKIREC)torisakiRec.Clone());
			}
			torisakiMst.CloseSqlDataReader();
			// No partner in the range means nothing is printed.
			if (torisakiRecList.Count == 0) {
				return;
			}

			PageSettings = printDocument.DefaultPageSettings;

			printDocument.Print(this);
		}

		public override void PreparePrint(PrintEventArgs e) {
			// Only single mode is checked here; batch mode finds out whether any partner has
			// records in BeginPrint.
			e.Cancel = !batch && syukeiRecList.Count == 0;
		}

		public override void BeginPrint(PrintEventArgs e) {
			torisakiIndex = -1;
			// In batch mode this loads the first partner that has records, and cancels when none
			// does or when building the records fails.
			e.Cancel = batch && !SetNextTorisaki();

			pageIndex = 0;
			SetPrintUnitSize(1.0 / 15, 1.0 / 6);
		}

		public override void PrintPage(PrintPageEventArgsEx e) {
			SetGraphics(e.Graphics);
			// Width of the fixed columns in print units: 17 for the code, 33 for the name, 7 for
			// the total, and 17, 9 and 7 more for the optional spec, pack-count and case columns.
			int fieldWidth = 50
				+ (CompanySetting.kkkkbn == 1 ? 17 : 0)
				+ (CompanySetting.irskbn == 1 ? 9 : 0)
				+ (suryoKind == 2 ? 7 : 0)
				+ 7;
			// Example: width 120 with the spec column only gives fieldWidth 74 and (120-74)/7 = 6
			// siten columns per sub-row; the count is then clamped to the list size, and at least
			// 1 when the list is not empty.
			int sitNum = (printUnitSize.Width - fieldWidth) / 7;
			if (sitNum < 0) {
				sitNum = 0;
			}
			if (sitNum > sitenCodeList.Count) {
				sitNum = sitenCodeList.Count;
			}
			if (sitenCodeList.Count > 0 && sitNum == 0) {
				sitNum = 1;
			}
			// Sub-rows per record; 10 siten codes at 6 per row give (10-1)/6+1 = 2, and an empty
			// list still gets one.
			int itemlines = sitenCodeList.Count == 0 ? 1 : ((sitenCodeList.Count - 1) / sitNum + 1);
			// The top 3 + itemlines print units are kept for the title and header. Each detail row takes
			// itemlines units.
			maxDetailLines = (printUnitSize.Height - 3 - itemlines) / itemlines;

			//	表のフィールド構成を作る
			PrintFields printFields = new PrintFields();
			//				列	行				高	罫線太さ	区切線太さ	色		表示
			printFields.AddField("H",	0,  0,  17, itemlines,  0.1,		0,			0.1,		0,	"商品コード",						true);
			printFields.AddField("H",	0,  0,  33, itemlines,  0.1,		0,			0.1,		0,	"商品名",							true);
			printFields.AddField("H",	0,  0,  17, itemlines,  0.1,		0,			0.1,		0,	"規格",								CompanySetting.kkkkbn == 1);
			printFields.AddField("H",	0,  0,  9,  itemlines,  0.1,		0,			0.1,		0,	"入り数",							CompanySetting.irskbn == 1);
			printFields.AddField("H",	0,  0,  7,  itemlines,  0.1,		0,			0.1,		0,	CompanySetting.hksnam,				suryoKind == 2);
			printFields.AddField("H",	0,  0,  7,  itemlines,  0.1,		0,			0.1,		0,	"数量計",							true);
			printFields.RecalcLayout();

			//	可変部分のフィールドを作る(フィールド追加時は列番号に注意する)
			float x = printFields.FieldInfoes[5].FrameRect.Right, x2;
			for (int i = 0; i < itemlines; i++) {
				for (int j = 0; j < sitNum; j++) {
					// Example: with 6 per row, sub-row 1 and column 2 give k = 8; slots past the
					// list end get an empty heading so every sub-row has the same cells.
					int k = i * sitNum + j;
					string itemName = "";
					if (k < sitenCodeList.Count) {
						if (sitenCodeList[k] > 0) {
							itemName = MyApplication.GetLimitString(sitenMst.GetShortName(tskkbn, currentTorisakiRec.tskcod, sitenCodeList[k]), 6);
						}
						else {
							itemName = "その他";
						}
					}
					// The first cell of each sub-row is placed at x on row i and the rest follow
					// it, so siten k ends up as field 6+k, which the default case below relies on.
					if (j == 0) {
						printFields.AddField("",	x,  i,  7,  1,  0.1,		0,			0.1,		0,	itemName,							true);
					}
					else {
						printFields.AddField("H",	0,  0,  7,  1,  0.1,		0,			0.1,		0,	itemName,							true);
					}
				}
			}
			printFields.RecalcLayout();
			x2 = printFields.TotalWidth;

			PrintText(documentName, fontMG20, blackBrush, 0, 0, x2, 2, centerTopAlign);
			string buf;
			// hcukbn indexes a four-entry array, so it must be 0 to 3.
			buf = string.Format("納品日:{0} 発注区分:{1} 取引先:{2}", MyApplication.GetDateString(nouhzk), new string[] { "通常", "EOS", "FAX", "全て" }[hcukbn], currentTorisakiRec.tsknam);
			PrintText(buf, fontMG10, blackBrush, 1, 2, 100, 1, leftMidAlign);
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 1, x2 - 1, 1, rightMidAlign);
			foreach (PrintFields.FIELDINFO fieldInfo in printFields.FieldInfoes) {
				if (fieldInfo.Visible) {
					RectangleF rect = fieldInfo.TextRect;
					// Rows 0 to 2 hold the title, page number and conditions, so the header starts
					// at row 3.
					rect.Y += 3;
					PrintText(fieldInfo.Text, fontMG10, blackBrush, rect, evenMidAlign);
				}
			}

			//	明細データを印刷する
			float y = 3 + itemlines;
			for (int i = 0; i < maxDetailLines; i++) {
				// Example: 20 lines per page on pageIndex 1 start at record 20.
				int snpNo = maxDetailLines * pageIndex + i;
				if (snpNo >= syukeiRecList.Count) {
					break;
				}
				Prg083Form.SYUKEIREC syukei = syukeiRecList[snpNo];
				SYOHINREC syohinRec = new SYOHINREC();
				syohinMst.GetRecord(syohinRec, syukei.shncod);
				// A nonzero recdid marks a total row: it is hatched, leaves code, spec and pack
				// count blank, and shows a centred label in the name column.
				if (syukei.recdid != 0) {
					PrintFillRect(0, y, x2, itemlines, MyApplication.PrintHatchingBrush);
				}

				for (int j = 0; j < printFields.FieldInfoes.Count; j++) {
					PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[j];
					if (fieldInfo.Visible) {
						RectangleF rect = fieldInfo.TextRect;
						rect.Y += y;
						switch (j) {
						case 0:
							if (syukei.recdid != 0) {
								break;
							}
							PrintText(syukei.shncod, fontM10, blackBrush, rect, leftMidAlign);
							break;
						case 1:
							if (syukei.recdid == 0) {
								PrintText(syohinRec.shnnam, fontM10, blackBrush, rect, leftMidAlign);
							}
							else {
								PrintText("※合　　　計※", fontM10, blackBrush, rect, evenMidAlign);
							}
							break;
						case 2:
							if (syukei.recdid != 0) {
								break;
							}
							PrintText(syohinRec.kikaku, fontM10, blackBrush, rect, leftMidAlign);
							break;
						case 3:
							if (syukei.recdid != 0) {
								break;
							}
							PrintText(MyApplication.IrisuString(syohinRec.irisu), fontM10, blackBrush, rect, rightMidAlign);
							break;
						case 4:
							// The "##,###" format prints zero as an empty string.
							PrintText(syukei.hakosu.ToString("##,###"), fontM10, blackBrush, rect, rightMidAlign);
							break;
						case 5:
							PrintText(MyApplication.SuryoString(syukei.suryo), fontM10, blackBrush, rect, rightMidAlign);
							break;
						default:
							int k = j - 6;
							// Slots past the list end only pad the layout and have no quantity;
							// case mode prints whole counts, other modes use SuryoString.
							if (k >= 0 && k < sitenCodeList.Count) {
								if (suryoKind == 2) {
									PrintText(syukei.ucwake[k].ToString("##,###"), fontM10, blackBrush, rect, rightMidAlign);
								}
								else {
									PrintText(MyApplication.SuryoString(syukei.ucwake[k]), fontM10, blackBrush, rect, rightMidAlign);
								}
							}
							break;
						}
					}
				}
				y += itemlines;
			}

			// 枠を印刷する
			PrintRect(0, 3, x2, y - 3, boldPen);
			// Fixed headers span every sub-row, so the sub-row separators run only across the
			// siten area.
			for (int i = 1; i < itemlines; i++) {
				PrintLine(x, 3 + i, x2 - x, 0, thinPen);
			}
			PrintLine(0, 3 + itemlines, x2, 0, boldPen);
			for (int i = 4 + itemlines; i < y; i++) {
				// With itemlines 2 the header ends at row 5; row 6 lies inside a record and gets a
				// partial line, row 7 ends the record and gets a full-width line.
				if ((i - (3 + itemlines)) % itemlines == 0) {
					PrintLine(0, i, x2, 0, thinPen);
				}
				else {
					PrintLine(x, i, x2 - x, 0, thinPen);
				}
			}
			// Starts at 1 because field 0's left edge is the outer frame.
			for (int i = 1; i < printFields.FieldInfoes.Count; i++) {
				PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[i];
				PrintLine(fieldInfo.FrameRect.X, 3, 0, y - 3, thinPen);
			}

			// 次ページへ移動
			pageIndex++;
			// Once the current partner's records are used up, batch mode moves to the next partner
			// with records and restarts pageIndex, so that partner begins on a new page.
			if (maxDetailLines * pageIndex >= syukeiRecList.Count) {
				if (batch && SetNextTorisaki()) {
					pageIndex = 0;
				}
				else {
					e.HasMorePages = false;
					return;
				}
			}

			e.HasMorePages = true;
		}

		public override void EndPrint(PrintEventArgs e) {
		}

		/// <summary>
		/// Advances to the next partner with records and fills the shared lists for it; returns
		/// false at the end of the list or when CreateSyukeiRecList fails.
		/// </summary>
		private bool SetNextTorisaki() {
			while (true) {
				torisakiIndex++;
				if (torisakiIndex >= torisakiRecList.Count) {
					return false;
				}
				currentTorisakiRec = torisakiRecList[torisakiIndex];
				if (!prg083Form.CreateSyukeiRecList(currentTorisakiRec.tskcod, sitenCodeList, syukeiRecList) ) {
					return false;
				}
				if (syukeiRecList.Count > 0) {
					break;
				}
			}
			return true;
		}
	}
}
