namespace Fine
{
    partial class HassosakiSelectDialog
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
            this.hassosakiList = new Fine.HassosakiList();
            this.SuspendLayout();
            // 
            // hassosakiList
            // 
            this.hassosakiList.BackColor = System.Drawing.Color.White;
            this.hassosakiList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hassosakiList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hassosakiList.Location = new System.Drawing.Point(0, 0);
            this.hassosakiList.Margin = new System.Windows.Forms.Padding(4);
            this.hassosakiList.Name = "hassosakiList";
            this.hassosakiList.Size = new System.Drawing.Size(549, 428);
            this.hassosakiList.TabIndex = 1;
            this.hassosakiList.SelectButtonClick += new System.EventHandler(this.hassosakiList_SelectButtonClick);
            this.hassosakiList.CancelButtonClick += new System.EventHandler(this.hassosakiList_CancelButtonClick);
            // 
            // HassosakiSelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 428);
            this.Controls.Add(this.hassosakiList);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(16, 128);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HassosakiSelectDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "発送先選択";
            this.Shown += new System.EventHandler(this.HassosakiSelectDialog_Shown);
            this.ResumeLayout(false);
        }

        private HassosakiList hassosakiList;
    }
}
