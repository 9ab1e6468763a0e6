/*
 * Lets the user edit the report's named display colours in a two-column list view. The constructor
 * copies each entry of reportForm.FormColorList into a row: the name is the item text and the
 * colour is the second sub-item's background. Add, insert, rename, recolour and delete change only
 * the rows. Nothing reaches the report until the OK handler clears FormColorList and rebuilds it
 * from the rows in display order, so closing the dialog any other way leaves the report's list as
 * it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapleReport {
	/// <summary>
	/// 表示色の設定画面の処理
	/// </summary>
	internal class ColorSettingDialog : Form
	{
		#region インスタンス変数
		
		/// <summary>
		/// 処理中の帳票インスタンス
		/// </summary>
		private ReportForm reportForm;
		
		private System.ComponentModel.IContainer components;
		private ListView colorListView;
		private Button okButton;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private Button addButton;
		private Button insertButton;
		private Button nameModifyButton;
		private Button deleteButton;
		private Button colorModifyButton;
		#endregion
		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="reportForm">処理中の帳票インスタンス</param>
		public ColorSettingDialog(ReportForm reportForm)
		{
			// InitializeComponent has to run first so that colorListView exists before rows are
			// added to it below.
			InitializeComponent();
			
			// フォームを初期化
			this.reportForm = reportForm;

			// リストビューを更新
			foreach (ReportFormColor reportFormColor in reportForm.FormColorList) {
				// The second column's text stays empty. The colour appears only as that sub-item's
				// BackColor, which the OK handler reads back as the stored colour.
				ListViewItem item=new ListViewItem(new String[]{reportFormColor.ColorType,""});
				// If UseItemStyleForSubItems stayed on, the row's own style would be applied to
				// the sub-items and the colour swatch would not show.
				item.UseItemStyleForSubItems = false;
				item.SubItems[1].BackColor = reportFormColor.Color;
				colorListView.Items.Add(item);
			}
		}
		#endregion
		#region アクションハンドラ
		/// <summary>
		/// リストビューの選択ハンドラ
		/// </summary>
		/// <param name="sender">イベントの発行者</param>
		/// <param name="e">他の引数</param>
		private void colorListView_SelectedIndexChanged(object sender, EventArgs e) {
			// After a selection change, insert, rename, recolour and delete are enabled only while
			// a row is selected. Add is left alone because it appends without needing a selection.
			insertButton.Enabled = colorListView.SelectedIndices.Count > 0 ? true : false;
			nameModifyButton.Enabled = colorListView.SelectedIndices.Count > 0 ? true : false;
			colorModifyButton.Enabled = colorListView.SelectedIndices.Count > 0 ? true : false;
			deleteButton.Enabled = colorListView.SelectedIndices.Count > 0 ? true : false;
		}
		
		/// <summary>
		/// 追加ボタンのクリックハンドラ
		/// </summary>
		/// <param name="sender">イベントの発行者</param>
		/// <param name="e">他の引数</param>
		private void addButton_Click(object sender, EventArgs e) {
			// A new row gets the placeholder name and black, the same starting values that insert
			// uses.
			ListViewItem item=new ListViewItem(new String[]{"新しい設定",""});
			item.UseItemStyleForSubItems = false;
			item.SubItems[1].BackColor = Color.Black;
			colorListView.Items.Add(item);
		}

		/// <summary>
		/// 新規挿入ボタンのクリックハンドラ
		/// </summary>
		/// <param name="sender">イベントの発行者</param>
		/// <param name="e">他の引数</param>
		private void insertButton_Click(object sender, EventArgs e) {
			if (colorListView.SelectedIndices.Count > 0) {
				ListViewItem item=new ListViewItem(new String[]{"新しい設定",""});
				item.UseItemStyleForSubItems = false;
				item.SubItems[1].BackColor = Color.Black;
				// Inserting at the selected index puts the new row above the selected one. For
				// example, with row 2 selected, the new row becomes row 2 and the old one moves to
				// row 3.
				colorListView.Items.Insert(colorListView.SelectedIndices[0],item);
			}
		}
		
		/// <summary>
		/// 色名変更ボタンのクリックハンドラ
		/// </summary>
		/// <param name="sender">イベントの発行者</param>
		/// <param name="e">他の引数</param>
		private void nameModifyButton_Click(object sender, EventArgs e) {
			if (colorListView.SelectedItems.Count > 0) {
				// BeginEdit works because LabelEdit is true on the list view. The edited label
				// becomes item.Text, which the OK handler saves as ColorType.
				colorListView.SelectedItems[0].BeginEdit();
			}
		}
		
		/// <summary>
		/// 色変更ボタンのクリックハンドラ
		/// </summary>
		/// <param name="sender">イベントの発行者</param>
		/// <param name="e">他の引数</param>
		private void colorModifyButton_Click(object sender, EventArgs e) {
			if (colorListView.SelectedItems.Count > 0) {
				ListViewItem item=colorListView.SelectedItems[0];
				ColorDialog colorDialog=new ColorDialog();
				// The colour dialog starts from the current swatch, and the row changes only on
				// OK, so cancelling keeps the old colour.
				colorDialog.Color = item.SubItems[1].BackColor;
				if (colorDialog.ShowDialog()==DialogResult.OK) {
					item.SubItems[1].BackColor = colorDialog.Color;
				}
			}
		}
		
		/// <summary>
		/// 削除ボタンのクリックハンドラ
		/// </summary>
		/// <param name="sender">イベントの発行者</param>
		/// <param name="e">他の引数</param>
		private void deleteButton_Click(object sender, EventArgs e) {
			if (colorListView.SelectedItems.Count > 0) {
				// MultiSelect is false, so at most one row is selected and removed.
				colorListView.SelectedItems[0].Remove();
			}
		}
		#endregion
		#region フォームのクローズ
		/// <summary>
		/// OKボタンのクリックハンドラ
		/// </summary>
		/// <param name="sender">イベントの発行者</param>
		/// <param name="e">他の引数</param>
		private void okButton_Click(object sender, EventArgs e) {
			// Because the list is cleared and rebuilt, deleted rows disappear and the saved order
			// follows the list view. An empty list view leaves FormColorList empty.
			reportForm.FormColorList.Clear();
			foreach (ListViewItem item in colorListView.Items) {
				ReportFormColor reportFormColor=new ReportFormColor();
				reportFormColor.ColorType = item.Text;
				reportFormColor.Color = item.SubItems[1].BackColor;
				reportForm.FormColorList.Add(reportFormColor);
			}
		}
		#endregion
		#region フォームの処理
		/// <summary>
		/// リソースの解放
		/// </summary>
		/// <param name="disposing">リソースを破棄する場合はtrueを指定</param>
		protected override void Dispose(bool disposing) {
			if(disposing && components!=null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.colorListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.okButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.insertButton = new System.Windows.Forms.Button();
			this.nameModifyButton = new System.Windows.Forms.Button();
			this.deleteButton = new System.Windows.Forms.Button();
			this.colorModifyButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// colorListView
			// 
			this.colorListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.colorListView.GridLines = true;
			this.colorListView.LabelEdit = true;
			this.colorListView.Location = new System.Drawing.Point(6, 6);
			this.colorListView.MultiSelect = false;
			this.colorListView.Name = "colorListView";
			this.colorListView.Size = new System.Drawing.Size(224, 190);
			this.colorListView.TabIndex = 0;
			this.colorListView.UseCompatibleStateImageBehavior = false;
			this.colorListView.View = System.Windows.Forms.View.Details;
			this.colorListView.SelectedIndexChanged += new System.EventHandler(this.colorListView_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "名称";
			this.columnHeader1.Width = 149;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "表示色";
			this.columnHeader2.Width = 68;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(114, 202);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 28);
			this.okButton.TabIndex = 6;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(236, 6);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(64, 22);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "追加";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// insertButton
			// 
			this.insertButton.Location = new System.Drawing.Point(236, 34);
			this.insertButton.Name = "insertButton";
			this.insertButton.Size = new System.Drawing.Size(64, 22);
			this.insertButton.TabIndex = 2;
			this.insertButton.Text = "挿入";
			this.insertButton.UseVisualStyleBackColor = true;
			this.insertButton.Click += new System.EventHandler(this.insertButton_Click);
			// 
			// nameModifyButton
			// 
			this.nameModifyButton.Location = new System.Drawing.Point(236, 62);
			this.nameModifyButton.Name = "nameModifyButton";
			this.nameModifyButton.Size = new System.Drawing.Size(64, 22);
			this.nameModifyButton.TabIndex = 3;
			this.nameModifyButton.Text = "名称変更";
			this.nameModifyButton.UseVisualStyleBackColor = true;
			this.nameModifyButton.Click += new System.EventHandler(this.nameModifyButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(236, 118);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(64, 22);
			this.deleteButton.TabIndex = 5;
			this.deleteButton.Text = "削除";
			this.deleteButton.UseVisualStyleBackColor = true;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// colorModifyButton
			// 
			this.colorModifyButton.Location = new System.Drawing.Point(236, 90);
			this.colorModifyButton.Name = "colorModifyButton";
			this.colorModifyButton.Size = new System.Drawing.Size(64, 22);
			this.colorModifyButton.TabIndex = 4;
			this.colorModifyButton.Text = "色変更";
			this.colorModifyButton.UseVisualStyleBackColor = true;
			this.colorModifyButton.Click += new System.EventHandler(this.colorModifyButton_Click);
			// 
			// ColorSettingDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(308, 234);
			this.Controls.Add(this.colorModifyButton);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.nameModifyButton);
			this.Controls.Add(this.insertButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.colorListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColorSettingDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "表示色の設定";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
