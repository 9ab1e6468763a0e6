using System;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// 銀行登録ダイアログ（BankForm の追加・修正・複写）
	/// </summary>
	public class BankDialog : System.Windows.Forms.Form
	{
		private int editMode;
		private BankForm bankForm;

		public int EditMode { set { this.editMode = value; } }
		/// <summary>
		/// 呼び出し元の一覧。保存・削除・移動はこれを通して行うので、Load より前に設定する。
		/// </summary>
		public BankForm BankForm { set { this.bankForm = value; } }

		private BankMst bankMst = new BankMst();

		public BankDialog()
		{
			this.InitializeComponent();
		}

		private void BankDialog_Load(object sender, EventArgs e)
		{
			this.SetDialogData();
		}

		private void BankDialog_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter で次の項目へ、Shift+Enter で前の項目へ移る
				this.SelectNextControl(this.ActiveControl, e.Modifiers != Keys.Shift, true, true, true);
				e.Handled = true;
			}
		}

		private void BankDialog_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 0xd)
				e.Handled = true;
		}

		private void moveButton_Click(object sender, EventArgs e)
		{
			// 編集中の内容を確定してから移動する。移動できなければ今のレコードを表示したまま
			if (!this.UpdateRecord(true))
				return;
			SetViewRecordMode mode = sender == this.moveFirstButton ? SetViewRecordMode.First : sender == this.movePreviousButton ? SetViewRecordMode.Previous : sender == this.moveNextButton ? SetViewRecordMode.Next : SetViewRecordMode.Last;
			if (!this.bankForm.MoveSelectedRecord(mode))
				return;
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
			BANKREC record = new BANKREC();
			if (this.bankMst.GetRecord(record, (short)this.bnkcodTextBox.Value) && this.bankForm.DeleteRecord(record))
			{
				this.editMode = EDITMODE.NEW;
				this.SetDialogData();
			}
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			if (!this.UpdateRecord(false))
				return;
			this.editMode = EDITMODE.NEW;
			this.SetDialogData();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			// 保存できなかったときやキャンセルしたときは閉じない
			if (!this.UpdateRecord(true))
				this.DialogResult = DialogResult.None;
		}

		/// <summary>
		/// 一覧の選択レコードを表示する。追加は空のレコード、修正はコードを固定、複写はコードを 0 にして表示する。
		/// </summary>
		private void SetDialogData()
		{
			bool hasPrevious = false;
			bool hasNext = false;
			BANKREC record = null;

			if (this.bankForm.SelectedRecord != null)
			{
				record = (BANKREC)this.bankForm.SelectedRecord.Clone();
				hasPrevious = this.bankForm.HasPreviousRecord(record);
				hasNext = this.bankForm.HasNextRecord(record);
			}
			else
			{
				this.editMode = EDITMODE.NEW;
			}
			if (this.editMode == EDITMODE.NEW)
				record = new BANKREC();

			this.bnkcodTextBox.Value = (this.editMode == EDITMODE.DUPLICATE ? 0 : record.bnkcod);
			this.bnkcodTextBox.ReadOnly = (this.editMode == EDITMODE.MODIFY);
			this.bnkcodTextBox.TabStop = (this.editMode != EDITMODE.MODIFY);
			this.bnknamTextBox.Text = record.bnknam;

			this.moveFirstButton.Enabled = hasPrevious;
			this.movePreviousButton.Enabled = hasPrevious;
			this.moveNextButton.Enabled = hasNext;
			this.moveLastButton.Enabled = hasNext;
			this.deleteButton.Enabled = (this.editMode == EDITMODE.MODIFY);

			if (this.editMode != EDITMODE.MODIFY)
				this.bnkcodTextBox.Focus();
			else
				this.bnknamTextBox.Focus();
		}

		/// <summary>
		/// 入力内容を保存する。保存した、変更がない、空、保存しないを選んだときは true を返す。
		/// </summary>
		private bool UpdateRecord(bool confirm)
		{
			BANKREC record = new BANKREC();
			record.bnkcod = (short)this.bnkcodTextBox.Value;
			record.bnknam = this.bnknamTextBox.Text.TrimEnd();

			if (record.bnkcod == 0)
			{
				if (record.bnknam.Length > 0)
				{
					ApplicationMessage.ShowErrorMessage("銀行コードが入力されていません");
					return false;
				}
				return true;
			}
			if (record.bnknam.Length == 0)
			{
				ApplicationMessage.ShowErrorMessage("銀行名が入力されていません");
				return false;
			}

			BANKREC storedRec = new BANKREC();
			bool exist;
			if (exist = this.bankMst.GetRecord(storedRec, record))
			{
				if (this.editMode != EDITMODE.MODIFY)
				{
					ApplicationMessage.ShowErrorMessage("この銀行コードは既に登録されています");
					return false;
				}
				if (record.Eqauls(storedRec))
					return true;
			}

			if (confirm)
			{
				DialogResult answer = ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」の変更を保存しますか？", record.bnkcod, record.bnknam), MessageBoxButtons.YesNoCancel);
				if (answer == DialogResult.Cancel)
					return false;
				if (answer == DialogResult.No)
					return true;
			}
			return this.bankForm.UpdateRecord(record, exist);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankDialog));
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
			this.bnkcodLabel = new System.Windows.Forms.Label();
			this.bnkcodTextBox = new FenviVan.NumericTextBox();
			this.bnknamLabel = new System.Windows.Forms.Label();
			this.bnknamTextBox = new FenviVan.MultiByteTextBox();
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
			// bnkcodLabel
			// 
			this.bnkcodLabel.AutoSize = true;
			this.bnkcodLabel.Location = new System.Drawing.Point(12, 38);
			this.bnkcodLabel.Name = "bnkcodLabel";
			this.bnkcodLabel.Size = new System.Drawing.Size(67, 15);
			this.bnkcodLabel.TabIndex = 1;
			this.bnkcodLabel.Text = "銀行コード";
			// 
			// bnkcodTextBox
			// 
			this.bnkcodTextBox.Format = "####";
			this.bnkcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.bnkcodTextBox.Location = new System.Drawing.Point(100, 35);
			this.bnkcodTextBox.MaxLength = 4;
			this.bnkcodTextBox.Name = "bnkcodTextBox";
			this.bnkcodTextBox.Sign = false;
			this.bnkcodTextBox.Size = new System.Drawing.Size(40, 22);
			this.bnkcodTextBox.TabIndex = 2;
			this.bnkcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// bnknamLabel
			// 
			this.bnknamLabel.AutoSize = true;
			this.bnknamLabel.Location = new System.Drawing.Point(12, 66);
			this.bnknamLabel.Name = "bnknamLabel";
			this.bnknamLabel.Size = new System.Drawing.Size(52, 15);
			this.bnknamLabel.TabIndex = 3;
			this.bnknamLabel.Text = "銀行名";
			// 
			// bnknamTextBox
			// 
			this.bnknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.bnknamTextBox.Location = new System.Drawing.Point(100, 63);
			this.bnknamTextBox.MaxLength = 20;
			this.bnknamTextBox.Name = "bnknamTextBox";
			this.bnknamTextBox.Size = new System.Drawing.Size(170, 22);
			this.bnknamTextBox.TabIndex = 4;
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(166, 100);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(72, 28);
			this.saveButton.TabIndex = 5;
			this.saveButton.Text = "保存";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(246, 100);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(72, 28);
			this.closeButton.TabIndex = 6;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// BankDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 140);
			this.Controls.Add(this.bnknamTextBox);
			this.Controls.Add(this.bnknamLabel);
			this.Controls.Add(this.bnkcodTextBox);
			this.Controls.Add(this.bnkcodLabel);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.toolStrip);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BankDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "銀行登録";
			this.Load += new System.EventHandler(this.BankDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BankDialog_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BankDialog_KeyPress);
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
		private System.Windows.Forms.Label bnkcodLabel;
		private FenviVan.NumericTextBox bnkcodTextBox;
		private System.Windows.Forms.Label bnknamLabel;
		private FenviVan.MultiByteTextBox bnknamTextBox;
		#endregion
	}
}
