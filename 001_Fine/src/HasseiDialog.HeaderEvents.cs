/*
 * Handles keyboard navigation, the header menu buttons and the header field events of
 * HasseiDialog, keeping denpyo.HeaderRec in step with the controls on screen. Record moves, add,
 * save and close first commit through UpdateRecord and only then reload the controls through
 * SetDialogData, with editMode set just before the reload. Code fields are checked on Leave
 * against their master lookups, and an unknown code clears both the control and the header value.
 * The double-click, End and F12 pickers only fill a field and move focus, so that field's Leave
 * handler does the checking. Changes that affect amounts recompute tax per line and call
 * CalcTotal, and the enum fields share one enumSelectBox whose Kind says which textbox it feeds.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public partial class HasseiDialog : Form
    {
        private void HasseiDenpyoDialog_Load(object sender, EventArgs e)
        {
            // Loads the controls from the current record state when the dialog first opens.
            SetDialogData();
        }
        private void HasseiDenpyoDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // The grid handles its own keys, so keys are ignored both when the grid has focus and
            // when one of its child controls has focus.
            if (this.ActiveControl == meisaiGrid || this.ActiveControl.Parent == meisaiGrid)
            {
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                // An empty customer code confirmed with Enter is refilled from prevtcd before
                // focus moves on, so that its Leave handler checks that value.
                if (tskcodTextBox.Focused && tskcodTextBox.Text == string.Empty)
                {
                    tskcodTextBox.Text = prevtcd;
                }
                // Only Shift alone goes backwards; Enter with any other modifier combination still
                // moves forward.
                bool forward = e.Modifiers != Keys.Shift;
                // With tabStopOnly set, controls whose TabStop is false are skipped, which
                // includes date pickers holding the null date.
                SelectNextControl(this.ActiveControl, forward, true, true, true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Left)
            {
                // In an ordinary TextBox the Left key moves the caret until the caret reaches
                // position 0. A NumericTextBox always jumps to the previous control.
                if (this.ActiveControl is TextBox && !(this.ActiveControl is NumericTextBox)
                    && ((TextBox)this.ActiveControl).SelectionStart != 0)
                {
                    return;
                }
                SelectNextControl(this.ActiveControl, false, true, true, true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                bool forward = e.KeyCode == Keys.Down;
                SelectNextControl(this.ActiveControl, forward, true, true, true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.End)
            {
                // End opens the picker for whichever lookup field has focus by calling its
                // double-click handler directly. In other fields the key is not handled.
                if (tskcodTextBox.Focused)
                {
                    tskcodTextBox_DoubleClick(this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (stncodTextBox.Focused)
                {
                    stncodTextBox_DoubleClick(this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (hskcodTextBox.Focused)
                {
                    hskcodTextBox_DoubleClick(this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (kbncodTextBox1.Focused)
                {
                    kbncodTextBox1_DoubleClick(this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (kbncodTextBox2.Focused)
                {
                    kbncodTextBox2_DoubleClick(this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (tokkiTextBox1.Focused)
                {
                    // tokkiTextBox_DoubleClick chooses its list from its sender, so the focused
                    // textbox is passed as the sender instead of the form.
                    tokkiTextBox_DoubleClick(tokkiTextBox1, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (tokkiTextBox2.Focused)
                {
                    tokkiTextBox_DoubleClick(tokkiTextBox2, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (tokkiTextBox3.Focused)
                {
                    tokkiTextBox_DoubleClick(tokkiTextBox3, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (tokkiTextBox4.Focused)
                {
                    tokkiTextBox_DoubleClick(tokkiTextBox4, EventArgs.Empty);
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// KeyDown has already acted on Enter, so the carriage-return character is marked handled
        /// to keep it from reaching the focused control.
        /// </summary>
        private void HasseiDenpyoDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                return;
            }
            e.Handled = true;
        }
        // ＨＥＡＤメニュー
        private void moveFirstButton_Click(object sender, EventArgs e)
        {
            // Every move first commits pending edits. If UpdateRecord refuses, the dialog stays on
            // the current record.
            if (!UpdateRecord(true))
            {
                return;
            }
            if (!prg001Form.MoveSelectedRecord(SetViewRecordMode.First))
            {
                return;
            }
            // Unlike the other moves, First takes whatever record MoveSelectedRecord lands on,
            // without checking linnum.
            editMode = 1;
            SetDialogData();
        }
        private void movePreviousButton_Click(object sender, EventArgs e)
        {
            if (!UpdateRecord(true))
            {
                return;
            }
            // Steps back until a record with linnum 0 is reached. For example, from the record
            // after a group with linnum 0, 1 and 2, the loop visits 2, then 1, then stops at 0. If
            // the list runs out first, the dialog keeps its contents.
            do
            {
                if (!prg001Form.MoveSelectedRecord(SetViewRecordMode.Previous))
                {
                    return;
                }
            }
            while (prg001Form.SelectedRecord.linnum != 0);
            editMode = 1;
            SetDialogData();
        }
        private void moveNextButton_Click(object sender, EventArgs e)
        {
            if (!UpdateRecord(true))
            {
                return;
            }
            // Skips forward over records with a nonzero linnum, so the dialog only stops on a
            // record whose linnum is 0.
            do
            {
                if (!prg001Form.MoveSelectedRecord(SetViewRecordMode.Next))
                {
                    return;
                }
            }
            while (prg001Form.SelectedRecord.linnum != 0);
            editMode = 1;
            SetDialogData();
        }
        private void moveLastButton_Click(object sender, EventArgs e)
        {
            if (!UpdateRecord(true))
            {
                return;
            }
            if (!prg001Form.MoveSelectedRecord(SetViewRecordMode.Last))
            {
                return;
            }
            // After jumping to the last record, walks back over nonzero-linnum records to the
            // linnum 0 record that starts that last group.
            while (prg001Form.SelectedRecord.linnum != 0)
            {
                if (!prg001Form.MoveSelectedRecord(SetViewRecordMode.Previous))
                {
                    return;
                }
            }
            editMode = 1;
            SetDialogData();
        }
        private void addNewButton_Click(object sender, EventArgs e)
        {
            if (!UpdateRecord(true))
            {
                return;
            }
            // editMode 0 reloads the dialog through SetDialogData for a new entry once the current
            // one is committed.
            editMode = 0;
            SetDialogData();
        }
        private void deleteButton_Click(object sender, EventArgs e)
        {
            // The grid edit is ended first so a pending cell value is not lost or left open.
            // Deletion does not go through UpdateRecord.
            if (!meisaiGrid.EndEdit())
            {
                return;
            }
            // When DeleteDenpyo returns false, the dialog is left unchanged.
            if (!prg001Form.DeleteDenpyo(denpyo.HeaderRec))
            {
                return;
            }
            editMode = 0;
            SetDialogData();
        }
        private void motchoButton_Click(object sender, EventArgs e)
        {
            ((MainForm)(prg001Form.Parent.Parent)).ShowMotcho(tskkbn, tskcodTextBox.Text.Trim());
        }

        /// <summary>
        /// Unlike the other callers, save passes false to UpdateRecord. Printing only happens after
        /// a successful update.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (!UpdateRecord(false))
            {
                return;
            }
            // Index 0 in each form combo means no printing. The first combo prints as kind 0 and
            // the second as kind 2, both with the shared settings checkbox.
            if (formComboBox.SelectedIndex > 0)
            {
                var print = new HasseiDenpyoPrint();
                print.Print(denpyo, 0, formComboBox.SelectedItem.ToString(), settingCheckBox.Checked);
            }
            if (formComboBox2.SelectedIndex > 0)
            {
                var print = new HasseiDenpyoPrint();
                print.Print(denpyo, 2, formComboBox2.SelectedItem.ToString(), settingCheckBox.Checked);
            }
            // After saving, the dialog reloads with editMode 0.
            editMode = 0;
            SetDialogData();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Resetting DialogResult to None keeps a modally shown dialog open when the commit
            // fails.
            if (!UpdateRecord(true))
            {
                DialogResult = DialogResult.None;
            }
            // The grid's current row count is stored in UserSetting for this hdenKind and marked
            // modified only when it differs. This runs even when the commit above failed.
            if (meisaiGrid.FullRowCount != UserSetting.DenpyoLines[hdenKind])
            {
                UserSetting.DenpyoLines[hdenKind] = meisaiGrid.FullRowCount;
                UserSetting.Modified = true;
            }
        }
        private void tskcodTextBox_Leave(object sender, EventArgs e)
        {
            // Only trailing spaces are trimmed before comparing. Leaving the field without
            // changing the code does nothing, so the branch, delivery and division values already
            // entered survive.
            var s = tskcodTextBox.Text.TrimEnd();
            if (s == denpyo.HeaderRec.tskcod)
            {
                return;
            }
            // An empty code is not an error and falls through to the path below, which clears the
            // dependent fields. A nonempty unknown code clears the screen fields and the header
            // codes and puts focus back.
            if (!torisakiMst.GetRecord(torisakiRec, tskkbn, s)
                && s != string.Empty)
            {
                ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "コードは登録されていません");
                tskcodTextBox.Text = "";
                tsknamTextBox.Text = "";
                stncodTextBox.Value = 0;
                stnnamTextBox.Text = "";
                torisakiInfoLabel.Text = "";
                hskcodTextBox.Value = 0;
                hsknamTextBox.Text = "";
                tskcodTextBox.Focus();
                denpyo.HeaderRec.tskcod = "";
                denpyo.HeaderRec.stncod = 0;
                denpyo.HeaderRec.hskcod = 0;
                return;
            }
            tsknamTextBox.Text = torisakiRec.tsknam;
            keskbnTextBox.Value = torisakiRec.keskbn;
            // Branch and delivery codes are looked up under the customer code, so they are reset
            // whenever the customer changes.
            stncodTextBox.Value = 0;
            stnnamTextBox.Text = "";
            torisakiInfoLabel.Text = "";
            // The info label is built from per-kind display flags. For example, with adrdsp and
            // teldsp set and a phone number present it reads address1 + address2, a space, ☎, the
            // number and a trailing space.
            if (CompanySetting.hden[hdenKind].adrdsp == 1)
            {
                torisakiInfoLabel.Text += torisakiRec.adres1 + torisakiRec.adres2 + " ";
            }
            if (CompanySetting.hden[hdenKind].teldsp == 1 && torisakiRec.teleno != string.Empty)
            {
                torisakiInfoLabel.Text += "☎" + torisakiRec.teleno + " ";
            }
            if (CompanySetting.hden[hdenKind].tbkdsp == 1 && torisakiRec.biko != string.Empty)
            {
                torisakiInfoLabel.Text += torisakiRec.biko + " ";
            }
            if (CompanySetting.hden[hdenKind].simdsp == 1)
            {
                torisakiInfoLabel.Text += "(" + torisakiRec.simkbn + ")";
            }
            hskcodTextBox.Value = 0;
            hsknamTextBox.Text = "";
            // Default division codes from the customer record overwrite the fields only when that
            // input flag is 1 and the default is nonzero. Otherwise the entered values stay.
            if (CompanySetting.hden[hdenKind].dkbinp[0] == 1 && torisakiRec.denkbn1 != 0)
            {
                kbncodTextBox1.Value = torisakiRec.denkbn1;
                kbnnamTextBox1.Text = kubunMst.GetName(kubunId1, torisakiRec.denkbn1);
            }
            if (CompanySetting.hden[hdenKind].dkbinp[1] == 1 && torisakiRec.denkbn2 != 0)
            {
                kbncodTextBox2.Value = torisakiRec.denkbn2;
                kbnnamTextBox2.Text = kubunMst.GetName(kubunId2, torisakiRec.denkbn2);
            }
            denpyo.HeaderRec.tskcod = s;
            denpyo.HeaderRec.stncod = 0;
            denpyo.HeaderRec.hskcod = 0;
            // A number is generated through SetDenpyoNum(true) only when editMode is not 1 and the
            // dnogen setting is 1.
            if (editMode != 1 && CompanySetting.hden[hdenKind].dnogen == 1)
            {
                denpyo.SetDenpyoNum(true);
                denpnoTextBox.Value = denpyo.HeaderRec.denpno;
            }
            // Tax on each line depends on the customer's szehas setting, so every line is
            // recomputed before the totals.
            foreach (HANBAIREC meisai in denpyo.MeisaiRecList)
            {
                MyApplication.SetSyohizei(meisai, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
            }
            CalcTotal(true, false);
            SetSaveButtonEnabled();
            SetPrintForm();
        }
        private void tskcodTextBox_DoubleClick(object sender, EventArgs e)
        {
            // The picker only sets the text. Focus is placed on the field first so that moving on
            // fires tskcodTextBox_Leave, which validates the code and updates the header.
            var f = new TorisakiForm(tskkbn, true);
            if (f.ShowDialog() == DialogResult.OK)
            {
                tskcodTextBox.Focus();
                tskcodTextBox.Text = f.SelectedRecord.tskcod;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
        private void tskcodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // Text that does not parse as an int starts the search at key 0.
                if (!int.TryParse(tskcodTextBox.Text.Trim(), out int key))
                {
                    key = 0;
                }
                var f = new TorisakiSearchDialog(tskkbn, TorisakiSearchFormat.ToriCode, "", key);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    tskcodTextBox.Focus();
                    tskcodTextBox.Text = ((TORISAKIREC)f.SelectedRecord).tskcod;
                    SelectNextControl(this.ActiveControl, true, true, true, true);
                }
                else
                {
                    // Cancelling the search clears the code field and keeps focus there.
                    tskcodTextBox.Text = "";
                    tskcodTextBox.Focus();
                }
            }
        }
        private void stncodTextBox_Leave(object sender, EventArgs e)
        {
            // The branch code is cast to short before it is compared with and stored in the
            // header.
            var kensu = (short)stncodTextBox.Value;
            if (kensu == denpyo.HeaderRec.stncod)
            {
                return;
            }
            var rec = new SITENREC();
            // The lookup is keyed by tskkbn, the header's customer code and the branch code. A
            // zero code is accepted without an error.
            if (!sitenMst.GetRecord(rec, tskkbn, denpyo.HeaderRec.tskcod, kensu) && kensu != 0)
            {
                ApplicationMessage.ShowErrorMessage("この支店コードは登録されていません");
                stncodTextBox.Value = 0;
                stnnamTextBox.Text = "";
                stncodTextBox.Focus();
                denpyo.HeaderRec.stncod = 0;
                return;
            }
            stnnamTextBox.Text = sitenMst.GetShortName(rec);
            denpyo.HeaderRec.stncod = kensu;
        }
        private void stncodTextBox_DoubleClick(object sender, EventArgs e)
        {
            // The selection list is limited to the current header customer code. As with the
            // customer picker, focusing first lets Leave do the validation.
            var f = new SitenSelectDialog(tskkbn, denpyo.HeaderRec.tskcod);
            if (f.ShowDialog() == DialogResult.OK)
            {
                stncodTextBox.Focus();
                stncodTextBox.Value = f.SelectedRecord.stncod;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
        private void stncodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // The current field value seeds the search. The customer code is passed so the
                // search is limited to that customer's branches.
                int key = (int)stncodTextBox.PeekValue();
                var f = new TorisakiSearchDialog(tskkbn, TorisakiSearchFormat.SitenCode, denpyo.HeaderRec.tskcod, key);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    stncodTextBox.Focus();
                    stncodTextBox.Value = ((SITENREC)f.SelectedRecord).stncod;
                    SelectNextControl(this.ActiveControl, true, true, true, true);
                }
                else
                {
                    // Cancelling the search resets the branch field to 0 and returns focus to it.
                    stncodTextBox.Value = 0;
                    stncodTextBox.Focus();
                }
            }
        }
        private void hskcodTextBox_Leave(object sender, EventArgs e)
        {
            // Same pattern as the branch field: cast to short, skip when unchanged, accept 0, and
            // reject unknown nonzero codes for the current customer.
            var kensu = (short)hskcodTextBox.Value;
            if (kensu == denpyo.HeaderRec.hskcod)
            {
                return;
            }
            var rec = new HASSOSAKIREC();
            if (!hassosakiMst.GetRecord(rec, tskkbn, denpyo.HeaderRec.tskcod, kensu) && kensu != 0)
            {
                // The error text takes its field label from CompanySetting.hsknam for this tskkbn.
                ApplicationMessage.ShowErrorMessage("この" + CompanySetting.hsknam[tskkbn] + "コードは登録されていません");
                hskcodTextBox.Value = 0;
                hsknamTextBox.Text = "";
                hskcodTextBox.Focus();
                denpyo.HeaderRec.hskcod = 0;
                return;
            }
            hsknamTextBox.Text = rec.hsknam;
            denpyo.HeaderRec.hskcod = kensu;
        }
        private void hskcodTextBox_DoubleClick(object sender, EventArgs e)
        {
            // The selection is limited to the current header customer code, and Leave validates
            // the choice.
            var f = new HassosakiSelectDialog(tskkbn, denpyo.HeaderRec.tskcod);
            if (f.ShowDialog() == DialogResult.OK)
            {
                hskcodTextBox.Focus();
                hskcodTextBox.Value = f.SelectedRecord.hskcod;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
        private void hskcodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // Searches delivery codes under the header customer, starting from the current
                // field value. Cancelling resets the field to 0.
                int key = (int)hskcodTextBox.PeekValue();
                var f = new TorisakiSearchDialog(tskkbn, TorisakiSearchFormat.HassoCode, denpyo.HeaderRec.tskcod, key);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    hskcodTextBox.Focus();
                    hskcodTextBox.Value = ((HASSOSAKIREC)f.SelectedRecord).hskcod;
                    SelectNextControl(this.ActiveControl, true, true, true, true);
                }
                else
                {
                    hskcodTextBox.Value = 0;
                    hskcodTextBox.Focus();
                }
            }
        }
        // ＨＥＡＤフィールド
        private void hizukeDateTimePicker_CloseUp(object sender, EventArgs e)
        {
            // After the calendar closes, focus goes back to the picker. A Right-arrow keystroke is
            // sent to it unless the null date was chosen.
            hizukeDateTimePicker.Focus();
            if (!hizukeDateTimePicker.Value.Equals(MyApplication.NullDate))
            {
                SendKeys.Send("{Right}");
            }
        }
        private void hizukeDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // Changes made while the picker is disabled do not touch the header or the totals.
            if (!hizukeDateTimePicker.Enabled)
            {
                return;
            }
            // Only the date part is stored. Tax rates depend on this date, so every line's tax is
            // recomputed and the totals follow.
            denpyo.HeaderRec.hizuke = hizukeDateTimePicker.Value.Date;
            foreach (HANBAIREC meisai in denpyo.MeisaiRecList)
            {
                MyApplication.SetSyohizei(meisai, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
            }
            CalcTotal(true, false);
            SetSaveButtonEnabled();
        }
        private void denpnoTextBox_Leave(object sender, EventArgs e)
        {
            // A zero number means none was entered, so SetDenpyoNum(false) assigns one and the
            // field shows the result.
            if (denpnoTextBox.Value == 0)
            {
                denpyo.SetDenpyoNum(false);
                denpnoTextBox.Value = denpyo.HeaderRec.denpno;
            }
        }
        private void keskbnTextBox_Enter(object sender, EventArgs e)
        {
            // Opens the shared enum list of kind 0 at the textbox's lower-right corner,
            // preselecting the header value, then focus is put back on the textbox.
            enumSelectBox.Show(0, new Point(keskbnTextBox.Right, keskbnTextBox.Bottom), denpyo.HeaderRec.keskbn);
            keskbnTextBox.Focus();
        }
        private void keskbnTextBox_Leave(object sender, EventArgs e)
        {
            // Stores the value in the header, hides the shared list and recomputes the totals with
            // both flags false.
            denpyo.HeaderRec.keskbn = (byte)keskbnTextBox.Value;
            enumSelectBox.Hide();
            CalcTotal(false, false);
        }
        private void keskbnTextBox_TextChanged(object sender, EventArgs e)
        {
            // Allowed values are 0 and 1. Anything else, such as a typed 5, snaps back to 0 before
            // the name is looked up.
            if (keskbnTextBox.Value < 0 || keskbnTextBox.Value > 1)
            {
                keskbnTextBox.Value = 0;
            }
            kesnamTextBox.Text = EnumSelectBox.GetItemName(0, (int)keskbnTextBox.Value);
            // The list is synced only while it is showing this field's kind, so another field's
            // open list is not changed.
            if (enumSelectBox.Visible && enumSelectBox.Kind == 0)
            {
                enumSelectBox.SelectedIndex = (int)keskbnTextBox.Value;
            }
        }
        private void kbncodTextBox1_Leave(object sender, EventArgs e)
        {
            var kensu = (short)kbncodTextBox1.Value;
            if (kensu == denpyo.HeaderRec.kbncod1)
            {
                return;
            }
            var rec = new KUBUNREC();
            if (!kubunMst.GetRecord(rec, kubunId1, kensu) && kensu != 0)
            {
                ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetKubunIdName(kubunId1) + "コードは登録されていません");
                kbncodTextBox1.Value = 0;
                kbnnamTextBox1.Text = "";
                kbncodTextBox1.Focus();
                denpyo.HeaderRec.kbncod1 = 0;
                return;
            }
            kbnnamTextBox1.Text = rec.kbnnam;
            denpyo.HeaderRec.kbncod1 = kensu;
        }
        private void kbncodTextBox1_DoubleClick(object sender, EventArgs e)
        {
            var f = new KubunForm(kubunId1, true);
            if (f.ShowDialog() == DialogResult.OK)
            {
                kbncodTextBox1.Focus();
                kbncodTextBox1.Value = f.SelectedRecord.kbncod;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
        private void kbncodTextBox2_Leave(object sender, EventArgs e)
        {
            var kensu = (short)kbncodTextBox2.Value;
            if (kensu == denpyo.HeaderRec.kbncod2)
            {
                return;
            }
            var rec = new KUBUNREC();
            if (!kubunMst.GetRecord(rec, kubunId2, kensu) && kensu != 0)
            {
                ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetKubunIdName(kubunId2) + "コードは登録されていません");
                kbncodTextBox2.Value = 0;
                kbnnamTextBox2.Text = "";
                kbncodTextBox2.Focus();
                denpyo.HeaderRec.kbncod2 = 0;
                return;
            }
            kbnnamTextBox2.Text = rec.kbnnam;
            denpyo.HeaderRec.kbncod2 = kensu;
        }
        private void kbncodTextBox2_DoubleClick(object sender, EventArgs e)
        {
            var f = new KubunForm(kubunId2, true);
            if (f.ShowDialog() == DialogResult.OK)
            {
                kbncodTextBox2.Focus();
                kbncodTextBox2.Value = f.SelectedRecord.kbncod;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
        private void noukbnTextBox_Enter(object sender, EventArgs e)
        {
            // The list kind is tskkbn + 2, which matches cases 2 and 3 in
            // enumSelectBox_SelectedIndexChanged.
            enumSelectBox.Show(tskkbn + 2, new Point(noukbnTextBox.Right, noukbnTextBox.Bottom), denpyo.HeaderRec.noukbn);
            noukbnTextBox.Focus();
        }
        private void noukbnTextBox_Leave(object sender, EventArgs e)
        {
            var kbn = denpyo.HeaderRec.noukbn;
            denpyo.HeaderRec.noukbn = (byte)noukbnTextBox.Value;
            enumSelectBox.Hide();
            // The grid is repainted and the totals recomputed only when the value moves into or
            // out of 2. For example, 1 to 2 recomputes, but 1 to 3 does not.
            if (denpyo.HeaderRec.noukbn == 2 && kbn != 2 || denpyo.HeaderRec.noukbn != 2 && kbn == 2)
            {
                meisaiGrid.Invalidate();
                CalcTotal(true, false);
            }
        }
        private void noukbnTextBox_TextChanged(object sender, EventArgs e)
        {
            // Allowed range is 0 to 3. Out-of-range input resets to 0.
            if (noukbnTextBox.Value < 0 || noukbnTextBox.Value > 3)
            {
                noukbnTextBox.Value = 0;
            }
            nounamTextBox.Text = EnumSelectBox.GetItemName(tskkbn + 2, (int)noukbnTextBox.Value);
            if (enumSelectBox.Visible && enumSelectBox.Kind == tskkbn + 2)
            {
                enumSelectBox.SelectedIndex = (int)noukbnTextBox.Value;
            }
        }
        private void hatkbnTextBox_Enter(object sender, EventArgs e)
        {
            enumSelectBox.Show(1, new Point(hatkbnTextBox.Right, hatkbnTextBox.Bottom), denpyo.HeaderRec.hatkbn);
            hatkbnTextBox.Focus();
        }
        private void hatkbnTextBox_Leave(object sender, EventArgs e)
        {
            // hatkbn only updates the header and hides the list. It does not change any totals.
            denpyo.HeaderRec.hatkbn = (byte)hatkbnTextBox.Value;
            enumSelectBox.Hide();
        }
        private void hatkbnTextBox_TextChanged(object sender, EventArgs e)
        {
            // Allowed range is 0 to 2. Out-of-range input resets to 0.
            if (hatkbnTextBox.Value < 0 || hatkbnTextBox.Value > 2)
            {
                hatkbnTextBox.Value = 0;
            }
            hatnamTextBox.Text = EnumSelectBox.GetItemName(1, (int)hatkbnTextBox.Value);
            if (enumSelectBox.Visible && enumSelectBox.Kind == 1)
            {
                enumSelectBox.SelectedIndex = (int)hatkbnTextBox.Value;
            }
        }
        private void nouhzkDateTimePicker_CloseUp(object sender, EventArgs e)
        {
            // An empty (null date) picker gets TabStop false, so Enter and arrow navigation, which
            // use tab stops only, skip it. Picking a date through the calendar makes it reachable
            // again.
            nouhzkDateTimePicker.TabStop = !nouhzkDateTimePicker.Value.Equals(MyApplication.NullDate);
            nouhzkDateTimePicker.Focus();
            if (!nouhzkDateTimePicker.Value.Equals(MyApplication.NullDate))
            {
                SendKeys.Send("{Right}");
            }
        }
        private void nouhzkDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // Keeps TabStop in step when the value changes without the calendar.
            nouhzkDateTimePicker.TabStop = !nouhzkDateTimePicker.Value.Equals(MyApplication.NullDate);
        }
        private void snohzkDateTimePicker_CloseUp(object sender, EventArgs e)
        {
            snohzkDateTimePicker.TabStop = !snohzkDateTimePicker.Value.Equals(MyApplication.NullDate);
            snohzkDateTimePicker.Focus();
            if (!snohzkDateTimePicker.Value.Equals(MyApplication.NullDate))
            {
                SendKeys.Send("{Right}");
            }
        }
        private void snohzkDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // Same TabStop rule as the other optional date pickers.
            snohzkDateTimePicker.TabStop = !snohzkDateTimePicker.Value.Equals(MyApplication.NullDate);
        }
        private void jchhzkDateTimePicker_CloseUp(object sender, EventArgs e)
        {
            jchhzkDateTimePicker.TabStop = !jchhzkDateTimePicker.Value.Equals(MyApplication.NullDate);
            jchhzkDateTimePicker.Focus();
            if (!jchhzkDateTimePicker.Value.Equals(MyApplication.NullDate))
            {
                SendKeys.Send("{Right}");
            }
        }
        private void jchhzkDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // Same TabStop rule for this picker.
            jchhzkDateTimePicker.TabStop = !jchhzkDateTimePicker.Value.Equals(MyApplication.NullDate);
        }
        // 摘要
        private void tokkiTextBox_DoubleClick(object sender, EventArgs e)
        {
            // The sender picks the settings entry: tokkiTextBox1 to 4 map to 0 to 3, and any other
            // sender also falls to 3.
            int index = sender == tokkiTextBox1 ? 0 : sender == tokkiTextBox2 ? 1 : sender == tokkiTextBox3 ? 2 : 3;
            // Lists the preset texts from CompanySetting.mit for that index. On OK the sender's
            // whole text is replaced.
            var f = new ListSelectDialog(CompanySetting.mit[index].tokmds, CompanySetting.mit[index].tokki, 1);
            if (f.ShowDialog() == DialogResult.OK)
            {
                ((TextBox)sender).Text = f.SelectedString;
            }
        }
        // EnumSelectBox
        private void enumSelectBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Kinds not listed are ignored. Setting Value fires the textbox's TextChanged to
            // refresh its name, and moving focus on fires its Leave, which writes the header
            // value.
            switch (enumSelectBox.Kind)
            {
                default:
                    return;
                case 0:
                    keskbnTextBox.Value = enumSelectBox.SelectedIndex;
                    keskbnTextBox.Focus();
                    SelectNextControl(this.ActiveControl, true, true, true, true);
                    return;
                case 1:
                    hatkbnTextBox.Value = enumSelectBox.SelectedIndex;
                    hatkbnTextBox.Focus();
                    SelectNextControl(this.ActiveControl, true, true, true, true);
                    return;
                case 2:
                // Both values that tskkbn + 2 can produce feed the same field.
                case 3:
                    noukbnTextBox.Value = enumSelectBox.SelectedIndex;
                    noukbnTextBox.Focus();
                    SelectNextControl(this.ActiveControl, true, true, true, true);
                    return;
            }
        }
        private void formComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The settings checkbox is enabled whenever either form combo has a form selected,
            // meaning an index above 0.
            settingCheckBox.Enabled = formComboBox.SelectedIndex > 0 || formComboBox2.SelectedIndex > 0;
        }
    }
}
