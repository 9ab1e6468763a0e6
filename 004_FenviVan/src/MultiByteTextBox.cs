/*
 * A TextBox whose MaxLength counts Shift_JIS bytes rather than characters. WndProc sends typed
 * characters to OnChar and pastes to OnPaste, and each check uses the byte length the text would
 * have after the selection is replaced. The base control sees a character only if OnChar leaves it
 * unhandled, and never sees a paste.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace FenviVan
{
	public class MultiByteTextBox : TextBox
	{
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case 0x0102: // Key Press
					KeyPressEventArgs keyEventArgs = new KeyPressEventArgs((char)m.WParam.ToInt32());
					this.OnChar(keyEventArgs);
					if (keyEventArgs.Handled) return;
					break;
				case 0x0302: // Paste
					this.OnPaste(new EventArgs());
					return;
			}
			base.WndProc(ref m);
		}

		protected virtual void OnChar(KeyPressEventArgs e)
		{
			if (Char.IsControl(e.KeyChar)) return;

			Encoding encoding = Encoding.GetEncoding("Shift_JIS");
			int textBytes = encoding.GetByteCount(this.Text);
			int charBytes = encoding.GetByteCount(e.KeyChar.ToString());
			int selectBytes = encoding.GetByteCount(this.SelectedText);
			// Example: with MaxLength 10, 9 bytes of text and no selection, a two-byte character
			// gives 9 + 2 - 0 = 11, so it is dropped.
			if (textBytes + charBytes - selectBytes > this.MaxLength)
			{
				e.Handled = true;
				return;
			}
		}

		protected virtual void OnPaste(EventArgs e)
		{
			object obj = Clipboard.GetDataObject().GetData(DataFormats.Text);
			if (obj == null) return;

			Encoding encoding = Encoding.GetEncoding("Shift_JIS");
			string str = obj.ToString();
			int textBytes = encoding.GetByteCount(this.Text);
			int selectBytes = encoding.GetByteCount(this.SelectedText);
			int charBytes = this.MaxLength - (textBytes - selectBytes);
			if (charBytes <= 0) return;

			// Pastes the longest prefix of the clipboard text that fits the bytes left. With 4
			// bytes free, "ab" followed by two two-byte characters pastes "ab" and the first of
			// them.
			for (int i = str.Length; i > 0; i--)
			{
				int strBytes = encoding.GetByteCount(str.Substring(0, i));
				if (charBytes >= strBytes)
				{
					this.SelectedText = str.Substring(0, i);
					return;
				}
			}
		}
	}
}
