/*
 * Edits one account at a time in a modal dialog that works through the owning AccountForm. The
 * form supplies the selected record, moves the selection, and does the actual insert, update and
 * delete. SetDialogData fills the controls from the selected record or a blank one, according to
 * editMode. UpdateRecord reads the controls back, validates them, and saves through AccountForm
 * when something changed. The move, add and close actions run UpdateRecord first and continue only
 * if it returns true, so pending edits are settled before the shown record changes.
 */
using System;
using System.Windows.Forms;

namespace Fine
{
	public class AccoutDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton moveFirstButton;
		private System.Windows.Forms.ToolStripButton movePreviousButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton moveNextButton;
		private System.Windows.Forms.ToolStripButton moveLastButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton addNewButton;
		private System.Windows.Forms.ToolStripButton deleteButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.Label actcodLabel;
		private FenviVan.MultiByteTextBox actnamTextBox;		
		private System.Windows.Forms.Label actnamLabel;
		private FenviVan.NumericTextBox actcodTextBox;
		private System.Windows.Forms.Label roleLabel;
		private System.Windows.Forms.ComboBox roleComboBox;
		private System.Windows.Forms.TextBox paswrdTextBox;
		private System.Windows.Forms.Label paswrdLabel;
		private System.Windows.Forms.TextBox useridTextBox;
		private System.Windows.Forms.Label useridLabel;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region パラメータ

		/// <summary>
		/// Insert shows a blank record with an editable code; Update shows the selected record with
		/// the code locked; CopyInsert shows the selected record's values with the code reset to 0.
		/// </summary>
		private const int EditModeInsert = 0;
		private const int EditModeUpdate = 1;
		private const int EditModeCopyInsert = 2;

		private int editMode;
		/// <summary>
		/// Write-only; the caller picks the starting mode, and the dialog switches to Update after
		/// moving and to Insert after saving or deleting.
		/// </summary>
		public int EditMode
		{
			set
			{
				editMode = value;
			}
		}

		/// <summary>
		/// Must be set before Load, because SetDialogData dereferences it and every save, delete
		/// and move goes through it.
		/// </summary>
		private AccountForm accountForm;
		public AccountForm AccountForm
		{
			set
			{
				accountForm = value;
			}
		}

		#endregion

		#region 作業用パラメータ

		private AccountMst accountMst;
		/// <summary>
		/// Stored password of the shown record; the text box shows only a six-asterisk placeholder,
		/// so UpdateRecord writes this back when the placeholder is left untouched.
		/// </summary>
		private string orgPassword;

		#endregion

		public AccoutDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			accountMst = new AccountMst();
		}

		private void AccountDialog_Load(object sender, System.EventArgs e)
		{
			//
			// ダイアログの初期データを設定する
			//
			SetDialogData();
		}

		private void AccountDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter acts like Tab: Shift+Enter moves backward, and any other modifier state moves
			// forward; KeyPreview lets the form see the key before the focused control.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				bool forward = (e.Modifiers != Keys.Shift);
				SelectNextControl(ActiveControl, forward, true, true, true);

				e.Handled = true;
			} 
		}

		private void AccountDialog_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Swallows the Enter character so the control that lost focus in KeyDown does not also
			// receive it.
			if (e.KeyChar != (char)Keys.Enter)
			{
				return;
			}

			e.Handled = true;
		}

		private void moveFirstButton_Click(object sender, System.EventArgs e)
		{
			// A validation error or a Cancel in the save prompt leaves the dialog on the current
			// record; a failed move changes nothing either.
			if (!UpdateRecord(true))
			{
				return;
			}

			if (!accountForm.MoveSelectedRecord(FenviVan.SetViewRecordMode.First))
			{
				return;
			}

			editMode = EditModeUpdate;
			SetDialogData();
		}

		private void movePreviousButton_Click(object sender, System.EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				return;
			}

			if (!accountForm.MoveSelectedRecord(FenviVan.SetViewRecordMode.Previous))
			{
				return;
			}

			editMode = EditModeUpdate;
			SetDialogData();
		}

		private void moveNextButton_Click(object sender, System.EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				return;
			}

			if (!accountForm.MoveSelectedRecord(FenviVan.SetViewRecordMode.Next))
			{
				return;
			}

			editMode = EditModeUpdate;
			SetDialogData();
		}

		private void moveLastButton_Click(object sender, System.EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				return;
			}

			if (!accountForm.MoveSelectedRecord(FenviVan.SetViewRecordMode.Last))
			{
				return;
			}

			editMode = EditModeUpdate;
			SetDialogData();
		}

		private void addNewButton_Click(object sender, System.EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				return;
			}

			editMode = EditModeInsert;
			SetDialogData();
		}

		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			// The record is reread by the code in the box, so a code with no row deletes nothing.
			ACCOUNTREC accountRec = new ACCOUNTREC();
			if (!accountMst.GetRecord(accountRec, (short)actcodTextBox.Value))
			{
				return;
			}

			if (!accountForm.DeleteRecord(accountRec))
			{
				return;
			}

			editMode = EditModeInsert;
			SetDialogData();
		}

		private void saveButton_Click(object sender, System.EventArgs e)
		{
			// false skips the Yes/No/Cancel prompt; a blank form (code 0, no name) also returns
			// true and simply resets to Insert.
			if (!UpdateRecord(false))
			{
				return;
			}

			this.editMode = EditModeInsert;
			SetDialogData();
		}

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			// Under Mono a button's own result closes the dialog even after the handler sets None, so it closes only here
			if (!UpdateRecord(true))
			{
				// None keeps the dialog open when the pending edits were rejected or cancelled.
				DialogResult = DialogResult.None;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// ダイアログの初期データを設定する
		/// </summary>
		private void SetDialogData()
		{
			bool hasPreviousRecord = false;
			bool hasNextRecord = false;

			ACCOUNTREC ActRec = null;
			// A clone keeps display edits off the form's selected record; with no selection the
			// dialog falls back to Insert.
			if (accountForm.SelectedRecord != null)
			{
				ActRec = (ACCOUNTREC)accountForm.SelectedRecord.Clone();
				hasPreviousRecord = accountForm.HasPreviousRecord(ActRec);
				hasNextRecord = accountForm.HasNextRecord(ActRec);
			}
			else
			{
				editMode = EditModeInsert;
			}

			// The blank record replaces the clone, but the previous/next flags taken from the
			// selection still drive the move buttons.
			if (editMode == EditModeInsert)
			{
				ActRec = new ACCOUNTREC();
			}

			//
			// テキストボックスに表示
			//
			actcodTextBox.Value = (editMode == EditModeCopyInsert ? 0 : ActRec.actcod);
			actcodTextBox.ReadOnly = (editMode == EditModeUpdate);
			actcodTextBox.TabStop = (editMode == EditModeUpdate ? false : true);
			actnamTextBox.Text = ActRec.actnam;
			// role is used directly as the list index, so values 0 to 2 map to the three combo
			// entries.
			roleComboBox.SelectedIndex = ActRec.role;
			useridTextBox.Text = ActRec.userid;
			paswrdTextBox.Text = (ActRec.paswrd == "" ? "" : "******");
			orgPassword = ActRec.paswrd;

			//
			// 移動ボタンの Enabled を設定する
			//
			moveFirstButton.Enabled = hasPreviousRecord;
			movePreviousButton.Enabled = hasPreviousRecord;
			moveNextButton.Enabled = hasNextRecord;
			moveLastButton.Enabled = hasNextRecord;
			deleteButton.Enabled = (editMode == EditModeUpdate);

			//
			// フォーカスを設定
			//
			if (editMode != EditModeUpdate)
			{
				actcodTextBox.Focus();
			}
			else
			{
				actnamTextBox.Focus();
			}
		}

		/// <summary>
		/// 画面に表示されている内容に未保存の項目があったら確認する
		/// </summary>
		/// <returns>true = 終了してよい false = 終了しない</returns>
		private bool UpdateRecord(bool confirm)
		{
			ACCOUNTREC accountRec = new ACCOUNTREC();
			accountRec.actcod = (short)actcodTextBox.Value;
			accountRec.actnam = actnamTextBox.Text.TrimEnd(new char[] { });
			accountRec.role = (byte)roleComboBox.SelectedIndex;
			accountRec.userid = useridTextBox.Text.TrimEnd(new char[] { });
			// This local holds the typed text and hides the field of the same name, which is
			// reached below as this.orgPassword.
			string orgPassword = paswrdTextBox.Text.TrimEnd(new char[] { });

			//
			// 入力されたかチェック
			//
			if (accountRec.actcod == 0)
			{
				if (accountRec.actnam.Length > 0)
				{
					FenviVan.ApplicationMessage.ShowErrorMessage("利用者コードが入力されていません");
					return false;
				}
				return true;
			}

			if (accountRec.actnam.Length == 0)
			{
				FenviVan.ApplicationMessage.ShowErrorMessage("利用者名が入力されていません");
				return false;
			}

			// For example, user ID "ab" or password "abcd" fails; the placeholder is 6 characters
			// long, so an unchanged password passes.
			if ((accountRec.userid.Length < 3) || (orgPassword.Length < 5))
			{
				FenviVan.ApplicationMessage.ShowErrorMessage("ユーザIDは3桁以上、パスワードは5桁以上で設定して下さい");
				return false;
			}

			accountMst.OpenSqlDataReader(string.Format("select * from account where actcod <> {0} and userid = '{1}'", accountRec.actcod, accountRec.userid.Replace("'", "''")));
			bool hasRow = accountMst.SqlDataReaderHasRows;
			accountMst.CloseSqlDataReader();

			if (hasRow)
			{
				FenviVan.ApplicationMessage.ShowErrorMessage("このユーザIDは既に使われています");
				return false;
			}

			// An untouched placeholder keeps the stored value; any other text is passed through
			// MyApplication.GetMD5Hash.
			accountRec.paswrd = (orgPassword == "******" ? this.orgPassword : MyApplication.GetMD5Hash(orgPassword));

			//
			// データベースに問い合わせて変更を検出する
			//
			ACCOUNTREC readAccountRec = new ACCOUNTREC();
			bool hasRecord = accountMst.GetRecord(readAccountRec, accountRec);

			if (hasRecord)
			{
				// Outside Update mode an existing code is a conflict; in Update mode an identical
				// stored row means there is nothing to save.
				if (editMode != EditModeUpdate)
				{
					FenviVan.ApplicationMessage.ShowErrorMessage("この利用者コードは既に登録されています");
					return false;
				}

				if (accountRec.Eqauls(readAccountRec))
				{
					return true;
				}
			}

			if (confirm)
			{
				DialogResult result;
				result = FenviVan.ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」の変更を保存しますか？", accountRec.actcod, accountRec.actnam),
					MessageBoxButtons.YesNoCancel);
				// Cancel keeps the current record, No discards the edits and lets the action
				// continue, and Yes falls through to the save.
				if (result == DialogResult.Cancel)
				{
					return false;
				}
				else if (result == DialogResult.No)
				{
					return true;
				}
			}

			//
			// データベースに反映する
			//
			return (accountForm.UpdateRecord(accountRec, hasRecord));
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccoutDialog));
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.moveFirstButton = new System.Windows.Forms.ToolStripButton();
			this.movePreviousButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.moveNextButton = new System.Windows.Forms.ToolStripButton();
			this.moveLastButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.addNewButton = new System.Windows.Forms.ToolStripButton();
			this.deleteButton = new System.Windows.Forms.ToolStripButton();
			this.closeButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.actcodLabel = new System.Windows.Forms.Label();
			this.actnamLabel = new System.Windows.Forms.Label();
			this.actcodTextBox = new FenviVan.NumericTextBox();
			this.actnamTextBox = new FenviVan.MultiByteTextBox();
			this.roleLabel = new System.Windows.Forms.Label();
			this.roleComboBox = new System.Windows.Forms.ComboBox();
			this.paswrdTextBox = new System.Windows.Forms.TextBox();
			this.paswrdLabel = new System.Windows.Forms.Label();
			this.useridTextBox = new System.Windows.Forms.TextBox();
			this.useridLabel = new System.Windows.Forms.Label();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveFirstButton,
            this.movePreviousButton,
            this.toolStripSeparator1,
            this.moveNextButton,
            this.moveLastButton,
            this.toolStripSeparator2,
            this.addNewButton,
            this.deleteButton});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(376, 25);
			this.toolStrip.TabIndex = 0;
			this.toolStrip.Text = "toolStrip1";
			// 
			// moveFirstButton
			// 
			this.moveFirstButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.moveFirstButton.Image = ((System.Drawing.Image)(resources.GetObject("moveFirstButton.Image")));
			this.moveFirstButton.Name = "moveFirstButton";
			this.moveFirstButton.RightToLeftAutoMirrorImage = true;
			this.moveFirstButton.Size = new System.Drawing.Size(23, 22);
			this.moveFirstButton.Text = "最初に移動";
			this.moveFirstButton.Click += new System.EventHandler(this.moveFirstButton_Click);
			// 
			// movePreviousButton
			// 
			this.movePreviousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.movePreviousButton.Image = ((System.Drawing.Image)(resources.GetObject("movePreviousButton.Image")));
			this.movePreviousButton.Name = "movePreviousButton";
			this.movePreviousButton.RightToLeftAutoMirrorImage = true;
			this.movePreviousButton.Size = new System.Drawing.Size(23, 22);
			this.movePreviousButton.Text = "前に戻る";
			this.movePreviousButton.Click += new System.EventHandler(this.movePreviousButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// moveNextButton
			// 
			this.moveNextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.moveNextButton.Image = ((System.Drawing.Image)(resources.GetObject("moveNextButton.Image")));
			this.moveNextButton.Name = "moveNextButton";
			this.moveNextButton.RightToLeftAutoMirrorImage = true;
			this.moveNextButton.Size = new System.Drawing.Size(23, 22);
			this.moveNextButton.Text = "次に移動";
			this.moveNextButton.Click += new System.EventHandler(this.moveNextButton_Click);
			// 
			// moveLastButton
			// 
			this.moveLastButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.moveLastButton.Image = ((System.Drawing.Image)(resources.GetObject("moveLastButton.Image")));
			this.moveLastButton.Name = "moveLastButton";
			this.moveLastButton.RightToLeftAutoMirrorImage = true;
			this.moveLastButton.Size = new System.Drawing.Size(23, 22);
			this.moveLastButton.Text = "最後に移動";
			this.moveLastButton.Click += new System.EventHandler(this.moveLastButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// addNewButton
			// 
			this.addNewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.addNewButton.Image = ((System.Drawing.Image)(resources.GetObject("addNewButton.Image")));
			this.addNewButton.Name = "addNewButton";
			this.addNewButton.RightToLeftAutoMirrorImage = true;
			this.addNewButton.Size = new System.Drawing.Size(23, 22);
			this.addNewButton.Text = "新規追加";
			this.addNewButton.Click += new System.EventHandler(this.addNewButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.RightToLeftAutoMirrorImage = true;
			this.deleteButton.Size = new System.Drawing.Size(23, 22);
			this.deleteButton.Text = "削除";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(192, 210);
			this.closeButton.Margin = new System.Windows.Forms.Padding(4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(72, 28);
			this.closeButton.TabIndex = 12;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.saveButton.Location = new System.Drawing.Point(112, 210);
			this.saveButton.Margin = new System.Windows.Forms.Padding(4);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(72, 28);
			this.saveButton.TabIndex = 11;
			this.saveButton.Text = "登録";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// actcodLabel
			// 
			this.actcodLabel.AutoSize = true;
			this.actcodLabel.Location = new System.Drawing.Point(16, 43);
			this.actcodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.actcodLabel.Name = "actcodLabel";
			this.actcodLabel.Size = new System.Drawing.Size(40, 15);
			this.actcodLabel.TabIndex = 1;
			this.actcodLabel.Text = "コード";
			// 
			// actnamLabel
			// 
			this.actnamLabel.AutoSize = true;
			this.actnamLabel.Location = new System.Drawing.Point(16, 75);
			this.actnamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.actnamLabel.Name = "actnamLabel";
			this.actnamLabel.Size = new System.Drawing.Size(67, 15);
			this.actnamLabel.TabIndex = 3;
			this.actnamLabel.Text = "利用者名";
			// 
			// actcodTextBox
			// 
			this.actcodTextBox.Format = "######";
			this.actcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.actcodTextBox.Location = new System.Drawing.Point(90, 40);
			this.actcodTextBox.MaxLength = 4;
			this.actcodTextBox.Name = "actcodTextBox";
			this.actcodTextBox.Sign = false;
			this.actcodTextBox.Size = new System.Drawing.Size(44, 22);
			this.actcodTextBox.TabIndex = 2;
			this.actcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.actcodTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// actnamTextBox
			// 
			this.actnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.actnamTextBox.Location = new System.Drawing.Point(90, 72);
			this.actnamTextBox.MaxLength = 20;
			this.actnamTextBox.Name = "actnamTextBox";
			this.actnamTextBox.Size = new System.Drawing.Size(176, 22);
			this.actnamTextBox.TabIndex = 4;
			// 
			// roleLabel
			// 
			this.roleLabel.AutoSize = true;
			this.roleLabel.Location = new System.Drawing.Point(16, 107);
			this.roleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.roleLabel.Name = "roleLabel";
			this.roleLabel.Size = new System.Drawing.Size(37, 15);
			this.roleLabel.TabIndex = 5;
			this.roleLabel.Text = "役割";
			// 
			// roleComboBox
			// 
			this.roleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.roleComboBox.FormattingEnabled = true;
			this.roleComboBox.Items.AddRange(new object[] {
            "なし",
            "作業者",
            "管理者"});
			this.roleComboBox.Location = new System.Drawing.Point(90, 104);
			this.roleComboBox.Name = "roleComboBox";
			this.roleComboBox.Size = new System.Drawing.Size(176, 23);
			this.roleComboBox.TabIndex = 6;
			// 
			// paswrdTextBox
			// 
			this.paswrdTextBox.Location = new System.Drawing.Point(90, 171);
			this.paswrdTextBox.Name = "paswrdTextBox";
			this.paswrdTextBox.PasswordChar = '*';
			this.paswrdTextBox.Size = new System.Drawing.Size(267, 22);
			this.paswrdTextBox.TabIndex = 10;
			// 
			// paswrdLabel
			// 
			this.paswrdLabel.AutoSize = true;
			this.paswrdLabel.Location = new System.Drawing.Point(16, 171);
			this.paswrdLabel.Name = "paswrdLabel";
			this.paswrdLabel.Size = new System.Drawing.Size(64, 15);
			this.paswrdLabel.TabIndex = 9;
			this.paswrdLabel.Text = "パスワード";
			// 
			// useridTextBox
			// 
			this.useridTextBox.Location = new System.Drawing.Point(90, 136);
			this.useridTextBox.Name = "useridTextBox";
			this.useridTextBox.Size = new System.Drawing.Size(267, 22);
			this.useridTextBox.TabIndex = 8;
			// 
			// useridLabel
			// 
			this.useridLabel.AutoSize = true;
			this.useridLabel.Location = new System.Drawing.Point(16, 139);
			this.useridLabel.Name = "useridLabel";
			this.useridLabel.Size = new System.Drawing.Size(69, 15);
			this.useridLabel.TabIndex = 7;
			this.useridLabel.Text = "ユーザーID";
			// 
			// AccoutDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(376, 247);
			this.Controls.Add(this.paswrdTextBox);
			this.Controls.Add(this.paswrdLabel);
			this.Controls.Add(this.useridTextBox);
			this.Controls.Add(this.useridLabel);
			this.Controls.Add(this.roleComboBox);
			this.Controls.Add(this.roleLabel);
			this.Controls.Add(this.actcodTextBox);
			this.Controls.Add(this.actnamTextBox);
			this.Controls.Add(this.actnamLabel);
			this.Controls.Add(this.actcodLabel);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.toolStrip);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccoutDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "利用者登録";
			this.Load += new System.EventHandler(this.AccountDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AccountDialog_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AccountDialog_KeyPress);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
