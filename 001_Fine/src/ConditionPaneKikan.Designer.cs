namespace Fine
{
    partial class ConditionPaneKikan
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.enddayDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.bgndayDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.enddayLabel = new FenviVan.ThreeDLabel();
            this.bgndayLabel = new FenviVan.ThreeDLabel();
            this.kikanLabel = new FenviVan.ThreeDLabel();
            this.SuspendLayout();
            // 
            // enddayDateTimePicker
            // 
            this.enddayDateTimePicker.Location = new System.Drawing.Point(134, 23);
            this.enddayDateTimePicker.Name = "enddayDateTimePicker";
            this.enddayDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.enddayDateTimePicker.TabIndex = 4;
            this.enddayDateTimePicker.ValueChanged += new System.EventHandler(this.enddayDateTimePicker_ValueChanged);
            // 
            // bgndayDateTimePicker
            // 
            this.bgndayDateTimePicker.Location = new System.Drawing.Point(134, 0);
            this.bgndayDateTimePicker.Name = "bgndayDateTimePicker";
            this.bgndayDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.bgndayDateTimePicker.TabIndex = 2;
            this.bgndayDateTimePicker.ValueChanged += new System.EventHandler(this.bgndayDateTimePicker_ValueChanged);
            // 
            // enddayLabel
            // 
            this.enddayLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.enddayLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.enddayLabel.EvenAlignment = true;
            this.enddayLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.enddayLabel.FrameStyle = FenviVan.DrawFrameStyle.ThreeDLook1;
            this.enddayLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.enddayLabel.Location = new System.Drawing.Point(88, 23);
            this.enddayLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.enddayLabel.Name = "enddayLabel";
            this.enddayLabel.Size = new System.Drawing.Size(46, 23);
            this.enddayLabel.TabIndex = 3;
            this.enddayLabel.TabStop = false;
            this.enddayLabel.Text = "終了";
            // 
            // bgndayLabel
            // 
            this.bgndayLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.bgndayLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.bgndayLabel.EvenAlignment = true;
            this.bgndayLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgndayLabel.FrameStyle = FenviVan.DrawFrameStyle.ThreeDLook1;
            this.bgndayLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.bgndayLabel.Location = new System.Drawing.Point(88, 0);
            this.bgndayLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.bgndayLabel.Name = "bgndayLabel";
            this.bgndayLabel.Size = new System.Drawing.Size(46, 23);
            this.bgndayLabel.TabIndex = 1;
            this.bgndayLabel.TabStop = false;
            this.bgndayLabel.Text = "開始";
            // 
            // kikanLabel
            // 
            this.kikanLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.kikanLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.kikanLabel.EvenAlignment = true;
            this.kikanLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kikanLabel.FrameStyle = FenviVan.DrawFrameStyle.ThreeDLook1;
            this.kikanLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.kikanLabel.Location = new System.Drawing.Point(0, 0);
            this.kikanLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.kikanLabel.Name = "kikanLabel";
            this.kikanLabel.Size = new System.Drawing.Size(88, 46);
            this.kikanLabel.TabIndex = 0;
            this.kikanLabel.TabStop = false;
            this.kikanLabel.Text = "期間/の範囲";
            // 
            // ConditionPaneKikan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.enddayDateTimePicker);
            this.Controls.Add(this.enddayLabel);
            this.Controls.Add(this.bgndayDateTimePicker);
            this.Controls.Add(this.bgndayLabel);
            this.Controls.Add(this.kikanLabel);
            this.Name = "ConditionPaneKikan";
            this.Size = new System.Drawing.Size(280, 46);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker enddayDateTimePicker;
        private System.Windows.Forms.DateTimePicker bgndayDateTimePicker;
        private FenviVan.ThreeDLabel enddayLabel;
        private FenviVan.ThreeDLabel bgndayLabel;
        private FenviVan.ThreeDLabel kikanLabel;
    }
}
