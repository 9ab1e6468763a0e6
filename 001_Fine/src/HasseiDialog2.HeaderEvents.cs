/*
 * Handles the user events of the slip dialog's header fields, its navigation and action buttons,
 * and its detail grid. Header fields are checked against master tables when focus leaves them, and
 * each accepted value is written into denpyo.HeaderRec. Before moving to another record or
 * closing, the dialog calls UpdateRecord and continues only if it returns true. It then moves
 * prg001Form's selected record, sets editMode (1 edit, 0 new) and calls SetDialogData to reload.
 * The grid draws its cells from denpyo through CellValueNeeded, and its edits are checked in
 * CellValidating.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	// 受注伝票ダイアログ
	public partial class HasseiDialog2 : Form
	{
		// フォーム読込時の処理
		private void HasseiDenpyoDialog_Load(object sender, EventArgs e) 
		{
			// The navigation, add, delete and save handlers also call SetDialogData after they set
			// editMode, so it is the one place where the dialog is filled.
			SetDialogData();
		}

		// フォーム押下時の処理
		private void HasseiDenpyoDialog_KeyDown(object sender, KeyEventArgs e) 
		{
			// Keys pressed in the detail grid or its editing control are left to the grid, so the
			// header keyboard rules below apply only outside it.
			if(ActiveControl == meisaiGrid || ActiveControl.Parent == meisaiGrid) {
				return;
			}
			// Enter moves focus forward and Shift+Enter moves it back. Setting e.Handled stops
			// default processing of the key, and the KeyPress handler also swallows the '\r'
			// character.
			if(e.KeyCode == Keys.Return) {
				// If the customer code box is empty when Enter is pressed, it gets prevtcd back
				// before focus leaves. The Leave handler then looks up that code instead of
				// clearing the customer.
				if(tskcodTextBox.Focused && tskcodTextBox.Text == string.Empty) {
					tskcodTextBox.Text = prevtcd;
				}
				bool forward = (e.Modifiers != Keys.Shift);
				SelectNextControl(ActiveControl, forward, true, true, true);
				e.Handled = true;
			}
			else if(e.KeyCode == Keys.Left) {
				// In a plain TextBox, Left leaves the field only when the caret is at position 0;
				// otherwise it just moves the caret. A NumericTextBox always passes Left on as a
				// move to the previous control.
				if(ActiveControl is TextBox && !(ActiveControl is NumericTextBox) && ((TextBox)ActiveControl).SelectionStart != 0) {
					return;
				}
				SelectNextControl(ActiveControl, false, true, true, true);
				e.Handled = true;
			}
			else if(e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) {
				// Up acts like Shift+Enter and Down acts like Enter.
				bool forward = (e.KeyCode == Keys.Down);
				SelectNextControl(ActiveControl, forward, true, true, true);
				e.Handled = true;
			}
			else if(e.KeyCode == Keys.End) {
				// End opens the lookup dialog of the focused field by calling its DoubleClick
				// handler. Fields with no lookup ignore End and keep the default behaviour.
				if(tskcodTextBox.Focused) {
					tskcodTextBox_DoubleClick(this, EventArgs.Empty);
					e.Handled = true;
				}
				else if(stncodTextBox.Focused) {
					stncodTextBox_DoubleClick(this, EventArgs.Empty);
					e.Handled = true;
				}
				else if(hskcodTextBox.Focused) {
					hskcodTextBox_DoubleClick(this, EventArgs.Empty);
					e.Handled = true;
				}
				else if(kbncodTextBox1.Focused) {
					kbncodTextBox1_DoubleClick(this, EventArgs.Empty);
					e.Handled = true;
				}
				else if(kbncodTextBox2.Focused) {
					kbncodTextBox2_DoubleClick(this, EventArgs.Empty);
					e.Handled = true;
				}
				else if(tokkiTextBox1.Focused) {
					// The text box is passed as sender because tokkiTextBox_DoubleClick chooses
					// the phrase list from the sender.
					tokkiTextBox_DoubleClick(tokkiTextBox1, EventArgs.Empty);
					e.Handled = true;
				}
				else if(tokkiTextBox2.Focused) {
					tokkiTextBox_DoubleClick(tokkiTextBox2, EventArgs.Empty);
					e.Handled = true;
				}
				else if(tokkiTextBox3.Focused) {
					tokkiTextBox_DoubleClick(tokkiTextBox3, EventArgs.Empty);
					e.Handled = true;
				}
				else if(tokkiTextBox4.Focused) {
					tokkiTextBox_DoubleClick(tokkiTextBox4, EventArgs.Empty);
					e.Handled = true;
				}
			}
		}

		// 明細部以外でエンターが来たときに、次のコントロールに移動させないことで、ビープ音を抑制
		private void HasseiDenpyoDialog_KeyPress(object sender, KeyPressEventArgs e) 
		{
			if(e.KeyChar == '\r') {
				e.Handled = true;
			}
		}

		// 先頭伝票表示ボタン クリック時の処理
		private void moveFirstButton_Click(object sender, EventArgs e) 
		{
			// Each navigation first commits the current slip. If UpdateRecord returns false, the
			// dialog stays where it is and nothing is reloaded.
			if(!UpdateRecord(true)) {
				return;
			}
			// 受注入力画面の選択レコードを変更する
			if(prg001Form.MoveSelectedRecord(SetViewRecordMode.Top) == false) {
				return;
			}
			// After moving, the loaded record is shown for editing.
			editMode = 1;	// 編集モード
			SetDialogData();
		}

		// 前伝票表示ボタン クリック時の処理
		private void movePreviousButton_Click(object sender, EventArgs e) 
		{
			if(!UpdateRecord(true)) {
				return;
			}
			// Steps back at least once and keeps stepping until the selected record has linnum 0,
			// so records with a nonzero linnum are skipped. If MoveSelectedRecord fails, the
			// handler returns without calling SetDialogData.
			do {
				// 受注入力画面の選択レコードを変更する
				if(prg001Form.MoveSelectedRecord(SetViewRecordMode.Previous) == false) {
					return;
				}
			}while(prg001Form.SelectedRecord.linnum != 0);
			editMode = 1;	// 編集モード
			SetDialogData();
		}

		// 次伝票表示ボタン クリック時の処理
		private void moveNextButton_Click(object sender, EventArgs e) 
		{
			if(!UpdateRecord(true)) {
				return;
			}
			// Mirrors the previous-slip loop in the forward direction: it steps at least once and
			// stops only on a record whose linnum is 0.
			do {
				// 受注入力画面の選択レコードを変更する
				if(prg001Form.MoveSelectedRecord(SetViewRecordMode.Next) == false) {
					return;
				}
			}while(prg001Form.SelectedRecord.linnum != 0);
			editMode = 1;	// 編集モード
			SetDialogData();
		}

		// 最終伝票表示ボタン クリック時の処理
		private void moveLastButton_Click(object sender, EventArgs e) 
		{
			if(!UpdateRecord(true)) {
				return;
			}
			// 受注入力画面の選択レコードを変更する
			if(prg001Form.MoveSelectedRecord(SetViewRecordMode.Bottom) == false) {
				return;
			}
			// The bottom record may have a nonzero linnum, so the handler steps back until linnum
			// is 0. For example, if the bottom record has linnum 3, it moves up until it reaches a
			// record with linnum 0.
			while(prg001Form.SelectedRecord.linnum != 0) {
				// 受注入力画面の選択レコードを変更する
				if(prg001Form.MoveSelectedRecord(SetViewRecordMode.Previous) == false) {
					return;
				}
			}
			editMode = 1;	// 編集モード
			SetDialogData();
		}
		
		// 新規追加ボタン クリック時の処理
		private void addNewButton_Click(object sender, EventArgs e) 
		{
			if(!UpdateRecord(true)) {
				return;
			}
			// Switches to new-entry mode without moving prg001Form's selection.
			editMode = 0;	// 新規モード
			SetDialogData();
		}

		// 削除ボタン クリック時の処理
		private void deleteButton_Click(object sender, EventArgs e) 
		{
			// 明細データのエンドエディットを行う
			if(!meisaiGrid.EndEdit()) {
				// No UpdateRecord call here. If the grid edit cannot be ended, the delete is
				// abandoned.
				return;
			}
			// 受注入力画面の伝票削除を行
			if(prg001Form.DeleteDenpyo(denpyo.HeaderRec) == true) {
				// Only a successful delete clears the dialog into new mode; on false the dialog is
				// left as it was.
				editMode = 0;	// 新規モード
				SetDialogData();
			}
		}

		// 保存ボタン クリック時の処理
		private void saveButton_Click(object sender, EventArgs e) 
		{
			// レコード更新処理
			if(!UpdateRecord(false)) {
				// Save calls UpdateRecord with false, unlike the navigation and close handlers,
				// which pass true.
				return;
			}
			// Index 0 of each form combo means no printing. The first combo prints with 0 as the
			// second argument and the second combo with 2, and both can print in one save.
			if(formComboBox.SelectedIndex > 0) {
				HasseiDenpyoPrint hasseiDenpyoPrint = new HasseiDenpyoPrint();
				hasseiDenpyoPrint.Print(denpyo, 0, formComboBox.SelectedItem.ToString(), settingCheckBox.Checked);
			}
			if(formComboBox2.SelectedIndex > 0) {
				HasseiDenpyoPrint hasseiDenpyoPrint = new HasseiDenpyoPrint();
				hasseiDenpyoPrint.Print(denpyo, 2, formComboBox2.SelectedItem.ToString(), settingCheckBox.Checked);
			}
			// After a save, the dialog resets to a new, empty slip.
			editMode = 0;	// 新規モード
			SetDialogData();
		}

		// 閉じるボタン クリック時の処理
		private void closeButton_Click(object sender, EventArgs e) 
		{
			if(!UpdateRecord(true)) {
				// Setting DialogResult to None keeps the modal dialog open when UpdateRecord
				// fails.
				DialogResult = DialogResult.None;
			}
		}

		// 取引先コード 退室時の処理
		private void tskcodTextBox_Leave(object sender, System.EventArgs e) 
		{
			string code = tskcodTextBox.Text.TrimEnd();
			// An unchanged code returns at once, so the branch and ship-to codes already entered
			// are kept.
			if(code == denpyo.HeaderRec.tskcod) {
				return;
			}
			// 取引先マスタ読込
			if(torisakiMst.GetRecord(torisakiRec, tskkbn, code) == false) {
				// A code that is not found is an error only when it is non-empty. An empty code
				// falls through to the common path and is stored as the customer code.
				if(code != string.Empty) {
					// An unknown code clears the code, its name, the branch and ship-to fields and
					// their header values, then puts focus back on the code box.
					ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "コードは登録されていません");
					tskcodTextBox.Text = "";
					tsknamTextBox.Text = "";
					stncodTextBox.Value = 0;
					stnnamTextBox.Text = "";
					hskcodTextBox.Value = 0;
					hsknamTextBox.Text = "";
					tskcodTextBox.Focus();
					denpyo.HeaderRec.tskcod = "";
					denpyo.HeaderRec.stncod = 0;
					denpyo.HeaderRec.hskcod = 0;
					return;
				}
			}
			tsknamTextBox.Text = torisakiRec.tsknam;
			// Branch and ship-to lookups are keyed by the customer code, so they are reset to 0
			// whenever the customer changes.
			stncodTextBox.Value = 0;
			stnnamTextBox.Text = "";
			hskcodTextBox.Value = 0;
			hsknamTextBox.Text = "";
			denpyo.HeaderRec.tskcod = code;
			denpyo.HeaderRec.stncod = 0;
			denpyo.HeaderRec.hskcod = 0;
			// Outside edit mode, and only when dnogen is 1 for this hdenKind, the slip number is
			// reassigned with SetDenpyoNum(true).
			if(editMode != 1) {
				if(CompanySetting.hden[hdenKind].dnogen == 1) {	// 年間連番しか設定しない
					denpyo.SetDenpyoNum(true);
					denpnoTextBox.Value = denpyo.HeaderRec.denpno;
				}
			}
			// Consumption tax on every detail line depends on the slip date and the customer's
			// szehas, so all lines are recalculated before the totals.
			foreach(HANBAIREC meisaiRec in denpyo.MeisaiRecList) {
				MyApplication.SetSyohizei(meisaiRec, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
			}
			CalcTotal(true, false);
			SetSaveButtonEnabled();
			SetPrintForm();
		}

		// 取引先コード ダブルクリック時の処理
		private void tskcodTextBox_DoubleClick(object sender, EventArgs e) 
		{
			// 取引先選択ダイアログ
			TorisakiForm form = new TorisakiForm(tskkbn, true);
			if(form.ShowDialog() == DialogResult.OK) {
				// Focusing the box before setting the text and moving on makes its Leave handler
				// run, and that handler does the master lookup.
				tskcodTextBox.Focus();
				tskcodTextBox.Text = form.SelectedRecord.tskcod;
				SelectNextControl(ActiveControl, true, true, true, true);
			}
		}

		// 支店コード 退室時の処理
		private void stncodTextBox_Leave(object sender, System.EventArgs e) 
		{
			short code = (short)stncodTextBox.Value;
			if(code == denpyo.HeaderRec.stncod) {
				return;
			}
			// 支店マスタ読込
			SITENREC record = new SITENREC();
			// The branch lookup is keyed by tskkbn, the current customer code and the branch code.
			// Code 0 may be missing without an error.
			if(sitenMst.GetRecord(record, tskkbn, denpyo.HeaderRec.tskcod, code) == false) {
				if(code != 0) {
					ApplicationMessage.ShowErrorMessage("この支店コードは登録されていません");
					stncodTextBox.Value = 0;
					stnnamTextBox.Text = "";
					stncodTextBox.Focus();
					denpyo.HeaderRec.stncod = 0;;
					return;
				}
			}
			// The branch shows its short name from GetShortName rather than a record field.
			stnnamTextBox.Text = sitenMst.GetShortName(record);
			denpyo.HeaderRec.stncod = code;
		}

		// 支店コード ダブルクリック時の処理
		private void stncodTextBox_DoubleClick(object sender, EventArgs e) 
		{
			// 支店選択ダイアログ
			SitenSelectDialog form = new SitenSelectDialog(tskkbn, denpyo.HeaderRec.tskcod);
			if(form.ShowDialog() == DialogResult.OK) {
				stncodTextBox.Focus();
				stncodTextBox.Value = form.SelectedRecord.stncod;
				SelectNextControl(ActiveControl, true, true, true, true);
			}
		}

		// 発送先コード 退室時の処理
		private void hskcodTextBox_Leave(object sender, System.EventArgs e) 
		{
			short code = (short)hskcodTextBox.Value;
			if(code == denpyo.HeaderRec.hskcod) {
				return;
			}
			// 発送先マスタ読込
			HASSOSAKIREC record = new HASSOSAKIREC();
			// Same pattern as the branch lookup. The error text names the field with
			// CompanySetting.hsknam for this tskkbn.
			if(hassosakiMst.GetRecord(record, tskkbn, denpyo.HeaderRec.tskcod, code) == false) {
				if(code != 0) {
					ApplicationMessage.ShowErrorMessage("この" + CompanySetting.hsknam[tskkbn] + "コードは登録されていません");
					hskcodTextBox.Value = 0;
					hsknamTextBox.Text = "";
					hskcodTextBox.Focus();
					denpyo.HeaderRec.hskcod = 0;;
					return;
				}
			}
			hsknamTextBox.Text = record.hsknam;
			denpyo.HeaderRec.hskcod = code;
		}

		// 発送先コード ダブルクリック時の処理
		private void hskcodTextBox_DoubleClick(object sender, EventArgs e) 
		{
			// 発送先選択ダイアログ
			HassosakiSelectDialog form = new HassosakiSelectDialog(tskkbn, denpyo.HeaderRec.tskcod);
			if(form.ShowDialog() == DialogResult.OK) {
				hskcodTextBox.Focus();
				hskcodTextBox.Value = form.SelectedRecord.hskcod;
				SelectNextControl(ActiveControl, true, true, true, true);
			}
		}

		// 発注日 ドロップダウンを閉じた時の処理
		private void hizukeDateTimePicker_CloseUp(object sender, EventArgs e) 
		{
			hizukeDateTimePicker.Focus();
			// Sending Right after the drop-down closes moves the picker to its next date segment.
			// This is skipped when the value is NullDate.
			if(hizukeDateTimePicker.Value != MyApplication.NullDate) {
				SendKeys.Send("{Right}");
			}
		}

		// 発注日 値が変わった時の処理
		private void hizukeDateTimePicker_ValueChanged(object sender, EventArgs e) 
		{
			// While the picker is disabled, value changes are not copied into the header and
			// trigger no tax recalculation.
			if(!hizukeDateTimePicker.Enabled) {
				return;
			}
			// Only the date part is stored. A new date changes the tax on each line, so all lines
			// and the totals are recalculated, as in the customer Leave handler.
			denpyo.HeaderRec.hizuke = hizukeDateTimePicker.Value.Date;
			foreach(HANBAIREC meisaiRec in denpyo.MeisaiRecList) {
				MyApplication.SetSyohizei(meisaiRec, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
			}
			CalcTotal(true, false);
			SetSaveButtonEnabled();
		}

		// 伝票番号 退室時の処理
		private void denpnoTextBox_Leave(object sender, EventArgs e) 
		{
			// 伝票番号が0ならば、自動入力
			if(denpnoTextBox.Value == 0) {
				// A number of 0 is filled in with SetDenpyoNum(false), unlike the true used after
				// a customer change.
				denpyo.SetDenpyoNum(false);
				denpnoTextBox.Value = denpyo.HeaderRec.denpno;
			}
		}

		// 決済区分 入室時の処理
		private void keskbnTextBox_Enter(object sender, EventArgs e) 
		{
			// The selection box opens at the box's lower-right corner with the current header
			// value. Kind 0 is the settlement type, 1 the order method and 2 + tskkbn the delivery
			// type. Focus is put back on the text box.
			enumSelectBox.Show(0, new Point(keskbnTextBox.Right, keskbnTextBox.Bottom), denpyo.HeaderRec.keskbn);
			keskbnTextBox.Focus();
		}

		// 決済区分 退室時の処理
		private void keskbnTextBox_Leave(object sender, EventArgs e) 
		{
			// The value is stored, the box hidden, and the totals recalculated with
			// CalcTotal(false, false).
			denpyo.HeaderRec.keskbn = (byte)keskbnTextBox.Value;
			enumSelectBox.Hide();
			CalcTotal(false, false);
		}

		// 決済区分 値が変わったときの処理
		private void keskbnTextBox_TextChanged(object sender, EventArgs e)
		{
			// Values outside 0–1 become 0. The name is then shown, and the open selection box is
			// synced only if it is showing this field's kind.
			if(keskbnTextBox.Value < 0 || keskbnTextBox.Value > 1) {
				keskbnTextBox.Value = 0;
			}
			kesnamTextBox.Text = EnumSelectBox.GetItemName(0, (int)keskbnTextBox.Value);
			if(enumSelectBox.Visible && enumSelectBox.Kind == 0) {
				enumSelectBox.SelectedIndex= (int)keskbnTextBox.Value;
			}
		}

		// 区分コード１ 退室時の処理
		private void kbncodTextBox1_Leave(object sender, EventArgs e) 
		{
			short code = (short)kbncodTextBox1.Value;
			if(code == denpyo.HeaderRec.kbncod1) {
				return;
			}
			// 区分マスタ読込
			KUBUNREC record = new KUBUNREC();
			if(kubunMst.GetRecord(record, kubunId1, code) == false) {
				if(code != 0) {
					ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetKubunIdName(kubunId1) + "コードは登録されていません");
					kbncodTextBox1.Value = 0;
					kbnnamTextBox1.Text = "";
					kbncodTextBox1.Focus();
					denpyo.HeaderRec.kbncod1 = 0;;
					return;
				}
			}
			kbnnamTextBox1.Text = record.kbnnam;
			denpyo.HeaderRec.kbncod1 = code;
		}

		//区分コード１ ダブルクリック時の処理
		private void kbncodTextBox1_DoubleClick(object sender, EventArgs e) 
		{
			// 区分選択ダイアログ
			KubunForm form = new KubunForm(kubunId1, true);
			if(form.ShowDialog() == DialogResult.OK) {
				kbncodTextBox1.Focus();
				kbncodTextBox1.Value = form.SelectedRecord.kbncod;
				SelectNextControl(ActiveControl, true, true, true, true);
			}
		}

		// 区分コード２ 退室時の処理
		private void kbncodTextBox2_Leave(object sender, EventArgs e) 
		{
			short code = (short)kbncodTextBox2.Value;
			if(code == denpyo.HeaderRec.kbncod2) {
				return;
			}
			// 区分マスタ読込
			KUBUNREC record = new KUBUNREC();
			if(kubunMst.GetRecord(record, kubunId2, code) == false) {
				if(code != 0) {
					ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetKubunIdName(kubunId2) + "コードは登録されていません");
					kbncodTextBox2.Value = 0;
					kbnnamTextBox2.Text = "";
					kbncodTextBox2.Focus();
					denpyo.HeaderRec.kbncod2 = 0;;
					return;
				}
			}
			kbnnamTextBox2.Text = record.kbnnam;
			denpyo.HeaderRec.kbncod2 = code;
		}

		// 区分コード２ ダブルクリック時の処理
		private void kbncodTextBox2_DoubleClick(object sender, EventArgs e) 
		{
			// 区分選択ダイアログ
			KubunForm form = new KubunForm(kubunId2, true);
			if(form.ShowDialog() == DialogResult.OK) {
				kbncodTextBox2.Focus();
				kbncodTextBox2.Value = form.SelectedRecord.kbncod;
				SelectNextControl(ActiveControl, true, true, true, true);
			}
		}

		// 納品区分 入室時の処理
		private void noukbnTextBox_Enter(object sender, EventArgs e) 
		{
			// The kind is 2 + tskkbn, and the selection handler maps both 2 and 3 back to this
			// field.
			enumSelectBox.Show(2 + tskkbn, new Point(noukbnTextBox.Right, noukbnTextBox.Bottom), denpyo.HeaderRec.noukbn);
			noukbnTextBox.Focus();
		}

		// 納品区分 退室時の処理
		private void noukbnTextBox_Leave(object sender, EventArgs e) 
		{
			byte oldValue = denpyo.HeaderRec.noukbn;
			denpyo.HeaderRec.noukbn = (byte)noukbnTextBox.Value;
			enumSelectBox.Hide();
			// Delivery type 2 hides columns in the grid, so the grid is repainted and totals
			// recalculated only when the value moves into or out of 2. For example, 1 → 3 does
			// nothing, while 1 → 2 repaints.
			if(	(denpyo.HeaderRec.noukbn == 2 && oldValue != 2) ||
				(denpyo.HeaderRec.noukbn != 2 && oldValue == 2) ) {
				meisaiGrid.Invalidate();
				CalcTotal(true, false);
			}
		}

		// 納品区分 値が変わったときの処理
		private void noukbnTextBox_TextChanged(object sender, EventArgs e)
		{
			// Accepted range is 0–3; anything else becomes 0.
			if(noukbnTextBox.Value < 0 || noukbnTextBox.Value > 3) {
				noukbnTextBox.Value = 0;
			}
			nounamTextBox.Text = EnumSelectBox.GetItemName(2 + tskkbn, (int)noukbnTextBox.Value);
			if(enumSelectBox.Visible && enumSelectBox.Kind == 2 + tskkbn) {
				enumSelectBox.SelectedIndex= (int)noukbnTextBox.Value;
			}
		}

		// 発注方法 入室時の処理
		private void hatkbnTextBox_Enter(object sender, EventArgs e) 
		{
			enumSelectBox.Show(1, new Point(hatkbnTextBox.Right, hatkbnTextBox.Bottom), denpyo.HeaderRec.hatkbn);
			hatkbnTextBox.Focus();
		}

		// 発注方法 退室時の処理
		private void hatkbnTextBox_Leave(object sender, EventArgs e) 
		{
			denpyo.HeaderRec.hatkbn = (byte)hatkbnTextBox.Value;
			enumSelectBox.Hide();
		}

		// 発注方法 値が変わったときの処理
		private void hatkbnTextBox_TextChanged(object sender, EventArgs e)
		{
			// Accepted range is 0–2; anything else becomes 0.
			if(hatkbnTextBox.Value < 0 || hatkbnTextBox.Value > 2) {
				hatkbnTextBox.Value = 0;
			}
			hatnamTextBox.Text = EnumSelectBox.GetItemName(1, (int)hatkbnTextBox.Value);
			if(enumSelectBox.Visible && enumSelectBox.Kind == 1) {
				enumSelectBox.SelectedIndex= (int)hatkbnTextBox.Value;
			}
		}

		// 納品予定日 ドロップダウンを閉じた時の処理
		private void nouhzkDateTimePicker_CloseUp(object sender, EventArgs e) 
		{
			// An empty picker drops out of the tab order, so SelectNextControl (tab stops only)
			// skips it until a date is set.
			nouhzkDateTimePicker.TabStop = (nouhzkDateTimePicker.Value != MyApplication.NullDate);
			nouhzkDateTimePicker.Focus();
			if(nouhzkDateTimePicker.Value != MyApplication.NullDate) {
				SendKeys.Send("{Right}");
			}
		}

		// 納品予定日 値が変わった時の処理
		private void nouhzkDateTimePicker_ValueChanged(object sender, EventArgs e) 
		{
			// Keeps the tab-stop rule in line when the value changes without the drop-down.
			nouhzkDateTimePicker.TabStop = (nouhzkDateTimePicker.Value != MyApplication.NullDate);
		}

		// 指示納期 ドロップダウンを閉じた時の処理
		private void snohzkDateTimePicker_CloseUp(object sender, EventArgs e) 
		{
			snohzkDateTimePicker.TabStop = (snohzkDateTimePicker.Value != MyApplication.NullDate);
			snohzkDateTimePicker.Focus();
			if(snohzkDateTimePicker.Value != MyApplication.NullDate) {
				SendKeys.Send("{Right}");
			}
		}

		// 指示納期 値が変わった時の処理
		private void snohzkDateTimePicker_ValueChanged(object sender, EventArgs e) 
		{
			snohzkDateTimePicker.TabStop = (snohzkDateTimePicker.Value != MyApplication.NullDate);
		}

		// 受渡発送日 ドロップダウンを閉じた時の処理
		private void jchhzkDateTimePicker_CloseUp(object sender, EventArgs e) 
		{
			jchhzkDateTimePicker.TabStop = (jchhzkDateTimePicker.Value != MyApplication.NullDate);
			jchhzkDateTimePicker.Focus();
			if(jchhzkDateTimePicker.Value != MyApplication.NullDate) {
				SendKeys.Send("{Right}");
			}
		}

		// 受渡発送日 値が変わった時の処理
		private void jchhzkDateTimePicker_ValueChanged(object sender, EventArgs e) 
		{
			jchhzkDateTimePicker.TabStop = (jchhzkDateTimePicker.Value != MyApplication.NullDate);
		}

		// 記事子 ダブルクリック時の処理
		private void tokkiTextBox_DoubleClick(object sender, EventArgs e) 
		{
			// The sender picks the phrase set: tokkiTextBox1 → 0, 2 → 1, 3 → 2, and any other
			// sender → 3.
			int kind = (sender == tokkiTextBox1 ? 0 : sender == tokkiTextBox2 ? 1 : sender == tokkiTextBox3 ? 2 : 3);
			ListSelectDialog dialog = new ListSelectDialog(CompanySetting.mit[kind].tokmds, CompanySetting.mit[kind].tokki, 1);
			if(dialog.ShowDialog() == DialogResult.OK) {
				((TextBox)sender).Text = dialog.SelectedString;
			}
		}

		// 明細 列挙型選択ボックス 移動イベント
		private void enumSelectBox_SelectedIndexChanged(object sender, EventArgs e) 
		{
			// Setting the value runs the field's TextChanged clamp and name lookup. Focusing it
			// and then moving on runs its Leave handler, which writes the value into the header.
			switch(enumSelectBox.Kind) {
				case 0:		// 決済区分
					keskbnTextBox.Value = enumSelectBox.SelectedIndex;
					keskbnTextBox.Focus();
					SelectNextControl(ActiveControl, true, true, true, true);
					break;
				case 1:		// 発注方法
					hatkbnTextBox.Value = enumSelectBox.SelectedIndex;
					hatkbnTextBox.Focus();
					SelectNextControl(ActiveControl, true, true, true, true);
					break;
				case 2:		// 納品区分
				case 3:
					noukbnTextBox.Value = enumSelectBox.SelectedIndex;
					noukbnTextBox.Focus();
					SelectNextControl(ActiveControl, true, true, true, true);
					break;
				default:
					break;
			}
		}

		// 印刷フォーム 値が変わった時の処理
		private void formComboBox_SelectedIndexChanged(object sender, EventArgs e) 
		{
			// The print-setting box is enabled when either combo selects a form.
			settingCheckBox.Enabled = (formComboBox.SelectedIndex > 0 || formComboBox2.SelectedIndex > 0);
		}
		

		///////////////////////////////////////////////////////
		// 明細部の各列に表示するデータを生成
		///////////////////////////////////////////////////////
		private void meisaiGrid_CellValueNeeded(object sender, HyperGridEventArgs e) 
		{
			// 行番号表示欄なら、行番号を表示する
			if(e.PaneKind == 2) {
				// Pane 2 shows 1-based row numbers.
				e.Value = e.RowIndex + 1;
			}
			// 明細部のレコードデータならば、レコードデータを表示する
			else if(e.PaneKind == 3) {
				HANBAIREC record = denpyo.MeisaiRecList[e.RowIndex];

				// 表示色を変更する
				meisaiGrid.DataFields[e.FieldIndex].TextBrush = (record.meikbn == 1 ? Brushes.Blue : Brushes.Black);

				// 納品科目が「仕訳のみ」のときは科目名のみ表示する
				if(denpyo.HeaderRec.noukbn == 2 && e.FieldIndex >= 10 && e.FieldIndex != 17) {	// 仕切額・Ｇ単価・粗利益率・粗利益・仕切単価を非表示にする
					e.Value = null;
					return;
				}

				// 各列のデータを表示する
				switch(e.FieldIndex) {
					// The four-digit year is cut to two digits by Substring(2), giving yy/MM/dd.
					// NullDate shows as blank.
					case	0:	e.Value = (record.kijitu != MyApplication.NullDate ? record.kijitu.ToString("yyyy/MM/dd").Substring(2) : "");			break;	// 納品日
					case	1:	e.Value = record.shncod;																									break;	// 商品コード
					case	2:	e.Value = record.shnnam;																									break;	// 商品名
					case	3:	e.Value = record.kikaku;																									break;	// 規格名
					case	4:	e.Value = record.irisu;																										break;	// 入数
					case	5:	e.Value = (decimal)record.idnum;																							break;	// 個体識別番号
					case	6:	e.Value = record.hakosu;																									break;	// 箱数
					case	7:	e.Value = record.barasu;																									break;	// 端数
					case	8:	e.Value = record.suryo;																										break;	// 数量
					case	9:	e.Value = record.tninam;																									break;	// 単位名称
					case	10:	e.Value = record.tanka;																										break;	// 単価
					case	11:	e.Value = record.kingak;																									break;	// 金額
					// tnkmod indexes the pair, so 0 shows 抜 and 1 shows 込. The cell is blank when
					// the amount is 0 or szekbn is 1.
					case	12:	e.Value = (record.kingak != 0 && record.szekbn != 1 ? (new string[]{"抜", "込"})[record.tnkmod] : "");						break;	// 消費税込抜
					case	13:	e.Value = record.gtanka;																									break;	// Ｇ単価
					case	14:	int arari = record.netgak - record.gkngak;
								// Margin rate is (netgak − gkngak) × 100 / kingak to one decimal.
								// For example, netgak 1200, gkngak 900 and kingak 1500 give 20.0%.
								// A zero amount shows blank instead of dividing.
								e.Value = (record.kingak == 0 ? string.Empty : String.Format("{0:0.0}%", (decimal)arari * 100 / (decimal)record.kingak));	break;	// 粗利益率
					case	15:	e.Value = record.netgak - record.gkngak;																					break;	// 粗利益
					case	16:	e.Value = record.btanka;																									break;	// 仕切単価
					case	17:	e.Value = record.tekiyo;																									break;	// 摘要
				}
			}
			else if(e.PaneKind == 5) {
				// Pane 5 is the footer. Field indexes not listed here get no value.
				switch(e.FieldIndex) {
					case	0:	e.Value = denpyo.Biko;																										break;	// 備考
					case	2:	e.Value = denpyo.KingakuGoukei;																								break;	// 合計金額
					case	4:	e.Value = denpyo.Keiyuze;																									break;	// 軽油税込
					case	6:	e.Value = denpyo.Syohize;																									break;	// 消費税
					case	8:	e.Value = denpyo.ZeikomiGoukei;																								break;	// 消費税込合計
					case	9:	e.Value = denpyo.GenkaGoukei;																								break;	// 原価合計
					case	10:	e.Value = denpyo.NetgakuGoukei - denpyo.GenkaGoukei;																		break;	// 粗利益合計
					case	11:	int arari = denpyo.NetgakuGoukei - denpyo.GenkaGoukei;
								// Uses the same rate formula as the line-level margin, applied to
								// slip totals, and is blank when the total amount is 0.
								e.Value = (denpyo.KingakuGoukei == 0 ? string.Empty : String.Format("{0:0.0}%", (decimal)arari * 100 / (decimal)denpyo.KingakuGoukei));	break;	// 粗利益率
					case	12:	e.Value = denpyo.BaikaGoukei;																								break;	// 売価合計
				}
			}
		}
		
		///////////////////////////////////////////////////////
		// 明細部データが変更された直後に、入力内容をチェック
		///////////////////////////////////////////////////////
		private void meisaiGrid_CellValidating(object sender, HyperGridEventArgs e) 
		{
			// 明細部のレコードデータならば、
			if(e.PaneKind == 3) {
				// Setting e.Cancel keeps the cell's bad value from being accepted.
				switch(e.FieldIndex) {
					case	0:	// 納品日欄
						// GetDate resolves the entered text against a base date: the slip date for
						// the first row, or the previous row's date for later rows.
						// DateTime.MaxValue marks text that could not be read.
						if(GetDate((string)e.Value, (e.RowIndex == 0 ? denpyo.HeaderRec.hizuke : denpyo.MeisaiRecList[e.RowIndex - 1].kijitu)) == DateTime.MaxValue) {
							ApplicationMessage.ShowErrorMessage("納品日に誤りがあります");
							e.Cancel = true;
							return;
						}
						break;
					case	1:	// 商品コード欄
						{
							string code = ((string)e.Value).Trim();
							// An empty product code is accepted without any check.
							if(code == String.Empty) {	// 空白ならば、チェックしない
								return;
							}
							// コード指定が "." ・・・・・・ ならば、コピー行指定として有効かどうかのチェックをする
							if(code == "." || code == ".." || code == "..." || code == "...." || code == ".....") {
								// A code of one to five dots is a copy-row reference. The dot
								// count must not exceed the row index, so "..." is rejected on row
								// index 2 and accepted from index 3 onward.
								if(e.RowIndex < code.Length) {
									ApplicationMessage.ShowErrorMessage("コピー行指定に誤りがあります");
									e.Cancel = true;
								}
								return;
							}
							// With Shift held and a customer set, the entry is read as the
							// customer's own product code and converted by
							// GetShyohinCodeFromAiteCode. An empty result means no match.
							if((ModifierKeys & Keys.Shift) == Keys.Shift && denpyo.HeaderRec.tskcod != string.Empty) {
								code = GetShyohinCodeFromAiteCode(code);
								if(code == string.Empty) {
									ApplicationMessage.ShowErrorMessage(MyApplication.GetTorisakiKindName(tskkbn) + "別商品マスタにはこの商品コードは登録されていません");
									e.Cancel = true;
									return;
								}
							}
							else {
								// 商品マスタ検索
								SYOHINREC record = new SYOHINREC();
								// Without Shift, or with no customer set, the code must exist in
								// the product master.
								if(!syohinMst.GetRecord(record, code)) {
									ApplicationMessage.ShowErrorMessage("この商品コードは登録されていません");
									e.Cancel = true;
									return;
								}
							}
							break;
						}
					case	5:	// 個体識別番号欄
						// The cell value is a boxed decimal, so it is unboxed as decimal before
						// narrowing to long for CheckCattleID.
						if(!CheckCattleID((long)(decimal)e.Value)) {
							ApplicationMessage.ShowErrorMessage("個体識別番号に誤りがあります");
							e.Cancel = true;
						}
						break;
				}
			}
		}
	}
}
