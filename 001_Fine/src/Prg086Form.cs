/*
 * Shows, for one code in the code box and one delivery date chosen in a condition dialog, the
 * matching Hanbai rows in a scrolling grid, and can print them. The condition dialog opens when
 * the form is first shown, and cancelling that first dialog closes the form. A new code can come
 * from typing and leaving the box, the picker dialog, or the prev/next buttons. Each of these
 * fills the name box and calls recalcButton_Click. That method rebuilds syukeiRecList through
 * CreateSyukeiRecList and resizes scrollWnd. scrollWnd's paint events then draw the headers and
 * rows from the scrollWndField layout and that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using FenviVan;

namespace Fine
{
    public partial class Prg086Form : Form
    {
        /// <summary>
        /// Fixed at 1 and never changed here. It indexes CompanySetting.tcdime and is passed to
        /// torisakiMst, sitenMst, TorisakiForm and the torisaki queries. The Hanbai queries in
        /// CreateSyukeiRecList write tskkbn = 1 as a literal instead of using this field.
        /// </summary>
        private byte tskkbn = 1;
        /// <summary>
        /// CreateSyukeiRecList sets this to 1 or 2, depending on which query returned rows. It
        /// picks hizuke or jchhzk for the date column and is handed to the report.
        /// </summary>
        private byte trdkbn = 1;
        /// <summary>
        /// Set only when the condition dialog ends with OK.
        /// </summary>
        private Conditions conditions;
        /// <summary>
        /// Read from conditions.hizuke[1, 4]. It filters the Hanbai query and is printed in the
        /// report.
        /// </summary>
        private DateTime nouhzk;
        /// <summary>
        /// The grid's row index is the index into this list. It holds the detail rows of each
        /// group, each followed by a summary copy whose linnum is 99.
        /// </summary>
        private List<HANBAIREC> syukeiRecList = new List<HANBAIREC>();
        /// <summary>
        /// Stops a nested call to recalcButton_Click from starting a second rebuild while one is in
        /// progress.
        /// </summary>
        private bool syukeiNow = false;
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();
        /// <summary>
        /// A fixed-pitch font, so every character has the same advance and the unit width measured
        /// below fits any text.
        /// </summary>
        private Font drawFont;
        private ScrollWndField scrollWndField;

        /// <summary>
        /// Builds the grid layout once. Rows appear only after a code is chosen.
        /// </summary>
        public Prg086Form(string[] args)
        {
            InitializeComponent();

            // 取引先のIMEモードを判定
            tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[this.tskkbn];

            // 取引先のコードの名称
            torisakiLabel.Text = MyApplication.GetTorisakiKindName(this.tskkbn);

            // 固定幅フォントを作成
            drawFont = FenviVan.ApplicationFont.CreateFixedPitchFont(
                new Font("MS ゴシック", 11, GraphicsUnit.Point));

            // 座標型を初期化
            Graphics gr = scrollWnd.CreateGraphics();
            // Measuring "MM" minus "M" gives the advance of one character without the fixed extra
            // margin MeasureString adds to every call. For example, 23 - 14 gives 9.
            int unitWidth = (int)gr.MeasureString("MM", drawFont).Width
                            - (int)gr.MeasureString("M", drawFont).Width;
            // One row is 1.4 times the text height, plus 1, in integer math. For example, height
            // 15 gives 15*14/10+1 = 22.
            int unitHeight = (int)gr.MeasureString("M", drawFont).Height * 14 / 10 + 1;
            // Each title entry below has a data entry at the same index, with the same width
            // argument and visibility flag. scrollWnd_DrawData chooses what to draw by column
            // index 0 to 14, so adding or reordering a field means changing both lists and that
            // switch.
            scrollWndField = new ScrollWndField(unitWidth, unitHeight);

            // 名称タイトルを設定
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.2, 0.0, 0.2, 0.0, "", true);

            // タイトルを設定
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.2, 0.0, 0.2, 0.0, "発注区分", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.2, 0.0, 0.2, 0.0, "発注日", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.2, 0.0, 0.2, 0.0, "コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.2, 0.0, 0.2, 0.0, "支店名", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 5, 1, 0.2, 0.0, 0.2, 0.0, "部門", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.2, 0.0, 0.2, 0.0, "伝区分", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.2, 0.0, 0.2, 0.0, "便番号", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 11, 1, 0.2, 0.0, 0.2, 0.0, "伝票番号", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 16, 1, 0.2, 0.0, 0.2, 0.0, "商品コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 33, 1, 0.2, 0.0, 0.2, 0.0, "商品名", true);
            // The last argument hides this column unless CompanySetting.kkkkbn is 1, and the next
            // one unless irskbn is 1. Hidden fields keep their index, because the draw loops count
            // every field and skip only the invisible ones.
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.2, 0.0, 0.2, 0.0, "規格",
                (CompanySetting.kkkkbn == 1));
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.2, 0.0, 0.2, 0.0, "入り数",
                (CompanySetting.irskbn == 1));
            scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.2, 0.0, 0.2, 0.0, "受注数量", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.2, 0.0, 0.2, 0.0, "出荷数量", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 5, 1, 0.2, 0.0, 0.2, 0.0, "欠品", true);
            // A zero-width filler. The draw handlers stretch any frame whose width is 0 to the
            // right edge of scrollWnd.
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.2, 0.0, 0.2, 0.0, "", true);

            // 名称部の項目を設定
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.2, 0.0, 0.2, 0.0, "", true);

            // データ部の項目を設定
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.2, 0.0, 0.2, 0.0, "発注区分", true);
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.2, 0.0, 0.2, 0.0, "発注日", true);
            scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.2, 0.0, 0.2, 0.0, "コード", true);
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.2, 0.0, 0.2, 0.0, "支店名", true);
            scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.2, 0.0, 0.2, 0.0, "部門", true);
            scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.2, 0.0, 0.2, 0.0, "伝区分", true);
            scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.2, 0.0, 0.2, 0.0, "便番号", true);
            scrollWndField.AddDataField("H", 0, 0, 11, 1, 0, 0.0, 0, 0.0, "伝票番号", true);
            scrollWndField.AddDataField("H", 0, 0, 16, 1, 0.2, 0.0, 0.2, 0.0, "商品コード", true);
            scrollWndField.AddDataField("H", 0, 0, 33, 1, 0.2, 0.0, 0.2, 0.0, "商品名", true);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.2, 0.0, 0.2, 0.0, "規格",
                (CompanySetting.kkkkbn == 1));
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.2, 0.0, 0.2, 0.0, "入り数",
                (CompanySetting.irskbn == 1));
            scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.2, 0.0, 0.2, 0.0, "受注数量", true);
            scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.2, 0.0, 0.2, 0.0, "出荷数量", true);
            scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.2, 0.0, 0.2, 0.0, "欠品", true);
            // The matching zero-width data filler. DrawData never draws text into the last field.
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.2, 0.0, 0.2, 0.0, "", true);

            // フィールドの位置・幅を再計算
            scrollWndField.RecalcLayout();

            // スクロールウィンドウの高さ・幅を設定
            scrollWnd.HeaderHeight = unitHeight;
            // The name column width comes from the layout once RecalcLayout has run, so these
            // lines must follow it.
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = unitWidth;
            scrollWnd.DataUnitHeight = unitHeight;
            // The width is the data width rounded up to whole units. For example, 1000 px at unit
            // 9 gives 999/9+1 = 112 units. The height of 0 rows stays until recalcButton_Click
            // sets it.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }

        /// <summary>
        /// Passing this as the sender tells conditionButton_Click that the call is the initial one.
        /// </summary>
        private void Prg086Form_Shown(object sender, EventArgs e)
        {
            conditionButton_Click(this, null);
        }

        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            // The pane's indices (1, 4) must match the hizuke[1, 4] read after OK.
            condWnd.AddPane(new ConditionPaneHizuke(1, 4));

            ConditionDialog dlg = new ConditionDialog(this.Text + "の条件設定", condWnd);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                condWnd.SaveConditions();

                // The form works from its own clone, taken after SaveConditions. nouhzk is set
                // only here, so the date changes only through this dialog.
                conditions = MyApplication.Conditions.Clone();
                nouhzk = conditions.hizuke[1, 4];

                conditionLabel.Text = string.Format("納品日 {0}",
                    MyApplication.GetDateString(nouhzk, null));

                // A new date makes the old list meaningless, so the code, the name and the rows
                // are cleared and focus returns to the code box.
                ClearScreen();
                tskcodTextBox.Focus();
            }
            else
            {
                // Only the call from Prg086Form_Shown passes this, so cancelling from the button
                // leaves the form as it was.
                if (sender == this)
                    this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control.
        /// </summary>
        private void Prg086Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                if (tskcodTextBox.Focused)
                {
                    // Enter in the code box moves focus on, which raises tskcodTextBox_Leave and
                    // with it the lookup and recalculation. Handled keeps the key from reaching
                    // the box.
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    e.Handled = true;
                }
            }
        }

        private void tskcodTextBox_Leave(object sender, EventArgs e)
        {
            // Tag holds the last code that was looked up. An unchanged code skips the lookup and
            // the rebuild. After ClearScreen, Tag is null, so the next Leave always proceeds, even
            // for an empty box.
            if (tskcodTextBox.Tag != null && (string)tskcodTextBox.Tag == tskcodTextBox.Text)
                return;
            tskcodTextBox.Tag = tskcodTextBox.Text;
            // The name result decides whether recalcButton_Click queries at all: an empty name
            // gives an empty list.
            tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, tskcodTextBox.Text.Trim());

            recalcButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Also wired to the code box's DoubleClick.
        /// </summary>
        private void torisakiButton_Click(object sender, EventArgs e)
        {
            TorisakiForm dlg = new TorisakiForm(tskkbn, true);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Tag is set to the chosen code before Text, so the next Leave sees no change and
                // does not rebuild a second time.
                tskcodTextBox.Tag = dlg.SelectedRecord.tskcod;
                tskcodTextBox.Text = dlg.SelectedRecord.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(dlg.SelectedRecord);

                recalcButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// With an empty box, this selects the highest tskcod. Otherwise it selects the highest one
        /// below the current code. Quotes are doubled so the code stays inside its SQL string
        /// literal.
        /// </summary>
        private void prevButton_Click(object sender, EventArgs e)
        {
            if (tskcodTextBox.Text.Trim() == string.Empty)
            {
                torisakiMst.OpenSqlDataReader(string.Format (
                    "select top 1 * from torisaki where tskkbn = {0} order by tskcod desc",
                    this.tskkbn));
            }
            else
            {
                torisakiMst.OpenSqlDataReader(string.Format (
                    "select top 1 * from torisaki where tskkbn = {0} and tskcod < '{1}' order by tskcod desc",
                    this.tskkbn, tskcodTextBox.Text.Trim().Replace("'", "''")));
            }

            TORISAKIREC trcRec = new TORISAKIREC();
            // Only the first row is read. The reader is closed before recalcButton_Click opens its
            // own reader on hanbaiDat.
            bool hasRecord = torisakiMst.ReadSqlDataReader(trcRec);

            torisakiMst.CloseSqlDataReader();

            // With no neighbouring code, nothing changes and the box keeps its value.
            if (hasRecord)
            {
                tskcodTextBox.Tag = trcRec.tskcod;
                tskcodTextBox.Text = trcRec.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(trcRec);

                recalcButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The lowest tskcod above the current one. An empty box compares below any non-empty code,
        /// so it yields the first code.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            torisakiMst.OpenSqlDataReader(string.Format(
                "select top 1 * from torisaki where tskkbn = {0} and tskcod > '{1}' order by tskcod",
                this.tskkbn, tskcodTextBox.Text.Trim().Replace("'", "''")));

            TORISAKIREC trcRec = new TORISAKIREC();
            bool hasRecord = torisakiMst.ReadSqlDataReader(trcRec);

            torisakiMst.CloseSqlDataReader();

            if (hasRecord)
            {
                tskcodTextBox.Tag = trcRec.tskcod;
                tskcodTextBox.Text = trcRec.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(trcRec);

                recalcButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Run by the button and by every code change.
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            if (syukeiNow)
                return;

            syukeiNow = true;

            // The name, not the code, decides this. An empty name clears the list without a query.
            if (tsknamTextBox.Text == string.Empty)
                syukeiRecList.Clear();
            else
                CreateSyukeiRecList(true);

            // Selection and scroll are reset and the row count follows the list. The result of
            // CreateSyukeiRecList is not checked, and a cancelled rebuild leaves the list empty.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);

            scrollWnd.Invalidate();

            syukeiNow = false;
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            Prg086Report prg086Rpt = new Prg086Report();
            // Uses the trdkbn left by the latest CreateSyukeiRecList, together with the list as it
            // stands now.
            prg086Rpt.Print(this.trdkbn, tskcodTextBox.Text.Trim(), nouhzk, syukeiRecList);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The name header has one blank field, drawn with title colours.
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fi in scrollWndField.NameTitleFields)
            {
                if (fi.Visible)
                {
                    scrollWnd.DrawFrame(e.Graphics, fi.FrameRect, MyApplication.TitleBackBrush);
                    scrollWnd.DrawText(e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush, fi.TextRect,
                        StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Fields are shifted by e.Offset.X to follow horizontal scrolling. A zero-width frame
        /// starting at 900 in a 1016-wide window becomes 116 wide. One starting past the right edge
        /// stays at 0.
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fi in scrollWndField.DataTitleFields)
            {
                if (fi.Visible)
                {
                    Rectangle frameRect = fi.FrameRect;
                    Rectangle textRect = fi.TextRect;
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;

                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                        frameRect.Width = scrollWnd.Width - frameRect.Left;

                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush);
                    scrollWnd.DrawText(e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush, textRect,
                        StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// The name column has no text. It draws only a background per row, with the cursor colour
        /// on the selected row.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            int drawY = e.DrawRect.Y;

            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {
                Brush backBrush = (row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush);

                for (int col = 0; col < scrollWndField.NameFields.Count; col++)
                {
                    ScrollWndField.FIELDINFO fi = scrollWndField.NameFields[col];

                    if (fi.Visible)
                    {
                        Rectangle frameRect = fi.FrameRect;
                        Rectangle textRect = fi.TextRect;
                        frameRect.Y += drawY;
                        textRect.Y += drawY;

                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush);
                    }
                }

                // DrawRect.Height is one row, so drawY steps down one row per loop, from the first
                // row to be painted.
                drawY += e.DrawRect.Height;
            }
        }

        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int drawY = e.DrawRect.Y;
            SYOHINREC shnRec = new SYOHINREC();

            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {
                // Rows past the end of the list are still drawn, as empty frames.
                HANBAIREC hbiRec = (row < syukeiRecList.Count ? syukeiRecList[row] : null);

                Brush backBrush = (row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush);
                Brush foreBrush = (row == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush);

                for (int col = 0; col < scrollWndField.DataFields.Count; col++)
                {
                    ScrollWndField.FIELDINFO fi = scrollWndField.DataFields[col];

                    if (fi.Visible)
                    {
                        Rectangle frameRect = fi.FrameRect;
                        Rectangle textRect = fi.TextRect;
                        frameRect.X += e.Offset.X;
                        frameRect.Y += drawY;
                        textRect.X += e.Offset.X;
                        textRect.Y += drawY;

                        if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                            frameRect.Width = scrollWnd.Width - frameRect.Left;

                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush);

                        // Text is skipped in the filler column and on summary rows, which are
                        // those with linnum 99, so summary rows show as blank frames.
                        if (hbiRec != null && col < scrollWndField.DataFields.Count - 1 && hbiRec.linnum != 99)
                        {
                            // Columns 0 to 7 are drawn only on the first row of a run with the
                            // same inphzk, grpnum and inpnum. Columns 8 and up are drawn on every
                            // row. row <= 0 is tested first, so row 0 never reads index -1. A
                            // summary row carries its group's keys, so the row after it still
                            // counts as the start of a new run.
                            if (col >= 8 || row <= 0 || syukeiRecList[row - 1].inphzk != hbiRec.inphzk
                                || syukeiRecList[row - 1].grpnum != hbiRec.grpnum || syukeiRecList[row - 1].inpnum != hbiRec.inpnum)
                            {
                                switch (col)
                                {
                                    case 0:
                                        // hatkbn 1 shows "EOS". Any other value shows the other
                                        // label.
                                        scrollWnd.DrawText(e.Graphics, (hbiRec.hatkbn == 1 ? "EOS" : "その他"),
                                            drawFont, foreBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                        break;
                                    case 1:
                                        // The date shown matches the column the chosen query
                                        // sorted on: hizuke for trdkbn 1, jchhzk for trdkbn 2.
                                        string hatnam = MyApplication.GetDateString(
                                            (trdkbn == 1 ? hbiRec.hizuke : hbiRec.jchhzk), "yy/MM/dd");
                                        scrollWnd.DrawText(e.Graphics, hatnam, drawFont, foreBrush, textRect,
                                            StringAlignment.Near, StringAlignment.Center, true);
                                        break;
                                    case 2:
                                        scrollWnd.DrawText(e.Graphics, hbiRec.stncod.ToString(), drawFont, foreBrush, textRect,
                                            StringAlignment.Far, StringAlignment.Center, false);
                                        break;
                                    case 3:
                                        // Looked up once per painted row.
                                        scrollWnd.DrawText(e.Graphics, sitenMst.GetShortName(tskkbn, hbiRec.tskcod, hbiRec.stncod),
                                            drawFont, foreBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                        break;
                                    case 4:
                                        scrollWnd.DrawText(e.Graphics, hbiRec.buncod.ToString(), drawFont, foreBrush, textRect,
                                           StringAlignment.Far, StringAlignment.Center, false);
                                        break;
                                    case 5:
                                        scrollWnd.DrawText(e.Graphics, hbiRec.dnpkbn.ToString(), drawFont, foreBrush, textRect,
                                           StringAlignment.Far, StringAlignment.Center, false);
                                        break;
                                    case 6:
                                        scrollWnd.DrawText(e.Graphics, hbiRec.binnum.ToString(), drawFont, foreBrush, textRect,
                                           StringAlignment.Far, StringAlignment.Center, false);
                                        break;
                                    case 7:
                                        scrollWnd.DrawText(e.Graphics, hbiRec.denpno.ToString(), drawFont, foreBrush, textRect,
                                           StringAlignment.Far, StringAlignment.Center, false);
                                        break;
                                    case 8:
                                        scrollWnd.DrawText(e.Graphics, hbiRec.shncod, drawFont, foreBrush, textRect,
                                            StringAlignment.Near, StringAlignment.Center, false);
                                        break;
                                    case 9:
                                        scrollWnd.DrawText(e.Graphics, hbiRec.shnnam, drawFont, foreBrush, textRect,
                                            StringAlignment.Near, StringAlignment.Center, false);
                                        break;
                                    case 10:
                                        scrollWnd.DrawText(e.Graphics, hbiRec.kikaku, drawFont, foreBrush, textRect,
                                            StringAlignment.Near, StringAlignment.Center, false);
                                        break;
                                    case 11:
                                        scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(hbiRec.irisu),
                                            drawFont, foreBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                        break;
                                    case 12:
                                        scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(hbiRec.jsuryo),
                                            drawFont, foreBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                        break;
                                    case 13:
                                        scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(hbiRec.suryo),
                                            drawFont, foreBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                        break;
                                    case 14:
                                        // The "#" format prints nothing for 0.
                                        scrollWnd.DrawText(e.Graphics, hbiRec.kpncod.ToString("#"), drawFont, foreBrush, textRect,
                                           StringAlignment.Far, StringAlignment.Center, false);
                                        break;
                                }
                            }
                        }
                    }
                }

                drawY += e.DrawRect.Height;
            }
        }

        private void ClearScreen()
        {
            // A null Tag makes the next tskcodTextBox_Leave perform the lookup even if the text is
            // unchanged.
            tskcodTextBox.Tag = null;
            tskcodTextBox.Text = "";
            tsknamTextBox.Text = "";
            syukeiRecList.Clear();

            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);

            scrollWnd.Invalidate();
        }

        /// <summary>
        /// Returns false only when the user cancels the progress dialog. An empty result still
        /// returns true.
        /// </summary>
        private bool CreateSyukeiRecList(bool showProgress)
        {
            syukeiRecList.Clear();
            // trdkbn is reset first, so it stays 1 whenever the first query has rows.
            this.trdkbn = 1;

            // The date is sent as ToShortDateString, the current culture's short date text.
            string sql = string.Format(
                "select * from Hanbai where tskkbn = 1 and trdkbn = 1 and trdtyp = 0 "
                + "and tskcod = '{0}' and nouhzk = '{1}' and noukbn <> 2 and meikbn = 0 "
                + "order by hizuke, stncod, buncod, hatkbn, dnpkbn, binnum, denpno, inphzk, grpnum, inpnum, linnum",
                tskcodTextBox.Text.Trim().Replace("'", "''"), nouhzk.ToShortDateString());
            hanbaiDat.OpenSqlDataReader(sql);
            if (!hanbaiDat.SqlDataReaderHasRows)
            {
                hanbaiDat.CloseSqlDataReader();

                this.trdkbn = 2;

                // Runs only when no trdkbn 1 rows exist. It sorts by jchhzk instead of hizuke.
                sql = string.Format(
                    "select * from Hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 "
                    + "and tskcod = '{0}' and nouhzk = '{1}' and noukbn <> 2 and meikbn = 0 "
                    + "order by jchhzk,\tstncod, buncod, hatkbn, dnpkbn,\tbinnum, denpno, inphzk, grpnum, inpnum, linnum", 
                    tskcodTextBox.Text.Trim().Replace("'", "''"), nouhzk.ToShortDateString());
                hanbaiDat.OpenSqlDataReader(sql);
                if (!hanbaiDat.SqlDataReaderHasRows)
                {
                    hanbaiDat.CloseSqlDataReader();
                    // Both queries were empty, so the list stays cleared.
                    return true;
                }
            }

            ProgressDialog pgsDlg = null;

            if (showProgress)
            {
                // The progress maximum comes from counting the same sql that the reader runs, so
                // it matches whichever query was used.
                pgsDlg = new ProgressDialog(this.Text, 0,
                    MdoTable.GetSelRecordCount(sql));
                pgsDlg.UpperMessage = "表示するデータを集計中です...";
                pgsDlg.CancelButtonEnabled = true;
                pgsDlg.Start();
            }

            // hanRec is one buffer that each read overwrites, so every row kept is a clone.
            HANBAIREC hanRec = new HANBAIREC();
            bool hasRecord = hanbaiDat.ReadSqlDataReader(hanRec);
            while (hasRecord)
            {
                // The summary starts as a copy of the group's first row, with linnum set to 99 and
                // kingak set to 0.
                HANBAIREC hbiRec = (HANBAIREC)hanRec.Clone();

                hbiRec.linnum = 99;
                hbiRec.kingak = 0;

                while (hasRecord)
                {
                    // A group is a run of consecutive rows with equal inphzk, grpnum and inpnum,
                    // in the ORDER BY's order. For example, rows A1, A2, B1 become A1, A2, A(99,
                    // summed kingak), B1, B(99).
                    if (hanRec.inphzk == hbiRec.inphzk && hanRec.grpnum == hbiRec.grpnum && hanRec.inpnum == hbiRec.inpnum)
                    {
                        syukeiRecList.Add((HANBAIREC)hanRec.Clone());

                        if (showProgress)
                        {
                            pgsDlg.Value++;
                            // On cancel, the partial list is discarded and the reader and dialog
                            // are closed before returning false.
                            if (pgsDlg.CancelButtonClicked)
                            {
                                syukeiRecList.Clear();
                                hanbaiDat.CloseSqlDataReader();
                                pgsDlg.Close();
                                return false;
                            }
                        }

                        // The summary's kingak is the sum over the group's rows.
                        hbiRec.kingak += hanRec.kingak;
                        hasRecord = hanbaiDat.ReadSqlDataReader(hanRec);
                    }
                    else
                    {
                        break;
                    }
                }

                // Appended after its detail rows, once the run ends or the data runs out.
                syukeiRecList.Add(hbiRec);
            }

            hanbaiDat.CloseSqlDataReader();

            if (showProgress)
                pgsDlg.Close();

            return true;
        }
    }
}
