/*
 * Edits one branch master record of a single bank on behalf of the BranchList that opened it, with
 * the same load, check and save steps as the bank dialog. The bank code is fixed by the
 * constructor, which also appends that bank's name from BankMst to the title. Every lookup and
 * every saved record pairs that bank code with the branch code typed in. Saving, deleting and
 * previous/next moves go through the list, so the BranchList property must be set first.
 */
using System;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// 銀行支店登録ダイアログ（BranchList の追加・修正・複写）。保存するレコードはすべて ctor の銀行コードのもの。
	/// </summary>
	public class BranchDialog : RecordEditDialog
	{
		/// <summary>
		/// This is the bank part of the key. It never comes from the form, so this dialog cannot
		/// move a branch to another bank.
		/// </summary>
		private short bnkcod;
		private BranchList branchList;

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

		protected override bool MoveSelectedRecord(SetViewRecordMode mode)
		{
			return this.branchList.MoveSelectedRecord(mode);
		}

		protected override bool DeleteRecord()
		{
			BRANCHREC record = new BRANCHREC();
			// The lookup key is the pair (bank code, branch code), and the list deletes only when
			// that pair is found.
			return this.branchMst.GetRecord(record, this.bnkcod, (short)this.bbrcodTextBox.Value) && this.branchList.DeleteRecord(record);
		}

		protected override void SetDialogData()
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
				this.editMode = EDITMODE.NEW;
			}
			if (this.editMode == EDITMODE.NEW)
				record = new BRANCHREC();

			// For DUPLICATE the branch code is reset to 0, so the copy needs a code of its own. In
			// MODIFY the code box is read-only.
			this.bbrcodTextBox.Value = (this.editMode == EDITMODE.DUPLICATE ? 0 : record.bbrcod);
			this.bbrcodTextBox.ReadOnly = (this.editMode == EDITMODE.MODIFY);
			this.bbrcodTextBox.TabStop = (this.editMode != EDITMODE.MODIFY);
			this.bbrnamTextBox.Text = record.bbrnam;
			this.SetButtons(hasPrevious, hasNext);

			if (this.editMode != EDITMODE.MODIFY)
				this.bbrcodTextBox.Focus();
			else
				this.bbrnamTextBox.Focus();
		}

		protected override bool UpdateRecord(bool confirm)
		{
			BRANCHREC record = new BRANCHREC();
			record.bnkcod = this.bnkcod;
			record.bbrcod = (short)this.bbrcodTextBox.Value;
			record.bbrnam = this.bbrnamTextBox.Text.TrimEnd();

			// A branch code of 0 with an empty name returns true without saving, so an untouched
			// form is accepted. A name without a code is an error.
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
			// exist is true when this bank and branch code pair is already stored. A NEW or
			// DUPLICATE entry is then refused, and an unchanged MODIFY returns true without
			// calling Save.
			if (exist = this.branchMst.GetRecord(storedRec, record))
			{
				if (this.editMode != EDITMODE.MODIFY)
				{
					ApplicationMessage.ShowErrorMessage("この支店コードは既に登録されています");
					return false;
				}
				if (record.Eqauls(storedRec))
					return true;
			}
			// The callback captures exist, which tells the list's UpdateRecord whether the key was
			// already stored.
			return this.Save(confirm, record.bbrcod, record.bbrnam, () => this.branchList.UpdateRecord(record, exist));
		}

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			this.bbrcodLabel = new System.Windows.Forms.Label();
			this.bbrcodTextBox = new FenviVan.NumericTextBox();
			this.bbrnamLabel = new System.Windows.Forms.Label();
			this.bbrnamTextBox = new FenviVan.MultiByteTextBox();
			this.SuspendLayout();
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
			// BranchDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 140);
			this.Controls.Add(this.bbrnamTextBox);
			this.Controls.Add(this.bbrnamLabel);
			this.Controls.Add(this.bbrcodTextBox);
			this.Controls.Add(this.bbrcodLabel);
			this.Name = "BranchDialog";
			this.Text = "銀行支店登録";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label bbrcodLabel;
		private FenviVan.NumericTextBox bbrcodTextBox;
		private System.Windows.Forms.Label bbrnamLabel;
		private FenviVan.MultiByteTextBox bbrnamTextBox;
		#endregion
	}
}
