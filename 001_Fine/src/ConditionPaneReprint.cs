/*
 * Shows the shared boolean MyApplication.Conditions.nreprint as a two-item drop-down list.
 * SetValues loads it and SaveValues stores it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// ConditionPaneReprint の概要の説明です。
    /// </summary>
    public class ConditionPaneReprint : ConditionPane
    {
        #region コンポーネント デザイナ生成のコード
        private System.ComponentModel.IContainer components;
        private FenviVan.ThreeDLabel nreprintLabel;
        private System.Windows.Forms.ComboBox nreprintComboBox;

        public ConditionPaneReprint()
        {
            InitializeComponent();
        }

        protected override void SetValues()
        {
            // Index 0 stands for false and index 1 for true. This matches the item order "しない",
            // "する" set in InitializeComponent.
            nreprintComboBox.SelectedIndex = MyApplication.Conditions.nreprint ? 1 : 0;
        }
        
        public override void SaveValues()
        {
            // Every index other than 1 saves false, including -1 when nothing is selected.
            MyApplication.Conditions.nreprint = nreprintComboBox.SelectedIndex == 1;
        }
        #endregion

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

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.nreprintLabel = new FenviVan.ThreeDLabel();
            this.nreprintComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // nreprintLabel
            // 
            this.nreprintLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.nreprintLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.nreprintLabel.EvenAlignment = true;
            this.nreprintLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nreprintLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.nreprintLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nreprintLabel.Location = new System.Drawing.Point(0, 0);
            this.nreprintLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nreprintLabel.Name = "nreprintLabel";
            this.nreprintLabel.Size = new System.Drawing.Size(134, 24);
            this.nreprintLabel.TabIndex = 2;
            this.nreprintLabel.TabStop = false;
            this.nreprintLabel.Text = "再発行";
            // 
            // nreprintComboBox
            // 
            this.nreprintComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nreprintComboBox.FormattingEnabled = true;
            this.nreprintComboBox.Items.AddRange(new object[] {
            "しない",
            "する"});
            this.nreprintComboBox.Location = new System.Drawing.Point(134, 0);
            this.nreprintComboBox.Name = "nreprintComboBox";
            this.nreprintComboBox.Size = new System.Drawing.Size(72, 23);
            this.nreprintComboBox.TabIndex = 3;
            // 
            // ConditionPaneReprint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nreprintComboBox);
            this.Controls.Add(this.nreprintLabel);
            this.Name = "ConditionPaneReprint";
            this.Size = new System.Drawing.Size(206, 24);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
