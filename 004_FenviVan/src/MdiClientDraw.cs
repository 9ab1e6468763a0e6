/*
 * Paints a background image and a shadowed title onto a form's MDI client area. The constructor
 * finds the form's MdiClient and hooks its Paint and Resize events. ReculcLayout recomputes the
 * image rectangle whenever the image or the client size changes, and Paint draws into that
 * rectangle. If the form has no MdiClient, nothing is hooked and layout is skipped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace FenviVan
{
	/// <summary>
	/// MdiClientにタイトルと背景を描写する
	/// </summary>
	public class MdiClientDraw
	{
		MdiClient mdiClient;
		Image backgroundImage;
		Rectangle drawImageRect = new Rectangle();
		string	   title = "";
		Font	   font = new Font("ＭＳ 明朝", 32f,GraphicsUnit.Point);

		public string ImageFileName
		{
			set
			{ 
				// A path that does not exist is ignored and the current image is kept.
				if (File.Exists(value))
				{
					backgroundImage = Image.FromFile(value);
					ReculcLayout();
				}
			}

		}

		public Image BackgroundImage
		{
			set
			{ 
				backgroundImage = value;
				ReculcLayout();
			}
		}

		public string Title
		{
			// Title and Font do not invalidate, so a change shows on the next paint.
			set { title = value; }
		}

		/// <summary>
		/// 描写に使うフォント
		/// </summary>
		public Font Font
		{
			set { font = value; }
		}

		public MdiClientDraw(Form form)
		{
			foreach (Control control in form.Controls)
			{
				if (control is MdiClient)
				{
					mdiClient = (MdiClient)control;
					mdiClient.Paint  += new PaintEventHandler(Paint);
					mdiClient.Resize += new EventHandler(Resize);
					break;
				}
			}

		}

		void Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			if (backgroundImage != null)
			{
				g.DrawImage(backgroundImage, drawImageRect);
			}
			if (title != "")
			{
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Far;
				format.LineAlignment = StringAlignment.Far;
				// Drawn twice, black and then WhiteSmoke 2 px further up-left, for a drop shadow
				// in the bottom-right corner.
				g.DrawString(title,font , Brushes.Black, 
					new Rectangle(new Point(-8,-8), mdiClient.ClientSize), format);
				g.DrawString(title,font , Brushes.WhiteSmoke, 
					new Rectangle(new Point(-10,-10), mdiClient.ClientSize), format);
			}
		}

		void Resize(object sender, EventArgs e)
		{
			ReculcLayout();
		}

		void ReculcLayout()
		{
			if (mdiClient == null || backgroundImage == null) return;

			Size mdiSize = mdiClient.ClientSize;
			Size imgSize = backgroundImage.Size;

			//縦横比を維持して描写位置を指定
			Size newSize = new Size();
			// Cross-multiplied aspect test; the image is scaled to cover the whole client and
			// centred, with the overflow cut off. Example: client 800×600 and image 1600×600 give
			// 960000 > 480000, so the image is drawn 1600×600 at x −400.
			if ( imgSize.Width * mdiSize.Height >  mdiSize.Width * imgSize.Height)
			{
				newSize.Width  = mdiSize.Height * imgSize.Width / imgSize.Height;
				newSize.Height = mdiSize.Height;
				drawImageRect = new Rectangle( 
					new Point((mdiSize.Width - newSize.Width)/2, 0), newSize);
			}
			else
			{
				newSize.Width  = mdiSize.Width;
				newSize.Height = mdiSize.Width * imgSize.Height / imgSize.Width;
				drawImageRect = new Rectangle(
					new Point(0, (mdiSize.Height - newSize.Height)/2), newSize);
			}

			mdiClient.Invalidate();
		}
	}
}
