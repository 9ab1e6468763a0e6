/*
 * A modeless progress window. Start shows it and starts a one-second timer that displays the
 * elapsed time. While working, the caller sets Value and polls CancelButtonClicked. WaitClose
 * turns the cancel button into a close button and pumps messages until it is pressed. The button's
 * text tells the click handler which of the two roles it is in.
 */
using System;
using System.Windows.Forms;

namespace FenviVan
{
	public partial class ProgressDialog : Form
	{
		private bool cancelButtonClicked;
		private bool closeButtonClicked;
		private DateTime startTime;

		public ProgressDialog(string title, int minimum, int maximum)
		{
			InitializeComponent();

			this.Text = title;
			this.progressBar.Minimum = minimum;
			this.progressBar.Maximum = maximum;
			this.progressBar.Value = minimum;
			this.lblUpperMessage.Text = "";
			this.lblLowerMessage.Text = "";
		}

		public int Minimum
		{
			set
			{
				this.progressBar.Minimum = value;
			}
		}

		public int Maximum
		{
			set
			{
				this.progressBar.Maximum = value;
			}
		}

		public int Value
		{
			get
			{
				return this.progressBar.Value;
			}
			set
			{
				this.progressBar.Value = value;
				// DoEvents lets the dialog repaint and handle a cancel click while the caller's
				// loop runs on the same thread.
				Application.DoEvents();
			}
		}

		public string UpperMessage
		{
			set
			{
				this.lblUpperMessage.Text = value;
			}
		}

		public string LowerMessage
		{
			set
			{
				this.lblLowerMessage.Text = value;
			}
		}

		public bool CancelButtonEnabled
		{
			set
			{
				this.btnClose.Enabled = value;
			}
		}

		public bool CancelButtonClicked
		{
			get
			{
				return this.cancelButtonClicked;
			}
		}

		public void Start()
		{
			this.Show();
			this.startTime = DateTime.Now;
			this.timer.Start();
		}

		public void WaitClose()
		{
			this.timer.Stop();
			this.btnClose.Text = "閉じる";
			this.btnClose.Enabled = true;
			while (!this.closeButtonClicked)
			{
				Application.DoEvents();
			}
			this.Close();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			if (this.btnClose.Text != "閉じる")
			{
				this.cancelButtonClicked = true;
				// Disabling the button keeps a cancel from being clicked again.
				this.btnClose.Enabled = false;
			}
			else
			{
				this.closeButtonClicked = true;
			}
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			TimeSpan ts = DateTime.Now - this.startTime;
			// The first eight characters are hh:mm:ss, which drops any fraction of a second.
			this.lblProgressTime.Text = ts.ToString().Substring(0, 8);
		}

		private void ProgressDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.timer.Stop();
		}
	}
}
