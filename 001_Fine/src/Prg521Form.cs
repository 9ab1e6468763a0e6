/*
 * Builds a scrolling grid that sums sales rows from the hanbai table per kbncod1 code, with one
 * quantity column per kubun record of kbnid 5 and amount totals, for the selected period and for
 * the running period from the configured start day. The constructor loads the kubun columns and
 * lays out the header and data fields. The condition dialog, opened automatically when the form is
 * first shown, sets the period and code range and then calls CreateSyukeiRecList. That method
 * fills syukeiRecList, which the ScrollWnd draw handlers read by row index and the print button
 * passes to Prg521Report. The order in which data fields are added in the constructor must match
 * the index arithmetic in scrollWnd_DrawData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// 担当者別車種別集計表
    /// </summary>
    //========================================================================================
    public class Prg521Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// One grid row: either the sums for one kbncod1 code or the grand total row appended after
        /// them. Each two-element array holds the selected-period value at index 0 and the running
        /// value from the start day at index 1.
        /// </summary>
        public class SYUKEIREC
        {
            /// <summary>
            /// Stays 0 on per-code rows and is set to 99 on the grand total row; the draw handlers
            /// use nonzero to pick the LightCyan background and the total label.
            /// </summary>
            public byte recdid;
            /// <summary>
            /// The kbncod1 value shared by every sales row summed into this record; not used on the
            /// total row.
            /// </summary>
            public short kbncod;
            /// <summary>
            /// Not allocated here: CreateSyukeiRecList creates it as [2, skubunRecList.Count] so
            /// the second index matches the column position in skubunRecList.
            /// </summary>
            public decimal[,] suryo; // [0]=当月, [1]=累計
            /// <summary>
            /// Quantity subtotal over the matched category columns only; quantities of products
            /// with no matching column are not added anywhere.
            /// </summary>
            public decimal[] ssuryo = new decimal[2];
            /// <summary>
            /// Amount (kingak) of the sales rows whose product category has a column.
            /// </summary>
            public int[] skngak = new int[2];
            /// <summary>
            /// Amount of the sales rows whose product category has no column in skubunRecList.
            /// </summary>
            public int[] sonota = new int[2];
            /// <summary>
            /// Filled after a group is summed as skngak plus sonota for the same index.
            /// </summary>
            public int[] tkngak = new int[2];
        }

        /// <summary>
        /// Parsed from the first command-line argument, limited to 0 or 1; it filters the hanbai
        /// query and is the first index into the condition date arrays.
        /// </summary>
        private byte tskkbn = 1;
        /// <summary>
        /// Copy of the application conditions taken when the dialog is accepted;
        /// CreateSyukeiRecList reads the code range from it, so the dialog must have been accepted
        /// before that method runs.
        /// </summary>
        private Conditions conditions;
        private DateTime bgnday, endday;
        /// <summary>
        /// Kubun id resolved from 6 or 8 depending on tskkbn; it indexes the code range in the
        /// conditions and names the kbncod1 values in the grid.
        /// </summary>
        private byte kubunId1;

        /// <summary>
        /// Category columns in kbncod order, without kbncod 51; the position in this list is the
        /// column index used in suryo and in the draw handler.
        /// </summary>
        private List<KUBUNREC> skubunRecList = new List<KUBUNREC>();
        /// <summary>
        /// Rows shown in the grid, one per kbncod1 group followed by a total row when any group
        /// exists.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();

        private System.Drawing.Font drawFont;
        /// <summary>
        /// Holds the rectangles of every title and data field; their positions are computed once by
        /// RecalcLayout in the constructor and offset at draw time.
        /// </summary>
        private FenviVan.ScrollWndField scrollWndField;

        private KubunMst kubunMst = new KubunMst();
        private SyohinMst syohinMst = new SyohinMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();

        private System.ComponentModel.IContainer components = null;
        private FenviVan.ScrollWnd scrollWnd;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button conditionButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label conditionLabel;
        private System.Windows.Forms.Button recalcButton;

        //------------------------------------------------------------------------------------
        public Prg521Form(string[] args)
        {
            this.InitializeComponent();

            // Falls back to 1 when there is no argument, it does not parse as a byte, or it is
            // above 1.
            if (args.Length == 0 || !byte.TryParse(args[0], out tskkbn) || tskkbn < 0 || tskkbn > 1)
                tskkbn = 1;
            this.kubunId1 = MyApplication.GetRealKubunId((byte)(this.tskkbn == 0 ? 6 : 8));

            // 区分レコードを集める
            kubunMst.OpenSqlDataReader(string.Format("select * from kubun where kbnid = {0} order by kbncod", (byte)5));
            // One record instance is reused by the reader for every row, so each kept row is
            // cloned before being stored.
            KUBUNREC kubunRec = new KUBUNREC();
            while (kubunMst.ReadSqlDataReader(kubunRec))
            {
                // Code 51 gets no column, so sales of products in that category land in sonota
                // rather than in a quantity column.
                if (kubunRec.kbncod != 51) this.skubunRecList.Add((KUBUNREC)kubunRec.Clone());
            }
            kubunMst.CloseSqlDataReader();

            // 定義後の初期化
            drawFont = FenviVan.ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f, GraphicsUnit.Point));
            // Only used to measure text with the fixed-pitch font, which sets the unit width and
            // line height of the whole layout.
            Graphics g = this.scrollWnd.CreateGraphics();
            // The difference between two characters and one gives the advance of a single
            // character, leaving out the padding MeasureString adds once per call.
            int nameUnitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // Line height with 40 percent extra plus one pixel, in integer arithmetic: a measured
            // height of 15 gives 15 * 14 / 10 + 1 = 22.
            int headerHeight = (int)g.MeasureString("M", drawFont).Height * 14/10 + 1;
            scrollWndField = new FenviVan.ScrollWndField(nameUnitWidth, headerHeight);

            double nameTitleNameSlint = 0 + 0.3, nameTitleNameClint = 0;
            double nameTitleDataSlint = 0 + 0.3, nameTitleDataClint = 0;
            double dataTitleNameSlint = 0 + 0.3, dataTitleNameClint = 0;
            double dataTitleDataSlint = 0 + 0.3, dataTitleDataClint = 0;
            double nameNameSlint = 0 + 0.1, nameNameClint = 0;
            double nameDataSlint = 0 + 0.1, nameDataClint = 0;
            double dataNameSlint = 0 + 0.1, dataNameClint = 0;
            double dataDataSlint = 0 + 0.1, dataDataClint = 0;

            // Title row of the frozen name area: one field, one unit wide and without text.
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, nameTitleNameSlint, nameTitleNameClint, nameTitleDataSlint, nameTitleDataClint, "");
            // Scrolling header fields: code (7 units), name (17), the label column, one 13-unit
            // column per kubun record, four total columns and a final width-0 field.
            scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, dataTitleNameSlint, dataTitleNameClint, dataTitleDataSlint, dataTitleDataClint, "コード");
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, dataTitleNameSlint, dataTitleNameClint,dataTitleDataSlint, dataTitleDataClint, "担当者名");
            scrollWndField.AddDataTitleField("H", 0, 0, 05, 1, 2.5, 0, 2.5, 0, "区分");
            for (int i = 0; i < this.skubunRecList.Count; ++i)
                scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, dataTitleNameSlint, dataTitleNameClint, dataTitleDataSlint, dataTitleDataClint, this.skubunRecList[i].kbnnam);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, dataTitleNameSlint, dataTitleNameClint, dataTitleDataSlint, dataTitleDataClint, "台数小計");
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, dataTitleNameSlint, dataTitleNameClint, dataTitleDataSlint, dataTitleDataClint, "金額小計");
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, dataTitleNameSlint, dataTitleNameClint, dataTitleDataSlint, dataTitleDataClint, "その他金額");
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, dataTitleNameSlint, dataTitleNameClint, dataTitleDataSlint, dataTitleDataClint, "全商品合計額");
            // Width 0 marks a filler that the header and data draw handlers stretch to the right
            // edge of the window.
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, dataTitleNameSlint, dataTitleNameClint, dataTitleDataSlint, dataTitleDataClint, "");

            // Frozen name-area cell two lines tall, so it spans both the selected-period line and
            // the running line of a record.
            scrollWndField.AddNameField("H", 0, 0, 1, 2, nameNameSlint, nameNameClint, nameDataSlint, nameDataClint, "");
            // First line of each record; its fields are data field indexes 0 to
            // skubunRecList.Count + 6 in scrollWnd_DrawData: code, name, label, one quantity per
            // column, then quantity, amount, other amount and grand amount.
            scrollWndField.AddDataField("H", 0, 0, 7, 2, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "コード");
            scrollWndField.AddDataField("H", 0, 0, 17, 2, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "担当者名");
            // Index 2, drawn with the selected-period label; code and name are two lines tall so
            // this label and the following columns take one line each.
            scrollWndField.AddDataField("H", 0, 0, 5, 1, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "区分");
            for (int i = 0; i < this.skubunRecList.Count; ++i)
                scrollWndField.AddDataField("H", 0, 0, 13, 1, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "");
            scrollWndField.AddDataField("H", 0, 0, 13, 1, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "台数小計");
            scrollWndField.AddDataField("H", 0, 0, 13, 1, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "金額小計");
            scrollWndField.AddDataField("H", 0, 0, 13, 1, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "その他金額");
            scrollWndField.AddDataField("H", 0, 0, 13, 1, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "全商品合計額");

            // Start of the second line of a record, at index skubunRecList.Count + 7, drawn with
            // the running label; 24 equals the 7 + 17 width of the code and name fields that
            // already cover this line.
            scrollWndField.AddDataField("", 24, 1, 5, 1, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "区分");
            // Running values follow at indexes skubunRecList.Count + 8 onward; with 3 columns the
            // second line uses indexes 10 to 17 and the filler below is 18.
            for (int i = 0; i < this.skubunRecList.Count; ++i)
                scrollWndField.AddDataField("H", 0, 0, 13, 1, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "");
            scrollWndField.AddDataField("H", 0, 0, 13, 1, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "台数小計");
            scrollWndField.AddDataField("H", 0, 0, 13, 1, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "金額小計");
            scrollWndField.AddDataField("H", 0, 0, 13, 1, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "その他金額");
            scrollWndField.AddDataField("H", 0, 0, 13, 1, dataNameSlint, dataNameClint, dataDataSlint, dataDataClint, "全商品合計額");

            // Width-0 filler two lines tall that the data draw handler stretches to the window
            // edge.
            scrollWndField.AddDataField("H", 0, -1, 0, 2, nameDataSlint, nameDataClint, dataDataSlint, dataDataClint, "");
            // Positions of all fields are fixed here, so fields cannot be added later without
            // calling this again.
            scrollWndField.RecalcLayout();

            this.scrollWnd.HeaderHeight = headerHeight;
            this.scrollWnd.NameWidth = scrollWndField.NameWidth;
            this.scrollWnd.DataUnitWidth = nameUnitWidth;
            // Each record covers two text lines, the selected period and the running period.
            this.scrollWnd.DataUnitHeight = headerHeight * 2;
            // Rounds the field width up to whole units: a DataWidth of 250 with 8-pixel units
            // gives 249 / 8 + 1 = 32. The row count stays 0 until CreateSyukeiRecList sets it.
            this.scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }

        //------------------------------------------------------------------------------------
        private void Prg521Form_Shown(object sender, EventArgs e)
        {
            // Passing the form itself as sender makes a cancelled dialog close the form, so the
            // grid is never shown without conditions.
            this.conditionButton_Click(this, null);
        }

        //------------------------------------------------------------------------------------
        private void conditionButton_Click(object sender, System.EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);

            // The period pane is keyed by tskkbn and 2, the same indexes used below to read bgnday
            // and endday.
            conditionWnd.AddPane(new ConditionPaneKikan(this.tskkbn, 2));
            conditionWnd.AddPane(new ConditionPaneKubun(this.kubunId1));

            ConditionDialog conditionDialog = new ConditionDialog("担当者別車種別集計表の条件設定", conditionWnd);
            DialogResult dialogResult = conditionDialog.ShowDialog();

            // On cancel from the button, the previous conditions and rows stay as they were.
            if (dialogResult == DialogResult.OK)
            {
                conditionWnd.SaveConditions();
                // A copy is kept so later changes to the shared conditions do not alter this grid
                // until the dialog is accepted again.
                this.conditions = MyApplication.Conditions.Clone();

                this.bgnday = this.conditions.bgnday[this.tskkbn, 2];
                this.endday = this.conditions.endday[this.tskkbn, 2];

                this.conditionLabel.Text = string.Format("売上期間:自{0}～至{1}",
                    MyApplication.GetDateString(this.bgnday), MyApplication.GetDateString(this.endday));

                this.CreateSyukeiRecList();
            }
            else if (sender == this) this.Close();
        }

        //------------------------------------------------------------------------------------
        private void recalcButton_Click(object sender, EventArgs e)
        {
            // Queries again with the conditions from the last accepted dialog.
            this.CreateSyukeiRecList();
        }

        //------------------------------------------------------------------------------------
        private void printButton_Click(object sender, System.EventArgs e)
        {
            Prg521Report prg521Report = new Prg521Report();
            // The report gets the same columns and rows the grid shows, including the total row
            // when present.
            prg521Report.Print(this.kubunId1, this.bgnday, this.endday, this.skubunRecList, this.syukeiRecList);
        }

        //------------------------------------------------------------------------------------
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        //------------------------------------------------------------------------------------
        private void scrollWnd_DrawHeaderName(object sender, FenviVan.ScrollWndEventArgs e)
        {
            // Draws the frozen corner title without any scroll offset.
            foreach (ScrollWndField.FIELDINFO fi in scrollWndField.NameTitleFields)
            {
                if (!fi.Visible) continue;
                scrollWnd.DrawFrame(e.Graphics, fi.FrameRect, MyApplication.TitleBackBrush, null);
                scrollWnd.DrawText(e.Graphics, fi.Text, drawFont,
                    MyApplication.TitleTextBrush, fi.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        //------------------------------------------------------------------------------------
        private void scrollWnd_DrawHeader(object sender, FenviVan.ScrollWndEventArgs e)
        {
            // Header fields move only horizontally with the scroll offset e.Offset.
            for (int i = 0; i < scrollWndField.DataTitleFields.Count; ++i)
            {
                ScrollWndField.FIELDINFO fi = scrollWndField.DataTitleFields[i];
                if (!fi.Visible) continue;
                Rectangle frameRect = fi.FrameRect;
                Rectangle textRect = fi.TextRect;
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;
                // Stretches the width-0 filler from its left edge to the window's right edge, and
                // only while that edge is inside the window.
                if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width)
                    frameRect.Width = this.scrollWnd.Width - frameRect.Left;
                scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null);
                scrollWnd.DrawText(e.Graphics, fi.Text, drawFont,
                    MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        //------------------------------------------------------------------------------------
        private void scrollWnd_DrawDataName(object sender, FenviVan.ScrollWndEventArgs e)
        {
            // Rows past the end of syukeiRecList still get empty frames so the visible area stays
            // filled.
            int drawDataY = e.DrawRect.Y;
            for (int r = e.DrawRange.Top; r < e.DrawRange.Bottom; ++r, drawDataY += e.DrawRect.Height)
            {
                SYUKEIREC drec = (r < this.syukeiRecList.Count) ? this.syukeiRecList[r] : null;
                // Selected row takes the cursor colour; per-code rows and empty rows take the
                // normal name colour; the total row takes LightCyan.
                Brush backBrush = (r == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush :
                    ((drec == null) || (drec.recdid == 0)) ? MyApplication.NameBackBrush : Brushes.LightCyan;
                Brush textBrush = (r == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush :
                    MyApplication.NameTextBrush;
                // Only frames are drawn here; the name area carries no text.
                for (int i = 0; i < scrollWndField.NameFields.Count; ++i)
                {
                    ScrollWndField.FIELDINFO fi = scrollWndField.NameFields[i];
                    if (!fi.Visible) continue;
                    Rectangle frameRect = fi.FrameRect;
                    Rectangle textRect = fi.TextRect;
                    frameRect.Y += drawDataY;
                    textRect.Y += drawDataY;
                    scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null);
                }
            }
        }

        //------------------------------------------------------------------------------------
        private void scrollWnd_DrawData(object sender, FenviVan.ScrollWndEventArgs e)
        {
            // Walks the visible row range, moving down one record height per row.
            int drawDataY = e.DrawRect.Y;
            for (int r = e.DrawRange.Top; r < e.DrawRange.Bottom; ++r, drawDataY += e.DrawRect.Height)
            {
                // Beyond the last record drec is null, so only frames are drawn for those rows.
                SYUKEIREC drec = (r < this.syukeiRecList.Count) ? this.syukeiRecList[r] : null;
                Brush backBrush = (r == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush :
                    ((drec == null) || (drec.recdid == 0)) ? MyApplication.DataBackBrush : Brushes.LightCyan;
                Brush textBrush = (r == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush :
                    MyApplication.DataTextBrush;
                for (int i = 0; i < scrollWndField.DataFields.Count; ++i)
                {
                    ScrollWndField.FIELDINFO fi = scrollWndField.DataFields[i];
                    if (!fi.Visible) continue;
                    Rectangle frameRect = fi.FrameRect;
                    Rectangle textRect = fi.TextRect;
                    frameRect.X += e.Offset.X;
                    frameRect.Y += drawDataY;
                    textRect.X += e.Offset.X;
                    textRect.Y += drawDataY;
                    // Same width-0 stretching as in the header, applied to the filler field.
                    if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width)
                        frameRect.Width = this.scrollWnd.Width - frameRect.Left;
                    this.scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null);
                    if (drec != null)
                    {
                        // The field index selects the value; these indexes follow the order of
                        // AddDataField calls in the constructor and must change with them.
                        switch (i)
                        {
                        case 0:
                            // The total row leaves the code cell empty.
                            if (drec.recdid == 0)
                                this.scrollWnd.DrawText(e.Graphics,
                                   drec.kbncod.ToString(), this.drawFont, textBrush, textRect,
                                   StringAlignment.Far, StringAlignment.Center, false);
                            break;

                        case 1:
                            // Per-code rows show the kubun name of kbncod under kubunId1; the
                            // total row shows a centred total label instead.
                            if (drec.recdid == 0)
                                this.scrollWnd.DrawText(e.Graphics,
                                    this.kubunMst.GetName(kubunId1, drec.kbncod), this.drawFont, textBrush, textRect,
                                    StringAlignment.Near, StringAlignment.Center, false);
                            else
                                this.scrollWnd.DrawText(e.Graphics,
                                    "※合　　計※", this.drawFont, textBrush, textRect,
                                    StringAlignment.Center, StringAlignment.Center, true);
                            break;

                        case 2:
                            this.scrollWnd.DrawText(e.Graphics,
                                "当月", this.drawFont, textBrush, textRect,
                                StringAlignment.Center, StringAlignment.Center, true);
                            break;

                        default:
                            // Indexes 3 to skubunRecList.Count + 2 are the selected-period
                            // quantities; with 3 columns that is indexes 3, 4 and 5 for suryo[0,
                            // 0..2].
                            if (i >= 3 && i < skubunRecList.Count + 3)
                                this.scrollWnd.DrawText(e.Graphics,
                                    MyApplication.SuryoString(drec.suryo[0, i - 3]), this.drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);
                            if (i == skubunRecList.Count + 3)
                                this.scrollWnd.DrawText(e.Graphics,
                                    MyApplication.SuryoString(drec.ssuryo[0]), this.drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);
                            // The "#,###,###" format prints nothing for 0, so empty amount cells
                            // mean zero.
                            if (i == skubunRecList.Count + 4)
                                this.scrollWnd.DrawText(e.Graphics,
                                    drec.skngak[0].ToString("#,###,###"), this.drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);
                            if (i == skubunRecList.Count + 5)
                                this.scrollWnd.DrawText(e.Graphics,
                                    drec.sonota[0].ToString("#,###,###"), this.drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);
                            if (i == skubunRecList.Count + 6)
                                this.scrollWnd.DrawText(e.Graphics,
                                    drec.tkngak[0].ToString("#,###,###"), this.drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);

                            // First field of the second line, holding the running-period label.
                            if (i == skubunRecList.Count + 7)
                                this.scrollWnd.DrawText(e.Graphics,
                                    "累計", this.drawFont, textBrush, textRect,
                                    StringAlignment.Center, StringAlignment.Center, true);
                            // Running quantities, shifted by Count + 8; with 3 columns index 11
                            // reads suryo[1, 0].
                            if (i >= skubunRecList.Count + 8 && i < skubunRecList.Count * 2 + 8)
                                this.scrollWnd.DrawText(e.Graphics,
                                    MyApplication.SuryoString(drec.suryo[1, i - (skubunRecList.Count + 8)]), this.drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);
                            if (i == skubunRecList.Count * 2 + 8)
                                this.scrollWnd.DrawText(e.Graphics,
                                    MyApplication.SuryoString(drec.ssuryo[1]), this.drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);
                            if (i == skubunRecList.Count * 2 + 9)
                                this.scrollWnd.DrawText(e.Graphics,
                                    drec.skngak[1].ToString("#,###,###"), this.drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);
                            if (i == skubunRecList.Count * 2 + 10)
                                this.scrollWnd.DrawText(e.Graphics,
                                    drec.sonota[1].ToString("#,###,###"), this.drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);
                            if (i == skubunRecList.Count * 2 + 11)
                                this.scrollWnd.DrawText(e.Graphics,
                                    drec.tkngak[1].ToString("#,###,###"), this.drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        }
                    }
                }
            }
        }

        //------------------------------------------------------------------------------------
        public void CreateSyukeiRecList()
        {
            // Cleared first, so a cancelled run leaves only the groups finished before the cancel.
            this.syukeiRecList.Clear();

            // kisgap is read from SystemRec as month * 100 + day, so the year-to-date start follows
            // the configured setting (e.g. 1001 / 100 = 10, 1001 % 100 = 1).
            var kisgap = MyApplication.SystemRec.kisgap;
            // Start day placed in the year of bgnday; needs kisgap to be a valid month and day or
            // the DateTime constructor throws.
            DateTime kisfrom = new DateTime(this.bgnday.Year, kisgap / 100, kisgap % 100);
            // Keeps the start on or before bgnday: with kisgap 401 and bgnday in month 2, day 1 of
            // month 4 is later, so the previous year's day 1 of month 4 is used.
            if (kisfrom > this.bgnday) kisfrom = kisfrom.AddYears(-1);

            // Reads from the start day, not bgnday, so the same rows feed both the selected period
            // and the running period.
            string sql = string.Format("select * from hanbai where tskkbn = {0} and hizuke >= '{1}' and hizuke <= '{2}' and trdkbn = 2 and noukbn <> 2 and meikbn < 2",
                (byte)this.tskkbn, kisfrom.ToShortDateString(), this.endday.ToShortDateString());
            // A code bound of 0 means no bound on that side.
            if (this.conditions.bgnkbn[this.kubunId1] != 0) sql += string.Format(" and kbncod1 >= {0}", this.conditions.bgnkbn[this.kubunId1]);
            if (this.conditions.endkbn[this.kubunId1] != 0) sql += string.Format(" and kbncod1 <= {0}", this.conditions.endkbn[this.kubunId1]);
            // The grouping loop below relies on this order: every row with the same kbncod1 must
            // arrive together to yield one record per code.
            sql += " order by kbncod1";
            ProgressDialog progDialog = null;
            // The progress maximum is the count of rows the same query selects.
            progDialog = new ProgressDialog(this.Text, 0,
                FenviVan.MdoTable.GetSelRecordCount(sql));
            progDialog.UpperMessage = "表示するデータを集計中です...";
            progDialog.CancelButtonEnabled = true;
            progDialog.Start();

            // Grand total row; it gets recdid 99 and collects each finished group.
            SYUKEIREC mrec = new SYUKEIREC();
            mrec.suryo = new decimal[2, this.skubunRecList.Count];
            mrec.recdid = 99;

            HANBAIREC hanbaiRec = new HANBAIREC();
            this.hanbaiDat.OpenSqlDataReader(sql);
            // The reader fills the same hanbaiRec each call, so one row is always read ahead and
            // checked against the current group code.
            bool hret = this.hanbaiDat.ReadSqlDataReader(hanbaiRec);
            SYOHINREC syohinRec = new SYOHINREC();
            while (hret)
            {
                SYUKEIREC srec = new SYUKEIREC();
                srec.suryo = new decimal[2, this.skubunRecList.Count];
                srec.kbncod = hanbaiRec.kbncod1;
                // Ends the group when the code changes or the rows run out; the row already read
                // then starts the next group.
                while (hret && hanbaiRec.kbncod1 == srec.kbncod)
                {
                    // Finds the product's category kbncod2 and its column; categories without a
                    // column, including code 51, give -1.
                    this.syohinMst.GetRecord(syohinRec, hanbaiRec.shncod);
                    int skcod = this.skubunRecList.FindIndex(x => x.kbncod == syohinRec.kbncod2);
                    if (skcod >= 0)
                    {
                        // Rows dated on or after bgnday also count toward index 0; every row from
                        // the start day counts toward index 1.
                        if (hanbaiRec.hizuke >= this.bgnday)
                        {
                            srec.suryo[0, skcod] += hanbaiRec.suryo;
                            srec.ssuryo[0] += hanbaiRec.suryo;
                            srec.skngak[0] += hanbaiRec.kingak;
                        }
                        srec.suryo[1, skcod] += hanbaiRec.suryo;
                        srec.ssuryo[1] += hanbaiRec.suryo;
                        srec.skngak[1] += hanbaiRec.kingak;
                    }
                    else
                    {
                        // Unmatched products add only their amount; their quantity is not counted.
                        if (hanbaiRec.hizuke >= this.bgnday) srec.sonota[0] += hanbaiRec.kingak;
                        srec.sonota[1] += hanbaiRec.kingak;
                    }
                    ++progDialog.Value;
                    // Cancelling closes the reader and returns before the total row, row count and
                    // redraw below are updated.
                    if (progDialog.CancelButtonClicked)
                    {
                        this.hanbaiDat.CloseSqlDataReader();
                        progDialog.Close();
                        return;
                    }
                    hret = this.hanbaiDat.ReadSqlDataReader(hanbaiRec);
                }
                // Grand amount per period is the matched amount plus the other amount.
                srec.tkngak[0] = srec.skngak[0] + srec.sonota[0];
                srec.tkngak[1] = srec.skngak[1] + srec.sonota[1];
                this.syukeiRecList.Add(srec);
                // Adds the finished group into the total row for both periods.
                for (int dspid = 0; dspid < 2; ++dspid)
                {
                    for (int i = 0; i < this.skubunRecList.Count; ++i) mrec.suryo[dspid, i] += srec.suryo[dspid, i];
                    mrec.ssuryo[dspid] += srec.ssuryo[dspid];
                    mrec.skngak[dspid] += srec.skngak[dspid];
                    mrec.sonota[dspid] += srec.sonota[dspid];
                    mrec.tkngak[dspid] += srec.tkngak[dspid];
                }
            }
            this.hanbaiDat.CloseSqlDataReader();

            // 記録合計を最後に追加する
            if (this.syukeiRecList.Count > 0) this.syukeiRecList.Add(mrec);

            progDialog.Close();
            // Clears the selection and scrolls to the top because the earlier row indexes no
            // longer refer to the same records.
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.DataPos = new Point(0, 0);
            // Keeps the column count from the constructor and sets the row count to the new number
            // of records.
            this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, this.syukeiRecList.Count);
            this.scrollWnd.Invalidate();
        }

        //====================================================================================
        // 以下はデザイナーで作成したソースです。
        //====================================================================================
        #region 以下はデザイナーで作成したソースです。

        //------------------------------------------------------------------------------------
        // Windows フォーム デザイナで使用されます。
        //------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only on an explicit dispose, then lets the
            // base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        //------------------------------------------------------------------------------------
        // デザイナ サポートに必要なメソッドです。
        // このメソッドの内容をコード エディタで変更しないでください。
        //------------------------------------------------------------------------------------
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
            this.conditionButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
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
            this.topPanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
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
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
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
            this.scrollWnd.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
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
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            // 
            // Prg521Form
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
            this.Name = "Prg521Form";
            this.Text = "担当者別車種別集計表";
            this.Shown += new System.EventHandler(this.Prg521Form_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
