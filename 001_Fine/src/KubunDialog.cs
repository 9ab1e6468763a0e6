/*
 * A record editor for one category, chosen by kbnID, whose list, current selection, saving and
 * deleting all belong to the calling KubunForm. Every move, new, save and close action first calls
 * UpdateRecord, and goes on only when it returns true. UpdateRecord checks the code and name
 * fields, looks for an existing record through KubunMst, may ask Yes/No/Cancel, and then hands the
 * record to kubunForm.UpdateRecord. SetDialogData then fills the fields from
 * kubunForm.SelectedRecord according to editMode. The KubunForm property must be set before the
 * form loads, because Load calls SetDialogData, which reads it at once.
 */
using System;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
	public class KubunDialog : Form
	{
		/// <summary>
		/// The handlers here only ever set 0 or 1, so mode 2 is reached only through the EditMode
		/// setter before Load.
		/// </summary>
		private int editMode;									// 編集モード（0:新規,　1:編集,　2:複製）
		/// <summary>
		/// Written into every record built here and used to build the caption, label and message
		/// texts.
		/// </summary>
		private byte kbnID;
		private KubunForm kubunForm;							// 呼び出し元の画面

		private System.ComponentModel.IContainer components;
		private ToolStrip toolStrip;
		private ToolStripButton moveFirstButton;
		private ToolStripButton movePreviousButton;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton moveNextButton;
		private ToolStripButton moveLastButton;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton addNewButton;
		private ToolStripButton deleteButton;
		private Button closeButton;
		private Button saveButton;
		private Label kbncodLabel;
		private MultiByteTextBox kbnnamTextBox;
		private Label kbnnamLabel;
		private NumericTextBox kbncodTextBox;

		/// <summary>
		/// Used only to read records: the duplicate check and the record fetched for deletion.
		/// </summary>
		private KubunMst kubunMst = new KubunMst();

		public int EditMode
		{
			set { this.editMode = value;}
		}

		public KubunForm KubunForm
		{
			set { this.kubunForm = value;}
		}

		public KubunDialog(byte kbnID)
		{
			InitializeComponent();

			this.kbnID = kbnID;
			this.Text = MyApplication.GetKubunIdName(kbnID) + "登録";
			this.kbnnamLabel.Text = MyApplication.GetKubunIdName(kbnID) + "名";
		}

		private void KubunDialog_Load(object sender, EventArgs e)
		{
			SetDialogData();
		}

		/// <summary>
		/// KeyPreview is true, so the form sees Enter before the focused control. Enter moves
		/// forward; with Shift alone held down, the forward flag is false and focus moves back.
		/// </summary>
		private void KubunDialog_KeyDown(object sender, KeyEventArgs e)
		{
			// Enterキーの場合はフォーカスをTABキーをシミュレートして移動
			if (e.KeyCode == Keys.Return)
			{
				SelectNextControl(this.ActiveControl, (e.Modifiers != Keys.Shift), true, true, true);
				e.Handled = true;
			}
		}

		// Enterキーで Beep音を鳴らさないようにする
		private void KubunDialog_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
			}
		}

		private void moveFirstButton_Click(object sender, EventArgs e)
		{
			// False means an input error or a Cancel answer, so the selection stays where it is.
			if (!UpdateRecord(true))
			{
				return;
			}
			if (!kubunForm.MoveSelectedRecord(SetViewRecordMode.First))
			{
				return;
			}
			// Whichever record is now selected is shown in edit mode.
			editMode = 1;
			SetDialogData();
		}

		private void movePreviousButton_Click(object sender, EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				return;
			}
			if (!kubunForm.MoveSelectedRecord(SetViewRecordMode.Previous))
			{
				return;
			}
			editMode = 1;
			SetDialogData();
		}

		private void moveNextButton_Click(object sender, EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				return;
			}
			if (!kubunForm.MoveSelectedRecord(SetViewRecordMode.Next))
			{
				return;
			}
			editMode = 1;
			SetDialogData();
		}

		private void moveLastButton_Click(object sender, EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				return;
			}
			if (!kubunForm.MoveSelectedRecord(SetViewRecordMode.Last))
			{
				return;
			}
			editMode = 1;
			SetDialogData();
		}

		private void addNewButton_Click(object sender, EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				return;
			}
			editMode = 0;
			SetDialogData();
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			KUBUNREC record = new KUBUNREC();
			// The record is read again by the code shown in the box; if none is found, nothing is
			// deleted.
			if (!kubunMst.GetRecord(record, kbnID, (short)this.kbncodTextBox.Value))
			{
				return;
			}
			if (!kubunForm.DeleteRecord(record))
			{
				return;
			}
			editMode = 0;
			SetDialogData();
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			// Saves without asking, then clears the form for the next new entry.
			if (!UpdateRecord(false))
			{
				return;
			}
			editMode = 0;
			SetDialogData();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				// The dialog stays open after an input error or a Cancel answer.
				// Under Mono a button's own result closes the dialog even after the handler sets None, so it closes only here.
				this.DialogResult = DialogResult.None;
			}
			else
			{
				// On a modal form, a result other than None closes it.
				this.DialogResult = DialogResult.Cancel;
			}
		}

		private void SetDialogData()
		{
			bool previousEnabled = false;
			bool nextEnabled = false;

			KUBUNREC selectedRecord = null;

			if (kubunForm.SelectedRecord != null)
			{
				selectedRecord = (KUBUNREC)kubunForm.SelectedRecord.Clone();

				previousEnabled = kubunForm.HasPreviousRecord(selectedRecord);
				nextEnabled = kubunForm.HasNextRecord(selectedRecord);
			}
			else
			{
				// With no selection there is nothing to edit, so new mode is forced.
				editMode = 0;	// 新規
			}

			if (editMode == 0)
			{
				selectedRecord = new KUBUNREC();
			}

			// Copy mode keeps the selected name but sets the code to 0, so a new code must be
			// typed. In edit mode the code is locked because it identifies the record.
			this.kbncodTextBox.Value = editMode == 2 ? 0 : selectedRecord.kbncod;
			this.kbncodTextBox.ReadOnly = (editMode == 1);
			this.kbncodTextBox.TabStop = (editMode != 1);
			this.kbnnamTextBox.Text = selectedRecord.kbnnam;

			// First and Previous share one flag, and Next and Last share the other.
			this.moveFirstButton.Enabled = previousEnabled;
			this.movePreviousButton.Enabled = previousEnabled;
			this.moveNextButton.Enabled = nextEnabled;
			this.moveLastButton.Enabled = nextEnabled;
			this.deleteButton.Enabled = (editMode == 1);

			if (editMode == 1)
			{
				this.kbnnamTextBox.Focus();
			}
			else
			{
				this.kbncodTextBox.Focus();
			}
		}

		// 画面にデータが表示されているかどうかを判別して登録または更新
		private bool UpdateRecord(bool confirm)
		{
			KUBUNREC item = new KUBUNREC();

			item.kbnid = this.kbnID;
			// Names are trimmed at the end, so a name of only spaces counts as empty. Code 0 with
			// an empty name means nothing to save and returns true, code 0 with a name is an
			// error, and a nonzero code needs a name.
			item.kbncod = (short)this.kbncodTextBox.Value;
			item.kbnnam = this.kbnnamTextBox.Text.TrimEnd();

			if (item.kbncod == 0)
			{
				if (item.kbnnam.Length > 0)
				{
					ApplicationMessage.ShowErrorMessage(MyApplication.GetKubunIdName(kbnID) + "コードが入力されていません");
					return false;
				}

				return true;
			}
			else
			{
				if (item.kbnnam.Length == 0)
				{
					ApplicationMessage.ShowErrorMessage(MyApplication.GetKubunIdName(kbnID) + "名が入力されていません");
					return false;
				}
			}

			KUBUNREC recordExists = new KUBUNREC();
			bool isExsting = kubunMst.GetRecord(recordExists, item);

			if (isExsting)
			{
				// 同じコードが存在する
				if (editMode != 1)
				{
					ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetKubunIdName(kbnID) + "コードは既に登録されています");
					return false;
				}
				if (item.Eqauls(recordExists))
				{
					// 修正がない
					return true;
				}
			}

			if (confirm)
			{
				// No drops the edits but lets the caller go on; Cancel stops the caller.
				DialogResult result = ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」の変更を保存しますか？", item.kbncod, item.kbnnam), MessageBoxButtons.YesNoCancel);
				if (result == DialogResult.Cancel)
				{
					return false;
				}
				if (result == DialogResult.No)
				{
					return true;
				}
			}

			// The caller goes on only if this returns true.
			return kubunForm.UpdateRecord(item, isExsting);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KubunDialog));
			this.toolStrip = new ToolStrip();
			this.moveFirstButton = new ToolStripButton();
			this.movePreviousButton = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.moveNextButton = new ToolStripButton();
			this.moveLastButton = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.addNewButton = new ToolStripButton();
			this.deleteButton = new ToolStripButton();
			this.closeButton = new Button();
			this.saveButton = new Button();
			this.kbncodLabel = new Label();
			this.kbnnamLabel = new Label();
			this.kbncodTextBox = new NumericTextBox();
			this.kbnnamTextBox = new MultiByteTextBox();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new ToolStripItem[] {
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
			this.toolStrip.Size = new System.Drawing.Size(326, 25);
			this.toolStrip.TabIndex = 0;
			this.toolStrip.Text = "toolStrip1";
			// 
			// moveFirstButton
			// 
			this.moveFirstButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.moveFirstButton.Image = (System.Drawing.Image)resources.GetObject("moveFirstButton.Image");
			this.moveFirstButton.Name = "moveFirstButton";
			this.moveFirstButton.RightToLeftAutoMirrorImage = true;
			this.moveFirstButton.Size = new System.Drawing.Size(23, 22);
			this.moveFirstButton.Text = "最初に移動";
			this.moveFirstButton.Click += new EventHandler(this.moveFirstButton_Click);
			// 
			// movePreviousButton
			// 
			this.movePreviousButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.movePreviousButton.Image = (System.Drawing.Image)resources.GetObject("movePreviousButton.Image");
			this.movePreviousButton.Name = "movePreviousButton";
			this.movePreviousButton.RightToLeftAutoMirrorImage = true;
			this.movePreviousButton.Size = new System.Drawing.Size(23, 22);
			this.movePreviousButton.Text = "前に戻る";
			this.movePreviousButton.Click += new EventHandler(this.movePreviousButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// moveNextButton
			// 
			this.moveNextButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.moveNextButton.Image = (System.Drawing.Image)resources.GetObject("moveNextButton.Image");
			this.moveNextButton.Name = "moveNextButton";
			this.moveNextButton.RightToLeftAutoMirrorImage = true;
			this.moveNextButton.Size = new System.Drawing.Size(23, 22);
			this.moveNextButton.Text = "次に移動";
			this.moveNextButton.Click += new EventHandler(this.moveNextButton_Click);
			// 
			// moveLastButton
			// 
			this.moveLastButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.moveLastButton.Image = (System.Drawing.Image)resources.GetObject("moveLastButton.Image");
			this.moveLastButton.Name = "moveLastButton";
			this.moveLastButton.RightToLeftAutoMirrorImage = true;
			this.moveLastButton.Size = new System.Drawing.Size(23, 22);
			this.moveLastButton.Text = "最後に移動";
			this.moveLastButton.Click += new EventHandler(this.moveLastButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// addNewButton
			// 
			this.addNewButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.addNewButton.Image = (System.Drawing.Image)resources.GetObject("addNewButton.Image");
			this.addNewButton.Name = "addNewButton";
			this.addNewButton.RightToLeftAutoMirrorImage = true;
			this.addNewButton.Size = new System.Drawing.Size(23, 22);
			this.addNewButton.Text = "新規追加";
			this.addNewButton.Click += new EventHandler(this.addNewButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.deleteButton.Image = (System.Drawing.Image)resources.GetObject("deleteButton.Image");
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.RightToLeftAutoMirrorImage = true;
			this.deleteButton.Size = new System.Drawing.Size(23, 22);
			this.deleteButton.Text = "削除";
			this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(167, 118);
			this.closeButton.Margin = new Padding(4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(72, 28);
			this.closeButton.TabIndex = 12;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new EventHandler(this.closeButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.saveButton.Location = new System.Drawing.Point(87, 118);
			this.saveButton.Margin = new Padding(4);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(72, 28);
			this.saveButton.TabIndex = 11;
			this.saveButton.Text = "登録";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new EventHandler(this.saveButton_Click);
			// 
			// kbncodLabel
			// 
			this.kbncodLabel.AutoSize = true;
			this.kbncodLabel.Location = new System.Drawing.Point(16, 43);
			this.kbncodLabel.Margin = new Padding(4, 0, 4, 0);
			this.kbncodLabel.Name = "kbncodLabel";
			this.kbncodLabel.Size = new System.Drawing.Size(40, 15);
			this.kbncodLabel.TabIndex = 1;
			this.kbncodLabel.Text = "コード";
			// 
			// kbnnamLabel
			// 
			this.kbnnamLabel.AutoSize = true;
			this.kbnnamLabel.Location = new System.Drawing.Point(16, 75);
			this.kbnnamLabel.Margin = new Padding(4, 0, 4, 0);
			this.kbnnamLabel.Name = "kbnnamLabel";
			this.kbnnamLabel.Size = new System.Drawing.Size(107, 15);
			this.kbnnamLabel.TabIndex = 3;
			this.kbnnamLabel.Text = "得意先区分１名";
			// 
			// kbncodTextBox
			// 
			this.kbncodTextBox.Format = "####";
			this.kbncodTextBox.ImeMode = ImeMode.Off;
			this.kbncodTextBox.Location = new System.Drawing.Point(130, 40);
			this.kbncodTextBox.MaxLength = 4;
			this.kbncodTextBox.Name = "kbncodTextBox";
			this.kbncodTextBox.Sign = false;
			this.kbncodTextBox.Size = new System.Drawing.Size(44, 22);
			this.kbncodTextBox.TabIndex = 2;
			this.kbncodTextBox.TextAlign = HorizontalAlignment.Right;
			this.kbncodTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// kbnnamTextBox
			// 
			this.kbnnamTextBox.ImeMode = ImeMode.On;
			this.kbnnamTextBox.Location = new System.Drawing.Point(130, 72);
			this.kbnnamTextBox.MaxLength = 20;
			this.kbnnamTextBox.Name = "kbnnamTextBox";
			this.kbnnamTextBox.Size = new System.Drawing.Size(176, 22);
			this.kbnnamTextBox.TabIndex = 4;
			this.kbnnamTextBox.Text = "11111111119999999999";
			// 
			// KubunDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(326, 155);
			this.Controls.Add(this.kbncodTextBox);
			this.Controls.Add(this.kbnnamTextBox);
			this.Controls.Add(this.kbnnamLabel);
			this.Controls.Add(this.kbncodLabel);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.toolStrip);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Margin = new Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KubunDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "区分登録";
			this.Load += new EventHandler(this.KubunDialog_Load);
			this.KeyDown += new KeyEventHandler(this.KubunDialog_KeyDown);
			this.KeyPress += new KeyPressEventHandler(this.KubunDialog_KeyPress);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
