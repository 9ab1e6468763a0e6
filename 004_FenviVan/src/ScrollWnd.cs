/*
 * A scrollable grid control with six panes (header name, header, row name, data, footer name,
 * footer) that draws nothing of its own content: OnPaint raises one draw event per pane through
 * RaiseDraw, each under a clip set to that pane. RecalcPanes lays out the panes and scroll bars
 * whenever a size property changes or the control is resized, and always ends in SetDataPos, which
 * clamps the start position and syncs the scroll bars. Without GetRowRecordSet, rows are plain
 * indexes scrolled through dataPos.Y. With it, rowRecords holds only the visible rows, read
 * through ReadRecords by key and direction, and the selection follows selectedRowRecord through
 * CompareRowRecord. The choice between the two vertical scroll bars is refreshed only by
 * RecalcPanes, and rowRecords is filled only by MoveSelectedRowRecord or InvalidateRecordList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenviVan
{
	/// <summary>
	/// 見出し・行名・データ・集計の各ペインを持ち、描画をイベントで所有者に任せるスクロール表示ウィンドウです。
	/// データは DataUnitWidth × DataUnitHeight の単位で DataSize だけ並び、DataPos がその表示開始位置です。
	/// GetRowRecordSet を接続するとレコード表示になり、表示行分のレコードをイベントで読み、
	/// 縦スクロールバーは DBScrollBar になります(この時 DataPos.Y は 0 のままで、行番号は表示行の番号です)。
	/// </summary>
	public class ScrollWnd : Control
	{
		#region 型

		/// <summary>
		/// None はクリックとキーで選択行を動かし、Row は派生クラスが行カーソルを持ち、このクラスはスクロールだけを行います。
		/// </summary>
		public enum CursorType
		{
			None,
			Row
		}

		/// <summary>
		/// Each draw delegate takes the same ScrollWndEventArgs; RaiseDraw fills in Graphics,
		/// DrawRange, DrawRect and Offset before calling it.
		/// </summary>
		public delegate void DrawHeaderEventHandler(object sender, ScrollWndEventArgs e);
		public delegate void DrawHeaderNameEventHandler(object sender, ScrollWndEventArgs e);
		public delegate void DrawDataEventHandler(object sender, ScrollWndEventArgs e);
		public delegate void DrawDataNameEventHandler(object sender, ScrollWndEventArgs e);
		public delegate void DrawFooterEventHandler(object sender, ScrollWndEventArgs e);
		public delegate void DrawFooterNameEventHandler(object sender, ScrollWndEventArgs e);
		/// <summary>
		/// The returned list is used as the visible rows, and a null result is treated as an empty
		/// list.
		/// </summary>
		public delegate List<object> GetRowRecordSetEventHandler(object sender, ScrollWndEventArgs e);
		public delegate int CompareRowRecordEventHandler(object sender, ScrollWndEventArgs e);

		#endregion

		#region フィールド

		/// <summary>各ペインの矩形(クライアント座標)です。</summary>
		protected Rectangle headerNameRect;
		/// <summary>
		/// All six rectangles are rebuilt together in RecalcPanes; the others are only read between
		/// calls.
		/// </summary>
		protected Rectangle headerRect;
		protected Rectangle dataNameRect;
		protected Rectangle dataRect;
		protected Rectangle footerNameRect;
		protected Rectangle footerRect;
		/// <summary>表示開始位置(データ単位)です。</summary>
		protected Point dataPos;
		/// <summary>データの桁数と行数です。</summary>
		protected Size dataSize;
		/// <summary>
		/// The unit sizes are used as divisors throughout, so their setters keep them at 1 or more.
		/// </summary>
		protected int dataUnitWidth = 100;
		protected int dataUnitHeight = 16;
		protected int headerHeight = 20;
		protected int nameWidth = 200;
		/// <summary>
		/// With the default of 0, OnPaint skips both footer panes and RaiseDraw would skip them
		/// anyway for zero height.
		/// </summary>
		protected int footerHeight;
		/// <summary>
		/// With Row, OnKeyDown and OnMouseDown leave the selection alone.
		/// </summary>
		protected CursorType selectCursorType = CursorType.None;

		private bool integralHeight;
		private ScrollBars scrollBars = ScrollBars.None;
		private VScrollBar vScrollBar;
		private HScrollBar hScrollBar;
		private DBScrollBar dbScrollBar;
		/// <summary>
		/// -1 means no selected row; SelectRecord briefly uses -2 to force a change.
		/// </summary>
		private int selectedRowIndex = -1;
		private int selectedColumnIndex = -1;
		/// <summary>
		/// In record mode this, not the index, identifies the selection, so it survives scrolling
		/// the record out of view.
		/// </summary>
		private object selectedRowRecord;
		private object selectedColumnRecord;
		/// <summary>レコード表示で、表示行に読んだレコードです。</summary>
		private List<object> rowRecords = new List<object>();

		#endregion

		#region イベント

		public event DrawHeaderEventHandler DrawHeader;
		public event DrawHeaderNameEventHandler DrawHeaderName;
		public event DrawDataEventHandler DrawData;
		public event DrawDataNameEventHandler DrawDataName;
		public event DrawFooterEventHandler DrawFooter;
		public event DrawFooterNameEventHandler DrawFooterName;
		/// <summary>openMode と Record(キー、null は先頭から)から RecordCount 件を返します。Lt/Le は逆順です。</summary>
		public event GetRowRecordSetEventHandler GetRowRecordSet;
		/// <summary>Record と Record2 を比べ、負・0・正を返します。</summary>
		public event CompareRowRecordEventHandler CompareRowRecord;
		/// <summary>
		/// Raised only by SetDataPos, and only when the clamped position really changes.
		/// </summary>
		public event EventHandler DataPositionChanging;
		public event EventHandler DataPositionChanged;
		/// <summary>
		/// Raised by SetSelectedRowIndex only; ScrollRecords changes the index without raising it.
		/// </summary>
		public event EventHandler RowIndexChanged;

		#endregion

		public ScrollWnd()
		{
			// Double buffering with all painting in WM_PAINT avoids flicker, since OnPaint clears
			// the whole client before the draw events.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);

			vScrollBar = new VScrollBar();
			hScrollBar = new HScrollBar();
			dbScrollBar = new DBScrollBar();
			vScrollBar.Visible = false;
			hScrollBar.Visible = false;
			dbScrollBar.Visible = false;
			vScrollBar.TabStop = false;
			hScrollBar.TabStop = false;
			// Both scroll handlers go through DataPos, so the new value is clamped and the
			// position events fire.
			vScrollBar.Scroll += delegate (object sender, ScrollEventArgs e) { DataPos = new Point(dataPos.X, e.NewValue); };
			hScrollBar.Scroll += delegate (object sender, ScrollEventArgs e) { DataPos = new Point(e.NewValue, dataPos.Y); };
			// The cast carries ButtonKind's numeric value over to SetViewRecordMode, so the two
			// enums must keep matching numbers.
			dbScrollBar.ButtonDown += delegate (object sender, ButtonDownEventArgs e) { MoveSelectedRowRecord((SetViewRecordMode)(int)e.ButtonKind); };
			Controls.Add(vScrollBar);
			Controls.Add(hScrollBar);
			Controls.Add(dbScrollBar);
		}

		#region プロパティ

		public Point DataPos
		{
			get { return dataPos; }
			set { SetDataPos(value); }
		}

		/// <summary>
		/// No check here; RecalcPanes re-clamps dataPos and the scroll bars to the new size.
		/// </summary>
		public Size DataSize
		{
			get { return dataSize; }
			set
			{
				dataSize = value;
				RecalcPanes();
			}
		}

		public int DataUnitWidth
		{
			get { return dataUnitWidth; }
			set { dataUnitWidth = Math.Max(1, value); RecalcPanes(); }
		}

		public int DataUnitHeight
		{
			get { return dataUnitHeight; }
			set { dataUnitHeight = Math.Max(1, value); RecalcPanes(); }
		}

		/// <summary>
		/// The name and footer sizes take any value; RecalcPanes clamps the resulting data pane to
		/// zero or more.
		/// </summary>
		public int HeaderHeight
		{
			get { return headerHeight; }
			set { headerHeight = value; RecalcPanes(); }
		}

		public int NameWidth
		{
			get { return nameWidth; }
			set { nameWidth = value; RecalcPanes(); }
		}

		public int FooterHeight
		{
			get { return footerHeight; }
			set { footerHeight = value; RecalcPanes(); }
		}

		public ScrollBars ScrollBars
		{
			get { return scrollBars; }
			set { scrollBars = value; RecalcPanes(); }
		}

		/// <summary>true の時、データペインの高さを行の高さの整数倍にして、集計ペインを最後の行の直下に置きます。</summary>
		public bool IntegralHeight
		{
			get { return integralHeight; }
			set { integralHeight = value; RecalcPanes(); }
		}

		/// <summary>全体が見えている行の数です。</summary>
		public int FullRowCount
		{
			// Only whole rows count: a data pane 100 pixels high with 16-pixel rows gives 6.
			get { return Math.Max(0, dataRect.Height / dataUnitHeight); }
		}

		/// <summary>選択行の番号です(レコード表示では表示行の番号、表示行にない時は -1)。</summary>
		public int SelectedRowIndex
		{
			get { return selectedRowIndex; }
			set
			{
				// The record is taken from the visible rows before the index changes; an index
				// outside them stores null.
				if (IsRecordMode)
				{
					selectedRowRecord = GetRowRecord(value);
				}
				SetSelectedRowIndex(value);
			}
		}

		public int SelectedColumnIndex
		{
			get { return selectedColumnIndex; }
			set { selectedColumnIndex = value; }
		}

		/// <summary>選択レコードです。設定すると表示行の中から同じレコードを探して SelectedRowIndex にします。</summary>
		public object SelectedRowRecord
		{
			get { return selectedRowRecord; }
			set
			{
				selectedRowRecord = value;
				// IndexOfRecord gives -1 when the record is not among the visible rows or no
				// comparer is attached.
				SetSelectedRowIndex(IndexOfRecord(value));
			}
		}

		public object SelectedColumnRecord
		{
			get { return selectedColumnRecord; }
			set { selectedColumnRecord = value; }
		}

		private bool IsRecordMode
		{
			// The mode depends only on whether a handler is attached, so attaching it does not
			// relayout by itself.
			get { return GetRowRecordSet != null; }
		}

		/// <summary>一部でも見えている行の数です。</summary>
		private int VisibleRowCount
		{
			// Rounds up so a partly visible last row counts: 100 pixels with 16-pixel rows gives
			// 7, against FullRowCount's 6.
			get { return Math.Max(1, (dataRect.Height + dataUnitHeight - 1) / dataUnitHeight); }
		}

		#endregion

		#region 描画

		/// <summary>
		/// 枠を描きます。brush が null でなければ塗り、style の枠線を描き、framePen の各ペン(左・右・上・下)で辺を描きます。
		/// </summary>
		public void DrawFrame(Graphics g, Rectangle rect, Brush brush, Pen[] framePen = null, DrawFrameStyle style = DrawFrameStyle.Raised)
		{
			if (brush != null)
			{
				g.FillRectangle(brush, rect);
			}
			// Lines are drawn inclusively, so the last pixel inside the rectangle is one less than
			// Right and Bottom.
			int right = rect.Right - 1;
			int bottom = rect.Bottom - 1;
			if (style == DrawFrameStyle.Raised || style == DrawFrameStyle.Sunken)
			{
				// Raised puts the light color on the top and left edges and the dark one on the
				// bottom and right; Sunken swaps them.
				Pen light = style == DrawFrameStyle.Raised ? SystemPens.ControlLightLight : SystemPens.ControlDark;
				Pen dark = style == DrawFrameStyle.Raised ? SystemPens.ControlDark : SystemPens.ControlLightLight;
				g.DrawLine(light, rect.Left, bottom, rect.Left, rect.Top);
				g.DrawLine(light, rect.Left, rect.Top, right, rect.Top);
				g.DrawLine(dark, right, rect.Top, right, bottom);
				g.DrawLine(dark, right, bottom, rect.Left, bottom);
			}
			else if (style == DrawFrameStyle.Etch)
			{
				g.DrawRectangle(Pens.Black, rect.Left, rect.Top, rect.Width, rect.Height);
			}
			if (framePen != null)
			{
				// The edge order left, right, top, bottom matches the framePen indexes.
				Point[][] edges = {
					new Point[] { new Point(rect.Left, rect.Top), new Point(rect.Left, bottom) },
					new Point[] { new Point(right, rect.Top), new Point(right, bottom) },
					new Point[] { new Point(rect.Left, rect.Top), new Point(right, rect.Top) },
					new Point[] { new Point(rect.Left, bottom), new Point(right, bottom) } };
				// A shorter pen array only draws its first edges, extra pens are ignored, and null
				// entries leave that edge alone.
				for (int i = 0; i < framePen.Length && i < edges.Length; i++)
				{
					if (framePen[i] != null)
					{
						g.DrawLine(framePen[i], edges[i][0], edges[i][1]);
					}
				}
			}
		}

		/// <summary>
		/// 文字列を描きます。alignEven の時は一文字ずつ矩形の幅に均等に割り付け、multiLine でない時は折り返しません。
		/// </summary>
		public void DrawText(Graphics g, string text, Font font, Brush brush, Rectangle rect, StringAlignment alignment = StringAlignment.Near, StringAlignment lineAlignment = StringAlignment.Center, bool alignEven = false, bool multiLine = false)
		{
			if (string.IsNullOrEmpty(text) || font == null || brush == null)
			{
				return;
			}
			StringFormat sf = new StringFormat();
			sf.LineAlignment = lineAlignment;
			// 0 allows wrapping inside the rectangle; NoWrap keeps a single line.
			sf.FormatFlags = multiLine ? 0 : StringFormatFlags.NoWrap;
			// A single character has no gap to spread over, and the step below would divide by
			// zero.
			if (!alignEven || text.Length < 2)
			{
				sf.Alignment = alignment;
				g.DrawString(text, font, brush, rect, sf);
				return;
			}
			// 先頭の文字を左端に、最後の文字を右端に置き、間の文字はその間に等間隔に置く
			float first = g.MeasureString(text.Substring(0, 1), font).Width;
			float last = g.MeasureString(text.Substring(text.Length - 1), font).Width;
			// The first and last characters are centered half their width in from each end.
			// Example: width 100, text ABCD, both end widths 10: step is (100 - 10) / 3 = 30, so
			// centers fall at 5, 35, 65 and 95.
			float step = (rect.Width - (first + last) / 2f) / (text.Length - 1);
			sf.Alignment = StringAlignment.Center;
			for (int i = 0; i < text.Length; i++)
			{
				// Each character is centered in a cell step wide around its center point.
				RectangleF charRect = new RectangleF(rect.Left + first / 2f + i * step - step / 2f, rect.Top, step, rect.Height);
				g.DrawString(text.Substring(i, 1), font, brush, charRect, sf);
			}
		}

		/// <summary>
		/// RectangleF の矩形に文字列を描きます(整数の矩形に丸めて描きます)。
		/// </summary>
		public void DrawText(Graphics g, string text, Font font, Brush brush, RectangleF rect, StringAlignment alignment, StringAlignment lineAlignment, bool alignEven = false, bool multiLine = false)
		{
			// Rectangle.Round rounds each coordinate to the nearest integer before the integer
			// overload is used.
			DrawText(g, text, font, brush, Rectangle.Round(rect), alignment, lineAlignment, alignEven, multiLine);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);

			int firstColumn = dataPos.X;
			// Rounds up so a partly visible last column is handed to the draw events too.
			int columns = (dataRect.Width + dataUnitWidth - 1) / dataUnitWidth;
			// In record mode the handler's row numbers are indexes into the visible records, not
			// positions in the data.
			int firstRow = IsRecordMode ? 0 : dataPos.Y;
			// X is where column 0 would start in client coordinates: left 200, dataPos.X 3 and
			// width 100 give -100. Y is the top of the footer.
			Point offset = new Point(dataRect.Left - dataPos.X * dataUnitWidth, dataRect.Bottom);

			if (headerHeight > 0)
			{
				RaiseDraw(g, headerNameRect, DrawHeaderName, new Rectangle(0, 0, 0, 0), headerNameRect, Point.Empty);
				RaiseDraw(g, headerRect, DrawHeader, new Rectangle(firstColumn, 0, columns, 0), headerRect, new Point(offset.X, 0));
			}
			Rectangle rowRange = new Rectangle(firstColumn, firstRow, columns, VisibleRowCount);
			// DrawRect carries only the first visible row's rectangle; rowRange gives the first
			// row, the column span and the row count.
			RaiseDraw(g, dataNameRect, DrawDataName, rowRange, new Rectangle(0, dataRect.Top, nameWidth, dataUnitHeight), Point.Empty);
			RaiseDraw(g, dataRect, DrawData, rowRange, new Rectangle(dataRect.Left, dataRect.Top, dataRect.Width, dataUnitHeight), new Point(offset.X, 0));
			if (footerHeight > 0)
			{
				RaiseDraw(g, footerNameRect, DrawFooterName, new Rectangle(0, 0, 0, 0), footerNameRect, new Point(0, offset.Y));
				RaiseDraw(g, footerRect, DrawFooter, new Rectangle(firstColumn, 0, columns, 0), footerRect, offset);
			}
			// Raises the ordinary Paint event after the panes are drawn.
			base.OnPaint(e);
		}

		private void RaiseDraw(Graphics g, Rectangle clip, Delegate handler, Rectangle drawRange, Rectangle drawRect, Point offset)
		{
			// Panes of zero width or height, such as a zero footer or name width, raise no event.
			if (handler == null || clip.Width <= 0 || clip.Height <= 0)
			{
				return;
			}
			ScrollWndEventArgs args = new ScrollWndEventArgs();
			args.Graphics = g;
			args.DrawRange = drawRange;
			args.DrawRect = drawRect;
			args.Offset = offset;
			// Saving and restoring the state keeps one pane's clip from leaking into the next
			// pane's drawing.
			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			g.SetClip(clip);
			// DynamicInvoke handles all six delegate types through one method; an exception from
			// the handler arrives wrapped in TargetInvocationException.
			handler.DynamicInvoke(this, args);
			g.Restore(state);
		}

		/// <summary>行(name とデータのペイン)を再描画します。</summary>
		public void RedrawRow(int rowIndex)
		{
			// Converts to a pixel top relative to the first visible row; the band starts at x 0 so
			// the row name is redrawn too.
			int top = dataRect.Top + (rowIndex - (IsRecordMode ? 0 : dataPos.Y)) * dataUnitHeight;
			// Clipping to the data band makes rows above or below the view, including index -1, an
			// empty rectangle, so nothing is invalidated.
			Rectangle rect = Rectangle.Intersect(new Rectangle(0, top, dataRect.Right, dataUnitHeight), new Rectangle(0, dataRect.Top, dataRect.Right, dataRect.Height));
			if (!rect.IsEmpty)
			{
				Invalidate(rect);
			}
		}

		/// <summary>データ単位の矩形(X・幅は桁、Y・高さは行)を、このウィンドウのクライアント座標の矩形にします。</summary>
		public Rectangle GetDrawRectangle(RectangleF unitRect)
		{
			// Example: unit rectangle (4, 10, 1, 1), dataPos (3, 8), units 100 by 16, data pane at
			// (200, 20) give (300, 52, 100, 16).
			int firstRow = IsRecordMode ? 0 : dataPos.Y;
			return new Rectangle(
				dataRect.Left + (int)((unitRect.X - dataPos.X) * dataUnitWidth),
				dataRect.Top + (int)((unitRect.Y - firstRow) * dataUnitHeight),
				(int)(unitRect.Width * dataUnitWidth),
				(int)(unitRect.Height * dataUnitHeight));
		}

		#endregion

		#region 配置

		/// <summary>
		/// cols 桁(0 は全桁)と rows 行を表示するのに要るクライアントの大きさです。
		/// vScroll・hScroll が true の時はスクロールバーの分を加えます。
		/// </summary>
		public Size GetNeedSize(int cols, int rows, bool vScroll = false, bool hScroll = false)
		{
			// Example: name 200, 5 columns of 100, header 20, 10 rows of 16, no footer gives 700
			// by 180, plus the scroll bar sizes when asked.
			if (cols == 0)
			{
				cols = dataSize.Width;
			}
			return new Size(
				nameWidth + cols * dataUnitWidth + (vScroll ? SystemInformation.VerticalScrollBarWidth : 0),
				headerHeight + rows * dataUnitHeight + footerHeight + (hScroll ? SystemInformation.HorizontalScrollBarHeight : 0));
		}

		/// <summary>cols 桁(0 は全桁)と rows 行を表示する大きさにウィンドウを合わせます。</summary>
		public void AdjustWindowSize(int cols, int rows, bool vScroll, bool hScroll)
		{
			// Setting ClientSize triggers OnResize, which relayouts the panes.
			ClientSize = GetNeedSize(cols, rows, vScroll, hScroll);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			RecalcPanes();
		}

		/// <summary>ペインとスクロールバーの配置を計算し直します。</summary>
		private void RecalcPanes()
		{
			Size client = ClientSize;
			bool showV = false;
			bool showH = false;
			// スクロールバーを出すとデータペインが狭まり、もう一方が要るようになることがあるので二度計算する
			for (int pass = 0; pass < 2; pass++)
			{
				int width = client.Width - nameWidth - (showV ? SystemInformation.VerticalScrollBarWidth : 0);
				int height = client.Height - headerHeight - footerHeight - (showH ? SystemInformation.HorizontalScrollBarHeight : 0);
				// In record mode the total row count is unknown, so the vertical bar is shown
				// whenever vertical scrolling is allowed.
				showV = (scrollBars & ScrollBars.Vertical) != 0 && (IsRecordMode || dataSize.Height > Math.Max(0, height) / dataUnitHeight);
				showH = (scrollBars & ScrollBars.Horizontal) != 0 && dataSize.Width > Math.Max(0, width) / dataUnitWidth;
			}
			int vWidth = showV ? SystemInformation.VerticalScrollBarWidth : 0;
			int hHeight = showH ? SystemInformation.HorizontalScrollBarHeight : 0;
			int dataWidth = Math.Max(0, client.Width - nameWidth - vWidth);
			int dataHeight = Math.Max(0, client.Height - headerHeight - footerHeight - hHeight);
			if (integralHeight)
			{
				// Drops the partial row: 100 pixels with 16-pixel rows becomes 96, moving the
				// footer up under the last whole row.
				dataHeight = dataHeight / dataUnitHeight * dataUnitHeight;
			}
			headerNameRect = new Rectangle(0, 0, nameWidth, headerHeight);
			headerRect = new Rectangle(nameWidth, 0, dataWidth, headerHeight);
			dataNameRect = new Rectangle(0, headerHeight, nameWidth, dataHeight);
			dataRect = new Rectangle(nameWidth, headerHeight, dataWidth, dataHeight);
			footerNameRect = new Rectangle(0, dataRect.Bottom, nameWidth, footerHeight);
			footerRect = new Rectangle(nameWidth, dataRect.Bottom, dataWidth, footerHeight);

			// Both vertical bars share these bounds; only the one matching the mode is made
			// visible.
			Rectangle vBounds = new Rectangle(client.Width - vWidth, 0, vWidth, client.Height - hHeight);
			vScrollBar.Bounds = vBounds;
			dbScrollBar.Bounds = vBounds;
			vScrollBar.Visible = showV && !IsRecordMode;
			dbScrollBar.Visible = showV && IsRecordMode;
			hScrollBar.Bounds = new Rectangle(0, client.Height - hHeight, client.Width - vWidth, hHeight);
			hScrollBar.Visible = showH;

			// Re-clamps the start position to the new pane size and refreshes scroll bar ranges
			// even when the position stays the same.
			SetDataPos(dataPos);
			Invalidate();
		}

		private void UpdateScrollBars()
		{
			// With Maximum at count - 1 and LargeChange at the visible count, the largest
			// reachable scroll value equals the maxX that SetDataPos allows.
			int columns = Math.Max(1, dataRect.Width / dataUnitWidth);
			hScrollBar.Minimum = 0;
			hScrollBar.Maximum = Math.Max(0, dataSize.Width - 1);
			hScrollBar.LargeChange = columns;
			// Min keeps Value inside the range, since setting it past Maximum throws
			// ArgumentOutOfRangeException.
			hScrollBar.Value = Math.Min(dataPos.X, hScrollBar.Maximum);
			vScrollBar.Minimum = 0;
			vScrollBar.Maximum = Math.Max(0, dataSize.Height - 1);
			vScrollBar.LargeChange = Math.Max(1, FullRowCount);
			vScrollBar.Value = Math.Min(dataPos.Y, vScrollBar.Maximum);
		}

		#endregion

		#region スクロール

		/// <summary>表示開始位置を範囲内に収めて設定し、変わった時は DataPositionChanging・DataPositionChanged を起こします。</summary>
		private void SetDataPos(Point pos)
		{
			// Example: 10 columns with 3 visible gives a largest start column of 7; fewer columns
			// than fit gives 0.
			int maxX = Math.Max(0, dataSize.Width - Math.Max(1, dataRect.Width / dataUnitWidth));
			// Record mode keeps Y at 0, since scrolling replaces rowRecords instead of moving the
			// start row.
			int maxY = IsRecordMode ? 0 : Math.Max(0, dataSize.Height - Math.Max(1, FullRowCount));
			pos = new Point(Math.Max(0, Math.Min(pos.X, maxX)), Math.Max(0, Math.Min(pos.Y, maxY)));
			if (pos != dataPos)
			{
				// Changing is raised before dataPos is updated, so handlers can still read the old
				// position.
				DataPositionChanging?.Invoke(this, EventArgs.Empty);
				dataPos = pos;
				UpdateScrollBars();
				Invalidate();
				DataPositionChanged?.Invoke(this, EventArgs.Empty);
			}
			else
			{
				// Ranges may have changed in RecalcPanes even when the position did not.
				UpdateScrollBars();
			}
		}

		/// <summary>桁 x と行 y が全体の見える位置までスクロールします。</summary>
		public void EnsureVisible(int x, int y)
		{
			Point pos = dataPos;
			int columns = Math.Max(1, dataRect.Width / dataUnitWidth);
			if (x < pos.X)
			{
				pos.X = x;
			}
			else if (x >= pos.X + columns)
			{
				// Example: start 0, 3 visible columns, x 5 gives a start of 3, making x the last
				// visible column.
				pos.X = x - columns + 1;
			}
			// Record mode ignores y; the visible rows are moved by reloading records instead.
			if (!IsRecordMode)
			{
				int rows = Math.Max(1, FullRowCount);
				if (y < pos.Y)
				{
					pos.Y = y;
				}
				else if (y >= pos.Y + rows)
				{
					pos.Y = y - rows + 1;
				}
			}
			SetDataPos(pos);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// One notch is a Delta of 120; the minus sign makes wheel-up scroll up. Example: Delta
			// -240 with 3 lines per notch gives +6. Deltas under 120 truncate to 0.
			int lines = -e.Delta / 120 * SystemInformation.MouseWheelScrollLines;
			if (IsRecordMode)
			{
				ScrollRecords(lines);
			}
			else
			{
				DataPos = new Point(dataPos.X, dataPos.Y + lines);
			}
		}

		#endregion

		#region 選択行

		private void SetSelectedRowIndex(int index)
		{
			// Nothing is redrawn and no event fires when the index is unchanged.
			if (index == selectedRowIndex)
			{
				return;
			}
			int old = selectedRowIndex;
			selectedRowIndex = index;
			// Both the old and new rows repaint; an index of -1 or off-screen invalidates nothing.
			RedrawRow(old);
			RedrawRow(index);
			RowIndexChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// 選択行を移動し、表示を合わせます。移動できない時(前・次がない、選択がない)は false を返します。
		/// </summary>
		public bool MoveSelectedRowRecord(SetViewRecordMode mode)
		{
			if (IsRecordMode)
			{
				return MoveRecord(mode);
			}
			// An empty grid gives -1, which the check below rejects for every mode.
			int last = dataSize.Height - 1;
			int index = selectedRowIndex;
			int page = Math.Max(1, FullRowCount);
			switch (mode)
			{
				case SetViewRecordMode.TOP: index = 0; break;
				case SetViewRecordMode.BOTTOM: index = last; break;
				// From no selection (-1), PREVLINE goes to -2 and fails, while NEXTLINE reaches 0
				// and selects the first row.
				case SetViewRecordMode.PREVLINE: index--; break;
				case SetViewRecordMode.NEXTLINE: index++; break;
				case SetViewRecordMode.PREVPAGE: index = Math.Max(0, index - page); break;
				case SetViewRecordMode.NEXTPAGE: index = Math.Min(last, index + page); break;
			}
			// A page move that does not change the index means the selection is already at that
			// end, so it reports failure.
			if (last < 0 || index < 0 || index > last || (index == selectedRowIndex && (mode == SetViewRecordMode.PREVPAGE || mode == SetViewRecordMode.NEXTPAGE)))
			{
				return false;
			}
			SetSelectedRowIndex(index);
			// HILITETOP and HILITEMID keep the index and only move the view; SetDataPos clamps
			// near the end of the data.
			if (mode == SetViewRecordMode.HILITETOP)
			{
				DataPos = new Point(dataPos.X, index);
			}
			else if (mode == SetViewRecordMode.HILITEMID)
			{
				// Centers the row: with 7 whole rows visible, it is placed 3 rows below the top.
				DataPos = new Point(dataPos.X, index - (page - 1) / 2);
			}
			else
			{
				EnsureVisible(dataPos.X, index);
			}
			Invalidate();
			return true;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// These keys are claimed as input so WinForms delivers them to OnKeyDown instead of
			// using them for dialog navigation.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Home:
				case Keys.End:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// A KeyDown handler that sets Handled, or a Row cursor type, takes over navigation.
			if (e.Handled || selectCursorType == CursorType.Row)
			{
				return;
			}
			switch (e.KeyCode)
			{
				case Keys.Up: MoveSelectedRowRecord(SetViewRecordMode.PREVLINE); break;
				case Keys.Down: MoveSelectedRowRecord(SetViewRecordMode.NEXTLINE); break;
				case Keys.PageUp: MoveSelectedRowRecord(SetViewRecordMode.PREVPAGE); break;
				case Keys.PageDown: MoveSelectedRowRecord(SetViewRecordMode.NEXTPAGE); break;
				case Keys.Home: MoveSelectedRowRecord(SetViewRecordMode.TOP); break;
				case Keys.End: MoveSelectedRowRecord(SetViewRecordMode.BOTTOM); break;
				// Left and Right only scroll columns; they do not change the selected column.
				case Keys.Left: DataPos = new Point(dataPos.X - 1, dataPos.Y); break;
				case Keys.Right: DataPos = new Point(dataPos.X + 1, dataPos.Y); break;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Takes focus so the following arrow keys reach this control.
			Focus();
			if (selectCursorType == CursorType.None)
			{
				int x = 0, y = 0;
				Rectangle rect = Rectangle.Empty;
				int paneKind = GetPointDataInfo(e.Location, ref x, ref y, ref rect);
				// Only the row name pane (2) and the data pane (3) select a row.
				if (paneKind == 2 || paneKind == 3)
				{
					if (IsRecordMode)
					{
						if (y < rowRecords.Count)
						{
							// Goes through the property so the record is stored with the index;
							// rows past the last record read are ignored.
							SelectedRowIndex = y;
						}
					}
					else if (y < dataSize.Height)
					{
						// y already includes dataPos.Y, so it is an index into all rows.
						SetSelectedRowIndex(y);
					}
				}
			}
			base.OnMouseDown(e);
		}

		/// <summary>点のあるペインの番号(0 見出し行名、1 見出し、2 行名、3 データ、4 集計行名、5 集計、-1 なし)を返します。</summary>
		public int GetPointPaneKind(Point point)
		{
			// The array order gives the pane numbers; Contains excludes the right and bottom
			// edges, and zero-sized panes never match.
			Rectangle[] panes = { headerNameRect, headerRect, dataNameRect, dataRect, footerNameRect, footerRect };
			for (int i = 0; i < panes.Length; i++)
			{
				if (panes[i].Contains(point))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// 点のあるペインの番号を返し、x に桁、y に行(行名とデータのペイン)、rect にその単位の矩形を返します。
		/// </summary>
		public int GetPointDataInfo(Point point, ref int x, ref int y, ref Rectangle rect)
		{
			int paneKind = GetPointPaneKind(point);
			int firstRow = IsRecordMode ? 0 : dataPos.Y;
			// Computed for every pane; only the parts that apply to the found pane are used below.
			int column = (point.X - dataRect.Left) / dataUnitWidth;
			int row = (point.Y - dataRect.Top) / dataUnitHeight;
			// Odd numbers (1 header, 3 data, 5 footer) are the column panes, so only they get a
			// column.
			x = paneKind % 2 == 1 ? dataPos.X + column : 0;
			y = paneKind == 2 || paneKind == 3 ? firstRow + row : 0;
			if (paneKind % 2 == 1)
			{
				// Example: data pane at (200, 20), units 100 by 16, point (350, 60) gives column 1
				// and row 2, and the rectangle (300, 52, 100, 16).
				rect = new Rectangle(dataRect.Left + column * dataUnitWidth, paneKind == 3 ? dataRect.Top + row * dataUnitHeight : (paneKind == 1 ? 0 : dataRect.Bottom), dataUnitWidth, paneKind == 3 ? dataUnitHeight : (paneKind == 1 ? headerHeight : footerHeight));
			}
			else if (paneKind >= 0)
			{
				rect = new Rectangle(0, paneKind == 2 ? dataRect.Top + row * dataUnitHeight : (paneKind == 0 ? 0 : dataRect.Bottom), nameWidth, paneKind == 2 ? dataUnitHeight : (paneKind == 0 ? headerHeight : footerHeight));
			}
			return paneKind;
		}

		#endregion

		#region レコード表示

		/// <summary>表示行 rowIndex のレコードです(ない時は null)。</summary>
		public object GetRowRecord(int rowIndex)
		{
			// Out-of-range indexes, including -1, give null rather than throwing.
			return rowIndex >= 0 && rowIndex < rowRecords.Count ? rowRecords[rowIndex] : null;
		}

		/// <summary>表示行 rowIndex のレコードを置き換えて再描画します。</summary>
		public void SetRowRecord(int rowIndex, object record)
		{
			if (rowIndex < 0 || rowIndex >= rowRecords.Count)
			{
				return;
			}
			rowRecords[rowIndex] = record;
			// Keeps the selected record in step so later lookups find the replacement.
			if (rowIndex == selectedRowIndex)
			{
				selectedRowRecord = record;
			}
			RedrawRow(rowIndex);
		}

		/// <summary>表示行 rowIndex から下のレコードを読み直して再描画します。</summary>
		public void InvalidateRecordList(int rowIndex)
		{
			if (rowIndex < 0 || rowIndex >= rowRecords.Count)
			{
				return;
			}
			// GE re-reads the record at rowIndex itself. Example: 7 visible rows and rowIndex 2
			// read 5 records.
			List<object> list = ReadRecords(OpenSqlDataReaderMode.GE, rowRecords[rowIndex], VisibleRowCount - rowIndex);
			rowRecords.RemoveRange(rowIndex, rowRecords.Count - rowIndex);
			rowRecords.AddRange(list);
			// The selected record may have changed or vanished in the re-read, so the selection is
			// looked up again.
			SelectRecord();
			Invalidate();
		}

		private List<object> ReadRecords(OpenSqlDataReaderMode openMode, object key, int count)
		{
			// No reading is attempted without a handler or for a count of zero or less.
			if (count <= 0 || GetRowRecordSet == null)
			{
				return new List<object>();
			}
			ScrollWndEventArgs args = new ScrollWndEventArgs();
			args.openMode = openMode;
			args.Record = key;
			args.RecordCount = count;
			return GetRowRecordSet(this, args) ?? new List<object>();
		}

		private int Compare(object record1, object record2)
		{
			ScrollWndEventArgs args = new ScrollWndEventArgs();
			args.Record = record1;
			args.Record2 = record2;
			return CompareRowRecord(this, args);
		}

		private int IndexOfRecord(object record)
		{
			// Without a comparer, no record can be found, so record-based selection stays at -1.
			if (record == null || CompareRowRecord == null)
			{
				return -1;
			}
			// The first row comparing equal wins.
			return rowRecords.FindIndex(r => Compare(r, record) == 0);
		}

		/// <summary>key から下向きに表示行分を読みます(key が null なら先頭から)。足りない分は上のレコードで埋めます。</summary>
		private void LoadFrom(object key)
		{
			int count = VisibleRowCount;
			// A null key reads from the start in ascending order; otherwise reading starts at the
			// first record not below the key.
			rowRecords = key == null ? ReadRecords(OpenSqlDataReaderMode.ASCALL, null, count) : ReadRecords(OpenSqlDataReaderMode.GE, key, count);
			// Nothing at or after the key: the last records are read backwards and reversed into
			// ascending order.
			if (rowRecords.Count == 0 && key != null)
			{
				rowRecords = ReadRecords(OpenSqlDataReaderMode.DESCALL, null, count);
				rowRecords.Reverse();
			}
			else if (rowRecords.Count > 0 && rowRecords.Count < FullRowCount)
			{
				List<object> before = ReadRecords(OpenSqlDataReaderMode.LT, rowRecords[0], FullRowCount - rowRecords.Count);
				before.Reverse();
				rowRecords.InsertRange(0, before);
			}
		}

		/// <summary>key の上に above 行を置いて表示行分を読みます。</summary>
		private void LoadAround(object key, int above)
		{
			// After the reversal, before[0] is the farthest record up: with above 3 it is the
			// third record before key.
			List<object> before = ReadRecords(OpenSqlDataReaderMode.LT, key, above);
			before.Reverse();
			if (before.Count == 0)
			{
				// Nothing precedes key, so key itself becomes the top row.
				LoadFrom(key);
				return;
			}
			LoadFrom(before[0]);
		}

		/// <summary>key を最下行(全体の見える最後の行)に置いて読みます。</summary>
		private void LoadBottomAt(object key)
		{
			// LE includes key, so after reversal key is the last of up to FullRowCount rows.
			List<object> before = ReadRecords(OpenSqlDataReaderMode.LE, key, Math.Max(1, FullRowCount));
			before.Reverse();
			rowRecords = before;
			// GT fills what is left of VisibleRowCount, usually the partly visible row. With fewer
			// records above key, key sits higher than the last whole row.
			rowRecords.AddRange(ReadRecords(OpenSqlDataReaderMode.GT, key, VisibleRowCount - rowRecords.Count));
		}

		/// <summary>表示行を lines 行(負は上へ)ずらします。選択レコードは変えません。</summary>
		private void ScrollRecords(int lines)
		{
			if (rowRecords.Count == 0)
			{
				return;
			}
			if (lines < 0)
			{
				// Scrolling up reads the records just before the current top row, nearest first.
				List<object> before = ReadRecords(OpenSqlDataReaderMode.LT, rowRecords[0], -lines);
				if (before.Count == 0)
				{
					return;
				}
				before.Reverse();
				rowRecords.InsertRange(0, before);
				// Trims rows from the bottom back to VisibleRowCount.
				rowRecords.RemoveRange(VisibleRowCount, Math.Max(0, rowRecords.Count - VisibleRowCount));
			}
			else if (lines > 0)
			{
				List<object> after = ReadRecords(OpenSqlDataReaderMode.GT, rowRecords[rowRecords.Count - 1], lines);
				rowRecords.AddRange(after);
				// Drops as many top rows as were added, but always keeps at least one.
				rowRecords.RemoveRange(0, Math.Min(after.Count, rowRecords.Count - 1));
			}
			// Set directly, so no RowIndexChanged fires; -1 when the selected record has scrolled
			// out.
			selectedRowIndex = IndexOfRecord(selectedRowRecord);
			Invalidate();
		}

		/// <summary>
		/// 選択レコードを表示行から探して選択行にします。ない時は選択レコードの次のレコード(なければ最終行)を選択します。
		/// </summary>
		private void SelectRecord()
		{
			int index = IndexOfRecord(selectedRowRecord);
			if (index < 0 && rowRecords.Count > 0)
			{
				// With no match, the first row above the selected record is chosen; a null
				// selection picks row 0.
				index = selectedRowRecord == null ? 0 : rowRecords.FindIndex(r => Compare(r, selectedRowRecord) > 0);
				if (index < 0)
				{
					// Every visible record sorts at or below the selection, so the last row is
					// taken.
					index = rowRecords.Count - 1;
				}
			}
			// The record is re-read from the chosen row, giving null for an empty list.
			selectedRowRecord = GetRowRecord(index);
			// -2 can never equal the new index, so SetSelectedRowIndex always redraws and raises
			// RowIndexChanged.
			selectedRowIndex = -2;
			SetSelectedRowIndex(index);
		}

		private bool MoveRecord(SetViewRecordMode mode)
		{
			int index = selectedRowIndex;
			object target;
			List<object> list;
			switch (mode)
			{
				case SetViewRecordMode.TOP:
					// Clearing the selection makes SelectRecord pick row 0.
					selectedRowRecord = null;
					LoadFrom(null);
					break;

				case SetViewRecordMode.BOTTOM:
					// Only the whole rows are filled from the end; a partly visible row stays
					// empty.
					rowRecords = ReadRecords(OpenSqlDataReaderMode.DESCALL, null, Math.Max(1, FullRowCount));
					rowRecords.Reverse();
					selectedRowRecord = GetRowRecord(rowRecords.Count - 1);
					break;

				case SetViewRecordMode.PREVLINE:
				case SetViewRecordMode.NEXTLINE:
					if (selectedRowRecord == null)
					{
						return false;
					}
					int step = mode == SetViewRecordMode.PREVLINE ? -1 : 1;
					// Within the whole visible rows the move needs no reading.
					if (index >= 0 && index + step >= 0 && index + step < Math.Min(rowRecords.Count, Math.Max(1, FullRowCount)))
					{
						SelectedRowIndex = index + step;
						return true;
					}
					// Past the edge, the neighbor record is read and becomes the new selection.
					list = ReadRecords(step < 0 ? OpenSqlDataReaderMode.LT : OpenSqlDataReaderMode.GT, selectedRowRecord, 1);
					if (list.Count == 0)
					{
						return false;
					}
					selectedRowRecord = list[0];
					if (step < 0)
					{
						// Moving up puts the new record on the top row; moving down puts it on the
						// last whole row.
						LoadFrom(selectedRowRecord);
					}
					else
					{
						LoadBottomAt(selectedRowRecord);
					}
					break;

				case SetViewRecordMode.PREVPAGE:
				case SetViewRecordMode.NEXTPAGE:
					if (selectedRowRecord == null)
					{
						return false;
					}
					// Moves one row less than a page so one row stays in view. Example: 6 whole
					// rows read 5; fewer found still move as far as they reach.
					list = ReadRecords(mode == SetViewRecordMode.PREVPAGE ? OpenSqlDataReaderMode.LT : OpenSqlDataReaderMode.GT, selectedRowRecord, Math.Max(1, FullRowCount - 1));
					if (list.Count == 0)
					{
						return false;
					}
					// The last record read is the farthest, in either direction, since LT returns
					// nearest first.
					selectedRowRecord = list[list.Count - 1];
					if (mode == SetViewRecordMode.PREVPAGE)
					{
						LoadFrom(selectedRowRecord);
					}
					else
					{
						LoadBottomAt(selectedRowRecord);
					}
					break;

				case SetViewRecordMode.HILITETOP:
					LoadFrom(selectedRowRecord);
					break;

				case SetViewRecordMode.HILITEMID:
					target = selectedRowRecord;
					if (target == null)
					{
						LoadFrom(null);
					}
					else
					{
						// Puts the selection in the middle: with 7 whole rows, 3 rows sit above
						// it.
						LoadAround(target, (Math.Max(1, FullRowCount) - 1) / 2);
					}
					break;

				// After a resize the same top record is kept; if the selection then falls outside
				// the rows, it is centered instead.
				case SetViewRecordMode.SIZE:
					target = GetRowRecord(0);
					LoadFrom(target);
					if (selectedRowRecord != null && IndexOfRecord(selectedRowRecord) < 0)
					{
						LoadAround(selectedRowRecord, (Math.Max(1, FullRowCount) - 1) / 2);
					}
					break;
			}
			// Every mode ends here, so selectedRowIndex, the redraw and RowIndexChanged follow the
			// reloaded rows.
			SelectRecord();
			Invalidate();
			// True when a record ended up selected, false when the rows are empty.
			return selectedRowRecord != null;
		}

		#endregion
	}
}
