/*
 * Offers a collection-method choice of "全部" followed by the company's shonam names, and stores the
 * chosen list index for this tskkbn in the shared conditions.
 */
using System.Windows.Forms;
using System.Drawing;

using FenviVan;

namespace Fine {
	
	/// <summary>
	/// 集金方法の条件入力のためのペイン
	/// </summary>
	public class ConditionPaneSyukinhou : ConditionPane {

		/// <summary>
		/// Index into MyApplication.Conditions.sknhou for this pane.
		/// </summary>
		byte	tskkbn;
		
		//-----------------
		/// <summary>
		/// 条件ペインのコンストラクタです
		/// </summary>
		public ConditionPaneSyukinhou(byte tskkbn) {
			// 値の初期化
			InitializeComponent();

			this.tskkbn = tskkbn;

			// The items are built once, when the pane is created, from CompanySetting.shonam.
			sknhouComboBox.Items.Clear();
			sknhouComboBox.Items.Add("全部");
			// Only trailing empty names among the eight slots are cut, so names in slots 0 to 4
			// give a count of 5. An empty slot before a filled one is still listed.
			int count = 8;
			while (count > 0 && CompanySetting.shonam[count - 1] == string.Empty) {
				count--;
			}
			for (int i = 0; i < count; i++) {
				sknhouComboBox.Items.Add(CompanySetting.shonam[i]);
			}
		}

		/// <summary>
		/// ペインの各値を画面で入力できる状態にします
		/// </summary>
		protected override void SetValues() {
			// Item 0 is "全部" and item i is shonam[i - 1], so the stored value is the list index
			// itself; a value past the listed items selects "全部".
			int index = MyApplication.Conditions.sknhou[tskkbn];
			this.sknhouComboBox.SelectedIndex = index < this.sknhouComboBox.Items.Count ? index : 0;
		}
		//============================================================================================
		/// <summary>
		/// 保存用のメソッド。
		/// </summary>
		public override void SaveValues() {
			// The selected index is saved as a byte; 0 means "全部".
			MyApplication.Conditions.sknhou[tskkbn] = (byte)sknhouComboBox.SelectedIndex;
		}

		private System.ComponentModel.IContainer components = null;
		private ThreeDLabel sknhouLabel;
		private ComboBox sknhouComboBox;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.sknhouLabel = new ThreeDLabel();
			this.sknhouComboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// sknhouLabel
			// 
			this.sknhouLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.sknhouLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.sknhouLabel.EvenAlignment = true;
			this.sknhouLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.sknhouLabel.FrameStyle = DrawFrameStyle.DIA_NoFrame;
			this.sknhouLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.sknhouLabel.Location = new System.Drawing.Point(0, 0);
			this.sknhouLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.sknhouLabel.Name = "sknhouLabel";
			this.sknhouLabel.Size = new System.Drawing.Size(134, 23);
			this.sknhouLabel.TabIndex = 0;
			this.sknhouLabel.TabStop = false;
			this.sknhouLabel.Text = "集金方法";
			// 
			// sknhouComboBox
			// 
			this.sknhouComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sknhouComboBox.FormattingEnabled = true;
			this.sknhouComboBox.Location = new System.Drawing.Point(134, 0);
			this.sknhouComboBox.Name = "sknhouComboBox";
			this.sknhouComboBox.Size = new System.Drawing.Size(92, 23);
			this.sknhouComboBox.TabIndex = 55;
			// 
			// ConditionPaneSyukinhou
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.sknhouComboBox);
			this.Controls.Add(this.sknhouLabel);
			this.Name = "ConditionPaneSyukinhou";
			this.Size = new System.Drawing.Size(226, 23);
			this.ResumeLayout(false);
		}

	} // クラスの閉じかっこ
}
