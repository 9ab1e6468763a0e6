/*
 * Picks an ID number from UserSetting.IdNumberList using a 4×16 grid of buttons. Column 0 shows
 * the first 16 entries in list order (most recent first), and columns 1 to 3 show up to 48 entries
 * sorted by number. A click moves the chosen number to the front of the shared list, and
 * SelectedIdNumber then reads element 0. Arrow keys move focus around the grid and wrap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// 個体識別番号を決定する番号選択ダイアログ。
    /// </summary>
    public partial class IdNumberSelectDialog : Form
    {
        #region public プロパティ
        /// <summary>
        /// 選択された番号
        /// </summary>
        public long SelectedIdNumber { get { return UserSetting.IdNumberList[0]; } }
        #endregion

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public IdNumberSelectDialog()
        {
            InitializeComponent();

            List<IDValue> idValueList = new List<IDValue>();
            // The limit of 48 fills the three sorted columns. Each entry keeps its position in
            // IdNumberList as its ID, so a click can find it again after sorting.
            for (int i = 0; i < UserSetting.IdNumberList.Count && i < 48; i++)
                idValueList.Add(new IDValue(i, UserSetting.IdNumberList[i]));
            // Sorts ascending by number.
            idValueList.Sort((x, y) => ((long)x.Value == (long)y.Value) ? 0 : ((long)x.Value > (long)y.Value) ? 1 : -1);

            for (int i = 0; i < 64; i++)
            {
                // Buttons fill columns top to bottom: i = 37 gives column 2, row 5, at (196, 142),
                // below the 22-pixel header labels.
                int x = i / 16;
                int y = i % 16;

                this.button[i] = new Button();
                this.button[i].Location = new Point(98 * x, 24 * y + 22);
                this.button[i].Size = new Size(96, 24);
                this.button[i].TabIndex = i;
                this.button[i].UseVisualStyleBackColor = true;
                
                // A position with no number gets no text, Tag or Click handler, but it still takes
                // part in focus.
                if (i < 16)
                {
                    // 最近使用順
                    if (i < UserSetting.IdNumberList.Count)
                    {
                        // Shown as ten zero-padded digits, so 12345 appears as "0000012345".
                        this.button[i].Text = UserSetting.IdNumberList[i].ToString("0000000000");
                        // Tag holds the index into IdNumberList that button_Click moves to the
                        // front.
                        this.button[i].Tag = i;
                        this.button[i].Click += new EventHandler(button_Click);
                    }
                }
                else if (i - 16 < idValueList.Count)
                {
                    this.button[i].Text = ((long)idValueList[i - 16].Value).ToString("0000000000");
                    this.button[i].Tag = idValueList[i - 16].ID;
                    this.button[i].Click += new EventHandler(button_Click);
                }
                this.Controls.Add(this.button[i]);
            }

            // The last button ends at x 98×3+96 = 390 and y 24×15+22+24 = 406, which sets the
            // client size.
            this.ClientSize = new System.Drawing.Size(this.button[63].Right, this.button[63].Bottom);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            int index = this.GetFocusButtonIndex();
            if (index != -1)
            {
                if (keyData == Keys.Left)
                {
                    // Adding 48 modulo 64 moves one column left and wraps from column 0 to column
                    // 3; for example, 5 goes to 53.
                    this.button[(index + 48) % 64].Focus();
                    return true;
                }
                else if (keyData == Keys.Right)
                {
                    this.button[(index + 16) % 64].Focus();
                    return true;
                }
                else if (keyData == Keys.Up)
                {
                    // Adding 63 modulo 64 moves up one row; from the top of a column it goes to
                    // the bottom of the previous one, and 0 goes to 63.
                    this.button[(index + 63) % 64].Focus();
                    return true;
                }
                else if (keyData == Keys.Down)
                {
                    // Adding 1 moves down one row; 15 goes to 16 at the top of the next column.
                    this.button[(index + 1) % 64].Focus();
                    return true;
                }
                else if (keyData == Keys.Enter)
                {
                    // Enter acts like a click on whichever button has focus.
                    this.button_Click(this, EventArgs.Empty);
                    return true;
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        #region イベントハンドラ
        private void button_Click(object sender, EventArgs e)
        {
            // Works from the focused button rather than the sender, so both mouse clicks and Enter
            // use the same path; blank buttons are ignored.
            this.selectedIndex = this.GetFocusButtonIndex();
            if (this.selectedIndex != -1 && this.button[this.selectedIndex].Tag != null)
            {
                int rankingIndex = (int)this.button[this.selectedIndex].Tag;
                // Entry 0 is already at the front; any other entry is removed and reinserted at
                // index 0, which reorders the shared list.
                if (rankingIndex != 0)
                {
                    long temp = UserSetting.IdNumberList[rankingIndex];
                    UserSetting.IdNumberList.RemoveAt(rankingIndex);
                    UserSetting.IdNumberList.Insert(0, temp);
                }
                this.DialogResult = DialogResult.OK;
            }
        }

        private void IdNumberSelectDialog_Paint(object sender, PaintEventArgs e)
        {
            // Fills the 97-pixel strip behind column 0 in the same colour as the "最近使用順" label,
            // for the full client height.
            e.Graphics.FillRectangle(Brushes.LightSalmon, new Rectangle(0, 0, 97, this.ClientSize.Height));
        }
        #endregion

        /// <summary>
        /// フォーカスのあるボタンのインデックスを返す（なければ-1）。
        /// </summary>
        private int GetFocusButtonIndex()
        {
            // Linear scan of all 64 buttons.
            for (int i = 0; i < 64; i++)
            {
                if (this.button[i].Focused)
                    return i;
            }
            return -1;
        }

        private Button[] button = new Button[64];
        private int selectedIndex = -1;
    }
}
