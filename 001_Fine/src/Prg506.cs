/*
 * Builds a fixed-width Shift_JIS billing file for one trading partner over a period the user
 * picks. The constructor can take the partner code from a /T argument. Export asks for conditions
 * and loads the partner master record. It reads sales rows in slip-key order and sums their
 * amounts per slip, dropping slips that net to zero. It then writes a header with the slip count
 * and grand total, one detail line per slip, and a trailer. A progress dialog follows the reading
 * phase and lets the user cancel before the file is opened.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FenviVan;
using System.Net.Mail;
using MimeKit;
using MailKit.Net.Smtp;
using MailKit;

namespace Fine {
	// ゲンキー請求データ作成
	class Prg506 {
		/// <summary>
		/// Passed to the condition panes and the master lookup, and used as the first index into
		/// the period arrays bgnday and endday.
		/// </summary>
		private byte tskkbn = 1;
		/// <summary>
		/// Default partner code, used unless a /T argument replaces it.
		/// </summary>
		private string tskcod = "2000";
		TorisakiMst torisakiMst = new TorisakiMst();
		HanbaiDat hanbaiDat = new HanbaiDat();
		/// <summary>
		/// Filled from fields 4 and 5 of the partner's tab-separated eosinf value, and written into
		/// the header's sender name fields.
		/// </summary>
		string tskkna = "";
		string tsknam = "";
		
		public Prg506(string[] args) {
			for (int i = 0; i < args.Length; i++) {
				// StartsWith is called with ignoreCase true, so "/t" also matches. The code is the
				// text after the first two characters, and only the first matching argument is
				// used.
				if (args[i].StartsWith("/T", true, null)) {
					tskcod = args[i].Substring(2);
					break;
				}
			}
		}

		// ゲンキー請求データ作成
		public void Export() {
			string message = "ゲンキー請求データ作成";

			// 条件入力
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
			conditionWnd.AddPane(new ConditionPaneKikan(tskkbn, 2));
			conditionWnd.AddPane(new ConditionPaneExport(tskkbn, tskcod, 0));
			ConditionDialog conditionDialog = new ConditionDialog(message, conditionWnd);
			// On cancel nothing is saved, queried or written.
			if (conditionDialog.ShowDialog() != DialogResult.OK) {
				return;
			}
			conditionWnd.SaveConditions();

			TORISAKIREC torisakiRec = new TORISAKIREC();
			if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod)) {
				ApplicationMessage.ShowErrorMessage("取引先マスタに登録されていません");
				return;
			}

			string exportPath = new TorisakiOption(torisakiRec.optstr).exportFile1;

			tskkna = "";
			tsknam = "";
			// For example, eosinf "a\tb\tc\td\tKANA\tNAME" gives tskkna "KANA" and tsknam "NAME".
			// With five or fewer fields the missing values stay empty.
			if (torisakiRec.eosinf != String.Empty) {
				string[] pieces = torisakiRec.eosinf.Split('\t');
				tskkna = pieces.Length > 4 ? pieces[4] : ""; 
				tsknam = pieces.Length > 5 ? pieces[5] : ""; 
			}

			Conditions conds = MyApplication.Conditions;

			// 販売データ検索準備
			string sql = string.Format("select * from Hanbai " +
				"where tskkbn = 1 " +
				"and trdkbn = {0} " +
				"and trdtyp = {1} " +
				"and tskcod = '{2}' " +
				"and hizuke >= '{3}' " +
				"and hizuke <= '{4}' " +
				"and noukbn <> 2 " +
				"and meikbn = 0 " +
				"order by inphzk, grpnum, inpnum",
				2, 0, tskcod.Replace("'", "''"), conds.bgnday[tskkbn, 2].ToShortDateString(), conds.endday[tskkbn, 2].ToShortDateString());
			// The ORDER BY on inphzk, grpnum, inpnum is what the grouping loop below relies on.
			// Quotes in tskcod are doubled, and dates are formatted with ToShortDateString.
			hanbaiDat.OpenSqlDataReader(sql);
			// With no rows the reader is closed and the method stops before any progress dialog or
			// file exists.
			if (!hanbaiDat.SqlDataReaderHasRows) {
				hanbaiDat.CloseSqlDataReader();
				ApplicationMessage.ShowErrorMessage("データがありません");
				return;
			}

			// The bar's maximum is the row count of the same query, and Value goes up once per row
			// read below.
			ProgressDialog pbDialog = new ProgressDialog(message, 0, MdoTable.GetSelRecordCount(sql));
			pbDialog.UpperMessage = "ファイルに出力中です...";
			pbDialog.CancelButtonEnabled = true;
			pbDialog.Start();

			// データ集計
			List<HANBAIREC> allRecords = new List<HANBAIREC>();
			int totalkingak = 0;
			HANBAIREC hanbaiRec = new HANBAIREC();
			// Each read fills the same hanbaiRec object, which is why the slip total is kept in a
			// clone.
			bool result = hanbaiDat.ReadSqlDataReader(hanbaiRec);
			while (result) {
				// When the inner loop breaks on a key change, hanbaiRec already holds the next
				// slip's first row, so the outer loop starts from it without another read.
				// Example: rows (n1,100), (n1,-30), (n2,50) give totals 70 and 50.
				HANBAIREC sumRec = (HANBAIREC)hanbaiRec.Clone();
				sumRec.kingak = 0;
				while (result) {
					if (hanbaiRec.inphzk != sumRec.inphzk || hanbaiRec.grpnum != sumRec.grpnum || hanbaiRec.inpnum != sumRec.inpnum) {
						// 伝票が変わる
						break;
					}
					sumRec.kingak += hanbaiRec.kingak;
					result = hanbaiDat.ReadSqlDataReader(hanbaiRec);
					pbDialog.Value++;
					// Cancelling here returns before the StreamWriter is created, so any existing
					// export file is left as it was.
					if (pbDialog.CancelButtonClicked) {
						hanbaiDat.CloseSqlDataReader();
						pbDialog.Close();
						return;
					}
				}
				// A slip whose rows sum to 0 counts toward neither the slip count nor totalkingak.
				if (sumRec.kingak != 0) {
					allRecords.Add(sumRec);
					totalkingak += sumRec.kingak;
				}
			}
			hanbaiDat.CloseSqlDataReader();

			// ファイルに出力
			using (StreamWriter sw = new StreamWriter(exportPath, false, Encoding.GetEncoding("Shift_JIS"))) {
				sw.Write("HD");														// データ区分
				sw.Write("REMADV");													// 伝票種類
				sw.Write(new string(' ', 11));										// ファイル識別情報
				sw.Write(torisakiRec.jcucod.ToString("000000"));					// 受領可能主体識別子
				sw.Write(new string(' ', 4));										// スペース
				sw.Write(DateTime.Today.ToString("yyyyMMdd"));						// 作成（送信）年月日
				sw.Write(conds.bgnday[tskkbn, 2].ToString("yyyyMMdd"));				// 処理対象月初日
				sw.Write(conds.endday[tskkbn, 2].ToString("yyyyMMdd"));				// 処理対象月末日
				sw.Write(new string(' ', 193));										// スペース
				sw.Write("7521         ");											// 送信主体識別子（ゲンキー共通）
				sw.Write(new string(' ', 4));										// スペース
				sw.Write("ｹﾞﾝｷ-(ｶﾌﾞ)          ");										// 送信主体・半角（ゲンキー共通）
				sw.Write("ゲンキー株式会社" + new string('\u3000', 12));					// 送信主体（ゲンキー共通）
				sw.Write(new string(' ', 13));										// スペース
				sw.Write(allRecords.Count.ToString("00000"));						// 請求書件数
				// PadLeft zero-fills to at least 13 characters, e.g. 12345 becomes
				// "0000000012345".
				sw.Write(totalkingak.ToString().PadLeft(13, '0'));					// 請求合計金額
				sw.Write(new string(' ', 108));										// スペース
				sw.Write("7521");													// 受取主体識別子（ゲンキー共通）
				sw.Write(torisakiRec.jcucod.ToString("000000"));					// 送信主識別ID
				sw.Write("   ");													// スペース
				// PadRight pads to at least 25 characters but does not cut longer values.
				sw.Write(tskkna.PadRight(25, ' '));									// 送信主体・半角
				sw.Write(new string(' ', 35));										// スペース
				sw.Write(tsknam.PadRight(25, '　'));											// 送信主体
				sw.Write(new string(' ', 435));										// スペース
				sw.WriteLine();
				// rec is the object stored in allRecords, so the dnpkbn, hatkbn and nouhzk changes
				// below alter that record.
				for (int i = 0; i < allRecords.Count; i++) {
					HANBAIREC rec = allRecords[i];

                    //Ver1.6.3をもとに作成(受渡書区分)20160120
                    if (rec.dnpkbn == 99) {
                        rec.dnpkbn = 20;                //受渡書区分『返品通知伝票』
                    }

                    // Any code other than 10, 12 or 20 becomes 11 with hatkbn 2. For example, 30
                    // becomes "11" with reason "2", and its amount is written unnegated.
                    if (rec.dnpkbn != 10 && rec.dnpkbn != 12 && rec.dnpkbn != 20) {
						// 作成対象伝票の受渡書区分は「通常納品書」か「返品通知伝票」のみ
						//													↑未納品書取消も返品通知伝票と同じ扱い
						rec.dnpkbn = 11;
						rec.hatkbn = 2;
					}
					// The query looks for a trdkbn 1 row with the same denpno and linnum 0, in a
					// window starting one month before the period start. It reuses hanbaiRec as
					// its buffer. If no row is found, an error is shown and the slip keeps its own
					// nouhzk, and the export continues.
					if (rec.dnpkbn == 10 || rec.dnpkbn == 11) {
						// 納品伝票の場合は受注伝票の納品予定日を取得する
						sql = string.Format("select * from Hanbai " +
							"where tskkbn = 1 " +
							"and trdkbn = {0} " +
							"and trdtyp = {1} " +
							"and tskcod = '{2}' " +
							"and hizuke >= '{3}' " +
							"and hizuke <= '{4}' " +
							"and denpno = {5} " +
							"and linnum = {6}",
							1, 0, tskcod.Replace("'", "''"), conds.bgnday[tskkbn, 2].AddMonths(-1).ToShortDateString(), conds.endday[tskkbn, 2].ToShortDateString(), rec.denpno, 0);
						hanbaiDat.OpenSqlDataReader(sql);
						if (!hanbaiDat.ReadSqlDataReader(hanbaiRec)) {
							ApplicationMessage.ShowErrorMessage(string.Format("受注伝票({0} {1})がありません", rec.hizuke, rec.denpno));
						} else {
							rec.nouhzk = hanbaiRec.nouhzk;
						}
						hanbaiDat.CloseSqlDataReader();
					}
					sw.Write("DT");													// データ区分
					sw.Write(rec.denpno.ToString("000000000000000"));				// 伝票番号
					// Codes 10 and 11 are written as stored, while 12 and 20 are negated. For
					// example, kingak -1500 on a code 20 slip is written as "000000001500".
					if (rec.dnpkbn == 10 || rec.dnpkbn == 11) {
						sw.Write(rec.kingak.ToString().PadLeft(12, '0'));			// 請求金額（通常納品）
					}
					else {
						sw.Write((-rec.kingak).ToString().PadLeft(12, '0'));			// 返品納品
					}
					sw.Write(new string(' ', 23));									// スペース
					sw.Write(rec.hizuke.ToString("yyyyMMdd"));						// 伝票発行年月日
					sw.Write(rec.nouhzk.ToString("yyyyMMdd"));						// 予定年月日
					sw.Write(rec.stncod.ToString("0000000000000"));					// 送付すべき店舗コード
					sw.Write(new string(' ', 13));									// スペース
					sw.Write("00");
					sw.Write("00");
					sw.Write("0000");
					sw.Write("0000000");

                    //Ver1.6.3をもとに作成　2015.02.23
                    sw.Write(rec.dnpkbn.ToString("00"));                            // 受渡書区分
                    // A hatkbn of 1 writes "1", and every other value writes "2".
                    sw.Write(rec.hatkbn == 1 ? "1" : "2");                          // 返品理由ｺｰﾄﾞ                           
                    
                    sw.Write(new string(' ', 81));									// スペース
					sw.WriteLine();
					}
				// The trailer line closes the file after the last detail line.
				sw.Write("TR");														// データ区分
				sw.Write(new string(' ', 125));										// スペース
				sw.WriteLine();
			}

			// 処理終了
			pbDialog.LowerMessage = string.Format("ファイルに {0} 件出力しました", allRecords.Count);
			pbDialog.WaitClose();
			return;
		}

	}
	}
