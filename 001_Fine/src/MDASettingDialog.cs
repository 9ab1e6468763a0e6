/*
 * Edits the saved multi-dimensional report settings for one detail kind through a modal form. The
 * constructor loads that kind's list from UserSetting into registeredComboBox, fills the five
 * condition combo boxes from a shared item table, and then either selects the first entry or
 * switches to new-setting mode. Each selection or mode change copies one MDASetting into the
 * controls via ShowRegisterdSetting. Save copies the controls back, moves the setting to the
 * front, and rebuilds UserSetting's list from the combo box order. Delete removes the setting from
 * both lists.
 */
using System;
using System.Windows.Forms;

namespace Fine
{
    public partial class MDASettingDialog : Form
    {
        private class COMBODEF
        {
            public string Text = "";
            /// <summary>
            /// Index k matches the kind argument of SetComboBox, so Enabled[2] decides whether the
            /// row appears in lineCondComboBox1.
            /// </summary>
            public bool [] Enabled = new bool[5];

            public COMBODEF(string text, bool enabled1, bool enabled2, bool enabled3, bool enabled4, bool enabled5)
            {
                Text = text;
                Enabled [0] = enabled1;
                Enabled [1] = enabled2;
                Enabled [2] = enabled3;
                Enabled [3] = enabled4;
                Enabled [4] = enabled5;
            }
        };

        // 明細種別(0:仕入、1:売上)
        private byte tskkbn;
        /// <summary>
        /// Stays empty here; the working lists are registeredComboBox.Items and
        /// UserSetting.MDASettingList[tskkbn].
        /// </summary>
        private System.Collections.Generic.List<MDASetting> mdaSettingList = new System.Collections.Generic.List<MDASetting>();

        // 選択設定
        public MDASetting MdaSetting { get { return (MDASetting) registeredComboBox.SelectedItem; } }

        // コンストラクタ
        public MDASettingDialog(byte tskkbn)
        {
            InitializeComponent();

            // 明細種別
            this.tskkbn = tskkbn;

            // タイトル
            this.Text = "多次元" + Fine.MyApplication.GetHasseiKindName(tskkbn) + "分析表の設定";

            // The combo box holds the MDASetting objects themselves, not copies, so edits on save
            // and removal on delete act on the same instances that UserSetting holds.
            foreach (MDASetting mdaSetting in UserSetting.MDASettingList[tskkbn])
            {
                registeredComboBox.Items.Add(mdaSetting);
            }

            // Fills all five condition combo boxes before any setting is shown, because
            // ShowRegisterdSetting selects items in them by ID.
            for (int i = 0; i < 5; ++i)
            {
                SetComboBox(i);
            }

            // 仕入の場合、原価、粗利額、粗利率出力不可
            if (tskkbn == 0)
            {
                genkaCheckBox.Enabled = false;
                arariGakuCheckBox.Enabled = false;
                arariRituCheckBox.Enabled = false;
            }

            // Either branch causes ShowRegisterdSetting to run: checking the box raises
            // CheckedChanged, and setting index 0 raises SelectedIndexChanged.
            if (registeredComboBox.Items.Count == 0)
            {
                // 初期設定は無いので新規設定
                this.newReportCheckBox.Checked = true;
            }
            else
            {
                // 最初に出てくる設定を選択する
                registeredComboBox.SelectedIndex = 0;
            }
        }

        // 登録済設定選択時
        private void registeredComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mono は選択中の設定を Items.Remove すると SelectedIndex -1 でここへ来る (saveButton_Click の入れ替え中)
            if (registeredComboBox.SelectedIndex >= 0)
                ShowRegisterdSetting();
        }

        // 新規設定チェック時
        private void newReportCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // With no saved settings the box is forced back on. If the user had just unchecked it,
            // this raises the event a second time, so the form is redrawn twice with the same
            // defaults.
            if (registeredComboBox.Items.Count == 0)
            {
                // 登録済みが無い場合は新規設定固定
                this.newReportCheckBox.Checked = true;
            }
            else if (registeredComboBox.SelectedItem == null)
            {
                // Assigning the item raises SelectedIndexChanged, which shows the setting once.
                // The call below then shows it again.
                registeredComboBox.SelectedItem = registeredComboBox.Items [0];
            }

            ShowRegisterdSetting();
        }

        // 行条件2選択時
        private void lineCondComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is always "なし" in this combo box, because row 0 is enabled for kind 3 and is
            // added first. The third line condition and the subtotal option therefore open up only
            // when a real second line item is chosen; -1 also disables them.
            subTotalCheckBox.Enabled = lineCondComboBox2.SelectedIndex > 0;
            lineCondComboBox3.Enabled = lineCondComboBox2.SelectedIndex > 0;
        }

        // 前年チェック時
        private void zennenCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The change columns and their direction are available only when previous-year figures
            // are shown.
            zougenGakuCheckBox.Enabled = zennenCheckBox.Checked;
            zougenRituCheckBox.Enabled = zennenCheckBox.Checked;
            zenDirectionLavel.Enabled = zennenCheckBox.Checked;
            zenDirectionRadioButton1.Enabled = zennenCheckBox.Checked;
            zenDirectionRadioButton2.Enabled = zennenCheckBox.Checked;
        }

        // 削除ボタンクリック時
        private void deleteButton_Click(object sender, EventArgs e)
        {
            // New-setting mode has nothing saved to delete. The button is also disabled in that
            // mode.
            if (newReportCheckBox.Checked) return;

            var mdaSetting = (MDASetting) registeredComboBox.SelectedItem;
            if (FenviVan.ApplicationMessage.ConfirmExecution("「" + mdaSetting.ReportName + "」の設定を削除します。いいですか？", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            registeredComboBox.Items.Remove(mdaSetting);
            UserSetting.MDASettingList[tskkbn].Remove(mdaSetting);
            UserSetting.Modified = true;
            // The box was unchecked before this line, so checking it raises CheckedChanged and the
            // form shows fresh defaults. This holds even if the list is now empty.
            newReportCheckBox.Checked = true;
        }

        // 設定ボタンクリック時
        private void saveButton_Click(object sender, EventArgs e)
        {
            MDASetting mdaSetting;
            if (newReportCheckBox.Checked)
            {
                mdaSetting = new MDASetting();
            }
            else
            {
                // The edited setting is taken out here and put back at index 0 below. This moves
                // the most recently saved setting to the top. Example: [A, B, C] with B edited
                // becomes [A, C], then [B, A, C].
                mdaSetting = (MDASetting) registeredComboBox.SelectedItem;
                registeredComboBox.Items.Remove(mdaSetting);
            }

            mdaSetting.ReportName = reportNameTextBox.Text;
            // The saved values are the item-table row indexes stored as IDValue.ID, not positions
            // in the combo box.
            mdaSetting.PageItemKind = ((IDValue) pageCondComboBox.SelectedItem).ID;
            mdaSetting.ColumnItemKind = ((IDValue) columnCondComboBox.SelectedItem).ID;
            mdaSetting.LineItemKind [0] = ((IDValue) lineCondComboBox1.SelectedItem).ID;
            mdaSetting.LineItemKind [1] = ((IDValue) lineCondComboBox2.SelectedItem).ID;
            mdaSetting.LineItemKind [2] = ((IDValue) lineCondComboBox3.SelectedItem).ID;
            mdaSetting.SubTotal = subTotalCheckBox.Checked;
            mdaSetting.SuryoDisp = suryoCheckBox.Checked;
            mdaSetting.ZeinukiDisp = zeinukiCheckBox.Checked;
            mdaSetting.SyohizeDisp = syohizeCheckBox.Checked;
            mdaSetting.ZeikomiDisp = zeikomiCheckBox.Checked;
            mdaSetting.GenkaDisp = genkaCheckBox.Checked;
            mdaSetting.ArariGakuDisp = arariGakuCheckBox.Checked;
            mdaSetting.ArariRituDisp = arariRituCheckBox.Checked;
            mdaSetting.SumVertical = sumDirectionRadioButton2.Checked;
            mdaSetting.ZennenDisp = zennenCheckBox.Checked;
            mdaSetting.ZougenGakuDisp = zougenGakuCheckBox.Checked;
            mdaSetting.ZougenRituDisp = zougenRituCheckBox.Checked;
            mdaSetting.ZenVertical = zenDirectionRadioButton2.Checked;
            mdaSetting.DispOrder = dispOrderComboBox.SelectedIndex;

            // saveButton's DialogResult is OK, so the form closes after this handler. MdaSetting
            // then returns this object, since it is selected below.
            registeredComboBox.Items.Insert(0, mdaSetting);
            registeredComboBox.SelectedItem = mdaSetting;

            // UserSetting's list is rebuilt in the combo box's order, so the saved order matches
            // what the user sees.
            UserSetting.MDASettingList[tskkbn].Clear();
            foreach (MDASetting tmpMdaSetting in registeredComboBox.Items)
            {
                UserSetting.MDASettingList[tskkbn].Add(tmpMdaSetting);
            }

            UserSetting.Modified = true;
        }

        // 中止ボタンクリック時
        private void cancelButton_Click(object sender, EventArgs e)
        {
        }

        // コンボボックスの表示内容を設定する
        private void SetComboBox(int kind)
        {
            // The table is rebuilt on every call, so the names read from CompanySetting and
            // MyApplication are current each time.
            var comboDef = new [] {
                new COMBODEF("なし", true, true, false, true, true),    //  0:なし
                new COMBODEF("", true, true, true, true, true),     //  1:区分1
                new COMBODEF("", true, true, true, true, true),     //  2:区分2
                new COMBODEF("", true, true, true, true, true),     //  3:区分3
                new COMBODEF("", true, true, true, true, true),     //  4:区分4
                new COMBODEF("", true, true, true, true, true),     //  5:区分5
                new COMBODEF("", true, true, true, true, true),     //  6:区分6
                new COMBODEF("", true, false, true, true, true),    //  7:取引先
                new COMBODEF("支店", false, false, true, true, true),   //  8:支店
                new COMBODEF("商品", true, false, true, true, true),    //  9:商品
                new COMBODEF("商品部門", false, true, true, true, true),    // 10:商品部門
                new COMBODEF("決済区分", false, true, true, true, true), // 11:決済区分
                new COMBODEF("日付", false, true, true, true, true),    // 12:日付
                new COMBODEF("月度", false, true, true, true, true),    // 13:月度
                new COMBODEF("", false, false, true, true, true),   // 14:補助項目(支店の後に追加)
            };

            // The kidnam slot for each category depends on the detail kind: tskkbn 0 uses one set
            // of indexes and any other value uses the other set. Slots 4 and 5 are shared.
            comboDef[1].Text = CompanySetting.kidnam[tskkbn == 0 ? 0 : 2];
            comboDef[2].Text = CompanySetting.kidnam[tskkbn == 0 ? 1 : 3];
            comboDef[3].Text = CompanySetting.kidnam[4];
            comboDef[4].Text = CompanySetting.kidnam[5];
            comboDef[5].Text = CompanySetting.kidnam[tskkbn == 0 ? 6 : 8];
            comboDef[6].Text = CompanySetting.kidnam[tskkbn == 0 ? 7 : 9];
            comboDef[7].Text = MyApplication.GetTorisakiKindName(tskkbn);
            comboDef[14].Text = CompanySetting.hsknam[tskkbn];

            var comboBox = new ComboBox[] { pageCondComboBox, columnCondComboBox, lineCondComboBox1, lineCondComboBox2, lineCondComboBox3 };
            comboBox[kind].Items.Clear();
            // Row 14 is left out of the loop and added only directly after row 8, so it appears
            // only in boxes where row 8 is enabled. Its own flags are not checked. Example: the
            // page box (kind 0) has row 8 off, so it gets 0–7 and 9 but not 14.
            for (int i = 0; i < comboDef.Length - 1; ++i)
            {
                if (comboDef[i].Enabled[kind])
                {
                    // The ID is the table index i, which is the value stored in MDASetting and
                    // matched later by SelectComboBox.
                    comboBox[kind].Items.Add(new IDValue(i, comboDef[i].Text));

                    if (i == 8) // 支店
                    {
                        // 「支店」のあとに補助項目（14）を追加
                        comboBox[kind].Items.Add(new IDValue(14, comboDef[14].Text));
                    }
                }
            }
        }

        // 選択されている登録済設定または新規設定をダイアログに表示する
        private void ShowRegisterdSetting()
        {
            MDASetting mdaSetting = null;
            if (newReportCheckBox.Checked)
            {
                mdaSetting = new MDASetting();
                mdaSetting.ReportName = "名称未設定";
                // The default first line item is row 7. The profit columns are on by default only
                // for tskkbn 1.
                mdaSetting.LineItemKind[0] = 7;
                mdaSetting.SuryoDisp = true;
                mdaSetting.ZeinukiDisp = true;
                mdaSetting.ArariGakuDisp = (tskkbn == 1);
                mdaSetting.ArariRituDisp = (tskkbn == 1);

                // In new-setting mode the saved list and the Delete button are locked, so saving
                // always creates a new entry.
                registeredComboBox.Enabled = false;
                deleteButton.Enabled = false;
            }
            else
            {
                mdaSetting = (MDASetting) registeredComboBox.SelectedItem;
                registeredComboBox.Enabled = true;
                deleteButton.Enabled = true;
            }

            reportNameTextBox.Text = mdaSetting.ReportName;
            // Setting lineCondComboBox2 and zennenCheckBox here raises their handlers, which
            // update which dependent controls are enabled.
            SelectComboBox(pageCondComboBox, mdaSetting.PageItemKind);
            SelectComboBox(columnCondComboBox, mdaSetting.ColumnItemKind);
            SelectComboBox(lineCondComboBox1, mdaSetting.LineItemKind [0]);
            SelectComboBox(lineCondComboBox2, mdaSetting.LineItemKind [1]);
            SelectComboBox(lineCondComboBox3, mdaSetting.LineItemKind [2]);
            subTotalCheckBox.Checked = mdaSetting.SubTotal;
            suryoCheckBox.Checked = mdaSetting.SuryoDisp;
            zeinukiCheckBox.Checked = mdaSetting.ZeinukiDisp;
            syohizeCheckBox.Checked = mdaSetting.SyohizeDisp;
            zeikomiCheckBox.Checked = mdaSetting.ZeikomiDisp;
            genkaCheckBox.Checked = mdaSetting.GenkaDisp;
            arariGakuCheckBox.Checked = mdaSetting.ArariGakuDisp;
            arariRituCheckBox.Checked = mdaSetting.ArariRituDisp;
            // Both radio buttons are set explicitly, so exactly one direction is checked whatever
            // state the form was in before.
            sumDirectionRadioButton1.Checked = !mdaSetting.SumVertical;
            sumDirectionRadioButton2.Checked = mdaSetting.SumVertical;
            zennenCheckBox.Checked = mdaSetting.ZennenDisp;
            zougenGakuCheckBox.Checked = mdaSetting.ZougenGakuDisp;
            zougenRituCheckBox.Checked = mdaSetting.ZougenRituDisp;
            zenDirectionRadioButton1.Checked = !mdaSetting.ZenVertical;
            zenDirectionRadioButton2.Checked = mdaSetting.ZenVertical;
            dispOrderComboBox.SelectedIndex = mdaSetting.DispOrder;

            // 帳票名にフォーカスをセット
            reportNameTextBox.Focus();
        }

        // コンボボックスのIDValueが指定された値のアイテムを選択する
        private void SelectComboBox(ComboBox comboBox, int id)
        {
            // This uses the first match. If no item has the ID, the combo box is left with no
            // selection. For example, ID 8 is not available in the column box.
            foreach (IDValue idValue in comboBox.Items)
            {
                if (idValue.ID == id)
                {
                    comboBox.SelectedItem = idValue;
                    return;
                }
            }

            // 一致しなかった場合は、未選択とする
            comboBox.SelectedIndex = -1;
        }
    }
}
