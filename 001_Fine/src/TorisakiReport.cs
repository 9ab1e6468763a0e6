/*
 * Prints a table of Torisaki records of one kind through the Report base, one grid row per record.
 * Print shows a condition pane and a print dialog, saves the conditions on OK and starts the job.
 * PreparePrint then loads the matching records into torisakiRecList behind a cancellable progress
 * dialog, and cancels the job if none were found. BeginPrint sets the grid unit and rows per page.
 * PrintPage draws the title, page number, column headers, rows and rules for each page, using the
 * user's column list for dataKind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    #region TorisakiReport
    class TorisakiReport : Report
    {
        #region フィールド
        /// <summary>
        /// Passed to the select string builder, so only records of this kind are loaded.
        /// </summary>
        private byte tskkbn;            // 取先区分（仕入先or業者）
        /// <summary>
        /// Selects the user's column list in UserSetting and the column definitions in DataSchema.
        /// </summary>
        private int dataKind;           // データ種別（一覧表の列構成を決めるのに使用）
        /// <summary>
        /// Filled by PreparePrint and read by PrintPage through the page-based row index.
        /// </summary>
        private List<TORISAKIREC> torisakiRecList = new List<TORISAKIREC>(); // 取先テーブルのレコードのリスト
        private TorisakiMst torisakiMst = new TorisakiMst();            // 取先テーブル
        private PrintDocumentEx printDocument = new PrintDocumentEx();  // プリントドキュメント
        #endregion


        #region 公開メソッド
        // 印刷
        public void Print(byte tskkbn)
        {
            // 印刷文書名の設定
            documentName = MyApplication.GetTorisakiKindName(tskkbn) + "一覧表";

            // 作成指定者区分、データ種別の保存
            this.tskkbn = tskkbn;
            // The data kind takes the same value as tskkbn, so the column layout follows the
            // record kind.
            this.dataKind = tskkbn;

            // 印刷条件指定ウィンドウと印刷ダイアログの初期化
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
            conditionWnd.AddPane(new ConditionPaneColumn(tskkbn, 0));
            conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, -1, 0));
            PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, false, conditionWnd);

            // 印刷ダイアログの表示
            if (printDialog.ShowDialog() != DialogResult.OK)
                return;
            // Reached only on OK, so a cancelled dialog leaves the saved conditions unchanged.
            conditionWnd.SaveConditions();

            // 印刷ページ形式の設定
            PageSettings = printDocument.DefaultPageSettings;

            // 印刷
            printDocument.Print(this);
        }
        #endregion
        #region 基本メソッドのオーバーライド
        // 印刷前の準備処理
        public override void PreparePrint(PrintEventArgs e)
        {
            // 選択用SQL文字列の取得
            string selectStr =
                MyApplication.GetTorisakiSelectStr(tskkbn, MyApplication.Conditions, -1, 0, null);

            // 進捗表示ダイアログの初期化
            ProgressDialog progressDialog = new ProgressDialog(documentName, 0, MdoTable.GetSelRecordCount(selectStr));
            progressDialog.UpperMessage = "印刷するデータを検索中です...";
            progressDialog.CancelButtonEnabled = true;

            // 進捗表示ダイアログの表示
            progressDialog.Start();

            // 印刷対象のレコードリストの作成
            torisakiRecList.Clear();
            // A single record is refilled for every row, which is why each row is cloned before
            // being added to the list.
            TORISAKIREC torisakiRec = new TORISAKIREC();
            torisakiMst.OpenSqlDataReader(selectStr);
            while (torisakiMst.ReadSqlDataReader(torisakiRec))
            {
                ++progressDialog.Value;
                // Cancellation is checked after each row. The reader and dialog are closed before
                // the job is cancelled, so no connection is left open.
                if (progressDialog.CancelButtonClicked)
                {
                    torisakiMst.CloseSqlDataReader();

                    // 進捗表示ダイアログを閉じる
                    progressDialog.Close();

                    // 印刷ドキュメントの印刷をキャンセル
                    e.Cancel = true;
                    return;
                }

                // Without Clone, every list entry would be the same object and hold the last row
                // read.
                torisakiRecList.Add((TORISAKIREC)torisakiRec.Clone());
            }
            torisakiMst.CloseSqlDataReader();

            // 進捗表示ダイアログを閉じる
            progressDialog.Close();

            // 1件も印刷対象のレコードがない場合は印刷をキャンセル
            e.Cancel = (torisakiRecList.Count == 0);
        }

        // 印刷を始めようとしているときの処理
        public override void BeginPrint(PrintEventArgs e)
        {
            // １単位の大きさを決める
            SetPrintUnitSize(0.08333333333333333, 0.16666666666666666);
            // Rows 0 to 3 hold the title, page number and column headers, and detail rows start at
            // row 4. For example, a page 60 units tall gives 56 detail rows.
            maxDetailLines = printUnitSize.Height - 4;
        }

        // ページ毎の印刷処理
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            // グラフィックスの初期化
            SetGraphics(e.Graphics);

            // 印刷対象の列幅合計の取得
            int columnsWidth = 0;
            // Each column takes its width plus one unit of gap. Ids with no column definition are
            // skipped here and in every later loop, so all the x positions agree.
            foreach (int columnId in UserSetting.ColumnIdList[dataKind])
            {
                DataColumn dataColumn = DataSchema.GetColumnById(dataKind, columnId);
                if (dataColumn != null)
                    columnsWidth += dataColumn.Width + 1;
            }

            // 文書名と頁番号の印刷
            PrintText(documentName, fontMG20, blackBrush, 0, 0, columnsWidth, 2, centerTopAlign);
            PrintText(MyApplication.PageNumString(e.CurrentPage),
                fontMG10, blackBrush, 0, 2, columnsWidth - 1, 1, rightMidAlign);

            // 表の作成
            int column;

            // 縦見出しの印刷
            column = 0;
            foreach (int columnId in UserSetting.ColumnIdList[dataKind])
            {
                DataColumn dataColumn = DataSchema.GetColumnById(dataKind, columnId);
                if (dataColumn != null)
                {
                    // Headers go on row 3, shifted half a unit right inside the column's cell.
                    PrintText(dataColumn.ShortName,
                        fontMG10, blackBrush, column + 0.5, 3, dataColumn.Width, 1, evenMidAlign);
                    column += dataColumn.Width + 1;
                }
            }

            // 表の本体
            int endLine = 4;
            StringFormatEx[] textAlignArray = new StringFormatEx[] {
                leftMidAlign, rightMidAlign, centerMidAlign, evenMidAlign };

            for (int i = 0; i < maxDetailLines; i++)
            {
                // The record index continues from earlier pages. With 56 rows per page, row 0 of
                // page 2 is record 56. Further pages are requested while 56 times the page number
                // is below the record count, so 120 records need 3 pages.
                int torisakiNum = maxDetailLines * (e.CurrentPage - 1) + i;
                if (torisakiNum >= torisakiRecList.Count)
                    break;

                TORISAKIREC torisakiRec = torisakiRecList[torisakiNum];

                column = 0;
                foreach (int columnId in UserSetting.ColumnIdList[dataKind])
                {
                    DataColumn dataColumn = DataSchema.GetColumnById(dataKind, columnId);
                    if (dataColumn != null)
                    {
                        PrintText(DataSchema.GetTorisakiFieldString(torisakiRec, columnId, true),
                            fontM10, blackBrush, column + 0.5, endLine, dataColumn.Width, 1,
                            textAlignArray[dataColumn.Align]);
                        column += dataColumn.Width + 1;
                    }
                }

                ++endLine;
            }

            // 罫線の描画
            PrintRect(0, 3, columnsWidth, endLine - 3, boldPen);
            PrintLine(0, 4, columnsWidth, 0, boldPen);
            for (int i = 5; i < endLine; i++)
                PrintLine(0, i, columnsWidth, 0, thinPen);
            column = 0;
            foreach (int columnId in UserSetting.ColumnIdList[dataKind])
            {
                DataColumn dataColumn = DataSchema.GetColumnById(dataKind, columnId);
                if (dataColumn != null)
                {
                    // No divider is drawn at x 0, because the frame's left edge is already there.
                    if (column > 0)
                        PrintLine(column, 3, 0, endLine - 3, thinPen);
                    column += dataColumn.Width + 1;
                }
            }

            // 次頁印刷判別
            e.HasMorePages = (maxDetailLines * e.CurrentPage < torisakiRecList.Count);
        }

        // 印刷を終えるときの処理
        public override void EndPrint(PrintEventArgs e)
        {
        }
        #endregion
    }
    #endregion
}
