/*
 * Lets the user pick one customer management item, or none, and stores the choice as a list index
 * in MyApplication.Conditions.kkitem.
 */
using System.Windows.Forms;



namespace Fine
{
	public class ConditionPaneKokyaku : ConditionPane
	{
		#region private変数

		#endregion

		#region デザインコード

		public ConditionPaneKokyaku()
		{
			InitializeComponent();

			//顧客管理項目
			kokyakuComboBox.Items.Clear();
			// Index 0 is the "none" entry, so the eight CompanySetting.tkbnam names sit at indices
			// 1 to 8; for example, kkitem 3 selects tkbnam[2].
			kokyakuComboBox.Items.Add("なし");
			for (int i = 0; i < 8; i++)
			{
				kokyakuComboBox.Items.Add(CompanySetting.tkbnam[i]);
			}
			
		}

		#endregion

		#region ConditionPane 関連メソッド

		override protected void SetValues()
		{
			// The stored kkitem has to lie between 0 and 8 to match an entry in the list.
			kokyakuComboBox.SelectedIndex = MyApplication.Conditions.kkitem;
		}

		override public void SaveValues()
		{
			MyApplication.Conditions.kkitem = (byte)kokyakuComboBox.SelectedIndex;
		}

		#endregion

		#region コンポーネント デザイナで生成されたコード

		private System.ComponentModel.IContainer components;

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
			this.kokyakuLabel = new FenviVan.ThreeDLabel();
			this.kokyakuComboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// kokyakuLabel
			// 
			this.kokyakuLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.kokyakuLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.kokyakuLabel.EvenAlignment = true;
			this.kokyakuLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.kokyakuLabel.FrameStyle = default(FenviVan.DrawFrameStyle);
			this.kokyakuLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.kokyakuLabel.Location = new System.Drawing.Point(0, 0);
			this.kokyakuLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.kokyakuLabel.Name = "kokyakuLabel";
			this.kokyakuLabel.Size = new System.Drawing.Size(134, 23);
			this.kokyakuLabel.TabIndex = 0;
			this.kokyakuLabel.TabStop = false;
			this.kokyakuLabel.Text = "顧客管理項目";
			// 
			// kokyakuComboBox
			// 
			this.kokyakuComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.kokyakuComboBox.FormattingEnabled = true;
			this.kokyakuComboBox.Location = new System.Drawing.Point(134, 0);
			this.kokyakuComboBox.Name = "kokyakuComboBox";
			this.kokyakuComboBox.Size = new System.Drawing.Size(92, 23);
			this.kokyakuComboBox.TabIndex = 55;
			// 
			// ConditionPaneKokyaku
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.kokyakuComboBox);
			this.Controls.Add(this.kokyakuLabel);
			this.Name = "ConditionPaneKokyaku";
			this.Size = new System.Drawing.Size(226, 23);
			this.ResumeLayout(false);
		}

		private FenviVan.ThreeDLabel kokyakuLabel;
		private System.Windows.Forms.ComboBox kokyakuComboBox;

		#endregion
	}
}
