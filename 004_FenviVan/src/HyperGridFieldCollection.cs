/*
 * Holds the fields of one grid layout in insertion order and turns their character and line
 * positions into pixel rectangles, using the unit sizes fixed at construction. Add stores each
 * field with zero rectangles, so RecalcLayout must run before Height, Width or GetFieldIndex give
 * useful results, because all three read FrameRect and TextRect. RecalcLayout walks the fields by
 * index, and a field can place itself relative to an earlier field through its Option code: "S"
 * stacks it on the previous frame, "H" places it to the right and "V" places it below.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenviVan
{
    public class HyperGridFieldCollection
    {
        /// <summary>
        /// Order matters, because relative placement in RecalcLayout only ever looks at lower
        /// indices.
        /// </summary>
        private List<HyperGridField> fields;

        /// <summary>
        /// Pixel size of one character column (unitWidth) and of one line (unitHeight), multiplied
        /// into unit coordinates by RecalcLayout.
        /// </summary>
        private int unitWidth;
        private int unitHeight;

        /// <summary>
        /// Largest FrameRect.Bottom among visible fields, or 0 if none is visible; a field at pixel
        /// Y 40 with height 20 gives 60.
        /// </summary>
        public int Height
        {
            get
            {
                int bottom;
                int height = 0;
                for(int i=0; i<fields.Count; i++)
                {
                    if (fields[i].Visible)
                    {
                        bottom = fields[i].FrameRect.Bottom;
                        if (bottom > height) height = bottom;
                    }
                }
                return height;
            }
        }

        /// <summary>
        /// Largest FrameRect.Right among visible fields, or 0 if none is visible, as of the last
        /// RecalcLayout.
        /// </summary>
        public int Width
        {
            get
            {
                int right;
                int width = 0;
                for (int i = 0; i < fields.Count; i++)
                {
                    if (fields[i].Visible)
                    {
                        right = fields[i].FrameRect.Right;
                        if (right > width) width = right;
                    }
                }
                return width;
            }
        }

        public int Count
        {
            get 
            {
                return fields.Count;
            }
        }

        public HyperGridField this[int i]
        {
            get
            {
                return (HyperGridField)fields[i];
            }
        }

        public HyperGridFieldCollection(int unitWidth, int unitHeight)
        {
            this.unitWidth = unitWidth;
            this.unitHeight = unitHeight;
            fields = new List<HyperGridField>();
        }

        /// <summary>
        /// Appends one field; positions stay zero until the next RecalcLayout.
        /// </summary>
        public void Add(
            string notes, bool visible,
            string option,
            double x, double y,
            double frameWidth, double frameHeight,
            Brush frameBrush, Pen[] framePen,DrawFrameStyle frameStyle,
            object value,
            double left, double top, double textWidth, double textHeight,
            Font textFont, Brush textBrush, 
            StringAlignment textAlignment, StringAlignment lineAlignment,  bool alignEven,
            InputType inputType,int inputLength,int decimalPlaces,string format,
            ImeMode imeMode, int initialCaret
        )
        {
            // A System.Type passed as value declares the field's type without a value:
            // typeof(decimal) gives Type decimal and Value null. A null value leaves Type null,
            // which GetFieldIndex treats as a non-input field.
            System.Type t;
            if (value == null)
                t = null;
            else if (value.GetType() == typeof(System.Type))
            {
                t = (System.Type)value;
                value = null;
            }
            else
                t = value.GetType();
            
            HyperGridField field = new HyperGridField();
            field.Notes = notes;
            field.Visible = visible;
            field.Option = option;
            field.X = x;
            field.Y = y;
            field.FrameWidth = frameWidth;
            field.FrameHeight = frameHeight;
            field.FrameBrush = frameBrush;
            field.FramePen = framePen;
            field.FrameStyle = frameStyle;
            field.Type = t;
            field.Value = value;
            field.Left = left;
            field.Top = top;
            field.TextWidth = textWidth;
            field.TextHeight = textHeight;
            field.TextFont = textFont;
            field.TextBrush = textBrush;
            field.TextAlignment = textAlignment;
            field.LineAlignment = lineAlignment;
            // Multi-line only for Text input whose format is exactly "M".
            field.MultiLine = (inputType == InputType.Text && format == "M");
            field.AlignEven = alignEven;
            field.InputType = inputType;
            field.InputLength = inputLength;
            field.DecimalPlaces = decimalPlaces;
            field.Format = format;
            field.ImeMode = imeMode;
            field.InitialCaret = initialCaret;
            field.FrameUnitRect = new RectangleF();
            field.FrameRect = new Rectangle();
            field.TextRect = new Rectangle();
            fields.Add(field);
        }

        /// <summary>
        /// Fields are processed in index order, so a reference to an earlier field sees that
        /// field's already updated rectangles from this same pass.
        /// </summary>
        public void RecalcLayout()
        {
            for (int i = 0; i < fields.Count; i++)
            {
                HyperGridField f = (HyperGridField)fields[i];
                if (f.Visible)
                {             
                    // At index 0 an "S" field falls through to normal placement. Later, if no
                    // earlier field is visible, its rectangles keep their previous values.
                    if (f.Option.StartsWith("S") && i>0)
                    {
                        HyperGridField d=null;
                        for (int k = i - 1; k >= 0; k--)
                        {
                            if (fields[k].Visible)
                            {
                                d = fields[k];
                                break;
                            }
                        }
                        if (d != null)
                        {
                            // Both unit and pixel frames are copied, so the stacked field covers
                            // the same frame. FrameStyle is overwritten with None on the field
                            // itself, so it stays None on later calls. TextRect is still computed
                            // below from the field's own Left and Top.
                            f.FrameUnitRect.X = d.FrameUnitRect.X;
                            f.FrameUnitRect.Y = d.FrameUnitRect.Y;
                            f.FrameUnitRect.Width = d.FrameUnitRect.Width;
                            f.FrameUnitRect.Height = d.FrameUnitRect.Height;
                            f.FrameRect.X = d.FrameRect.X;
                            f.FrameRect.Y = d.FrameRect.Y;
                            f.FrameRect.Width = d.FrameRect.Width;
                            f.FrameRect.Height = d.FrameRect.Height;
                            f.FrameStyle = DrawFrameStyle.None;
                        }
                    }
                    else
                    {
                        // Calculate FrameRectF
                        f.FrameUnitRect.X = (float)f.X;
                        f.FrameUnitRect.Y = (float)f.Y;
                        // For "H" and "V", X and Y become offsets from a reference field. Example:
                        // with the reference at unit (2,0), width 10, height 1, "H" with X=1,Y=0
                        // gives (13,0) and "V" with X=0,Y=0 gives (2,1). Without a reference, X
                        // and Y are used as they are.
                        if (f.Option.StartsWith("H") || f.Option.StartsWith("V"))
                        {
                            HyperGridField d = null;
                            if (f.Option.Length == 1)
                            {
                                for (int k = i - 1; k >= 0; k--)
                                {
                                    if (fields[k].Visible) // in the case of "H" or "V"
                                    {
                                        d = fields[k];
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // The suffix is a 1-based field number, so "H3" refers to index 2.
                                // It must point before the current field and to a visible field;
                                // otherwise there is no reference. A non-numeric suffix makes
                                // Int32.Parse throw FormatException.
                                int k = Int32.Parse(f.Option.Substring(1)) - 1;
                                if (k >= 0 && k < i)
                                {
                                    if (fields[k].Visible) d = fields[k];
                                }
                            }
                            if (d != null)
                            {
                                if (f.Option.StartsWith("H"))
                                {
                                    f.FrameUnitRect.X += d.FrameUnitRect.Right;
                                    f.FrameUnitRect.Y += d.FrameUnitRect.Top;
                                }
                                else
                                {
                                    f.FrameUnitRect.X += d.FrameUnitRect.Left;
                                    f.FrameUnitRect.Y += d.FrameUnitRect.Bottom;
                                }
                            }
                        }
                        f.FrameUnitRect.Width = (float)f.FrameWidth;
                        f.FrameUnitRect.Height = (float)f.FrameHeight;
                        // Calculate FrameRect
                        f.FrameRect.X = (int)(f.FrameUnitRect.X * unitWidth);
                        f.FrameRect.Y = (int)(f.FrameUnitRect.Y * unitHeight);
                        f.FrameRect.Width = (int)(f.FrameUnitRect.Width * unitWidth);
                        f.FrameRect.Height = (int)(f.FrameUnitRect.Height * unitHeight);
                    }
                    // Calculate TextRect
                    f.TextRect.X = f.FrameRect.X + (int)(f.Left * unitWidth);
					f.TextRect.Y = f.FrameRect.Y + (int)(f.Top * unitHeight);
					f.TextRect.Width = (int)(f.TextWidth * unitWidth);
					f.TextRect.Height = (int)(f.TextHeight * unitHeight);
                }
            }
        }

        /// <summary>
        /// Two passes, each returning the lowest matching index. The first pass tests only input
        /// fields (non-null Type) against their text rectangles, and the second tests any visible
        /// frame. Returns -1 on a miss. Where "S" fields share a frame, the earlier one wins the
        /// frame pass.
        /// </summary>
        public int GetFieldIndex(Point point)
        {
            // Find input field at 1st
            for (int i = 0; i < fields.Count; i++)
            {
                HyperGridField f = (HyperGridField)fields[i];
                if (f.Visible && f.Type!=null && f.TextRect.Contains(point))
                    return i;
            }
            // No Input field, find frame at 2nd
            for (int i = 0; i < fields.Count; i++)
            {
                HyperGridField f = (HyperGridField)fields[i];
                if (f.Visible && f.FrameRect.Contains(point))
                    return i;
            }
            return -1;
        }
    }
}
