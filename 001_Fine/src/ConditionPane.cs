/*
 * Base control for condition panes: on load the virtual SetValues fills the display, and the owner
 * calls SaveValues to write edits back; both are empty here and derived panes override them.
 */
using System;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// 条件ペイン
    /// </summary>
    public partial class ConditionPane : UserControl
    {
        protected const string fromFirst = "最初から";
        protected const string toLast = "最後まで";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConditionPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// キー操作
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Return is passed on as Tab, moving focus to the next control instead of letting the
            // container process Return.
            if (keyData == Keys.Return)
            {
                return base.ProcessDialogKey(Keys.Tab);
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>
        /// ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConditionPane_Load(object sender, EventArgs e)
        {
            // Called on Load, after derived constructors have assigned the fields SetValues reads.
            SetValues();
        }

        /// <summary>
        /// 表示をセットする(派生クラスで必要ならば実装する)
        /// </summary>
        protected virtual void SetValues()
        {
        }

        /// <summary>
        /// 表示内容を保存する(派生クラスで必要ならば実装する)
        /// </summary>
        public virtual void SaveValues()
        {
        }
    }
}
