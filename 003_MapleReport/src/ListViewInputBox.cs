/*
 * Turns a TextBox into an in-place editor laid over one sub-item cell of a ListView whose item Tag
 * holds a Variable. The constructor places and sizes the box over the cell, copies the cell text
 * into it and wires Enter, Escape and focus loss to Finish. Finish checks the text against the
 * runtime type of the Variable's Value. Valid text is passed to FinishInput subscribers and the
 * box is disposed, while Escape disposes the box without raising the event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MapleExpression;

namespace MapleReport
{
    /// <summary>
    /// ListView編集用コントロール
    /// </summary>
    class ListViewInputBox : TextBox
    {
        ListViewItem item;
        int subIndex;
        /// <summary>
        /// Keeps Finish from running twice, for example when Enter is followed by the LostFocus
        /// raised while the box goes away; it is cleared again after a failed check so editing can
        /// go on.
        /// </summary>
        bool finished;

        /// <summary>
        /// 編集完了イベント
        /// </summary>
        public class InputEventArgs : EventArgs
        {
            /// <summary>
            /// 対像アイテム
            /// </summary>
            public ListViewItem Item;
            /// <summary>
            /// 対象アイテムのインデックス
            /// </summary>
            public int SubIndex;
            /// <summary>
            /// 編集内容
            /// </summary>
            public string Text = "";
        }
        public delegate void InputEventHandler(object sender, InputEventArgs e);
        /// <summary>
        /// 編集完了イベント
        /// </summary>
        public event InputEventHandler FinishInput;

        /// <summary>
        /// 継承元へのコンストラクタ
        /// </summary>
        /// <param name="parent">左座標基準</param>
        /// <param name="item">対象アイテム</param>
        /// <param name="subIndex">対象アイテムのインデックス</param>
        public ListViewInputBox(ListView parent, ListViewItem item, int subIndex)
        {
            this.item = item;
            this.subIndex = subIndex;
            int left = 0;
            // The left edge is the sum of the widths of the columns before subIndex; columns 100
            // and 80 wide with subIndex 2 give a left of 180.
            for (int i = 0; i < subIndex; i++)
                left += parent.Columns[i].Width;

            int width = item.SubItems[subIndex].Bounds.Width;
            // The box is 4 pixels shorter than the cell and starts 1 pixel above the item's Y
            // position.
            int height = item.SubItems[subIndex].Bounds.Height-4;
            this.Parent = parent;
            this.Size = new Size(width, height);
            this.Left = left;
            this.Top = item.Position.Y - 1;
            this.Text = item.SubItems[subIndex].Text;
            LostFocus += new EventHandler(textbox_LostFocus);
            ImeMode = ImeMode.NoControl;
            Multiline = false;
            KeyDown += new KeyEventHandler(textbox_KeyDown);
            this.Focus();
        }

        /// <summary>
        /// キー操作取得
        /// </summary>
        void textbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                Finish(this.Text);
            else if (e.KeyCode == Keys.Escape)
                Finish(null);
        }

        /// <summary>
        /// 編集フォーカス喪失時 (確定処理)
        /// </summary>
        void textbox_LostFocus(object sender, EventArgs e)
        {
            Finish(this.Text);
        }

        /// <summary>
        /// 編集終了処理
        /// </summary>
        /// <param name="text"></param>
        void Finish(string text)
        {
            if (!finished)
            {
                finished = true;
                Variable val = (Variable)(item.Tag);
                Type type = val.Value.GetType();

                // Escape passes null and skips the check; text that Parse rejects shows a message
                // and leaves the box open for correction.
                if (text != null && Parse(type, text) == null)
                {
                    MessageBox.Show("値に誤りがあります");
                    finished = false;
                    return;
                }
                
                // 値に変更があれば編集完了イベント呼び出し
                if (text != null)
                {
                    InputEventArgs e = new InputEventArgs();
                    e.Item = item;
                    e.SubIndex = subIndex;
                    e.Text = text;
                    // Subscribers get the item, the column and the raw text; this class does not
                    // write the new value back into the Variable.
                    FinishInput(this, e);
                }
                Dispose();
            }
        }

        /// <summary>
        /// Returns the parsed value boxed, or null when parsing fails or the type is not string,
        /// decimal, DateTime or bool, so values of any other type can never be confirmed.
        /// </summary>
        private object Parse(Type type, string s)
        {
            if (type == typeof(string))
                return s;
            decimal d;
            if (type == typeof(decimal))
                return decimal.TryParse(s, out d) ? (object)d : null;
            DateTime t;
            if (type == typeof(DateTime))
                return DateTime.TryParse(s, out t) ? (object)t : null;
            bool b;
            if (type == typeof(bool))
                return bool.TryParse(s, out b) ? (object)b : null;

            return null;
        }
    }
}
