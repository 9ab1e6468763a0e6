/*
 * Draws a label that paints its own optional 3D-style border and text. Each property setter stores
 * its value and invalidates the control, and the Paint handler wired in InitializeComponent
 * redraws from those fields. Text is split at each '/' into equal-height lines, and with
 * EvenAlignment each line's characters are spread from the left edge to the right edge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace FenviVan
{
	public class ThreeDLabel : UserControl
	{
		private System.ComponentModel.IContainer components;

		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public override string Text
		{
			get { return text; }
			// Setters call Invalidate, so a change shows on the next repaint.
			set	{ text = value; base.Text = value; Invalidate(); }
		}

		public DrawFrameStyle FrameStyle
		{
			get { return frameStyle; }
			set { frameStyle = value; Invalidate(); }
		}

		public StringAlignment Alignment
		{
			get { return alignment; }
			set { alignment = value; Invalidate(); }
		}

		public StringAlignment LineAlignment
		{
			get { return lineAlignment; }
			set { lineAlignment = value; Invalidate(); }
		}

		public bool EvenAlignment 
		{
			get { return evenAlignment; }
			set { evenAlignment = value; Invalidate(); }
		}

		private String text = "";
		private DrawFrameStyle frameStyle = DrawFrameStyle.Etch;
		private StringAlignment alignment = StringAlignment.Center;
		private StringAlignment lineAlignment = StringAlignment.Center;
		private bool evenAlignment = true;

		public ThreeDLabel()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// Removes the label from the tab order, so keyboard focus passes over it.
			TabStop = false;
		}

		private void ThreeDLabel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Rectangle rect = this.ClientRectangle;
			Graphics g = e.Graphics;

			if (frameStyle != DrawFrameStyle.Flat)
			{
				Pen topPen = null, bottomPen = null;
				switch (frameStyle)
				{
					case DrawFrameStyle.Raised: topPen = SystemPens.ControlLight; bottomPen = SystemPens.ControlDark; break;
					case DrawFrameStyle.Depressed: topPen = SystemPens.ControlDark; bottomPen = SystemPens.ControlLight; break;
					case DrawFrameStyle.Etch: topPen = Pens.Black; bottomPen = Pens.Black; break;
				}
				g.DrawLine(topPen, rect.Left, rect.Bottom, rect.Left, rect.Top);
				g.DrawLine(topPen, rect.Left, rect.Top, rect.Right, rect.Top);
				// Right and Bottom lie one pixel past the client area, so the far edges are drawn
				// at Right - 1 and Bottom - 1 to stay visible.
				g.DrawLine(bottomPen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
				g.DrawLine(bottomPen, rect.Right - 1, rect.Bottom - 1, rect.Left, rect.Bottom - 1);
			}

			String[] texts = text.Split('/');
			// Each '/'-separated segment gets an equal share of the height inside Margin; for
			// example, height 20 with the default top and bottom margins 1 and 0 and text "A/B"
			// gives 19/2 = 9 pixels per line by integer division.
			Size lineSize = new Size(rect.Width - Margin.Left - Margin.Right, (rect.Height - Margin.Top - Margin.Bottom)/texts.Length);
			for (int i = 0; i < texts.Length; i++)
			{
				String s = texts[i];

				StringFormat format = new StringFormat();
				format.LineAlignment = lineAlignment;
				// The top is computed as usable height * i / count rather than i *
				// lineSize.Height, so rounding does not accumulate down the lines.
				Point point = new Point(rect.Left + Margin.Left, rect.Top + Margin.Top + (rect.Height - Margin.Top - Margin.Bottom)*i/texts.Length);
				Rectangle lineRect = new Rectangle(point, lineSize);
				Brush brush = new SolidBrush(ForeColor);

				// Segments shorter than two characters cannot be spread, so they fall back to the
				// chosen Alignment.
				if (!evenAlignment || s.Length < 2)
				{
					format.Alignment = alignment;
					format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
					g.DrawString(s, Font, brush, lineRect, format);
				}
				else
				{
					format.Alignment = StringAlignment.Near;
					g.DrawString(s.Substring(0, 1), Font, brush, lineRect, format);

					format.Alignment = StringAlignment.Center;
					if(s.Length > 2)
					{
						SizeF firstSize = g.MeasureString(s.Substring(0, 1), Font);
						SizeF lastSize = g.MeasureString(s.Substring(s.Length - 1), Font);

						// Middle characters are centred on points evenly spaced between the
						// centres of the first and last characters; e.g. width 100, end characters
						// 10 wide and s of length 4 gives charsWidth 90 and steps of 30, so the
						// character at j = 1 is centred at Left + 35.
						float charsWidth = lineRect.Width - (firstSize.Width + lastSize.Width)/2;
						float charWidth = charsWidth/(s.Length - 1);

						RectangleF charRect = new RectangleF(0, lineRect.Top, charWidth, lineRect.Height);
						for (int j = 1; j < s.Length - 1; j++)
						{
							charRect.X = lineRect.Left + firstSize.Width/2 + j*charsWidth/(s.Length - 1) - charWidth/2;
							g.DrawString(s.Substring(j, 1), Font, brush, charRect, format);
						}
					}

					format.Alignment = StringAlignment.Far;
					g.DrawString(s.Substring(s.Length - 1), Font, brush, lineRect, format);
				}
			}
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this.SuspendLayout();
			// 
			// ThreeDLabel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(7, 1, 7, 0);
			this.Name = "ThreeDLabel";
			this.Size = new System.Drawing.Size(328, 20);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ThreeDLabel_Paint);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
