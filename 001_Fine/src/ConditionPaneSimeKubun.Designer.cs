namespace Fine
{
    partial class ConditionPaneSimeKubun
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Heleper function
        /// </summary>
        private void InitializeComponent()
        {
            this.simkbnTextBox = new FenviVan.NumericTextBox();
            this.simkbnLabel = new FenviVan.ThreeDLabel();
            this.simnamTextBox = new FenviVan.MultiByteTextBox();
            this.SuspendLayout();
            // 
            // simkbnTextBox
            // 
            this.simkbnTextBox.Format = "##";
            this.simkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.simkbnTextBox.Location = new System.Drawing.Point(134, 0);
            this.simkbnTextBox.Name = "simkbnTextBox";
            this.simkbnTextBox.Sign = false;
            this.simkbnTextBox.Size = new System.Drawing.Size(32, 22);
            this.simkbnTextBox.TabIndex = 1;
            this.simkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.simkbnTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.simkbnTextBox.Leave += new System.EventHandler(this.simkbnTextBox_Leave);
            // 
            // simkbnLabel
            // 
            this.simkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.simkbnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.simkbnLabel.EvenAlignment = true;
            this.simkbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simkbnLabel.FrameStyle = FenviVan.DrawFrameStyle.Raised;
            this.simkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.simkbnLabel.Location = new System.Drawing.Point(0, 0);
            this.simkbnLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.simkbnLabel.Name = "simkbnLabel";
            this.simkbnLabel.Size = new System.Drawing.Size(134, 23);
            this.simkbnLabel.TabIndex = 0;
            this.simkbnLabel.TabStop = false;
            this.simkbnLabel.Text = "締日区分";
            // 
            // simnamTextBox
            // 
            this.simnamTextBox.Location = new System.Drawing.Point(166, 0);
            this.simnamTextBox.Name = "simnamTextBox";
            this.simnamTextBox.ReadOnly = true;
            this.simnamTextBox.Size = new System.Drawing.Size(40, 22);
            this.simnamTextBox.TabIndex = 41;
            this.simnamTextBox.TabStop = false;
            // 
            // ConditionPaneSimebi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simnamTextBox);
            this.Controls.Add(this.simkbnTextBox);
            this.Controls.Add(this.simkbnLabel);
            this.Name = "ConditionPaneSimebi";
            this.Size = new System.Drawing.Size(206, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private FenviVan.NumericTextBox simkbnTextBox;
        private FenviVan.ThreeDLabel simkbnLabel;
        private FenviVan.MultiByteTextBox simnamTextBox;
    }
}
