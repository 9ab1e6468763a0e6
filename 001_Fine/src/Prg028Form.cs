/*
 * Shows promissory notes from the Hanbai table whose due date falls in a chosen period, and prints
 * the same list through a paged report. The constructor fixes the column layout once, from the
 * font's measured character size. Showing the form opens the condition dialog, and each accepted
 * period rebuilds syukeiRecList. Each due date contributes its detail rows, then one day-total row
 * carrying the running total. The scroll window's four draw events read only that list and the
 * layout, and the print button hands the same list to Prg028Report, which splits it into pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;


namespace Fine
{
    /// <summary>
    /// 手形管理表画面。
    /// </summary>
    public class Prg028Form : Form
    {
        /// <summary>
        /// 取引先区分（0:仕入先,1:販売先）。
        /// </summary>
        byte              tskkbn;                                   // 取引先区分

        /// <summary>
        /// 現在の条件。
        /// </summary>
        Conditions        conditions;                               // 現在の条件

        /// <summary>
        /// 表示対象の開始日。
        /// </summary>
        DateTime          bgnday;                                   // 表示対象の開始日

        /// <summary>
        /// 表示対象の終了日。
        /// </summary>
        DateTime          endday;                                   // 表示対象の終了日

        /// <summary>
        /// 集計用レコードのリスト。
        /// </summary>
        List<SYUKEIREC>   syukeiRecList = new List<SYUKEIREC>();    // 集計用レコードのリスト

        /// <summary>
        /// 明細表示用のフォント。
        /// </summary>
        Font              drawFont;                                 // 明細表示用のフォント

        /// <summary>
        /// 区分マスタへのアクセス用オブジェクト。
        /// </summary>
        KubunMst          kubunMst = new KubunMst();                // 区分マスタへのアクセス用オブジェクト

        /// <summary>
        /// 取引先マスタへのアクセス用オブジェクト。
        /// </summary>
        TorisakiMst       torisakiMst = new TorisakiMst();          // 取引先マスタへのアクセス用オブジェクト

        /// <summary>
        /// 取引先マスタへのアクセス用オブジェクト。
        /// </summary>
        TorisakiMst       torisakiMst2 = new TorisakiMst();         // 取引先マスタへのアクセス用オブジェクト

        /// <summary>
        /// 販売取引明細リストへのアクセス用オブジェクト。
        /// </summary>
        HanbaiDat         hanbaiDat = new HanbaiDat();              // 販売取引明細リストへのアクセス用オブジェクト

        /// <summary>
        /// スクロールウィンドウのフィールド情報。
        /// </summary>
        ScrollWndField    scrollWndField;                           // スクロールウィンドウのフィールド情報

        /// <summary>
        /// デザイナが必要とする変数。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button conditionButton;
        private FenviVan.ScrollWnd scrollWnd;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label conditionLabel;
        private System.Windows.Forms.Button recalcButton;

        /// <summary>
        /// 起動引数を指定してインスタンスを初期化する。
        /// </summary>
        public Prg028Form(string[] args) : base()
        {
            InitializeComponent();
            // byte.TryParse rejects negatives and non-numbers, so a missing argument, text, or any
            // value above 1 (for example "2") falls back to 0, and only "1" selects the
            // receivable-notes title.
            if (args.Length == 0 || !byte.TryParse(args[0], out tskkbn) || tskkbn < 0 || tskkbn > 1) tskkbn = 0; 
            Text = (tskkbn == 0 ? "支払手形管理表" : "受取手形管理表");
            // A fixed-pitch font lets a width measured from a single character hold for every
            // digit and letter in the columns.
            drawFont = ApplicationFont.CreateFixedPitchFont(
                       new Font("MS ゴシック", 11, GraphicsUnit.Point));
            Graphics g = scrollWnd.CreateGraphics();
            // Subtracting the width of "M" from the width of "MM" cancels the fixed padding that
            // MeasureString adds, leaving one character's advance; for example 30 minus 20 gives a
            // unit of 10 pixels.
            int widthMM = (int)g.MeasureString("MM", drawFont).Width -
                          (int)g.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the character height plus one pixel; a height of 15 gives
            // 15*14/10 = 21, plus 1 = 22.
            int heightMM = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
            scrollWndField = new ScrollWndField(widthMM, heightMM);
            // Title fields and data fields are added in the same order with the same widths, so
            // header column i lines up with data column i, and that order is the index the switch
            // in scrollWnd_DrawData relies on.
            scrollWndField.AddNameTitleField("H", 0.0F, 0.0F, 1.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "");
            scrollWndField.AddDataTitleField("H", 0.0F, 0.0F, 9.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "手形期日");
            scrollWndField.AddDataTitleField("H", 0.0F, 0.0F, 9.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "コード");
            scrollWndField.AddDataTitleField("H", 0.0F, 0.0F, 25.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, MyApplication.GetTorisakiKindName(tskkbn) + "名");
            scrollWndField.AddDataTitleField("H", 0.0F, 0.0F, 9.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "振出日");
            scrollWndField.AddDataTitleField("H", 0.0F, 0.0F, 9.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "手形番号");
            scrollWndField.AddDataTitleField("H", 0.0F, 0.0F, 15.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "金額");
            scrollWndField.AddDataTitleField("H", 0.0F, 0.0F, 15.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "累計額");
            // The last title column has zero width; the draw handlers stretch it to the window's
            // right edge so the header band has no gap.
            scrollWndField.AddDataTitleField("H", 0.0F, 0.0F, 0.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "");
            scrollWndField.AddNameField("H", 0.0F, 0.0F, 1.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "");
            scrollWndField.AddDataField("H", 0.0F, 0.0F, 9.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "手形期日");
            scrollWndField.AddDataField("H", 0.0F, 0.0F, 9.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "コード");
            scrollWndField.AddDataField("H", 0.0F, 0.0F, 25.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, MyApplication.GetTorisakiKindName(tskkbn) + "名");
            scrollWndField.AddDataField("H", 0.0F, 0.0F, 9.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "振出日");
            scrollWndField.AddDataField("H", 0.0F, 0.0F, 9.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "手形番号");
            scrollWndField.AddDataField("H", 0.0F, 0.0F, 15.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "金額");
            scrollWndField.AddDataField("H", 0.0F, 0.0F, 15.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "累計額");
            // This zero-width filler is the last data field, which scrollWnd_DrawData frames but
            // never writes text into.
            scrollWndField.AddDataField("H", 0.0F, 0.0F, 0.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "");
            // RecalcLayout has to run after every field is added, because NameWidth and DataWidth
            // are read from the layout just below.
            scrollWndField.RecalcLayout();
            // Header height and row height both use heightMM, so the header band is exactly one
            // row tall.
            scrollWnd.HeaderHeight = heightMM;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = widthMM;
            scrollWnd.DataUnitHeight = heightMM;
            // Width is DataWidth rounded up to whole units; with DataWidth 1000 and a unit of 12,
            // 999/12 = 83, plus 1 = 84 units. The row count stays 0 until CreateSyukeiRecList sets
            // it.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1,0);
        }

        /// <summary>
        /// フォームが最初に表示されたときのイベントハンドラ。
        /// </summary>
        private void Prg028Form_Shown(object sender, EventArgs e)
        {
            // Passing this as sender is what lets conditionButton_Click close the form when the
            // first dialog is cancelled.
            conditionButton_Click(this, null);
        }

        /// <summary>
        /// [条件]ボタンがクリックされたときのイベントハンドラ。
        /// </summary>
        private void conditionButton_Click(object sender, EventArgs e)
        {
            var wnd = new ConditionWnd(ConditionWnd.Usage.Display);
            // The second argument 3 matches the slot read below from bgnday2 and endday2.
            wnd.AddPane(new ConditionPaneKikan(2, 3));
            var dlg = new ConditionDialog(Text + "の条件設定", wnd);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                wnd.SaveConditions();
                conditions = MyApplication.Conditions.Clone();
                // The period is taken from slot 3 of the cloned conditions, and conditions is kept
                // for the report's Print call.
                this.bgnday = conditions.bgnday2[3];
                this.endday = conditions.endday2[3];
                // The label shows the period that the current list was built from.
                conditionLabel.Text = string.Format("手形期日:自{0}～至{1}",
                        MyApplication.GetDateString(bgnday), 
                        MyApplication.GetDateString(endday)); 
                CreateSyukeiRecList();
            }
            else
            {
                // A cancel from the button keeps the current list, while a cancel of the first
                // dialog closes the form because no period was ever chosen.
                if (sender == this) Close();
            }
        }

        /// <summary>
        /// [再計算]ボタンがクリックされたときのイベントハンドラ。
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            // Rebuilds the list with the period already held, without reopening the dialog, so new
            // rows in the table show up.
            CreateSyukeiRecList();
        }

        /// <summary>
        /// [印刷]ボタンがクリックされたときのイベントハンドラ。
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            var report = new Prg028Report();
            // The report receives the form's own list, so it prints exactly the rows currently on
            // screen.
            report.Print(tskkbn, conditions, bgnday, endday, syukeiRecList);
        }

        /// <summary>
        /// [閉じる]ボタンがクリックされたときのイベントハンドラ。
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ウィンドウ左上のヘッダー部を表示する情報を作成する。
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Name title fields get no scroll offset, so the top-left cell stays fixed while the
            // data scrolls.
            foreach (ScrollWndField.FIELDINFO info in scrollWndField.NameTitleFields) {
                if (!info.Visible) continue;
                scrollWnd.DrawFrame(e.Graphics, info.FrameRect, MyApplication.TitleBackBrush,
                                    null, 0);
                scrollWnd.DrawText(e.Graphics, info.Text, drawFont, MyApplication.TitleTextBrush,
                                   info.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// ウィンドウ上側のヘッダー部を表示する情報を作成する。
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO info in scrollWndField.DataTitleFields) {
                if (!info.Visible) continue;
                Rectangle frameRect = info.FrameRect, textRect = info.TextRect;
                // Adding e.Offset.X moves header columns together with horizontally scrolled data.
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;
                // A zero-width field that starts inside the window is widened to reach the right
                // edge; one already past the edge stays zero.
                if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
                    frameRect.Width = scrollWnd.Width - frameRect.Left;
                }
                scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush,
                                    null, 0);
                scrollWnd.DrawText(e.Graphics, info.Text, drawFont, MyApplication.TitleTextBrush,
                                   textRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// ウィンドウ左側の行見出し部を表示する情報を作成する。
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            int drawY = e.DrawRect.Y;
            // Each row in e.DrawRange gets only blank title-coloured frames, stacked one row
            // height apart from e.DrawRect.Y.
            for (int rec = e.DrawRange.Top; rec < e.DrawRange.Bottom; rec++) {
                for (int field = 0; field < scrollWndField.NameFields.Count; field++) {
                    ScrollWndField.FIELDINFO info = scrollWndField.NameFields[field];
                    if (!info.Visible) continue;
                    Rectangle frameRect = info.FrameRect, textRect = info.TextRect;
                    frameRect.Y += drawY;
                    textRect.Y += drawY;
                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush,
                                        null, 0);
                }
                drawY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// ウィンドウ本体を表示する情報を作成する。
        /// </summary>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int     drawY = e.DrawRect.Y;
            int     rowIndex;
            Brush   backBrush;
            Brush   textBrush;
            SYUKEIREC syukeiRec;

            string  buf;
            // Rows past the end of syukeiRecList are still drawn as empty framed rows, so the grid
            // fills the window.
            for (rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++) {
                syukeiRec = rowIndex < syukeiRecList.Count ?
                            syukeiRecList[rowIndex] : null;
                // The selected row takes the cursor brushes; otherwise detail rows and rows past
                // the list use the plain data brushes, and day-total rows use the total brushes.
                backBrush = rowIndex == scrollWnd.SelectedRowIndex ?
                            MyApplication.CursorBackBrush : 
                            syukeiRec == null || syukeiRec.recdid == 0 ?
                            MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;
                textBrush = rowIndex == scrollWnd.SelectedRowIndex ?
                            MyApplication.CursorTextBrush :
                            syukeiRec == null || syukeiRec.recdid == 0 ?
                            MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;
                for (int field = 0; field < scrollWndField.DataFields.Count; field++) {
                    ScrollWndField.FIELDINFO info = scrollWndField.DataFields[field];
                    if (!info.Visible) continue;
                    Rectangle frameRect = info.FrameRect, textRect = info.TextRect;
                    frameRect.X += e.Offset.X;
                    frameRect.Y += drawY;
                    textRect.X += e.Offset.X;
                    textRect.Y += drawY;
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);

                    // The field count minus one skips the filler column, which has only a frame.
                    if (syukeiRec != null && field < scrollWndField.DataFields.Count - 1) {
                        switch (field) {
                        case 0:
                            // The due date appears only where it changes from the previous row, so
                            // a day's block shows it once on its first detail and its total row
                            // stays blank.
                            if (rowIndex != 0 && 
                                syukeiRec.kijitu == syukeiRecList[rowIndex - 1].kijitu) break;
                            buf = MyApplication.GetDateString(syukeiRec.kijitu, "yy/MM/dd");
                            scrollWnd.DrawText(e.Graphics, buf, drawFont, 
                                               textBrush, textRect,
                                               StringAlignment.Near, StringAlignment.Center, true);
                            break;
                        case 1:
                            // Code, issue date and note number exist only on detail rows, so total
                            // rows leave these cells empty.
                            if (syukeiRec.recdid != 0) break;
                            scrollWnd.DrawText(e.Graphics, syukeiRec.tskcod.ToString(), drawFont, 
                                               textBrush, textRect,
                                               StringAlignment.Near, StringAlignment.Center, false);
                            break;
                        case 2:
                            // Total rows show a fixed label centred in the name column in place of
                            // a partner name.
                            if (syukeiRec.recdid != 0) {
                                scrollWnd.DrawText(e.Graphics, "※日　　　計※", drawFont, 
                                                   textBrush, textRect,
                                                   StringAlignment.Center, StringAlignment.Center, true);
                            }else {
                                scrollWnd.DrawText(e.Graphics, 
                                                   torisakiMst2.GetShortName(tskkbn, syukeiRec.tskcod), 
                                                   drawFont, textBrush, textRect,
                                                   StringAlignment.Near, StringAlignment.Center, false);
                            }
                            break;
                        case 3:
                            if (syukeiRec.recdid != 0) break;
                            buf = MyApplication.GetDateString(syukeiRec.hizuke, "yy/MM/dd");
                            scrollWnd.DrawText(e.Graphics, buf, drawFont, 
                                               textBrush, textRect,
                                               StringAlignment.Near, StringAlignment.Center, true);
                            break;
                        case 4:
                            if (syukeiRec.recdid != 0) break;
                            // The "#" format prints nothing for 0, so a note without a number
                            // leaves the cell blank.
                            scrollWnd.DrawText(e.Graphics, syukeiRec.bango.ToString("#"), drawFont, 
                                               textBrush, textRect,
                                               StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 5:
                            // Amounts use grouping with at least one digit, so 1234567 becomes
                            // "1,234,567" and 0 becomes "0"; on total rows this is the day's sum.
                            scrollWnd.DrawText(e.Graphics, syukeiRec.kingak.ToString("#,###,##0"), drawFont, 
                                               textBrush, textRect,
                                               StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 6:
                            // Only day-total rows show the running total, although detail rows
                            // also carry one.
                            if (syukeiRec.recdid == 99) {
                                scrollWnd.DrawText(e.Graphics, syukeiRec.ruikei.ToString("#,###,##0"), drawFont, 
                                                   textBrush, textRect,
                                                   StringAlignment.Far, StringAlignment.Center, false);
                            }
                            break;
                        }
                    }
                }
                // Each row steps down by one row height, matching the vertical positions
                // scrollWnd_DrawDataName uses.
                drawY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// 集計用リストを作成する。
        /// </summary>
        private void CreateSyukeiRecList()
        {
            string              sql;                // SQL文

            // The old list is cleared before querying, so a failed or empty read leaves no stale
            // rows behind.
            syukeiRecList.Clear();

            // Both period ends are inclusive, and sorting by due date first keeps each date's rows
            // adjacent, which the grouping loop below depends on.
            sql = string.Format("select * from Hanbai where " +
                                "tskkbn = {0} and trdkbn = 3 and nkncod = {1} and " +
                                "kijitu >= '{2}' and kijitu <= '{3}' " + 
                                "order by kijitu, tskcod, hizuke", 
                                tskkbn, 
                                CompanySetting.tgtcod,
                                bgnday.ToShortDateString(), endday.ToShortDateString());
            // The progress maximum is the query's row count, and the value rises by one for each
            // detail row read.
            ProgressDialog progressDialog = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(sql));
            progressDialog.UpperMessage = "表示するデータを集計中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();
            hanbaiDat.OpenSqlDataReader(sql);
            HANBAIREC   hanbaiRec = new HANBAIREC();
            bool        bRead;
            SYUKEIREC   syukeiRec;
            int         totalKingak = 0;

            // The reader is primed with one row before the loops, so each outer pass starts on the
            // first row of a new due date.
            bRead = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            while(bRead) {
                //日付
                syukeiRec = new SYUKEIREC();
                // Each due date gets a total row, tagged 99, which collects that date's amounts
                // and is appended after its detail rows.
                syukeiRec.recdid = 99;
                syukeiRec.kijitu = hanbaiRec.kijitu;
                while(bRead) {
                    // The inner loop ends when the due date changes and leaves that row
                    // unconsumed, so the outer loop opens the next date's group with it.
                    if (hanbaiRec.kijitu != syukeiRec.kijitu) break;
                    // totalKingak is never reset between dates, so it is a running total over the
                    // whole period.
                    totalKingak += hanbaiRec.kingak;
                    //明細
                    var syukeiRowRec         = new SYUKEIREC();
                    syukeiRowRec.recdid      = 0;
                    syukeiRowRec.kijitu      = hanbaiRec.kijitu;
                    syukeiRowRec.tskcod      = hanbaiRec.tskcod;
                    syukeiRowRec.hizuke      = hanbaiRec.hizuke;
                    syukeiRowRec.bango       = hanbaiRec.bango;
                    syukeiRowRec.kingak      = hanbaiRec.kingak;
                    // With amounts 1000 and 2000 on one date and 500 on the next, details get
                    // 1000, 3000 and 3500, and the two total rows get 3000 and 3500.
                    syukeiRowRec.ruikei      = totalKingak;
                    syukeiRecList.Add(syukeiRowRec);
                    progressDialog.Value++;

                    // The total row's amount is only that date's sum, for example 3000, then 500.
                    syukeiRec.kingak += hanbaiRec.kingak;
                    // Cancelling closes the reader and the dialog and returns at once, so the rows
                    // read so far stay in the list and the scroll window steps below are skipped.
                    if (progressDialog.CancelButtonClicked) {
                        hanbaiDat.CloseSqlDataReader();
                        progressDialog.Close();
                        return;
                    }
                    bRead = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                }
                // The total row takes the running total after its date's last detail, equal to
                // that last detail's ruikei.
                syukeiRec.ruikei = totalKingak;
                syukeiRecList.Add(syukeiRec);
            }
            hanbaiDat.CloseSqlDataReader();
            progressDialog.Close();

            // Selection is cleared and the view returns to the top, because the old row indexes no
            // longer match the new list.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            // Column width is kept and the row count becomes the list length, so the scroll range
            // covers every detail and total row.
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called from Dispose, not from a finalizer.
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.printButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(96, 3);
            this.printButton.Margin = new System.Windows.Forms.Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(80, 24);
            this.printButton.TabIndex = 0;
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
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 3;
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
            this.bottomPanel.TabIndex = 5;
            // 
            // recalcButton
            // 
            this.recalcButton.Location = new System.Drawing.Point(8, 3);
            this.recalcButton.Margin = new System.Windows.Forms.Padding(4);
            this.recalcButton.Name = "recalcButton";
            this.recalcButton.Size = new System.Drawing.Size(80, 24);
            this.recalcButton.TabIndex = 3;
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
            this.scrollWnd.TabIndex = 4;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            // 
            // Prg028Form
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
            this.Name = "Prg028Form";
            this.Text = "手形管理表";
            this.Shown += new System.EventHandler(this.Prg028Form_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 手形管理集計用レコードの構造体。
        /// </summary>
        public class SYUKEIREC
        {
            /// <summary>
            /// 集計レコード識別（0:明細,99:日付合計）。
            /// </summary>
            public byte recdid = 0;
            //日付
            public DateTime kijitu = MyApplication.NullDate;
            //明細
            public string tskcod = "";
            /// <summary>
            /// Issue date, filled only on detail rows and shown in the 振出日 column.
            /// </summary>
            public DateTime hizuke = MyApplication.NullDate;
            /// <summary>
            /// Note number; 0 displays as a blank cell.
            /// </summary>
            public int bango = 0;
            /// <summary>
            /// On detail rows the note's amount, on total rows the sum of that due date's amounts.
            /// </summary>
            public int kingak = 0;
            /// <summary>
            /// Running total over the whole period up to and including this row; displayed only on
            /// total rows.
            /// </summary>
            public int ruikei = 0;
        }

    }  //public class Prg028Form : Form


    /// <summary>
    /// 手形管理表を印刷する機能を提供する。
    /// </summary>
    class Prg028Report : Report
    {
        /// <summary>
        /// 取引先区分（0:仕入先,1:販売先）。
        /// </summary>
        byte            tskkbn;                                 // 取引先区分

        /// <summary>
        /// 印刷条件。
        /// </summary>
        Conditions      conditions;                             // 印刷条件

        /// <summary>
        /// 印刷対象の開始日。
        /// </summary>
        DateTime        bgnday;                                 // 印刷対象の開始日

        /// <summary>
        /// 印刷対象の終了日。
        /// </summary>
        DateTime        endday;                                 // 印刷対象の終了日

        /// <summary>
        /// 集計用レコードのリスト。
        /// </summary>
        List<Prg028Form.SYUKEIREC> syukeiRecList = new List<Prg028Form.SYUKEIREC>(); // 集計用レコードのリスト

        /// <summary>
        /// 取引先マスタへのアクセス用オブジェクト。
        /// </summary>
        TorisakiMst     torisakiMst = new TorisakiMst();        // 取引先マスタへのアクセス用オブジェクト

        /// <summary>
        /// 印刷ドキュメント。
        /// </summary>
        PrintDocumentEx printDocument = new PrintDocumentEx();  // 印刷ドキュメント

        /// <summary>
        /// 手形管理表を印刷する。
        /// </summary>
        public void Print(byte tskkbn, Conditions conditions, DateTime bgnday, DateTime endday, 
                          List<Prg028Form.SYUKEIREC> syukeiRecList)
        {
            // documentName is used both for the print dialog and as the page title.
            documentName = "手形管理表";
            this.tskkbn = tskkbn;
            this.conditions = conditions;
            this.bgnday = bgnday;
            this.endday = endday;
            // The list is the caller's object, not a copy, so pages read whatever the form holds
            // while printing runs.
            this.syukeiRecList = syukeiRecList;

            PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, false, null);
            // Cancelling the printer dialog returns before any page settings are applied.
            if (printDialog.ShowDialog() != DialogResult.OK) return;

            // The settings chosen in the dialog become the base report's page settings before
            // printing starts.
            base.PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        /// <summary>
        /// 印刷前の事前処理を行う。
        /// </summary>
        public override void PreparePrint(PrintEventArgs e)
        {
            // An empty list cancels the job, so no blank page with only headers is printed.
            e.Cancel = syukeiRecList.Count == 0;
        }

        /// <summary>
        /// 印刷を開始する際の初期処理を行う。
        /// </summary>
        public override void BeginPrint(PrintEventArgs e)
        {
            base.SetPrintUnitSize(0.075, 1 / 6.0);                      // 印刷単位の設定
            // Four unit rows are kept for the title (rows 0 and 1), the period and page line (row
            // 2) and the column header (row 3); the rest hold detail rows.
            maxDetailLines = printUnitSize.Height - 4;                  // 最大明細行数の設定
        }

        /// <summary>
        /// 1ページを印刷する処理を行う。
        /// </summary>
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            base.SetGraphics(e.Graphics);

            //フィールド情報の設定
            PrintFields fields = new PrintFields();
            // The seven columns match the screen's data columns minus the filler, so the switch
            // indexes below follow the same order as on screen.
            fields.AddField("H", 0.0F, 0.0F, 9.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "手形期日");
            fields.AddField("H", 0.0F, 0.0F, 9.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "コード");
            fields.AddField("H", 0.0F, 0.0F, 25.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, MyApplication.GetTorisakiKindName(tskkbn) + "名");
            fields.AddField("H", 0.0F, 0.0F, 9.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "振出日");
            fields.AddField("H", 0.0F, 0.0F, 9.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "手形番号");
            fields.AddField("H", 0.0F, 0.0F, 15.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "金額");
            fields.AddField("H", 0.0F, 0.0F, 15.0F, 1.0F, 0.3F, 0.0F, 0.3F, 0.0F, "累計額");
            fields.RecalcLayout();
            // The total field width sets the span of the title, the frame and every horizontal
            // rule.
            float fieldsWidth = fields.TotalWidth;
                
            // 帳票タイトルの印刷
            PrintText(documentName, fontMG20, blackBrush,
                      0.0, 0.0, fieldsWidth, 2.0, centerTopAlign);

            // 2行目左側に期日を印刷
            var wrkCond = string.Format("手形期日:自{0}～至{1}",
                        MyApplication.GetDateString(bgnday), 
                        MyApplication.GetDateString(endday)); 
            // The period line starts half a unit in, and the page number on the same row ends one
            // unit before the right edge.
            PrintText(wrkCond, fontMG10, blackBrush,
                      0.5, 2.0, fieldsWidth, 1.0, leftMidAlign);

            // 2行目右端にページ番号を印刷
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush,
                      0.0, 2.0, fieldsWidth - 1, 1.0, rightMidAlign);

            // 明細見出し部の印刷
            foreach (PrintFields.FIELDINFO info in fields.FieldInfoes) {
                if (!info.Visible) continue;
                RectangleF textRect = info.TextRect;
                // Column headings are shifted to row 3, just under the period line.
                textRect.Y += 3.0F;
                PrintText(info.Text, fontMG10, blackBrush, textRect, evenMidAlign);
            }

            // Detail rows start at row 4, right below the column header.
            double drawY = 4.0;                                         // 明細描画用のオフセット
            // 明細行の印刷
            for (int lineCount = 0; lineCount < maxDetailLines; lineCount++) {
                // Page 2 with 60 lines per page reads records 60 to 119; each page indexes the
                // shared list from its own page number.
                int rec = maxDetailLines * (e.CurrentPage - 1) + lineCount; // 明細レコードの通し番号
                // A short final page stops early, leaving drawY one past its last printed row.
                if (rec >= syukeiRecList.Count) break;

                Prg028Form.SYUKEIREC   syukeiRec   = syukeiRecList[rec];

                // 日計行を塗りつぶす
                if (syukeiRec.recdid != 0) {
                    // Day-total rows get a hatched background across the full width so they stand
                    // apart on paper.
                    PrintFillRect(0.0, drawY, fieldsWidth, 1.0,
                                  MyApplication.PrintHatchingBrush);
                }

                //明細
                //フィールドの数だけ明細を印字
                for (int field = 0; field < fields.FieldInfoes.Count; field++) {
                    PrintFields.FIELDINFO info = fields.FieldInfoes[field];
                    RectangleF textRect = info.TextRect;
                    // The visibility check comes after copying the rectangle, so a hidden field is
                    // skipped before its position is shifted.
                    if (!info.Visible) continue;
                    textRect.Y += (float)drawY;

                    switch (field) {
                    case 0:
                        // The previous-row comparison also runs across a page break, so a page
                        // that begins inside a due date's block starts with a blank date cell.
                        if (rec != 0 && 
                            syukeiRec.kijitu == syukeiRecList[rec - 1].kijitu) break;
                        var wrkKijiTu = MyApplication.GetDateString(syukeiRec.kijitu, 
                                            "yy/MM/dd");
                        PrintText(wrkKijiTu, fontM10, blackBrush, 
                                  textRect, evenMidAlign);
                        break;
                    case 1:
                        if (syukeiRec.recdid != 0) break;
                        PrintText(syukeiRec.tskcod.ToString(), fontM10, blackBrush, 
                                  textRect, leftMidAlign);
                        break;
                    case 2:
                        if (syukeiRec.recdid == 0) {
                            PrintText(torisakiMst.GetShortName(tskkbn, syukeiRec.tskcod), fontM10, blackBrush, 
                                      textRect, leftMidAlign);
                        } else {
                            PrintText("※日　　　計※", fontM10, blackBrush, 
                                      textRect, evenMidAlign);
                        }
                        break;
                    case 3:
                        if (syukeiRec.recdid != 0) break;
                        var wrkHiZuke = MyApplication.GetDateString(syukeiRec.hizuke, 
                                            "yy/MM/dd");
                        PrintText(wrkHiZuke, fontM10, blackBrush, 
                                  textRect, evenMidAlign);
                        break;
                    case 4:
                        if (syukeiRec.recdid != 0) break;
                        PrintText(syukeiRec.bango.ToString("#"), fontM10, blackBrush, 
                                  textRect, rightMidAlign);
                        break;
                    case 5:
                        PrintText(syukeiRec.kingak.ToString("#,###,##0"), fontM10, blackBrush, 
                                  textRect, rightMidAlign);
                        break;
                    case 6:
                        if (syukeiRec.recdid == 99) {
                            PrintText(syukeiRec.ruikei.ToString("#,###,##0"), fontM10, blackBrush, 
                                      textRect, rightMidAlign);
                        }
                        break;
                    }
                }
                // After the loop drawY is one past the last detail row; the frame and rules below
                // span rows 3 to drawY, with a bold rule under the header at row 4.
                drawY++;
            }

            //枠を印字
            PrintRect(0.0, 3.0, fieldsWidth, drawY - 3.0, boldPen);

            //見出し画面下の横罫線
            PrintLine(0.0, 4.0, fieldsWidth, 0.0, boldPen);

            //各明細上の横罫線
            for (int i = 5; i < drawY; i++) {
                // Thin rules start at row 5, between detail rows, because row 4's boundary already
                // has the bold header rule.
                PrintLine(0.0, i, fieldsWidth, 0.0, thinPen);
            }

            //見出し部の縦罫線
            for (int field = 1; field < fields.FieldInfoes.Count; field++) {
                PrintFields.FIELDINFO info = fields.FieldInfoes[field];
                // Vertical rules begin from field 1, since field 0's left edge is the frame's own
                // side, and they run from the header down to the last printed row.
                PrintLine(info.FrameRect.X, 3.0, 0.0, drawY - 3.0, thinPen);
            }

            // More pages follow while the records covered so far, lines per page times page
            // number, are fewer than the list length; for example 60*2 = 120 < 130 asks for page
            // 3.
            e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
        }

        /// <summary>
        /// 印刷が終了した際の終了処理を行う。
        /// </summary>
        public override void EndPrint(PrintEventArgs e)
        {
        }

    }  //class Prg028Report : Report

}
