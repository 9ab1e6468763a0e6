/*
 * Builds an on-screen check list that compares, for one trading partner and a chosen period, the
 * summed delivery amount against the summed billing amount per slip, keeping only slips whose
 * amounts differ plus a final total row. The constructor reads the command-line arguments and lays
 * out the columns. Showing the form opens the condition dialog. Every way of picking a partner
 * (leaving the code box, the picker dialog, the previous/next buttons) ends in recalcButton_Click,
 * which rebuilds syukeiRecList through CreateSyukeiRecList and resizes scrollWnd. The paint
 * handlers and the print button both read that shared list, with the period and tskcod it was
 * built from.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using FenviVan;

namespace Fine {
    public partial class Prg509Form : Form {
        /// <summary>
        /// Set only when the condition dialog returns OK; prevButton_Click and nextButton_Click
        /// read simkbn from it, so they rely on the dialog having been accepted first.
        /// </summary>
        Conditions conditions;
        /// <summary>
        /// Period taken from slot 5 of the condition arrays for the current tskkbn; used as the
        /// date range of both queries and passed to the report.
        /// </summary>
        DateTime bgnday, endday;
        /// <summary>
        /// Partner kind, 0 or 1 after the constructor, used as the index into per-kind arrays such
        /// as tcdime, bgnday, endday and simkbn.
        /// </summary>
        byte tskkbn = 1;
        /// <summary>
        /// tskcod is copied from the code box at each rebuild, so it names the partner whose data
        /// is in the list even if the box has since changed; nouhinName and seikyuName are column
        /// titles that /N and /S arguments can replace.
        /// </summary>
        string tskcod = "", nouhinName = "納品金額", seikyuName = "請求金額";
        Font drawFont;
        ScrollWndField scrollWndField = null;
        /// <summary>
        /// One list row: a slip keyed by date, store and slip number (recdid 0), or the single
        /// total row (recdid 99); kingak1 sums delivery amounts, kingak2 sums billing amounts, and
        /// sagaku is kingak1 minus kingak2.
        /// </summary>
        public class SYUKEIREC {
            public byte recdid;
            public DateTime hizuke;
            public short stncod;
            public int denpno;
            public byte dnpkbn;
            public byte hatkbn;
            public int kingak1;
            public int kingak2;
            public int sagaku;
        }
        /// <summary>
        /// After a successful rebuild, holds differing slips sorted by date, store and slip number,
        /// followed by one total row.
        /// </summary>
        List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        TorisakiMst torisakiMst = new TorisakiMst();
        SitenMst sitenMst = new SitenMst();
        HanbaiDat hanbaiDat = new HanbaiDat();
        public Prg509Form(string[] args) {
            // Any missing, non-numeric or out-of-range first argument falls back to 0, e.g. {} or
            // {"5"} gives 0, while {"1"} gives 1.
            if ((args.Length == 0) || (!byte.TryParse(args[0], out tskkbn)) || (tskkbn < 0) || (tskkbn > 1)) {
                tskkbn = 0;
            }
            // Every argument, the first included, is scanned; the text after a case-insensitive /N
            // or /S prefix becomes the delivery or billing title, and a later duplicate wins, e.g.
            // "/S請求額" sets seikyuName to "請求額".
            foreach (string s in args) {
                if (s.StartsWith("/N", StringComparison.CurrentCultureIgnoreCase)) {
                    nouhinName = s.Substring(2);
                } else if (s.StartsWith("/S", StringComparison.CurrentCultureIgnoreCase)) {
                    seikyuName = s.Substring(2);
                }
            }
            // Controls exist only after this call, so the label and IME settings below must follow
            // it.
            InitializeComponent();
            // The label text and the code box IME mode both follow the partner kind.
            torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);
            tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];
            // フォントとサイズの計算
            this.drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f, GraphicsUnit.Point));
            Graphics g = scrollWnd.CreateGraphics();
            // Measuring "MM" minus "M" cancels the padding MeasureString adds to every string,
            // leaving one character's width; the row height is 1.4 times the text height plus 1,
            // e.g. height 15 gives 15*14/10+1 = 22 in integer arithmetic.
            int cx = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            int cy = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
            scrollWndField = new ScrollWndField(cx, cy);
            // タイトル行フィールドの登録
            scrollWndField.AddNameTitleField("H", 0.0, 0.0, 1.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);
            // Title fields mirror the data fields one for one so each header cell sits over its
            // column; the two amount titles come from the arguments.
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 9.0, 1.0, 0.3, 0.0, 0.3, 0.0, "納品日", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 21.0, 1.0, 0.3, 0.0, 0.3, 0.0, "店名", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 11.0, 1.0, 0.2, 0.0, 0.2, 0.0, "伝票番号", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 6.0, 1.0, 0.3, 0.0, 0.3, 0.0, "区分", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 5.0, 1.0, 0.3, 0.0, 0.3, 0.0, "EOS", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 13.0, 1.0, 0.3, 0.0, 0.3, 0.0, nouhinName, true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 13.0, 1.0, 0.3, 0.0, 0.3, 0.0, seikyuName, true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 13.0, 1.0, 0.3, 0.0, 0.3, 0.0, "差異", true);
            // This last field has zero width; the draw handlers stretch a zero-width frame to the
            // window's right edge, so it fills the leftover space.
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 0.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);
            // データ行フィールドの登録
            scrollWndField.AddNameField("H", 0.0, 0.0, 1.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);
            // The order of these data fields is the index used by the switch in scrollWnd_DrawData
            // (0 date through 7 difference, 8 filler), so adding or reordering fields means
            // updating that switch.
            scrollWndField.AddDataField("H", 0.0, 0.0, 9.0, 1.0, 0.3, 0.0, 0.3, 0.0, "納品日", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 21.0, 1.0, 0.3, 0.0, 0.3, 0.0, "店名", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 11.0, 1.0, 0.1, 0.0, 0.1, 0.0, "伝票番号", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 6.0, 1.0, 0.3, 0.0, 0.3, 0.0, "区分", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 5.0, 1.0, 0.3, 0.0, 0.3, 0.0, "EOS", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 13.0, 1.0, 0.3, 0.0, 0.3, 0.0, "納品金額", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 13.0, 1.0, 0.3, 0.0, 0.3, 0.0, "請求金額", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 13.0, 1.0, 0.3, 0.0, 0.3, 0.0, "差異", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 0.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);
            // クライアントサイズ変更
            scrollWndField.RecalcLayout();
            // 明細スクロールウィンドウのプロパティを設定
            scrollWnd.HeaderHeight = cy;
            // NameWidth and DataWidth are read only after RecalcLayout has computed them.
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = cx;
            scrollWnd.DataUnitHeight = cy;
            // Width in cell units rounds up, e.g. DataWidth 1000 with cx 9 gives 999/9+1 = 112;
            // the row count stays 0 until data is loaded.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }
        /// <summary>
        /// Passing this as sender tells conditionButton_Click to close the form if the first dialog
        /// is cancelled.
        /// </summary>
        private void Prg509Form_Shown(object sender, EventArgs e) {
            conditionButton_Click(this, null);
        }
        /// <summary>
        /// On OK the conditions are saved and copied, the period label is rewritten, and the screen
        /// is cleared, so a partner must be chosen again for the new period; cancelling from the
        /// button leaves everything unchanged.
        /// </summary>
        private void conditionButton_Click(object sender, EventArgs e) {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            conditionWnd.AddPane(new ConditionPaneSeikyuKikan(tskkbn));
            conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
            ConditionDialog conditionDialog = new ConditionDialog(Text + "の条件設定", conditionWnd);
            if (conditionDialog.ShowDialog() == DialogResult.OK) {
                conditionWnd.SaveConditions();
                conditions = MyApplication.Conditions.Clone();
                // Slot 5 of the per-kind period arrays supplies this screen's dates.
                bgnday = conditions.bgnday[tskkbn, 5];
                endday = conditions.endday[tskkbn, 5];
                conditionLabel.Text = string.Format("期間:自{0}～至{1}",
                    MyApplication.GetDateString(bgnday, null),
                    MyApplication.GetDateString(endday, null));
                ClearScreen();
            } else if (sender == this) {
                Close();
            }
        }
        /// <summary>
        /// KeyPreview lets the form see Enter before the code box does; moving focus on Enter fires
        /// the box's Leave and so the lookup, and Handled stops further handling of the key.
        /// </summary>
        private void Prg509Form_KeyPress(object sender, KeyPressEventArgs e) {
            if ((e.KeyChar == '\r') && tskcodTextBox.Focused) {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Tag holds the code last looked up; an unchanged code skips the name lookup and the
        /// rebuild, while a null Tag from ClearScreen forces both.
        /// </summary>
        private void tskcodTextBox_Leave(object sender, EventArgs e) {
            if ((tskcodTextBox.Tag != null) && ((string)tskcodTextBox.Tag == tskcodTextBox.Text)) {
                return;
            }
            tskcodTextBox.Tag = tskcodTextBox.Text;
            tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, tskcodTextBox.Text.Trim());
            // An empty code makes the rebuild fail, which clears the screen.
            recalcButton_Click(this, EventArgs.Empty);
        }
        /// <summary>
        /// Tag is set before Text so a later Leave sees a matching code and does not repeat the
        /// lookup.
        /// </summary>
        private void torisakiButton_Click(object sender, EventArgs e) {
            TorisakiForm torisakiForm = new TorisakiForm(tskkbn, true);
            if (torisakiForm.ShowDialog() == DialogResult.OK) {
                tskcodTextBox.Tag = torisakiForm.SelectedRecord.tskcod;
                tskcodTextBox.Text = torisakiForm.SelectedRecord.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(torisakiForm.SelectedRecord);
                recalcButton_Click(this, EventArgs.Empty);
            }
        }
        private void prevButton_Click(object sender, EventArgs e) {
            // Picks the partner with the largest code below the current one within the same kind
            // and simkbn; with an empty box there is no upper bound, so the highest code is
            // chosen.
            string sql = string.Format("select top 1 * from torisaki where tskkbn = {0}", tskkbn);
            if (tskcodTextBox.Text.Trim() != string.Empty) {
                // Doubling apostrophes keeps the typed code inside the SQL string literal.
                sql += string.Format(" and tskcod < '{0}'", tskcodTextBox.Text.Trim().Replace("'", "''"));
            }
            sql += string.Format(" and simkbn = {0}", conditions.simkbn[tskkbn]);
            sql += " order by tskcod desc";
            torisakiMst.OpenSqlDataReader(sql);
            TORISAKIREC torisakiRec = new TORISAKIREC();
            // When no row is found (already at the first partner) nothing changes; Tag is not
            // updated here, so the next Leave of the box repeats the lookup.
            bool bSuccess = torisakiMst.ReadSqlDataReader(torisakiRec);
            torisakiMst.CloseSqlDataReader();
            if (bSuccess) {
                tskcodTextBox.Text = torisakiRec.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(torisakiRec);
                recalcButton_Click(this, EventArgs.Empty);
            }
        }
        private void nextButton_Click(object sender, EventArgs e) {
            // Picks the smallest code above the current one; an empty box compares above '', so
            // the lowest code is chosen.
            string sql = string.Format("select top 1 * from torisaki where tskkbn = {0} and tskcod > '{1}'", tskkbn, tskcodTextBox.Text.Trim().Replace("'", "''"));
            sql += string.Format(" and simkbn = {0}", conditions.simkbn[tskkbn]);
            sql += " order by tskcod";
            torisakiMst.OpenSqlDataReader(sql);
            TORISAKIREC torisakiRec = new TORISAKIREC();
            bool bSuccess = torisakiMst.ReadSqlDataReader(torisakiRec);
            torisakiMst.CloseSqlDataReader();
            if (bSuccess) {
                tskcodTextBox.Text = torisakiRec.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(torisakiRec);
                recalcButton_Click(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// A false result means the code was empty and clears the screen; otherwise selection and
        /// scroll reset and the row count becomes the list size, total row included.
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e) {
            if (!CreateSyukeiRecList()) {
                ClearScreen();
                return;
            }
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
        }
        private void printButton_Click(object sender, EventArgs e) {
            Prg509Report prg509Report = new Prg509Report();
            // Uses tskcod and the list from the last rebuild, not the current box text.
            prg509Report.Print(tskcod, bgnday, endday, syukeiRecList, nouhinName, seikyuName);
        }
        private void closeButton_Click(object sender, EventArgs e) {
            Close();
        }
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e) {
            // The name header is a single blank cell drawn with the title brushes.
            foreach (ScrollWndField.FIELDINFO fi in scrollWndField.NameTitleFields) {
                if (fi.Visible) {
                    scrollWnd.DrawFrame(e.Graphics, fi.FrameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush,
                        fi.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e) {
            foreach (ScrollWndField.FIELDINFO fi in scrollWndField.DataTitleFields) {
                if (fi.Visible) {
                    Rectangle frameRect = fi.FrameRect;
                    Rectangle textRect = fi.TextRect;
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;
                    // Header cells shift by the horizontal scroll offset; a zero-width cell
                    // starting at Left 900 in a 1016-wide window gets width 116, and one starting
                    // past the edge stays zero.
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush, textRect,
                        StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }
        /// <summary>
        /// Draws only the name column's frames, one per visible row, with the cursor brush on the
        /// selected row; no text is written.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e) {
            int dy = e.DrawRect.Y;
            for (int iRecIndex = e.DrawRange.Top; iRecIndex < e.DrawRange.Bottom; iRecIndex++) {
                Brush recordBrush = (iRecIndex == scrollWnd.SelectedRowIndex) ?
                    MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
                for (int iNameIndex = 0; iNameIndex < scrollWndField.NameFields.Count; iNameIndex++) {
                    ScrollWndField.FIELDINFO fi = scrollWndField.NameFields[iNameIndex];
                    if (fi.Visible) {
                        Rectangle frameRect = fi.FrameRect;
                        Rectangle textRect = fi.TextRect;
                        frameRect.Y += dy;
                        textRect.Y += dy;
                        scrollWnd.DrawFrame(e.Graphics, frameRect, recordBrush, null, 0);
                    }
                }
                dy += e.DrawRect.Height;
            }
        }
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e) {
            int dy = e.DrawRect.Y;
            for (int iRecIndex = e.DrawRange.Top; iRecIndex < e.DrawRange.Bottom; iRecIndex++) {
                // The drawn range can run past the list, and such rows get empty frames.
                SYUKEIREC syukeiRec = (iRecIndex < syukeiRecList.Count) ? syukeiRecList[iRecIndex] : null;
                // Selected row wins, then total rows (recdid not 0) use the total brushes, and
                // ordinary or empty rows use the data brushes.
                Brush brush1 = (iRecIndex == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush :
                    syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;
                Brush brush2 = (iRecIndex == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush :
                    syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;
                for (int iFieldIndex = 0; iFieldIndex < scrollWndField.DataFields.Count; iFieldIndex++) {
                    ScrollWndField.FIELDINFO fi = scrollWndField.DataFields[iFieldIndex];
                    if (fi.Visible) {
                        Rectangle frameRect = fi.FrameRect;
                        Rectangle textRect = fi.TextRect;
                        frameRect.X += e.Offset.X;
                        frameRect.Y += dy;
                        textRect.X += e.Offset.X;
                        textRect.Y += dy;
                        if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
                            frameRect.Width = scrollWnd.Width - frameRect.Left;
                        }
                        scrollWnd.DrawFrame(e.Graphics, frameRect, brush1, null, 0);
                        // No text for empty rows or for the trailing filler column.
                        if (syukeiRec == null || iFieldIndex >= scrollWndField.DataFields.Count - 1) {
                            continue;
                        }
                        switch (iFieldIndex) {
                            case 0: // 納品日
                                // Date, store name, slip number, type and EOS are written only on
                                // slip rows; on the total row these cells stay blank except the
                                // store column's label.
                                if (syukeiRec.recdid == 0) {
                                    scrollWnd.DrawText(e.Graphics, MyApplication.GetDateString(syukeiRec.hizuke, "yy/MM/dd"),
                                        drawFont, brush2, textRect, StringAlignment.Center, StringAlignment.Center, true);
                                }
                                break;
                            case 1: // 店名
                                if (syukeiRec.recdid == 0) {
                                    // The store name is looked up on every paint from tskcod and
                                    // the row's store code.
                                    scrollWnd.DrawText(e.Graphics, sitenMst.GetName(tskkbn, tskcod, syukeiRec.stncod),
                                        drawFont, brush2, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                } else {
                                    scrollWnd.DrawText(e.Graphics, "※ 合　　　　　計 ※",
                                        drawFont, brush2, textRect, StringAlignment.Center, StringAlignment.Center, true);
                                }
                                break;
                            case 2: // 伝票番号
                                if (syukeiRec.recdid == 0) {
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.denpno.ToString(),
                                        drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                }
                                break;
                            case 3: // 区分
                                if (syukeiRec.recdid == 0) {
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.dnpkbn.ToString(),
                                        drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                }
                                break;
                            case 4: // EOS
                                // "EOS" appears only on slip rows whose hatkbn is 1.
                                if (syukeiRec.recdid != 0 || syukeiRec.hatkbn != 1) { break; }
                                scrollWnd.DrawText(e.Graphics, "EOS",
                                    drawFont, brush2, textRect, StringAlignment.Center, StringAlignment.Center, false);
                                break;
                            case 5: // 納品金
                                // Amounts use thousand separators, e.g. 1234567 shows as
                                // "1,234,567", 0 as "0" and -500 as "-500".
                                scrollWnd.DrawText(e.Graphics, syukeiRec.kingak1.ToString("###,##0"),
                                    drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 6: // 請求金
                                scrollWnd.DrawText(e.Graphics, syukeiRec.kingak2.ToString("###,##0"),
                                    drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 7: // 差異
                                scrollWnd.DrawText(e.Graphics, syukeiRec.sagaku.ToString("###,##0"),
                                    drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            default:
                                break;
                        }
                    }
                }
                dy += e.DrawRect.Height;
            }
        }
        /// <summary>
        /// Empties the list and both partner boxes; the null Tag makes the next Leave look up even
        /// an unchanged code.
        /// </summary>
        private void ClearScreen() {
            syukeiRecList.Clear();
            tskcodTextBox.Tag = null;
            tskcodTextBox.Text = "";
            tsknamTextBox.Text = "";
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
            scrollWnd.Invalidate();
        }
        /// <summary>
        /// Returns false only for an empty code; otherwise merges delivery and billing sums per
        /// slip, drops slips whose sums match, appends a total, and returns true.
        /// </summary>
        private bool CreateSyukeiRecList() {
            // The raw text is used, so a code of spaces passes this check and is queried as typed.
            tskcod = tskcodTextBox.Text;
            if (tskcod == string.Empty) {
                syukeiRecList.Clear();
                return false;
            }
            string tskcodSql = tskcod.Replace("'", "''");
            // 取引先の納品データを読み込んで、金額を集計する
            syukeiRecList.Clear();
            // Delivery rows (trdkbn 1) are filtered by nouhzk and sorted by nouhzk, stncod and
            // denpno so that all rows of one slip are adjacent, which the grouping loop below
            // relies on; the dates are formatted with the current culture's short date pattern.
            string sql =
            $"select * from Hanbai where tskkbn = {tskkbn} and tskcod = '{tskcodSql}'" +
            $" and nouhzk >= '{bgnday.ToShortDateString()}' and nouhzk <= '{endday.ToShortDateString()}'" +
            " and trdkbn = 1 and noukbn <> 2 and meikbn < 2" +
            " order by nouhzk, stncod, denpno";
            // The progress maximum is the matching row count, and Value rises by one per row read.
            ProgressDialog pd = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(sql));
            pd.UpperMessage = "納品データを集めています...";
            pd.CancelButtonEnabled = true;
            pd.Start();
            hanbaiDat.OpenSqlDataReader(sql);
            HANBAIREC hanbaiRec = new HANBAIREC();
            bool bSuccess = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            // Each outer pass starts a record from the current row; the inner loop adds amounts
            // while the key matches and stops with the next slip's row already read, e.g. rows
            // (S1,100,300), (S1,100,200), (S1,101,50) on one date give sums 500 and 50.
            while (bSuccess) {
                SYUKEIREC syukeiRec = new SYUKEIREC();
                syukeiRec.hizuke = hanbaiRec.nouhzk;
                syukeiRec.stncod = hanbaiRec.stncod;
                syukeiRec.denpno = hanbaiRec.denpno;
                syukeiRec.dnpkbn = hanbaiRec.dnpkbn;
                syukeiRec.hatkbn = hanbaiRec.hatkbn;
                while (bSuccess) {
                    if (hanbaiRec.nouhzk != syukeiRec.hizuke || hanbaiRec.stncod != syukeiRec.stncod ||
                        hanbaiRec.denpno != syukeiRec.denpno) {
                        break;
                    }
                    syukeiRec.kingak1 += hanbaiRec.kingak;
                    bSuccess = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                    pd.Value++;
                }
                syukeiRecList.Add(syukeiRec);
            }
            hanbaiDat.CloseSqlDataReader();
            pd.Close();
            // 取引先の請求データを読み込んで、金額を集計する
            sql =
            $"select * from Hanbai where tskkbn = {tskkbn} and tskcod = '{tskcodSql}'" +
            $" and hizuke >= '{bgnday.ToShortDateString()}' and hizuke <= '{endday.ToShortDateString()}'" +
            " and trdkbn = 2 and noukbn <> 2 and meikbn < 2" +
            " order by hizuke, stncod, denpno";
            pd = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(sql));
            pd.UpperMessage = "請求データを集めています...";
            pd.CancelButtonEnabled = true;
            pd.Start();
            hanbaiDat.OpenSqlDataReader(sql);
            bSuccess = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            // Same grouping as above, summing into kingak2.
            while (bSuccess) {
                SYUKEIREC syukeiRec = new SYUKEIREC();
                syukeiRec.hizuke = hanbaiRec.hizuke;
                syukeiRec.stncod = hanbaiRec.stncod;
                syukeiRec.denpno = hanbaiRec.denpno;
                syukeiRec.dnpkbn = hanbaiRec.dnpkbn;
                syukeiRec.hatkbn = hanbaiRec.hatkbn;
                while (bSuccess) {
                    if (hanbaiRec.hizuke != syukeiRec.hizuke || hanbaiRec.stncod != syukeiRec.stncod ||
                        hanbaiRec.denpno != syukeiRec.denpno) {
                        break;
                    }
                    syukeiRec.kingak2 += hanbaiRec.kingak;
                    bSuccess = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                    pd.Value++;
                }
                // 挿入すべき位置を探す
                int iInsertIndex;
                // Finds the first row whose key is not below the new key; e.g. in
                // [(d,S1,100),(d,S2,7)], the key (d,S1,120) stops at index 1 because S1 is below
                // S2.
                for (iInsertIndex = 0; iInsertIndex < syukeiRecList.Count; iInsertIndex++) {
                    if (syukeiRec.hizuke < syukeiRecList[iInsertIndex].hizuke) {
                        break;
                    } else if (syukeiRec.hizuke == syukeiRecList[iInsertIndex].hizuke &&
                        (syukeiRec.stncod < syukeiRecList[iInsertIndex].stncod || syukeiRec.stncod == syukeiRecList[iInsertIndex].stncod &&
                        syukeiRec.denpno <= syukeiRecList[iInsertIndex].denpno)) {
                        break;
                    }
                }
                // 挿入すべき位置が末尾でないかつ伝票番号が同じだった場合
                if (iInsertIndex != syukeiRecList.Count && syukeiRec.hizuke == syukeiRecList[iInsertIndex].hizuke &&
                    syukeiRec.stncod == syukeiRecList[iInsertIndex].stncod && syukeiRec.denpno == syukeiRecList[iInsertIndex].denpno) {
                    syukeiRecList[iInsertIndex].kingak2 += syukeiRec.kingak2;
                } else {
                    syukeiRecList.Insert(iInsertIndex, syukeiRec);
                }
            }
            hanbaiDat.CloseSqlDataReader();
            pd.Close();
            // 合計を求めて、納品金額と請求金額が同じ場合はリストから削除し、差異を求める
            SYUKEIREC total = new SYUKEIREC();
            total.recdid = 99;
            for (int i = 0; i < syukeiRecList.Count; i++) {
                total.kingak1 += syukeiRecList[i].kingak1;
                total.kingak2 += syukeiRecList[i].kingak2;
                if (syukeiRecList[i].kingak1 != syukeiRecList[i].kingak2) {
                    syukeiRecList[i].sagaku = syukeiRecList[i].kingak1 - syukeiRecList[i].kingak2;
                } else {
                    // Removing a row shifts later rows down, so --i revisits the same index.
                    syukeiRecList.RemoveAt(i);
                    --i;
                }
            }
            total.sagaku = total.kingak1 - total.kingak2;
            // The total row is appended even when no slip differs, so the screen then shows only
            // the total.
            syukeiRecList.Add(total);
            return true;
        }
    }
}
