/*
 * Prints a collection-instruction sheet from summary rows that the owning form builds. Print
 * handles one category code and payment method given by the caller. PrintBatch asks for a category
 * range and a payment method, loads the matching category records, and prints every category that
 * has rows as one job. The print framework calls BeginPrint once and then PrintPage repeatedly.
 * These calls share printIndex, kubunIndex, syukeiRecList and currentKubunRec, so each page
 * resumes where the previous one stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Fine
{
	class Prg024Report : FenviVan.Report
	{
		byte tskkbn;
		/// <summary>
		/// -1 means the report has no category; the category lookup and the category header line
		/// are then skipped.
		/// </summary>
		int kubunKind;
		/// <summary>
		/// Derived in the constructor as tskkbn * 2 + kubunKind; for example, tskkbn 1 and
		/// kubunKind 1 give 3.
		/// </summary>
		byte kubunID;
		Prg024Form prg024Form;
		bool batch;
		DateTime syuhzk;
		byte sknhou;
		KubunMst kubunMst = new KubunMst();
		KUBUNREC currentKubunRec;
		TorisakiMst torisakiMst = new TorisakiMst();
		List<KUBUNREC> kubunRecList = new List<KUBUNREC>();
		/// <summary>
		/// Starts at -1 so that the first SetNextKubun call moves to index 0.
		/// </summary>
		int kubunIndex = -1;
		List<Prg024Form.SYUKEIREC> syukeiRecList;
		int pageIndex;
		/// <summary>
		/// Next row of syukeiRecList to print; it carries over between PrintPage calls, which is
		/// how rows continue onto the next page.
		/// </summary>
		int printIndex;
		FenviVan.PrintDocumentEx printDocument = new FenviVan.PrintDocumentEx();

		public Prg024Report(byte tskkbn, int kubunKind, Prg024Form prg024Form)
		{
			this.tskkbn = tskkbn;
			this.kubunKind = kubunKind;
			this.kubunID = (byte)(tskkbn * 2 + kubunKind);
			this.prg024Form = prg024Form;
			documentName = "集金指示書";
		}

		public void Print(DateTime syuhzk, byte sknhou, short kbncod)
		{
			currentKubunRec = new KUBUNREC();
			// If kubunKind is -1, currentKubunRec stays a blank record; otherwise an unknown code
			// ends the call without printing.
			if (kubunKind != -1 && !kubunMst.GetRecord(currentKubunRec, kubunID, kbncod)) return;

			batch = false;
			this.syuhzk = syuhzk;
			this.sknhou = sknhou;
			// Non-batch mode prints only this list; BeginPrint does not cancel because batch is
			// false.
			syukeiRecList = prg024Form.CreateSelectRecList(sknhou, kbncod);

			FenviVan.PrintDialogEx printDialog = new FenviVan.PrintDialogEx(printDocument, this.documentName, PaperKind.A4, true, null);
			if (printDialog.ShowDialog() != DialogResult.OK) return;
			// Copies the page settings chosen in the dialog so that layout uses them.
			PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		public void PrintBatch(DateTime syuhzk)
		{
			// Set before printing so that BeginPrint and PrintPage walk the categories with
			// SetNextKubun.
			batch = true;
			this.syuhzk = syuhzk;
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
			conditionWnd.AddPane(new ConditionPaneKubun(kubunID));
			conditionWnd.AddPane(new ConditionPaneSyukinhou(tskkbn));
			FenviVan.PrintDialogEx printDialog = new FenviVan.PrintDialogEx(printDocument, this.documentName, PaperKind.A4, true, conditionWnd);
			if (printDialog.ShowDialog() != DialogResult.OK) return;
			// Stores the dialog's choices in MyApplication.Conditions, from which the payment
			// method for this tskkbn is read next.
			conditionWnd.SaveConditions();
			this.sknhou = MyApplication.Conditions.sknhou[tskkbn];

			kubunRecList.Clear();
			Conditions conditions = MyApplication.Conditions;
			string grpsql = string.Format("select * from kubun where kbnid = {0}", kubunID);
			// A bound of 0 means no limit on that side; for example, start 10 and end 0 give
			// "where kbnid = 3 and kbncod >= 10 order by kbncod".
			if (conditions.bgnkbn[kubunID] != 0) grpsql += string.Format(" and kbncod >= {0}", conditions.bgnkbn[kubunID]);
			if (conditions.endkbn[kubunID] != 0) grpsql += string.Format(" and kbncod <= {0}", conditions.endkbn[kubunID]);
			grpsql += " order by kbncod";
			kubunMst.OpenSqlDataReader(grpsql);
			KUBUNREC torisakiRec = new KUBUNREC();
			// One record is refilled for each row, so each must be cloned; otherwise every list
			// entry would be the same object.
			while (kubunMst.ReadSqlDataReader(torisakiRec))
			{
				kubunRecList.Add((KUBUNREC)torisakiRec.Clone());
			}
			kubunMst.CloseSqlDataReader();
			// No categories match, so nothing is printed.
			if (kubunRecList.Count == 0) return;

			PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		public override void PreparePrint(PrintEventArgs e)
		{
		}

		public override void BeginPrint(PrintEventArgs e)
		{
			kubunIndex = -1;
			// In batch mode the job is cancelled when no category in the range has any rows;
			// SetNextKubun also loads the first non-empty list.
			e.Cancel = batch && !SetNextKubun();
			pageIndex = 0;
			printIndex = 0;
			SetPrintUnitSize(0.065217391304347824d, 0.16666666666666666d);
			// Four units are reserved for the title, the condition line and the heading, so detail
			// rows start at y = 4.
			maxDetailLines = printUnitSize.Height - 4;
		}

		public override void PrintPage(FenviVan.PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			// 印字フィールド情報
			FenviVan.PrintFields printFields = new FenviVan.PrintFields();
			printFields.AddField("H", 0, 0, 10, 1, 0.1, 0, 0.1, 0, "コード", true);
			printFields.AddField("H", 0, 0, 25, 1, 0.1, 0, 0.1, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
			printFields.AddField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "請求日", true);
			// The payment-method column is shown only for sknhou 0; otherwise the single method is
			// already printed in the header line.
			printFields.AddField("H", 0, 0, 7, 1, 0.1, 0, 0.1, 0, "集金法", sknhou == 0);
			printFields.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "請求月分", true);
			printFields.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "前月分", true);
			printFields.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "２ヶ月前分", true); ;
			printFields.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "３ヶ月前分", true);
			printFields.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "それ以前分", true);
			printFields.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "請求金額", true);
			printFields.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "〆後入金額", true);
			printFields.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "回収予定額", true);
			printFields.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "特記事項", true);

			printFields.RecalcLayout();
			float documentWidth = printFields.TotalWidth;

			// タイトル
			PrintText("集金指示書", fontMG16, blackBrush, 0, 0, documentWidth, 2, centerTopAlign);

			if (kubunKind != -1)
				PrintText(string.Format("{0}:{1}", MyApplication.GetKubunIdName(kubunID), currentKubunRec.kbnnam), fontMG10, blackBrush, 0.5d, 2, documentWidth, 1, leftMidAlign);
			string str = string.Format("集金日:{0}", MyApplication.GetDateString(syuhzk, null));
			// sknhou is 1-based, so method 1 reads shonam[0].
			if (sknhou > 0) str += string.Format(" 集金方法:{0}", CompanySetting.shonam[sknhou - 1]);
			// Centred when the category line occupies the left side, so the two lines do not
			// overlap.
			PrintText(str, fontMG10, blackBrush, 0.5d, 2, documentWidth, 1, kubunKind != -1 ? centerMidAlign : leftMidAlign);
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, documentWidth - 1, 1, rightMidAlign);

			// 見出し
			for (int fi = 0; fi < printFields.FieldInfoes.Count; ++fi)
			{
				FenviVan.PrintFields.FIELDINFO field = printFields.FieldInfoes[fi];
				if (!field.Visible) continue;
				RectangleF headerRect = field.TextRect;
				headerRect.Y += 3;
				PrintText(field.Text, fontMG10, blackBrush, headerRect, evenMidAlign);
			}

			// 明細
			double y = 4;
			for (int du = 0; du < maxDetailLines; ++du)
			{
				if (printIndex >= syukeiRecList.Count) break;

				Prg024Form.SYUKEIREC syuRec = syukeiRecList[printIndex];
				TORISAKIREC torisakiRec = new TORISAKIREC();
				// recdid 0 is a customer row, looked up by code. Any other value is a total row:
				// it is shaded, and its code, date and method columns stay blank.
				if (syuRec.recdid == 0)
				{
					torisakiMst.GetRecord(torisakiRec, tskkbn, syuRec.tskcod);
				}
				else
				{
					PrintFillRect(0, y, documentWidth, 1d, MyApplication.PrintHatchingBrush);
				}

				for (int fi = 0; fi < printFields.FieldInfoes.Count; ++fi)
				{
					FenviVan.PrintFields.FIELDINFO field = printFields.FieldInfoes[fi];
					if (!field.Visible) continue;
					RectangleF dataRect = field.TextRect;
					dataRect.Y += (float)y;
					// The cases follow the order of the AddField calls, so adding or moving a
					// field means renumbering them. Field 12 falls to default and its column stays
					// empty.
					switch (fi)
					{
						case 0: // コード
							if (syuRec.recdid != 0) break;
							PrintText(syuRec.tskcod.ToString(), fontM10, blackBrush, dataRect, leftMidAlign);
							break;
						case 1: // 得意先名
							if (syuRec.recdid == 0)
								PrintText(torisakiMst.GetShortName(torisakiRec), fontM10, blackBrush, dataRect, leftMidAlign);
							else
								PrintText("※合　　　計※", fontM10, blackBrush, dataRect, evenMidAlign);
							break;
						case 2: // 請求日
							if (syuRec.recdid != 0) break;
							PrintText(syuRec.seihzk.ToString("M月dd日"), fontM10, blackBrush, dataRect, rightMidAlign);
							break;
						case 3: // 集金法
							if (syuRec.recdid != 0) break;
							if (syuRec.sknhou > 0)
								PrintText(CompanySetting.shonam[syuRec.sknhou - 1], fontM10, blackBrush, dataRect, evenMidAlign);
							break;
						case 4: // 請求月分
						case 5: // 前月分
						case 6: // ２ヶ月前分
						case 7: // ３ヶ月前分
						case 8: // それ以前分
							// Columns 4–8 map to the second index 0–4 of ucwake, with the first
							// index fixed at 2. The "###,###" format prints zero as an empty
							// string.
							PrintText(syuRec.ucwake[2, fi - 4].ToString("###,###"), fontM10, blackBrush, dataRect, rightMidAlign);
							break;
						case 9: // 請求金額
							PrintText(syuRec.seikyu.ToString("###,###"), fontM10, blackBrush, dataRect, rightMidAlign);
							break;
						case 10: // 〆後入金額
							PrintText(syuRec.nyukin.ToString("###,###"), fontM10, blackBrush, dataRect, rightMidAlign);
							break;
						case 11: // 回収予定額
							PrintText(syuRec.kaisyu.ToString("###,###"), fontM10, blackBrush, dataRect, rightMidAlign);
							break;
						default:
							break;
					}
				}

				++y;
				++printIndex;
			}

			// y is now one past the last printed row, so the frame runs from the heading row down
			// to it.
			PrintRect(0, 3, documentWidth, y - 3, boldPen); // 全体の罫線
			PrintLine(0, 4, documentWidth, 0, boldPen); // 見出し下の罫線
			// Starts at 5 because the line at 4 is drawn bold above.
			for (int lin = 5; lin < y; ++lin)
				PrintLine(0, lin, documentWidth, 0, thinPen); // 明細の罫線
			// Starts at field 1 because the left edge is already drawn by the frame.
			for (int fi = 1; fi < printFields.FieldInfoes.Count; ++fi)
			{
				FenviVan.PrintFields.FIELDINFO field = printFields.FieldInfoes[fi];
				PrintLine(field.FrameRect.X, 3, 0, y - 3, thinPen); // 縦の罫線
			}

			// More rows continue the same category on a new page. Otherwise, batch mode moves to
			// the next category with rows and restarts at its first row. When none remain, the job
			// ends.
			if (printIndex < syukeiRecList.Count)
			{
				++pageIndex;
				e.HasMorePages = true;
			}
			else if (!batch || !SetNextKubun())
			{
				e.HasMorePages = false;
			}
			else
			{
				pageIndex = 0;
				printIndex = 0;
				e.HasMorePages = true;
			}
		}

		public override void EndPrint(PrintEventArgs e)
		{
		}

		/// <summary>
		/// Advances kubunIndex, skipping categories whose list comes back empty. It returns false
		/// once the index passes the end of kubunRecList; when it returns true, currentKubunRec and
		/// syukeiRecList describe the new category.
		/// </summary>
		private bool SetNextKubun()
		{
			do
			{
				++kubunIndex;
				if (kubunIndex >= kubunRecList.Count) return false;
				currentKubunRec = kubunRecList[kubunIndex];
				syukeiRecList = prg024Form.CreateSelectRecList(sknhou, currentKubunRec.kbncod);
			}
			while (syukeiRecList.Count <= 0);
			return true;
		}
	}
}
