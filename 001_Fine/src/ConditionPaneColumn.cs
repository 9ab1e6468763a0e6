/*
 * Edits the ordered column id list that UserSetting.ColumnIdList keeps for one data kind. On load,
 * SetValues maps each stored id to a DataColumn through DataSchema and lists it; append, insert
 * and delete change the list, taking new columns from ColumnSelectDialog, and set modified.
 * SaveValues replaces the stored ids with the listed columns' ids in display order, and only after
 * an edit.
 */
using System;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// 列設定用コンディションペイン
    /// </summary>
    public partial class ConditionPaneColumn : ConditionPane
    {
        private int dataKind;       // データ種別
        private int usage;          // 使用用途
        /// <summary>
        /// Set by append, insert and delete; while false SaveValues writes nothing.
        /// </summary>
        private bool modified;      // 編集済みかどうか

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataKind">データ種別</param>
        /// <param name="usage">使用用途(印刷・出力・インポート)</param>
        public ConditionPaneColumn(int dataKind, int usage = 0)
        {
            InitializeComponent();

            this.dataKind = dataKind;
            this.usage = usage;

            string[] text = new string[] {"印刷項目", "出力項目", "インポート項目"};
            // usage 0, 1 or 2 picks the caption; any other value throws IndexOutOfRangeException.
            printFieldGroupBox.Text = text[usage];
        }

        /// <summary>
        /// 表示をセットする
        /// </summary>
        protected override void SetValues()
        {
            foreach (int id in UserSetting.ColumnIdList[dataKind])
            {
                DataColumn column = DataSchema.GetColumnById(dataKind, id);
                // Ids without a matching column are skipped, so they drop out of the stored list
                // if the pane is saved after an edit.
                if (column != null)
                {
                    printColumnListBox.Items.Add(column);
                }
            }
        }

        /// <summary>
        /// 表示内容を保存する
        /// </summary>
        public override void SaveValues()
        {
            // 編集されていないなら何もしない
            if (!modified)
            {
                return;
            }

            // 列設定を更新
            UserSetting.ColumnIdList[dataKind].Clear();
            // The list is cleared and refilled, so the stored order becomes the listbox order.
            foreach (DataColumn column in printColumnListBox.Items)
            {
                UserSetting.ColumnIdList[dataKind].Add(column.Id);
            }

            UserSetting.Modified = true;
        }

        /// <summary>
        /// 選択項目が変化したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printFieldListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the index is -1, so insert and delete are disabled; append is
            // never disabled here.
            insertButton.Enabled = (printColumnListBox.SelectedIndex >= 0);
            deleteButton.Enabled = (printColumnListBox.SelectedIndex >= 0);
        }

        /// <summary>
        /// 追加ボタンを押したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void appendButton_Click(object sender, EventArgs e)
        {
            ColumnSelectDialog dialog = new ColumnSelectDialog(dataKind, usage, null);
            // Cancelling leaves the list and modified unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                printColumnListBox.Items.Add(dialog.SelectColumn);
                modified = true;
            }
        }

        /// <summary>
        /// 挿入ボタンを押したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void insertButton_Click(object sender, EventArgs e)
        {
            int index = printColumnListBox.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            ColumnSelectDialog dialog = new ColumnSelectDialog(dataKind, usage, null);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The new column goes before the selected one: with item 2 selected it takes index
                // 2 and the old item moves to 3.
                printColumnListBox.Items.Insert(index, dialog.SelectColumn);
                modified = true;
            }
        }

        /// <summary>
        /// 削除ボタンを押したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            int index = printColumnListBox.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            printColumnListBox.Items.RemoveAt(index);
            modified = true;
        }
    }
}
