/*
 * A right-aligned numeric entry box that builds its text one keystroke at a time. It reformats the
 * text with a .NET numeric format string when the value is read or set, or when focus leaves. The
 * Format setter derives the allowed integer and decimal digit counts. OnKeyPress appends only
 * digits, one leading minus and one point within those counts, and OnPreviewKeyDown removes the
 * last character. The modified flag marks text not yet parsed into numVal; it must be cleared
 * after SetText, because every Text change sets it again.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace FenviVan
{
	public class NumericTextBox : TextBox
	{
		private string format;
		private int maxLength;
		private int pointPos;
		private bool sign;

		private decimal numVal;
		private bool modified;
		private bool signSet;
		private bool pointSet;
		private int intMax;
		private int intCount;
		private int decCount;

		public NumericTextBox()
		{
			this.numVal = 0;
			this.Text = "";
			this.modified = false;

			this.Format = "###";
			this.sign = false;

			this.TextAlign = HorizontalAlignment.Right;
			this.ImeMode = ImeMode.Off;
		}

		public string Format
		{
			get
			{
				return this.format;
			}

			set
			{
				this.format = value;

				// Only the first section, before any ';', sets the lengths; later sections only
				// affect how SetText formats the value.
				string[] aryFormat = format.Split(';');

				this.maxLength = aryFormat[0].Length;
				this.sign = (aryFormat.Length >= 1);

				this.pointPos = 0;
				bool keta = false;
				for (int i = 0; i < aryFormat[0].Length; i++)
				{
					if (aryFormat[0][i] == ',') keta = true;
					if (aryFormat[0][i] == '.')
					{
						// pointPos counts the characters after the first '.'. The loop stops
						// there, so only separators before the point count.
						this.pointPos = aryFormat[0].Length - i - 1;
						break;
					}
				}

				this.intMax = maxLength;
				if (this.pointPos > 0) this.intMax -= this.pointPos + 1;

				if (keta)
				{
					// Subtracts one separator for each full group of three beyond the first.
					// Example: #,##0.00 has length 8 and pointPos 2, giving 8 - 3 = 5 and then 4
					// after one separator; ###,###,### gives 11 and then 9.
					for (int j = 3; this.intMax > j; j += 3)
					{
						this.intMax--;
					}
				}

				this.SetText();
			}
		}

		public bool Sign
		{
			get
			{
				return sign;
			}

			set
			{
				sign = value;
			}
		}

		public decimal Value
		{
			get
			{
				if (this.modified)
				{
					this.numVal = 0;
					// Text that does not parse leaves numVal at 0.
					decimal.TryParse(this.Text, out this.numVal);
					this.SetText();
					this.modified = false;
				}
				return this.numVal;
			}

			set
			{
				this.numVal = value;
				this.SetText();
				this.modified = false;
			}
		}

		/// <summary>
		/// Reads the value the current text would give, without reformatting the text or clearing
		/// modified.
		/// </summary>
		public decimal PeekValue()
		{
			if (this.modified)
			{
				decimal ntmp = 0;
				decimal.TryParse(this.Text, out ntmp);
				return ntmp;
			}
			return this.numVal;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			this.SelectAll();
			// With modified false, the next accepted key clears the text and resets the counters,
			// so typing replaces the shown value.
			this.modified = false;
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);

			if (this.modified)
			{
				this.numVal = 0;
				decimal.TryParse(this.Text, out this.numVal);
				this.SetText();
				this.modified = false;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.SelectAll();
		}

		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			base.OnPreviewKeyDown(e);

			if (ReadOnly) return;

			// Home, Clear, or Delete with the whole text selected empties the box and resets all
			// entry state.
			bool selectAll = (e.KeyCode == Keys.Clear || (e.KeyCode == Keys.Delete && this.SelectedText == this.Text));
			if (e.KeyCode == Keys.Home || selectAll)
			{
				this.numVal = 0;
				this.signSet = false;
				this.pointSet = false;
				this.intCount = 0;
				this.decCount = 0;
				this.modified = true;
				this.Text = "";
				return;
			}

			if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
			{
				if (this.Text.Length > 0)
				{
					// Back and Delete always drop the last character, whatever the caret position.
					// They then undo the counter of the part typed last: decimals first, then the
					// point, then integer digits, then the sign.
					this.Text = this.Text.Substring(0, this.Text.Length - 1);
				}

				if (this.decCount > 0)
				{
					this.decCount--;
				}
				else if (this.pointSet)
				{
					this.pointSet = false;
				}
				else if (this.intCount > 0)
				{
					this.intCount--;
				}
				else if (this.signSet)
				{
					this.signSet = false;
				}

				this.Select(Text.Length, 0);
				this.modified = true;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);

			// Marking every key handled keeps the TextBox from inserting anything itself; only the
			// append at the end changes the text.
			e.Handled = true;

			if (ReadOnly) return;

			char c = e.KeyChar;
			string s = c.ToString();

			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '.') return;

			if (!this.modified)
			{
				this.signSet = false;
				this.pointSet = false;
				this.intCount = 0;
				this.decCount = 0;
			}

			if (e.KeyChar == '-')
			{
				if (this.signSet || this.intCount > 0 || this.pointSet || this.decCount > 0) return;
				if (this.sign == false)
				{
					ApplicationMessage.ShowErrorMessage("負の数は入力できません。");
					return;
				}
				this.signSet = true;
			}

			if (e.KeyChar == '.')
			{
				if (this.pointSet) return;
				if (this.pointPos == 0)
				{
					ApplicationMessage.ShowErrorMessage("小数点は入力できません。");
					return;
				}
				this.pointSet = true;
			}

			if (e.KeyChar >= '0' && e.KeyChar <= '9')
			{
				if (pointSet == false)
				{
					// With a one-character format each digit replaces the previous one, since the
					// text is also cleared below.
					if (this.maxLength == 1)
					{
						// 先頭に0を許可
						this.intCount = 0;
					}

					if (this.intMax <= this.intCount)
					{
						ApplicationMessage.ShowErrorMessage("整数の桁数がオーバーです。");
						return;
					}

					this.intCount++;
				}
				else
				{
					if (this.pointPos <= this.decCount)
					{
						ApplicationMessage.ShowErrorMessage("小数の桁数がオーバーです。");
						return;
					}

					this.decCount++;
				}
			}

			// Example: with #,##0.00, typing 1, 2, . and 5 gives 12.5 with intCount 2 and decCount
			// 1. Leaving the box then parses it and shows 12.50.
			if (this.modified == false || this.maxLength == 1)
			{
				this.Text = "";
				this.modified = true;
			}
			this.Text += e.KeyChar.ToString();
			this.SelectionStart = this.Text.Length;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.modified = true;
		}

		private void SetText()
		{
			string s = this.numVal.ToString(this.format);

			// A format with a separate negative section, such as ###;###, formats -5 as 5 with no
			// sign, so the minus is added back here.
			if (this.numVal < 0 && s.IndexOf('-') < 0)
			{
				this.Text = '-' + s;
			}
			else
			{
				this.Text = s;
			}
		}
	}
}
