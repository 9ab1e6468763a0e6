using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// Hosts a SitenList in select mode for one trading partner, given its kind and code. Read
	/// SelectedRecord after the dialog returns OK.
	/// </summary>
	public class SitenSelectDialog : System.Windows.Forms.Form
	{
		public SITENREC SelectedRecord
		{
			get { return sitenList.SelectedRecord; }
		}

		public SitenSelectDialog(byte tskkbn, string tskcod)
		{
			InitializeComponent();
			sitenList.IsSelectDialog = true;
			sitenList.TorisakiKubun = tskkbn;
			sitenList.TorisakiCode = tskcod;
			// The list's properties are set first, and the size it reports replaces the designer's
			// client size.
			ClientSize = sitenList.GetSelectDialogClientSize();
		}

		/// <summary>
		/// Data is loaded on Shown, after the form is displayed, not during construction.
		/// </summary>
		private void sitenList_Shown(object sender, System.EventArgs e)
		{
			sitenList.ShowData();
		}

		private void sitenList_SelectButtonClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void sitenList_CancelButtonClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

        #region Windows Form Designer generated code
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private SitenList sitenList;
		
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
			this.sitenList = new Fine.SitenList();
			this.SuspendLayout();
			// 
			// sitenList
			// 
			this.sitenList.BackColor = System.Drawing.Color.White;
			this.sitenList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sitenList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.sitenList.Location = new System.Drawing.Point(0, 0);
			this.sitenList.Margin = new System.Windows.Forms.Padding(4);
			this.sitenList.Name = "sitenList";
			this.sitenList.Size = new System.Drawing.Size(549, 428);
			this.sitenList.TabIndex = 1;
			this.sitenList.SelectButtonClick += new System.EventHandler(this.sitenList_SelectButtonClick);
			this.sitenList.CancelButtonClick += new System.EventHandler(this.sitenList_CancelButtonClick);
			// 
			// SitenSelectDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(549, 428);
			this.Controls.Add(this.sitenList);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SitenSelectDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "支店選択";
			this.Shown += new System.EventHandler(this.sitenList_Shown);
			this.ResumeLayout(false);
		}
		#endregion
	}




}
