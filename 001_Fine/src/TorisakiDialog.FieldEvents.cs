/*
 * Holds the event handlers of a dialog that edits one trading-partner record of kind tskkbn. Code
 * boxes are checked on Leave against the masters kubunMst, torisakiMst, bankMst and branchMst, and
 * their picker buttons open modal selection forms. The EOS handlers find a row in the shared
 * eosFormControls and eosFileControls tables, where column 0 is a text box and column 1 its
 * button. SetDialogData fills every control from the record selected in torisakiForm, or from
 * CompanySetting defaults when editMode is 0. Its editMode also decides which tabs exist, and
 * tabControl_Selecting relies on the same value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine;

public partial class TorisakiDialog : Form {
	/// <summary>
	/// A nonzero code is looked up under kbnid2. An unknown code shows an error and puts focus
	/// back, leaving the old name in place. A zero code only clears the name.
	/// </summary>
	private void kbncodTextBox2_Leave(object sender, EventArgs e) {
		KUBUNREC kbnRec = new KUBUNREC();

		if (kbncodTextBox2.Value != 0) {
			if (!kubunMst.GetRecord(kbnRec, kbnid2, (short)kbncodTextBox2.Value)) {
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetKubunIdName(kbnid2) + "コードは登録されていません");
				kbncodTextBox2.Focus();
			} else {
				kbnnamTextBox2.Text = kbnRec.kbnnam;
			}
		} else {
			kbnnamTextBox2.Text = "";
		}
	}

	/// <summary>
	/// On OK both code and name are copied from the picked record, so they agree without going
	/// through the Leave lookup.
	/// </summary>
	private void kubunButton2_Click(object sender, EventArgs e) {
		KubunForm kubunForm = new KubunForm(kbnid2, subMode: true);
		DialogResult dialogResult = kubunForm.ShowDialog();

		if (dialogResult == DialogResult.OK) {
			kbncodTextBox2.Value = kubunForm.SelectedRecord.kbncod;
			kbnnamTextBox2.Text = kubunForm.SelectedRecord.kbnnam;
		}
	}

	/// <summary>
	/// The last item of the combo acts as a command to choose a file. Picking it opens
	/// FormSelectDialog(0), and on OK the chosen file name becomes an item with ID 9.
	/// </summary>
	private void formComboBox_SelectedIndexChanged(object sender, EventArgs e) {
		ComboBox combo = (ComboBox)sender;
		if (combo.SelectedIndex == combo.Items.Count - 1) {
			FormSelectDialog dialog = new FormSelectDialog(0);
			if (dialog.ShowDialog() == DialogResult.OK) {
				IDValue itemIdValue = new IDValue(9, dialog.SelectedFileName);

				// The second-to-last slot holds at most one ID 9 item, so a new pick replaces it.
				// Without one, the item is inserted before the final command item.
				if (((IDValue)combo.Items[combo.Items.Count - 2]).ID == 9) {
					combo.Items[combo.Items.Count - 2] = itemIdValue;
				} else {
					combo.Items.Insert(combo.Items.Count - 1, itemIdValue);
				}

				// Selecting the new item fires this handler again. Its index is now Count-2, not
				// the last, so nothing reopens.
				combo.SelectedItem = itemIdValue;
			}
		}
	}

	/// <summary>
	/// Same check as the classification box, under denkbnid1.
	/// </summary>
	private void dkbcodTextBox1_Leave(object sender, EventArgs e) {
		KUBUNREC kbnRec = new KUBUNREC();

		if (dkbcodTextBox1.Value != 0) {
			if (!kubunMst.GetRecord(kbnRec, denkbnid1, (short)dkbcodTextBox1.Value)) {
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetKubunIdName(denkbnid1) + "コードは登録されていません");
				dkbcodTextBox1.Focus();
			} else {
				dkbnamTextBox1.Text = kbnRec.kbnnam;
			}
		} else {
			dkbnamTextBox1.Text = "";
		}
	}

	/// <summary>
	/// Opens the classification picker for denkbnid1.
	/// </summary>
	private void denkbnButton1_Click(object sender, EventArgs e) {
		KubunForm kubunForm = new KubunForm(denkbnid1, subMode: true);
		DialogResult dialogResult = kubunForm.ShowDialog();

		if (dialogResult == DialogResult.OK) {
			dkbcodTextBox1.Value = kubunForm.SelectedRecord.kbncod;
			dkbnamTextBox1.Text = kubunForm.SelectedRecord.kbnnam;
		}
	}

	/// <summary>
	/// Same check under denkbnid2.
	/// </summary>
	private void dkbcodTextBox2_Leave(object sender, EventArgs e) {
		KUBUNREC kbnRec = new KUBUNREC();

		if (dkbcodTextBox2.Value != 0) {
			if (!kubunMst.GetRecord(kbnRec, denkbnid2, (short)dkbcodTextBox2.Value)) {
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetKubunIdName(denkbnid2) + "コードは登録されていません");
				dkbcodTextBox2.Focus();
			} else {
				dkbnamTextBox2.Text = kbnRec.kbnnam;
			}
		} else {
			dkbnamTextBox2.Text = "";
		}
	}

	/// <summary>
	/// Opens the classification picker for denkbnid2.
	/// </summary>
	private void denkbnButton2_Click(object sender, EventArgs e) {
		KubunForm kubunForm = new KubunForm(denkbnid2, subMode: true);
		DialogResult dialogResult = kubunForm.ShowDialog();

		if (dialogResult == DialogResult.OK) {
			dkbcodTextBox2.Value = kubunForm.SelectedRecord.kbncod;
			dkbnamTextBox2.Text = kubunForm.SelectedRecord.kbnnam;
		}
	}

	/// <summary>
	/// The lookup uses the trimmed text and the same kind tskkbn as the record being edited.
	/// </summary>
	private void skscodTextBox_Leave(object sender, EventArgs e) {
		TORISAKIREC torisakiRec = new TORISAKIREC();

		if (skscodTextBox.Text != string.Empty) {
			// A failed lookup keeps the old name and returns focus so the code can be corrected.
			if (!torisakiMst.GetRecord(torisakiRec, tskkbn, skscodTextBox.Text.Trim())) {
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "コードは登録されていません");
				skscodTextBox.Focus();
			} else {
				sksnamTextBox.Text = torisakiRec.tsknam;
			}
		} else {
			sksnamTextBox.Text = "";
		}
	}

	private void seikyusakiButton_Click(object sender, EventArgs e) {
		TorisakiForm torisakiForm = new TorisakiForm(tskkbn, subMode: true);
		DialogResult dialogResult = torisakiForm.ShowDialog();

		if (dialogResult == DialogResult.OK) {
			skscodTextBox.Text = torisakiForm.SelectedRecord.tskcod;
			sksnamTextBox.Text = torisakiForm.SelectedRecord.tsknam;
		}
	}

	/// <summary>
	/// Bank codes are cast to short for the lookup, and a zero code clears the name.
	/// </summary>
	private void bnkcodTextBox_Leave(object sender, EventArgs e) {
		BANKREC bankRec = new BANKREC();

		if (bnkcodTextBox.Value != 0) {
			if (!bankMst.GetRecord(bankRec, (short)bnkcodTextBox.Value)) {
				ApplicationMessage.ShowErrorMessage("この銀行コードは登録されていません");
				bnkcodTextBox.Focus();
			} else {
				bnknamTextBox.Text = bankRec.bnknam;
			}
		} else {
			bnknamTextBox.Text = "";
		}
	}

	private void bankButton_Click(object sender, EventArgs e) {
		BankForm bankForm = new BankForm(subMode: true);
		DialogResult dialogResult = bankForm.ShowDialog();

		if (dialogResult == DialogResult.OK) {
			bnkcodTextBox.Value = bankForm.SelectedRecord.bnkcod;
			bnknamTextBox.Text = bankForm.SelectedRecord.bnknam;
		}
	}

	/// <summary>
	/// The branch is looked up by the bank code currently in bnkcodTextBox plus the branch code.
	/// Changing the bank later does not re-check the branch here.
	/// </summary>
	private void bbrcodTextBox_Leave(object sender, EventArgs e) {
		BRANCHREC branchRec = new BRANCHREC();

		if (bbrcodTextBox.Value != 0) {
			if (!branchMst.GetRecord(branchRec, (short)bnkcodTextBox.Value, (short)bbrcodTextBox.Value)) {
				ApplicationMessage.ShowErrorMessage("この銀行支店コードは登録されていません");
				bbrcodTextBox.Focus();
			} else {
				bbrnamTextBox.Text = branchRec.bbrnam;
			}
		} else {
			bbrnamTextBox.Text = "";
		}
	}

	private void branchButton_Click(object sender, EventArgs e) {
		// The branch picker is limited to the bank code entered at the time of the click.
		BranchSelectDialog branchDialog = new BranchSelectDialog((short)bnkcodTextBox.Value);
		DialogResult dialogResult = branchDialog.ShowDialog();

		if (dialogResult == DialogResult.OK) {
			bbrcodTextBox.Value = branchDialog.SelectedRecord.bbrcod;
			bbrnamTextBox.Text = branchDialog.SelectedRecord.bbrnam;
		}
	}

	/// <summary>
	/// Searches the seven rows for the row whose button (column 1) sent the event. If none matches,
	/// index reaches 7 and the handler returns.
	/// </summary>
	private void selectFormButton_Click(object sender, EventArgs e) {
		int index = 0;

		while (index < 7 && sender != eosFormControls[index][1]) {
			++index;
		}

		if (index == 7) {
			return;
		}

		// Rows 0 to 4 are receive formats and ask for kind 1. Rows 5 and 6 ask for kind 2.
		FormSelectDialog dialog = new FormSelectDialog(index < 5 ? 1 : 2);
		DialogResult dialogResult = dialog.ShowDialog();

		if (dialogResult == DialogResult.OK) {
			((TextBox)eosFormControls[index][0]).Text = dialog.SelectedFileName;

			// A file can be chosen only once a format is set. Clearing the format also clears that
			// row's file name.
			eosFileControls[index][0].Enabled = dialog.SelectedFileName != string.Empty;
			eosFileControls[index][1].Enabled = dialog.SelectedFileName != string.Empty;

			if (dialog.SelectedFileName == string.Empty) {
				((TextBox)eosFileControls[index][0]).Text = "";
			}
		}
	}

	/// <summary>
	/// Finds the row whose file button (column 1 of eosFileControls) sent the event, exactly as
	/// selectFormButton_Click does.
	/// </summary>
	private void selectFileButton_Click(object sender, EventArgs e) {
		int index = 0;

		while (index < 7 && sender != eosFileControls[index][1]) {
			++index;
		}

		if (index == 7) {
			return;
		}

		// Receive rows use an open dialog, so the file must already exist.
		if (index < 5) ////////// 受信フォーマット（0～4）
        { 
			OpenFileDialog dialog = new OpenFileDialog();

			dialog.FileName = ((TextBox)eosFileControls[index][0]).Text;
			dialog.InitialDirectory = UserSetting.EOSReceiveFolder;
			dialog.Filter = "テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
			dialog.Title = "受信データを選択して下さい";
			// Index 2 is the second filter pair, so all files are shown first.
			dialog.FilterIndex = 2;
			dialog.RestoreDirectory = true;

			DialogResult dialogResult = dialog.ShowDialog();

			if (dialogResult == DialogResult.OK) {
				// The chosen path must start with the configured receive folder, compared as a
				// plain string prefix.
				if (!dialog.FileName.StartsWith(dialog.InitialDirectory)) {
					ApplicationMessage.ShowErrorMessage("このファイルは指定のフォルダには在りません");
					return;
				}

				// Only the path relative to the folder is stored. With folder "R" and file
				// "R\sub\a.txt", the cut gives "\sub\a.txt", then the separator is stripped to
				// "sub\a.txt".
				string fileName = dialog.FileName.Substring(dialog.InitialDirectory.Length);

				if (fileName.StartsWith("\\") || fileName.StartsWith("/")) {
					fileName = fileName.Substring(1);
				}

				((TextBox)eosFileControls[index][0]).Text = fileName;
			}
		}
        else ////////////////////// 送信フォーマット（5～6）
        { 
			// Send rows use a save dialog so a file that does not exist yet can be named. The
			// folder check and the relative path work as in the receive branch.
			SaveFileDialog dialog = new SaveFileDialog();

			dialog.FileName = ((TextBox)eosFileControls[index][0]).Text;
			dialog.InitialDirectory = UserSetting.EOSSendFolder;
			dialog.Filter = "テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
			dialog.Title = "送信データを選択して下さい";
			dialog.FilterIndex = 2;
			dialog.RestoreDirectory = true;

			DialogResult dialogResult = dialog.ShowDialog();

			if (dialogResult == DialogResult.OK) {
				if (!dialog.FileName.StartsWith(dialog.InitialDirectory)) {
					ApplicationMessage.ShowErrorMessage("このファイルは指定のフォルダには在りません");
					return;
				}

				// The folder prefix is cut off so that only the relative name is stored.
				string fileName = dialog.FileName.Substring(dialog.InitialDirectory.Length);

				if (fileName.StartsWith("\\") || fileName.StartsWith("/")) {
					fileName = fileName.Substring(1);
				}

				((TextBox)eosFileControls[index][0]).Text = fileName;
			}
		}
	}

	/// <summary>
	/// Unless editMode is 1, tabs 5 to 7 cannot be opened. The message says to register the record
	/// first, and the tab change is cancelled.
	/// </summary>
	private void tabControl_Selecting(object sender, TabControlCancelEventArgs e) {
		if (editMode != 1) {
			if (e.TabPage == tabPage5 || e.TabPage == tabPage6 || e.TabPage == tabPage7) {
				ApplicationMessage.ShowErrorMessage(string.Format("支店、" + CompanySetting.hsknam[tskkbn] + "、商品情報は一度{0}を登録した後に行って下さい", MyApplication.GetTorisakiKindName(tskkbn)));

				e.Cancel = true;
				return;
			}
		}

		// Entering tab 3 re-applies the rule from SetDialogData, because szecalComboBox may have
		// changed: the szetrm group shows only for indexes 0, 3 or 4.
		if (e.TabPage == tabPage3) {
			szetrmGroupBox.Visible = szecalComboBox.SelectedIndex == 0 || szecalComboBox.SelectedIndex == 3 || szecalComboBox.SelectedIndex == 4;
		}
	}

	/// <summary>
	/// Rows 0 and 6 are three-control header rows, and every other row has five controls. Each
	/// control from column 1 on is moved to its left neighbour's Right edge, keeping its Top.
	/// </summary>
	private void jusinGroupBox_SizeChanged(object sender, EventArgs e) {
		Control[][] labelList = {
			new Control[] {
				jusinLabel,
				jusinFormLabel,
				jusinFilelabel
			},
			new Control[] {
				jusinKindLabel1,
				jusinFormTextBox1,
				jusinFormButton1,
				jusinFileTextBox1,
				jusinFileButton1
			},
			new Control[] {
				jusinKindLabel2,
				jusinFormTextBox2,
				jusinFormButton2,
				jusinFileTextBox2,
				jusinFileButton2
			},
			new Control[] {
				jusinKindLabel3,
				jusinFormTextBox3,
				jusinFormButton3,
				jusinFileTextBox3,
				jusinFileButton3
			},
			new Control[] {
				jusinKindLabel4,
				jusinFormTextBox4,
				jusinFormButton4,
				jusinFileTextBox4,
				jusinFileButton4
			},
			new Control[] {
				jusinKindLabel5,
				jusinFormTextBox5,
				jusinFormButton5,
				jusinFileTextBox5,
				jusinFileButton5
			},
			new Control[] {
				sosinLabel,
				sosinFormLabel,
				sosinFilelabel
			},
			new Control[] {
				sosinKindLabel1,
				sosinFormTextBox1,
				sosinFormButton1,
				sosinFileTextBox1,
				sosinFileButton1
			},
			new Control[] {
				sosinKindLabel2,
				sosinFormTextBox2,
				sosinFormButton2,
				sosinFileTextBox2,
				sosinFileButton2
			}
		};

		// For example, a client width of 612 and a jusinLabel width of 100 give (612-100-12)/2 =
		// 250. A 30-wide button then gives 220, so each text box plus its button lines up under a
		// 250-wide header column.
		int line1Width = (jusinGroupBox.ClientSize.Width - jusinLabel.Width - 12) / 2;
		int line4Width = line1Width - jusinFormButton1.Width;

		for (int row = 0; row < 9; row++) {
			for (int column = 1; column < labelList[row].Length; column++) {
				Control control = labelList[row][column];

				// The width is set after the move within the same pass, so the next column reads
				// an already final Right edge.
				control.Location = new Point(labelList[row][column - 1].Right, control.Top);

				if (row == 0 || row == 6) {
					control.Width = line1Width;
				} else if (column == 1 || column == 3) {
					// Only the form and file text boxes (columns 1 and 3) stretch. Buttons keep
					// their width.
					control.Width = line4Width;
				}
			}
		}
	}

	private void closeButton_Click(object sender, EventArgs e) {
		// The dialog stays open when saving fails, so the user can correct the entry.
		// Under Mono a button's own result closes the dialog even after the handler sets None, so it closes only here.
		if (!UpdateRecord(forceClose: true)) {
			DialogResult = DialogResult.None;
		} else {
			DialogResult = DialogResult.Cancel;
		}
	}

	/// <summary>
	/// Loads the dialog from torisakiForm's selected record. Mode 0 builds a new record, mode 1
	/// edits the record, and mode 2 copies everything but the code.
	/// </summary>
	private void SetDialogData() {
		bool hasPreviousRecord = false;
		bool hasNextRecord = false;

		TORISAKIREC torisakiRec = null;

		if (torisakiForm.SelectedRecord != null) {
			// The clone is used both to fill the controls and to ask torisakiForm whether there
			// are neighbour records for the navigation buttons.
			torisakiRec = (TORISAKIREC)torisakiForm.SelectedRecord.Clone();

			hasPreviousRecord = torisakiForm.HasPreviousRecord(torisakiRec);
			hasNextRecord = torisakiForm.HasNextRecord(torisakiRec);
		} else {
			// With nothing selected, the dialog always starts a new record.
			editMode = 0;
		}

		if (editMode == 0) {
			torisakiRec = new TORISAKIREC();

			// For kind 1 each form flag becomes 1 when the company's first form name for that
			// document is non-empty.
			if (tskkbn == 1) //得意先
            { 
				torisakiRec.nouform = (byte)(CompanySetting.noufrm[0] == string.Empty ? 0 : 1);
				torisakiRec.seiform = (byte)(CompanySetting.seifrm[0] == string.Empty ? 0 : 1);
				torisakiRec.okrform = (byte)(CompanySetting.okrfrm[0] == string.Empty ? 0 : 1);
				torisakiRec.rsvform = (byte)(CompanySetting.mitfrm[0] == string.Empty ? 0 : 1);
			}

			torisakiRec.tnkmod = 2;
			torisakiRec.simkbn = CompanySetting.simkbn[tskkbn];
			torisakiRec.sknmon = CompanySetting.sknmon[tskkbn];
			torisakiRec.sknkbn = CompanySetting.sknkbn[tskkbn];
			torisakiRec.szecal = CompanySetting.szecal[tskkbn];
			torisakiRec.szehas = CompanySetting.szehas[tskkbn];
			torisakiRec.btkmod = 2;
			// The bzehas default reads CompanySetting.szehas[2] whatever tskkbn is.
			torisakiRec.bzehas = CompanySetting.szehas[2];
			torisakiRec.knghas = CompanySetting.knghas[tskkbn];
			torisakiRec.tnkunt = CompanySetting.tnkunt[tskkbn];
			torisakiRec.tnkhas = CompanySetting.tnkhas[tskkbn];
			torisakiRec.krdate = MyApplication.SystemRec.krdate;
		}

		// The option string carries the fields that TORISAKIREC has no column for: form names, EOS
		// settings, remarks 2 and 3, and the kpnrsn list.
		TorisakiOption torisakiOpt = new TorisakiOption(torisakiRec.optstr);

		// In mode 2 the code is blanked so a new one must be entered. In mode 1 the box is
		// read-only and skipped by Tab.
		tskcodTextBox.Text = editMode == 2 ? "" : torisakiRec.tskcod;
		tskcodTextBox.ReadOnly = editMode == 1;
		tskcodTextBox.TabStop = editMode != 1;
		tsscodTextBox.Text = torisakiRec.tsscod;
		tsknamTextBox.Text = torisakiRec.tsknam;
		keisyoComboBox.SelectedIndex = torisakiRec.keisyo;
		shtnamTextBox.Text = torisakiRec.shtnam;
		tntnamTextBox.Text = torisakiRec.tntnam;
		zipcodTextBox.Value = torisakiRec.zipcod;
		adres1TextBox.Text = torisakiRec.adres1;
		adres2TextBox.Text = torisakiRec.adres2;
		telenoTextBox.Text = torisakiRec.teleno;
		faxnoTextBox.Text = torisakiRec.faxno;
		emailTextBox.Text = torisakiRec.email;

		keskbnComboBox.SelectedIndex = torisakiRec.keskbn;
		simkbnTextBox.Value = torisakiRec.simkbn;

		sknmonComboBox.SelectedIndex = torisakiRec.sknmon;
		sknkbnTextBox.Value = torisakiRec.sknkbn;
		sknlmtTextBox.Value = torisakiRec.sknlmt;
		sknhouComboBox1.SelectedIndex = torisakiRec.sknhou1;
		sknhouComboBox2.SelectedIndex = torisakiRec.sknhou2;
		szecalComboBox.SelectedIndex = torisakiRec.szecal;
		szehasComboBox.SelectedIndex = torisakiRec.szehas;

		kbncodTextBox1.Value = torisakiRec.kbncod1;
		// Names are read from the masters rather than stored in the record.
		kbnnamTextBox1.Text = kubunMst.GetName(kbnid1, torisakiRec.kbncod1);
		kbncodTextBox2.Value = torisakiRec.kbncod2;
		kbnnamTextBox2.Text = kubunMst.GetName(kbnid2, torisakiRec.kbncod2);
		kkkflgCheckBox1.Checked = torisakiRec.kkkflg1 != 0;
		kkkflgCheckBox2.Checked = torisakiRec.kkkflg2 != 0;
		kkkflgCheckBox3.Checked = torisakiRec.kkkflg3 != 0;
		kkkflgCheckBox4.Checked = torisakiRec.kkkflg4 != 0;
		kkkflgCheckBox5.Checked = torisakiRec.kkkflg5 != 0;
		kkkflgCheckBox6.Checked = torisakiRec.kkkflg6 != 0;
		kkkflgCheckBox7.Checked = torisakiRec.kkkflg7 != 0;
		kkkflgCheckBox8.Checked = torisakiRec.kkkflg8 != 0;

		// Only kind 1 has document-form combos. They are filled from the company's form lists, the
		// record's flag and the option's form name.
		if (tskkbn == 1) //得意先
        { 
			SetComboBox(nouhinsyoFormComboBox, CompanySetting.noufrm, torisakiRec.nouform, torisakiOpt.nouhinsyoForm);
			SetComboBox(seikyusyoFormComboBox, CompanySetting.seifrm, torisakiRec.seiform, torisakiOpt.seikyusyoForm);
			SetComboBox(okurijyoFormComboBox, CompanySetting.okrfrm, torisakiRec.okrform, torisakiOpt.okurijyoForm);
			SetComboBox(mitsumoriFormComboBox, CompanySetting.mitfrm, torisakiRec.rsvform, torisakiOpt.mitsumoriForm);
		}

		krdateDateTimePicker.Value = torisakiRec.krdate;
		zandakTextBox.Value = torisakiRec.zandak;
		
		bikoTextBox.Text = torisakiRec.biko;
		biko2TextBox.Text = torisakiOpt.biko2;
		biko3TextBox.Text = torisakiOpt.biko3;

		nouhinsyoSendCheckBox.Checked = (torisakiOpt.nouhinsyoSend == 1);
		seikyusyoSendCheckBox.Checked = (torisakiOpt.seikyusyoSend == 1);
		mitsumoriSendCheckBox.Checked = (torisakiOpt.mitsumoriSend == 1);
		
		tnkmodComboBox.SelectedIndex = torisakiRec.tnkmod;
		btkmodComboBox.SelectedIndex = torisakiRec.btkmod;

		tnkrnkComboBox1.SelectedIndex = torisakiRec.tnkrnk1;
		tnkrnkComboBox2.SelectedIndex = torisakiRec.tnkrnk2;
		tnkrnkComboBox3.SelectedIndex = torisakiRec.tnkrnk3;
		tnkrnkComboBox4.SelectedIndex = torisakiRec.tnkrnk4;
		tnkritTextBox1.Value = torisakiRec.tnkrit1;
		tnkritTextBox2.Value = torisakiRec.tnkrit2;
		tnkritTextBox3.Value = torisakiRec.tnkrit3;
		tnkritTextBox4.Value = torisakiRec.tnkrit4;

		bzehasComboBox.SelectedIndex = torisakiRec.bzehas;
		knghasComboBox.SelectedIndex = torisakiRec.knghas;
		tnkuntComboBox.SelectedIndex = torisakiRec.tnkunt;
		tnkhasComboBox.SelectedIndex = torisakiRec.tnkhas;

		// The sub-lists are keyed by the record's code, which is the default record's code in new
		// mode.
		sitenList.TorisakiCode = torisakiRec.tskcod;
		sitenList.ShowData();
		hassosakiList.TorisakiCode = torisakiRec.tskcod;
		hassosakiList.ShowData();
		tokusyoList.TorisakiCode = torisakiRec.tskcod;
		tokusyoList.TankaMode = torisakiRec.tnkmod;
		tokusyoList.BaikaTankaMode = torisakiRec.btkmod;
		tokusyoList.TorisakiOption = torisakiOpt;
		tokusyoList.ShowData();

		// Bank account fields exist only for kind 1. Their names also come from the masters.
		if (tskkbn == 1) //得意先
        { 
			bnkcodTextBox.Value = torisakiRec.bnkcod;
			bnknamTextBox.Text = bankMst.GetName(torisakiRec.bnkcod);
			bbrcodTextBox.Value = torisakiRec.bbrcod;
			bbrnamTextBox.Text = branchMst.GetName(torisakiRec.bnkcod, torisakiRec.bbrcod);
			kozkbnComboBox.SelectedIndex = torisakiRec.kozkbn;
			kozanoTextBox.Value = torisakiRec.kozano;
			meiguiTextBox.Text = torisakiRec.meigui;
		}

		syacodTextBox.Value = torisakiRec.syacod;
		buncodTextBox.Value = torisakiRec.buncod;
		jcucodTextBox.Value = torisakiRec.jcucod;

		// eosinf is kept in a field, not in a control.
		eosinf = torisakiRec.eosinf;

		jusinFormTextBox1.Text = torisakiOpt.eosHatchuForm;
		jusinFormTextBox2.Text = torisakiOpt.eosKakuteiForm;
		jusinFormTextBox3.Text = torisakiOpt.eosHenpinForm;
		jusinFormTextBox4.Text = torisakiOpt.eosNebikiForm;
		jusinFormTextBox5.Text = torisakiOpt.eosSiharaiForm;
		sosinFormTextBox1.Text = torisakiOpt.eosNouhinForm;
		sosinFormTextBox2.Text = torisakiOpt.eosSeikyuForm;
		jusinFileTextBox1.Text = torisakiOpt.eosHatchuFile;
		jusinFileTextBox2.Text = torisakiOpt.eosKakuteiFile;
		jusinFileTextBox3.Text = torisakiOpt.eosHenpinFile;
		jusinFileTextBox4.Text = torisakiOpt.eosNebikiFile;
		jusinFileTextBox5.Text = torisakiOpt.eosSiharaiFile;
		sosinFileTextBox1.Text = torisakiOpt.eosNouhinFile;
		sosinFileTextBox2.Text = torisakiOpt.eosSeikyuFile;

		// Applies the same rule as selectFormButton_Click: a row's file box and button are enabled
		// only when its format name is non-empty.
		for (int i = 0; i < 7; i++) {
			eosFileControls[i][0].Enabled = ((TextBox)eosFormControls[i][0]).Text != string.Empty;
			eosFileControls[i][1].Enabled = ((TextBox)eosFormControls[i][0]).Text != string.Empty;
		}

		// A snddat value outside 0 to 3 leaves every radio button unchecked.
		snddatRadioButton1.Checked = (torisakiOpt.snddat == 0);
		snddatRadioButton2.Checked = (torisakiOpt.snddat == 1);
		snddatRadioButton3.Checked = (torisakiOpt.snddat == 2);
		snddatRadioButton4.Checked = (torisakiOpt.snddat == 3);
		noulstRadioButton1.Checked = (torisakiOpt.noulst == 0);
		noulstRadioButton2.Checked = (torisakiOpt.noulst == 1);

		dkbcodTextBox1.Value = torisakiRec.denkbn1;
		dkbnamTextBox1.Text = kubunMst.GetName(denkbnid1, torisakiRec.denkbn1);
		dkbcodTextBox2.Value = torisakiRec.denkbn2;
		dkbnamTextBox2.Text = kubunMst.GetName(denkbnid2, torisakiRec.denkbn2);

		// Up to eight kpnrsn entries are shown, and extra ones are ignored. Each entry's first two
		// characters are parsed as a byte code and the rest is the name, so "05abc" gives code 5
		// and name "abc". Unused rows are set to 0 and empty.
		for (int i = 0; i < 8; i++) {
			if (i < torisakiOpt.kpnrsnList.Count) {
				string kpnrsn = torisakiOpt.kpnrsnList[i];
				kpncodTextBox[i].Value = byte.Parse(kpnrsn.Substring(0, 2));
				kpnnamTextBox[i].Text = kpnrsn.Substring(2);
			} else {
				kpncodTextBox[i].Value = 0;
				kpnnamTextBox[i].Text = "";
			}
		}

		tokusyoOptNameTextBox1.Text = torisakiOpt.tokusyoOptName1;
		tokusyoOptLenNumericUpDown1.Value = torisakiOpt.tokusyoOptLen1;
		tokusyoOptNameTextBox2.Text = torisakiOpt.tokusyoOptName2;
		tokusyoOptLenNumericUpDown2.Value = torisakiOpt.tokusyoOptLen2;

		// The same index rule as tabControl_Selecting, here based on the stored szecal.
		szetrmGroupBox.Visible = torisakiRec.szecal == 0 || torisakiRec.szecal == 3 || torisakiRec.szecal == 4;

		szetrmGomboBox.SelectedIndex = torisakiRec.szetrm;

		skscodTextBox.Text = torisakiRec.skscod;
		sksnamTextBox.Text = torisakiMst.GetName(tskkbn, torisakiRec.skscod);

		// The import and export file settings are kept in fields only.
		importFile1 = torisakiOpt.importFile1;
		importFile2 = torisakiOpt.importFile2;
		exportFile1 = torisakiOpt.exportFile1;
		exportFile2 = torisakiOpt.exportFile2;

		// Tabs 5 to 7 exist only when editing a saved record. If tab 3 is present and not last, it
		// is moved to the end so it follows the re-added tabs.
		if (editMode == 1) {
			if (!tabControl.TabPages.Contains(tabPage5)) {
				tabControl.TabPages.Add(tabPage5);
			}

			if (!tabControl.TabPages.Contains(tabPage6)) {
				tabControl.TabPages.Add(tabPage6);
			}

			if (!tabControl.TabPages.Contains(tabPage7)) {
				tabControl.TabPages.Add(tabPage7);
			}

			int index = tabControl.TabPages.IndexOf(tabPage3);

			if (index >= 0 && index < tabControl.TabPages.Count - 1) {
				tabControl.TabPages.Remove(tabPage3);
				tabControl.TabPages.Add(tabPage3);
			}
		} else {
			// In other modes the three tabs are removed, which matches the refusal in
			// tabControl_Selecting.
			if (tabControl.TabPages.Contains(tabPage5)) {
				tabControl.TabPages.Remove(tabPage5);
			}

			if (tabControl.TabPages.Contains(tabPage6)) {
				tabControl.TabPages.Remove(tabPage6);
			}

			if (tabControl.TabPages.Contains(tabPage7)) {
				tabControl.TabPages.Remove(tabPage7);
			}
		}

		// First and Previous share one flag, Next and Last share the other. Deletion is possible
		// only in mode 1.
		moveFirstButton.Enabled = hasPreviousRecord;
		movePreviousButton.Enabled = hasPreviousRecord;
		moveNextButton.Enabled = hasNextRecord;
		moveLastButton.Enabled = hasNextRecord;
		deleteButton.Enabled = editMode == 1;
		
		// Focus goes to the code box when a code must be entered, and otherwise to the name box.
		if (editMode != 1) {
			tskcodTextBox.Focus();
		} else {
			tsknamTextBox.Focus();
		}
	}
}
