/*
 * Edits one test setup of the report. The constructor fills the name box with the setup's name, or
 * a placeholder when testIndex is -1. It also fills a four-column list with every subdocument,
 * page and detail variable, each row tagged with its variable. Double-clicking a row opens an
 * in-place input box, and its FinishInput callback writes the text and colours the row blue when
 * it differs from the original value. On OK, a new setup is appended if needed and its value list
 * is rebuilt from the changed rows only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapleReport {
	/// <summary>
	/// テスト値画面の処理
	/// </summary>
	internal class TestSetupDialog : Form
	{
		#region インスタンス変数
		
		/// <summary>
		/// 処理中の帳票インスタンス
		/// </summary>
		private ReportForm reportForm;
		
		/// <summary>
		/// テストインデックス
		/// </summary>
		private int testIndex=-1;
		
		private System.ComponentModel.IContainer components;
		private TextBox testNameTextBox;
		private GroupBox testNameGroupBox;
		private ListView variableListView;
		private Button okButton;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		#endregion
		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="reportForm">処理中の帳票インスタンス</param>
		public TestSetupDialog(ReportForm reportForm,int testIndex)
		{
			InitializeComponent();
			
			// フォームを初期化
			this.reportForm = reportForm;
			// -1 means a new setup; any other value is an index into reportForm.TestSetupList.
			this.testIndex = testIndex;
			testNameTextBox.Text = testIndex==-1 ? "新しい設定" : reportForm.TestSetupList[testIndex].Name;
			
			// リストビューを更新
			foreach (MapleExpression.Variable variable in reportForm.SubdocVariables) {
				// The first argument picks the usage label in AddList: 0, 1 and 2 for subdocument,
				// page and detail.
				AddList(0,variable);
			}
			foreach (MapleExpression.Variable variable in reportForm.PieceVariables) {
				AddList(1,variable);
			}
			foreach (MapleExpression.Variable variable in reportForm.DetailVariables) {
				AddList(2,variable);
			}
		}
		#endregion
		#region アクションハンドラ
		/// <summary>
		/// マウスダブルクリックのハンドラ
		/// </summary>
		/// <param name="sender">イベントの発行者</param>
		/// <param name="e">マウスの引数</param>
		private void variableListView_MouseDoubleClick(object sender,MouseEventArgs e) {
			// マウスの位置にあるアイテムとサブアイテムを取得
			ListViewHitTestInfo hitTest=variableListView.HitTest(e.Location.X,e.Location.Y);
			// Only a left double-click on a row opens the editor. The box always edits column 3 of
			// the hit row, whichever column was clicked.
			if (hitTest.SubItem!=null && e.Button==MouseButtons.Left) {
				// リスト・ビューのテキストボックスを作成
				ListViewInputBox box=new ListViewInputBox(variableListView,hitTest.Item,3);
				box.FinishInput += new ListViewInputBox.InputEventHandler(input_FinishInput);
				// テキストボックスを表示
				box.Show();
			}
		}
		
		/// <summary>
		/// テキスト入力終了のハンドラローラ
		/// </summary>
		/// <param name="sender">イベントの発行者</param>
		/// <param name="e">入力の引数</param>
		void input_FinishInput(object sender, ListViewInputBox.InputEventArgs e) {
			MapleExpression.Variable variable=(MapleExpression.Variable)e.Item.Tag;
			e.Item.SubItems[e.SubIndex].Text = e.Text;
			// The displayed text is compared with OriginValue.ToString(), the same test OK uses to
			// decide what to save.
			e.Item.ForeColor = e.Text==variable.OriginValue.ToString() ? Color.Black : Color.Blue;
		}
		
		/// <summary>
		/// OKボタンのクリックハンドラ
		/// </summary>
		/// <param name="sender">イベントの発行者</param>
		/// <param name="e">他の引数</param>
		private void okButton_Click(object sender, EventArgs e) {
			if (testIndex==-1) {
				// For a new setup, the index is taken before Add, so it points at the appended
				// entry. For example, with two existing setups the new one gets index 2.
				testIndex = reportForm.TestSetupList.Count;
				reportForm.TestSetupList.Add(new TestSetup(""));
			}
			
			TestSetup testSetup=reportForm.TestSetupList[testIndex];
			testSetup.Name = testNameTextBox.Text;
			testSetup.TestValueList.Clear();
			foreach (ListViewItem item in variableListView.Items) {
				MapleExpression.Variable variable=(MapleExpression.Variable)item.Tag;
				// Rows still equal to the original value are left out, so only changed values are
				// stored, as strings under the variable name.
				if (item.SubItems[3].Text!=variable.OriginValue.ToString()) {
					testSetup.TestValueList.Add(new TestValue(variable.Name,item.SubItems[3].Text));
				}
			}
		}
		#endregion
		#region リスト表示
		/// <summary>
		/// リストにサブドキュメント変数一覧を表示
		/// </summary>
		/// <param name="usage">用途</param>
		/// <param name="variable">変数インスタンス</param>
		private void AddList(int usage,MapleExpression.Variable variable) {
			// The type label follows the runtime type of Value, with any other type falling
			// through to the last label. Column 3 shows OriginValue for a new setup and the
			// variable's current Value otherwise.
			string[] line=new string[] {
				new string[]{"文書","頁","明細"}[usage],
				variable.Name,
				variable.Value is string ? "文字列" :
					variable.Value is decimal ? "数値" :
					variable.Value is bool ? "論理値" :
					variable.Value is DateTime ? "日時" : "不明",
				testIndex==-1 ? variable.OriginValue.ToString() : variable.Value.ToString()
			};
			
			ListViewItem item=new ListViewItem(line);
			// A row starts blue when its shown value already differs from the original value.
			item.ForeColor = line[3]==variable.OriginValue.ToString() ? Color.Black : Color.Blue;
			item.Tag = variable;
			variableListView.Items.Add(item);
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
			this.testNameTextBox = new System.Windows.Forms.TextBox();
			this.testNameGroupBox = new System.Windows.Forms.GroupBox();
			this.variableListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.okButton = new System.Windows.Forms.Button();
			this.testNameGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// testNameTextBox
			// 
			this.testNameTextBox.Location = new System.Drawing.Point(6, 18);
			this.testNameTextBox.Name = "testNameTextBox";
			this.testNameTextBox.Size = new System.Drawing.Size(600, 19);
			this.testNameTextBox.TabIndex = 0;
			// 
			// testNameGroupBox
			// 
			this.testNameGroupBox.Controls.Add(this.testNameTextBox);
			this.testNameGroupBox.Location = new System.Drawing.Point(6, 12);
			this.testNameGroupBox.Name = "testNameGroupBox";
			this.testNameGroupBox.Size = new System.Drawing.Size(612, 49);
			this.testNameGroupBox.TabIndex = 1;
			this.testNameGroupBox.TabStop = false;
			this.testNameGroupBox.Text = "テスト名";
			// 
			// variableListView
			// 
			this.variableListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3,
			this.columnHeader4});
			this.variableListView.FullRowSelect = true;
			this.variableListView.GridLines = true;
			this.variableListView.Location = new System.Drawing.Point(6, 67);
			this.variableListView.MultiSelect = false;
			this.variableListView.Name = "variableListView";
			this.variableListView.Size = new System.Drawing.Size(612, 256);
			this.variableListView.TabIndex = 2;
			this.variableListView.UseCompatibleStateImageBehavior = false;
			this.variableListView.View = System.Windows.Forms.View.Details;
			this.variableListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.variableListView_MouseDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "用途";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "変数名";
			this.columnHeader2.Width = 129;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "形式";
			this.columnHeader3.Width = 72;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "変数値";
			this.columnHeader4.Width = 327;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(272, 329);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 28);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// TestValueDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 362);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.variableListView);
			this.Controls.Add(this.testNameGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TestValueDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "テスト値の設定";
			this.testNameGroupBox.ResumeLayout(false);
			this.testNameGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
