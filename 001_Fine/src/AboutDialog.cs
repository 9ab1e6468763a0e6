using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
	public class AboutDialog : Form
	{
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private Button okButton;
        private Label copyRightTextLabel;
        private Label warningLabel;
        private Label lastUpdateTextBox;
        private Label versionTextBox;
        private Label productNameTextBox;
        private Label lastUpdateLabel;
        private Label versionLabel;
        private Label productNameLabel;

        public AboutDialog()
		{
			InitializeComponent();

			this.versionTextBox.Text = Application.ProductVersion;
            // A version with fewer than four dot-separated numeric parts makes buffer[2],
            // buffer[3] or Convert throw here.
            string[] buffer = Application.ProductVersion.Split('.');
            DateTime lastUpdate = new DateTime(2000, 1, 1);
            // The third version part counts days from the base date above and the fourth counts
            // two-second steps; e.g. a fourth part of 1800 adds 3600 seconds, one hour, to the
            // day.
            lastUpdate = lastUpdate.AddDays(Convert.ToDouble(buffer[2]));
            lastUpdate = lastUpdate.AddSeconds(Convert.ToDouble(buffer[3]) * 2);
            this.lastUpdateTextBox.Text = lastUpdate.ToString("yyyy/MM/dd HH:mm:ss");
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
            this.pictureBox1 = new PictureBox();
            this.okButton = new Button();
            this.copyRightTextLabel = new Label();
            this.warningLabel = new Label();
            this.lastUpdateTextBox = new Label();
            this.versionTextBox = new Label();
            this.productNameTextBox = new Label();
            this.lastUpdateLabel = new Label();
            this.versionLabel = new Label();
            this.productNameLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.pictureBox1.Image = global::Fine.Properties.Resources.App;
            this.pictureBox1.Location = new System.Drawing.Point(20, 18);
            this.pictureBox1.Margin = new Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(208, 196);
            this.okButton.Margin = new Padding(4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 28);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.copyRightTextLabel.AutoSize = true;
            this.copyRightTextLabel.Location = new System.Drawing.Point(53, 106);
            this.copyRightTextLabel.Margin = new Padding(4, 0, 4, 0);
            this.copyRightTextLabel.Name = "copyRightTextLabel";
            this.copyRightTextLabel.Size = new System.Drawing.Size(383, 15);
            this.copyRightTextLabel.TabIndex = 6;
            this.copyRightTextLabel.Text = "Copyright © 2014 alvoro株式会社 All rights reserved.";
            this.copyRightTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.copyRightTextLabel.UseMnemonic = false;
            this.warningLabel.Location = new System.Drawing.Point(25, 138);
            this.warningLabel.Margin = new Padding(4, 0, 4, 0);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(439, 70);
            this.warningLabel.TabIndex = 7;
            this.warningLabel.Text = "この製品は日本国著作権法および国際条約により保護されています。この製品の全部または一部を無断で複製したり、無断で複製物を頒布すると著作権の侵害となりますのでご注意ください｡";
            this.lastUpdateTextBox.AutoSize = true;
            this.lastUpdateTextBox.Location = new System.Drawing.Point(280, 62);
            this.lastUpdateTextBox.Margin = new Padding(4, 0, 4, 0);
            this.lastUpdateTextBox.Name = "lastUpdateTextBox";
            this.lastUpdateTextBox.Size = new System.Drawing.Size(116, 15);
            this.lastUpdateTextBox.TabIndex = 5;
            this.lastUpdateTextBox.Text = "2010年12月31日";
            this.versionTextBox.AutoSize = true;
            this.versionTextBox.Location = new System.Drawing.Point(280, 39);
            this.versionTextBox.Margin = new Padding(4, 0, 4, 0);
            this.versionTextBox.Name = "versionTextBox";
            this.versionTextBox.Size = new System.Drawing.Size(48, 15);
            this.versionTextBox.TabIndex = 3;
            this.versionTextBox.Text = "Ver1.0";
            this.productNameTextBox.AutoSize = true;
            this.productNameTextBox.Location = new System.Drawing.Point(280, 15);
            this.productNameTextBox.Margin = new Padding(4, 0, 4, 0);
            this.productNameTextBox.Name = "productNameTextBox";
            this.productNameTextBox.Size = new System.Drawing.Size(148, 15);
            this.productNameTextBox.TabIndex = 1;
            this.productNameTextBox.Text = "販売管理システム Ｆｉｎｅ";
            this.lastUpdateLabel.AutoSize = true;
            this.lastUpdateLabel.Location = new System.Drawing.Point(156, 62);
            this.lastUpdateLabel.Margin = new Padding(4, 0, 4, 0);
            this.lastUpdateLabel.Name = "lastUpdateLabel";
            this.lastUpdateLabel.Size = new System.Drawing.Size(82, 15);
            this.lastUpdateLabel.TabIndex = 4;
            this.lastUpdateLabel.Text = "最終更新日";
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(156, 39);
            this.versionLabel.Margin = new Padding(4, 0, 4, 0);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(93, 15);
            this.versionLabel.TabIndex = 2;
            this.versionLabel.Text = "バージョン情報";
            this.productNameLabel.AutoSize = true;
            this.productNameLabel.Location = new System.Drawing.Point(156, 15);
            this.productNameLabel.Margin = new Padding(4, 0, 4, 0);
            this.productNameLabel.Name = "productNameLabel";
            this.productNameLabel.Size = new System.Drawing.Size(52, 15);
            this.productNameLabel.TabIndex = 0;
            this.productNameLabel.Text = "製品名";
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 234);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.copyRightTextLabel);
            this.Controls.Add(this.warningLabel);
            this.Controls.Add(this.lastUpdateTextBox);
            this.Controls.Add(this.versionTextBox);
            this.Controls.Add(this.productNameTextBox);
            this.Controls.Add(this.lastUpdateLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.productNameLabel);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Fine のバージョン情報";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
