/*
 * Lets the user pick one record for a given tskkbn and tskcod by hosting a TokusyoList control in
 * select mode. The constructor looks up the matching TorisakiMst record, passes its option string
 * and the two codes to the list, and sizes the window from the list. Data is loaded only once the
 * window is shown. The list's select and cancel events close the dialog with OK or Cancel, and
 * SelectedRecord then reads the list's selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
	/// <summary>
	/// TokusyoSelectDialog の概要の説明です。
	/// </summary>
	public class TokusyoSelectDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private TokusyoList tokusyoList;

		public TOKUSYOREC SelectedRecord
		{
			get { return this.tokusyoList.SelectedRecord; }
		}

		public TokusyoSelectDialog(byte tskkbn, string tskcod)
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
			TorisakiMst mst = new TorisakiMst();
			TORISAKIREC torisakiRec = new TORISAKIREC();
			mst.GetRecord(torisakiRec, tskkbn, tskcod);
			TorisakiOption opt = new TorisakiOption(torisakiRec.optstr);
			this.tokusyoList.IsSelectDialog = true;
			this.tokusyoList.TorisakiKubun = tskkbn;
			this.tokusyoList.TorisakiCode = tskcod;
			this.tokusyoList.TorisakiOption = opt;
			this.ClientSize = this.tokusyoList.GetSelectDialogClientSize();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.tokusyoList = new Fine.TokusyoList();
			this.SuspendLayout();
			// 
			// tokusyoList
			// 
			this.tokusyoList.BackColor = System.Drawing.Color.White;
			this.tokusyoList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tokusyoList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tokusyoList.Location = new System.Drawing.Point(0, 0);
			this.tokusyoList.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.tokusyoList.Name = "tokusyoList";
			this.tokusyoList.Size = new System.Drawing.Size(612, 396);
			this.tokusyoList.TabIndex = 0;
			this.tokusyoList.SelectButtonClick += new System.EventHandler(this.tokusyoList_SelectButtonClick);
			this.tokusyoList.CancelButtonClick += new System.EventHandler(this.tokusyoList_CancelButtonClick);
			// 
			// TokusyoSelectDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(612, 396);
			this.Controls.Add(this.tokusyoList);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TokusyoSelectDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "取引先別商品選択";
			this.Shown += new System.EventHandler(this.TokusyoSelectDialog_Shown);
			this.ResumeLayout(false);

		}
		#endregion

		private void TokusyoSelectDialog_Shown(object sender, EventArgs e)
		{
			// Loading here runs after the constructor has finished configuring the list and the
			// window is visible.
			this.tokusyoList.ShowData();
		}

		private void tokusyoList_SelectButtonClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void tokusyoList_CancelButtonClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
