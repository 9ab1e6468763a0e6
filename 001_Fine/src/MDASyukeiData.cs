/*
 * Aggregates sales rows read through MDAView into records: one per distinct combination of up to
 * three line keys, an optional subtotal per first key, and a grand total last. Syukei drives
 * everything: it stores the conditions in fields, opens the reader, and walks rows grouped by
 * those keys. It adds each row's quantity, amount, tax and cost into a column chosen by the column
 * item kind and a year row (0 current, 1 prior). CalcLineTotal then fills total columns,
 * differences and rates, and Sort orders and trims records by rank. SetLineKey, CalcLineTotal and
 * Sort read the fields Syukei sets, so they only make sense during or after a Syukei call.
 */
using System;
using System.Collections.Generic;
using FenviVan;

namespace Fine
{
	internal class MDASyukeiData
	{
		/// <summary>
		/// Owns the data reader used by Syukei; it is opened at the start of each aggregation and
		/// closed when the loop ends or the user cancels.
		/// </summary>
		private MDAView mdaView = new MDAView();

		/*---------------------------
		 *	各タブページの集計結果
		 *---------------------------*/
		private List<System.DateTime> zenMonthEnd = new List<DateTime>();   // 前年月の月初最終日
		/// <summary>
		/// Current-year month ends; year-month row keys always take their date from this list, so a
		/// prior-year month shares a row with its current-year month.
		/// </summary>
		private List<System.DateTime> touMonthEnd = new List<DateTime>();   // 当年月の月初最終日

		/// <summary>
		/// Result rows in output order: detail records, optional subtotal records (recdid 98) and
		/// the grand total (recdid 99) at the end.
		/// </summary>
		List<MDASYUKEIREC> syukeiRecList = new List<MDASYUKEIREC>();									// 集計レコード

		public System.Collections.Generic.List<MDASYUKEIREC> SyukeiRecList
		{
			// Returns the live list, not a copy, so the next Syukei or Clear call empties what a
			// caller holds.
			get { return syukeiRecList; } 
		}


		//	集計レコードのクリア
		public void Clear( )
		{
			// Only the result list is emptied; the settings and month lists kept from the last
			// Syukei remain.
			syukeiRecList.Clear();
			
		}

		// 集計条件
		private byte tskkbn;                // 取引区分
		private MDASetting mdaSetting;		// MDA設定値
		private Conditions conditions;		// 条件設定ダイアログの設定値
		private object pageCode;            // 出力対象コード範囲の指定
		
		/// <summary>
		/// Which measures are accumulated, derived in Syukei from the display settings; amounts are
		/// also gathered when only cost or profit columns are shown, because profit needs the
		/// tax-exclusive amount.
		/// </summary>
		private bool suryoExist;
		private bool kingakuExist;
		private bool syohizeExist;
		private bool genkaExist;
		
		/*---------------------------
		 *	集 計 処 理
		 *-------------------------
		 *	引 　数：
		 *	　byte tksKbn;					MDASetting mdaSetting
		 *	    Conditions conditions		条件指定ダイアログの指定値
		 *		object pageCode             出力対象コードの指定値
         *		bool showProgress;		    進捗ダイアログの表示有無
		 *	戻り値  bool
		 * */
		public bool Syukei(byte tskkbn, MDASetting mdaSetting, Conditions conditions, object pageCode, bool showProgress)
		{
			// Stored in fields because SetLineKey, CalcLineTotal and Sort read them instead of
			// taking parameters.
			this.tskkbn = tskkbn;
			this.mdaSetting = mdaSetting;
			this.conditions = conditions;
			this.pageCode = pageCode;
			
			suryoExist = mdaSetting.SuryoDisp;
			kingakuExist = mdaSetting.ZeinukiDisp || mdaSetting.ZeikomiDisp || mdaSetting.GenkaDisp || mdaSetting.ArariGakuDisp || mdaSetting.ArariRituDisp;
			// Tax is also needed for the tax-inclusive display, since that column is amount plus
			// tax.
			syohizeExist = mdaSetting.SyohizeDisp || mdaSetting.ZeikomiDisp;
			genkaExist = mdaSetting.GenkaDisp || mdaSetting.ArariGakuDisp || mdaSetting.ArariRituDisp;
		
			// 日付の集計の月別日リスト作成
			System.DateTime bgnday = conditions.bgnday[tskkbn, mdaSetting.KikanIndex];
			System.DateTime endday = conditions.endday[tskkbn, mdaSetting.KikanIndex];
			// 開始・終了日の前年
			System.DateTime bgnday2 = bgnday.AddYears(-1);
			// Prior-year bounds; day columns for dates before the current start are counted from
			// bgnday2, so both years line up on the same column.
			System.DateTime endday2 = endday.AddYears(-1);
			

			// Cleared on every call so month lists from an earlier setting do not carry into a run
			// with a different period.
			zenMonthEnd.Clear();
			touMonthEnd.Clear();

			// 月別集計の場合の月末日を取得
			if (mdaSetting.KikanIndex == 7)
			{
				// 開始日から一カ月後の前日を月末日とする（当年・前年）
				for (int iMonth = 1; ; iMonth++)
				{
					// Each month end is the day before the start date plus iMonth months; an entry
					// is added before the check, so the month containing endday is included.
					// Example: start Apr 1, end Jun 30 gives Apr 30, May 31 and Jun 30, stopping
					// once Jul 1 passes Jun 30.
					DateTime monthEnd = bgnday.AddMonths(iMonth);
					touMonthEnd.Add(monthEnd.AddDays(-1));
					// The prior-year end is derived from the same date, so both lists always have
					// equal length and matching indexes.
					zenMonthEnd.Add(monthEnd.AddYears(-1).AddDays(-1));

					if (monthEnd > endday)
						break;
				}
			}
	        
			// Emptied before the reader opens, so an empty result also leaves an empty list.
			syukeiRecList.Clear();

			
			
			// SQLデータリーダの設定と、クエリで抽出された件数取得
			mdaView.OpenSqlDataReader(tskkbn, mdaSetting, conditions, pageCode);
			if (!mdaView.SqlDataReaderHasRows) // 対象となるレコードが０件の場合
			{
			   // With no rows, success is returned with an empty list and no progress dialog.
			   return true;
			}

			// プログレスダイアログを使用した場合の処理
			ProgressDialog progress = null;
			if (showProgress)
			{
				// The progress maximum is the selected row count; Value rises by one per row read.
				progress = new ProgressDialog("多次元分析表", 0, mdaView.SelectRecordCount);
				progress.UpperMessage = "表示するデータを集計中です...";
				progress.CancelButtonEnabled = true;
				progress.Start();
			}

			//	総集計レコードの準備
			MDASYUKEIREC totalSyukeiRec = new MDASYUKEIREC(mdaSetting.ColumnCount, suryoExist, kingakuExist, syohizeExist, genkaExist, mdaSetting); 
			// The grand total accumulates every counted row and is appended only after Sort, so it
			// is never reordered or trimmed by rank.
			totalSyukeiRec.recdid = 99;
		 //	SQLデータリーダの読込み準備
			MDAVIEWREC viewRec = new MDAVIEWREC(); 

			// Keys of the row just read; slots past the last configured line item stay null, which
			// KeyEqual treats as equal.
			object[] currentKey = new object[3];
			// Reads one row ahead; each loop level inspects viewRec before consuming it, so a row
			// that ends a group is left for the next group.
			bool readOk = mdaView.ReadSqlDataReader(viewRec);  // 最初のレコードを読み込む
			SetLineKey(currentKey, viewRec);

			// 集計ループ
			while (readOk)
			{
				//	小集計レコードの準備
				MDASYUKEIREC subTotalSyukeiRec = new MDASYUKEIREC(mdaSetting.ColumnCount, suryoExist, kingakuExist, syohizeExist, genkaExist, mdaSetting); 
				// One subtotal covers each run of rows sharing the first line key; with SubTotal
				// off the loops never break on key[0], so this record spans all data and is never
				// added.
				subTotalSyukeiRec.recdid = 98;
				subTotalSyukeiRec.key[0] = currentKey[0];

				bool dataExist = false;
				// 小集計判定
				while (readOk)
				{
					if (mdaSetting.SubTotal && !KeyEqual(currentKey[0], subTotalSyukeiRec.key[0]))
					{
						break;
					}
					
					//	集計レコードの準備
					MDASYUKEIREC syukeiRec = new MDASYUKEIREC(mdaSetting.ColumnCount, suryoExist, kingakuExist, syohizeExist, genkaExist, mdaSetting);
					// A detail record takes its keys from the current unconsumed row; a new record
					// starts whenever any key changes, so equal keys that are not adjacent in
					// reader order produce separate records.
					SetLineKey(syukeiRec.key, viewRec);
					
					bool groupDataExist = false;
					// 同じ行位置グループ内の処理
					while (readOk)
					{
						// Recomputed per row so the outer loops see the key of the row that ended
						// this group.
						SetLineKey(currentKey, viewRec);
						if (!KeyEqual(currentKey[0], syukeiRec.key[0])
						  || !KeyEqual(currentKey[1], syukeiRec.key[1])
						  || !KeyEqual(currentKey[2], syukeiRec.key[2]))
						{
							break;
						}
						
						// 該当する列位置の算出
						int idx = 0;
						// Kinds 1–6 search ColumCode for the row's class code, and a code matching
						// none falls into the last column. Example: ColumnCount 4 with codes 10,
						// 20, 30: code 20 gives column 1, code 99 gives column 3.
						if (mdaSetting.ColumnItemKind >= 1 && mdaSetting.ColumnItemKind <= 6) // 得意先1,2, 商品1,2,売上日，年月
						{
							short kubun = viewRec.kbncod[mdaSetting.ColumnItemKind -1];
							for (idx = 0; (idx < mdaSetting.ColumnCount - 1) && (kubun != (short)mdaSetting.ColumCode[idx]); idx++) ;
						}
						if (mdaSetting.ColumnItemKind == 10)       // 商品部門
						{
							// The department code is used directly as the column index.
							idx = viewRec.sbucod;
						}
						if (mdaSetting.ColumnItemKind == 11)   //  掛現区分
						{
							// Value 1 goes to column 1, any other value to column 0.
							idx = (viewRec.keskbn == 1) ? 1 : 0;
						}

						// 期間を日別で集計
						if (mdaSetting.ColumnItemKind == 12) // 売上日
						{
							//	前年同月比で期間が前年の場合、指定された開始日から終了日までの日付データを集計する

							if (viewRec.hizuke < bgnday)  // 当年指定日より過去の場合
							{
								// Day offset from the matching year's start date. Example: with
								// start Apr 1, a row dated Apr 3 of either year gives column 2.
								idx = viewRec.hizuke.Subtract(bgnday2).Days;
							}
							else  // 当年指定日の場合
							{
								idx = viewRec.hizuke.Subtract(bgnday).Days;
							}

							// 指定列数を超過していた場合は一番右に集計するよう調整
							if (idx > mdaSetting.ColumnCount - 1)
							{
								idx = mdaSetting.ColumnCount - 1;
							}

						}

						// 月別で集計
						if (mdaSetting.ColumnItemKind == 13) // 売上月
						{
							// 開始・終了日の前年同月比で集計される作り
							if (viewRec.hizuke < bgnday)  // 集計する売上日が当年指定日より過去の場合
							{
								// The column is the first month end not earlier than the date,
								// capped at the last column. Example: month ends Apr 30, May 31,
								// Jun 30 and a date of May 15 give column 1.
								for (idx = 0; (idx < mdaSetting.ColumnCount - 1) && (viewRec.hizuke > zenMonthEnd[idx]); idx++) ;
							}
							else // 開始日で比較
							{
								for (idx = 0; (idx < mdaSetting.ColumnCount - 1) && (viewRec.hizuke > touMonthEnd[idx]); idx++) ;
							}
						}

						// Rows dated before the current start count as prior year (row 1); rows 2
						// and 3 of each array are left for CalcLineTotal's difference and rate.
						int u = (viewRec.hizuke < bgnday) ? 1 : 0;  // 現年、前年の行位置インデックスを算出

						// Rows with zero quantity and zero amount are skipped and do not mark the
						// group as having data, so a group of only such rows yields no record.
						if (viewRec.suryo != (decimal)0 || viewRec.kingak != 0)
						{
							if (suryoExist)
							{
								syukeiRec.suryo[u][idx] += viewRec.suryo;
								subTotalSyukeiRec.suryo[u][idx] += viewRec.suryo;
								totalSyukeiRec.suryo[u][idx] += viewRec.suryo;
							}
							if (kingakuExist)
							{
								syukeiRec.zeinuki[u][idx] += (decimal)viewRec.kingak;
								subTotalSyukeiRec.zeinuki[u][idx] += (decimal)viewRec.kingak;
								totalSyukeiRec.zeinuki[u][idx] += (decimal)viewRec.kingak;
							}
							if (syohizeExist)
							{
								syukeiRec.syohize[u][idx] += (decimal)viewRec.szegak;
								subTotalSyukeiRec.syohize[u][idx] += (decimal)viewRec.szegak;
								totalSyukeiRec.syohize[u][idx] += (decimal)viewRec.szegak;
							}
							if (genkaExist)  // 指定されたクエリは数量と原価単価のみ
							{
								// Cost is rounded per row before summing, so totals are sums of
								// rounded row costs.
								int genkaValue = MyApplication.Round(viewRec.suryo * viewRec.gtanka, 0);  // 数量x原価単価の小数点以下四捨五入
								syukeiRec.genka[u][idx] += genkaValue;
								subTotalSyukeiRec.genka[u][idx] += genkaValue;
								totalSyukeiRec.genka[u][idx] += genkaValue;
							}
							groupDataExist = true;
						}

						//*	次のレコードを読み込む
						readOk = mdaView.ReadSqlDataReader(viewRec);
						//	プログレスダイアログ有りの場合は集計件数を進捗バーに表示するための処理
						if (showProgress)
						{
							progress.Value++;

							//	プログレスダイアログでキャンセルボタンをクリックされた場合の処理
							if (progress.CancelButtonClicked)
							{
								// On cancel the list is emptied, the reader closed and false
								// returned, so callers get no partial result.
								syukeiRecList.Clear();
								mdaView.CloseSqlDataReader();
								progress.Close();
								return false;
							}
						}
					}
					if (groupDataExist)
					{
						// Totals are computed once the record is complete; CalcLineTotal adds into
						// the total column, so it must not run twice on one record.
						CalcLineTotal(syukeiRec);
						syukeiRecList.Add(syukeiRec);
						dataExist = true;
					} 
					
				}
				if (mdaSetting.SubTotal == true && dataExist == true) 
				{
					// A subtotal is added only if at least one detail record in its run had data,
					// and it follows those details.
					CalcLineTotal(subTotalSyukeiRec);
					syukeiRecList.Add(subTotalSyukeiRec);

				}
			}
			mdaView.CloseSqlDataReader(); // 繰返し返された行の解放を通知

			if (syukeiRecList.Count > 0)
			{
				// Sort runs before the grand total is added, so the total stays last; subtotal
				// records are already in the list and are ordered along with the details.
				Sort();
				CalcLineTotal(totalSyukeiRec);
				syukeiRecList.Add(totalSyukeiRec);
			}

			// プログレスダイアログを使用した場合の処理
			if (showProgress)
			{
				progress.Close();

			}
		
		return true;
	} //Syukei

		/*-------------------------------------------
		 *	キー等しいか
		 *-------------------------------------------
		 * 引 数：
		 *  object lh: 左辺
		 *  object rh: 右辺
		 *戻り値Boolean

		 */
		public static bool KeyEqual(object lh, object rh)
		{
			// A null left key marks an unused slot, so it matches anything.
			if (lh == null) return true;
			// Keys are boxed, so == on object would compare references; each known type is unboxed
			// to compare by value. The right key must hold the same type, or the cast throws.
			if (lh.GetType() == typeof(string))
			{
				return (string)lh == (string)rh;
			}
			else if (lh.GetType() == typeof(byte))
			{
				return (byte)lh == (byte)rh;
			}
			else if (lh.GetType() == typeof(short))
			{
				return (short)lh == (short)rh;
			}
			else if (lh.GetType() == typeof(System.DateTime))
			{
				return (System.DateTime)lh == (System.DateTime)rh;
			}
			// Any other key type compares as equal.
			return true;
		}
		//* 内部処理関数

		/*-------------------------------------------
		 *	行キーの設定
		 *-------------------------------------------
		 * 引 数：
		 *  object[] key:   設定する行キー
		 *  MDAVIEWREC viewRec: 抽出用構造体
		 */
		private void SetLineKey(object[] key, MDAVIEWREC viewRec)
		{
			// Fills one key slot per configured line item in order; the first item kind 0 ends the
			// list and leaves later slots as they were.
			for (int lineKind = 0; lineKind < 3; lineKind++) // 繰返しは最大3回
			{
				int itemKind = mdaSetting.LineItemKind[lineKind];

				if (itemKind == 0) // 行項目1～3:0
				{
					break;  // ループを抜ける
				}

				if (itemKind >= 1 && itemKind <= 6)   // 行項目1～3が得意先1,2、商品1,2,売上日,年月
				{
					// Kinds 1–6 select one of the row's class codes by position.
					key[lineKind] = viewRec.kbncod[itemKind - 1];
				}
				else
				{
					switch (itemKind)
					{
						case 7: // 得意先コード
							key[lineKind] = viewRec.tskcod;
							break;

						case 8: // 得意先所在地
							key[lineKind] = viewRec.stncod;
							break;

						case 9: // 商品コード
							key[lineKind] = viewRec.shncod;
							break;

						case 10: // 商品部門
							key[lineKind] = viewRec.sbucod;
							break;

						case 11:  // 掛現
							key[lineKind] = viewRec.keskbn;
							break;

						case 12: // 売上日
							key[lineKind] = viewRec.hizuke;
							break;

						case 13: // 年月
							int monthEndIndex;															// 年月の最終日(月末日)のインデクス
							System.DateTime bgnday = conditions.bgnday[tskkbn, mdaSetting.KikanIndex];	// 開始日
							if (viewRec.hizuke < bgnday)  // 指定する年月が前年の場合
							{
								for (monthEndIndex = 0; (monthEndIndex < zenMonthEnd.Count - 1) && (viewRec.hizuke > zenMonthEnd[monthEndIndex]); monthEndIndex++) ;
							}
							else  // 当年の場合
							{
								for (monthEndIndex = 0; (monthEndIndex < touMonthEnd.Count - 1) && (viewRec.hizuke > touMonthEnd[monthEndIndex]); monthEndIndex++) ;
							}
							// Either year's date is looked up in its own month list but keyed by
							// the current-year month end at the same index, so dates in last
							// year's May and this year's May share one key. The index stops at the
							// last entry, so later dates use the final month.
							key[lineKind] = touMonthEnd[monthEndIndex];
							break;

						case 14: // 販社直送先コード
							key[lineKind] = viewRec.hskcod;
							break;
					}
				}
			}
		}
		/*-------------------------------------------
		 *	行項目別の集計
		 *-------------------------------------------
		 * 引 数：
		 *  MDASYUKEIREC syukeiRec: 集計レコード
		 * 戻り値：なし
		 */
		private void CalcLineTotal(MDASYUKEIREC syukeiRec)
		{
			// 金額はdecimal型なので小数点以下がある数値
			if (suryoExist) // 数量
			{
				// Adds the current-year columns into the extra total column at index ColumnCount,
				// so arrays need ColumnCount + 1 entries.
				for (int i = 0; i < mdaSetting.ColumnCount; i++) // 指定した集計数まで繰り返し
				{
					syukeiRec.suryo[0][mdaSetting.ColumnCount] = syukeiRec.suryo[0][mdaSetting.ColumnCount] + syukeiRec.suryo[0][i];
				}
				if (mdaSetting.ZennenDisp) // 前年対比項目
				{
					// Runs one step past the last column: earlier steps finish the prior-year
					// total, so the final step's difference and rate apply to completed totals.
					for (int i = 0; i <= mdaSetting.ColumnCount; i++)
					{
						if (i < mdaSetting.ColumnCount)
						{
							syukeiRec.suryo[1][mdaSetting.ColumnCount] = syukeiRec.suryo[1][mdaSetting.ColumnCount] + syukeiRec.suryo[1][i];
						}
						if (mdaSetting.ZougenGakuDisp || mdaSetting.ZougenRituDisp) // 増減値
						{
							syukeiRec.suryo[2][i] = syukeiRec.suryo[0][i] - syukeiRec.suryo[1][i];
						}
						if (mdaSetting.ZougenRituDisp) // 増減率項目
						{
							// 前年項目が0以下の場合は-1
							syukeiRec.suryo[3][i] = (syukeiRec.suryo[1][i] > (decimal)0) ? syukeiRec.suryo[2][i] * (decimal)100 / syukeiRec.suryo[1][i] : (decimal)-1;
						}
					}
				}
			}

			if (kingakuExist)  // 税抜金額
			{
				for (int i = 0; i < mdaSetting.ColumnCount; i++)
				{
					syukeiRec.zeinuki[0][mdaSetting.ColumnCount] = syukeiRec.zeinuki[0][mdaSetting.ColumnCount] + syukeiRec.zeinuki[0][i];
				}
				if (mdaSetting.ZennenDisp)
				{
					for (int i = 0; i <= mdaSetting.ColumnCount; i++)
					{
						if (i < mdaSetting.ColumnCount)
						{
							syukeiRec.zeinuki[1][mdaSetting.ColumnCount] = syukeiRec.zeinuki[1][mdaSetting.ColumnCount] + syukeiRec.zeinuki[1][i];
						}
						if (mdaSetting.ZougenGakuDisp || mdaSetting.ZougenRituDisp)  // 税抜金額増減項目
						{
							syukeiRec.zeinuki[2][i] = syukeiRec.zeinuki[0][i] - syukeiRec.zeinuki[1][i];
						}
						if (mdaSetting.ZougenRituDisp)
						{ // 税抜金額増減率
							syukeiRec.zeinuki[3][i] = (syukeiRec.zeinuki[1][i] > (decimal)0) ? syukeiRec.zeinuki[2][i] * (decimal)100 / syukeiRec.zeinuki[1][i] : (decimal)-1;
						}
					}
				}
			}

			if (syohizeExist) // 消費税
			{
				for (int i = 0; i < mdaSetting.ColumnCount; i++)
				{
					syukeiRec.syohize[0][mdaSetting.ColumnCount] = syukeiRec.syohize[0][mdaSetting.ColumnCount] + syukeiRec.syohize[0][i];
				}
				if (mdaSetting.ZennenDisp)
				{
					for (int i = 0; i <= mdaSetting.ColumnCount; i++)
					{
						if (i < mdaSetting.ColumnCount)
						{
							syukeiRec.syohize[1][mdaSetting.ColumnCount] = syukeiRec.syohize[1][mdaSetting.ColumnCount] + syukeiRec.syohize[1][i];
						}
						if (mdaSetting.ZougenGakuDisp || mdaSetting.ZougenRituDisp)
						{ // 消費税増減項目
							syukeiRec.syohize[2][i] = syukeiRec.syohize[0][i] - syukeiRec.syohize[1][i];
						}
						if (mdaSetting.ZougenRituDisp) // 消費税増減率
						{
							syukeiRec.syohize[3][i] = (syukeiRec.syohize[1][i] > (decimal)0) ? syukeiRec.syohize[2][i] * (decimal)100 / syukeiRec.syohize[1][i] : (decimal)-1;
						}
					}
				}
			}

			if (mdaSetting.ZeikomiDisp) // 消費税表示項目が指示されている場合は集計
			{
				for (int i = 0; i <= mdaSetting.ColumnCount; i++)
				{
					// Uses the tax-exclusive and tax totals computed above, so this block must
					// stay after them; ZeikomiDisp also turns on both of those in Syukei.
					syukeiRec.zeikomi[0][i] = syukeiRec.zeinuki[0][i] + syukeiRec.syohize[0][i];

					if (mdaSetting.ZennenDisp)
					{
						syukeiRec.zeikomi[1][i] = syukeiRec.zeinuki[1][i] + syukeiRec.syohize[1][i];
						
						if (mdaSetting.ZougenGakuDisp || mdaSetting.ZougenRituDisp)
						{ // 税込金額増減項目
							syukeiRec.zeikomi[2][i] = syukeiRec.zeikomi[0][i] - syukeiRec.zeikomi[1][i];
						}
						if (mdaSetting.ZougenRituDisp)
						{ // 税込金額増減率
							syukeiRec.zeikomi[3][i] = (syukeiRec.zeikomi[1][i] > (decimal)0) ? syukeiRec.zeikomi[2][i] * (decimal)100 / syukeiRec.zeikomi[1][i] : (decimal)-1;
						}
					}
				}
			}

			if (genkaExist) // 原価
			{
				for (int i = 0; i < mdaSetting.ColumnCount; i++)
				{
					syukeiRec.genka[0][mdaSetting.ColumnCount] = syukeiRec.genka[0][mdaSetting.ColumnCount] + syukeiRec.genka[0][i];
				}
				if (mdaSetting.ZennenDisp)
				{
					for (int i = 0; i <= mdaSetting.ColumnCount; i++)
					{
						if (i < mdaSetting.ColumnCount)
						{
							syukeiRec.genka[1][mdaSetting.ColumnCount] = syukeiRec.genka[1][mdaSetting.ColumnCount] + syukeiRec.genka[1][i];
						}
						if (mdaSetting.ZougenGakuDisp || mdaSetting.ZougenRituDisp)
						{ // 原価増減項目
							syukeiRec.genka[2][i] = syukeiRec.genka[0][i] - syukeiRec.genka[1][i];
						}
						if (mdaSetting.ZougenRituDisp)
						{ // 原価増減率
							syukeiRec.genka[3][i] = (syukeiRec.genka[1][i] > (decimal)0) ? syukeiRec.genka[2][i] * (decimal)100 / syukeiRec.genka[1][i] : (decimal)-1;
						}
					}
				}
			}

			if (mdaSetting.ArariGakuDisp || mdaSetting.ArariRituDisp) // 粗利益項目
			{
				for (int i = 0; i <= mdaSetting.ColumnCount; i++)
				{
					// Profit is amount minus cost per column, including the total column. Example:
					// amount 1000 and cost 700 give 300.
					syukeiRec.arariGaku[0][i] = syukeiRec.zeinuki[0][i] - syukeiRec.genka[0][i]; // 税抜金額計-原価計

					if (mdaSetting.ZennenDisp)
					{
						syukeiRec.arariGaku[1][i] = syukeiRec.zeinuki[1][i] - syukeiRec.genka[1][i];
						if (mdaSetting.ZougenGakuDisp || mdaSetting.ZougenRituDisp) // 粗利益増減項目
						{
							syukeiRec.arariGaku[2][i] = syukeiRec.arariGaku[0][i] - syukeiRec.arariGaku[1][i];
						}
						if (mdaSetting.ZougenRituDisp) // 粗利益増減率
						{
							syukeiRec.arariGaku[3][i] = (syukeiRec.arariGaku[1][i] > (decimal)0) ? syukeiRec.arariGaku[2][i] * (decimal)100 / syukeiRec.arariGaku[1][i] : (decimal)-1;
						}
					}
				}
			}

			if (mdaSetting.ArariRituDisp) // 粗利益率項目
			{
				for (int i = 0; i <= mdaSetting.ColumnCount; i++)
				{
					// Margin as a percent of the tax-exclusive amount: with the example above, 300
					// × 100 / 1000 gives 30, and an amount of 0 or less gives -1.
					syukeiRec.arariRitu[0][i] = (syukeiRec.zeinuki[0][i] > (decimal)0) 
						? syukeiRec.arariGaku[0][i] * (decimal)100 / syukeiRec.zeinuki[0][i] : (decimal)-1;
					if (mdaSetting.ZennenDisp) // 前年値
					{
						syukeiRec.arariRitu[1][i] = (syukeiRec.zeinuki[1][i] > (decimal)0) 
							? syukeiRec.arariGaku[1][i] * (decimal)100 / syukeiRec.zeinuki[1][i] : (decimal)-1;
						if (mdaSetting.ZougenGakuDisp) // 粗利益率増減項目
						{
							// 当年率と前年率がどちらも-1以外の場合
							syukeiRec.arariRitu[2][i] = (syukeiRec.arariRitu[0][i] != (Decimal)(-1) && syukeiRec.arariRitu[1][i] != (Decimal)(-1)) 
								? syukeiRec.arariRitu[0][i] - syukeiRec.arariRitu[1][i] : (Decimal)(-1);
						}
					}
				}
			}
		} // CalcLineTotal
		
		/*---------------------------------------
		 *	ソート
		 *----------------------------------------
		 * メンバー mdaSetting で指定された抽出順により、
		 * 各集計レコードの粗利益額または、税抜金額をチェックする
		 * 1)抽出順.DispOrder:1=税抜金額降順
		 * 2)抽出順.DispOrder:2=粗利益額降順
		 */
		private void Sort()
		{
			if (mdaSetting.DispOrder == 0 || !kingakuExist || (mdaSetting.DispOrder == 2 && !genkaExist) )
			{
				return; // 順不同 || 金額なし || 原価なし+粗利益順
			}

			// 降順の挿入ソート
			for (int i = 0; i < syukeiRecList.Count - 1; i++) // -1は２件のひかくのため
			{
				// Insertion sort, descending on the current-year total column: an out-of-order
				// record is moved forward by swaps until a larger-or-equal predecessor is found,
				// so records with equal totals keep their order.
				if (GetLineTotal(i) < GetLineTotal(i + 1))
				{
					// 現在index位置から前方へ順に入れ替えていく
					for (int j = i; j >= 0; j--)
					{
						if (GetLineTotal(j) >= GetLineTotal(j + 1))
						{
							break;
						}
						// 交換する
						MDASYUKEIREC tmp = syukeiRecList[j];
						syukeiRecList[j] = syukeiRecList[j + 1];
						syukeiRecList[j + 1] = tmp;
					}
				}
			}

			// ソートされた状態で指定順位範囲外の要素を削除する
			int bgn = 0;
			int end = 0;
			if (mdaSetting.DispOrder == 1)  // 1:売上降順
			{
				bgn = conditions.bgnkjn[tskkbn];
				end = conditions.endkjn[tskkbn];
			}
			if (mdaSetting.DispOrder == 2)  // 2:粗利益額
			{
				bgn = conditions.bgnajn;
				end = conditions.endajn;
			}

			// Keeps ranks bgn through end, counted from 1; the upper cut runs first so both bounds
			// refer to sorted ranks. Example: 10 records with bgn 3 and end 5 drop records 6–10,
			// then the first 2, leaving ranks 3–5. An end of 0 means no upper limit.
			if (end != 0 && end < syukeiRecList.Count)
			{
				syukeiRecList.RemoveRange(end, syukeiRecList.Count - end);
			}
			if (bgn > 1)
			{
				// Math.Min keeps the range inside the list, so a bgn beyond the remaining count
				// empties it; a bgn of 0 or 1 removes nothing.
				syukeiRecList.RemoveRange(0, Math.Min(bgn - 1, syukeiRecList.Count));
			}
		} // End of Sort

		private decimal GetLineTotal(int index)
		{
			// 1)抽出順.DispOrder:1=税抜金額降順
			if (mdaSetting.DispOrder == 1)
			{
				// Reads the current-year total column, which CalcLineTotal has filled for every
				// listed record before Sort runs.
				return syukeiRecList[index].zeinuki[0][mdaSetting.ColumnCount];
			}
			// 2)抽出順.DispOrder:2=粗利益額降順
			return syukeiRecList[index].arariGaku[0][mdaSetting.ColumnCount];

		}
	}
}
