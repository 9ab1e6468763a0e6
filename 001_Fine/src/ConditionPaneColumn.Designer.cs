namespace Fine
{
    partial class ConditionPaneColumn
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
            this.printFieldGroupBox = new System.Windows.Forms.GroupBox();
            this.printColumnListBox = new System.Windows.Forms.ListBox();
            this.deleteButton = new System.Windows.Forms.Button();
            this.appendButton = new System.Windows.Forms.Button();
            this.insertButton = new System.Windows.Forms.Button();
            this.printFieldGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // printFieldGroupBox
            // 
            this.printFieldGroupBox.Controls.Add(this.printColumnListBox);
            this.printFieldGroupBox.Controls.Add(this.deleteButton);
            this.printFieldGroupBox.Controls.Add(this.appendButton);
            this.printFieldGroupBox.Controls.Add(this.insertButton);
            this.printFieldGroupBox.Location = new System.Drawing.Point(0, 6);
            this.printFieldGroupBox.Name = "printFieldGroupBox";
            this.printFieldGroupBox.Size = new System.Drawing.Size(483, 169);
            this.printFieldGroupBox.TabIndex = 3;
            this.printFieldGroupBox.TabStop = false;
            this.printFieldGroupBox.Text = "印刷項目";
            // 
            // printColumnListBox
            // 
            this.printColumnListBox.FormattingEnabled = true;
            this.printColumnListBox.ItemHeight = 15;
            this.printColumnListBox.Location = new System.Drawing.Point(8, 21);
            this.printColumnListBox.Name = "printColumnListBox";
            this.printColumnListBox.Size = new System.Drawing.Size(402, 139);
            this.printColumnListBox.TabIndex = 0;
            this.printColumnListBox.SelectedIndexChanged += new System.EventHandler(this.printFieldListBox_SelectedIndexChanged);
            // 
            // deleteButton
            // 
            this.deleteButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.deleteButton.Location = new System.Drawing.Point(416, 79);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(56, 23);
            this.deleteButton.TabIndex = 3;
            this.deleteButton.Text = "削除";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // appendButton
            // 
            this.appendButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.appendButton.Location = new System.Drawing.Point(416, 21);
            this.appendButton.Name = "appendButton";
            this.appendButton.Size = new System.Drawing.Size(56, 23);
            this.appendButton.TabIndex = 1;
            this.appendButton.Text = "追加";
            this.appendButton.UseVisualStyleBackColor = true;
            this.appendButton.Click += new System.EventHandler(this.appendButton_Click);
            // 
            // insertButton
            // 
            this.insertButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.insertButton.Location = new System.Drawing.Point(416, 50);
            this.insertButton.Name = "insertButton";
            this.insertButton.Size = new System.Drawing.Size(56, 23);
            this.insertButton.TabIndex = 2;
            this.insertButton.Text = "挿入";
            this.insertButton.UseVisualStyleBackColor = true;
            this.insertButton.Click += new System.EventHandler(this.insertButton_Click);
            // 
            // ConditionPaneColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.printFieldGroupBox);
            this.Name = "ConditionPaneColumn";
            this.Size = new System.Drawing.Size(483, 175);
            this.printFieldGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox printFieldGroupBox;
        private System.Windows.Forms.ListBox printColumnListBox;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button appendButton;
        private System.Windows.Forms.Button insertButton;
    }
}
