/*
 * Builds and shows an inventory count table for products chosen in a condition dialog, with a
 * print option. The constructor measures the fixed-pitch font and defines the column layout. When
 * the form is first shown, it opens the condition dialog. On OK, CreateSyukeiRecList reads the
 * selected product master rows, totals their sales rows between the previous and current count
 * dates into syukeiRecList, and appends group subtotal rows and a grand total. The scrollWnd draw
 * handlers paint one grid row per list entry, and printButton_Click hands the same list and the
 * cloned conditions to Prg042Report.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FenviVan;

// 棚卸管理表

namespace Fine
{
    /// <summary>
    /// 棚卸管理表
    /// </summary>
    public class Prg042Form : Form
    {
        /// <summary>
        /// Create() is called at the start of every aggregation pass, before GetSyohinCondition is
        /// used to build each product's WHERE fragment for the sales query.
        /// </summary>
        private HimozukeSyohin himozukeSyohin = new HimozukeSyohin();
        /// <summary>
        /// One table row: recdid 0 is a product detail row, 98 a group subtotal and 99 the grand
        /// total; the draw code picks its colours and texts from this value.
        /// </summary>
        public class SYUKEIREC
        {
            public byte recdid;
            public string shncod = "";
            public short kbncod;
            /// <summary>
            /// Quantities shown as previous count (zsuryo), received (nsuryo), issued (ssuryo) and
            /// current count (ksuryo); book stock and difference are derived from them when drawn.
            /// </summary>
            public decimal zsuryo, nsuryo, ssuryo, ksuryo;
            public decimal tanka;
            /// <summary>
            /// kngak1 prices the book stock and kngak2 the current count; uzegak1/uzegak2 hold only
            /// the tax part and are set only when printZeikomi is non-zero.
            /// </summary>
            public int kngak1, kngak2;
            public int uzegak1, uzegak2;
        }
        /// <summary>
        /// Rows in display order; row i of scrollWnd draws element i, and the list is cleared and
        /// rebuilt by every CreateSyukeiRecList call.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        /// <summary>
        /// Snapshot cloned when the dialog returns OK, so later edits to MyApplication.Conditions
        /// do not affect recalculation or printing.
        /// </summary>
        private Conditions conditions;
        /// <summary>
        /// 0 keeps tax-excluded amounts, 1 (/ZT) reprices with the tax-included unit price, 2 (/ZK)
        /// adds GetSyohizei tax to the tax-excluded amounts.
        /// </summary>
        private int printZeikomi = 0;

        private KubunMst kubunMst = new KubunMst();
        private SyohinMst syohinMst = new SyohinMst();
        /// <summary>
        /// Used only by scrollWnd_DrawData for per-row master lookups, apart from syohinMst, whose
        /// SQL reader drives aggregation.
        /// </summary>
        private SyohinMst syohinMst2 = new SyohinMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();

        private Font drawFont;
        private ScrollWndField scrollWndField;

        /// <summary>
        /// 棚卸管理表
        /// </summary>
        /// <param name="args"></param>
        public Prg042Form(string[] args)
        {
            InitializeComponent();
            printZeikomi = 0;
            foreach (string arg in args)
            {
                // Comparison ignores case, so "/zt" also matches; if both switches are given, the
                // one later in args wins.
                if (string.Compare(arg, "/ZT", true) == 0) printZeikomi = 1;
                if (string.Compare(arg, "/ZK", true) == 0) printZeikomi = 2;
            }

            int dataUnitWidth, dataUnitHeight;
            // A fixed-pitch font gives every character the same width, so column widths below can
            // be counted in characters.
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック",
                11, GraphicsUnit.Point));
            Graphics g = scrollWnd.CreateGraphics();
            // The width of "MM" minus that of "M" yields one character's advance without the
            // padding MeasureString adds; e.g. 22 − 13 = 9 pixels per unit.
            dataUnitWidth = (int) g.MeasureString("MM", drawFont).Width
                - (int) g.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the text height plus 1; e.g. height 15 gives 15*14/10+1 =
            // 22.
            dataUnitHeight = ((int) g.MeasureString("M", drawFont).Height * 14) / 10 + 1;
            
            scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);
            
            // Title and data fields are added in the same order with the same widths (in character
            // units), so headers line up with data; the draw code relies on data field index j: 0
            // code, 1 name, 2 spec, 3 入り数, 4–9 quantities, 10 filler.
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.5, 0, 0.5, 0, "", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 41, 1, 0.5, 0, 0.5, 0, "商品名", true);
            // Hidden columns stay in the list with Visible false, so field indexes do not shift
            // when CompanySetting turns them off.
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "規格", CompanySetting.kkkkbn == 1);
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "入り数", CompanySetting.irskbn == 1);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "前回棚卸数", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "入庫数", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "出庫数", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "帳簿在庫数", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "今回棚卸数", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "棚卸差異", true);
            // Width 0 marks a filler column that the draw handlers stretch to the right edge of
            // scrollWnd.
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);
            
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "コード", true);
            scrollWndField.AddDataField("H", 0, 0, 41, 1, 0.3, 0, 0.3, 0, "商品名", true);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.kkkkbn == 1);
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", CompanySetting.irskbn == 1);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "前回棚卸数", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "入庫数", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "出庫数", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "帳簿在庫数", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "今回棚卸数", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "棚卸差異", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            
            scrollWndField.RecalcLayout();
            
            scrollWnd.HeaderHeight = dataUnitHeight;
                
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = dataUnitWidth;
            scrollWnd.DataUnitHeight = dataUnitHeight;
            
            // Width in units is DataWidth divided by the unit width, rounded up, e.g. (1000−1)/9+1
            // = 112; height stays 0 until a list is built.
            scrollWnd.DataSize = new Size(
                (scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }

        private void Prg042Form_Shown(object sender, EventArgs e)
        {
            // The same two SystemRec dates bound the sales query in CreateSyukeiRecList.
            hizukeLabel.Text = string.Format("前回棚卸日:{0} 今回棚卸日:{1}",
                MyApplication.GetDateString(MyApplication.SystemRec.tndate1, null),
                MyApplication.GetDateString(MyApplication.SystemRec.tndate2, null));
            // Runs after Text is set so the AutoSize width is current, putting the label flush
            // with the right edge.
            hizukeLabel.Left = ClientSize.Width - hizukeLabel.Width;
            // Passing this as sender makes a cancelled first dialog close the form.
            conditionButton_Click(this, null);
        }

        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            conditionWnd.AddPane(new ConditionPaneSyohin(-1));
            // The dialog edits the conditions held by conditionWnd; only OK saves them.
            ConditionDialog conditionDialog = new ConditionDialog("棚卸管理表の条件設定",
                conditionWnd);
            if (conditionDialog.ShowDialog() == DialogResult.OK)
            {
                conditionWnd.SaveConditions();
                // Saved conditions are copied so that recalculation and printing keep using this
                // set.
                conditions = MyApplication.Conditions.Clone();
                CreateSyukeiRecList();
            }
            else if (sender == this)
            {
                Close();
            }
        }

        private void recalcButton_Click(object sender, EventArgs e)
        {
            // Re-reads the database with the stored conditions, e.g. after data changes.
            CreateSyukeiRecList();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            Prg042Report rpt = new Prg042Report();
            // Prints whatever syukeiRecList currently holds, including subtotal and total rows.
            rpt.Print(conditions, syukeiRecList);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region "Draw"

        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Paints only frames and titles for the fixed name column header; it does not scroll
            // horizontally.
            foreach (ScrollWndField.FIELDINFO field in scrollWndField.NameTitleFields)
            {
                if (field.Visible == false) continue;
                scrollWnd.DrawFrame(e.Graphics, field.FrameRect,
                    MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                scrollWnd.DrawText(e.Graphics, field.Text, drawFont,
                        MyApplication.TitleTextBrush, field.TextRect,
                        StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO field in scrollWndField.DataTitleFields)
            {
                if (field.Visible == false) continue;
                // Rectangle is a struct, so these are copies and the offsets below leave the
                // stored layout unchanged.
                Rectangle frameRect = field.FrameRect, textRect = field.TextRect;
                // e.Offset.X carries the horizontal scroll position into the header, keeping it
                // aligned with the data.
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;
                // Stretches the width-0 filler so the frame reaches the window edge.
                if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    frameRect.Width = scrollWnd.Width - frameRect.Left;
                scrollWnd.DrawFrame(e.Graphics, frameRect,
                    MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                scrollWnd.DrawText(e.Graphics, field.Text, drawFont,
                        MyApplication.TitleTextBrush, textRect,
                        StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// Draws only empty frames in the name column for each visible row; i is advanced at the
        /// end of the body.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // yy starts at the first visible row's top and moves down one row height per
            // iteration.
            int yy = e.DrawRect.Y;
            for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; ) {
                for (int j = 0; j < scrollWndField.NameFields.Count; ++j) {
                    ScrollWndField.FIELDINFO field = scrollWndField.NameFields[j];
                    if (field.Visible == false) continue;
                    Rectangle frameRect = field.FrameRect, textRect = field.TextRect;
                    frameRect.Y += yy;
                    textRect.Y += yy;
                    scrollWnd.DrawFrame(e.Graphics, frameRect,
                        MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                }
                ++i;
                yy += e.DrawRect.Height;
            }
        }

        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int yy = e.DrawRect.Y;
            // One master record buffer, refilled for each detail row and read by the name, spec
            // and 入り数 columns.
            SYOHINREC shnrec = new SYOHINREC();
            for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; ++i) {
                // Rows past the end of the list get a frame but no text.
                SYUKEIREC rec = i < syukeiRecList.Count ? syukeiRecList[i] : null;
                Brush backBrush, textBrush;
                // Selection colours win over subtotal colours; recdid 98 and 99 rows use the total
                // brushes.
                if (i == scrollWnd.SelectedRowIndex) {
                    backBrush = MyApplication.CursorBackBrush;
                    textBrush = MyApplication.CursorTextBrush;
                } else if (rec == null || rec.recdid == 0) {
                    backBrush = MyApplication.DataBackBrush;
                    textBrush = MyApplication.DataTextBrush;
                } else {
                    backBrush = MyApplication.DataTotalBackBrush;
                    textBrush = MyApplication.DataTotalTextBrush;
                }
                if (rec != null && rec.recdid == 0) {
                    // Only detail rows have a product code to look up; total rows show just
                    // quantities.
                    syohinMst2.GetRecord(shnrec, rec.shncod);
                }
                for (int j = 0; j < scrollWndField.DataFields.Count; ++j) {
                    ScrollWndField.FIELDINFO field = scrollWndField.DataFields[j];
                    if (field.Visible == false) continue;
                    Rectangle frameRect = field.FrameRect, textRect = field.TextRect;
                    frameRect.X += e.Offset.X;
                    frameRect.Y += yy;
                    textRect.X += e.Offset.X;
                    textRect.Y += yy;
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    scrollWnd.DrawFrame(e.Graphics, frameRect,
                        backBrush, null, DrawFrameStyle.Normal);
                    // The last field is the filler column and never gets text.
                    if (rec != null && j < scrollWndField.DataFields.Count - 1) {
                        switch (j) {
                        case 0:
                            if (rec.recdid == 0)
                                scrollWnd.DrawText(e.Graphics, rec.shncod,
                                    drawFont, textBrush, textRect,
                                    StringAlignment.Near, StringAlignment.Center, false);
                            break;
                        case 1:
                            if (rec.recdid == 0) {
                                scrollWnd.DrawText(e.Graphics, shnrec.shnnam,
                                    drawFont, textBrush, textRect,
                                    StringAlignment.Near, StringAlignment.Center, false);
                            } else {
                                string str;
                                if (rec.recdid == 98) {
                                    // The kubun kind is shnodr/3 + 3, e.g. shnodr 4 gives group 1
                                    // and kind 4, matching grouping by kbncod1; "計" is appended to
                                    // the name.
                                    str = kubunMst.GetName(
                                        (byte) (conditions.shnodr / 3 + 4 - 1), rec.kbncod) + "計";
                                } else {
                                    // Only recdid 99 reaches here, since 0 and 98 are handled
                                    // above.
                                    str = "※合　　　計※";
                                }
                                scrollWnd.DrawText(e.Graphics, str,
                                    drawFont, textBrush, textRect,
                                    StringAlignment.Center, StringAlignment.Center, true);
                            }
                            break;
                        case 2:
                            if (rec.recdid == 0)
                                scrollWnd.DrawText(e.Graphics, shnrec.kikaku,
                                    drawFont, textBrush, textRect,
                                    StringAlignment.Near, StringAlignment.Center, false);
                            break;
                        case 3:
                            if (rec.recdid == 0)
                                scrollWnd.DrawText(e.Graphics,
                                    MyApplication.IrisuString(shnrec.irisu),
                                    drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 4:
                            scrollWnd.DrawText(e.Graphics,
                                MyApplication.SuryoString(rec.zsuryo),
                                drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 5:
                            scrollWnd.DrawText(e.Graphics,
                                MyApplication.SuryoString(rec.nsuryo),
                                drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 6:
                            scrollWnd.DrawText(e.Graphics,
                                MyApplication.SuryoString(rec.ssuryo),
                                drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 7:
                            // Book stock = previous count + received − issued, e.g. 10 + 5 − 3 =
                            // 12.
                            scrollWnd.DrawText(e.Graphics,
                                MyApplication.SuryoString(rec.zsuryo + rec.nsuryo - rec.ssuryo),
                                drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 8:
                            scrollWnd.DrawText(e.Graphics,
                                MyApplication.SuryoString(rec.ksuryo),
                                drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 9:
                            // Difference = book stock − current count, e.g. 12 − 11 = 1.
                            scrollWnd.DrawText(e.Graphics,
                                MyApplication.SuryoString(rec.zsuryo + rec.nsuryo - rec.ssuryo - rec.ksuryo),
                                drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        }
                    }
                }
                yy += e.DrawRect.Height;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds syukeiRecList from the product master and sales rows and then resets scrollWnd
        /// to the new row count; conditions must already be set.
        /// </summary>
        private void CreateSyukeiRecList()
        {
            syukeiRecList.Clear();
            // Integer division picks the grouping: 0 none, 1 by kbncod1, 2 by kbncod2; e.g. shnodr
            // 7 gives 2.
            int syodrkbn1 = conditions.shnodr / 3;
            MyApplication.GetSyohizeiRitu(0, MyApplication.SystemRec.tndate2);
            SYOHINREC shnrec = new SYOHINREC();
            HANBAIREC hanrec = new HANBAIREC();
            string qStr;
            qStr = MyApplication.GetSyohinSelectStr(conditions, -1,
                "zkokbn = 1 and zkoshn = ''");
            // The progress maximum is the number of selected products; Value rises once per
            // product, including skipped ones.
            ProgressDialog pd = new ProgressDialog(Text, 0,
                MdoTable.GetSelRecordCount(qStr));
            pd.UpperMessage = "表示するデータを集計中です...";
            pd.CancelButtonEnabled = true;
            pd.Start();
            himozukeSyohin.Create();
            // The grand total accumulates from the subtotals, not directly from detail rows.
            SYUKEIREC recTotal = new SYUKEIREC();
            recTotal.recdid = 99;
            syohinMst.OpenSqlDataReader(qStr);
            // yTop tells whether the reader holds a current row; both loops share it, so the inner
            // loop's reads also advance the outer loop.
            bool yTop = syohinMst.ReadSqlDataReader(shnrec);
            while (yTop)
            {
                // A new subtotal starts with the code of the first product of the group.
                SYUKEIREC recTotal1 = new SYUKEIREC();
                if (syodrkbn1 == 1) {
                    recTotal1.kbncod = shnrec.kbncod1;
                }
                if (syodrkbn1 == 2) {
                    recTotal1.kbncod = shnrec.kbncod2;
                }
                recTotal1.recdid = 98;
                int ncount = 0;
                while (yTop)
                {
                    // A group is a run of adjacent rows with the same code; it ends when the code
                    // changes.
                    if (syodrkbn1 == 1 && shnrec.kbncod1 != recTotal1.kbncod) break;
                    if (syodrkbn1 == 2 && shnrec.kbncod2 != recTotal1.kbncod) break;
                    SYUKEIREC rec = new SYUKEIREC();
                    rec.kbncod = recTotal1.kbncod;
                    rec.shncod = shnrec.shncod;
                    // Previous and current count quantities come from the master row, while
                    // received and issued quantities come from sales rows.
                    rec.zsuryo = shnrec.zikosu2;
                    rec.ksuryo = shnrec.zikosu3;
                    string whereStr = himozukeSyohin.GetSyohinCondition(shnrec.shncod);
                    // Takes sales dated after tndate1 up to and including tndate2; dates are
                    // inserted as ToShortDateString text in the current culture.
                    qStr = string.Format("select * from Hanbai where {0} and nouhzk > '{1}' and nouhzk <= '{2}' and (trdkbn = 2 or trdkbn = 5) and (noukbn = 0 or noukbn = 2) and (meikbn = 0 or meikbn = 2)",
                        whereStr, MyApplication.SystemRec.tndate1.ToShortDateString(), MyApplication.SystemRec.tndate2.ToShortDateString());
                    hanbaiDat.OpenSqlDataReader(qStr);
                    while (hanbaiDat.ReadSqlDataReader(hanrec))
                    {
                        // With tskkbn 0, a row adds to received if trdkbn is 2 or linnum is 0,
                        // otherwise it lowers issued; e.g. trdkbn 5, linnum 1, suryo 3 gives
                        // ssuryo −3. Other tskkbn values add to issued.
                        if (hanrec.tskkbn == 0)
                        {
                            if (hanrec.trdkbn == 2 || hanrec.linnum == 0)
                                rec.nsuryo += hanrec.suryo;
                            else
                                rec.ssuryo -= hanrec.suryo;
                        }
                        else
                        {
                            rec.ssuryo += hanrec.suryo;
                        }
                    }
                    // Closed per product before the next product opens a new sales reader.
                    hanbaiDat.CloseSqlDataReader();
                    // Products with all four quantities zero produce no row and do not count
                    // toward ncount.
                    if (rec.zsuryo != 0 || rec.nsuryo != 0 || rec.ssuryo != 0 || rec.ksuryo != 0)
                    {
                        rec.tanka = MyApplication.GetGenkaTanka(shnrec, MyApplication.SystemRec.tndate2, TankaMode.ZEINUKI);
                        // Rounded to whole units; e.g. tanka 120 × book stock 12 = 1440.
                        rec.kngak1 = MyApplication.Round(rec.tanka * (rec.zsuryo + rec.nsuryo - rec.ssuryo), 0);
                        rec.kngak2 = MyApplication.Round(rec.tanka * rec.ksuryo, 0);
                        if (printZeikomi != 0)
                        {
                            // Tax-excluded amounts are kept so the tax part can be derived below.
                            Int32 kngak10 = rec.kngak1;
                            Int32 kngak20 = rec.kngak2;
                            if (printZeikomi == 1)
                            {
                                decimal tk = MyApplication.GetGenkaTanka(shnrec, MyApplication.SystemRec.tndate2, TankaMode.ZEIKOMI);
                                rec.kngak1 = MyApplication.Round(tk * (rec.zsuryo + rec.nsuryo - rec.ssuryo), 0);
                                rec.kngak2 = MyApplication.Round(tk * rec.ksuryo, 0);
                            }
                            else
                            {
                                int szei1 = MyApplication.GetSyohizei(rec.kngak1, shnrec.szekbn, MyApplication.SystemRec.tndate2, 0, 0);
                                int szei2 = MyApplication.GetSyohizei(rec.kngak2, shnrec.szekbn, MyApplication.SystemRec.tndate2, 0, 0);
                                rec.kngak1 = rec.kngak1 + szei1;
                                rec.kngak2 = rec.kngak2 + szei2;
                            }
                            // Tax part = new amount − tax-excluded amount; e.g. 1000 becoming 1100
                            // gives 100.
                            rec.uzegak1 = rec.kngak1 - kngak10;
                            rec.uzegak2 = rec.kngak2 - kngak20;
                        }
                        syukeiRecList.Add(rec);
                        ++ncount;
                        // Subtotals add quantities and amounts but not uzegak or tanka.
                        recTotal1.zsuryo += rec.zsuryo;
                        recTotal1.nsuryo += rec.nsuryo;
                        recTotal1.ssuryo += rec.ssuryo;
                        recTotal1.ksuryo += rec.ksuryo;
                        recTotal1.kngak1 += rec.kngak1;
                        recTotal1.kngak2 += rec.kngak2;
                    }
                    ++pd.Value;
                    if (pd.CancelButtonClicked == true)
                    {
                        // On cancel, the method returns before subtotal, total and scrollWnd
                        // updates, leaving only the rows added so far in the list.
                        syohinMst.CloseSqlDataReader();
                        pd.Close();
                        return;
                    }
                    yTop = syohinMst.ReadSqlDataReader(shnrec);
                }
                // Empty groups add nothing; a subtotal row follows its detail rows.
                if (ncount > 0){
                    // Without grouping, no subtotal row is added, but the group still feeds the
                    // grand total.
                    if (syodrkbn1 != 0) {
                        syukeiRecList.Add(recTotal1);
                    }
                    recTotal.zsuryo += recTotal1.zsuryo;
                    recTotal.nsuryo += recTotal1.nsuryo;
                    recTotal.ssuryo += recTotal1.ssuryo;
                    recTotal.ksuryo += recTotal1.ksuryo;
                    recTotal.kngak1 += recTotal1.kngak1;
                    recTotal.kngak2 += recTotal1.kngak2;
                }
            }
            syohinMst.CloseSqlDataReader();
            // An empty selection gives an empty list with no total row.
            if (syukeiRecList.Count > 0) {
                syukeiRecList.Add(recTotal);
            }
            pd.Close();
            // Clears the selection and scrolls to the top, since old row indexes no longer match
            // the new list.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
        }

        #region Windows フォーム デザイナで生成されたコード
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button conditionButton;
        /// <summary>
        /// Its four draw events are wired to the handlers above in InitializeComponent.
        /// </summary>
        private FenviVan.ScrollWnd scrollWnd;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label conditionLabel;
        private System.Windows.Forms.Button recalcButton;
        private System.Windows.Forms.Label hizukeLabel;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Components registered in the designer container are released only on an explicit
            // dispose.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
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
            this.hizukeLabel = new System.Windows.Forms.Label();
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
            this.topPanel.Controls.Add(this.hizukeLabel);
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
            // hizukeLabel
            //
            this.hizukeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hizukeLabel.AutoSize = true;
            this.hizukeLabel.Location = new System.Drawing.Point(952, 8);
            this.hizukeLabel.Name = "hizukeLabel";
            this.hizukeLabel.Size = new System.Drawing.Size(52, 15);
            this.hizukeLabel.TabIndex = 2;
            this.hizukeLabel.Text = "棚卸日";
            //
            // Prg042Form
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
            this.Name = "Prg042Form";
            this.Text = "棚卸管理表";
            this.Shown += new System.EventHandler(this.Prg042Form_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
