/*
 * Ties MyApplication.Conditions.hcukbn to a drop-down list whose item index is the stored value.
 * SetValues selects the item at that index and SaveValues writes the selected index back, so the
 * four items must stay in value order.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// 発注区分（0:通常 1:EOS 2:FAX 3:全て）を選ぶコンディションペインです。
    /// </summary>
    public class ConditionPaneHachuKubun : ConditionPane
    {
        #region コンポーネント デザイナ生成のコード
        private System.ComponentModel.IContainer components;
        private FenviVan.ThreeDLabel hcukbnLabel;
        private System.Windows.Forms.ComboBox hcukbnComboBox;

        public ConditionPaneHachuKubun()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 項目の並びは発注区分の値の順（3 は全て）
        /// </summary>
        protected override void SetValues()
        {
            // A stored value above 3 falls outside the four items and makes the ComboBox throw.
            // The default 3 selects 全て.
            hcukbnComboBox.SelectedIndex = MyApplication.Conditions.hcukbn;
        }

        public override void SaveValues()
        {
            // The DropDownList style limits the choice to the four listed items.
            MyApplication.Conditions.hcukbn = (byte)hcukbnComboBox.SelectedIndex;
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
            this.hcukbnLabel = new FenviVan.ThreeDLabel();
            this.hcukbnComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // hcukbnLabel
            // 
            this.hcukbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.hcukbnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.hcukbnLabel.EvenAlignment = true;
            this.hcukbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hcukbnLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.hcukbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.hcukbnLabel.Location = new System.Drawing.Point(0, 0);
            this.hcukbnLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.hcukbnLabel.Name = "hcukbnLabel";
            this.hcukbnLabel.Size = new System.Drawing.Size(134, 24);
            this.hcukbnLabel.TabIndex = 2;
            this.hcukbnLabel.TabStop = false;
            this.hcukbnLabel.Text = "発注区分";
            // 
            // hcukbnComboBox
            // 
            this.hcukbnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.hcukbnComboBox.FormattingEnabled = true;
            this.hcukbnComboBox.Items.AddRange(new object[] {
            "通常",
            "EOS",
            "FAX",
            "全て"});
            this.hcukbnComboBox.Location = new System.Drawing.Point(134, 0);
            this.hcukbnComboBox.Name = "hcukbnComboBox";
            this.hcukbnComboBox.Size = new System.Drawing.Size(72, 23);
            this.hcukbnComboBox.TabIndex = 3;
            // 
            // ConditionPaneHachuKubun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hcukbnComboBox);
            this.Controls.Add(this.hcukbnLabel);
            this.Name = "ConditionPaneHachuKubun";
            this.Size = new System.Drawing.Size(206, 24);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
