/*
 * Edits an export file path and, for data kinds below 50, the separator and header options. Those
 * kinds read and write global UserSetting values; the third constructor sets dataKind to 50 plus
 * kind, and the path then comes from the option string of a record loaded through TorisakiMst and
 * is written back only when changed. SetValues fills the controls on load, SaveValues writes them
 * back, and the browse button fills the path from a SaveFileDialog.
 */
using System;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// エクスポート用コンディションペイン
    /// </summary>
    public partial class ConditionPaneExport : ConditionPane
    {
        private int dataKind;       // データ種別
        /// <summary>
        /// 1-based index into the save dialog's filter list: 1 text, 2 CSV, 3 all files.
        /// </summary>
        private int filterIndex = 1;

        private byte tskkbn;                // 取先区分
        private string tskcod;              // 取先コード
        private TorisakiOption torisakiOption;  // 取先オプション

        private TorisakiMst torisakimst = new TorisakiMst();
        /// <summary>
        /// Loaded by SetValues and kept, so SaveValues updates the same record it read.
        /// </summary>
        private TORISAKIREC torisakiRec = new TORISAKIREC();

        /// <summary>
        /// グローバル出力の選択されているファイル取得
        /// </summary>
        public string SelectedFile
        {
            // Trimmed, so spaces around the typed path are dropped.
            get { return exportFileTextBox.Text.Trim(); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataKind">データ種別</param>
        public ConditionPaneExport(int dataKind)
        {
            InitializeComponent();

            this.dataKind = dataKind;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataKind">データ種別</param>
        /// <param name="selSeparator">区切りを選択可能かどうか</param>
        /// <param name="selAddHeader">ヘッダーの付加を選択可能かどうか</param>
        /// <param name="filterIndex">フィルタ番号</param>
        public ConditionPaneExport(int dataKind, bool selSeparator, bool selAddHeader, int filterIndex = 1)
        {
            InitializeComponent();

            this.dataKind = dataKind;
            this.filterIndex = filterIndex;

            separatorLabel.Visible = selSeparator;
            separatorRadioButton1.Visible = selSeparator;
            separatorRadioButton2.Visible = selSeparator;
            separatorRadioButton3.Visible = selSeparator;
            addHeaderCheckBox.Visible = selAddHeader;

            // いずれも使用する場合はそのまま
            if (selSeparator && selAddHeader)
            {
                // Both options shown: the designer layout is kept at full height (group 101, pane
                // 107).
                return;
            }

            // いずれも使用しない場合は全体を縮小
            if (!selSeparator && !selAddHeader)
            {
                // Only the path row remains; the pane stays 6 pixels taller than the group,
                // matching the group's top offset of 6.
                exportFileGroupBox.Height = 49;
                this.Height = 55;
                return;
            }

            // 一方だけ使用する場合はそれを表示位置に移動する
            if (!selSeparator)
            {
                // The header checkbox moves to the separator row's place so the single visible
                // option sits right under the path.
                addHeaderCheckBox.Location = separatorLabel.Location;
            }

            // 領域を少し縮小
            exportFileGroupBox.Height = 26;
            this.Height = 32;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tskkbn">取先区分</param>
        /// <param name="tskcod">取先コード</param>
        /// <param name="kind">出力ファイル種別</param>
        public ConditionPaneExport(byte tskkbn, string tskcod, int kind)
        {
            InitializeComponent();

            // dataKind 50 and up selects the record path; kind 0 gives 50 and uses exportFile1,
            // any other kind uses exportFile2.
            this.dataKind = 50 + kind;
            this.tskkbn = tskkbn;
            this.tskcod = tskcod;
            this.filterIndex = 1;

            separatorLabel.Visible = false;
            separatorRadioButton1.Visible = false;
            separatorRadioButton2.Visible = false;
            separatorRadioButton3.Visible = false;
            addHeaderCheckBox.Visible = false;

            exportFileGroupBox.Height = 49;
            this.Height = 55;
        }

        /// <summary>
        /// 表示をセットする
        /// </summary>
        protected override void SetValues()
        {
            if (dataKind < 50)
            {
                exportFileTextBox.Text = UserSetting.ExportFile[dataKind];

                // Separator 0, 1 and 2 check tab, semicolon and comma; any other value leaves none
                // checked.
                separatorRadioButton1.Checked = (UserSetting.Separator == 0);
                separatorRadioButton2.Checked = (UserSetting.Separator == 1);
                separatorRadioButton3.Checked = (UserSetting.Separator == 2);
                addHeaderCheckBox.Checked = UserSetting.AddHeader;
            }
            else
            {
                torisakimst.GetRecord(torisakiRec, tskkbn, tskcod);
                torisakiOption = new TorisakiOption(torisakiRec.optstr);

                exportFileTextBox.Text = (dataKind == 50 ? torisakiOption.exportFile1 : torisakiOption.exportFile2);
            }
        }

        /// <summary>
        /// 表示内容を保存する
        /// </summary>
        public override  void SaveValues()
        {
            if (dataKind < 50)
            {
                UserSetting.ExportFile[dataKind] = exportFileTextBox.Text.Trim();
                // Reverse of the mapping in SetValues; with no button checked, 0 (tab) is stored.
                UserSetting.Separator =
                    (separatorRadioButton2.Checked ? 1 : (separatorRadioButton3.Checked ? 2 : 0));
                UserSetting.AddHeader = addHeaderCheckBox.Checked;

                // Set on every save in this branch, whether or not anything changed.
                UserSetting.Modified = true;
            } 
            else
            {
                if (torisakiRec.tskcod == string.Empty)
                {
                    return;
                }
                string s = exportFileTextBox.Text.Trim();
                if (dataKind == 50)
                {
                    // An unchanged path returns before optstr is rebuilt or UpdateRecord is
                    // called.
                    if (s == torisakiOption.exportFile1)
                    {
                        return;
                    }
                    torisakiOption.exportFile1 = s;
                }
                else
                {
                    if (s == torisakiOption.exportFile2)
                    {
                        return;
                    }
                    torisakiOption.exportFile2 = s;
                }
                // Only the option for this pane's kind was changed in torisakiOption before it is
                // serialized back into optstr.
                torisakiRec.optstr = torisakiOption.ToString();

                torisakimst.UpdateRecord(torisakiRec);
            }
        }

        /// <summary>
        /// ファイル選択押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportFileButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = exportFileTextBox.Text.Trim();
            dialog.InitialDirectory = @"C:\";
            dialog.Filter = "テキストファイル(*.txt)|*.txt|CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            // Values from 0 to 3 are passed through; anything else becomes 1, the text filter.
            dialog.FilterIndex = (filterIndex >= 0 && filterIndex <= 3 ? filterIndex : 1);
            dialog.Title = "保存先のファイルを選択してください";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Only OK replaces the path; it reaches settings later through SaveValues.
                exportFileTextBox.Text = dialog.FileName;
            }
        }
    }
}
