using System;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// 銀行支店登録ダイアログ（BranchList の追加・修正・複写）。保存するレコードはすべて ctor の銀行コードのもの。
	/// </summary>
	public class BranchDialog : System.Windows.Forms.Form
	{
		private int editMode;
		private short bnkcod;
		private BranchList branchList;

		public int EditMode { set { this.editMode = value; } }
		/// <summary>
		/// 呼び出し元の一覧。保存・削除・移動はこれを通して行うので、Load より前に設定する。
		/// </summary>
		public BranchList BranchList { set { this.branchList = value; } }

		private BranchMst branchMst = new BranchMst();
		private BankMst bankMst = new BankMst();

		public BranchDialog(short bnkcod)
		{
			this.InitializeComponent();

			this.bnkcod = bnkcod;
			this.Text += "（" + this.bankMst.GetName(bnkcod) + "）";
		}

		private void BranchDialog_Load(object sender, EventArgs e)
		{
			this.SetDialogData();
		}

		private void BranchDialog_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter で次の項目へ、Shift+Enter で前の項目へ移る
				this.SelectNextControl(this.ActiveControl, e.Modifiers != Keys.Shift, true, true, true);
				e.Handled = true;
			}
		}

		private void BranchDialog_KeyPress(object sender, KeyPressEventArgs e)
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
			if (!this.branchList.MoveSelectedRecord(mode))
				return;
			this.editMode = 1;
			this.SetDialogData();
		}

		private void addNewButton_Click(object sender, EventArgs e)
		{
			if (!this.UpdateRecord(true))
				return;
			this.editMode = 0;
			this.SetDialogData();
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			BRANCHREC record = new BRANCHREC();
			if (this.branchMst.GetRecord(record, this.bnkcod, (short)this.bbrcodTextBox.Value) && this.branchList.DeleteRecord(record))
			{
				this.editMode = 0;
				this.SetDialogData();
			}
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			if (!this.UpdateRecord(false))
				return;
			this.editMode = 0;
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
			BRANCHREC record = null;

			if (this.branchList.SelectedRecord != null)
			{
				record = (BRANCHREC)this.branchList.SelectedRecord.Clone();
				hasPrevious = this.branchList.HasPreviousRecord(record);
				hasNext = this.branchList.HasNextRecord(record);
			}
			else
			{
				this.editMode = 0;
			}
			if (this.editMode == 0)
				record = new BRANCHREC();

			this.bbrcodTextBox.Value = (this.editMode == 2 ? 0 : record.bbrcod);
			this.bbrcodTextBox.ReadOnly = (this.editMode == 1);
			this.bbrcodTextBox.TabStop = (this.editMode != 1);
			this.bbrnamTextBox.Text = record.bbrnam;

			this.moveFirstButton.Enabled = hasPrevious;
			this.movePreviousButton.Enabled = hasPrevious;
			this.moveNextButton.Enabled = hasNext;
			this.moveLastButton.Enabled = hasNext;
			this.deleteButton.Enabled = (this.editMode == 1);

			if (this.editMode != 1)
				this.bbrcodTextBox.Focus();
			else
				this.bbrnamTextBox.Focus();
		}

		/// <summary>
		/// 入力内容を保存する。保存した、変更がない、空、保存しないを選んだときは true を返す。
		/// </summary>
		private bool UpdateRecord(bool confirm)
		{
			BRANCHREC record = new BRANCHREC();
			record.bnkcod = this.bnkcod;
			record.bbrcod = (short)this.bbrcodTextBox.Value;
			record.bbrnam = this.bbrnamTextBox.Text.TrimEnd();

			if (record.bbrcod == 0)
			{
				if (record.bbrnam.Length > 0)
				{
					ApplicationMessage.ShowErrorMessage("支店コードが入力されていません");
					return false;
				}
				return true;
			}
			if (record.bbrnam.Length == 0)
			{
				ApplicationMessage.ShowErrorMessage("支店名が入力されていません");
				return false;
			}

			BRANCHREC storedRec = new BRANCHREC();
			bool exist;
			if (exist = this.branchMst.GetRecord(storedRec, record))
			{
				if (this.editMode != 1)
				{
					ApplicationMessage.ShowErrorMessage("この支店コードは既に登録されています");
					return false;
				}
				if (record.Eqauls(storedRec))
					return true;
			}

			if (confirm)
			{
				DialogResult answer = ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」の変更を保存しますか？", record.bbrcod, record.bbrnam), MessageBoxButtons.YesNoCancel);
				if (answer == DialogResult.Cancel)
					return false;
				if (answer == DialogResult.No)
					return true;
			}
			return this.branchList.UpdateRecord(record, exist);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BranchDialog));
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
			this.bbrcodLabel = new System.Windows.Forms.Label();
			this.bbrcodTextBox = new FenviVan.NumericTextBox();
			this.bbrnamLabel = new System.Windows.Forms.Label();
			this.bbrnamTextBox = new FenviVan.MultiByteTextBox();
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
			// bbrcodLabel
			// 
			this.bbrcodLabel.AutoSize = true;
			this.bbrcodLabel.Location = new System.Drawing.Point(12, 38);
			this.bbrcodLabel.Name = "bbrcodLabel";
			this.bbrcodLabel.Size = new System.Drawing.Size(67, 15);
			this.bbrcodLabel.TabIndex = 1;
			this.bbrcodLabel.Text = "支店コード";
			// 
			// bbrcodTextBox
			// 
			this.bbrcodTextBox.Format = "####";
			this.bbrcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.bbrcodTextBox.Location = new System.Drawing.Point(100, 35);
			this.bbrcodTextBox.MaxLength = 4;
			this.bbrcodTextBox.Name = "bbrcodTextBox";
			this.bbrcodTextBox.Sign = false;
			this.bbrcodTextBox.Size = new System.Drawing.Size(40, 22);
			this.bbrcodTextBox.TabIndex = 2;
			this.bbrcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// bbrnamLabel
			// 
			this.bbrnamLabel.AutoSize = true;
			this.bbrnamLabel.Location = new System.Drawing.Point(12, 66);
			this.bbrnamLabel.Name = "bbrnamLabel";
			this.bbrnamLabel.Size = new System.Drawing.Size(52, 15);
			this.bbrnamLabel.TabIndex = 3;
			this.bbrnamLabel.Text = "支店名";
			// 
			// bbrnamTextBox
			// 
			this.bbrnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.bbrnamTextBox.Location = new System.Drawing.Point(100, 63);
			this.bbrnamTextBox.MaxLength = 20;
			this.bbrnamTextBox.Name = "bbrnamTextBox";
			this.bbrnamTextBox.Size = new System.Drawing.Size(170, 22);
			this.bbrnamTextBox.TabIndex = 4;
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
			// BranchDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 140);
			this.Controls.Add(this.bbrnamTextBox);
			this.Controls.Add(this.bbrnamLabel);
			this.Controls.Add(this.bbrcodTextBox);
			this.Controls.Add(this.bbrcodLabel);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.toolStrip);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BranchDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "銀行支店登録";
			this.Load += new System.EventHandler(this.BranchDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BranchDialog_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BranchDialog_KeyPress);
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
		private System.Windows.Forms.Label bbrcodLabel;
		private FenviVan.NumericTextBox bbrcodTextBox;
		private System.Windows.Forms.Label bbrnamLabel;
		private FenviVan.MultiByteTextBox bbrnamTextBox;
		#endregion
	}
}
