/*
 * Lets the user edit and save a named report layout in a ReportFormEdit editor. The constructor
 * loads the layout file for the given name, or starts from a cleared form when the name is empty
 * or no file exists. PrepareReportForm then registers the form's variables, the editor settings
 * are applied, and the form is handed to the editor. The save button is enabled only while the
 * trimmed name is non-empty. Saving writes the form to the file derived from that trimmed name and
 * closes the dialog with DialogResult.OK, and LayoutName then returns the same trimmed text.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using FenviVan;
using MapleReport;

namespace Fine
{
	public class KokyakuKanriLayoutForm : Form
	{
		/// <summary>
		/// Trimmed the same way as in saveButton_Click, so after OK it names the file that was
		/// actually written.
		/// </summary>
		public string LayoutName
		{
			get { return this.layoutNameTextBox.Text.Trim(); }
		}

		/// <summary>
		/// Holds the name the dialog opened with; saveButton_Click compares against it so saving
		/// under the unchanged name skips the overwrite prompt.
		/// </summary>
		private string layoutName = null;

		private System.ComponentModel.IContainer components;
		private MapleReport.ReportFormEdit reportFormEdit;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Label layoutNameLabel;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.TextBox layoutNameTextBox;
		private MapleReport.ReportForm reportForm;

		public KokyakuKanriLayoutForm(string layoutName)
		{
			InitializeComponent();

			this.layoutName = layoutName;
			// The save button starts disabled, and a non-empty name here raises TextChanged, which
			// enables it; an empty name leaves it disabled.
			this.layoutNameTextBox.Text = layoutName;
			string formFileName = MyApplication.GetFormFileFullName(layoutName, false);
			if (layoutName != String.Empty && File.Exists(formFileName))
			{
				this.reportForm.Load(formFileName);
			}
			else
			{
				this.reportForm.Clear();
			}
			// Runs after Load or Clear, and PrepareReportForm begins with ClearValiables, so the
			// variables it adds are the set in place when the editor receives the form.
			this.PrepareReportForm();
			this.reportFormEdit.ColorSetting = false;
			this.reportFormEdit.TestSetting = false;
			this.reportFormEdit.PieceSetting = true;
			this.reportFormEdit.DetailSetting = false;
			this.reportFormEdit.CopySetting = false;
			// Replaces the empty ImageFolder set at design time; it is assigned before SetForm,
			// which comes last so the editor gets the fully prepared form.
			this.reportForm.ImageFolder = UserSetting.ApplicationFolder;
			this.reportFormEdit.SetForm(this.reportForm);
		}

		private void layoutNameTextBox_TextChanged(object sender, EventArgs e)
		{
			// Whitespace-only text counts as empty, so a name of "  " keeps Save disabled.
			this.saveButton.Enabled = (this.layoutNameTextBox.Text.Trim() != String.Empty);
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			string formFileName = MyApplication.GetFormFileFullName(this.layoutNameTextBox.Text.Trim(), false);
			// The prompt appears only when the name differs from the opening one and that file
			// already exists; answering anything but Yes returns and leaves the dialog open.
			if (this.layoutNameTextBox.Text.Trim() != this.layoutName && File.Exists(formFileName))
			{
				if (ApplicationMessage.ConfirmExecution("このレイアウトは既に存在します。上書きしますか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return;
				}
			}
			try
			{
				// Creates the target folder first in case it does not exist yet. Any failure here
				// or in Save shows the message and keeps the dialog open without setting
				// DialogResult.
				Directory.CreateDirectory(Path.GetDirectoryName(formFileName));
				this.reportForm.Save(formFileName);
			}
			catch (Exception ex)
			{
				ApplicationMessage.ShowErrorMessage(ex.Message);
				return;
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Company fields come from MyApplication.SystemRec, the 取引先 fields get fixed literal
		/// values, and the page, piece and line variables start at 0.
		/// </summary>
		private void PrepareReportForm()
		{
			this.reportForm.ClearValiables();
			//自社情報
			this.reportForm.AddSubdocVariable("総頁数", "", 0);
			this.reportForm.AddSubdocVariable("総明細数", "", 0);
			this.reportForm.AddSubdocVariable("自社名", "", MyApplication.SystemRec.syamei);
			// A zipcod of 0 becomes an empty string; otherwise the custom format inserts the
			// hyphen, e.g. 1234567 becomes "123-4567" and 123 becomes "000-0123".
			this.reportForm.AddSubdocVariable("自社郵便番号", "", MyApplication.SystemRec.zipcod == 0 ? "" : MyApplication.SystemRec.zipcod.ToString("000-0000"));
			this.reportForm.AddSubdocVariable("自社住所１", "", MyApplication.SystemRec.adres1);
			this.reportForm.AddSubdocVariable("自社住所２", "", MyApplication.SystemRec.adres2);
			this.reportForm.AddSubdocVariable("自社電話番号", "", MyApplication.SystemRec.teleno);
			this.reportForm.AddSubdocVariable("自社ＦＡＸ番号", "", MyApplication.SystemRec.faxno);
			this.reportForm.AddSubdocVariable("自社Ｅメールアドレス", "", MyApplication.SystemRec.email);
			//取引先情報
			this.reportForm.AddSubdocVariable("取引先種別", "", 1);
			this.reportForm.AddSubdocVariable("取引先コード", "", "999999");
			this.reportForm.AddSubdocVariable("取引先副コード", "", "取引先副コード");
			this.reportForm.AddSubdocVariable("取引先名", "", "取引先名");
			this.reportForm.AddSubdocVariable("取引先名担当者名", "", "担当者名");
			this.reportForm.AddSubdocVariable("取引先郵便番号", "", "999-9999");
			this.reportForm.AddSubdocVariable("取引先住所１", "", "取引先住所１");
			this.reportForm.AddSubdocVariable("取引先住所２", "", "取引先住所２");
			this.reportForm.AddSubdocVariable("取引先電話番号", "", "99-9999-9999");
			this.reportForm.AddSubdocVariable("取引先ＦＡＸ番号", "", "88-8888-8888");
			this.reportForm.AddSubdocVariable("取引先敬称", "", "御中");
			this.reportForm.AddSubdocVariable("取引先締日区分", "", 99);
			this.reportForm.AddSubdocVariable("取引先集金日区分", "", 88);
			this.reportForm.AddSubdocVariable("取引先集金方法", "", "集金方法");
			this.reportForm.AddSubdocVariable("取引先区分コード１", "", 8888);
			this.reportForm.AddSubdocVariable("取引先区分名１", "", "取引先区分名１");
			this.reportForm.AddSubdocVariable("取引先区分コード２", "", 23456);
			this.reportForm.AddSubdocVariable("取引先区分名２", "", "取引先区分名２");
			this.reportForm.AddSubdocVariable("取引先備考", "", "取引先備考");
			//請求書情報
			this.reportForm.AddSubdocVariable("付加情報", "", "付加情報");
			//部情報
			this.reportForm.AddPieceVariable("頁番号", "", 0);
			this.reportForm.AddPieceVariable("部番号", "", 0);
			//行情報
			this.reportForm.AddDetailVariable("伝票行番号", "", 0);
			this.reportForm.AddDetailVariable("伝票行位置", "", 0);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.layoutNameTextBox = new System.Windows.Forms.TextBox();
			this.layoutNameLabel = new System.Windows.Forms.Label();
			this.saveButton = new System.Windows.Forms.Button();
			this.reportFormEdit = new MapleReport.ReportFormEdit();
			this.reportForm = new MapleReport.ReportForm(this.components);
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.layoutNameTextBox);
			this.bottomPanel.Controls.Add(this.layoutNameLabel);
			this.bottomPanel.Controls.Add(this.saveButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.bottomPanel.Location = new System.Drawing.Point(0, 523);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(885, 34);
			this.bottomPanel.TabIndex = 1;
			// 
			// layoutNameTextBox
			// 
			this.layoutNameTextBox.Location = new System.Drawing.Point(91, 7);
			this.layoutNameTextBox.Name = "layoutNameTextBox";
			this.layoutNameTextBox.Size = new System.Drawing.Size(281, 22);
			this.layoutNameTextBox.TabIndex = 2;
			this.layoutNameTextBox.TextChanged += new System.EventHandler(this.layoutNameTextBox_TextChanged);
			// 
			// layoutNameLabel
			// 
			this.layoutNameLabel.AutoSize = true;
			this.layoutNameLabel.Location = new System.Drawing.Point(8, 10);
			this.layoutNameLabel.Name = "layoutNameLabel";
			this.layoutNameLabel.Size = new System.Drawing.Size(77, 15);
			this.layoutNameLabel.TabIndex = 1;
			this.layoutNameLabel.Text = "レイアウト名";
			// 
			// saveButton
			// 
			this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.saveButton.Enabled = false;
			this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.saveButton.Location = new System.Drawing.Point(807, 3);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(70, 28);
			this.saveButton.TabIndex = 0;
			this.saveButton.Text = "保存";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// reportFormEdit
			// 
			this.reportFormEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportFormEdit.Location = new System.Drawing.Point(0, 0);
			this.reportFormEdit.Name = "reportFormEdit";
			this.reportFormEdit.Size = new System.Drawing.Size(885, 523);
			this.reportFormEdit.TabIndex = 0;
			// 
			// reportForm
			// 
			this.reportForm.AllowStartPiece = false;
			this.reportForm.HorizontalDetailCount = 0;
			this.reportForm.HorizontalPieceCount = 1;
			this.reportForm.ImageFolder = "";
			this.reportForm.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
			this.reportForm.VerticalDetailCount = 6;
			this.reportForm.VerticalPieceCount = 1;
			// 
			// KokyakuLayoutForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(885, 557);
			this.Controls.Add(this.reportFormEdit);
			this.Controls.Add(this.bottomPanel);
			this.ForeColor = System.Drawing.Color.Blue;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KokyakuLayoutForm";
			this.ShowInTaskbar = false;
			this.Text = "ラベルレイアウト編集";
			this.bottomPanel.ResumeLayout(false);
			this.bottomPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


	}
}
