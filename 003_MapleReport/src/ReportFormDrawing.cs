/*
 * Paints a report form onto a Graphics, page by page, splitting the data into subdocuments, each
 * subdocument into pieces (form-sized blocks placed on a physical page), and each piece into a
 * grid of detail rows. BeginPrint resets the print state, and PrintPage then walks pages in order.
 * PrintWorkPage fills each piece slot on a page, PrintPiece raises the value events and draws the
 * form's items, and DrawItem turns each item into pixels. Drawing depends on shared state: the
 * work cursor fields track where the run is, and the piece and detail offsets must be set before
 * DrawItem runs. The conversion helpers map form grid units to device pixels through the grid
 * ratio, millimetres or inches, page margins, DPI and magnification. SetForm must be called first,
 * because every other member reads the form or the evaluator it creates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MapleReport
{
    /// <summary>
    /// Component that holds the print state for one report form and draws its items onto any
    /// Graphics it is given, whether a printer or a preview.
    /// </summary>
    public class ReportFormDrawing : System.ComponentModel.Component
    {
        /// <summary>
        /// Form layout, variables and items. SetForm sets it, and nearly every method dereferences
        /// it.
        /// </summary>
        private ReportForm reportForm;
        /// <summary>
        /// Number of piece slots to leave blank at the start of the first subdocument.
        /// SetNextWorkSubDoc starts that subdocument at -startPiece, and PrintWorkPage draws only
        /// indexes of 0 or more. For example, with startPiece 2 on a four-up sheet, the first two
        /// positions stay empty.
        /// </summary>
        private int startPiece;
        /// <summary>
        /// Position of the current piece on the physical page, in form units. DrawItem adds it to
        /// every item location.
        /// </summary>
        private float pieceOffsetX;
        private float pieceOffsetY;
        /// <summary>
        /// Position of the current detail cell inside the piece, in form units. PrintPiece resets
        /// it to zero before drawing the non-detail items.
        /// </summary>
        private float detailOffsetX;
        private float detailOffsetY;
        /// <summary>
        /// Evaluator bound to the form's variable list. It computes item values and conditions, and
        /// it is handed to script items.
        /// </summary>
        private MapleExpression.Expression expression;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Detail counts per subdocument index, appended in order by GetSubdocDetailCount so that
        /// DetailCountNeeded is raised once per subdocument per run. BeginPrint clears it, and so
        /// does PrintPage when it restarts.
        /// </summary>
        private List<int> subdocDetailCounts = new List<int>();
        /// <summary>
        /// Number of the next physical page the cursor will lay out. It starts at 1.
        /// </summary>
        private int workPage = -1;
        /// <summary>
        /// Index of the subdocument being laid out. A value of -1 means no run is active, and
        /// PrintPage then restarts from page 1.
        /// </summary>
        private int workSubdocIndex = -1;
        /// <summary>
        /// Piece slot inside the current subdocument, counting every copy. It is negative while the
        /// skipped start slots are being used up.
        /// </summary>
        private int workSubdocPieceIndex = -1;
        private int workSubdocDetailCount = -1;
        /// <summary>
        /// Piece count of the current subdocument multiplied by the form's Copies. PrintWorkPage
        /// moves to the next subdocument when workSubdocPieceIndex reaches it.
        /// </summary>
        private int workSubdocPieceCount = -1;
        /// <summary>
        /// Scale factor applied by every conversion helper and to font sizes in PrintText.
        /// </summary>
        private float magnification = 1f;
        /// <summary>
        /// Subdocument whose SubdocValuesNeeded event has already been raised. It keeps PrintPiece
        /// from raising the event again for every piece of the same subdocument.
        /// </summary>
        private int validSubdocIndex = -1;

        internal float Magnification
        {
            get
            {
                return this.magnification;
            }
            set
            {
                this.magnification = value;
            }
        }

        /// <summary>
        /// Raised once for each new subdocument. The handler either sets DetailCount, or sets
        /// Cancel to end the sequence of subdocuments. With no handler attached, every subdocument
        /// gets zero details.
        /// </summary>
        public event MapleReport.ReportFormDrawing.DetailCountNeededEventHandler DetailCountNeeded;

        /// <summary>
        /// Raised before the first drawn piece of each subdocument, after the form's subdocument
        /// variables have been cleared.
        /// </summary>
        public event MapleReport.ReportFormDrawing.ValuesNeededEventHandler SubdocValuesNeeded;

        /// <summary>
        /// Raised for every drawn piece, after the piece variables are cleared. The handler fills
        /// them for that piece and copy.
        /// </summary>
        public event MapleReport.ReportFormDrawing.ValuesNeededEventHandler PieceValuesNeeded;

        /// <summary>
        /// Raised for every detail row, after the detail variables are cleared, just before the
        /// detail items of that row are drawn.
        /// </summary>
        public event MapleReport.ReportFormDrawing.ValuesNeededEventHandler DetailValuesNeeded;

        public ReportFormDrawing()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Registering with the container lets the container dispose this component along with its
        /// own members.
        /// </summary>
        public ReportFormDrawing(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// Replaces the form and builds a new evaluator over its variable list. Expressions in
        /// items then read the values that the Require*Values methods place into that form's
        /// variables.
        /// </summary>
        public void SetForm(ReportForm reportForm)
        {
            this.reportForm = reportForm;
            this.expression = new MapleExpression.Expression(reportForm.VariablesList);
        }

        /// <summary>
        /// Starts a run. It resets the cursor to page 1 before the first subdocument and clears the
        /// cached counts and the subdocument already given values. It returns false when the first
        /// DetailCountNeeded is cancelled, meaning there is nothing to print.
        /// </summary>
        public bool BeginPrint(int startPiece)
        {
            this.startPiece = startPiece;
            this.subdocDetailCounts.Clear();
            this.validSubdocIndex = -1;
            this.workPage = 1;
            this.workSubdocIndex = -1;
            return this.SetNextWorkSubDoc();
        }

        /// <summary>
        /// Draws page currentPage by replaying the layout from workPage up to that page. Earlier
        /// pages run with print false, so the cursor advances without drawing, and only the
        /// requested page is drawn. For example, with workPage 1 and currentPage 3, pages 1 and 2
        /// are skipped, page 3 is drawn, and workPage becomes 4. If currentPage is below workPage,
        /// nothing is drawn and true is returned. It returns false once the subdocuments run out
        /// during a page; that page is still drawn up to that point.
        /// </summary>
        public bool PrintPage(Graphics g, int currentPage)
        {
            // workSubdocIndex is -1 after the subdocuments have run out. The run then starts again
            // from page 1, and the detail counts are requested again.
            if (this.workSubdocIndex == -1)
            {
                this.subdocDetailCounts.Clear();
                this.workPage = 1;
                if (!this.SetNextWorkSubDoc())
                {
                    return false;
                }
            }
            // Every conversion helper yields device pixels from DpiX and DpiY, so the page unit
            // must be pixels for the coordinates to match.
            g.PageUnit = GraphicsUnit.Pixel;
            bool flag = true;
            while (currentPage >= this.workPage)
            {
                if (!this.PrintWorkPage(g, currentPage == this.workPage))
                {
                    flag = false;
                    break;
                }
                this.workPage++;
            }
            return flag;
        }

        /// <summary>
        /// Converts the item's box to pixels from its location plus the piece and detail offsets,
        /// then draws it RepeatTime times, each copy shifted by RepeatSize. For example, with
        /// RepeatTime 3 and RepeatSize (0, 5), copies sit at top, top+5 and top+10. A RepeatTime of
        /// 0 draws nothing. An error return inside the loop also skips the remaining repeats.
        /// </summary>
        internal void DrawItem(Graphics g, ReportFormItem item)
        {
            float left = item.Location.X + this.pieceOffsetX + this.detailOffsetX;
            float top = item.Location.Y + this.pieceOffsetY + this.detailOffsetY;
            float right = left + item.Size.Width;
            float bottom = top + item.Size.Height;
            for (int i = 0; i < item.RepeatTime; i++)
            {
                // Both corners are converted separately, and the size is their difference, so
                // adjacent boxes share the same rounded edge pixels.
                Point dataPoint = this.DataToClientPoint(g, new PointF(left + item.RepeatSize.Width * i, top + item.RepeatSize.Height * i));
                Point dataPoint2 = this.DataToClientPoint(g, new PointF(right + item.RepeatSize.Width * i, bottom + item.RepeatSize.Height * i));
                Rectangle rectangle = new Rectangle(dataPoint.X, dataPoint.Y, dataPoint2.X - dataPoint.X, dataPoint2.Y - dataPoint.Y);
                // Mono (libgdiplus) の PostScript 印刷の Graphics（表示範囲が空）はペンの幅を 1/72 インチ単位で扱います
                Pen pen = new Pen(item.ForeColor, g.VisibleClipBounds.IsEmpty ? item.Thickness * 72f : this.InchToClientPixel(g, item.Thickness));
                // Background fill for rectangles. Text items replace it with the foreground
                // colour.
                Brush brush = new SolidBrush(item.BackColor);
                switch (item.Type)
                {
                    // Text is laid out inside the box inset by the item's margins. A text item
                    // with no Font draws nothing.
                    case (int)FormItemType.Text:
                        if (item.Font != null)
                        {
                            Point dataPoint3 = this.DataToClientPoint(g, new PointF(left + item.Margin.Left + item.RepeatSize.Width * i, top + item.Margin.Top + item.RepeatSize.Height * i));
                            Point dataPoint4 = this.DataToClientPoint(g, new PointF(right - item.Margin.Right + item.RepeatSize.Width * i, bottom - item.Margin.Bottom + item.RepeatSize.Height * i));
                            Rectangle rectangle2 = new Rectangle(dataPoint3.X, dataPoint3.Y, dataPoint4.X - dataPoint3.X, dataPoint4.Y - dataPoint3.Y);
                            brush = new SolidBrush(item.ForeColor);
                            string text;
                            // If the expression fails, its message is drawn in the inset box and
                            // the item is abandoned.
                            if (item.IsExpression)
                            {
                                try
                                {
                                    text = this.GetExpressionValue(item.Value);
                                }
                                catch (ReportFormException ex)
                                {
                                    this.DrawError(g, rectangle2, ex.Message);
                                    return;
                                }
                            }
                            else
                            {
                                text = item.Value;
                            }
                            // NoWrap keeps the text on one line inside the box.
                            this.PrintText(g, text, item.Font, brush, rectangle2, (ReportFormDrawing.TextAlignment)item.HolizontalAlign, (ReportFormDrawing.TextAlignment)item.VerticalAlign, StringFormatFlags.NoWrap);
                        }
                        break;
                    case (int)FormItemType.Line:
                        // Draws from the top-left corner to the bottom-right corner, so the line
                        // is diagonal unless the width or height is zero.
                        g.DrawLine(pen, dataPoint, dataPoint2);
                        break;
                    case (int)FormItemType.Rect:
                        // The RoundedCorner flags are indexed 0 top-left, 1 top-right, 2
                        // bottom-right, 3 bottom-left, as the pie angles and positions below show.
                        if (!item.RoundedCorner[0] && !item.RoundedCorner[1] && !item.RoundedCorner[2] && !item.RoundedCorner[3])
                        {
                            // A Transparent back colour skips the fill. A thickness of 0 skips the
                            // outline.
                            if (item.BackColor != Color.Transparent)
                            {
                                g.FillRectangle(brush, rectangle);
                            }
                            if (item.Thickness != 0f)
                            {
                                g.DrawRectangle(pen, rectangle);
                            }
                        }
                        else
                        {
                            // The radius is scaled with the horizontal factor only, so corners are
                            // circular in pixels even when the grid ratio differs between the
                            // axes.
                            int cornerRadius = this.DataToClientSize(g, new SizeF(item.Round, item.Round)).Width;
                            int cornerDiameter = cornerRadius * 2;
                            // The fill is built from pieces: each corner is a quarter pie or a
                            // square of side radius, then a left strip, a full-height centre
                            // column and a right strip. For example, for a 100x60 box with radius
                            // 10, the corners are 10x10, the side strips are 10x40 and the centre
                            // is 80x60.
                            if (item.BackColor != Color.Transparent)
                            {
                                if (item.RoundedCorner[0])
                                {
                                    g.FillPie(brush, dataPoint.X, dataPoint.Y, cornerDiameter, cornerDiameter, 180, 90);
                                }
                                else
                                {
                                    g.FillRectangle(brush, dataPoint.X, dataPoint.Y, cornerRadius, cornerRadius);
                                }
                                if (item.RoundedCorner[1])
                                {
                                    g.FillPie(brush, dataPoint2.X - cornerDiameter, dataPoint.Y, cornerDiameter, cornerDiameter, 270, 90);
                                }
                                else
                                {
                                    g.FillRectangle(brush, dataPoint2.X - cornerRadius, dataPoint.Y, cornerRadius, cornerRadius);
                                }
                                if (item.RoundedCorner[2])
                                {
                                    g.FillPie(brush, dataPoint2.X - cornerDiameter, dataPoint2.Y - cornerDiameter, cornerDiameter, cornerDiameter, 0, 90);
                                }
                                else
                                {
                                    g.FillRectangle(brush, dataPoint2.X - cornerRadius, dataPoint2.Y - cornerRadius, cornerRadius, cornerRadius);
                                }
                                if (item.RoundedCorner[3])
                                {
                                    g.FillPie(brush, dataPoint.X, dataPoint2.Y - cornerDiameter, cornerDiameter, cornerDiameter, 90, 90);
                                }
                                else
                                {
                                    g.FillRectangle(brush, dataPoint.X, dataPoint2.Y - cornerRadius, cornerRadius, cornerRadius);
                                }
                                g.FillRectangle(brush, dataPoint.X, dataPoint.Y + cornerRadius, cornerRadius, dataPoint2.Y - dataPoint.Y - cornerDiameter);
                                g.FillRectangle(brush, dataPoint.X + cornerRadius, dataPoint.Y, dataPoint2.X - dataPoint.X - cornerDiameter, dataPoint2.Y - dataPoint.Y);
                                g.FillRectangle(brush, dataPoint2.X - cornerRadius, dataPoint.Y + cornerRadius, cornerRadius, dataPoint2.Y - dataPoint.Y - cornerDiameter);
                            }
                            // Each corner is drawn as an arc, or as two short lines meeting at a
                            // square corner. Then the four straight edges join the corner zones.
                            if (item.Thickness != 0f)
                            {
                                if (item.RoundedCorner[0])
                                {
                                    g.DrawArc(pen, dataPoint.X, dataPoint.Y, cornerDiameter, cornerDiameter, 180, 90);
                                }
                                else
                                {
                                    g.DrawLine(pen, dataPoint.X, dataPoint.Y + cornerRadius, dataPoint.X, dataPoint.Y);
                                    g.DrawLine(pen, dataPoint.X, dataPoint.Y, dataPoint.X + cornerRadius, dataPoint.Y);
                                }
                                if (item.RoundedCorner[1])
                                {
                                    g.DrawArc(pen, dataPoint2.X - cornerDiameter, dataPoint.Y, cornerDiameter, cornerDiameter, 270, 90);
                                }
                                else
                                {
                                    g.DrawLine(pen, dataPoint2.X - cornerRadius, dataPoint.Y, dataPoint2.X, dataPoint.Y);
                                    g.DrawLine(pen, dataPoint2.X, dataPoint.Y, dataPoint2.X, dataPoint.Y + cornerRadius);
                                }
                                if (item.RoundedCorner[2])
                                {
                                    g.DrawArc(pen, dataPoint2.X - cornerDiameter, dataPoint2.Y - cornerDiameter, cornerDiameter, cornerDiameter, 0, 90);
                                }
                                else
                                {
                                    g.DrawLine(pen, dataPoint2.X, dataPoint2.Y - cornerRadius, dataPoint2.X, dataPoint2.Y);
                                    g.DrawLine(pen, dataPoint2.X, dataPoint2.Y, dataPoint2.X - cornerRadius, dataPoint2.Y);
                                }
                                if (item.RoundedCorner[3])
                                {
                                    g.DrawArc(pen, dataPoint.X, dataPoint2.Y - cornerDiameter, cornerDiameter, cornerDiameter, 90, 90);
                                }
                                else
                                {
                                    g.DrawLine(pen, dataPoint.X + cornerRadius, dataPoint2.Y, dataPoint.X, dataPoint2.Y);
                                    g.DrawLine(pen, dataPoint.X, dataPoint2.Y, dataPoint.X, dataPoint2.Y - cornerRadius);
                                }
                                g.DrawLine(pen, dataPoint.X + cornerRadius, dataPoint.Y, dataPoint2.X - cornerRadius, dataPoint.Y);
                                g.DrawLine(pen, dataPoint2.X, dataPoint.Y + cornerRadius, dataPoint2.X, dataPoint2.Y - cornerRadius);
                                g.DrawLine(pen, dataPoint2.X - cornerRadius, dataPoint2.Y, dataPoint.X + cornerRadius, dataPoint2.Y);
                                g.DrawLine(pen, dataPoint.X, dataPoint2.Y - cornerRadius, dataPoint.X, dataPoint.Y + cornerRadius);
                            }
                        }
                        break;
                    // The image path comes from the item value or its expression. A relative path
                    // is resolved against the form's ImageFolder.
                    case (int)FormItemType.Image:
                        {
                            string imagePath;
                            if (item.IsExpression)
                            {
                                try
                                {
                                    imagePath = this.GetExpressionValue(item.Value);
                                }
                                catch (ReportFormException ex2)
                                {
                                    this.DrawError(g, rectangle, ex2.Message);
                                    return;
                                }
                            }
                            else
                            {
                                imagePath = item.Value;
                            }
                            if (imagePath != "" && !System.IO.Path.IsPathRooted(imagePath))
                            {
                                imagePath = System.IO.Path.Combine(this.reportForm.ImageFolder, imagePath);
                            }
                            // A cached Image is reused while its stored file name matches the
                            // resolved path. Otherwise it is disposed so that the file is loaded
                            // again.
                            if (item.ImageFileName != imagePath && item.Image != null)
                            {
                                item.Image.Dispose();
                                item.Image = null;
                            }
                            if (item.Image == null)
                            {
                                // An empty path leaves the item with no image, so nothing is
                                // drawn.
                                if (imagePath != "")
                                {
                                    // A missing file is reported in the box instead of being
                                    // loaded.
                                    if (!System.IO.File.Exists(imagePath))
                                    {
                                        this.DrawError(g, rectangle, imagePath + "が有りません");
                                        return;
                                    }
                                    item.Image = Image.FromFile(imagePath);
                                }
                            }
                            if (item.Image != null)
                            {
                                // The item height is recomputed from its width, keeping the
                                // picture's proportions, and the grid ratio is taken into account
                                // because form units differ per axis. With a 1:1 grid, a width of
                                // 40 and a 200x100 image give a height of 20. The new Size is
                                // written back into the item.
                                if (item.FixedRatio)
                                {
                                    float ratioHeight = item.Size.Width * (float)item.Image.Height * (float)this.reportForm.GridWidthNum * (float)this.reportForm.GridHeightDen / ((float)item.Image.Width * (float)this.reportForm.GridHeightNum * (float)this.reportForm.GridWidthDen);
                                    item.Size = new SizeF(item.Size.Width, ratioHeight);
                                    // Integer arithmetic is used, so the pixel height is
                                    // truncated.
                                    rectangle.Height = rectangle.Width * item.Image.Height / item.Image.Width;
                                }
                                g.DrawImage(item.Image, rectangle);
                            }
                            item.ImageFileName = item.Value;
                            break;
                        }
                    case (int)FormItemType.Barcode:
                        // Types 0 and 1 are linear barcodes (JAN and UCC/EAN-128), and type 13 is
                        // a QR code. Any other type draws nothing.
                        if (item.BarcodeType == 0 || item.BarcodeType == 1)
                        {
                            AdvanceSoftware.VBBarCode4.BarCodeControl barCodeControl = new AdvanceSoftware.VBBarCode4.BarCodeControl();
                            barCodeControl.Type = ((item.BarcodeType == 0) ? AdvanceSoftware.VBBarCode4.BarCodeType.JAN : AdvanceSoftware.VBBarCode4.BarCodeType.UCCEAN128);
                            // The barcode is rendered at the device's DPI and drawn as a metafile,
                            // with the rectangle corrected by ToPrinterMetafile.
                            barCodeControl.DpiX = (double)g.DpiX;
                            barCodeControl.DpiY = (double)g.DpiY;
                            if (item.IsExpression)
                            {
                                try
                                {
                                    barCodeControl.Value = this.GetExpressionValue(item.Value);
                                }
                                catch (ReportFormException ex3)
                                {
                                    this.DrawError(g, rectangle, ex3.Message);
                                    return;
                                }
                            }
                            else
                            {
                                barCodeControl.Value = item.Value;
                            }
                            // CheckCharMode is set to true, and ShowMessage follows the item's
                            // DrawMessage flag.
                            barCodeControl.CheckCharMode = true;
                            barCodeControl.ShowMessage = item.DrawMessage;
                            try
                            {
                                g.DrawImage(barCodeControl.GetBarCodeImage(System.Drawing.Imaging.ImageFormat.Wmf), ToPrinterMetafile(g, rectangle));
                            }
                            catch (Exception ex4)
                            {
                                this.DrawError(g, rectangle, ex4.Message);
                                return;
                            }
                        }
                        if (item.BarcodeType == 13)
                        {
                            // The item height is set so that the box is square in physical size
                            // after the per-axis grid ratio. With equal ratios, the height equals
                            // the width. The pixel rectangle is made square to match.
                            item.Size = new SizeF(item.Size.Width, item.Size.Width * (float)this.reportForm.GridWidthNum * (float)this.reportForm.GridHeightDen / ((float)this.reportForm.GridHeightNum * (float)this.reportForm.GridWidthDen));
                            rectangle.Height = rectangle.Width;
                            AdvanceSoftware.VBBarCode4.BarCodeControl barCodeControl2 = new AdvanceSoftware.VBBarCode4.BarCodeControl();
                            barCodeControl2.Type = AdvanceSoftware.VBBarCode4.BarCodeType.QR;
                            barCodeControl2.QRModel = AdvanceSoftware.VBBarCode4.QRModel.Model2;
                            barCodeControl2.DpiX = (double)g.DpiX;
                            barCodeControl2.DpiY = (double)g.DpiY;
                            if (item.IsExpression)
                            {
                                try
                                {
                                    barCodeControl2.Value = this.GetExpressionValue(item.Value);
                                }
                                catch (ReportFormException ex5)
                                {
                                    this.DrawError(g, rectangle, ex5.Message);
                                    return;
                                }
                            }
                            else
                            {
                                barCodeControl2.Value = item.Value;
                            }
                            try
                            {
                                g.DrawImage(barCodeControl2.GetBarCodeImage(System.Drawing.Imaging.ImageFormat.Wmf), ToPrinterMetafile(g, rectangle));
                            }
                            catch (Exception ex6)
                            {
                                this.DrawError(g, rectangle, ex6.Message);
                                return;
                            }
                        }
                        break;
                    case (int)FormItemType.Script:
                        try
                        {
                            // The script draws itself, given the box origin in form units and the
                            // shared evaluator. Any exception it throws is shown as an error in
                            // the box.
                            item.ReportScript.DrawScript(this, g, new PointF(left, top), this.expression);
                        }
                        catch (Exception ex7)
                        {
                            this.DrawError(g, rectangle, ex7.Message);
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Converts form units to pixels in steps. The grid ratio Num/Den is applied per axis. When
        /// GridUnit is 1 the result is treated as millimetres and turned into inches; otherwise it
        /// is used as inches. The page margin in inches is added. DPI and magnification then give
        /// pixels, rounded with +0.5. For example, GridUnit 1, a 1/1 ratio, x 25.4, margin 0.5 and
        /// 100 dpi give 1.5 inches, which is 150 px.
        /// </summary>
        internal Point DataToClientPoint(Graphics g, PointF dataPoint)
        {
            dataPoint.X *= (float)this.reportForm.GridWidthNum;
            dataPoint.X /= (float)this.reportForm.GridWidthDen;
            dataPoint.Y *= (float)this.reportForm.GridHeightNum;
            dataPoint.Y /= (float)this.reportForm.GridHeightDen;
            if (this.reportForm.GridUnit == 1)
            {
                dataPoint.X /= 25.4f;
                dataPoint.Y /= 25.4f;
            }
            dataPoint.X += this.reportForm.Margin.Left;
            dataPoint.Y += this.reportForm.Margin.Top;
            return new Point
            {
                X = (int)(dataPoint.X * g.DpiX * this.magnification + 0.5f),
                Y = (int)(dataPoint.Y * g.DpiY * this.magnification + 0.5f)
            };
        }

        /// <summary>
        /// Same scaling as DataToClientPoint but without the margin, for lengths such as corner
        /// radii.
        /// </summary>
        internal Size DataToClientSize(Graphics g, SizeF dataSize)
        {
            dataSize.Width *= (float)this.reportForm.GridWidthNum;
            dataSize.Width /= (float)this.reportForm.GridWidthDen;
            dataSize.Height *= (float)this.reportForm.GridHeightNum;
            dataSize.Height /= (float)this.reportForm.GridHeightDen;
            if (this.reportForm.GridUnit == 1)
            {
                dataSize.Width /= 25.4f;
                dataSize.Height /= 25.4f;
            }
            return new Size
            {
                Width = (int)(dataSize.Width * g.DpiX * this.magnification + 0.5f),
                Height = (int)(dataSize.Height * g.DpiY * this.magnification + 0.5f)
            };
        }

        /// <summary>
        /// Reverses DataToClientPoint: it removes DPI and magnification, subtracts the margin,
        /// converts back to millimetres when GridUnit is 1, and undoes the grid ratio.
        /// </summary>
        internal PointF ClientToDataPoint(Graphics g, Point clientPoint)
        {
            PointF result = default(PointF);
            result.X = (float)clientPoint.X / (g.DpiX * this.magnification);
            result.Y = (float)clientPoint.Y / (g.DpiY * this.magnification);
            result.X -= this.reportForm.Margin.Left;
            result.Y -= this.reportForm.Margin.Top;
            if (this.reportForm.GridUnit == 1)
            {
                result.X *= 25.4f;
                result.Y *= 25.4f;
            }
            result.X *= (float)this.reportForm.GridWidthDen;
            result.X /= (float)this.reportForm.GridWidthNum;
            result.Y *= (float)this.reportForm.GridHeightDen;
            result.Y /= (float)this.reportForm.GridHeightNum;
            // The result snaps to the nearest half unit. For example, 3.3 becomes 6.6, then 7.1,
            // which truncates to 7 and gives 3.5.
            result.X = (int)(result.X / 0.5f + 0.5f) * 0.5f;
            result.Y = (int)(result.Y / 0.5f + 0.5f) * 0.5f;
            return result;
        }

        /// <summary>
        /// Converts a size in inches straight to pixels, with no grid ratio or margin.
        /// </summary>
        internal Size InchToClientSize(Graphics g, SizeF inchSize)
        {
            return new Size
            {
                Width = (int)(inchSize.Width * g.DpiX * this.magnification + 0.5f),
                Height = (int)(inchSize.Height * g.DpiY * this.magnification + 0.5f)
            };
        }

        /// <summary>
        /// Uses only DpiX. DrawItem uses it for pen widths.
        /// </summary>
        internal int InchToClientPixel(Graphics g, float data)
        {
            return (int)(data * g.DpiX * this.magnification + 0.5f);
        }

        /// <summary>
        /// Moves to the next subdocument and fetches its detail count. A negative count means the
        /// handler cancelled, so the index goes back to -1 and false is returned. The piece count
        /// is multiplied by Copies because each logical piece takes Copies consecutive slots. Only
        /// the first subdocument starts at -startPiece.
        /// </summary>
        private bool SetNextWorkSubDoc()
        {
            this.workSubdocIndex++;
            this.workSubdocDetailCount = this.GetSubdocDetailCount(this.workSubdocIndex);
            if (this.workSubdocDetailCount < 0)
            {
                this.workSubdocIndex = -1;
                return false;
            }
            this.workSubdocPieceCount = this.GetSubdocPieceCount(this.workSubdocDetailCount) * this.reportForm.Copies;
            this.workSubdocPieceIndex = ((this.workSubdocIndex == 0) ? (-this.startPiece) : 0);
            return true;
        }

        /// <summary>
        /// Subdocuments are visited one by one from index 0, so a new index always equals the
        /// list's Count. The count is then requested once and appended, and later calls reuse it.
        /// </summary>
        private int GetSubdocDetailCount(int subdocIndex)
        {
            if (subdocIndex == this.subdocDetailCounts.Count)
            {
                this.subdocDetailCounts.Add(this.RequireSubdocDetailCount());
            }
            return this.subdocDetailCounts[subdocIndex];
        }

        /// <summary>
        /// The first piece loses StartDecreace rows and the last loses EndDecreace rows, each row
        /// holding HorizontalDetailCount details. For example, with 10 rows, 2 columns,
        /// StartDecreace 2 and EndDecreace 1, one piece holds up to 14 details and two pieces up to
        /// 34. For 50 details, (50-34-1)/20+3 gives 3 pieces. Zero details, or an empty grid, still
        /// give one piece.
        /// </summary>
        private int GetSubdocPieceCount(int detailCount)
        {
            if (detailCount == 0 || this.reportForm.HorizontalDetailCount == 0 || this.reportForm.VerticalDetailCount == 0)
            {
                return 1;
            }
            if (detailCount <= (this.reportForm.VerticalDetailCount - this.reportForm.StartDecreace - this.reportForm.EndDecreace) * this.reportForm.HorizontalDetailCount)
            {
                return 1;
            }
            if (detailCount <= (this.reportForm.VerticalDetailCount * 2 - this.reportForm.StartDecreace - this.reportForm.EndDecreace) * this.reportForm.HorizontalDetailCount)
            {
                return 2;
            }
            return (detailCount - (this.reportForm.VerticalDetailCount * 2 - this.reportForm.StartDecreace - this.reportForm.EndDecreace) * this.reportForm.HorizontalDetailCount - 1) / (this.reportForm.VerticalDetailCount * this.reportForm.HorizontalDetailCount) + 3;
        }

        /// <summary>
        /// A physical page has PagePieceCount slots, and each slot takes the next piece index. For
        /// example, with Copies 2, index 3 is logical piece 1, copy 1. When a subdocument's pieces
        /// run out, the next subdocument continues in the same page's next slot. The method returns
        /// false when there is none, leaving the remaining slots blank. Subdocument detail counts
        /// are still requested on pages that are not drawn.
        /// </summary>
        private bool PrintWorkPage(Graphics g, bool print)
        {
            for (int i = 0; i < this.reportForm.PagePieceCount; i++)
            {
                int subpageIndex = this.workSubdocPieceIndex / this.reportForm.Copies;
                int copyIndex = this.workSubdocPieceIndex % this.reportForm.Copies;
                // Negative indexes are the skipped start slots. They are consumed but left empty.
                if (print && this.workSubdocPieceIndex >= 0)
                {
                    this.PrintPiece(g, this.workSubdocIndex, subpageIndex, copyIndex, i);
                }
                this.workSubdocPieceIndex++;
                if (this.workSubdocPieceIndex == this.workSubdocPieceCount && !this.SetNextWorkSubDoc())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Places the piece on the page by slot: column piecePos % HorizontalPieceCount and row
        /// piecePos / HorizontalPieceCount, each times PieceSize. For example, with two pieces
        /// across, slot 3 is column 1, row 1. It then raises the value events, draws the items that
        /// are not detail items, and fills the detail grid.
        /// </summary>
        private void PrintPiece(Graphics g, int subdocIndex, int subpageIndex, int copyIndex, int piecePos)
        {
            // Subdocument values are requested only when the piece belongs to a different
            // subdocument from the last one drawn.
            if (subdocIndex != this.validSubdocIndex)
            {
                this.RequireSubdocValues();
                this.validSubdocIndex = subdocIndex;
            }
            this.pieceOffsetX = 0f;
            this.pieceOffsetY = 0f;
            if (piecePos != 0)
            {
                this.pieceOffsetX = piecePos % this.reportForm.HorizontalPieceCount * this.reportForm.PieceSize.Width;
                this.pieceOffsetY = piecePos / this.reportForm.HorizontalPieceCount * this.reportForm.PieceSize.Height;
            }
            int pieceDetailCount = this.GetPieceDetailCount(subpageIndex);
            int startDetailIndex = this.GetStartDetailIndex(subpageIndex);
            this.RequirePieceValues(subpageIndex, copyIndex, startDetailIndex, pieceDetailCount);
            this.detailOffsetX = 0f;
            this.detailOffsetY = 0f;
            // Non-detail items are drawn once per piece with zero detail offsets, and each is
            // drawn only if its condition evaluates to true.
            foreach (ReportFormItem current in this.reportForm.FormItemList)
            {
                if (!current.Detail && this.EvaluateCondition(current.Condition))
                {
                    this.DrawItem(g, current);
                }
            }
            int lineIndex = startDetailIndex;
            int lineNumber = 0;
            int i = 0;
            // Details fill a column down VerticalDetailCount rows before moving to the next
            // column. The loop stops at the subdocument's detail count or at the piece's own
            // capacity, whichever is reached first.
            while (i < this.reportForm.HorizontalDetailCount && lineIndex < this.workSubdocDetailCount && lineNumber < pieceDetailCount)
            {
                this.detailOffsetX = this.reportForm.DetailSize.Width * i;
                int j = 0;
                while (j < this.reportForm.VerticalDetailCount && lineIndex < this.workSubdocDetailCount && lineNumber < pieceDetailCount)
                {
                    this.detailOffsetY = this.reportForm.DetailSize.Height * j;
                    // On the first piece the rows are pushed down by StartDecreace rows, leaving
                    // that space free at the top.
                    if (subpageIndex == 0)
                    {
                        this.detailOffsetY += this.reportForm.DetailSize.Height * (float)this.reportForm.StartDecreace;
                    }
                    // lineIndex is the detail's index within the subdocument, and lineNumber is
                    // its position within this piece. Both advance together.
                    this.RequireDetailValues(subpageIndex, copyIndex, lineIndex++, lineNumber++);
                    foreach (ReportFormItem current2 in this.reportForm.FormItemList)
                    {
                        if (current2.Detail && this.EvaluateCondition(current2.Condition))
                        {
                            this.DrawItem(g, current2);
                        }
                    }
                    j++;
                }
                i++;
            }
        }

        // Mono (libgdiplus) の PostScript 印刷の Graphics（表示範囲が空）はメタファイル（バーコード）の位置と大きさには
        // 1/72 インチへの換算を二度かけるので、一度分を戻します
        internal static RectangleF ToPrinterMetafile(Graphics g, RectangleF r)
        {
            // On an ordinary Graphics, k is 1 and the rectangle is returned unchanged.
            float k = g.VisibleClipBounds.IsEmpty ? g.DpiX / 72f : 1f;
            return new RectangleF(r.X * k, r.Y * k, r.Width * k, r.Height * k);
        }

        /// <summary>
        /// Draws text in a rectangle, after adjusting it for the print case described below and for
        /// magnification. It maps Near, Far and Center to the matching StringAlignment. For fonts
        /// with GdiVerticalFont set, the two alignments are swapped and the text runs vertically.
        /// Even alignment spreads the characters across the box. Text shorter than two characters,
        /// or with no Even alignment, is drawn with a single DrawString.
        /// </summary>
        internal void PrintText(Graphics g, string text, Font font, Brush brush, Rectangle rectangle, MapleReport.ReportFormDrawing.TextAlignment horizontalAlignment, MapleReport.ReportFormDrawing.TextAlignment verticalAlignment, StringFormatFlags stringFormatFlags)
        {
            // Mono (libgdiplus) の PostScript 印刷の Graphics（表示範囲が空）は文字の位置と大きさだけを PageUnit によらず
            // 1/72 インチ単位・96dpi で扱い、矩形での切り抜きは PageUnit で行うので、位置と大きさを換算し、切り抜きません
            if (g.VisibleClipBounds.IsEmpty)
            {
                // For example, at 600 dpi, k is 0.12, so a rectangle X of 600 pixels becomes 72.
                float k = 72f / g.DpiX;
                rectangle = Rectangle.Round(new RectangleF(rectangle.X * k, rectangle.Y * k, rectangle.Width * k, rectangle.Height * k));
                font = new Font(font.FontFamily, font.SizeInPoints * 72f / 96f, font.Style, GraphicsUnit.Point, font.GdiCharSet, font.GdiVerticalFont);
                stringFormatFlags |= StringFormatFlags.NoClip;
            }
            if (this.magnification != 1f)
            {
                // The font is rebuilt at its point size times the magnification, so text scales
                // with the shapes.
                font = new Font(font.FontFamily, font.SizeInPoints * this.magnification, font.Style);
            }
            StringFormat stringFormat = new StringFormat();
            if (!font.GdiVerticalFont)
            {
                stringFormat.Alignment = ((horizontalAlignment == MapleReport.ReportFormDrawing.TextAlignment.Near) ? StringAlignment.Near : ((horizontalAlignment == MapleReport.ReportFormDrawing.TextAlignment.Far) ? StringAlignment.Far : StringAlignment.Center));
                stringFormat.LineAlignment = ((verticalAlignment == MapleReport.ReportFormDrawing.TextAlignment.Near) ? StringAlignment.Near : ((verticalAlignment == MapleReport.ReportFormDrawing.TextAlignment.Far) ? StringAlignment.Far : StringAlignment.Center));
                stringFormat.FormatFlags = stringFormatFlags;
            }
            else
            {
                stringFormat.Alignment = ((verticalAlignment == MapleReport.ReportFormDrawing.TextAlignment.Near) ? StringAlignment.Near : ((verticalAlignment == MapleReport.ReportFormDrawing.TextAlignment.Far) ? StringAlignment.Far : StringAlignment.Center));
                stringFormat.LineAlignment = ((horizontalAlignment == MapleReport.ReportFormDrawing.TextAlignment.Near) ? StringAlignment.Near : ((horizontalAlignment == MapleReport.ReportFormDrawing.TextAlignment.Far) ? StringAlignment.Far : StringAlignment.Center));
                stringFormat.FormatFlags = (stringFormatFlags | StringFormatFlags.DirectionVertical);
            }
            if ((horizontalAlignment != MapleReport.ReportFormDrawing.TextAlignment.Even && verticalAlignment != MapleReport.ReportFormDrawing.TextAlignment.Even) || text.Length < 2)
            {
                g.DrawString(text, font, brush, rectangle, stringFormat);
                return;
            }

            // Each character's advance is measured as the width of the character followed by "M",
            // minus the width of "M". This cancels the fixed padding that MeasureString adds.
            // Spaces take the width of "9".
            if (horizontalAlignment == MapleReport.ReportFormDrawing.TextAlignment.Even)
            {
                float[] array = new float[text.Length];
                float totalWidth = 0f;
                for (int i = 0; i < text.Length; i++)
                {
                    string character = text.Substring(i, 1);
                    if (character == " ")
                    {
                        character = "9";
                    }
                    array[i] = g.MeasureString(character + "M", font).Width - g.MeasureString("M", font).Width;
                    totalWidth += array[i];
                }
                // Twice the width of "M" minus the width of "MM" is the padding that surrounds a
                // measured string. Half of it is subtracted from X so the first glyph starts at
                // the box edge.
                float padding = (g.MeasureString("M", font)).Width * (float)2 - g.MeasureString("MM", font).Width;
                stringFormat.Alignment = StringAlignment.Near;
                RectangleF layoutRectangle = new RectangleF((float)rectangle.X, (float)rectangle.Y, (float)rectangle.Width, (float)rectangle.Height);
                // The first character starts at the left edge and the last ends at the right; the
                // gaps share the width left after the last character. Example: width 100, four
                // chars of 10 each: spreadWidth 90, naturalWidth 30, so they start at 0, 30, 60 and
                // 90.
                float spreadWidth = (float)rectangle.Width - array[text.Length - 1];
                float naturalWidth = totalWidth - array[text.Length - 1];
                float precedingWidth = 0f;
                for (int j = 0; j < text.Length; j++)
                {
                    layoutRectangle.X = (float)rectangle.Left - padding / 2f + precedingWidth * spreadWidth / naturalWidth;
                    g.DrawString(text.Substring(j, 1), font, brush, layoutRectangle, stringFormat);
                    precedingWidth += array[j];
                }
                return;
            }

            // The first character is drawn aligned to the top of the full box and the last to the
            // bottom. The middle characters sit in bands of height pitch, starting at top +
            // k*pitch. For example, with height 100 and five characters each 20 high, spreadHeight
            // is 80, pitch is 20, and the middle characters start at 20, 40 and 60. For vertical
            // fonts, Alignment controls this axis instead of LineAlignment.
            if (verticalAlignment == MapleReport.ReportFormDrawing.TextAlignment.Even)
            {
                if (!font.GdiVerticalFont)
                {
                    stringFormat.LineAlignment = StringAlignment.Near;
                }
                else
                {
                    stringFormat.Alignment = StringAlignment.Near;
                }
                g.DrawString(text.Substring(0, 1), font, brush, rectangle, stringFormat);
                if (text.Length > 2)
                {
                    SizeF sizeF = g.MeasureString(text.Substring(0, 1), font);
                    SizeF sizeF2 = g.MeasureString(text.Substring(text.Length - 1), font);
                    float spreadHeight = (float)rectangle.Height - (sizeF.Height + sizeF2.Height) / 2f;
                    float pitch = spreadHeight / (float)(text.Length - 1);
                    RectangleF layoutRectangle2 = new RectangleF((float)rectangle.Left, 0f, (float)rectangle.Width, pitch);
                    for (int k = 1; k < text.Length - 1; k++)
                    {
                        layoutRectangle2.Y = (float)rectangle.Top + (float)k * pitch;
                        g.DrawString(text.Substring(k, 1), font, brush, layoutRectangle2, stringFormat);
                    }
                }
                if (!font.GdiVerticalFont)
                {
                    stringFormat.LineAlignment = StringAlignment.Far;
                }
                else
                {
                    stringFormat.Alignment = StringAlignment.Far;
                }
                g.DrawString(text.Substring(text.Length - 1), font, brush, rectangle, stringFormat);
            }
        }

        /// <summary>
        /// Returns 0 with no handler, and -1 when the handler cancels; SetNextWorkSubDoc treats -1
        /// as the end. workSubdocIndex has already been advanced when this runs, so the event
        /// carries the new subdocument's index.
        /// </summary>
        private int RequireSubdocDetailCount()
        {
            if (this.DetailCountNeeded == null)
            {
                return 0;
            }
            DetailCountNeededEventArgs e = new DetailCountNeededEventArgs(this.workSubdocIndex);
            this.DetailCountNeeded(this, e);
            return (!e.Cancel) ? e.DetailCount : -1;
        }

        /// <summary>
        /// The variables are cleared first, so values from the previous subdocument cannot leak
        /// through when no handler is attached. The event receives the piece count without the
        /// Copies multiplier and the whole detail count.
        /// </summary>
        private void RequireSubdocValues()
        {
            this.reportForm.SubdocVariables.ClearValues();
            if (this.SubdocValuesNeeded != null)
            {
                this.SubdocValuesNeeded(this, new ValuesNeededEventArgs(this.workSubdocIndex, this.GetSubdocPieceCount(this.workSubdocDetailCount), 0, this.workSubdocDetailCount, 0, this.reportForm.SubdocVariables));
            }
        }

        /// <summary>
        /// The piece variables are cleared, then the handler receives the subdocument, the logical
        /// piece and copy, the index of the piece's first detail, and the number of details the
        /// piece can hold.
        /// </summary>
        private void RequirePieceValues(int pieceIndex, int copyIndex, int startDetailIndex, int pieceDetailCount)
        {
            this.reportForm.PieceVariables.ClearValues();
            if (this.PieceValuesNeeded != null)
            {
                this.PieceValuesNeeded(this, new ValuesNeededEventArgs(this.workSubdocIndex, pieceIndex, copyIndex, startDetailIndex, pieceDetailCount, this.reportForm.PieceVariables));
            }
        }

        /// <summary>
        /// The detail variables are cleared, then the handler receives the detail's index within
        /// the subdocument and its position within the piece.
        /// </summary>
        private void RequireDetailValues(int pieceIndex, int copyIndex, int lineIndex, int lineNumber)
        {
            this.reportForm.DetailVariables.ClearValues();
            if (this.DetailValuesNeeded != null)
            {
                this.DetailValuesNeeded(this, new ValuesNeededEventArgs(this.workSubdocIndex, pieceIndex, copyIndex, lineIndex, lineNumber, this.reportForm.DetailVariables));
            }
        }

        /// <summary>
        /// Piece 0 starts at detail 0. Every later piece starts a full grid per earlier piece in,
        /// minus the rows the first piece lost. For example, with 10 rows, 2 columns and
        /// StartDecreace 2, piece 1 starts at 20 - 4 = 16.
        /// </summary>
        private int GetStartDetailIndex(int pieceIndex)
        {
            if (pieceIndex == 0)
            {
                return 0;
            }
            return this.reportForm.VerticalDetailCount * this.reportForm.HorizontalDetailCount * pieceIndex - this.reportForm.StartDecreace * this.reportForm.HorizontalDetailCount;
        }

        /// <summary>
        /// The piece holds a full grid. The first piece loses StartDecreace rows, and the piece
        /// whose index equals workSubdocPieceCount - 1 loses EndDecreace rows. A single piece can
        /// lose both.
        /// </summary>
        private int GetPieceDetailCount(int pieceIndex)
        {
            int detailCount = this.reportForm.HorizontalDetailCount * this.reportForm.VerticalDetailCount;
            if (pieceIndex == 0)
            {
                detailCount -= this.reportForm.StartDecreace * this.reportForm.HorizontalDetailCount;
            }
            if (pieceIndex == this.workSubdocPieceCount - 1)
            {
                detailCount -= this.reportForm.EndDecreace * this.reportForm.HorizontalDetailCount;
            }
            return detailCount;
        }

        /// <summary>
        /// Empty text gives "". A string, decimal or bool result is turned into text; decimals use
        /// the current culture's format. Any other result type also gives "". DrawItem catches
        /// ReportFormException around calls to this method.
        /// </summary>
        private string GetExpressionValue(string text)
        {
            if (text != "")
            {
                object obj = this.expression.Parse(text);
                if (obj.GetType() == typeof(string))
                {
                    return (string)obj;
                }
                if (obj.GetType() == typeof(decimal))
                {
                    return ((decimal)obj).ToString();
                }
                if (obj.GetType() == typeof(bool))
                {
                    return ((bool)obj).ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// An empty condition always passes. Any other condition passes only when it evaluates to
        /// the bool true, so a result of another type counts as false.
        /// </summary>
        private bool EvaluateCondition(string condition)
        {
            if (condition == "")
            {
                return true;
            }
            object obj = this.expression.Parse(condition);
            return obj.GetType() == typeof(bool) && (bool)obj;
        }

        /// <summary>
        /// The message is drawn in red at 10 points inside the item's box, so the failure shows on
        /// the page while printing continues.
        /// </summary>
        private void DrawError(Graphics g, Rectangle rectangle, string errorMessage)
        {
            g.DrawString(errorMessage, new Font("MSゴシック", 10f), Brushes.Red, rectangle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public delegate void DetailCountNeededEventHandler(object sender, DetailCountNeededEventArgs e);

        /// <summary>
        /// Values are cast directly from the item's stored alignment numbers, so they must keep
        /// these numbers. Even spreads the characters evenly across the box.
        /// </summary>
        internal enum TextAlignment
        {
            Near = 0,
            Far = 1,
            Center = 2,
            Even = 3,
        }

        public delegate void ValuesNeededEventHandler(object sender, ValuesNeededEventArgs e);
    }
}
