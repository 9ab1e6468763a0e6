/*
 * Holds a list of printable boxes and computes their page rectangles. Each field's X and Y are
 * absolute positions, or, with option H or V, offsets from an earlier visible field: H places the
 * field to the right of it, V below it. RecalcLayout must run before FrameRect, TextRect or
 * TotalWidth are read. Each field must be added after the field it refers to.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace FenviVan
{
	public class PrintFields
	{
		public class FIELDINFO
		{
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
			/// <summary>
			/// The rectangles are fields of a class, not properties, so RecalcLayout can set their
			/// X, Y, Width and Height in place.
			/// </summary>
			public RectangleF FrameRect;
			public RectangleF TextRect;
		}

		private List<FIELDINFO> fieldInfoes = new List<FIELDINFO>();

		public PrintFields()
		{
		}

		public List<FIELDINFO> FieldInfoes
		{
			get
			{
				return this.fieldInfoes;
			}
		}

		public void AddField(string option, double x, double y, double width, double height, double left, double top, double right, double bottom, string text, bool visible)
		{
			FIELDINFO fi = new FIELDINFO();
			fi.Option = option;
			fi.X = x;
			fi.Y = y;
			fi.Width = width;
			fi.Height = height;
			fi.Left = left;
			fi.Top = top;
			fi.Right = right;
			fi.Bottom = bottom;
			fi.Text = text;
			fi.Visible = visible;
			fi.FrameRect = new Rectangle();
			fi.TextRect = new Rectangle();
			this.fieldInfoes.Add(fi);
		}

		public void AddField(string option, double x, double y, double width, double height, double left, double top, double right, double bottom, string text)
		{
			this.AddField(option, x, y, width, height, left, top, right, bottom, text, true);
		}

		public void RecalcLayout()
		{
			for (int index = 0; this.fieldInfoes.Count > index; index++)
			{
				FIELDINFO fi = null;
				FIELDINFO fieldInfo = this.fieldInfoes[index];
				if (fieldInfo.Visible)
				{
					fieldInfo.FrameRect.X = (float)fieldInfo.X;
					fieldInfo.FrameRect.Y = (float)fieldInfo.Y;
					// H or V alone refers to the nearest earlier visible field. H or V followed by
					// a number refers to that field, counted from 1, if it is earlier and visible.
					// Without such a field, the offsets are used as absolute positions.
					if (fieldInfo.Option.StartsWith("H") || fieldInfo.Option.StartsWith("V"))
					{
						if (fieldInfo.Option.Length == 1)
						{
							for (int index2 = index - 1; index2 >= 0; index2--)
							{
								FIELDINFO fieldInfoTmp = this.fieldInfoes[index2];
								if (fieldInfoTmp.Visible)
								{
									fi = fieldInfoTmp;
									break;
								}
							}
						}
						else
						{
							int refIndex = int.Parse(fieldInfo.Option.Substring(1)) - 1;
							if (0 <= refIndex && index > refIndex && this.fieldInfoes[refIndex].Visible)
							{
								fi = this.fieldInfoes[refIndex];
							}
						}
						if (fi != null)
						{
							// Example: field 1 at (10, 20), sized 50 by 10, has Right 60 and
							// Bottom 30. Field 2 with H and offsets (0, 0) lands at (60, 20), and
							// field 3 with V1 and offsets (0, 5) lands at (10, 35).
							if (fieldInfo.Option.StartsWith("H"))
							{
								fieldInfo.FrameRect.X += fi.FrameRect.Right;
								fieldInfo.FrameRect.Y += fi.FrameRect.Top;
							}
							else
							{
								fieldInfo.FrameRect.X += fi.FrameRect.Left;
								fieldInfo.FrameRect.Y += fi.FrameRect.Bottom;
							}
						}
					}
					fieldInfo.FrameRect.Width = (float)fieldInfo.Width;
					fieldInfo.FrameRect.Height = (float)fieldInfo.Height;
					// The text area is the frame inset by the four margins. A 50 by 10 frame at
					// (10, 20) with margins 2, 1, 2, 1 gives text at (12, 21), sized 46 by 8.
					fieldInfo.TextRect.X = fieldInfo.FrameRect.X + (float)fieldInfo.Left;
					fieldInfo.TextRect.Y = fieldInfo.FrameRect.Y + (float)fieldInfo.Top;
					fieldInfo.TextRect.Width = fieldInfo.FrameRect.Width - (float)(fieldInfo.Left + fieldInfo.Right);
					fieldInfo.TextRect.Height = fieldInfo.FrameRect.Height - (float)(fieldInfo.Top + fieldInfo.Bottom);
					fieldInfo.Visible = true;
				}
			}
		}

		public float TotalWidth
		{
			get
			{
				// Reads only the last visible field, so the result is the full width only when
				// that field ends furthest right.
				for (int i = this.fieldInfoes.Count - 1; i >= 0; i--)
				{
					FIELDINFO fi = this.fieldInfoes[i];
					if (fi.Visible) return fi.FrameRect.Right;
				}
				return 0;
			}
		}
	}
}
