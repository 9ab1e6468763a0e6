/*
 * Base form for the record edit dialogs. Derived classes show, save, delete and move through the
 * list via four abstract methods, and this class connects the toolbar and buttons to them. Moving,
 * adding and closing first call UpdateRecord(true) and stop if it returns false. This lets the
 * current edits be saved or dropped, or the action be cancelled, before the view changes. After a
 * move the mode becomes MODIFY; after add, delete or save it becomes NEW. SetDialogData then
 * redraws the fields for that mode.
 */
using System;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// 一覧から開く登録ダイアログ（BankDialog・BranchDialog・KeiyakuDialog）の共通部分です。
	/// 移動・新規追加・削除のツールバーと保存・閉じるボタンを持ち、編集中の内容を確定してから
	/// 移動する流れを受け持ちます。項目の表示と保存は派生クラスが行います。
	/// </summary>
	public abstract class RecordEditDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// EDITMODE（NEW:空のレコード MODIFY:コードを固定して修正 DUPLICATE:コードを空にして複写）
		/// </summary>
		protected int editMode;

		/// <summary>
		/// Set this before the form loads. Load runs the first SetDialogData, which must know which
		/// mode to show.
		/// </summary>
		public int EditMode { set { this.editMode = value; } }

		protected RecordEditDialog()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// 一覧の選択レコードを表示する
		/// </summary>
		protected abstract void SetDialogData();

		/// <summary>
		/// 入力内容を保存する。保存した、変更がない、空、保存しないを選んだときは true を返す。
		/// </summary>
		protected abstract bool UpdateRecord(bool confirm);

		/// <summary>
		/// 表示中のレコードを一覧から削除する
		/// </summary>
		protected abstract bool DeleteRecord();

		/// <summary>
		/// 一覧の選択を移す
		/// </summary>
		protected abstract bool MoveSelectedRecord(SetViewRecordMode mode);

		/// <summary>
		/// 移動ボタンと削除ボタンの有効・無効を設定する
		/// </summary>
		protected void SetButtons(bool hasPrevious, bool hasNext)
		{
			// First and previous share one flag, and next and last share the other. A derived
			// class only says whether rows exist before or after the current one.
			this.moveFirstButton.Enabled = hasPrevious;
			this.movePreviousButton.Enabled = hasPrevious;
			this.moveNextButton.Enabled = hasNext;
			this.moveLastButton.Enabled = hasNext;
			// Delete is offered only while an existing code is being edited. NEW and DUPLICATE
			// leave it disabled.
			this.deleteButton.Enabled = (this.editMode == EDITMODE.MODIFY);
		}

		/// <summary>
		/// confirm のときは保存するかを尋ねてから save を行う。キャンセルは false、保存しないは true を返す。
		/// </summary>
		protected bool Save(bool confirm, object code, string name, Func<bool> save)
		{
			// Without confirm, save runs at once. Yes falls through to save. No returns true
			// without saving, so the caller goes on. Cancel returns false, so the caller stays on
			// the record.
			if (confirm)
			{
				DialogResult answer = ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」の変更を保存しますか？", code, name), MessageBoxButtons.YesNoCancel);
				if (answer == DialogResult.Cancel)
					return false;
				if (answer == DialogResult.No)
					return true;
			}
			return save();
		}

		private void RecordEditDialog_Load(object sender, EventArgs e)
		{
			this.SetDialogData();
		}

		private void RecordEditDialog_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set, so the form sees Enter before the focused control. Any modifier
			// set other than exactly Shift, such as Ctrl+Enter, moves forward.
			if (e.KeyCode == Keys.Return)
			{
				// Enter で次の項目へ、Shift+Enter で前の項目へ移る
				this.SelectNextControl(this.ActiveControl, e.Modifiers != Keys.Shift, true, true, true);
				e.Handled = true;
			}
		}

		private void RecordEditDialog_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyDown has already moved focus. Marking the carriage-return character handled keeps
			// the newly focused control from also receiving it.
			if (e.KeyChar == 0xd)
				e.Handled = true;
		}

		private void moveButton_Click(object sender, EventArgs e)
		{
			// 編集中の内容を確定してから移動する。移動できなければ今のレコードを表示したまま
			if (!this.UpdateRecord(true))
				return;
			// Any sender other than the first three buttons is treated as the last button.
			SetViewRecordMode mode = sender == this.moveFirstButton ? SetViewRecordMode.First : sender == this.movePreviousButton ? SetViewRecordMode.Previous : sender == this.moveNextButton ? SetViewRecordMode.Next : SetViewRecordMode.Last;
			if (!this.MoveSelectedRecord(mode))
				return;
			// If MoveSelectedRecord fails, the current record stays shown. A record reached by
			// moving is shown in MODIFY mode.
			this.editMode = EDITMODE.MODIFY;
			this.SetDialogData();
		}

		private void addNewButton_Click(object sender, EventArgs e)
		{
			if (!this.UpdateRecord(true))
				return;
			this.editMode = EDITMODE.NEW;
			this.SetDialogData();
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			// Delete does not offer to save pending edits. After a successful delete the dialog
			// falls back to an empty NEW record.
			if (this.DeleteRecord())
			{
				this.editMode = EDITMODE.NEW;
				this.SetDialogData();
			}
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			// Saves without the prompt. The form then clears to NEW for the next entry instead of
			// staying on the saved record.
			if (!this.UpdateRecord(false))
				return;
			this.editMode = EDITMODE.NEW;
			this.SetDialogData();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			// 保存できなかったときやキャンセルしたときは閉じない
			// Under Mono a button's own result closes the dialog even after the handler sets None, so it closes only here
			if (!this.UpdateRecord(true))
				this.DialogResult = DialogResult.None;
			else
				this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordEditDialog));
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
			this.toolStrip.Size = new System.Drawing.Size(330, 25);
			this.toolStrip.TabIndex = 0;
			// 
			// moveFirstButton
			// 
			this.moveFirstButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.moveFirstButton.Image = ((System.Drawing.Image)(resources.GetObject("moveFirstButton.Image")));
			this.moveFirstButton.Name = "moveFirstButton";
			this.moveFirstButton.Size = new System.Drawing.Size(23, 22);
			this.moveFirstButton.Text = "最初に移動";
			this.moveFirstButton.Click += new System.EventHandler(this.moveButton_Click);
			// 
			// movePreviousButton
			// 
			this.movePreviousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.movePreviousButton.Image = ((System.Drawing.Image)(resources.GetObject("movePreviousButton.Image")));
			this.movePreviousButton.Name = "movePreviousButton";
			this.movePreviousButton.Size = new System.Drawing.Size(23, 22);
			this.movePreviousButton.Text = "前に戻る";
			this.movePreviousButton.Click += new System.EventHandler(this.moveButton_Click);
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
			this.moveNextButton.Size = new System.Drawing.Size(23, 22);
			this.moveNextButton.Text = "次に移動";
			this.moveNextButton.Click += new System.EventHandler(this.moveButton_Click);
			// 
			// moveLastButton
			// 
			this.moveLastButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.moveLastButton.Image = ((System.Drawing.Image)(resources.GetObject("moveLastButton.Image")));
			this.moveLastButton.Name = "moveLastButton";
			this.moveLastButton.Size = new System.Drawing.Size(23, 22);
			this.moveLastButton.Text = "最後に移動";
			this.moveLastButton.Click += new System.EventHandler(this.moveButton_Click);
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
			this.addNewButton.Size = new System.Drawing.Size(23, 22);
			this.addNewButton.Text = "新規追加";
			this.addNewButton.Click += new System.EventHandler(this.addNewButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(23, 22);
			this.deleteButton.Text = "削除";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.saveButton.Location = new System.Drawing.Point(166, 100);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(72, 28);
			this.saveButton.TabIndex = 90;
			this.saveButton.Text = "保存";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.closeButton.Location = new System.Drawing.Point(246, 100);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(72, 28);
			this.closeButton.TabIndex = 91;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// RecordEditDialog
			// 
			// The derived dialog sets the autoscale once its own fields are added: scaled here, they
			// stayed unscaled and its client size undid the scaling (the buttons fell off the bottom)
			this.ClientSize = new System.Drawing.Size(330, 140);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.toolStrip);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RecordEditDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.RecordEditDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RecordEditDialog_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RecordEditDialog_KeyPress);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.ComponentModel.IContainer components = null;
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
		#endregion
	}
}
