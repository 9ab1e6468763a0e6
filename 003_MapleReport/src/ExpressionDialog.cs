using System;
using System.Drawing;
using System.Windows.Forms;
using MapleExpression;

namespace MapleReport {
	/// <summary>
	/// 式の入力画面の処理
	/// </summary>
	internal class ExpressionDialog : Form
	{
		#region インスタンス変数
		private TextBox expressionTextBox;
		private ListView variableListView;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private Button okButton;
		private Button cancelButton;
		#endregion
		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="title">画面の題名</param>
		/// <param name="reportForm">処理中の帳票インスタンス (変数の一覧に使う)</param>
		public ExpressionDialog(string title, ReportForm reportForm)
		{
			InitializeComponent();
			this.Text = title;
			foreach (Variables variables in new Variables[] { reportForm.SubdocVariables, reportForm.PieceVariables, reportForm.DetailVariables }) {
				foreach (Variable variable in variables) {
					variableListView.Items.Add(new ListViewItem(new string[] { variable.Name, variable.Explan }));
				}
			}
		}
		#endregion
		#region プロパティ
		/// <summary>
		/// 式の文字列
		/// </summary>
		public string ExpressionText { get { return expressionTextBox.Text; } set { expressionTextBox.Text = value; } }
		#endregion
		#region アクションハンドラ
		/// <summary>
		/// 変数のダブルクリックで変数名をカーソル位置に入れる
		/// </summary>
		/// <param name="sender">イベントの発行者</param>
		/// <param name="e">他の引数</param>
		private void variableListView_DoubleClick(object sender, EventArgs e) {
			if (variableListView.SelectedItems.Count > 0) {
				expressionTextBox.SelectedText = variableListView.SelectedItems[0].Text;
				expressionTextBox.Focus();
			}
		}
		#endregion
		#region フォームの処理
		private void InitializeComponent()
		{
			this.expressionTextBox = new System.Windows.Forms.TextBox();
			this.variableListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// expressionTextBox
			// 
			this.expressionTextBox.Location = new System.Drawing.Point(6, 6);
			this.expressionTextBox.Multiline = true;
			this.expressionTextBox.Name = "expressionTextBox";
			this.expressionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.expressionTextBox.Size = new System.Drawing.Size(360, 80);
			this.expressionTextBox.TabIndex = 0;
			// 
			// variableListView
			// 
			this.variableListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.variableListView.FullRowSelect = true;
			this.variableListView.GridLines = true;
			this.variableListView.Location = new System.Drawing.Point(6, 92);
			this.variableListView.MultiSelect = false;
			this.variableListView.Name = "variableListView";
			this.variableListView.Size = new System.Drawing.Size(360, 160);
			this.variableListView.TabIndex = 1;
			this.variableListView.UseCompatibleStateImageBehavior = false;
			this.variableListView.View = System.Windows.Forms.View.Details;
			this.variableListView.DoubleClick += new System.EventHandler(this.variableListView_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "変数名";
			this.columnHeader1.Width = 140;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "説明";
			this.columnHeader2.Width = 200;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(200, 258);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 28);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(286, 258);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(80, 28);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// ExpressionDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(372, 292);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.variableListView);
			this.Controls.Add(this.expressionTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExpressionDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
