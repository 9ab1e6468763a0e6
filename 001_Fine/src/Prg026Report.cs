/*
 * Prints a ledger of detail rows and running balances for customers or suppliers (chosen by
 * tskkbn), for one account or for a batch of accounts picked in a condition window. Print and
 * PrintBatch gather the data, show the print dialog and hand this object to printDocument, which
 * then drives BeginPrint, PrintPage once per page and EndPrint. hanbaiMeisai holds the aggregated
 * rows of the current account, and PrintPage pages through its first sub-document in blocks of
 * maxDetailLines. In batch mode SetNextTokrsaki reloads hanbaiMeisai for the next entry of
 * torisakiRecList and page numbering restarts. Vertical positions are whole row units, with y
 * advancing by one per printed row.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using FenviVan;

namespace Fine
{
	class Prg026Report : Report
	{
		private byte tskkbn;		// 得意先／仕入先　区分(0:得意先, 1*仕入先)

		/// <summary>
		/// Used for both print dialogs and for Print(this); its DefaultPageSettings are copied into
		/// base.PageSettings just before each job.
		/// </summary>
		private PrintDocumentEx printDocument = new PrintDocumentEx();
		/// <summary>
		/// Decides whether PrintPage moves on to the next account after an account's last page.
		/// </summary>
		private bool batch;
		private DateTime bgnday;
		private DateTime endday;
		private int meisaiOrder;
		private bool sitenNewPage;
		private bool bunruiNewPage;
		/// <summary>
		/// Row-kind flags passed to every Syukei call; indexes not set below stay false.
		/// </summary>
		private bool[] printSel;
		private bool printGenkin;
		private bool printBumonTotal;
		/// <summary>
		/// Zero-based page within the current account, so the page's first detail index is
		/// maxDetailLines * pageIndex.
		/// </summary>
		private int pageIndex;
		private List<TORISAKIREC> torisakiRecList = new List<TORISAKIREC>();
		/// <summary>
		/// Starts at -1 so the first SetNextTokrsaki call selects entry 0.
		/// </summary>
		private int torisakiIndex = -1;
		private HanbaiMeisai hanbaiMeisai = new HanbaiMeisai();
		private KubunMst kubunMst = new KubunMst();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SitenMst sitenMst = new SitenMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();
		private byte kubunId1;
		private byte kubunId2;
		private bool uchizeiDisp;

		/// <summary>
		/// Fixes the aggregation options (detail order 0, no page breaks by branch or class, genkin
		/// on, department totals off); only the slip, month and period total rows and the tax line
		/// are caller choices.
		/// </summary>
		public Prg026Report(byte tskkbn, bool denpyoTotalDisp, bool monthTotalDisp, bool kikanTotalDisp, bool uchizeiDisp)
		{
			this.tskkbn = tskkbn;
			this.documentName = MyApplication.GetTorisakiKindName(tskkbn) + "元帳";
			this.uchizeiDisp = uchizeiDisp;
			this.meisaiOrder = 0;
			this.sitenNewPage = false;
			this.bunruiNewPage = false;
			this.printSel = new bool[34];
			this.printSel[0] = true;	        /* 売掛繰越(範囲外)			*/
			this.printSel[1] = true;	        /* 売掛繰越(範囲内)			*/
			this.printSel[3] = true;	        /* 売上返品				*/
			this.printSel[4] = true;	        /* 売上請求				*/
			this.printSel[15] = true;	        /* 集金(繰越)			*/
			this.printSel[16] = true;	        /* 集金				*/
			this.printSel[20] = true;	        /* 集金手数料小計		*/
			this.printSel[21] = denpyoTotalDisp;	/* 伝票合計小計			*/
			this.printSel[33] = monthTotalDisp;		/* 売上請求・月計		*/
			this.printSel[24] = kikanTotalDisp;		/* 期間計				*/
			this.printSel[25] = true;	        /* 売掛残高				*/
			this.printSel[27] = true;	        /* 課税対象				*/
			this.printGenkin = true;
			this.printBumonTotal = false;
			// The same kubun ids name the headers of columns 3 and 4 and look up their values: 6
			// and 7 for Torisaki, otherwise 8 and 9.
			this.kubunId1 = (byte)(tskkbn == (byte)TSKKBN.Torisaki ? 6 : 8);
			this.kubunId2 = (byte)(tskkbn == (byte)TSKKBN.Torisaki ? 7 : 9);
		}

		/// <summary>
		/// Single-account print: an unknown code shows an error, and a failed Syukei or an empty
		/// result returns before the dialog, so nothing is printed.
		/// </summary>
		public void Print(string tskcod, DateTime bgnday, DateTime endday)
		{
			this.batch = false;
			this.bgnday = bgnday;
			this.endday = endday;

			TORISAKIREC torisakiRec = new TORISAKIREC();
			if (torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod) == false) {
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "は登録されていません");
				return;
			}
			if (hanbaiMeisai.Syukei(documentName, bgnday, endday, tskkbn, tskcod, meisaiOrder, sitenNewPage, bunruiNewPage, printSel, printGenkin, printBumonTotal, true) == false)
				return;
			if (hanbaiMeisai.SubdocRecList.Count == 0)
				return;

			PrintDialogEx printDialogEx = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
			if (printDialogEx.ShowDialog() != DialogResult.OK)
				return;
			// Takes the page settings chosen in the dialog.
			base.PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		/// <summary>
		/// The dialog comes first, so a cancel leaves torisakiRecList and the query untouched.
		/// </summary>
		public void PrintBatch(DateTime bgnday, DateTime endday)
		{
			this.batch = true;
			this.bgnday = bgnday;
			this.endday = endday;

			ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Print);
			condWnd.AddPane(new ConditionPaneTorisaki(this.tskkbn, 0, 2));

			PrintDialogEx printDialogEx = new PrintDialogEx(printDocument, documentName, PaperKind.A4, false, condWnd);
			if (printDialogEx.ShowDialog() != DialogResult.OK)
				return;
			// The choices are saved here, before the filter below is built from
			// MyApplication.Conditions.
			condWnd.SaveConditions();

			torisakiRecList.Clear();
			Conditions cond = MyApplication.Conditions;
			// An empty start or end code means no bound and simkbn 0 means no filter; ordering by
			// tskcod makes the batch print in code order.
			string strsql = String.Format("select * from torisaki where tskkbn = {0}", this.tskkbn);
			if (cond.bgntsk[this.tskkbn] != String.Empty)
				strsql += String.Format(" and tskcod >= '{0}'", EscapeSql(cond.bgntsk[this.tskkbn]));
			if (cond.endtsk[this.tskkbn] != String.Empty)
				strsql += String.Format(" and tskcod <= '{0}'", EscapeSql(cond.endtsk[this.tskkbn]));
			if (cond.simkbn2[this.tskkbn] != 0)
				strsql += String.Format(" and simkbn = {0}", cond.simkbn2[this.tskkbn]);
			strsql += " order by tskcod";
			torisakiMst.OpenSqlDataReader(strsql);
			TORISAKIREC rec = new TORISAKIREC();
			while (torisakiMst.ReadSqlDataReader(rec))
				torisakiRecList.Add((TORISAKIREC)rec.Clone());
			torisakiMst.CloseSqlDataReader();
			// Nothing is printed when no account matches.
			if (torisakiRecList.Count == 0)
				return;

			base.PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		/// <summary>
		/// Doubles single quotes so a code such as O'B becomes O''B inside the quoted literal; null
		/// is returned as is.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? value : value.Replace("'", "''");
		}

		public override void PreparePrint(PrintEventArgs e)
		{
		}

		/// <summary>
		/// In single mode hanbaiMeisai was already loaded by Print; in batch mode the first
		/// printable account is loaded here and the job is cancelled if there is none.
		/// </summary>
		public override void BeginPrint(PrintEventArgs e)
		{
			this.torisakiIndex = -1;
			e.Cancel = batch && SetNextTokrsaki() == false;
			pageIndex = 0;
			SetPrintUnitSize(0.075d, 1.0d / 6.0d);
			// Five rows are reserved above the details: 0 and 1 for the title, 2 for the account
			// line and page number, 3 for headings, 4 for the carried-forward row. A height of 45
			// gives 40 detail rows.
			this.maxDetailLines = this.printUnitSize.Height - 5;
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);
			// 4 + tskkbn picks the hden entry whose input flags decide which optional columns
			// show. Fields are added in a fixed order and the switches below use that position i
			// (0 to 15) even when a field is hidden, so the order must not change.
			int index = 4+tskkbn;
			PrintFields pf = new PrintFields();
			pf.AddField("H", 0, 0,  9, 1, 0.5, 0.0, 0.5, 0.0, "日付", true);
			pf.AddField("H", 0, 0, 10, 1, 0.3, 0.0, 0.3, 0.0, "伝票番号", true);
			pf.AddField("H", 0, 0,  9, 1, 0.5, 0.0, 0.5, 0.0, "支店名", CompanySetting.hden[index].stninp == 1);
			pf.AddField("H", 0, 0, 13, 1, 0.5, 0.0, 0.5, 0.0, MyApplication.GetKubunIdName(kubunId1), CompanySetting.hden[index].dkbinp[0] == 1);
			pf.AddField("H", 0, 0, 13, 1, 0.5, 0.0, 0.5, 0.0, MyApplication.GetKubunIdName(kubunId2), CompanySetting.hden[index].dkbinp[1] == 1);
			pf.AddField("H", 0, 0,  9, 1, 0.5, 0.0, 0.5, 0.0, "納品日", CompanySetting.hden[index].nouinp == 1);
			pf.AddField("H", 0, 0, 17, 1, 0.5, 0.0, 0.5, 0.0, "商品コード", true);
			pf.AddField("H", 0, 0, 32, 1, 0.5, 0.0, 0.5, 0.0, "商品名", true);
			pf.AddField("H", 0, 0, 16, 1, 0.5, 0.0, 0.5, 0.0, "規格", CompanySetting.hden[index].kkkinp == 1);
			pf.AddField("H", 0, 0,  9, 1, 0.5, 0.0, 0.5, 0.0, "入数", CompanySetting.hden[index].irsinp == 1);
			pf.AddField("H", 0, 0,  7, 1, 0.5, 0.0, 0.5, 0.0, "箱数", CompanySetting.hden[index].hksinp == 1);
			pf.AddField("H", 0, 0, 13, 1, 0.5, 0.0, 0.5, 0.0, "数量", true);
			pf.AddField("H", 0, 0, 13, 1, 0.5, 0.0, 0.5, 0.0, "単価", true);
			pf.AddField("H", 0, 0, 13, 1, 0.5, 0.0, 0.5, 0.0, MyApplication.GetHasseiKindName(tskkbn) + "額", true);
			pf.AddField("H", 0, 0, 13, 1, 0.5, 0.0, 0.5, 0.0, MyApplication.GetKessaiKindName(tskkbn) + "額", true);
			pf.AddField("H", 0, 0, 13, 1, 0.5, 0.0, 0.5, 0.0, tskkbn==(byte)TSKKBN.Torisaki ? "買掛金残高" : "売掛金残高", true);
			pf.RecalcLayout();
			// The table width bounds the title, the page number and the frame.
			float right = pf.TotalWidth;

			// タイトル
			PrintText(documentName, fontMG20, blackBrush,   0, 0, right, 2, centerTopAlign);
			// The account line uses the code held by hanbaiMeisai, so in batch mode it follows the
			// account loaded last.
			string mes = string.Format("{0}:{1} {2}", MyApplication.GetTorisakiKindName(tskkbn), hanbaiMeisai.tskcod, torisakiMst.GetName(tskkbn, hanbaiMeisai.tskcod));
			PrintText(mes, fontMG10, blackBrush, 0.5, 2, right, 1, leftMidAlign);
			PrintText(MyApplication.PageNumString(pageIndex + 1), fontMG10, blackBrush, 0, 2, right-1, 1, rightMidAlign);

			foreach (var info in pf.FieldInfoes) {
				if (info.Visible) {
					RectangleF rc = info.TextRect;
					rc.Y += 3;
					PrintText(info.Text, fontMG10, blackBrush, rc, evenMidAlign);
				}
			}

			// Row 4 is the carried-forward row; only the name column (7) and the balance column
			// (15) are filled.
			double y = 4;
			for (int i=0; i<pf.FieldInfoes.Count; i++) {
				PrintFields.FIELDINFO info = pf.FieldInfoes[i];
				if (info.Visible) {
					RectangleF rc = info.TextRect;
					rc.Y += (float)y;
					switch (i) {
					case 7:
						PrintText("※※  前  頁  繰  越  ※※", fontM10, blackBrush, rc, evenMidAlign);
						break;
					case 15: {
							// Page 0 shows zenzan; later pages show the balance of the previous
							// page's last row, e.g. maxDetailLines 40 and pageIndex 1 give index
							// 39.
							int kessai = (pageIndex == 0) ? hanbaiMeisai.SubdocRecList[0].TorisakiSum.zenzan : hanbaiMeisai.SubdocRecList[0].MeisaiRecList[maxDetailLines * pageIndex - 1].zandak;
							PrintText(kessai.ToString("#,###,###"), fontM10, blackBrush, rc, rightMidAlign);
						}
						break;
					}
				}
			}

			y++;
			List<HanbaiMeisai.MEISAIREC> meisaiRecList = hanbaiMeisai.SubdocRecList[0].MeisaiRecList;
			for (int j=0; j<maxDetailLines; j++) {
				int idx = maxDetailLines * pageIndex + j;
				if (idx >= meisaiRecList.Count)
					break;
				HanbaiMeisai.MEISAIREC meisaiRec = meisaiRecList[idx];
				HANBAIREC hanbaiRec = meisaiRec.hanbaiRec;

				// Month and period total rows are hatched across the full width.
				if (hanbaiRec.meikbn == (byte)Fine_hman.MEIKBN.MEIKBN_GEKKEI || hanbaiRec.meikbn == (byte)Fine_hman.MEIKBN.MEIKBN_KIKANKEI) {
					PrintFillRect(0, y, right, 1, MyApplication.PrintHatchingBrush);
				}

				for (int i=0; i<pf.FieldInfoes.Count; i++) {
					PrintFields.FIELDINFO info = pf.FieldInfoes[i];
					if (info.Visible) {
						RectangleF rc = info.TextRect;
						rc.Y += (float)y;
						switch (i) {
						case 0:					// 日付
							// Date text only on hizukeTop rows, and slip-level columns only on
							// denpyoTop rows, so each value shows once per group.
							if (meisaiRec.hizukeTop) {
								string mesg = MyApplication.GetDateString(hanbaiRec.hizuke, "yy/MM/dd");
								PrintText(mesg, fontM10, blackBrush, rc, evenMidAlign);
							}
							break;
						case 1:					// 伝票番号
							if (meisaiRec.denpyoTop && hanbaiRec.trdkbn == (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE)
								PrintText(hanbaiRec.denpno.ToString(), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 2:					// 支店名
							if (meisaiRec.denpyoTop)
								PrintText(sitenMst.GetShortName(tskkbn, hanbaiRec.tskcod, hanbaiRec.stncod), fontM10, blackBrush, rc, leftMidAlign);
							break;
						case 3:					// 分類1
							if (meisaiRec.denpyoTop)
								PrintText(kubunMst.GetName(kubunId1, hanbaiRec.kbncod1), fontM10, blackBrush, rc, leftMidAlign);
							break;
						case 4:					// 分類2
							if (meisaiRec.denpyoTop)
								PrintText(kubunMst.GetName(kubunId2, hanbaiRec.kbncod2), fontM10, blackBrush, rc, leftMidAlign);
							break;
						case 5:					// 納品日
							if (meisaiRec.denpyoTop) {
								string mesg = MyApplication.GetDateString(hanbaiRec.nouhzk, "yy/MM/dd");
								PrintText(mesg, fontM10, blackBrush, rc, evenMidAlign);
							}
							break;
						case 6:					// 商品コード
							// Product columns are filled only for URIAGE rows.
							if (hanbaiRec.trdkbn == (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE)
								PrintText(hanbaiRec.shncod, fontM10, blackBrush, rc, leftMidAlign);
							break;
						case 7:					// 商品名／摘要
							PrintText(hanbaiMeisai.GetMeisaiName(hanbaiRec), fontM10, blackBrush, rc, (hanbaiRec.meikbn == (byte)Fine_hman.MEIKBN.MEIKBN_GEKKEI || hanbaiRec.meikbn == (byte)Fine_hman.MEIKBN.MEIKBN_KIKANKEI) ? centerMidAlign : leftMidAlign);
							break;
						case 8:					// 規格
							if (hanbaiRec.trdkbn == (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE)
								PrintText(hanbaiRec.kikaku, fontM10, blackBrush, rc, leftMidAlign);
							break;
						case 9:					// 入数
							if (hanbaiRec.trdkbn == (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE)
								PrintText(MyApplication.IrisuString(hanbaiRec.irisu), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 10:				// 箱数
							if (hanbaiRec.trdkbn == (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE)
								PrintText(hanbaiRec.hakosu.ToString("###,###"), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 11:				// 数量
							if (hanbaiRec.trdkbn == (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE)
								PrintText(MyApplication.SuryoString(hanbaiRec.suryo), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 12:				// 単価
							if (hanbaiRec.trdkbn == (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE)
								PrintText(MyApplication.TankaString(hanbaiRec.tanka), fontM10, blackBrush, rc, rightMidAlign);
							// After the last record overall (not just the page's last), when
							// uchizeiDisp is set, a label goes one row below in this column and
							// the tax total in column 13.
							if (uchizeiDisp && idx == meisaiRecList.Count-1) {
								rc.Y += 1f;
								PrintText("(内税額)", fontM10, blackBrush, rc, evenMidAlign);
							}
							break;
						case 13:				// 発生額
							// CHOUSEI rows put their amount in column 14 instead of column 13.
							if (hanbaiRec.trdkbn != (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_CHOUSEI)		// 手数料以外ならば
								PrintText(hanbaiRec.kingak.ToString("#,###,###"), fontM10, blackBrush, rc, rightMidAlign);
							if (uchizeiDisp && idx == meisaiRecList.Count-1) {
								TorisakiSum torisakiSum = hanbaiMeisai.SubdocRecList[0].TorisakiSum;
								// The shown tax is uzegak1 plus uzegak2 at indexes 0 and 1.
								int hasei = torisakiSum.uzegak1[0] + torisakiSum.uzegak2[0] + torisakiSum.uzegak1[1] + torisakiSum.uzegak2[1];
								rc.Y += 1f;
								PrintText(hasei.ToString("#,###,###"), fontM10, blackBrush, rc, rightMidAlign);
							}
							break;
						case 14:				// 決済額
							if (hanbaiRec.trdkbn == (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_CHOUSEI)		// 手数料ならば
								PrintText(hanbaiRec.kingak.ToString("#,###,###"), fontM10, blackBrush, rc, rightMidAlign);
							// Total rows also show their kessai value in column 14.
							if (hanbaiRec.meikbn == (byte)Fine_hman.MEIKBN.MEIKBN_GEKKEI || hanbaiRec.meikbn == (byte)Fine_hman.MEIKBN.MEIKBN_KIKANKEI)
								PrintText(meisaiRec.kessai.ToString("#,###,###"), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 15:				// 残高
							// Only hizukeBottom rows show a balance; "#,###,##0" prints a zero
							// balance as 0, whereas "#,###,###" used elsewhere prints zero as
							// nothing.
							if (meisaiRec.hizukeBottom) {
								PrintText(meisaiRec.zandak.ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
							}
							break;
						}
					}
				}
				y++;
			}
				
			// The frame runs from the heading row down to y, the row after the last detail: bold
			// under the headings, thin between rows, and a vertical line at the left edge of every
			// field after the first.
			PrintRect(0, 3, right, y-3, boldPen);
			PrintLine(0, 4, right, 0, boldPen);
			for (int i=5; i<y; i++)
				PrintLine(0, i, right, 0, thinPen);
			for (int i=1; i<pf.FieldInfoes.Count; i++) {
				PrintFields.FIELDINFO info = pf.FieldInfoes[i];
				PrintLine(info.FrameRect.X, 3, 0, y-3, thinPen);
			}

			pageIndex++;
			// With 85 rows and 40 per page, pageIndex 3 gives 120 >= 85 and the account is
			// finished. Single mode stops there; batch mode loads the next account and resets
			// pageIndex, so numbering restarts at 1 and the carried-forward row shows zenzan.
			if ((maxDetailLines * pageIndex) >= hanbaiMeisai.SubdocRecList[0].MeisaiRecList.Count) {
				if (batch == false || SetNextTokrsaki() == false) {
					e.HasMorePages = false;
					return;
				}
				pageIndex = 0;
			}
			e.HasMorePages = true;
		}

		public override void EndPrint(PrintEventArgs e)
		{
		}

		/// <summary>
		/// Advances torisakiIndex and reloads hanbaiMeisai, skipping accounts with no sub-documents
		/// or for which IsPrint with CompanySetting.motcnd[tskkbn] is false. It returns false at
		/// the end of the list or when Syukei fails, and either one ends the job even if accounts
		/// remain.
		/// </summary>
		private bool SetNextTokrsaki()
		{
			do {
				this.torisakiIndex++;
				if (this.torisakiIndex >= this.torisakiRecList.Count)
					return false;
				if (hanbaiMeisai.Syukei(this.documentName, this.bgnday, this.endday, this.tskkbn, this.torisakiRecList[this.torisakiIndex].tskcod, this.meisaiOrder, this.sitenNewPage, this.bunruiNewPage, this.printSel, this.printGenkin, this.printBumonTotal, false) == false)
					return false;
			} while (hanbaiMeisai.SubdocRecList.Count <= 0 || hanbaiMeisai.IsPrint(CompanySetting.motcnd[this.tskkbn]) == false);
			return true;
		}
	}
}
