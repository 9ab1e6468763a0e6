namespace Fine
{
    partial class ConditionPaneNippo
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.enddayDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.bgndayDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.enddayLabel = new FenviVan.ThreeDLabel();
            this.bgndayLabel = new FenviVan.ThreeDLabel();
            this.kikanLabel = new FenviVan.ThreeDLabel();
            this.orderComboBox = new System.Windows.Forms.ComboBox();
            this.orderLabel = new FenviVan.ThreeDLabel();
            this.SuspendLayout();
            // 
            // enddayDateTimePicker
            // 
            this.enddayDateTimePicker.Location = new System.Drawing.Point(134, 47);
            this.enddayDateTimePicker.Name = "enddayDateTimePicker";
            this.enddayDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.enddayDateTimePicker.TabIndex = 6;
            // 
            // bgndayDateTimePicker
            // 
            this.bgndayDateTimePicker.Location = new System.Drawing.Point(134, 24);
            this.bgndayDateTimePicker.Name = "bgndayDateTimePicker";
            this.bgndayDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.bgndayDateTimePicker.TabIndex = 4;
            // 
            // enddayLabel
            // 
            this.enddayLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.enddayLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.enddayLabel.EvenAlignment = true;
            this.enddayLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.enddayLabel.FrameStyle = FenviVan.DrawFrameStyle.LeftTopRightBottom;
            this.enddayLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.enddayLabel.Location = new System.Drawing.Point(88, 47);
            this.enddayLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.enddayLabel.Name = "enddayLabel";
            this.enddayLabel.Size = new System.Drawing.Size(46, 23);
            this.enddayLabel.TabIndex = 5;
            this.enddayLabel.TabStop = false;
            this.enddayLabel.Text = "終了";
            // 
            // bgndayLabel
            // 
            this.bgndayLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.bgndayLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.bgndayLabel.EvenAlignment = true;
            this.bgndayLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgndayLabel.FrameStyle = FenviVan.DrawFrameStyle.LeftTopRightBottom;
            this.bgndayLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.bgndayLabel.Location = new System.Drawing.Point(88, 24);
            this.bgndayLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.bgndayLabel.Name = "bgndayLabel";
            this.bgndayLabel.Size = new System.Drawing.Size(46, 23);
            this.bgndayLabel.TabIndex = 3;
            this.bgndayLabel.TabStop = false;
            this.bgndayLabel.Text = "開始";
            // 
            // kikanLabel
            // 
            this.kikanLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.kikanLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.kikanLabel.EvenAlignment = true;
            this.kikanLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kikanLabel.FrameStyle = FenviVan.DrawFrameStyle.LeftTopRightBottom;
            this.kikanLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.kikanLabel.Location = new System.Drawing.Point(0, 24);
            this.kikanLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.kikanLabel.Name = "kikanLabel";
            this.kikanLabel.Size = new System.Drawing.Size(88, 46);
            this.kikanLabel.TabIndex = 2;
            this.kikanLabel.TabStop = false;
            this.kikanLabel.Text = "入力日/の範囲";
            // 
            // orderComboBox
            // 
            this.orderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orderComboBox.FormattingEnabled = true;
            this.orderComboBox.Location = new System.Drawing.Point(134, 0);
            this.orderComboBox.Name = "orderComboBox";
            this.orderComboBox.Size = new System.Drawing.Size(146, 23);
            this.orderComboBox.TabIndex = 1;
            this.orderComboBox.SelectedIndexChanged += new System.EventHandler(this.orderComboBox_SelectedIndexChanged);
            // 
            // orderLabel
            // 
            this.orderLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.orderLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.orderLabel.EvenAlignment = true;
            this.orderLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.orderLabel.FrameStyle = FenviVan.DrawFrameStyle.LeftTopRightBottom;
            this.orderLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.orderLabel.Location = new System.Drawing.Point(0, 0);
            this.orderLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new System.Drawing.Size(134, 24);
            this.orderLabel.TabIndex = 0;
            this.orderLabel.TabStop = false;
            this.orderLabel.Text = "出力順序";
            // 
            // ConditionPaneNippo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.orderComboBox);
            this.Controls.Add(this.orderLabel);
            this.Controls.Add(this.enddayDateTimePicker);
            this.Controls.Add(this.enddayLabel);
            this.Controls.Add(this.bgndayDateTimePicker);
            this.Controls.Add(this.bgndayLabel);
            this.Controls.Add(this.kikanLabel);
            this.Name = "ConditionPaneNippo";
            this.Size = new System.Drawing.Size(280, 69);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DateTimePicker enddayDateTimePicker;
        private System.Windows.Forms.DateTimePicker bgndayDateTimePicker;
        private FenviVan.ThreeDLabel enddayLabel;
        private FenviVan.ThreeDLabel bgndayLabel;
        private FenviVan.ThreeDLabel kikanLabel;
        private System.Windows.Forms.ComboBox orderComboBox;
        private FenviVan.ThreeDLabel orderLabel;
    }
}
