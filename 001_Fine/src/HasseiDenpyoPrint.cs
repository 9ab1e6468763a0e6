/*
 * Prints order slips through a loaded report form. Print handles one slip that is already loaded.
 * The two PrintBatch overloads query slip rows from hanbai, filter them by form and collect clones
 * in printDenpyoList. Each entry point loads the form file, shows its dialogs, sets
 * startPieceIndex and margins, then calls printDocument.Print. The ReportFormDrawing handlers read
 * the shared fields batch, denpyo and printDenpyoList. After a real print (not a preview), each
 * printed slip's prtflg, or okrflg for the copy kind, is set to 1 and written back.
 */
using System;
using System.Collections.Generic;
using FenviVan;
using System.Drawing;
using MapleReport;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace Fine
{
	/// <summary>
	/// 発注伝票を印刷するクラスです。
	/// </summary>
	/// <remarks>
	/// </remarks>
	internal class HasseiDenpyoPrint
	{
		#region 印刷情報

		/// <summary>
		/// 一括印刷かどうかを取得します。
		/// </summary>
		/// <value>一括印刷ならtrue</value>
		/// <remarks>
		/// </remarks>
		private bool batch;

		/// <summary>
		/// PrintDocumentを取得します。
		/// </summary>
		/// <value>PrintDocumentオブジェクト</value>
		/// <remarks>
		/// </remarks>
		private PrintDocumentEx printDocument = new PrintDocumentEx();

		/// <summary>
		/// ReportFormを取得します。
		/// </summary>
		/// <value>ReportFormオブジェクト</value>
		/// <remarks>
		/// </remarks>
		private ReportForm reportForm = new ReportForm();

		/// <summary>
		/// 印刷を処理するReportFormDrawingを取得します。
		/// </summary>
		/// <value>ReportFormDrawingオブジェクト</value>
		/// <remarks>
		/// </remarks>
		private ReportFormDrawing reportFormDrawing = new ReportFormDrawing();

		/// <summary>
		/// 納品書に設定する情報を取得・設定します。
		/// </summary>
		/// <value>ReportFormSettingオブジェクト</value>
		/// <remarks>
		/// </remarks>
		private ReportFormSetting reportFormSetting;

		/// <summary>
		/// 印刷を開始する開始ページを取得します。
		/// </summary>
		/// <value>開始ページのインデックス</value>
		/// <remarks>
		/// ページのインデックスは0から始まります。
		/// </remarks>
		private int startPieceIndex;

		#endregion  // 印刷情報

		#region 印刷対象

		/// <summary>
		/// TORISAKIMSTを取得します。
		/// </summary>
		/// <value>TORISAKIMSTオブジェクト</value>
		/// <remarks>
		/// </remarks>
		private TorisakiMst torisakiMst = new TorisakiMst();

		/// <summary>
		/// HANBAIDATを取得します。
		/// </summary>
		/// <value>HANBAIDATオブジェクト</value>
		/// <remarks>
		/// </remarks>
		private HanbaiDat hanbaiDat = new HanbaiDat();

		/// <summary>
		/// 印刷した発注伝票の一覧を取得します。
		/// </summary>
		/// <value>HANBAIRECのリスト</value>
		/// <remarks>
		/// </remarks>
		private List<HANBAIREC> printDenpyoList = new List<HANBAIREC>();

		/// <summary>
		/// 印刷する発注伝票を取得・設定します。
		/// </summary>
		/// <value>HasseiDenpyoオブジェクト</value>
		/// <remarks>
		/// </remarks>
		private HasseiDenpyo denpyo = new HasseiDenpyo();

		#endregion  // 印刷対象

		/// <summary>
		/// HasseiDenpyoPrintクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <remarks>
		/// </remarks>
		public HasseiDenpyoPrint()
		{
			// ReportFormDrawingオブジェクトを初期化します。
			reportFormDrawing.SetForm(reportForm);

			// 伝票への設定オブジェクトを初期化します。
			reportFormSetting = new ReportFormSetting(reportForm);

			// イベントを登録します。
			printDocument.BeginPrint +=
				new System.Drawing.Printing.PrintEventHandler(printDocument_BeginPrint);
			// The four ReportFormDrawing handlers registered here read batch, denpyo and
			// printDenpyoList. Every entry point must therefore set those fields before it calls
			// printDocument.Print.
			printDocument.PrintPage +=
				new PrintDocumentEx.PrintPageEventHandlerEx(printDocument_PrintPage);
			reportFormDrawing.DetailCountNeeded +=
				new ReportFormDrawing.DetailCountNeededEventHandler(
				reportFormDrawing_DetailCountNeeded);
			reportFormDrawing.SubdocValuesNeeded +=
				new ReportFormDrawing.ValuesNeededEventHandler(
				reportFormDrawing_SubdocValuesNeeded);
			reportFormDrawing.PieceValuesNeeded +=
				new ReportFormDrawing.ValuesNeededEventHandler(
				reportFormDrawing_PieceValuesNeeded);
			reportFormDrawing.DetailValuesNeeded +=
				new ReportFormDrawing.ValuesNeededEventHandler(
				reportFormDrawing_DetailValuesNeeded);
		}

		/// <summary>
		/// 発注伝票を印刷します。
		/// </summary>
		/// <param name='denpyo'>印刷する発注伝票</param>
		/// <param name='printKind'>印刷区分（0:一般印刷 1:控表印刷）</param>
		/// <param name='formName'>フォーム名</param>
		/// <param name='setting'>印刷オプション（設定の有無）</param>
		/// <remarks>
		/// </remarks>
		public void Print(HasseiDenpyo denpyo, int printKind, string formName, bool setting)
		{
			// With batch false, the detail-count handler cancels every subdocument except index 0,
			// so only the slip passed in is drawn.
			batch = false;
			this.denpyo = denpyo;

			// If the form file fails to load, the error text is shown and the method returns
			// before any dialog, print or flag update.
			try
			{
				// 納品書フォーム定義ファイルを読み込みます。
				reportForm.LoadRegacyForm(
					MyApplication.GetFormFileFullName(formName, true));
			}
			catch (Exception e)
			{
				ApplicationMessage.ShowErrorMessage(e.Message);
				return;
			}
			reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, true);
			printDocument.DocumentName = formName;

			// Reset here so a start piece from an earlier job is not reused when the dialog is
			// skipped because settings were restored.
			startPieceIndex = 0;
			// 設定オプションが指定された場合、
			// または前回の設定を復元できない場合は、
			// 印刷ダイアログを表示します。
			if (setting || !MyApplication.RestoreDocumentSettings(printDocument))
			{
				PrintDialogEx printDialog = new	PrintDialogEx(printDocument,
					printDocument.DocumentName, PaperKind.A4, true, null);
				// Start-piece selection is offered only when the form allows it, bounded by the
				// form's vertical and horizontal piece counts.
				if (reportForm.AllowStartPiece)
				{
					printDialog.AllowStartPiece = true;
					printDialog.MaximumTopPiece = reportForm.VerticalPieceCount;
					printDialog.MaximumLeftPiece = reportForm.HorizontalPieceCount;
				}
				// Cancelling the dialog ends the call with nothing printed and no flag changed.
				if (printDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// The piece the user picked becomes a 0-based index through the form. If the form
				// has no start piece, the index stays 0.
				startPieceIndex = reportForm.AllowStartPiece ?
					reportForm.GetStartPieceIndex(printDialog.StartPiece) : 0;
			}
			// Margins are copied after the dialog, so a margin chosen there applies to the
			// drawing.
			reportForm.Margins = printDocument.DefaultPageSettings.Margins;
			printDocument.Print();
			// A preview leaves the database unchanged. Only a real print marks the slip.
			if (!printDocument.Preview)
			{
				// 発注伝票ヘッダレコードを読み込みます。
				HANBAIREC denpyoHeaderRec = new HANBAIREC();
				// The header is read fresh by denpyo.HeaderRec and only that copy gets the flag.
				// If no record is found, nothing is updated.
				if (hanbaiDat.GetRecord(denpyoHeaderRec, denpyo.HeaderRec))
				{
					// printKind 0 sets prtflg; any other value sets okrflg.
					if (printKind == 0)
					{
						denpyoHeaderRec.prtflg = 1;
					}
					else
					{
						denpyoHeaderRec.okrflg = 1;
					}
					// 発注伝票ヘッダレコードを更新します。
					hanbaiDat.UpdateRecord(denpyoHeaderRec);
				}
			}
		}

        /// <summary>
        /// 発注計上一括発行の伝票を印刷します。
        /// </summary>
        /// <param name='tskkbn'>取引先区分</param>
        /// <param name='trdkbn'>取引区分</param>
        /// <param name='trdtyp'>取引形態</param>
        /// <param name='printKind'>印刷区分（0:一般印刷 1:控表印刷）</param>
        /// <remarks>
        /// </remarks>
        public void PrintBatch(byte tskkbn, byte trdkbn, byte trdtyp, int printKind)
		{
			batch = true;

			// For printKind 0 the id is trdkbn * 2 + tskkbn: trdkbn 1 with tskkbn 0 gives 2. Any
			// other printKind always uses 7. The id indexes Conditions.formName and formIgnore.
			int formID = (printKind == 0 ? trdkbn * 2 + tskkbn : 7);
			PrintFormSelectDialog dr = new PrintFormSelectDialog(formID);
			if(dr.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// The form name is read only after the select dialog returns OK.
			string formName = MyApplication.Conditions.formName[formID];

			try
			{
				// 納品書フォーム定義ファイルを読み込みます。
				reportForm.LoadRegacyForm(
					MyApplication.GetFormFileFullName(formName, true));
			}
			catch (Exception e)
			{
				ApplicationMessage.ShowErrorMessage(e.Message);
				return;
			}
			reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, true);
			// 取引区分の入力印刷条件画面を作成します。
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
			conditionWnd.AddPane(new ConditionPaneInputNum(tskkbn, trdkbn));
			conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
			// The pane for hatkbn is added only when this combination's hkbinp is TYPE_MULTIPLE.
			// The same test at the query decides whether hcukbn filters rows.
			if (CompanySetting.hden[trdkbn * 2 + tskkbn].hkbinp == (byte)TrdSet.HachuKbn.TYPE_MULTIPLE)
			{
				// 発行区分の入力印刷条件画面を作成します。
				conditionWnd.AddPane(new ConditionPaneHachuKubun());
			}
			conditionWnd.AddPane(new ConditionPaneReprint());

			printDocument.DocumentName = formName;

			PrintDialogEx printDialog = new PrintDialogEx(printDocument,
				printDocument.DocumentName, PaperKind.A4, false, conditionWnd);
			if (reportForm.AllowStartPiece)
			{
				printDialog.AllowStartPiece = true;
				printDialog.MaximumTopPiece = reportForm.VerticalPieceCount;
				printDialog.MaximumLeftPiece = reportForm.HorizontalPieceCount;
			}
			if (printDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// Conditions are saved before the query below is built from MyApplication.Conditions.
			conditionWnd.SaveConditions();
			// 伝票の印刷対象を検索する条件を設定します。
			Conditions conditions = MyApplication.Conditions;
			// Only rows with linnum = 0 on the single date hizuke2[0] are selected. Each selected
			// row becomes one subdocument.
			string sql = string.Format(
				"select * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = {2}" +
				" and inphzk = '{3}' and linnum = 0", tskkbn, trdkbn, trdtyp,
				conditions.hizuke2[0].ToShortDateString());

			// A bound of 0 means open. With bgnino 5 and endino 0, the query gains "grpnum =
			// WorkGroup" and "inpnum >= 5" only. With both 0, neither the group nor the range is
			// added.
			if (conditions.bgnino[tskkbn, trdkbn] != 0 ||
				conditions.endino[tskkbn, trdkbn] != 0)
			{
				sql += string.Format(" and grpnum = {0}", UserSetting.WorkGroup);
				if (conditions.bgnino[tskkbn, trdkbn] != 0)
				{
					sql += string.Format(" and inpnum >= {0}",
						conditions.bgnino[tskkbn, trdkbn]);
				}
				if (conditions.endino[tskkbn, trdkbn] != 0)
				{
					sql += string.Format(" and inpnum <= {0}",
						conditions.endino[tskkbn, trdkbn]);
				}
			}
			// Code bounds are compared as strings, with any single quote doubled by
			// EscapeSqlString.
			if (conditions.bgntsk[tskkbn] != string.Empty)
			{
				sql += string.Format(" and tskcod >= '{0}'",
					EscapeSqlString(conditions.bgntsk[tskkbn]));
			}
			if (conditions.endtsk[tskkbn] != string.Empty)
			{
				sql += string.Format(" and tskcod <= '{0}'",
					EscapeSqlString(conditions.endtsk[tskkbn]));
			}
			// hatkbn filters only when the setting allows several kinds and the chosen kind is not
			// TYPE_BOTH.
			if (CompanySetting.hden[trdkbn * 2 + tskkbn].hkbinp == (byte)TrdSet.HachuKbn.TYPE_MULTIPLE
				&& conditions.hcukbn != (byte)TrdSet.HachuKbn.TYPE_BOTH)
			{
				sql += string.Format(" and hatkbn = {0}", conditions.hcukbn);
			}
			// Unless reprinting is requested, only slips whose flag for this printKind is still 0
			// are selected.
			if (!conditions.nreprint)
			{
				sql += (printKind == 0 ? " and prtflg = 0" : " and okrflg = 0");
			}
			sql += " order by inphzk, grpnum, inpnum";

			// SQLでデータベースに格納されている伝票の検索画面処理を開始します。
			hanbaiDat.OpenSqlDataReader(sql);
			// 印刷した発注伝票一覧を初期化します。
			printDenpyoList.Clear();
			// The reader refills one record per row, so each kept row is cloned. Without the
			// clone, every list entry would be the same object.
			HANBAIREC record = new HANBAIREC();
			while (hanbaiDat.ReadSqlDataReader(record))
			{
				// 検索した伝票が条件で設定した帳票と一致しない場合は、次の伝票へ進みます。
				if (!conditions.formIgnore[formID])
				{
					// Unless formIgnore is set for this id, each row's partner record is looked
					// up. A row is skipped when the form name its partner maps to differs from the
					// selected one. Kind 0 maps through Hassei, other kinds through Hacc.
					TORISAKIREC data = new TORISAKIREC();
					torisakiMst.GetRecord(data, tskkbn, record.tskcod);
					if (MyApplication.GetReportFormName(
						printKind == 0 ? (int)ReportFormID.Id.Hassei : (int)ReportFormID.Id.Hacc,
						data) != MyApplication.Conditions.formName[formID])
					{
						continue;
					}
				}
				// 印刷した発注伝票一覧に記録します。
				printDenpyoList.Add((HANBAIREC)record.Clone());
			}
			// SQLでデータベースに格納されている伝票の検索画面処理を終了します。
			hanbaiDat.CloseSqlDataReader();

			// 印刷対象の発注伝票が無い場合は、プレビュー・印刷処理を行わないで終了します。
			if (printDenpyoList.Count == 0)
			{
				// With no matching slips, nothing is printed or flagged.
				return;
			}

			startPieceIndex =
				reportForm.AllowStartPiece ? reportForm.GetStartPieceIndex(printDialog.StartPiece) : 0;
			reportForm.Margins = printDocument.DefaultPageSettings.Margins;
			printDocument.Print();
			// プレビュー中以外は、発注伝票ヘッダレコードを読み込んで印刷済フラグを更新し
			// それを元に計上ビューを反映させます。
			if (!printDocument.Preview)
			{
				// The flag is set on the cloned records in the list, and each one is written back.
				for (int i = 0; i < printDenpyoList.Count; i++)
				{
					if (printKind == 0)
					{
						printDenpyoList[i].prtflg = 1;
					}
					else
					{
						printDenpyoList[i].okrflg = 1;
					}
					hanbaiDat.UpdateRecord(printDenpyoList[i]);
				}
			}
		}

		/// <summary>
		/// 発注伝票を印刷します。
		/// </summary>
		/// <param name='tskkbn'>取引先区分</param>
		/// <param name='trdkbn'>取引区分</param>
		/// <param name='trdtyp'>取引形態</param>
		/// <param name='tskcod'>取引先コード</param>
		/// <param name='stncod'>支店コード</param>
		/// <param name='nouhzk'>納品日</param>
		/// <remarks>
		/// </remarks>
		public void PrintBatch(byte tskkbn, byte trdkbn, byte trdtyp,
			string tskcod, short stncod, DateTime nouhzk)
		{
			// This overload always uses printKind 0, so formID is trdkbn * 2 + tskkbn and only
			// prtflg is updated.
			batch = true;
			int printKind = 0;

			// 一般印刷の帳票種別を設定します
			int formID = trdkbn * 2 + tskkbn;
			PrintFormSelectDialog dr = new PrintFormSelectDialog(formID);
			if (dr.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			string formName = MyApplication.Conditions.formName[formID];

			try
			{
				// 納品書フォーム定義ファイルを読み込みます。
				reportForm.LoadRegacyForm(
					MyApplication.GetFormFileFullName(formName, true));
			}
			catch (Exception e)
			{
				ApplicationMessage.ShowErrorMessage(e.Message);
				return;
			}
			reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, true);
			printDocument.DocumentName = formName;
			// No condition window is passed. Filtering comes only from the parameters and the
			// stored hcukbn and nreprint.
			PrintDialogEx printDialog = new PrintDialogEx(printDocument,
				printDocument.DocumentName, PaperKind.A4, false, null);
			if (reportForm.AllowStartPiece)
			{
				printDialog.AllowStartPiece = true;
				printDialog.MaximumTopPiece = reportForm.VerticalPieceCount;
				printDialog.MaximumLeftPiece = reportForm.HorizontalPieceCount;
			}
			if (printDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// 伝票の印刷対象を検索する条件を設定します。
			Conditions conditions = MyApplication.Conditions;

			// Placeholder {5} is trdtyp, the last argument. Unlike the other overload, this query
			// matches one partner code, one branch and a delivery date (nouhzk) instead of inphzk
			// and ranges.
			string sql = string.Format(
				"select * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = {5}"
				+ " and tskcod = '{2}' and stncod = {3} and nouhzk = '{4}' and linnum = 0",
				tskkbn, trdkbn, EscapeSqlString(tskcod), stncod, nouhzk.ToShortDateString(), trdtyp);

			if (CompanySetting.hden[trdkbn * 2 + tskkbn].hkbinp == (byte)TrdSet.HachuKbn.TYPE_MULTIPLE
				&& conditions.hcukbn != (byte)TrdSet.HachuKbn.TYPE_BOTH)
			{
				sql += string.Format(" and hatkbn = {0}", conditions.hcukbn);
			}
			if (!conditions.nreprint)
			{
				sql += " and prtflg = 0";
			}
			sql += " order by inphzk, grpnum, inpnum";

			// SQLでデータベースに格納されている伝票の検索画面処理を開始します。
			hanbaiDat.OpenSqlDataReader(sql);
			// 印刷した発注伝票一覧を初期化します。
			printDenpyoList.Clear();
			HANBAIREC record = new HANBAIREC();
			while (hanbaiDat.ReadSqlDataReader(record))
			{
				// 検索した伝票が条件で設定した帳票と一致しない場合は、次の伝票へ進みます。
				if (!conditions.formIgnore[formID])
				{
					TORISAKIREC data = new TORISAKIREC();
					torisakiMst.GetRecord(data, tskkbn, record.tskcod);
					// printKind is 0 here, so the Hassei mapping is always the one used.
					if (MyApplication.GetReportFormName(
						printKind == 0 ? (int)ReportFormID.Id.Hassei : (int)ReportFormID.Id.Hacc,
						data) != MyApplication.Conditions.formName[formID])
					{
						continue;
					}
				}
				// 印刷した発注伝票一覧に記録します。
				printDenpyoList.Add((HANBAIREC)record.Clone());
			}
			// SQLでデータベースに格納されている伝票の検索画面処理を終了します。
			hanbaiDat.CloseSqlDataReader();

			// 印刷対象の発注伝票が無い場合は、プレビュー・印刷処理を行わないで終了します。
			if (printDenpyoList.Count == 0)
			{
				return;
			}

			startPieceIndex =
				reportForm.AllowStartPiece ? reportForm.GetStartPieceIndex(printDialog.StartPiece) : 0;
			reportForm.Margins = printDocument.DefaultPageSettings.Margins;
			printDocument.Print();
			// プレビュー中以外は、発注伝票ヘッダレコードを読み込んで印刷済フラグを更新し
			// それを元に計上ビューを反映させます。
			if (!printDocument.Preview)
			{
				for (int i = 0; i < printDenpyoList.Count; i++)
				{
					printDenpyoList[i].prtflg = 1;
					// 発注伝票ヘッダレコードを更新します。
					hanbaiDat.UpdateRecord(printDenpyoList[i]);
				}
			}
		}

		/// <summary>
		/// SQLの文字列リテラルに埋め込む値の単一引用符をエスケープします。
		/// </summary>
		/// <param name="value">埋め込む値</param>
		/// <returns>エスケープした値</returns>
		private static string EscapeSqlString(string value)
		{
			// A null value is returned as null. Otherwise each quote is doubled: A'B becomes A''B.
			return value == null ? value : value.Replace("'", "''");
		}

		#region 印刷イベント

		/// <summary>
		/// 伝票の印刷開始時に発生するイベントです。
		/// </summary>
		/// <param name="sender">イベントの発生源</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// </remarks>
		private void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			// If the drawing refuses to begin at startPieceIndex, the job is cancelled and no page
			// is printed.
			reportForm.Preview = e.PrintAction == PrintAction.PrintToPreview;
			e.Cancel = !reportFormDrawing.BeginPrint(startPieceIndex);
		}

		/// <summary>
		/// 各伝票の１ページ印刷時に発生するイベントです。
		/// </summary>
		/// <param name="sender">イベントの発生源</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// </remarks>
		private void printDocument_PrintPage(object sender, PrintPageEventArgsEx e)
		{
			// The drawing decides whether another page follows.
			e.HasMorePages = reportFormDrawing.PrintPage(e.Graphics, e.CurrentPage);
		}

		/// <summary>
		/// Runs per subdocument index. Without batch, any index other than 0 is cancelled. In batch
		/// mode, an index past the list's end is cancelled. Otherwise the listed slip is loaded
		/// into the shared denpyo and its totals are recalculated, so the value handlers read
		/// whichever slip was loaded last.
		/// </summary>
		private void reportFormDrawing_DetailCountNeeded(object sender,
			DetailCountNeededEventArgs e)
		{
			// 一括印刷で無い場合は
			// SubdocIndexが0の伝票のみ印刷する
			if (!batch)
			{
				if (e.SubdocIndex != 0)
				{
					e.Cancel = true;
					return;
				}
			}
			else
			{
				// 一括印刷で印刷対象が無い場合は元伝票
				// 印刷対象がある場合は表示対象ページの伝票
				if (e.SubdocIndex >= printDenpyoList.Count)
				{
					e.Cancel = true;
				}
				else
				{
					byte tskkbn = printDenpyoList[e.SubdocIndex].tskkbn;
					byte trdkbn = printDenpyoList[e.SubdocIndex].trdkbn;
					byte trdtyp = printDenpyoList[e.SubdocIndex].trdtyp;

					// 発注伝票を読み込みます。
					denpyo.Load(printDenpyoList[e.SubdocIndex], false, tskkbn,
						trdkbn, trdtyp, DateTime.Today, 0, DateTime.Today);
					// 取引先情報を読み込みます（TAX情報取得のため）
					TORISAKIREC record = new TORISAKIREC();
					// zeikei becomes 1 when the partner's szecal is 0, 3 or 4 and either trdkbn is
					// 0 or keskbn is 1. Otherwise szecal is kept: szecal 3 with trdkbn 1 and
					// keskbn 0 stays 3.
					torisakiMst.GetRecord(record, tskkbn, denpyo.HeaderRec.tskcod);
					// 消費税を計算します。
					byte zeikei = ((record.szecal == 0 || record.szecal == 3
						|| record.szecal == 4) && (trdkbn == 0 || denpyo.HeaderRec.keskbn == 1)) ?
						(byte)1 : record.szecal;
					// zeikei1 becomes 1 when the company kzecal is 0 and trdkbn is 0 or 1 or
					// keskbn is 1. Otherwise kzecal is kept: kzecal 0 with trdkbn 2 and keskbn 0
					// gives 0.
					byte zeikei1 = (CompanySetting.kzecal == 0 && (trdkbn == 0 || trdkbn == 1
						|| denpyo.HeaderRec.keskbn == 1)) ?
						(byte)1 : CompanySetting.kzecal;

					denpyo.CalcTotal(zeikei, zeikei1, record.szehas, true, true);
				}
			}

			// 明細最終レコードの最終を検索して印刷行数を設定する。
			int lineCount = denpyo.MeisaiCount;
			// Only trailing empty lines are dropped. With 10 lines and the last 3 empty, 7 are
			// printed; an empty line in the middle stays. If all lines are empty, the count is 0.
			while (lineCount > 0 && denpyo.IsMeisaiEmpty(lineCount - 1))
			{
				lineCount--;
			}
			e.DetailCount = lineCount;
		}

		/// <summary>
		/// 伝票の印刷時に印刷値が必要になった時に発生するイベントです。
		/// </summary>
		/// <param name="sender">イベントの発生源</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// </remarks>
		private void reportFormDrawing_SubdocValuesNeeded(object sender,
			ValuesNeededEventArgs e)
		{
			// 全ページ数を設定します。
			reportFormSetting.SetTotalPage(e, e.PieceIndex, e.DetailIndex);
			// システム情報を設定します。
			reportFormSetting.SetSystem(e);
			// 取引先情報を設定します。
			reportFormSetting.SetTorisaki(e, denpyo.HeaderRec.tskkbn, denpyo.HeaderRec.tskcod);
			// 支店情報を設定します。
			reportFormSetting.SetSiten(e, denpyo.HeaderRec.tskkbn,
				denpyo.HeaderRec.tskcod, denpyo.HeaderRec.stncod);
			// 発送先情報を設定します。
			reportFormSetting.SetHassosaki(e, denpyo.HeaderRec.tskkbn,
				denpyo.HeaderRec.tskcod, denpyo.HeaderRec.hskcod);
			// 発注伝票情報を設定します。
			reportFormSetting.SetHasseiDenpyo(e, denpyo);
		}

		/// <summary>
		/// 伝票の印刷時にピース単位の印刷値が必要になった時に発生するイベントです。
		/// </summary>
		/// <param name="sender">イベントの発生源</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// </remarks>
		private void reportFormDrawing_PieceValuesNeeded(object sender,
			ValuesNeededEventArgs e)
		{
			// ページの合計金額＋繰越額を求めます。
			int totalValue = 0;
			// The sum covers the DetailPosition rows starting at DetailIndex, stopping at the
			// list's end. DetailIndex 5 with DetailPosition 3 adds rows 5, 6 and 7. Page and copy
			// numbers are then passed 1-based.
			for (int i = 0; i < e.DetailPosition && e.DetailIndex + i < denpyo.MeisaiRecList.Count; i++)
			{
				totalValue += denpyo.MeisaiRecList[e.DetailIndex + i].kingak;
			}
			// 現在ページ情報を設定します。
			reportFormSetting.SetCurPage(e, e.PieceIndex + 1, e.CopyIndex + 1,
				0, totalValue, 0, null, 0);
		}

		/// <summary>
		/// 伝票の印刷時に明細印刷値が必要になった時に発生するイベントです。
		/// </summary>
		/// <param name="sender">イベントの発生源</param>
		/// <param name="e">イベントデータ</param>
		/// <remarks>
		/// </remarks>
		private void reportFormDrawing_DetailValuesNeeded(object sender,
			ValuesNeededEventArgs e)
		{
			// 現在行数を設定します。
			reportFormSetting.SetCurLine(e, e.DetailIndex + 1, e.DetailPosition + 1);
			// 明細情報を設定します。
			reportFormSetting.SetMeisai(e, denpyo.MeisaiRecList[e.DetailIndex]);
		}

		#endregion  // 印刷イベント
	}
}
