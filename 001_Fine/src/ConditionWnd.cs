/*
 * Stacks condition panes top to bottom with a 4-pixel gap and sizes itself to the widest pane and
 * the total height. Layout is recomputed on each AddPane and on each pane size change.
 * SaveConditions asks the panes to save in the order they were added. ConditionDialog reads the
 * usage for its OK caption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
	/// <summary>
	/// 条件ペインを縦に並べる窓。ConditionDialog や印刷ダイアログ(PrintDialogEx)に載せて使い、
	/// ペインの高さが変わると並べ直して自分の大きさを合わせます。
	/// </summary>
	public class ConditionWnd : UserControl
	{
		/// <summary>
		/// 用途
		/// </summary>
		public enum Usage
		{
			/// <summary>表示</summary>
			Display,
			/// <summary>印刷</summary>
			Print,
			/// <summary>出力</summary>
			Export,
		}

		private const int paneSpace = 4;

		private Usage usage;
		private List<ConditionPane> paneList = new List<ConditionPane>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="usage">用途</param>
		public ConditionWnd(Usage usage)
		{
			InitializeComponent();
			this.usage = usage;
		}

		/// <summary>用途</summary>
		internal Usage WndUsage { get { return usage; } }

		/// <summary>
		/// 条件ペインを下に追加します。
		/// </summary>
		public void AddPane(ConditionPane pane)
		{
			// Using the count as the tab index makes the tab order follow the order the panes were
			// added.
			pane.TabIndex = paneList.Count;
			pane.SizeChanged += new EventHandler(pane_SizeChanged);
			paneList.Add(pane);
			Controls.Add(pane);
			RecalcLayout();
		}

		/// <summary>
		/// 各ペインの表示内容を条件(MyApplication.Conditions など)に保存します。
		/// </summary>
		public void SaveConditions()
		{
			foreach (ConditionPane pane in paneList)
			{
				pane.SaveValues();
			}
		}

		private void pane_SizeChanged(object sender, EventArgs e)
		{
			RecalcLayout();
		}

		private void RecalcLayout()
		{
			int top = 0;
			int width = 0;
			foreach (ConditionPane pane in paneList)
			{
				pane.Location = new Point(0, top);
				top = pane.Bottom + paneSpace;
				width = Math.Max(width, pane.Width);
			}
			// Example: panes 24 and 30 high get tops 0 and 28 and a height of 58. With no panes,
			// Max keeps the height at 0 instead of -4.
			Size = new Size(width, Math.Max(top - paneSpace, 0));
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ConditionWnd
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "ConditionWnd";
			this.Size = new System.Drawing.Size(0, 0);
			this.ResumeLayout(false);
		}
	}
}
