/*
 * Provides a base for printed reports that place text, rules, boxes and images on a grid of
 * fixed-size units measured in inches, and a layout helper for table fields. A subclass assigns
 * PageSettings and calls SetPrintUnitSize to get the printable area from paper size and margins.
 * It then calls SetGraphics with each page's Graphics, which turns that area and the unit size
 * into device pixels and rebuilds the pens; the Print* helpers only work after that, and each
 * converts a unit rectangle with UnitToPixel before drawing. Text goes through PrintTextEx or
 * DrawTextVerticalEven, which can spread characters evenly and which rescale position and font
 * when the Graphics reports an empty visible clip. ScrollWndField keeps six lists of fields whose
 * positions can chain off earlier fields; RecalcLayout resolves them into unit and pixel
 * rectangles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace FenviVan {
	/// <summary>
	/// Immutable bundle of horizontal alignment, vertical alignment and an even-spread flag that
	/// PrintTextEx turns into a StringFormat. When AlignEven is true and the text has two or more
	/// characters, Alignment is not used and the characters are spread across the full box width
	/// instead.
	/// </summary>
	public class StringFormatEx {
		private StringAlignment alignment;
		private StringAlignment lineAlignment;
		private bool alignEven;

		public StringAlignment Alignment {
			get { return alignment; }
		}
	
		public StringAlignment LineAlignment {
			get { return lineAlignment; }
		}
	
		public bool AlignEven {
			get { return alignEven; }
		}
		
		public StringFormatEx(StringAlignment alignment, StringAlignment lineAlignment, bool alignEven) {
			this.alignment = alignment;
			this.lineAlignment = lineAlignment;
			this.alignEven = alignEven;
		}
	}
		
	
	/// <summary>
	/// Holds the page geometry, shared pens, fonts and alignment presets for report subclasses. The
	/// drawing helpers depend on g, printBounds, unitWidth and unitHeight, which are only set once
	/// SetPrintUnitSize and then SetGraphics have run.
	/// </summary>
	public class Report {
		private PageSettings pageSettings;
		/// <summary>
		/// Size of one layout unit in inches, horizontally and vertically; kept from
		/// SetPrintUnitSize so that SetGraphics can scale it by DPI.
		/// </summary>
		private double unitInchWidth;
		private double unitInchHeight;

		protected string documentName = "";
		protected Pen boldPen;
		protected Pen thinPen;
		protected Pen dotPen;
		protected SolidBrush blackBrush;
		protected Font fontMG20;
		protected Font fontMG16;
		protected Font fontMG14B;
		protected Font fontMG12B;
		protected Font fontMG11;
		protected Font fontMG10;
		protected Font fontMG9;
		protected Font fontMG8;
		protected Font fontMG7;
		protected Font fontMG6;
		protected Font fontM14;
		protected Font fontM11;
		protected Font fontM10;
		protected Font fontM9;
		protected Font fontM8;
		
		/// <summary>
		/// Shared alignment presets: left, right, centre or even across the box, with Mid, Top and
		/// Bottom choosing the vertical placement.
		/// </summary>
		protected StringFormatEx leftMidAlign = new StringFormatEx(StringAlignment.Near, StringAlignment.Center, false);
		protected StringFormatEx rightMidAlign = new StringFormatEx(StringAlignment.Far, StringAlignment.Center, false);
		protected StringFormatEx centerMidAlign = new StringFormatEx(StringAlignment.Center, StringAlignment.Center, false);
		protected StringFormatEx evenMidAlign = new StringFormatEx(StringAlignment.Center, StringAlignment.Center, true);
		protected StringFormatEx leftTopAlign = new StringFormatEx(StringAlignment.Near, StringAlignment.Near, false);
		protected StringFormatEx rightTopAlign = new StringFormatEx(StringAlignment.Far, StringAlignment.Near, false);
		protected StringFormatEx centerTopAlign = new StringFormatEx(StringAlignment.Center, StringAlignment.Near, false);
		protected StringFormatEx evenTopAlign = new StringFormatEx(StringAlignment.Center, StringAlignment.Near, true);
		protected StringFormatEx leftBottomAlign = new StringFormatEx(StringAlignment.Near, StringAlignment.Far, false);
		protected StringFormatEx rightBottomAlign = new StringFormatEx(StringAlignment.Far, StringAlignment.Far, false);
		protected StringFormatEx centerBottomAlign = new StringFormatEx(StringAlignment.Center, StringAlignment.Far, false);
		protected StringFormatEx evenBottomAlign = new StringFormatEx(StringAlignment.Center, StringAlignment.Far, true);
			
		protected System.Globalization.CultureInfo japaneseCultureInfo;

		/// <summary>
		/// Set by SetGraphics and used by every Print* helper, so calling a helper before
		/// SetGraphics fails on a null Graphics.
		/// </summary>
		protected Graphics g;
		/// <summary>
		/// printInchBounds holds the printable area in hundredths of an inch, the unit PageSettings
		/// uses for paper and margins. printUnitSize is how many whole units fit in it, and
		/// printBounds is the same area in device pixels.
		/// </summary>
		protected Rectangle printInchBounds;
		protected Size printUnitSize;
		protected Rectangle printBounds;
		/// <summary>
		/// Pixels per layout unit, derived in SetGraphics from the device DPI.
		/// </summary>
		protected double unitWidth;
		protected double unitHeight;
		protected int maxDetailLines;

		/// <summary>
		/// true の時、細線と点線の罫線を白で印刷します(罫線を表示しない設定)。
		/// </summary>
		public static bool WhitePen { get; set; }

		/// <summary>
		/// Read only when pens are created, so changing WhitePen affects the next constructor or
		/// SetGraphics call, not pens that already exist. The bold pen stays black either way.
		/// </summary>
		private static Color RuleColor {
			get { return WhitePen ? Color.White : Color.Black; }
		}

		public string DocumentName {
			set { documentName = value; }
		}
		
		public PageSettings PageSettings {
			set { pageSettings = value; }
		}
		
		public Report() {
			boldPen = new Pen(Color.Black, 0.5f);
			thinPen = new Pen(RuleColor, 0.2f);
			dotPen = new Pen(RuleColor, 0.2f);
			dotPen.DashStyle = DashStyle.Dot;
			blackBrush = new SolidBrush(Color.Black);
			fontMG20 = new Font("HG丸ｺﾞｼｯｸM-PRO", 20, GraphicsUnit.Point);
			fontMG16 = new Font("HG丸ｺﾞｼｯｸM-PRO", 16, GraphicsUnit.Point);
			fontMG14B = new Font("HG丸ｺﾞｼｯｸM-PRO", 14, FontStyle.Bold, GraphicsUnit.Point);
			fontMG12B = new Font("HG丸ｺﾞｼｯｸM-PRO", 12, FontStyle.Bold, GraphicsUnit.Point);
			fontMG11 = new Font("HG丸ｺﾞｼｯｸM-PRO", 11, GraphicsUnit.Point);
			fontMG10 = new Font("HG丸ｺﾞｼｯｸM-PRO", 10, GraphicsUnit.Point);
			fontMG9 = new Font("HG丸ｺﾞｼｯｸM-PRO", 9, GraphicsUnit.Point);
			fontMG8 = new Font("HG丸ｺﾞｼｯｸM-PRO", 8, GraphicsUnit.Point);
			fontMG7 = new Font("HG丸ｺﾞｼｯｸM-PRO", 7, GraphicsUnit.Point);
			fontMG6 = new Font("HG丸ｺﾞｼｯｸM-PRO", 6, GraphicsUnit.Point);
			fontM14 = new Font("ＭＳ 明朝", 14, GraphicsUnit.Point);
			fontM11 = new Font("ＭＳ 明朝", 11, GraphicsUnit.Point);
			fontM10 = new Font("ＭＳ 明朝", 10, GraphicsUnit.Point);
			fontM9 = new Font("ＭＳ 明朝", 9, GraphicsUnit.Point);
			fontM8 = new Font("ＭＳ 明朝", 8, GraphicsUnit.Point);
			// The calendar is replaced with the Japanese calendar, so dates formatted through this
			// culture show era-based years instead of Gregorian ones.
			japaneseCultureInfo = new System.Globalization.CultureInfo("ja-JP");
			japaneseCultureInfo.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();
		}
		
		/// <summary>
		/// Empty hooks for subclasses to override; the base class does nothing at any print stage.
		/// </summary>
		public virtual void PreparePrint(PrintEventArgs e) {
		}

		public virtual void BeginPrint(PrintEventArgs e) {
		}
		
		public virtual void PrintPage(PrintPageEventArgsEx e) {
		}
		
		public virtual void EndPrint(PrintEventArgs e) {
		}
		
		/// <summary>
		/// Requires PageSettings to be assigned first. Landscape swaps paper width and height
		/// before the margins are removed. Example: 827 x 1169 paper with 50 margins all round and
		/// 0.1 inch units gives bounds of 727 x 1069, and 727 / (0.1 * 100) = 72.7 truncates to 72
		/// units across and 106 down.
		/// </summary>
		protected void SetPrintUnitSize(double unitInchWidth, double unitInchHeight) {
			this.unitInchWidth = unitInchWidth;
			this.unitInchHeight = unitInchHeight;
			
			int width = pageSettings.Landscape ? pageSettings.PaperSize.Height : pageSettings.PaperSize.Width;
			int height = pageSettings.Landscape ? pageSettings.PaperSize.Width : pageSettings.PaperSize.Height;
			printInchBounds = new Rectangle(
				pageSettings.Margins.Left,
				pageSettings.Margins.Top,
				width - (pageSettings.Margins.Left + pageSettings.Margins.Right),
				height - (pageSettings.Margins.Top + pageSettings.Margins.Bottom)
			);
			printUnitSize.Width = (int)(printInchBounds.Width / (unitInchWidth * 100));
			printUnitSize.Height = (int)(printInchBounds.Height / (unitInchHeight * 100));
		}
		
		/// <summary>
		/// Must follow SetPrintUnitSize, because it scales printInchBounds and the unit inch sizes
		/// by DPI. Example at 600 dpi: a 50 left margin becomes 50 * 600 / 100 = 300 pixels, and a
		/// 0.1 inch unit becomes 60 pixels. Switching PageUnit to Pixel lets these values serve
		/// directly as drawing coordinates.
		/// </summary>
		protected void SetGraphics(Graphics g) {
			this.g = g;
			g.PageUnit = GraphicsUnit.Pixel;
			printBounds = new Rectangle(
				(int)(printInchBounds.Left * g.DpiX / 100),
				(int)(printInchBounds.Top * g.DpiY / 100),
				(int)(printInchBounds.Width * g.DpiX / 100),
				(int)(printInchBounds.Height * g.DpiY / 100)
			);
			unitWidth = g.DpiX * unitInchWidth;
			unitHeight = g.DpiY * unitInchHeight;

			// Pen widths are given in millimetres and turned into pixels, so 0.5 mm at 600 dpi is
			// about 11.8 pixels. These pens replace the ones made in the constructor, which were
			// sized for another scale. Only the horizontal DPI is used for them. Mono (libgdiplus) の
			// PostScript 印刷の Graphics（表示範囲が空）はペンの幅を 1/72 インチ単位で扱うので、その単位にします
			float penDpi = g.VisibleClipBounds.IsEmpty ? 72f : g.DpiX;
			boldPen = new Pen(Color.Black, (float) (0.5 * penDpi / 25.4));
			thinPen = new Pen(RuleColor, (float) (0.2 * penDpi / 25.4));
			dotPen = new Pen(RuleColor, (float) (0.2 * penDpi / 25.4));
			dotPen.DashStyle = DashStyle.Dot;
		}
		
		// split方式の座標指定で線を描く
		protected void PrintLine(double x, double y, double width, double height, Pen pen) {
			// The line runs from the top-left to the bottom-right corner of the converted
			// rectangle. A zero height gives a horizontal rule, a zero width gives a vertical one,
			// and two non-zero sizes give a diagonal.
			Rectangle r = UnitToPixel(new RectangleF((float) x, (float) y, (float) width, (float) height));
			g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
		}
		
		// offset方式の座標指定で線を描く
		protected void PrintLine(RectangleF rectangleF, Pen pen) {
			Rectangle r = UnitToPixel(rectangleF);
			g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
		}
		
		// split方式の座標指定で四角を描く
		protected void PrintRect(double x, double y, double width, double height, Pen pen) {
			Rectangle r = UnitToPixel(new RectangleF((float) x, (float) y, (float) width, (float) height));
			g.DrawRectangle(pen, r);
		}
		
		// offset方式の座標指定で四角を描く
		protected void PrintRect(RectangleF rectangleF, Pen pen) {
			Rectangle r = UnitToPixel(rectangleF);
			g.DrawRectangle(pen, r);
		}
		
		// split方式の座標指定で四角を塗る
		protected void PrintFillRect(double x, double y, double width, double height, Brush brush) {
			Rectangle r = UnitToPixel(new RectangleF((float) x, (float) y, (float) width, (float) height));
			g.FillRectangle(brush, r);
		}
		
		// offset方式の座標指定で四角を塗る
		protected void PrintFillRect(RectangleF rectangleF, Brush brush) {
			Rectangle r = UnitToPixel(rectangleF);
			g.FillRectangle(brush, r);
		}
		
		// split方式の座標、角丸でrで四角を描く
		protected void PrintRoundRect(double x, double y, double width, double height, double r, Pen pen) {
			Rectangle rectangle = UnitToPixel(new RectangleF((float) x, (float) y, (float) width, (float) height));
			// The corner radius is in units and converted with the horizontal scale only, then
			// doubled to give the corner ellipse size. Example: r = 0.5 at 60 pixels per unit
			// gives a 60 x 60 corner box.
			int r2 = (int) (r * unitWidth);
			RoundedRectangle(g, pen, rectangle, new Size(r2 * 2, r2 * 2));
		}
		
		// offset方式の座標、角丸でrで四角を描く
		protected void PrintRoundRect(RectangleF rectangleF, double r, Pen pen) {
			Rectangle rectangle = UnitToPixel(rectangleF);
			int r2 = (int) (r * unitWidth);
			RoundedRectangle(g, pen, rectangle, new Size(r2 * 2, r2 * 2));
		}

		// split方式の座標、角丸でrで四角を塗る
		protected void PrintFillRoundRect(double x, double y, double width, double height, double r, Brush brush) {
			Rectangle rectangle = UnitToPixel(new RectangleF((float) x, (float) y, (float) width, (float) height));
			int r2 = (int) (r * unitWidth);
			FillRoundedRectangle(g, brush, rectangle, new Size(r2 * 2, r2 * 2));
		}
		
		// offset方式の座標、角丸でrで四角を塗る
		protected void PrintFillRoundRect(RectangleF rectangleF, double r, Brush brush) {
			Rectangle rectangle = UnitToPixel(rectangleF);
			int r2 = (int) (r * unitWidth);
			FillRoundedRectangle(g, brush, rectangle, new Size(r2 * 2, r2 * 2));
		}
		
		// split方式の座標で画像を描く
		protected void PrintImage(double x, double y, double width, double height, Image image) {
			Rectangle r = UnitToPixel(new RectangleF((float) x, (float) y, (float) width, (float) height));
			// A zero width or height after conversion is filled in from the image's aspect ratio
			// using integer arithmetic. Example: a 200 x 100 image placed with height 50 and width
			// 0 gets width 100. If both are zero, both stay zero.
			if (r.Width == 0 && image.Height > 0) {
				r.Width = image.Width * r.Height / image.Height;
			}
			if (r.Height == 0 && image.Width > 0) {
				r.Height = image.Height * r.Width / image.Width;
			}
			g.DrawImage(image, r);
		}

		// offset方式の座標で画像を描く
		protected void PrintImage(RectangleF rectangleF, Image image) {
			Rectangle r = UnitToPixel(rectangleF);
			// This overload draws into the converted rectangle as given, without the aspect-ratio
			// fill-in.
			g.DrawImage(image, r);
		}
		
		// split方式の座標で文字列を描く
		protected void PrintText(string text, Font font, Brush brush, double x, double y, double width, double height, StringFormatEx stringFormat) {
			Rectangle r = UnitToPixel(new RectangleF((float) x, (float) y, (float) width, (float) height));
			PrintTextEx(g, text, font, brush, r, stringFormat, false);
		}

		protected void PrintText(string text, Font font, Brush brush, double x, double y, double width, double height, StringFormatEx stringFormat, bool multiLine) {
			Rectangle r = UnitToPixel(new RectangleF((float) x, (float) y, (float) width, (float) height));
			PrintTextEx(g, text, font, brush, r, stringFormat, multiLine);
		}
	
		// offset方式の座標指定で文字列を描く
		protected void PrintText(string text, Font font, Brush brush, RectangleF rectangleF, StringFormatEx stringFormat) {
			Rectangle r = UnitToPixel(rectangleF);
			PrintTextEx(g, text, font, brush, r, stringFormat, false);
		}
		
		protected void PrintText(string text, Font font, Brush brush, RectangleF rectangleF, StringFormatEx stringFormat, bool multiLine) {
			Rectangle r = UnitToPixel(rectangleF);
			PrintTextEx(g, text, font, brush, r, stringFormat, multiLine);
		}

		/// <summary>
		/// Each value is scaled and truncated separately, then shifted by the printable area's
		/// origin. Because width is truncated apart from left, the right edge can differ by a pixel
		/// from converting left + width directly. Example: left 1.5 units at 60 pixels per unit
		/// with a 300 pixel margin gives x = 390.
		/// </summary>
		protected Rectangle UnitToPixel(RectangleF rectangleF) {
			return new Rectangle((int) (rectangleF.Left * unitWidth) + printBounds.Left,
							(int) (rectangleF.Top * unitHeight) + printBounds.Top,
							(int) (rectangleF.Width * unitWidth),
							(int) (rectangleF.Height * unitHeight));
		}

		protected Rectangle UnitToPixel(double left, double top, double width, double height) {
			return new Rectangle((int) (left * unitWidth) + printBounds.Left,
							(int) (top * unitHeight) + printBounds.Top,
							(int) (width * unitWidth),
							(int) (height * unitHeight));
		}

		/// <summary>
		/// Point form of the same conversion, for callers that need a single position.
		/// </summary>
		protected Point UnitToPixel(double left, double top) {
			return new Point((int) (left * unitWidth) + printBounds.Left,
							(int) (top * unitHeight) + printBounds.Top);
		}
		
		// 角丸四角を書く
		protected void RoundedRectangle(Graphics g, Pen pen, Rectangle rectangle, Size size) {
			g.DrawLine(pen, rectangle.Left + size.Width / 2, rectangle.Top, rectangle.Right - size.Width / 2, rectangle.Top);
			g.DrawArc(pen, rectangle.Right - size.Width, rectangle.Top, size.Width, size.Height, 270, 90);

			g.DrawLine(pen, rectangle.Right, rectangle.Top + size.Height / 2, rectangle.Right, rectangle.Bottom - size.Height / 2);
			g.DrawArc(pen, rectangle.Right - size.Width, rectangle.Bottom - size.Height, size.Width, size.Height, 0, 90);

			g.DrawLine(pen, rectangle.Right - size.Width / 2, rectangle.Bottom, rectangle.Left + size.Width / 2, rectangle.Bottom);
			g.DrawArc(pen, rectangle.Left, rectangle.Bottom - size.Height, size.Width, size.Height, 90, 90);

			g.DrawLine(pen, rectangle.Left, rectangle.Bottom - size.Height / 2, rectangle.Left, rectangle.Top + size.Height / 2);
			g.DrawArc(pen, rectangle.Left, rectangle.Top, size.Width, size.Height, 180, 90);
		}

		// 角丸四角を塗る
		protected void FillRoundedRectangle(Graphics g, Brush brush, Rectangle rectangle, Size size) {
			// Four quarter pies fill the corners. Three rectangles fill the rest: a left strip
			// between the top and bottom corners, a full-height centre band between the corner
			// columns, and a matching right strip.
			g.FillPie(brush, rectangle.Left, rectangle.Top, size.Width, size.Height, 180, 90);
			g.FillPie(brush, rectangle.Right - size.Width, rectangle.Top, size.Width, size.Height, 270, 90);
			g.FillPie(brush, rectangle.Right - size.Width, rectangle.Bottom - size.Height, size.Width, size.Height, 0, 90);
			g.FillPie(brush, rectangle.Left, rectangle.Bottom - size.Height, size.Width, size.Height, 90, 90);
			g.FillRectangle(brush, rectangle.Left, rectangle.Top + size.Height / 2, size.Width / 2, rectangle.Height - size.Height);
			g.FillRectangle(brush, rectangle.Left + size.Width / 2, rectangle.Top, rectangle.Width - size.Width, rectangle.Height);
			g.FillRectangle(brush, rectangle.Right - size.Width / 2, rectangle.Top + size.Height / 2, size.Width / 2, rectangle.Height - size.Height);
		}
		
		// 文字列を描く
		protected void PrintTextEx(Graphics g, string text, Font font, Brush brush, Rectangle rectangle, StringFormatEx stringFormat) {
			PrintTextEx(g, text, font, brush, rectangle, stringFormat, false);
		}
		
		/// <summary>
		/// ToPrinterText may first rescale rectangle and font, so every measurement and draw below
		/// uses the adjusted values.
		/// </summary>
		protected void PrintTextEx(Graphics g, string text, Font font, Brush brush, Rectangle rectangle, StringFormatEx stringFormat, bool multiLine) {
			StringFormat sf = new StringFormat();
			sf.FormatFlags = ToPrinterText(g, ref rectangle, ref font);
			sf.LineAlignment = stringFormat.LineAlignment;
			// Plain path: the text stays on a single line unless multiLine is set, and it is never
			// clipped to the box.
			if (!stringFormat.AlignEven || text.Length < 2) {
				sf.Alignment = stringFormat.Alignment;
				// This replaces the flags from ToPrinterText, but both choices include NoClip.
				sf.FormatFlags = multiLine ? StringFormatFlags.NoClip : StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
				g.DrawString(text, font, brush, rectangle, sf);
			} else {
				// Even path: each character is measured alone, and its left edge is then placed in
				// proportion, so the first character starts at the box's left and the last ends at
				// its right. Example: "ABC" with 10-pixel characters in a 100-pixel box gives
				// drawWidth 90 and realWidth 20, so the characters start at 0, 45 and 90.
				float[] widths = new float[text.Length];
				float totalWidth = 0f;
				for (int i = 0; i < text.Length; i++) {
					widths[i] = g.MeasureString(text.Substring(i, 1), font).Width;
					totalWidth += widths[i];
				}
				sf.Alignment = StringAlignment.Near;
				RectangleF drawRect = new RectangleF(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
				float drawWidth = rectangle.Width - widths[text.Length - 1];
				float realWidth = totalWidth - widths[text.Length - 1];
				float lastX = 0f;
				for (int i = 0; i < text.Length; i++) {
					drawRect.X = rectangle.Left + lastX * drawWidth / realWidth;
					g.DrawString(text.Substring(i, 1), font, brush, drawRect, sf);
					lastX += widths[i];
				}
			}
		}

		// Mono (libgdiplus) の PostScript 印刷の Graphics（表示範囲が空）は文字の位置と大きさだけを PageUnit によらず
		// 1/72 インチ単位・96dpi で扱い、矩形での切り抜きは PageUnit で行うので、位置と大きさを換算し、切り抜きません
		private static StringFormatFlags ToPrinterText(Graphics g, ref Rectangle rectangle, ref Font font) {
			// A normal Graphics gets no extra flags, and rectangle and font are left alone.
			// Example at 600 dpi: k = 0.12, so a rectangle at x 300 moves to 36, and a 10 point
			// font becomes 7.5 point.
			if (!g.VisibleClipBounds.IsEmpty) return 0;
			float k = 72f / g.DpiX;
			rectangle = Rectangle.Round(new RectangleF(rectangle.X * k, rectangle.Y * k, rectangle.Width * k, rectangle.Height * k));
			font = new Font(font.FontFamily, font.SizeInPoints * 72f / 96f, font.Style, GraphicsUnit.Point, font.GdiCharSet, font.GdiVerticalFont);
			return StringFormatFlags.NoClip;
		}

		// その Graphics はメタファイル（バーコード）の位置と大きさには 1/72 インチへの換算を二度かけるので、一度分を戻します
		protected static RectangleF ToPrinterMetafile(Graphics g, RectangleF r) {
			// Scales up by DpiX / 72 (about 8.33 at 600 dpi) only for that Graphics, using the
			// horizontal DPI for both axes; any other Graphics gets the rectangle back unchanged.
			float k = g.VisibleClipBounds.IsEmpty ? g.DpiX / 72f : 1f;
			return new RectangleF(r.X * k, r.Y * k, r.Width * k, r.Height * k);
		}

		/// <summary>
		/// Writes text top to bottom in a column. The first character is pinned to the top, the
		/// last to the bottom, and the ones between are centred at equal steps. A single character
		/// is centred vertically.
		/// </summary>
		protected void DrawTextVerticalEven(Graphics g, string text, Font font, Brush brush, Rectangle rectangle, StringAlignment alignment) {
			StringFormat sf = new StringFormat();
			sf.FormatFlags = ToPrinterText(g, ref rectangle, ref font);
			sf.Alignment = alignment;
			if (text.Length < 2) {
				sf.LineAlignment = StringAlignment.Center;
				g.DrawString(text, font, brush, rectangle, sf);
			} else {
				sf.LineAlignment = StringAlignment.Near;
				g.DrawString(text.Substring(0, 1), font, brush, rectangle, sf);
				sf.LineAlignment = StringAlignment.Center;
				if (text.Length > 2) {
					SizeF textSizeF1 = g.MeasureString(text.Substring(0, 1), font);
					SizeF textSizeF2 = g.MeasureString(text.Substring(text.Length - 1), font);
					// Spacing runs between the centres of the first and last characters. Example:
					// a 200-pixel box with 20-pixel characters and five letters gives totalHeight
					// 180 and a step of 45, so the middle centres fall at 55, 100 and 145 from the
					// top.
					float totalHeight = rectangle.Height - (textSizeF1.Height + textSizeF2.Height) / 2f;
					float charHeight = totalHeight / (text.Length - 1);
					RectangleF drawRect = new RectangleF(rectangle.Left, 0f, rectangle.Width, charHeight);
					for (int i = 1; i < text.Length - 1; i++) {
						drawRect.Y = rectangle.Top + textSizeF1.Height / 2f + i * totalHeight / (text.Length - 1) - charHeight / 2f;
						g.DrawString(text.Substring(i, 1), font, brush, drawRect, sf);
					}
				}
				sf.LineAlignment = StringAlignment.Far;
				g.DrawString(text.Substring(text.Length - 1), font, brush, rectangle, sf);
			}
		}
	}	// class Report
	
	/// <summary>
	/// Event data carrying the current record, an optional second record, the record count, and the
	/// Graphics and rectangles to draw into; it has no behaviour of its own.
	/// </summary>
	public class ScrollWndEventArgs : EventArgs {
		public OpenSqlDataReaderMode openMode;
		
		// レコード

		public object Record;

		// レコード(ペア用)

		public object Record2;

		// 最大レコード数

		public int RecordCount;

		// 描画先Graphics
		
		public Graphics Graphics;

		// 描画範囲(Graphics.DrawRect)
		
		public Rectangle DrawRange;

		// 現在の描画位置
		
		public Rectangle DrawRect;

		// 現在の描画位置(文字を書く位置オフセット)
		
		public Point Offset;
	}

	/// <summary>
	/// Lays out name and data column fields in title, body and footer bands. Positions are stored
	/// in units and converted to pixels with the integer scales given to the constructor.
	/// </summary>
	public class ScrollWndField {
		/// <summary>
		/// A mutable class, so RecalcLayout can write into the rectangle fields in place. X to
		/// Height are the position and size as given, Left to Bottom are the text insets, and the
		/// four rectangles are derived from them.
		/// </summary>
		public class FIELDINFO {
			public string Option;
			public double X;
			public double Y;
			public double Width;
			public double Height;
			public double Left;
			public double Top;
			public double Right;
			public double Bottom;
			public string Text;
			public bool Visible;
			public RectangleF FrameUnitRect;
			public RectangleF TextUnitRect;
			public Rectangle FrameRect;
			public Rectangle TextRect;
		}	// class FIELDINFO
		
		private int unitWidth;
		private int unitHeight;
		private List<FIELDINFO> nameTitleFields = new List<FIELDINFO>();
		private List<FIELDINFO> dataTitleFields = new List<FIELDINFO>();
		private List<FIELDINFO> nameFields = new List<FIELDINFO>();
		private List<FIELDINFO> dataFields = new List<FIELDINFO>();
		private List<FIELDINFO> nameFooterFields = new List<FIELDINFO>();
		private List<FIELDINFO> dataFooterFields = new List<FIELDINFO>();
		
		public List<FIELDINFO> NameTitleFields {
			get { return nameTitleFields; }
		}
		
		public List<FIELDINFO> DataTitleFields {
			get { return dataTitleFields; }
		}
			
		public List<FIELDINFO> NameFields {
			get { return nameFields; }
		}
		
		public List<FIELDINFO> DataFields {
			get { return dataFields; }
		}
		
		public List<FIELDINFO> NameFooterFields {
			get { return nameFooterFields; }
		}
		
		public List<FIELDINFO> DataFooterFields {
			get { return dataFooterFields; }
		}
		
		/// <summary>
		/// Right edge in pixels of the last visible name field in list order, which need not be the
		/// widest one. It is 0 when no name field is visible and only meaningful after
		/// RecalcLayout.
		/// </summary>
		public int NameWidth {
			get {
				for (int i = nameFields.Count - 1; i >= 0; --i) {
					if (nameFields[i].Visible) {
						return nameFields[i].FrameRect.Right;
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// Same rule, applied to the data fields.
		/// </summary>
		public int DataWidth {
			get {
				for (int i = dataFields.Count - 1; i >= 0; --i) {
					if (dataFields[i].Visible) {
						return dataFields[i].FrameRect.Right;
					}
				}
				return 0;
			}
		}
		
		public ScrollWndField(int unitWidth, int unitHeight) {
			this.unitWidth = unitWidth;
			this.unitHeight = unitHeight;
		}
		
		// x, y, width, heightは絶対座標指定、left, top, right, bottomは内部テキスト描画位置
		
		public void AddNameTitleField(string option, double x, double y, double width, double height, double left, double top, double right, double bottom, string text = "", bool visible = true) {
			AddField(nameTitleFields, option, x, y, width, height, left, top, right, bottom, text, visible);
		}

		public void AddDataTitleField(string option, double x, double y, double width, double height, double left, double top, double right, double bottom, string text = "", bool visible = true) {
			AddField(dataTitleFields, option, x, y, width, height, left, top, right, bottom, text, visible);
		}

		public void AddNameField(string option, double x, double y, double width, double height, double left, double top, double right, double bottom, string text = "", bool visible = true) {
			AddField(nameFields, option, x, y, width, height, left, top, right, bottom, text, visible);
		}

		public void AddDataField(string option, double x, double y, double width, double height, double left, double top, double right, double bottom, string text = "", bool visible = true) {
			AddField(dataFields, option, x, y, width, height, left, top, right, bottom, text, visible);
		}
		
		public void AddNameFooterField(string option, double x, double y, double width, double height, double left, double top, double right, double bottom, string text = "", bool visible = true) {
			AddField(nameFooterFields, option, x, y, width, height, left, top, right, bottom, text, visible);
		}
		
		public void AddDataFooterField(string option, double x, double y, double width, double height, double left, double top, double right, double bottom, string text = "", bool visible = true) {
			AddField(dataFooterFields, option, x, y, width, height, left, top, right, bottom, text, visible);
		}
		
		// フィールド描画位置の再計算
		
		public void RecalcLayout() {
			RecalcLayout(nameTitleFields);
			RecalcLayout(dataTitleFields);
			RecalcLayout(nameFields);
			RecalcLayout(dataFields);
			RecalcLayout(nameFooterFields);
			RecalcLayout(dataFooterFields);
		}
		
		// フィールドを追加
		
		private void AddField(List<FIELDINFO> drawFields, string option, double x, double y, double width, double height, double left, double top, double right, double bottom, string text, bool visible) {
			// Values are stored as given; FrameRect and TextRect stay empty until RecalcLayout
			// runs.
			FIELDINFO field = new FIELDINFO();
			field.Option = option;
			field.X = x;
			field.Y = y;
			field.Width = width;
			field.Height = height;
			field.Left = left;
			field.Top = top;
			field.Right = right;
			field.Bottom = bottom;
			field.Text = text;
			field.Visible = visible;
			field.FrameRect = new Rectangle();
			field.TextRect = new Rectangle();
			drawFields.Add(field);
		}
		
		// 描画位置の再計算
		
		private void RecalcLayout(List<FIELDINFO> drawFields) {
			// One forward pass is enough, because references may only point to earlier fields,
			// which are already positioned. Hidden fields are skipped and keep whatever rectangles
			// they had.
			for (int i = 0; i < drawFields.Count; i++) {
				FIELDINFO field = (FIELDINFO) drawFields[i];
				if (field.Visible) {
					field.FrameUnitRect.X = (float) field.X;
					field.FrameUnitRect.Y = (float) field.Y;
					// Option must be non-null for a visible field. An option starting with H
					// places the field to the right of its reference, offset from the reference's
					// right and top edges. V places it below, offset from the reference's left and
					// bottom edges. Any other option makes X and Y absolute.
					if (field.Option.StartsWith("H") || field.Option.StartsWith("V")) {
						FIELDINFO refField = null;
						// A bare letter refers to the nearest earlier visible field. Otherwise the
						// rest of the option is a 1-based index, so "H2" means the second field;
						// int.Parse throws if the rest is not a number.
						if (field.Option.Length == 1) {
							for (int j = i - 1; j >= 0; j--) {
								if (((FIELDINFO) drawFields[j]).Visible) {
									refField = (FIELDINFO) drawFields[j];
									break;
								}
							}
						} else {
							int index = int.Parse(field.Option.Substring(1)) - 1;
							// If the index is out of range, points at this or a later field, or
							// points at a hidden field, refField stays null and X and Y stay
							// absolute.
							if (index >= 0 && index < i && ((FIELDINFO) drawFields[index]).Visible) {
								refField = (FIELDINFO) drawFields[index];
							}
						}
						
						if (refField != null) {
							if (field.Option.StartsWith("H")) {
								// Example: if the reference frame starts at X 0 with width 10, a
								// field with option "H" and X 2 lands at 12. Its Y becomes the
								// reference's top plus its own Y.
								field.FrameUnitRect.X += refField.FrameUnitRect.Right;
								field.FrameUnitRect.Y += refField.FrameUnitRect.Top;
							} else {
								field.FrameUnitRect.X += refField.FrameUnitRect.Left;
								field.FrameUnitRect.Y += refField.FrameUnitRect.Bottom;
							}
						}
					}
					field.FrameUnitRect.Width = (float) field.Width;
					field.FrameUnitRect.Height = (float) field.Height;

					field.FrameRect.X = (int) (field.FrameUnitRect.X * unitWidth);
					field.FrameRect.Y = (int) (field.FrameUnitRect.Y * unitHeight);
					field.FrameRect.Width = (int) (field.FrameUnitRect.Width * unitWidth);
					field.FrameRect.Height = (int) (field.FrameUnitRect.Height * unitHeight);
					// The text rectangle is the frame inset by Left, Top, Right and Bottom.
					// Example: frame X 12 and width 10 with insets of 0.5 give text X 12.5 and
					// width 9. The pixel rectangles truncate each value separately.
					field.TextUnitRect.X = (float) (field.FrameUnitRect.X + field.Left);
					field.TextUnitRect.Y = (float) (field.FrameUnitRect.Y + field.Top);
					field.TextUnitRect.Width = (float) (field.FrameUnitRect.Width - (field.Left + field.Right));
					field.TextUnitRect.Height = (float) (field.FrameUnitRect.Height - (field.Top + field.Bottom));
					field.TextRect.X = (int) (field.TextUnitRect.X * unitWidth);
					field.TextRect.Y = (int) (field.TextUnitRect.Y * unitHeight);
					field.TextRect.Width = (int) (field.TextUnitRect.Width * unitWidth);
					field.TextRect.Height = (int) (field.TextUnitRect.Height * unitHeight);
				}
			}
		}
	}
}
