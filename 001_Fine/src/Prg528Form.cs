/*
 * Imports bank deposit lines, matches each one to a customer, and posts the confirmed ones into
 * the sales data as payment records. On load, the deposit list and the cached balance list are
 * restored from Shift_JIS files; on close they are saved again. A bank CSV import replaces the
 * deposit list. The user then sets a customer (picked by hand or matched automatically by account
 * name and balance), a fee and a status for each row, and the post button writes every status 1
 * row and marks it 3. syukeiRecList holds all deposits, hyoujiRecList is a status-filtered view
 * holding the same objects, and every grid row index refers to the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using FenviVan;

namespace Fine
{
    public class Prg528Form : Form
    {
        /// <summary>
        /// Customer-category key passed to every master lookup and sales insert made through this
        /// field. Some queries in this class write the value 1 directly into their SQL instead of
        /// reading it.
        /// </summary>
        private byte tskkbn = 1;

        /// <summary>
        /// Bank name taken from args[0]. It names the deposit save file (bnknam + ".dat"), fills
        /// the labels and dialog texts, and decides which CSV layout ImportBankFile expects.
        /// </summary>
        private string bnknam = "無名銀行";

        /// <summary>
        /// Written as nkncod on each deposit line (linnum 0) posted by kessaiButton_Click. It is
        /// set from args[1], and a failed byte.TryParse sets it to 0 because the out argument is
        /// always assigned.
        /// </summary>
        private byte nkncod = 5;

        /// <summary>
        /// Written as bnkcod on the deposit line only; the fee line gets 0. It is set from args[2],
        /// and a failed parse leaves 0.
        /// </summary>
        private byte bnkcod = 3;

        /// <summary>
        /// Written as nkncod on the fee line (linnum 1) that is posted when a row has a nonzero
        /// fee. It is set from args[3].
        /// </summary>
        private byte tescod = 7;

        /// <summary>
        /// Per-customer balance cache read by GetZandaka with a linear search. The bulk builders
        /// store only nonzero balances, so a missing code and a zero balance both read back as 0.
        /// </summary>
        private List<ZANDAKREC> zandakRecList = new List<ZANDAKREC>();

        /// <summary>
        /// Master list of imported deposits. Saving, posting and automatic customer matching work
        /// on this list, so they also reach rows the status filter hides.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();

        /// <summary>
        /// Filtered view rebuilt by CreateHyojiRecList. It holds the same objects as syukeiRecList,
        /// so an edit made through a grid row changes the master record. scrollWnd.SelectedRowIndex
        /// and editIndex index into this list.
        /// </summary>
        private List<SYUKEIREC> hyoujiRecList = new List<SYUKEIREC>();

        /// <summary>
        /// Shared master reader used by drawing, posting and automatic matching. CreateZandakaList
        /// and CreateZandakaList2 create their own local instance instead.
        /// </summary>
        private TorisakiMst torisakiMst = new TorisakiMst();

        /// <summary>
        /// Used for the slip-number lookup and the inserts in kessaiButton_Click, and for the sales
        /// scan in CalcZandaka.
        /// </summary>
        private HanbaiDat hanbaiDat = new HanbaiDat();

        /// <summary>
        /// View row whose fee numericBox is editing, or -1 when no edit is open. EndEdit writes
        /// back only when this is in range.
        /// </summary>
        private int editIndex = -1;

        private Font drawFont;

        /// <summary>
        /// Column layout shared by drawing, hit testing and the editor. A data field index j means:
        /// 0 date, 1 amount, 2 description, 3 code, 4 name, 5 balance, 6 fee, 7 remainder, 8
        /// status, 9 zero-width filler.
        /// </summary>
        private ScrollWndField scrollWndField;

        /// <summary>
        /// Clears a row's customer. editButton_Click and the right-click handler enable it only for
        /// status 0 rows that already have a code.
        /// </summary>
        private ToolStripMenuItem resetTokuisakiMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        public Prg528Form(string[] args)
        {
            InitializeComponent();

            // Arguments are positional and optional: bank name, deposit code, bank code, fee code.
            // Any argument that is missing keeps its field initializer.
            if (args.Length != 0)
                bnknam = args[0];
            if (args.Length > 1)
                byte.TryParse(args[1], out nkncod);
            if (args.Length > 2)
                byte.TryParse(args[2], out bnkcod);
            if (args.Length > 3)
                byte.TryParse(args[3], out tescod);
            bnknamLabel.Text = bnknam;
            // With the default fields the label reads 5-3-7, in nkncod-bnkcod-tescod order.
            nkncodLabel.Text = string.Format("{0}-{1}-{2}", nkncod, bnkcod, tescod);

            // SCROLLWNDオブジェクトの作成
            this.drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f, GraphicsUnit.Point));
            // The width of "MM" minus the width of "M" cancels the fixed padding MeasureString
            // adds, which leaves the advance of one character. If "M" measures 14 and "MM" 23, w
            // is 9, and every field width below is counted in these units.
            var g = this.scrollWnd.CreateGraphics();
            int w = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the text height plus 1. A text height of 15 gives 15 * 14 /
            // 10 + 1 = 22.
            int h = (int)g.MeasureString("M", this.drawFont).Height * 14 / 10 + 1;
            this.scrollWndField = new ScrollWndField(w, h);
            // The title fields and data fields are added in the same order with the same widths,
            // because the header and the cells share the index j. The drawing and hit-test code
            // relies on this order, so a column must be added or moved in both lists.
            this.scrollWndField.AddNameTitleField("H", 0d, 0d, 1d, 1d, 0d, 0d, 0d, 0d, "", true);
            this.scrollWndField.AddDataTitleField("H", 0d, 0d, 9d, 1d, 0.3, 0d, 0.3, 0d, "入金日", true);
            this.scrollWndField.AddDataTitleField("H", 0d, 0d, 13d, 1d, 0.3, 0d, 0.3, 0d, "入金額", true);
            this.scrollWndField.AddDataTitleField("H", 0d, 0d, 51d, 1d, 0.3, 0d, 0.3, 0d, "摘要", true);
            this.scrollWndField.AddDataTitleField("H", 0d, 0d, 9d, 1d, 0.3, 0d, 0.3, 0d, "コード", true);
            this.scrollWndField.AddDataTitleField("H", 0d, 0d, 31d, 1d, 0.3, 0d, 0.3, 0d, "得意先名", true);
            this.scrollWndField.AddDataTitleField("H", 0d, 0d, 13d, 1d, 0.3, 0d, 0.3, 0d, "請求金額", true);
            this.scrollWndField.AddDataTitleField("H", 0d, 0d, 10d, 1d, 0.3, 0d, 0.3, 0d, "手数料", true);
            this.scrollWndField.AddDataTitleField("H", 0d, 0d, 13d, 1d, 0.3, 0d, 0.3, 0d, "残高", true);
            this.scrollWndField.AddDataTitleField("H", 0d, 0d, 5d, 1d, 0.3, 0d, 0.3, 0d, "状態", true);
            // A width of 0 makes this filler column; the draw handlers stretch it to the right
            // edge of the window.
            this.scrollWndField.AddDataTitleField("H", 0d, 0d, 0d, 1d, 0.3, 0d, 0.3, 0d, "", true);
            this.scrollWndField.AddNameField("H", 0d, 0d, 1d, 1d, 0d, 0d, 0d, 0d, "", true);
            this.scrollWndField.AddDataField("H", 0d, 0d, 9d, 1d, 0.3, 0d, 0.3, 0d, "入金日", true);
            this.scrollWndField.AddDataField("H", 0d, 0d, 13d, 1d, 0.3, 0d, 0.3, 0d, "入金額", true);
            this.scrollWndField.AddDataField("H", 0d, 0d, 51d, 1d, 0.3, 0d, 0.3, 0d, "摘要", true);
            this.scrollWndField.AddDataField("H", 0d, 0d, 9d, 1d, 0.3, 0d, 0.3, 0d, "コード", true);
            this.scrollWndField.AddDataField("H", 0d, 0d, 31d, 1d, 0.3, 0d, 0.3, 0d, "得意先名", true);
            this.scrollWndField.AddDataField("H", 0d, 0d, 13d, 1d, 0.3, 0d, 0.3, 0d, "請求金額", true);
            this.scrollWndField.AddDataField("H", 0d, 0d, 10d, 1d, 0.3, 0d, 0.3, 0d, "手数料", true);
            this.scrollWndField.AddDataField("H", 0d, 0d, 13d, 1d, 0.3, 0d, 0.3, 0d, "残高", true);
            this.scrollWndField.AddDataField("H", 0d, 0d, 5d, 1d, 0.3, 0d, 0.3, 0d, "状態", true);
            this.scrollWndField.AddDataField("H", 0d, 0d, 0d, 1d, 0.3, 0d, 0.3, 0d, "", true);
            // Computes each field's rectangles and the NameWidth and DataWidth totals, so the
            // scrollWnd settings below must come after this call.
            this.scrollWndField.RecalcLayout();
            this.scrollWnd.HeaderHeight = h;
            this.scrollWnd.NameWidth = this.scrollWndField.NameWidth;
            this.scrollWnd.DataUnitWidth = w;
            this.scrollWnd.DataUnitHeight = h;
            // Scroll width in character units, rounded up. DataWidth 1000 with w 9 gives 999 / 9 +
            // 1 = 112. The row count stays 0 until CreateHyojiRecList sets it.
            this.scrollWnd.DataSize = new Size((this.scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, 0);
            this.numericBox.Font = this.drawFont;
            // Setting SelectedIndex raises SelectedIndexChanged, which rebuilds the view from the
            // still empty lists.
            this.statusComboBox.SelectedIndex = 0;
        }

        private void Prg528Form_Load(object sender, EventArgs e)
        {
            DeserializeData();
            // The grid is filled by the CreateHyojiRecList call inside DeserializeData.
            ShowData();
        }

        private void Prg528Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The only call to SerializeData in this class, so row edits and balances are kept
            // only when the form closes this way.
            SerializeData();
        }

        private void statusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The combo box is shown only while filtering is on. The view is rebuilt at once,
            // which also resets the selection and the scroll position.
            statusComboBox.Visible = statusCheckBox.Checked;
            CreateHyojiRecList();
        }

        private void statusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CreateHyojiRecList();
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            int selectIndex = this.scrollWnd.SelectedRowIndex;
            // A selection outside the view, including -1 for no selection, leaves syukeiRec null,
            // and every menu item below is then disabled.
            SYUKEIREC syukeiRec = (selectIndex < 0 || selectIndex >= this.hyoujiRecList.Count) ? null : this.hyoujiRecList[selectIndex];
            // Remainder after this deposit, computed from the cached balance. A balance of 12,500
            // and a deposit of 12,000 give 500, which enables the fee item because 0 < 500 < 2000.
            int zandak = (syukeiRec != null) ? (this.GetZandaka(syukeiRec.tskcod) - syukeiRec.nyukin) : 0;
            this.setTokuisakiMenuItem.Enabled = (syukeiRec != null && syukeiRec.status == 0);
            this.resetTokuisakiMenuItem.Enabled = (syukeiRec != null && syukeiRec.status == 0 && syukeiRec.tskcod != string.Empty);
            this.setAutoOneMenuItem.Enabled = (syukeiRec != null && syukeiRec.status == 0);
            this.calcSeikyuOneMenuItem.Enabled = (syukeiRec != null && syukeiRec.tskcod != string.Empty);
            this.setTesuryoMenuItem.Enabled = (syukeiRec != null && syukeiRec.status == 0 && syukeiRec.tskcod != string.Empty && zandak > 0 && zandak < 2000);
            this.showMotochoMenuItem.Enabled = (syukeiRec != null && syukeiRec.tskcod != string.Empty);
            // Opens the menu upward from the button inside the bottom panel. The same enable rules
            // are repeated in scrollWnd_MouseClick.
            editMenu.Show(bottomPanel, editButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void fileButton_Click(object sender, EventArgs e)
        {
            fileMenu.Show(bottomPanel, fileButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void kessaiButton_Click(object sender, EventArgs e)
        {
            if (ApplicationMessage.ConfirmExecution("確定データを販売管理の入金として取込みます。いいですか？", 
                MessageBoxButtons.YesNo) !=System.Windows.Forms.DialogResult.Yes)
                return;

            var dlg = new ProgressDialog(this.Text, 0, this.syukeiRecList.Count);
            dlg.UpperMessage = "入金取込処理中です...";
            dlg.CancelButtonEnabled = true;
            dlg.Start();
            int cnt = 0;
            // Walks the whole master list but posts only status 1 rows, then sets them to 3, so a
            // second run skips them. Cancelling returns at once: rows already posted stay inserted
            // and marked 3, and the grid is not repainted.
            foreach (var si in syukeiRecList)
            {
                ++dlg.Value;
                if (dlg.CancelButtonClicked)
                { 
                    dlg.Close(); 
                    return;
                }

                if (si.status == 1)
                {
                    // 入金記録の販売.DATへの保存
                    string sql = string.Format("select top 1 * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = 0 and inphzk = '{2}' and grpnum = {3} order by inpnum desc", this.tskkbn, 3, DateTime.Today.ToShortDateString(), UserSetting.WorkGroup);
                    this.hanbaiDat.OpenSqlDataReader(sql);
                    var inpnum = 1;
                    if (this.hanbaiDat.SqlDataReaderHasRows)
                    {
                        var hanbaiRec = new HANBAIREC();
                        this.hanbaiDat.ReadSqlDataReader(hanbaiRec);
                        inpnum = hanbaiRec.inpnum + 1;
                    }
                    this.hanbaiDat.CloseSqlDataReader();

                    // 入金記録
                    var hanbaiRec3 = new HANBAIREC();
                    hanbaiRec3.tskkbn = this.tskkbn;
                    hanbaiRec3.trdkbn = 3;
                    hanbaiRec3.trdtyp = 0;
                    hanbaiRec3.inphzk = DateTime.Today;
                    hanbaiRec3.grpnum = UserSetting.WorkGroup;
                    hanbaiRec3.inpnum = inpnum;
                    hanbaiRec3.linnum = 0;
                    hanbaiRec3.antcod = MyApplication.LoginAccount.actcod;
                    hanbaiRec3.tskcod = si.tskcod;
                    hanbaiRec3.hizuke = si.hizuke;
                    // A slip number is drawn for each posted deposit, not for each line.
                    hanbaiRec3.denpno = MyApplication.GetNewDenpyoNum(this.tskkbn, 3, 0, si.tskcod);
                    hanbaiRec3.kingak = si.nyukin;
                    hanbaiRec3.nkncod = this.nkncod;
                    hanbaiRec3.bnkcod = this.bnkcod;
                    this.hanbaiDat.InsertRecord(hanbaiRec3);

                    // 手数料記録
                    if (si.tesryo != 0)
                    {
                        hanbaiRec3.linnum = 1;
                        hanbaiRec3.kingak = si.tesryo;
                        hanbaiRec3.nkncod = this.tescod;
                        hanbaiRec3.bnkcod = 0;
                        this.hanbaiDat.InsertRecord(hanbaiRec3);
                    }

                    // 入金の処理済み記録
                    si.status = 3;

                    // 得意先の口座名義記録の更新
                    var torisakiRec = new TORISAKIREC();
                    if (this.torisakiMst.GetRecord(torisakiRec, this.tskkbn, si.tskcod))
                    {
                        // Stores the account name from this deposit, cut to 30 characters, on the
                        // customer. SetTokuisakiAuto looks up exactly this value with the same
                        // length, so later deposits from the same account match this customer.
                        var kozaMeigui = this.GetKozaMeigui(si.tekiyo, 30);
                        if (torisakiRec.meigui != kozaMeigui)
                        {
                            torisakiRec.meigui = kozaMeigui;
                            this.torisakiMst.UpdateRecord(torisakiRec);
                        }
                    }
                    ++cnt;
                }
            }
            this.scrollWnd.Invalidate();
            // Reports how many rows were posted, not how many lines were inserted, so a row with a
            // fee counts once.
            dlg.LowerMessage = string.Format("入金データを販売管理に {0} 件追加しました", cnt);
            dlg.WaitClose();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void selectDialog_OptionItemNameNeeded(object sender, TorisakiForm.TorisakiFormEventArgs args)
        {
            // Supplies the title of the extra column in the customer picker.
            args.value = "請求残高";
        }

        private void selectDialog_OptionItemVlaueNeeded(object sender, TorisakiForm.TorisakiFormEventArgs args)
        {
            // The extra column shows the cached balance, and 0 for customers not in zandakRecList.
            args.value = this.GetZandaka(args.tskcod);
            args.format = "###,##0";
        }

        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // 描画処理
            foreach (ScrollWndField.FIELDINFO field in this.scrollWndField.NameTitleFields)
            {
                if (field.Visible)
                {
                    this.scrollWnd.DrawFrame(e.Graphics, field.FrameRect, MyApplication.TitleBackBrush, (Pen[])null, DrawFrameStyle.Normal);
                    this.scrollWnd.DrawText(e.Graphics, field.Text, this.drawFont, MyApplication.TitleTextBrush, field.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            for (int i = 0; i < this.scrollWndField.DataTitleFields.Count; ++i)
            {
                var field = this.scrollWndField.DataTitleFields[i];
                if (field.Visible)
                {
                    var frameRect = field.FrameRect;
                    var textRect = field.TextRect;
                    // Shifts the column by the horizontal scroll offset, so header and cells stay
                    // aligned with scrollWnd_DrawData, which applies the same offset.
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;
                    // The zero-width filler is stretched to the window edge. A left edge of 900 in
                    // a 1016-wide window gives a width of 116. Once the filler is scrolled past
                    // the edge it keeps width 0.
                    if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width)
                        frameRect.Width = this.scrollWnd.Width - frameRect.Left;
                    this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, (Pen[])null, DrawFrameStyle.Normal);
                    this.scrollWnd.DrawText(e.Graphics, field.Text, this.drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // 描画処理
            int y = e.DrawRect.Y;
            // Draws only the frames of the name column for the visible rows. The selected row gets
            // the cursor brush, so the selection shows even on this column.
            for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; ++i)
            {
                var backBrush = (i == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
                for (int j = 0; j < this.scrollWndField.NameFields.Count; ++j)
                {
                    var field = this.scrollWndField.NameFields[j];
                    if (field.Visible)
                    {
                        var frameRect = field.FrameRect;
                        var textRect = field.TextRect;
                        frameRect.Y += y;
                        textRect.Y += y;
                        this.scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, (Pen[])null, DrawFrameStyle.Normal);
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            var torisakiRec = new TORISAKIREC();
            // e.DrawRange can reach past the end of the view. Those rows are drawn as empty frames
            // with the status 0 background.
            for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; ++i)
            {
                var syukeiRec = i < this.hyoujiRecList.Count ? this.hyoujiRecList[i] : null;
                if (syukeiRec != null)
                    this.torisakiMst.GetRecord(torisakiRec, this.tskkbn, syukeiRec.tskcod);
                // The background comes from the status, 0 to 3, indexing the four brushes; rows
                // without a record use index 0. The selected row always uses the cursor brush.
                var backBrush = (i != this.scrollWnd.SelectedRowIndex) ? (new Brush[4] { MyApplication.DataBackBrush, Brushes.LightGreen, Brushes.LightGray, Brushes.LightCyan })[(syukeiRec != null) ? syukeiRec.status : 0] : MyApplication.CursorBackBrush;
                var textBrush = (i == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
                for (int j = 0; j < this.scrollWndField.DataFields.Count; ++j)
                {
                    var field = this.scrollWndField.DataFields[j];
                    if (field.Visible)
                    {
                        var frameRect = field.FrameRect;
                        var textRect = field.TextRect;
                        frameRect.X += e.Offset.X;
                        frameRect.Y += y;
                        textRect.X += e.Offset.X;
                        textRect.Y += y;
                        if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width)
                            frameRect.Width = this.scrollWnd.Width - frameRect.Left;
                        this.scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, (Pen[])null, DrawFrameStyle.Normal);
                        // A row with no customer draws only the date, amount, description and
                        // status cells (j < 3 or j > 7). Code, name, balance, fee and remainder
                        // stay blank. The filler column (j 9) has no case and is never drawn.
                        if (syukeiRec != null && (!(syukeiRec.tskcod == string.Empty) || j < 3 || j > 7))
                        {
                            switch (j)
                            {
                                case 0:
                                    this.scrollWnd.DrawText(e.Graphics, syukeiRec.hizuke.ToString("yy/MM/dd"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 1:
                                    this.scrollWnd.DrawText(e.Graphics, syukeiRec.nyukin.ToString("##,###,###0"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 2:
                                    this.scrollWnd.DrawText(e.Graphics, syukeiRec.tekiyo, this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                case 3:
                                    this.scrollWnd.DrawText(e.Graphics, syukeiRec.tskcod, this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                case 4:
                                    this.scrollWnd.DrawText(e.Graphics, this.torisakiMst.GetShortName(this.tskkbn, syukeiRec.tskcod), this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                case 5:
                                    // The balance shown comes from the cache, not from the
                                    // record's own zandak field, so it changes when the cache is
                                    // recalculated.
                                    this.scrollWnd.DrawText(e.Graphics, this.GetZandaka(syukeiRec.tskcod).ToString("##,###,###0"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 6:
                                    this.scrollWnd.DrawText(e.Graphics, syukeiRec.tesryo.ToString("##,###,###0"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 7:
                                    // Remainder = balance - deposit - fee. With a balance of
                                    // 12,500, a deposit of 12,000 and a fee of 500 it shows 0,
                                    // which is the result setTesuryoMenuItem_Click aims for.
                                    int num = this.GetZandaka(syukeiRec.tskcod) - syukeiRec.nyukin - syukeiRec.tesryo;
                                    this.scrollWnd.DrawText(e.Graphics, num.ToString("##,###,###0"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 8:
                                    // The labels are in the same order as the status combo box
                                    // items, so a status value, a label index and a filter index
                                    // all agree.
                                    string[] strArray = new string[4] { "未定", "確定", "除外", "完了" };
                                    this.scrollWnd.DrawText(e.Graphics, strArray[(int)syukeiRec.status], this.drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                                    break;
                            }
                        }
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        private void scrollWnd_RowIndexChanged(object sender, EventArgs e)
        {
            // A row change commits any open fee edit to the row it was opened on, before the
            // selection moves on.
            this.EndEdit();
        }

        private void scrollWnd_DataPositionChanging(object sender, EventArgs e)
        {
            this.EndEdit();
        }

        private void scrollWnd_DataPositionChanged(object sender, EventArgs e)
        {
            // After scrolling, the edit is committed and then reopened on the selected row at its
            // new position. BeginEdit does nothing when no row is selected.
            this.EndEdit();
            this.BeginEdit();
        }

        private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
        {
            this.EndEdit();

            int r = 0;
            int c = 0;
            Rectangle rect = default(Rectangle);
            // The click is handled only when GetPointDataInfo returns 3. Any other result ignores
            // the click apart from the edit already committed above.
            if (this.scrollWnd.GetPointDataInfo(e.Location, ref r, ref c, ref rect) == 3)
            {
                int selectIndex = this.scrollWnd.SelectedRowIndex;
                SYUKEIREC syukeiRec = (selectIndex < 0 || selectIndex >= this.hyoujiRecList.Count) ? null : hyoujiRecList[selectIndex];
                var p = e.Location;
                // Converts the window point into field-layout coordinates. X drops the name column
                // and adds the scrolled-out width; Y becomes the offset within the row. With
                // NameWidth 20, DataPos.X 5 and unit 9, X grows by 25. Y 100 with header 22 and
                // row 22 gives (100 - 22) % 22 = 12.
                p.X -= this.scrollWnd.NameWidth - this.scrollWnd.DataPos.X * this.scrollWnd.DataUnitWidth;
                p.Y = (p.Y - this.scrollWnd.HeaderHeight) % this.scrollWnd.DataUnitHeight;
                int fieldIndex = this.GetFieldIndex(p);
                // A left click on the fee column (field 6) opens the editor, but only for an
                // undecided row that has a customer.
                if (e.Button == MouseButtons.Left && fieldIndex == 6 && syukeiRec != null && syukeiRec.status == 0 && syukeiRec.tskcod != string.Empty)
                {
                    this.BeginEdit();
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // A right click on the status column opens the status menu; a right click
                    // anywhere else opens the edit menu.
                    if (this.GetFieldIndex(p) != 8)
                    {
                        int zandak = (syukeiRec != null) ? (this.GetZandaka(syukeiRec.tskcod) - syukeiRec.nyukin) : 0;
                        this.setTokuisakiMenuItem.Enabled = (syukeiRec != null && syukeiRec.status == 0);
                        this.resetTokuisakiMenuItem.Enabled = (syukeiRec != null && syukeiRec.status == 0 && syukeiRec.tskcod != string.Empty);
                        this.setAutoOneMenuItem.Enabled = (syukeiRec != null && syukeiRec.status == 0);
                        this.calcSeikyuOneMenuItem.Enabled = (syukeiRec != null && syukeiRec.tskcod != string.Empty);
                        this.setTesuryoMenuItem.Enabled = (syukeiRec != null && syukeiRec.status == 0 && syukeiRec.tskcod != string.Empty && zandak > 0 && zandak < 2000);
                        this.showMotochoMenuItem.Enabled = (syukeiRec != null && syukeiRec.tskcod != string.Empty);
                        this.editMenu.Show(this.scrollWnd, e.Location);
                    }
                    else if (syukeiRec != null && syukeiRec.status != 3)
                    {
                        // A row can be marked 確定 (status 1) through the menu only when it has a
                        // customer.
                        this.setStatus1MenuItem.Enabled = syukeiRec.tskcod != string.Empty;
                        this.statusMenu.Show(this.scrollWnd, e.Location);
                    }
                }
            }
        }

        private void setTokuisakiMenuItem_Click(object sender, EventArgs e)
        {
            int selectIndex = this.scrollWnd.SelectedRowIndex;
            if (selectIndex < 0 || selectIndex >= this.hyoujiRecList.Count)
                return;
            SYUKEIREC syukeiRec = this.hyoujiRecList[selectIndex];

            if (syukeiRec.status != 0)
                return;

            // Writes setting value 1 for this category before the picker opens.
            UserSetting.TorisakiDispOrder[this.tskkbn] = 1;
            var torisakiRec = new TORISAKIREC();
            // The picker is pre-filled with the account name from the description, cut to 16
            // characters and placed in tsscod.
            torisakiRec.tsscod = this.GetKozaMeigui(syukeiRec.tekiyo, 16);
            var tosaki = new TorisakiForm(this.tskkbn, true, true)
            {
                InitialRec = torisakiRec
            };
            tosaki.OptionItemNameNeeded += this.selectDialog_OptionItemNameNeeded;
            tosaki.OptionItemvalueNeeded += this.selectDialog_OptionItemVlaueNeeded;
            if (tosaki.ShowDialog() == DialogResult.OK)
            {
                // The fee is reset because it was worked out from the previous customer's balance.
                syukeiRec.tskcod = tosaki.SelectedRecord.tskcod;
                syukeiRec.tesryo = 0;
                this.scrollWnd.RedrawRow(selectIndex);
            }
        }

        private void resetTokuisakiMenuItem_Click(object sender, EventArgs e)
        {
            int selectIndex = this.scrollWnd.SelectedRowIndex;
            if (selectIndex < 0 || selectIndex >= this.hyoujiRecList.Count)
                return;
            SYUKEIREC syukeiRec = this.hyoujiRecList[selectIndex];

            if (syukeiRec.status != 0 || syukeiRec.tskcod == string.Empty)
                return;
            // Clearing the code hides columns 3 to 7 for this row in scrollWnd_DrawData.
            syukeiRec.tskcod = "";
            syukeiRec.tesryo = 0;
            this.scrollWnd.RedrawRow(selectIndex);
        }

        private void setAutoOneMenuItem_Click(object sender, EventArgs e)
        {
            int selectIndex = this.scrollWnd.SelectedRowIndex;
            if (selectIndex < 0 || selectIndex >= this.hyoujiRecList.Count)
                return;
            SYUKEIREC syukeiRec = this.hyoujiRecList[selectIndex];

            if (syukeiRec.status != 0)
                return;
            // Sets the code to "" when no customer's meigui matches, which clears a manual choice.
            this.SetTokuisakiAuto(syukeiRec);
            syukeiRec.tesryo = 0;
            this.scrollWnd.RedrawRow(selectIndex);
        }

        private void setAutoAllMenuItem_Click(object sender, EventArgs e)
        {
            if (ApplicationMessage.ConfirmExecution("状態が未定の全ての入金データに得意先を自動設定します。いいですか？", 
                MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            var dlg = new ProgressDialog("得意先自動設定", 0, this.syukeiRecList.Count);
            dlg.UpperMessage = "入金取込データに得意先を自動設定中です...";
            dlg.CancelButtonEnabled = true;
            dlg.Start();
            // Iterates the master list, so rows hidden by the filter are matched too. Cancelling
            // stops the loop; rows already processed keep their new customer and zero fee.
            for (int i = 0; i < this.syukeiRecList.Count; ++i)
            {
                var syukeiRec = syukeiRecList[i];
                if (syukeiRec.status == 0)
                {
                    this.SetTokuisakiAuto(syukeiRec);
                    syukeiRec.tesryo = 0;
                }
                ++dlg.Value;
                if (dlg.CancelButtonClicked)
                    break;
            }
            dlg.Close();
            this.scrollWnd.Invalidate();
        }

        private void calcSeikyuOneMenuItem_Click(object sender, EventArgs e)
        {
            int selectIndex = this.scrollWnd.SelectedRowIndex;
            if (selectIndex < 0 || selectIndex >= this.hyoujiRecList.Count)
                return;
            SYUKEIREC hyoujiRec = this.hyoujiRecList[selectIndex];

            if (hyoujiRec.tskcod == string.Empty)
                return;

            var torisakiRec = new TORISAKIREC();
            // The return value of GetRecord is not checked here.
            this.torisakiMst.GetRecord(torisakiRec, this.tskkbn, hyoujiRec.tskcod);
            // Shows a cancellable progress dialog. Unlike the bulk builders, the result is stored
            // even when it is 0, and an existing cache entry is replaced rather than added twice.
            int num = this.CalcZandaka(torisakiRec, true);
            var zandak = zandakRecList.Find(x => x.tskcod == hyoujiRec.tskcod);
            if (zandak != null)
            {
                zandak.zandak = num;
            }
            else
            {
                zandak = new ZANDAKREC();
                zandak.tskcod = hyoujiRec.tskcod;
                zandak.zandak = num;
                zandakRecList.Add(zandak);
            }
            this.scrollWnd.RedrawRow(selectIndex);
        }

        private void tcalcSeikyuAllMenuItem_Click(object sender, EventArgs e)
        {
            if (ApplicationMessage.ConfirmExecution("全ての得意先の請求額を再計算します。いいですか？", 
                MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // Rebuilds the whole cache from the customers with recent sales, so customers outside
            // that set drop out of it.
            this.CreateZandakaList2();
            this.scrollWnd.Invalidate();
        }

        private void setTesuryoMenuItem_Click(object sender, EventArgs e)
        {
            int selectIndex = this.scrollWnd.SelectedRowIndex;
            if (selectIndex < 0 || selectIndex >= this.hyoujiRecList.Count)
                return;
            SYUKEIREC syukeiRec = hyoujiRecList[selectIndex];

            if (syukeiRec.status != 0 || syukeiRec.tskcod == string.Empty)
                return;
            // Sets the fee so the remainder becomes 0: a balance of 12,500 and a deposit of 12,000
            // give a fee of 500. The 0 to 2000 range is checked only by the menu enabling code,
            // not here.
            syukeiRec.tesryo = GetZandaka(syukeiRec.tskcod) - syukeiRec.nyukin;
            this.scrollWnd.RedrawRow(selectIndex);
        }

        private void showMotochoMenuItem_Click(object sender, EventArgs e)
        {
            int selectIndex = this.scrollWnd.SelectedRowIndex;
            if (selectIndex < 0 || selectIndex >= this.hyoujiRecList.Count)
                return;
            SYUKEIREC syukeiRec = this.hyoujiRecList[selectIndex];
            if (syukeiRec.tskcod == string.Empty)
                return;
            ((MainForm)(this.Parent.Parent)).ShowMotcho(this.tskkbn, syukeiRec.tskcod);
        }

        private void setStatusMenuItem_Click(object sender, EventArgs e)
        {
            int selectIndex = this.scrollWnd.SelectedRowIndex;
            if (selectIndex < 0 || selectIndex >= this.hyoujiRecList.Count)
                return;
            // setStatus1MenuItem gives 1 and setStatus2MenuItem gives 2; every other sender,
            // including setStatus0MenuItem, gives 0. The row stays in the view even when the
            // filter no longer matches it, until the next rebuild.
            this.hyoujiRecList[selectIndex].status = (byte)((sender == setStatus1MenuItem) ? 1 : ((sender == setStatus2MenuItem) ? 2 : 0));
            this.scrollWnd.RedrawRow(selectIndex);
        }

        private void printIchiranMenuItem_Click(object sender, EventArgs e)
        {
            var prg528Report = new Prg528Report();
            // The view list is passed, so the printout follows the current status filter.
            prg528Report.Print(this.bnknam, this.zandakRecList, this.hyoujiRecList);
        }

        private void importBankFileMenuItem_Click(object sender, EventArgs e)
        {
            // The import asks for confirmation itself and may return without changing anything.
            ImportBankFile();
            ShowData();
        }

        private void numericBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void numericBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the editor without writing, because EndEdit does nothing once
            // editIndex is -1.
            if (e.KeyCode == Keys.Escape)
            {
                this.numericBox.Visible = false;
                this.editIndex = -1;
            }
            else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                this.scrollWnd.Focus();
                SendKeys.Send("{Down}{Left}");
            }
            if (e.KeyCode != Keys.Up)
                return;
            // Up does the same with a single Up key. A Down press has already been handled above
            // and does not reach this part.
            this.scrollWnd.Focus();
            SendKeys.Send("{Up}");
        }

        private void numericBox_Leave(object sender, EventArgs e)
        {
            // When focus moves to the grid, the grid's own row and scroll events commit the edit,
            // so committing here as well is skipped.
            if (this.ActiveControl == this.scrollWnd)
                return;
            this.EndEdit();
        }

        private void CreateZandakaList()
        {
            // Uses a local master reader, separate from the torisakiMst field.
            TorisakiMst torisakiMst = new TorisakiMst();
            this.zandakRecList.Clear();
            // Scans every category 1 customer in code order, unlike CreateZandakaList2, which
            // looks only at customers with recent sales.
            string sql = "select * from torisaki where tskkbn = 1 order by tskcod";
            torisakiMst.OpenSqlDataReader(sql);
            if (!torisakiMst.SqlDataReaderHasRows)
            {
                torisakiMst.CloseSqlDataReader();
                return;
            }
            // The count is taken with a second query on the same SQL and serves only as the
            // progress maximum.
            var dlg = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sql));
            dlg.UpperMessage = "請求残高を計算中です...";
            dlg.CancelButtonEnabled = true;
            dlg.Start();
            var torisakiRec = new TORISAKIREC();
            while (torisakiMst.ReadSqlDataReader(torisakiRec))
            {
                ++dlg.Value;
                // Cancelling empties the cache rather than keeping a partial one.
                if (dlg.CancelButtonClicked)
                {
                    zandakRecList.Clear();
                    break;
                }
                // Calls CalcZandaka with showProgress false; only zero results are left out of the
                // cache.
                int zandak = this.CalcZandaka(torisakiRec, false);
                if (zandak == int.MinValue)
                    break;
                if (zandak != 0)
                {
                    var zandakRec = new ZANDAKREC();
                    zandakRec.tskcod = torisakiRec.tskcod;
                    zandakRec.zandak = zandak;
                    zandakRecList.Add(zandakRec);
                }
            }
            torisakiMst.CloseSqlDataReader();
            dlg.Close();
        }

        private void CreateZandakaList2()
        {
            // The dialog is reused for both phases, and its maximum is reset for each.
            var dlg = new ProgressDialog("請求残高リスト生成", 0, 100);
            dlg.UpperMessage = "請求残高リストを生成理中です...";
            dlg.CancelButtonEnabled = false;
            dlg.Start();
            DateTime dt = DateTime.Today;
            dt = dt.AddDays(-180);
            // Phase 1 collects distinct customers with trdkbn 2, linnum 0 lines dated within the
            // last 180 days. The date goes into the SQL as a culture-formatted short date string.
            var sql = string.Format("select distinct tskcod from hanbai where tskkbn = 1 and trdkbn = 2 and hizuke > '{0}' and linnum = 0 order by tskcod", dt.ToShortDateString());
            dlg.LowerMessage = "(1/2)最近売り上げのある得意先を抽出中です...";
            dlg.Value = 0;
            dlg.Maximum = MdoTable.GetSelRecordCount(sql);
            var command = new SqlCommand(sql, MdoConnection.GetOpenedConnection());
            // A timeout of 0 lets this query run without a time limit.
            // CommandBehavior.CloseConnection closes the connection when the reader is closed
            // below.
            command.CommandTimeout = 0;
            var sqlDataReader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            List<string> tskcodList = new List<string>();
            while (sqlDataReader.Read())
            {
                tskcodList.Add((string)sqlDataReader[0]);
                ++dlg.Value;
            }
            sqlDataReader.Close();

            // The cache is emptied only after phase 1 has finished.
            this.zandakRecList.Clear();
            dlg.LowerMessage = "(2/2)得意先別の請求残高を計算中です...";
            dlg.Value = 0;
            dlg.Maximum = tskcodList.Count;
            TorisakiMst torisakiMst = new TorisakiMst();
            var torisakiRec = new TORISAKIREC();
            foreach (string tskcod in tskcodList)
            {
                // Phase 2 loads each customer into one reused record and computes its balance.
                torisakiMst.GetRecord(torisakiRec, this.tskkbn, tskcod);

                ++dlg.Value;
                if (dlg.CancelButtonClicked)
                {
                    zandakRecList.Clear();
                    break;
                }
                int zandak = this.CalcZandaka(torisakiRec, false);
                if (zandak == int.MinValue)
                    break;
                if (zandak != 0)
                {
                    ZANDAKREC zandakRec = new ZANDAKREC();
                    zandakRec.tskcod = torisakiRec.tskcod;
                    zandakRec.zandak = zandak;
                    zandakRecList.Add(zandakRec);
                }
            }
            dlg.Close();
        }

        private void CreateHyojiRecList()
        {
            hyoujiRecList.Clear();
            foreach (var syukeiRec in syukeiRecList)
            {
                // With the filter off every row is kept; with it on, a row is kept when its status
                // equals the combo index. For example, index 1 keeps only status 1 rows.
                if (!this.statusCheckBox.Checked || syukeiRec.status == this.statusComboBox.SelectedIndex)
                    hyoujiRecList.Add(syukeiRec);
            }
            // Selection and scroll are reset because old row indices no longer point to the same
            // records.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            // The column width is kept and the row count set, so an empty view shows no data rows.
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, hyoujiRecList.Count);
            scrollWnd.Invalidate();
        }

        /// <summary>
        /// Saves the deposits and balances as Shift_JIS comma-separated files in the user settings
        /// folder. Deposits go to a file named after the bank, and balances to one named after the
        /// database. An empty list leaves its old file untouched, so emptied data will come back on
        /// the next load. Descriptions may contain commas, so the reader takes the fields after the
        /// description from the end of the line.
        /// </summary>
        private void SerializeData()
        {
            var dlg = new ProgressDialog("データの保存", 0, 100);
            dlg.UpperMessage = "データを保存中です...";
            dlg.CancelButtonEnabled = false;
            dlg.Start();
            if (syukeiRecList.Count > 0)
            {
                string nyukinPath = Path.Combine(UserSetting.UserSettingFolder, bnknam + ".dat");
                dlg.LowerMessage = "(1/2)入金取込データを保存中です...";
                dlg.Value = 0;
                dlg.Maximum = syukeiRecList.Count;
                using (StreamWriter streamWriter = new StreamWriter(nyukinPath, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    for (int index = 0; index < syukeiRecList.Count; ++index)
                    {
                        var syukeiRec = syukeiRecList[index];
                        // Fields are written in the order DeserializeData reads them: date as
                        // yyyyMMdd, amount, description, code, zandak, fee, status.
                        streamWriter.Write(syukeiRec.hizuke.ToString("yyyyMMdd") + ",");
                        streamWriter.Write(syukeiRec.nyukin.ToString() + ",");
                        streamWriter.Write(syukeiRec.tekiyo + ",");
                        streamWriter.Write(syukeiRec.tskcod + ",");
                        streamWriter.Write(syukeiRec.zandak.ToString() + ",");
                        streamWriter.Write(syukeiRec.tesryo.ToString() + ",");
                        streamWriter.Write(syukeiRec.status.ToString());
                        streamWriter.WriteLine();
                        ++dlg.Value;
                    }
                }
            }
            if (zandakRecList.Count > 0)
            {
                // The balance file is named after the database and the deposit file after the
                // bank, so forms opened for several banks on the same database share one balance
                // file.
                string zandakPath = Path.Combine(UserSetting.UserSettingFolder, CompanySetting.DatabaseName + ".zan");
                dlg.LowerMessage = "請求残高データを保存中です...";
                dlg.Value = 0;
                dlg.Maximum = zandakRecList.Count;
                using (StreamWriter streamWriter = new StreamWriter(zandakPath, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    for (int index = 0; index < zandakRecList.Count; ++index)
                    {
                        var zandakRec = zandakRecList[index];
                        // One line per cache entry: code, comma, balance.
                        streamWriter.Write(zandakRec.tskcod + ",");
                        streamWriter.Write(zandakRec.zandak.ToString());
                        streamWriter.WriteLine();
                        ++dlg.Value;
                    }
                }
            }
            dlg.Close();
        }

        private void DeserializeData()
        {
            // All three lists are emptied first, so an early return leaves an empty form.
            this.syukeiRecList.Clear();
            this.zandakRecList.Clear();
            this.hyoujiRecList.Clear();
            var dlg = new ProgressDialog("データの保存", 0, 100);
            dlg.UpperMessage = "データを保存中です...";
            dlg.CancelButtonEnabled = false;
            dlg.Start();
            string path = Path.Combine(UserSetting.UserSettingFolder, this.bnknam + ".dat");
            if (File.Exists(path))
            {
                // 入金取込データ読込
                int max = 0;
                // The first pass only counts lines to set the progress maximum. A read error there
                // shows the message and returns with nothing loaded.
                try
                {
                    using (var streamReader = new StreamReader(path, Encoding.GetEncoding("Shift_JIS")))
                    {
                        while (streamReader.ReadLine() != null)
                            ++max;
                    }
                }
                catch
                {
                    ApplicationMessage.ShowErrorMessage("入金取込データに誤りがあります");
                    return;
                }
                dlg.LowerMessage = "(1/2)入金取込データを復元中です...";
                dlg.Value = 0;
                dlg.Maximum = max;

                using (var streamReader = new StreamReader(path, Encoding.GetEncoding("Shift_JIS")))
                {
                    string str;
                    while ((str = streamReader.ReadLine()) != null)
                    {
                        ++dlg.Value;
                        string[] strArray = str.Split(',');
                        // String.Split returns at least one element, so a blank line passes this
                        // test and then fails the length check, which stops the whole load with an
                        // error.
                        if (strArray.Length != 0)
                        {
                            // Seven fields are the minimum because the description itself may
                            // contain commas.
                            if (strArray.Length < 7)
                            {
                                ApplicationMessage.ShowErrorMessage("入金取込データに誤りがあります");
                                dlg.Close();
                                syukeiRecList.Clear();
                                return;
                            }
                            var syukeiRec = new SYUKEIREC();
                            syukeiRec.hizuke = DateTime.ParseExact(strArray[0], "yyyyMMdd", null);
                            syukeiRec.nyukin = int.Parse(strArray[1]);
                            // The description is every field between the two leading fields and
                            // the four trailing ones. An 8-field line whose description holds one
                            // comma joins fields 2 and 3; then the code is field 4, zandak 5, fee
                            // 6 and status 7.
                            syukeiRec.tekiyo = string.Join(",", strArray, 2, strArray.Length - 6);
                            syukeiRec.tskcod = strArray[strArray.Length - 4];
                            syukeiRec.zandak = int.Parse(strArray[strArray.Length - 3]);
                            syukeiRec.tesryo = int.Parse(strArray[strArray.Length - 2]);
                            syukeiRec.status = byte.Parse(strArray[strArray.Length - 1]);
                            syukeiRecList.Add(syukeiRec);
                        }
                    }
                }
            }
            // Unchecking raises CheckedChanged, which rebuilds the view; otherwise the view is
            // rebuilt directly. Either way it is rebuilt once, after the deposits are read.
            if (this.statusCheckBox.Checked)
                this.statusCheckBox.Checked = false;
            else
                this.CreateHyojiRecList();
            path = Path.Combine(UserSetting.UserSettingFolder, CompanySetting.DatabaseName + ".zan");
            if (File.Exists(path))
            {
                // 請求残高データ読込
                int max = 0;
                try
                {
                    using (var streamReader = new StreamReader(path, Encoding.GetEncoding("Shift_JIS")))
                    {
                        while (streamReader.ReadLine() != null)
                            ++max;
                    }
                }
                catch
                {
                    ApplicationMessage.ShowErrorMessage("請求残高データに誤りがあります");
                    return;
                }
                dlg.LowerMessage = "請求残高データを復元中です...";
                dlg.Value = 0;
                dlg.Maximum = max;

                using (var streamReader = new StreamReader(path, Encoding.GetEncoding("Shift_JIS")))
                {
                    string str;
                    while ((str = streamReader.ReadLine()) != null)
                    {
                        ++dlg.Value;
                        string[] strArray = str.Split(',');
                        if (strArray.Length != 0)
                        {
                            // Each line needs at least a code and a balance; any extra fields are
                            // ignored.
                            if (strArray.Length < 2)
                            {
                                ApplicationMessage.ShowErrorMessage("請求残高データに誤りがあります");
                                dlg.Close();
                                zandakRecList.Clear();
                                return;
                            }
                            var zandakRec = new ZANDAKREC();
                            zandakRec.tskcod = strArray[0];
                            zandakRec.zandak = int.Parse(strArray[1]);
                            zandakRecList.Add(zandakRec);
                        }
                    }
                }
            }
            dlg.Close();
        }

        private void ImportBankFile()
        {
            // Confirms before the existing deposit list is replaced.
            if (ApplicationMessage.ConfirmExecution("全データを消去して、新しい銀行取引ファイルを読込みます。いいですか？", 
                MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            var openFileDialog = new OpenFileDialog();
            // The last chosen file, kept in UserSetting.ExportFile[16], gives the default file and
            // folder.
            openFileDialog.FileName = Path.GetFileName(UserSetting.ExportFile[16]);
            openFileDialog.InitialDirectory = String.IsNullOrEmpty(UserSetting.ExportFile[16]) ? "" : Path.GetDirectoryName(UserSetting.ExportFile[16]);
            openFileDialog.Filter = bnknam + "取引ファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            // FilterIndex counts from 1, so the dialog opens on the all-files filter.
            openFileDialog.FilterIndex = 2;
            openFileDialog.Title = bnknam + "取引ファイルを選択してください";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            // The chosen path is stored back, and the settings are flagged as modified.
            UserSetting.ExportFile[16] = openFileDialog.FileName;
            UserSetting.Modified = true;

            // A first full parse counts records for the progress maximum and catches malformed CSV
            // before any data is cleared.
            int max = 0;
            try
            {
                using (var textParser = new TextFieldParser(openFileDialog.FileName, Encoding.GetEncoding("Shift_JIS")))
                {
                    textParser.Delimiters = new string[1] { "," };
                    while (!textParser.EndOfData)
                    {
                        textParser.ReadFields();
                        ++max;
                    }
                }
            }
            catch (Exception)
            {
                ApplicationMessage.ShowErrorMessage(bnknam + "取込ファイルに誤りがあります");
                return;
            }
            // A file without records leaves the current lists untouched.
            if (max < 1) return;

            // From here on the old rows are gone. Every error path below also empties
            // syukeiRecList, so a failed import leaves no deposits, while zandakRecList is kept.
            this.syukeiRecList.Clear();
            this.hyoujiRecList.Clear();
            var dlg = new ProgressDialog(this.Text, 0, max);
            dlg.UpperMessage = bnknam + "取込ファイルを読込中です...";
            dlg.CancelButtonEnabled = true;
            dlg.Start();
            // The layout is chosen by whether the bank name contains a fixed substring. That
            // layout needs at least 4 fields per record and a header whose first cell is 取引日; the
            // other needs 13 fields and a header starting with 照会口座.
            int dataStartIndex = this.bnknam.Contains("楽天") != false ? 1 : 0;
            int cnt = dataStartIndex == 0 ? 13 : 4;
            string lastStr = dataStartIndex == 0 ? "照会口座" : "取引日";
            using (var textPareser = new TextFieldParser(openFileDialog.FileName, Encoding.GetEncoding("Shift_JIS")))
            {
                textPareser.Delimiters = new string[1] {","};
                // The first record is checked as the header and is not imported.
                var fields = textPareser.ReadFields();
                if (fields.Length < cnt || fields[0] != lastStr)
                {
                    ApplicationMessage.ShowErrorMessage(bnknam + "取込ファイルに誤りがあります");
                    dlg.Close();
                    return;
                }
                try
                {
                while (!textPareser.EndOfData)
                {
                    // Progress is advanced before reading, and Cancel is honoured between records.
                    ++dlg.Value;
                    if (dlg.CancelButtonClicked)
                    {
                        dlg.Close();
                        syukeiRecList.Clear();
                        return;
                    }
                    fields = textPareser.ReadFields();
                    if (fields.Length != 0)
                    {
                        if (fields.Length < cnt)
                        {
                            ApplicationMessage.ShowErrorMessage(bnknam + "取込ファイルに誤りがあります");
                            dlg.Close();
                            this.syukeiRecList.Clear();
                            return;
                        }
                        if (dataStartIndex == 0)
                        {
                            // For the 13-field layout, a record is imported only when field 5
                            // (amount) is non-empty and field 8 equals 振込. Other records are
                            // skipped silently.
                            if (fields[5] != string.Empty && !(fields[8] != "振込"))
                            {
                                var syukeiRec = new SYUKEIREC();
                                // The date is in year-month-day format with 年, 月 and 日 between the
                                // parts. Thousands separators are removed from the amount, so
                                // "12,000" becomes 12000. The description comes from field 12.
                                syukeiRec.hizuke = DateTime.ParseExact(fields[2], "yyyy年M月d日", (IFormatProvider)null);
                                syukeiRec.nyukin = int.Parse(fields[5].Replace(",", ""));
                                syukeiRec.tekiyo = fields[12];
                                syukeiRecList.Add(syukeiRec);
                            }
                        }
                        else if (fields[1] != string.Empty && !fields[1].StartsWith("-"))
                        {
                            var syukeiRec = new SYUKEIREC();
                            syukeiRec.hizuke = DateTime.ParseExact(fields[0], "yyyyMMdd", null);
                            syukeiRec.nyukin = int.Parse(fields[1]);
                            // The description is converted to half-width characters with StrConv
                            // Narrow.
                            syukeiRec.tekiyo = Strings.StrConv(fields[3], VbStrConv.Narrow, 0);
                            syukeiRecList.Add(syukeiRec);
                        }
                    }
                }
                }
                catch (Exception)
                {
                    ApplicationMessage.ShowErrorMessage(bnknam + "取込ファイルに誤りがあります");
                    dlg.Close();
                    this.syukeiRecList.Clear();
                    return;
                }
            }
            dlg.Close();
            // The same uncheck-or-rebuild step as in DeserializeData; unchecking rebuilds through
            // the CheckedChanged handler.
            if (this.statusCheckBox.Checked)
            {
                this.statusCheckBox.Checked = false;
                return;
            }
            this.CreateHyojiRecList();
        }

        private void SetTokuisakiAuto(SYUKEIREC syukeiRec)
        {
            // Uses the same 30-character account name that kessaiButton_Click stores in meigui, so
            // only exact matches among category 1 customers are considered. Single quotes are
            // doubled for the SQL literal.
            var kozaMeigui = this.GetKozaMeigui(syukeiRec.tekiyo, 30);
            var sql = string.Format("select * from torisaki where tskkbn = 1 and meigui = '{0}'", kozaMeigui.Replace("'", "''"));
            this.torisakiMst.OpenSqlDataReader(sql);
            var torisakiRec = new TORISAKIREC();
            var tskcod = "";
            int bestDistance = int.MaxValue;
            while (this.torisakiMst.ReadSqlDataReader(torisakiRec))
            {
                int zandak = this.GetZandaka(torisakiRec.tskcod);
                int distance = Math.Abs(zandak - syukeiRec.nyukin);
                // Customers whose balance is below the deposit get a large penalty added to their
                // distance. This makes any customer with balance at or above the deposit win
                // first. The penalty is half of int.MaxValue, so penalty plus distance stays under
                // bestDistance's starting value in normal ranges. Example: for a 10,000 deposit, a
                // balance of 12,000 scores 2,000, while a balance of 9,000 scores 1,000 plus the
                // penalty.
                if (zandak < syukeiRec.nyukin)
                    distance += 1073741823;
                // The comparison is strict, so among equal distances the first customer read wins.
                // When nothing matches, tskcod stays "" and the row loses its customer.
                if (distance < bestDistance)
                {
                    tskcod = torisakiRec.tskcod;
                    bestDistance = distance;
                }
            }
            this.torisakiMst.CloseSqlDataReader();
            syukeiRec.tskcod = tskcod;
        }

        private int GetZandaka(string tskcod)
        {
            // Returns the first matching entry, or 0 when the code is not cached.
            var zandakRec = zandakRecList.Find(x => x.tskcod == tskcod);
            if (zandakRec != null)
                return zandakRec.zandak;
            return 0;
        }

        private int CalcZandaka(TORISAKIREC torisakiRec, bool showProgress)
        {
            // An out-of-range closing day, including 0, is treated as 31, meaning month end after
            // the clamp below.
            int closingDay = torisakiRec.simkbn;
            if (closingDay < 1 || closingDay > 31)
                closingDay = 31;
            DateTime date = DateTime.Today;
            // When today's day is on or before the closing day, the last closing lies in the
            // previous month. On the 15th with closing day 20 this gives the previous month's
            // 20th; with closing day 10 it gives this month's 10th.
            if (date.Day <= closingDay)
                date = date.AddMonths(-1);
            // Shrinks the closing day to the month's length, so 31 in a 30-day month becomes the
            // 30th.
            for (; closingDay > DateTime.DaysInMonth(date.Year, date.Month); --closingDay)
            {
            }
            date = new DateTime(date.Year, date.Month, closingDay);
            // Reads sales lines for this customer dated after krdate. The null check and the
            // doubled quotes keep the code a valid SQL literal.
            var sql = string.Format("select * from Hanbai where tskkbn = {0} and tskcod = '{1}' and trdkbn >= 2 and trdkbn <= 4 and hizuke > '{2}' and keskbn = 0 and noukbn <> 2 and meikbn <= 4 and meikbn <> 2", tskkbn, (torisakiRec.tskcod ?? "").Replace("'", "''"), torisakiRec.krdate.ToShortDateString());
            hanbaiDat.OpenSqlDataReader(sql);
            // The stored master balance is the starting point; the scan then adds the lines after
            // krdate.
            int zandak = torisakiRec.zandak;
            int laterSales = 0;
            int laterPayments = 0;
            if (hanbaiDat.SqlDataReaderHasRows)
            {
                ProgressDialog dlg = null;
                if (showProgress)
                {
                    dlg = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sql));
                    dlg.UpperMessage = "請求額を計算中です...";
                    dlg.CancelButtonEnabled = true;
                    dlg.Start();
                }
                var hanbaiRec = new HANBAIREC();
                while (hanbaiDat.ReadSqlDataReader(hanbaiRec))
                {
                    // trdkbn 2 and 4 add to the balance and trdkbn 3 subtracts, each only up to
                    // the closing date; amounts dated later are totalled separately.
                    if (hanbaiRec.trdkbn == 2 || hanbaiRec.trdkbn == 4)
                    {
                        if (hanbaiRec.hizuke <= date)
                            zandak += hanbaiRec.kingak;
                        else
                            laterSales += hanbaiRec.kingak;
                    }
                    if (hanbaiRec.trdkbn == 3)
                    {
                        if (hanbaiRec.hizuke <= date)
                            zandak -= hanbaiRec.kingak;
                        else
                            laterPayments += hanbaiRec.kingak;
                    }
                    if (dlg != null)
                    {
                        ++dlg.Value;
                        // Cancelling returns int.MinValue, which the bulk builders check to stop
                        // their loops.
                        if (dlg.CancelButtonClicked)
                        {
                            dlg.Close();
                            hanbaiDat.CloseSqlDataReader();
                            return int.MinValue;
                        }
                    }
                }
                if (dlg != null)
                    dlg.Close();
            }
            hanbaiDat.CloseSqlDataReader();
            // The sales total collected in laterSales is never added. The result is the balance
            // at the closing day minus every later payment.
            return zandak - laterPayments;
        }

        private void ShowData()
        {
        }

        private int GetFieldIndex(Point point)
        {
            // The point must already be in field-layout coordinates, as scrollWnd_MouseClick
            // produces them. The first visible field that contains it wins, and -1 means none
            // does.
            for (int index = 0; index < this.scrollWndField.DataFields.Count; ++index)
            {
                var field = this.scrollWndField.DataFields[index];
                if (field.Visible && field.FrameRect.Contains(point))
                    return index;
            }
            return -1;
        }

        private string GetKozaMeigui(string tekiyo, int length)
        {
            // Cuts at the first '(' only when it is not the first character.
            int count = tekiyo.IndexOf('(');
            if (count > 0)
                tekiyo = tekiyo.Substring(0, count);
            // Cuts at the first run of four spaces, so "ABC DEF    XYZ" becomes "ABC DEF".
            int spacesIndex = tekiyo.IndexOf("    ");
            if (spacesIndex > 0)
                tekiyo = tekiyo.Substring(0, spacesIndex);
            // Drops everything up to the first ')'. Because the earlier cut skips a '(' at index
            // 0, "(KA)ABC(XYZ)" becomes "ABC(XYZ)".
            int closeParenIndex = tekiyo.IndexOf(')');
            if (closeParenIndex > 0)
                tekiyo = tekiyo.Substring(closeParenIndex + 1);
            // The result is trimmed, limited to length by GetLimitString, and trimmed again.
            return MyApplication.GetLimitString(tekiyo.Trim(), length).Trim();
        }

        private void BeginEdit()
        {
            // An editor that is already open is only refocused, so editIndex keeps the row it was
            // opened on.
            if (this.numericBox.Visible)
            {
                this.numericBox.Focus();
            }
            else
            {
                this.editIndex = this.scrollWnd.SelectedRowIndex;
                if (this.editIndex < 0 || this.editIndex >= this.hyoujiRecList.Count)
                    return;

                int r = this.scrollWnd.SelectedRowIndex;
                // Takes the fee column's text rectangle in character and row units and moves it to
                // the selected row before converting it to pixels.
                var cellUnitRect = this.scrollWndField.DataFields[6].TextUnitRect;
                cellUnitRect.Location = new PointF(cellUnitRect.X, (float)r);
                var drawRectangle = this.scrollWnd.GetDrawRectangle(cellUnitRect);
                // numericBox belongs to the form, not to the grid, so the rectangle is shifted by
                // the grid's position.
                drawRectangle.Offset(this.scrollWnd.Location);
                this.numericBox.Location = drawRectangle.Location;
                this.numericBox.Size = drawRectangle.Size;
                // Loads the row's current fee, and SelectAll lets typing replace it.
                this.numericBox.Value = (decimal)this.hyoujiRecList[this.editIndex].tesryo;
                this.numericBox.Visible = true;
                this.numericBox.Focus();
                this.numericBox.SelectAll();
            }
        }

        private void EndEdit()
        {
            // Nothing is written when the editor is hidden or the row index is no longer valid for
            // the view.
            if (!this.numericBox.Visible || this.editIndex < 0 || this.editIndex >= this.hyoujiRecList.Count)
                return;
            // The decimal value is cast to int, which drops any fraction.
            this.hyoujiRecList[this.editIndex].tesryo = (int)this.numericBox.Value;
            this.numericBox.Visible = false;
            this.editIndex = -1;
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.printButton = new Button();
            this.closeButton = new Button();
            this.topPanel = new Panel();
            this.statusComboBox = new ComboBox();
            this.statusCheckBox = new CheckBox();
            this.nkncodLabel = new Label();
            this.bnknamLabel = new Label();
            this.fileButton = new Button();
            this.bottomPanel = new Panel();
            this.editButton = new Button();
            this.kessaiButton = new Button();
            this.scrollWnd = new ScrollWnd();
            this.printMenu = new ContextMenuStrip(this.components);
            this.printIchiranMenuItem = new ToolStripMenuItem();
            this.statusMenu = new ContextMenuStrip(this.components);
            this.setStatus0MenuItem = new ToolStripMenuItem();
            this.setStatus1MenuItem = new ToolStripMenuItem();
            this.setStatus2MenuItem = new ToolStripMenuItem();
            this.editMenu = new ContextMenuStrip(this.components);
            this.setTokuisakiMenuItem = new ToolStripMenuItem();
            this.setAutoOneMenuItem = new ToolStripMenuItem();
            this.setAutoAllMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.calcSeikyuOneMenuItem = new ToolStripMenuItem();
            this.tcalcSeikyuAllMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.setTesuryoMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.showMotochoMenuItem = new ToolStripMenuItem();
            this.numericBox = new NumericTextBox();
            this.fileMenu = new ContextMenuStrip(this.components);
            this.importBankFileMenuItem = new ToolStripMenuItem();
            this.resetTokuisakiMenuItem = new ToolStripMenuItem();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.printMenu.SuspendLayout();
            this.statusMenu.SuspendLayout();
            this.editMenu.SuspendLayout();
            this.fileMenu.SuspendLayout();
            this.SuspendLayout();
            this.printButton.Location = new Point(96, 3);
            this.printButton.Margin = new Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new Size(80, 24);
            this.printButton.TabIndex = 1;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new EventHandler(this.printButton_Click);
            this.closeButton.Location = new Point(360, 3);
            this.closeButton.Margin = new Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(80, 24);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.topPanel.Controls.Add(this.statusComboBox);
            this.topPanel.Controls.Add(this.statusCheckBox);
            this.topPanel.Controls.Add(this.nkncodLabel);
            this.topPanel.Controls.Add(this.bnknamLabel);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.Margin = new Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new Size(1016, 30);
            this.topPanel.TabIndex = 0;
            this.statusComboBox.DisplayMember = "1";
            this.statusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.statusComboBox.FormattingEnabled = true;
            this.statusComboBox.Items.AddRange(new object[] { "未定", "確定", "除外", "完了" });
            this.statusComboBox.Location = new Point(94, 4);
            this.statusComboBox.Margin = new Padding(5);
            this.statusComboBox.Name = "statusComboBox";
            this.statusComboBox.Size = new Size(60, 23);
            this.statusComboBox.TabIndex = 23;
            this.statusComboBox.Visible = false;
            this.statusComboBox.SelectedIndexChanged += new EventHandler(this.statusComboBox_SelectedIndexChanged);
            this.statusCheckBox.AutoSize = true;
            this.statusCheckBox.Location = new Point(8, 6);
            this.statusCheckBox.Name = "statusCheckBox";
            this.statusCheckBox.Size = new Size(86, 19);
            this.statusCheckBox.TabIndex = 2;
            this.statusCheckBox.Text = "状態選択";
            this.statusCheckBox.UseVisualStyleBackColor = true;
            this.statusCheckBox.CheckedChanged += new EventHandler(this.statusCheckBox_CheckedChanged);
            this.nkncodLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.nkncodLabel.AutoSize = true;
            this.nkncodLabel.Location = new Point(961, 8);
            this.nkncodLabel.Name = "nkncodLabel";
            this.nkncodLabel.Size = new Size(47, 15);
            this.nkncodLabel.TabIndex = 1;
            this.nkncodLabel.Text = "3-5-7";
            this.bnknamLabel.Anchor = AnchorStyles.Top;
            this.bnknamLabel.AutoSize = true;
            this.bnknamLabel.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.bnknamLabel.Location = new Point(474, 6);
            this.bnknamLabel.Name = "bnknamLabel";
            this.bnknamLabel.Size = new Size(69, 19);
            this.bnknamLabel.TabIndex = 0;
            this.bnknamLabel.Text = "銀行名";
            this.fileButton.Location = new Point(184, 3);
            this.fileButton.Margin = new Padding(4);
            this.fileButton.Name = "fileButton";
            this.fileButton.Size = new Size(80, 24);
            this.fileButton.TabIndex = 2;
            this.fileButton.Text = "ファイル";
            this.fileButton.UseVisualStyleBackColor = true;
            this.fileButton.Click += new EventHandler(this.fileButton_Click);
            this.bottomPanel.Controls.Add(this.editButton);
            this.bottomPanel.Controls.Add(this.fileButton);
            this.bottomPanel.Controls.Add(this.kessaiButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Location = new Point(0, 444);
            this.bottomPanel.Margin = new Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new Size(1016, 30);
            this.bottomPanel.TabIndex = 2;
            this.editButton.Location = new Point(8, 3);
            this.editButton.Margin = new Padding(4);
            this.editButton.Name = "editButton";
            this.editButton.Size = new Size(80, 24);
            this.editButton.TabIndex = 0;
            this.editButton.Text = "編集";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new EventHandler(this.editButton_Click);
            this.kessaiButton.Location = new Point(272, 3);
            this.kessaiButton.Margin = new Padding(4);
            this.kessaiButton.Name = "kessaiButton";
            this.kessaiButton.Size = new Size(80, 24);
            this.kessaiButton.TabIndex = 3;
            this.kessaiButton.Text = "入金実行";
            this.kessaiButton.UseVisualStyleBackColor = true;
            this.kessaiButton.Click += new EventHandler(this.kessaiButton_Click);
            this.scrollWnd.DataPos = new Point(0, 0);
            this.scrollWnd.DataSize = new Size(100, 100);
            this.scrollWnd.DataUnitHeight = 16;
            this.scrollWnd.DataUnitWidth = 100;
            this.scrollWnd.Dock = DockStyle.Fill;
            this.scrollWnd.FooterHeight = 0;
            this.scrollWnd.HeaderHeight = 20;
            this.scrollWnd.Location = new Point(0, 30);
            this.scrollWnd.Margin = new Padding(5);
            this.scrollWnd.Name = "scrollWnd";
            this.scrollWnd.NameWidth = 200;
            this.scrollWnd.ScrollBars = ScrollBars.Both;
            this.scrollWnd.SelectedColumnIndex = -1;
            this.scrollWnd.SelectedColumnRecord = null;
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.SelectedRowRecord = null;
            this.scrollWnd.Size = new Size(1016, 414);
            this.scrollWnd.TabIndex = 1;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawHeaderName += new ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.DataPositionChanging += new EventHandler(this.scrollWnd_DataPositionChanging);
            this.scrollWnd.DataPositionChanged += new EventHandler(this.scrollWnd_DataPositionChanged);
            this.scrollWnd.RowIndexChanged += new EventHandler(this.scrollWnd_RowIndexChanged);
            this.scrollWnd.MouseClick += new MouseEventHandler(this.scrollWnd_MouseClick);
            this.printMenu.Items.AddRange(new ToolStripItem[] { this.printIchiranMenuItem });
            this.printMenu.Name = "printMenu";
            this.printMenu.Size = new Size(192, 26);
            this.printIchiranMenuItem.Name = "printIchiranMenuItem";
            this.printIchiranMenuItem.Size = new Size(191, 22);
            this.printIchiranMenuItem.Text = "入金取込一覧表を印刷";
            this.printIchiranMenuItem.Click += new EventHandler(this.printIchiranMenuItem_Click);
            this.statusMenu.Items.AddRange(new ToolStripItem[] { this.setStatus0MenuItem, this.setStatus1MenuItem, this.setStatus2MenuItem });
            this.statusMenu.Name = "statusMenu";
            this.statusMenu.Size = new Size(99, 70);
            this.setStatus0MenuItem.Name = "setStatus0MenuItem";
            this.setStatus0MenuItem.Size = new Size(98, 22);
            this.setStatus0MenuItem.Text = "未定";
            this.setStatus0MenuItem.Click += new EventHandler(this.setStatusMenuItem_Click);
            this.setStatus1MenuItem.Name = "setStatus1MenuItem";
            this.setStatus1MenuItem.Size = new Size(98, 22);
            this.setStatus1MenuItem.Text = "確定";
            this.setStatus1MenuItem.Click += new EventHandler(this.setStatusMenuItem_Click);
            this.setStatus2MenuItem.Name = "setStatus2MenuItem";
            this.setStatus2MenuItem.Size = new Size(98, 22);
            this.setStatus2MenuItem.Text = "除外";
            this.setStatus2MenuItem.Click += new EventHandler(this.setStatusMenuItem_Click);
            this.editMenu.Items.AddRange(new ToolStripItem[] { this.setTokuisakiMenuItem, this.resetTokuisakiMenuItem, this.setAutoOneMenuItem, this.setAutoAllMenuItem, this.toolStripSeparator3, this.calcSeikyuOneMenuItem, this.tcalcSeikyuAllMenuItem, this.toolStripSeparator1, this.setTesuryoMenuItem, this.toolStripSeparator2, this.showMotochoMenuItem });
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new Size(191, 220);
            this.setTokuisakiMenuItem.Name = "setTokuisakiMenuItem";
            this.setTokuisakiMenuItem.Size = new Size(190, 22);
            this.setTokuisakiMenuItem.Text = "得意先設定";
            this.setTokuisakiMenuItem.Click += new EventHandler(this.setTokuisakiMenuItem_Click);
            this.setAutoOneMenuItem.Name = "setAutoOneMenuItem";
            this.setAutoOneMenuItem.Size = new Size(190, 22);
            this.setAutoOneMenuItem.Text = "得意先自動設定(１件)";
            this.setAutoOneMenuItem.Click += new EventHandler(this.setAutoOneMenuItem_Click);
            this.setAutoAllMenuItem.Name = "setAutoAllMenuItem";
            this.setAutoAllMenuItem.Size = new Size(190, 22);
            this.setAutoAllMenuItem.Text = "得意先自動設定(全件)";
            this.setAutoAllMenuItem.Click += new EventHandler(this.setAutoAllMenuItem_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(187, 6);
            this.calcSeikyuOneMenuItem.Name = "calcSeikyuOneMenuItem";
            this.calcSeikyuOneMenuItem.Size = new Size(190, 22);
            this.calcSeikyuOneMenuItem.Text = "請求額計算(1件)";
            this.calcSeikyuOneMenuItem.Click += new EventHandler(this.calcSeikyuOneMenuItem_Click);
            this.tcalcSeikyuAllMenuItem.Name = "tcalcSeikyuAllMenuItem";
            this.tcalcSeikyuAllMenuItem.Size = new Size(190, 22);
            this.tcalcSeikyuAllMenuItem.Text = "請求額計算(全件)";
            this.tcalcSeikyuAllMenuItem.Click += new EventHandler(this.tcalcSeikyuAllMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(187, 6);
            this.setTesuryoMenuItem.Name = "setTesuryoMenuItem";
            this.setTesuryoMenuItem.Size = new Size(190, 22);
            this.setTesuryoMenuItem.Text = "残高を手数料にする";
            this.setTesuryoMenuItem.Click += new EventHandler(this.setTesuryoMenuItem_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(187, 6);
            this.showMotochoMenuItem.Name = "showMotochoMenuItem";
            this.showMotochoMenuItem.Size = new Size(190, 22);
            this.showMotochoMenuItem.Text = "元帳表示";
            this.showMotochoMenuItem.Click += new EventHandler(this.showMotochoMenuItem_Click);
            this.numericBox.BackColor = Color.LightCyan;
            this.numericBox.Format = "##,###,##0";
            this.numericBox.ImeMode = ImeMode.Off;
            this.numericBox.Location = new Point(458, 226);
            this.numericBox.Name = "numericBox";
            this.numericBox.Sign = true;
            this.numericBox.Size = new Size(100, 22);
            this.numericBox.TabIndex = 7;
            this.numericBox.Text = "0";
            this.numericBox.TextAlign = HorizontalAlignment.Right;
            this.numericBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericBox.Visible = false;
            this.numericBox.TextChanged += new EventHandler(this.numericBox_TextChanged);
            this.numericBox.KeyDown += new KeyEventHandler(this.numericBox_KeyDown);
            this.numericBox.Leave += new EventHandler(this.numericBox_Leave);
            this.fileMenu.Items.AddRange(new ToolStripItem[] { this.importBankFileMenuItem });
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new Size(205, 26);
            this.importBankFileMenuItem.Name = "importBankFileMenuItem";
            this.importBankFileMenuItem.Size = new Size(204, 22);
            this.importBankFileMenuItem.Text = "新規銀行取引ファイル読込";
            this.importBankFileMenuItem.Click += new EventHandler(this.importBankFileMenuItem_Click);
            this.resetTokuisakiMenuItem.Name = "resetTokuisakiMenuItem";
            this.resetTokuisakiMenuItem.Size = new Size(190, 22);
            this.resetTokuisakiMenuItem.Text = "得意先設定解除";
            this.resetTokuisakiMenuItem.Click += new EventHandler(this.resetTokuisakiMenuItem_Click);
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1016, 474);
            this.Controls.Add(this.numericBox);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.Name = "Prg528Form";
            this.Text = "銀行振込の取込";
            this.FormClosed += new FormClosedEventHandler(this.Prg528Form_FormClosed);
            this.Load += new EventHandler(this.Prg528Form_Load);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.printMenu.ResumeLayout(false);
            this.statusMenu.ResumeLayout(false);
            this.editMenu.ResumeLayout(false);
            this.fileMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One cached balance per customer code, filled by the balance builders and the balance
        /// file.
        /// </summary>
        public class ZANDAKREC
        {
            public string tskcod = "";

            public int zandak;
        }

        /// <summary>
        /// One imported deposit line with its assigned customer, fee and status; the same objects
        /// appear in both syukeiRecList and hyoujiRecList.
        /// </summary>
        public class SYUKEIREC
        {
            public string tekiyo = "";

            /// <summary>
            /// An empty string means no customer is assigned; drawing, the menus and posting all
            /// test for it.
            /// </summary>
            public string tskcod = "";

            public DateTime hizuke;

            public int nyukin;

            public int zandak;

            /// <summary>
            /// Fee entered by hand or set from the balance. Posting writes a separate fee line when
            /// it is nonzero.
            /// </summary>
            public int tesryo;

            /// <summary>
            /// Ranges 0 to 3 and indexes the label array, the background brushes and the filter
            /// combo. Posting picks up status 1 rows and sets them to 3.
            /// </summary>
            public byte status;
        }

        private IContainer components;

        private Button printButton;

        private ScrollWnd scrollWnd;

        private Button closeButton;

        private Panel topPanel;

        private Panel bottomPanel;

        private ContextMenuStrip printMenu;

        private ToolStripMenuItem printIchiranMenuItem;

        private Button fileButton;

        private Button kessaiButton;

        private Label nkncodLabel;

        private Label bnknamLabel;

        private ContextMenuStrip statusMenu;

        private ToolStripMenuItem setStatus0MenuItem;

        private ToolStripMenuItem setStatus1MenuItem;

        private ToolStripMenuItem setStatus2MenuItem;

        private ContextMenuStrip editMenu;

        private ToolStripMenuItem setTokuisakiMenuItem;

        private ToolStripMenuItem showMotochoMenuItem;

        private ToolStripMenuItem setAutoOneMenuItem;

        private ToolStripMenuItem setAutoAllMenuItem;

        private ToolStripSeparator toolStripSeparator1;

        private Button editButton;

        /// <summary>
        /// Fee editor that floats over the fee cell of the selected row while an edit is open.
        /// </summary>
        private NumericTextBox numericBox;

        private ToolStripMenuItem setTesuryoMenuItem;

        private ToolStripSeparator toolStripSeparator2;

        private ContextMenuStrip fileMenu;

        private ToolStripMenuItem importBankFileMenuItem;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripMenuItem calcSeikyuOneMenuItem;

        private ToolStripMenuItem tcalcSeikyuAllMenuItem;

        private CheckBox statusCheckBox;

        /// <summary>
        /// Item index equals the status value that CreateHyojiRecList compares against.
        /// </summary>
        private ComboBox statusComboBox;
    }
}
