/*
 * Edits a list of closing-day code and billing-date pairs for one category in a virtual HyperGrid
 * that reads cells from a private working list through CellValueNeeded and writes edits back
 * through CellValueChanged. SetValues fills the working list with clones of
 * Conditions.seikyubiList[tskkbn], so edits stay local until SaveValues, which clears the stored
 * list and copies back clones of dated rows. A row with code 0 and NullDate serves as the blank
 * input row: SetValues adds one to an empty list, NewRowNeeded adds one only after a non-blank
 * last row, and CellEntering blocks the date cell of a blank row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
    /// <summary>
    /// 請求日一覧の条件画面
    /// </summary>
    public class ConditionPaneSeikyubiList : ConditionPane
    {
        /// <summary>
        /// Fixed-pitch font used both to measure the grid's character unit and to draw every header
        /// and data cell.
        /// </summary>
        Font drawFont;
        private System.ComponentModel.IContainer components = null;
        private HyperGrid meisaiGrid;
        private byte tskkbn = 1;
        /// <summary>
        /// Working rows shown by the grid; grid row i is element i, and RowCount is set to its
        /// Count after each change.
        /// </summary>
        System.Collections.Generic.List<SEIKYUBIREC> seikyubiList = new System.Collections.Generic.List<SEIKYUBIREC>();

        public ConditionPaneSeikyubiList(byte tskkbn)
        {
            //画面コンポーネントの初期化
            InitializeComponent();

            this.tskkbn = tskkbn;

            //印刷等に使用するメモリー上の仮想画面上の描画フォント
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));

            //グリッドの初期化
            Graphics g = meisaiGrid.CreateGraphics();
            // The unit width is the width a second M adds, which leaves out any extra space
            // MeasureString reports around a whole string; the unit height is 1.4 times one line.
            int dataWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            int dataHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10;
            meisaiGrid.Initialize(dataWidth, dataHeight);
            // Cells are laid out in those character units: № spans 3, the code 9 and the date 16,
            // so each header lines up over its data cell.
            meisaiGrid.AddHeaderNameField("№", true, "H", 0, 0, 3, 1, MyApplication.TitleBackBrush, null, 0, "№", 0, 0, 3, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.NotUsed, 0, 0, "", ImeMode.NoControl, 0);
            {
                meisaiGrid.AddHeaderField("締日区分", true, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush, null, 0, "締日区分", 0.5, 0, 8, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.NotUsed, 0, 0, "", ImeMode.NoControl, 0);
            }
            {
                meisaiGrid.AddHeaderField("請求日", true, "H", 0, 0, 16, 1, MyApplication.TitleBackBrush, null, 0, "請求日", 0.5, 0, 15, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.NotUsed, 0, 0, "", ImeMode.NoControl, 0);
            }
            {
                meisaiGrid.AddDataNameField("№", true, "H", 0, 0, 3, 1, MyApplication.TitleBackBrush, null, 0, typeof(Int32), 0, 0, 3, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.NotUsed, 0, 0, "", ImeMode.NoControl, 0);
            }
            {
                // The code cell takes an integer of up to two digits, which CellValueChanged
                // receives as a boxed decimal.
                meisaiGrid.AddDataField("締日区分", true, "H", 0, 0, 9, 1, MyApplication.DataBackBrush, null, 0, typeof(Byte), 3, 0, 3, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, false, InputType.Integer, 2, 0, "##", ImeMode.NoControl, 0);
            }
            {
                meisaiGrid.AddDataField("手形期日", true, "H", 0, 0, 16, 1, MyApplication.DataBackBrush, null, 0, typeof(String), 0.5, 0, 15, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.DateTime, 0, 0, "yyyy年MM月dd日", ImeMode.NoControl, 0);
            }
            meisaiGrid.RecalcLayout();

            //サイズを調整する
            meisaiGrid.AdjustWindowSize(0, 5, true, true);
            ClientSize = new Size(meisaiGrid.Right, meisaiGrid.Bottom);

            //サイズ調整後のグリッドの横幅に合わせて、この画面のサイズを調整する。
            meisaiGrid.AdjustWindowSize(0, 6, true, true);
            ClientSize = new Size(meisaiGrid.Right, meisaiGrid.Bottom);
        }

        /// <summary>
        /// 設定値をコントロールにセットします。
        /// </summary>
        protected override void SetValues()
        {
            seikyubiList.Clear();

            foreach (SEIKYUBIREC sr in MyApplication.Conditions.seikyubiList[tskkbn])
            {
                seikyubiList.Add((SEIKYUBIREC)sr.Clone());
            }

            // An empty stored list still gets one blank row (code 0, NullDate) so the grid has a
            // row to type into.
            if (seikyubiList.Count == 0)
            {
                SEIKYUBIREC sr = new SEIKYUBIREC();
                sr.seihzk = MyApplication.NullDate;
                seikyubiList.Add(sr);
            }

            meisaiGrid.RowCount = seikyubiList.Count;
        }

        /// <summary>
        /// 入力値を設定値にセットします。
        /// </summary>
        public override void SaveValues()
        {
            // 請求日一覧
            MyApplication.Conditions.seikyubiList[tskkbn].Clear();

            foreach (SEIKYUBIREC sr in seikyubiList)
            {
                // Rows whose date is still NullDate are dropped, so the blank input row and rows
                // with only a code are not saved; a dated row with code 0 is kept.
                if (sr.seihzk != MyApplication.NullDate)
                {
                    MyApplication.Conditions.seikyubiList[tskkbn].Add((SEIKYUBIREC)sr.Clone());
                }
            }
        }

        private void meisaiGrid_CellValueNeeded(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind == PaneKind.IdField)
            {
                e.Value = e.RowIndex + 1;
            }
            else if (e.PaneKind == PaneKind.DataField)
            {
                SEIKYUBIREC seikyubiRec = seikyubiList[e.RowIndex];

                switch (e.FieldIndex)
                {
                    case 0:
                        e.Value = seikyubiRec.simkbn;
                        break;
                    case 1:
                        e.Value = seikyubiRec.seihzk;
                        break;
                }
            }
        }

        private void meisaiGrid_CellValidating(object sender, HyperGridEventArgs e)
        {
        }

        private void meisaiGrid_CellValueChanged(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind != PaneKind.DataField)
            {
                return;
            }

            SEIKYUBIREC seikyubiRec = seikyubiList[e.RowIndex];

            switch (e.FieldIndex)
            {
                case 0:
                    // The value is unboxed to decimal first, since unboxing a boxed decimal
                    // straight to byte would throw.
                    seikyubiRec.simkbn = (byte)(decimal)e.Value;
                    break;
                case 1:
                    seikyubiRec.seihzk = (DateTime)e.Value;
                    break;
            }
        }

        private void meisaiGrid_CellEntering(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind != PaneKind.DataField)
            {
                return;
            }

            HyperGridField df = meisaiGrid.DataFields[e.FieldIndex];

            SEIKYUBIREC seikyubiRec = seikyubiList[e.RowIndex];

            // While both the code and the date are empty the date cell cannot be entered, so a row
            // has to be started from its code.
            if (e.FieldIndex > 0 && seikyubiRec.simkbn == 0 && seikyubiRec.seihzk == MyApplication.NullDate)
            {
                e.Cancel = true;
            }
        }

        private void meisaiGrid_NewRowNeeded(object sender, HyperGridEventArgs e)
        {
            // A new row is added only when the last row has a code or a date, so repeated requests
            // never stack blank rows at the end.
            if (seikyubiList.Count > 0)
            {
                SEIKYUBIREC seikyubiRec = seikyubiList[seikyubiList.Count - 1];

                if (seikyubiRec.simkbn == 0 && seikyubiRec.seihzk == MyApplication.NullDate)
                {
                    return;
                }
            }

            SEIKYUBIREC sr = new SEIKYUBIREC();
            sr.seihzk = MyApplication.NullDate;
            seikyubiList.Add(sr);

            meisaiGrid.RowCount = seikyubiList.Count;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.meisaiGrid = new FenviVan.HyperGrid();
            this.SuspendLayout();
            // 
            // meisaiGrid
            // 
            this.meisaiGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meisaiGrid.DataPos = new System.Drawing.Point(0, 0);
            this.meisaiGrid.DataSize = new System.Drawing.Size(100, 100);
            this.meisaiGrid.DataUnitHeight = 15;
            this.meisaiGrid.DataUnitWidth = 100;
            this.meisaiGrid.FooterHeight = 0;
            this.meisaiGrid.HeaderHeight = 20;
            this.meisaiGrid.Location = new System.Drawing.Point(3, 3);
            this.meisaiGrid.Name = "meisaiGrid";
            this.meisaiGrid.NameWidth = 200;
            this.meisaiGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.meisaiGrid.SelectedColumnIndex = -1;
            this.meisaiGrid.SelectedColumnRecord = null;
            this.meisaiGrid.SelectedRowIndex = -1;
            this.meisaiGrid.SelectedRowRecord = null;
            this.meisaiGrid.Size = new System.Drawing.Size(487, 177);
            this.meisaiGrid.TabIndex = 16;
            this.meisaiGrid.Text = "hyperGrid1";
            this.meisaiGrid.CellValueNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValueNeeded);
            this.meisaiGrid.CellValidating += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValidating);
            this.meisaiGrid.CellValueChanged += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValueChanged);
            this.meisaiGrid.CellEntering += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellEntering);
            this.meisaiGrid.NewRowNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_NewRowNeeded);
            // 
            // ConditionPaneSeikyubiList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.meisaiGrid);
            this.Name = "ConditionPaneSeikyubiList";
            this.Size = new System.Drawing.Size(483, 175);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
