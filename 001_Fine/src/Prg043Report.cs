/*
 * Prints an inventory control sheet for a date range from a prepared list of summary records.
 * Print stores the period, the records and the tax-column flag in fields, shows a print dialog and
 * starts printing only on OK. The page callbacks read those fields: PreparePrint cancels an empty
 * job, BeginPrint fixes the rows per page, and PrintPage draws one page's slice and reports
 * whether more pages follow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    class Prg043Report : FenviVan.Report
    {
	    /// <summary>
	    /// Replaced on every Print call. PrintPage pages through it by index, so its order is the
	    /// printed order.
	    /// </summary>
	    List<Prg043Form.SYUKEIREC>  syukeiRecList = new List<Prg043Form.SYUKEIREC>();
        KubunMst                    kubunMst = new KubunMst();
        SyohinMst                   syohinMst = new SyohinMst();
        FenviVan.PrintDocumentEx printDocument = new FenviVan.PrintDocumentEx();
        /// <summary>
        /// Any nonzero value shows the included-tax column.
        /// </summary>
        private int                      printZeikomi;
        private Conditions                  conditions;
        private DateTime                    bgnday;
        private DateTime                    endday;

	    /// <summary>
	    /// The fields must be set before printDocument.Print because the page callbacks read them.
	    /// If the dialog is cancelled, the fields are still overwritten but nothing prints.
	    /// </summary>
	    public void Print( Conditions conditions, DateTime bgnday, DateTime endday, List<Prg043Form.SYUKEIREC> syukeiRecList, int printZeikomi )
	    {
		    documentName = "在庫管理表";
		    this.conditions = conditions;
		    this.bgnday = bgnday;
		    this.endday = endday;
		    this.syukeiRecList = syukeiRecList;
		    this.printZeikomi = printZeikomi;

		    var fm = new FenviVan.PrintDialogEx( printDocument, this.documentName, PaperKind.A4, true );
            if ( fm.ShowDialog() != DialogResult.OK )
            {
                return;
            }

		    // Takes the page settings from the document the dialog worked on, so the layout uses
		    // the paper chosen there.
		    this.PageSettings = printDocument.DefaultPageSettings;

		    // 印刷（印刷プレビュー）
		    printDocument.Print( this );
	    }

	    /// <summary>
	    /// データを印刷する前
	    ///
	    /// 印刷を取り止める場合は、e.Cancel＝Trueと設定します
	    /// </summary>
	    /// <param name="e"></param>
	    /// <remarks></remarks>
	    public override void PreparePrint( PrintEventArgs e )
	    {
		    // An empty list cancels the job, so no page with only a header is printed.
		    e.Cancel = ( syukeiRecList.Count == 0 );
	    }

	    /// <summary>
	    /// 印刷の開始時に呼び出される
	    /// </summary>
	    /// <param name="e"></param>
	    /// <remarks></remarks>
	    public override void BeginPrint( PrintEventArgs e )
	    {
		    const double XMARGIN = 5.0 / 75.0;
		    const double YMARGIN = 12.5 / 75.0;

		    // Grid units set here are the row and column units that every later PrintText and
		    // PrintLine position uses.
		    SetPrintUnitSize( XMARGIN, YMARGIN );

		    // 明細行の最大行数
		    maxDetailLines = printUnitSize.Height - 4;
	    }

	    /// <summary>
	    /// 1 ページを印刷するのに必要な情報を印刷
	    /// </summary>
	    /// <param name="e"></param>
	    /// <remarks></remarks>
	    public override void PrintPage( PrintPageEventArgsEx e )
	    {
		    SetGraphics( e.Graphics );

		    // The switch below picks columns by their position in this list, so adding or
		    // reordering fields shifts every case. Hidden fields keep their index. The final
		    // zero-width blank field falls to the default case.
		    var fields = new FenviVan.PrintFields();
		    fields.AddField( "H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "コード", true );
		    fields.AddField( "H", 0, 0, 41, 1, 0.5, 0, 0.5, 0, "商品名", true );
		    fields.AddField( "H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "規格", CompanySetting.kkkkbn == 1 );
		    fields.AddField( "H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "入り数", CompanySetting.irskbn == 1 );
		    fields.AddField( "H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "期首在庫数", true );
		    fields.AddField( "H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "入庫数", true );
		    fields.AddField( "H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "出庫数", true );
		    fields.AddField( "H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "期末在庫数", true );
		    fields.AddField( "H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "原価単価", true );
		    fields.AddField( "H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "在庫金額", true );
		    fields.AddField( "H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "内消費税", printZeikomi != 0 );
		    fields.AddField( "H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true );

		    fields.RecalcLayout();

		    float totalColumnWidth = fields.TotalWidth;

		    PrintText( documentName, fontMG20, blackBrush, 0, 0, totalColumnWidth, 2, centerTopAlign );

		    string datestr;
		    datestr = string.Format( "期間:自{0}～至{1}",
								     MyApplication.GetDateString( bgnday, null ),
							         MyApplication.GetDateString( endday, null ) );
		    PrintText( datestr, fontMG10, blackBrush, 0.5, 2, totalColumnWidth, 1, leftMidAlign );
		    PrintText( MyApplication.PageNumString( e.CurrentPage ), fontMG10, blackBrush, 0, 2, totalColumnWidth - 1, 1, rightMidAlign );

		    foreach ( FenviVan.PrintFields.FIELDINFO fieldInfo in fields.FieldInfoes )
		    {
			    if ( fieldInfo.Visible )
			    {
				    RectangleF textRect = fieldInfo.TextRect;
				    // Shifts the header text to row 3.
				    textRect.Y += 3;
				    PrintText( fieldInfo.Text, fontMG10, blackBrush, textRect, evenMidAlign );
			    }
		    }

		    double pos = 4;
		    // Reused across rows and reloaded only for item rows (recdid 0). Total rows never read
		    // it in the cases below.
		    var shohinRec = new SYOHINREC();
		    for ( int i = 0; i < maxDetailLines; ++i )
		    {
			    // Example: with 60 lines per page, page 2 and i = 0 give index 60.
			    int index = ( maxDetailLines * ( e.CurrentPage - 1 )) + i;
			    if ( index >= syukeiRecList.Count )
			    {
				    break;
			    }

			    var syukeiRec = syukeiRecList[index];
			    // A nonzero recdid marks a total row, which gets a hatched background. 98 prints a
			    // group subtotal and 99 prints the grand total.
			    if (syukeiRec.recdid != 0)
			    {
				    PrintFillRect(0, pos, totalColumnWidth, 1, MyApplication.PrintHatchingBrush);
			    }
			    else
			    {
				    syohinMst.GetRecord( shohinRec, syukeiRec.shncod );
			    }

			    for ( int fieldPos = 0; fieldPos < fields.FieldInfoes.Count; ++fieldPos )
			    {
				    FenviVan.PrintFields.FIELDINFO fieldInfo = fields.FieldInfoes[fieldPos];
				    if ( fieldInfo.Visible )
				    {
					    RectangleF textRect = fieldInfo.TextRect;
					    textRect.Y += (float) pos;

					    switch ( fieldPos )
					    {
						    case 0:     // コード
							    if ( syukeiRec.recdid == 0 )
							    {
								    PrintText( syukeiRec.shncod, fontM10, blackBrush, textRect, leftMidAlign );
							    }

							    break;
						    case 1:     // 商品名
							    if ( syukeiRec.recdid == 0 )
							    {
								    PrintText( shohinRec.shnnam, fontM10, blackBrush, textRect, leftMidAlign );
							    }
							    else if ( syukeiRec.recdid == 98 )
							    {
								    var kubunRec = new KUBUNREC();
								    // Integer division picks the table. For example, shnodr values
								    // 3 to 5 give 1 and select 4, while any other value selects 5.
								    kubunMst.GetRecord(kubunRec, (MyApplication.Conditions.shnodr / 3) == 1 ? (byte)4 : (byte)5, syukeiRec.kbncod );
								    PrintText( kubunRec.kbnnam + "計", fontM10, blackBrush, textRect, evenMidAlign );
							    }

							    if ( syukeiRec.recdid == 99 )
							    {
								    PrintText( "※合　　　計※", fontM10, blackBrush, textRect, evenMidAlign );
							    }
							    break;
						    case 2:     // 規格
							    if ( syukeiRec.recdid == 0 )
							    {
								    PrintText( shohinRec.kikaku, fontM10, blackBrush, textRect, leftMidAlign );
							    }
							    break;
						    case 3:     // 入数
							    if ( syukeiRec.recdid == 0 )
							    {
								    PrintText( MyApplication.IrisuString( shohinRec.irisu ), fontM10, blackBrush, textRect, rightMidAlign);
							    }
							    break;
						    case 4:     // 期首在庫数
							    PrintText( MyApplication.SuryoString( syukeiRec.ksuryo ), fontM10, blackBrush, textRect, rightMidAlign );
							    break;
						    case 5:     // 入庫数量
							    PrintText( MyApplication.SuryoString( syukeiRec.nsuryo ), fontM10, blackBrush, textRect, rightMidAlign);
							    break;
						    case 6:     // 出庫数量
							    PrintText( MyApplication.SuryoString( syukeiRec.ssuryo ), fontM10, blackBrush, textRect, rightMidAlign );
							    break;
						    case 7:     // 期末在庫数
							    // Closing stock is derived rather than stored. For example,
							    // opening 10, received 5 and shipped 3 give 12. Total rows get the
							    // same sum from their own quantities.
							    PrintText( MyApplication.SuryoString( syukeiRec.ksuryo + syukeiRec.nsuryo - syukeiRec.ssuryo ), fontM10, blackBrush, textRect, rightMidAlign );
							    break;
						    case 8:     // 原価単価
							    if ( syukeiRec.recdid == 0 )
							    {
								    PrintText( MyApplication.TankaString( syukeiRec.gtanka ), fontM10, blackBrush, textRect, rightMidAlign );
							    }
							    break;
						    case 9:     // 期末在庫金額（原価）
							    // This format prints zero as "0" and 1234567 as "1,234,567".
							    PrintText( syukeiRec.gkngak.ToString( "#,###,##0" ), fontM10, blackBrush, textRect, rightMidAlign );
							    break;
						    case 10:    // 期末在庫金額（内消費税）
							    PrintText( syukeiRec.uzegak.ToString( "#,###,##0" ), fontM10, blackBrush, textRect, rightMidAlign );
							    break;
						    // Inside the switch, continue moves to the next field, which here has
						    // the same effect as break.
						    default:
							    continue;
					    }
				    }
			    }

			    // Runs once per printed record, so pos ends as the row just below the last detail.
			    ++pos;
		    }

		    // The outer frame runs from the header row down to the last detail. A bold rule
		    // separates the header, and thin rules separate the details.
		    PrintRect( 0, 3, totalColumnWidth, pos - 3, boldPen );
		    PrintLine( 0, 4, totalColumnWidth, 0, boldPen );
		    for ( int l = 5; l < pos; ++l )
		    {
			    PrintLine( 0, l, totalColumnWidth, 0, thinPen );
		    }

		    // Starting at 1 skips the first field, whose left edge is the frame's own left side.
		    // Each other field gets a vertical divider at its left edge.
		    for ( int f = 1; f < fields.FieldInfoes.Count; ++f )
		    {
			    FenviVan.PrintFields.FIELDINFO fieldInfo = fields.FieldInfoes[f];
			    PrintLine( fieldInfo.FrameRect.X, 3, 0, pos - 3, thinPen );
		    }

		    // Example: with 60 lines per page and 130 records, page 2 gives 120 < 130, so more
		    // pages follow. Page 3 gives 180, which is not below 130, so printing ends.
		    e.HasMorePages = (( maxDetailLines * e.CurrentPage ) < syukeiRecList.Count);
	    }

	    /// <summary>
	    /// 印刷の終了時に呼び出される
	    /// </summary>
	    /// <param name="e"></param>
	    /// <remarks></remarks>
	    public override void EndPrint( PrintEventArgs e ) { }
    }
}
