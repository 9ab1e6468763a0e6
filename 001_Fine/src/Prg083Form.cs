/*
 * Builds and prints a per-product picking list for one customer (取引先) on one delivery date, with a
 * quantity column for each of that customer's branches. On Shown, the condition dialog fixes
 * nouhzk and conditions.hcukbn. Choosing a customer code by typing and leaving the box, the
 * picker, or ▲/▼ calls recalcButton_Click. That handler has CreateSyukeiRecList fill sitenCodeList
 * and syukeiRecList, then InitRecordView rebuilds the columns from sitenCodeList, and the
 * scrollWnd draw handlers paint rows from syukeiRecList. Printing "this customer" hands those same
 * two lists to Prg083Report, so the two lists are the state shared by the aggregation, the grid
 * and the report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    // ピッキングリスト印刷
    public class Prg083Form : Form
    {
        /// <summary>
        /// Used as the first index into CompanySetting.tcdime and conditions.hizuke, and as tskkbn
        /// in every SQL filter here.
        /// </summary>
        private byte tskkbn = 1; // 取引先区分 1=得意先 2=仕入先
        /// <summary>
        /// CreateSyukeiRecList reuses this field as its loop counter, so after a call it holds the
        /// trade kind whose query returned rows, or 3 when neither did.
        /// </summary>
        private byte trdkbn = 1; // 取引区分 1 通常取引 2 直送取引
        /// <summary>
        /// Picks which Hanbai quantity is summed: 1 sums jsuryo, 2 puts hakosu into the branch
        /// columns and shows the box column, any other value sums suryo.
        /// </summary>
        private int suryoKind; // 数量種別 0=pcs 1=パック 2=ケース
        /// <summary>
        /// A clone taken only when the condition dialog returns OK; it stays null until then, and
        /// aggregation and printing read hcukbn from it.
        /// </summary>
        private Conditions conditions;
        private DateTime nouhzk; // 納品日
        /// <summary>
        /// Branch codes for the current customer in stncod order; column 6+i of the grid and
        /// ucwake[i] belong to entry i, and a trailing 0 stands for the "その他" bucket.
        /// </summary>
        private List<short> sitenCodeList = new List<short>();
        /// <summary>
        /// One row per product code, or the grand total row that CreateSyukeiRecList marks with
        /// recdid 99.
        /// </summary>
        public class SYUKEIREC
        {
            public byte recdid; // 0:明細行 それ以外:合計行
            // 以下検索キー
            public DateTime jchhzk;
            public DateTime nouhzk;
            public decimal irisu;
            public decimal jsuryo;
            public decimal nsuryo;
            // 以下情報
            public string shncod = "";
            public string kikaku = "";
            public int hakosu = 0;
            public decimal suryo = 0;
            /// <summary>
            /// Sized sitenCodeList.Count + 1 at creation; the extra last slot collects rows whose
            /// stncod is not in sitenCodeList.
            /// </summary>
            public decimal[] ucwake; // 支店・事業所別数量
        }
        /// <summary>
        /// Product rows in shncod order, followed by one total row whenever at least one product
        /// row exists.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private SyohinMst syohinMst = new SyohinMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();
        /// <summary>
        /// Set for the whole of recalcButton_Click so that a nested call made while an aggregation
        /// is still running returns at once.
        /// </summary>
        private bool syukeiNow = false;
        private Font drawFont;
        private ScrollWndField scrollWndField;
        private System.ComponentModel.IContainer components;
        private Button printButton;
        private Button conditionButton;
        private ScrollWnd scrollWnd;
        private Button closeButton;
        private Panel topPanel;
        private Panel bottomPanel;
        private Label conditionLabel;
        private Button recalcButton;
        private Button nextButton;
        private Button prevButton;
        private Button torisakiButton;
        private Label torisakiLabel;
        private MultiByteTextBox tsknamTextBox;
        private TextBox tskcodTextBox;
        private ContextMenuStrip printMenu;
        private ToolStripMenuItem printThisMenuItem;
        private ToolStripMenuItem printbatchMenuItem;

        /// <summary>
        /// sitenCodeList is still empty here, so the first layout has only the fixed columns.
        /// </summary>
        public Prg083Form(string[] args)
        {
            InitializeComponent();
            torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);
            tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];
            InitRecordView();
		}

        /// <summary>
        /// Passing this as the sender means that cancelling this first dialog closes the form.
        /// </summary>
        private void Prg087Form_Shown(object sender, EventArgs e)
        {
			conditionButton_Click(this, null);
        }

        /// <summary>
        /// On OK, the dialog's choices are saved to MyApplication.Conditions and a clone is kept.
        /// nouhzk is read from slot 4, the same slot the date pane was built with. hcukbn indexes a
        /// four-item label array, so it is expected to be 0–3, and 3 means "all". The customer is
        /// then cleared, and nothing is recomputed until a customer is chosen again.
        /// </summary>
        private void conditionButton_Click(object sender, EventArgs e)
        {
			ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			condWnd.AddPane(new ConditionPaneHizuke(tskkbn, (byte)4));
			condWnd.AddPane(new ConditionPaneHachuKubun());
			ConditionDialog condDlg = new ConditionDialog(this.Text + "の条件設定", condWnd);
			if (condDlg.ShowDialog() == DialogResult.OK) { // 条件が変更された
	            condWnd.SaveConditions();
                conditions = MyApplication.Conditions.Clone();
                nouhzk = conditions.hizuke[tskkbn, 4];
                conditionLabel.Text = string.Format(
                    "納品日:{0} 発注区分:{1}",
                    MyApplication.GetDateString(nouhzk, null),
                    new string[] { "通常", "EOS", "FAX", "全て" }[conditions.hcukbn]);
                ClearScreen();
                tskcodTextBox.Focus();
			}
			else { // キャンセルされた
                // Cancelling from the button (sender is the button) leaves the form open.
                if (sender == this) { // Shown then Wnd Close
                    Close();
                }
			}
        }

		/// <summary>
		/// KeyPreview is true, so the form sees Enter before the text box does. Moving focus here
		/// fires tskcodTextBox_Leave, which recalculates.
		/// </summary>
		private void Prg087Form_KeyPress(object sender, KeyPressEventArgs e)
        {
			// キーストロークが漏れる場合がある（対策）
			if (e.KeyChar == '\r' && tskcodTextBox.Focused) {
				SelectNextControl(ActiveControl, true, true, true, true);
				e.Handled = true;
			}
        }

        /// <summary>
        /// Tag holds the code that was last looked up, so leaving the box without changing the text
        /// does not re-run the aggregation. If the looked-up name is empty, recalc shows an empty
        /// list.
        /// </summary>
        private void tskcodTextBox_Leave(object sender, EventArgs e)
        {
            if (tskcodTextBox.Tag != null && (string)tskcodTextBox.Tag == tskcodTextBox.Text) {
                return;
            }
            tskcodTextBox.Tag = tskcodTextBox.Text;
            tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, tskcodTextBox.Text.Trim());
            recalcButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Tag is set before Text so that a later Leave sees no change and does not recalculate a
        /// second time.
        /// </summary>
        private void torisakiButton_Click(object sender, EventArgs e)
        {
            TorisakiForm wnd = new TorisakiForm(tskkbn, true);
            if (wnd.ShowDialog() == DialogResult.OK) {
                tskcodTextBox.Tag = wnd.SelectedRecord.tskcod;
                tskcodTextBox.Text = wnd.SelectedRecord.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(wnd.SelectedRecord);
                recalcButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// With an empty code this jumps to the highest tskcod; otherwise it jumps to the nearest
        /// lower one. Single quotes are doubled to keep the SQL literal intact, and when no row is
        /// found nothing changes.
        /// </summary>
        private void prevButton_Click(object sender, EventArgs e)
        {
            if (tskcodTextBox.Text.Trim() == string.Empty) {
                torisakiMst.OpenSqlDataReader(string.Format("select top 1 * from torisaki where tskkbn = {0} order by tskcod desc", tskkbn));
            } else {
                torisakiMst.OpenSqlDataReader(string.Format("select top 1 * from torisaki where tskkbn = {0} and tskcod < '{1}' order by tskcod desc", tskkbn, tskcodTextBox.Text.Trim().Replace("'", "''")));
            }
            TORISAKIREC rec = new TORISAKIREC();
            bool b = torisakiMst.ReadSqlDataReader(rec);
            torisakiMst.CloseSqlDataReader();
            if (b) {
                tskcodTextBox.Tag = rec.tskcod;
                tskcodTextBox.Text = rec.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(rec);
                recalcButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Moves to the next tskcod in string order after the current text; when no row is found,
        /// the screen is left as it is.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            torisakiMst.OpenSqlDataReader(string.Format("select top 1 * from torisaki where tskkbn = {0} and tskcod > '{1}' order by tskcod", tskkbn, tskcodTextBox.Text.Trim().Replace("'", "''")));
            TORISAKIREC rec = new TORISAKIREC();
            bool b = torisakiMst.ReadSqlDataReader(rec);
            torisakiMst.CloseSqlDataReader();
            if (b) {
                tskcodTextBox.Tag = rec.tskcod;
                tskcodTextBox.Text = rec.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(rec);
                recalcButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// An empty name box means no valid customer, so the list is emptied instead of being
        /// queried.
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            if (syukeiNow) {
                return;
            }
            syukeiNow = true;
            if (tsknamTextBox.Text == string.Empty) {
                syukeiRecList.Clear();
            } else {
                CreateSyukeiRecList(tskcodTextBox.Text.Trim(), sitenCodeList, syukeiRecList, true);
            }
            // The layout must be rebuilt after aggregation, because CreateSyukeiRecList may have
            // appended the 0 entry to sitenCodeList. For example, 2 branches plus unmatched rows
            // give 6 fixed columns, 3 branch columns and the filler column.
            InitRecordView();
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            // The row count includes the total row; the width comes from the layout just rebuilt.
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
            syukeiNow = false;
        }

        /// <summary>
        /// The single-customer item is offered only when a code is entered.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            printThisMenuItem.Visible = tskcodTextBox.Text.Trim() != string.Empty;
            printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
		}

        // この取引先の印刷
        private void printThisMenuItem_Click(object sender, EventArgs e)
        {
			// Prints the lists from the last recalculation, so the printout matches the grid
			// rather than current database contents.
			Prg083Report report = new Prg083Report(this);
			report.Print(tskcodTextBox.Text.Trim(), nouhzk, conditions.hcukbn, suryoKind, sitenCodeList, syukeiRecList);
        }

        // 条件指定印刷
        private void printbatchMenuItem_Click(object sender, EventArgs e)
        {
            // Only the date, order kind and quantity kind are passed; no on-screen list is used.
            Prg083Report report = new Prg083Report(this);
            report.PrintBatch(nouhzk, conditions.hcukbn, suryoKind);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO field in scrollWndField.NameTitleFields) {
                if (field.Visible) {
                    scrollWnd.DrawFrame(e.Graphics, field.FrameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, field.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Header cells shift by the horizontal scroll offset. A zero-width field, the trailing
        /// filler, is stretched to the right edge of the window.
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO field in scrollWndField.DataTitleFields) {
                if (field.Visible) {
                    Rectangle fr = field.FrameRect;
                    Rectangle tr = field.TextRect;
                    fr.X += e.Offset.X;
                    tr.X += e.Offset.X;
                    if (fr.Width == 0 && fr.Left < scrollWnd.Width) {
                        fr.Width = scrollWnd.Width - fr.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, fr, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, tr, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Draws only the background of the narrow name column, highlighting the selected row; no
        /// text is written there.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++) {
                Brush backBrush = row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
                for (int col = 0; col < scrollWndField.NameFields.Count; col++) {
                    ScrollWndField.FIELDINFO field = scrollWndField.NameFields[col];
                    if (field.Visible) {
                        Rectangle fr = field.FrameRect;
                        Rectangle tr = field.TextRect;
                        fr.Y += y;
                        tr.Y += y;
                        scrollWnd.DrawFrame(e.Graphics, fr, backBrush, null, 0);
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Rows past the end of syukeiRecList are drawn as empty data-colored cells. rec is reused
        /// for every row and is refreshed by GetRecord. For the total row its contents are never
        /// displayed, because the product-master columns are drawn only when recdid is 0.
        /// </summary>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            SYOHINREC rec = new SYOHINREC();
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++) {
                SYUKEIREC r = (row < syukeiRecList.Count) ? syukeiRecList[row] : null;
                if (r != null) {
                    syohinMst.GetRecord(rec, r.shncod);
                }
                // Selection wins over everything; otherwise detail rows and empty rows use the
                // data colors, and the total row uses the total colors.
                Brush backBrush = row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
                                    r == null || r.recdid == 0 ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;
                Brush textBrush = row == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
                                    r == null || r.recdid == 0 ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;
                for (int col = 0; col < scrollWndField.DataFields.Count; col++) {
                    ScrollWndField.FIELDINFO field = scrollWndField.DataFields[col];
                    if (field.Visible) {
                        Rectangle fr = field.FrameRect;
                        Rectangle tr = field.TextRect;
                        fr.X += e.Offset.X;
                        fr.Y += y;
                        tr.X += e.Offset.X;
                        tr.Y += y;
                        if (fr.Width == 0 && fr.Left < scrollWnd.Width) {
                            fr.Width = scrollWnd.Width - fr.Left;
                        }
                        scrollWnd.DrawFrame(e.Graphics, fr, backBrush, null, 0);
                        // The last column is the empty filler, so it gets a frame but no text.
                        if (r != null && col < scrollWndField.DataFields.Count - 1) {
                            switch (col) {
                                case 0 :
                                    if (r.recdid == 0) {
                                        scrollWnd.DrawText(e.Graphics, r.shncod, drawFont, textBrush, tr, StringAlignment.Near, StringAlignment.Center, false);
                                    }
                                    break;
                                case 1:
                                    if (r.recdid == 0) {
                                        scrollWnd.DrawText(e.Graphics, rec.shnnam, drawFont, textBrush, tr, StringAlignment.Near, StringAlignment.Center, false);
                                    }
                                    else {
                                        scrollWnd.DrawText(e.Graphics, "※  合    　　　　計  ※", drawFont, textBrush, tr, StringAlignment.Center, StringAlignment.Center, true);
                                    }
                                    break;
                                case 2:
                                    if (r.recdid == 0) {
                                        scrollWnd.DrawText(e.Graphics, rec.kikaku, drawFont, textBrush, tr, StringAlignment.Near, StringAlignment.Center, false);
                                    }
                                    break;
                                case 3:
                                    if (r.recdid == 0) {
                                        scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(rec.irisu), drawFont, textBrush, tr, StringAlignment.Far, StringAlignment.Center, false);
                                    }
                                    break;
                                case 4:
                                    // With the "##,###" format a zero count renders as an empty
                                    // cell.
                                    scrollWnd.DrawText(e.Graphics, r.hakosu.ToString("##,###"), drawFont, textBrush, tr, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 5:
                                    scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(r.suryo), drawFont, textBrush, tr, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                default:
                                    // Column 6+i shows ucwake[i]. Slot sitenCodeList.Count appears
                                    // only after the 0 entry has been appended. With no branches
                                    // in the master, every quantity lands in ucwake[0] and only
                                    // the totals columns show it.
                                    int i = col - 6;
                                    if (i >= 0 && i < sitenCodeList.Count) {
                                        // In box mode the branch columns hold box counts, so they
                                        // use the plain integer format.
                                        if (suryoKind == 2) {
                                            scrollWnd.DrawText(e.Graphics, r.ucwake[i].ToString("##,###"), drawFont, textBrush, tr, StringAlignment.Far, StringAlignment.Center, false);
                                        }
                                        else {
                                            scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(r.ucwake[i]), drawFont, textBrush, tr, StringAlignment.Far, StringAlignment.Center, false);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Resetting Tag to null makes the next Leave look the code up again even if the same text
        /// is typed.
        /// </summary>
        private void ClearScreen()
        {
            tskcodTextBox.Tag = null;
            tskcodTextBox.Text = "";
            tsknamTextBox.Text = "";
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
            scrollWnd.Invalidate();
        }

        /// <summary>
        /// Widths are in character units of the fixed-pitch font. Title fields and data fields are
        /// added in the same order, so column indexes match between header and body. Visibility of
        /// the spec, per-pack and box columns comes from CompanySetting flags and suryoKind.
        /// </summary>
        private void InitRecordView()
        {
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f, GraphicsUnit.Point));
            Graphics g = scrollWnd.CreateGraphics();
            // The width of "MM" minus that of "M" gives one character's advance without the
            // padding that MeasureString adds.
            int unitw = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // Integer arithmetic: a 15-pixel glyph height gives 15*14/10+1 = 22 pixels per row.
            int unith = (int)g.MeasureString("M", drawFont).Height * 14/10 + 1;

            scrollWndField = new ScrollWndField(unitw, unith);
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 16, 1, 0.3, 0, 0.3, 0, "商品コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.kkkkbn == 1);
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", CompanySetting.irskbn == 1);
            scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, CompanySetting.hksnam, suryoKind == 2);
            scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "数量計", true);
            string torisakiCode = tskcodTextBox.Text.Trim();
            for (int i = 0; i < sitenCodeList.Count; i++) {
                // Branch code 0 is the unmatched bucket and is titled "その他"; real branch names are
                // cut to 6 characters.
                string s = sitenCodeList[i] > 0 ? MyApplication.GetLimitString(sitenMst.GetShortName(tskkbn, torisakiCode, sitenCodeList[i]), 6) : "その他";
                scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, s, true);
            }
            // A zero-width trailing field that the draw handlers stretch to fill the rest of the
            // window.
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataField("H", 0, 0, 16, 1, 0.3, 0, 0.3, 0, "商品コード", true);
            scrollWndField.AddDataField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.kkkkbn == 1);
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", CompanySetting.irskbn == 1);
            scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "箱数", suryoKind == 2);
            scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "数量計", true);
            for (int i = 0; i < sitenCodeList.Count; i++) {
                scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "数量", true);
            }
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.RecalcLayout();
            scrollWnd.HeaderHeight = unith;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = unitw;
            scrollWnd.DataUnitHeight = unith;
            // A ceiling division into character units: a DataWidth of 800 with unitw 8 gives
            // 799/8+1 = 100.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }

        /// <summary>
        /// Clears and refills both passed lists and returns false only when the user cancels the
        /// progress dialog, or true otherwise, including when no data exist. The grouping relies on
        /// the query's "order by shncod"; it also reads nouhzk, conditions, suryoKind and tskkbn
        /// from the form.
        /// </summary>
        public bool CreateSyukeiRecList(string tskcod, List<short> sitenCodeList, List<SYUKEIREC> syukeiRecList, bool showProgress = false)
        {
            string tskcodSql = tskcod == null ? null : tskcod.Replace("'", "''");
            // sitenCodeListを作成（納品日ごとに歯抜けがあるとおかしくなるので、excelexpkbnを条件にしないことに注意）
            sitenCodeList.Clear();
            sitenMst.OpenSqlDataReader(string.Format(
                "select * from siten where tskkbn = {0} and tskcod = '{1}' order by stncod", tskkbn, tskcodSql));
            SITENREC siten = new SITENREC();
            while (sitenMst.ReadSqlDataReader(siten)) {
                sitenCodeList.Add(siten.stncod);
            }
            sitenMst.CloseSqlDataReader();
            // syukeiRecListを作成
            syukeiRecList.Clear();
            string sql = "";
            // Kind 1 is tried first, and the first kind with rows wins, leaving its reader open;
            // when kind 1 has rows, kind 2 rows are not read at all.
            for (trdkbn = 1; trdkbn <= 2; trdkbn++) { // 通常取引と直送取引で、存在しない方は表示しないよう処理
                sql = string.Format(
                    "select * from Hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = {2} and tskcod = '{3}' and nouhzk = '{4}' and noukbn <> 2 and meikbn < 2",
                    tskkbn, trdkbn, 0, tskcodSql, nouhzk
                );
                if (conditions.hcukbn != 3) {
                    sql += string.Format(" and hatkbn = {0}", conditions.hcukbn);
                }
                sql += " order by shncod";
                hanbaiDat.OpenSqlDataReader(sql);
                if (hanbaiDat.SqlDataReaderHasRows) {
                    break;
                }
                hanbaiDat.CloseSqlDataReader();
            }
            // No rows for either kind: the list stays empty, but sitenCodeList is already filled,
            // so the branch columns still appear.
            if (trdkbn > 2) { // 該当日のデータが無い
                return true;
            }
            ProgressDialog prg = null;
            if (showProgress) {
                // The maximum is the row count of the same SQL, and Value advances once per row
                // read.
                prg = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sql));
                prg.UpperMessage = "表示するデータを集計中です...";
                prg.CancelButtonEnabled = true;
                prg.Start();
            }
            HANBAIREC rec = new HANBAIREC();
            // A priming read. The inner loop stops on the first row of the next product and leaves
            // it in rec, so the outer loop starts the next group without reading again.
            bool next = hanbaiDat.ReadSqlDataReader(rec);
            SYUKEIREC total = new SYUKEIREC();
            total.recdid = 99;
            total.ucwake = new decimal[sitenCodeList.Count + 1];
            bool found = false;
            while (next) {
                SYUKEIREC r = new SYUKEIREC();
                r.shncod = rec.shncod;
                r.ucwake = new decimal[sitenCodeList.Count + 1];
                while (next) {
                    if (rec.shncod != r.shncod) { // コードブレイク
                        break;
                    }
                    int i = 0;
                    // A linear search; an unknown stncod leaves i equal to Count, the extra ucwake
                    // slot.
                    while (i < sitenCodeList.Count && rec.stncod != sitenCodeList[i]) {
                        i++;
                    }
                    if (i == sitenCodeList.Count) { // 店舗マスタに無い支店・事業所コード
                        found = true;
                    }
                    r.hakosu += rec.hakosu;
                    // Example with suryoKind 2: rows (branch A, hakosu 2, suryo 24) and (branch B,
                    // hakosu 1, suryo 12) give hakosu 3, suryo 36 and ucwake [2, 1, 0].
                    r.suryo += suryoKind == 1 ? rec.jsuryo : rec.suryo;
                    r.ucwake[i] += suryoKind == 1 ? rec.jsuryo : suryoKind == 2 ? rec.hakosu : rec.suryo;
                    next = hanbaiDat.ReadSqlDataReader(rec);
                    if (showProgress) {
                        prg.Value++;
                        // On cancel the list is emptied and false is returned, while sitenCodeList
                        // keeps the branches already read; recalcButton_Click ignores the result
                        // and shows the empty list.
                        if (prg.CancelButtonClicked) {
                            syukeiRecList.Clear();
                            hanbaiDat.CloseSqlDataReader();
                            prg.Close();
                            return false;
                        }
                    }
                }
                syukeiRecList.Add(r);
                total.hakosu += r.hakosu;
                total.suryo += r.suryo;
                for (int i = 0; i < sitenCodeList.Count + 1; i++) {
                    total.ucwake[i] += r.ucwake[i];
                }
            }
            // No total row is added for an empty result.
            if (syukeiRecList.Count > 0) {
                syukeiRecList.Add(total);
            }
            hanbaiDat.CloseSqlDataReader();
            // Appended after aggregation, so the new last column lines up with the extra ucwake
            // slot; it is not added when the customer has no branch rows at all.
            if (found && sitenCodeList.Count > 0) {
                sitenCodeList.Add(0); // その他を追加
            }
            if (showProgress) {
                prg.Close();
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires Shown and KeyPress (with KeyPreview on), Leave and DoubleClick
        /// on the code box (DoubleClick opens the picker), the four scrollWnd draw events, and the
        /// two print menu items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.printButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.nextButton = new System.Windows.Forms.Button();
            this.prevButton = new System.Windows.Forms.Button();
            this.torisakiButton = new System.Windows.Forms.Button();
            this.torisakiLabel = new System.Windows.Forms.Label();
            this.tsknamTextBox = new FenviVan.MultiByteTextBox();
            this.tskcodTextBox = new System.Windows.Forms.TextBox();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printbatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.printMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(96, 3);
            this.printButton.Margin = new System.Windows.Forms.Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(80, 24);
            this.printButton.TabIndex = 1;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // conditionButton
            // 
            this.conditionButton.Location = new System.Drawing.Point(4, 3);
            this.conditionButton.Margin = new System.Windows.Forms.Padding(5);
            this.conditionButton.Name = "conditionButton";
            this.conditionButton.Size = new System.Drawing.Size(50, 24);
            this.conditionButton.TabIndex = 0;
            this.conditionButton.Text = "条件";
            this.conditionButton.UseVisualStyleBackColor = true;
            this.conditionButton.Click += new System.EventHandler(this.conditionButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(184, 3);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 24);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.nextButton);
            this.topPanel.Controls.Add(this.prevButton);
            this.topPanel.Controls.Add(this.torisakiButton);
            this.topPanel.Controls.Add(this.torisakiLabel);
            this.topPanel.Controls.Add(this.tsknamTextBox);
            this.topPanel.Controls.Add(this.tskcodTextBox);
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 0;
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nextButton.Location = new System.Drawing.Point(990, 4);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(22, 22);
            this.nextButton.TabIndex = 7;
            this.nextButton.TabStop = false;
            this.nextButton.Text = "▼";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // prevButton
            // 
            this.prevButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prevButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.prevButton.Location = new System.Drawing.Point(968, 4);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(22, 22);
            this.prevButton.TabIndex = 6;
            this.prevButton.TabStop = false;
            this.prevButton.Text = "▲";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // torisakiButton
            // 
            this.torisakiButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.torisakiButton.Location = new System.Drawing.Point(946, 4);
            this.torisakiButton.Name = "torisakiButton";
            this.torisakiButton.Size = new System.Drawing.Size(22, 22);
            this.torisakiButton.TabIndex = 5;
            this.torisakiButton.TabStop = false;
            this.torisakiButton.Text = "...";
            this.torisakiButton.UseVisualStyleBackColor = true;
            this.torisakiButton.Click += new System.EventHandler(this.torisakiButton_Click);
            // 
            // torisakiLabel
            // 
            this.torisakiLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.torisakiLabel.AutoSize = true;
            this.torisakiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.torisakiLabel.Location = new System.Drawing.Point(621, 8);
            this.torisakiLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.torisakiLabel.Name = "torisakiLabel";
            this.torisakiLabel.Size = new System.Drawing.Size(52, 15);
            this.torisakiLabel.TabIndex = 2;
            this.torisakiLabel.Text = "取引先";
            // 
            // tsknamTextBox
            // 
            this.tsknamTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tsknamTextBox.Location = new System.Drawing.Point(746, 4);
            this.tsknamTextBox.MaxLength = 40;
            this.tsknamTextBox.Name = "tsknamTextBox";
            this.tsknamTextBox.ReadOnly = true;
            this.tsknamTextBox.Size = new System.Drawing.Size(200, 22);
            this.tsknamTextBox.TabIndex = 4;
            this.tsknamTextBox.TabStop = false;
            // 
            // tskcodTextBox
            // 
            this.tskcodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tskcodTextBox.Location = new System.Drawing.Point(677, 4);
            this.tskcodTextBox.MaxLength = 8;
            this.tskcodTextBox.Name = "tskcodTextBox";
            this.tskcodTextBox.Size = new System.Drawing.Size(69, 22);
            this.tskcodTextBox.TabIndex = 3;
            this.tskcodTextBox.DoubleClick += new System.EventHandler(this.torisakiButton_Click);
            this.tskcodTextBox.Leave += new System.EventHandler(this.tskcodTextBox_Leave);
            // 
            // conditionLabel
            // 
            this.conditionLabel.AutoSize = true;
            this.conditionLabel.Location = new System.Drawing.Point(56, 7);
            this.conditionLabel.Name = "conditionLabel";
            this.conditionLabel.Size = new System.Drawing.Size(0, 15);
            this.conditionLabel.TabIndex = 1;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.recalcButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 444);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
            this.bottomPanel.TabIndex = 2;
            // 
            // recalcButton
            // 
            this.recalcButton.Location = new System.Drawing.Point(8, 3);
            this.recalcButton.Margin = new System.Windows.Forms.Padding(4);
            this.recalcButton.Name = "recalcButton";
            this.recalcButton.Size = new System.Drawing.Size(80, 24);
            this.recalcButton.TabIndex = 0;
            this.recalcButton.Text = "再計算";
            this.recalcButton.UseVisualStyleBackColor = true;
            this.recalcButton.Click += new System.EventHandler(this.recalcButton_Click);
            // 
            // scrollWnd
            // 
            this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
            this.scrollWnd.DataSize = new System.Drawing.Size(100, 100);
            this.scrollWnd.DataUnitHeight = 16;
            this.scrollWnd.DataUnitWidth = 100;
            this.scrollWnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollWnd.FooterHeight = 0;
            this.scrollWnd.HeaderHeight = 20;
            this.scrollWnd.Location = new System.Drawing.Point(0, 30);
            this.scrollWnd.Margin = new System.Windows.Forms.Padding(5);
            this.scrollWnd.Name = "scrollWnd";
            this.scrollWnd.NameWidth = 200;
            this.scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.scrollWnd.SelectedColumnIndex = -1;
            this.scrollWnd.SelectedColumnRecord = null;
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.SelectedRowRecord = null;
            this.scrollWnd.Size = new System.Drawing.Size(1016, 414);
            this.scrollWnd.TabIndex = 1;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            // 
            // printMenu
            // 
            this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printThisMenuItem,
            this.printbatchMenuItem});
            this.printMenu.Name = "printMenu";
            this.printMenu.Size = new System.Drawing.Size(269, 70);
            // 
            // printThisMenuItem
            // 
            this.printThisMenuItem.Name = "printThisMenuItem";
            this.printThisMenuItem.Size = new System.Drawing.Size(268, 22);
            this.printThisMenuItem.Text = "このピッキングリストを印刷";
            this.printThisMenuItem.Click += new System.EventHandler(this.printThisMenuItem_Click);
            // 
            // printbatchMenuItem
            // 
            this.printbatchMenuItem.Name = "printbatchMenuItem";
            this.printbatchMenuItem.Size = new System.Drawing.Size(268, 22);
            this.printbatchMenuItem.Text = "条件指定でピッキングリストを印刷";
            this.printbatchMenuItem.Click += new System.EventHandler(this.printbatchMenuItem_Click);
            // 
            // Prg083Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 474);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Prg083Form";
            this.Text = "ピッキングリスト";
            this.Shown += new System.EventHandler(this.Prg087Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg087Form_KeyPress);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.printMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
