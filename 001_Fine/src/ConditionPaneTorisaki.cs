/*
 * A Windows Forms pane that edits the filter and sort conditions for one kind of torisaki record
 * and copies them to and from the shared MyApplication.Conditions arrays. The constructor fixes
 * the kind, the sort order (or lets the user pick it) and the closing-day mode. SetValues loads
 * the stored ranges into the boxes, and setting the combo index triggers the layout handler. That
 * handler shows only the range groups the current order uses, stacks them and sizes the pane.
 * SaveValues writes back only the groups that the order makes visible. Leave handlers and lookup
 * dialogs fill the read-only name box beside each code.
 */
using System;
using System.Windows.Forms;

namespace Fine
{
    public class ConditionPaneTorisaki : ConditionPane
    {
        /// <summary>
        /// Index into every per-kind array in Conditions and CompanySetting (tskodr, bgntsk,
        /// tcdime, tssnam and others), and the kind passed to the master lookups and dialogs.
        /// </summary>
        private byte tskkbn;

        /// <summary>
        /// Sort order from 0 to 5, matching the combo items: even values sort by code and odd
        /// values by the tss column; 2–3 group by kubunId1 and 4–5 group by kubunId2.
        /// </summary>
        private int order;

        /// <summary>
        /// Closing-day mode: 0 hides the simkbn row, 1 binds it to Conditions.simkbn, and 2 binds
        /// it to simkbn2 and also shows simnamTextBox.
        /// </summary>
        private int simeKind;

        /// <summary>
        /// True when the caller passed order -1, so the user picks the order in the combo and
        /// SaveValues stores it in tskodr.
        /// </summary>
        private bool selectOrder;

        /// <summary>
        /// First kubun id for this kind: 0 when tskkbn is 0, otherwise 2. It indexes bgnkbn, endkbn
        /// and kidnam.
        /// </summary>
        private byte kubunId1;

        /// <summary>
        /// Second kubun id: 1 when tskkbn is 0, otherwise 3. It always differs from kubunId1, so
        /// the button handlers can test kbncod == kubunId1 to pick group 1 or 2.
        /// </summary>
        private byte kubunId2;

        private System.ComponentModel.IContainer components;

        private FenviVan.MultiByteTextBox endtskNameTextBox;

        private FenviVan.MultiByteTextBox bgntskNameTextBox;

        private FenviVan.MultiByteTextBox endtskTextBox;

        private FenviVan.MultiByteTextBox bgntskTextBox;

        private System.Windows.Forms.Button endtskButton;

        private System.Windows.Forms.Button bgntskButton;

        private FenviVan.NumericTextBox simkbnTextBox;

        private FenviVan.ThreeDLabel endtskLabel;

        private FenviVan.ThreeDLabel bgntskLabel;

        private FenviVan.ThreeDLabel tskcodLabel;

        private FenviVan.ThreeDLabel simkbnLabel;

        /// <summary>
        /// Used only to look up a kubun name from an id and a code when a kubun code box loses
        /// focus.
        /// </summary>
        private KubunMst kubunMst = new KubunMst();

        private FenviVan.NumericTextBox endkbnTextBox2;

        private FenviVan.NumericTextBox bgnkbnTextBox2;

        private FenviVan.ThreeDLabel endkbnLabel2;

        private FenviVan.ThreeDLabel bgnkbnLabel2;

        private FenviVan.ThreeDLabel kbncodLabel2;

        private FenviVan.MultiByteTextBox bgnkbnNameTextBox2;

        private FenviVan.MultiByteTextBox endkbnNameTextBox2;

        private System.Windows.Forms.Button bgnkbnButton2;

        private System.Windows.Forms.Button endkbnButton2;

        private FenviVan.NumericTextBox endkbnTextBox1;

        private FenviVan.NumericTextBox bgnkbnTextBox1;

        private FenviVan.ThreeDLabel endkbnLabel1;

        private FenviVan.ThreeDLabel bgnkbnLabel1;

        private FenviVan.ThreeDLabel kbncodLabel1;

        private FenviVan.MultiByteTextBox bgnkbnNameTextBox1;

        private FenviVan.MultiByteTextBox endkbnNameTextBox1;

        private System.Windows.Forms.Button bgnkbnButton1;

        private System.Windows.Forms.Button endkbnButton1;

        private System.Windows.Forms.ComboBox orderComboBox;

        private FenviVan.ThreeDLabel orderLabel;

        /// <summary>
        /// Each tss lookup opens, reads and closes this object's data reader, so only one of those
        /// queries runs at a time.
        /// </summary>
        private TorisakiMst torisakiMst = new TorisakiMst();

        private FenviVan.ThreeDLabel endtssLabel;

        private FenviVan.ThreeDLabel bgntssLabel;

        private FenviVan.ThreeDLabel tsscodLabel;

        private System.Windows.Forms.TextBox endtssTextBox;

        private System.Windows.Forms.TextBox bgntssTextBox;

        private FenviVan.MultiByteTextBox bgntssNameTextBox;

        private FenviVan.MultiByteTextBox endtssNameTextBox;

        private System.Windows.Forms.Button bgntssButton;

        private System.Windows.Forms.Button endtssButton;

        private FenviVan.MultiByteTextBox simnamTextBox;

        public ConditionPaneTorisaki(byte tskkbn, int order, int simeKind)
        {
            InitializeComponent();
            this.tskkbn = tskkbn;
            selectOrder = (order == -1);
            // With order -1 the last stored order for this kind is used as the starting selection.
            // For example, tskodr[tskkbn] = 3 starts the combo on the fourth item.
            this.order = (selectOrder ? MyApplication.Conditions.tskodr[(int)tskkbn] : order);
            this.simeKind = simeKind;
            kubunId1 = (byte)((tskkbn == 0) ? 0 : 2);
            kubunId2 = (byte)((tskkbn == 0) ? 1 : 3);
            // The IME modes from CompanySetting replace the Off mode that the designer set on
            // these four code boxes.
            bgntskTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[(int)tskkbn];
            endtskTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[(int)tskkbn];
            bgntssTextBox.ImeMode = (ImeMode)CompanySetting.tssime[(int)tskkbn];
            endtssTextBox.ImeMode = (ImeMode)CompanySetting.tssime[(int)tskkbn];
            // With a fixed order the order row is hidden, and the layout handler then starts
            // stacking at 0 instead of below the combo.
            if (!selectOrder)
            {
                orderLabel.Visible = false;
                orderComboBox.Visible = false;
            }
            // Items are added in index order 0 to 5, so each index equals an order value.
            // Reordering these lines would break SaveValues and the layout switch.
            orderComboBox.Items.Add(MyApplication.GetTorisakiKindName(tskkbn) + "コード順");
            orderComboBox.Items.Add(CompanySetting.tssnam[(int)tskkbn] + "順");
            orderComboBox.Items.Add(CompanySetting.kidnam[(int)kubunId1] + "別" + MyApplication.GetTorisakiKindName(tskkbn) + "コード順");
            orderComboBox.Items.Add(CompanySetting.kidnam[(int)kubunId1] + "別" + CompanySetting.tssnam[(int)tskkbn] + "順");
            orderComboBox.Items.Add(CompanySetting.kidnam[(int)kubunId2] + "別" + MyApplication.GetTorisakiKindName(tskkbn) + "コード順");
            orderComboBox.Items.Add(CompanySetting.kidnam[(int)kubunId2] + "別" + CompanySetting.tssnam[(int)tskkbn] + "順");
            // The captions are rebuilt from company-configured names in place of the designer's
            // placeholder text.
            kbncodLabel1.Text = CompanySetting.kidnam[(int)kubunId1] + "/の範囲";
            kbncodLabel2.Text = CompanySetting.kidnam[(int)kubunId2] + "/の範囲";
            tskcodLabel.Text = MyApplication.GetTorisakiKindName(tskkbn) + "/の範囲";
            tsscodLabel.Text = CompanySetting.tssnam[(int)tskkbn] + "/の範囲";
        }

        /// <summary>
        /// Setting SelectedIndex first raises SelectedIndexChanged, which lays out the groups
        /// before the values are filled in. The code name boxes are refreshed by calling their
        /// Leave handlers directly. Those handlers ignore sender, so null works for them.
        /// </summary>
        protected override void SetValues()
        {
            orderComboBox.SelectedIndex = order;
            bgnkbnTextBox1.Value = MyApplication.Conditions.bgnkbn[(int)kubunId1];
            endkbnTextBox1.Value = MyApplication.Conditions.endkbn[(int)kubunId1];
            bgnkbnTextBox2.Value = MyApplication.Conditions.bgnkbn[(int)kubunId2];
            endkbnTextBox2.Value = MyApplication.Conditions.endkbn[(int)kubunId2];
            bgntskTextBox.Text = MyApplication.Conditions.bgntsk[(int)tskkbn];
            endtskTextBox.Text = MyApplication.Conditions.endtsk[(int)tskkbn];
            bgntssTextBox.Text = MyApplication.Conditions.bgntss[(int)tskkbn];
            endtssTextBox.Text = MyApplication.Conditions.endtss[(int)tskkbn];
            bgntskTextBox_Leave(null, System.EventArgs.Empty);
            endtskTextBox_Leave(null, System.EventArgs.Empty);
            // In mode 1 the simkbn value is loaded without a name refresh, because the name box
            // shows only in mode 2.
            if (simeKind == 1)
            {
                simkbnTextBox.Value = MyApplication.Conditions.simkbn[(int)tskkbn];
            }
            if (simeKind == 2)
            {
                simkbnTextBox.Value = MyApplication.Conditions.simkbn2[(int)tskkbn];
                simkbnTextBox_Leave(null, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only the groups that the current order shows are written back, so hidden ranges keep
        /// their stored values. For example, order 3 saves the kubunId1 range and the tss range but
        /// leaves bgntsk and endtsk untouched. Text is right-trimmed before it is stored.
        /// </summary>
        public override void SaveValues()
        {
            if (selectOrder)
            {
                MyApplication.Conditions.tskodr[(int)tskkbn] = orderComboBox.SelectedIndex;
            }
            if (order >= 2 && order <= 3)
            {
                MyApplication.Conditions.bgnkbn[(int)kubunId1] = (short)bgnkbnTextBox1.Value;
                MyApplication.Conditions.endkbn[(int)kubunId1] = (short)endkbnTextBox1.Value;
            }
            if (order >= 4 && order <= 5)
            {
                MyApplication.Conditions.bgnkbn[(int)kubunId2] = (short)bgnkbnTextBox2.Value;
                MyApplication.Conditions.endkbn[(int)kubunId2] = (short)endkbnTextBox2.Value;
            }
            if (order % 2 == 0)
            {
                MyApplication.Conditions.bgntsk[(int)tskkbn] = bgntskTextBox.Text.TrimEnd();
                MyApplication.Conditions.endtsk[(int)tskkbn] = endtskTextBox.Text.TrimEnd();
            }
            if (order % 2 == 1)
            {
                MyApplication.Conditions.bgntss[(int)tskkbn] = bgntssTextBox.Text.TrimEnd();
                MyApplication.Conditions.endtss[(int)tskkbn] = endtssTextBox.Text.TrimEnd();
            }
            if (simeKind == 1)
            {
                MyApplication.Conditions.simkbn[(int)tskkbn] = (byte)simkbnTextBox.Value;
            }
            if (simeKind == 2)
            {
                MyApplication.Conditions.simkbn2[(int)tskkbn] = (byte)simkbnTextBox.Value;
            }
        }

        /// <summary>
        /// Lays out the pane for the current order. Group 0 is the kubunId1 range, 1 the kubunId2
        /// range, 2 the code range, 3 the tss range and 4 the closing-day row. Each group's first
        /// control is its tallest label, so that label's top and height set the group's slot.
        /// </summary>
        private void orderComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Control[][] array = new Control[][]
            {
                new Control[]
                {
                    kbncodLabel1,
                    bgnkbnLabel1,
                    endkbnLabel1,
                    bgnkbnTextBox1,
                    endkbnTextBox1,
                    bgnkbnNameTextBox1,
                    endkbnNameTextBox1,
                    bgnkbnButton1,
                    endkbnButton1
                },
                new Control[]
                {
                    kbncodLabel2,
                    bgnkbnLabel2,
                    endkbnLabel2,
                    bgnkbnTextBox2,
                    endkbnTextBox2,
                    bgnkbnNameTextBox2,
                    endkbnNameTextBox2,
                    bgnkbnButton2,
                    endkbnButton2
                },
                new Control[]
                {
                    tskcodLabel,
                    bgntskLabel,
                    endtskLabel,
                    bgntskTextBox,
                    endtskTextBox,
                    bgntskNameTextBox,
                    endtskNameTextBox,
                    bgntskButton,
                    endtskButton
                },
                new Control[]
                {
                    tsscodLabel,
                    bgntssLabel,
                    endtssLabel,
                    bgntssTextBox,
                    endtssTextBox,
                    bgntssNameTextBox,
                    endtssNameTextBox,
                    bgntssButton,
                    endtssButton
                },
                new Control[]
                {
                    simkbnLabel,
                    simkbnTextBox,
                    simnamTextBox
                }
            };
            if (selectOrder)
            {
                order = orderComboBox.SelectedIndex;
            }
            // Stacking starts under the combo (Bottom 23 with the designer layout) when the order
            // row is shown, otherwise at the top.
            int num = selectOrder ? (orderComboBox.Bottom) : 0;
            int num2 = 0;
            for (int i = 0; i < 5; i++)
            {
                bool flag = false;
                switch (i)
                {
                case 0:
                    flag = (order >= 2 && order <= 3);
                    break;
                case 1:
                    flag = (order >= 4 && order <= 5);
                    break;
                case 2:
                    flag = (order % 2 == 0);
                    break;
                case 3:
                    flag = (order % 2 == 1);
                    break;
                case 4:
                    flag = (simeKind != 0);
                    break;
                }
                // Every control in the group moves by the same delta, so the group's first control
                // lands at the running top and the other controls keep their offsets. Hidden
                // groups are not moved, and repeated calls give the same result.
                int num3 = num - array[i][0].Top;
                for (int j = 0; j < array[i].Length; j++)
                {
                    array[i][j].Visible = flag;
                    if (flag)
                    {
                        // Example with selectOrder, order 2 and simeKind 1: group 0 moves from 24
                        // to 23 and the total becomes 69; group 2 moves from 116 to 69 and the
                        // total becomes 115; group 4 moves from 208 to 115 and the total becomes
                        // 138. The widest right edge is 554, so the pane ends up 554 by 138.
                        array[i][j].Location = new System.Drawing.Point(array[i][j].Location.X, array[i][j].Location.Y + num3);
                        // The right edge is measured before the closing-day name box is hidden, so
                        // that box's width still counts toward the pane width in mode 1.
                        if (array[i][j].Right > num2)
                        {
                            num2 = array[i][j].Right;
                        }
                        if (i == 4 && j == 2)
                        {
                            array[i][j].Visible = (simeKind == 2);
                        }
                    }
                }
                if (flag)
                {
                    num += array[i][0].Height;
                }
                // The closing-day name box is shown only in mode 2.
                if (i == 4 && simeKind != 2)
                {
                    simnamTextBox.Visible = false;
                }
            }
            // The pane's size is the stack height and the widest visible right edge, so the host
            // can fit it to the visible groups.
            ClientSize = new System.Drawing.Size(num2, num);
        }

        /// <summary>
        /// Shared by both start kubun boxes. The sender decides which name box and kubun id are
        /// used. A value of 0 means an open start and shows the base pane's fromFirst text instead
        /// of a lookup.
        /// </summary>
        private void bgnkbnTextBox_Leave(object sender, System.EventArgs e)
        {
            FenviVan.NumericTextBox numericTextBox = (FenviVan.NumericTextBox)sender;
            FenviVan.MultiByteTextBox multiByteTextBox = (numericTextBox == bgnkbnTextBox1) ? bgnkbnNameTextBox1 : bgnkbnNameTextBox2;
            short num = (short)numericTextBox.Value;
            if (num == 0)
            {
                multiByteTextBox.Text = fromFirst;
                return;
            }
            multiByteTextBox.Text = kubunMst.GetName((sender == bgnkbnTextBox1) ? kubunId1 : kubunId2, num);
        }

        /// <summary>
        /// Also wired to the start kubun boxes' DoubleClick. The id is chosen from the sender, and
        /// the box pair is then chosen from the id. On OK the code and name are copied in and focus
        /// moves to the next tab stop, wrapping if needed.
        /// </summary>
        private void bgnkbnButton_Click(object sender, System.EventArgs e)
        {
            byte kbncod = (byte)((sender == bgnkbnTextBox1 || sender == bgnkbnButton1) ? kubunId1 : kubunId2);
            KubunForm kubunForm = new KubunForm(kbncod, true);
            if (kubunForm.ShowDialog() == DialogResult.OK)
            {
                FenviVan.NumericTextBox numericTextBox = (kbncod == kubunId1) ? bgnkbnTextBox1 : bgnkbnTextBox2;
                FenviVan.MultiByteTextBox multiByteTextBox = (kbncod == kubunId1) ? bgnkbnNameTextBox1 : bgnkbnNameTextBox2;
                numericTextBox.Value = (decimal)kubunForm.SelectedRecord.kbncod;
                multiByteTextBox.Text = kubunForm.SelectedRecord.kbnnam;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Mirror of the start handler for the end boxes. A value of 0 means an open end and shows
        /// toLast.
        /// </summary>
        private void endkbnTextBox_Leave(object sender, System.EventArgs e)
        {
            FenviVan.NumericTextBox numericTextBox = (FenviVan.NumericTextBox)sender;
            FenviVan.MultiByteTextBox multiByteTextBox = (numericTextBox == endkbnTextBox1) ? endkbnNameTextBox1 : endkbnNameTextBox2;
            short num = (short)numericTextBox.Value;
            if (num == 0)
            {
                multiByteTextBox.Text = toLast;
                return;
            }
            multiByteTextBox.Text = kubunMst.GetName((sender == endkbnTextBox1) ? kubunId1 : kubunId2, num);
        }

        /// <summary>
        /// Same flow as bgnkbnButton_Click, but it fills the end box pair of the group that the
        /// sender belongs to.
        /// </summary>
        private void endkbnButton_Click(object sender, System.EventArgs e)
        {
            byte kbncod = (byte)((sender == endkbnTextBox1 || sender == endkbnButton1) ? kubunId1 : kubunId2);
            KubunForm kubunForm = new KubunForm(kbncod, true);
            if (kubunForm.ShowDialog() == DialogResult.OK)
            {
                FenviVan.NumericTextBox numericTextBox = (kbncod == kubunId1) ? endkbnTextBox1 : endkbnTextBox2;
                FenviVan.MultiByteTextBox multiByteTextBox = (kbncod == kubunId1) ? endkbnNameTextBox1 : endkbnNameTextBox2;
                numericTextBox.Value = (decimal)kubunForm.SelectedRecord.kbncod;
                multiByteTextBox.Text = kubunForm.SelectedRecord.kbnnam;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Ignores sender, so SetValues can call it with null. Blank text shows fromFirst;
        /// otherwise the name comes from torisakiMst.GetName for this kind and the trimmed code.
        /// </summary>
        private void bgntskTextBox_Leave(object sender, System.EventArgs e)
        {
            string text = bgntskTextBox.Text.Trim();
            if (text == System.String.Empty)
            {
                bgntskNameTextBox.Text = fromFirst;
                return;
            }
            bgntskNameTextBox.Text = torisakiMst.GetName(tskkbn, text);
        }

        /// <summary>
        /// Bound to both the button and the code box's DoubleClick. On OK it fills the code and
        /// name from the selected record and advances focus.
        /// </summary>
        private void bgntskButton_Click(object sender, System.EventArgs e)
        {
            TorisakiForm torisakiForm = new TorisakiForm(tskkbn, true);
            if (torisakiForm.ShowDialog() == DialogResult.OK)
            {
                bgntskTextBox.Text = torisakiForm.SelectedRecord.tskcod;
                bgntskNameTextBox.Text = torisakiForm.SelectedRecord.tsknam;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Same as the start handler, but blank text shows toLast.
        /// </summary>
        private void endtskTextBox_Leave(object sender, System.EventArgs e)
        {
            string text = endtskTextBox.Text.Trim();
            if (text == System.String.Empty)
            {
                endtskNameTextBox.Text = toLast;
                return;
            }
            endtskNameTextBox.Text = torisakiMst.GetName(tskkbn, text);
        }

        private void endtskButton_Click(object sender, System.EventArgs e)
        {
            TorisakiForm torisakiForm = new TorisakiForm(tskkbn, true);
            if (torisakiForm.ShowDialog() == DialogResult.OK)
            {
                endtskTextBox.Text = torisakiForm.SelectedRecord.tskcod;
                endtskNameTextBox.Text = torisakiForm.SelectedRecord.tsknam;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// A tss value does not have to match a row exactly: the name shown belongs to the first
        /// row at or after the text, ordered by tsscod and then tskcod. Single quotes are doubled
        /// so the text stays inside the SQL string literal. No match leaves the name box empty.
        /// </summary>
        private void bgntssTextBox_Leave(object sender, System.EventArgs e)
        {
            string text = bgntssTextBox.Text.Trim();
            if (text == System.String.Empty)
            {
                bgntssNameTextBox.Text = fromFirst;
                return;
            }
            // Example: with rows AA, AB1 and AC, typing AB shows AB1's name, because AB1 is the
            // first tsscod that is at or after AB.
            string sqlText = text.Replace("'", "''");
            TORISAKIREC torisakiRec = new TORISAKIREC();
            torisakiMst.OpenSqlDataReader(string.Concat(
                                              new object[]
                                              {
                                                  "select top 1 * from torisaki where tskkbn = ",
                                                  tskkbn,
                                                  " and tsscod >= '",
                                                  sqlText,
                                                  "' order by tsscod, tskcod"
                                              }));
            if (torisakiMst.ReadSqlDataReader(torisakiRec))
            {
                bgntssNameTextBox.Text = torisakiRec.tsknam;
            }
            else
            {
                bgntssNameTextBox.Text = "";
            }
            torisakiMst.CloseSqlDataReader();
        }

        /// <summary>
        /// Fills the tss code rather than the tskcod from the chosen record, with the record's name
        /// beside it.
        /// </summary>
        private void bgntssButton_Click(object sender, System.EventArgs e)
        {
            TorisakiForm torisakiForm = new TorisakiForm(tskkbn, true);
            if (torisakiForm.ShowDialog() == DialogResult.OK)
            {
                bgntssTextBox.Text = torisakiForm.SelectedRecord.tsscod;
                bgntssNameTextBox.Text = torisakiForm.SelectedRecord.tsknam;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Picks the last row, in descending order, whose tsscod is at or before the text or starts
        /// with it. The prefix test lets the end value include longer codes. With rows AA, AB1 and
        /// AC and the text AB, AB1 matches through LIKE and sorts above AA, so AB1's name is shown.
        /// </summary>
        private void endtssTextBox_Leave(object sender, System.EventArgs e)
        {
            string text = endtssTextBox.Text.Trim();
            if (text == System.String.Empty)
            {
                endtssNameTextBox.Text = toLast;
                return;
            }
            string sqlText = text.Replace("'", "''");
            TORISAKIREC torisakiRec = new TORISAKIREC();
            torisakiMst.OpenSqlDataReader(string.Concat(
                                              new object[]
                                              {
                                                  "select top 1 * from torisaki where tskkbn = ",
                                                  tskkbn,
                                                  " and (tsscod <= '",
                                                  sqlText,
                                                  "' or tsscod like '",
                                                  sqlText,
                                                  "%') order by tsscod desc, tskcod desc"
                                              }));
            if (torisakiMst.ReadSqlDataReader(torisakiRec))
            {
                endtssNameTextBox.Text = torisakiRec.tsknam;
            }
            else
            {
                endtssNameTextBox.Text = "";
            }
            torisakiMst.CloseSqlDataReader();
        }

        /// <summary>
        /// Same as bgntssButton_Click, but it fills the end tss box pair.
        /// </summary>
        private void endtssButton_Click(object sender, System.EventArgs e)
        {
            TorisakiForm torisakiForm = new TorisakiForm(tskkbn, true);
            if (torisakiForm.ShowDialog() == DialogResult.OK)
            {
                endtssTextBox.Text = torisakiForm.SelectedRecord.tsscod;
                endtssNameTextBox.Text = torisakiForm.SelectedRecord.tsknam;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Only mode 2 has a name box. A zero value shows 全部, and any other value clears it.
        /// </summary>
        private void simkbnTextBox_Leave(object sender, System.EventArgs e)
        {
            if (simeKind == 2)
            {
                simnamTextBox.Text = ((simkbnTextBox.Value == System.Decimal.Zero) ? "全部" : "");
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of all controls. Their fixed positions are only starting points, because
        /// the order handler moves whole groups and resizes the pane. Each double-click and Leave
        /// wiring here is what connects the code boxes to the lookup handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            simkbnTextBox = new FenviVan.NumericTextBox();
            endtskNameTextBox = new FenviVan.MultiByteTextBox();
            bgntskNameTextBox = new FenviVan.MultiByteTextBox();
            endtskTextBox = new FenviVan.MultiByteTextBox();
            bgntskTextBox = new FenviVan.MultiByteTextBox();
            endtskButton = new System.Windows.Forms.Button();
            bgntskButton = new System.Windows.Forms.Button();
            endtskLabel = new FenviVan.ThreeDLabel();
            bgntskLabel = new FenviVan.ThreeDLabel();
            tskcodLabel = new FenviVan.ThreeDLabel();
            simkbnLabel = new FenviVan.ThreeDLabel();
            endkbnTextBox2 = new FenviVan.NumericTextBox();
            bgnkbnTextBox2 = new FenviVan.NumericTextBox();
            endkbnLabel2 = new FenviVan.ThreeDLabel();
            bgnkbnLabel2 = new FenviVan.ThreeDLabel();
            kbncodLabel2 = new FenviVan.ThreeDLabel();
            bgnkbnNameTextBox2 = new FenviVan.MultiByteTextBox();
            endkbnNameTextBox2 = new FenviVan.MultiByteTextBox();
            bgnkbnButton2 = new System.Windows.Forms.Button();
            endkbnButton2 = new System.Windows.Forms.Button();
            endkbnTextBox1 = new FenviVan.NumericTextBox();
            bgnkbnTextBox1 = new FenviVan.NumericTextBox();
            endkbnLabel1 = new FenviVan.ThreeDLabel();
            bgnkbnLabel1 = new FenviVan.ThreeDLabel();
            kbncodLabel1 = new FenviVan.ThreeDLabel();
            bgnkbnNameTextBox1 = new FenviVan.MultiByteTextBox();
            endkbnNameTextBox1 = new FenviVan.MultiByteTextBox();
            bgnkbnButton1 = new System.Windows.Forms.Button();
            endkbnButton1 = new System.Windows.Forms.Button();
            orderComboBox = new System.Windows.Forms.ComboBox();
            orderLabel = new FenviVan.ThreeDLabel();
            endtssLabel = new FenviVan.ThreeDLabel();
            bgntssLabel = new FenviVan.ThreeDLabel();
            tsscodLabel = new FenviVan.ThreeDLabel();
            endtssTextBox = new System.Windows.Forms.TextBox();
            bgntssTextBox = new System.Windows.Forms.TextBox();
            bgntssNameTextBox = new FenviVan.MultiByteTextBox();
            endtssNameTextBox = new FenviVan.MultiByteTextBox();
            bgntssButton = new System.Windows.Forms.Button();
            endtssButton = new System.Windows.Forms.Button();
            simnamTextBox = new FenviVan.MultiByteTextBox();
            SuspendLayout();
            simkbnTextBox.Format = "##";
            simkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            simkbnTextBox.Location = new System.Drawing.Point(134, 208);
            simkbnTextBox.Name = "simkbnTextBox";
            simkbnTextBox.Sign = false;
            simkbnTextBox.Size = new System.Drawing.Size(32, 22);
            simkbnTextBox.TabIndex = 39;
            simkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            simkbnTextBox.Value = new System.Decimal(
                                                     new int[]
                                                     {
                                                         0,
                                                         0,
                                                         0,
                                                         0
                                                     });
            simkbnTextBox.Leave += new System.EventHandler(simkbnTextBox_Leave);
            endtskNameTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            endtskNameTextBox.Location = new System.Drawing.Point(204, 139);
            endtskNameTextBox.Name = "endtskNameTextBox";
            endtskNameTextBox.ReadOnly = true;
            endtskNameTextBox.Size = new System.Drawing.Size(328, 22);
            endtskNameTextBox.TabIndex = 27;
            endtskNameTextBox.TabStop = false;
            bgntskNameTextBox.Location = new System.Drawing.Point(204, 116);
            bgntskNameTextBox.Name = "bgntskNameTextBox";
            bgntskNameTextBox.ReadOnly = true;
            bgntskNameTextBox.Size = new System.Drawing.Size(328, 22);
            bgntskNameTextBox.TabIndex = 23;
            bgntskNameTextBox.TabStop = false;
            endtskTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            endtskTextBox.Location = new System.Drawing.Point(134, 139);
            endtskTextBox.MaxLength = 8;
            endtskTextBox.Name = "endtskTextBox";
            endtskTextBox.Size = new System.Drawing.Size(70, 22);
            endtskTextBox.TabIndex = 26;
            endtskTextBox.DoubleClick += new System.EventHandler(endtskButton_Click);
            endtskTextBox.Leave += new System.EventHandler(endtskTextBox_Leave);
            bgntskTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            bgntskTextBox.Location = new System.Drawing.Point(134, 116);
            bgntskTextBox.MaxLength = 8;
            bgntskTextBox.Name = "bgntskTextBox";
            bgntskTextBox.Size = new System.Drawing.Size(70, 22);
            bgntskTextBox.TabIndex = 22;
            bgntskTextBox.DoubleClick += new System.EventHandler(bgntskButton_Click);
            bgntskTextBox.Leave += new System.EventHandler(bgntskTextBox_Leave);
            endtskButton.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            endtskButton.Location = new System.Drawing.Point(532, 139);
            endtskButton.Name = "endtskButton";
            endtskButton.Size = new System.Drawing.Size(22, 22);
            endtskButton.TabIndex = 28;
            endtskButton.TabStop = false;
            endtskButton.Text = "...";
            endtskButton.UseVisualStyleBackColor = true;
            endtskButton.Click += new System.EventHandler(endtskButton_Click);
            bgntskButton.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            bgntskButton.Location = new System.Drawing.Point(532, 116);
            bgntskButton.Name = "bgntskButton";
            bgntskButton.Size = new System.Drawing.Size(22, 22);
            bgntskButton.TabIndex = 24;
            bgntskButton.TabStop = false;
            bgntskButton.Text = "...";
            bgntskButton.UseVisualStyleBackColor = true;
            bgntskButton.Click += new System.EventHandler(bgntskButton_Click);
            endtskLabel.Alignment = System.Drawing.StringAlignment.Center;
            endtskLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            endtskLabel.EvenAlignment = true;
            endtskLabel.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            endtskLabel.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            endtskLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            endtskLabel.Location = new System.Drawing.Point(88, 139);
            endtskLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            endtskLabel.Name = "endtskLabel";
            endtskLabel.Size = new System.Drawing.Size(46, 23);
            endtskLabel.TabIndex = 25;
            endtskLabel.TabStop = false;
            endtskLabel.Text = "終了";
            bgntskLabel.Alignment = System.Drawing.StringAlignment.Center;
            bgntskLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            bgntskLabel.EvenAlignment = true;
            bgntskLabel.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            bgntskLabel.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            bgntskLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            bgntskLabel.Location = new System.Drawing.Point(88, 116);
            bgntskLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            bgntskLabel.Name = "bgntskLabel";
            bgntskLabel.Size = new System.Drawing.Size(46, 23);
            bgntskLabel.TabIndex = 21;
            bgntskLabel.TabStop = false;
            bgntskLabel.Text = "開始";
            tskcodLabel.Alignment = System.Drawing.StringAlignment.Center;
            tskcodLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            tskcodLabel.EvenAlignment = true;
            tskcodLabel.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            tskcodLabel.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            tskcodLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            tskcodLabel.Location = new System.Drawing.Point(0, 116);
            tskcodLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            tskcodLabel.Name = "tskcodLabel";
            tskcodLabel.Size = new System.Drawing.Size(88, 46);
            tskcodLabel.TabIndex = 20;
            tskcodLabel.TabStop = false;
            tskcodLabel.Text = "取引先/の範囲";
            simkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            simkbnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            simkbnLabel.EvenAlignment = true;
            simkbnLabel.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            simkbnLabel.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            simkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            simkbnLabel.Location = new System.Drawing.Point(0, 208);
            simkbnLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            simkbnLabel.Name = "simkbnLabel";
            simkbnLabel.Size = new System.Drawing.Size(134, 23);
            simkbnLabel.TabIndex = 38;
            simkbnLabel.TabStop = false;
            simkbnLabel.Text = "締日区分";
            endkbnTextBox2.Format = "####";
            endkbnTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            endkbnTextBox2.Location = new System.Drawing.Point(134, 93);
            endkbnTextBox2.MaxLength = 4;
            endkbnTextBox2.Name = "endkbnTextBox2";
            endkbnTextBox2.Sign = false;
            endkbnTextBox2.Size = new System.Drawing.Size(44, 22);
            endkbnTextBox2.TabIndex = 17;
            endkbnTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            endkbnTextBox2.Value = new System.Decimal(
                                                       new int[]
                                                       {
                                                           0,
                                                           0,
                                                           0,
                                                           0
                                                       });
            endkbnTextBox2.DoubleClick += new System.EventHandler(endkbnButton_Click);
            endkbnTextBox2.Leave += new System.EventHandler(endkbnTextBox_Leave);
            bgnkbnTextBox2.Format = "####";
            bgnkbnTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            bgnkbnTextBox2.Location = new System.Drawing.Point(134, 70);
            bgnkbnTextBox2.MaxLength = 4;
            bgnkbnTextBox2.Name = "bgnkbnTextBox2";
            bgnkbnTextBox2.Sign = false;
            bgnkbnTextBox2.Size = new System.Drawing.Size(44, 22);
            bgnkbnTextBox2.TabIndex = 13;
            bgnkbnTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            bgnkbnTextBox2.Value = new System.Decimal(
                                                       new int[]
                                                       {
                                                           0,
                                                           0,
                                                           0,
                                                           0
                                                       });
            bgnkbnTextBox2.DoubleClick += new System.EventHandler(bgnkbnButton_Click);
            bgnkbnTextBox2.Leave += new System.EventHandler(bgnkbnTextBox_Leave);
            endkbnLabel2.Alignment = System.Drawing.StringAlignment.Center;
            endkbnLabel2.BackColor = System.Drawing.SystemColors.ScrollBar;
            endkbnLabel2.EvenAlignment = true;
            endkbnLabel2.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            endkbnLabel2.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            endkbnLabel2.LineAlignment = System.Drawing.StringAlignment.Center;
            endkbnLabel2.Location = new System.Drawing.Point(88, 93);
            endkbnLabel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            endkbnLabel2.Name = "endkbnLabel2";
            endkbnLabel2.Size = new System.Drawing.Size(46, 23);
            endkbnLabel2.TabIndex = 16;
            endkbnLabel2.TabStop = false;
            endkbnLabel2.Text = "終了";
            bgnkbnLabel2.Alignment = System.Drawing.StringAlignment.Center;
            bgnkbnLabel2.BackColor = System.Drawing.SystemColors.ScrollBar;
            bgnkbnLabel2.EvenAlignment = true;
            bgnkbnLabel2.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            bgnkbnLabel2.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            bgnkbnLabel2.LineAlignment = System.Drawing.StringAlignment.Center;
            bgnkbnLabel2.Location = new System.Drawing.Point(88, 70);
            bgnkbnLabel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            bgnkbnLabel2.Name = "bgnkbnLabel2";
            bgnkbnLabel2.Size = new System.Drawing.Size(46, 23);
            bgnkbnLabel2.TabIndex = 12;
            bgnkbnLabel2.TabStop = false;
            bgnkbnLabel2.Text = "開始";
            kbncodLabel2.Alignment = System.Drawing.StringAlignment.Center;
            kbncodLabel2.BackColor = System.Drawing.SystemColors.ScrollBar;
            kbncodLabel2.EvenAlignment = true;
            kbncodLabel2.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            kbncodLabel2.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            kbncodLabel2.LineAlignment = System.Drawing.StringAlignment.Center;
            kbncodLabel2.Location = new System.Drawing.Point(0, 70);
            kbncodLabel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            kbncodLabel2.Name = "kbncodLabel2";
            kbncodLabel2.Size = new System.Drawing.Size(88, 46);
            kbncodLabel2.TabIndex = 11;
            kbncodLabel2.TabStop = false;
            kbncodLabel2.Text = "区分2/の範囲";
            bgnkbnNameTextBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            bgnkbnNameTextBox2.Location = new System.Drawing.Point(178, 70);
            bgnkbnNameTextBox2.Name = "bgnkbnNameTextBox2";
            bgnkbnNameTextBox2.ReadOnly = true;
            bgnkbnNameTextBox2.Size = new System.Drawing.Size(167, 22);
            bgnkbnNameTextBox2.TabIndex = 14;
            bgnkbnNameTextBox2.TabStop = false;
            endkbnNameTextBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            endkbnNameTextBox2.Location = new System.Drawing.Point(178, 93);
            endkbnNameTextBox2.Name = "endkbnNameTextBox2";
            endkbnNameTextBox2.ReadOnly = true;
            endkbnNameTextBox2.Size = new System.Drawing.Size(167, 22);
            endkbnNameTextBox2.TabIndex = 18;
            endkbnNameTextBox2.TabStop = false;
            bgnkbnButton2.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            bgnkbnButton2.Location = new System.Drawing.Point(345, 70);
            bgnkbnButton2.Name = "bgnkbnButton2";
            bgnkbnButton2.Size = new System.Drawing.Size(22, 22);
            bgnkbnButton2.TabIndex = 15;
            bgnkbnButton2.TabStop = false;
            bgnkbnButton2.Text = "...";
            bgnkbnButton2.UseVisualStyleBackColor = true;
            bgnkbnButton2.Click += new System.EventHandler(bgnkbnButton_Click);
            endkbnButton2.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            endkbnButton2.Location = new System.Drawing.Point(345, 93);
            endkbnButton2.Name = "endkbnButton2";
            endkbnButton2.Size = new System.Drawing.Size(22, 22);
            endkbnButton2.TabIndex = 19;
            endkbnButton2.TabStop = false;
            endkbnButton2.Text = "...";
            endkbnButton2.UseVisualStyleBackColor = true;
            endkbnButton2.Click += new System.EventHandler(endkbnButton_Click);
            endkbnTextBox1.Format = "####";
            endkbnTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            endkbnTextBox1.Location = new System.Drawing.Point(134, 47);
            endkbnTextBox1.MaxLength = 4;
            endkbnTextBox1.Name = "endkbnTextBox1";
            endkbnTextBox1.Sign = false;
            endkbnTextBox1.Size = new System.Drawing.Size(44, 22);
            endkbnTextBox1.TabIndex = 8;
            endkbnTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            endkbnTextBox1.Value = new System.Decimal(
                                                       new int[]
                                                       {
                                                           0,
                                                           0,
                                                           0,
                                                           0
                                                       });
            endkbnTextBox1.DoubleClick += new System.EventHandler(endkbnButton_Click);
            endkbnTextBox1.Leave += new System.EventHandler(endkbnTextBox_Leave);
            bgnkbnTextBox1.Format = "####";
            bgnkbnTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            bgnkbnTextBox1.Location = new System.Drawing.Point(134, 24);
            bgnkbnTextBox1.MaxLength = 4;
            bgnkbnTextBox1.Name = "bgnkbnTextBox1";
            bgnkbnTextBox1.Sign = false;
            bgnkbnTextBox1.Size = new System.Drawing.Size(44, 22);
            bgnkbnTextBox1.TabIndex = 4;
            bgnkbnTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            bgnkbnTextBox1.Value = new System.Decimal(
                                                       new int[]
                                                       {
                                                           0,
                                                           0,
                                                           0,
                                                           0
                                                       });
            bgnkbnTextBox1.DoubleClick += new System.EventHandler(bgnkbnButton_Click);
            bgnkbnTextBox1.Leave += new System.EventHandler(bgnkbnTextBox_Leave);
            endkbnLabel1.Alignment = System.Drawing.StringAlignment.Center;
            endkbnLabel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            endkbnLabel1.EvenAlignment = true;
            endkbnLabel1.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            endkbnLabel1.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            endkbnLabel1.LineAlignment = System.Drawing.StringAlignment.Center;
            endkbnLabel1.Location = new System.Drawing.Point(88, 47);
            endkbnLabel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            endkbnLabel1.Name = "endkbnLabel1";
            endkbnLabel1.Size = new System.Drawing.Size(46, 23);
            endkbnLabel1.TabIndex = 7;
            endkbnLabel1.TabStop = false;
            endkbnLabel1.Text = "終了";
            bgnkbnLabel1.Alignment = System.Drawing.StringAlignment.Center;
            bgnkbnLabel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            bgnkbnLabel1.EvenAlignment = true;
            bgnkbnLabel1.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            bgnkbnLabel1.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            bgnkbnLabel1.LineAlignment = System.Drawing.StringAlignment.Center;
            bgnkbnLabel1.Location = new System.Drawing.Point(88, 24);
            bgnkbnLabel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            bgnkbnLabel1.Name = "bgnkbnLabel1";
            bgnkbnLabel1.Size = new System.Drawing.Size(46, 23);
            bgnkbnLabel1.TabIndex = 3;
            bgnkbnLabel1.TabStop = false;
            bgnkbnLabel1.Text = "開始";
            kbncodLabel1.Alignment = System.Drawing.StringAlignment.Center;
            kbncodLabel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            kbncodLabel1.EvenAlignment = true;
            kbncodLabel1.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            kbncodLabel1.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            kbncodLabel1.LineAlignment = System.Drawing.StringAlignment.Center;
            kbncodLabel1.Location = new System.Drawing.Point(0, 24);
            kbncodLabel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            kbncodLabel1.Name = "kbncodLabel1";
            kbncodLabel1.Size = new System.Drawing.Size(88, 46);
            kbncodLabel1.TabIndex = 2;
            kbncodLabel1.TabStop = false;
            kbncodLabel1.Text = "区分1/の範囲";
            bgnkbnNameTextBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            bgnkbnNameTextBox1.Location = new System.Drawing.Point(178, 24);
            bgnkbnNameTextBox1.Name = "bgnkbnNameTextBox1";
            bgnkbnNameTextBox1.ReadOnly = true;
            bgnkbnNameTextBox1.Size = new System.Drawing.Size(167, 22);
            bgnkbnNameTextBox1.TabIndex = 5;
            bgnkbnNameTextBox1.TabStop = false;
            endkbnNameTextBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            endkbnNameTextBox1.Location = new System.Drawing.Point(178, 47);
            endkbnNameTextBox1.Name = "endkbnNameTextBox1";
            endkbnNameTextBox1.ReadOnly = true;
            endkbnNameTextBox1.Size = new System.Drawing.Size(167, 22);
            endkbnNameTextBox1.TabIndex = 9;
            endkbnNameTextBox1.TabStop = false;
            bgnkbnButton1.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            bgnkbnButton1.Location = new System.Drawing.Point(345, 24);
            bgnkbnButton1.Name = "bgnkbnButton1";
            bgnkbnButton1.Size = new System.Drawing.Size(22, 22);
            bgnkbnButton1.TabIndex = 6;
            bgnkbnButton1.TabStop = false;
            bgnkbnButton1.Text = "...";
            bgnkbnButton1.UseVisualStyleBackColor = true;
            bgnkbnButton1.Click += new System.EventHandler(bgnkbnButton_Click);
            endkbnButton1.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            endkbnButton1.Location = new System.Drawing.Point(345, 47);
            endkbnButton1.Name = "endkbnButton1";
            endkbnButton1.Size = new System.Drawing.Size(22, 22);
            endkbnButton1.TabIndex = 10;
            endkbnButton1.TabStop = false;
            endkbnButton1.Text = "...";
            endkbnButton1.UseVisualStyleBackColor = true;
            endkbnButton1.Click += new System.EventHandler(endkbnButton_Click);
            orderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            orderComboBox.FormattingEnabled = true;
            orderComboBox.Location = new System.Drawing.Point(134, 0);
            orderComboBox.Name = "orderComboBox";
            orderComboBox.Size = new System.Drawing.Size(211, 23);
            orderComboBox.TabIndex = 1;
            orderComboBox.SelectedIndexChanged += new System.EventHandler(orderComboBox_SelectedIndexChanged);
            orderLabel.Alignment = System.Drawing.StringAlignment.Center;
            orderLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            orderLabel.EvenAlignment = true;
            orderLabel.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            orderLabel.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            orderLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            orderLabel.Location = new System.Drawing.Point(0, 0);
            orderLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            orderLabel.Name = "orderLabel";
            orderLabel.Size = new System.Drawing.Size(134, 24);
            orderLabel.TabIndex = 0;
            orderLabel.TabStop = false;
            orderLabel.Text = "出力順序";
            endtssLabel.Alignment = System.Drawing.StringAlignment.Center;
            endtssLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            endtssLabel.EvenAlignment = true;
            endtssLabel.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            endtssLabel.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            endtssLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            endtssLabel.Location = new System.Drawing.Point(88, 185);
            endtssLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            endtssLabel.Name = "endtssLabel";
            endtssLabel.Size = new System.Drawing.Size(46, 23);
            endtssLabel.TabIndex = 34;
            endtssLabel.TabStop = false;
            endtssLabel.Text = "終了";
            bgntssLabel.Alignment = System.Drawing.StringAlignment.Center;
            bgntssLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            bgntssLabel.EvenAlignment = true;
            bgntssLabel.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            bgntssLabel.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            bgntssLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            bgntssLabel.Location = new System.Drawing.Point(88, 162);
            bgntssLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            bgntssLabel.Name = "bgntssLabel";
            bgntssLabel.Size = new System.Drawing.Size(46, 23);
            bgntssLabel.TabIndex = 30;
            bgntssLabel.TabStop = false;
            bgntssLabel.Text = "開始";
            tsscodLabel.Alignment = System.Drawing.StringAlignment.Center;
            tsscodLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            tsscodLabel.EvenAlignment = true;
            tsscodLabel.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            tsscodLabel.FrameStyle = FenviVan.DrawFrameStyle.Filled;
            tsscodLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            tsscodLabel.Location = new System.Drawing.Point(0, 162);
            tsscodLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            tsscodLabel.Name = "tsscodLabel";
            tsscodLabel.Size = new System.Drawing.Size(88, 46);
            tsscodLabel.TabIndex = 29;
            tsscodLabel.TabStop = false;
            tsscodLabel.Text = "副コード１/の範囲";
            endtssTextBox.Location = new System.Drawing.Point(134, 185);
            endtssTextBox.Margin = new System.Windows.Forms.Padding(5);
            endtssTextBox.MaxLength = 16;
            endtssTextBox.Name = "endtssTextBox";
            endtssTextBox.Size = new System.Drawing.Size(125, 22);
            endtssTextBox.TabIndex = 35;
            endtssTextBox.DoubleClick += new System.EventHandler(endtssButton_Click);
            endtssTextBox.Leave += new System.EventHandler(endtssTextBox_Leave);
            bgntssTextBox.Location = new System.Drawing.Point(134, 162);
            bgntssTextBox.Margin = new System.Windows.Forms.Padding(5);
            bgntssTextBox.MaxLength = 16;
            bgntssTextBox.Name = "bgntssTextBox";
            bgntssTextBox.Size = new System.Drawing.Size(125, 22);
            bgntssTextBox.TabIndex = 31;
            bgntssTextBox.DoubleClick += new System.EventHandler(bgntssButton_Click);
            bgntssTextBox.Leave += new System.EventHandler(bgntssTextBox_Leave);
            bgntssNameTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            bgntssNameTextBox.Location = new System.Drawing.Point(259, 162);
            bgntssNameTextBox.Name = "bgntssNameTextBox";
            bgntssNameTextBox.ReadOnly = true;
            bgntssNameTextBox.Size = new System.Drawing.Size(328, 22);
            bgntssNameTextBox.TabIndex = 32;
            bgntssNameTextBox.TabStop = false;
            endtssNameTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            endtssNameTextBox.Location = new System.Drawing.Point(259, 185);
            endtssNameTextBox.Name = "endtssNameTextBox";
            endtssNameTextBox.ReadOnly = true;
            endtssNameTextBox.Size = new System.Drawing.Size(328, 22);
            endtssNameTextBox.TabIndex = 36;
            endtssNameTextBox.TabStop = false;
            bgntssButton.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            bgntssButton.Location = new System.Drawing.Point(587, 162);
            bgntssButton.Name = "bgntssButton";
            bgntssButton.Size = new System.Drawing.Size(22, 22);
            bgntssButton.TabIndex = 33;
            bgntssButton.TabStop = false;
            bgntssButton.Text = "...";
            bgntssButton.UseVisualStyleBackColor = true;
            bgntssButton.Click += new System.EventHandler(bgntssButton_Click);
            endtssButton.Font = new System.Drawing.Font(
                "MS UI Gothic",
                11.25f,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                128);
            endtssButton.Location = new System.Drawing.Point(587, 185);
            endtssButton.Name = "endtssButton";
            endtssButton.Size = new System.Drawing.Size(22, 22);
            endtssButton.TabIndex = 37;
            endtssButton.TabStop = false;
            endtssButton.Text = "...";
            endtssButton.UseVisualStyleBackColor = true;
            endtssButton.Click += new System.EventHandler(endtssButton_Click);
            simnamTextBox.Location = new System.Drawing.Point(166, 208);
            simnamTextBox.Name = "simnamTextBox";
            simnamTextBox.ReadOnly = true;
            simnamTextBox.Size = new System.Drawing.Size(40, 22);
            simnamTextBox.TabIndex = 40;
            simnamTextBox.TabStop = false;
            AutoScaleDimensions = new System.Drawing.SizeF(8f, 15f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(simnamTextBox);
            Controls.Add(endtssLabel);
            Controls.Add(bgntssLabel);
            Controls.Add(tsscodLabel);
            Controls.Add(endtssTextBox);
            Controls.Add(bgntssTextBox);
            Controls.Add(bgntssNameTextBox);
            Controls.Add(endtssNameTextBox);
            Controls.Add(bgntssButton);
            Controls.Add(endtssButton);
            Controls.Add(endkbnTextBox2);
            Controls.Add(bgnkbnTextBox2);
            Controls.Add(endkbnLabel2);
            Controls.Add(bgnkbnLabel2);
            Controls.Add(kbncodLabel2);
            Controls.Add(bgnkbnNameTextBox2);
            Controls.Add(endkbnNameTextBox2);
            Controls.Add(bgnkbnButton2);
            Controls.Add(endkbnButton2);
            Controls.Add(endkbnTextBox1);
            Controls.Add(bgnkbnTextBox1);
            Controls.Add(endkbnLabel1);
            Controls.Add(bgnkbnLabel1);
            Controls.Add(kbncodLabel1);
            Controls.Add(bgnkbnNameTextBox1);
            Controls.Add(endkbnNameTextBox1);
            Controls.Add(bgnkbnButton1);
            Controls.Add(endkbnButton1);
            Controls.Add(orderComboBox);
            Controls.Add(orderLabel);
            Controls.Add(simkbnTextBox);
            Controls.Add(simkbnLabel);
            Controls.Add(endtskNameTextBox);
            Controls.Add(endtskLabel);
            Controls.Add(bgntskNameTextBox);
            Controls.Add(endtskTextBox);
            Controls.Add(bgntskLabel);
            Controls.Add(bgntskTextBox);
            Controls.Add(tskcodLabel);
            Controls.Add(endtskButton);
            Controls.Add(bgntskButton);
            Name = "ConditionPaneTorisaki";
            Size = new System.Drawing.Size(609, 231);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
