/*
 * Shows the order lines for one trading-partner code on one input date in a scrolling grid that
 * the form draws itself. When the form first appears it asks for the date in a condition dialog.
 * Typing a code, using the picker dialog or pressing the previous/next buttons all end in
 * recalcButton_Click. That handler refills syukeiRecList through CreateSyukeiRecList and sizes the
 * grid to the row count. The draw handlers then read syukeiRecList by row index, using the column
 * layout built once in the constructor. trdkbn is set while loading; it picks the date shown in
 * column 1 and is passed to the report when printing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// Prg081 の概要の説明です。
	/// </summary>
	public class Prg081Form : System.Windows.Forms.Form
	{
		private Conditions conditions;
		/// <summary>
		/// Partner kind. It sets the label, the IME mode, the master lookups and the previous/next
		/// queries, but CreateSyukeiRecList writes 1 into its own SQL.
		/// </summary>
		private byte tskkbn = 1;
		/// <summary>
		/// Input date taken from the condition dialog, used as the inphzk filter when loading rows.
		/// </summary>
		private DateTime inphzk;
		/// <summary>
		/// Holds 1 or 2, set by CreateSyukeiRecList according to which query it ran last.
		/// </summary>
		private byte trdkbn = 1;
		/// <summary>
		/// Set while recalcButton_Click runs so that a second call made before it ends returns at
		/// once.
		/// </summary>
		private bool syukeiNow;
		private Font		drawFont;
		private ScrollWndField			scrollWndField;
		/// <summary>
		/// Loaded rows in display order; grid row i draws syukeiRecList[i].
		/// </summary>
		private List<HANBAIREC>			syukeiRecList = new List<HANBAIREC>();
		private TorisakiMst				torisakiMst = new TorisakiMst();
		private SitenMst				sitenMst = new SitenMst();
		private HanbaiDat				hanbaiDat = new HanbaiDat();
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button conditionButton;
		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Button recalcButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Button prevButton;
		private System.Windows.Forms.Button torisakiButton;
		private System.Windows.Forms.Label torisakiLabel;
		private FenviVan.MultiByteTextBox tsknamTextBox;
		private System.Windows.Forms.TextBox tskcodTextBox;

		public Prg081Form( string[] args )
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();

			torisakiLabel.Text = MyApplication.GetTorisakiKindName( tskkbn );

			// The code box's IME mode comes from a company setting indexed by partner kind,
			// replacing the designer's Off.
			this.tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];

			drawFont = ApplicationFont.CreateFixedPitchFont( new Font( "MS ゴシック", 11, GraphicsUnit.Point ) );

			Graphics g = scrollWnd.CreateGraphics();
			// One character cell is the width of "MM" less that of "M", which cancels the padding
			// MeasureString adds; for example 20 minus 12 gives 8.
			int w = (int)g.MeasureString( "MM", drawFont ).Width - (int)g.MeasureString( "M", drawFont ).Width;
			// Row height is 1.4 times the text height plus one; a height of 15 gives 15*14/10+1 =
			// 22.
			int h = (int)g.MeasureString( "M", drawFont ).Height * 14 / 10 + 1;
			scrollWndField = new ScrollWndField( w, h );

			// Title and data fields are added in the same order and widths, in character cells, so
			// headers line up over data. scrollWnd_DrawData picks its text by index j in this
			// order. Fields hidden by kkkkbn or irskbn still keep their index, so the case numbers
			// there never shift.
			scrollWndField.AddNameTitleField( "H", 0, 0, 1, 1, 0.3, 0.0, 0.3, 0.0, "", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "入力番号", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "受注日", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "納品日", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 11, 1, 0.3, 0.0, 0.3, 0.0, "伝票番号", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 7, 1, 0.3, 0.0, 0.3, 0.0, "コード", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "支店名", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 16, 1, 0.3, 0.0, 0.3, 0.0, "商品コード", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 33, 1, 0.3, 0.0, 0.3, 0.0, "商品名", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 17, 1, 0.3, 0.0, 0.3, 0.0, "規格", CompanySetting.kkkkbn == 1 );
			scrollWndField.AddDataTitleField( "H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "入り数", CompanySetting.irskbn == 1 );
			scrollWndField.AddDataTitleField( "H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "受注数量", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "訂正数量", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "単価", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "売価単価", true );
			scrollWndField.AddDataTitleField( "H", 0, 0, 0, 1, 0.3, 0.0, 0.3, 0.0, "", true );

			scrollWndField.AddNameField( "H", 0, 0, 1, 1, 0.3, 0.0, 0.3, 0.0, "", true );
			scrollWndField.AddDataField( "H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "番号", true );
			scrollWndField.AddDataField( "H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "発注日", true );
			scrollWndField.AddDataField( "H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "納品日", true );
			scrollWndField.AddDataField( "H", 0, 0, 11, 1, 0, 0, 0, 0, "伝票番号", true );
			scrollWndField.AddDataField( "H", 0, 0, 7, 1, 0.3, 0.0, 0.3, 0.0, "コード", true );
			scrollWndField.AddDataField( "H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "支店名", true );
			scrollWndField.AddDataField( "H", 0, 0, 16, 1, 0.3, 0.0, 0.3, 0.0, "商品コード", true );
			scrollWndField.AddDataField( "H", 0, 0, 33, 1, 0.3, 0.0, 0.3, 0.0, "商品名", true );
			scrollWndField.AddDataField( "H", 0, 0, 17, 1, 0.3, 0.0, 0.3, 0.0, "規格", CompanySetting.kkkkbn == 1 );
			scrollWndField.AddDataField( "H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "入り数", CompanySetting.irskbn == 1 );
			scrollWndField.AddDataField( "H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "受注数量", true );
			scrollWndField.AddDataField( "H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "訂正数量", true );
			scrollWndField.AddDataField( "H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "単価", true );
			scrollWndField.AddDataField( "H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "売価単価", true );
			scrollWndField.AddDataField( "H", 0, 0, 0, 1, 0.3, 0.0, 0.3, 0.0, "", true );
			scrollWndField.RecalcLayout();

			scrollWnd.HeaderHeight = h;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = w;
			scrollWnd.DataUnitHeight = h;
			// Width in cells is DataWidth divided by w, rounded up: a DataWidth of 1601 with w 8
			// gives 1600/8+1 = 201. The row count stays 0 until rows are loaded.
			scrollWnd.DataSize = new Size( (scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0 );
		}

		private void Prg081Form_Shown( object sender, System.EventArgs e )
		{
			// Passing this as sender makes a cancel on this first dialog close the form.
			conditionButton_Click( this, null );
		}

		private void conditionButton_Click(object sender, System.EventArgs e)
		{
			ConditionWnd		conditionWnd = new ConditionWnd( Fine.ConditionWnd.Usage.Display );
			conditionWnd.AddPane( new ConditionPaneHizuke( 2, 0 ) );

			ConditionDialog conditionDialog = new ConditionDialog( this.Text + "の条件設定", conditionWnd );
			if ( conditionDialog.ShowDialog() == DialogResult.OK )
			{
				conditionWnd.SaveConditions();

				conditions = MyApplication.Conditions.Clone();

				// The first entry of hizuke2 becomes the input date.
				inphzk = conditions.hizuke2[0];
				this.conditionLabel.Text = String.Format( "入力日 {0}", MyApplication.GetDateString( inphzk, null ) );

				// Changing the date clears the partner and the rows, so a partner must be chosen
				// again.
				this.ClearScreen();

				this.tskcodTextBox.Focus();
			}
			else if ( sender == this )
			{
				// A cancel after pressing the condition button leaves the form as it was; only the
				// call from Prg081Form_Shown closes it.
				this.Close();
			}
		}

		private void Prg081Form_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e )
		{
			// KeyPreview is on, so the form sees Enter first. Moving focus on makes the code box
			// fire Leave, which runs the lookup.
			if ( e.KeyChar == '\r' && this.tskcodTextBox.Focused )
			{
				this.SelectNextControl( this.ActiveControl, true, true, true, true );
				e.Handled = true;
			}
		}

		private void tskcodTextBox_Leave(object sender, System.EventArgs e)
		{
			// Tag holds the last code looked up, so leaving the box without changing it does not
			// reload. ClearScreen sets it to null so the next leave always looks up.
			if ( tskcodTextBox.Tag == null || (String)tskcodTextBox.Tag != tskcodTextBox.Text )
			{
				tskcodTextBox.Tag = tskcodTextBox.Text;

				// If the name comes back empty, recalcButton_Click treats that as no partner and
				// shows an empty list.
				tsknamTextBox.Text = torisakiMst.GetShortName( tskkbn, tskcodTextBox.Text.Trim() );

				recalcButton_Click( this, System.EventArgs.Empty );
			}
		}

		private void torisakiButton_Click(object sender, System.EventArgs e)
		{
			// Also runs on a double-click of the code box.
			TorisakiForm			torisakiForm = new TorisakiForm( tskkbn, true );

			if ( torisakiForm.ShowDialog() == DialogResult.OK )
			{
				// Tag is set before Text, so the later Leave sees no change and does not load the
				// rows a second time.
				tskcodTextBox.Tag = torisakiForm.SelectedRecord.tskcod;
				tskcodTextBox.Text = torisakiForm.SelectedRecord.tskcod;

				tsknamTextBox.Text = torisakiMst.GetShortName( torisakiForm.SelectedRecord );

				recalcButton_Click( this, System.EventArgs.Empty );
			}
		}

		private void prevButton_Click(object sender, System.EventArgs e)
		{
			// With an empty box, it starts from the highest code of this kind. Otherwise it takes
			// the greatest code below the current one, with quotes doubled inside the SQL literal.
			if ( tskcodTextBox.Text.Trim() == string.Empty )
			{
				torisakiMst.OpenSqlDataReader( String.Format( "select top 1 * from torisaki where tskkbn = {0} order by tskcod desc", tskkbn ) );
			}
			else
			{
				torisakiMst.OpenSqlDataReader( String.Format( "select top 1 * from torisaki where tskkbn = {0} and tskcod < '{1}' order by tskcod desc",
					tskkbn, tskcodTextBox.Text.Trim().Replace( "'", "''" ) ) );
			}

			TORISAKIREC		tskrec = new TORISAKIREC();
			bool			eof = torisakiMst.ReadSqlDataReader( tskrec );
			torisakiMst.CloseSqlDataReader();

			// The read returns true when a row was found. At the first code nothing changes.
			if ( eof )
			{
				tskcodTextBox.Tag = tskrec.tskcod;
				tskcodTextBox.Text = tskrec.tskcod;

				tsknamTextBox.Text = torisakiMst.GetShortName( tskrec );

				recalcButton_Click( this, System.EventArgs.Empty );
			}
		}

		private void nextButton_Click(object sender, System.EventArgs e)
		{
			// Takes the smallest code above the current one. With an empty box, the comparison
			// against '' selects the lowest code.
			torisakiMst.OpenSqlDataReader( String.Format( "select top 1 * from torisaki where tskkbn = {0} and tskcod > '{1}' order by tskcod",
				tskkbn, tskcodTextBox.Text.Trim().Replace( "'", "''" ) ) );

			TORISAKIREC		tskrec = new TORISAKIREC();
			bool			eof = torisakiMst.ReadSqlDataReader( tskrec );
			torisakiMst.CloseSqlDataReader();

			if ( eof )
			{
				tskcodTextBox.Tag = tskrec.tskcod;
				tskcodTextBox.Text = tskrec.tskcod;

				tsknamTextBox.Text = torisakiMst.GetShortName( tskrec );

				recalcButton_Click( this, System.EventArgs.Empty );
			}
		}

		private void recalcButton_Click(object sender, System.EventArgs e)
		{
			if ( this.syukeiNow ) return;
			this.syukeiNow = true;

			// An empty name means no valid partner, so the list is emptied instead of queried.
			if ( tsknamTextBox.Text == String.Empty )
			{
				syukeiRecList.Clear();
			}
			else
			{
				// The result is ignored; a cancelled load leaves the list empty, so the grid shows
				// no rows.
				CreateSyukeiRecList( true );
			}

			// Clears the selection, scrolls to the top and sets the row count to the list size, so
			// rows never point past the list.
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point( 0, 0 );
			scrollWnd.DataSize = new Size( scrollWnd.DataSize.Width, syukeiRecList.Count );
			scrollWnd.Invalidate();

			this.syukeiNow = false;
		}

		private void printButton_Click( object sender, System.EventArgs e )
		{
			Prg081Report		prg081Report = new Prg081Report();

			// Prints the rows as currently loaded, with the trdkbn of the last load.
			prg081Report.Print( this.trdkbn, this.tskcodTextBox.Text.Trim(), this.inphzk, this.syukeiRecList );
		}

		private void closeButton_Click( object sender, System.EventArgs e )
		{
			this.Close();
		}

		//--------------------------------------------------------------------
		// ScrollWnd
		//
		private void scrollWnd_DrawHeaderName(object sender, FenviVan.ScrollWndEventArgs e)
		{
			foreach ( ScrollWndField.FIELDINFO fld in scrollWndField.NameTitleFields )
			{
				if ( fld.Visible )
				{
					scrollWnd.DrawFrame( e.Graphics, fld.FrameRect, MyApplication.TitleBackBrush );
					scrollWnd.DrawText( e.Graphics, fld.Text, drawFont, MyApplication.TitleTextBrush, fld.TextRect, StringAlignment.Center, StringAlignment.Center );
				}
			}
		}

		private void scrollWnd_DrawHeader(object sender, FenviVan.ScrollWndEventArgs e)
		{
			foreach ( ScrollWndField.FIELDINFO fld in scrollWndField.DataTitleFields )
			{
				if ( fld.Visible )
				{
					Rectangle rctFrame = fld.FrameRect;
					Rectangle rctText = fld.TextRect;
					// Header fields scroll sideways with the data by the horizontal offset.
					rctFrame.X += e.Offset.X;
					rctText.X += e.Offset.X;

					// The zero-width last field is stretched to the window's right edge, but only
					// while it starts inside the window.
					if ( rctFrame.Width == 0 && rctFrame.Left < scrollWnd.Width )
					{
						rctFrame.Width = scrollWnd.Width - rctFrame.Left;
					}

					scrollWnd.DrawFrame( e.Graphics, rctFrame, MyApplication.TitleBackBrush );
					scrollWnd.DrawText( e.Graphics, fld.Text, drawFont, MyApplication.TitleTextBrush, rctText, StringAlignment.Center, StringAlignment.Center );
				}
			}
		}

		private void scrollWnd_DrawDataName(object sender, FenviVan.ScrollWndEventArgs e)
		{
			// 垂直
			int y = e.DrawRect.Y;
			// Name cells get a frame per visible row, highlighted on the selected row, and no
			// text.
			for ( int i = e.DrawRange.Top; i < e.DrawRange.Bottom; ++i )
			{
				Brush brsFrame = (i == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush);

				for ( int j = 0; j < scrollWndField.NameFields.Count; ++j )
				{
					ScrollWndField.FIELDINFO fld = scrollWndField.NameFields[j];

					if ( fld.Visible )
					{
						Rectangle rctFrame = fld.FrameRect;
						Rectangle rctText = fld.TextRect;
						rctFrame.Y += y;
						rctText.Y += y;

						scrollWnd.DrawFrame( e.Graphics, rctFrame, brsFrame );
					}
				}

				y += e.DrawRect.Height;
			}
		}

		private void scrollWnd_DrawData(object sender, FenviVan.ScrollWndEventArgs e)
		{
			// 垂直
			int y = e.DrawRect.Y;

			SYOHINREC shnrec = new SYOHINREC();

			for ( int i = e.DrawRange.Top; i < e.DrawRange.Bottom; ++i )
			{
				// Rows past the end of the list still get frames but no text.
				HANBAIREC hbrec = (i < syukeiRecList.Count ? syukeiRecList[i] : null);

				Brush brsFrame = (i == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush);
				Brush brsText = (i == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush);

				for ( int j = 0; j < scrollWndField.DataFields.Count; ++j )
				{
					ScrollWndField.FIELDINFO fld = scrollWndField.DataFields[j];

					if ( fld.Visible )
					{
						Rectangle rctFrame = fld.FrameRect;
						Rectangle rctText = fld.TextRect;
						rctFrame.X += e.Offset.X;
						rctFrame.Y += y;
						rctText.X += e.Offset.X;
						rctText.Y += y;

						if ( rctFrame.Width == 0 && rctFrame.Left < scrollWnd.Width )
						{
							rctFrame.Width = scrollWnd.Width - rctFrame.Left;
						}

						scrollWnd.DrawFrame( e.Graphics, rctFrame, brsFrame );

						if ( hbrec != null )
						{
							// The filler field never gets text. Columns 0 to 5 are drawn only on
							// the first line of each grpnum/inpnum pair, so for rows with pairs
							// (1,5), (1,5), (1,6) they appear on rows 0 and 2 only.
							if ( j < scrollWndField.DataFields.Count - 1
								&& (j >= 6 || i <= 0 || syukeiRecList[i - 1].grpnum != hbrec.grpnum || syukeiRecList[i - 1].inpnum != hbrec.inpnum) )
							{
								switch ( j )
								{
									case 0:
										// Shown as two-digit group and four-digit number; grpnum 1
										// and inpnum 23 give "01-0023".
										scrollWnd.DrawText( e.Graphics, String.Format( "{0:00}-{1:0000}", hbrec.grpnum, hbrec.inpnum ),
											drawFont, brsText, rctText, StringAlignment.Near, StringAlignment.Center );
										break;
									case 1:
									{
										// When the rows came from the trdkbn 1 query this shows
										// hizuke; otherwise it shows jchhzk.
										String strText = MyApplication.GetDateString( (trdkbn == 1 ? hbrec.hizuke : hbrec.jchhzk), "yy/MM/dd" );
										scrollWnd.DrawText( e.Graphics, strText, drawFont, brsText, rctText, StringAlignment.Near, StringAlignment.Center );
									}
										break;
									case 2:
									{
										String strText = MyApplication.GetDateString( hbrec.nouhzk, "yy/MM/dd" );
										scrollWnd.DrawText( e.Graphics, strText, drawFont, brsText, rctText, StringAlignment.Near, StringAlignment.Center );
									}
										break;
									case 3:
										scrollWnd.DrawText( e.Graphics, hbrec.denpno.ToString(), drawFont, brsText, rctText, StringAlignment.Far, StringAlignment.Center, false );
										break;
									case 4:
										scrollWnd.DrawText( e.Graphics, hbrec.stncod.ToString(), drawFont, brsText, rctText, StringAlignment.Far, StringAlignment.Center, false );
										break;
									case 5:
										// The branch name is looked up from the master for each
										// drawn cell on every repaint.
										scrollWnd.DrawText( e.Graphics, sitenMst.GetShortName( tskkbn, hbrec.tskcod, hbrec.stncod ), drawFont, brsText, rctText, StringAlignment.Near, StringAlignment.Center, false );
										break;
									case 6:
										scrollWnd.DrawText( e.Graphics, hbrec.shncod, drawFont, brsText, rctText, StringAlignment.Near, StringAlignment.Center, false );
										break;
									case 7:
										scrollWnd.DrawText( e.Graphics, hbrec.shnnam, drawFont, brsText, rctText, StringAlignment.Near, StringAlignment.Center, false );
										break;
									case 8:
										scrollWnd.DrawText( e.Graphics, hbrec.kikaku, drawFont, brsText, rctText, StringAlignment.Near, StringAlignment.Center, false );
										break;
									case 9:
										scrollWnd.DrawText( e.Graphics, MyApplication.IrisuString( hbrec.irisu ), drawFont, brsText, rctText, StringAlignment.Far, StringAlignment.Center, false );
										break;
									case 10:
										scrollWnd.DrawText( e.Graphics, MyApplication.SuryoString( hbrec.jsuryo ), drawFont, brsText, rctText, StringAlignment.Far, StringAlignment.Center, false );
										// This mark appears only in the QUAVEFEN edition, for
										// records with dnpkbn 9.
										if ( MyApplication.SpecialEdition == SpecialEdition.QUAVEFEN && hbrec.dnpkbn == 9 )
										{
											scrollWnd.DrawText( e.Graphics, "▲", drawFont, brsText, rctText, StringAlignment.Near, StringAlignment.Center, false );
										}
										break;
									case 11:
										// The corrected quantity is shown only where it differs
										// from the ordered quantity.
										if ( hbrec.suryo != hbrec.jsuryo )
										{
											scrollWnd.DrawText( e.Graphics, MyApplication.SuryoString( hbrec.suryo ), drawFont, brsText, rctText, StringAlignment.Far, StringAlignment.Center, false );
										}
										break;
									case 12:
										scrollWnd.DrawText( e.Graphics, MyApplication.TankaString( hbrec.tanka ), drawFont, brsText, rctText, StringAlignment.Far, StringAlignment.Center, false );
										break;
									case 13:
										scrollWnd.DrawText( e.Graphics, MyApplication.TankaString( hbrec.btanka ), drawFont, brsText, rctText, StringAlignment.Far, StringAlignment.Center, false );
										break;
								}
							}
						}
					}
				}

				y += e.DrawRect.Height;
			}
		}
		//
		//--------------------------------------------------------------------

		private void ClearScreen()
		{
			// A null Tag makes the next Leave reload even if the same code is typed again.
			tskcodTextBox.Tag = null;
			tskcodTextBox.Text = "";
			tsknamTextBox.Text = "";
			syukeiRecList.Clear();

			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point( 0, 0 );
			scrollWnd.DataSize = new Size( scrollWnd.DataSize.Width, 0 );
			scrollWnd.Invalidate();
		}

		//
		// 集計レコードリストを作成
		// (リターン値)
		//		true:	正常終了
		//		false:	キャンセルによる終了
		// 
		private bool CreateSyukeiRecList( bool showProgress )
		{
			syukeiRecList.Clear();

			// The trdkbn 1 query is tried first and the trdkbn 2 query only if it has no rows. The
			// field keeps whichever was tried last, so it is 2 when neither has rows.
			trdkbn = 1;		// 1:納品日

			// Quotes are doubled so the code can sit inside a SQL string literal.
			string tskcod = tskcodTextBox.Text.Trim().Replace( "'", "''" );

			// The date is written with ToShortDateString, so the literal takes the current
			// culture's short date format.
			string sql = String.Format( "select * from Hanbai where tskkbn = 1 and trdkbn = 1 and trdtyp = 0 and tskcod = '{0}' and inphzk = '{1}' and hatkbn = 1 and noukbn <> 2 and meikbn = 0 order by grpnum, inpnum, linnum",
				tskcod, inphzk.ToShortDateString() );
			hanbaiDat.OpenSqlDataReader( sql );
			// Checking HasRows before reading lets the fallback run without reading any row.
			if ( !hanbaiDat.SqlDataReaderHasRows )
			{
				hanbaiDat.CloseSqlDataReader();

				trdkbn = 2;		// 2:受注取込日

				sql = String.Format( "select * from Hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 and tskcod = '{0}' and inphzk = '{1}' and hatkbn = 1 and noukbn <> 2 and meikbn = 0 order by grpnum, inpnum, linnum",
					tskcod, inphzk.ToShortDateString() );
				hanbaiDat.OpenSqlDataReader( sql );
				if ( !hanbaiDat.SqlDataReaderHasRows )
				{
					hanbaiDat.CloseSqlDataReader();
					return true;		// 正常終了
				}
			}

			ProgressDialog progressDialog = null;

			if ( showProgress )
			{
				// The progress maximum comes from GetSelRecordCount on the same query text that is
				// read below.
				progressDialog = new ProgressDialog( this.Text, 0, MdoTable.GetSelRecordCount( sql ) );
				progressDialog.UpperMessage = "表示するデータを集計中です...";
				progressDialog.CancelButtonEnabled = true;
				progressDialog.Start();
			}

			HANBAIREC hbrec = new HANBAIREC();

			while ( hanbaiDat.ReadSqlDataReader( hbrec ) )
			{
				// hbrec is refilled on each read, so a clone is added in its place.
				syukeiRecList.Add( (HANBAIREC)hbrec.Clone() );

				if ( showProgress )
				{
					++progressDialog.Value;
					// On cancel, the partial rows are discarded, the reader and dialog are closed,
					// and false is returned.
					if ( progressDialog.CancelButtonClicked )
					{
						syukeiRecList.Clear();
						hanbaiDat.CloseSqlDataReader();
						progressDialog.Close();
						return false;		// キャンセルによる終了
					}
				}
			}

			hanbaiDat.CloseSqlDataReader();

			if ( showProgress )
			{
				progressDialog.Close();
			}

			return true;		// 正常終了
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's components container is disposed here; base.Dispose runs in
			// every case.
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the controls and wires the events. The constructor later replaces scrollWnd's
		/// header height, name width, unit sizes and data size set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.printButton = new System.Windows.Forms.Button();
			this.conditionButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.topPanel = new System.Windows.Forms.Panel();
			this.nextButton = new System.Windows.Forms.Button();
			this.prevButton = new System.Windows.Forms.Button();
			this.torisakiButton = new System.Windows.Forms.Button();
			this.torisakiLabel = new System.Windows.Forms.Label();
			this.tsknamTextBox = new FenviVan.MultiByteTextBox();
			this.tskcodTextBox = new System.Windows.Forms.TextBox();
			this.conditionLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.recalcButton = new System.Windows.Forms.Button();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(96, 3);
			this.printButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(80, 24);
			this.printButton.TabIndex = 1;
			this.printButton.Text = "印刷";
			this.printButton.UseVisualStyleBackColor = true;
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// conditionButton
			// 
			this.conditionButton.Location = new System.Drawing.Point(4, 3);
			this.conditionButton.Margin = new System.Windows.Forms.Padding(5);
			this.conditionButton.Name = "conditionButton";
			this.conditionButton.Size = new System.Drawing.Size(50, 24);
			this.conditionButton.TabIndex = 0;
			this.conditionButton.Text = "条件";
			this.conditionButton.UseVisualStyleBackColor = true;
			this.conditionButton.Click += new System.EventHandler(this.conditionButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(184, 3);
			this.closeButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(80, 24);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// topPanel
			// 
			this.topPanel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.topPanel.Controls.Add(this.nextButton);
			this.topPanel.Controls.Add(this.prevButton);
			this.topPanel.Controls.Add(this.torisakiButton);
			this.topPanel.Controls.Add(this.torisakiLabel);
			this.topPanel.Controls.Add(this.tsknamTextBox);
			this.topPanel.Controls.Add(this.tskcodTextBox);
			this.topPanel.Controls.Add(this.conditionLabel);
			this.topPanel.Controls.Add(this.conditionButton);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(5);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1016, 30);
			this.topPanel.TabIndex = 0;
			// 
			// nextButton
			// 
			this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.nextButton.Location = new System.Drawing.Point(990, 4);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(22, 22);
			this.nextButton.TabIndex = 7;
			this.nextButton.TabStop = false;
			this.nextButton.Text = "▼";
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// prevButton
			// 
			this.prevButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.prevButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.prevButton.Location = new System.Drawing.Point(968, 4);
			this.prevButton.Name = "prevButton";
			this.prevButton.Size = new System.Drawing.Size(22, 22);
			this.prevButton.TabIndex = 6;
			this.prevButton.TabStop = false;
			this.prevButton.Text = "▲";
			this.prevButton.UseVisualStyleBackColor = true;
			this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
			// 
			// torisakiButton
			// 
			this.torisakiButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.torisakiButton.Location = new System.Drawing.Point(946, 4);
			this.torisakiButton.Name = "torisakiButton";
			this.torisakiButton.Size = new System.Drawing.Size(22, 22);
			this.torisakiButton.TabIndex = 5;
			this.torisakiButton.TabStop = false;
			this.torisakiButton.Text = "...";
			this.torisakiButton.UseVisualStyleBackColor = true;
			this.torisakiButton.Click += new System.EventHandler(this.torisakiButton_Click);
			// 
			// torisakiLabel
			// 
			this.torisakiLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.torisakiLabel.AutoSize = true;
			this.torisakiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.torisakiLabel.Location = new System.Drawing.Point(621, 8);
			this.torisakiLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.torisakiLabel.Name = "torisakiLabel";
			this.torisakiLabel.Size = new System.Drawing.Size(52, 15);
			this.torisakiLabel.TabIndex = 2;
			this.torisakiLabel.Text = "取引先";
			// 
			// tsknamTextBox
			// 
			this.tsknamTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.tsknamTextBox.Location = new System.Drawing.Point(746, 4);
			this.tsknamTextBox.MaxLength = 40;
			this.tsknamTextBox.Name = "tsknamTextBox";
			this.tsknamTextBox.ReadOnly = true;
			this.tsknamTextBox.Size = new System.Drawing.Size(200, 22);
			this.tsknamTextBox.TabIndex = 4;
			this.tsknamTextBox.TabStop = false;
			// 
			// tskcodTextBox
			// 
			this.tskcodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tskcodTextBox.Location = new System.Drawing.Point(677, 4);
			this.tskcodTextBox.MaxLength = 8;
			this.tskcodTextBox.Name = "tskcodTextBox";
			this.tskcodTextBox.Size = new System.Drawing.Size(69, 22);
			this.tskcodTextBox.TabIndex = 3;
			this.tskcodTextBox.DoubleClick += new System.EventHandler(this.torisakiButton_Click);
			this.tskcodTextBox.Leave += new System.EventHandler(this.tskcodTextBox_Leave);
			// 
			// conditionLabel
			// 
			this.conditionLabel.AutoSize = true;
			this.conditionLabel.Location = new System.Drawing.Point(56, 7);
			this.conditionLabel.Name = "conditionLabel";
			this.conditionLabel.Size = new System.Drawing.Size(0, 15);
			this.conditionLabel.TabIndex = 1;
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.recalcButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Controls.Add(this.printButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 444);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
			this.bottomPanel.TabIndex = 2;
			// 
			// recalcButton
			// 
			this.recalcButton.Location = new System.Drawing.Point(8, 3);
			this.recalcButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.recalcButton.Name = "recalcButton";
			this.recalcButton.Size = new System.Drawing.Size(80, 24);
			this.recalcButton.TabIndex = 0;
			this.recalcButton.Text = "再計算";
			this.recalcButton.UseVisualStyleBackColor = true;
			this.recalcButton.Click += new System.EventHandler(this.recalcButton_Click);
			// 
			// scrollWnd
			// 
			this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
			this.scrollWnd.DataSize = new System.Drawing.Size(100, 100);
			this.scrollWnd.DataUnitHeight = 16;
			this.scrollWnd.DataUnitWidth = 100;
			this.scrollWnd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollWnd.FooterHeight = 0;
			this.scrollWnd.HeaderHeight = 20;
			this.scrollWnd.Location = new System.Drawing.Point(0, 30);
			this.scrollWnd.Margin = new System.Windows.Forms.Padding(5);
			this.scrollWnd.Name = "scrollWnd";
			this.scrollWnd.NameWidth = 200;
			this.scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.scrollWnd.SelectedColumnIndex = -1;
			this.scrollWnd.SelectedColumnRecord = null;
			this.scrollWnd.SelectedRowIndex = -1;
			this.scrollWnd.SelectedRowRecord = null;
			this.scrollWnd.Size = new System.Drawing.Size(1016, 414);
			this.scrollWnd.TabIndex = 1;
			this.scrollWnd.Text = "scrollWnd1";
			this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			// 
			// Prg081Form
			// 

			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 474);
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.bottomPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "Prg081Form";
			this.Text = "ＥＯＳ受注一覧表";
			this.Shown += new System.EventHandler(this.Prg081Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg081Form_KeyPress);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
