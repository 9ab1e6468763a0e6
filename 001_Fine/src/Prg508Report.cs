/*
 * Prints a two-level tabular ledger report of per-account totals for either payments or receipts,
 * chosen by a kind flag. Print stores its arguments in fields, shows a print dialog and then hands
 * the report to a shared print document. PrintPage reads those fields on every page. It lays out a
 * fixed column set, draws the title, period and page header, then prints the next slice of records
 * into a grid. Each page takes a slice of maxDetailLines records. HasMorePages stays true until
 * the slice end reaches the list length.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using FenviVan;

namespace Fine
{
	#region ■　Prg508Report　■

	///////////////////////////////////////////////////////////////
	// Prg508Report
	//
	///////////////////////////////////////////////////////////////
	internal class Prg508Report : Report
	{
		/// <summary>
		/// Records to print, one per detail row; Print replaces this with the caller's list. A
		/// record with nonzero recdid is printed as a shaded totals row with no code.
		/// </summary>
		private	List<Prg508Form.SYUKEIREC>syukeiRecList = new List<Prg508Form.SYUKEIREC>();

		// 基本クラスのインスタンス
		private	TorisakiMst			torisakiMst = new TorisakiMst();

		/// <summary>
		/// Shared with the print dialog, which configures it; its page settings are copied to the
		/// report before printing.
		/// </summary>
		private FenviVan.PrintDocumentEx printDocument = new FenviVan.PrintDocumentEx();

		/// <summary>
		/// These four fields are set by Print and read later by the page callbacks, so Print must
		/// run before any page is rendered.
		/// </summary>
		private	byte				tskkbn;
		private	Conditions			conditions;
		private	DateTime			bgnday;
		private	DateTime			endday;


		///////////////////////////////////////////////////////////
		// 印刷
		///////////////////////////////////////////////////////////
		public void Print( byte tskkbn, Conditions conditions, DateTime bgnday, DateTime endday, List<Prg508Form.SYUKEIREC>syukeiRecList )
		{
			// Kind 0 gives the payment title; any other value gives the receipt title. The same
			// kind also picks header wording and the closing-day entry.
			documentName = tskkbn == 0 ? "支払管理表" : "入金管理表";

			this.tskkbn = tskkbn;
			this.conditions = conditions;
			this.bgnday = bgnday;
			this.endday = endday;
			this.syukeiRecList = syukeiRecList;

            PrintDialogEx printDialog = new PrintDialogEx( printDocument, documentName, PaperKind.A4, true, null );

			// On cancel the fields above stay updated but nothing is printed.
			if ( printDialog.ShowDialog() != DialogResult.OK )
			{
				return;
			}
			
			// 印刷部数は、印刷ダイアログで指定した部数にする
			this.PageSettings = printDocument.DefaultPageSettings;

			// Passes this report to the document, whose callbacks below supply the pages.
			printDocument.Print( this );
		}

		///////////////////////////////////////////////////////////
		// 印刷前に実行する処理
		///////////////////////////////////////////////////////////
		public override void PreparePrint( PrintEventArgs e )
		{
			// キャンセル処理
			e.Cancel = syukeiRecList.Count == 0;
		}

		///////////////////////////////////////////////////////////
		// BeginPrintドキュメントの印刷処理
		///////////////////////////////////////////////////////////
		public override void BeginPrint( PrintEventArgs e )
		{
			// 1ブロック 0.2インチ
			SetPrintUnitSize( 0.2d / 3d, 1d / 6d );

			// Rows 0–3 of the grid hold the title, period line and column header, so the remaining
			// rows are details; e.g. a 60-row page gives 56 detail lines.
			maxDetailLines = printUnitSize.Height - 4;
		}

		///////////////////////////////////////////////////////////
		// 印刷情報を取得し表示
		///////////////////////////////////////////////////////////
        public override void PrintPage( PrintPageEventArgsEx e )
		{
			// 描画オブジェクトの設定
			SetGraphics( e.Graphics );

			//------------------------------------------------------
            PrintFields printFields = new PrintFields();

			// ヘッダー部分
			printFields.AddField( "H", 0d, 0d,  7d, 1d, 0.5d, 0d, 0.5d, 0d, "コード", true );
			// The name and amount headers take their prefix from the kind, so one layout serves
			// both reports.
			printFields.AddField( "H", 0d, 0d, 25d, 1d, 0.5d, 0d, 0.5d, 0d, MyApplication.GetTorisakiKindName( tskkbn ) + "名", true );
			printFields.AddField( "H", 0d, 0d, 15d, 1d, 0.5d, 0d, 0.5d, 0d, "前月繰越額", true );
			printFields.AddField( "H", 0d, 0d, 15d, 1d, 0.5d, 0d, 0.5d, 0d, MyApplication.GetHasseiKindName( tskkbn ) + "額", true );
			printFields.AddField( "H", 0d, 0d, 15d, 1d, 0.5d, 0d, 0.5d, 0d, "消費税額", true );
			printFields.AddField( "H", 0d, 0d, 15d, 1d, 0.5d, 0d, 0.5d, 0d, "当月請求額", true );
			printFields.AddField( "H", 0d, 0d, 15d, 1d, 0.5d, 0d, 0.5d, 0d, "メーカ請求額", true );
			printFields.AddField( "H", 0d, 0d,  9d, 1d, 0.5d, 0d, 0.5d, 0d, "歩引き", true );
			printFields.AddField( "H", 0d, 0d, 15d, 1d, 0.5d, 0d, 0.5d, 0d, "実質支払額", true );
			printFields.AddField( "H", 0d, 0d, 15d, 1d, 0.5d, 0d, 0.5d, 0d, "振込料", true );
			printFields.AddField( "H", 0d, 0d, 15d, 1d, 0.5d, 0d, 0.5d, 0d, "備考", true );
			printFields.AddField( "H", 0d, 0d,  0d, 1d, 0.5d, 0d, 0.5d, 0d, "", true );
			// Computes each field's rectangles and TotalWidth from the widths above; both are read
			// below and are only valid after this call.
			printFields.RecalcLayout();

			float totalWidth = printFields.TotalWidth;

            //------------------------------------------------------
            // タイトル
            PrintText( documentName, fontMG20, blackBrush, 0d, 0d, totalWidth, 2d, centerTopAlign );
            
			// The closing-day code is looked up by kind and padded to two digits.
			string	writeStr = string.Format( "期間:自{0}～至{1} 締日区分:{2:00}", MyApplication.GetDateString( bgnday, null ), MyApplication.GetDateString( endday, null ), conditions.simkbn[tskkbn] );
            PrintText( writeStr, fontMG10, blackBrush, 0.5, 2, totalWidth, 1, leftMidAlign );
			
            // ページ数
            PrintText( MyApplication.PageNumString( e.CurrentPage ), fontMG10, blackBrush, 0, 2, totalWidth - 1, 1, rightMidAlign );

            // タイトルの表示
            foreach( PrintFields.FIELDINFO fieldInfo in printFields.FieldInfoes )
            {
                if ( fieldInfo.Visible )
                {
					RectangleF textRect = fieldInfo.TextRect;
					// Header cells are laid out at row 0 and shifted down into row 3.
					textRect.Y += 3;

                    PrintText( fieldInfo.Text, fontMG10, blackBrush, textRect, evenMidAlign );
                }
            }

			double		nextY = 4;
			for ( int row = 0 ; row < maxDetailLines ; row++ )
			{
				// Global record index for this row; e.g. with 56 lines per page, page 2 row 0
				// reads record 56.
				int	idx = maxDetailLines * ( e.CurrentPage - 1 ) + row;
				if ( idx >= syukeiRecList.Count )
				{
					break;
				}

				Prg508Form.SYUKEIREC	rec = syukeiRecList[idx];

				if ( rec.recdid != 0 )
				{
					// Shades the whole row before text so totals stand out.
					PrintFillRect( 0, nextY, totalWidth, 1, MyApplication.PrintHatchingBrush );
				}

				// データフィールドの印刷
				for ( int col = 0 ; col < printFields.FieldInfoes.Count ; col++ )
				{
					PrintFields.FIELDINFO	fieldInfo = printFields.FieldInfoes[col];

					if ( fieldInfo.Visible )
					{
						RectangleF	textRect = fieldInfo.TextRect;
						textRect.Y += (float)nextY;

						switch ( col )
						{
						case 0:		// 取引先コード
							if ( rec.recdid != 0 )
							{
								// Skips the code cell for totals rows and moves on to the next
								// column.
								continue;
							}
							PrintText( rec.tskcod, fontM10, blackBrush, textRect, leftMidAlign );
							break;
						case 1:		// 取引先名
							if ( rec.recdid == 0 )
							{
								// Detail rows show the short name looked up by kind and code
								// rather than a stored name.
								PrintText( torisakiMst.GetShortName( tskkbn, rec.tskcod ), fontM10, blackBrush, textRect, leftMidAlign );
							}
							else
							{
								PrintText( "※合　　　計※", fontM10, blackBrush, textRect, evenMidAlign );
							}
							break;
						case 2:		// 前月繰越額
							PrintText( rec.krikos.ToString( "#,###,##0" ) , fontM10, blackBrush, textRect, rightMidAlign );
							break;
						case 3:		// 発生額
							PrintText( rec.syohin.ToString( "#,###,##0" ) , fontM10, blackBrush, textRect, rightMidAlign );
							break;
						case 4:		// 消費税
							PrintText( rec.szegak.ToString( "#,###,##0" ) , fontM10, blackBrush, textRect, rightMidAlign );
							break;
						case 5:		// 当月請求額
							PrintText( rec.touzan.ToString( "#,###,##0" ) , fontM10, blackBrush, textRect, rightMidAlign );
							break;
						}
					}
				}
				++nextY;
			}

			// The frame spans from the header row to the last printed row, so a short last page
			// gets a shorter box.
			PrintRect( 0, 3, totalWidth, nextY - 3, boldPen );

			// Bold rule under the header at row 4; thin rules start at row 5 between detail rows.
			PrintLine( 0, 4, totalWidth, 0, boldPen );
			for ( double y = 5 ; y < nextY ; y++ )
			{
				PrintLine( 0, y, totalWidth, 0, thinPen );
			}

			// フレームの縦線を描く
			for ( int i = 1 ; i < printFields.FieldInfoes.Count ; i++ )
			{
				PrintFields.FIELDINFO	fieldInfo = printFields.FieldInfoes[i];				
				// Starts at index 1 because the frame already draws the left edge.
				PrintLine( fieldInfo.FrameRect.X, 3, 0, nextY - 3, thinPen );
			}

			//------------------------------------------------------
			// 次ページ印刷の設定
			e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
        }

		///////////////////////////////////////////////////////////
		// 印刷処理の終了（PrintDocument.EndPrintイベント）
		///////////////////////////////////////////////////////////
        public override void EndPrint( PrintEventArgs e )
		{
		}
	}
	#endregion
}
