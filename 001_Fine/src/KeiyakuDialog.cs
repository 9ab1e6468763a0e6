using System;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// 契約単価登録ダイアログ（KeiyakuList の追加・修正・複写）。1 つの商品について取引先ごとの単価
	/// （取引先別商品 TOKUSYOREC）を編集する。TokusyoDialog の取引先と商品を入れ替えた形。
	/// </summary>
	public class KeiyakuDialog : RecordEditDialog
	{
		private KeiyakuList keiyakuList;

		/// <summary>
		/// 呼び出し元の一覧。保存・削除・移動はこれを通して行うので、Load より前に設定する。
		/// </summary>
		public KeiyakuList KeiyakuList { set { this.keiyakuList = value; } }

		private TokusyoMst tokusyoMst = new TokusyoMst();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SyohinMst syohinMst = new SyohinMst();
		private byte tskkbn;
		private string shncod;
		/// <summary>
		/// 2 のときは新規の税込みを商品マスタから取る
		/// </summary>
		private byte tnkmod;
		/// <summary>
		/// 画面にない項目（売価・オプション）は読んだレコードのまま書き戻す
		/// </summary>
		private TOKUSYOREC loadedRec;

		public KeiyakuDialog(byte tskkbn, string shncod, byte tnkmod)
		{
			this.InitializeComponent();

			this.tskkbn = tskkbn;
			this.shncod = shncod;
			this.tnkmod = tnkmod;
			this.tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];
			this.tankaTextBox.Format = MyApplication.TankaFormat;
			this.tskcodLabel.Text = MyApplication.GetTorisakiKindName(tskkbn) + "コード";
			this.Text = "契約単価登録（" + this.syohinMst.GetName(shncod) + "）";
		}

		protected override bool MoveSelectedRecord(SetViewRecordMode mode)
		{
			return this.keiyakuList.MoveSelectedRecord(mode);
		}

		protected override bool DeleteRecord()
		{
			TOKUSYOREC record = new TOKUSYOREC();
			// The row is re-read by the key now on screen. The list's DeleteRecord runs only when
			// that row is found.
			return this.tokusyoMst.GetRecord(record, this.tskkbn, this.tskcodTextBox.Text.TrimEnd(), this.shncod) && this.keiyakuList.DeleteRecord(record);
		}

		private void tskcodTextBox_Leave(object sender, EventArgs e)
		{
			// An unknown code keeps focus in the box and leaves the previously shown name in
			// place.
			string tskcod = this.tskcodTextBox.Text.TrimEnd();
			TORISAKIREC torisakiRec = new TORISAKIREC();
			if (tskcod.Length == 0)
			{
				this.tsknamTextBox.Text = "";
			}
			else if (!this.torisakiMst.GetRecord(torisakiRec, this.tskkbn, tskcod))
			{
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(this.tskkbn) + "コードは登録されていません");
				this.tskcodTextBox.Focus();
			}
			else
			{
				this.tsknamTextBox.Text = torisakiRec.tsknam;
			}
		}

		private void torisakiButton_Click(object sender, EventArgs e)
		{
			TorisakiForm torisakiForm = new TorisakiForm(this.tskkbn, true);
			if (torisakiForm.ShowDialog() == DialogResult.OK)
			{
				this.tskcodTextBox.Text = torisakiForm.SelectedRecord.tskcod;
				this.tsknamTextBox.Text = torisakiForm.SelectedRecord.tsknam;
			}
		}

		/// <summary>
		/// 一覧の選択レコードを表示する。追加は空、修正は取引先コードを固定、複写は取引先コードを空にして表示する。
		/// </summary>
		protected override void SetDialogData()
		{
			bool hasPrevious = false;
			bool hasNext = false;
			TOKUSYOREC record = null;

			if (this.keiyakuList.SelectedRecord != null)
			{
				// This is a clone, so editing in the dialog never alters the list's selected
				// record.
				record = (TOKUSYOREC)this.keiyakuList.SelectedRecord.Clone();
				hasPrevious = this.keiyakuList.HasPreviousRecord(record);
				hasNext = this.keiyakuList.HasNextRecord(record);
			}
			else
			{
				// With nothing selected, the dialog always opens as a new record.
				this.editMode = EDITMODE.NEW;
			}
			if (this.editMode == EDITMODE.NEW)
			{
				record = new TOKUSYOREC();
				// 新規の税込みは設定値（2 は商品マスタの値）に従う
				SYOHINREC syohinRec = new SYOHINREC();
				this.syohinMst.GetRecord(syohinRec, this.shncod);
				// When tnkmod is 2, tskkbn 0 takes the product's stkmod and any other tskkbn its
				// utkmod. A tnkmod of 0 or 1 is used as given.
				record.tnkmod = (this.tnkmod != 2 ? this.tnkmod : (this.tskkbn == 0 ? syohinRec.stkmod : syohinRec.utkmod));
			}
			this.loadedRec = record;

			this.tskcodTextBox.Text = (this.editMode != EDITMODE.DUPLICATE ? record.tskcod : "");
			this.tskcodTextBox.ReadOnly = (this.editMode == EDITMODE.MODIFY);
			this.tskcodTextBox.TabStop = (this.editMode != EDITMODE.MODIFY);
			this.torisakiButton.Enabled = (this.editMode != EDITMODE.MODIFY);
			// Duplicate mode has already emptied the code box, so no name is looked up.
			this.tsknamTextBox.Text = (this.tskcodTextBox.Text.Length > 0 ? this.torisakiMst.GetName(this.tskkbn, record.tskcod) : "");
			this.ashcodTextBox.Text = record.ashcod;
			this.tankaTextBox.Value = record.tanka;
			this.tnkmodCheckBox.Checked = (record.tnkmod == 1);

			this.SetButtons(hasPrevious, hasNext);

			if (this.editMode != EDITMODE.MODIFY)
				this.tskcodTextBox.Focus();
			else
				this.tankaTextBox.Focus();
		}

		/// <summary>
		/// 入力内容を保存する。保存した、変更がない、空、保存しないを選んだときは true を返す。
		/// </summary>
		protected override bool UpdateRecord(bool confirm)
		{
			// Working on a clone keeps loadedRec as it was read, whatever happens to this save.
			TOKUSYOREC record = (TOKUSYOREC)this.loadedRec.Clone();
			record.tskkbn = this.tskkbn;
			record.tskcod = this.tskcodTextBox.Text.TrimEnd();
			record.shncod = this.shncod;
			record.ashcod = this.ashcodTextBox.Text.TrimEnd();
			record.tanka = this.tankaTextBox.Value;
			// A loaded tnkmod other than 1 shows unchecked and is written back as 0.
			record.tnkmod = (byte)(this.tnkmodCheckBox.Checked ? 1 : 0);

			// An empty code counts as nothing to save unless a partner product code or a price was
			// entered.
			if (record.tskcod.Length == 0)
			{
				if (record.ashcod.Length > 0 || record.tanka != 0)
				{
					ApplicationMessage.ShowErrorMessage(MyApplication.GetTorisakiKindName(this.tskkbn) + "コードが入力されていません");
					return false;
				}
				return true;
			}
			if (!this.torisakiMst.GetRecord(new TORISAKIREC(), this.tskkbn, record.tskcod))
			{
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(this.tskkbn) + "コードは登録されていません");
				return false;
			}

			TOKUSYOREC storedRec = new TOKUSYOREC();
			bool exist;
			// An existing row is an error outside modify mode. In modify mode an unchanged record
			// returns true without saving.
			if (exist = this.tokusyoMst.GetRecord(storedRec, record))
			{
				if (this.editMode != EDITMODE.MODIFY)
				{
					ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(this.tskkbn) + "コードは既に登録されています");
					return false;
				}
				if (record.Eqauls(storedRec))
					return true;
			}

			return this.Save(confirm, record.tskcod, this.torisakiMst.GetName(this.tskkbn, record.tskcod), () => this.keiyakuList.UpdateRecord(record, exist));
		}

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			this.tskcodLabel = new System.Windows.Forms.Label();
			this.tskcodTextBox = new FenviVan.MultiByteTextBox();
			this.torisakiButton = new System.Windows.Forms.Button();
			this.tsknamTextBox = new FenviVan.MultiByteTextBox();
			this.ashcodLabel = new System.Windows.Forms.Label();
			this.ashcodTextBox = new FenviVan.MultiByteTextBox();
			this.tankaLabel = new System.Windows.Forms.Label();
			this.tankaTextBox = new FenviVan.NumericTextBox();
			this.tnkmodCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// tskcodLabel
			// 
			this.tskcodLabel.AutoSize = true;
			this.tskcodLabel.Location = new System.Drawing.Point(12, 38);
			this.tskcodLabel.Name = "tskcodLabel";
			this.tskcodLabel.Size = new System.Drawing.Size(82, 15);
			this.tskcodLabel.TabIndex = 1;
			this.tskcodLabel.Text = "取引先コード";
			// 
			// tskcodTextBox
			// 
			this.tskcodTextBox.Location = new System.Drawing.Point(110, 35);
			this.tskcodTextBox.MaxLength = 8;
			this.tskcodTextBox.Name = "tskcodTextBox";
			this.tskcodTextBox.Size = new System.Drawing.Size(80, 22);
			this.tskcodTextBox.TabIndex = 2;
			this.tskcodTextBox.Leave += new System.EventHandler(this.tskcodTextBox_Leave);
			// 
			// torisakiButton
			// 
			this.torisakiButton.Location = new System.Drawing.Point(194, 35);
			this.torisakiButton.Name = "torisakiButton";
			this.torisakiButton.Size = new System.Drawing.Size(24, 22);
			this.torisakiButton.TabIndex = 3;
			this.torisakiButton.TabStop = false;
			this.torisakiButton.Text = "…";
			this.torisakiButton.UseVisualStyleBackColor = true;
			this.torisakiButton.Click += new System.EventHandler(this.torisakiButton_Click);
			// 
			// tsknamTextBox
			// 
			this.tsknamTextBox.ReadOnly = true;
			this.tsknamTextBox.TabStop = false;
			this.tsknamTextBox.Location = new System.Drawing.Point(110, 63);
			this.tsknamTextBox.MaxLength = 40;
			this.tsknamTextBox.Name = "tsknamTextBox";
			this.tsknamTextBox.Size = new System.Drawing.Size(328, 22);
			this.tsknamTextBox.TabIndex = 4;
			// 
			// ashcodLabel
			// 
			this.ashcodLabel.AutoSize = true;
			this.ashcodLabel.Location = new System.Drawing.Point(12, 94);
			this.ashcodLabel.Name = "ashcodLabel";
			this.ashcodLabel.Size = new System.Drawing.Size(82, 15);
			this.ashcodLabel.TabIndex = 5;
			this.ashcodLabel.Text = "取引先商品コード";
			// 
			// ashcodTextBox
			// 
			this.ashcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.ashcodTextBox.Location = new System.Drawing.Point(110, 91);
			this.ashcodTextBox.MaxLength = 20;
			this.ashcodTextBox.Name = "ashcodTextBox";
			this.ashcodTextBox.Size = new System.Drawing.Size(130, 22);
			this.ashcodTextBox.TabIndex = 6;
			// 
			// tankaLabel
			// 
			this.tankaLabel.AutoSize = true;
			this.tankaLabel.Location = new System.Drawing.Point(12, 122);
			this.tankaLabel.Name = "tankaLabel";
			this.tankaLabel.Size = new System.Drawing.Size(82, 15);
			this.tankaLabel.TabIndex = 7;
			this.tankaLabel.Text = "契約単価";
			// 
			// tankaTextBox
			// 
			this.tankaTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tankaTextBox.Sign = false;
			this.tankaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tankaTextBox.Location = new System.Drawing.Point(110, 119);
			this.tankaTextBox.MaxLength = 9;
			this.tankaTextBox.Name = "tankaTextBox";
			this.tankaTextBox.Size = new System.Drawing.Size(96, 22);
			this.tankaTextBox.TabIndex = 8;
			// 
			// tnkmodCheckBox
			// 
			this.tnkmodCheckBox.AutoSize = true;
			this.tnkmodCheckBox.Location = new System.Drawing.Point(220, 121);
			this.tnkmodCheckBox.Name = "tnkmodCheckBox";
			this.tnkmodCheckBox.Size = new System.Drawing.Size(69, 19);
			this.tnkmodCheckBox.TabIndex = 9;
			this.tnkmodCheckBox.Text = "税込み";
			this.tnkmodCheckBox.UseVisualStyleBackColor = true;
			// 
			// KeiyakuDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 196);
			this.Controls.Add(this.tnkmodCheckBox);
			this.Controls.Add(this.tankaTextBox);
			this.Controls.Add(this.tankaLabel);
			this.Controls.Add(this.ashcodTextBox);
			this.Controls.Add(this.ashcodLabel);
			this.Controls.Add(this.tsknamTextBox);
			this.Controls.Add(this.torisakiButton);
			this.Controls.Add(this.tskcodTextBox);
			this.Controls.Add(this.tskcodLabel);
			this.Name = "KeiyakuDialog";
			this.Text = "契約単価登録";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label tskcodLabel;
		private FenviVan.MultiByteTextBox tskcodTextBox;
		private System.Windows.Forms.Button torisakiButton;
		private FenviVan.MultiByteTextBox tsknamTextBox;
		private System.Windows.Forms.Label ashcodLabel;
		private FenviVan.MultiByteTextBox ashcodTextBox;
		private System.Windows.Forms.Label tankaLabel;
		private FenviVan.NumericTextBox tankaTextBox;
		private System.Windows.Forms.CheckBox tnkmodCheckBox;
		#endregion
	}
}
