/*
 * Prints three daily sales or purchase reports from Hanbai rows of one partner kind (tskkbn) and
 * one trade kind (trdkbn): a line-detail report, a per-slip report and a daily summary. Print
 * shows a condition dialog and, on OK, saves the conditions and starts printing with this object.
 * PreparePrint runs one ordered query and folds its rows in a single pass into hanbaiRecList,
 * adding slip (meikbn 97), day (98) and period (99) total rows. BeginPrint fixes the detail rows
 * per page, and PrintPage hands each page to the layout for reportKind, which reads its own slice
 * of that shared list. The fields set by Print are read by the query, the grouping and every
 * layout, so they must be set before printing starts.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	///  日報印刷画面クラス（売上明細日報・売上伝票日報・日計集計表）
	/// </summary>
	class Prg001Report : Report
	{
		int									reportKind;			// 日報種別（0:明細,1:伝票,2:日計）
		byte								tskkbn;				// 取引先種別
		byte								trdkbn;				// 取引種別
		/// <summary>
		/// Only decides whether the detail report shows its delivery-date (kijitu) column.
		/// </summary>
		bool								batchOrder;			// 納品日
		bool								denpyoTotalPrint;	// 伝票計印刷

		/// <summary>
		/// Rows to print, rebuilt by each PreparePrint call. Detail rows keep their own meikbn
		/// (below 97); appended totals use 97 for a slip, 98 for a day and 99 for the period, and
		/// every page method branches on these codes.
		/// </summary>
		List<HANBAIREC>	hanbaiRecList = new List<HANBAIREC>();

		/// <summary>
		/// Lookups used only while printing pages, to turn stored codes into names; hanbaiDat is
		/// the reader that PreparePrint walks.
		/// </summary>
		KubunMst							kubunMst = new KubunMst();
		TorisakiMst							torisakiMst = new TorisakiMst();
		SitenMst							sitenMst = new SitenMst();
		TokusyoMst							tokusyoMst = new TokusyoMst();
		HanbaiDat							hanbaiDat = new HanbaiDat();

		/// <summary>
		/// Print passes this document to the dialog, which may change its page settings before they
		/// are copied into PageSettings.
		/// </summary>
		PrintDocumentEx						printDocument = new PrintDocumentEx();

		/// <summary>
		///  印刷条件を入力して印刷開始
		/// </summary>
		/// <param name="reportKind">日報種別（0:明細,1:伝票,2:日計）</param>
		/// <param name="tskkbn">取引先区分</param>
		/// <param name="trdkbn">取引区分</param>
		/// <param name="batchOrder">一括伝票かどうか</param>
		/// <param name="denpyoTotalPrint">伝票計を印刷するか</param>
		public void Print(int reportKind, byte tskkbn, byte trdkbn, bool batchOrder, bool denpyoTotalPrint)
		{
			// The array is indexed by reportKind, so only 0, 1 and 2 are valid; any other value
			// throws here before the dialog opens.
			documentName = MyApplication.GetTradeName(tskkbn, trdkbn) +
				new string[] { "明細日報", "伝票日報", "日計表" }[reportKind];

			this.reportKind = reportKind;
			this.tskkbn = tskkbn;
			this.trdkbn = trdkbn;
			this.batchOrder = batchOrder;
			this.denpyoTotalPrint = denpyoTotalPrint;

			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
			conditionWnd.AddPane(new ConditionPaneNippo(tskkbn, trdkbn));
			conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
			PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, false, conditionWnd);
			if (printDialog.ShowDialog() == DialogResult.OK)
			{
				conditionWnd.SaveConditions();

				// Copied after the dialog closes so the layout uses the paper chosen there, not
				// the A4 default passed to the dialog.
				PageSettings = printDocument.DefaultPageSettings;
				printDocument.Print(this);
			}
		}


		public override void PreparePrint(PrintEventArgs e)
		{
			Conditions cnd = MyApplication.Conditions;

			// trdtyp = 0 is always required; tskkbn and trdkbn are bytes, so they go into the SQL
			// text as plain numbers.
			string query = string.Format("select * from Hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = 0",
				tskkbn, trdkbn);
			// 入力条件
			if (cnd.nipodr[tskkbn, trdkbn] < 3)
				query += string.Format(" and inphzk >= '{0}' and inphzk <= '{1}'", cnd.bgnday2[0].ToShortDateString(), cnd.endday2[0].ToShortDateString());
			else
				query += string.Format(" and hizuke >= '{0}' and hizuke <= '{1}'", cnd.bgnday[tskkbn, trdkbn].ToShortDateString(), cnd.endday[tskkbn, trdkbn].ToShortDateString());
			// nipodr picks the order and scope: values below 3 filter on the input date, 3 on the
			// trade date; 0 also limits rows to the logged-in account and 1 to the current work
			// group.
			if (cnd.nipodr[tskkbn, trdkbn] == 0)
				query += string.Format(" and antcod = {0}", MyApplication.LoginAccount.actcod);
			if (cnd.nipodr[tskkbn, trdkbn] == 1)
				query += string.Format(" and grpnum = {0}", UserSetting.WorkGroup);
			// An empty bound adds no filter; single quotes are doubled so the code stays inside
			// one SQL string literal.
			if (cnd.bgntsk[tskkbn] != string.Empty)
				query += string.Format(" and tskcod >= '{0}'", (cnd.bgntsk[tskkbn] ?? string.Empty).Replace("'", "''"));
			if (cnd.endtsk[tskkbn] != string.Empty)
				query += string.Format(" and tskcod <= '{0}'", (cnd.endtsk[tskkbn] ?? string.Empty).Replace("'", "''"));
			// The sort keys must match the group keys of the nested loops below, or one day or
			// slip would be split into several total rows.
			if (cnd.nipodr[tskkbn, trdkbn] < 3)
				query += " order by inphzk, grpnum, inpnum, linnum";
			else
				query += " order by hizuke, inphzk, grpnum, inpnum, linnum";

			// The maximum comes from a separate count of the same query, and Value is stepped once
			// per row read.
			ProgressDialog progressDialog = new ProgressDialog(documentName, 0, MdoTable.GetSelRecordCount(query));
			progressDialog.UpperMessage = "印刷するデータを検索中です...";
			progressDialog.CancelButtonEnabled = true;
			progressDialog.Start();

			hanbaiRecList.Clear();

			// Period total, appended last and only when at least one row was listed.
			HANBAIREC hirTotal = new HANBAIREC();
			hirTotal.meikbn = 99;
			// One-row lookahead: hirNext always holds the row just read and next says whether it
			// exists. Each loop level checks its key against hirNext before consuming it, so no
			// row is lost at a group boundary.
			hanbaiDat.OpenSqlDataReader(query);
			HANBAIREC hirNext = new HANBAIREC();
			bool next = hanbaiDat.ReadSqlDataReader(hirNext);
			while (next)
			{
				// 入力日／取引日ごとに集計
				HANBAIREC hirInphzk = new HANBAIREC();
				// Day total row; its dates come from the first row of the day, and it is appended
				// for all three report kinds.
				hirInphzk.meikbn = 98;
				hirInphzk.inphzk = hirNext.inphzk;
				hirInphzk.hizuke = hirNext.hizuke;
				while (next)
				{
					// With input-date order the day changes with inphzk, with nipodr 3 it changes
					// with hizuke.
					if (cnd.nipodr[tskkbn, trdkbn] < 3 && hirNext.inphzk != hirInphzk.inphzk)
						break;
					if (cnd.nipodr[tskkbn, trdkbn] == 3 && hirNext.hizuke != hirInphzk.hizuke)
						break;

					// 入力日／グループ／入力番号を集計
					HANBAIREC hirInpnum = new HANBAIREC();
					// The slip test below compares inphzk, grpnum and inpnum on this record, so
					// they come from the first row of the slip.
					MyApplication.CopyHanbaiHeader(hirInpnum, hirNext);
					hirInpnum.meikbn = 97;
					while (next)
					{
						if (hirNext.inphzk != hirInpnum.inphzk ||
							hirNext.grpnum != hirInpnum.grpnum ||
							hirNext.inpnum != hirInpnum.inpnum)
							break;

						// On cancel the reader and dialog are closed and e.Cancel stops printing;
						// hanbaiRecList keeps whatever was built so far.
						progressDialog.Value++;
						if (progressDialog.CancelButtonClicked)
						{
							hanbaiDat.CloseSqlDataReader();
							progressDialog.Close();
							e.Cancel = true;
							return;
						}

						// 金額を積算
						if (hirNext.noukbn != 2)
						{
							// On total rows gtanka is reused as a sum: the kingak of rows with
							// meikbn 0 or 1 priced with tnkmod 0. Tax rows (meikbn 3) go into
							// szegak, and kingak sums every counted row.
							if (hirNext.meikbn <= 1 && hirNext.tnkmod == 0)
								hirInpnum.gtanka += hirNext.kingak;
							if (hirNext.meikbn == 3)
								hirInpnum.szegak += hirNext.kingak;
							if (tskkbn == 1 && hirNext.meikbn < 3)
							{
								// Only when tskkbn is 1: each row adds suryo times its own gtanka
								// and szegak, rounded to 0 digits, into bango and extra.
								hirInpnum.bango += MyApplication.Round(hirNext.suryo * hirNext.gtanka, 0);
								hirInpnum.extra += MyApplication.Round(hirNext.suryo * hirNext.szegak, 0);
							}
							hirInpnum.kingak += hirNext.kingak;
						}

						// 明細単位
						if (reportKind == 0)
							hanbaiRecList.Add((HANBAIREC)hirNext.Clone());

						next = hanbaiDat.ReadSqlDataReader(hirNext);
					}

					// A slip with no tax row gets no gtanka sum. Example: detail kingak 1000 plus
					// a tax row of 100 gives gtanka 1000, szegak 100, kingak 1100; without the tax
					// row gtanka is reset to 0.
					if (hirInpnum.szegak == 0)
						hirInpnum.gtanka = 0;

					// 伝票単位（「明細日報」のときだけ伝票計を印刷する場合がある）
					if (reportKind == 0 && denpyoTotalPrint || reportKind == 1)
						hanbaiRecList.Add(hirInpnum);

					hirInphzk.suryo += hirInpnum.suryo;
					hirInphzk.kingak += hirInpnum.kingak;
					hirInphzk.gtanka += hirInpnum.gtanka;
					hirInphzk.szegak += hirInpnum.szegak;
					hirInphzk.bango += hirInpnum.bango;
					hirInphzk.extra += hirInpnum.extra;

					// Slips with keskbn 1 (printed as cash) also add their amount and tax to irisu
					// and barasu, which are reused to hold the cash share for the daily summary.
					if (hirInpnum.keskbn == 1)
					{
						hirInphzk.irisu += hirInpnum.kingak;
						hirInphzk.barasu += hirInpnum.szegak;
					}
				}
				hanbaiRecList.Add(hirInphzk);

				hirTotal.suryo += hirInphzk.suryo;
				hirTotal.kingak += hirInphzk.kingak;
				hirTotal.gtanka += hirInphzk.gtanka;
				hirTotal.szegak += hirInphzk.szegak;
				hirTotal.bango += hirInphzk.bango;
				hirTotal.extra += hirInphzk.extra;

				hirTotal.irisu += hirInphzk.irisu;
				hirTotal.barasu += hirInphzk.barasu;
			}
			hanbaiDat.CloseSqlDataReader();

			// Without this check an empty result would still print one period-total row.
			if (hanbaiRecList.Count > 0)
				hanbaiRecList.Add(hirTotal);

			progressDialog.Close();

			// No rows means nothing is printed at all.
			e.Cancel = hanbaiRecList.Count == 0;
		}

		public override void BeginPrint(PrintEventArgs e)
		{
			SetPrintUnitSize(0.075, 0.16666666666666666);
			// The page methods use unit rows 0–1 for the title, row 2 for the period and row 3 for
			// column headings, so detail rows start at row 4.
			maxDetailLines = printUnitSize.Height - 4;
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			// Any reportKind outside 0–2 prints a blank page.
			switch (reportKind)
			{
				case 0: PrintMeisaiNippoPage(e); break;
				case 1: PrintDenpyoNippoPage(e); break;
				case 2: PrintNikkeihyoPage(e); break;
			}
		}

		public override void EndPrint(PrintEventArgs e)
		{
		}

		/// <summary>
		///  売上明細日報（仕入明細日報）印刷
		/// </summary>
		void PrintMeisaiNippoPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			// Selects the company print and entry settings for this partner/trade pair; for
			// example tskkbn 1 and trdkbn 0 give entry 1.
			int fieldNo = trdkbn * 2 + tskkbn;
			byte codKbn1, codKbn2;
			// The two slip-category columns use kubun ids 6 and 7 for tskkbn 0, otherwise 8 and 9.
			codKbn1 = MyApplication.GetRealKubunId((byte)(tskkbn == 0 ? 6 : 8));
			codKbn2 = MyApplication.GetRealKubunId((byte)(tskkbn == 0 ? 7 : 9));

			PrintFields fields = new PrintFields();
			// Every column is added even when hidden, because the switch below addresses columns
			// by their position 0–18; adding or reordering a field shifts every case.
			fields.AddField("H", 0, 0, 10 + 5, 1, 0.3, 0, 0.3, 0, "入力番号", CompanySetting.nip[fieldNo].inoprt != 2 && MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3);
			fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, MyApplication.GetTradeName(tskkbn, trdkbn) + "日", true);
			fields.AddField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", CompanySetting.nip[fieldNo].dnoprt != 2);
			fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", CompanySetting.nip[fieldNo].tcdprt == 1);
			fields.AddField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
			fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "支店名", CompanySetting.hden[fieldNo].stninp == 1);
			fields.AddField("H", 0, 0, 5, 1, 0.3, 0, 0.3, 0, "決済", CompanySetting.hden[fieldNo].kkbinp == 1);
			fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "納品日", batchOrder);
			fields.AddField("H", 0, 0, 11, 1, 0.3, 0, 0.3, 0, MyApplication.GetKubunIdName(codKbn1), CompanySetting.hden[fieldNo].dkbinp[0] == 1 && CompanySetting.nip[fieldNo].dkbprt[0] == 1);
			fields.AddField("H", 0, 0, 11, 1, 0.3, 0, 0.3, 0, MyApplication.GetKubunIdName(codKbn2), CompanySetting.hden[fieldNo].dkbinp[1] == 1 && CompanySetting.nip[fieldNo].dkbprt[1] == 1);
			fields.AddField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "商品コード", CompanySetting.nip[fieldNo].scdprt == 1);
			fields.AddField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "相手商品コード", CompanySetting.nip[fieldNo].ashprt == 1);
			fields.AddField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
			fields.AddField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.nip[fieldNo].kkkprt != 2 && CompanySetting.hden[fieldNo].kkkinp == 1);
			fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入数", CompanySetting.hden[fieldNo].irsinp == 1);
			fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, "数量", true);
			fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, "単価", CompanySetting.nip[fieldNo].tnkprt != 2);
			fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, "金額", true);
			fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, "摘要", CompanySetting.hden[fieldNo].tekinp == 1);
			// Must run before TotalWidth, TextRect and FrameRect are read.
			fields.RecalcLayout();

			float width = fields.TotalWidth;

			PrintText(documentName, fontMG20, blackBrush, 0, 0, width, 2, centerTopAlign);

			// The same period choice as the query: input dates for nipodr below 3, trade dates
			// otherwise.
			DateTime bgnDate = MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3 ? MyApplication.Conditions.bgnday2[0] : MyApplication.Conditions.bgnday[tskkbn, trdkbn];
			DateTime endDate = MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3 ? MyApplication.Conditions.endday2[0] : MyApplication.Conditions.endday[tskkbn, trdkbn];
			string dateStr = string.Format("{0}期間：{1}～{2}",
				MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3 ? "入力" : MyApplication.GetTradeName(tskkbn, trdkbn),
				MyApplication.GetDateString(bgnDate), MyApplication.GetDateString(endDate));
			PrintText(dateStr, fontMG10, blackBrush, 0.5, 2, width, 1, leftMidAlign);
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, width - 1, 1, rightMidAlign);

			foreach (PrintFields.FIELDINFO field in fields.FieldInfoes)
			{
				if (field.Visible)
				{
					RectangleF rt = field.TextRect;
					rt.Y += 3;
					PrintText(field.Text, fontMG10, blackBrush, rt, evenMidAlign);
				}
			}

			double line = 4;
			for (int i = 0; i < maxDetailLines; i++)
			{
				// Each page shows a fixed slice; with 60 lines per page, page 2 shows list entries
				// 60–119.
				int index = maxDetailLines * (e.CurrentPage - 1) + i;
				if (index >= hanbaiRecList.Count)
					break;

				HANBAIREC hir = hanbaiRecList[index];

				// Slip, day and period totals are hatched across the whole row.
				if (hir.meikbn >= 97)
					PrintFillRect(0, line, width, 1, MyApplication.PrintHatchingBrush);

				// Slip header columns are printed only on the first line of a slip, on the first
				// day or period total row and at the top of each page (i == 0). Lines that continue
				// a slip leave them blank.
				bool needInp = i == 0 || hir.inphzk != hanbaiRecList[index - 1].inphzk || hir.grpnum != hanbaiRecList[index - 1].grpnum || hir.inpnum != hanbaiRecList[index - 1].inpnum ||
						hir.meikbn >= 98 && hir.meikbn != hanbaiRecList[index - 1].meikbn;
				for (int j = 0; j < fields.FieldInfoes.Count; j++)
				{
					// Continuation lines skip columns 0–9 except 7, so the delivery date still
					// prints on every detail line.
					if (!needInp && j < 10 && j != 7)
						continue;
					// Total rows print only the label (12) and the amount (17).
					if (hir.meikbn >= 97 && j != 12 && j != 17)
						continue;

					PrintFields.FIELDINFO field = fields.FieldInfoes[j];
					if (field.Visible)
					{
						RectangleF rt = field.TextRect;
						rt.Y += (float)line;
						switch (j)
						{
							case 0:
							{
								// Gives the input date as yyMMdd, a two-digit group and a
								// four-digit number, e.g. group 3 and number 45 end in -03-0045.
								string str = string.Format("{0}-{1:00}-{2:0000}", MyApplication.GetDateString(hir.inphzk, "yyMMdd"), hir.grpnum, hir.inpnum);
								PrintText(str, fontM10, blackBrush, rt, evenMidAlign);
							}
							break;
							case 1:
							{
								string str = MyApplication.GetDateString(hir.hizuke, "yy/MM/dd");
								PrintText(str, fontM10, blackBrush, rt, evenMidAlign);
							}
							break;
							case 2:
							{
								PrintText(hir.denpno.ToString(), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 3:
							{
								PrintText(hir.tskcod, fontM10, blackBrush, rt, leftMidAlign);
							}
							break;
							case 4:
							{
								PrintText(torisakiMst.GetShortName(tskkbn, hir.tskcod), fontM10, blackBrush, rt, leftMidAlign);
							}
							break;
							case 5:
							{
								PrintText(sitenMst.GetShortName(tskkbn, hir.tskcod, hir.stncod), fontM10, blackBrush, rt, leftMidAlign);
							}
							break;
							case 6:
							{
								// keskbn 0 prints as credit (掛け); any other value prints as cash.
								PrintText(hir.keskbn == 0 ? "掛け" : "現金", fontM10, blackBrush, rt, evenMidAlign);
							}
							break;
							case 7:
							{
								string str = MyApplication.GetDateString(hir.kijitu, "yy/MM/dd");
								PrintText(str, fontM10, blackBrush, rt, evenMidAlign);
							}
							break;
							case 8:
							{
								PrintText(kubunMst.GetName(codKbn1, hir.kbncod1), fontM10, blackBrush, rt, leftMidAlign);
							}
							break;
							case 9:
							{
								PrintText(kubunMst.GetName(codKbn2, hir.kbncod2), fontM10, blackBrush, rt, leftMidAlign);
							}
							break;
							case 10:
							{
								// Here continue moves to the next column, so rows with meikbn 3 or
								// more (tax and similar lines) leave the product-code columns
								// empty.
								if (hir.meikbn >= 3)
									continue;
								PrintText(hir.shncod, fontM10, blackBrush, rt, leftMidAlign);
							}
							break;
							case 11:
							{
								if (hir.meikbn >= 3)
									continue;
								TOKUSYOREC thr = new TOKUSYOREC();
								tokusyoMst.GetRecord(thr, tskkbn, hir.tskcod, hir.shncod);
								PrintText(thr.ashcod, fontM10, blackBrush, rt, leftMidAlign);
							}
							break;
							case 12:
							{
								if (hir.meikbn < 97)
								{
									// The label is written into the listed record itself, so it
									// stays set if the page is rendered again.
									if (hir.meikbn == 3)
										hir.shnnam = "(消費税)";
									if (hir.meikbn == 4)
										hir.shnnam = "(軽油税)";
									PrintText(hir.shnnam, fontM10, blackBrush, rt, leftMidAlign);
								}
								else
								{
									PrintText("※※", fontM10, blackBrush, rt, evenMidAlign);
									rt.Inflate(-4, 0);
									// The label is chosen by meikbn - 97: 97 slip total, 98 day
									// total, 99 period total.
									PrintText(new string[] { "伝票計", "日計", "期間計" }[hir.meikbn - 97], fontM10, blackBrush, rt, evenMidAlign);
								}
							}
							break;
							case 13:
							{
								PrintText(hir.kikaku, fontM10, blackBrush, rt, leftMidAlign);
							}
							break;
							case 14:
							{
								PrintText(MyApplication.IrisuString(hir.irisu), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 15:
							{
								// The last 4 units of the quantity column hold the unit name, with
								// the number right-aligned before it.
								RectangleF rt1 = new RectangleF(rt.Location, new SizeF(rt.Width - 4, rt.Height));
								PrintText(MyApplication.SuryoString(hir.suryo), fontM10, blackBrush, rt1, rightMidAlign);
								RectangleF rt2 = new RectangleF(new PointF(rt.Location.X + rt.Width - 4, rt.Location.Y), new SizeF(4, rt.Height));
								PrintText(hir.tninam, fontM10, blackBrush, rt2, leftMidAlign);
							}
							break;
							case 16:
							{
								if (hir.noukbn == 2)
									continue;
								PrintText(MyApplication.TankaString(hir.tanka), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 17:
							{
								if (hir.noukbn == 2)
									continue;
								// The "#,###,###" format prints a zero amount as an empty cell.
								PrintText(hir.kingak.ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 18:
							{
								PrintText(hir.tekiyo, fontM10, blackBrush, rt, leftMidAlign);
							}
							break;
						}
					}
				}

				line++;
			}

			// Frame from the heading row down to the last printed row, a bold rule under the
			// headings, and thin rules between rows and columns.
			PrintRect(0, 3, width, line - 3, boldPen);
			PrintLine(0, 4, width, 0, boldPen);
			for (int y = 5; y < line; y++)
				PrintLine(0, y, width, 0, thinPen);
			for (int x = 1; x < fields.FieldInfoes.Count; x++)
			{
				PrintFields.FIELDINFO field = fields.FieldInfoes[x];
				PrintLine(field.FrameRect.X, 3, 0, line - 3, thinPen);
			}

			// More pages follow while earlier pages have not covered the list; with 60 lines and
			// 130 rows, page 2 covers up to 120 and asks for a third page.
			e.HasMorePages = maxDetailLines * e.CurrentPage < hanbaiRecList.Count;
		}

		/// <summary>
		///  売上伝票日報（仕入伝票日報）印刷
		/// </summary>
		void PrintDenpyoNippoPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			// Same settings entry as in the detail report; this layout has 9 columns, addressed by
			// position in the switch below.
			int fieldNo = trdkbn * 2 + tskkbn;

			PrintFields fields = new PrintFields();
			// Unlike the detail report, the input number here depends only on input-date order.
			fields.AddField("H", 0, 0, 10 + 2, 1, 0.3, 0, 0.3, 0, "入力番号", MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3);
			fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, MyApplication.GetTradeName(tskkbn, trdkbn) + "日", true);
			fields.AddField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
			fields.AddField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "取引先名", true);
			fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "支店名", CompanySetting.hden[fieldNo].stninp == 1);
			fields.AddField("H", 0, 0, 5, 1, 0.3, 0, 0.3, 0, "決済", CompanySetting.hden[fieldNo].kkbinp == 1);
			fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, "商品額", true);
			fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, "消費税", true);
			fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, MyApplication.GetTradeName(tskkbn, trdkbn) + "金額", true);
			fields.RecalcLayout();

			float width = fields.TotalWidth;

			PrintText(documentName, fontMG20, blackBrush, 0, 0, width, 2, centerTopAlign);

			DateTime bgnDate = MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3 ? MyApplication.Conditions.bgnday2[0] : MyApplication.Conditions.bgnday[tskkbn, trdkbn];
			DateTime endDate = MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3 ? MyApplication.Conditions.endday2[0] : MyApplication.Conditions.endday[tskkbn, trdkbn];
			string dateStr = string.Format("{0}期間：{1}～{2}",
				MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3 ? "入力" : MyApplication.GetTradeName(tskkbn, trdkbn),
				MyApplication.GetDateString(bgnDate), MyApplication.GetDateString(endDate));
			PrintText(dateStr, fontMG10, blackBrush, 0.5, 2, width, 1, leftMidAlign);
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, width - 1, 1, rightMidAlign);

			foreach (PrintFields.FIELDINFO field in fields.FieldInfoes)
			{
				if (field.Visible)
				{
					RectangleF rt = field.TextRect;
					rt.Y += 3;
					PrintText(field.Text, fontMG10, blackBrush, rt, evenMidAlign);
				}
			}

			double line = 4;
			for (int i = 0; i < maxDetailLines; i++)
			{
				int index = maxDetailLines * (e.CurrentPage - 1) + i;
				if (index >= hanbaiRecList.Count)
					break;

				HANBAIREC hir = hanbaiRecList[index];

				// Slip rows are not hatched here; only day and period totals are.
				if (hir.meikbn >= 98)
					PrintFillRect(0, line, width, 1, MyApplication.PrintHatchingBrush);

				for (int j = 0; j < fields.FieldInfoes.Count; j++)
				{
					// Day and period rows print only the label (column 3) and the three amount
					// columns.
					if (hir.meikbn >= 98 && j != 3 && j < 6)
						continue;

					PrintFields.FIELDINFO field = fields.FieldInfoes[j];
					if (field.Visible)
					{
						RectangleF rt = field.TextRect;
						rt.Y += (float)line;
						switch (j)
						{
							case 0:
							{
								// The group number is printed modulo 100, so group 123 prints as
								// 23.
								string str = string.Format("{0}-{1:00}-{2:0000}", MyApplication.GetDateString(hir.inphzk, "yyMMdd"), hir.grpnum % 100, hir.inpnum);
								PrintText(str, fontM10, blackBrush, rt, evenMidAlign);
							}
							break;
							case 1:
							{
								// In trade-date order a trade date equal to the previous row's is
								// left blank.
								if (MyApplication.Conditions.nipodr[tskkbn, trdkbn] >= 3 && index != 0 && hir.hizuke == hanbaiRecList[index - 1].hizuke)
									continue;
								string str = MyApplication.GetDateString(hir.hizuke, "yy/MM/dd");
								PrintText(str, fontM10, blackBrush, rt, evenMidAlign);
							}
							break;
							case 2:
							{
								PrintText(hir.denpno.ToString(), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 3:
							{
								// A slip row shows its partner's name; in this list any other row
								// is a day or period total, labelled by meikbn - 98.
								if (hir.meikbn == 97)
								{
									PrintText(torisakiMst.GetShortName(tskkbn, hir.tskcod), fontM10, blackBrush, rt, leftMidAlign);
								}
								else
								{
									PrintText("※※", fontM10, blackBrush, rt, evenMidAlign);
									rt.Inflate(-4, 0);
									PrintText(new string[] { "日計", "期間計" }[hir.meikbn - 98], fontM10, blackBrush, rt, evenMidAlign);
								}
							}
							break;
							case 4:
							{
								PrintText(sitenMst.GetShortName(tskkbn, hir.tskcod, hir.stncod), fontM10, blackBrush, rt, leftMidAlign);
							}
							break;
							case 5:
							{
								PrintText(hir.keskbn == 0 ? "掛け" : "現金", fontM10, blackBrush, rt, evenMidAlign);
							}
							break;
							case 6:
							{
								if (hir.noukbn == 2)
									continue;
								// Goods amount is total minus tax: a slip of 1100 with 100 tax
								// prints 1000.
								PrintText((hir.kingak - hir.szegak).ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 7:
							{
								if (hir.noukbn == 2)
									continue;
								PrintText(hir.szegak.ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 8:
							{
								if (hir.noukbn != 2)
									PrintText(hir.kingak.ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
						}
					}
				}

				line++;
			}

			PrintRect(0, 3, width, line - 3, boldPen);
			PrintLine(0, 4, width, 0, boldPen);
			for (int y = 5; y < line; y++)
				PrintLine(0, y, width, 0, thinPen);
			for (int x = 1; x < fields.FieldInfoes.Count; x++)
			{
				PrintFields.FIELDINFO field = fields.FieldInfoes[x];
				PrintLine(field.FrameRect.X, 3, 0, line - 3, thinPen);
			}

			e.HasMorePages = maxDetailLines * e.CurrentPage < hanbaiRecList.Count;
		}

		/// <summary>
		///  日計表（仕入日計表）印刷
		/// </summary>
		void PrintNikkeihyoPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			int fieldNo = trdkbn * 2 + tskkbn;

			PrintFields fields = new PrintFields();
			// Only one date column is visible: the input date for nipodr below 3, the trade date
			// for nipodr 3.
			fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入力日", MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3);
			fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, MyApplication.GetTradeName(tskkbn, trdkbn) + "日", MyApplication.Conditions.nipodr[tskkbn, trdkbn] == 3);
			// When the settings allow a payment type, each of goods, tax and total is split into
			// cash and credit; otherwise three wider combined columns are used.
			if (CompanySetting.hden[fieldNo].kkbinp == 1)
			{
				fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, "現金商品額", true);
				fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, "現金消費税", true);
				fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, "現金" + MyApplication.GetTradeName(tskkbn, trdkbn) + "計", true);
				fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, "掛商品額", true);
				fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, "掛消費税", true);
				fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, "掛" + MyApplication.GetTradeName(tskkbn, trdkbn) + "計", true);
				fields.AddField("H", 0, 0, 10 + 3, 1, 0.3, 0, 0.3, 0, MyApplication.GetTradeName(tskkbn, trdkbn) + "計", true);
			}
			else
			{
				fields.AddField("H", 0, 0, 19 + 7, 1, 0.3, 0, 0.3, 0, "商品額", true);
				fields.AddField("H", 0, 0, 19 + 7, 1, 0.3, 0, 0.3, 0, "消費税", true);
				fields.AddField("H", 0, 0, 19 + 7, 1, 0.3, 0, 0.3, 0, MyApplication.GetTradeName(tskkbn, trdkbn) + "計", true);
			}
			fields.RecalcLayout();

			float width = fields.TotalWidth;

			PrintText(documentName, fontMG20, blackBrush, 0, 0, width, 2, centerTopAlign);

			DateTime bgnDate = MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3 ? MyApplication.Conditions.bgnday2[0] : MyApplication.Conditions.bgnday[tskkbn, trdkbn];
			DateTime endDate = MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3 ? MyApplication.Conditions.endday2[0] : MyApplication.Conditions.endday[tskkbn, trdkbn];
			string dateStr = string.Format("{0}期間：{1}～{2}",
				MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3 ? "入力" : MyApplication.GetTradeName(tskkbn, trdkbn),
				MyApplication.GetDateString(bgnDate), MyApplication.GetDateString(endDate));
			PrintText(dateStr, fontMG10, blackBrush, 0.5, 2, width, 1, leftMidAlign);
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, width - 1, 1, rightMidAlign);

			foreach (PrintFields.FIELDINFO field in fields.FieldInfoes)
			{
				if (field.Visible)
				{
					RectangleF rt = field.TextRect;
					rt.Y += 3;
					PrintText(field.Text, fontMG10, blackBrush, rt, evenMidAlign);
				}
			}

			double line = 4;
			for (int i = 0; i < maxDetailLines; i++)
			{
				int index = maxDetailLines * (e.CurrentPage - 1) + i;
				if (index >= hanbaiRecList.Count)
					break;

				HANBAIREC hir = hanbaiRecList[index];

				// Only the period total is hatched; the list holds just day rows and the period
				// row for this report.
				if (hir.meikbn == 99)
					PrintFillRect(0, line, width, 1, MyApplication.PrintHatchingBrush);

				for (int j = 0; j < fields.FieldInfoes.Count; j++)
				{
					PrintFields.FIELDINFO field = fields.FieldInfoes[j];
					if (field.Visible)
					{
						RectangleF rt = field.TextRect;
						rt.Y += (float)line;
						switch (j)
						{
							case 0:
							{
								// The period row replaces its date with the label in whichever
								// date column is visible.
								if (hir.meikbn != 99)
								{
									string str = MyApplication.GetDateString(hir.inphzk, "yy/MM/dd");
									PrintText(str, fontM10, blackBrush, rt, evenMidAlign);
								}
								else
								{
									PrintText("期間計", fontM10, blackBrush, rt, evenMidAlign);
								}
							}
							break;
							case 1:
							{
								if (hir.meikbn != 99)
								{
									string str = MyApplication.GetDateString(hir.hizuke, "yy/MM/dd");
									PrintText(str, fontM10, blackBrush, rt, evenMidAlign);
								}
								else
								{
									PrintText("期間計", fontM10, blackBrush, rt, evenMidAlign);
								}
							}
							break;
							case 2:
							{
								// Cash columns use the reused fields: irisu is the cash total and
								// barasu the cash tax, so cash goods = irisu - barasu.
								if (CompanySetting.hden[fieldNo].kkbinp == 1)
									PrintText((hir.irisu - hir.barasu).ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
								else
									PrintText((hir.kingak - hir.szegak).ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 3:
							{
								if (CompanySetting.hden[fieldNo].kkbinp == 1)
									PrintText(hir.barasu.ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
								else
									PrintText(hir.szegak.ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 4:
							{
								if (CompanySetting.hden[fieldNo].kkbinp == 1)
									PrintText(hir.irisu.ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
								else
									PrintText(hir.kingak.ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 5:
							{
								// Credit values are what remains after cash. Example: a cash slip
								// 1100 (tax 100) and a credit slip 2200 (tax 200) give kingak
								// 3300, szegak 300, irisu 1100, barasu 100, so credit goods = 3300
								// - 1100 - 200 = 2000.
								PrintText((hir.kingak - hir.irisu - (hir.szegak - hir.barasu)).ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 6:
							{
								PrintText((hir.szegak - hir.barasu).ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 7:
							{
								// Credit total; with the same example, 3300 - 1100 = 2200.
								PrintText((hir.kingak - hir.irisu).ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
							case 8:
							{
								// Column 8 exists only in the split layout and holds the combined
								// total of cash and credit.
								PrintText(hir.kingak.ToString("#,###,###"), fontM10, blackBrush, rt, rightMidAlign);
							}
							break;
						}
					}
				}

				line++;
			}

			PrintRect(0, 3, width, line - 3, boldPen);
			PrintLine(0, 4, width, 0, boldPen);
			for (int y = 5; y < line; y++)
				PrintLine(0, y, width, 0, thinPen);
			for (int x = 1; x < fields.FieldInfoes.Count; x++)
			{
				PrintFields.FIELDINFO field = fields.FieldInfoes[x];
				PrintLine(field.FrameRect.X, 3, 0, line - 3, thinPen);
			}

			e.HasMorePages = maxDetailLines * e.CurrentPage < hanbaiRecList.Count;
		}
	}
}
