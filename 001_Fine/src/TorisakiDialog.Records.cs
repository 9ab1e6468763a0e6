/*
 * Collects the trading-partner fields on this dialog into a TORISAKIREC and a TorisakiOption,
 * whose text form is stored in optstr. It validates the code, name and carry-over date, compares
 * the result with the stored record, and saves through torisakiForm.UpdateRecord, optionally after
 * a Yes/No/Cancel prompt. SetComboBox fills the form-selection combo boxes in the item layout that
 * UpdateRecord depends on when it reads a special form name back.
 */
namespace Fine
{
	using System;
	using System.Media;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using System.Drawing.Imaging;
	using System.Drawing.Text;
	using System.Drawing.Printing;
	using FenviVan;
	using MapleReport;
	using MailKit;
	using MailKit.Net.Imap;
	using MailKit.Net.Pop3;
	using MailKit.Net.Smtp;
	using MimeKit;

	public partial class TorisakiDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// 取引先情報をDBに保存します。
		/// </summary>
		/// <param name="confirm">データに変更がある場合は保存の確認メッセージを表示するかどうか</param>
		/// <param name="forceClose">ダイアログを閉じる時はtrue(変更があれば必ず確認する)</param>
		/// <returns>取引先情報を保存できた場合はtrue、保存できなかった場合はfalse</returns>
		private bool UpdateRecord(bool confirm = false, bool forceClose = false)
		{
			TORISAKIREC rec = new TORISAKIREC();
			TorisakiOption opt = new TorisakiOption();
			rec.tskkbn = tskkbn;
			rec.tskcod = tskcodTextBox.Text.TrimEnd();
			rec.tsscod = tsscodTextBox.Text.TrimEnd();
			rec.tsknam = tsknamTextBox.Text.TrimEnd();
			rec.keisyo = (byte)keisyoComboBox.SelectedIndex;
			rec.shtnam = shtnamTextBox.Text.TrimEnd();
			rec.tntnam = tntnamTextBox.Text.TrimEnd();
			rec.zipcod = (int)zipcodTextBox.Value;
			rec.adres1 = adres1TextBox.Text.TrimEnd();
			rec.adres2 = adres2TextBox.Text.TrimEnd();
			rec.teleno = telenoTextBox.Text.TrimEnd();
			rec.faxno = faxnoTextBox.Text.TrimEnd();
			rec.email = emailTextBox.Text.TrimEnd();
			rec.keskbn = (byte)keskbnComboBox.SelectedIndex;
			rec.simkbn = (byte)simkbnTextBox.Value;
			rec.sknmon = (byte)sknmonComboBox.SelectedIndex;
			rec.sknkbn = (byte)sknkbnTextBox.Value;
			rec.sknlmt = (int)sknlmtTextBox.Value;
			rec.sknhou1 = (byte)sknhouComboBox1.SelectedIndex;
			rec.sknhou2 = (byte)sknhouComboBox2.SelectedIndex;
			rec.szecal = (byte)szecalComboBox.SelectedIndex;
			rec.szehas = (byte)szehasComboBox.SelectedIndex;
			rec.kbncod1 = (short)kbncodTextBox1.Value;
			rec.kbncod2 = (short)kbncodTextBox2.Value;
			rec.kkkflg1 = (byte)(kkkflgCheckBox1.Checked ? 1 : 0);
			rec.kkkflg2 = (byte)(kkkflgCheckBox2.Checked ? 1 : 0);
			rec.kkkflg3 = (byte)(kkkflgCheckBox3.Checked ? 1 : 0);
			rec.kkkflg4 = (byte)(kkkflgCheckBox4.Checked ? 1 : 0);
			rec.kkkflg5 = (byte)(kkkflgCheckBox5.Checked ? 1 : 0);
			rec.kkkflg6 = (byte)(kkkflgCheckBox6.Checked ? 1 : 0);
			rec.kkkflg7 = (byte)(kkkflgCheckBox7.Checked ? 1 : 0);
			rec.kkkflg8 = (byte)(kkkflgCheckBox8.Checked ? 1 : 0);
			// Form IDs are read only when tskkbn is 1; otherwise the four form fields keep
			// whatever a new TORISAKIREC holds.
			if (tskkbn == 1) {
				rec.nouform = (byte)((IDValue) nouhinsyoFormComboBox.SelectedItem).ID;
				// SetComboBox always appends "(その他)" last, so a special form, when present, sits
				// at Count - 2.
				if (rec.nouform == 9)					// 特殊フォーム
					opt.nouhinsyoForm = nouhinsyoFormComboBox.Items[nouhinsyoFormComboBox.Items.Count - 2].ToString();
				rec.seiform = (byte)((IDValue) seikyusyoFormComboBox.SelectedItem).ID;
				if (rec.seiform == 9)
					opt.seikyusyoForm = seikyusyoFormComboBox.Items[seikyusyoFormComboBox.Items.Count - 2].ToString();
				rec.okrform = (byte)((IDValue) okurijyoFormComboBox.SelectedItem).ID;
				if (rec.okrform == 9)
					opt.okurijyoForm = okurijyoFormComboBox.Items[okurijyoFormComboBox.Items.Count - 2].ToString();
				rec.rsvform = (byte)((IDValue) mitsumoriFormComboBox.SelectedItem).ID;
				if (rec.rsvform == 9)
					opt.mitsumoriForm = mitsumoriFormComboBox.Items[mitsumoriFormComboBox.Items.Count - 2].ToString();
			}
			rec.krdate = krdateDateTimePicker.Value.Date;
			rec.zandak = (int)zandakTextBox.Value;
			rec.biko = bikoTextBox.Text.TrimEnd();
			opt.biko2 = biko2TextBox.Text.TrimEnd();
			opt.biko3 = biko3TextBox.Text.TrimEnd();
			opt.nouhinsyoSend = (byte)(nouhinsyoSendCheckBox.Checked ? 1 : 0);
			opt.seikyusyoSend = (byte)(seikyusyoSendCheckBox.Checked ? 1 : 0);
			opt.mitsumoriSend = (byte)(mitsumoriSendCheckBox.Checked ? 1 : 0);
			rec.tnkmod = (byte)tnkmodComboBox.SelectedIndex;
			rec.btkmod = (byte)btkmodComboBox.SelectedIndex;
			rec.tnkrnk1 = (byte)tnkrnkComboBox1.SelectedIndex;
			rec.tnkrnk2 = (byte)tnkrnkComboBox2.SelectedIndex;
			rec.tnkrnk3 = (byte)tnkrnkComboBox3.SelectedIndex;
			rec.tnkrnk4 = (byte)tnkrnkComboBox4.SelectedIndex;
			rec.tnkrit1 = tnkritTextBox1.Value;
			rec.tnkrit2 = tnkritTextBox2.Value;
			rec.tnkrit3 = tnkritTextBox3.Value;
			rec.tnkrit4 = tnkritTextBox4.Value;
			rec.bzehas = (byte)bzehasComboBox.SelectedIndex;
			rec.knghas = (byte)knghasComboBox.SelectedIndex;
			rec.tnkunt = (byte)tnkuntComboBox.SelectedIndex;
			rec.tnkhas = (byte)tnkhasComboBox.SelectedIndex;
			// Bank account fields are read only when tskkbn is 1.
			if (tskkbn == 1) {
				rec.bnkcod = (short)bnkcodTextBox.Value;
				rec.bbrcod = (short)bbrcodTextBox.Value;
				rec.kozkbn = (byte)kozkbnComboBox.SelectedIndex;
				rec.kozano = (int)kozanoTextBox.Value;
				rec.meigui = meiguiTextBox.Text.Trim();
			}
			rec.syacod = (short)syacodTextBox.Value;
			rec.buncod = (short)buncodTextBox.Value;
			rec.jcucod = (int)jcucodTextBox.Value;
			rec.eosinf = this.eosinf;
			opt.eosHatchuForm = jusinFormTextBox1.Text;
			opt.eosKakuteiForm = jusinFormTextBox2.Text;
			opt.eosHenpinForm = jusinFormTextBox3.Text;
			opt.eosNebikiForm = jusinFormTextBox4.Text;
			opt.eosSiharaiForm = jusinFormTextBox5.Text;
			opt.eosNouhinForm = sosinFormTextBox1.Text;
			opt.eosSeikyuForm = sosinFormTextBox2.Text;
			opt.eosHatchuFile = jusinFileTextBox1.Text;
			opt.eosKakuteiFile = jusinFileTextBox2.Text;
			opt.eosHenpinFile = jusinFileTextBox3.Text;
			opt.eosNebikiFile = jusinFileTextBox4.Text;
			opt.eosSiharaiFile = jusinFileTextBox5.Text;
			opt.eosNouhinFile = sosinFileTextBox1.Text;
			opt.eosSeikyuFile = sosinFileTextBox2.Text;
			// Radio 2 maps to 1, radio 3 to 2 and radio 4 to 3; anything else, including radio 1,
			// gives 0.
			opt.snddat = (byte)(snddatRadioButton2.Checked ? 1 : snddatRadioButton3.Checked ? 2 : snddatRadioButton4.Checked ? 3 : 0);
			opt.noulst = (byte)(noulstRadioButton1.Checked ? 0 : 1);
			rec.denkbn1 = (short)dkbcodTextBox1.Value;
			rec.denkbn2 = (short)dkbcodTextBox2.Value;

			// The list is cleared first so that only the current rows are stored and no earlier
			// entries remain.
			opt.kpnrsnList.Clear();
			// Rows with code 0 are skipped. For example, code 5 with name "A" is stored as "05A";
			// the code is zero-padded to at least two digits.
			for (int i = 0; i < 8; i++) {
				if (kpncodTextBox[i].Value != 0) {
					string kpnrsn = string.Format("{0:00}{1}", kpncodTextBox[i].Value, kpnnamTextBox[i].Text.Trim());
					opt.kpnrsnList.Add(kpnrsn);
				}
			}
			opt.tokusyoOptName1 = tokusyoOptNameTextBox1.Text.Trim();
			opt.tokusyoOptLen1 = (byte)tokusyoOptLenNumericUpDown1.Value;
			opt.tokusyoOptName2 = tokusyoOptNameTextBox2.Text.Trim();
			opt.tokusyoOptLen2 = (byte)tokusyoOptLenNumericUpDown2.Value;
			rec.szetrm = (byte)szetrmGomboBox.SelectedIndex;
			rec.skscod = skscodTextBox.Text.Trim();
			opt.importFile1 = importFile1;
			opt.importFile2 = importFile2;
			opt.exportFile1 = exportFile1;
			opt.exportFile2 = exportFile2;
			// This must run after every opt field is set, because optstr is a snapshot of opt at
			// this point.
			rec.optstr = opt.ToString();

			rec.telnum = MyApplication.GetShortTeleNum(rec.teleno);
			// An empty code together with an empty name counts as nothing to save and returns true
			// without writing; a name without a code is an error.
			if (rec.tskcod == string.Empty) {
				if (rec.tsknam.Length > 0) {
					ApplicationMessage.ShowErrorMessage(MyApplication.GetTorisakiKindName(tskkbn) + "コードが入力されていません");
					return false;
				}
				return true;
			} else if (rec.tsknam.Length == 0) {
				ApplicationMessage.ShowErrorMessage(MyApplication.GetTorisakiKindName(tskkbn) + "名が入力されていません");
				return false;
			}
			// A carry-over date earlier than the system carry-over date is rejected.
			if (rec.krdate < MyApplication.SystemRec.krdate) {
				ApplicationMessage.ShowErrorMessage("繰越日をシステム繰越日より前にすることはできません");
				return false;
			}

			TORISAKIREC dbRec = new TORISAKIREC();
			// dbRec receives the stored record with the same key; the duplicate-code check below
			// treats a true result as meaning that such a record exists.
			bool result = torisakiMst.GetRecord(dbRec, rec);
			if (result) {
				// Outside edit mode 1, an existing record means the entered code collides with
				// another entry.
				if (editMode != 1) {
					ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "コードは既に登録されています");
					return false;
				}
				// For tskkbn 0 the form IDs are not taken from the screen, so rec's values are
				// copied into dbRec and the comparison ignores them.
				if (tskkbn == 0) {
					dbRec.nouform = rec.nouform;
					dbRec.seiform = rec.seiform;
					dbRec.okrform = rec.okrform;
					dbRec.rsvform = rec.rsvform;
				}
				// If nothing differs from the stored record, it returns success without prompting
				// or writing.
				if (rec.Eqauls(dbRec)) {
					return true;
				}
			}

			// On Cancel it returns false; on No it returns true and the edits are dropped without
			// saving.
			if (confirm || forceClose) {
				DialogResult ret = ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」の変更を保存しますか？", rec.tskcod, rec.tsknam), MessageBoxButtons.YesNoCancel);
				if (ret == DialogResult.Cancel) {
					return false;
				} else if (ret == DialogResult.No) {
					return true;
				}
			}
			// result tells the save call whether a stored record was found.
			return torisakiForm.UpdateRecord(rec, result);
		}

		/// <summary>
		/// フォームのコンボボックスを設定します
		/// </summary>
		private void SetComboBox(ComboBox comboBox, string[] forms, int id, string specialForm)
		{
			// Index 0 is always the "(印刷しない)" entry with ID 0, and it stays selected when id
			// matches nothing.
			comboBox.Items.Clear();
			comboBox.Items.Add(new IDValue(0, "(印刷しない)"));
			int ix = 0;
			// Each form gets the ID of its position plus one, and empty names are skipped, so IDs
			// can have gaps. For example, forms {"A","","B"} with id 3 gives items none, A(1),
			// B(3), and ix becomes 2.
			for (int i = 0; i < forms.Length; i++) {
				if (forms[i] != String.Empty) {
					if (id == i + 1) {
						ix = comboBox.Items.Count;
					}
					comboBox.Items.Add(new IDValue(i + 1, forms[i]));
				}
			}
			// The special form is added before "(その他)", which keeps it second to last so that
			// UpdateRecord finds it at Count - 2.
			if (id == 9) {
				ix = comboBox.Items.Count;
				comboBox.Items.Add(new IDValue(9, specialForm));
			}
			// "(その他)" shares ID 9 with the special form entry.
			comboBox.Items.Add(new IDValue(9, "(その他)"));
			comboBox.SelectedIndex = ix;
		}

		/// <summary>
		/// オブジェクトが不要になったときクリーンアップ作業を実行します
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer's components are released only on an explicit dispose, not during
			// finalization.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
