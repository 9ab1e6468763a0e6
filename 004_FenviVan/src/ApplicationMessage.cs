/*
 * Shows modal message boxes that share one static caption, with an error, information or warning
 * icon; the confirmation variant lets the caller pick the buttons and returns the one the user
 * pressed.
 */
using System.Windows.Forms;

namespace FenviVan
{
	public class ApplicationMessage
	{
		/// <summary>
		/// Used by every box until Caption is set; since it is static, setting it once changes the
		/// caption for the whole program.
		/// </summary>
		static string caption = "無題";

		public static string Caption
		{
			set	{ caption = value; }
		}

		public static void ShowErrorMessage(string message)
		{
			MessageBox.Show(message, caption, MessageBoxButtons.OK,
				MessageBoxIcon.Error);
		}

		public static void ShowInfomation(string message)
		{
			MessageBox.Show(message, caption, MessageBoxButtons.OK,
				MessageBoxIcon.Information);
		}

		public static DialogResult ConfirmExecution(string message, MessageBoxButtons button)
		{
			return MessageBox.Show(message, caption, button,
				MessageBoxIcon.Warning);
		}
	}
}
