/*
 * Edits one bank master record on behalf of the BankForm list that opened it. SetDialogData fills
 * the controls from a clone of the list's selected record, or from an empty record for a new
 * entry. UpdateRecord checks the input against BankMst and then hands the record to the list
 * through the base class Save. Deleting and stepping to the previous or next record are forwarded
 * to the list as well, so the BankForm property must be set before any of these overrides runs.
 */
using System;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// 銀行登録ダイアログ（BankForm の追加・修正・複写）
	/// </summary>
	public class BankDialog : RecordEditDialog
	{
		private BankForm bankForm;

		/// <summary>
		/// 呼び出し元の一覧。保存・削除・移動はこれを通して行うので、Load より前に設定する。
		/// </summary>
		public BankForm BankForm { set { this.bankForm = value; } }

		private BankMst bankMst = new BankMst();

		public BankDialog()
		{
			this.InitializeComponent();
		}

		protected override bool MoveSelectedRecord(SetViewRecordMode mode)
		{
			return this.bankForm.MoveSelectedRecord(mode);
		}

		protected override bool DeleteRecord()
		{
			BANKREC record = new BANKREC();
			// The list's DeleteRecord runs only when a record with the code in the box is found in
			// BankMst; otherwise the && stops and false is returned.
			return this.bankMst.GetRecord(record, (short)this.bnkcodTextBox.Value) && this.bankForm.DeleteRecord(record);
		}

		protected override void SetDialogData()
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
				// With nothing selected the mode becomes NEW, whatever mode the caller chose.
				this.editMode = EDITMODE.NEW;
			}
			if (this.editMode == EDITMODE.NEW)
				record = new BANKREC();

			// DUPLICATE keeps the name but clears the code, so a new key must be typed. MODIFY
			// locks the code, which is the record's key, by making it read-only and leaving it out
			// of the Tab order.
			this.bnkcodTextBox.Value = (this.editMode == EDITMODE.DUPLICATE ? 0 : record.bnkcod);
			this.bnkcodTextBox.ReadOnly = (this.editMode == EDITMODE.MODIFY);
			this.bnkcodTextBox.TabStop = (this.editMode != EDITMODE.MODIFY);
			this.bnknamTextBox.Text = record.bnknam;
			this.SetButtons(hasPrevious, hasNext);

			if (this.editMode != EDITMODE.MODIFY)
				this.bnkcodTextBox.Focus();
			else
				this.bnknamTextBox.Focus();
		}

		protected override bool UpdateRecord(bool confirm)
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
			// exist is true when the code is already stored. In that case a NEW or DUPLICATE entry
			// is refused, and a MODIFY whose fields equal the stored record returns true without
			// saving.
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
			return this.Save(confirm, record.bnkcod, record.bnknam, () => this.bankForm.UpdateRecord(record, exist));
		}

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			this.bnkcodLabel = new System.Windows.Forms.Label();
			this.bnkcodTextBox = new FenviVan.NumericTextBox();
			this.bnknamLabel = new System.Windows.Forms.Label();
			this.bnknamTextBox = new FenviVan.MultiByteTextBox();
			this.SuspendLayout();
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
			// BankDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 140);
			this.Controls.Add(this.bnknamTextBox);
			this.Controls.Add(this.bnknamLabel);
			this.Controls.Add(this.bnkcodTextBox);
			this.Controls.Add(this.bnkcodLabel);
			this.Name = "BankDialog";
			this.Text = "銀行登録";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label bnkcodLabel;
		private FenviVan.NumericTextBox bnkcodTextBox;
		private System.Windows.Forms.Label bnknamLabel;
		private FenviVan.MultiByteTextBox bnknamTextBox;
		#endregion
	}
}
