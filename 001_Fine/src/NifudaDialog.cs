/*
 * Collects the header data and detail rows for a shipping label and hands them to NifudaReport for
 * printing. Before ShowDialog, the caller sets the starting codes through the write-only
 * properties and fills NifudaRecList. Load turns each kind value into a lookup key, fills the name
 * boxes from the master tables and sizes the grid to the list. While the user edits, Leave
 * handlers check each code against its master and clear the fields that depend on it. The virtual
 * grid reads and writes nifudaRecList through its Cell events. The print button copies the boxes
 * back into the fields, resolves names and addresses, passes the dialog to NifudaReport.Print and
 * sets OK only when that call succeeds; the caller then reads the getters.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// 出荷時に発行する荷札の印刷ダイアログ
    /// </summary>
    public partial class NifudaDialog : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NifudaDialog()
        {
            // InitializeComponent has to run first, because every step below works on meisaiGrid,
            // which is created there.
            InitializeComponent();

            // 荷札明細フォントの作成
            this.drawFont = FenviVan.ApplicationFont.CreateFixedPitchFont(
                new Font("MS ゴシック", 11f, GraphicsUnit.Point));

            // 荷札明細ハイパーグリッドの初期化
            Graphics g = this.meisaiGrid.CreateGraphics();
            int width;
            // Subtracting the width of "M" from the width of "MM" leaves the advance of one
            // character without the padding that MeasureString adds to each call. For example, if
            // "M" measures 14 and "MM" measures 23, one unit is 9 pixels wide.
            width = (int)g.MeasureString("MM", drawFont).Width -
                (int)g.MeasureString("M", drawFont).Width;
            int height;
            // The row unit is 1.4 times the glyph height, in integer arithmetic. A 15-pixel glyph
            // gives 15*14/10 = 21 pixels.
            height = (int)g.MeasureString("M", drawFont).Height * 14 / 10;
            // From here on, every position and size passed to the Add*Field calls is counted in
            // these character-sized units, not in pixels.
            this.meisaiGrid.Initialize(width, height);

            // The header widths 3, 17, 9, 9, 33 and 13 match the data fields added below, so each
            // title sits over its column. Each header's text area is inset by 0.5 and is one unit
            // narrower than its cell.
            this.meisaiGrid.AddHeaderNameField("№", true, "H", 0, 0, 3, 1, MyApplication.TitleBackBrush,
                null, DrawFrameStyle.LeftTop, "№", 0.5f, 0, 2, 1, this.drawFont, Brushes.Black,
                StringAlignment.Center, StringAlignment.Center, true, InputType.Text,
                0, 0, "", System.Windows.Forms.ImeMode.NoControl);
            this.meisaiGrid.AddHeaderField("商品コード", true, "H", 0, 0, 17, 1, MyApplication.TitleBackBrush,
                null, DrawFrameStyle.LeftTop, "商品コード", 0.5f, 0, 16, 1, this.drawFont, Brushes.Black,
                StringAlignment.Center, StringAlignment.Center, true, InputType.Text,
                0, 0, "", System.Windows.Forms.ImeMode.NoControl);
            this.meisaiGrid.AddHeaderField("自社品番", true, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush,
                null, DrawFrameStyle.LeftTop, "自社品番", 0.5f, 0, 8, 1, this.drawFont, Brushes.Black,
                StringAlignment.Center, StringAlignment.Center, true, InputType.Text,
                0, 0, "", System.Windows.Forms.ImeMode.NoControl);
            this.meisaiGrid.AddHeaderField("相手品番", true, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush,
                null, DrawFrameStyle.LeftTop, "相手品番", 0.5f, 0, 8, 1, this.drawFont, Brushes.Black,
                StringAlignment.Center, StringAlignment.Center, true, InputType.Text,
                0, 0, "", System.Windows.Forms.ImeMode.NoControl);
            this.meisaiGrid.AddHeaderField("商品名", true, "H", 0, 0, 33, 1, MyApplication.TitleBackBrush,
                null, DrawFrameStyle.LeftTop, "商品名", 0.5f, 0, 32, 1, this.drawFont, Brushes.Black,
                StringAlignment.Center, StringAlignment.Center, true, InputType.Text,
                0, 0, "", System.Windows.Forms.ImeMode.NoControl);
            this.meisaiGrid.AddHeaderField("数量", true, "H", 0, 0, 13, 1, MyApplication.TitleBackBrush,
                null, DrawFrameStyle.LeftTop, "数量", 0.5f, 0, 12, 1, this.drawFont, Brushes.Black,
                StringAlignment.Center, StringAlignment.Center, true, InputType.Text,
                0, 0, "", System.Windows.Forms.ImeMode.NoControl);

            // The row-name column holds the row number as an int. CellValueNeeded fills it with
            // the row index plus one.
            this.meisaiGrid.AddDataNameField("№", true, "H", 0, 0, 3, 2, MyApplication.TitleBackBrush,
                null, DrawFrameStyle.LeftTop, typeof(int), 0.2f, 1, 2.6f, 1, this.drawFont, Brushes.Black,
                StringAlignment.Center, StringAlignment.Center, true, InputType.Text,
                0, 0, "", System.Windows.Forms.ImeMode.NoControl);
            // The order of the AddDataField calls sets the FieldIndex values that CellValueNeeded
            // and CellValueChanged switch on: 0 code, 1 own part number, 2 partner part number, 3
            // the name area, 4 and 5 the two name lines, and 6 quantity.
            this.meisaiGrid.AddDataField("商品コード", true, "H", 0, 0, 17, 2, MyApplication.DataBackBrush,
                null, DrawFrameStyle.LeftTop, typeof(string), 0.2f, 1, 16.6f, 1, this.drawFont, Brushes.Black,
                StringAlignment.Near, StringAlignment.Center, false, InputType.AlphaNumChar,
                16, 0, "", System.Windows.Forms.ImeMode.NoControl);
            this.meisaiGrid.AddDataField("自社品番", true, "H", 0, 0, 9, 2, MyApplication.DataBackBrush,
                null, DrawFrameStyle.LeftTop, typeof(string), 0.2f, 1, 8.6f, 1, this.drawFont, Brushes.Black,
                StringAlignment.Near, StringAlignment.Center, false, InputType.AlphaNumChar,
                16, 0, "", System.Windows.Forms.ImeMode.NoControl);
            this.meisaiGrid.AddDataField("相手品番", true, "H", 0, 0, 9, 2, MyApplication.DataBackBrush,
                null, DrawFrameStyle.LeftTop, typeof(string), 0.2f, 1, 8.6f, 1, this.drawFont, Brushes.Black,
                StringAlignment.Near, StringAlignment.Center, false, InputType.AlphaNumChar,
                16, 0, "", System.Windows.Forms.ImeMode.NoControl);
            // This field (index 3) only draws the two-unit-high frame for the name area. It has no
            // value type, so neither switch handles index 3.
            this.meisaiGrid.AddDataField("(品名領域)", true, "H", 0, 0, 33, 2, MyApplication.DataBackBrush,
                null, DrawFrameStyle.LeftTop);
            this.meisaiGrid.AddDataField("商品名１", true, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.RightBottom,
                typeof(string), 0.2f, 0, 32.6f, 1, this.drawFont, Brushes.Black,
                StringAlignment.Near, StringAlignment.Center, false, InputType.AlphaNumChar,
                32, 0, "", System.Windows.Forms.ImeMode.NoControl);
            this.meisaiGrid.AddDataField("商品名２", true, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.RightBottom,
                typeof(string), 0.2f, 1, 32.6f, 1, this.drawFont, Brushes.Black,
                StringAlignment.Near, StringAlignment.Center, false, InputType.AlphaNumChar,
                32, 0, "", System.Windows.Forms.ImeMode.NoControl);
            // Quantity is a right-aligned numeric field. Its decimal places come from
            // CompanySetting.qpoint and its display format from MyApplication.SuryoFormat, so
            // company settings control how it looks.
            this.meisaiGrid.AddDataField("数量", true, "H", 0, 0, 13, 2, MyApplication.DataBackBrush,
                null, DrawFrameStyle.LeftTop, typeof(decimal), 0.2f, 1, 12.6f, 1, this.drawFont, Brushes.Black,
                StringAlignment.Far, StringAlignment.Center, false, InputType.Num,
                12, (int)CompanySetting.qpoint, MyApplication.SuryoFormat, System.Windows.Forms.ImeMode.NoControl);
            // The layout must be recalculated after all fields are added and before the window is
            // sized, because AdjustWindowSize works from that layout.
            this.meisaiGrid.RecalcLayout();

            // The grid is sized to show exactly maxLine rows. That is the same limit that
            // NewRowNeeded and the insert menu apply to nifudaRecList.
            this.meisaiGrid.AdjustWindowSize(0, this.maxLine, true, true);

            // The form is fitted around the grid. The buttons anchored to the bottom move with it.
            // The grid is anchored on all four sides only after this, so the resize does not also
            // stretch the grid.
            ClientSize = new Size(this.meisaiGrid.Right - 8, this.meisaiGrid.Bottom + 20);
            this.meisaiGrid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom |
                AnchorStyles.Left | AnchorStyles.Right);

        }

        /// <summary>
        /// ロード時のイベントメソッド
        /// </summary>
        private void NifudaDialog_Load(object sender, EventArgs e)
        {
            // 初期状態の設定
            // 取引先区分の取得
            this.dsttkb = (byte)(dstkbn == 0 ? 1 : dstkbn == 1 ? 0 : 2);
            // Kind values map to lookup keys like this: 0 gives 1, 1 gives 0, and any other value
            // gives 2. For example, dstkbn = 1 gives dsttkb = 0. Key 2 means the company's own
            // name from SystemRec is used instead of a master lookup.
            this.srctkb = (byte)(srckbn == 0 ? 1 : srckbn == 1 ? 0 : 2);
            // 得意先・仕入先名の取得
            this.bincodTextBox.Value = this.bincod;
            // The carrier name is looked up in the kubun master under binKubunID (8). A code of 0
            // gets whatever GetName returns for it.
            this.binnamTextBox.Text = this.kubunMst.GetName(this.binKubunID, this.bincod);
            this.dstkbnTextBox.Value = this.dstkbn;
            // The kind boxes use EnumSelectBox lists 4, 5 and 6, for destination, sender and
            // partner part-number kind. The same kind numbers are passed to EnumSelectBox.Show in
            // the Enter handlers.
            this.dkbnamTextBox.Text = EnumSelectBox.GetItemName(4, this.dstkbn);
            this.dstcodTextBox.Text = this.dstcod;
            // A destination of kind 2 needs no code, so it shows the company name directly.
            if (this.dstkbn == 2)
            {
                this.dstnamTextBox.Text = MyApplication.SystemRec.syamei;
            }
            else
            {
                this.dstnamTextBox.Text = this.torisakiMst.GetName(this.dsttkb, this.dstcod);
            }
            this.dsscodTextBox.Value = this.dsscod;
            // The sub-code name is looked up from the key, the code and the sub-code together, so
            // it only resolves when all three match a hassosaki record.
            this.dssnamTextBox.Text = this.hassosakiMst.GetName( this.dsttkb , this.dstcod , this.dsscod );
            this.srckbnTextBox.Value = this.srckbn;
            this.skbnamTextBox.Text = EnumSelectBox.GetItemName(5, this.srckbn);
            this.srccodTextBox.Text = this.srccod;
            if (this.srckbn == 2)
            {
                this.srcnamTextBox.Text = MyApplication.SystemRec.syamei;
            }
            else
            {
                // The sender name uses srctkb, derived the same way as dsttkb above.
                this.srcnamTextBox.Text = this.torisakiMst.GetName( this.srctkb , this.srccod );
            }
            this.srscodTextBox.Value = this.srscod;
            this.srsnamTextBox.Text = this.hassosakiMst.GetName( this.srctkb , this.srccod , this.srscod );
            this.ahnkbnTextBox.Value = this.ahnkbn;
            // ahnkbn is used as the list index directly, with no key mapping.
            this.akbnamTextBox.Text = EnumSelectBox.GetItemName(6, this.ahnkbn);

            // TextBoxのEnable状態をセットする
            this.dstcodTextBox.ReadOnly = (this.dsttkb == 2);
            // When the key is 2 the code and sub-code boxes are read-only and dropped from the tab
            // order, so Return and the arrow keys skip them.
            this.dstcodTextBox.TabStop = (this.dsttkb != 2);
            this.dsscodTextBox.ReadOnly = (this.dsttkb == 2);
            this.dsscodTextBox.TabStop = (this.dsttkb != 2);

            // The sender boxes follow the same rule, based on srctkb.
            this.srccodTextBox.ReadOnly = (this.srctkb == 2);
            this.srccodTextBox.TabStop = (this.srctkb != 2);
            this.srscodTextBox.ReadOnly = (this.srctkb == 2);
            this.srscodTextBox.TabStop = (this.srctkb != 2);

            // 明細グリッドに荷札明細データをセットする
            this.meisaiGrid.RowCount = (this.nifudaRecList.Count);

            // The grid has exactly one row per list entry. An empty list gives zero rows, and the
            // current cell starts at row 0, field 0.
            this.meisaiGrid.SetCurrentPosition(3, 0, 0);
            this.meisaiGrid.Invalidate();

            // 出荷先区分にフォーカスを
            this.dstkbnTextBox.Focus();
        }

        /// <summary>
        /// TextBoxのEnable状態をセットする
        /// </summary>
        private void InputEnabled()
        {
            // Each chained assignment sets both Enabled and TabStop from the same test, so a code
            // box with key 2 is both disabled and skipped by Tab.
            this.dstcodTextBox.Enabled = this.dstcodTextBox.TabStop = (this.dsttkb != 2);
            this.dsscodTextBox.Enabled = this.dsscodTextBox.TabStop = (this.dsttkb != 2);
            this.srccodTextBox.Enabled = this.srccodTextBox.TabStop = (this.srctkb != 2);
            this.srscodTextBox.Enabled = this.srscodTextBox.TabStop = (this.srctkb != 2);
        }

        #region キーボード関連
        /// <summary>
        /// KeyDownイベントのイベントメソッド
        /// </summary>
        private void NifudaDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this handler sees keys before the controls do. Keys meant for
            // the grid, or for its editing child, are left to the grid's own navigation.
            if (this.ActiveControl == this.meisaiGrid ||
                this.ActiveControl.Parent == this.meisaiGrid)
            {
                return;
            }

            if (e.KeyCode == Keys.Return)
            {
                // Return moves forward and Shift+Return moves back. The matching '\r' character is
                // swallowed in KeyPress.
                this.SelectNextControl(this.ActiveControl, (e.Modifiers != Keys.Shift),
                    true, true, true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Left)
            {
                // In a plain text box, Left with the caret past the start still moves the caret.
                // Only at position 0, or in any NumericTextBox, does it jump to the previous
                // control.
                if (this.ActiveControl is TextBox &&
                    !(this.ActiveControl is NumericTextBox)
                    && ((TextBox)this.ActiveControl).SelectionStart
                        != 0)
                {
                    return;
                }
                this.SelectNextControl(this.ActiveControl, false, true, true, true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // Down moves to the next control and Up to the previous one. The same wrap and
                // nested-control flags are used as for Return.
                this.SelectNextControl(this.ActiveControl,
                    (e.KeyCode == Keys.Down), true, true, true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.End)
            {
                // End on a code box opens the same selection dialog as its "..." button or a
                // double-click. On any other control End is not handled.
                if (this.bincodTextBox.Focused)
                {
                    this.binkbnButton_Click(this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (this.dstcodTextBox.Focused)
                {
                    this.destButton_Click(this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (this.dsscodTextBox.Focused)
                {
                    this.destsButton_Click(this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (this.srccodTextBox.Focused)
                {
                    this.sourceButton_Click(this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (this.srscodTextBox.Focused)
                {
                    this.sourcesButton_Click(this, EventArgs.Empty);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// KeyPressイベントのイベントメソッド
        /// </summary>
        private void NifudaDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing the Enter character stops it from reaching the focused box after KeyDown
            // has already moved focus.
            if (e.KeyChar != '\r')
            {
                return;
            }
            e.Handled = true;
        }
        #endregion

        /// <summary>
        /// 印刷ボタンのクリックイベントメソッド
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being edited into nifudaRecList through CellValueChanged.
            // If it fails, for example when CellValidating rejects an unknown product code,
            // printing stops and the dialog stays open.
            if (!this.meisaiGrid.EndEdit())
            {
                return;         // ハイパーグリッドの編集内容反映失敗
            }

            // 編集内容を変数に反映させる
            this.bincod = ( short )this.bincodTextBox.Value;
            this.dstkbn = ( byte )this.dstkbnTextBox.Value;
            this.dstcod = this.dstcodTextBox.Text.Trim();
            this.dsscod = ( short )this.dsscodTextBox.Value;
            this.srckbn = ( byte )this.srckbnTextBox.Value;
            this.srccod = this.srccodTextBox.Text.Trim();
            this.srscod = (short)this.srscodTextBox.Value;
            this.ahnkbn = (byte)this.ahnkbnTextBox.Value;

            // 印刷データの作成
            // 運送便名
            this.binName = this.kubunMst.GetName(this.binKubunID, this.bincod);

            // 出荷先関連
            if (this.dstkbn < 2)
            {
                // Kinds 0 and 1 use master records, and the key is recomputed here with the same
                // 0-to-1 and 1-to-0 mapping. A sub-code of 0 means the main torisaki record
                // supplies the name and address. Any other sub-code uses the hassosaki record for
                // that code and sub-code.
                TORISAKIREC torisakiRec = new TORISAKIREC();
                HASSOSAKIREC hassosakiRec = new HASSOSAKIREC();
                // tkb is computed locally rather than read from dsttkb, so this does not depend on
                // the kind box's Leave having already run.
                byte tkb = ( byte )( this.dstkbn == 0 ? 1 : 0 );
                if (this.dsscod == 0)
                {
                    this.torisakiMst.GetRecord(torisakiRec, tkb, this.dstcod);
                    this.destName = torisakiRec.tsknam;
                    this.destAdres1 = torisakiRec.adres1;
                    this.destAdres2 = torisakiRec.adres2;
                }
                else
                {
                    this.hassosakiMst.GetRecord(hassosakiRec, tkb, this.dstcod, this.dsscod);
                    this.destName = hassosakiRec.hsknam;
                    this.destAdres1 = hassosakiRec.adres1;
                    this.destAdres2 = hassosakiRec.adres2;
                }
            }
            else
            {
                // Kind 2 uses the company's own name and two address lines from SystemRec.
                this.destName = MyApplication.SystemRec.syamei;
                this.destAdres1 = MyApplication.SystemRec.adres1;
                this.destAdres2 = MyApplication.SystemRec.adres2;
            }

            // The sender block follows the same rules as the destination block, using srckbn,
            // srccod and srscod.
            if (this.srckbn < 2)
            {
                TORISAKIREC torisakiRec = new TORISAKIREC();
                HASSOSAKIREC hassosakiRec = new HASSOSAKIREC();
                byte tkb = (byte)(this.srckbn == 0 ? 1 : 0);
                if (this.srscod == 0)
                {
                    this.torisakiMst.GetRecord(torisakiRec, tkb, this.srccod);
                    this.sourceName = torisakiRec.tsknam;
                    this.sourceAdres1 = torisakiRec.adres1;
                    this.sourceAdres2 = torisakiRec.adres2;
                }
                else
                {
                    this.hassosakiMst.GetRecord(hassosakiRec, tkb, this.srccod, this.srscod);
                    this.sourceName = hassosakiRec.hsknam;
                    this.sourceAdres1 = hassosakiRec.adres1;
                    this.sourceAdres2 = hassosakiRec.adres2;
                }
            }
            else
            {
                this.sourceName = MyApplication.SystemRec.syamei;
                this.sourceAdres1 = MyApplication.SystemRec.adres1;
                this.sourceAdres2 = MyApplication.SystemRec.adres2;
            }

            // The report reads everything from this dialog: the getters, NifudaRecList, Copy and
            // NeedSetting. The result becomes OK, which closes the modal dialog, only when Print
            // returns true. Otherwise the dialog stays open for another try.
            NifudaReport report = new NifudaReport();
            if (report.Print(this))
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 中止ボタンのクリックイベントメソッド
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
           // The button's designer DialogResult is also Cancel, so either way the dialog closes
           // with Cancel.
           this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 運送便コードのLeaveイベントメソッド
        /// </summary>
        private void bincodTextBox_Leave(object sender, EventArgs e)
        {
            // An unchanged code skips the lookup. This keeps the same error from repeating every
            // time focus passes through the box.
            if ((short)this.bincodTextBox.Value == this.bincod)
            {
                return;
            }
            this.bincod = (short)bincodTextBox.Value;

            KUBUNREC qKubunRec = new KUBUNREC();
            bool fk = this.kubunMst.GetRecord(qKubunRec, this.binKubunID, this.bincod);
            // 0 counts as a blank code and is accepted without a message. A nonzero code missing
            // from the master, say 12, shows an error, resets the field and box to 0, clears the
            // name and puts focus back.
            if ((!fk) && this.bincod != 0)
            {
                ApplicationMessage.ShowErrorMessage(
                    "この" + MyApplication.GetKubunIdName(this.binKubunID) + "コードは登録されていません");
                this.bincod = 0;
                this.bincodTextBox.Value = 0;
                this.binnamTextBox.Text = "";
                this.bincodTextBox.Focus();
                return;
            }
            // When the code is valid the name comes from the fetched record. For code 0 the
            // record's kbnnam is shown whether or not a record was found.
            this.binnamTextBox.Text = qKubunRec.kbnnam;
        }

        /// <summary>
        /// 運送便区分のボタンクリックイベントメソッド
        /// </summary>
        private void binkbnButton_Click( object sender , EventArgs e )
        {
            // The chosen code is stored in both the field and the box. The next Leave then sees
            // them equal and skips its own lookup.
            KubunForm dlg = new KubunForm( this.binKubunID , true );
            if ( dlg.ShowDialog() == DialogResult.OK )
            {
                this.bincod = dlg.SelectedRecord.kbncod;
                this.bincodTextBox.Value = dlg.SelectedRecord.kbncod;
                this.binnamTextBox.Text = dlg.SelectedRecord.kbnnam;
                // After a choice, focus moves on to the destination kind, the next input in order.
                this.dstkbnTextBox.Focus();
                return;
            }
        }

        /// <summary>
        /// 出荷先区分Enterイベントメソッド
        /// </summary>
        private void dstkbnTextBox_Enter( object sender , EventArgs e )
        {
            // Opens selection list 4 just below and to the right of the box, with the current
            // dstkbn preselected. Focus is set on the box again so typing continues there.
            this.enumSelectBox.Show(4, new Point(dstkbnTextBox.Right, dstkbnTextBox.Bottom),
                this.dstkbn);
            this.dstkbnTextBox.Focus();
        }

        /// <summary>
        /// 出荷先区分Leaveイベントメソッド
        /// </summary>
        private void dstkbnTextBox_Leave( object sender , EventArgs e )
        {
            // dsttkb is refreshed only here. The code handlers, the buttons and the detail lookups
            // in CellValueChanged all read dsttkb, so they see a new kind only after focus has
            // left this box.
            this.dstkbn = ( byte )this.dstkbnTextBox.Value;
            this.dsttkb = ( byte )( this.dstkbn == 0 ? 1 : this.dstkbn == 1 ? 0 : 2 );
            this.enumSelectBox.Hide();
        }

        /// <summary>
        /// 出荷先区分のTextChangedイベントメソッド
        /// </summary>
        private void dstkbnTextBox_TextChanged( object sender , EventArgs e )
        {
            // Values outside 0 to 2 are forced to 0. For example, typing 5 leaves the box at 0.
            if ( this.dstkbnTextBox.Value < 0 ||this.dstkbnTextBox.Value > 2 )
            {
                this.dstkbnTextBox.Value = 0;
            }
            this.dkbnamTextBox.Text = EnumSelectBox.GetItemName(4, (int)this.dstkbnTextBox.Value);
            // While list 4 is open, its highlight follows the digit typed in the box.
            if (this.enumSelectBox.Visible && this.enumSelectBox.Kind == 4)
            {
                this.enumSelectBox.SelectedIndex = (byte)this.dstkbnTextBox.Value;
            }

            // Any change of kind clears the code and sub-code, because they belong to the previous
            // kind's master. Kind 2 puts the company name in the name box.
            this.dstcod = "";
            this.dstcodTextBox.Text = "";
            this.dstnamTextBox.Text = ( this.dstkbnTextBox.Value == 2 ?
                MyApplication.SystemRec.syamei : "" );
            this.dsscod = 0;
            this.dsscodTextBox.Value = 0;
            this.dssnamTextBox.Text = "";

            // These use the box value, not dsttkb, because dsttkb is not updated until Leave.
            this.dstcodTextBox.ReadOnly = ( this.dstkbnTextBox.Value == 2 );
            this.dstcodTextBox.TabStop = ( this.dstkbnTextBox.Value != 2 );
            this.dsscodTextBox.ReadOnly = ( this.dstkbnTextBox.Value == 2 );
            this.dsscodTextBox.TabStop = ( this.dstkbnTextBox.Value != 2 );
        }

        /// <summary>
        /// 出荷先コードのLeaveイベントメソッド
        /// </summary>
        private void dstcodTextBox_Leave( object sender , EventArgs e )
        {
            // TrimEnd with an empty char array trims trailing white space. Nothing happens for
            // kind key 2 or an unchanged code.
            if ( this.dsttkb == 2 ||
                this.dstcodTextBox.Text.TrimEnd( new char[]{} ) == this.dstcod )
            {
                return;
            }
            this.dstcod = this.dstcodTextBox.Text.TrimEnd( new char[]{} );

            TORISAKIREC qTorisakiRec = new TORISAKIREC();
            // A blank code is accepted without a message. The name box then shows tsknam from the
            // empty record.
            bool fk = this.torisakiMst.GetRecord( qTorisakiRec , this.dsttkb , this.dstcod );
            if ( ( !fk ) && this.dstcod != string.Empty )
            {
                ApplicationMessage.ShowErrorMessage(
                    "この" + MyApplication.GetTorisakiKindName( this.dsttkb ) +
                    "コードは登録されていません" );
                this.dstcod = "";
                this.dstcodTextBox.Text = "";
                this.dstnamTextBox.Text = "";
                this.dsscod = 0;
                this.dsscodTextBox.Value = 0;
                this.dssnamTextBox.Text = "";
                this.dstcodTextBox.Focus();
                return;
            }
            // A new valid code resets the sub-code, since the old sub-code belonged to the
            // previous code.
            this.dstnamTextBox.Text = qTorisakiRec.tsknam;
            this.dsscod = 0;
            this.dsscodTextBox.Value = 0;
            this.dssnamTextBox.Text = "";
        }

        /// <summary>
        /// 出荷先コードの選択ボタンクリックイベントメソッド
        /// </summary>
        private void destButton_Click( object sender , EventArgs e )
        {
            // Key 2 has no master to choose from, so the button does nothing.
            if ( this.dsttkb == 2 )
            {
                return;
            }
            // The selection list is opened for the current key, so it shows the master that
            // matches the chosen kind.
            TorisakiForm dlg = new TorisakiForm( this.dsttkb , true );
            if ( dlg.ShowDialog() == DialogResult.OK )
            {
                this.dstcod = dlg.SelectedRecord.tskcod;
                this.dstcodTextBox.Text = dlg.SelectedRecord.tskcod;
                this.dstnamTextBox.Text = dlg.SelectedRecord.tsknam;
                this.dsscod = 0;
                this.dsscodTextBox.Value = 0;
                this.dssnamTextBox.Text = "";
                // The sub-code was just reset, so focus moves to the sub-code box to be filled
                // next.
                this.dsscodTextBox.Focus();
            }
        }

        /// <summary>
        /// 出荷先支所コードのLeaveイベントメソッド
        /// </summary>
        private void dsscodTextBox_Leave( object sender , EventArgs e )
        {
            // A sub-code is only looked up when a code is set, because hassosaki records are keyed
            // by code and sub-code together.
            if ( this.dsttkb == 2 ||
                this.dstcod == string.Empty ||
                ( short )this.dsscodTextBox.Value == this.dsscod )
            {
                return;
            }
            this.dsscod = ( short )this.dsscodTextBox.Value;

            HASSOSAKIREC qHassosakiRec = new HASSOSAKIREC();
            bool fk = this.hassosakiMst.GetRecord( qHassosakiRec ,
                this.dsttkb , this.dstcod , this.dsscod );
            if ( ( !fk ) && this.dsscod != 0 )
            {
                // hsknam is indexed by dsttkb, which can only be 0 or 1 here because key 2
                // returned earlier.
                ApplicationMessage.ShowErrorMessage(
                    "この" + CompanySetting.hsknam[ ( int )this.dsttkb ] +
                    "コードは登録されていません" );
                this.dsscod = 0;
                this.dsscodTextBox.Value = 0;
                this.dssnamTextBox.Text = "";
                this.dsscodTextBox.Focus();
                return;
            }
            // 0 is accepted as "no sub-code" and shows whatever the lookup left in hsknam.
            this.dssnamTextBox.Text = qHassosakiRec.hsknam;
        }

        /// <summary>
        /// 出荷先支所コードの選択ボタンクリックイベントメソッド
        /// </summary>
        private void destsButton_Click( object sender , EventArgs e )
        {
            if ( this.dsttkb == 2 || this.dstcod == string.Empty )
            {
                return;
            }
            // The sub-code list is limited to the current key and code, and it needs a code to be
            // set first.
            HassosakiSelectDialog dlg = new HassosakiSelectDialog( this.dsttkb , this.dstcod );
            if ( dlg.ShowDialog() == DialogResult.OK )
            {
                this.dsscod = dlg.SelectedRecord.hskcod;
                this.dsscodTextBox.Value = dlg.SelectedRecord.hskcod;
                this.dssnamTextBox.Text = dlg.SelectedRecord.hsknam;
                // Picking a sub-code completes the destination, so focus moves to the sender kind.
                this.srckbnTextBox.Focus();
            }
        }

        /// <summary>
        /// 発送人区分Enterイベントメソッド
        /// </summary>
        private void srckbnTextBox_Enter( object sender , EventArgs e )
        {
            // Opens selection list 5 at the box's lower-right corner, with srckbn preselected.
            this.enumSelectBox.Show(5,
                new System.Drawing.Point(this.srckbnTextBox.Right, this.srckbnTextBox.Bottom),
                this.srckbn);
            this.srckbnTextBox.Focus();
        }

        /// <summary>
        /// 発送人区分Leaveイベントメソッド
        /// </summary>
        private void srckbnTextBox_Leave( object sender , EventArgs e )
        {
            // srctkb is refreshed here in the same way as dsttkb. CellValueChanged reads it when
            // ahnkbn is not 1.
            this.srckbn = ( byte )this.srckbnTextBox.Value;
            this.srctkb = ( byte )( this.srckbn == 0 ? 1 : this.srckbn == 1 ? 0 : 2 );
            this.enumSelectBox.Hide();
        }

        /// <summary>
        /// 発送人区分のTextChangedイベントメソッド
        /// </summary>
        private void srckbnTextBox_TextChanged( object sender , EventArgs e )
        {
            // Values outside 0 to 2 are reset to 0, the same as for the destination kind.
            if ( this.srckbnTextBox.Value < 0 || this.srckbnTextBox.Value > 2 )
            {
                this.srckbnTextBox.Value = 0;
            }
            this.skbnamTextBox.Text = EnumSelectBox.GetItemName(5, (int)this.srckbnTextBox.Value);
            if (this.enumSelectBox.Visible && this.enumSelectBox.Kind == 5)
            {
                this.enumSelectBox.SelectedIndex = (byte)this.srckbnTextBox.Value;
            }

            // A new sender kind clears the sender code and sub-code. Kind 2 shows the company
            // name.
            this.srccod = "";
            this.srccodTextBox.Text = "";
            this.srcnamTextBox.Text = ( this.srckbnTextBox.Value == 2?
                MyApplication.SystemRec.syamei : "" );
            this.srscod = 0;
            this.srscodTextBox.Value = 0;
            this.srsnamTextBox.Text = "";

            // Read-only state and tab stops follow the box value for the same reason as on the
            // destination side.
            this.srccodTextBox.ReadOnly = (this.srckbnTextBox.Value == 2);
            this.srccodTextBox.TabStop = (this.srckbnTextBox.Value != 2);
            this.srscodTextBox.ReadOnly = (this.srckbnTextBox.Value == 2);
            this.srscodTextBox.TabStop = (this.srckbnTextBox.Value != 2);
        }

        /// <summary>
        /// 発送人コードのLeaveイベントメソッド
        /// </summary>
        private void srccodTextBox_Leave( object sender , EventArgs e )
        {
            // Same rules as for the destination code: skip when the key is 2 or the code is
            // unchanged, and accept a blank code.
            if ( this.srctkb == 2 ||
                this.srccodTextBox.Text.TrimEnd( new char[]{} ) == this.srccod )
            {
                return;
            }
            this.srccod = this.srccodTextBox.Text.TrimEnd( new char[]{} );

            TORISAKIREC qTorisakiRec = new TORISAKIREC();
            bool fk = this.torisakiMst.GetRecord( qTorisakiRec , this.srctkb , this.srccod );
            if ( ( !fk ) && this.srccod != string.Empty )
            {
                ApplicationMessage.ShowErrorMessage(
                    "この" + MyApplication.GetTorisakiKindName( this.srctkb ) +
                    "コードは登録されていません" );
                this.srccod = "";
                this.srccodTextBox.Text = "";
                this.srcnamTextBox.Text = "";
                this.srscod = 0;
                this.srscodTextBox.Value = 0;
                this.srsnamTextBox.Text = "";
                this.srccodTextBox.Focus();
                return;
            }
            // A valid new sender code resets the sender sub-code.
            this.srcnamTextBox.Text = qTorisakiRec.tsknam;
            this.srscod = 0;
            this.srscodTextBox.Value = 0;
            this.srsnamTextBox.Text = "";
        }

        /// <summary>
        /// 発送人コードの選択ボタンクリックイベントメソッド
        /// </summary>
        private void sourceButton_Click( object sender , EventArgs e)
        {
            if (this.srctkb == 2)
            {
                return;
            }
            // Lists the torisaki master for srctkb. The chosen code resets the sub-code, and focus
            // moves to the sub-code box.
            TorisakiForm dlg = new TorisakiForm( this.srctkb , true );
            if ( dlg.ShowDialog() == DialogResult.OK )
            {
                this.srccod = dlg.SelectedRecord.tskcod;
                this.srccodTextBox.Text = dlg.SelectedRecord.tskcod;
                this.srcnamTextBox.Text = dlg.SelectedRecord.tsknam;
                this.srscod = 0;
                this.srscodTextBox.Value = 0;
                this.srsnamTextBox.Text = "";
                this.srscodTextBox.Focus();
            }
        }

        /// <summary>
        /// 発送人支所コードのLeaveイベントメソッド
        /// </summary>
        private void srscodTextBox_Leave( object sender , EventArgs e )
        {
            // The sender sub-code needs a sender code. A sub-code of 0 is accepted without a
            // lookup message.
            if ( this.srctkb == 2 ||
                this.srccod == string.Empty ||
                ( short )this.srscodTextBox.Value == this.srscod )
            {
                return;
            }
            this.srscod = ( short )this.srscodTextBox.Value;

            HASSOSAKIREC qHassosakiRec = new HASSOSAKIREC();
            bool fk = this.hassosakiMst.GetRecord( qHassosakiRec , this.srctkb , this.srccod ,
                this.srscod );
            if ( ( !fk ) && this.srscod != 0 )
            {
                ApplicationMessage.ShowErrorMessage(
                    "この" + CompanySetting.hsknam[ ( int )this.srctkb ] + "コードは登録されていません" );
                this.srscod = 0;
                this.srscodTextBox.Value = 0;
                this.srsnamTextBox.Text = "";
                this.srscodTextBox.Focus();
                return;
            }
            this.srsnamTextBox.Text = qHassosakiRec.hsknam;
        }

        /// <summary>
        /// 発送人支所コードの選択ボタンクリックイベントメソッド
        /// </summary>
        private void sourcesButton_Click( object sender , EventArgs e )
        {
            if ( this.srctkb == 2 || this.srccod == string.Empty )
            {
                return;
            }
            // The sender sub-code list is limited to srctkb and srccod.
            HassosakiSelectDialog dlg = new HassosakiSelectDialog( this.srctkb , this.srccod );
            if ( dlg.ShowDialog() == DialogResult.OK )
            {
                this.srscod = dlg.SelectedRecord.hskcod;
                this.srscodTextBox.Value = dlg.SelectedRecord.hskcod;
                this.srsnamTextBox.Text = dlg.SelectedRecord.hsknam;
                this.srckbnTextBox.Focus();
            }
        }

        /// <summary>
        /// 相手品番区分Enterイベントメソッド
        /// </summary>
        private void ahnkbnTextBox_Enter( object sender , EventArgs e )
        {
            // Opens selection list 6 with ahnkbn preselected.
            this.enumSelectBox.Show(6,
                new System.Drawing.Point(this.ahnkbnTextBox.Right, this.ahnkbnTextBox.Bottom),
                this.ahnkbn);
            this.ahnkbnTextBox.Focus();
        }

        /// <summary>
        /// 相手品番Leaveイベントメソッド
        /// </summary>
        private void ahnkbnTextBox_Leave( object sender , EventArgs e )
        {
            // ahnkbn decides where CellValueChanged takes the partner part number for rows entered
            // after this point. Rows already entered keep their values.
            this.ahnkbn = ( byte )this.ahnkbnTextBox.Value;
            this.enumSelectBox.Hide();
        }

        /// <summary>
        /// 相手品番区分のTextChangedイベントメソッド
        /// </summary>
        private void ahnkbnTextBox_TextChanged( object sender , EventArgs e )
        {
            // This kind allows only 0 or 1. Any other digit becomes 0.
            if ( this.ahnkbnTextBox.Value < 0 || this.ahnkbnTextBox.Value > 1 )
            {
                this.ahnkbnTextBox.Value = 0;
            }
            this.akbnamTextBox.Text = EnumSelectBox.GetItemName(6, (int)this.ahnkbnTextBox.Value);
            if (this.enumSelectBox.Visible && this.enumSelectBox.Kind == 6)
            {
                this.enumSelectBox.SelectedIndex = (byte)this.ahnkbnTextBox.Value;
            }
        }

        #region 選択ボタンダイアログ戻り値セット
        /// <summary>
        /// Writes the value picked in the open list back to whichever kind box it was opened for,
        /// which raises that box's TextChanged. Moving to the next control then raises Leave, which
        /// stores the value and hides the list.
        /// </summary>
        private void enumSelectBox_SelectedIndexChanged( object sender , EventArgs e )
        {
            if ( this.enumSelectBox.Kind == 4 )
            {
                this.dstkbnTextBox.Value = ( decimal )this.enumSelectBox.SelectedIndex;
                this.dstkbnTextBox.Focus();
                this.SelectNextControl( this.ActiveControl , true , true , true , true );
                return;
            }
            if ( this.enumSelectBox.Kind == 5 )
            {
                this.srckbnTextBox.Value = ( decimal )this.enumSelectBox.SelectedIndex;
                this.srckbnTextBox.Focus();
                this.SelectNextControl( this.ActiveControl , true , true , true , true );
                return;
            }
            if ( this.enumSelectBox.Kind == 6 )
            {
                this.ahnkbnTextBox.Value = ( decimal )this.enumSelectBox.SelectedIndex;
                this.ahnkbnTextBox.Focus();
                this.SelectNextControl( this.ActiveControl , true , true , true , true );
                return;
            }
        }
        #endregion

        #region 明細グリッド関連
        /// <summary>
        /// 明細グリッドのCellValueNeededイベントメソッド
        /// </summary>
        private void meisaiGrid_CellValueNeeded( object sender , HyperGridEventArgs e )
        {
            if ( e.PaneKind == FenviVan.PaneKind.RowNameColumn )
            {
                // The row number shown is one-based, so row index 0 is shown as 1.
                e.Value = e.RowIndex + 1;
                return;
            }
            if ( e.PaneKind == FenviVan.PaneKind.DataField )
            {
                // The index is valid because RowCount is always set to nifudaRecList.Count after
                // every change to the list.
                NIFUDAREC nifudaRec = this.nifudaRecList[ e.RowIndex ];
                // The text brush is reset to black on every request, so each cell is drawn in
                // black.
                this.meisaiGrid.DataFields[e.FieldIndex].TextBrush = Brushes.Black;

                switch (e.FieldIndex)
                {
                    // Field 3, the name-area frame, has no case and so gets no value.
                    case 0:
                        e.Value = nifudaRec.shncod;
                        break;
                    case 1:
                        e.Value = nifudaRec.hinban;
                        break;
                    case 2:
                        e.Value = nifudaRec.aitecd;
                        break;
                    case 4:
                        e.Value = nifudaRec.shnnam1;
                        break;
                    case 5:
                        e.Value = nifudaRec.shnnam2;
                        break;
                    case 6:
                        e.Value = nifudaRec.suryo;
                        break;
                }
            }
        }

        /// <summary>
        /// 明細グリッドのCellValidatingイベントメソッド
        /// </summary>
        private void meisaiGrid_CellValidating( object sender , HyperGridEventArgs e )
        {
            if ( e.PaneKind != FenviVan.PaneKind.DataField )
            {
                return;
            }
            // Only the product code is checked. An empty code is allowed so a row can be cleared.
            // An unknown code shows an error and cancels the edit.
            if ( e.FieldIndex == 0 )
            {
                string shncod = ( string )e.Value;
                if ( shncod == string.Empty )
                {
                    return;
                }
                SYOHINREC syohinRec = new SYOHINREC();
                bool fk = this.syohinMst.GetRecord( syohinRec , shncod );
                if ( !fk )
                {
                    ApplicationMessage.ShowErrorMessage( "この商品コードは登録されていません" );
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 明細グリッドのCellValueChangedイベントメソッド
        /// </summary>
        private void meisaiGrid_CellValueChanged( object sender , HyperGridEventArgs e )
        {
            if ( e.PaneKind != FenviVan.PaneKind.DataField )
            {
                return;
            }
            NIFUDAREC nifudaRec = this.nifudaRecList[ e.RowIndex ];
            switch ( e.FieldIndex )
            {
                case 0:
                    nifudaRec.shncod = ( string )e.Value;
                    if ( nifudaRec.shncod != string.Empty )
                    {
                        nifudaRec.Clear();
                        nifudaRec.shncod = ( string )e.Value;
                        SYOHINREC syohinRec = new SYOHINREC();
                        this.syohinMst.GetRecord( syohinRec , nifudaRec.shncod );
                        nifudaRec.shnnam1 = syohinRec.shnnam;
                        nifudaRec.shnnam2 = "";
                        nifudaRec.hinban = syohinRec.shacod;
                        // With ahnkbn 0 the partner part number stays empty. With 1 it comes from
                        // the tokusyo master under the destination key and code. Any other value
                        // uses the sender key and code.
                        if ( this.ahnkbn > 0 )
                        {
                            TOKUSYOREC tokusyoRec = new TOKUSYOREC();
                            if ( this.ahnkbn == 1 )
                            {
                                this.tokusyoMst.GetRecord( tokusyoRec , this.dsttkb , this.dstcod ,
                                    nifudaRec.shncod );
                            }
                            else
                            {
                                this.tokusyoMst.GetRecord( tokusyoRec , this.srctkb , this.srccod ,
                                    nifudaRec.shncod );
                            }
                            nifudaRec.aitecd = tokusyoRec.ashcod;
                        }
                    }
                    break;
                case 1:
                    nifudaRec.hinban = ( string )e.Value;
                    break;
                case 2:
                    nifudaRec.aitecd = ( string )e.Value;
                    break;
                case 4:
                    nifudaRec.shnnam1 = ( string )e.Value;
                    break;
                case 5:
                    nifudaRec.shnnam2 = ( string )e.Value;
                    break;
                case 6:
                    // The cast requires the grid to supply a decimal for field 6, matching the
                    // typeof(decimal) given when the field was added.
                    nifudaRec.suryo = ( decimal )e.Value;
                    break;
            }
        }

        /// <summary>
        /// 明細グリットのCellFunctionKeyDownイベントメソッド
        /// </summary>
        private void meisaiGrid_CellFunctionKeyDown( object sender , HyperGridEventArgs e )
        {
            if ( e.PaneKind != FenviVan.PaneKind.DataField )
            {
                return;
            }
            // A right-click inside a data cell opens the row menu at the mouse position. Cancel
            // stops the grid from handling the click itself.
            if ( e.KeyCode == Keys.RButton )
            {
                this.meisaiContextMenuStrip.Show( this.meisaiGrid ,
                    this.meisaiGrid.PointToClient( Cursor.Position ) );
                e.Cancel = true;
                return;
            }
            // End or the XButton2 mouse button in the code field opens product search. On OK, the
            // chosen code is passed back through e.Value and the key is reported as Return. On
            // cancel, the key press is cancelled.
            if ( e.KeyCode == Keys.End || e.KeyCode == Keys.XButton2 )
            {
                if ( e.FieldIndex == 0 )
                {
                    SyohinForm syohinForm  = new SyohinForm(true);
                    if ( syohinForm.ShowDialog() == DialogResult.OK )
                    {
                        e.Value = syohinForm.SelectedRecord.shncod;
                        e.KeyCode = Keys.Return;
                        return;
                    }
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 明細グリッドのCellEnteringイベントメソッド
        /// </summary>
        private void meisaiGrid_CellEntering( object sender , HyperGridEventArgs e )
        {
            if ( e.PaneKind != FenviVan.PaneKind.DataField )
            {
                return;
            }
            HyperGridField hyperField = this.meisaiGrid.DataFields[e.FieldIndex];
        }

        /// <summary>
        /// 明細グリッドのNewRowNeededイベントメソッド
        /// </summary>
        private void meisaiGrid_NewRowNeeded( object sender , HyperGridEventArgs e )
        {
            // A new row is added only when the last row has content and the list is below maxLine.
            // This keeps at most one trailing blank row and at most 6 rows. An empty list counts
            // as ending in a blank row, so no row is added to it here.
            if ( this.isMeisaiEmpty( -1 ) )
            {
                return;
            }
            if ( this.nifudaRecList.Count >= this.maxLine )
            {
                return;
            }
            this.nifudaRecList.Add(new NIFUDAREC());
            // RowCount has to be updated with every list change, or CellValueNeeded would index
            // past the end of the list.
            this.meisaiGrid.RowCount = ( this.nifudaRecList.Count);
        }

        /// <summary>
        /// ハイパーグリッドのCellClickイベントメソッド
        /// </summary>
        private void meisaiGrid_CellClick(object sender, HyperGridEventArgs e)
        {
            if (e.KeyCode == Keys.RButton)
            {
                this.meisaiContextMenuStrip.Show(this.meisaiGrid,
                    this.meisaiGrid.PointToClient(Cursor.Position));
            }
        }
        #endregion

        #region 明細コンテキストメニュー関連
        /// <summary>
        /// 明細グリットのコンテキストメニューの表示前イベントメソッド
        /// </summary>
        private void meisaiContextMenuStrip_Opening( object sender ,
            System.ComponentModel.CancelEventArgs e )
        {
            // The menu opens only when the grid has a current row.
            if ( this.meisaiGrid.CurrentRowIndex == -1 )
            {
                e.Cancel = true;
                return;
            }

            // Insert is disabled when the list exceeds maxLine, when it is full and its last row
            // has content, or when the cursor is on the trailing blank row. For example, with 6
            // rows and a blank last row, insert stays enabled, because the blank row can be
            // dropped to make room.
            if ( this.nifudaRecList.Count > this.maxLine ||
                ( this.nifudaRecList.Count == this.maxLine && !this.isMeisaiEmpty( -1 ) ) ||
                ( this.meisaiGrid.CurrentRowIndex == this.nifudaRecList.Count - 1 &&
                this.isMeisaiEmpty( -1 ) ) )
            {
                this.insertLineMenuItem.Enabled = false;
            }
            else
            {
                this.insertLineMenuItem.Enabled = true;
            }

            // The trailing blank row is the spot for new input, so it cannot be deleted.
            if ( this.meisaiGrid.CurrentRowIndex == this.nifudaRecList.Count - 1 &&
                this.isMeisaiEmpty( -1 ) )
            {
                this.deleteLineMenuItem.Enabled = false;
            }
            else
            {
                this.deleteLineMenuItem.Enabled = true;
            }

            // Copy needs a row above the current one.
            this.copyLineMenuItem.Enabled = ( this.meisaiGrid.CurrentRowIndex > 0 );
        }

        /// <summary>
        /// 「行挿入」メニュー項目のClickイベントメソッド
        /// </summary>
        private void insertLineMenuItem_Click( object sender , EventArgs e )
        {
            if ( !this.meisaiGrid.EndEdit() )
            {
                return;         // ハイパーグリッドの編集内容反映失敗
            }
            // When the list is full but ends in a blank row, that row is dropped to make room. For
            // example, 6 rows with an empty last row become 5, and the insert brings the count
            // back to 6.
            if ( this.nifudaRecList.Count >= this.maxLine && this.isMeisaiEmpty( -1 ) )
            {
                this.nifudaRecList.RemoveAt( this.nifudaRecList.Count - 1 );
            }
            // If the list is still at the limit, every row has content and nothing is inserted.
            if ( this.nifudaRecList.Count >= this.maxLine )
            {
                return;
            }

            // The new blank row takes the current index and pushes the current row and those below
            // it down one place. Editing then restarts on the new row.
            this.nifudaRecList.Insert(this.meisaiGrid.CurrentRowIndex, new NIFUDAREC());
            this.meisaiGrid.RowCount = (this.nifudaRecList.Count);

            this.meisaiGrid.Invalidate();

            this.meisaiGrid.SetCurrentPosition( 3 , this.meisaiGrid.CurrentRowIndex , 0 );
            this.meisaiGrid.BeginEdit();
        }

        /// <summary>
        /// 「行削除」メニュー項目のClickイベントメソッド
        /// </summary>
        private void deleteLineMenuItem_Click( object sender , EventArgs e )
        {
            // Same test as in the menu's Opening handler, repeated in case the item is reached
            // when it should be disabled.
            if ( this.meisaiGrid.CurrentRowIndex ==
                this.nifudaRecList.Count - 1 && this.isMeisaiEmpty( -1 ) )
            {
                return;
            }

            if ( !this.meisaiGrid.EndEdit() )
            {
                return;         // ハイパーグリッドの編集内容反映失敗
            }

            // If the removed row was the last one, a blank row is appended so the cursor's row
            // still exists. For example, with 3 rows, deleting index 2 leaves 2, then a blank row
            // brings it back to 3. Deleting the only row leaves one blank row.
            this.nifudaRecList.RemoveAt( this.meisaiGrid.CurrentRowIndex );
            if (this.meisaiGrid.CurrentRowIndex >= this.nifudaRecList.Count)
            {
                this.nifudaRecList.Add(new NIFUDAREC());
            }
            this.meisaiGrid.RowCount = (this.nifudaRecList.Count);

            this.meisaiGrid.Invalidate();
            this.meisaiGrid.SetCurrentPosition( 3 , this.meisaiGrid.CurrentRowIndex , 0 );
            this.meisaiGrid.BeginEdit();
        }

        /// <summary>
        /// 「上の行を複写」メニュー項目のClickイベントメソッド
        /// </summary>
        private void copyLineMenuItem_Click( object sender , EventArgs e )
        {
            if ( this.meisaiGrid.CurrentRowIndex == 0 )
            {
                return;
            }
            if ( !this.meisaiGrid.EndEdit() )
            {
                return;         // ハイパーグリッドの編集内容反映失敗
            }

            // The row above overwrites the current row; nothing is inserted. The copy is made with
            // MemberwiseClone, and since all the fields are strings or a decimal, later edits to
            // either row do not affect the other.
            NIFUDAREC newNifudaRec = ( NIFUDAREC )this.nifudaRecList[ this.meisaiGrid.CurrentRowIndex - 1 ].Clone();
            this.nifudaRecList[ this.meisaiGrid.CurrentRowIndex ] = newNifudaRec;
            this.meisaiGrid.RowCount = ( this.nifudaRecList.Count );

            this.meisaiGrid.Invalidate();

            // The cursor stays on the overwritten row and editing restarts at its first field.
            this.meisaiGrid.SetCurrentPosition( 3 , this.meisaiGrid.CurrentRowIndex , 0 );
            this.meisaiGrid.BeginEdit();
        }
        #endregion

        #region その他のメソッド
        /// <summary>
        /// 指定行がグリッドの最終データで空かを判定する
        /// </summary>
        /// <param name="index">判定の対象にする行のインデックス</param>
        public bool isMeisaiEmpty( int index )
        {
            // Passing -1 means the last row. An index outside the list counts as empty, so an
            // empty list returns true. Callers rely on this to treat an empty list like one that
            // ends in a blank row.
            if ( index == -1 )
            {
                index = this.nifudaRecList.Count - 1;
            }
            if ( index < 0 || index >= this.nifudaRecList.Count )
            {
                return true;
            }

            NIFUDAREC nifudaRec = this.nifudaRecList[ index ];
            // A row is empty only when all five strings are empty and the quantity is zero. Any
            // single value makes it count as filled.
            if ( nifudaRec.shncod == string.Empty && nifudaRec.hinban == string.Empty
                && nifudaRec.aitecd == string.Empty && nifudaRec.shnnam1 == string.Empty
                && nifudaRec.shnnam2 == string.Empty && nifudaRec.suryo == decimal.Zero )
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
