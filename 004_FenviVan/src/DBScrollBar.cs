/*
 * A vertical control of seven stacked push buttons that raises ButtonDown with the kind of button
 * pressed. Resize computes the button boundaries, and painting, hit testing and partial redraws
 * all share them. The mouse handlers keep a three-value press state. A 200 ms timer repeats the
 * event while a line or page button is held with the pointer over it. The top, bottom and middle
 * buttons raise the event once per press.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace FenviVan
{
	public class DBScrollBar : System.Windows.Forms.Control
	{
		public enum ButtonKind
		{
			Top,
			PreviousLine,
			PreviousPage,
			Current,
			NextPage,
			NetLine,
			Bottom
		}

		public delegate void ButtonDownEventHandler(Object sender, ButtonDownEventArgs e);

		// イベントの宣言
		public event ButtonDownEventHandler ButtonDown = null;

		private const int MAXBUTTON = 7;
		/// <summary>
		/// Eight boundaries for seven buttons: button i spans buttonPos[i] to buttonPos[i+1]; all
		/// are zero until the first Resize.
		/// </summary>
		private int[] buttonPos = new int[MAXBUTTON + 1];
		/// <summary>
		/// 0 = nothing held, 1 = held with the pointer over the button, 2 = still held but the
		/// pointer has moved off it; only state 1 draws the pressed look and runs the timer.
		/// </summary>
		private int buttonState = 0;
		/// <summary>
		/// Index of the held button; ButtonDownEven casts it straight to ButtonKind, so the enum
		/// order must match the top-to-bottom layout.
		/// </summary>
		private int pushedButton = 0;
		/// <summary>
		/// Cleared while a ButtonDown handler runs, so any call to ButtonDownEven made during it is
		/// dropped rather than nested.
		/// </summary>
		private bool buttonEventEnabled = true;
		private System.Windows.Forms.Timer eventTimer;
		private System.ComponentModel.IContainer components;

		// 初期化
		public DBScrollBar()
		{
			InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;

			for (int i = 0; i < MAXBUTTON; i++)
			{
				// ボタンの描写（押されている場合以外は通常表示）
				Rectangle rect = new Rectangle(
					0, buttonPos[i], Width, buttonPos[i + 1] - buttonPos[i]);
				if (buttonState == 1 && i == pushedButton)
				{
					ButtonRenderer.DrawButton(g, rect, PushButtonState.Pressed);
				}
				else
				{
					ButtonRenderer.DrawButton(g, rect, PushButtonState.Normal);
				}
				DrawPicture(g, i);
			}
			
			base.OnPaint(pe);
		}

		private void DBScrollBar_Resize(object sender, System.EventArgs e)
		{
			// ボタンの位置を設定
			buttonPos[0] = 0;
			buttonPos[1] = SystemInformation.VerticalScrollBarWidth;
			buttonPos[2] = SystemInformation.VerticalScrollBarWidth * 2;
			// The four end buttons are each one scroll-bar-width tall and the middle one is
			// centred; example, Height 200 and width 17 give 0, 17, 34, 91, 108, 166, 183, 200.
			buttonPos[3] = (Height - SystemInformation.VerticalScrollBarWidth) / 2;
			buttonPos[4] = (Height + SystemInformation.VerticalScrollBarWidth) / 2;
			buttonPos[5] = Height - SystemInformation.VerticalScrollBarWidth * 2;
			buttonPos[6] = Height - SystemInformation.VerticalScrollBarWidth;
			buttonPos[7] = Height;
			Invalidate();
		}

		private void DBScrollBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// 反応しているボタンを描写しなおす
			if (buttonState == 1)	// ボタンが押されている場合
			{
				buttonState = 0;
				RedrawButton(pushedButton);
			}
			
			// マウスのキャプチャ
			Capture = true;
			
			// どのボタンが押されているか調べる
			for (int i = 0; i < MAXBUTTON; i++)
			{
				// Rectangle.Contains includes the top edge and excludes the bottom, so a point on
				// a shared boundary belongs to the lower button only.
				Rectangle rect = new Rectangle(
					0, buttonPos[i], Width, buttonPos[i + 1] - buttonPos[i]);
				if (rect.Contains(e.Location))	// ボタンの位置に入っていたら
				{
					// ボタンが押された状態へ
					buttonState = 1;
					// 押されたボタンの保持
					pushedButton = i;
					// ボタンを再描写
					RedrawButton(pushedButton);

					// ボタンのイベント通知
					ButtonDownEven();

					// タイマのスタート
					eventTimer.Start();
				}
			}

			// 親にフォーカスを戻す
			Parent.Focus();
		}

		/// <summary>
		/// Releasing capture ends the capture taken on MouseDown, which is what kept MouseMove and
		/// MouseUp arriving while the pointer was outside the control.
		/// </summary>
		private void DBScrollBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// マウスのキャプチャ解除
			Capture = false;

			if (buttonState == 1)	// ボタンが押されている場合
			{
				// タイマの停止
				eventTimer.Stop();

				// 通常状態に戻す
				buttonState = 0;
				RedrawButton(pushedButton);
			}

			// State 1 was already reset above, so this only catches state 2, a release made away
			// from the button; no event and no repaint, since state 2 already drew it raised.
			if (buttonState == 2)	// ボタンが押された状態から離された場合
			{
				// 通常状態に戻す
				buttonState = 0;
			}
		}

		private void DBScrollBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the button pressed at MouseDown is tracked: sliding off stops repeats and draws
			// it raised, sliding back resumes them without an immediate event, and other buttons
			// are never picked up mid-drag.
			switch (buttonState)
			{
				case 0:	// 通常状態の場合
					break;

				case 1:	// ボタンが押された状態
				case 2:	// ボタンから放された状態
					// 押したボタンが保持されている場合
					Rectangle rect = new Rectangle(
						0, buttonPos[pushedButton], Width, buttonPos[pushedButton+1] - buttonPos[pushedButton]);
					if (rect.Contains(e.Location))		//マウスの位置がボタンの範囲内の場合
					{
						if (buttonState == 2)		// ボタンから放された状態の場合
						{
							// タイマの再開
							eventTimer.Start();
							// ボタンが押された状態へ
							buttonState = 1;
							// ボタンを再描写
							RedrawButton(pushedButton);
						}
					}
					else if (buttonState == 1)	// ボタンから放された場合
					{
						// タイマの停止
						eventTimer.Stop();
						// ボタンから放された状態へ
						buttonState = 2;
						// ボタンを再描写
						RedrawButton(pushedButton);
					}
					break;
			}
		}

		private void eventTimer_Tick(object sender, System.EventArgs e)
		{
			// Indexes 1, 2, 4 and 5 are the line and page buttons, the only ones that repeat.
			if (pushedButton == 1 || pushedButton == 2
				|| pushedButton == 4 || pushedButton == 5)
			{
				ButtonDownEven();
			}
		}

		private void DrawPicture(Graphics g, int index)
		{
			// Glyphs are centred in the button; indexes below 3 point up and the rest down, page
			// buttons get a second chevron 4 px lower, and the end buttons add a bar 3 px beyond
			// the arrow.
			int x = Width / 2;
			int y = (buttonPos[index] + buttonPos[index+1]) /2;

			if (index == 3)	// ハンドルの描写は別で行う
			{
				return;
			}
			else if (index == 0)
			{
				// 最上部ボタンのバー
				g.DrawLine(Pens.Black, x - 4, y - 3, x + 4, y - 3);
			}

			// 三角の描写（左右はちと怠慢やな。。。）
			DrawTriangle(g, x, y, (index < 3));
			if (index == 2 || index == 4)
			{
				y += 4;
				DrawTriangle(g, x, y, (index < 3));
			}

			if (index == 6)
			{
				// 最下部ボタンのバー
				g.DrawLine(Pens.Black, x - 4, y + 3, x + 4, y + 3);
			}
		}

		private void DrawTriangle(Graphics g, int x, int y, bool up)
		{
			// For an up arrow the base line sits 2 px below the apex; each edge is drawn twice one
			// pixel apart for a 2 px stroke.
			int top = (up ? y + 2 : y - 2);
			int bottom = (up ? y - 2 : y + 2);
			g.DrawLine(Pens.Black, x - 4, top, x, bottom);
			g.DrawLine(Pens.Black, x + 4, top, x, bottom);
			g.DrawLine(Pens.Black, x - 4, top + 1, x, bottom + 1);
			g.DrawLine(Pens.Black, x + 4, top + 1, x, bottom + 1);
		}

		private void RedrawButton(int index)
		{
			Rectangle rect = new Rectangle(
				0, buttonPos[index], Width, buttonPos[index+1] - buttonPos[index]);
			// Invalidates only that button's strip, and OnPaint then redraws it according to the
			// current buttonState.
			this.Invalidate(rect);
		}

		private void ButtonDownEven()
		{
			if (ButtonDown != null)
			{
				if (buttonEventEnabled == true)
				{
					buttonEventEnabled = false;
					ButtonDownEventArgs e = new ButtonDownEventArgs();
					e.ButtonKind = (ButtonKind)pushedButton;
					// イベントを通知
					ButtonDown(this, e);

					buttonEventEnabled = true;
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// The timer belongs to components, which Dispose releases along with the control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.eventTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// eventTimer
			// 
			this.eventTimer.Interval = 200;
			this.eventTimer.Tick += new System.EventHandler(this.eventTimer_Tick);
			// 
			// DBScrollBar
			// 
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DBScrollBar_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DBScrollBar_MouseMove);
			this.Resize += new System.EventHandler(this.DBScrollBar_Resize);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DBScrollBar_MouseUp);
			this.ResumeLayout(false);

		}
	}

	public class ButtonDownEventArgs : System.EventArgs
	{
		public DBScrollBar.ButtonKind ButtonKind;
	}
}
