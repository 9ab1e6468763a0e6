/*
 * Shows, recalculates, hand-edits and clears period consumption-tax records (Hanbai rows with
 * trdkbn 4 dated at the period end) for every customer selected in the condition dialog. When the
 * form is shown, the condition dialog opens first. CreateSyukeiRecList then reads the stored
 * records into hanbaiRecList, one row per customer, branch and category, with a total row appended
 * last. The scrollWnd draw handlers paint that list. When nothing is stored yet,
 * calculateCommand_Click rebuilds the records from credit sales through CalcKikanZei. In
 * direct-edit mode, BeginEdit and EndEdit move a floating numericBox over a tax cell and write the
 * new value back to both the list and the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using FenviVan;

namespace Fine
{
	public partial class Prg021Form : Form
	{
		/// <summary>
		/// One display row: either a customer/branch/category group (recdid 0) or the grand total
		/// appended last (recdid 99), holding outer-tax bases and taxes, inner-tax amounts and
		/// light-oil quantity and tax.
		/// </summary>
		public class SYUKEIREC
		{
			/// <summary>
			/// 0 for a data row, 99 for the total row; the draw handlers and BeginEdit branch on
			/// whether it is non-zero.
			/// </summary>
			public byte recdid ;
			public string tskcod = "" ;
			public short stncod ;
			public short buncod ;
			public int sotozeiSyohin1 ;
			public int sotozeiSyohin2 ;
			/// <summary>
			/// Inner-tax amounts come from the comma-separated shnnam text of the stored tax
			/// record, and they include tax; the grid shows uchizeiSyohin1 - uchizei1 as the
			/// taxable base.
			/// </summary>
			public int uchizeiSyohin1 ;
			public int uchizeiSyohin2 ;
			public int hikazeiKingaku ;
			/// <summary>
			/// Derived as kingak - szegak of the stored record, because EndEdit saves kingak as
			/// sotozei1 + sotozei2.
			/// </summary>
			public int sotozei1 ;
			public int sotozei2 ;
			public int uchizei1 ;
			public int uchizei2 ;
			public int ksuryo ;
			public int kzegak ;
		}

		/// <summary>
		/// Customer kind, 0 or 1, taken from the first command-line argument; it also indexes the
		/// per-kind condition arrays.
		/// </summary>
		private byte tskkbn ;
		private Conditions conditions ;
		/// <summary>
		/// Grid rows in display order; whenever the list is non-empty, its last element is the
		/// total row, and EndEdit relies on that.
		/// </summary>
		private List<SYUKEIREC> hanbaiRecList = new List<SYUKEIREC>() ;
		private DateTime bgnday ;
		private DateTime endday ;
		/// <summary>
		/// Set from the customer master in the constructor for the initial layout;
		/// CreateSyukeiRecList later resets it from the loaded data, and it is passed on to the
		/// report.
		/// </summary>
		private bool sitenExist ;
		private bool bunruiExist ;
		private bool editable ;
		private bool editModified = false ;
		/// <summary>
		/// Which tax column is being edited: 0 and 1 are standard and reduced outer tax, 2 and 3
		/// are standard and reduced inner tax.
		/// </summary>
		private int inputKind ;
		/// <summary>
		/// Row being edited, or -1 when no edit is open; EndEdit saves nothing while it is -1.
		/// </summary>
		private int currentIndex = -1 ;
		/// <summary>
		/// Index in DataFields of the first tax-amount column; the four editable tax columns sit at
		/// 3, 5, 7 and 9.
		/// </summary>
		private int firstZeiItem = 3 ;
		private Font drawFont ;
		private ScrollWndField scrollWndField ;
		private SitenMst     sitenMst       = new SitenMst() ;
		private TorisakiMst  torisakiMst    = new TorisakiMst() ;
		/// <summary>
		/// A second customer master used only to look up names while drawing, so it is kept apart
		/// from torisakiMst, whose reader the loops open and close.
		/// </summary>
		private TorisakiMst  torisakiMst2   = new TorisakiMst() ;
		private HanbaiDat    hanbaiDat      = new HanbaiDat() ;
		private HanbaiDat    hanbaiDat2     = new HanbaiDat() ;

		private System.ComponentModel.IContainer components ;
		private Button printButton ;
		private Button conditionButton ;
		private ScrollWnd scrollWnd ;
		private Button closeButton ;
		private Panel topPanel ;
		private Panel bottomPanel ;
		private Label conditionLabel ;
		private NumericTextBox numericBox ;
		private Button editButton ;
		private ContextMenuStrip editMenu ;
		private ToolStripMenuItem calculateCommand ;
		private ToolStripMenuItem modifyCommand ;
		private ToolStripSeparator toolStripSeparator1 ;
		private ToolStripMenuItem allCrearCommand ;

		public Prg021Form( string[] args )
		{
			InitializeComponent() ;

			// A missing, non-numeric or out-of-range argument falls back to kind 0.
			if( args.Length == 0 || ! byte.TryParse( args[ 0 ], out tskkbn ) ||
				tskkbn < 0 || tskkbn > 1 ) {
				tskkbn = 0 ;
			}

			// Probes for any customer of this kind using branch-wise calculation (szecal 3), to
			// decide whether the branch column starts out visible.
			torisakiMst.OpenSqlDataReader( string.Format(
						 "select top 1 * from torisaki where tskkbn = {0} and szecal = 3", tskkbn ) ) ;
			sitenExist = torisakiMst.SqlDataReaderHasRows ;
			torisakiMst.CloseSqlDataReader() ;

			// Likewise, szecal 4 (branch and category) decides whether the category column starts
			// out visible.
			torisakiMst.OpenSqlDataReader( string.Format(
						 "select top 1 * from torisaki where tskkbn = {0} and szecal = 4", tskkbn ) ) ;
			bunruiExist = torisakiMst.SqlDataReaderHasRows ;
			torisakiMst.CloseSqlDataReader() ;

			Text = "期間消費税計算" ;

			drawFont = ApplicationFont.CreateFixedPitchFont(
					   new Font( "MS ゴシック", 11, GraphicsUnit.Point ) ) ;

			Graphics graphics = scrollWnd.CreateGraphics() ;
			// Measuring "MM" minus "M" gives the advance of one fixed-pitch character without the
			// padding MeasureString adds, which is the grid's column unit.
			int columnWidth = ( int )graphics.MeasureString( "MM", drawFont ).Width
							  - ( int )graphics.MeasureString( "M", drawFont ).Width ;
			// Row height is 1.4 times the glyph height plus one pixel in integer arithmetic; for a
			// height of 15 this gives 15*14/10+1 = 22.
			int rowHeight = ( int )graphics.MeasureString( "M", drawFont ).Height
							* 14 / 10 + 1 ;

			scrollWndField = new ScrollWndField( columnWidth, rowHeight ) ;
			// Title and data fields are added in a fixed order, and the indexes used later depend
			// on it: title fields 2, 5, 8 and 11 are the four tax-group headings, and data fields
			// 2 to 9 are base/tax pairs.
			scrollWndField.AddNameTitleField( "H", 0, 0, 9, 2, 0.5, 0, 0.5, 0, "コード",
											  true ) ;
			scrollWndField.AddNameTitleField( "H", 0, 0, 25, 2, 0.5, 0, 0.5, 0,
						MyApplication.GetTorisakiKindName( tskkbn ) + "名", true ) ;
			scrollWndField.AddDataTitleField( "H", 0, 0, 9, 2, 0.5, 0, 0.5, 0, "支店名",
											  sitenExist ) ;
			scrollWndField.AddDataTitleField( "H", 0, 0, 5, 2, 0.5, 0, 0.5, 0, "分類",
											  bunruiExist ) ;
			scrollWndField.AddDataTitleField( "H", 0, 0, 30, 1, 0.5, 0, 0.5, 0,
											  "標準課税(外税)", true ) ;
			scrollWndField.AddDataTitleField( "V", 0, 0, 15, 1, 0.5, 0, 0.5, 0,
											  "課税対象額", true ) ;
			scrollWndField.AddDataTitleField( "H", 0, 0, 15, 1, 0.5, 0, 0.5, 0,
											  "消費税額", true ) ;
			// The inner-tax title and data fields start hidden and are shown only when
			// CreateSyukeiRecList finds non-zero inner-tax totals.
			scrollWndField.AddDataTitleField( "H", 0, -1, 30, 1, 0.5, 0, 0.5, 0,
											  "軽減課税(外税)", true ) ;
			scrollWndField.AddDataTitleField( "V", 0, 0, 15, 1, 0.5, 0, 0.5, 0,
											  "課税対象額", true ) ;
			scrollWndField.AddDataTitleField( "H", 0, 0, 15, 1, 0.5, 0, 0.5, 0,
											  "消費税額", true ) ;
			scrollWndField.AddDataTitleField( "H", 0, -1, 30, 1, 0.5, 0, 0.5, 0,
											  "標準課税(内税)", false ) ;
			scrollWndField.AddDataTitleField( "V", 0, 0, 15, 1, 0.5, 0, 0.5, 0,
											  "課税対象額", false ) ;
			scrollWndField.AddDataTitleField( "H", 0, 0, 15, 1, 0.5, 0, 0.5, 0,
											  "消費税額", false ) ;
			scrollWndField.AddDataTitleField( "H", 0, -1, 30, 1, 0.5, 0, 0.5, 0,
											  "軽減課税(内税)", false ) ;
			scrollWndField.AddDataTitleField( "V", 0, 0, 15, 1, 0.5, 0, 0.5, 0,
											  "課税対象額", false ) ;
			scrollWndField.AddDataTitleField( "H", 0, 0, 15, 1, 0.5, 0, 0.5, 0,
											  "消費税額", false ) ;
			// A zero-width last field; the draw handlers stretch it to the right edge of the
			// window.
			scrollWndField.AddDataTitleField( "H", 0, -1, 0, 2, 0.5, 0, 0.5, 0, "", true ) ;

			scrollWndField.AddNameField( "H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true ) ;
			scrollWndField.AddNameField( "H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "取引先名",
										 true ) ;
			scrollWndField.AddDataField( "H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "支店名",
										 sitenExist ) ;
			scrollWndField.AddDataField( "H", 0, 0, 5, 1, 0.3, 0, 0.3, 0, "分類",
										 bunruiExist ) ;
			scrollWndField.AddDataField( "H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "課税対象額",
										 true ) ;
			scrollWndField.AddDataField( "H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "消費税額",
										 true ) ;
			scrollWndField.AddDataField( "H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "課税対象額",
										 true ) ;
			scrollWndField.AddDataField( "H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "消費税額",
										 true ) ;
			scrollWndField.AddDataField( "H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "課税対象額",
										 false ) ;
			scrollWndField.AddDataField( "H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "消費税額",
										 false ) ;
			scrollWndField.AddDataField( "H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "課税対象額",
										 false ) ;
			scrollWndField.AddDataField( "H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "消費税額",
										 false ) ;
			scrollWndField.AddDataField( "H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true ) ;

			scrollWndField.RecalcLayout() ;

			scrollWnd.HeaderHeight  = rowHeight * 2 ;
			scrollWnd.NameWidth     = scrollWndField.NameWidth ;
			scrollWnd.DataUnitWidth = columnWidth ;
			scrollWnd.DataUnitHeight = rowHeight ;
			// Width in column units, rounded up: a DataWidth of 1000 with an 8-pixel unit gives
			// 999/8+1 = 125. The row count stays 0 until data is loaded.
			scrollWnd.DataSize = new Size(
				 	    ( scrollWndField.DataWidth - 1 ) / scrollWnd.DataUnitWidth + 1, 0 ) ;

			numericBox.Font = drawFont ;
		}


		protected override void Dispose( bool disposing )
		{
			// Standard designer disposal of the component container, which owns the context menu.
			if( disposing && ( components != null ) ) {
				components.Dispose() ;
			}
			base.Dispose( disposing ) ;
		}


		/// <summary>
		/// Doubles single quotes so that codes can be placed inside the quoted SQL literals built
		/// with string.Format; null becomes an empty string. For example, O'Neil becomes O''Neil.
		/// </summary>
		private static string EscapeSql( string value )
		{
			return ( value ?? "" ).Replace( "'", "''" ) ;
		}


		/// <summary>
		/// Opens the condition dialog as soon as the form appears; passing this as the sender makes
		/// a cancel close the whole form.
		/// </summary>
		private void Prg021Form_Shown( object sender, EventArgs e )
		{
			conditionButton_Click( this, null ) ;
		}


		/// <summary>
		/// Shows the condition dialog until the user cancels or picks a period that does not span
		/// the company's tax-revision date, then reloads the grid.
		/// </summary>
		private void conditionButton_Click( object sender, EventArgs e )
		{
			for( ;; ) {
				ConditionWnd conditionWnd = new ConditionWnd( ConditionWnd.Usage.Display ) ;
				conditionWnd.AddPane( new ConditionPaneSeikyuKikan( tskkbn ) ) ;
				conditionWnd.AddPane( new ConditionPaneTorisaki( tskkbn, 0, 0 ) ) ;

				ConditionDialog dialog = new ConditionDialog( "期間消費税計算の条件設定",
															  conditionWnd ) ;
				if( dialog.ShowDialog() != DialogResult.OK ) {
					// Only the initial call from Prg021Form_Shown closes the form on cancel;
					// cancelling from the button keeps the previous conditions and data.
					if( sender == this ) {
						Close() ;
					}
					return ;
				}

				conditionWnd.SaveConditions() ;

				// The period may not straddle CompanySetting.szeday. For example, a start before
				// the revision date and an end on or after it shows the error and reopens the
				// dialog.
				if( MyApplication.Conditions.bgnday[ tskkbn, 5 ] < CompanySetting.szeday
				&&  MyApplication.Conditions.endday[ tskkbn, 5 ] >= CompanySetting.szeday ) {
				     ApplicationMessage.ShowErrorMessage(
					 "消費税計算の期間が消費税改定日を跨いでいます。\r\n消費税改定日の前日で区切って計算して下さい。" ) ;
					continue ;
				}
				break ;
			}

			// A clone keeps this form's period fixed even if the shared application conditions
			// change later.
			conditions = MyApplication.Conditions.Clone() ;

			bgnday = conditions.bgnday[ tskkbn, 5 ] ;
			endday = conditions.endday[ tskkbn, 5 ] ;

			conditionLabel.Text = String.Format( "期間:自{0}～至{1} 締日区分:{2:00}",
									MyApplication.GetDateString( bgnday, null ),
									MyApplication.GetDateString( endday, null ),
		  							conditions.simkbn[ tskkbn ] ) ;

			// CreateSyukeiRecList returns false when no stored period-tax record exists for any
			// listed customer. In that case, calculation starts at once without a confirmation,
			// because the sender is this form.
			if( CreateSyukeiRecList() == false ) {
				calculateCommand_Click( this, EventArgs.Empty ) ;
			}
		}


		private void editButton_Click( object sender, EventArgs e )
		{
			// The check mark on the menu mirrors the current direct-edit state.
			modifyCommand.Checked = editable ;
			editMenu.Show( bottomPanel, editButton.Location,
						   ToolStripDropDownDirection.AboveRight ) ;
		}


		private void printButton_Click( object sender, EventArgs e )
		{
			Prg021Report report = new Prg021Report() ;

			// The report receives the current list, including its trailing total row, together
			// with the column-visibility flags.
			report.Print( tskkbn, conditions, bgnday, endday, hanbaiRecList,
						  sitenExist, bunruiExist ) ;
		}


		private void closeButton_Click( object sender, EventArgs e )
		{
			Close() ;
		}


		private void scrollWnd_DrawHeaderName( object sender, ScrollWndEventArgs e )
		{
			// Draws the fixed header over the code and name columns; hidden fields are skipped.
			foreach( ScrollWndField.FIELDINFO field in scrollWndField.NameTitleFields ) {
				if( field.Visible == false ) continue ;

				scrollWnd.DrawFrame( e.Graphics, field.FrameRect,
									 MyApplication.TitleBackBrush ) ;
				scrollWnd.DrawText( e.Graphics, field.Text, drawFont,
									MyApplication.TitleTextBrush,
									field.TextRect, StringAlignment.Center,
									StringAlignment.Center, true ) ;
			}
		}


		private void scrollWnd_DrawHeader( object sender, ScrollWndEventArgs e )
		{
			foreach( ScrollWndField.FIELDINFO field in scrollWndField.DataTitleFields ) {
				if( field.Visible == false ) continue ;

				Rectangle frameRect = field.FrameRect ;
				Rectangle textRect  = field.TextRect ;

				// Data headers scroll horizontally, so every field is shifted by the grid's scroll
				// offset.
				frameRect.X += e.Offset.X ;
				textRect.X  += e.Offset.X ;

				// Stretches the zero-width filler field to the window's right edge whenever it
				// starts inside the window.
				if( frameRect.Width == 0 && frameRect.Left < scrollWnd.Width ) {
					frameRect.Width = scrollWnd.Width - frameRect.Left ;
				}

				scrollWnd.DrawFrame( e.Graphics, frameRect,
									 MyApplication.TitleBackBrush ) ;

				scrollWnd.DrawText( e.Graphics, field.Text, drawFont,
									MyApplication.TitleTextBrush,
									textRect, StringAlignment.Center,
									StringAlignment.Center, true ) ;
			}
		}


		/// <summary>
		/// Paints the code and name columns for the visible rows; rows past the end of the list get
		/// empty frames only.
		/// </summary>
		private void scrollWnd_DrawDataName( object sender, ScrollWndEventArgs e )
		{
			int y = e.DrawRect.Y ;
			for( int i = e.DrawRange.Top ; i < e.DrawRange.Bottom ; i++, y += e.DrawRect.Height ) {
				SYUKEIREC syukeiRec = ( i < hanbaiRecList.Count ? hanbaiRecList[ i ] : null ) ;

				// The selected row uses the cursor colours, and the total row (recdid non-zero)
				// uses the total colours.
				Brush backBrush = ( i == scrollWnd.SelectedRowIndex ?
									  MyApplication.CursorBackBrush :
									  syukeiRec == null || syukeiRec.recdid == 0 ?
										MyApplication.NameBackBrush :
										MyApplication.NameTotalBackBrush ) ;

				Brush textBrush = ( i == scrollWnd.SelectedRowIndex ?
									  MyApplication.CursorTextBrush :
									  syukeiRec == null || syukeiRec.recdid == 0 ?
										MyApplication.NameTextBrush :
										MyApplication.NameTotalTextBrush ) ;

				for( int j = 0 ; j < scrollWndField.NameFields.Count ; j++ ) {
					ScrollWndField.FIELDINFO field = scrollWndField.NameFields[ j ] ;
					if( field.Visible == false ) continue ;

					Rectangle frameRect = field.FrameRect ;
					Rectangle textRect  = field.TextRect ;
					frameRect.Y += y ;
					textRect.Y  += y ;

					scrollWnd.DrawFrame( e.Graphics, frameRect, backBrush ) ;

					if( syukeiRec == null )  continue ;

					switch( j ) {
					case 0 :
						//-------- コード --------
						if( syukeiRec.recdid != 0 ) break ;

						scrollWnd.DrawText( e.Graphics, syukeiRec.tskcod, drawFont,
							    textBrush, textRect, StringAlignment.Near,
								StringAlignment.Center, false ) ;
						break ;
					case 1 :
						//-------- 取引先名 --------
						if( syukeiRec.recdid == 0 ) {
							scrollWnd.DrawText( e.Graphics,
												torisakiMst2.GetShortName(
									   					tskkbn, syukeiRec.tskcod ),
										drawFont, textBrush, textRect,
										StringAlignment.Near, StringAlignment.Center,
										false ) ;
						}
						else {
							scrollWnd.DrawText( e.Graphics, "※合\u3000\u3000\u3000計※",
										drawFont, textBrush, textRect,
										StringAlignment.Center, StringAlignment.Center,
										true ) ;
						}
				 		break ;
					}
				}
			}
		}


		/// <summary>
		/// Paints the scrolling data columns for the visible rows, one field at a time, indexed by
		/// the DataFields order set up in the constructor.
		/// </summary>
		private void scrollWnd_DrawData( object sender, ScrollWndEventArgs e )
		{
			int y = e.DrawRect.Y ;
			for( int i = e.DrawRange.Top ; i < e.DrawRange.Bottom ; i++, y += e.DrawRect.Height ) {
				SYUKEIREC syukeiRec = ( i < hanbaiRecList.Count ? hanbaiRecList[ i ] : null ) ;

				Brush backBrush = ( i == scrollWnd.SelectedRowIndex ?
									  MyApplication.CursorBackBrush :
									  syukeiRec == null || syukeiRec.recdid == 0 ?
										MyApplication.DataBackBrush :
										MyApplication.DataTotalBackBrush ) ;

				Brush textBrush = ( i == scrollWnd.SelectedRowIndex ?
									  MyApplication.CursorTextBrush :
									  syukeiRec == null || syukeiRec.recdid == 0 ?
										MyApplication.DataTextBrush :
										MyApplication.DataTotalTextBrush ) ;

				for( int j = 0 ; j < scrollWndField.DataFields.Count ; j++ ) {
					ScrollWndField.FIELDINFO field = scrollWndField.DataFields[ j ] ;
					if( field.Visible == false ) continue ;

					Rectangle frameRect = field.FrameRect ;
					Rectangle textRect  = field.TextRect ;

					frameRect.X += e.Offset.X ;
					textRect.X  += e.Offset.X ;

					frameRect.Y += y ;
					textRect.Y  += y ;

					if( frameRect.Width == 0 && frameRect.Left < scrollWnd.Width ) {
						frameRect.Width = scrollWnd.Width - frameRect.Left ;
					}

					scrollWnd.DrawFrame( e.Graphics, frameRect, backBrush ) ;

					// The last data field is the blank filler and only gets its frame.
					if( syukeiRec == null  ||  j == scrollWndField.DataFields.Count - 1 ) {
						continue ;
					}

					switch( j ) {
					case 0 :
						//-------- 支店名 --------
						scrollWnd.DrawText( e.Graphics,
								sitenMst.GetShortName(
								   				tskkbn, syukeiRec.tskcod, syukeiRec.stncod ),
								drawFont, textBrush, textRect, StringAlignment.Near,
								StringAlignment.Center, false ) ;
						break ;
					case 1 :
						//-------- 分類 --------
						scrollWnd.DrawText( e.Graphics,
								   syukeiRec.buncod.ToString( "####" ), drawFont,
								   textBrush, textRect, StringAlignment.Far,
								   StringAlignment.Center, false ) ;
						break ;
					case 2 :
						//-------- 標準課税(外税)課税対象額 --------
						scrollWnd.DrawText( e.Graphics,
								   syukeiRec.sotozeiSyohin1.ToString( "#,###,##0" ), drawFont,
								   textBrush, textRect, StringAlignment.Far,
								   StringAlignment.Center, false ) ;
						break ;
					case 3 :
						//-------- 標準課税(外税)消費税額 --------
						scrollWnd.DrawText( e.Graphics, syukeiRec.sotozei1.ToString( "#,###,##0" ), drawFont,
								   textBrush, textRect, StringAlignment.Far,
								   StringAlignment.Center, false ) ;
						break ;
					case 4 :
						//-------- 軽減課税(外税)課税対象額 --------
						scrollWnd.DrawText( e.Graphics,
								   syukeiRec.sotozeiSyohin2.ToString( "#,###,##0" ), drawFont,
								   textBrush, textRect, StringAlignment.Far,
								   StringAlignment.Center, false ) ;
						break ;
					case 5 :
						//-------- 軽減課税(外税)消費税額 --------
						scrollWnd.DrawText( e.Graphics, syukeiRec.sotozei2.ToString( "#,###,##0" ), drawFont,
								   textBrush, textRect, StringAlignment.Far,
								   StringAlignment.Center, false ) ;
						break ;
					case 6 :
						//-------- 標準課税(内税)課税対象額 --------
						scrollWnd.DrawText( e.Graphics,
								   ( syukeiRec.uchizeiSyohin1 - syukeiRec.uchizei1 ).ToString( "#,###,##0" ), drawFont,
								   textBrush, textRect, StringAlignment.Far,
								   StringAlignment.Center, false ) ;
						break ;
					case 7 :
						//-------- 標準課税(内税)消費税額 --------
						scrollWnd.DrawText( e.Graphics, syukeiRec.uchizei1.ToString( "#,###,##0" ), drawFont,
								   textBrush, textRect, StringAlignment.Far,
								   StringAlignment.Center, false ) ;
						break ;
					case 8 :
						//-------- 軽減課税(内税)課税対象額 --------
						scrollWnd.DrawText( e.Graphics,
								   ( syukeiRec.uchizeiSyohin2 - syukeiRec.uchizei2 ).ToString( "#,###,##0" ), drawFont,
								   textBrush, textRect, StringAlignment.Far,
								   StringAlignment.Center, false ) ;
						break ;
					case 9 :
						//-------- 軽減課税(内税)消費税額 --------
						scrollWnd.DrawText( e.Graphics, syukeiRec.uchizei2.ToString( "#,###,##0" ), drawFont,
								   textBrush, textRect, StringAlignment.Far,
								   StringAlignment.Center, false ) ;
						break ;
					}
				}
			}
		}


		/// <summary>
		/// Any move of the selected row commits the open edit first.
		/// </summary>
		private void scrollWnd_RowIndexChanged( object sender, EventArgs e )
		{
			EndEdit() ;
		}


		private void scrollWnd_DataPositionChanging( object sender, EventArgs e )
		{
			EndEdit() ;
		}


		/// <summary>
		/// After scrolling, the edit box is rebuilt at the new position, or not shown at all if the
		/// row left the fully visible area.
		/// </summary>
		private void scrollWnd_DataPositionChanged( object sender, EventArgs e )
		{
			EndEdit() ;
			BeginEdit() ;
		}


		private void scrollWnd_MouseClick( object sender, MouseEventArgs e )
		{
			// A right click opens the edit menu at the mouse position.
			if( e.Button == MouseButtons.Right ) {
				modifyCommand.Checked = editable ;
				editMenu.Show( scrollWnd, e.Location ) ;
			}
		 	// A left click in edit mode commits any open edit, then opens the box only if the
		 	// click falls in one of the four tax-amount columns.
		 	if( e.Button == MouseButtons.Left ) {
				if( editable == false ) return ;

				EndEdit() ;

				int x = 0, y = 0 ;
				Rectangle frameRect = new Rectangle() ;
				// Converts the click into data-unit coordinates; x is compared with each tax
				// field's unit range.
				scrollWnd.GetPointDataInfo( e.Location, ref x, ref y, ref frameRect ) ;

				for( int i = 0 ; i < 4 ; i++ ) {
					ScrollWndField.FIELDINFO field =
					   scrollWndField.DataFields[ firstZeiItem + i * 2 ] ;
					if( x >= field.FrameUnitRect.Left && x < field.FrameUnitRect.Right ) {
						inputKind = i ;
						BeginEdit() ;
						break ;
					}
				}
			}
		}


		/// <summary>
		/// Commits before switching, so a pending value is saved. Turning edit mode on opens the
		/// box on the selected row right away; turning it off makes BeginEdit do nothing.
		/// </summary>
		private void modifyCommand_Click( object sender, EventArgs e )
		{
			EndEdit() ;
			editable = ! editable ;
			BeginEdit() ;
		}


		/// <summary>
		/// Deletes the stored period tax of every customer the conditions select, whatever its
		/// calculation method, after a confirmation.
		/// </summary>
		private void allCrearCommand_Click( object sender, EventArgs e )
		{
			if( ApplicationMessage.ConfirmExecution(
							conditionLabel.Text + " の期間消費税を削除しますか？",
							MessageBoxButtons.YesNo ) != DialogResult.Yes ) {
				return ;
			}

			string strSQL = MyApplication.GetTorisakiSelectStr(
							tskkbn, conditions, 0, 1, null ) ;
			ProgressDialog progressDialog = new ProgressDialog(
							Text, 0,	MdoTable.GetSelRecordCount( strSQL ) ) ;

			progressDialog.UpperMessage = "期間消費税を削除中です..." ;
			progressDialog.CancelButtonEnabled = true ;
			progressDialog.Start() ;
			
			TORISAKIREC torisakiRec = new TORISAKIREC() ;
			torisakiMst.OpenSqlDataReader( strSQL ) ;
			while( torisakiMst.ReadSqlDataReader( torisakiRec ) ) {
				DeleteKikanZei( torisakiRec.tskcod ) ;

				progressDialog.Value++ ;
				// Cancelling stops after the current customer. Rows already deleted stay deleted,
				// and the grid is not reloaded on this path.
				if( progressDialog.CancelButtonClicked ) {
					torisakiMst.CloseSqlDataReader() ;
					progressDialog.Close() ;
					return ;
				}
			}

			torisakiMst.CloseSqlDataReader() ;
			progressDialog.Close() ;

			// Reloads, so customers with a calculation method of 0, 3 or 4 reappear as empty,
			// editable rows.
			CreateSyukeiRecList() ;

			return ;
		}


		/// <summary>
		/// 取引先の endday 付けの期間消費税(trdkbn 4)を全て削除します。
		/// </summary>
		private void DeleteKikanZei( string tskcod )
		{
			// Selects by customer and period-end date only, so every branch and category record
			// and both the consumption-tax and light-oil rows are removed.
			string strSQL = String.Format(
					 "select * from Hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke = '{2}' and trdkbn = 4 order by stncod, buncod",
					 tskkbn, EscapeSql( tskcod ), endday.ToShortDateString() ) ;

			HANBAIREC hanbaiRec = new HANBAIREC() ;
			hanbaiDat.OpenSqlDataReader( strSQL ) ;
			while( hanbaiDat.ReadSqlDataReader( hanbaiRec ) ) {
				hanbaiDat.DeleteRecord( hanbaiRec ) ;
			}
			hanbaiDat.CloseSqlDataReader() ;
		}


		/// <summary>
		/// 消費税計算法が締日毎(0)・支店別(3)・支店別分類別(4)の取引先について期間消費税を
		/// 計算し直し、endday 付けの trdkbn 4 レコードとして保存します。
		/// 前の計算結果やダイレクト変更した値は置き換えられます。
		/// </summary>
		private void calculateCommand_Click( object sender, EventArgs e )
		{
			// Commits any open edit before its record is replaced.
			EndEdit() ;

			// 条件設定の直後(sender == this)は確認せずに計算します。
			if( sender != this && ApplicationMessage.ConfirmExecution(
							conditionLabel.Text + " の期間消費税を計算しますか？",
							MessageBoxButtons.YesNo ) != DialogResult.Yes ) {
				return ;
			}

			string strSQL = MyApplication.GetTorisakiSelectStr(
							tskkbn, conditions, 0, 1, null ) ;
			ProgressDialog progressDialog = new ProgressDialog(
							Text, 0,	MdoTable.GetSelRecordCount( strSQL ) ) ;

			progressDialog.UpperMessage = "期間消費税を計算中です..." ;
			progressDialog.CancelButtonEnabled = true ;
			progressDialog.Start() ;

			// Input numbers continue from today's highest grpnum-255 entry and advance by one for
			// each inserted record, so records written in one run get consecutive numbers.
			int inpnum = GetNextInpnum() ;
			TORISAKIREC torisakiRec = new TORISAKIREC() ;
			torisakiMst.OpenSqlDataReader( strSQL ) ;
			while( torisakiMst.ReadSqlDataReader( torisakiRec ) ) {
				// Only customers that use calculation methods 0, 3 or 4 get their records
				// replaced; all others are counted for progress and left alone.
				if( torisakiRec.szecal == 0 || torisakiRec.szecal == 3 ||
					torisakiRec.szecal == 4 ) {
					DeleteKikanZei( torisakiRec.tskcod ) ;

					foreach( HANBAIREC hanbaiRec in CalcKikanZei( torisakiRec, bgnday, endday ) ) {
						// These fixed values mark the rows as period-tax entries keyed by today's
						// input date, which is also what GetNextInpnum searches for.
						hanbaiRec.trdtyp = 0 ;
						hanbaiRec.inphzk = DateTime.Today ;
						hanbaiRec.grpnum = 255 ;
						hanbaiRec.inpnum = inpnum++ ;
						hanbaiDat.InsertRecord( hanbaiRec ) ;
					}
				}

				progressDialog.Value++ ;
				if( progressDialog.CancelButtonClicked ) {
					// Cancel leaves the customers already processed updated and still reloads the
					// grid with what is stored.
					break ;
				}
			}

			torisakiMst.CloseSqlDataReader() ;
			progressDialog.Close() ;

			CreateSyukeiRecList() ;
		}


		/// <summary>
		/// 取引先の bgnday～endday の掛売上(trdkbn 2, keskbn 0)から期間消費税を求め、
		/// endday 付けの期間消費税レコード(trdkbn 4、meikbn 3:消費税 4:軽油税)にして返します。
		/// 消費税計算法が支店別(3)なら支店毎、支店別分類別(4)なら支店・分類毎に作ります。
		/// 税は期間消費税計算単位(szetrm 0:期間毎 1:伝票毎 2:明細毎)毎に計算して合計します。
		/// 軽油税は軽油税計算法が締日毎(0)で税抜単価(ktkmod 0)のときだけ期間の数量から求めます。
		/// </summary>
		internal static List<HANBAIREC> CalcKikanZei( TORISAKIREC torisakiRec, DateTime bgnday, DateTime endday )
		{
			List<HANBAIREC> zeiRecList = new List<HANBAIREC>() ;
			// Method 3 groups by branch, and method 4 groups by branch and category; any other
			// method puts all rows into one group with branch and category 0.
			bool bySiten  = torisakiRec.szecal == 3 || torisakiRec.szecal == 4 ;
			bool byBunrui = torisakiRec.szecal == 4 ;
			// Per-line calculation (szetrm 2) passes 2 to TaxCompute.Calc, and any other unit
			// passes 1.
			byte szecal   = ( byte )( torisakiRec.szetrm == 2 ? 2 : 1 ) ;
			// A separate light-oil tax record is produced only under ktkmod 0 and kzecal 0.
			bool keiyuKikan = CompanySetting.ktkmod == 0 && CompanySetting.kzecal == 0 ;

			// The ORDER BY starts with stncod and buncod, so each group's rows arrive together,
			// and within a group the rows of one document are adjacent; the grouping loops below
			// depend on this.
			SqlCommand command = new SqlCommand(
				"select * from Hanbai where tskkbn = @tskkbn and tskcod = @tskcod and hizuke >= @bgnday and hizuke <= @endday and trdkbn = 2 and keskbn = 0 and noukbn <> 2 and meikbn <= 1 order by stncod, buncod, hizuke, trdtyp, inphzk, grpnum, inpnum, linnum",
				MdoConnection.GetOpenedConnection() ) ;
			command.Parameters.AddWithValue( "@tskkbn", torisakiRec.tskkbn ) ;
			command.Parameters.AddWithValue( "@tskcod", torisakiRec.tskcod ) ;
			command.Parameters.AddWithValue( "@bgnday", bgnday ) ;
			command.Parameters.AddWithValue( "@endday", endday ) ;
			HanbaiDat hanbaiDat = new HanbaiDat() ;
			hanbaiDat.OpenSqlDataReader( command ) ;

			HANBAIREC hanbaiRec = new HANBAIREC() ;
			bool dataExist = hanbaiDat.ReadSqlDataReader( hanbaiRec ) ;
			// The outer loop makes one group per branch/category key, the middle loop one tax unit
			// per pass, and the do-while collects the rows of that unit.
			while( dataExist ) {
				short stncod = bySiten  ? hanbaiRec.stncod : ( short )0 ;
				short buncod = byBunrui ? hanbaiRec.buncod : ( short )0 ;
				Tax tax = new Tax() ;
				decimal ksuryo = 0 ;

				while( dataExist && ( ! bySiten || hanbaiRec.stncod == stncod ) &&
					   ( ! byBunrui || hanbaiRec.buncod == buncod ) ) {
					// 計算単位の先頭の明細(期間毎ならまとまり全体が一つの単位)
					HANBAIREC topRec = ( HANBAIREC )hanbaiRec.Clone() ;
					TaxCompute taxCompute = new TaxCompute() ;
					decimal suryo = 0 ;
					do {
						taxCompute.Add( hanbaiRec ) ;
						if( MyApplication.IsKeiyuCode( hanbaiRec.shncod ) ) {
							suryo += hanbaiRec.suryo ;
						}
						dataExist = hanbaiDat.ReadSqlDataReader( hanbaiRec ) ;
					} while( dataExist && ( ! bySiten || hanbaiRec.stncod == stncod ) &&
							 ( ! byBunrui || hanbaiRec.buncod == buncod ) &&
							 ( torisakiRec.szetrm == 0 ||
							   hanbaiRec.trdtyp == topRec.trdtyp && hanbaiRec.inphzk == topRec.inphzk &&
							   hanbaiRec.grpnum == topRec.grpnum && hanbaiRec.inpnum == topRec.inpnum ) ) ;

					// A period unit is taxed at the period-end date, and a document unit at its
					// own date, which picks the rate in force then.
					DateTime hizuke = torisakiRec.szetrm == 0 ? endday : topRec.hizuke ;
					taxCompute.Calc( hizuke, szecal, torisakiRec.szehas,
						CompanySetting.ktkmod == 1 ? MyApplication.GetKeiyuzei( suryo, hizuke ) : 0 ) ;
					tax.AddTax( taxCompute.Tax ) ;
					ksuryo += suryo ;
				}

				HANBAIREC zeiRec = new HANBAIREC() ;
				zeiRec.tskkbn = torisakiRec.tskkbn ;
				zeiRec.trdkbn = 4 ;
				zeiRec.hizuke = endday ;
				zeiRec.tskcod = torisakiRec.tskcod ;
				zeiRec.stncod = stncod ;
				zeiRec.buncod = buncod ;
				// 税額がなければ消費税のレコードは作りません。
				if( tax.szegak1 != 0 || tax.szegak2 != 0 || tax.uzegak1 != 0 || tax.uzegak2 != 0 ) {
					// Cloned so that zeiRec stays unchanged and can become the light-oil record
					// below.
					HANBAIREC szeRec = ( HANBAIREC )zeiRec.Clone() ;
					szeRec.meikbn = ( byte )Fine_hman.MEIKBN.MEIKBN_SHOHIZEI ;
					tax.SetTaxToSyohizeiRec( szeRec ) ;
					zeiRecList.Add( szeRec ) ;
				}
				// The light-oil record carries the total quantity of the group, and its tax is
				// computed once at the period end.
				if( keiyuKikan && ksuryo != 0 ) {
					zeiRec.meikbn = ( byte )Fine_hman.MEIKBN.MEIKBN_KEIYUZEI ;
					zeiRec.suryo  = ksuryo ;
					zeiRec.kingak = MyApplication.GetKeiyuzei( ksuryo, endday ) ;
					zeiRecList.Add( zeiRec ) ;
				}
			}
			hanbaiDat.CloseSqlDataReader() ;

			return zeiRecList ;
		}


		private void numericBox_TextChanged( object sender, EventArgs e )
		{
			// Marks the box as changed, so EndEdit writes the value back.
			editModified = true ;
		}


		private void numericBox_KeyDown( object sender, KeyEventArgs e )
		{
			// Escape discards the edit: the box is hidden and currentIndex is cleared, so EndEdit
			// saves nothing.
			if( e.KeyCode == Keys.Escape ) {
				numericBox.Visible = false ;
				currentIndex = -1 ;
			}
			else if( e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return ||
				 	 e.KeyCode == Keys.Down ) {
				// Returns focus to the grid and sends the keys there, so the grid's own cursor
				// movement and its row and position events handle the commit and the next edit.
				scrollWnd.Focus() ;
				SendKeys.Send( "{Down}{Left}" ) ;
			}
			else if( e.KeyCode == Keys.Up ){
				scrollWnd.Focus() ;
				SendKeys.Send( "{Up}" ) ;
			}
		}


		private void numericBox_Leave( object sender, EventArgs e )
		{
			// When focus moves into the grid, its events already handle the commit, so EndEdit
			// runs here only when focus goes elsewhere.
			if( ActiveControl != scrollWnd ) {
				EndEdit() ;
			}
		}


		/// <summary>
		/// Rebuilds hanbaiRecList from the stored period-tax records at the period end and adjusts
		/// the headers, column visibility and grid size. It returns true if any stored record was
		/// found.
		/// </summary>
		private bool CreateSyukeiRecList()
		{
			hanbaiRecList.Clear() ;

			bool syukeiDat = false ;

			string strSQL = MyApplication.GetTorisakiSelectStr(
							tskkbn, conditions, 0, 1, null ) ;
			ProgressDialog progressDialog = new ProgressDialog(
							Text, 0,	MdoTable.GetSelRecordCount( strSQL ) ) ;

			progressDialog.UpperMessage = "表示するデータを集計中です..." ;
			progressDialog.CancelButtonEnabled = true ;
			progressDialog.Start() ;

			TORISAKIREC torisakiRec = new TORISAKIREC() ;
			HANBAIREC   hanbaiRec   = new HANBAIREC() ;
			SYUKEIREC   syukeiRecAll = new SYUKEIREC() ;
			syukeiRecAll.recdid = 99 ;
			sitenExist  = false ;
			bunruiExist = false ;

			torisakiMst.OpenSqlDataReader( strSQL ) ;
			while( torisakiMst.ReadSqlDataReader( torisakiRec ) ) {
				// Rows come sorted by branch and category, so each key forms one contiguous run,
				// which becomes one display row.
				strSQL = String.Format("select * from Hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke = '{2}' and trdkbn = 4 order by stncod, buncod",
									   tskkbn, EscapeSql( torisakiRec.tskcod ),
					  				   endday.ToShortDateString() ) ;

				hanbaiDat.OpenSqlDataReader( strSQL ) ;

				int count = 0 ;
				bool dataExist = hanbaiDat.ReadSqlDataReader( hanbaiRec ) ;
				while( dataExist ) {
					SYUKEIREC syukeiRec = new SYUKEIREC() ;
					syukeiRec.tskcod = hanbaiRec.tskcod ;
					syukeiRec.stncod = hanbaiRec.stncod ;
					syukeiRec.buncod = hanbaiRec.buncod ;

					while( dataExist ) {
						if( hanbaiRec.stncod != syukeiRec.stncod ||
							hanbaiRec.buncod != syukeiRec.buncod ) {
							break ;
						}

						// meikbn 3 is the consumption-tax record. Its fields are decoded as the
						// inverse of what EndEdit writes: outer standard tax = kingak - szegak,
						// and outer reduced tax = szegak.
						if( hanbaiRec.meikbn == 3 ) {
							syukeiRec.sotozeiSyohin1 += hanbaiRec.netgak ;
							syukeiRec.sotozei1       += hanbaiRec.kingak - hanbaiRec.szegak ;
							syukeiRec.sotozeiSyohin2 += hanbaiRec.gkngak ;
							syukeiRec.sotozei2       += hanbaiRec.szegak ;

							// The five inner-tax values travel as comma-separated text in shnnam.
							// They are assigned, not added, so if a key has several such records
							// the last one wins; text without exactly five parts is ignored.
							string[] syuzeiCode = hanbaiRec.shnnam.Split( ',' ) ;
							if( syuzeiCode.Length == 5 ) {
								syukeiRec.uchizeiSyohin1 = int.Parse( syuzeiCode[ 0 ] ) ;
								syukeiRec.uchizeiSyohin2 = int.Parse( syuzeiCode[ 1 ] ) ;
								syukeiRec.uchizei1 = int.Parse( syuzeiCode[ 2 ] ) ;
								syukeiRec.uchizei2 = int.Parse( syuzeiCode[ 3 ] ) ;
								syukeiRec.hikazeiKingaku = int.Parse( syuzeiCode[ 4 ] ) ;
							}
						}

						// meikbn 4 is the light-oil record; its quantity is truncated to int.
						if( hanbaiRec.meikbn == 4 ) {
							syukeiRec.ksuryo   += ( int )hanbaiRec.suryo ;
							syukeiRec.kzegak   += hanbaiRec.kingak ;
						}

						dataExist = hanbaiDat.ReadSqlDataReader( hanbaiRec ) ;
					}

					hanbaiRecList.Add( syukeiRec ) ;
					count++ ;

					syukeiDat = true ;
					// A row with a non-zero branch or category turns on the branch column, and a
					// non-zero category also turns on the category column.
					if( syukeiRec.stncod != 0 || syukeiRec.buncod != 0 ) {
						sitenExist = true ;
					}
					if( syukeiRec.buncod != 0 ) {
						bunruiExist = true ;
					}

					syukeiRecAll.sotozeiSyohin1   += syukeiRec.sotozeiSyohin1 ;
					syukeiRecAll.sotozei1         += syukeiRec.sotozei1 ;
					syukeiRecAll.sotozeiSyohin2   += syukeiRec.sotozeiSyohin2 ;
					syukeiRecAll.sotozei2         += syukeiRec.sotozei2 ;
					syukeiRecAll.uchizeiSyohin1   += syukeiRec.uchizeiSyohin1 ;
					syukeiRecAll.uchizei1         += syukeiRec.uchizei1 ;
					syukeiRecAll.uchizeiSyohin2   += syukeiRec.uchizeiSyohin2 ;
					syukeiRecAll.uchizei2         += syukeiRec.uchizei2 ;
					syukeiRecAll.ksuryo           += syukeiRec.ksuryo ;
					syukeiRecAll.kzegak           += syukeiRec.kzegak ;
				}
				hanbaiDat.CloseSqlDataReader() ;

				// Customers with no stored record but an eligible calculation method still get an
				// all-zero row, so a tax can be typed in directly.
				if( count == 0 ) {
					if( torisakiRec.szecal == 0 || torisakiRec.szecal == 3 ||
						torisakiRec.szecal == 4 ) {
						SYUKEIREC syukeiRec = new SYUKEIREC() ;
						syukeiRec.tskcod = torisakiRec.tskcod ;
						hanbaiRecList.Add( syukeiRec ) ;
					}
				}

				progressDialog.Value++ ;
				if( progressDialog.CancelButtonClicked ) {
					torisakiMst.CloseSqlDataReader() ;
					progressDialog.Close() ;
					if( hanbaiRecList.Count > 0 ) {
						hanbaiRecList.Add( syukeiRecAll ) ;
					}
					// Cancelling returns true, so the caller does not start a recalculation. The
					// list is left partial, with its total row last, and the title texts, visibility
					// and DataSize are not refreshed.
					return true ;
				}
			}
			torisakiMst.CloseSqlDataReader() ;

			// The total row goes last only when there are data rows, so an empty result shows an
			// empty grid.
			if( hanbaiRecList.Count > 0 ) {
				hanbaiRecList.Add( syukeiRecAll ) ;
			}

			progressDialog.Close() ;

			// Writes the current rate into the headings at the period-end date; a rate of 0.1
			// shows as 10%.
			scrollWndField.DataTitleFields[ 2 ].Text =
							String.Format( "標準課税({0:0}%外税)",
							MyApplication.GetSyohizeiRitu( 0, endday ) * 100 ) ;
			scrollWndField.DataTitleFields[ 5 ].Text =
							String.Format( "軽減課税({0:0}%外税)",
							MyApplication.GetSyohizeiRitu( 2, endday ) * 100 ) ;
			scrollWndField.DataTitleFields[ 8 ].Text =
							String.Format( "標準課税({0:0}%内税)",
							MyApplication.GetSyohizeiRitu( 0, endday ) * 100 ) ;
			scrollWndField.DataTitleFields[ 11 ].Text =
							String.Format( "軽減課税({0:0}%内税)",
							MyApplication.GetSyohizeiRitu( 2, endday ) * 100 ) ;

			if( hanbaiRecList.Count > 0 ) {
				bool[] dataFlags = new bool[ 4 ] {
					syukeiRecAll.sotozeiSyohin1 != 0 || syukeiRecAll.sotozei1 != 0,
					syukeiRecAll.sotozeiSyohin2 != 0 || syukeiRecAll.sotozei2 != 0,
					syukeiRecAll.uchizeiSyohin1 != 0 || syukeiRecAll.uchizei1 != 0,
					syukeiRecAll.uchizeiSyohin2 != 0 || syukeiRecAll.uchizei2 != 0
				} ;

				// Title fields 5 to 7, 8 to 10 and 11 to 13 are the heading and two sub-headings
				// of the reduced-outer, standard-inner and reduced-inner groups. Each group is
				// shown only when its totals are non-zero, and the standard outer group is always
				// shown.
				for( int i = 0 ; i < 3 ; i++ ) {
					scrollWndField.DataTitleFields[ 0 + 5 + i ].Visible = dataFlags[ 1 ] ;
					scrollWndField.DataTitleFields[ 0 + 8 + i ].Visible = dataFlags[ 2 ] ;
					scrollWndField.DataTitleFields[ 0 + 11 + i ].Visible = dataFlags[ 3 ] ;
				}

				for( int i = 0 ; i < 2 ; i++ ) {
					scrollWndField.DataFields[ 4 + i ].Visible = dataFlags[ 1 ] ;
					scrollWndField.DataFields[ 6 + i ].Visible = dataFlags[ 2 ] ;
					scrollWndField.DataFields[ 8 + i ].Visible = dataFlags[ 3 ] ;
				}

				scrollWndField.RecalcLayout() ;
			}

			// Clears the selection and scrolls back to the top, because the old row indexes no
			// longer match the new list.
			scrollWnd.SelectedRowIndex = -1 ;
			scrollWnd.DataPos  = new Point( 0, 0 ) ;
			scrollWnd.DataSize = new Size( ( scrollWndField.DataWidth - 1 ) / scrollWnd.DataUnitWidth + 1, hanbaiRecList.Count ) ;

			scrollWnd.Invalidate() ;
 
			return syukeiDat ;
		}


		/// <summary>
		/// Opens the numeric box over the chosen tax cell of the selected row, preloaded with that
		/// row's current tax.
		/// </summary>
		private void BeginEdit()
		{
			if( editable == false )  return ;

			// If an edit is already open, focus simply returns to it, and the value is not
			// reloaded.
			if( numericBox.Visible == true ) {
				numericBox.Focus() ;
				return ;
			}

			currentIndex = scrollWnd.SelectedRowIndex ;
			// Only rows fully visible in the grid can be edited; no selection (-1) also fails this
			// test as long as DataPos.Y is not negative.
			if( currentIndex < scrollWnd.DataPos.Y ||
				currentIndex >= scrollWnd.DataPos.Y + scrollWnd.FullRowCount ) {
				return ;
			}

			// The total row cannot be edited directly; EndEdit keeps it up to date.
			if( hanbaiRecList[ currentIndex ].recdid != 0 ) {
				return ;
			}
 
			SYUKEIREC syukeiRec = hanbaiRecList[ currentIndex ] ;

			// The tax field's unit rectangle is moved to the selected row, converted to grid
			// pixels and shifted by the grid's location, because the box sits on the form rather
			// than inside the grid.
			RectangleF textRect = scrollWndField.DataFields[ 3 + inputKind * 2 ].TextUnitRect ;
			textRect.Location = new PointF( textRect.X, currentIndex ) ;
			Rectangle drawRect = scrollWnd.GetDrawRectangle( textRect ) ;
			drawRect.Offset( scrollWnd.Location ) ;
			numericBox.Location = drawRect.Location ;
			numericBox.Size     = drawRect.Size ;
			int[] zeiGaku = new int[ 4 ] {
				syukeiRec.sotozei1, syukeiRec.sotozei2,
				syukeiRec.uchizei1, syukeiRec.uchizei2 } ;
			numericBox.Value = zeiGaku[ inputKind ] ;
			numericBox.Visible = true ;
			numericBox.Focus() ;
			numericBox.SelectAll() ;

			// Cleared after the value is loaded, so only changes made afterwards mark the row for
			// saving in EndEdit.
			editModified = false ;
		}


		/// <summary>
		/// Commits an open, changed edit to the row, the total row and the stored meikbn 3 record,
		/// then always hides the box.
		/// </summary>
		private void EndEdit()
		{
			if( currentIndex != -1 && editModified && numericBox.Visible ) {
				SYUKEIREC syukeiRec = hanbaiRecList[ currentIndex ] ;
				SYUKEIREC syukeiRecAll = hanbaiRecList[ hanbaiRecList.Count - 1 ] ;

				switch( inputKind ) {
				case 0 :
					// The total is adjusted by the difference. For example, total 500, old value
					// 100 and new value 150 give a total of 500 - 100 + 150 = 550.
					syukeiRecAll.sotozei1 -= syukeiRec.sotozei1 ;
					syukeiRec.sotozei1  = ( int )numericBox.Value ;
					syukeiRecAll.sotozei1 += syukeiRec.sotozei1 ;
					break ;
				case 1 :
					syukeiRecAll.sotozei2 -= syukeiRec.sotozei2 ;
					syukeiRec.sotozei2  = ( int )numericBox.Value ;
					syukeiRecAll.sotozei2 += syukeiRec.sotozei2 ;
					break ;
				case 2 :
					syukeiRecAll.uchizei1 -= syukeiRec.uchizei1 ;
					syukeiRec.uchizei1  = ( int )numericBox.Value ;
					syukeiRecAll.uchizei1 += syukeiRec.uchizei1 ;
					break ;
				case 3 :
					syukeiRecAll.uchizei2 -= syukeiRec.uchizei2 ;
					syukeiRec.uchizei2  = ( int )numericBox.Value ;
					syukeiRecAll.uchizei2 += syukeiRec.uchizei2 ;
					break ;
				}

				string strSQL = String.Format(
							    "select * from Hanbai where tskkbn = {0} and tskcod = '{1}' and stncod = {2} and buncod = {3} and hizuke = '{4}' and trdkbn = 4 and meikbn = 3",
							    tskkbn, EscapeSql( syukeiRec.tskcod ), syukeiRec.stncod, syukeiRec.buncod,
								endday.ToShortDateString() ) ;
				hanbaiDat.OpenSqlDataReader( strSQL ) ;

				HANBAIREC hanbaiRec = new HANBAIREC() ;
				if( hanbaiDat.ReadSqlDataReader( hanbaiRec ) ) {	// -- 更新 --
					hanbaiDat.CloseSqlDataReader() ;

					// A row whose taxes, including light-oil tax, are all zero has its stored
					// consumption-tax record deleted rather than kept at zero.
					if( syukeiRec.sotozei1 == 0 && syukeiRec.sotozei2 == 0 &&
						syukeiRec.uchizei1 == 0 && syukeiRec.uchizei2 == 0 &&
						syukeiRec.kzegak == 0 ) {
						hanbaiDat.DeleteRecord( hanbaiRec ) ;				// -- 現在期間の期間消費税がない --
					}
					else {
						// Encoded so that CreateSyukeiRecList reads it back exactly. For example,
						// sotozei1 800 and sotozei2 80 are stored as kingak 880 and szegak 80,
						// which read back as 880 - 80 = 800.
						hanbaiRec.kingak = syukeiRec.sotozei1 + syukeiRec.sotozei2 ;
						hanbaiRec.szegak = syukeiRec.sotozei2 ;
						hanbaiRec.shnnam = string.Format( "{0},{1},{2},{3},{4}",
							syukeiRec.uchizeiSyohin1, syukeiRec.uchizeiSyohin2,
							syukeiRec.uchizei1, syukeiRec.uchizei2,
							syukeiRec.hikazeiKingaku ) ;
						hanbaiDat.UpdateRecord( hanbaiRec ) ;
					}
				}
				else {												// -- 追加 --
					hanbaiDat.CloseSqlDataReader() ;

					// A new record is inserted only when some tax is non-zero, using the same
					// marking values as calculateCommand_Click.
					if( syukeiRec.sotozei1 != 0 || syukeiRec.sotozei2 != 0 ||
						syukeiRec.uchizei1 != 0 || syukeiRec.uchizei2 != 0 ||
						syukeiRec.kzegak != 0 ) {
						int inpnum = GetNextInpnum() ;

						hanbaiRec = new HANBAIREC() ;
						hanbaiRec.tskkbn = tskkbn ;
						hanbaiRec.trdkbn = 4 ;
						hanbaiRec.trdtyp = 0 ;
						hanbaiRec.inphzk = DateTime.Today ;
						hanbaiRec.grpnum = 255 ;
						hanbaiRec.inpnum = inpnum ;
						hanbaiRec.hizuke = endday ;
						hanbaiRec.tskcod = syukeiRec.tskcod ;
						hanbaiRec.stncod = syukeiRec.stncod ;
						hanbaiRec.buncod = syukeiRec.buncod ;
						hanbaiRec.meikbn = 3 ;
						hanbaiRec.kingak = syukeiRec.sotozei1 + syukeiRec.sotozei2 ;
						hanbaiRec.szegak = syukeiRec.sotozei2 ;
						hanbaiRec.netgak = syukeiRec.sotozeiSyohin1 ;
						hanbaiRec.gkngak = syukeiRec.sotozeiSyohin2 ;
						hanbaiRec.shnnam = string.Format( "{0},{1},{2},{3},{4}",
								syukeiRec.uchizeiSyohin1, syukeiRec.uchizeiSyohin2,
								syukeiRec.uchizei1, syukeiRec.uchizei2,
								syukeiRec.hikazeiKingaku ) ;
						hanbaiDat.InsertRecord( hanbaiRec ) ;
					}
				}
 
				// Repaints both the edited row and the total row, whose sums changed.
				scrollWnd.RedrawRow( currentIndex ) ;
				scrollWnd.RedrawRow( hanbaiRecList.Count - 1 ) ;
			}

			editModified = false ;
			numericBox.Visible = false ;
		}


		/// <summary>
		/// 今日入力した期間消費税(grpnum 255)の次の入力番号を返します。
		/// </summary>
		private int GetNextInpnum()
		{
			string strSQL = String.Format(
					 "select top 1 * from Hanbai where tskkbn = {0} and trdkbn = 4 and inphzk = '{1}' and grpnum = 255 order by inpnum desc",
					 tskkbn, DateTime.Today.ToShortDateString() ) ;
			HANBAIREC hanbaiRec = new HANBAIREC() ;
			hanbaiDat.OpenSqlDataReader( strSQL ) ;
			short inpnum = 1 ;
			if( hanbaiDat.ReadSqlDataReader( hanbaiRec ) ) {
				inpnum = ( short )( hanbaiRec.inpnum + 1 ) ;
			}
			hanbaiDat.CloseSqlDataReader() ;
			return inpnum ;
		}


		/// <summary>
		/// Designer layout: the top panel holds the conditions, the bottom panel holds the buttons,
		/// and the grid fills the rest. numericBox is added to Controls before the grid, which puts
		/// it in front of the grid so it can float over a cell.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.printButton = new System.Windows.Forms.Button();
			this.conditionButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.topPanel = new System.Windows.Forms.Panel();
			this.conditionLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.editButton = new System.Windows.Forms.Button();
			this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.calculateCommand = new System.Windows.Forms.ToolStripMenuItem();
			this.modifyCommand = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.allCrearCommand = new System.Windows.Forms.ToolStripMenuItem();
			this.numericBox = new FenviVan.NumericTextBox();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.editMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(96, 3);
			this.printButton.Margin = new System.Windows.Forms.Padding(4);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(80, 24);
			this.printButton.TabIndex = 0;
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
			this.closeButton.Margin = new System.Windows.Forms.Padding(4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(80, 24);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.conditionLabel);
			this.topPanel.Controls.Add(this.conditionButton);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(5);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1016, 30);
			this.topPanel.TabIndex = 3;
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
			this.bottomPanel.Controls.Add(this.editButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Controls.Add(this.printButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 444);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
			this.bottomPanel.TabIndex = 5;
			// 
			// editButton
			// 
			this.editButton.Location = new System.Drawing.Point(8, 3);
			this.editButton.Margin = new System.Windows.Forms.Padding(4);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(80, 24);
			this.editButton.TabIndex = 3;
			this.editButton.Text = "編集";
			this.editButton.UseVisualStyleBackColor = true;
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// editMenu
			// 
			this.editMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculateCommand,
            this.modifyCommand,
            this.toolStripSeparator1,
            this.allCrearCommand});
			this.editMenu.Name = "editMenu";
			this.editMenu.Size = new System.Drawing.Size(173, 98);
			// 
			// calculateCommand
			// 
			this.calculateCommand.Name = "calculateCommand";
			this.calculateCommand.Size = new System.Drawing.Size(172, 22);
			this.calculateCommand.Text = "期間消費税再計算";
			this.calculateCommand.Click += new System.EventHandler(this.calculateCommand_Click);
			// 
			// modifyCommand
			// 
			this.modifyCommand.Name = "modifyCommand";
			this.modifyCommand.Size = new System.Drawing.Size(172, 22);
			this.modifyCommand.Text = "ダイレクト変更";
			this.modifyCommand.Click += new System.EventHandler(this.modifyCommand_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
			// 
			// allCrearCommand
			// 
			this.allCrearCommand.Name = "allCrearCommand";
			this.allCrearCommand.Size = new System.Drawing.Size(172, 22);
			this.allCrearCommand.Text = "全消去";
			this.allCrearCommand.Click += new System.EventHandler(this.allCrearCommand_Click);
			// 
			// numericBox
			// 
			this.numericBox.BackColor = System.Drawing.Color.LightCyan;
			this.numericBox.Format = "##,###,##0";
			this.numericBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.numericBox.Location = new System.Drawing.Point(447, 224);
			this.numericBox.Name = "numericBox";
			this.numericBox.Size = new System.Drawing.Size(100, 22);
			this.numericBox.TabIndex = 6;
			this.numericBox.Text = "0";
			this.numericBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.numericBox.Visible = false;
			this.numericBox.TextChanged += new System.EventHandler(this.numericBox_TextChanged);
			this.numericBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericBox_KeyDown);
			this.numericBox.Leave += new System.EventHandler(this.numericBox_Leave);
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
			this.scrollWnd.TabIndex = 4;
			this.scrollWnd.Text = "scrollWnd1";
			this.scrollWnd.RowIndexChanged += new System.EventHandler(this.scrollWnd_RowIndexChanged);
			this.scrollWnd.DrawDataName += new ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseClick);
			this.scrollWnd.DataPositionChanged += new System.EventHandler(this.scrollWnd_DataPositionChanged);
			this.scrollWnd.DrawHeaderName += new ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawData += new ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			this.scrollWnd.DrawHeader += new ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			this.scrollWnd.DataPositionChanging += new System.EventHandler(this.scrollWnd_DataPositionChanging);
			// 
			// Prg021Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 474);
			this.Controls.Add(this.numericBox);
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.bottomPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "Prg021Form";
			this.Text = "期間消費税計算";
			this.Shown += new System.EventHandler(this.Prg021Form_Shown);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.editMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
