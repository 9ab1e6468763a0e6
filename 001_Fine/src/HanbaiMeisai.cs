/*
 * Builds a customer's sales detail listing from Hanbai rows between two dates. Each row becomes a
 * MEISAIREC line, and slip, daily, monthly and period subtotal lines are added along with a
 * running balance. Syukei is the entry point: it stores the customer key and cash option in
 * fields, then either hands off to SyohinSyukei for a per-product, per-day quantity table or walks
 * one ordered reader through nested page, month, day and slip loops. Each page becomes a SUBDOCREC
 * holding its own TorisakiSum and line list, and the pages are collected in SubdocRecList. IsPrint
 * and GetMeisaiName are meant to be used after Syukei has filled that list and set the stored
 * options.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// Summary description for HanbaiMeisai.
	/// </summary>
	public class HanbaiMeisai
	{
		/// <summary>
		/// One printable line. zandak is the running balance at the moment the line was made. The
		/// Top/Bottom flags mark where the line starts or ends a run of equal list, vehicle,
		/// destination, branch, date or slip values, so a printer can draw group breaks.
		/// </summary>
		public class MEISAIREC : ICloneable
		{
			// 該当行であるかどうか
			public bool listTop;			// リストの先頭
			public bool listBottom;			// リストの終了
			public bool syaryoTop;			// 車両の開始
			public bool syaryoBottom;		// 車両の終了
			public bool hassosakiTop;		// 発送先の開始
			public bool hassosakiBottom;	// 発送先の終了
			public bool sitenTop;			// 支店の開始
			public bool sitenBottom;		// 支店の終了
			public bool hizukeTop;			// 日付の開始
			public bool hizukeBottom;		// 日付の終了
			public bool pageTop;			// ページの先頭
			public bool pageBottom;			// ページの終了
			public bool denpyoTop;			// 伝票の開始
			public bool denpyoBottom;		// 伝票の終了
			public HANBAIREC hanbaiRec;
			public int kknzei;				// 税金額
			public int kessai;				// 決済額
			public int zandak;				// 残高
			/// <summary>
			/// Only SyohinSyukei allocates this, with 31 entries; a row dated d days after the
			/// start date is added at hsuryo[d].
			/// </summary>
			public decimal[] hsuryo;		// 品目別集計用の 1 ～ 31 日の各入数
			public Tax tax = new Tax();		// タックス集計
			public int	kzegak;				// 軽油税金額

			/// <summary>
			/// MemberwiseClone copies every field, then hanbaiRec alone is deep-copied, so the
			/// clone's meikbn and amounts can change independently. tax and hsuryo still refer to
			/// the same objects as the original's.
			/// </summary>
			public object Clone()
			{
				MEISAIREC meisairec = (MEISAIREC)MemberwiseClone();
				meisairec.hanbaiRec = (HANBAIREC)hanbaiRec.Clone();
				return meisairec;
			}
		}

		/// <summary>
		/// One page of the listing: the branch and category codes that key the page (0 when pages
		/// are not split by them), the customer summary accumulated over its rows, and its ordered
		/// lines.
		/// </summary>
		public class SUBDOCREC {
			public short stncod;	// 支店コード
			public short buncod;	// 分類コード
			private TorisakiSum torisakiSum = new TorisakiSum();
			private List<MEISAIREC> meisaiRecList = new List<MEISAIREC>();

			public TorisakiSum TorisakiSum {
				get {
					return torisakiSum;
				}
			}
			public List<MEISAIREC> MeisaiRecList {
				get {
					return meisaiRecList;
				}
			}
		}

		/// <summary>
		/// Filled by Syukei or SyohinSyukei; both clear it first, so each call replaces the
		/// previous result.
		/// </summary>
		private List<SUBDOCREC> subdocRecList = new List<SUBDOCREC>();

		public List<SUBDOCREC> SubdocRecList {
			get {
				return subdocRecList;
			}
		}
		//プロパティ	製品部門別集計数	(1)	:灯油
		//				(2)	:軽油
		//				(3)	:その他
		private int [] bumonTotal = new int[4];
		/// <summary>
		/// Returns the array itself, so callers read the live totals; Syukei adds sale amounts at
		/// the index given by each product's sbucod.
		/// </summary>
		public int [] BumonTotal {
			get {
				return bumonTotal;
			}
		}
		// --------------------------------インスタンスデータ
		TorisakiMst	torisakiMst	= new TorisakiMst();
		SitenMst	sitenMst	= new SitenMst();
		SyohinMst	syohinMst	= new SyohinMst();
		HanbaiDat	hanbaiDat	= new HanbaiDat();
		/// <summary>
		/// Set only by Syukei and read later by SyohinSyukei and IsPrint, so these fields reflect
		/// the most recent Syukei call.
		/// </summary>
		private byte	tskkbn;
		public string	tskcod;
		private bool	printGenkin;
		//-------------------------------- コンストラクタ
		public HanbaiMeisai()
		{
		}
		//-----------------------------------------
		//クリア
		public void Clear()
		{
			// Removes the pages only; BumonTotal keeps its values until the next non-product
			// Syukei run resets them.
			subdocRecList.Clear();
		}
		//-----------------------------------------
		//集計を行う
		public bool Syukei(string title, DateTime bgnday, DateTime endday, byte tskkbn, string tskcod, int printOrder, bool sitenNewPage, bool bunruiNewPage, bool[] printSel, bool printGenkin, bool printBumonTotal, bool showProgress)
		{
			// Stored before the branch below because SyohinSyukei takes the customer key from
			// these fields, not from parameters.
			this.tskkbn = tskkbn;
			this.tskcod = tskcod;
			this.printGenkin = printGenkin;

			// Product order ignores the page, sort and printSel options entirely.
			if (printOrder == 4) {		// 製品別
				return SyohinSyukei(title, bgnday, endday, showProgress);
			}
			subdocRecList.Clear();
			bumonTotal[0] = bumonTotal[1] = bumonTotal[2] = bumonTotal[3] = 0;
			// 得意先マスターのリードとキーセット
			TORISAKIREC torisakiRec = new TORISAKIREC();
			// The customer master supplies krdate, the date after which rows are read, and zandak,
			// the opening balance.
			torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
			// リードとキーセットを行う
			string sqlWhere;
			// Split mode reads from bgnday inclusive and orders by stncod (then buncod) first, so
			// each page's rows arrive together. The remaining keys keep a slip's lines adjacent
			// within each date.
			if (sitenNewPage || bunruiNewPage) {
				sqlWhere = string.Format("select * from Hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke >= '{2}' and hizuke <= '{3}' and trdkbn >= 2 and trdkbn <= 4 and noukbn <> 2 order by stncod", tskkbn, EscapeSql(tskcod), bgnday.ToShortDateString(), endday.ToShortDateString());
				if (bunruiNewPage) {
					sqlWhere += ", buncod";
				}
				sqlWhere += ", hizuke, trdkbn, trdtyp, denpno, inphzk, grpnum, inpnum, linnum";
			}
			else {
				// Non-split mode starts just after krdate so rows between it and bgnday can be
				// folded into the opening balance. Example: krdate March 31 and bgnday April 10
				// make the April 1 to 9 rows carryover only.
				sqlWhere = string.Format("select * from Hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and hizuke <= '{3}' and trdkbn >= 2 and trdkbn <= 4  and noukbn <> 2 order by hizuke, trdkbn, trdtyp, denpno, inphzk, grpnum, inpnum, linnum", tskkbn, EscapeSql(tskcod), torisakiRec.krdate.ToShortDateString(), endday.ToShortDateString());
			}
			hanbaiDat.OpenSqlDataReader(sqlWhere);
			HANBAIREC hanbaiRec = new HANBAIREC();
			// status is the single "current row is valid" flag shared by every nested loop.
			// hanbaiRec is overwritten by each read, which is why lines store Clone copies.
			bool status = hanbaiDat.ReadSqlDataReader(hanbaiRec);
			// プログレスダイアログボックスを表示する
			ProgressDialog progressDialog = null;
			if (status && showProgress) {
				// The dialog's maximum comes from a separate count query over the same SQL; Value
				// then advances once per row read.
				progressDialog = new ProgressDialog(title, 0, MdoTable.GetSelRecordCount(sqlWhere));
				progressDialog.UpperMessage = "表示するデータを集計中です...";
				progressDialog.CancelButtonEnabled = true;
				progressDialog.Start();
			}
			// 集計
			SUBDOCREC subdocRec = new SUBDOCREC();
			subdocRec.TorisakiSum.bgnday = bgnday;
			subdocRec.TorisakiSum.endday = endday;
			// Only the non-split query returns rows before bgnday. Those rows go into the page
			// summary, never into the line list, starting from the master balance.
			if ( !sitenNewPage && !bunruiNewPage ) {
				subdocRec.TorisakiSum.zenzan = torisakiRec.zandak;	// 開始日の前日までを集計する
				while ( status && hanbaiRec.hizuke < bgnday ) {
					subdocRec.TorisakiSum.Add(hanbaiRec);		// 取先集計
					status = hanbaiDat.ReadSqlDataReader(hanbaiRec);
					// ***該当数
					if (progressDialog != null) {
						// On cancel the reader and dialog are closed and false is returned; any
						// pages already added to SubdocRecList stay there.
						progressDialog.Value++;
						if (progressDialog.CancelButtonClicked) {
							hanbaiDat.CloseSqlDataReader();
							progressDialog.Close();
							return false;
						}
					}
				}
			}
			// Running balance written into each line's zandak as rows are processed in date order.
			int downZandak = subdocRec.TorisakiSum.zenzan;			// 明細に印字する残高の初期値
			bool firstFlag = true;
			// Each pass builds one page. In non-split mode the inner loops stop only at the end of
			// data, giving a single page; in split mode they stop when the branch or category
			// changes.
			while ( status )
			{
				SUBDOCREC pageRec;
				// The first page reuses subdocRec so it keeps the carryover summary gathered
				// above.
				if (firstFlag) {
					pageRec = subdocRec;
					firstFlag = false;
				}
				else {
					pageRec = new SUBDOCREC();
					pageRec.TorisakiSum.bgnday = bgnday;
					pageRec.TorisakiSum.endday = endday;
				}
				pageRec.stncod = (sitenNewPage || bunruiNewPage) ? hanbaiRec.stncod : (short)0;
				pageRec.buncod = (bunruiNewPage) ? hanbaiRec.buncod : (short)0;
				// 明細集計
				List<MEISAIREC> list = pageRec.MeisaiRecList;
				// Adds an opening line with meikbn 32 carrying the starting balance, only in
				// non-split mode and only when printSel[32] is set.
				if (!sitenNewPage && !bunruiNewPage && printSel[32]) {
					MEISAIREC meisaiRec = new MEISAIREC();
					meisaiRec.hizukeBottom = true;
					meisaiRec.hanbaiRec	= new HANBAIREC();
					meisaiRec.hanbaiRec.meikbn = 32;
					meisaiRec.zandak = downZandak;
					list.Add(meisaiRec);
				}
				// 以下計算式
				MEISAIREC meisairecGOUKEI		= new MEISAIREC();      //期間計
				meisairecGOUKEI.hanbaiRec		= new HANBAIREC();
				meisairecGOUKEI.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_KIKANKEI;
				while (status) {
					// Because && binds tighter than ||: in split mode a branch change ends the
					// page, and with category splitting a category change also does. The same test
					// is repeated at every nesting level so a key change unwinds all loops.
					if ( (sitenNewPage || bunruiNewPage) && hanbaiRec.stncod != pageRec.stncod || bunruiNewPage && hanbaiRec.buncod != pageRec.buncod ) {
						break;
					}
					DateTime afterMonth	= bgnday.AddMonths(1);
					// Advances afterMonth in whole months from bgnday until it passes the current
					// row's date, so months count from the start day rather than the calendar.
					// Example: bgnday Jan 10 and a row on Mar 15 give Feb 10, Mar 10, then Apr 10.
					for(;hanbaiRec.hizuke >= afterMonth;afterMonth = afterMonth.AddMonths(1)) {
					}
					MEISAIREC meisairecGEKKEI	= new MEISAIREC();      //月計
                    meisairecGEKKEI.hanbaiRec = new HANBAIREC();
                    meisairecGEKKEI.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_GEKKEI;
					while (status) {
						if ( (sitenNewPage || bunruiNewPage) && hanbaiRec.stncod != pageRec.stncod || bunruiNewPage && hanbaiRec.buncod != pageRec.buncod ) {
							break;
						}
						// The daily total takes the date of its first row; the day-change test
						// after each slip compares against it.
						MEISAIREC meisairecNikei = new MEISAIREC();     //日計
                        meisairecNikei.hanbaiRec = new HANBAIREC();
                        meisairecNikei.hanbaiRec.hizuke = hanbaiRec.hizuke;
                        meisairecNikei.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_HIKEI;
						while (status) {
							if ( (sitenNewPage || bunruiNewPage) && hanbaiRec.stncod != pageRec.stncod || bunruiNewPage && hanbaiRec.buncod != pageRec.buncod ) {
								break;
							}
							MEISAIREC meisairecD	= new MEISAIREC();      //伝票計
                            meisairecD.hanbaiRec = new HANBAIREC();
							// 支店計、伝票番号計の集計を行う
							// ***支店計***
                            MyApplication.CopyHanbaiHeader(meisairecD.hanbaiRec, hanbaiRec);
							// In entry order, optional branch and destination header lines precede
							// each slip when their codes are nonzero. Both are clones of
							// meisairecD with only meikbn changed between them.
							if (printOrder == 0) {
								if (printSel[(int)Fine_hman.MEIKBN.MEIKBN_SITENKEI] && hanbaiRec.stncod != 0) {
									meisairecD.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_SITENKEI;
                                    meisairecD.zandak = downZandak;
									list.Add((MEISAIREC)meisairecD.Clone());
								}
								if (printSel[(int)Fine_hman.MEIKBN.MEIKBN_HASSOSAKIKEI] && hanbaiRec.hskcod != 0) {
									meisairecD.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_HASSOSAKIKEI;
                                    meisairecD.zandak = downZandak;
									list.Add((MEISAIREC)meisairecD.Clone());
								}
							}
                            // From here meisairecD is the slip total: DENKEI for trdkbn 3 rows,
                            // DENKEI2 otherwise.
                            meisairecD.hanbaiRec.meikbn = hanbaiRec.trdkbn == 3 ? (byte)Fine_hman.MEIKBN.MEIKBN_DENKEI : (byte)Fine_hman.MEIKBN.MEIKBN_DENKEI2;
							// Counts the slip's lines actually added; it decides below whether
							// slip total lines appear.
							int cnt = 0;
							while (status) {
								// Ends the slip once the current row differs in any field
								// SameDenpyo compares from the header copied off the slip's first
								// row.
								if (!SameDenpyo(hanbaiRec, meisairecD.hanbaiRec)) {
									break;
								}
								MEISAIREC meisairec = new MEISAIREC();
                                meisairec.hanbaiRec = (HANBAIREC)hanbaiRec.Clone();
								// 得意先集計に集計を行う
								pageRec.TorisakiSum.Add(hanbaiRec);
								// 取先残高
								if (hanbaiRec.trdkbn != 3) {
                                    // Example: balance 10000 and a 3000 line with keskbn 0 gives
                                    // 13000. The same line with keskbn 1 leaves 10000, but the
                                    // slip total still gains 3000.
                                    if (hanbaiRec.meikbn <= 4) {
                                        if (hanbaiRec.keskbn == 0) {
                                            downZandak += hanbaiRec.kingak;      // 決済なしなら取引先残高に変動アリ
                                        }
										meisairecD.hanbaiRec.kingak += hanbaiRec.kingak;
									}
								}
								else {
									// trdkbn 3 rows become payment lines and lower the balance,
									// e.g. 13000 − 5000 = 8000.
									meisairec.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_NYUKIN;
									downZandak -= hanbaiRec.kingak;
									meisairecD.hanbaiRec.kingak	+= hanbaiRec.kingak;
								}
								// Tax rows are also tracked separately in szegak and in the slip's
								// tax breakdown.
								if (hanbaiRec.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_SHOHIZEI) {		// 消費税
									meisairecD.hanbaiRec.szegak += hanbaiRec.kingak;
									meisairecD.tax.AddTax(Tax.GetTaxFromSyohizeiRec(hanbaiRec));
								}
								if ( hanbaiRec.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_KEIYUZEI ) {		// 軽油税
									meisairecD.kzegak += hanbaiRec.kingak;
								}
								// A sale line is printed if its meikbn is selected and it is
								// either unsettled (keskbn 0) or cash printing is on. A payment
								// line is printed if NYUKIN is selected. zandak is the balance
								// after this row.
								if ( (hanbaiRec.trdkbn != 3 && printSel[(int)hanbaiRec.meikbn] && (hanbaiRec.keskbn == 0 || printGenkin))
										|| (hanbaiRec.trdkbn == 3 && printSel[(int)Fine_hman.MEIKBN.MEIKBN_NYUKIN]) ) {
									// 現金決済以外の金額
									meisairec.zandak = downZandak;
									list.Add(meisairec);
									++cnt;
								}
								// 部門集計（灯油、軽油、その他）
								if (printBumonTotal && hanbaiRec.trdkbn == 2 && hanbaiRec.meikbn < 2 ) {
									SYOHINREC syohinRec = new SYOHINREC();
									syohinMst.GetRecord(syohinRec, hanbaiRec.shncod);
									bumonTotal[(int)syohinRec.sbucod] += hanbaiRec.kingak;
								}
								// Reads the next row into the same hanbaiRec; every enclosing loop
								// tests it next.
								status = hanbaiDat.ReadSqlDataReader(hanbaiRec);
								// ***該当数
								if (progressDialog != null) {
									progressDialog.Value++;
									if (progressDialog.CancelButtonClicked) {
										hanbaiDat.CloseSqlDataReader();
										progressDialog.Close();
										return false;
									}
								}
							}
							if (cnt > 0 && meisairecD.hanbaiRec.trdkbn == 2 && meisairecD.hanbaiRec.keskbn == 1 ) {	// 掛売上が対象
								meisairecD.hanbaiRec.meikbn = 31;
								meisairecD.zandak = downZandak;
								list.Add((MEISAIREC)meisairecD.Clone());
								meisairecD.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_DENKEI2;
							}
							// DENKEI2 totals are kept whenever printOrder is nonzero even if
							// unselected, because the regrouping below sums them; the removal step
							// afterwards drops them.
							if (cnt > 0 || (meisairecD.hanbaiRec.kingak != 0 && (meisairecD.hanbaiRec.keskbn == 0 || printGenkin))) {
								if ( (meisairecD.hanbaiRec.trdkbn == 2 && (printSel[(int)Fine_hman.MEIKBN.MEIKBN_DENKEI2] || printOrder != 0))
										|| (meisairecD.hanbaiRec.trdkbn == 3 && printSel[(int)Fine_hman.MEIKBN.MEIKBN_DENKEI])) {
									// 伝票計
									meisairecD.zandak = downZandak;
									list.Add((MEISAIREC)meisairecD.Clone());
								}
								// 日計に加算
								if (meisairecD.hanbaiRec.trdkbn == 3) {
									meisairecNikei.kessai += meisairecD.hanbaiRec.kingak;
								}
								else {
									meisairecNikei.hanbaiRec.kingak += meisairecD.hanbaiRec.kingak;
									meisairecNikei.hanbaiRec.szegak += meisairecD.hanbaiRec.szegak;
									if (meisairecD.hanbaiRec.keskbn == 1) {	// 掛売
										meisairecNikei.kessai += meisairecD.hanbaiRec.kingak;
									}
									meisairecNikei.tax.AddTax(meisairecD.tax);
									meisairecNikei.kzegak += meisairecD.kzegak;
								}
							}
							// A day can only close on a slip boundary, since this test runs after
							// the whole slip is consumed.
							if (hanbaiRec.hizuke != meisairecNikei.hanbaiRec.hizuke) {
								break;
							}
						}	// while(hanbaiRec)
						// The daily line prints only with a nonzero amount, or with payments shown
						// and nonzero kessai; the day always adds into the month.
						if (printSel[(int)Fine_hman.MEIKBN.MEIKBN_HIKEI]) {
							if (meisairecNikei.hanbaiRec.kingak != 0 || (printSel[(int)Fine_hman.MEIKBN.MEIKBN_DENKEI] && meisairecNikei.kessai != 0)) {
								// 日計
								meisairecNikei.zandak = downZandak;
								list.Add(meisairecNikei);
							}
						}
						// 月計に加算
						meisairecGEKKEI.hanbaiRec.kingak += meisairecNikei.hanbaiRec.kingak;
						meisairecGEKKEI.hanbaiRec.szegak += meisairecNikei.hanbaiRec.szegak;
						meisairecGEKKEI.tax.AddTax(meisairecNikei.tax);
						meisairecGEKKEI.kzegak += meisairecNikei.kzegak;
						meisairecGEKKEI.kessai += meisairecNikei.kessai;
						// The month closes when the date reaches afterMonth; the next month pass
						// recomputes afterMonth from bgnday.
						if (hanbaiRec.hizuke >= afterMonth) {
							break;
						}
					}	// while(hanbaiRec)
					//　月計
					if (printSel[(int)Fine_hman.MEIKBN.MEIKBN_GEKKEI]) {
						meisairecGEKKEI.zandak = downZandak;
						list.Add(meisairecGEKKEI);
					}
					// 期間計に加算
					meisairecGOUKEI.hanbaiRec.kingak += meisairecGEKKEI.hanbaiRec.kingak;
					meisairecGOUKEI.hanbaiRec.szegak += meisairecGEKKEI.hanbaiRec.szegak;
					meisairecGOUKEI.tax.AddTax(meisairecGEKKEI.tax);
					meisairecGOUKEI.kzegak += meisairecGEKKEI.kzegak;
					meisairecGOUKEI.kessai	+= meisairecGEKKEI.kessai;
				}	// while(hanbaiRec)
				// 期間計
				if (list.Count > 0 && printSel[(int)Fine_hman.MEIKBN.MEIKBN_KIKANKEI]) {
					meisairecGOUKEI.zandak = downZandak;
					list.Add(meisairecGOUKEI);
				}
				// ------------------------------
				// 並び替え
				// ------------------------------
				if (printOrder != 0) {
					//SORT
					for (int i = 0; i < list.Count-1; i++) {
						if (Compare(printOrder, list[i].hanbaiRec, list[i + 1].hanbaiRec) > 0) {
							for (int j = i; j >= 0; j--) {
								if (Compare(printOrder, list[j].hanbaiRec, list[j + 1].hanbaiRec) <= 0) {
									break;
								}
                                MEISAIREC m = list[j];
								list[j] = list[j + 1];
								list[j + 1] = m;
							}
						}
					}
				}
				// Branch order walks runs of equal stncod in the sorted list, inserting an
				// optional header before each run and an optional branch total after it. The walk
				// stops at the period total, which Compare keeps last.
				if (printOrder == 1) {
					// 支店計の挿入
					for (int i = 0; i < list.Count;) {
						// 期間計の前に挿入する
						if (list[i].hanbaiRec.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_KIKANKEI) {
							break;
						}
						// 伝票計(2)を集計する
						MEISAIREC meisairecD		= new MEISAIREC();                      //伝票計（2)
						meisairecD.hanbaiRec = new HANBAIREC();
						meisairecD.hanbaiRec.tskcod = list[i].hanbaiRec.tskcod;
						meisairecD.hanbaiRec.stncod = list[i].hanbaiRec.stncod;
						// Regrouped total lines carry zandak 0 rather than a running balance.
						meisairecD.zandak = 0;
						if (printSel[(int)Fine_hman.MEIKBN.MEIKBN_SITENKEI]) {
							meisairecD.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_SITENKEI;
							list.Insert(i, (MEISAIREC)meisairecD.Clone());
							++i;
						}
						// 集計
						for (; i < list.Count; i++) {
							MEISAIREC meisairec = list[i];
							if (meisairec.hanbaiRec.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_KIKANKEI || meisairec.hanbaiRec.stncod != meisairecD.hanbaiRec.stncod) {
								break;
							}
							if (meisairec.hanbaiRec.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_DENKEI2) {
								meisairecD.hanbaiRec.kingak += meisairec.hanbaiRec.kingak;
								meisairecD.hanbaiRec.szegak += meisairec.hanbaiRec.szegak;
								meisairecD.tax.AddTax(meisairec.tax);
								meisairecD.kzegak += meisairec.kzegak;
								meisairecD.kessai += meisairec.kessai;
							}
						}
						//　挿入
						if (printSel[(int)Fine_hman.MEIKBN.MEIKBN_SITENKINKEI]) {
							meisairecD.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_SITENKINKEI;
							list.Insert(i, (MEISAIREC)meisairecD.Clone());
							++i;
						}
					}
				}
				// Same regrouping by hskcod; header and total lines are added only for a nonzero
				// destination code.
				if (printOrder == 2) {
					// 発送先計の挿入
					for (int i = 0; i < list.Count;) {
						// 期間計の前に挿入する
						if (list[i].hanbaiRec.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_KIKANKEI) {
							break;
						}
						// 伝票計(2)を集計する
						MEISAIREC meisairecD			= new MEISAIREC();                      //伝票計（2)
                        meisairecD.hanbaiRec = new HANBAIREC();
						meisairecD.hanbaiRec.hskcod		= list[i].hanbaiRec.hskcod;
						meisairecD.zandak = 0;
						if (printSel[(int)Fine_hman.MEIKBN.MEIKBN_HASSOSAKIKEI] && meisairecD.hanbaiRec.hskcod != 0) {
							meisairecD.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_HASSOSAKIKEI;
							list.Insert(i, (MEISAIREC)meisairecD.Clone());
							++i;
						}
						// 集計
						for (; i < list.Count; i++) {
							MEISAIREC meisairec = list[i];
							if (meisairec.hanbaiRec.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_KIKANKEI || list[i].hanbaiRec.hskcod != meisairecD.hanbaiRec.hskcod) {
								break;
							}
							if (meisairec.hanbaiRec.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_DENKEI2 ) {
								meisairecD.hanbaiRec.kingak += meisairec.hanbaiRec.kingak;
								meisairecD.hanbaiRec.szegak += meisairec.hanbaiRec.szegak;
								meisairecD.tax.AddTax(meisairec.tax);
								meisairecD.kzegak += meisairec.kzegak;
								meisairecD.kessai += meisairec.kessai;
							}
						}
						//　挿入
						if(printSel[(int)Fine_hman.MEIKBN.MEIKBN_HASSOSAKIKINKEI] && meisairecD.hanbaiRec.hskcod != 0 ) {
							meisairecD.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_HASSOSAKIKINKEI;
							list.Insert(i, (MEISAIREC)meisairecD.Clone());
							++i;
						}
					}
				}
				// Vehicle order passes over lines with trdtyp not 0 or MAEZAN rows without
				// grouping them; runs of equal syaban get an optional header and total.
				if (printOrder == 3) {
					// 車番計の挿入
					for (int i = 0; i < list.Count;) {
						// 伝票計（1)以外は車番計は集計しない
						if ( list[i].hanbaiRec.trdtyp != 0 || list[i].hanbaiRec.trdkbn == (int)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_MAEZAN) {
							++i;
							continue;
						}
						// 伝票計(2)を集計する
						MEISAIREC meisairecD = new MEISAIREC();                      //伝票計（2)
                        meisairecD.hanbaiRec = new HANBAIREC();
						meisairecD.hanbaiRec.syaban = list[i].hanbaiRec.syaban;
						meisairecD.zandak = 0;
						if (printSel[(int)Fine_hman.MEIKBN.MEIKBN_SYABANKEI] && meisairecD.hanbaiRec.syaban != 0) {
							meisairecD.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_SYABANKEI;
							list.Insert(i, (MEISAIREC)meisairecD.Clone());
							++i;
						}
						// 集計
						for (; i < list.Count; i++) {
							MEISAIREC meisairec = list[i];
							if (meisairec.hanbaiRec.syaban != meisairecD.hanbaiRec.syaban || meisairec.hanbaiRec.trdtyp != 0 || meisairec.hanbaiRec.trdkbn == (int)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_MAEZAN) {
								break;
							}
                            if (meisairec.hanbaiRec.meikbn <= (int)Fine_hman.MEIKBN.MEIKBN_KEIYUZEI) {	// 数量の集計
								meisairecD.hanbaiRec.kingak += meisairec.hanbaiRec.kingak;
							}
							++i;
							if (i >= list.Count) {
								break;
							}
							meisairec = list[i];
							if (meisairec.hanbaiRec.syaban != meisairecD.hanbaiRec.syaban || meisairec.hanbaiRec.trdtyp != 0 || meisairec.hanbaiRec.trdkbn == (int)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_MAEZAN) {
								break;
							}
							if (meisairec.hanbaiRec.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_DENKEI2 ) {
								meisairecD.hanbaiRec.kingak += meisairec.hanbaiRec.kingak;
								meisairecD.hanbaiRec.szegak += meisairec.hanbaiRec.szegak;
								meisairecD.tax.AddTax(meisairec.tax);
								meisairecD.kzegak += meisairec.kzegak;
								meisairecD.kessai += meisairec.kessai;
							}
						}
						//　挿入
						if (printSel[(int)Fine_hman.MEIKBN.MEIKBN_SYABANKINKEI]) {
							meisairecD.hanbaiRec.meikbn = (int)Fine_hman.MEIKBN.MEIKBN_SYABANKINKEI;
							list.Insert(i, (MEISAIREC)meisairecD.Clone());
							++i;
						}
					}
				}
				// Drops the DENKEI2 lines that were kept only as inputs to regrouped totals; i--
				// re-checks the line that shifted into place.
				if (printOrder != 0 && !printSel[(int)Fine_hman.MEIKBN.MEIKBN_DENKEI2]) {
					// 印字しない場合の削除
					for (int i = 0 ; i < list.Count ; i++) {
						if (list[i].hanbaiRec.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_DENKEI2) {
							list.RemoveAt(i);
							i--;
						}
					}
				}
				// 頭部、底部
				for (int i = 0; i < list.Count; i++) {
                    MEISAIREC meisairec = list[i];
					if (meisairec.hanbaiRec.meikbn != (int)Fine_hman.MEIKBN.MEIKBN_KURIKOSHI) {
						meisairec.listTop			= (i == 0);
						meisairec.listBottom		= (i == list.Count - 1);
						meisairec.syaryoTop			= (i == 0) || meisairec.hanbaiRec.syaban != list[i - 1].hanbaiRec.syaban;
						meisairec.syaryoBottom		= (i == list.Count - 1) || meisairec.hanbaiRec.syaban != list[i + 1].hanbaiRec.syaban;
						meisairec.hassosakiTop 		= (i == 0) || meisairec.hanbaiRec.hskcod != list[i - 1].hanbaiRec.hskcod;
						meisairec.hassosakiBottom 	= (i == list.Count - 1) || meisairec.hanbaiRec.hskcod != list[i + 1].hanbaiRec.hskcod;
						meisairec.sitenTop 			= (i == 0) || meisairec.hanbaiRec.stncod != list[i - 1].hanbaiRec.stncod;
						meisairec.sitenBottom 		= (i == list.Count - 1) || meisairec.hanbaiRec.stncod != list[i + 1].hanbaiRec.stncod;
						if (meisairec.hanbaiRec.hizuke != MyApplication.NullDate) {
							meisairec.hizukeTop 	= (i == 0) || meisairec.hanbaiRec.hizuke != list[i - 1].hanbaiRec.hizuke;
							meisairec.hizukeBottom 	= (i == list.Count - 1) || meisairec.hanbaiRec.hizuke != list[i + 1].hanbaiRec.hizuke;
							meisairec.denpyoTop 	= (i == 0) || !SameDenpyo(meisairec.hanbaiRec, list[i - 1].hanbaiRec);
							meisairec.denpyoBottom 	= (i == list.Count - 1) || !SameDenpyo(meisairec.hanbaiRec, list[i + 1].hanbaiRec);
						}
					}
				}
				// Split mode drops empty pages. Calc finalises the page summary before it is
				// stored.
				if ((!sitenNewPage && !bunruiNewPage) || pageRec.MeisaiRecList.Count > 0) {
					pageRec.TorisakiSum.Calc();				// 集計
					subdocRecList.Add(pageRec);
				}
			}	// while(status)
			hanbaiDat.CloseSqlDataReader();
			// Non-split mode with no rows in range still yields one page, so the carryover summary
			// can be printed.
			if ( !sitenNewPage && !bunruiNewPage && subdocRecList.Count == 0 ) {
				subdocRec.TorisakiSum.Calc();				// 集計
				subdocRecList.Add(subdocRec);
			}
			// プログレスダイアログを閉じる
			if (progressDialog != null) {
				progressDialog.Close();
			}
			return true;
		}

		// 指定した条件によってプリントするかどうかを決める
		public bool IsPrint(byte cond)
		{
			// cond is a bitmask, and any matching bit suffices. Example: cond 6 prints when the
			// balance is negative or sales exist. Only the first page's summary is consulted.
			if (cond == 0) {			// 常時印刷
				return true;
			}
			if (subdocRecList.Count == 0) {
				return false;
			}
			TorisakiSum torisakiSum	= subdocRecList[0].TorisakiSum;		// 集計
			if ( (cond & 0x1) != 0 && torisakiSum.touzan > 0				// 1:繰越残>0
					|| (cond & 0x2) != 0 && torisakiSum.touzan < 0			// 2:繰越残<0
					|| (cond & 0x4) != 0 && (torisakiSum.dencnt[0] != 0 || (printGenkin && torisakiSum.dencnt[1] != 0)) //4:売上があるか
					|| (cond & 0x8) != 0 && torisakiSum.dencnt[2] != 0 ) {	// 8:集金があるか
				return true;
			}
			return false;
		}

		// 明細行の名前をつける
		//【消　費　税】
		//（　伝　　　票　　　計　）
		//（　日　　　　　計　）
		//（　期　間　計　）
		//（　支　店　計　）
		//（　発　送　先　計　）
		//※　現金お買い上げ　※
		//　繰　　　　　　　越　
		//（　車　　番　　計　）
		//【御預り金　額】
		//【御返し済額】
		public string GetMeisaiName(HANBAIREC hanbaiRec)
		{
			// Non-adjustment rows map meikbn to fixed labels. Branch, destination and vehicle
			// header lines, and any unmatched meikbn, fall back to shnnam.
			if(hanbaiRec.trdkbn != (int)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_CHOUSEI) {
				switch (hanbaiRec.meikbn) {
				case (int)Fine_hman.MEIKBN.MEIKBN_SITENKEI:
				case (int)Fine_hman.MEIKBN.MEIKBN_HASSOSAKIKEI:
				case (int)Fine_hman.MEIKBN.MEIKBN_SYABANKEI:
					return hanbaiRec.shnnam;
				case (int)Fine_hman.MEIKBN.MEIKBN_SHOHIZEI:
					return "【消  費  税】";
				case (int)Fine_hman.MEIKBN.MEIKBN_KEIYUZEI:
					return "【軽  油  税】";
				case (int)Fine_hman.MEIKBN.MEIKBN_DENKEI2:
				case (int)Fine_hman.MEIKBN.MEIKBN_DENKEI:
					return "（ 伝       票       計 ）";
				case (int)Fine_hman.MEIKBN.MEIKBN_HIKEI:						//日計
					return "（ 日                計 ）";
				case (int)Fine_hman.MEIKBN.MEIKBN_GEKKEI:						//月計
					return "（ 月                計 ）";
				case (int)Fine_hman.MEIKBN.MEIKBN_KIKANKEI:
					return "（ 期       間       計 ）";
				case (int)Fine_hman.MEIKBN.MEIKBN_SITENKINKEI:
					return "（ 支       店       計 ）";
				case (int)Fine_hman.MEIKBN.MEIKBN_HASSOSAKIKINKEI:
					return "（ 発    送    先    計 ）";
				case 31:
					// tskkbn 1 gives the customer purchase wording, and any other value gives the
					// purchase-from-supplier wording.
					string ret = hanbaiRec.tskkbn == 1 ? "※  現金お買い上げ  ※" : "※  現　金　仕　入  ※";
					return ret;
				case (int)Fine_hman.MEIKBN.MEIKBN_KURIKOSHI:
					return "※※  繰          越  ※※";
				case (int)Fine_hman.MEIKBN.MEIKBN_SYABANKINKEI:
					return "（ 車       番       計 ）";
				}
			}
			else {		// trdkbn == 3:調整
				if (hanbaiRec.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_NYUKIN) {
					// nkncod is used 1-based as an index into CompanySetting.kamoku.
					return "【御" + MyApplication.GetKessaiKindName(hanbaiRec.tskkbn) + "】" + CompanySetting.kamoku[hanbaiRec.nkncod-1];
				}
				if (hanbaiRec.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_DENKEI) {
					return "（ 伝       票       計 ）";
				}
			}
			return hanbaiRec.shnnam;
		}


		// 集計
		private bool SyohinSyukei(string title, DateTime bgnday, DateTime endday, bool showProgress)
		{
			// Uses the same reader, progress and carryover handling as non-split Syukei, but all
			// product lines go on a single page.
			subdocRecList.Clear();
			// 得意先マスターのリードとキーセット
			TORISAKIREC torisakiRec = new TORISAKIREC();
			torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
			// リードとキーセットを行う
			string sqlWhere = string.Format("select * from Hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and hizuke <= '{3}' and trdkbn >= 2 and trdkbn <= 4  and noukbn <> 2 order by hizuke, trdkbn, trdtyp, denpno, inphzk, grpnum, inpnum, linnum", tskkbn, EscapeSql(tskcod), torisakiRec.krdate.ToShortDateString(), endday.ToShortDateString());
			hanbaiDat.OpenSqlDataReader(sqlWhere);
			HANBAIREC hanbaiRec = new HANBAIREC();
			bool status = hanbaiDat.ReadSqlDataReader(hanbaiRec);
			// プログレスダイアログボックスを表示する
			ProgressDialog progressDialog = null;
			if (status && showProgress) {
				progressDialog = new ProgressDialog(title, 0, MdoTable.GetSelRecordCount(sqlWhere));
				progressDialog.UpperMessage = "表示するデータを集計中です...";
				progressDialog.CancelButtonEnabled = true;
				progressDialog.Start();
			}
			// 集計
			SUBDOCREC subdocRec = new SUBDOCREC();
			subdocRec.TorisakiSum.bgnday = bgnday;
			subdocRec.TorisakiSum.endday = endday;
			subdocRec.TorisakiSum.zenzan = torisakiRec.zandak;				// 開始日の前日までを集計する
			while ( status && hanbaiRec.hizuke < bgnday ) {					// 最初のデータを取得すること
				subdocRec.TorisakiSum.Add(hanbaiRec);						// 取先集計
				status = hanbaiDat.ReadSqlDataReader(hanbaiRec);
				// ***該当数
				if (progressDialog != null) {
					progressDialog.Value++;
					if (progressDialog.CancelButtonClicked) {
						hanbaiDat.CloseSqlDataReader();
						progressDialog.Close();
						return false;
					}
				}
			}
			List<MEISAIREC> list = subdocRec.MeisaiRecList;
			while ( status ) {
				// Only URIAGE rows with meikbn 0 or 1 form product lines; every row, including
				// these, still feeds the page summary.
				if ( hanbaiRec.trdkbn == (int)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE && hanbaiRec.meikbn <= 1 ) {
					// 商品名で回して、同じものを探す。無ければ新規。
					bool found = false;
					int i;
					// The list stays sorted by shncod, then shnnam, then tanka. The scan stops at
					// a match or at the first larger entry, so i is the match or the insertion
					// point. Example: with codes A and C, a row with B stops at C, giving i = 1.
					for (i = 0 ; i < list.Count ; i++ ) {
						int cmp = string.Compare(hanbaiRec.shncod, list[i].hanbaiRec.shncod);
						if (cmp == 0) {
							cmp = string.Compare(hanbaiRec.shnnam, list[i].hanbaiRec.shnnam);
							if (cmp == 0) {
								cmp = (int)(hanbaiRec.tanka - list[i].hanbaiRec.tanka);
								if (cmp == 0) {
									found = true;
									break;
								}
							}
						}
						if ( cmp < 0 ) {
							break;	// 挿入位置確定
						}
					}
					if ( found == false ) {
						// 新規登録
						MEISAIREC	meisairec	= new MEISAIREC();
						meisairec.hanbaiRec		= new HANBAIREC();
						meisairec.hanbaiRec.trdkbn= (int)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE;
						meisairec.hanbaiRec.shncod= hanbaiRec.shncod;
						meisairec.hanbaiRec.shnnam= hanbaiRec.shnnam;
						meisairec.hanbaiRec.tanka = hanbaiRec.tanka;
						meisairec.hsuryo		= new decimal[31];
						list.Insert(i, meisairec);
					}
					// 日付の数量を集計する
					if (hanbaiRec.hizuke < bgnday.AddDays(31)) {
						list[i].hsuryo[(hanbaiRec.hizuke - bgnday).Days] += hanbaiRec.suryo;
					}
					list[i].hanbaiRec.suryo += hanbaiRec.suryo;
					list[i].hanbaiRec.kingak += hanbaiRec.kingak;
				}
				subdocRec.TorisakiSum.Add(hanbaiRec);						// 取先集計
				status = hanbaiDat.ReadSqlDataReader(hanbaiRec);
				// ***該当数
				if (progressDialog != null) {
					progressDialog.Value++;
					if (progressDialog.CancelButtonClicked) {
						hanbaiDat.CloseSqlDataReader();
						progressDialog.Close();
						return false;
					}
				}
			}
			hanbaiDat.CloseSqlDataReader();
			subdocRec.TorisakiSum.Calc();				// 集計
			subdocRecList.Add(subdocRec);
			// プログレスダイアログを閉じる
			if (progressDialog != null) {
				progressDialog.Close();
			}
			return true;
		}


		// ソート用データの比較
		private int Compare(int printOrder, HANBAIREC hanbaiRec1, HANBAIREC hanbaiRec2)
		{
			// 期間計の時は印刷順に関わらず期間計が後になります
			if (hanbaiRec1.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_KIKANKEI) {
				return 1;
			}
			if (hanbaiRec2.meikbn == (int)Fine_hman.MEIKBN.MEIKBN_KIKANKEI) {
				return -1;
			}
			// 繰越の時は印刷順に関わらず繰越が後になります
			if (printOrder != 1) {
				if (hanbaiRec1.trdkbn == (int)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_MAEZAN && hanbaiRec2.trdkbn != (int)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_MAEZAN) {
					return 1;
				}
				if (hanbaiRec1.trdkbn != (int)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_MAEZAN && hanbaiRec2.trdkbn == (int)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_MAEZAN) {
					return -1;
				}
			}
			// 同じ処理で入力したものをまとめます
			if (hanbaiRec1.trdtyp != hanbaiRec2.trdtyp) {
				return hanbaiRec1.trdtyp - hanbaiRec2.trdtyp;
			}
			int ret = 0;
			switch (printOrder) {
			// Branch 0 sorts after the nonzero branches, and the rest are ascending. Example:
			// stncod 0 against 5 returns 1.
			case 1:	//支店OR郵便室別
				if (hanbaiRec1.stncod == 0 && hanbaiRec2.stncod != 0) {
					return 1;//郵便室が最後になる
				}
				if (hanbaiRec1.stncod != 0 && hanbaiRec2.stncod == 0) {
					return -1;//郵便室が最後になる
				}
				ret = hanbaiRec1.stncod - hanbaiRec2.stncod;
				break;
			case 2:	//発送先別
				if (hanbaiRec1.hskcod == 0 && hanbaiRec2.hskcod != 0) {
					return 1;//発送先なしが最後になる
				}
				if (hanbaiRec1.hskcod != 0 && hanbaiRec2.hskcod == 0) {
					return -1;//発送先なしが最後になる
				}
				ret = hanbaiRec1.hskcod - hanbaiRec2.hskcod;
				break;
			case 3:	//車番
				// Vehicles sort ascending, with no special case for zero.
				ret = hanbaiRec1.syaban - hanbaiRec2.syaban;
				break;
			}
			return ret;
		}

		// 伝票番号の比較
		private bool SameDenpyo(HANBAIREC hanbaiRec1, HANBAIREC hanbaiRec2)
		{
			// Two rows belong to the same slip when these five fields match; denpno and hizuke are
			// not compared.
			if ( hanbaiRec1.trdkbn == hanbaiRec2.trdkbn
					&& hanbaiRec1.trdtyp == hanbaiRec2.trdtyp
					&& hanbaiRec1.inphzk == hanbaiRec2.inphzk
					&& hanbaiRec1.grpnum == hanbaiRec2.grpnum
					&& hanbaiRec1.inpnum == hanbaiRec2.inpnum ) {
				return true;
			}
			else {
				return false;
			}
		}

		// SQL 文字列リテラル用のエスケープ
		private static string EscapeSql(string value)
		{
			// Doubles single quotes so the value stays one quoted SQL literal: O'Neil becomes
			// O''Neil. Null stays null, which string.Format writes as empty.
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
