/*
 * Shows one product's stock ledger for a chosen period, with a carry-over row, then each in-period
 * row with its running balance, then an optional total row. Opening the form runs the condition
 * dialog, which sets bgnday and endday. Every way of choosing a product (leaving the code box, the
 * picker dialog, the ▲/▼ buttons) ends in recalcButton_Click. That calls CreateSyukeiRecList to
 * refill hanbaiRecList, then resizes and repaints scrollWnd, whose draw handlers read the same
 * list. Command-line switches set which columns are visible and how prices and amounts are shown.
 * The print menu passes the current list or the period to Prg045Report.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using FenviVan;

namespace Fine
{
    public partial class Prg045Form : Form
    {
        // インスタンス変数
        HimozukeSyohin himozukeSyohin = new HimozukeSyohin();

        /// <summary>
        /// Set only by conditionButton_Click, from the saved application conditions; the period
        /// fields below are read from it.
        /// </summary>
        private Conditions conditions;  // 検索条件
        /// <summary>
        /// Start of the displayed period; rows dated before it only adjust the opening balance in
        /// CreateSyukeiRecList.
        /// </summary>
        private DateTime    bgnday;         // 検索範囲の開始日
        private DateTime    endday;         // 検索範囲の終了日
        /// <summary>
        /// After a recalculation, holds the carry-over row at index 0 if any rows exist or the
        /// opening balance is non-zero, then the in-period rows, then an optional FLAG_H9 total
        /// row. Both the draw handlers and printThisMenuItem_Click read it.
        /// </summary>
        private List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>(); // 表示する集計結果のリスト
        private TorisakiMst torisakiMst = new TorisakiMst(); // 取引先マスタのオブジェクト
        private SyohinMst    syohinMst = new SyohinMst();    // 商品マスタのオブジェクト
        /// <summary>
        /// Its single SQL reader is opened and closed inside CreateSyukeiRecList.
        /// </summary>
        private HanbaiDat    hanbaiDat = new HanbaiDat();    // 販売データのオブジェクト

        // コマンドライン引数の値
        private bool printSyohinName;  // 商品名の印刷
        private bool printTekiyo;      // 摘要の印刷
        private bool printKingaku;     // 金額の印刷
        /// <summary>
        /// When true, DrawData adds szegak to the price and amount columns for rows whose tnkmod is
        /// 0, and drops the "+" marker in the tax column.
        /// </summary>
        private bool printZeikomi;     // 単価、金額の印刷（1:税抜、0:  税込）
        private bool printSyohize;     // 消費税の印刷
        /// <summary>
        /// When true, CreateSyukeiRecList appends a FLAG_H9 row holding the in and out quantity
        /// totals.
        /// </summary>
        private bool printTotal;       // 合計行の出力

        // 表示用の作業変数

        private bool syukeiNow;             // 集計中フラグ

        // 印刷用のフォント

        private Font drawFont;

        // スクロールウィンドウ関係

        private ScrollWndField scrollWndField;

        /// <summary>
        /// 指定したコマンドライン引数を付けてフォームを初期化するメソッド
        /// </summary>
        /// <param name="args">コマンドライン引数の配列</param>
        public Prg045Form(string[] args)
        {
            // [Windows フォーム デザイナ] でフォームを作成したときに呼び出される．
            InitializeComponent();

            // 変数初期化
            this.printSyohinName = false;
            this.printTekiyo     = false;
            this.printKingaku    = false;
            this.printZeikomi    = false;
            this.printSyohize    = false;
            this.printTotal      = false;

            // Each argument is compared case-insensitively against the whole switch, so "/z" sets
            // only printSyohize and never printZeikomi. Unknown arguments are ignored, and repeats
            // have no further effect.
            foreach(string arg in args){
                if (String.Compare(arg, "/SN", true) == 0){
                    this.printSyohinName = true;
                }

                if (String.Compare(arg, "/TEK", true) == 0){
                    this.printTekiyo = true;
                }

                if (String.Compare(arg, "/K", true) == 0){
                    this.printKingaku = true;
                }
                if (String.Compare(arg, "/ZK", true) == 0){
                    this.printZeikomi = true;
                }

                if (String.Compare(arg, "/Z", true) == 0){
                    this.printSyohize = true;
                }

                if (String.Compare(arg, "/T", true) == 0){
                    this.printTotal = true;
                }
            }

            //------------------------------------------
            // コントロールの表示変更
            //------------------------------------------

            this.shncodTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
            // The product controls are packed right to left, starting 4 pixels left of
            // syohinButton. Hidden boxes are skipped so the rest close the gap. With the designer
            // sizes and both boxes shown: c = 946-4 = 942, irisu at 855, kikaku at 719, name at
            // 391, code at 255, label at 218.
            int c = this.syohinButton.Left - 4;

            if (CompanySetting.irskbn == 0){
                this.irisuTextBox.Visible = false;
            }else{
                c = (this.irisuTextBox.Left = c - this.irisuTextBox.Width);
            }

            if (CompanySetting.kkkkbn == 0){
                this.kikakuTextBox.Visible = false;
            }else{
                c = (this.kikakuTextBox.Left = c - this.kikakuTextBox.Width);
            }

            // Each assignment returns the new Left, which becomes the right edge for the next
            // control to the left.
            c = (this.shnnamTextBox.Left = c - this.shnnamTextBox.Width);
            c = (this.shncodTextBox.Left = c - this.shncodTextBox.Width);
            this.syohinLabel.Left = c - this.syohinLabel.Width;

            // 表示用のフォントを作成

            this.drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11.0f, GraphicsUnit.Point));

            // スクロールウィンドウの初期化

            Graphics graphics = this.scrollWnd.CreateGraphics();

            // One character width of the fixed-pitch font, taken as the difference between "MM"
            // and "M", so the fixed padding MeasureString adds to each measurement cancels out.
            int dataUnitWidth = (int)graphics.MeasureString("MM", drawFont).Width - (int)graphics.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the character height plus 1, in integer math. A height of 15
            // gives 15*14/10+1 = 22.
            int dataUnitHeight = (int)graphics.MeasureString("M", drawFont).Height * 14 / 10 + 1; // MSゴシック11ポイントが丁度よい

            // Field positions below are laid out in these character and row units.
            this.scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);

            // The trailing boolean is the field's visibility, tied to the command-line switches.
            // The title list and the data list must keep the same order and count, because
            // DrawData picks what to draw by each field's index in DataFields. Hidden fields still
            // hold their index, so the case numbers stay fixed whatever switches are given.
            this.scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0, 0, 0, 0, "", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.20, 0, 0.20, 0, "日付", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.30, 0, 0.30, 0, "伝票番号", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 25, 1, 0.50, 0, 0.50, 0, "摘要", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 33, 1, 0.50, 0, 0.50, 0, "品名", printSyohinName);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.50, 0, 0.50, 0, "単価", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.50, 0, 0.50, 0, "金額", printKingaku);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.50, 0, 0.50, 0, "消費税", printSyohize);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.50, 0, 0.50, 0, "入庫数", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.50, 0, 0.50, 0, "出庫数", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.50, 0, 0.50, 0, "在庫数", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.50, 0, 0.50, 0, "備考", printTekiyo);
            // A width of 0 marks the filler field, which the draw handlers stretch to the right
            // edge of the window.
            this.scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.50, 0, 0.50, 0, "", true);

            // Per-row frames for the narrow name column, which DrawDataName fills with a
            // background only.
            this.scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.30, 0, 0.30, 0, "", true);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.30, 0, 0.30, 0, "日付", true);
            this.scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.30, 0, 0.30, 0, "伝票番号", true);
            this.scrollWndField.AddDataField("H", 0, 0, 25, 1, 0.30, 0, 0.30, 0, "摘要", true);
            this.scrollWndField.AddDataField("H", 0, 0, 33, 1, 0.30, 0, 0.30, 0, "品名", printSyohinName);
            this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.30, 0, 0.30, 0, "単価", true);
            this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.50, 0, 0.50, 0, "金額", printKingaku);
            this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.50, 0, 0.50, 0, "消費税", printSyohize);
            this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.30, 0, 0.30, 0, "入庫数", true);
            this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.30, 0, 0.30, 0, "出庫数", true);
            this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.30, 0, 0.30, 0, "在庫数", true);
            this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.30, 0, 0.30, 0, "備考", printTekiyo);
            this.scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.30, 0, 0.30, 0, "", true);

            //フィールド情報にもとづいて変数を計算
            this.scrollWndField.RecalcLayout();

            // These must follow RecalcLayout, which computes NameWidth and DataWidth.
            this.scrollWnd.HeaderHeight = dataUnitHeight;
            this.scrollWnd.NameWidth    = this.scrollWndField.NameWidth;
            this.scrollWnd.DataUnitWidth = dataUnitWidth;
            this.scrollWnd.DataUnitHeight = dataUnitHeight;
            // The data width is rounded up to whole units: a DataWidth of 1000 with a unit of 8
            // gives 999/8+1 = 125. The row count stays 0 until a recalculation sets it.
            this.scrollWnd.DataSize = new Size((this.scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, 0);

            //その他の処理
            this.irisuTextBox.Format = MyApplication.IrisuFormat;

            // 紐付き商品情報のテンポラリ表を生成する

            this.himozukeSyohin.Create();
        }

        //------------------------------------------------
        // フォームが最前面に表示されたとき
        //------------------------------------------------

        private void Prg045Form_Shown(object sender, EventArgs e)
        {
            // Passing this as sender lets conditionButton_Click close the form if the first
            // condition dialog is cancelled.
            conditionButton_Click(this, null);
        }

        // イベントハンドラ

        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            // Adds the single period pane whose values become bgnday2 and endday2.
            conditionWnd.AddPane(new ConditionPaneKikan(2, 1));

            ConditionDialog conditionDialog = new ConditionDialog("商品台帳の条件設定", conditionWnd);

            if (conditionDialog.ShowDialog() == DialogResult.OK){
                // Stores the dialog values into MyApplication.Conditions, which is read on the
                // next line.
                conditionWnd.SaveConditions();
                this.conditions = MyApplication.Conditions.Clone();

                // Index 1 of the period arrays is the one this ledger uses.
                this.bgnday = this.conditions.bgnday2[1];
                this.endday = this.conditions.endday2[1];

                this.conditionLabel.Text = String.Format("期間:自{0}～至{1}",
                    MyApplication.GetDateString(this.bgnday, null),
                    MyApplication.GetDateString(this.endday, null));

                // A new period with no product entered only clears the list. With a product
                // entered, it recalculates for the new period.
                if (this.shncodTextBox.Text.Trim() == String.Empty){
                    this.ClearScreen();
                }else{
                    this.recalcButton_Click(this, EventArgs.Empty);
                }
            }else{
                // Only the automatic call from Shown passes the form as sender. A cancel from the
                // button keeps the previous period and list.
                if (sender == this){
                    this.Close();
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Enter before the code box. Moving focus onward raises
        /// the box's Leave event, which looks up the product.
        /// </summary>
        private void Prg045Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handled stops the Enter key from being processed any further.
            if (e.KeyChar== '\r' && this.shncodTextBox.Focused){
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        private void shncodTextBox_Leave(object sender, EventArgs e)
        {
            // Tag holds the code text last looked up or chosen. When the text is unchanged, the
            // lookup and recalculation are skipped. The comparison uses the untrimmed text.
            if (this.shncodTextBox.Tag != null && (string)this.shncodTextBox.Tag == this.shncodTextBox.Text){
                return;
            }

            // Tag is updated before the lookup, so a second Leave with the same text does nothing
            // even if the code was not found.
            this.shncodTextBox.Tag = this.shncodTextBox.Text;

            SYOHINREC syohinRec = new SYOHINREC();
            // The lookup uses the trimmed code, matching what recalcButton_Click passes to
            // CreateSyukeiRecList.
            this.syohinMst.GetRecord(syohinRec, this.shncodTextBox.Text.Trim());
            this.shnnamTextBox.Text = syohinRec.shnnam;
            this.kikakuTextBox.Text = syohinRec.kikaku;
            this.irisuTextBox.Value = syohinRec.irisu;

            // Recalculation runs for any new text, found in the product master or not.
            this.recalcButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Also wired to the code box's DoubleClick.
        /// </summary>
        private void syohinButton_Click(object sender, EventArgs e)
        {
            SyohinForm syohinForm = new SyohinForm(true);

            if (syohinForm.ShowDialog() == DialogResult.OK){
                // Tag is set before Text so the next Leave sees an unchanged code and does not
                // repeat the lookup.
                this.shncodTextBox.Tag = syohinForm.SelectedRecord.shncod;
                this.shncodTextBox.Text = syohinForm.SelectedRecord.shncod;
                this.shnnamTextBox.Text = syohinForm.SelectedRecord.shnnam;
                this.kikakuTextBox.Text = syohinForm.SelectedRecord.kikaku;
                this.irisuTextBox.Value = syohinForm.SelectedRecord.irisu;

                this.recalcButton_Click(this, EventArgs.Empty);
            }
        }

        private void prevButton_Click(object sender, EventArgs e)
        {
            // Finds the nearest code below the current one among products with zkokbn 1 and an
            // empty zkoshn. With an empty box there is no lower bound, so the search starts from
            // the highest code.
            string sql = "select top 1 * from syohin where zkokbn = 1 and zkoshn = ''";

            if (this.shncodTextBox.Text.Trim() != String.Empty){
                // Single quotes in the typed code are doubled so the value stays one SQL string
                // literal.
                sql += String.Format(" and shncod < '{0}'", this.shncodTextBox.Text.Trim().Replace("'", "''"));
            }

            sql += " order by shncod desc";

            syohinMst.OpenSqlDataReader(sql);

            SYOHINREC syohinRec = new SYOHINREC();
            bool success = syohinMst.ReadSqlDataReader(syohinRec);
            // The reader is closed right after the single read, before any UI update or
            // recalculation.
            this.syohinMst.CloseSqlDataReader();

            // At the first matching code, nothing changes.
            if (success){
                this.shncodTextBox.Tag = syohinRec.shncod;
                this.shncodTextBox.Text = syohinRec.shncod;
                this.shnnamTextBox.Text = syohinRec.shnnam;
                this.kikakuTextBox.Text = syohinRec.kikaku;
                this.irisuTextBox.Value = syohinRec.irisu;
                this.recalcButton_Click(this, EventArgs.Empty);
            }
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            // Mirror of prevButton_Click: the nearest higher code, or the lowest code when the box
            // is empty.
            string sql = "select top 1 * from syohin where zkokbn = 1 and zkoshn = ''";

            if (this.shncodTextBox.Text.Trim() != String.Empty){
                sql += String.Format(" and shncod > '{0}'", this.shncodTextBox.Text.Trim().Replace("'", "''"));
            }

            sql += " order by shncod";

            syohinMst.OpenSqlDataReader(sql);

            SYOHINREC syohinRec = new SYOHINREC();
            bool success = syohinMst.ReadSqlDataReader(syohinRec);
            this.syohinMst.CloseSqlDataReader();

            if (success){
                this.shncodTextBox.Tag = syohinRec.shncod;
                this.shncodTextBox.Text = syohinRec.shncod;
                this.shnnamTextBox.Text = syohinRec.shnnam;
                this.kikakuTextBox.Text = syohinRec.kikaku;
                this.irisuTextBox.Value = syohinRec.irisu;
                this.recalcButton_Click(this, EventArgs.Empty);
            }
        }

        private void recalcButton_Click(object sender, EventArgs e)
        {
            // Calls that arrive while an aggregation is already running return at once without
            // touching the list.
            if (this.syukeiNow == true){
                return;
            }

            this.syukeiNow = true;
            // The return value is not checked. Whatever CreateSyukeiRecList left in the list is
            // what gets displayed.
            CreateSyukeiRecList(this.shncodTextBox.Text.Trim(), this.hanbaiRecList, true);

            this.syukeiNow = false;

            // Clears the selection, scrolls back to the top and sets the row count to the list
            // size, keeping the column width from the constructor.
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.DataPos = new Point(0, 0);
            this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, this.hanbaiRecList.Count);
            this.scrollWnd.Invalidate();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            // "Print this product" is offered only when a code is entered. The batch item is
            // always shown.
            this.printThisMenuItem.Visible = this.shncodTextBox.Text.Trim() != String.Empty;
            // The position is relative to bottomPanel, which holds printButton, so the menu opens
            // from the button's top-left corner going upward.
            this.printMenu.Show(this.bottomPanel, this.printButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void printThisMenuItem_Click(object sender, EventArgs e)
        {
            Prg045Report prg045Report = new Prg045Report(this, this.printSyohinName, this.printTekiyo, this.printZeikomi);
            // Prints the list already built on screen for the current period rather than querying
            // again.
            prg045Report.Print(this.shncodTextBox.Text.Trim(), this.bgnday, this.endday, this.hanbaiRecList);
        }

        private void printbatchMenuItem_Click(object sender, EventArgs e)
        {
            Prg045Report prg045Report = new Prg045Report(this, this.printSyohinName, this.printTekiyo, this.printZeikomi);
            // The batch report receives only the period, not the on-screen list or product code.
            prg045Report.PrintBatch(this.bgnday, this.endday);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //------------------------------------------------
        // 商品台帳リストのイベント処理
        //------------------------------------------------

        // 見出し部分を描く

        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Draws the title cell above the name column. Hidden fields are skipped.
            foreach (ScrollWndField.FIELDINFO fieldInfo in this.scrollWndField.NameTitleFields){
                if (!fieldInfo.Visible){
                    continue;
                }

                this.scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, 0);
                this.scrollWnd.DrawText(e.Graphics, fieldInfo.Text, this.drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            // 見出しを描く

            foreach (ScrollWndField.FIELDINFO fieldInfo in this.scrollWndField.DataTitleFields){
                if (!fieldInfo.Visible){
                    continue;
                }

                // Rectangle is a struct, so these are copies, and shifting them does not change
                // the stored layout.
                Rectangle frameRect = fieldInfo.FrameRect;
                Rectangle textRect = fieldInfo.TextRect;

                // Offset.X is the horizontal scroll shift, so the titles follow the data columns.
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;

                // Width が 0 のフィールドは最後まで塗り潰す

                if (frameRect.Width == 0){
                    // The filler field gets the remaining window width. If it starts past the
                    // right edge, its width stays 0.
                    if (frameRect.Left < scrollWnd.Width){
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }
                }

                this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
                this.scrollWnd.DrawText(e.Graphics, fieldInfo.Text, this.drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // Rows are stacked from DrawRect.Y, each DrawRect.Height tall.
            int y = e.DrawRect.Y;

            // DrawRange gives the first and one-past-last row indices that need painting.
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; ++row){
                // 行全体を塗り潰す

                Brush nameBackBrush = (row == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;

                for (int col = 0; col < this.scrollWndField.NameFields.Count; ++col){
                    ScrollWndField.FIELDINFO fieldInfo = this.scrollWndField.NameFields[col];

                    if (!fieldInfo.Visible){
                        continue;
                    }

                    // Only the vertical position changes here. The name column does not scroll
                    // sideways.
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;

                    frameRect.Y += y;
                    textRect.Y += y;

                    this.scrollWnd.DrawFrame(e.Graphics, frameRect, nameBackBrush, null, 0);
                }

                y += e.DrawRect.Height;
            }
        }

        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;

            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; ++row){
                // Rows past the end of the list still get their background painted but no text.
                HANBAIREC hanbaiRec = (row < this.hanbaiRecList.Count) ? this.hanbaiRecList[row] : null;

                // 行全体を塗り潰す

                Brush dataBackBrush= (row == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush :
                                    (hanbaiRec == null || hanbaiRec.sndflg != MyApplication.FLAG_H9) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;

                Brush dataTextBrush= (row == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush :
                                    (hanbaiRec == null || hanbaiRec.sndflg != MyApplication.FLAG_H9) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;

                for (int col = 0; col < this.scrollWndField.DataFields.Count; ++col){
                    ScrollWndField.FIELDINFO fieldInfo = this.scrollWndField.DataFields[col];

                    if (!fieldInfo.Visible){
                        continue;
                    }

                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;

                    // Copies of the stored rectangles, shifted by the horizontal scroll and the
                    // current row's top.
                    frameRect.X += e.Offset.X;
                    frameRect.Y += y;
                    textRect.X += e.Offset.X;
                    textRect.Y += y;

                    // Width が 0 のフィールドは最後まで塗り潰す

                    if (frameRect.Width == 0){
                        if (frameRect.Left < scrollWnd.Width){
                            frameRect.Width = scrollWnd.Width - frameRect.Left;
                        }
                    }

                    this.scrollWnd.DrawFrame(e.Graphics, frameRect, dataBackBrush, null, 0);

                    // Painting the frame before this check lets empty rows still show the grid.
                    if (hanbaiRec == null){
                        continue;
                    }

                    // Carry-over row: a label in the description column (2) and the opening
                    // balance, kept in extra, in the stock column (9).
                    if (hanbaiRec.sndflg ==  MyApplication.FLAG_H0){
                        switch (col){
                        case 2:
                            this.scrollWnd.DrawText(e.Graphics, "※※　繰　　　　越　※※", this.drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            break;
                        case 9:
                            this.scrollWnd.DrawText(e.Graphics, MyApplication.ZaikoString(hanbaiRec.extra), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        }
                    }else if (hanbaiRec.sndflg == MyApplication.FLAG_H9){
                        switch (col){
                        case 2:
                            this.scrollWnd.DrawText(e.Graphics, "※※　合　　　　計　※※", this.drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            break;
                        case 7:
                            this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(hanbaiRec.jsuryo), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 8:
                            this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(hanbaiRec.suryo), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        }
                    }else{
                        switch (col){
                        case 0:
                            // The date is drawn only where it differs from the previous row, so
                            // each date appears once per run of rows with that date.
                            if (row == 0 || hanbaiRec.nouhzk != hanbaiRecList[row - 1].nouhzk){
                                string dateStr = MyApplication.GetDateString(hanbaiRec.nouhzk, "yy/MM/dd");
                                this.scrollWnd.DrawText(e.Graphics, dateStr, this.drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
                            }
                            break;
                        case 1:
                            // The "#" format shows nothing for a slip number of 0.
                            this.scrollWnd.DrawText(e.Graphics, hanbaiRec.denpno.ToString("#"), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 2:
                            // For trdkbn 2, the partner's short name is shown. For other rows,
                            // linnum 0 selects the processed-goods label and any other value the
                            // raw-material label.
                            if (hanbaiRec.trdkbn == 2){
                                this.scrollWnd.DrawText(e.Graphics, this.torisakiMst.GetShortName(hanbaiRec.tskkbn, hanbaiRec.tskcod), this.drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            }else if (hanbaiRec.linnum == 0){
                                this.scrollWnd.DrawText(e.Graphics, "( 加 工 商 品 )", this.drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            }else{
                                this.scrollWnd.DrawText(e.Graphics, "( 加 工 原 料 )", this.drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            }
                            break;
                        case 3:
                            this.scrollWnd.DrawText(e.Graphics, hanbaiRec.shnnam, this.drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            break;
                        case 4: // tanka
                            decimal tnk = hanbaiRec.tanka;
                            // With tax-inclusive display and tnkmod 0, the price is recomputed as
                            // (kingak + szegak) / suryo, then rounded. For example, 1000 + 100
                            // over 10 gives 110 before rounding. A quantity of 0 keeps the stored
                            // tanka and avoids dividing by zero.
                            if (printZeikomi && hanbaiRec.tnkmod == 0 && hanbaiRec.suryo != 0){
                                tnk = MyApplication.RoundTanka((hanbaiRec.kingak + hanbaiRec.szegak) / hanbaiRec.suryo, (byte)(2 - CompanySetting.ppoint), 1);
                            }
                            this.scrollWnd.DrawText(e.Graphics, MyApplication.TankaString(tnk), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 5: // kingaku
                            // The "#,###,###" format prints nothing for 0, so zero amounts leave
                            // the cell blank.
                            int a = hanbaiRec.kingak;

                            // 消費税率が個別設定のときと、外税設定のときは、tanka には消費税が含まれない

                            if (printZeikomi && hanbaiRec.tnkmod == 0){
                                a += hanbaiRec.szegak;
                            }
                            this.scrollWnd.DrawText(e.Graphics, a.ToString("#,###,###"), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 6: // syohize
                            this.scrollWnd.DrawText(e.Graphics, hanbaiRec.szegak.ToString("#,###,###"), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);

                            // 消費税率が個別設定のときと、税込表示のときは、記号を表示する必要なし

                            if (hanbaiRec.tnkmod != 0 || printZeikomi){
                            }else{
                                // The "+" is drawn at the left of the tax cell only when tnkmod is
                                // 0 and the display is tax-exclusive.
                                this.scrollWnd.DrawText(e.Graphics, "+", this.drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            }
                            break;
                        case 7: // debit
                            // The in and out columns use exactly opposite conditions, so each
                            // detail row shows its quantity in one column only.
                            if (hanbaiRec.tskkbn == 0 && (hanbaiRec.trdkbn == 2 || hanbaiRec.linnum == 0)){
                                this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(hanbaiRec.suryo), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            }
                            break;
                        case 8: // credit
                            if (hanbaiRec.tskkbn != 0 || (hanbaiRec.trdkbn != 2 && hanbaiRec.linnum != 0)){
                                this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(hanbaiRec.suryo), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            }
                            break;
                        case 9: // zaiko
                            // The balance after the row is drawn only on the last row of each
                            // date, giving one balance per day.
                            if (row == hanbaiRecList.Count - 1 || hanbaiRec.nouhzk != hanbaiRecList[row + 1].nouhzk){
                                this.scrollWnd.DrawText(e.Graphics, MyApplication.ZaikoString(hanbaiRec.extra), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            }
                            break;
                        case 10:
                            // The 備考 column (index 10) shows tekiyo, right-aligned.
                            this.scrollWnd.DrawText(e.Graphics, hanbaiRec.tekiyo, this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        }
                    }
                }

                y += e.DrawRect.Height;
            }
        }

        // この商品台帳を表示するための処理
        
        private void ClearScreen()
        {
            // Clearing Tag makes the next Leave look up even a code identical to one used before.
            this.hanbaiRecList.Clear();
            this.shncodTextBox.Tag = null;
            this.shncodTextBox.Text = "";
            this.shnnamTextBox.Text = "";
            this.kikakuTextBox.Text = "";
            this.irisuTextBox.Value = 0;
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.DataPos = new Point(0, 0);
            // A row count of 0 leaves only the headers, while the column width is kept.
            this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, 0);
            this.scrollWnd.Invalidate();
        }

        //------------------------------------------------
        // 印刷に使用するデータなど
        //------------------------------------------------

        // conditions で指定された範囲の集計情報を表示用に集計する

        public bool CreateSyukeiRecList(string shncod, List<HANBAIREC> hanbaiRecList, bool showProgress)
        {
            // Clears the list the caller passes in, which need not be this form's own list.
            hanbaiRecList.Clear();

            //------------------------------------------------
            // 最大在庫管理日を調べる
            //------------------------------------------------

            int zaikoIndex = MyApplication.GetStartZaikoIndex(this.bgnday);

            // -1 means bgnday falls outside the stock periods. After the error message the list is
            // left empty.
            if (zaikoIndex == -1){
                ApplicationMessage.ShowErrorMessage("在庫管理期間の開始日に誤りがあります");
                return false;
            }

            // zaikoIndex picks one of three base dates from the system record. The same index
            // picks the matching base quantity, zikosu1 to zikosu3, below.
            DateTime zikodate = new DateTime[]{MyApplication.SystemRec.krdate, MyApplication.SystemRec.tndate1, MyApplication.SystemRec.tndate2}[zaikoIndex];
            // The query starts the day after the base date, or at bgnday if that is earlier. With
            // a base of Mar 31 and bgnday Apr 10, it starts Apr 1. With bgnday Mar 20, it starts
            // Mar 20.
            DateTime workDate = zikodate.AddDays(1);

            if (this.bgnday < workDate){
                workDate = this.bgnday;
            }

            // SELECT 文を作る
            //
            // 初期在庫処理すべきデータを重複しないように、nouhzk の条件については、
            // 在庫管理日と、販売管理開始日のうち、古い方以降を条件に指定する

            string condition = this.himozukeSyohin.GetSyohinCondition(shncod);

            // Rows are read by code, then date, then trdkbn. The running balance below is
            // accumulated in this order.
            string sql = "select * " +
                            "from Hanbai " +
                            "where " + condition + " and " +
                            "      nouhzk >= '" + workDate.ToShortDateString() + "' and " +
                            "      nouhzk <= '" + this.endday.ToShortDateString() + "' and " +
                            "      (trdkbn = 2 or trdkbn = 5) and " +      // 売上伝票か棚卸伝票
                            "      (noukbn = 0 or noukbn = 2 or noukbn = 3) and " +    // 通常データか期首在庫データか棚卸データ
                            "      (meikbn = 0 or meikbn = 2) " +    // 纏め前のデータか纏め後の明細データ
                            "order by shncod, nouhzk, trdkbn";

            // 進捗ダイアログを作成表示

            ProgressDialog progressDialog = null;

            if (showProgress){
                // The progress maximum comes from a separate count query over the same SQL.
                progressDialog = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sql));
                progressDialog.UpperMessage = "表示するデータを集計中です...";
                progressDialog.CancelButtonEnabled = true;
                progressDialog.Start();
            }

            //------------------------------------------------
            // SELECT文を実行
            //------------------------------------------------

            SYOHINREC syohinRec = new SYOHINREC();
            // One record is reused for every read, which is why in-period rows are added as
            // clones.
            HANBAIREC hanbaiRec = new HANBAIREC();

            this.syohinMst.GetRecord(syohinRec, shncod);
            // The opening balance starts from the base-date quantity and is then walked to bgnday.
            decimal initZaiko = new decimal[] { syohinRec.zikosu1, syohinRec.zikosu2, syohinRec.zikosu3}[zaikoIndex];

            this.hanbaiDat.OpenSqlDataReader(sql);

            while (this.hanbaiDat.ReadSqlDataReader(hanbaiRec)){
                // Rows dated from bgnday up to the base date are already included in the base
                // quantity, so they are undone. Incoming rows (tskkbn 0) are subtracted and
                // outgoing rows added back. Only noukbn 0 and 2 rows count.
                if (hanbaiRec.nouhzk <= zikodate){
                    // 集計開始日以前は初期残を調整するだけ

                    if (hanbaiRec.noukbn == 0 ||
                        hanbaiRec.noukbn == 2){
                        initZaiko += (hanbaiRec.tskkbn == 0) ? -hanbaiRec.suryo : hanbaiRec.suryo;
                    }
                }else if (hanbaiRec.nouhzk < this.bgnday){
                    // 集計開始日以降で表示期間前は初期残を求めるためだけに集計する

                    if (hanbaiRec.noukbn == 0 ||
                        hanbaiRec.noukbn == 2){
                        // Rows between the base date and bgnday roll the balance forward with the
                        // normal signs.
                        initZaiko += (hanbaiRec.tskkbn == 0) ? hanbaiRec.suryo : -hanbaiRec.suryo;
                    }
                }else{
                    // In-period rows are listed with a zero balance, which the loop below fills
                    // in.
                    hanbaiRec.sndflg = MyApplication.FLAG_H1;        // 現在残列を表示対象に
                    hanbaiRec.extra = 0;             // 現在残を格納しておくエリアに0をセット
                    hanbaiRecList.Add((HANBAIREC)hanbaiRec.Clone());
                }

                if (showProgress){
                    // On cancel, the reader and dialog are closed and false is returned. The list
                    // keeps the rows collected so far, without balances, carry-over or total.
                    progressDialog.Value++;

                    if (progressDialog.CancelButtonClicked){
                        this.hanbaiDat.CloseSqlDataReader();
                        progressDialog.Close();
                        return false;
                    }
                }
            }

            this.hanbaiDat.CloseSqlDataReader();

            //------------------------------------------------
            // 現在残の計算
            //------------------------------------------------

            decimal workZaiko = initZaiko;
            decimal nyukosu = 0;
            decimal syukosu = 0;

            // Each row's extra gets the balance after that row. Starting from 50, an incoming 20
            // gives 70, then an outgoing 30 gives 40. Rows with other noukbn values repeat the
            // previous balance.
            foreach (HANBAIREC rec in hanbaiRecList){
                if (rec.noukbn == 0 || rec.noukbn == 2){
                    if (rec.tskkbn == 0){
                        workZaiko += rec.suryo;
                        nyukosu += rec.suryo;
                    }else{
                        workZaiko -= rec.suryo;
                        syukosu += rec.suryo;
                    }
                }

                rec.extra = workZaiko;   // 現在残を記録
            }

            // The total row is appended before the carry-over row is inserted, so it stays last.
            if (hanbaiRecList.Count > 0 && this.printTotal == true){
                HANBAIREC rec = new HANBAIREC();
                rec.sndflg = MyApplication.FLAG_H9;
                rec.jsuryo = nyukosu;
                rec.suryo = syukosu;
                hanbaiRecList.Add(rec);
            }

            //------------------------------------------------
            // 繰越行を追加
            //------------------------------------------------

            if (hanbaiRecList.Count > 0 || initZaiko != 0){
                // With no rows and a zero opening balance, the list stays empty. Otherwise, the
                // carry-over row goes to index 0, shifting every other row down by one.
                HANBAIREC rec = new HANBAIREC();
                rec.sndflg = MyApplication.FLAG_H0;
                rec.extra = initZaiko;
                hanbaiRecList.Insert(0, rec);
            }

            //------------------------------------------------
            // その他の処理
            //------------------------------------------------

            if (showProgress){
                // The dialog is closed only on the success path here. The cancel path closes it
                // itself.
                progressDialog.Close();
            }

            return true;
        }
    }
}
