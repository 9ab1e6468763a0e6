/*
 * A modal dialog that edits one of four stock-quantity fields of a product record, with `kind`
 * picking which one, against the list held by a parent `Prg041Form`. `SetDialogData` fills the
 * controls from the parent's selected record, or from a blank record in add mode. The navigation,
 * add, close and save actions first call `UpdateRecord`, which re-reads the product from
 * `syohinMst` and writes a changed quantity back through `parentList.UpdateRecord`. These actions
 * continue only when `UpdateRecord` returns true. `ParentList` must be set before the form loads,
 * because `Load` already reads `parentList`.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using FenviVan;


namespace Fine
{
	/// <summary>
	/// 在庫登録ダイアログクラス
	/// </summary>
	public class ZaikoDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// In add mode the product code can be typed or picked; in update mode it is locked to the
		/// parent's selection.
		/// </summary>
		private const int EDITMODE_ADDNEW = 0;
		private const int EDITMODE_UPDATE = 1;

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
		private System.Windows.Forms.Label shncodLabel;
		private MultiByteTextBox shnnamTextBox;
		private System.Windows.Forms.Label shnnamLabel;
		private MultiByteTextBox shncodTextBox;
		private NumericTextBox zikosuTextBox;
		private System.Windows.Forms.Label zikosuLabel;
		private NumericTextBox irisuTextBox;
		private MultiByteTextBox kikakuTextBox;
		private System.Windows.Forms.Label irisuLabel;
		private System.Windows.Forms.Label kikakuLabel;
		private System.Windows.Forms.Button syohinButton;
		
		/// <summary>
		/// No null check guards `parentList` anywhere, so assign it before `ShowDialog`.
		/// </summary>
		public Prg041Form ParentList
		{
			set { parentList = value; }
		}

		/// <summary>
		/// 必須のデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Starts in update mode; `SetDialogData` switches to add mode when the parent has no
		/// selection.
		/// </summary>
		private int editMode = EDITMODE_UPDATE;
		private SyohinMst syohinMst = new SyohinMst();
        /// <summary>
        /// Values 0 to 3 select `zikosu1` to `zikosu4` in every switch below; any other value
        /// matches no case.
        /// </summary>
        private int kind;
		private Prg041Form parentList;

        public ZaikoDialog(int kind)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            this.kind = kind;
			shncodTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
			// These fields are only enabled when the company setting equals 1; the designer also
			// makes the text boxes read-only.
			kikakuLabel.Enabled = (CompanySetting.kkkkbn == 1);
			kikakuTextBox.Enabled = (CompanySetting.kkkkbn == 1);
			irisuLabel.Enabled = (CompanySetting.irskbn == 1);
			irisuTextBox.Enabled = (CompanySetting.irskbn == 1);

			// These formats replace the "#,###,###" set by the designer.
			irisuTextBox.Format = MyApplication.IrisuFormat;
			zikosuTextBox.Format = MyApplication.SuryoFormat;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZaikoDialog));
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
			this.shncodLabel = new System.Windows.Forms.Label();
			this.shnnamLabel = new System.Windows.Forms.Label();
			this.shnnamTextBox = new FenviVan.MultiByteTextBox();
			this.shncodTextBox = new FenviVan.MultiByteTextBox();
			this.zikosuTextBox = new FenviVan.NumericTextBox();
			this.zikosuLabel = new System.Windows.Forms.Label();
			this.irisuTextBox = new FenviVan.NumericTextBox();
			this.kikakuTextBox = new FenviVan.MultiByteTextBox();
			this.irisuLabel = new System.Windows.Forms.Label();
			this.kikakuLabel = new System.Windows.Forms.Label();
			this.syohinButton = new System.Windows.Forms.Button();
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
			this.toolStrip.Size = new System.Drawing.Size(431, 25);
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
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(219, 176);
			this.closeButton.Margin = new System.Windows.Forms.Padding(4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(72, 28);
			this.closeButton.TabIndex = 13;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.saveButton.Location = new System.Drawing.Point(139, 176);
			this.saveButton.Margin = new System.Windows.Forms.Padding(4);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(72, 28);
			this.saveButton.TabIndex = 12;
			this.saveButton.Text = "登録";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// shncodLabel
			// 
			this.shncodLabel.AutoSize = true;
			this.shncodLabel.Location = new System.Drawing.Point(12, 31);
			this.shncodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.shncodLabel.Name = "shncodLabel";
			this.shncodLabel.Size = new System.Drawing.Size(70, 15);
			this.shncodLabel.TabIndex = 1;
			this.shncodLabel.Text = "商品コード";
			// 
			// shnnamLabel
			// 
			this.shnnamLabel.AutoSize = true;
			this.shnnamLabel.Location = new System.Drawing.Point(12, 59);
			this.shnnamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.shnnamLabel.Name = "shnnamLabel";
			this.shnnamLabel.Size = new System.Drawing.Size(52, 15);
			this.shnnamLabel.TabIndex = 4;
			this.shnnamLabel.Text = "商品名";
			// 
			// shnnamTextBox
			// 
			this.shnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.shnnamTextBox.Location = new System.Drawing.Point(89, 56);
			this.shnnamTextBox.MaxLength = 40;
			this.shnnamTextBox.Name = "shnnamTextBox";
			this.shnnamTextBox.ReadOnly = true;
			this.shnnamTextBox.Size = new System.Drawing.Size(328, 22);
			this.shnnamTextBox.TabIndex = 5;
			this.shnnamTextBox.TabStop = false;
			// 
			// shncodTextBox
			// 
			this.shncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.shncodTextBox.Location = new System.Drawing.Point(89, 28);
			this.shncodTextBox.MaxLength = 16;
			this.shncodTextBox.Name = "shncodTextBox";
			this.shncodTextBox.Size = new System.Drawing.Size(136, 22);
			this.shncodTextBox.TabIndex = 2;
			this.shncodTextBox.Leave += new System.EventHandler(this.shncodTextBox_Leave);
			// 
			// zikosuTextBox
			// 
			this.zikosuTextBox.Format = "#,###,###";
			this.zikosuTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.zikosuTextBox.Location = new System.Drawing.Point(89, 140);
			this.zikosuTextBox.MaxLength = 9;
			this.zikosuTextBox.Name = "zikosuTextBox";
			this.zikosuTextBox.Sign = false;
			this.zikosuTextBox.Size = new System.Drawing.Size(96, 22);
			this.zikosuTextBox.TabIndex = 11;
			this.zikosuTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.zikosuTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// zikosuLabel
			// 
			this.zikosuLabel.AutoSize = true;
			this.zikosuLabel.Location = new System.Drawing.Point(12, 143);
			this.zikosuLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zikosuLabel.Name = "zikosuLabel";
			this.zikosuLabel.Size = new System.Drawing.Size(67, 15);
			this.zikosuLabel.TabIndex = 10;
			this.zikosuLabel.Text = "在庫数量";
			// 
			// irisuTextBox
			// 
			this.irisuTextBox.Format = "#,###,###";
			this.irisuTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.irisuTextBox.Location = new System.Drawing.Point(89, 112);
			this.irisuTextBox.MaxLength = 9;
			this.irisuTextBox.Name = "irisuTextBox";
			this.irisuTextBox.ReadOnly = true;
			this.irisuTextBox.Sign = false;
			this.irisuTextBox.Size = new System.Drawing.Size(87, 22);
			this.irisuTextBox.TabIndex = 9;
			this.irisuTextBox.TabStop = false;
			this.irisuTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.irisuTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// kikakuTextBox
			// 
			this.kikakuTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.kikakuTextBox.Location = new System.Drawing.Point(89, 84);
			this.kikakuTextBox.MaxLength = 16;
			this.kikakuTextBox.Name = "kikakuTextBox";
			this.kikakuTextBox.ReadOnly = true;
			this.kikakuTextBox.Size = new System.Drawing.Size(136, 22);
			this.kikakuTextBox.TabIndex = 7;
			this.kikakuTextBox.TabStop = false;
			// 
			// irisuLabel
			// 
			this.irisuLabel.AutoSize = true;
			this.irisuLabel.Location = new System.Drawing.Point(12, 115);
			this.irisuLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.irisuLabel.Name = "irisuLabel";
			this.irisuLabel.Size = new System.Drawing.Size(46, 15);
			this.irisuLabel.TabIndex = 8;
			this.irisuLabel.Text = "入り数";
			// 
			// kikakuLabel
			// 
			this.kikakuLabel.AutoSize = true;
			this.kikakuLabel.Location = new System.Drawing.Point(12, 87);
			this.kikakuLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.kikakuLabel.Name = "kikakuLabel";
			this.kikakuLabel.Size = new System.Drawing.Size(37, 15);
			this.kikakuLabel.TabIndex = 6;
			this.kikakuLabel.Text = "規格";
			// 
			// syohinButton
			// 
			this.syohinButton.Location = new System.Drawing.Point(225, 28);
			this.syohinButton.Name = "syohinButton";
			this.syohinButton.Size = new System.Drawing.Size(22, 22);
			this.syohinButton.TabIndex = 3;
			this.syohinButton.TabStop = false;
			this.syohinButton.Text = "...";
			this.syohinButton.UseVisualStyleBackColor = true;
			this.syohinButton.Click += new System.EventHandler(this.syohinButton_Click);
			// 
			// ZaikoDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(431, 211);
			this.Controls.Add(this.syohinButton);
			this.Controls.Add(this.zikosuTextBox);
			this.Controls.Add(this.zikosuLabel);
			this.Controls.Add(this.shncodTextBox);
			this.Controls.Add(this.shnnamTextBox);
			this.Controls.Add(this.shnnamLabel);
			this.Controls.Add(this.shncodLabel);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.irisuTextBox);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.kikakuTextBox);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.kikakuLabel);
			this.Controls.Add(this.irisuLabel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ZaikoDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "在庫登録";
			this.Load += new System.EventHandler(this.ZaikoDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZaikoDialog_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ZaikoDialog_KeyPress);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void ZaikoDialog_Load(object sender, System.EventArgs e)
		{
			SetDialogData();
		}

		private void ZaikoDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// With `KeyPreview` on, Enter moves focus like Tab and Shift+Enter moves it backward.
			if (e.KeyCode == Keys.Return)
			{
				bool isForward = (e.Modifiers != Keys.Shift);
				SelectNextControl(ActiveControl, isForward, true, true, true);
				e.Handled = true;
			}
		}

		private void ZaikoDialog_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The matching `KeyPress` for Enter is swallowed too, so the focused control never
			// receives the carriage return.
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
			}
		}

		//--- フォームのイベントハンドラ ---

		private void moveFirstButton_Click(object sender, System.EventArgs e)
		{
			// A cancelled prompt or a failed save stops the move; mode and fields are reloaded
			// only if the parent actually moved its selection.
			if (!UpdateRecord(true)) return;
			if (!parentList.MoveSelectedRecord(SetViewRecordMode.SetViewRecordFirstMode)) return;
			editMode = EDITMODE_UPDATE;
			SetDialogData();
		}

		private void movePreviousButton_Click(object sender, System.EventArgs e)
		{
			if (!UpdateRecord(true)) return;
			if (!parentList.MoveSelectedRecord(SetViewRecordMode.SetViewRecordPreviousMode)) return;
			editMode = EDITMODE_UPDATE;
			SetDialogData();
		}

		private void moveNextButton_Click(object sender, System.EventArgs e)
		{
			if (!UpdateRecord(true)) return;
			if (!parentList.MoveSelectedRecord(SetViewRecordMode.SetViewRecordNextMode)) return;
			editMode = EDITMODE_UPDATE;
			SetDialogData();
		}

		private void moveLastButton_Click(object sender, System.EventArgs e)
		{
			if (!UpdateRecord(true)) return;
			if (!parentList.MoveSelectedRecord(SetViewRecordMode.SetViewRecordLastMode)) return;
			editMode = EDITMODE_UPDATE;
			SetDialogData();
		}

		private void addNewButton_Click(object sender, System.EventArgs e)
		{
			if (!UpdateRecord(true)) return;
			// `SetDialogData` then shows a blank record and unlocks the code box and picker.
			editMode = EDITMODE_ADDNEW;
			SetDialogData();
		}

		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			// This deletes no product: it zeroes only the selected stock field of a fresh copy
			// from the master and saves it without a prompt. An unknown code does nothing.
			SYOHINREC record = new SYOHINREC();
			if (syohinMst.GetRecord(record, shncodTextBox.Text))
			{
                switch (kind)
                {
                    case 0:
                        record.zikosu1 = 0;
                        break;
                    case 1:
                        record.zikosu2 = 0;
                        break;
                    case 2:
                        record.zikosu3 = 0;
                        break;
                    case 3:
                        record.zikosu4 = 0;
                        break;
                }
                if (parentList.UpdateRecord(record)) SetDialogData();
			}
		}

		private void saveButton_Click(object sender, System.EventArgs e)
		{
			// Saves any change without asking; a failed save leaves the fields as typed.
			if (!UpdateRecord(false)) return;
			SetDialogData();
		}

		private void shncodTextBox_Leave(object sender, System.EventArgs e)
		{
			SYOHINREC record = new SYOHINREC();
			// A product is accepted only if it is registered, `zkokbn` equals `Zaiko.在庫する` and
			// `zkoshn` is empty. On any failure the message is shown and focus returns to the code
			// box.
			if (shncodTextBox.Text != string.Empty)
			{
				if (!syohinMst.GetRecord(record, shncodTextBox.Text))
				{
					ApplicationMessage.ShowErrorMessage("この商品コードは登録されていません");
					shncodTextBox.Focus();
				}
				else if (record.zkokbn != (int)Zaiko.在庫する)
				{
					ApplicationMessage.ShowErrorMessage("この商品は在庫管理をしません");
					shncodTextBox.Focus();
				}
				else if (record.zkoshn != string.Empty)
				{
					ApplicationMessage.ShowErrorMessage("この商品は紐付けされています");
					shncodTextBox.Focus();
				}
				else
				{
					shnnamTextBox.Text = record.shnnam;
					kikakuTextBox.Text = record.kikaku;
					irisuTextBox.Value = record.irisu;

                    switch(kind)
                    {
                        case 0:
                		    zikosuTextBox.Value = record.zikosu1;
                            break;
                        case 1:
                    		zikosuTextBox.Value = record.zikosu2;
                            break;
                        case 2:
                    		zikosuTextBox.Value = record.zikosu3;
                            break;
                        case 3:
                    		zikosuTextBox.Value = record.zikosu4;
                        break;
                    }
				}
			}
			else
			{
				// Only the name is cleared; spec, pack quantity and stock keep their earlier
				// values.
				this.shnnamTextBox.Text = "";
			}
		}

		private void syohinButton_Click(object sender, System.EventArgs e)
		{
			SyohinForm form = new SyohinForm(true);
			if(form.ShowDialog() == DialogResult.OK) 
			{
				// Code and name are set here; spec, pack quantity and stock are filled by the same
				// check that runs on leaving the box.
				shncodTextBox.Text = form.SelectedRecord.shncod; 
				shnnamTextBox.Text = form.SelectedRecord.shnnam;
				shncodTextBox_Leave(shncodTextBox, EventArgs.Empty);
			}
		}

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			// `closeButton` carries `DialogResult.Cancel`, so setting `None` keeps the dialog open
			// after a cancelled prompt or failed save.
			if (!UpdateRecord(true)) this.DialogResult = DialogResult.None;
		}

		//--- メソッド ---

		/// <summary>
		/// ダイアログに対し、親画面のデータを表示します。
		/// </summary>
		private void SetDialogData()
		{
			// Both flags stay false when nothing is selected, which disables all four move
			// buttons.
			bool hasPrevRecord = false;
			bool hasNextRecord = false;
			SYOHINREC record = null;
			if (parentList.SelectedRecord != null)
			{
				record = (SYOHINREC)parentList.SelectedRecord.Clone();
				hasPrevRecord = parentList.HasPreviousRecord(record);
				hasNextRecord = parentList.HasNextRecord(record);
			}
			else
			{
				editMode = EDITMODE_ADDNEW;
			}

			if (editMode == EDITMODE_ADDNEW)
			{
				// Add mode shows a blank record even when a selection exists, while the move
				// buttons still follow that selection.
				record = new SYOHINREC();
			}

			shncodTextBox.Text = record.shncod;
			// In update mode the code cannot be edited, tabbed to, or replaced through the picker.
			shncodTextBox.ReadOnly = (editMode == EDITMODE_UPDATE);
			shncodTextBox.TabStop = (editMode != EDITMODE_UPDATE);
			syohinButton.Enabled = (editMode != EDITMODE_UPDATE);
			shnnamTextBox.Text = record.shnnam;
			kikakuTextBox.Text = record.kikaku;
			irisuTextBox.Value = record.irisu;
            switch(kind)
            {
                case 0:
            		zikosuTextBox.Value = record.zikosu1;
                    break;
                case 1:
                	zikosuTextBox.Value = record.zikosu2;
                    break;
                case 2:
                	zikosuTextBox.Value = record.zikosu3;
                    break;
                case 3:
                	zikosuTextBox.Value = record.zikosu4;
                    break;
            }

			// First and Previous share one flag, and Next and Last share the other.
			moveFirstButton.Enabled = hasPrevRecord;
			movePreviousButton.Enabled = hasPrevRecord;
			moveNextButton.Enabled = hasNextRecord;
			moveLastButton.Enabled = hasNextRecord;

			if (editMode == EDITMODE_UPDATE)
			{
				zikosuTextBox.Focus();
			}
			else
			{
				shncodTextBox.Focus();
			}
		}

		private bool UpdateRecord(bool confirm)
		{
			// A true result means the caller may go on, and an empty code box has nothing to save.
			if (shncodTextBox.Text == string.Empty) return true;

			SYOHINREC record = new SYOHINREC();
			// The record is re-read from the master by code, so only the one quantity field shown
			// here is changed. An unknown code returns false.
			if (!syohinMst.GetRecord(record, shncodTextBox.Text))
			{
				ApplicationMessage.ShowErrorMessage("この商品コードは登録されていません");
				return false;
			}

			decimal val = zikosuTextBox.Value;
            switch(kind)
            {
                case 0:
                    // An unchanged value returns true without a prompt. For example, with kind 1,
                    // a stored `zikosu2` of 10 and a box value of 12, the record gets 12 and goes
                    // on to the prompt.
                    if (record.zikosu1 == val) return true;

                    record.zikosu1 = val;
                    break;
                case 1:
                    if (record.zikosu2 == val) return true;

                    record.zikosu2 = val;
                    break;
                case 2:
                    if (record.zikosu3 == val) return true;

                    record.zikosu3 = val;
                    break;
                case 3:
                    if (record.zikosu4 == val) return true;

                    record.zikosu4 = val;
                    break;
            }

			if (confirm)
			{
				DialogResult result = ApplicationMessage.ConfirmExecution(
					String.Format("「{0} {1}」の変更を保存しますか？", 
					record.shncod, syohinMst.GetName(record.shncod)),
					MessageBoxButtons.YesNoCancel);

				// Cancel makes the caller stop; No discards the edit but lets the caller continue;
				// Yes falls through to the save.
				if (result == DialogResult.Cancel)
					return false;
				else if (result == DialogResult.No)
					return true;
			}

			// The parent's update result decides whether the caller proceeds.
			return parentList.UpdateRecord(record);
		}
	}

}
