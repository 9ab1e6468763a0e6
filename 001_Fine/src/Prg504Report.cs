/*
 * Prints one delivery inspection sheet per branch. Each sheet shows the branch's total cases, the
 * cases with dnpkbn 20, and a grid of the slips recorded in Hanbai for that branch and delivery
 * date. Print stores the supplier code, date and summary records and starts the document once the
 * dialog with its branch-range pane is confirmed. PreparePrint groups adjacent summary records by
 * stncod, queries Hanbai for each group with cases and merges rows with the same denpno into one
 * slip. PrintPage renders the entry whose index matches the page number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using FenviVan;

namespace Fine
{
	class Prg504Report : Report
	{
		/// <summary>
		/// Fixed at 1; indexes the branch-range conditions and keys the master lookups.
		/// </summary>
		byte tskkbn = 1;
		string tskcod = "";
		DateTime nouhzk;
		List<Prg504Form.SYUKEIREC> syukeiRecList = new List<Prg504Form.SYUKEIREC>();
		/// <summary>
		/// Holds one page per branch: the total cases, the cases with dnpkbn 20, and the slips read
		/// from Hanbai.
		/// </summary>
		private class PRINTREC
		{
			public short stncod;
			public int casesu;
			public int tokbai;
			public List<DENPYO> denpyo = new List<DENPYO>();
		}
		/// <summary>
		/// A single slip; buncod and dnpkbn come from the first Hanbai row read for that denpno.
		/// </summary>
		private class DENPYO
		{
			public int denpno;
			public short buncod;
			public byte dnpkbn;
		}
		private List<PRINTREC> printRecList = new List<PRINTREC>();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SitenMst sitenMst = new SitenMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();
		private PrintDocumentEx printDocument = new PrintDocumentEx();

		// 総合メニューからコールされて、納入検査票を印刷する
		public void Print(string tskcod, DateTime nouhzk, List<Prg504Form.SYUKEIREC> syukeiRecList)
		{
			documentName = "納入検査票";

			this.tskcod = tskcod;
			this.nouhzk = nouhzk;
			this.syukeiRecList = syukeiRecList;

			// ユーザが設定を決定後に印刷
			ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Print);
			condWnd.AddPane(new Fine.ConditionPaneSiten(tskkbn, tskcod));
			PrintDialogEx dialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, condWnd);
			if (dialog.ShowDialog() != DialogResult.OK)
				return;
			condWnd.SaveConditions();

			// 印刷定義に印刷パラメータを設定
			PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		// 印刷前の準備
		//		e	印刷イベント
		public override void PreparePrint(PrintEventArgs e)
		{
			Conditions conditions = MyApplication.Conditions;

			printRecList.Clear();
			int i = 0;
			// Skips records below the lower bound and stops at the first record above a nonzero
			// upper bound, so it relies on the list being sorted by stncod.
			while (i < syukeiRecList.Count - 1)
			{
				Prg504Form.SYUKEIREC rec = syukeiRecList[i];
				if (rec.stncod < conditions.bgnstn[tskkbn])
				{
					++i;
					continue;
				}
				if (conditions.endstn[tskkbn] != 0 && rec.stncod > conditions.endstn[tskkbn])
					break;
				PRINTREC printRec = new PRINTREC();
				printRec.stncod = rec.stncod;
				// Adds up the run of adjacent records that share this stncod and leaves i on the
				// first record of the next branch, which the outer loop then picks up.
				for ( ; i < syukeiRecList.Count - 1; ++i)
				{
					rec = syukeiRecList[i];
					if (rec.stncod != printRec.stncod)
						break;
					printRec.casesu += rec.casesu;
					if (rec.dnpkbn == 20)
						printRec.tokbai += rec.casesu;
				}
				// A branch whose case total is zero gets no query and no page.
				if (printRec.casesu != 0)
				{
					// Single quotes in tskcod are doubled for the SQL literal, and rows are
					// ordered by denpno so that the rows of one slip are adjacent.
					string sql = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 and tskcod = '{0}' and nouhzk = '{1}' and stncod = {2} and noukbn <> 2 and meikbn = 0 and suryo > 0 order by denpno",
						(tskcod ?? "").Replace("'", "''"), nouhzk.ToShortDateString(), printRec.stncod);
					hanbaiDat.OpenSqlDataReader(sql);
					if (hanbaiDat.SqlDataReaderHasRows)
					{
						HANBAIREC rec2 = new HANBAIREC();
						bool more = hanbaiDat.ReadSqlDataReader(rec2);
						// Each outer pass starts a slip from the current row, and the inner loop
						// reads past every row with that denpno. Rows with denpno 101, 101, 102
						// therefore yield two slips.
						while (more)
						{
							DENPYO denpyo = new DENPYO();
							denpyo.denpno = rec2.denpno;
							denpyo.buncod = rec2.buncod;
							denpyo.dnpkbn = rec2.dnpkbn;
							while (more)
							{
								if (rec2.denpno != denpyo.denpno)
									break;
								more = hanbaiDat.ReadSqlDataReader(rec2);
							}
							printRec.denpyo.Add(denpyo);
						}
					}
					// The reader is closed for each queried branch, including when it returned no
					// rows.
					hanbaiDat.CloseSqlDataReader();
					printRecList.Add(printRec);
				}
			}
			// The job is cancelled when no branch qualifies.
			e.Cancel = printRecList.Count == 0;
		}

		// 印刷開始の直前に呼ばれます
		//		e	印刷イベント
		public override void BeginPrint(PrintEventArgs e)
		{
			SetPrintUnitSize(0.1, 1.0 / 6);
			// Sets maxDetailLines to four rows fewer than the page height in print units.
			maxDetailLines = printUnitSize.Height - 4;
		}

		// 1ページ印刷するごとに呼ばれます
		//		e	印刷イベント
		public override void PrintPage(PrintPageEventArgsEx e)
		{
			// Page n prints printRecList[n - 1]; a page number past the end of the list draws
			// nothing.
			if (e.CurrentPage > printRecList.Count)
				return;
			PRINTREC printRec = printRecList[e.CurrentPage - 1];

			SetGraphics(e.Graphics);

			const float width = 70;
			PrintText("《 納 入 検 査 票 》", fontMG16, blackBrush, 0, 0, width, 2, centerTopAlign);

			PrintText("納入検査印サイン", fontMG11, blackBrush, 50, 1, width - 50, 1, leftMidAlign);
			PrintLine(50, 2, width - 50, 0, thinPen);

			PrintText(MyApplication.GetDateString(nouhzk), fontMG11, blackBrush, 0, 3, width, 1, centerMidAlign);

			PrintText(sitenMst.GetName(tskkbn, tskcod, printRec.stncod) + " 様", fontMG11, blackBrush, 0, 5, width, 1, leftMidAlign);

			TORISAKIREC torisakiRec = new TORISAKIREC();
			torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
			PrintText("取引先 " + torisakiRec.jcucod.ToString(), fontMG11, blackBrush, 30, 7, width, 1, leftMidAlign);
			PrintText(MyApplication.SystemRec.syamei, fontMG11, blackBrush, 45, 7, width, 1, leftMidAlign);
			PrintText("TEL " + MyApplication.SystemRec.teleno, fontMG11, blackBrush, 45, 8, width, 1, leftMidAlign);

			PrintText("当日の納入は下記の様になります", fontMG11, blackBrush, 0, 11, width, 1, leftMidAlign);

			PrintText("荷姿", fontMG11, blackBrush, 20, 13, 8, 1, leftMidAlign);
			PrintText("納入数", fontMG11, blackBrush, 28, 13, 8, 1, rightMidAlign);
			PrintText("ﾁｪｯｸ", fontMG11, blackBrush, 36, 13, 8, 1, rightMidAlign);
			PrintText("内特売", fontMG11, blackBrush, 44, 13, 8, 1, rightMidAlign);
			PrintLine(20, 15, 32, 0, thinPen);
			PrintText("オリコン", fontMG11, blackBrush, 20, 16, 8, 1, leftMidAlign);
			PrintText("ケース", fontMG11, blackBrush, 20, 19, 8, 1, leftMidAlign);
			PrintText("不定形", fontMG11, blackBrush, 20, 22, 8, 1, leftMidAlign);
			PrintLine(20, 24, 32, 0, thinPen);
			PrintText("合計", fontMG11, blackBrush, 20, 25, 8, 1, leftMidAlign);
			PrintText("()", fontMG11, blackBrush, 38, 16, 6, 1, evenMidAlign);
			PrintText("()", fontMG11, blackBrush, 38, 19, 6, 1, evenMidAlign);
			PrintText("()", fontMG11, blackBrush, 38, 22, 6, 1, evenMidAlign);
			PrintText("()", fontMG11, blackBrush, 38, 25, 6, 1, evenMidAlign);
			// The case total goes on the ケース row and again on the 合計 row, and the dnpkbn 20 count
			// goes beside it under 内特売.
			PrintText(printRec.casesu.ToString(), fontMG11, blackBrush, 28, 19, 8, 1, rightMidAlign);
			PrintText(printRec.tokbai.ToString(), fontMG11, blackBrush, 44, 19, 8, 1, rightMidAlign);
			PrintText(printRec.casesu.ToString(), fontMG11, blackBrush, 28, 25, 8, 1, rightMidAlign);
			PrintText("伝票枚数 = " + printRec.denpyo.Count.ToString(), fontMG11, blackBrush, 44, 25, 20, 1, leftMidAlign);

			PrintText("伝票番号の内訳は下記のとおりです", fontMG11, blackBrush, 0, 28, width, 1, leftMidAlign);

			for (int i = 0; i < 4; ++i)
			{
				int x = i * 18;
				PrintText("伝票番号", fontMG10, blackBrush, x, 30, 8, 1, leftMidAlign);
				PrintText("伝区", fontMG10, blackBrush, x + 8, 30, 4, 1, leftMidAlign);
				PrintText("部門", fontMG10, blackBrush, x + 12, 30, 4, 1, leftMidAlign);
			}
			// Slips fill four columns 18 units wide, placed two rows apart from row 32, so slip
			// index 5 lands at x = 18, y = 34.
			for (int i = 0 ; i < printRec.denpyo.Count ; ++i)
			{
				int x = (i % 4) * 18;
				int y = (i / 4) * 2 + 32;
				DENPYO denpyo = printRec.denpyo[i];
				PrintText(denpyo.denpno.ToString("000000000"), fontM11, blackBrush, x, y, 8, 1, leftMidAlign);
				PrintText(denpyo.dnpkbn.ToString("00"), fontM11, blackBrush, x + 9, y, 4, 1, leftMidAlign);
				PrintText(denpyo.buncod.ToString("0000"), fontM11, blackBrush, x + 12, y, 4, 1, leftMidAlign);
			}

			// Each page holds one branch, so printing continues until the page number reaches the
			// list size.
			e.HasMorePages = e.CurrentPage < printRecList.Count;
		}

		// 印刷の終了直前に呼ばれます
		//		e	印刷イベント
		public override void EndPrint(PrintEventArgs e)
		{
		}
	}
}
