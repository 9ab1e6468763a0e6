/*
 * Lets the user pick one branch of a given bank. A BranchList filling the form is put in select
 * mode for that bank, its data is loaded when the form is first shown, and its select and cancel
 * events set the dialog result. SelectedRecord only reads the list's current selection, so it is
 * meaningful after the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// 銀行支店の選択ダイアログ。BranchList を選択モードで 1 つの銀行について表示する。
	/// OK で閉じたあと SelectedRecord を読む。
	/// </summary>
	public class BranchSelectDialog : System.Windows.Forms.Form
	{
		public BRANCHREC SelectedRecord
		{
			get { return branchList.SelectedRecord; }
		}

		public BranchSelectDialog(short bnkcod)
		{
			InitializeComponent();
			branchList.IsSelectDialog = true;
			branchList.BankCode = bnkcod;
			// The window size is taken from the list after select mode and the bank code have been
			// set.
			ClientSize = branchList.GetSelectDialogClientSize();
		}

		private void branchList_Shown(object sender, System.EventArgs e)
		{
			branchList.ShowData();
		}

		private void branchList_SelectButtonClick(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it.
			DialogResult = DialogResult.OK;
		}

		private void branchList_CancelButtonClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

        #region Windows Form Designer generated code
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private BranchList branchList;
		
        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
			{
                if (components != null) 
                {
					components.Dispose();
                }
			}
            base.Dispose( disposing );
        }

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.branchList = new Fine.BranchList();
			this.SuspendLayout();
			// 
			// branchList
			// 
			this.branchList.BackColor = System.Drawing.Color.White;
			this.branchList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.branchList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.branchList.Location = new System.Drawing.Point(0, 0);
			this.branchList.Margin = new System.Windows.Forms.Padding(4);
			this.branchList.Name = "branchList";
			this.branchList.Size = new System.Drawing.Size(549, 428);
			this.branchList.TabIndex = 1;
			this.branchList.SelectButtonClick += new System.EventHandler(this.branchList_SelectButtonClick);
			this.branchList.CancelButtonClick += new System.EventHandler(this.branchList_CancelButtonClick);
			// 
			// BranchSelectDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(549, 428);
			this.Controls.Add(this.branchList);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BranchSelectDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "銀行支店選択";
			this.Shown += new System.EventHandler(this.branchList_Shown);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
