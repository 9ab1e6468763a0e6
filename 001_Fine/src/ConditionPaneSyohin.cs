/*
 * Edits the product range conditions kept in MyApplication.Conditions: an output order, plus begin
 * and end bounds for the product code, the shsnam and shanam codes, and classes 4 and 5. The order
 * index encodes two choices. order / 3 picks the grouping: none, class 4 or class 5. order % 3
 * picks which code the range applies to: product, shs or sha. SetValues loads the stored values,
 * and setting the combo index runs orderComboBox_SelectedIndexChanged, which shows only the rows
 * that order uses, stacks them and resizes the pane; SaveValues writes back only those rows. Leave
 * handlers refresh each read-only name box from the masters, and the ... buttons or a double-click
 * open a picker that fills code and name together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public class ConditionPaneSyohin : ConditionPane
    {
        /// <summary>
        /// Indexes the nine combo entries; when selectOrder is true the SelectedIndexChanged
        /// handler keeps it in step with the combo, otherwise it stays as the constructor set it.
        /// </summary>
        int order; // 出力順序
        /// <summary>
        /// True only when the constructor received the default -1; then the user picks the order
        /// and SaveValues stores it back to shnodr.
        /// </summary>
        bool selectOrder; // 出力順序選択
        /// <summary>
        /// Master lookups used by the Leave handlers to turn codes into names; syohinMst also runs
        /// the queries for the shs and sha boxes.
        /// </summary>
        KubunMst kubunMst = new KubunMst();
        SyohinMst syohinMst = new SyohinMst();

        /// <summary>
        /// Passing an order fixes it and hides the selector; the -1 default restores the last saved
        /// order from Conditions.shnodr instead.
        /// </summary>
        public ConditionPaneSyohin(int order = -1)
            : base()
        {
            InitializeComponent();

            this.selectOrder = (order == -1);
            this.order = (selectOrder ? MyApplication.Conditions.shnodr : order);

            // IME modes come from company settings, one per code kind, so the begin and end boxes
            // of a kind always match.
            this.bgnshnTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
            this.endshnTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
            this.bgnshsTextBox.ImeMode = (ImeMode)CompanySetting.shsime;
            this.endshsTextBox.ImeMode = (ImeMode)CompanySetting.shsime;
            this.bgnshaTextBox.ImeMode = (ImeMode)CompanySetting.shaime;
            this.endshaTextBox.ImeMode = (ImeMode)CompanySetting.shaime;

            // The items below are added even when the combo is hidden, because SetValues still
            // sets SelectedIndex to the fixed order to drive the layout; an index past the item
            // count would throw.
            if (this.selectOrder == false)
            {
                this.orderLabel.Visible = false;
                this.orderComboBox.Visible = false;
            }
            // Item order is meaningful: index = grouping * 3 + key, where grouping is none, class
            // 4 or class 5 and key is product code, shsnam or shanam; for example index 7 is class
            // 5 grouping by shsnam. SaveValues and the layout handler depend on this sequence.
            this.orderComboBox.Items.Add("商品コード順");
            this.orderComboBox.Items.Add(CompanySetting.shsnam + "順");
            this.orderComboBox.Items.Add(CompanySetting.shanam + "順");
            this.orderComboBox.Items.Add(CompanySetting.kidnam[4] + "別商品コード順");
            this.orderComboBox.Items.Add(CompanySetting.kidnam[4] + "別" + CompanySetting.shsnam + "順");
            this.orderComboBox.Items.Add(CompanySetting.kidnam[4] + "別" + CompanySetting.shanam + "順");
            this.orderComboBox.Items.Add(CompanySetting.kidnam[5] + "別商品コード順");
            this.orderComboBox.Items.Add(CompanySetting.kidnam[5] + "別" + CompanySetting.shsnam + "順");
            this.orderComboBox.Items.Add(CompanySetting.kidnam[5] + "別" + CompanySetting.shanam + "順");
            // The class and secondary-code group labels take the configured names at run time,
            // replacing the designer captions; the product code label keeps its designer text.
            this.kbncodLabel1.Text = CompanySetting.kidnam[4] + "/の範囲";
            this.kbncodLabel2.Text = CompanySetting.kidnam[5] + "/の範囲";
            this.shscodLabel.Text = CompanySetting.shsnam + "/の範囲";
            this.shacodLabel.Text = CompanySetting.shanam + "/の範囲";
        }

        // 集計条件の表示
        protected override void SetValues()
        {
            // Setting the index raises SelectedIndexChanged when it differs from the current one,
            // which starts at -1, and that handler lays out the rows.
            this.orderComboBox.SelectedIndex = this.order;
            // The class range arrays are indexed by class number, so 4 and 5 match the two class
            // rows and the bnkcls values used by the pickers.
            this.bgnkbnTextBox1.Value = MyApplication.Conditions.bgnkbn[4];
            this.endkbnTextBox1.Value = MyApplication.Conditions.endkbn[4];
            this.bgnkbnTextBox2.Value = MyApplication.Conditions.bgnkbn[5];
            this.endkbnTextBox2.Value = MyApplication.Conditions.endkbn[5];
            this.bgnshnTextBox.Text = MyApplication.Conditions.bgnshn;
            this.endshnTextBox.Text = MyApplication.Conditions.endshn;
            this.bgnshsTextBox.Text = MyApplication.Conditions.bgnshs;
            this.endshsTextBox.Text = MyApplication.Conditions.endshs;
            this.bgnshaTextBox.Text = MyApplication.Conditions.bgnsha;
            this.endshaTextBox.Text = MyApplication.Conditions.endsha;

            // The Leave handlers are called directly to fill the name boxes from the loaded codes.
            // The class handlers cast sender to NumericTextBox, so they need the real box, while
            // the code handlers ignore sender and get null.
            this.bgnkbnTextBox_Leave(this.bgnkbnTextBox1, EventArgs.Empty);
            this.endkbnTextBox_Leave(this.endkbnTextBox1, EventArgs.Empty);
            this.bgnkbnTextBox_Leave(this.bgnkbnTextBox2, EventArgs.Empty);
            this.endkbnTextBox_Leave(this.endkbnTextBox2, EventArgs.Empty);
            this.bgnshnTextBox_Leave(null, EventArgs.Empty);
            this.endshnTextBox_Leave(null, EventArgs.Empty);
            this.bgnshsTextBox_Leave(null, EventArgs.Empty);
            this.endshsTextBox_Leave(null, EventArgs.Empty);
            this.bgnshaTextBox_Leave(null, EventArgs.Empty);
            this.endshaTextBox_Leave(null, EventArgs.Empty);
        }
        //集計条件の入力
        public override void SaveValues()
        {
            // Only the rows the current order shows are written back; ranges for hidden rows keep
            // their stored values, so switching order does not wipe them.
            if (this.selectOrder)
            {
                MyApplication.Conditions.shnodr = this.orderComboBox.SelectedIndex;
            }
            if (this.order >= 3 && this.order <= 5)
            {
                // Value is cast down to short for the class arrays; the boxes take at most four
                // digits with no sign, so the cast has room.
                MyApplication.Conditions.bgnkbn[4] = (short)this.bgnkbnTextBox1.Value;
                MyApplication.Conditions.endkbn[4] = (short)this.endkbnTextBox1.Value;
            }
            if (this.order >= 6 && this.order <= 8)
            {
                MyApplication.Conditions.bgnkbn[5] = (short)this.bgnkbnTextBox2.Value;
                MyApplication.Conditions.endkbn[5] = (short)this.endkbnTextBox2.Value;
            }
            if (this.order % 3 == 0)
            {
                // Only trailing blanks are dropped here, while the Leave handlers trim both sides
                // before looking up names.
                MyApplication.Conditions.bgnshn = this.bgnshnTextBox.Text.TrimEnd();
                MyApplication.Conditions.endshn = this.endshnTextBox.Text.TrimEnd();
            }
            if (this.order % 3 == 1)
            {
                MyApplication.Conditions.bgnshs = this.bgnshsTextBox.Text.TrimEnd();
                MyApplication.Conditions.endshs = this.endshsTextBox.Text.TrimEnd();
            }
            if (this.order % 3 == 2)
            {
                MyApplication.Conditions.bgnsha = this.bgnshaTextBox.Text.TrimEnd();
                MyApplication.Conditions.endsha = this.endshaTextBox.Text.TrimEnd();
            }
        }

        /// <summary>
        /// Visible rows are moved so they stack directly under the selector with no gaps, then the
        /// pane is resized to fit them.
        /// </summary>
        private void orderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each inner array is one row, and element 0 must be its tall group label: its Top
            // sets the row's shift and its Height the row pitch.
            Control[][] x =
            {
                new Control[] {this.kbncodLabel1,this.bgnkbnLabel1,this.endkbnLabel1,this.bgnkbnTextBox1,this.endkbnTextBox1,this.bgnkbnNameTextBox1,this.endkbnNameTextBox1,this.bgnkbnButton1,this.endkbnButton1},
                new Control[] {this.kbncodLabel2,this.bgnkbnLabel2,this.endkbnLabel2,this.bgnkbnTextBox2,this.endkbnTextBox2,this.bgnkbnNameTextBox2,this.endkbnNameTextBox2,this.bgnkbnButton2,this.endkbnButton2},
                new Control[] {this.shncodLabel,this.bgnshnLabel,this.endshnLabel,this.bgnshnTextBox,this.endshnTextBox,this.bgnshnNameTextBox,this.endshnNameTextBox,this.bgnshnButton,this.endshnButton},
                new Control[] {this.shscodLabel,this.bgnshsLabel,this.endshsLabel,this.bgnshsTextBox,this.endshsTextBox,this.bgnshsNameTextBox,this.endshsNameTextBox,this.bgnshsButton,this.endshsButton},
                new Control[] {this.shacodLabel,this.bgnshaLabel,this.endshaLabel,this.bgnshaTextBox,this.endshaTextBox,this.bgnshaNameTextBox,this.endshaNameTextBox,this.bgnshaButton,this.endshaButton},
            };
            if (this.selectOrder)
            {
                this.order = this.orderComboBox.SelectedIndex;
            }
            // Without the selector, stacking starts at the top edge, over the hidden combo and its
            // label.
            int y = (this.selectOrder ? this.orderComboBox.Bottom : 0);
            int width = 0;
            // Worked case at designer sizes, order 4 with the selector: the combo bottom is 23;
            // row 0 (class 4) has label top 24, so d = -1 and y becomes 69; rows 1 and 2 are
            // skipped; row 3 (shs) has label top 162, so d = -93 and y becomes 115; width reaches
            // 609 from the row 3 button (587 + 22), so ClientSize is 609 x 115.
            for (int i = 0; i < 5; i++)
            {
                bool sw = false;
                switch (i)
                {
                    case 0:
                        sw = (this.order >= 3 && this.order <= 5); break;
                    case 1:
                        sw = (this.order >= 6 && this.order <= 8); break;
                    case 2:
                        // For any non-negative order, exactly one of rows 2 to 4 is visible, since
                        // order % 3 is 0, 1 or 2.
                        sw = (this.order % 3 == 0); break;
                    case 3:
                        sw = (this.order % 3 == 1); break;
                    case 4:
                        sw = (this.order % 3 == 2); break;
                }
                // d is measured from the row's current position, so a later call still lands the
                // row at y, and offsets within the row are kept.
                int d = y - x[i][0].Top;
                for (int j = 0; j < x[i].Length; j++)
                {
                    // Hidden rows are left where they are; they are not drawn even if they overlap
                    // visible ones.
                    x[i][j].Visible = sw;
                    if (sw)
                    {
                        x[i][j].Location = new Point(x[i][j].Location.X, x[i][j].Location.Y + d);
                        if (x[i][j].Right > width)
                        {
                            width = x[i][j].Right;
                        }
                    }
                }
                if (sw)
                {
                    y += x[i][0].Height;
                }
            }
            // Width is the rightmost edge of any visible control and height the stacked total, so
            // the pane shrinks or grows with each order change.
            this.ClientSize = new Size(width, y);
        }
        /// <summary>
        /// Shared by both class rows; the sender identifies the row and so class 4 or 5. A value of
        /// 0 means an open lower bound and shows fromFirst; any other value is looked up through
        /// kubunMst.GetName.
        /// </summary>
        private void bgnkbnTextBox_Leave(object sender, EventArgs e)
        {
            NumericTextBox numericTextBox = (NumericTextBox)sender;
            TextBox nameTextBox = (numericTextBox == this.bgnkbnTextBox1 ? this.bgnkbnNameTextBox1 : this.bgnkbnNameTextBox2);
            Int16 kbncod = (Int16)numericTextBox.Value;
            if (kbncod == 0)
            {
                nameTextBox.Text = fromFirst;
            }
            else
            {
                KUBUNREC rec = new KUBUNREC();
                nameTextBox.Text = kubunMst.GetName((Byte)(sender == this.bgnkbnTextBox1 ? 4 : 5), kbncod);
            }
        }
        /// <summary>
        /// Wired to both the button's Click and the text box's DoubleClick, so either sender from
        /// row 1 picks class 4 and any other sender picks class 5. On OK the chosen record fills
        /// code and name and focus moves on; on cancel nothing changes.
        /// </summary>
        private void bgnkbnButton_Click(object sender, EventArgs e)
        {
            Byte bnkcls = (sender == this.bgnkbnTextBox1 || sender == this.bgnkbnButton1 ? (Byte)4 : (Byte)5);
            KubunForm form = new KubunForm(bnkcls, true);
            if (form.ShowDialog() == DialogResult.OK)
            {
                NumericTextBox bgnkbnTextBox = (bnkcls == 4 ? this.bgnkbnTextBox1 : this.bgnkbnTextBox2);
                MultiByteTextBox bgnkbnNameTextBox = (bnkcls == 4 ? this.bgnkbnNameTextBox1 : this.bgnkbnNameTextBox2);
                bgnkbnTextBox.Value = form.SelectedRecord.kbncod;
                bgnkbnNameTextBox.Text = form.SelectedRecord.kbnnam;
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Mirror of bgnkbnTextBox_Leave for the end bound: 0 means an open upper bound and shows
        /// toLast.
        /// </summary>
        private void endkbnTextBox_Leave(object sender, EventArgs e)
        {
            NumericTextBox numericTextBox = (NumericTextBox)sender;
            TextBox nameTextBox = (numericTextBox == this.endkbnTextBox1 ? this.endkbnNameTextBox1 : this.endkbnNameTextBox2);
            Int16 kbncod = (Int16)numericTextBox.Value;
            if (kbncod == 0)
            {
                nameTextBox.Text = toLast;
            }
            else
            {
                KUBUNREC rec = new KUBUNREC();
                nameTextBox.Text = kubunMst.GetName((Byte)(sender == this.endkbnTextBox1 ? 4 : 5), kbncod);
            }
        }
        /// <summary>
        /// Same as bgnkbnButton_Click, but fills the end box and end name of the row.
        /// </summary>
        private void endkbnButton_Click(object sender, EventArgs e)
        {
            Byte bnkcls = (sender == this.endkbnTextBox1 || sender == this.endkbnButton1 ? (Byte)4 : (Byte)5);
            KubunForm form = new KubunForm(bnkcls, true);
            if (form.ShowDialog() == DialogResult.OK)
            {
                NumericTextBox endkbnTextBox = (bnkcls == 4 ? this.endkbnTextBox1 : this.endkbnTextBox2);
                MultiByteTextBox endkbnNameTextBox = (bnkcls == 4 ? this.endkbnNameTextBox1 : this.endkbnNameTextBox2);
                endkbnTextBox.Value = form.SelectedRecord.kbncod;
                endkbnNameTextBox.Text = form.SelectedRecord.kbnnam;
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Empty input after trimming means an open start and shows fromFirst; otherwise the
        /// product name comes from syohinMst.GetName.
        /// </summary>
        private void bgnshnTextBox_Leave(object sender, EventArgs e)
        {
            String shncod = this.bgnshnTextBox.Text.Trim();
            if (shncod == String.Empty)
            {
                this.bgnshnNameTextBox.Text = fromFirst;
            }
            else
            {
                SYOHINREC rec = new SYOHINREC();
                this.bgnshnNameTextBox.Text = syohinMst.GetName(shncod);
            }
        }
        /// <summary>
        /// The picker fills the begin product code, and the name comes from the chosen record
        /// rather than a new lookup.
        /// </summary>
        private void bgnshnButton_Click(object sender, EventArgs e)
        {
            SyohinForm form = new SyohinForm(true);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.bgnshnTextBox.Text = form.SelectedRecord.shncod;
                this.bgnshnNameTextBox.Text = form.SelectedRecord.shnnam;
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }
        }
        /// <summary>
        /// End-bound counterpart of bgnshnTextBox_Leave: empty input shows toLast.
        /// </summary>
        private void endshnTextBox_Leave(object sender, EventArgs e)
        {
            String shncod = this.endshnTextBox.Text.Trim();
            if (shncod == String.Empty)
            {
                this.endshnNameTextBox.Text = toLast;
            }
            else
            {
                SYOHINREC rec = new SYOHINREC();
                this.endshnNameTextBox.Text = syohinMst.GetName(shncod);
            }
        }
        private void endshnButton_Click(object sender, EventArgs e)
        {
            SyohinForm form = new SyohinForm(true);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.endshnTextBox.Text = form.SelectedRecord.shncod;
                this.endshnNameTextBox.Text = form.SelectedRecord.shnnam;
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// A shs code has no name of its own, so the box shows the first product whose shs code is
        /// at or above the input, ordered by shs code then product code; if none exists the name is
        /// blank.
        /// </summary>
        private void bgnshsTextBox_Leave(object sender, EventArgs e)
        {
            String shscod = this.bgnshsTextBox.Text.Trim();
            if (shscod == String.Empty)
            {
                this.bgnshsNameTextBox.Text = fromFirst;
            }
            else
            {
                SYOHINREC rec = new SYOHINREC();
                // Single quotes are doubled so the input stays one SQL string literal; for example
                // A'B becomes 'A''B'.
                syohinMst.OpenSqlDataReader(String.Format("select top 1 * from syohin where shscod >= '{0}' order by shscod, shncod", shscod.Replace("'", "''")));
                if (syohinMst.ReadSqlDataReader(rec))
                {
                    this.bgnshsNameTextBox.Text = rec.shnnam;
                }
                else
                {
                    this.bgnshsNameTextBox.Text = "";
                }
                // The reader is closed after the single read, whether or not a row was found,
                // before syohinMst is used again.
                syohinMst.CloseSqlDataReader();
            }
        }
        /// <summary>
        /// The picker lists products; the shs code of the chosen product goes into the box along
        /// with that product's name.
        /// </summary>
        private void bgnshsButton_Click(object sender, EventArgs e)
        {
            SyohinForm form = new SyohinForm(true);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.bgnshsTextBox.Text = form.SelectedRecord.shscod;
                this.bgnshsNameTextBox.Text = form.SelectedRecord.shnnam;
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }
        }
        /// <summary>
        /// The end bound shows the last product whose shs code is at or below the input or begins
        /// with it, so the end covers every code with that prefix.
        /// </summary>
        private void endshsTextBox_Leave(object sender, EventArgs e)
        {
            String shscod = this.endshsTextBox.Text.Trim();
            if (shscod == String.Empty)
            {
                this.endshsNameTextBox.Text = toLast;
            }
            else
            {
                SYOHINREC rec = new SYOHINREC();
                // With input AB, a code AB99 sorts after AB yet still matches through like 'AB%'.
                // Descending order on both columns returns the highest such product.
                syohinMst.OpenSqlDataReader(String.Format("select top 1 * from syohin where (shscod <= '{0}' or shscod like '{0}%') order by shscod desc, shncod desc", shscod.Replace("'", "''")));
                if (syohinMst.ReadSqlDataReader(rec))
                {
                    this.endshsNameTextBox.Text = rec.shnnam;
                }
                else
                {
                    this.endshsNameTextBox.Text = "";
                }
                syohinMst.CloseSqlDataReader();
            }
        }
        private void endshsButton_Click(object sender, EventArgs e)
        {
            SyohinForm form = new SyohinForm(true);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.endshsTextBox.Text = form.SelectedRecord.shscod;
                this.endshsNameTextBox.Text = form.SelectedRecord.shnnam;
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Same rule as the shs begin box, applied to the sha code column.
        /// </summary>
        private void bgnshaTextBox_Leave(object sender, EventArgs e)
        {
            String shacod = this.bgnshaTextBox.Text.Trim();
            if (shacod == String.Empty)
            {
                this.bgnshaNameTextBox.Text = fromFirst;
            }
            else
            {
                SYOHINREC rec = new SYOHINREC();
                syohinMst.OpenSqlDataReader(String.Format("select top 1 * from syohin where shacod >= '{0}' order by shacod, shncod", shacod.Replace("'", "''")));
                if (syohinMst.ReadSqlDataReader(rec))
                {
                    this.bgnshaNameTextBox.Text = rec.shnnam;
                }
                else
                {
                    this.bgnshaNameTextBox.Text = "";
                }
                syohinMst.CloseSqlDataReader();
            }
        }
        /// <summary>
        /// Fills the sha box from the chosen product's sha code, with that product's name.
        /// </summary>
        private void bgnshaButton_Click(object sender, EventArgs e)
        {
            SyohinForm form = new SyohinForm(true);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.bgnshaTextBox.Text = form.SelectedRecord.shacod;
                this.bgnshaNameTextBox.Text = form.SelectedRecord.shnnam;
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }
        }
        /// <summary>
        /// Same prefix-inclusive rule as the shs end box, applied to the sha code column.
        /// </summary>
        private void endshaTextBox_Leave(object sender, EventArgs e)
        {
            String shacod = this.endshaTextBox.Text.Trim();
            if (shacod == String.Empty)
            {
                this.endshaNameTextBox.Text = toLast;
            }
            else
            {
                SYOHINREC rec = new SYOHINREC();
                syohinMst.OpenSqlDataReader(String.Format("select top 1 * from syohin where (shacod <= '{0}' or shacod like '{0}%') order by shacod desc, shncod desc", shacod.Replace("'", "''")));
                if (syohinMst.ReadSqlDataReader(rec))
                {
                    this.endshaNameTextBox.Text = rec.shnnam;
                }
                else
                {
                    this.endshaNameTextBox.Text = "";
                }
                syohinMst.CloseSqlDataReader();
            }
        }
        /// <summary>
        /// End-bound counterpart of bgnshaButton_Click.
        /// </summary>
        private void endshaButton_Click(object sender, EventArgs e)
        {
            SyohinForm form = new SyohinForm(true);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.endshaTextBox.Text = form.SelectedRecord.shacod;
                this.endshaNameTextBox.Text = form.SelectedRecord.shnnam;
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }
        }
        #region Component Designer generated code
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-created controls. Each range row has a group label, begin and end labels, code
        /// boxes, read-only name boxes and ... buttons, listed in that order in the arrays of
        /// orderComboBox_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.TextBox endshnTextBox;
        private System.Windows.Forms.TextBox bgnshnTextBox;
        private MultiByteTextBox endshnNameTextBox;
        private MultiByteTextBox bgnshnNameTextBox;
        private System.Windows.Forms.Button endshnButton;
        private System.Windows.Forms.Button bgnshnButton;
        private ThreeDLabel endshnLabel;
        private ThreeDLabel bgnshnLabel;
        private ThreeDLabel shncodLabel;
        private ComboBox orderComboBox;
        private ThreeDLabel orderLabel;
        private ThreeDLabel endshsLabel;
        private ThreeDLabel bgnshsLabel;
        private ThreeDLabel shscodLabel;
        private TextBox endshsTextBox;
        private TextBox bgnshsTextBox;
        private MultiByteTextBox bgnshsNameTextBox;
        private MultiByteTextBox endshsNameTextBox;
        private Button bgnshsButton;
        private Button endshsButton;
        private ThreeDLabel endshaLabel;
        private ThreeDLabel bgnshaLabel;
        private ThreeDLabel shacodLabel;
        private TextBox endshaTextBox;
        private TextBox bgnshaTextBox;
        private MultiByteTextBox bgnshaNameTextBox;
        private MultiByteTextBox endshaNameTextBox;
        private Button bgnshaButton;
        private Button endshaButton;
        private ThreeDLabel endkbnLabel1;
        private ThreeDLabel bgnkbnLabel1;
        private ThreeDLabel kbncodLabel1;
        private MultiByteTextBox bgnkbnNameTextBox1;
        private MultiByteTextBox endkbnNameTextBox1;
        private Button bgnkbnButton1;
        private Button endkbnButton1;
        private NumericTextBox bgnkbnTextBox1;
        private NumericTextBox endkbnTextBox1;
        private NumericTextBox endkbnTextBox2;
        private NumericTextBox bgnkbnTextBox2;
        private ThreeDLabel endkbnLabel2;
        private ThreeDLabel bgnkbnLabel2;
        private ThreeDLabel kbncodLabel2;
        private MultiByteTextBox bgnkbnNameTextBox2;
        private MultiByteTextBox endkbnNameTextBox2;
        private Button bgnkbnButton2;
        private Button endkbnButton2;

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check skips it, and
            // base.Dispose releases the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.endshnTextBox = new System.Windows.Forms.TextBox();
            this.bgnshnTextBox = new System.Windows.Forms.TextBox();
            this.endshnNameTextBox = new FenviVan.MultiByteTextBox();
            this.bgnshnNameTextBox = new FenviVan.MultiByteTextBox();
            this.endshnButton = new System.Windows.Forms.Button();
            this.bgnshnButton = new System.Windows.Forms.Button();
            this.endshnLabel = new FenviVan.ThreeDLabel();
            this.bgnshnLabel = new FenviVan.ThreeDLabel();
            this.shncodLabel = new FenviVan.ThreeDLabel();
            this.orderComboBox = new System.Windows.Forms.ComboBox();
            this.orderLabel = new FenviVan.ThreeDLabel();
            this.endshsLabel = new FenviVan.ThreeDLabel();
            this.bgnshsLabel = new FenviVan.ThreeDLabel();
            this.shscodLabel = new FenviVan.ThreeDLabel();
            this.endshsTextBox = new System.Windows.Forms.TextBox();
            this.bgnshsTextBox = new System.Windows.Forms.TextBox();
            this.bgnshsNameTextBox = new FenviVan.MultiByteTextBox();
            this.endshsNameTextBox = new FenviVan.MultiByteTextBox();
            this.bgnshsButton = new System.Windows.Forms.Button();
            this.endshsButton = new System.Windows.Forms.Button();
            this.endshaLabel = new FenviVan.ThreeDLabel();
            this.bgnshaLabel = new FenviVan.ThreeDLabel();
            this.shacodLabel = new FenviVan.ThreeDLabel();
            this.endshaTextBox = new System.Windows.Forms.TextBox();
            this.bgnshaTextBox = new System.Windows.Forms.TextBox();
            this.bgnshaNameTextBox = new FenviVan.MultiByteTextBox();
            this.endshaNameTextBox = new FenviVan.MultiByteTextBox();
            this.bgnshaButton = new System.Windows.Forms.Button();
            this.endshaButton = new System.Windows.Forms.Button();
            this.endkbnLabel1 = new FenviVan.ThreeDLabel();
            this.bgnkbnLabel1 = new FenviVan.ThreeDLabel();
            this.kbncodLabel1 = new FenviVan.ThreeDLabel();
            this.bgnkbnNameTextBox1 = new FenviVan.MultiByteTextBox();
            this.endkbnNameTextBox1 = new FenviVan.MultiByteTextBox();
            this.bgnkbnButton1 = new System.Windows.Forms.Button();
            this.endkbnButton1 = new System.Windows.Forms.Button();
            this.bgnkbnTextBox1 = new FenviVan.NumericTextBox();
            this.endkbnTextBox1 = new FenviVan.NumericTextBox();
            this.endkbnTextBox2 = new FenviVan.NumericTextBox();
            this.bgnkbnTextBox2 = new FenviVan.NumericTextBox();
            this.endkbnLabel2 = new FenviVan.ThreeDLabel();
            this.bgnkbnLabel2 = new FenviVan.ThreeDLabel();
            this.kbncodLabel2 = new FenviVan.ThreeDLabel();
            this.bgnkbnNameTextBox2 = new FenviVan.MultiByteTextBox();
            this.endkbnNameTextBox2 = new FenviVan.MultiByteTextBox();
            this.bgnkbnButton2 = new System.Windows.Forms.Button();
            this.endkbnButton2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // endshnTextBox
            // 
            this.endshnTextBox.Location = new System.Drawing.Point(134, 139);
            this.endshnTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.endshnTextBox.MaxLength = 16;
            this.endshnTextBox.Name = "endshnTextBox";
            this.endshnTextBox.Size = new System.Drawing.Size(125, 22);
            this.endshnTextBox.TabIndex = 26;
            this.endshnTextBox.DoubleClick += new System.EventHandler(this.endshnButton_Click);
            this.endshnTextBox.Leave += new System.EventHandler(this.endshnTextBox_Leave);
            // 
            // bgnshnTextBox
            // 
            this.bgnshnTextBox.Location = new System.Drawing.Point(134, 116);
            this.bgnshnTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.bgnshnTextBox.MaxLength = 16;
            this.bgnshnTextBox.Name = "bgnshnTextBox";
            this.bgnshnTextBox.Size = new System.Drawing.Size(125, 22);
            this.bgnshnTextBox.TabIndex = 22;
            this.bgnshnTextBox.DoubleClick += new System.EventHandler(this.bgnshnButton_Click);
            this.bgnshnTextBox.Leave += new System.EventHandler(this.bgnshnTextBox_Leave);
            // 
            // endshnNameTextBox
            // 
            this.endshnNameTextBox.Location = new System.Drawing.Point(259, 139);
            this.endshnNameTextBox.Name = "endshnNameTextBox";
            this.endshnNameTextBox.ReadOnly = true;
            this.endshnNameTextBox.Size = new System.Drawing.Size(328, 22);
            this.endshnNameTextBox.TabIndex = 27;
            this.endshnNameTextBox.TabStop = false;
            // 
            // bgnshnNameTextBox
            // 
            this.bgnshnNameTextBox.Location = new System.Drawing.Point(259, 116);
            this.bgnshnNameTextBox.Name = "bgnshnNameTextBox";
            this.bgnshnNameTextBox.ReadOnly = true;
            this.bgnshnNameTextBox.Size = new System.Drawing.Size(328, 22);
            this.bgnshnNameTextBox.TabIndex = 23;
            this.bgnshnNameTextBox.TabStop = false;
            // 
            // endshnButton
            // 
            this.endshnButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endshnButton.Location = new System.Drawing.Point(587, 138);
            this.endshnButton.Name = "endshnButton";
            this.endshnButton.Size = new System.Drawing.Size(22, 22);
            this.endshnButton.TabIndex = 28;
            this.endshnButton.TabStop = false;
            this.endshnButton.Text = "...";
            this.endshnButton.UseVisualStyleBackColor = true;
            this.endshnButton.Click += new System.EventHandler(this.endshnButton_Click);
            // 
            // bgnshnButton
            // 
            this.bgnshnButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnshnButton.Location = new System.Drawing.Point(587, 115);
            this.bgnshnButton.Name = "bgnshnButton";
            this.bgnshnButton.Size = new System.Drawing.Size(22, 22);
            this.bgnshnButton.TabIndex = 24;
            this.bgnshnButton.TabStop = false;
            this.bgnshnButton.Text = "...";
            this.bgnshnButton.UseVisualStyleBackColor = true;
            this.bgnshnButton.Click += new System.EventHandler(this.bgnshnButton_Click);
            // 
            // endshnLabel
            // 
            this.endshnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.endshnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.endshnLabel.EvenAlignment = true;
            this.endshnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endshnLabel.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.endshnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.endshnLabel.Location = new System.Drawing.Point(88, 139);
            this.endshnLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.endshnLabel.Name = "endshnLabel";
            this.endshnLabel.Size = new System.Drawing.Size(46, 23);
            this.endshnLabel.TabIndex = 25;
            this.endshnLabel.TabStop = false;
            this.endshnLabel.Text = "終了";
            // 
            // bgnshnLabel
            // 
            this.bgnshnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.bgnshnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.bgnshnLabel.EvenAlignment = true;
            this.bgnshnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnshnLabel.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.bgnshnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.bgnshnLabel.Location = new System.Drawing.Point(88, 116);
            this.bgnshnLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.bgnshnLabel.Name = "bgnshnLabel";
            this.bgnshnLabel.Size = new System.Drawing.Size(46, 23);
            this.bgnshnLabel.TabIndex = 21;
            this.bgnshnLabel.TabStop = false;
            this.bgnshnLabel.Text = "開始";
            // 
            // shncodLabel
            // 
            this.shncodLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.shncodLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.shncodLabel.EvenAlignment = true;
            this.shncodLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.shncodLabel.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.shncodLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.shncodLabel.Location = new System.Drawing.Point(0, 116);
            this.shncodLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.shncodLabel.Name = "shncodLabel";
            this.shncodLabel.Size = new System.Drawing.Size(88, 46);
            this.shncodLabel.TabIndex = 20;
            this.shncodLabel.TabStop = false;
            this.shncodLabel.Text = "商品/の範囲";
            // 
            // orderComboBox
            // 
            this.orderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orderComboBox.FormattingEnabled = true;
            this.orderComboBox.Location = new System.Drawing.Point(134, 0);
            this.orderComboBox.Name = "orderComboBox";
            this.orderComboBox.Size = new System.Drawing.Size(211, 23);
            this.orderComboBox.TabIndex = 1;
            this.orderComboBox.SelectedIndexChanged += new System.EventHandler(this.orderComboBox_SelectedIndexChanged);
            // 
            // orderLabel
            // 
            this.orderLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.orderLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.orderLabel.EvenAlignment = true;
            this.orderLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.orderLabel.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.orderLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.orderLabel.Location = new System.Drawing.Point(0, 0);
            this.orderLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new System.Drawing.Size(134, 24);
            this.orderLabel.TabIndex = 0;
            this.orderLabel.TabStop = false;
            this.orderLabel.Text = "出力順序";
            // 
            // endshsLabel
            // 
            this.endshsLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.endshsLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.endshsLabel.EvenAlignment = true;
            this.endshsLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endshsLabel.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.endshsLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.endshsLabel.Location = new System.Drawing.Point(88, 185);
            this.endshsLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.endshsLabel.Name = "endshsLabel";
            this.endshsLabel.Size = new System.Drawing.Size(46, 23);
            this.endshsLabel.TabIndex = 34;
            this.endshsLabel.TabStop = false;
            this.endshsLabel.Text = "終了";
            // 
            // bgnshsLabel
            // 
            this.bgnshsLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.bgnshsLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.bgnshsLabel.EvenAlignment = true;
            this.bgnshsLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnshsLabel.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.bgnshsLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.bgnshsLabel.Location = new System.Drawing.Point(88, 162);
            this.bgnshsLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.bgnshsLabel.Name = "bgnshsLabel";
            this.bgnshsLabel.Size = new System.Drawing.Size(46, 23);
            this.bgnshsLabel.TabIndex = 30;
            this.bgnshsLabel.TabStop = false;
            this.bgnshsLabel.Text = "開始";
            // 
            // shscodLabel
            // 
            this.shscodLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.shscodLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.shscodLabel.EvenAlignment = true;
            this.shscodLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.shscodLabel.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.shscodLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.shscodLabel.Location = new System.Drawing.Point(0, 162);
            this.shscodLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.shscodLabel.Name = "shscodLabel";
            this.shscodLabel.Size = new System.Drawing.Size(88, 46);
            this.shscodLabel.TabIndex = 29;
            this.shscodLabel.TabStop = false;
            this.shscodLabel.Text = "副コード１/の範囲";
            // 
            // endshsTextBox
            // 
            this.endshsTextBox.Location = new System.Drawing.Point(134, 185);
            this.endshsTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.endshsTextBox.MaxLength = 16;
            this.endshsTextBox.Name = "endshsTextBox";
            this.endshsTextBox.Size = new System.Drawing.Size(125, 22);
            this.endshsTextBox.TabIndex = 35;
            this.endshsTextBox.DoubleClick += new System.EventHandler(this.endshsButton_Click);
            this.endshsTextBox.Leave += new System.EventHandler(this.endshsTextBox_Leave);
            // 
            // bgnshsTextBox
            // 
            this.bgnshsTextBox.Location = new System.Drawing.Point(134, 162);
            this.bgnshsTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.bgnshsTextBox.MaxLength = 16;
            this.bgnshsTextBox.Name = "bgnshsTextBox";
            this.bgnshsTextBox.Size = new System.Drawing.Size(125, 22);
            this.bgnshsTextBox.TabIndex = 31;
            this.bgnshsTextBox.DoubleClick += new System.EventHandler(this.bgnshsButton_Click);
            this.bgnshsTextBox.Leave += new System.EventHandler(this.bgnshsTextBox_Leave);
            // 
            // bgnshsNameTextBox
            // 
            this.bgnshsNameTextBox.Location = new System.Drawing.Point(259, 162);
            this.bgnshsNameTextBox.Name = "bgnshsNameTextBox";
            this.bgnshsNameTextBox.ReadOnly = true;
            this.bgnshsNameTextBox.Size = new System.Drawing.Size(328, 22);
            this.bgnshsNameTextBox.TabIndex = 32;
            this.bgnshsNameTextBox.TabStop = false;
            // 
            // endshsNameTextBox
            // 
            this.endshsNameTextBox.Location = new System.Drawing.Point(259, 185);
            this.endshsNameTextBox.Name = "endshsNameTextBox";
            this.endshsNameTextBox.ReadOnly = true;
            this.endshsNameTextBox.Size = new System.Drawing.Size(328, 22);
            this.endshsNameTextBox.TabIndex = 36;
            this.endshsNameTextBox.TabStop = false;
            // 
            // bgnshsButton
            // 
            this.bgnshsButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnshsButton.Location = new System.Drawing.Point(587, 161);
            this.bgnshsButton.Name = "bgnshsButton";
            this.bgnshsButton.Size = new System.Drawing.Size(22, 22);
            this.bgnshsButton.TabIndex = 33;
            this.bgnshsButton.TabStop = false;
            this.bgnshsButton.Text = "...";
            this.bgnshsButton.UseVisualStyleBackColor = true;
            this.bgnshsButton.Click += new System.EventHandler(this.bgnshsButton_Click);
            // 
            // endshsButton
            // 
            this.endshsButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endshsButton.Location = new System.Drawing.Point(587, 184);
            this.endshsButton.Name = "endshsButton";
            this.endshsButton.Size = new System.Drawing.Size(22, 22);
            this.endshsButton.TabIndex = 37;
            this.endshsButton.TabStop = false;
            this.endshsButton.Text = "...";
            this.endshsButton.UseVisualStyleBackColor = true;
            this.endshsButton.Click += new System.EventHandler(this.endshsButton_Click);
            // 
            // endshaLabel
            // 
            this.endshaLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.endshaLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.endshaLabel.EvenAlignment = true;
            this.endshaLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endshaLabel.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.endshaLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.endshaLabel.Location = new System.Drawing.Point(88, 231);
            this.endshaLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.endshaLabel.Name = "endshaLabel";
            this.endshaLabel.Size = new System.Drawing.Size(46, 23);
            this.endshaLabel.TabIndex = 43;
            this.endshaLabel.TabStop = false;
            this.endshaLabel.Text = "終了";
            // 
            // bgnshaLabel
            // 
            this.bgnshaLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.bgnshaLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.bgnshaLabel.EvenAlignment = true;
            this.bgnshaLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnshaLabel.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.bgnshaLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.bgnshaLabel.Location = new System.Drawing.Point(88, 208);
            this.bgnshaLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.bgnshaLabel.Name = "bgnshaLabel";
            this.bgnshaLabel.Size = new System.Drawing.Size(46, 23);
            this.bgnshaLabel.TabIndex = 39;
            this.bgnshaLabel.TabStop = false;
            this.bgnshaLabel.Text = "開始";
            // 
            // shacodLabel
            // 
            this.shacodLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.shacodLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.shacodLabel.EvenAlignment = true;
            this.shacodLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.shacodLabel.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.shacodLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.shacodLabel.Location = new System.Drawing.Point(0, 208);
            this.shacodLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.shacodLabel.Name = "shacodLabel";
            this.shacodLabel.Size = new System.Drawing.Size(88, 46);
            this.shacodLabel.TabIndex = 38;
            this.shacodLabel.TabStop = false;
            this.shacodLabel.Text = "副コード2/の範囲";
            // 
            // endshaTextBox
            // 
            this.endshaTextBox.Location = new System.Drawing.Point(134, 231);
            this.endshaTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.endshaTextBox.MaxLength = 16;
            this.endshaTextBox.Name = "endshaTextBox";
            this.endshaTextBox.Size = new System.Drawing.Size(125, 22);
            this.endshaTextBox.TabIndex = 44;
            this.endshaTextBox.DoubleClick += new System.EventHandler(this.endshaButton_Click);
            this.endshaTextBox.Leave += new System.EventHandler(this.endshaTextBox_Leave);
            // 
            // bgnshaTextBox
            // 
            this.bgnshaTextBox.Location = new System.Drawing.Point(134, 208);
            this.bgnshaTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.bgnshaTextBox.MaxLength = 16;
            this.bgnshaTextBox.Name = "bgnshaTextBox";
            this.bgnshaTextBox.Size = new System.Drawing.Size(125, 22);
            this.bgnshaTextBox.TabIndex = 40;
            this.bgnshaTextBox.DoubleClick += new System.EventHandler(this.bgnshaButton_Click);
            this.bgnshaTextBox.Leave += new System.EventHandler(this.bgnshaTextBox_Leave);
            // 
            // bgnshaNameTextBox
            // 
            this.bgnshaNameTextBox.Location = new System.Drawing.Point(259, 208);
            this.bgnshaNameTextBox.Name = "bgnshaNameTextBox";
            this.bgnshaNameTextBox.ReadOnly = true;
            this.bgnshaNameTextBox.Size = new System.Drawing.Size(328, 22);
            this.bgnshaNameTextBox.TabIndex = 41;
            this.bgnshaNameTextBox.TabStop = false;
            // 
            // endshaNameTextBox
            // 
            this.endshaNameTextBox.Location = new System.Drawing.Point(259, 231);
            this.endshaNameTextBox.Name = "endshaNameTextBox";
            this.endshaNameTextBox.ReadOnly = true;
            this.endshaNameTextBox.Size = new System.Drawing.Size(328, 22);
            this.endshaNameTextBox.TabIndex = 45;
            this.endshaNameTextBox.TabStop = false;
            // 
            // bgnshaButton
            // 
            this.bgnshaButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnshaButton.Location = new System.Drawing.Point(587, 207);
            this.bgnshaButton.Name = "bgnshaButton";
            this.bgnshaButton.Size = new System.Drawing.Size(22, 22);
            this.bgnshaButton.TabIndex = 42;
            this.bgnshaButton.TabStop = false;
            this.bgnshaButton.Text = "...";
            this.bgnshaButton.UseVisualStyleBackColor = true;
            this.bgnshaButton.Click += new System.EventHandler(this.bgnshaButton_Click);
            // 
            // endshaButton
            // 
            this.endshaButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endshaButton.Location = new System.Drawing.Point(587, 230);
            this.endshaButton.Name = "endshaButton";
            this.endshaButton.Size = new System.Drawing.Size(22, 22);
            this.endshaButton.TabIndex = 46;
            this.endshaButton.TabStop = false;
            this.endshaButton.Text = "...";
            this.endshaButton.UseVisualStyleBackColor = true;
            this.endshaButton.Click += new System.EventHandler(this.endshaButton_Click);
            // 
            // endkbnLabel1
            // 
            this.endkbnLabel1.Alignment = System.Drawing.StringAlignment.Center;
            this.endkbnLabel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.endkbnLabel1.EvenAlignment = true;
            this.endkbnLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endkbnLabel1.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.endkbnLabel1.LineAlignment = System.Drawing.StringAlignment.Center;
            this.endkbnLabel1.Location = new System.Drawing.Point(88, 47);
            this.endkbnLabel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.endkbnLabel1.Name = "endkbnLabel1";
            this.endkbnLabel1.Size = new System.Drawing.Size(46, 23);
            this.endkbnLabel1.TabIndex = 7;
            this.endkbnLabel1.TabStop = false;
            this.endkbnLabel1.Text = "終了";
            // 
            // bgnkbnLabel1
            // 
            this.bgnkbnLabel1.Alignment = System.Drawing.StringAlignment.Center;
            this.bgnkbnLabel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.bgnkbnLabel1.EvenAlignment = true;
            this.bgnkbnLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnkbnLabel1.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.bgnkbnLabel1.LineAlignment = System.Drawing.StringAlignment.Center;
            this.bgnkbnLabel1.Location = new System.Drawing.Point(88, 24);
            this.bgnkbnLabel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.bgnkbnLabel1.Name = "bgnkbnLabel1";
            this.bgnkbnLabel1.Size = new System.Drawing.Size(46, 23);
            this.bgnkbnLabel1.TabIndex = 3;
            this.bgnkbnLabel1.TabStop = false;
            this.bgnkbnLabel1.Text = "開始";
            // 
            // kbncodLabel1
            // 
            this.kbncodLabel1.Alignment = System.Drawing.StringAlignment.Center;
            this.kbncodLabel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.kbncodLabel1.EvenAlignment = true;
            this.kbncodLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kbncodLabel1.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.kbncodLabel1.LineAlignment = System.Drawing.StringAlignment.Center;
            this.kbncodLabel1.Location = new System.Drawing.Point(0, 24);
            this.kbncodLabel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.kbncodLabel1.Name = "kbncodLabel1";
            this.kbncodLabel1.Size = new System.Drawing.Size(88, 46);
            this.kbncodLabel1.TabIndex = 2;
            this.kbncodLabel1.TabStop = false;
            this.kbncodLabel1.Text = "区分1/の範囲";
            // 
            // bgnkbnNameTextBox1
            // 
            this.bgnkbnNameTextBox1.Location = new System.Drawing.Point(178, 24);
            this.bgnkbnNameTextBox1.Name = "bgnkbnNameTextBox1";
            this.bgnkbnNameTextBox1.ReadOnly = true;
            this.bgnkbnNameTextBox1.Size = new System.Drawing.Size(167, 22);
            this.bgnkbnNameTextBox1.TabIndex = 5;
            this.bgnkbnNameTextBox1.TabStop = false;
            // 
            // endkbnNameTextBox1
            // 
            this.endkbnNameTextBox1.Location = new System.Drawing.Point(178, 47);
            this.endkbnNameTextBox1.Name = "endkbnNameTextBox1";
            this.endkbnNameTextBox1.ReadOnly = true;
            this.endkbnNameTextBox1.Size = new System.Drawing.Size(167, 22);
            this.endkbnNameTextBox1.TabIndex = 9;
            this.endkbnNameTextBox1.TabStop = false;
            // 
            // bgnkbnButton1
            // 
            this.bgnkbnButton1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnkbnButton1.Location = new System.Drawing.Point(345, 24);
            this.bgnkbnButton1.Name = "bgnkbnButton1";
            this.bgnkbnButton1.Size = new System.Drawing.Size(22, 22);
            this.bgnkbnButton1.TabIndex = 6;
            this.bgnkbnButton1.TabStop = false;
            this.bgnkbnButton1.Text = "...";
            this.bgnkbnButton1.UseVisualStyleBackColor = true;
            this.bgnkbnButton1.Click += new System.EventHandler(this.bgnkbnButton_Click);
            // 
            // endkbnButton1
            // 
            this.endkbnButton1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endkbnButton1.Location = new System.Drawing.Point(345, 47);
            this.endkbnButton1.Name = "endkbnButton1";
            this.endkbnButton1.Size = new System.Drawing.Size(22, 22);
            this.endkbnButton1.TabIndex = 10;
            this.endkbnButton1.TabStop = false;
            this.endkbnButton1.Text = "...";
            this.endkbnButton1.UseVisualStyleBackColor = true;
            this.endkbnButton1.Click += new System.EventHandler(this.endkbnButton_Click);
            // 
            // bgnkbnTextBox1
            // 
            this.bgnkbnTextBox1.Format = "####";
            this.bgnkbnTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bgnkbnTextBox1.Location = new System.Drawing.Point(134, 24);
            this.bgnkbnTextBox1.MaxLength = 4;
            this.bgnkbnTextBox1.Name = "bgnkbnTextBox1";
            this.bgnkbnTextBox1.Sign = false;
            this.bgnkbnTextBox1.Size = new System.Drawing.Size(44, 22);
            this.bgnkbnTextBox1.TabIndex = 4;
            this.bgnkbnTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bgnkbnTextBox1.Value = ((long)(0));
            this.bgnkbnTextBox1.DoubleClick += new System.EventHandler(this.bgnkbnButton_Click);
            this.bgnkbnTextBox1.Leave += new System.EventHandler(this.bgnkbnTextBox_Leave);
            // 
            // endkbnTextBox1
            // 
            this.endkbnTextBox1.Format = "####";
            this.endkbnTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.endkbnTextBox1.Location = new System.Drawing.Point(134, 47);
            this.endkbnTextBox1.MaxLength = 4;
            this.endkbnTextBox1.Name = "endkbnTextBox1";
            this.endkbnTextBox1.Sign = false;
            this.endkbnTextBox1.Size = new System.Drawing.Size(44, 22);
            this.endkbnTextBox1.TabIndex = 8;
            this.endkbnTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.endkbnTextBox1.Value = ((long)(0));
            this.endkbnTextBox1.DoubleClick += new System.EventHandler(this.endkbnButton_Click);
            this.endkbnTextBox1.Leave += new System.EventHandler(this.endkbnTextBox_Leave);
            // 
            // endkbnTextBox2
            // 
            this.endkbnTextBox2.Format = "####";
            this.endkbnTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.endkbnTextBox2.Location = new System.Drawing.Point(134, 93);
            this.endkbnTextBox2.MaxLength = 4;
            this.endkbnTextBox2.Name = "endkbnTextBox2";
            this.endkbnTextBox2.Sign = false;
            this.endkbnTextBox2.Size = new System.Drawing.Size(44, 22);
            this.endkbnTextBox2.TabIndex = 17;
            this.endkbnTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.endkbnTextBox2.Value = ((long)(0));
            this.endkbnTextBox2.DoubleClick += new System.EventHandler(this.endkbnButton_Click);
            this.endkbnTextBox2.Leave += new System.EventHandler(this.endkbnTextBox_Leave);
            // 
            // bgnkbnTextBox2
            // 
            this.bgnkbnTextBox2.Format = "####";
            this.bgnkbnTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bgnkbnTextBox2.Location = new System.Drawing.Point(134, 70);
            this.bgnkbnTextBox2.MaxLength = 4;
            this.bgnkbnTextBox2.Name = "bgnkbnTextBox2";
            this.bgnkbnTextBox2.Sign = false;
            this.bgnkbnTextBox2.Size = new System.Drawing.Size(44, 22);
            this.bgnkbnTextBox2.TabIndex = 13;
            this.bgnkbnTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bgnkbnTextBox2.Value = ((long)(0));
            this.bgnkbnTextBox2.DoubleClick += new System.EventHandler(this.bgnkbnButton_Click);
            this.bgnkbnTextBox2.Leave += new System.EventHandler(this.bgnkbnTextBox_Leave);
            // 
            // endkbnLabel2
            // 
            this.endkbnLabel2.Alignment = System.Drawing.StringAlignment.Center;
            this.endkbnLabel2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.endkbnLabel2.EvenAlignment = true;
            this.endkbnLabel2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endkbnLabel2.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.endkbnLabel2.LineAlignment = System.Drawing.StringAlignment.Center;
            this.endkbnLabel2.Location = new System.Drawing.Point(88, 93);
            this.endkbnLabel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.endkbnLabel2.Name = "endkbnLabel2";
            this.endkbnLabel2.Size = new System.Drawing.Size(46, 23);
            this.endkbnLabel2.TabIndex = 16;
            this.endkbnLabel2.TabStop = false;
            this.endkbnLabel2.Text = "終了";
            // 
            // bgnkbnLabel2
            // 
            this.bgnkbnLabel2.Alignment = System.Drawing.StringAlignment.Center;
            this.bgnkbnLabel2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.bgnkbnLabel2.EvenAlignment = true;
            this.bgnkbnLabel2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnkbnLabel2.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.bgnkbnLabel2.LineAlignment = System.Drawing.StringAlignment.Center;
            this.bgnkbnLabel2.Location = new System.Drawing.Point(88, 70);
            this.bgnkbnLabel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.bgnkbnLabel2.Name = "bgnkbnLabel2";
            this.bgnkbnLabel2.Size = new System.Drawing.Size(46, 23);
            this.bgnkbnLabel2.TabIndex = 12;
            this.bgnkbnLabel2.TabStop = false;
            this.bgnkbnLabel2.Text = "開始";
            // 
            // kbncodLabel2
            // 
            this.kbncodLabel2.Alignment = System.Drawing.StringAlignment.Center;
            this.kbncodLabel2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.kbncodLabel2.EvenAlignment = true;
            this.kbncodLabel2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kbncodLabel2.FrameStyle = FenviVan.DrawFrameStyle.CompleteEdged;
            this.kbncodLabel2.LineAlignment = System.Drawing.StringAlignment.Center;
            this.kbncodLabel2.Location = new System.Drawing.Point(0, 70);
            this.kbncodLabel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.kbncodLabel2.Name = "kbncodLabel2";
            this.kbncodLabel2.Size = new System.Drawing.Size(88, 46);
            this.kbncodLabel2.TabIndex = 11;
            this.kbncodLabel2.TabStop = false;
            this.kbncodLabel2.Text = "区分2/の範囲";
            // 
            // bgnkbnNameTextBox2
            // 
            this.bgnkbnNameTextBox2.Location = new System.Drawing.Point(178, 70);
            this.bgnkbnNameTextBox2.Name = "bgnkbnNameTextBox2";
            this.bgnkbnNameTextBox2.ReadOnly = true;
            this.bgnkbnNameTextBox2.Size = new System.Drawing.Size(167, 22);
            this.bgnkbnNameTextBox2.TabIndex = 14;
            this.bgnkbnNameTextBox2.TabStop = false;
            // 
            // endkbnNameTextBox2
            // 
            this.endkbnNameTextBox2.Location = new System.Drawing.Point(178, 93);
            this.endkbnNameTextBox2.Name = "endkbnNameTextBox2";
            this.endkbnNameTextBox2.ReadOnly = true;
            this.endkbnNameTextBox2.Size = new System.Drawing.Size(167, 22);
            this.endkbnNameTextBox2.TabIndex = 18;
            this.endkbnNameTextBox2.TabStop = false;
            // 
            // bgnkbnButton2
            // 
            this.bgnkbnButton2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnkbnButton2.Location = new System.Drawing.Point(345, 70);
            this.bgnkbnButton2.Name = "bgnkbnButton2";
            this.bgnkbnButton2.Size = new System.Drawing.Size(22, 22);
            this.bgnkbnButton2.TabIndex = 15;
            this.bgnkbnButton2.TabStop = false;
            this.bgnkbnButton2.Text = "...";
            this.bgnkbnButton2.UseVisualStyleBackColor = true;
            this.bgnkbnButton2.Click += new System.EventHandler(this.bgnkbnButton_Click);
            // 
            // endkbnButton2
            // 
            this.endkbnButton2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endkbnButton2.Location = new System.Drawing.Point(345, 93);
            this.endkbnButton2.Name = "endkbnButton2";
            this.endkbnButton2.Size = new System.Drawing.Size(22, 22);
            this.endkbnButton2.TabIndex = 19;
            this.endkbnButton2.TabStop = false;
            this.endkbnButton2.Text = "...";
            this.endkbnButton2.UseVisualStyleBackColor = true;
            this.endkbnButton2.Click += new System.EventHandler(this.endkbnButton_Click);
            // 
            // ConditionPaneSyohin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.endkbnTextBox2);
            this.Controls.Add(this.bgnkbnTextBox2);
            this.Controls.Add(this.endkbnLabel2);
            this.Controls.Add(this.bgnkbnLabel2);
            this.Controls.Add(this.kbncodLabel2);
            this.Controls.Add(this.bgnkbnNameTextBox2);
            this.Controls.Add(this.endkbnNameTextBox2);
            this.Controls.Add(this.bgnkbnButton2);
            this.Controls.Add(this.endkbnButton2);
            this.Controls.Add(this.endkbnTextBox1);
            this.Controls.Add(this.bgnkbnTextBox1);
            this.Controls.Add(this.endkbnLabel1);
            this.Controls.Add(this.bgnkbnLabel1);
            this.Controls.Add(this.kbncodLabel1);
            this.Controls.Add(this.bgnkbnNameTextBox1);
            this.Controls.Add(this.endkbnNameTextBox1);
            this.Controls.Add(this.bgnkbnButton1);
            this.Controls.Add(this.endkbnButton1);
            this.Controls.Add(this.endshaLabel);
            this.Controls.Add(this.bgnshaLabel);
            this.Controls.Add(this.shacodLabel);
            this.Controls.Add(this.endshaTextBox);
            this.Controls.Add(this.bgnshaTextBox);
            this.Controls.Add(this.bgnshaNameTextBox);
            this.Controls.Add(this.endshaNameTextBox);
            this.Controls.Add(this.bgnshaButton);
            this.Controls.Add(this.endshaButton);
            this.Controls.Add(this.endshsLabel);
            this.Controls.Add(this.bgnshsLabel);
            this.Controls.Add(this.shscodLabel);
            this.Controls.Add(this.endshsTextBox);
            this.Controls.Add(this.bgnshsTextBox);
            this.Controls.Add(this.bgnshsNameTextBox);
            this.Controls.Add(this.endshsNameTextBox);
            this.Controls.Add(this.bgnshsButton);
            this.Controls.Add(this.endshsButton);
            this.Controls.Add(this.orderComboBox);
            this.Controls.Add(this.orderLabel);
            this.Controls.Add(this.endshnLabel);
            this.Controls.Add(this.bgnshnLabel);
            this.Controls.Add(this.shncodLabel);
            this.Controls.Add(this.endshnTextBox);
            this.Controls.Add(this.bgnshnTextBox);
            this.Controls.Add(this.bgnshnNameTextBox);
            this.Controls.Add(this.endshnNameTextBox);
            this.Controls.Add(this.bgnshnButton);
            this.Controls.Add(this.endshnButton);
            this.Name = "ConditionPaneSyohin";
            this.Size = new System.Drawing.Size(609, 254);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
