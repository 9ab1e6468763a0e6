/*
 * Fills a list box with the columns of one data kind and returns the chosen one as SelectColumn.
 * The title comes from the usage, and import adds an Id 0 entry at the top. The constructor
 * preselects the column whose Id matches the one given, or else the first item. OK is enabled only
 * while an item is selected, and a double click on a selected item also accepts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
	/// <summary>
	/// データ種別の列（DataSchema.ColumnList）から 1 つを選ぶダイアログです。
	/// インポート（usage 2）では、列の割当てを外す「取り込まない」（Id 0）も選べます。
	/// </summary>
	public class ColumnSelectDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox columnListBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// 選ばれた列
		/// </summary>
		public DataColumn SelectColumn
		{
			get { return (DataColumn)this.columnListBox.SelectedItem; }
		}

		/// <param name="dataKind">データ種別</param>
		/// <param name="usage">使用用途(0:印刷 1:出力 2:インポート)</param>
		/// <param name="column">初めに選んでおく列（null なら先頭）</param>
		public ColumnSelectDialog(int dataKind, int usage, DataColumn column)
		{
			InitializeComponent();

			// usage must be 0, 1 or 2, because it indexes the three-title array directly.
			this.Text = new string[] { "印刷項目", "出力項目", "インポート項目" }[usage] + "の選択";
			if (usage == 2)
			{
				this.columnListBox.Items.Add(new DataColumn(0, "（取り込まない）", null, 0, 0));
			}
			foreach (DataColumn item in DataSchema.ColumnList[dataKind])
			{
				this.columnListBox.Items.Add(item);
				// If several columns share the Id, the last one stays selected.
				if (column != null && item.Id == column.Id)
				{
					this.columnListBox.SelectedItem = item;
				}
			}
			// For example, usage 2 with column null matches nothing, so index 0, the Id 0 entry,
			// is selected. Setting the index raises SelectedIndexChanged, which enables OK.
			if (this.columnListBox.SelectedIndex < 0 && this.columnListBox.Items.Count > 0)
			{
				this.columnListBox.SelectedIndex = 0;
			}
		}

		private void columnListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.okButton.Enabled = (this.columnListBox.SelectedIndex >= 0);
		}

		private void columnListBox_DoubleClick(object sender, EventArgs e)
		{
			if (this.columnListBox.SelectedIndex >= 0)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.columnListBox = new System.Windows.Forms.ListBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// columnListBox
			// 
			this.columnListBox.FormattingEnabled = true;
			this.columnListBox.ItemHeight = 15;
			this.columnListBox.Location = new System.Drawing.Point(12, 12);
			this.columnListBox.Name = "columnListBox";
			this.columnListBox.Size = new System.Drawing.Size(256, 304);
			this.columnListBox.TabIndex = 0;
			this.columnListBox.SelectedIndexChanged += new System.EventHandler(this.columnListBox_SelectedIndexChanged);
			this.columnListBox.DoubleClick += new System.EventHandler(this.columnListBox_DoubleClick);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(82, 326);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(90, 26);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(178, 326);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(90, 26);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// ColumnSelectDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(280, 364);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.columnListBox);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColumnSelectDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
