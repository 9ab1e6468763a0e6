/*
 * Builds a per-store summary of hanbai table rows for one tskcod over a chosen date range and
 * shows it in a scrollable grid that can be recalculated or printed. The constructor reads tskcod
 * from the command line and lays out the grid columns. When the form is first shown the condition
 * dialog runs, and on OK CreateSyukeiRecList reads the matching rows and folds them into one
 * SYUKEIREC per stncod plus a closing total row, then resizes the grid. The four draw handlers
 * paint headers and rows on demand from syukeiRecList, and the print button passes that same list
 * and period to Prg507Report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public class Prg507Form : Form
    {
        /// <summary>
        /// One grid row: either one store's accumulated amounts or, when recdid is 99, the grand
        /// total. The drawing code treats recdid 0 as a store row and any other value as a total
        /// row.
        /// </summary>
        public class SYUKEIREC
        {
            public byte recdid;
            public Int16 stncod;
            public Int32 kngak1;
            public Int64 kngak2;
            public Int64 henpin;
            public Int64 nebiki;
            public Int64 zenuki;
            public Int64 szegak;
            public Int64 zekomi;
        }

        /// <summary>
        /// Set only when the condition dialog returns OK, and later passed to the report as it
        /// stands.
        /// </summary>
        private Conditions conditions;
        private DateTime bgnday;
        private DateTime endday;

        /// <summary>
        /// Fixed at 1. It selects the period pair read from conditions and the name lookup in
        /// sitenMst.
        /// </summary>
        private byte tskkbn = 1;
        /// <summary>
        /// Replaced by the text after a "/T" argument. It is quoted into the SQL filter and passed
        /// to the name lookup and the report.
        /// </summary>
        private string tskcod = "";

        private Font drawFont;

        private ScrollWndField scrollWndField;
        /// <summary>
        /// Holds store rows in ascending stncod order and, if there is at least one, a trailing
        /// total row. The draw handlers index it by grid row, and printing reads it directly.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();

        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button conditionButton;
        private FenviVan.ScrollWnd scrollWnd;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private Label conditionLabel;
        private Button recalcButton;

        public Prg507Form(string[] args)
        {
            InitializeComponent();

            //
            // 引数の取得
            //
            tskcod = "1050";
            // Each argument that starts with "/T" in any case overrides the default, so the last
            // one wins. For example, "/t2000" gives tskcod "2000".
            foreach (string s in args)
            {
                if (s.StartsWith("/T", StringComparison.CurrentCultureIgnoreCase))
                {
                    tskcod = s.Substring(2);
                }
            }

            //
            // スクロールウィンドウの作成
            //
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));

            Graphics g = scrollWnd.CreateGraphics();
            // The width of "MM" minus the width of "M" leaves the advance of one character of the
            // fixed-pitch font, without the padding that MeasureString adds. Field widths below
            // are given in these character units.
            int fldWidth = (int)g.MeasureString("MM", drawFont).Width
                - (int)g.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the character height plus one pixel. For example, a height
            // of 15 gives 15*14/10 = 21, plus 1 = 22.
            int fldHeight = ((int)g.MeasureString("M", drawFont).Height * 14 / 10) + 1;
            scrollWndField = new ScrollWndField(fldWidth, fldHeight);

            // Title fields and data fields are added in the same order, so the title columns line
            // up with the data columns. The name fields stay fixed at the left, and the data
            // fields scroll.
            scrollWndField.AddNameTitleField("H", 0, 0, 7, 1, 0.5, 0, 0.5, 0, "コード", true);
            scrollWndField.AddNameTitleField("H", 0, 0, 25, 1, 0.5, 0, 0.5, 0, "店舗名", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "ＡＳＮ分買上", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "伝票分買上", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "返品高", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "値引", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "税抜合計", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "消費税", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "税込合計", true);
            // A zero-width last column. The draw handlers stretch it to the right edge of the
            // window so that the frame fills any space left over.
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);

            scrollWndField.AddNameField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "コード", true);
            scrollWndField.AddNameField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "店舗名", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "ＡＳＮ分買上", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "伝票分買上", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "返品高", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "値引", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "税抜合計", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "消費税", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "税込合計", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

            // Must run after all fields are added, because NameWidth, DataWidth and each field's
            // rectangles are read from the computed layout.
            scrollWndField.RecalcLayout();

            //
            // スクロールウィンドウの初期化
            //
            scrollWnd.HeaderHeight = fldHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = fldWidth;
            scrollWnd.DataUnitHeight = fldHeight;
            // The width in data units is DataWidth divided by the unit width, rounded up. For
            // example, 100 pixels at 8 per unit gives 99/8 + 1 = 13. The row count stays 0 until
            // CreateSyukeiRecList fills the list.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }

        private void Prg507Form_Shown(object sender, EventArgs e)
        {
            // Passing this as the sender marks the first automatic run, so cancelling the dialog
            // here closes the whole form.
            conditionButton_Click(this, null);
        }

        //
        // 条件...ボタンをクリック
        //
        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            // Only a period pane is shown. Its [tskkbn, 9] index must match the index used below
            // to read bgnday and endday.
            conditionWnd.AddPane(new ConditionPaneKikan(tskkbn, 9));                            // 期間：自／至
            ConditionDialog conditionDialog = new ConditionDialog(this.Text + "の条件設定", conditionWnd);
            if (conditionDialog.ShowDialog() == DialogResult.OK)
            {
                conditionWnd.SaveConditions();
                // The period and the conditions handed to the report come from this copy.
                conditions = MyApplication.Conditions.Clone();

                bgnday = conditions.bgnday[tskkbn, 9];
                endday = conditions.endday[tskkbn, 9];

                conditionLabel.Text = String.Format("期間:自{0}～至{1}", MyApplication.GetDateString(bgnday, null), MyApplication.GetDateString(endday, null));

                // Reloads the grid only after OK. If the user cancels via the button, the previous
                // period and list stay as they are.
                CreateSyukeiRecList();
            }
            else if (sender == this)
            {
                // Without a valid period the form has nothing to show, so a cancel on first
                // display ends it.
                Close();
            }
        }

        //
        // 再計算ボタンをクリック
        //
        private void recalcButton_Click(object sender, EventArgs e)
        {
            // Re-runs the query with the current period, which picks up rows changed since the
            // last load.
            CreateSyukeiRecList();
        }

        //
        // 印刷ボタンをクリック
        //
        private void printButton_Click(object sender, EventArgs e)
        {
            Prg507Report report = new Prg507Report();
            // Prints exactly the list on screen, including its total row, for the current period.
            report.Print(tskkbn, tskcod, conditions, bgnday, endday, syukeiRecList);
        }

        //
        // 閉じるボタンをクリック
        //
        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        //
        // スクロールウィンドウの見出し名称を描画
        //
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Name titles sit in the fixed left area, so no scroll offset is applied.
            foreach (ScrollWndField.FIELDINFO fldInfo in scrollWndField.NameTitleFields)
            {
                if (fldInfo.Visible)
                {
                    scrollWnd.DrawFrame(e.Graphics, fldInfo.FrameRect, MyApplication.TitleBackBrush, null);
                    scrollWnd.DrawText(e.Graphics, fldInfo.Text, drawFont, MyApplication.TitleTextBrush, fldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        //
        // スクロールウィンドウの見出しを描画
        //
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            Rectangle frmRect;
            Rectangle txtRect;

            foreach (ScrollWndField.FIELDINFO fldInfo in scrollWndField.DataTitleFields)
            {
                if (fldInfo.Visible)
                {
                    frmRect = fldInfo.FrameRect;
                    txtRect = fldInfo.TextRect;

                    // The scroll offset shifts the data titles horizontally, keeping them aligned
                    // with the scrolled data columns below.
                    frmRect.X += e.Offset.X;
                    txtRect.X += e.Offset.X;
                    // Stretches the zero-width filler column to the window's right edge, but only
                    // when it starts inside the window.
                    if (frmRect.Width == 0 && frmRect.Left < scrollWnd.Width)
                    {
                        frmRect.Width = scrollWnd.Width - frmRect.Left;
                    }

                    scrollWnd.DrawFrame(e.Graphics, frmRect, MyApplication.TitleBackBrush, null);
                    scrollWnd.DrawText(e.Graphics, fldInfo.Text, drawFont, MyApplication.TitleTextBrush, txtRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        //
        // スクロールウィンドウのデータ名称を描画
        //
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            Rectangle frmRect;
            Rectangle txtRect;

            int y = e.DrawRect.Y;
            // DrawRange lists the visible rows. Rows past the end of the list get a null rec and
            // are drawn as empty frames in the normal colours.
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {
                SYUKEIREC rec = (row < syukeiRecList.Count) ? syukeiRecList[row] : null;

                // The selected row's cursor colours take precedence. Otherwise the total row
                // (recdid not 0) gets the total colours.
                Brush frmBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : ((rec == null || rec.recdid == 0) ? MyApplication.NameBackBrush : MyApplication.NameTotalBackBrush);
                Brush txtBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : ((rec == null || rec.recdid == 0) ? MyApplication.NameTextBrush : MyApplication.NameTotalTextBrush);

                for (int col = 0; col < scrollWndField.NameFields.Count; col++)
                {
                    ScrollWndField.FIELDINFO fldInfo = scrollWndField.NameFields[col];
                    if (fldInfo.Visible)
                    {
                        frmRect = fldInfo.FrameRect;
                        txtRect = fldInfo.TextRect;
                        frmRect.Y += y;
                        txtRect.Y += y;

                        scrollWnd.DrawFrame(e.Graphics, frmRect, frmBrush, null);

                        if (rec != null)
                        {
                            switch (col)
                            {
                                case 0:
                                    // The total row leaves the code column blank.
                                    if (rec.recdid == 0)
                                    {
                                        scrollWnd.DrawText(e.Graphics, rec.stncod.ToString(), drawFont, txtBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
                                    }
                                    break;

                                case 1:
                                    if (rec.recdid == 0)
                                    {
                                        // The store name is looked up per row on every repaint
                                        // using tskkbn, tskcod and stncod.
                                        scrollWnd.DrawText(e.Graphics, sitenMst.GetName(tskkbn, tskcod, rec.stncod), drawFont, txtBrush, txtRect, StringAlignment.Near, StringAlignment.Center, false);
                                    }
                                    else
                                    {
                                        // The total row shows a centred label in the name column
                                        // instead of a store name.
                                        scrollWnd.DrawText(e.Graphics, "※合　　　計※", drawFont, txtBrush, txtRect, StringAlignment.Center, StringAlignment.Center, true);
                                    }
                                    break;
                            }
                        }
                    }
                }

                // Each visible row is one DrawRect height below the previous row.
                y += e.DrawRect.Height;
            }
        }

        //
        // スクロールウィンドウのデータを描画
        //
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            Rectangle frmRect;
            Rectangle txtRect;

            int y = e.DrawRect.Y;
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {
                SYUKEIREC rec = (row < syukeiRecList.Count) ? syukeiRecList[row] : null;

                // Uses the same colour rules as the name area: the cursor first, then total versus
                // store.
                Brush frmBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : ((rec == null || rec.recdid == 0) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush);
                Brush txtBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : ((rec == null || rec.recdid == 0) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush);

                for (int col = 0; col < scrollWndField.DataFields.Count; col++)
                {
                    ScrollWndField.FIELDINFO fldInfo = scrollWndField.DataFields[col];
                    if (fldInfo.Visible)
                    {
                        frmRect = fldInfo.FrameRect;
                        txtRect = fldInfo.TextRect;
                        // Data cells scroll both ways, so the horizontal offset is added here
                        // along with the row's vertical position.
                        frmRect.X += e.Offset.X;
                        frmRect.Y += y;
                        txtRect.X += e.Offset.X;
                        txtRect.Y += y;
                        if (frmRect.Width == 0 && frmRect.Left < scrollWnd.Width)
                        {
                            frmRect.Width = scrollWnd.Width - frmRect.Left;
                        }

                        scrollWnd.DrawFrame(e.Graphics, frmRect, frmBrush, null);

                        // Excludes the last, zero-width filler column, so only columns 0 to 6 get
                        // text. The switch maps these to the seven amounts in field order.
                        if (rec != null && col < scrollWndField.DataFields.Count - 1)
                        {
                            switch (col)
                            {
                                case 0:
                                    // The format gives thousands separators and shows 0 for zero
                                    // values.
                                    scrollWnd.DrawText(e.Graphics, rec.kngak1.ToString("#,###,##0"), drawFont, txtBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;

                                case 1:
                                    scrollWnd.DrawText(e.Graphics, rec.kngak2.ToString("#,###,##0"), drawFont, txtBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;

                                case 2:
                                    scrollWnd.DrawText(e.Graphics, rec.henpin.ToString("#,###,##0"), drawFont, txtBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;

                                case 3:
                                    scrollWnd.DrawText(e.Graphics, rec.nebiki.ToString("#,###,##0"), drawFont, txtBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;

                                case 4:
                                    scrollWnd.DrawText(e.Graphics, rec.zenuki.ToString("#,###,##0"), drawFont, txtBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;

                                case 5:
                                    scrollWnd.DrawText(e.Graphics, rec.szegak.ToString("#,###,##0"), drawFont, txtBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;

                                case 6:
                                    scrollWnd.DrawText(e.Graphics, rec.zekomi.ToString("#,###,##0"), drawFont, txtBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                            }
                        }
                    }
                }

                y += e.DrawRect.Height;
            }
        }

        //
        // 一覧用データを作成
        //
        private void CreateSyukeiRecList()
        {
            // The list is emptied before the query. If the user cancels midway, the list keeps
            // only the stores already completed.
            syukeiRecList.Clear();

            StringBuilder sql = new StringBuilder();
            // Single quotes in tskcod are doubled so the value stays inside one SQL string
            // literal. Dates are formatted with the current culture's short date pattern.
            sql.AppendFormat("select * from hanbai where tskkbn = 1 and tskcod = '{0}' and hizuke >= '{1}' and hizuke <= '{2}' and (trdkbn = 2 or trdkbn = 4) and keskbn = 0 and noukbn <> 2 and meikbn < 10", (tskcod ?? "").Replace("'", "''"), bgnday.ToShortDateString(), endday.ToShortDateString());
            // The grouping loop below depends on this order. Without it, a store's rows would not
            // be contiguous and the store would appear in several rows.
            sql.Append(" order by stncod");

            // The progress maximum is the row count of the same query, and it advances by one for
            // each row read.
            ProgressDialog pd = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sql.ToString()));
            pd.UpperMessage = "表示するデータを集計中です...";
            pd.CancelButtonEnabled = true;
            pd.Start();

            // 合計レコード
            SYUKEIREC totalrec = new SYUKEIREC();
            // 99 marks the total row for the draw handlers, which treat only 0 as a store row.
            totalrec.recdid = 99;

            // 販売抽出
            hanbaiDat.OpenSqlDataReader(sql.ToString());
            HANBAIREC rec = new HANBAIREC();
            // rec is reused for every read. recCon is false once no row remains, which also covers
            // an empty result.
            bool recCon = hanbaiDat.ReadSqlDataReader(rec);

            while (recCon)
            {
                // 集計レコード
                SYUKEIREC syukeirec = new SYUKEIREC();
                // Each group starts from the row already held in rec, either the first row or the
                // row that ended the previous group.
                syukeirec.stncod = rec.stncod;

                // 集計
                while (recCon)
                {
                    // On a store change the loop stops without reading further. The current row
                    // then opens the next group in the outer loop.
                    if (rec.stncod != syukeirec.stncod)
                    {
                        break;
                    }

                    // Rows with trdkbn 4 add to szegak. Rows with trdkbn 2 are split by dnpkbn
                    // into henpin, nebiki or kngak1.
                    if (rec.trdkbn == 4)
                    {
                        syukeirec.szegak += rec.kingak;
                    }
                    else
                    {
                        if (rec.dnpkbn == 99) // 返品
                        {
                            // The amount is subtracted and then subtracted again in zenuki. For
                            // example, a return row with kingak -200 makes henpin 200, and kngak1
                            // 1000 gives zenuki 1000 - 200 = 800.
                            syukeirec.henpin -= rec.kingak;
                        }
                        else if (rec.dnpkbn == 80 || rec.dnpkbn == 90) // 値引
                        {
                            syukeirec.nebiki -= rec.kingak;
                        }
                        else
                        {
                            syukeirec.kngak1 += rec.kingak;
                        }
                    }

                    pd.Value++;
                    // On cancel the reader and dialog are closed and the method returns before the
                    // total row is added or the grid is resized and repainted.
                    if (pd.CancelButtonClicked)
                    {
                        hanbaiDat.CloseSqlDataReader();
                        pd.Close();
                        return;
                    }

                    recCon = hanbaiDat.ReadSqlDataReader(rec);
                }

                // Net amount: kngak1 plus kngak2, less henpin and nebiki. zekomi then adds szegak
                // to that.
                syukeirec.zenuki = syukeirec.kngak1 + syukeirec.kngak2 - syukeirec.henpin - syukeirec.nebiki;
                syukeirec.zekomi = syukeirec.zenuki + syukeirec.szegak;

                syukeiRecList.Add(syukeirec);

                // The total accumulates each store's already-derived values, so its zenuki and
                // zekomi equal the sums of the store values.
                totalrec.kngak1 += syukeirec.kngak1;
                totalrec.kngak2 += syukeirec.kngak2;
                totalrec.henpin += syukeirec.henpin;
                totalrec.nebiki += syukeirec.nebiki;
                totalrec.zenuki += syukeirec.zenuki;
                totalrec.szegak += syukeirec.szegak;
                totalrec.zekomi += syukeirec.zekomi;
            }

            hanbaiDat.CloseSqlDataReader();

            // 合計レコードを作成
            if (syukeiRecList.Count > 0)
            {
                // With no matching rows the list stays empty and no total row is shown.
                syukeiRecList.Add(totalrec);
            }

            pd.Close();

            // Clears the selection and scrolls back to the top. The row count is then set to the
            // list length so that the repaint covers every row.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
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
            // Prg507Form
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
            this.Name = "Prg507Form";
            this.Text = "プラント請求区分内訳票";
            this.Shown += new System.EventHandler(this.Prg507Form_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
