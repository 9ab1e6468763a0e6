/*
 * Builds and shows a day-by-day table of purchase and sales amounts for a chosen period, in a
 * scrolling grid that can also be printed. The constructor lays out the grid's columns once. When
 * the form is first shown the condition dialog runs, and accepting it stores the range and calls
 * CreateSyukeiRecList. That method reads matching hanbai rows in date order, folds them into one
 * SYUKEIREC per day and appends a total row. The four scrollWnd draw handlers paint headers and
 * rows from syukeiRecList and the shared field layout, and the print button hands the same list
 * and range to Prg522Report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// Window for the day-by-day table. It holds the last computed rows and the date range that
    /// produced them, so redrawing works from the rows, recalculation from the range, and printing
    /// from both.
    /// </summary>
    public class Prg522Form : Form
    {
        private System.ComponentModel.IContainer components;
        private Button printButton;
        private Button conditionButton;
        /// <summary>
        /// Holds one entry per day that had matching rows, in date order, plus a final total row
        /// when any day exists. A grid row index is a position in this list.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        private FenviVan.ScrollWnd scrollWnd;
        private Button closeButton;
        private Panel topPanel;
        private Panel bottomPanel;
        /// <summary>
        /// Column geometry built once in the constructor and read by each of the four draw
        /// handlers. A field's position in DataFields is the column number that the switch in
        /// scrollWnd_DrawData keys on.
        /// </summary>
        private ScrollWndField scrollWndField;
        private Label conditionLabel;
        private Button recalcButton;
        private Conditions conditions;
        /// <summary>
        /// Start and end of the period, taken from the condition dialog. They bound the query and
        /// are passed to the report.
        /// </summary>
        private DateTime bgnday;
        private DateTime endday;
        /// <summary>
        /// Fixed-pitch font used both to measure the grid units and to draw the text, so the
        /// measured sizes match what is drawn.
        /// </summary>
        private Font drawFont;
        private KubunMst kubunMst = new KubunMst();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();
        

        public Prg522Form(string[] args)
        {
            // Must run first, because it creates scrollWnd, and the measuring below uses a
            // Graphics obtained from scrollWnd.
            this.InitializeComponent();
            // 表示時に使用するフォントを作成
            drawFont = ApplicationFont.CreateFixedPitchFont(
                new Font("MS ゴシック", 11f, GraphicsUnit.Point));
            // フィールド情報を作成
            Graphics g = scrollWnd.CreateGraphics();
            // Gives the width of one character without the padding that MeasureString adds.
            // Measuring two Ms and subtracting one cancels the padding, e.g. 23 - 14 gives 9
            // pixels.
            int dataUnitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the text height plus one, in integer arithmetic. A height of
            // 15 gives 15 * 14 / 10 + 1 = 22.
            int dataUnitHeight = ((int)g.MeasureString("M", drawFont).Height * 14) / 10 + 1;
            scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);
            // 名前タイトルフィールド
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 2, 0.3, 0, 0.3, 0, "", true);
            // データタイトルフィールド
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 2, 0.3, 0, 0.3, 0, "日付", true);

            // The 72 equals the fourth values of the six purchase sub-titles that follow (6 × 12).
            // The sales group's 91 likewise equals seven 12s plus the 7 of the margin column, so
            // keep these totals in step when a column is added or resized.
            scrollWndField.AddDataTitleField("H", 0, 0, 72, 1, 3, 0, 3, 0, "仕入", true);
            scrollWndField.AddDataTitleField("V", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "仕入額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "返品額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "値引額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "純仕入額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "内税仕入", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "非課税仕入", true);

            scrollWndField.AddDataTitleField("H", 0, -1, 91, 1, 3, 0, 3, 0, "売上", true);
            scrollWndField.AddDataTitleField("V", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "売上額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "返品額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "値引額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "純売上額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "粗利益額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "粗利率", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "内税売上", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0, 0.3, 0, "非課税売上", true);

            // A zero in the fourth value makes this a filler cell, because the draw handlers
            // stretch zero-width frames to the window's right edge.
            scrollWndField.AddDataTitleField("H", 0, -1, 0, 2, 0.3, 0, 0.3, 0, "", true);
            // 名前フィールド
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.1, 0, 0.1, 0, "", true);
            // データフィールド
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "日付", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "仕入額", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "返品額", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "値引額", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "純仕入額", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "内税仕入", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "非課税仕入", true);

            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "売上額", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "返品額", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "値引額", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "純売上額", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "粗利益額", true);
            scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.1, 0, 0.1, 0, "粗利率", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "内税売上", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "非課税売上", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.1, 0, 0.1, 0, "", true);
            // フィールド情報のあるスクロールウィンドウ表示情報を再計算
            scrollWndField.RecalcLayout();
            // スクロールウィンドウの設定
            scrollWnd.HeaderHeight = dataUnitHeight * 2;
            // These settings replace the placeholder sizes given in InitializeComponent, and they
            // are read only after RecalcLayout has run.
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = dataUnitWidth;
            scrollWnd.DataUnitHeight = dataUnitHeight;
            // Converts the pixel width to whole units, rounding up with (DataWidth - 1) / unit +
            // 1, so 1000 pixels at 9 per unit gives 999 / 9 + 1 = 112. The row count stays 0 until
            // CreateSyukeiRecList sets it.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
            
        }


        /// <summary>
        /// Passing the form itself as sender lets conditionButton_Click tell the first showing
        /// apart from a button press.
        /// </summary>
        private void Prg522Form_Shown(object sender, EventArgs e)
        {
            this.conditionButton_Click(this, null);
        }

        /// <summary>
        /// Asks the user for the period. On OK it saves the dialog's conditions, keeps a clone,
        /// reads slot 2 of bgnday2 and endday2 as the range, shows that range in the label and
        /// rebuilds the rows.
        /// </summary>
        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            conditionWnd.AddPane(new ConditionPaneKikan(2, 2));
            ConditionDialog conditionDialog = new ConditionDialog("日付別集計表の条件設定", conditionWnd);
            if(conditionDialog.ShowDialog() == DialogResult.OK) {
                conditionWnd.SaveConditions();                
                this.conditions = MyApplication.Conditions.Clone();
                this.bgnday = this.conditions.bgnday2[2];
                this.endday = this.conditions.endday2[2];
                this.conditionLabel.Text = string.Format("売上期間:自{0}～至{1}", MyApplication.GetDateString(this.bgnday, null),  MyApplication.GetDateString(this.endday, null));
                CreateSyukeiRecList();
            } else {
                // Cancelling on the first showing closes the form, since no range has been chosen
                // yet. Cancelling from the button keeps the earlier rows and range.
                if(sender == this) {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Rebuilds the rows for the same range, so any data changed since the last run is read
        /// again.
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            CreateSyukeiRecList();
        }

        /// <summary>
        /// Prints the rows currently held, including the total row, for the stored range. Nothing
        /// is read again from the table.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            Prg522Report report = new Prg522Report();
            report.Print(this.bgnday, this.endday, this.syukeiRecList);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Paints the top-left corner cell above the row-name column in the title colours. Unlike
        /// the other handlers, it adds no scroll offset to the field rectangles.
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            foreach(ScrollWndField.FIELDINFO info in this.scrollWndField.NameTitleFields) {
                if(!info.Visible) {
                    continue;
                }
                this.scrollWnd.DrawFrame(e.Graphics, info.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                this.scrollWnd.DrawText(e.Graphics, info.Text, this.drawFont, MyApplication.TitleTextBrush, info.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// Paints the column titles. e.Offset.X shifts the fixed layout rectangles by the
        /// horizontal scroll position, so the titles line up with the data columns below them.
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            for(int i = 0; i < scrollWndField.DataTitleFields.Count; i++) {
                ScrollWndField.FIELDINFO info = scrollWndField.DataTitleFields[i];
                if(!info.Visible) {
                    continue;
                }
                Rectangle frameRect = info.FrameRect;
                Rectangle textRect = info.TextRect;
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;
                // A field laid out with zero width is stretched to the window's right edge when it
                // starts inside the window. For example, a filler starting at 950 in a 1016-wide
                // window becomes 66 wide, while one starting past the edge keeps width 0.
                if(frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
                    frameRect.Width = scrollWnd.Width - frameRect.Left;
                }
                scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                scrollWnd.DrawText(e.Graphics, info.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// Paints the row-name column for each row index in the requested range, as frames only.
        /// Indexes past the end of syukeiRecList still get a frame, so the column is filled down to
        /// the bottom.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            Rectangle drawRect = e.DrawRect;
            for(int index = e.DrawRange.Top; index < e.DrawRange.Bottom; index++) {
                SYUKEIREC syukeiRec = (index < syukeiRecList.Count) ? syukeiRecList[index] : null;
                // The selected row uses the cursor colours. The total row, with a non-zero recdid,
                // is light cyan, and day rows and empty rows use the normal name colours.
                Brush backBrush = (index == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush  : (((syukeiRec == null) || (syukeiRec.recdid == 0)) ?  MyApplication.NameBackBrush : Brushes.LightCyan);
                Brush textBrush = (index == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush  : MyApplication.NameTextBrush;
                for(int i = 0; i < scrollWndField.NameFields.Count; i++) {
                    ScrollWndField.FIELDINFO info = scrollWndField.NameFields[i];
                    if(!info.Visible) {
                        continue;
                    }
                    Rectangle frameRect = info.FrameRect;
                    Rectangle textRect = info.TextRect;
                    // Only Y is shifted, so this column follows the rows vertically but takes no
                    // horizontal offset.
                    frameRect.Y += drawRect.Y;
                    textRect.Y += drawRect.Y;                    
                    scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.Normal);
                }
                // Each index moves the draw position down one row height, starting from the top
                // row of the requested range.
                drawRect.Y += drawRect.Height;
            }
        }

        /// <summary>
        /// Paints one grid row per index in e.DrawRange. Every field rectangle is shifted by the
        /// horizontal scroll offset and the row's Y position, and the value drawn is chosen by the
        /// field's position in DataFields.
        /// </summary>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            Rectangle drawRect = e.DrawRect;
            for(int index = e.DrawRange.Top; index < e.DrawRange.Bottom; index++) {
                
                // Indexes beyond the list give null, so only the background frame is drawn for
                // those rows.
                SYUKEIREC syukeiRec = (index < this.syukeiRecList.Count) ? this.syukeiRecList[index] : null;
                Brush backBrush = (index == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush  : (((syukeiRec == null) || (syukeiRec.recdid == 0)) ?  MyApplication.DataBackBrush : Brushes.LightCyan);
                Brush textBrush = (index == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush  : MyApplication.DataTextBrush;
                for(int i = 0; i < scrollWndField.DataFields.Count; i++) {
                    ScrollWndField.FIELDINFO info = scrollWndField.DataFields[i];
                    if(!info.Visible) {
                        continue;
                    }
                    Rectangle frameRect = info.FrameRect;
                    Rectangle textRect = info.TextRect;                 
                    frameRect.X += e.Offset.X;
                    frameRect.Y += drawRect.Y;
                    textRect.X += e.Offset.X;
                    textRect.Y += drawRect.Y;
                    if(frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }
                    this.scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.Normal);
                    if (syukeiRec != null) {
                        // i counts every data field, hidden ones included, so hiding a field does
                        // not renumber the cases below.
                        switch (i) {
                            case 0:
                                // A day row shows the day of the month and the weekday, e.g. the
                                // 5th falling on a Monday reads 5日(月). The total row, recdid 99,
                                // shows a centred label instead.
                                if (syukeiRec.recdid == 0) {
                                    string dayofweek_str = "";
                                    switch (syukeiRec.hizuke.DayOfWeek) {
                                        case DayOfWeek.Monday:
                                            dayofweek_str = "(月)";
                                            break;
                                        case DayOfWeek.Tuesday:
                                            dayofweek_str = "(火)";
                                            break;
                                        case DayOfWeek.Wednesday:
                                            dayofweek_str = "(水)";
                                            break;
                                        case DayOfWeek.Thursday:
                                            dayofweek_str = "(木)";
                                            break;
                                        case DayOfWeek.Friday:
                                            dayofweek_str = "(金)";
                                            break;
                                        case DayOfWeek.Saturday:
                                            dayofweek_str = "(土)";
                                            break;
                                        case DayOfWeek.Sunday:
                                            dayofweek_str = "(日)";
                                            break;
                                        default:
                                            dayofweek_str = "";
                                            break;

                                    }
                                    string postext = syukeiRec.hizuke.Day.ToString() + "日" + dayofweek_str;

                                    scrollWnd.DrawText(
                                        e.Graphics,
                                        postext,
                                        this.drawFont,
                                        textBrush,
                                        textRect,
                                        StringAlignment.Far, StringAlignment.Center, false);
                                }
                                else {
                                    scrollWnd.DrawText(
                                        e.Graphics,
                                        "※合計※",
                                        drawFont,
                                        textBrush,
                                        textRect,
                                        StringAlignment.Center, StringAlignment.Center, true);
                                }
                                
                                break;
                            case 1:
                                // The #,###,### pattern groups the digits and leaves the cell
                                // blank for zero. For example, 1234567 shows as 1,234,567, -300 as
                                // -300, and 0 as nothing.
                                scrollWnd.DrawText(e.Graphics, syukeiRec.skingak.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 2:
                                scrollWnd.DrawText(e.Graphics, syukeiRec.shenpin.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 3:
                                scrollWnd.DrawText(e.Graphics, syukeiRec.snebiki.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 4:
                                scrollWnd.DrawText(e.Graphics, syukeiRec.sgoukei.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 5:
                                scrollWnd.DrawText(e.Graphics, syukeiRec.suchize.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 6:
                                scrollWnd.DrawText(e.Graphics, syukeiRec.shikaze.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 7:
                                scrollWnd.DrawText(e.Graphics, syukeiRec.ukingak.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 8:
                                scrollWnd.DrawText(e.Graphics, syukeiRec.uhenpin.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 9:
                                scrollWnd.DrawText(e.Graphics, syukeiRec.unebiki.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 10:
                                scrollWnd.DrawText(e.Graphics, syukeiRec.ugoukei.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 11:
                                scrollWnd.DrawText(e.Graphics, syukeiRec.araeki.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 12:
                                // The margin is gross profit as a percentage of net sales,
                                // computed in decimal to keep the fraction, so araeki 3000 over
                                // ugoukei 12000 gives 25.00. With no net sales the cell stays
                                // blank, which also avoids dividing by zero.
                                if (syukeiRec.ugoukei != 0) {
                                decimal araritsu = ((decimal)syukeiRec.araeki * 100) / (decimal)syukeiRec.ugoukei;
                                scrollWnd.DrawText(e.Graphics, araritsu.ToString("0.00"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                }
                                break;
                            case 13:
                                scrollWnd.DrawText(e.Graphics, syukeiRec.uuchize.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 14:
                                scrollWnd.DrawText(e.Graphics, syukeiRec.uhikaze.ToString("#,###,###"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            
                        }
                    }
                }
                drawRect.Y += drawRect.Height;
            }
            
        }

        /// <summary>
        /// Rebuilds syukeiRecList from the hanbai table for the stored range. Rows arrive sorted by
        /// date. An outer loop starts one SYUKEIREC per date, and an inner loop keeps adding rows
        /// while the date matches; the finished day is then appended and added into the total.
        /// </summary>
        public void CreateSyukeiRecList()
        {
            this.syukeiRecList.Clear();
            SYUKEIREC sumBunruiSyukeiRec = new SYUKEIREC();
            // recdid 99 marks the total row. Day rows keep the default 0, which is how the draw
            // code tells the two apart.
            sumBunruiSyukeiRec.recdid = 99;            
            HANBAIREC hanbaiRec = new HANBAIREC();
            // Rows are read from bgnday, so only days from the chosen start appear as rows and in
            // the total. The dates are formatted into the SQL text with
            // ToShortDateString, so the query depends on the current culture's short date format.
            // The order by hizuke is required: the grouping loop below closes a day as soon as the
            // date changes.
            string hanbaiStmt = string.Format("select * from hanbai where hizuke >= '{0}' and hizuke <= '{1}' and trdkbn = 2 and noukbn <> 2 and meikbn < 2 order by hizuke", this.bgnday.ToShortDateString(), this.endday.ToShortDateString());
            // The same statement is counted first, so the progress bar's maximum matches the
            // number of rows the loop will read.
            int selectRecordCount = MdoTable.GetSelRecordCount(hanbaiStmt);
            ProgressDialog progressDialog = null;
            progressDialog = new ProgressDialog(this.Text, 0, selectRecordCount);
            progressDialog.UpperMessage = "表示するデータを集計中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();
            
            this.hanbaiDat.OpenSqlDataReader(hanbaiStmt);
            // hanbaiRec is a single buffer reused for every read. miap is false once no row
            // remains, so an empty result skips both loops.
            bool miap = this.hanbaiDat.ReadSqlDataReader(hanbaiRec);
            while (miap) {

                SYUKEIREC syukeiRec = new SYUKEIREC();
                // The new day takes its date from the row already in the buffer. That row is the
                // first one that failed the previous day's test, so no row is lost between days.
                syukeiRec.hizuke = hanbaiRec.hizuke;
                
                // Dates are compared as full DateTime values, time included.
                while(miap && (hanbaiRec.hizuke == syukeiRec.hizuke)) {                    
                    // Rows with tskkbn 0 add to the purchase columns; any other value adds to the
                    // sales columns.
                    if(hanbaiRec.tskkbn == 0) {
                        // 仕入
                        if(string.Compare(hanbaiRec.shncod, CompanySetting.nbbcod) >= 0 && string.Compare(hanbaiRec.shncod, CompanySetting.nbecod) <= 0) {
                            // Product codes from nbbcod to nbecod, compared with string.Compare,
                            // count as discounts and are stored with the sign flipped. An amount
                            // of -500 adds 500 to snebiki.
                            syukeiRec.snebiki -= hanbaiRec.kingak;
                        } else {
                            // Other rows are split by sign. Positive amounts are purchases and the
                            // rest are returns, again sign-flipped, so -300 adds 300 to shenpin;
                            // an amount of 0 lands here and adds nothing.
                            if(hanbaiRec.kingak > 0) {
                                syukeiRec.skingak += hanbaiRec.kingak;
                            } else {
                                syukeiRec.shenpin -= hanbaiRec.kingak;
                            }
                        }
                        // The net total adds every amount with its own sign. For example, 10000
                        // bought, -300 returned and a -500 discount give 9200, which equals
                        // skingak - shenpin - snebiki.
                        syukeiRec.sgoukei += hanbaiRec.kingak;
                        // The 内税 and 非課税 columns take the signed amount whenever the row's flag is
                        // 1, independent of the split above.
                        if(hanbaiRec.tnkmod == 1) {
                            syukeiRec.suchize += hanbaiRec.kingak;
                        }
                        if(hanbaiRec.szekbn == 1) {
                            syukeiRec.shikaze += hanbaiRec.kingak;
                        }
                    } else {
                        // 売上
                        if(string.Compare(hanbaiRec.shncod, CompanySetting.nbbcod) >= 0 && string.Compare(hanbaiRec.shncod, CompanySetting.nbecod) <= 0)  {
                            // Sales use the same discount, return and net rules as purchases.
                            syukeiRec.unebiki -= hanbaiRec.kingak;
                        } else {
                            if(hanbaiRec.kingak > 0) {
                                syukeiRec.ukingak += hanbaiRec.kingak;
                                
                            } else {
                                syukeiRec.uhenpin -= hanbaiRec.kingak;
                                
                            }
                        }
                        syukeiRec.ugoukei += hanbaiRec.kingak;
                        // Gross profit per row is the amount minus quantity times gtanka, rounded
                        // to 0 digits by MyApplication.Round. An amount of 1000 with a product of
                        // 754 adds 246; only sales rows contribute.
                        syukeiRec.araeki += hanbaiRec.kingak - MyApplication.Round(hanbaiRec.suryo * hanbaiRec.gtanka, 0);

                        if(hanbaiRec.tnkmod == 1) {
                            syukeiRec.uuchize += hanbaiRec.kingak;
                            
                        }
                        if(hanbaiRec.szekbn == 1) {
                            syukeiRec.uhikaze += hanbaiRec.kingak;
                            
                        }

                    }
                    // The bar advances once per row read. On cancel, the reader and the dialog are
                    // closed and the method returns without the total row and without updating the
                    // scroll window's size or position.
                    progressDialog.Value++;
                    if(progressDialog.CancelButtonClicked) {
                        this.hanbaiDat.CloseSqlDataReader();
                        progressDialog.Close();
                        return;
                    }         
                    miap = this.hanbaiDat.ReadSqlDataReader(hanbaiRec);
                    
                }
                
                // A day is appended only after its last row, when the date changes or the rows run
                // out.
                this.syukeiRecList.Add(syukeiRec);
                // The grand total collects the amount columns, returns, discounts, net totals,
                // gross profit, and the tax-included and tax-exempt sums.
                sumBunruiSyukeiRec.skingak += syukeiRec.skingak;
                sumBunruiSyukeiRec.shenpin += syukeiRec.shenpin;
                
                sumBunruiSyukeiRec.snebiki += syukeiRec.snebiki;
                sumBunruiSyukeiRec.sgoukei += syukeiRec.sgoukei;
                
                sumBunruiSyukeiRec.ukingak += syukeiRec.ukingak;
                sumBunruiSyukeiRec.uhenpin += syukeiRec.uhenpin;
                
                sumBunruiSyukeiRec.unebiki += syukeiRec.unebiki;
                sumBunruiSyukeiRec.ugoukei += syukeiRec.ugoukei;
                sumBunruiSyukeiRec.araeki += syukeiRec.araeki;
                sumBunruiSyukeiRec.suchize += syukeiRec.suchize;
                sumBunruiSyukeiRec.shikaze += syukeiRec.shikaze;
                sumBunruiSyukeiRec.uuchize += syukeiRec.uuchize;
                sumBunruiSyukeiRec.uhikaze += syukeiRec.uhikaze;
                
             } 

            this.hanbaiDat.CloseSqlDataReader();
            // The total row is added only when at least one day was found, so an empty period
            // shows no rows at all.
            if(syukeiRecList.Count > 0) {
                this.syukeiRecList.Add(sumBunruiSyukeiRec);
            }
            
            progressDialog.Close();
            // Clears the selection and scrolls back to the top-left. It then sets the row count to
            // the new list length while keeping the column width, and repaints.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
            
        }

        /// <summary>
        /// When called from Dispose, releases the designer components first, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// One grid row: a day's sums, or the period total when recdid is 99. Fields filled by the
        /// tskkbn 0 branch start with s, those filled by the other branch start with u, and araeki
        /// is gross profit.
        /// </summary>
        public class SYUKEIREC
        {
            public byte recdid;
            /// <summary>
            /// The date that the row's records share. It is left at its default in the total row.
            /// </summary>
            public DateTime hizuke;
            public long skingak;
            public long shenpin;
            public long snebiki;
            public long sgoukei;
            public long suchize;
            public long shikaze;
            public long ukingak;
            public long uhenpin;
            public long unebiki;
            public long ugoukei;
            public long araeki;
            public long uuchize;
            public long uhikaze;
        }
        
        /// <summary>
        /// Designer layout. A top panel holds the condition button and period label, a bottom panel
        /// holds recalc, print and close, and the grid fills the rest. The sizes given to scrollWnd
        /// here are replaced in the constructor; the draw events and the Shown event that opens the
        /// condition dialog are wired here.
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
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 0;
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
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(scrollWnd_DrawData);
            // 
            // Prg522Form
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
            this.Name = "Prg522Form";
            this.Text = "日付別集計表";
            this.Shown += new System.EventHandler(this.Prg522Form_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    
    }
}
