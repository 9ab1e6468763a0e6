namespace Fine {
    partial class ConditionPaneKubun {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FenviVan.NumericTextBox endkbnTextBox;
        private FenviVan.NumericTextBox bgnkbnTextBox;
        private FenviVan.ThreeDLabel endkbnLabel;
        private FenviVan.ThreeDLabel bgnkbnLabel;
        private FenviVan.ThreeDLabel kubunLabel;
        private FenviVan.MultiByteTextBox bgnkbnNameTextBox;
        private FenviVan.MultiByteTextBox endkbnNameTextBox;
        private System.Windows.Forms.Button bgnkbnButton;
        private System.Windows.Forms.Button endkbnButton;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.endkbnTextBox = new FenviVan.NumericTextBox();
            this.bgnkbnTextBox = new FenviVan.NumericTextBox();
            this.endkbnLabel = new FenviVan.ThreeDLabel();
            this.bgnkbnLabel = new FenviVan.ThreeDLabel();
            this.kubunLabel = new FenviVan.ThreeDLabel();
            this.bgnkbnNameTextBox = new FenviVan.MultiByteTextBox();
            this.endkbnNameTextBox = new FenviVan.MultiByteTextBox();
            this.bgnkbnButton = new System.Windows.Forms.Button();
            this.endkbnButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // endkbnTextBox
            // 
            this.endkbnTextBox.Format = "####";
            this.endkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.endkbnTextBox.Location = new System.Drawing.Point(134, 23);
            this.endkbnTextBox.MaxLength = 4;
            this.endkbnTextBox.Name = "endkbnTextBox";
            this.endkbnTextBox.Sign = false;
            this.endkbnTextBox.Size = new System.Drawing.Size(44, 22);
            this.endkbnTextBox.TabIndex = 10;
            this.endkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.endkbnTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.endkbnTextBox.DoubleClick += new System.EventHandler(this.endkbnButton_Click);
            this.endkbnTextBox.Leave += new System.EventHandler(this.endkbnTextBox_Leave);
            // 
            // bgnkbnTextBox
            // 
            this.bgnkbnTextBox.Format = "####";
            this.bgnkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bgnkbnTextBox.Location = new System.Drawing.Point(134, 0);
            this.bgnkbnTextBox.MaxLength = 4;
            this.bgnkbnTextBox.Name = "bgnkbnTextBox";
            this.bgnkbnTextBox.Sign = false;
            this.bgnkbnTextBox.Size = new System.Drawing.Size(44, 22);
            this.bgnkbnTextBox.TabIndex = 6;
            this.bgnkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bgnkbnTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bgnkbnTextBox.DoubleClick += new System.EventHandler(this.bgnkbnButton_Click);
            this.bgnkbnTextBox.Leave += new System.EventHandler(this.bgnkbnTextBox_Leave);
            // 
            // endkbnLabel
            // 
            this.endkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.endkbnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.endkbnLabel.EvenAlignment = true;
            this.endkbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endkbnLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.endkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.endkbnLabel.Location = new System.Drawing.Point(88, 23);
            this.endkbnLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.endkbnLabel.Name = "endkbnLabel";
            this.endkbnLabel.Size = new System.Drawing.Size(46, 23);
            this.endkbnLabel.TabIndex = 9;
            this.endkbnLabel.TabStop = false;
            this.endkbnLabel.Text = "終了";
            // 
            // bgnkbnLabel
            // 
            this.bgnkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.bgnkbnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.bgnkbnLabel.EvenAlignment = true;
            this.bgnkbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnkbnLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.bgnkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.bgnkbnLabel.Location = new System.Drawing.Point(88, 0);
            this.bgnkbnLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.bgnkbnLabel.Name = "bgnkbnLabel";
            this.bgnkbnLabel.Size = new System.Drawing.Size(46, 23);
            this.bgnkbnLabel.TabIndex = 5;
            this.bgnkbnLabel.TabStop = false;
            this.bgnkbnLabel.Text = "開始";
            // 
            // kubunLabel
            // 
            this.kubunLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.kubunLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.kubunLabel.EvenAlignment = true;
            this.kubunLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kubunLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.kubunLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.kubunLabel.Location = new System.Drawing.Point(0, 0);
            this.kubunLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.kubunLabel.Name = "kubunLabel";
            this.kubunLabel.Size = new System.Drawing.Size(88, 46);
            this.kubunLabel.TabIndex = 4;
            this.kubunLabel.TabStop = false;
            this.kubunLabel.Text = "区分/の範囲";
            // 
            // bgnkbnNameTextBox
            // 
            this.bgnkbnNameTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bgnkbnNameTextBox.Location = new System.Drawing.Point(178, 0);
            this.bgnkbnNameTextBox.Name = "bgnkbnNameTextBox";
            this.bgnkbnNameTextBox.ReadOnly = true;
            this.bgnkbnNameTextBox.Size = new System.Drawing.Size(167, 22);
            this.bgnkbnNameTextBox.TabIndex = 7;
            this.bgnkbnNameTextBox.TabStop = false;
            // 
            // endkbnNameTextBox
            // 
            this.endkbnNameTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.endkbnNameTextBox.Location = new System.Drawing.Point(178, 23);
            this.endkbnNameTextBox.Name = "endkbnNameTextBox";
            this.endkbnNameTextBox.ReadOnly = true;
            this.endkbnNameTextBox.Size = new System.Drawing.Size(167, 22);
            this.endkbnNameTextBox.TabIndex = 11;
            this.endkbnNameTextBox.TabStop = false;
            // 
            // bgnkbnButton
            // 
            this.bgnkbnButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnkbnButton.Location = new System.Drawing.Point(345, 0);
            this.bgnkbnButton.Name = "bgnkbnButton";
            this.bgnkbnButton.Size = new System.Drawing.Size(22, 22);
            this.bgnkbnButton.TabIndex = 8;
            this.bgnkbnButton.TabStop = false;
            this.bgnkbnButton.Text = "...";
            this.bgnkbnButton.UseVisualStyleBackColor = true;
            this.bgnkbnButton.Click += new System.EventHandler(this.bgnkbnButton_Click);
            // 
            // endkbnButton
            // 
            this.endkbnButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endkbnButton.Location = new System.Drawing.Point(345, 23);
            this.endkbnButton.Name = "endkbnButton";
            this.endkbnButton.Size = new System.Drawing.Size(22, 22);
            this.endkbnButton.TabIndex = 12;
            this.endkbnButton.TabStop = false;
            this.endkbnButton.Text = "...";
            this.endkbnButton.UseVisualStyleBackColor = true;
            this.endkbnButton.Click += new System.EventHandler(this.endkbnButton_Click);
            // 
            // ConditionPaneKubun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.endkbnTextBox);
            this.Controls.Add(this.bgnkbnTextBox);
            this.Controls.Add(this.endkbnLabel);
            this.Controls.Add(this.bgnkbnLabel);
            this.Controls.Add(this.kubunLabel);
            this.Controls.Add(this.bgnkbnNameTextBox);
            this.Controls.Add(this.endkbnNameTextBox);
            this.Controls.Add(this.bgnkbnButton);
            this.Controls.Add(this.endkbnButton);
            this.Name = "ConditionPaneKubun";
            this.Size = new System.Drawing.Size(367, 46);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
