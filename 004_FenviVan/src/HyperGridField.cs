using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenviVan
{
    public class HyperGridField
    {

        public string Notes;
        public bool Visible;

        // line position. Y values must in numeric order by lines.
        public string Option;    // strings to get y.

        // frame position. x,y are offset from left top corner of yLine
        public double X;         // x  of field rectangle. unit : character
        public double Y;         // y  of field rectangle. unit : line
        public double FrameWidth;        // frame width unit : character
        public double FrameHeight;       // frame height unit : line
        public Brush FrameBrush;           // frame brush
        public Pen[] FramePen;              // four frame edge pens (L:style 1,R:style 2,T:style 3,B:style 4)
        public DrawFrameStyle FrameStyle;

        // value information
        public System.Type Type;			// value type
        public object Value;

        // text layout position. offset from left top corner of Field rectangle.
        public double Left; 		// text layout rectangle unit : character
        public double Top;
        public double TextWidth;
        public double TextHeight;             // unit : line

        // text style
        public Font TextFont;
        public Brush TextBrush;
        public StringAlignment TextAlignment;
        public StringAlignment LineAlignment;
        public bool MultiLine;
        public bool AlignEven;

        // euxtend attribute
        public InputType InputType;
        public int InputLength;
        public int DecimalPlaces;
        public string Format;
        public ImeMode ImeMode;
        public int InitialCaret;

        // unit rectangle.
        public RectangleF FrameUnitRect; // fram ract unit : character and line

        // display rectangle, Changed by DPI setting.
        public Rectangle FrameRect;
		public Rectangle TextRect;

        public string Text
		{
			get 
			{
				// Null and any type not matched exactly below give an empty string, never null. A
				// long or another numeric type also gives "".
				if (Value == null) return "";
				else if (Value.GetType() == typeof(string))
				{
					return (string) Value;
				}
                else if (Value.GetType() == typeof(byte))
                {
                    // Byte, short and int widen to decimal, so they share the sign handling in
                    // GetText(decimal).
                    return GetText((byte)Value);
                }
                else if (Value.GetType() == typeof(short))
                {
                    return GetText((short)Value);
                }         
                else if (Value.GetType() == typeof(int))
				{
					return GetText((int) Value);
				}
                else if (Value.GetType() == typeof(decimal))
                {
                    return GetText((decimal)Value);
                }
                else if (Value.GetType() == typeof(DateTime))
				{
                    // A DateTime equal to HyperGrid.NullDate shows as blank instead of being
                    // formatted.
                    if ((DateTime)Value == HyperGrid.NullDate)
                        return "";
                    return ((DateTime)Value).ToString(Format);
				}
				else return "";
			}
		}

        public decimal DecimalValue
        {
            get
            {
                // Null and non-numeric values read as 0, so a missing value and a real zero look
                // the same here.
                if (Value == null) return 0;
                else if (Value.GetType() == typeof(decimal))
                {
                    return (decimal)Value;
                }
                else if (Value.GetType() == typeof(byte))
                {
                    return (decimal)(byte)Value;
                }
                else if (Value.GetType() == typeof(short))
                {
                    return (decimal)(short)Value;
                }
                else if (Value.GetType() == typeof(int))
                {
                    return (decimal)(int)Value;
                }
                else return 0M;
            }
        }

        private string GetText(decimal value)
        {
            string s = value.ToString(Format);
            // A custom format with a negative section can drop the sign. For example, -5 with
            // "0;0" formats as "5", and "-5" is returned.
            if (value < 0 && s.IndexOf('-') < 0) return "-" + s;
            else return s;
        }
    }
}
