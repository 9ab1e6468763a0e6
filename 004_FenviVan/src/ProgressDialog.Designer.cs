namespace FenviVan
{
	partial class ProgressDialog
	{
		private System.ComponentModel.IContainer components = null;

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
			this.components = new System.ComponentModel.Container();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.lblUpperMessage = new System.Windows.Forms.Label();
			this.lblLowerMessage = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.lblProgressTime = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// progressBar
			//
			this.progressBar.Location = new System.Drawing.Point(12, 22);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(339, 18);
			this.progressBar.TabIndex = 0;
			//
			// lblUpperMessage
			//
			this.lblUpperMessage.AutoSize = true;
			this.lblUpperMessage.Location = new System.Drawing.Point(12, 7);
			this.lblUpperMessage.Name = "lblUpperMessage";
			this.lblUpperMessage.Size = new System.Drawing.Size(50, 12);
			this.lblUpperMessage.TabIndex = 1;
			this.lblUpperMessage.Text = "message";
			//
			// lblLowerMessage
			//
			this.lblLowerMessage.AutoSize = true;
			this.lblLowerMessage.Location = new System.Drawing.Point(12, 43);
			this.lblLowerMessage.Name = "lblLowerMessage";
			this.lblLowerMessage.Size = new System.Drawing.Size(50, 12);
			this.lblLowerMessage.TabIndex = 2;
			this.lblLowerMessage.Text = "message";
			//
			// btnClose
			//
			this.btnClose.Location = new System.Drawing.Point(151, 59);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(61, 26);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "中止";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			//
			// timer
			//
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			//
			// lblProgressTime
			//
			this.lblProgressTime.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblProgressTime.Location = new System.Drawing.Point(265, 43);
			this.lblProgressTime.Name = "lblProgressTime";
			this.lblProgressTime.Size = new System.Drawing.Size(86, 12);
			this.lblProgressTime.TabIndex = 4;
			this.lblProgressTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ProgressDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(363, 90);
			this.ControlBox = false;
			this.Controls.Add(this.lblProgressTime);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblLowerMessage);
			this.Controls.Add(this.lblUpperMessage);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "進行状況";
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressDialog_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label lblUpperMessage;
		private System.Windows.Forms.Label lblLowerMessage;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Label lblProgressTime;
	}
}
