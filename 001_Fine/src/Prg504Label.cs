/*
 * Prints one label per shipped case on A4 sheets split into a 2 × 2 grid of pieces, and lets the
 * user leave leading pieces blank on a partly used sheet. Print stores the supplier code, delivery
 * date and summary records, shows the print dialog with a branch-range pane, works out the
 * starting piece and starts the document. PreparePrint expands each in-range summary record into
 * printRecList, and PrintPage maps the pieces of each sheet onto that list, offset by
 * startPieceIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using FenviVan;
using AdvanceSoftware.VBBarCode4;

namespace Fine
{
	class Prg504Label : Report
	{
		/// <summary>
		/// Fixed at 1; used as the index into the branch-range condition arrays and as the category
		/// key for supplier and branch lookups.
		/// </summary>
		private byte tskkbn = 1;
		private string tskcod = "";
		private DateTime nouhzk;
		private List<Prg504Form.SYUKEIREC> syukeiRecList = new List<Prg504Form.SYUKEIREC>();
		public class PRINTREC
		{
			public short stncod;
			public short buncod;
			public byte caseno;
			public byte dnpkbn;
			public int page;
			public int maxPage;
		}
		private List<PRINTREC> printRecList = new List<PRINTREC>();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SitenMst sitenMst = new SitenMst();
		private PrintDocumentEx printDocument = new PrintDocumentEx();
		const int HPIECES = 2;					// ページ当たりの横方向ピース数
		const int VPIECES = 2;					// ページ当たりの縦方向ピース数
		const float PIECEWIDTH = 45;			// ピースの幅（ｍｍ）
		const float PIECEHEIGHT = 31.5F;		// ピースの高さ（ｍｍ）
		/// <summary>
		/// Zero-based count of pieces to leave blank on the first sheet, set by Print from the
		/// dialog.
		/// </summary>
		private int startPieceIndex;			// 印刷開始ピース位置

		// フォント
		private Font fontG18 = new Font("ＭＳ ゴシック", 18, GraphicsUnit.Point);
		private Font fontG12 = new Font("ＭＳ ゴシック", 12, GraphicsUnit.Point);

		// 総合メニューからコールされて、ラベルを印刷する
		public void Print(string tskcod, DateTime nouhzk, List<Prg504Form.SYUKEIREC> syukeiRecList)
		{
			documentName = "ＰＤラベル";

			this.tskcod = tskcod;
			this.nouhzk = nouhzk;
			this.syukeiRecList = syukeiRecList;

			// ユーザが設定を決定後に印刷
			ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Print);
			condWnd.AddPane(new Fine.ConditionPaneSiten(tskkbn, tskcod));
			PrintDialogEx dialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, condWnd);
			dialog.AllowStartPiece = true;
			dialog.MaximumTopPiece = HPIECES;
			dialog.MaximumLeftPiece = VPIECES;
			if (dialog.ShowDialog() != DialogResult.OK)
				return;
			condWnd.SaveConditions();

			// 印刷定義に印刷パラメータを設定
			PageSettings = printDocument.DefaultPageSettings;
			// StartPiece is one-based, so X = 2, Y = 1 gives (1 - 1) * 2 + (2 - 1) = 1, and the
			// first label goes in the top-right piece.
			startPieceIndex = (dialog.StartPiece.Y - 1) * HPIECES + (dialog.StartPiece.X - 1);
			printDocument.Print(this);
		}

		// 印刷前の準備
		//		e	印刷イベント
		public override void PreparePrint(PrintEventArgs e)
		{
			Conditions conditions = MyApplication.Conditions;

			printRecList.Clear();
			foreach (Prg504Form.SYUKEIREC rec in syukeiRecList)
			{
				// A record qualifies only if recdid is 0 and stncod is at or above the lower
				// bound; an upper bound of 0 means there is no upper limit.
				if (rec.recdid == 0 && rec.stncod >= conditions.bgnstn[tskkbn])
				{
					if (conditions.endstn[tskkbn] == 0 || rec.stncod <= conditions.endstn[tskkbn])
					{
						// One entry per case, so caseno must hold at least casesu items; page and
						// maxPage number the cases 1..casesu within the record.
						for (int i = 0; i < rec.casesu; i++)
						{
							PRINTREC printRec = new PRINTREC();
							printRec.stncod = rec.stncod;
							printRec.buncod = rec.buncod;
							printRec.caseno = rec.caseno[i];
							printRec.dnpkbn = rec.dnpkbn;
							printRec.page = i + 1;
							printRec.maxPage = rec.casesu;
							printRecList.Add(printRec);
						}
					}
				}
			}
			// An empty list cancels the job, so no blank sheet is printed.
			e.Cancel = printRecList.Count == 0;
		}

		// 印刷開始の直前に呼ばれます
		//		e	印刷イベント
		public override void BeginPrint(PrintEventArgs e)
		{
			SetPrintUnitSize(0.1, 0.1);
		}

		// 1ページ印刷するごとに呼ばれます
		//		e	印刷イベント
		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			TORISAKIREC torisakiRec = new TORISAKIREC();
			torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);

			for (int i = 0 ; i < HPIECES * VPIECES ; ++i)
			{
				// Piece i of the current sheet maps to a list index shifted back by
				// startPieceIndex. With startPieceIndex 1, page 1 piece 0 gives -1 and is skipped,
				// and page 2 piece 0 gives 4 * 1 + 0 - 1 = 3.
				int printIndex = HPIECES * VPIECES * (e.CurrentPage - 1) + i - startPieceIndex;
				if (printIndex < 0)
				{
					continue;
				}
				if (printIndex >= printRecList.Count)
				{
					break;
				}
				PRINTREC printRec = printRecList[printIndex];

				// ピースの原点位置
				float x = (i % HPIECES) * PIECEWIDTH;
				float y = (i / HPIECES) * PIECEHEIGHT;

				// 店舗コード
				SITENREC sitenRec = new SITENREC();
				sitenMst.GetRecord(sitenRec, tskkbn, tskcod, printRec.stncod);

				PrintText(nouhzk.ToString("yy/MM/dd"), fontG12, blackBrush, x + PIECEWIDTH - 25, y + 2, 20, 2, rightTopAlign);
				PrintText(sitenRec.stnnam, fontG18, blackBrush, x + 10, y + 5, 50, 3, leftTopAlign);
				PrintText("店　：" + sitenRec.msecod.ToString(), fontG18, blackBrush, x + 10, y + 9, 50, 3, leftTopAlign);
				PrintText("部門：" + printRec.buncod.ToString(), fontG18, blackBrush, x + 10, y + 13, 50, 3, leftTopAlign);
				PrintText(string.Format("{0:000}/{1:000}", printRec.page, printRec.maxPage), fontG18, blackBrush, x, y + 23, PIECEWIDTH, 3, centerTopAlign);
				PrintText(string.Format("{0}({1})", MyApplication.SystemRec.syamei, torisakiRec.jcucod), fontG12, blackBrush, x, y + 27, PIECEWIDTH, 2, centerTopAlign);
				BarCodeControl barcodectl = new AdvanceSoftware.VBBarCode4.BarCodeControl();
				barcodectl.Type = AdvanceSoftware.VBBarCode4.BarCodeType.CodeNW7;
				// Fixed-width 20-digit value: 6 digits of jcucod, 6 of msecod, 4 of buncod, 2 of
				// dnpkbn and 2 of caseno, each zero-padded.
				barcodectl.Value = string.Format("{0:000000}{1:000000}{2:0000}{3:00}{4:00}", torisakiRec.jcucod, sitenRec.msecod, printRec.buncod, printRec.dnpkbn, printRec.caseno);
				barcodectl.CheckCharMode = false;
				barcodectl.ShowBearer = false;
				barcodectl.ShowMessage = true;
				barcodectl.CharSize = 3;
				barcodectl.Rotate = AdvanceSoftware.VBBarCode4.Rotate.Rotate0;
				e.Graphics.DrawImage(barcodectl.GetBarCodeImage(System.Drawing.Imaging.ImageFormat.Wmf),
					ToPrinterMetafile(e.Graphics, UnitToPixel(x + 14, y + 17, 18.9F, 4.7F)));

				// Records with dnpkbn 20 get a rounded frame holding 特, drawn to the right of the
				// branch lines.
				if(printRec.dnpkbn == 20)
				{
					PrintRoundRect(x + 35, y + 10  , 3.6F  , 3.6F  , 1.8F, boldPen);
					PrintText("特", fontG18, blackBrush, x + 35.3F, y + 10.5F, 3, 3, centerMidAlign);
				}
			}
			// Printing continues while the indexes covered so far fall short of the list. With 5
			// labels and startPieceIndex 1, page 1 reaches 4 - 1 = 3 and continues, and page 2
			// reaches 7 and stops.
			e.HasMorePages = HPIECES * VPIECES * e.CurrentPage - startPieceIndex < printRecList.Count;
		}

		// 印刷の終了直前に呼ばれます
		//		e	印刷イベント
		public override void EndPrint(PrintEventArgs e)
		{
		}
	}
}
