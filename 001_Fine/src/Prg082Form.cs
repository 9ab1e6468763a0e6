/*
 * Shows, for one trading partner and one input date, the order and delivery quantities summed per
 * product, with a grand-total row at the end, in a scrollable grid that can be printed. The
 * condition dialog sets the date and clears the screen. Choosing a partner (by typing a code,
 * picking from the list, or stepping with the previous/next buttons) shows the partner's name and
 * triggers a recalculation. The recalculation runs CreateSyukeiRecList, which fills syukeiRecList
 * from Hanbai rows sorted by product code. The grid's draw handlers then read that shared list row
 * by row, and printButton_Click passes the same list to the report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// 商品別受注集計表を表す Form 型の派生型です。
    /// </summary>
    public class Prg082Form : Form
    {
        /// <summary>
        /// 集計情報を格納するレコード型です。
        /// </summary>
        public class SYUKEIREC
        {
            /// <summary>
            /// 0 marks a per-product row and 99 the grand-total row; the draw code picks total
            /// colours and the total caption for any nonzero value.
            /// </summary>
            public byte recdid; // レコード区分 (0-明細、99-合計)
            /// <summary>
            /// Product code of the group; the total row keeps the empty default.
            /// </summary>
            public string shncod = ""; // 商品コード
            /// <summary>
            /// Sum of the jsuryo column of the Hanbai rows in the group.
            /// </summary>
            public decimal jsuryo = 0m; // 受注数
            /// <summary>
            /// Sum of the Hanbai suryo column, not a column named nsuryo.
            /// </summary>
            public decimal nsuryo = 0m; // 納品数
        }
        /// <summary>
        /// Passed to the partner master lookups and the partner picker, and used to choose the
        /// label text and IME mode in the constructor.
        /// </summary>
        private byte tskkbn = 1; // 取引先区分
        /// <summary>
        /// Starts at 1 and is overwritten by CreateSyukeiRecList with whichever trade class
        /// produced rows (1 first, else 2), so printing reports the class of the last aggregation.
        /// </summary>
        private byte trdkbn = 1; // 取引区分
        /// <summary>
        /// Rebuilt by CreateSyukeiRecList, read by scrollWnd_DrawData through the row index and
        /// handed to the report; a non-empty list always ends with the total row.
        /// </summary>
        List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>(); // 集計レコードのリストオブジェクト
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SyohinMst syohinMst = new SyohinMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();
        /// <summary>
        /// Copy of the application-wide conditions taken when the dialog is confirmed, so later
        /// changes elsewhere do not affect this screen.
        /// </summary>
        private Conditions conditions; // 条件設定
        /// <summary>
        /// Taken from conditions.hizuke2[0] and used both in the Hanbai query and in the printed
        /// report.
        /// </summary>
        private DateTime inphzk; // 入力日
        /// <summary>
        /// Guard against re-entry: recalcButton_Click returns at once while a previous aggregation
        /// has not finished.
        /// </summary>
        private bool syukeiNow = false; // 集計中は true
        private Font drawFont;
        private ScrollWndField scrollWndField;
        /// <summary><see cref="Prg082Form"/> 型のインスタンスを初期化します。</summary>
        /// <param name="args">コマンドライン引数</param>
        public Prg082Form(string[] args)
        { // コンストラクタ
            // Must run first, since every later line in the constructor touches controls that
            // InitializeComponent creates.
            InitializeComponent(); // フォームの初期化
            torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn); // ボタン上の文字列を取引先区分の名称にする
            tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn]; // 取引先コード入力時のIMEモードを取引先区分により切り替え
            // 画面表示用フォントを設定
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));
            // Measures the font on the grid's own surface so that cell sizes match what the grid
            // will draw.
            Graphics g = scrollWnd.CreateGraphics();
            // Width of "MM" minus width of "M" gives one character's advance without the fixed
            // padding MeasureString adds, so field widths below are in characters.
            int wdt = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the text height plus one pixel; for example, a height of 15
            // gives 15*14/10+1 = 22.
            int hgt = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
            // リストのフィールドを定義 (データ単位指定は不要)
            scrollWndField = new ScrollWndField(wdt, hgt);
            // The name-title/name fields form the narrow left column; the data-title and data
            // fields that follow must be registered in the same order, because scrollWnd_DrawData
            // selects contents by each field's index.
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0);
            scrollWndField.AddDataTitleField("H", 0, 0, 16, 1, 0.3, 0, 0.3, 0, "商品コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            // The spec and pack-size columns are registered but shown only when the company
            // settings enable them; they still keep their index positions.
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.kkkkbn == 1);
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", CompanySetting.irskbn == 1);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "受注数量", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "納品数量", true);
            // A trailing width-0 dummy field, which the draw handlers stretch to the right edge of
            // the visible area.
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0);
            scrollWndField.AddDataField("H", 0, 0, 16, 1, 0.3, 0, 0.3, 0, "商品コード", true);
            scrollWndField.AddDataField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.kkkkbn == 1);
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", CompanySetting.irskbn == 1);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "受注数量", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "納品数量", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            // リストのフィールドを確定
            scrollWndField.RecalcLayout();
            // リストの描画情報を設定
            scrollWnd.HeaderHeight = hgt;
            // Copies the computed layout into the grid; the row count stays 0 until a
            // recalculation sets DataSize.Height.
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = wdt;
            scrollWnd.DataUnitHeight = hgt;
            // Ceiling division of the total data width by the unit width: with DataWidth 251 and
            // unit 10, (251-1)/10+1 = 26 units.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }
        private void Prg082Form_Shown(object sender, EventArgs e)
        { // フォーム表示時
            // Passing this as sender marks the call as automatic, so cancelling the dialog here
            // closes the whole form.
            conditionButton_Click(this, null); // 条件設定
        }
        /// <summary>
        /// Besides the button, this also runs once when the form is first shown.
        /// </summary>
        private void conditionButton_Click(object sender, EventArgs e)
        { // 条件設定ボタンクリック/[F6]キー押下時
            // Only a date pane is added; the date is then read back from the shared conditions,
            // not from the dialog.
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            conditionWnd.AddPane(new ConditionPaneHizuke(2, 0)); // 入力日条件を追加
            ConditionDialog conditionDialog = new ConditionDialog(Text + "の条件設定", conditionWnd);
            if (conditionDialog.ShowDialog() == DialogResult.OK)
            { // 設定確認ダイアログでOKのとき
                // Saving must come before the clone on the next line, or the clone would still
                // hold the previous conditions.
                conditionWnd.SaveConditions(); // 個々の設定条件を保存
                conditions = MyApplication.Conditions.Clone(); // 共通クラスの設定条件をフィールドに複製
                inphzk = conditions.hizuke2[0]; // 入力日を設定
                // ラベルを設定 (入力日以外の条件もここへ追加する)
                conditionLabel.Text = string.Format("入力日 {0}",
                    MyApplication.GetDateString(inphzk)
                );
                // 画面の表示をクリアし、取引先コード入力へ移動
                ClearScreen();
                // Clears the partner and the grid so that nothing aggregated for the old date
                // remains visible.
                tskcodTextBox.Focus();
            }
            else if (sender == this)
            { // この画面が表示されたとき (自動的に呼ばれたとき) のキャンセル
                // Cancelling from the button leaves the screen as it was; only the first automatic
                // call closes it.
                Close(); // この画面を閉じる
            }
        }
        private void Prg082Form_KeyPress(object sender, KeyPressEventArgs e)
        { // フォームのキー押下時
            // KeyPreview is enabled, so the form sees Enter before the text box; moving focus
            // fires tskcodTextBox_Leave, which recalculates.
            if (e.KeyChar == '\r' && tskcodTextBox.Focused)
            { // 取引先コード欄でのリターン
                this.SelectNextControl(this.ActiveControl, true, true, true, true); // 次のコントロールに移動
                e.Handled = true;
            }
        }
        private void tskcodTextBox_Leave(object sender, EventArgs e)
        { // 取引先コード欄からの移動時
            // Tag holds the code last processed, so leaving the box without a change does not
            // rerun the aggregation; ClearScreen sets Tag to null so the next leave always runs.
            if (tskcodTextBox.Tag != null && (string)tskcodTextBox.Tag == tskcodTextBox.Text)
            { // 値が変わっていない場合
                return; // 処理を抜ける
            }
            // Recording the code before the lookup means an unknown code is also remembered, so it
            // is not processed again until edited.
            tskcodTextBox.Tag = tskcodTextBox.Text;
            // 取引先名を表示
            tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, tskcodTextBox.Text.Trim());
            // 再計算
            recalcButton_Click(this, EventArgs.Empty);
        }
        private void torisakiButton_Click(object sender, EventArgs e)
        { // 取引先ボタンクリック時
            // The picker, the previous/next buttons and the leave handler all end the same way:
            // set Tag and Text together, show the short name, then recalculate.
            TorisakiForm torisakiForm = new TorisakiForm(tskkbn, true);
            if (torisakiForm.ShowDialog() == DialogResult.OK)
            { // 取引先選択画面が OK のとき
                // Setting Tag to the same value as Text keeps the later Leave event from repeating
                // the recalculation.
                tskcodTextBox.Tag = torisakiForm.SelectedRecord.tskcod;
                tskcodTextBox.Text = torisakiForm.SelectedRecord.tskcod;
                // 取引先名を表示
                tsknamTextBox.Text = torisakiMst.GetShortName(torisakiForm.SelectedRecord);
                // 再計算
                recalcButton_Click(this, EventArgs.Empty);
            }
        }
        private void prevButton_Click(object sender, EventArgs e)
        { // 前ボタンクリック時
            // With no code entered, the previous button jumps to the partner with the highest code
            // in the class.
            if (tskcodTextBox.Text.Trim() == string.Empty)
            { // 取引先コードが未入力のとき
                torisakiMst.OpenSqlDataReader(string.Format(
                    "select top 1 * from torisaki where tskkbn = {0} order by tskcod desc", tskkbn)
                );
            }
            else
            { // 取引先コードが入力済みのとき
                // Otherwise it takes the greatest code below the current one; single quotes are
                // doubled so the value stays inside the SQL string literal.
                torisakiMst.OpenSqlDataReader(string.Format(
                    "select top 1 * from torisaki where tskkbn = {0} and tskcod < '{1}' order by tskcod desc", tskkbn, tskcodTextBox.Text.Trim().Replace("'", "''"))
                );
            }
            TORISAKIREC torisakiRec = new TORISAKIREC();
            bool result = torisakiMst.ReadSqlDataReader(torisakiRec);
            // The reader is closed before the outcome is used; if nothing was read (already at the
            // first code), the screen is left unchanged.
            torisakiMst.CloseSqlDataReader();
            if (result)
            { // 前のレコードが読み出せた時
                tskcodTextBox.Tag = torisakiRec.tskcod;
                tskcodTextBox.Text = torisakiRec.tskcod;
                // 取引先名を表示
                tsknamTextBox.Text = torisakiMst.GetShortName(torisakiRec);
                // 再計算
                recalcButton_Click(this, EventArgs.Empty);
            }
        }
        private void nextButton_Click(object sender, EventArgs e)
        { // 次ボタンクリック時
            // With an empty box the condition becomes tskcod > '', so the first partner in code
            // order is returned.
            torisakiMst.OpenSqlDataReader(string.Format(
                "select top 1 * from torisaki where tskkbn = {0} and tskcod > '{1}' order by tskcod", tskkbn, tskcodTextBox.Text.Trim().Replace("'", "''"))
            );
            TORISAKIREC torisakiRec = new TORISAKIREC();
            bool result = torisakiMst.ReadSqlDataReader(torisakiRec);
            torisakiMst.CloseSqlDataReader();
            if (result)
            { // 次のレコードが読み出せた時
                tskcodTextBox.Tag = torisakiRec.tskcod;
                tskcodTextBox.Text = torisakiRec.tskcod;
                // 取引先名を表示
                tsknamTextBox.Text = torisakiMst.GetShortName(torisakiRec);
                // 再計算
                recalcButton_Click(this, EventArgs.Empty);
            }
        }
        private void recalcButton_Click(object sender, EventArgs e)
        { // 再計算ボタンクリック時
            // Callers set the list and the grid through this method, so the flag also covers
            // nested triggers from the leave and button handlers.
            if (syukeiNow) return;
            syukeiNow = true;
            // An empty name, for example from an unknown code, clears the list instead of
            // querying.
            if (tsknamTextBox.Text == string.Empty)
            { // 取引先名が空欄だった場合
                syukeiRecList.Clear(); // 集計レコードリストをクリア
            }
            else
            { // 取引先入力済みのとき
                // Its return value is ignored: after a cancel the list is already empty, so the
                // grid below simply shows zero rows.
                CreateSyukeiRecList(true);
            }
            // Resets the selection and scroll position because row indexes from the previous list
            // no longer match.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            // The row count comes from the list, including the total row, so the draw handlers
            // only get indexes that the list covers.
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
            syukeiNow = false;
        }
        private void printButton_Click(object sender, EventArgs e)
        { // 印刷ボタンクリック時
            Prg082Report report = new Prg082Report();
            // Passes the live list, so the printout matches what is currently displayed.
            report.Print(trdkbn, tskcodTextBox.Text.Trim(), inphzk, syukeiRecList);
        }
        private void closeButton_Click(object sender, EventArgs e)
        { // 閉じるボタンクリック時
            Close();
        }
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        { // 行ヘッダ上部描画時
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields)
            {
                if (fieldInfo.Visible)
                {
                    // Draws only the header cells registered as name-title fields, with the title
                    // brushes and no scroll offset.
                    scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Flat);
                    scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, (RectangleF)fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        { // 列ヘッダ描画時
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields)
            {
                if (fieldInfo.Visible)
                {
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    // Only the X offset is applied, so column headers scroll horizontally with the
                    // data but stay fixed vertically.
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;
                    // For example, a width-0 field starting at 600 in a grid 1016 wide is widened
                    // to 416.
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) // 幅指定なし + 左端が表示領域の右端より左
                        frameRect.Width = scrollWnd.Width - frameRect.Left; // 右端が表示領域の右端に届くまで拡大
                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Flat);
                    scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, (RectangleF)textRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        { // 行ヘッダ描画時
            // dy advances one row height per loop, giving each visible row's top for shifting the
            // field rectangles.
            int dy = e.DrawRect.Y;
            for (int irow = e.DrawRange.Top; irow < e.DrawRange.Bottom; irow++, dy += e.DrawRect.Height)
            { // 表示が必要な行ループ
                // The row header cells carry no text; only the background changes to show the
                // selected row.
                Brush backBrush = irow == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
                for (int i = 0; i < scrollWndField.NameFields.Count; i++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[i];
                    if (fieldInfo.Visible)
                    {
                        Rectangle frameRect = fieldInfo.FrameRect;
                        Rectangle textRect = fieldInfo.TextRect;
                        frameRect.Y += dy;
                        textRect.Y += dy;
                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.Flat);
                    }
                }
            }
        }
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        { // データ描画時
            int dy = e.DrawRect.Y;
            // One product record is reused for all rows; it is only read for detail rows, so a
            // stale value is never shown on the total row.
            SYOHINREC syohinRec = new SYOHINREC();
            for (int irow = e.DrawRange.Top; irow < e.DrawRange.Bottom; irow++, dy += e.DrawRect.Height)
            { // 表示が必要な行ループ
                // Rows beyond the list still get empty frames drawn, so the grid below the last
                // record keeps its gridlines.
                SYUKEIREC syukeiRec = irow < syukeiRecList.Count ? (SYUKEIREC)syukeiRecList[irow] : null;
                if (syukeiRec != null)
                {
                    // Reads the product master for every visible row on every repaint.
                    syohinMst.GetRecord(syohinRec, syukeiRec.shncod); // 商品レコードを読み出し
                }
                // Priority is: selected row first, then total (recdid not 0), then detail colours;
                // empty rows count as detail.
                Brush backBrush = irow == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;
                Brush textBrush = irow == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;
                for (int i = 0; i < scrollWndField.DataFields.Count; i++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[i];
                    if (fieldInfo.Visible)
                    {
                        Rectangle frameRect = fieldInfo.FrameRect;
                        Rectangle textRect = fieldInfo.TextRect;
                        frameRect.X += e.Offset.X;
                        frameRect.Y += dy;
                        textRect.X += e.Offset.X;
                        textRect.Y += dy;
                        if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) // 幅指定なし + 左端が表示領域の右端より左
                            frameRect.Width = scrollWnd.Width - frameRect.Left; // 右端が表示領域の右端に届くまで拡大
                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.Flat);
                        // Text is skipped for the trailing dummy field and for empty rows.
                        if (syukeiRec != null && i < scrollWndField.DataFields.Count - 1)
                        { // 終端のダミーフィールド以外のとき
                            // The case numbers follow the AddDataField order in the constructor (0
                            // code, 1 name, 2 spec, 3 pack size, 4 order qty, 5 delivery qty);
                            // hidden fields keep their index, so the numbers do not shift.
                            switch (i)
                            { // フィールドごとの表示処理
                                case 0: // 商品コード
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.shncod, drawFont, textBrush, (RectangleF)textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                case 1: // 商品名
                                    // The total row shows a centred caption in the name column
                                    // instead of a product name.
                                    if (syukeiRec.recdid == 0)
                                        scrollWnd.DrawText(e.Graphics, syohinRec.shnnam, drawFont, textBrush, (RectangleF)textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    else
                                        scrollWnd.DrawText(e.Graphics, "※  合    　　　　計  ※", drawFont, textBrush, (RectangleF)textRect, StringAlignment.Center, StringAlignment.Center, true);
                                    break;
                                case 2: // 規格
                                    // Spec and pack size are left blank on the total row, since
                                    // they have no meaning for a sum.
                                    if (syukeiRec.recdid == 0)
                                        scrollWnd.DrawText(e.Graphics, syohinRec.kikaku, drawFont, textBrush, (RectangleF)textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                case 3: // 入り数
                                    if (syukeiRec.recdid == 0)
                                        scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(syohinRec.irisu), drawFont, textBrush, (RectangleF)textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 4: // 受注数量
                                    // Quantities are right-aligned and shown on both detail and
                                    // total rows.
                                    scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(syukeiRec.jsuryo), drawFont, textBrush, (RectangleF)textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 5: // 納品数量
                                    scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(syukeiRec.nsuryo), drawFont, textBrush, (RectangleF)textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Leaves syukeiRecList as it was; only the display row count is set to zero, so the list
        /// is rebuilt at the next recalculation.
        /// </summary>
        private void ClearScreen()
        { // 画面の表示をクリア
            // Null rather than the empty string, so the next leave of the code box is never
            // treated as unchanged.
            tskcodTextBox.Tag = null;
            tskcodTextBox.Text = "";
            tsknamTextBox.Text = "";
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
            scrollWnd.Invalidate();
        }
        /// <summary>
        /// Returns false only when the user cancels the progress dialog, in which case the list is
        /// left empty; having no matching orders still returns true.
        /// </summary>
        private bool CreateSyukeiRecList(bool showProgress)
        { // 集計レコードリストを作成
            // サーチする取引区分を 1、2 の順に変更して読み出し
            syukeiRecList.Clear();
            // Trade class 1 is tried first and class 2 only if class 1 has no rows at all; the two
            // are never combined.
            trdkbn = 1;
            // The order by shncod is required: the grouping loop below starts a new group whenever
            // the code changes, so unsorted rows would split one product into several rows.
            string cmdStr = string.Format(
                "select * from Hanbai where tskkbn = 1 and trdkbn = 1 and trdtyp = 0 " +
                "and tskcod = '{0}' and inphzk = '{1}' " +
                "and hatkbn = 1 and noukbn <> 2 and meikbn = 0 order by shncod",
                tskcodTextBox.Text.Trim().Replace("'", "''"), inphzk.ToShortDateString()
            );
            hanbaiDat.OpenSqlDataReader(cmdStr);
            if (!hanbaiDat.SqlDataReaderHasRows)
            {
                // The first reader must be closed before hanbaiDat opens the second query.
                hanbaiDat.CloseSqlDataReader();
                trdkbn = 2;
                cmdStr = string.Format(
                    "select * from Hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 " +
                    "and tskcod = '{0}' and inphzk = '{1}' " +
                    "and hatkbn = 1 and noukbn <> 2 and meikbn = 0 order by shncod",
                    tskcodTextBox.Text.Trim().Replace("'", "''"), inphzk.ToShortDateString()
                );
                hanbaiDat.OpenSqlDataReader(cmdStr);
                if (!hanbaiDat.SqlDataReaderHasRows)
                {
                    hanbaiDat.CloseSqlDataReader();
                    // trdkbn is left at 2 in this case and the list stays empty, so no total row
                    // is added.
                    return true; // 該当受注が無い場合は処理を抜ける
                }
            }
            ProgressDialog progressDialog = null;
            if (showProgress) // 進行状況を表示する場合
            {
                // The count query uses whichever command produced rows, so the progress maximum
                // matches the rows actually read.
                progressDialog = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(cmdStr));
                progressDialog.UpperMessage = "表示するデータを集計中です...";
                progressDialog.CancelButtonEnabled = true;
                progressDialog.Start();
            }
            HANBAIREC hanbaiRec = new HANBAIREC();
            // The read-ahead pattern keeps the current row in hanbaiRec; the inner loop stops on
            // the first row of the next product without consuming it.
            bool more = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            SYUKEIREC syukeiRecTotal = new SYUKEIREC(); // 総合計
            // 99 marks the total row for the draw handler's colour and caption choices.
            syukeiRecTotal.recdid = 99;
            while (more)
            { // 指定条件のハンバイレコードループ (商品別)
                SYUKEIREC syukeiRec = new SYUKEIREC();
                syukeiRec.shncod = hanbaiRec.shncod;
                while (more)
                { // 指定商品のハンバイレコードループ
                    // Example: rows A(3,2), A(1,1), B(5,0) produce A 4/3 and B 5/0, and then the
                    // total 9/3.
                    if (hanbaiRec.shncod != syukeiRec.shncod)
                        break;
                    syukeiRec.jsuryo += hanbaiRec.jsuryo;
                    syukeiRec.nsuryo += hanbaiRec.suryo;
                    more = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                    if (showProgress)
                    { // 進行状況を表示する場合
                        // Advanced once per Hanbai row read, not once per product.
                        progressDialog.Value++;
                        if (progressDialog.CancelButtonClicked)
                        { // キャンセルがクリックされた場合
                            // On cancel the partial list is discarded and the reader and dialog
                            // are closed before returning.
                            syukeiRecList.Clear();
                            hanbaiDat.CloseSqlDataReader();
                            progressDialog.Close();
                            return false; // 中止
                        }
                    }
                }
                // ハンバイレコードの商品ループを抜け出た
                syukeiRecList.Add(syukeiRec);
                syukeiRecTotal.jsuryo += syukeiRec.jsuryo;
                syukeiRecTotal.nsuryo += syukeiRec.nsuryo;
            }
            hanbaiDat.CloseSqlDataReader();
            if (showProgress)
            { // 進行状況を表示する場合
                progressDialog.Close();
            }
            // The total is added only when at least one product row exists, so an empty result
            // stays empty.
            if (syukeiRecList.Count > 0) syukeiRecList.Add(syukeiRecTotal); // 集計結果があった場合は総合計を追加
            return true;
        }

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components; the
            // controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            printButton = new System.Windows.Forms.Button();
            conditionButton = new System.Windows.Forms.Button();
            closeButton = new System.Windows.Forms.Button();
            topPanel = new System.Windows.Forms.Panel();
            nextButton = new System.Windows.Forms.Button();
            prevButton = new System.Windows.Forms.Button();
            torisakiButton = new System.Windows.Forms.Button();
            torisakiLabel = new System.Windows.Forms.Label();
            tsknamTextBox = new MultiByteTextBox();
            tskcodTextBox = new System.Windows.Forms.TextBox();
            conditionLabel = new System.Windows.Forms.Label();
            bottomPanel = new System.Windows.Forms.Panel();
            recalcButton = new System.Windows.Forms.Button();
            scrollWnd = new ScrollWnd();
            topPanel.SuspendLayout();
            bottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // printButton
            // 
            printButton.Location = new System.Drawing.Point(96, 3);
            printButton.Margin = new System.Windows.Forms.Padding(4);
            printButton.Name = "printButton";
            printButton.Size = new System.Drawing.Size(80, 24);
            printButton.TabIndex = 1;
            printButton.Text = "印刷";
            printButton.UseVisualStyleBackColor = true;
            printButton.Click += new System.EventHandler(printButton_Click);
            // 
            // conditionButton
            // 
            conditionButton.Location = new System.Drawing.Point(4, 3);
            conditionButton.Margin = new System.Windows.Forms.Padding(5);
            conditionButton.Name = "conditionButton";
            conditionButton.Size = new System.Drawing.Size(50, 24);
            conditionButton.TabIndex = 0;
            conditionButton.Text = "条件";
            conditionButton.UseVisualStyleBackColor = true;
            conditionButton.Click += new System.EventHandler(conditionButton_Click);
            // 
            // closeButton
            // 
            closeButton.Location = new System.Drawing.Point(184, 3);
            closeButton.Margin = new System.Windows.Forms.Padding(4);
            closeButton.Name = "closeButton";
            closeButton.Size = new System.Drawing.Size(80, 24);
            closeButton.TabIndex = 2;
            closeButton.Text = "閉じる";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new System.EventHandler(closeButton_Click);
            // 
            // topPanel
            // 
            topPanel.Controls.Add(nextButton);
            topPanel.Controls.Add(prevButton);
            topPanel.Controls.Add(torisakiButton);
            topPanel.Controls.Add(torisakiLabel);
            topPanel.Controls.Add(tsknamTextBox);
            topPanel.Controls.Add(tskcodTextBox);
            topPanel.Controls.Add(conditionLabel);
            topPanel.Controls.Add(conditionButton);
            topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            topPanel.Location = new System.Drawing.Point(0, 0);
            topPanel.Margin = new System.Windows.Forms.Padding(5);
            topPanel.Name = "topPanel";
            topPanel.Size = new System.Drawing.Size(1016, 30);
            topPanel.TabIndex = 0;
            // 
            // nextButton
            //
            nextButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nextButton.Font = new System.Drawing.Font("MS UI Gothic", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            nextButton.Location = new System.Drawing.Point(990, 4);
            nextButton.Name = "nextButton";
            nextButton.Size = new System.Drawing.Size(22, 22);
            nextButton.TabIndex = 7;
            nextButton.TabStop = false;
            nextButton.Text = "▼";
            nextButton.UseVisualStyleBackColor = true;
            nextButton.Click += new System.EventHandler(nextButton_Click);
            //
            // prevButton
            //
            prevButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            prevButton.Font = new System.Drawing.Font("MS UI Gothic", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            prevButton.Location = new System.Drawing.Point(968, 4);
            prevButton.Name = "prevButton";
            prevButton.Size = new System.Drawing.Size(22, 22);
            prevButton.TabIndex = 6;
            prevButton.TabStop = false;
            prevButton.Text = "▲";
            prevButton.UseVisualStyleBackColor = true;
            prevButton.Click += new System.EventHandler(prevButton_Click);
            // 
            // torisakiButton
            // 
            torisakiButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            torisakiButton.Location = new System.Drawing.Point(946, 4);
            torisakiButton.Name = "torisakiButton";
            torisakiButton.Size = new System.Drawing.Size(22, 22);
            torisakiButton.TabIndex = 5;
            torisakiButton.TabStop = false;
            torisakiButton.Text = "...";
            torisakiButton.UseVisualStyleBackColor = true;
            torisakiButton.Click += new System.EventHandler(torisakiButton_Click);
            // 
            // torisakiLabel
            // 
            torisakiLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            torisakiLabel.AutoSize = true;
            torisakiLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            torisakiLabel.Location = new System.Drawing.Point(621, 8);
            torisakiLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            torisakiLabel.Name = "torisakiLabel";
            torisakiLabel.Size = new System.Drawing.Size(52, 15);
            torisakiLabel.TabIndex = 2;
            torisakiLabel.Text = "取引先";
            // 
            // tsknamTextBox
            // 
            tsknamTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            tsknamTextBox.Location = new System.Drawing.Point(746, 4);
            tsknamTextBox.MaxLength = 40;
            tsknamTextBox.Name = "tsknamTextBox";
            tsknamTextBox.ReadOnly = true;
            tsknamTextBox.Size = new System.Drawing.Size(200, 22);
            tsknamTextBox.TabIndex = 4;
            tsknamTextBox.TabStop = false;
            // 
            // tskcodTextBox
            // 
            tskcodTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            tskcodTextBox.Location = new System.Drawing.Point(677, 4);
            tskcodTextBox.MaxLength = 8;
            tskcodTextBox.Name = "tskcodTextBox";
            tskcodTextBox.Size = new System.Drawing.Size(69, 22);
            tskcodTextBox.TabIndex = 3;
            tskcodTextBox.DoubleClick += new System.EventHandler(torisakiButton_Click);
            tskcodTextBox.Leave += new System.EventHandler(tskcodTextBox_Leave);
            // 
            // conditionLabel
            // 
            conditionLabel.AutoSize = true;
            conditionLabel.Location = new System.Drawing.Point(56, 7);
            conditionLabel.Name = "conditionLabel";
            conditionLabel.Size = new System.Drawing.Size(0, 15);
            conditionLabel.TabIndex = 1;
            // 
            // bottomPanel
            // 
            bottomPanel.Controls.Add(recalcButton);
            bottomPanel.Controls.Add(closeButton);
            bottomPanel.Controls.Add(printButton);
            bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            bottomPanel.Location = new System.Drawing.Point(0, 444);
            bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            bottomPanel.Name = "bottomPanel";
            bottomPanel.Size = new System.Drawing.Size(1016, 30);
            bottomPanel.TabIndex = 2;
            // 
            // recalcButton
            // 
            recalcButton.Location = new System.Drawing.Point(8, 3);
            recalcButton.Margin = new System.Windows.Forms.Padding(4);
            recalcButton.Name = "recalcButton";
            recalcButton.Size = new System.Drawing.Size(80, 24);
            recalcButton.TabIndex = 0;
            recalcButton.Text = "再計算";
            recalcButton.UseVisualStyleBackColor = true;
            recalcButton.Click += new System.EventHandler(recalcButton_Click);
            // 
            // scrollWnd
            // 
            scrollWnd.DataPos = new System.Drawing.Point(0, 0);
            scrollWnd.DataSize = new System.Drawing.Size(100, 100);
            scrollWnd.DataUnitHeight = 16;
            scrollWnd.DataUnitWidth = 100;
            scrollWnd.Dock = System.Windows.Forms.DockStyle.Fill;
            scrollWnd.FooterHeight = 0;
            scrollWnd.HeaderHeight = 20;
            scrollWnd.Location = new System.Drawing.Point(0, 30);
            scrollWnd.Margin = new System.Windows.Forms.Padding(5);
            scrollWnd.Name = "scrollWnd";
            scrollWnd.NameWidth = 200;
            scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            scrollWnd.SelectedColumnIndex = -1;
            scrollWnd.SelectedColumnRecord = null;
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.SelectedRowRecord = null;
            scrollWnd.Size = new System.Drawing.Size(1016, 414);
            scrollWnd.TabIndex = 1;
            scrollWnd.Text = "scrollWnd1";
            scrollWnd.DrawDataName += new ScrollWnd.DrawDataNameEventHandler(scrollWnd_DrawDataName);
            scrollWnd.DrawHeaderName += new ScrollWnd.DrawHeaderNameEventHandler(scrollWnd_DrawHeaderName);
            scrollWnd.DrawData += new ScrollWnd.DrawDataEventHandler(scrollWnd_DrawData);
            scrollWnd.DrawHeader += new ScrollWnd.DrawHeaderEventHandler(scrollWnd_DrawHeader);
            // 
            // Prg082Form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1016, 474);
            Controls.Add(scrollWnd);
            Controls.Add(topPanel);
            Controls.Add(bottomPanel);
            Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(4);
            Name = "Prg082Form";
            Text = "商品別受注集計表";
            Shown += new System.EventHandler(Prg082Form_Shown);
            KeyPress += new System.Windows.Forms.KeyPressEventHandler(Prg082Form_KeyPress);
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            bottomPanel.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer container; nothing in this form assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button conditionButton;
        /// <summary>
        /// Grid control that raises the four draw events handled above; its row count and scroll
        /// position are set by recalcButton_Click and ClearScreen.
        /// </summary>
        private FenviVan.ScrollWnd scrollWnd;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label conditionLabel;
        private System.Windows.Forms.Button recalcButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button prevButton;
        private System.Windows.Forms.Button torisakiButton;
        private System.Windows.Forms.Label torisakiLabel;
        /// <summary>
        /// Read-only display of the partner's short name; recalcButton_Click decides by whether it
        /// is empty.
        /// </summary>
        private FenviVan.MultiByteTextBox tsknamTextBox;
        /// <summary>
        /// Tag on this box stores the code last processed, shared by the leave, picker and
        /// previous/next handlers.
        /// </summary>
        private System.Windows.Forms.TextBox tskcodTextBox;
    }
}
