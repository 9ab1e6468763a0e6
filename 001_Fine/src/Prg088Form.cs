/*
 * Shows, for one trading partner, one branch and the delivery date chosen in the condition dialog,
 * the sales lines with ordered, shipped and difference quantities, and starts the shipping dialog
 * and the printouts from it. Shown opens the condition dialog; on OK the date is stored and the
 * screen cleared. Leaving the partner box looks up its name and clears the branch. Choosing a
 * branch by typing, picking or the ▲/▼ buttons calls recalcButton_Click, which rebuilds
 * syukeiRecList through CreateSyukeiRecList and sets the grid's row count. The scrollWnd paint
 * handlers then draw straight from that list, row index for list index. The slip kind found by
 * each rebuild (trdkbn) is passed on to the shipping dialog and to the printouts.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// 出荷確認処理
    /// </summary>
    public partial class Prg088Form : Form
    {
        /// <summary>
        /// Set from the command line in the constructor. With 0, rows keep query order and the
        /// input and slip number columns come first. With 4 or 5, each row's category code is taken
        /// from the product master, rows are sorted by it, and the category column is shown.
        /// </summary>
        byte kubunID;               // 区分ID(0:原票区分,4:商品区分１,5:商品区分２)

        /// <summary>
        /// Stays 1 here; it selects the IME mode, the partner label, the master lookups and the
        /// date slot, while the SQL text writes tskkbn = 1 directly.
        /// </summary>
        byte tskkbn = 1;            // 取引先区分(1:得意先,2:仕入先,3:倉庫先)
        /// <summary>
        /// Overwritten by each CreateSyukeiRecList run: 1 when committed slips exist for the
        /// branch, otherwise 2. When the list is cleared without a query, it keeps the value from
        /// the previous run.
        /// </summary>
        byte trdkbn = 1;            // 伝票区分(1:確定伝票,2:確定予約,×3:未確定)
        Conditions conditions;      // 印刷条件
        /// <summary>
        /// Taken from the [tskkbn, 4] date slot on OK, and put into every query through
        /// ToShortDateString.
        /// </summary>
        DateTime nouhzk;			// 納品日
        /// <summary>
        /// Row n of the grid is element n of this list; CreateSyukeiRecList fills it and
        /// scrollWnd_DrawData reads it.
        /// </summary>
        List<HANBAIREC> syukeiRecList = new List<HANBAIREC>();	// 集計データリスト
        /// <summary>
        /// True only while recalcButton_Click runs; the prev, next and recalculate handlers return
        /// at once while it is set.
        /// </summary>
        bool syukeiNow = false;     // 集計実行中を示すフラグ

        KubunMst kubunMst = new KubunMst();                 // 区分マスタオブジェクト
        TorisakiMst torisakiMst = new TorisakiMst();        // 取引先マスタオブジェクト
        SitenMst sitenMst = new SitenMst();                 // 支店マスタオブジェクト
        SyohinMst syohinMst = new SyohinMst();              // 商品マスタオブジェクト
        /// <summary>
        /// One reader object serves every query in this form, so each open is paired with a close
        /// before another query is opened.
        /// </summary>
        HanbaiDat hanbaiDat = new HanbaiDat();              // 販売データオブジェクト

        /// <summary>
        /// Fixed-pitch font, so column widths counted in character units line up from row to row.
        /// </summary>
        Font drawFont;              // 描画用フォント
        /// <summary>
        /// Holds the column layouts; the order of the AddDataField calls in the constructor fixes
        /// the column numbers used by the switch in scrollWnd_DrawData.
        /// </summary>
        ScrollWndField scrollWndField;  // スクロールウィンドウフィールドオブジェクト

        #region [Prg083Form] Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// Builds the layout once; kubunID and the CompanySetting flags fixed here decide which
        /// columns exist for the form's lifetime.
        /// </summary>
        public Prg088Form(string[] args)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // The IME mode for the partner code box comes from the company setting indexed by
            // partner kind.
            tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];
            torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);
            kubunID = 0;
            // The switches match case-insensitively and the loop does not stop, so the last one
            // wins: with args "/k2" and "/K1", kubunID becomes 4.
            foreach (string arg in args)
            {
                if (string.Compare(arg, "/K1", true) == 0)
                    kubunID = 4;
                if (string.Compare(arg, "/K2", true) == 0)
                    kubunID = 5;
            }


            // 描画用フォントの決定
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f, GraphicsUnit.Point));

            // スクロールウィンドウサイズ決定
            Graphics g = scrollWnd.CreateGraphics();
            // Two widths are subtracted so that the padding MeasureString adds is dropped: if "M"
            // measures 14 and "MM" 23, a character unit is 9 pixels.
            int dataUnitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // Row height is the character height times 1.4 with integer division, plus 1: a height
            // of 15 gives 15*14/10 = 21, then 22.
            int dataUnitHeight = ((int)g.MeasureString("M", drawFont).Height * 14 / 10) + 1;

            // スクロールウィンドウフィールドオブジェクトの生成
            scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);
            // Title fields and data fields are added in the same order with the same widths, so
            // header column i stays over data column i. The last argument decides visibility,
            // which the draw handlers test through field.Visible.
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            // Input and slip numbers appear either here, at columns 0 and 1 when kubunID is 0, or
            // at columns 7 and 8 otherwise, so only one pair is ever shown.
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "入力番号", kubunID == 0);
            scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", kubunID == 0);
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "商品区分", kubunID != 0);
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "商品コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.kkkkbn == 1);
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", CompanySetting.irskbn == 1);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "入力番号", (kubunID) != 0);
            scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", (kubunID) != 0);
            scrollWndField.AddDataTitleField("H", 0, 0, 5, 1, 0, 0, 0, 0, "伝区", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "受注数量", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "出荷数量", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "差引数量", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 5, 1, 0, 0, 0, 0, "箱№", true);
            // A zero-width last column; the draw handlers stretch it to the right edge of the
            // window.
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            // Column numbers used in scrollWnd_DrawData: 0 input no., 1 slip no., 2 category, 3
            // product code, 4 name, 5 spec, 6 pack quantity, 7 input no., 8 slip no., 9 slip type,
            // 10 ordered, 11 shipped, 12 difference, 13 box no., 14 filler.
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "入力番号", kubunID == 0);
            scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", kubunID == 0);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "商品区分", (kubunID) != 0);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "商品コード", true);
            scrollWndField.AddDataField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.kkkkbn == 1);
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", CompanySetting.irskbn == 1);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "入力番号", (kubunID) != 0);
            scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", (kubunID) != 0);
            scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.3, 0, 0.3, 0, "伝区", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "受注数量", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "出荷数量", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "差引数量", true);
            scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.3, 0, 0.3, 0, "箱№", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            // Called after the last Add call and before NameWidth and DataWidth are read below.
            scrollWndField.RecalcLayout();

            // スクロールウィンドウの各種設定
            scrollWnd.HeaderHeight = dataUnitHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = dataUnitWidth;
            scrollWnd.DataUnitHeight = dataUnitHeight;
            // Width is rounded up to whole units: a DataWidth of 1000 with 9-pixel units gives
            // 999/9 + 1 = 112. Height stays 0 until a recalculation sets the row count.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }
        #endregion

        #region [Prg083Form_Shown] Windows イベント
        /// <summary>
        /// Passes the form itself as sender, so cancelling this first condition dialog closes the
        /// form.
        /// </summary>
        private void Prg083Form_Shown(object sender, EventArgs e)
        {
            conditionButton_Click(this, null);
        }
        #endregion

        #region [conditionButton] Click イベント
        private void conditionButton_Click(object sender, EventArgs e)
        {
            // 条件設定ダイアログを作成
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            // A single delivery-date pane; its kind and index match the hizuke slot read back
            // after OK.
            conditionWnd.AddPane(new ConditionPaneHizuke(tskkbn, 4)); // NouhinDate

            // 条件設定
            ConditionDialog conditionDialog = new ConditionDialog(Text + "の条件設定", conditionWnd);
            // OK saves the conditions, takes a copy, reads the delivery date, and clears both
            // partner and branch, since the old rows belong to another date.
            if (conditionDialog.ShowDialog() == DialogResult.OK)
            {
                // 条件を保存し、ステータスバーに表示
                conditionWnd.SaveConditions();

                // 印刷条件を保存
                conditions = MyApplication.Conditions.Clone();
                nouhzk = conditions.hizuke[tskkbn, 4];
                conditionLabel.Text = string.Format("納品日 {0}", MyApplication.GetDateString(nouhzk, null));

                // 画面出力
                ClearScreen(true);
                tskcodTextBox.Focus();
            }
            else
            {
                // Only the call from Shown has sender == this; cancelling after a button click
                // leaves the form and the previous date as they were.
                if (sender == this)
                    Close();
            }
        }
        #endregion

        #region [Prg083Form] KeyPress イベント
        /// <summary>
        /// KeyPreview is set on the form, so Enter reaches this handler first. In either code box
        /// it moves focus forward like Tab, which also fires that box's Leave lookup. Handled stops
        /// further processing of the key.
        /// </summary>
        private void Prg083Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (tskcodTextBox.Focused || stncodTextBox.Focused)
                {
                    SelectNextControl(this.ActiveControl, true, true, true, true);
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region [tskcodTextBox] Leave イベント
        /// <summary>
        /// Tag holds the partner code last looked up; an unchanged code returns early so that
        /// tabbing through does not clear the branch.
        /// </summary>
        private void tskcodTextBox_Leave(object sender, EventArgs e)
        {
            if (tskcodTextBox.Tag != null && (string)tskcodTextBox.Tag == tskcodTextBox.Text)
                return;

            tskcodTextBox.Tag = tskcodTextBox.Text;
            // A code with no match yields whatever GetShortName returns; recalcButton_Click treats
            // an empty name as no partner and shows no rows.
            tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, tskcodTextBox.Text.Trim());
            // Clears the branch and the grid, keeping the partner just entered.
            ClearScreen(false);
        }
        #endregion

        #region [torisakiButton] Click イベント
        /// <summary>
        /// Also bound to double-clicking the partner code box. Tag is set before Text so that the
        /// Leave handler sees no change afterwards and does not repeat the lookup.
        /// </summary>
        private void torisakiButton_Click(object sender, EventArgs e)
        {
            TorisakiForm torisakiForm = new TorisakiForm(tskkbn, true);
            if (torisakiForm.ShowDialog() == DialogResult.OK)
            {
                tskcodTextBox.Tag = torisakiForm.SelectedRecord.tskcod;
                tskcodTextBox.Text = torisakiForm.SelectedRecord.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(torisakiForm.SelectedRecord);
                ClearScreen(false);
            }
        }
        #endregion

        #region [stncodTextBox] Leave イベント
        /// <summary>
        /// Tag holds the branch code last looked up, as a short; a change looks up the name for the
        /// current partner and rebuilds the rows.
        /// </summary>
        private void stncodTextBox_Leave(object sender, EventArgs e)
        {
            if (stncodTextBox.Tag != null && (short)stncodTextBox.Tag == (short)stncodTextBox.Value)
                return;

            stncodTextBox.Tag = (short)stncodTextBox.Value;
            stnnamTextBox.Text = sitenMst.GetShortName(tskkbn, tskcodTextBox.Text.Trim(), (short)stncodTextBox.Value);
            // Runs even if the name lookup finds nothing; recalcButton_Click itself shows no rows
            // when the partner name is empty or the branch is 0.
            recalcButton_Click(this, EventArgs.Empty);
        }
        #endregion

        #region [sitenButton] Click イベント
        /// <summary>
        /// Also bound to double-clicking the branch code box; the list offered is limited to the
        /// current partner code.
        /// </summary>
        private void sitenButton_Click(object sender, EventArgs e)
        {
            SitenSelectDialog sitenSelectDialog = new SitenSelectDialog(tskkbn, tskcodTextBox.Text.Trim());
            if (sitenSelectDialog.ShowDialog() == DialogResult.OK)
            {
                stncodTextBox.Tag = sitenSelectDialog.SelectedRecord.stncod;
                stncodTextBox.Value = (decimal)sitenSelectDialog.SelectedRecord.stncod;
                stnnamTextBox.Text = sitenMst.GetShortName(sitenSelectDialog.SelectedRecord);
                recalcButton_Click(this, EventArgs.Empty);
            }
        }
        #endregion

        #region [prevButton] Click イベント
        /// <summary>
        /// Moves to the previous branch that has sales lines for this partner and delivery date.
        /// With branch 0 it takes the highest branch number, otherwise the highest one below the
        /// current. Both slip kinds 1 and 2 count here.
        /// </summary>
        private void prevButton_Click(object sender, EventArgs e)
        {
            if (syukeiNow)
                return;

            if (stncodTextBox.Value == 0)
            {
                hanbaiDat.OpenSqlDataReader(
                string.Format("select top 1 * from Hanbai where tskkbn = 1 and (trdkbn = 1 or trdkbn = 2) and trdtyp = 0 and tskcod = '{0}' and nouhzk = '{1}' and noukbn <> 2 and meikbn = 0 and shncod <> '' order by stncod desc",
                tskcodTextBox.Text.Trim().Replace("'", "''"), nouhzk.ToShortDateString()));
            }
            else
            {
                hanbaiDat.OpenSqlDataReader(
                string.Format("select top 1 * from Hanbai where tskkbn = 1 and (trdkbn = 1 or trdkbn = 2) and trdtyp = 0 and tskcod = '{0}' and stncod < '{1}' and noukbn <> 2 and nouhzk = '{2}' and meikbn = 0 and shncod <> '' order by stncod desc",
                tskcodTextBox.Text.Trim().Replace("'", "''"), (short)stncodTextBox.Value, nouhzk.ToShortDateString()));
            }

            // The reader is closed before recalculating because CreateSyukeiRecList opens its own
            // query on the same hanbaiDat.
            HANBAIREC hanbaiRec = new HANBAIREC();
            bool ret = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            hanbaiDat.CloseSqlDataReader();
            // With no row found nothing changes, so at the first or last branch the button does
            // nothing.
            if (ret)
            {
                stncodTextBox.Tag = hanbaiRec.stncod;
                stncodTextBox.Value = (decimal)hanbaiRec.stncod;
                stnnamTextBox.Text = sitenMst.GetShortName(tskkbn, hanbaiRec.tskcod, hanbaiRec.stncod);
                recalcButton_Click(this, EventArgs.Empty);
            }
        }
        #endregion

        #region [nextButton] Click イベント
        /// <summary>
        /// Takes the lowest branch above the current one: with sales in branches 1, 3 and 7 and
        /// branch 3 shown, ▼ moves to 7 and ▲ to 1. With branch 0 it takes the lowest branch above
        /// 0.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            if (syukeiNow)
                return;

            hanbaiDat.OpenSqlDataReader(
                string.Format("select top 1 * from Hanbai where tskkbn = 1 and (trdkbn = 1 or trdkbn = 2) and trdtyp = 0 and tskcod = '{0}' and stncod > '{1}' and nouhzk = '{2}' and noukbn <> 2 and meikbn = 0 and shncod <> '' order by stncod",
                tskcodTextBox.Text.Trim().Replace("'", "''"), (short)stncodTextBox.Value, nouhzk.ToShortDateString()));

           HANBAIREC hanbaiRec = new HANBAIREC();
            bool ret = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            hanbaiDat.CloseSqlDataReader();
            if (ret)
            {
                stncodTextBox.Tag = hanbaiRec.stncod;
                stncodTextBox.Value = (decimal)hanbaiRec.stncod;
                stnnamTextBox.Text = sitenMst.GetShortName(tskkbn, hanbaiRec.tskcod, hanbaiRec.stncod);
                recalcButton_Click(this, EventArgs.Empty);
            }
        }
        #endregion

        #region [recalcButton] Click イベント
        /// <summary>
        /// Rebuilds the rows for the current partner, branch and date, then resets the grid to show
        /// them from the top.
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            if (syukeiNow)
                return;

            syukeiNow = true;

            // ボタンを押させなくする
            foreach (Control c in Controls)
            {
                if (c is Button)
                    c.Enabled = false;
            }

            // No query runs without both a found partner name and a non-zero branch; the list is
            // simply emptied.
            if (this.tsknamTextBox.Text == string.Empty || stncodTextBox.Value == 0)
            {
                syukeiRecList.Clear();
            }
            else
            {
                // The return value is not checked; after a cancel the list is already empty, so
                // the grid shows no rows.
                CreateSyukeiRecList(true);
            }
        
            // Selection and scroll position are reset because the row indices of the old list no
            // longer apply.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            // The grid's row count is taken from the list, which keeps the draw handlers inside
            // it.
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();

            syukeiNow = false;

            // ボタンを押せるようにする
            foreach (Control c in Controls)
            {
                if (c is Button)
                    c.Enabled = true;
            }
        }
        #endregion

        #region [syukkaButton] Click イベント
        /// <summary>
        /// Opens the shipping dialog for the current date, slip kind, partner and branch, then
        /// recalculates whatever the dialog result, so changed shipped quantities show.
        /// </summary>
        private void syukkaButton_Click(object sender, EventArgs e)
        {
            // With no row selected the dialog gets an empty product code; otherwise it gets the
            // product code of the selected line.
            string shncod = scrollWnd.SelectedRowIndex == -1 ? "" : syukeiRecList[scrollWnd.SelectedRowIndex].shncod;
            SyukkaDialog syukkaDialog = new SyukkaDialog(nouhzk, trdkbn, tskcodTextBox.Text, (short)stncodTextBox.Value, shncod);
            syukkaDialog.ShowDialog();

            recalcButton_Click(this, EventArgs.Empty);
        }
        #endregion

        #region [printButton] Click イベント
        private void printButton_Click(object sender, EventArgs e)
        {
            // The single-branch item is hidden when no branch is chosen.
            printThisKakuninhyoMenuItem.Visible = stncodTextBox.Value != 0;
            // The menu opens upward from the print button, in bottom-panel coordinates.
            printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
        }
        #endregion

        #region [closeButton] Click イベント
        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region [printFunctionMenuItem] Click イベント
        private void printFunctionMenuItem_Click(object sender, EventArgs e)
        {
            // The three barcode items differ only in the number given to Print, 0, 1 and 2 in menu
            // order; none uses the partner, branch or date shown.
            Prg088Barcode prgBarcode = new Prg088Barcode();
            prgBarcode.Print(0);
        }
        #endregion

        #region [printSitenMenuItem] Click イベント
        private void printSitenMenuItem_Click(object sender, EventArgs e)
        {
            Prg088Barcode prgBarcode = new Prg088Barcode();
            prgBarcode.Print(1);
        }
        #endregion

        #region [prinSyohinMenuItem] Click イベント
        private void prinSyohinMenuItem_Click(object sender, EventArgs e)
        {
            Prg088Barcode prgBarcode = new Prg088Barcode();
            prgBarcode.Print(2);
        }
        #endregion

        #region [printThisKakuninhyoMenuItem] Click イベント
        private void printThisKakuninhyoMenuItem_Click(object sender, EventArgs e)
        {
            // Repeats the visibility rule so that branch 0 never reaches the single-branch report.
            if (stncodTextBox.Value == 0)
                return;

            Prg088Report prgReport = new Prg088Report();
            prgReport.Print(trdkbn, kubunID, tskcodTextBox.Text.Trim(), (short)stncodTextBox.Value, nouhzk);
        }
        #endregion

        #region [printAllKakuninhyoMenuItem] Click イベント
        private void printAllKakuninhyoMenuItem_Click(object sender, EventArgs e)
        {
            Prg088Report prgReport = new Prg088Report();
            // The same report as the single-branch item, with 0 given in place of the branch code.
            prgReport.Print(trdkbn, kubunID, tskcodTextBox.Text.Trim(), 0, nouhzk);
        }
        #endregion

        #region [printDenpyoMenuItem] Click イベント
        private void printDenpyoMenuItem_Click(object sender, EventArgs e)
        {
            HasseiDenpyoPrint denpyoPrint = new HasseiDenpyoPrint();
            // Prints for the current partner, branch, date and the slip kind found by the last
            // rebuild.
            denpyoPrint.PrintBatch(tskkbn, trdkbn, 0, tskcodTextBox.Text.Trim(), (short)stncodTextBox.Value, nouhzk);
        }
        #endregion

        #region [scrollWnd] DrawHeaderName イベント
        /// <summary>
        /// The name column does not scroll, so title frames are drawn at their layout positions
        /// with no offset.
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO field in scrollWndField.NameTitleFields)
            {
                if (!field.Visible)
                    continue;

                scrollWnd.DrawFrame(e.Graphics, field.FrameRect, MyApplication.TitleBackBrush, null, 0);
                scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, field.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }
        #endregion

        #region [scrollWnd] DrawHeader イベント
        /// <summary>
        /// Frames and text are shifted by the horizontal scroll offset. A zero-width frame that
        /// starts inside the window is stretched to its right edge: Left 900 in a 1016-wide window
        /// gives width 116.
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO field in scrollWndField.DataTitleFields)
            {
                if (!field.Visible)
                    continue;

                Rectangle rcFrame = field.FrameRect;
                Rectangle rcText = field.TextRect;
                rcFrame.X += e.Offset.X;
                rcText.X += e.Offset.X;
                if (rcFrame.Width == 0 && rcFrame.Left < scrollWnd.Width)
                    rcFrame.Width = scrollWnd.Width - rcFrame.Left;

                scrollWnd.DrawFrame(e.Graphics, rcFrame, MyApplication.TitleBackBrush, null, 0);
                scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, rcText, StringAlignment.Center, StringAlignment.Center, true);
            }
        }
        #endregion

        #region [scrollWnd] DrawDataName イベント
        /// <summary>
        /// Draws one frame per visible name field per row, in the cursor colour for the selected
        /// row; no text is drawn here.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            int top = e.DrawRect.Y;
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {
                // 塗りつぶし色を決定
                var bkBrush = row == scrollWnd.SelectedRowIndex ?
                    MyApplication.CursorBackBrush : MyApplication.NameBackBrush;

                for (int col = 0; col < scrollWndField.NameFields.Count; col++)
                {
                    ScrollWndField.FIELDINFO field = scrollWndField.NameFields[col];
                    if (!field.Visible)
                        continue;

                    Rectangle rcFrame = field.FrameRect;
                    Rectangle rcText = field.TextRect;
                    rcFrame.Y += top;
                    rcText.Y += top;

                    scrollWnd.DrawFrame(e.Graphics, rcFrame, bkBrush, null, 0);
                }
                // Each row is DrawRect.Height tall, so top moves down by that much per row.
                top += e.DrawRect.Height;
            }
        }
        #endregion

        #region [scrollWnd] DrawData イベント
        /// <summary>
        /// Draws each visible data cell of the requested rows; rows past the end of the list get a
        /// null record and only empty frames.
        /// </summary>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int top = e.DrawRect.Y;
            SYOHINREC syohinRec = new SYOHINREC();
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {
                // 出力対象のレコードを決定
                HANBAIREC hanbaiRec = row < syukeiRecList.Count ? syukeiRecList[row] : null;

                for (int col = 0; col < scrollWndField.DataFields.Count; col++)
                {
                    ScrollWndField.FIELDINFO field = scrollWndField.DataFields[col];
                    if (field.Visible == false)    // 出力の必要がなければ飛ばす
                        continue;

                    Rectangle rcFrame = field.FrameRect;
                    Rectangle rcText = field.TextRect;
                    rcFrame.X += e.Offset.X;
                    rcFrame.Y += top;
                    rcText.X += e.Offset.X;
                    rcText.Y += top;
                    if (rcFrame.Width == 0 && rcFrame.Left < scrollWnd.Width)
                        rcFrame.Width = scrollWnd.Width - rcFrame.Left;

                    // 塗りつぶし色を決定
                    var bkBrush = row == scrollWnd.SelectedRowIndex ?
                        MyApplication.CursorBackBrush : MyApplication.DataBackBrush;

                    // 文字色を決定
                    var textBrush = row == scrollWnd.SelectedRowIndex ?
                        MyApplication.CursorTextBrush : MyApplication.DataTextBrush;

                    // The difference cell is coloured by shipped minus ordered: ordered 10 and
                    // shipped 7 give -3, a red cell with sky-blue text; a positive value swaps the
                    // colours; zero keeps the normal colours.
                    if (col == 12)
                    {
                        decimal sasuryo = hanbaiRec != null ? hanbaiRec.suryo - hanbaiRec.jsuryo : 0;
                        if (sasuryo != 0)
                        {
                            bkBrush = new SolidBrush(sasuryo < 0 ? Color.Red : Color.SkyBlue);
                            textBrush = new SolidBrush(sasuryo < 0 ? Color.SkyBlue : Color.Red);
                        }
                    }
                    scrollWnd.DrawFrame(e.Graphics, rcFrame, bkBrush, null, 0);

                    // The last, filler column never gets text, and rows without a record get only
                    // frames.
                    if (hanbaiRec != null && col < scrollWndField.DataFields.Count - 1)
                    {
        

                        // 各フィールドを描画
                        switch (col)
                        {
                            case 0:
                                {
                                    // The input number is left blank when the previous row has the
                                    // same grpnum and inpnum. With kubunID 0 the query order keeps
                                    // lines of one input together, so only the first line shows
                                    // it.
                                    if (row != 0 && syukeiRecList[row - 1].grpnum == hanbaiRec.grpnum && syukeiRecList[row - 1].inpnum == hanbaiRec.inpnum)    // 前行と同じ注文ならば
                                        break;

                                    // Formatted as the input date in yyMMdd form, a 2-digit group
                                    // and a 4-digit number: group 3, number 45 gives "…-03-0045".
                                    string text_inp = string.Format("{0}-{1:00}-{2:0000}", MyApplication.GetDateString(hanbaiRec.inphzk, "yyMMdd"), hanbaiRec.grpnum, hanbaiRec.inpnum);
                                    scrollWnd.DrawText(e.Graphics, text_inp, drawFont, textBrush, rcText, StringAlignment.Near, StringAlignment.Center, true);
                                    break;
                                }

                            case 1:
                                {
                                    if (row != 0 && syukeiRecList[row - 1].grpnum == hanbaiRec.grpnum && syukeiRecList[row - 1].inpnum == hanbaiRec.inpnum)    // 前行と同じ注文ならば
                                        break;

                                    scrollWnd.DrawText(e.Graphics, hanbaiRec.denpno.ToString(), drawFont, textBrush, rcText, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                }

                            case 2:
                                {
                                    // In category order the same category code fills adjacent
                                    // rows, so the name is written only on the first row of each
                                    // group.
                                    if (row != 0 && syukeiRecList[row - 1].kbncod1 == hanbaiRec.kbncod1)    // 前行と同じ区分ならば
                                        break;

                                    // The name is looked up in the category master under kubunID,
                                    // the same category kind the code was taken from.
                                    scrollWnd.DrawText(e.Graphics, kubunMst.GetName(kubunID, hanbaiRec.kbncod1), drawFont, textBrush, rcText, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                }

                            case 3: // 商品コード
                                {
                                    scrollWnd.DrawText(e.Graphics, hanbaiRec.shncod, drawFont, textBrush, rcText, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                }

                            case 4: // 商品名
                                {
                                    scrollWnd.DrawText(e.Graphics, hanbaiRec.shnnam, drawFont, textBrush, rcText, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                }

                            case 5: // 規格
                                {
                                    scrollWnd.DrawText(e.Graphics, hanbaiRec.kikaku, drawFont, textBrush, rcText, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                }

                            case 6: // 入数
                                {
                                    scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(hanbaiRec.irisu), drawFont, textBrush, rcText, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                }

                            case 7: // 入力番号
                                {
                                    // Unlike column 0, this is written on every row, since in
                                    // category order lines of one input need not be adjacent.
                                    string text_jinp = string.Format("{0}-{1:00}-{2:0000}", MyApplication.GetDateString(hanbaiRec.inphzk, "yyMMdd"), hanbaiRec.grpnum, hanbaiRec.inpnum);
                                    scrollWnd.DrawText(e.Graphics, text_jinp, drawFont, textBrush, rcText, StringAlignment.Near, StringAlignment.Center,true);
                                    break;
                                }

                            case 8: // 伝票番号
                                {
                                    scrollWnd.DrawText(e.Graphics, hanbaiRec.denpno.ToString(), drawFont, textBrush, rcText, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                }

                            case 9: // 伝区
                                {
                                    // The "#" format writes nothing for 0, so slip type 0 shows
                                    // blank; box number 0 below does the same.
                                    scrollWnd.DrawText(e.Graphics, hanbaiRec.dnpkbn.ToString("#"), drawFont, textBrush, rcText, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                }

                            case 10: // 受注数量
                                {
                                    scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(hanbaiRec.jsuryo), drawFont, textBrush, rcText, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                }

                            case 11: // 出荷数量
                                {
                                    scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(hanbaiRec.suryo), drawFont, textBrush, rcText, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                }

                            case 12: // 差引数量
                                {
                                    // Shipped minus ordered, the same value that picked the cell
                                    // colours above.
                                    decimal zansu = hanbaiRec.suryo - hanbaiRec.jsuryo;
                                    scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(zansu), drawFont, textBrush, rcText, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                }

                            case 13: // 箱№
                                {
                                    scrollWnd.DrawText(e.Graphics, hanbaiRec.bnkcod.ToString("#"), drawFont, textBrush, rcText, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                }

                            default:
                                break;
                        }
                    }
                }
                top += e.DrawRect.Height;
            }

        }
        #endregion

        #region [scrollWnd] MouseDoubleClick イベント
        /// <summary>
        /// A left double-click opens the shipping dialog only when GetPointDataInfo returns 2 or 3;
        /// the row selected at that moment supplies the product code.
        /// </summary>
        private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int row = 0, col = 0;
                Rectangle rect = new Rectangle();

                int ret = scrollWnd.GetPointDataInfo(e.Location, ref row, ref col, ref rect);
                if (ret == 2 || ret == 3)
                    syukkaButton_Click(null, EventArgs.Empty);
            }
        }
        #endregion   
   
        #region [ClearScreen] 画面クリア
        /// <summary>
        /// With all set the partner is cleared too; the branch is always cleared.
        /// </summary>
        private void ClearScreen(bool all)
        {
            if (all)
            {
                // Clearing Tag as well as Text makes the next Leave look the code up again even if
                // the same code is typed.
                tskcodTextBox.Tag = null;
                tskcodTextBox.Text = "";
                tsknamTextBox.Text = "";
            }

            // The branch Tag is cleared so the next branch Leave runs the lookup and
            // recalculation.
            stncodTextBox.Tag = null;
            stncodTextBox.Value = 0;
            stncodTextBox.Text = "";
            stnnamTextBox.Text = "";
         
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            // Only the row count drops to zero; syukeiRecList keeps its contents until the next
            // rebuild empties it.
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
            scrollWnd.Invalidate();
        }
        #endregion   

        #region [CreateSyukeiRecList] 集計リスト作成
        /// <summary>
        /// Fills syukeiRecList from the sales data for the shown partner, branch and date.
        /// Committed slips are read first; only when none exist are committed reservations read,
        /// and trdkbn records which kind was used. Returns false only when the user cancels,
        /// leaving the list empty; with no rows of either kind it returns true with an empty list.
        /// </summary>
        private bool CreateSyukeiRecList( bool showProgress)
        {
            syukeiRecList.Clear();
            trdkbn = 1;	            // 確定伝票

            // まず確定伝票を読む
            string sql = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = 1 and trdtyp = 0 and tskcod = '{0}' and stncod = {1} and nouhzk = '{2}' and noukbn <> 2 and meikbn = 0 and shncod <> '' order by inphzk, grpnum, inpnum, linnum",
                tskcodTextBox.Text.Trim().Replace("'", "''"), (short)stncodTextBox.Value, nouhzk.ToShortDateString());
            // HasRows is tested before any row is read, so choosing the fallback does not consume
            // a row.
            hanbaiDat.OpenSqlDataReader(sql);

            // もし確定伝票に何もなければ確定予約伝票になる
            if (!hanbaiDat.SqlDataReaderHasRows)
            {
                hanbaiDat.CloseSqlDataReader();
                trdkbn = 2; // 確定予約
                sql = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 and tskcod = '{0}'  and stncod = {1} and nouhzk = '{2}' and noukbn <> 2 and meikbn = 0 and shncod <> '' order by inphzk, grpnum, inpnum, linnum",
                tskcodTextBox.Text.Trim().Replace("'", "''"), (short)stncodTextBox.Value, nouhzk.ToShortDateString());
                hanbaiDat.OpenSqlDataReader(sql);

                // もし確定予約伝票に何もなければ終了
                if (!hanbaiDat.SqlDataReaderHasRows)
                {
                    hanbaiDat.CloseSqlDataReader();
                    return true;
                }
            }
      
        
            ProgressDialog progressDialog = null;
            if (showProgress)
            {
                // The count uses whichever query text was finally opened, so the progress maximum
                // matches the rows read.
                progressDialog = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(sql));
                progressDialog.UpperMessage = "表示するデータを集計中です...";
                progressDialog.CancelButtonEnabled = true;
                progressDialog.Start();
            }

            SYOHINREC syohinRec = new SYOHINREC();
            HANBAIREC hanbaiRec = new HANBAIREC();
            while (hanbaiDat.ReadSqlDataReader(hanbaiRec))
            {
                // With kubunID 0, rows are appended in query order: input date, group, input
                // number, line.
                if (kubunID == 0)   // もし商品区分でないならば
                    syukeiRecList.Add((HANBAIREC)hanbaiRec.Clone());
                else
                {
                    // The category comes from the product master, the first or second category for
                    // kubunID 4 or 5, and is kept in kbncod1 so drawing reads one field either
                    // way.
                    syohinMst.GetRecord(syohinRec, hanbaiRec.shncod);
                    hanbaiRec.kbncod1 = kubunID == 4 ? syohinRec.kbncod1 : syohinRec.kbncod2;

                    // 該当する商品区分より大きい最初の場所を探し、そこに挿入
                    int index = 0;
                    // Finds the first element with a larger code. Using >= puts equal codes after
                    // those already there, so query order is kept within a category: codes [1, 1,
                    // 3] with a new 1 give index 2 and [1, 1, 1, 3].
                    for (; index < syukeiRecList.Count && hanbaiRec.kbncod1 >= syukeiRecList[index].kbncod1; index++) ;
                    // A copy is stored because hanbaiRec is refilled by every read.
                    syukeiRecList.Insert(index, (HANBAIREC)hanbaiRec.Clone());
                }

                if (showProgress)
                {
                    progressDialog.Value++;

                    // On cancel the partial list is dropped, the reader and dialog closed, and
                    // false returned.
                    if (progressDialog.CancelButtonClicked)
                    {
                        syukeiRecList.Clear();
                        hanbaiDat.CloseSqlDataReader();
                        progressDialog.Close();
                        return false;
                    }
                }
            }
            hanbaiDat.CloseSqlDataReader();

            if (showProgress)
                progressDialog.Close();

            return true;
        }
        #endregion

        #region [MyDispose] 破棄処理
        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
