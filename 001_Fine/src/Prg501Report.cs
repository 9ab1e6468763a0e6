/*
 * Prints a per-store table of shipment package counts, and sheets of package labels, from a list
 * of aggregated records. Prg501Report keeps the record list and dates given to Print and shows a
 * print dialog. Its PrintPage override then pages through the list a fixed number of detail rows
 * at a time. Prg501Label first expands each store record into one PRINTREC per package, filtered
 * by the store range in the saved conditions. It then draws those records two by two on each
 * sheet, after skipping any pieces before the start position picked in the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;
using MapleReport;

namespace Fine {
	class Prg501Report : Report {
		/// <summary>
		/// Fixed at 1 and passed to every master lookup in this class.
		/// </summary>
		private byte			tskkbn = 1;
		private string			tskcod = "";
		/// <summary>
		/// Rows whose recdid is non-zero are drawn as hatched total rows rather than store rows.
		/// </summary>
		private List<Prg501Form.SYUKEIREC>	hanbaiRecList = new List<Prg501Form.SYUKEIREC>();
		private TorisakiMst			torisakiMst = new TorisakiMst();
		private SitenMst			sitenMst = new SitenMst();
		private PrintDocumentEx		printDocument = new PrintDocumentEx();
		private DateTime			nouhzk, cenhzk;

		public				Prg501Report() {}

		/// <summary>
		/// The fields are stored before the dialog is shown. A cancelled dialog returns without
		/// printing, and the page settings chosen in the dialog are copied before
		/// printDocument.Print starts the print.
		/// </summary>
		public new void		Print(string tskcod, DateTime nouhzk, DateTime cenhzk, List<Prg501Form.SYUKEIREC> hanbaiRecList) {
			documentName = "出荷口数明細表";
			this.tskcod = tskcod;
			this.nouhzk = nouhzk;
			this.cenhzk = cenhzk;
			this.hanbaiRecList = hanbaiRecList;
			PrintDialogEx dlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true);
			if(dlg.ShowDialog() != DialogResult.OK)
				return;
			PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}
		public override void PreparePrint(PrintEventArgs e) {
			// An empty list cancels the print, so no blank page is produced.
			e.Cancel = (hanbaiRecList.Count == 0);
		}
		public override void BeginPrint(PrintEventArgs e) {
			SetPrintUnitSize(1.0/15, 1.0/6);
			// Six print lines are kept for the title and header block, and the rest hold detail
			// rows.
			maxDetailLines = printUnitSize.Height-6;
		}
		public override void PrintPage(PrintPageEventArgsEx e) {
			SetGraphics(e.Graphics);
			double y;
			PrintFields fields = new PrintFields();
			// These fields build the two-row column heading. The labelFields below give the
			// one-row detail columns, and the switch in the detail loop relies on their order by
			// index (0 code, 1 name, 2 to 4 EOS counts, 5 to 7 non-EOS counts, 8 promotional
			// items).
			fields.AddField("H",		 0, 0,  7, 2, 0.3, 0, 0.3, 0, "コード", true);
			fields.AddField("H",		 0, 0, 21, 2, 0.3, 0, 0.3, 0, "店名", true);
			fields.AddField("H",		 0, 0, 27, 1, 0.5, 0, 0.5, 0, "ＥＯＳの口数", true);
			fields.AddField("V",		 0, 0,  9, 1, 0.5, 0, 0.5, 0, "正梱", true);
			fields.AddField("H",		 0, 0,  9, 1, 0.3, 0, 0.3, 0, "バラ", true);
			fields.AddField("H",		 0, 0,  9, 1, 0.3, 0, 0.3, 0, "総個", true);
			fields.AddField("H",		 0,-1, 27, 1, 0.5, 0, 0.5, 0, "ＥＯＳ以外の口数", true);
			fields.AddField("V",		 0, 0,  9, 1, 0.5, 0, 0.5, 0, "正梱", true);
			fields.AddField("H",		 0, 0,  9, 1, 0.3, 0, 0.3, 0, "バラ", true);
			fields.AddField("H",		 0, 0,  9, 1, 0.3, 0, 0.3, 0, "総個", true);
			fields.AddField("H",		 0,-1,  9, 2, 0.3, 0, 0.3, 0, "販促物", true);
			fields.RecalcLayout();
			PrintFields labelFields = new PrintFields();
			labelFields.AddField("H",		 0, 0,  7, 1, 0.3, 0, 0.3, 0, "コード", true);
			labelFields.AddField("H",		 0, 0, 21, 1, 0.3, 0, 0.3, 0, "店名", true);
			labelFields.AddField("H",		 0, 0,  9, 1, 0.5, 0, 0.5, 0, "正梱", true);
			labelFields.AddField("H",		 0, 0,  9, 1, 0.3, 0, 0.3, 0, "バラ", true);
			labelFields.AddField("H",		 0, 0,  9, 1, 0.3, 0, 0.3, 0, "総個", true);
			labelFields.AddField("H",		 0, 0,  9, 1, 0.5, 0, 0.5, 0, "正梱", true);
			labelFields.AddField("H",		 0, 0,  9, 1, 0.3, 0, 0.3, 0, "バラ", true);
			labelFields.AddField("H",		 0, 0,  9, 1, 0.3, 0, 0.3, 0, "総個", true);
			labelFields.AddField("H",		 0, 0,  9, 1, 0.3, 0, 0.3, 0, "販促物", true);
			labelFields.RecalcLayout();
			// The total width of the detail columns sizes the title, the header lines and the
			// frame.
			float width = labelFields.TotalWidth;
			PrintText(documentName, fontMG20, blackBrush, 0,0, width,2, centerTopAlign);
			string text = string.Format("店納品日:{0}[センター納品日:{1}]", MyApplication.GetDateString(nouhzk), MyApplication.GetDateString(cenhzk));
			PrintText(text, fontMG10, blackBrush, 1,2, width-1,1, leftMidAlign);
			text = string.Format("取引先:{0}", torisakiMst.GetName(tskkbn, tskcod));
			PrintText(text, fontMG10, blackBrush, 1,3, width-1,1, leftMidAlign);
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0,3, width-1,1, rightMidAlign);
			foreach(PrintFields.FIELDINFO field in fields.FieldInfoes)
				if(field.Visible) {
					RectangleF rect = field.TextRect;
					rect.Y += 4;
					PrintText(field.Text, fontMG10, blackBrush, rect, evenMidAlign);
				}
			y = 6;
			for(int i = 0; i < maxDetailLines; i++) {
				// Maps the page and row to a list index. For example, with 60 detail lines, row 0
				// of page 2 reads record 60.
				int n = maxDetailLines*(e.CurrentPage-1) + i;
				if(n >= hanbaiRecList.Count)
					break;
				Prg501Form.SYUKEIREC rec = hanbaiRecList[n];
				// Total rows get a hatched background and the total caption in place of a code and
				// store name.
				if(rec.recdid != 0)
					PrintFillRect(0, y, width,1, MyApplication.PrintHatchingBrush);
				for(int j = 0; j < labelFields.FieldInfoes.Count; j++) {
					PrintFields.FIELDINFO field = labelFields.FieldInfoes[j];
					if(!field.Visible)
						continue;
					RectangleF rect = field.TextRect;
					rect.Y += (float)y;
					switch(j) {
					case 0:
						if(rec.recdid == 0)
							PrintText(rec.stncod.ToString(), fontM10, blackBrush, rect, rightMidAlign);
						break;
					case 1:
						if(rec.recdid == 0)
							PrintText(sitenMst.GetName(tskkbn, tskcod, rec.stncod), fontM10, blackBrush, rect, leftMidAlign);
						else
							PrintText("※合    計※", fontM10, blackBrush, rect, evenMidAlign);
						break;
					case 2:
						// The "#" format prints zero as an empty string, so zero counts leave the
						// cell blank.
						PrintText(rec.kucisu10.ToString("#"), fontM10, blackBrush, rect, rightMidAlign);
						break;
					case 3:
						PrintText(rec.kucisu11.ToString("#"), fontM10, blackBrush, rect, rightMidAlign);
						break;
					case 4:
						// The total columns are computed here as the sum of the full-case and
						// loose counts, not read from the record.
						PrintText((rec.kucisu10 + rec.kucisu11).ToString("#"), fontM10, blackBrush, rect, rightMidAlign);
						break;
					case 5:
						PrintText(rec.kucisu20.ToString("#"), fontM10, blackBrush, rect, rightMidAlign);
						break;
					case 6:
						PrintText(rec.kucisu21.ToString("#"), fontM10, blackBrush, rect, rightMidAlign);
						break;
					case 7:
						PrintText((rec.kucisu20 + rec.kucisu21).ToString("#"), fontM10, blackBrush, rect, rightMidAlign);
						break;
					case 8:
						PrintText(rec.kucisu3.ToString("#"), fontM10, blackBrush, rect, rightMidAlign);
						break;
					}
				}
				y += 1;
			}
			PrintRect(0, 4, width,y-4, boldPen);
			PrintLine(28,5, 54,0, thinPen);
			PrintLine(0,6, width,0, boldPen);
			for(int i = 7; i < y; i++)
				PrintLine(0,i, width,0, thinPen);
			for(int i = 1; i < labelFields.FieldInfoes.Count; i++) {
				int n = (i == 3 || i == 4 || i == 6 || i == 7) ? 5 : 4;
				PrintFields.FIELDINFO field = labelFields.FieldInfoes[i];
				PrintLine(field.FrameRect.X, n, 0, y-n, thinPen);
			}
			// For example, with 60 lines and 75 records, page 1 gives 60 < 75, so there is another
			// page. Page 2 gives 120, so printing stops.
			e.HasMorePages = (maxDetailLines*e.CurrentPage < hanbaiRecList.Count);
		}
		public override void EndPrint(PrintEventArgs e) {}
	}

	class Prg501Label : Report {
		private byte					tskkbn = 1;
		private string					tskcod = "";
		private List<Prg501Form.SYUKEIREC>	syukeiRecList = new List<Prg501Form.SYUKEIREC>();
		private TorisakiMst				torisakiMst = new TorisakiMst();
		private SitenMst				sitenMst = new SitenMst();
		private PrintDocumentEx			printDocument = new PrintDocumentEx();
		private DateTime				nouhzk, cenhzk;
		/// <summary>
		/// 0 prints labels with a running number and barcodes. Any other value prints box-style
		/// store labels, with extra labels for promotional items only when the value is 1.
		/// </summary>
		private int						reportKind;
		/// <summary>
		/// Number of label positions on the first sheet to leave empty, counted row by row from the
		/// top left.
		/// </summary>
		private int						startPieceIndex;
		/// <summary>
		/// Running label number, taken from the conditions at the start of PreparePrint and
		/// increased once per label of kind 0.
		/// </summary>
		private int						niban;
		private List<PRINTREC>			printRecList = new List<PRINTREC>();
		/// <summary>
		/// Two columns by two rows per sheet. Piece sizes are in the 0.1 print units set in
		/// BeginPrint.
		/// </summary>
		private const int				HPIECES = 2;
		private const int				VPIECES = 2;
		private const float				PIECEWIDTH = 45;
		private const float				PIECEHEIGHT = 31.5f;
		private Font					fontG18 = new Font("ＭＳ ゴシック", 18, GraphicsUnit.Point);
		private Font					fontG12 = new Font("ＭＳ ゴシック", 12, GraphicsUnit.Point);

		/// <summary>
		/// One physical label. page/maxPage give its "n/total" position within its store's labels,
		/// and hansoku marks a promotional-item label.
		/// </summary>
		public class					PRINTREC {
			public	short				stncod;
			public	int					niban;
			public	int					page, maxPage;
			public	bool				hansoku;
		}


		public			Prg501Label() {}

		public void		Print(int reportKind, string tskcod, DateTime nouhzk, DateTime cenhzk, List<Prg501Form.SYUKEIREC> syukeiRecList) {
			documentName = (reportKind == 0 ? "ＰＤラベル" : "店ラベル");
			this.reportKind = reportKind;
			this.tskcod = tskcod;
			this.nouhzk = nouhzk;
			this.cenhzk = cenhzk;
			this.syukeiRecList = syukeiRecList;
			ConditionWnd wnd = new ConditionWnd(ConditionWnd.Usage.Print);
			wnd.AddPane(new ConditionPaneSiten(tskkbn, tskcod));
			// The running-number pane is only needed for kind 0, the only kind that uses niban.
			if(reportKind == 0)
				wnd.AddPane(new ConditionPaneNiban());
			PrintDialogEx dlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, wnd);
			dlg.AllowStartPiece = true;
			dlg.MaximumTopPiece = HPIECES;
			dlg.MaximumLeftPiece = VPIECES;
			if(dlg.ShowDialog() != DialogResult.OK)
				return;
			// PreparePrint reads the store range and starting number from
			// MyApplication.Conditions.
			wnd.SaveConditions();
			PageSettings = printDocument.DefaultPageSettings;
			// StartPiece is 1-based. For example, row 2, column 1 gives (2-1)*2 + 0 = 2, so the
			// first two positions stay empty.
			startPieceIndex = (dlg.StartPiece.Y-1)*2 + (dlg.StartPiece.X-1);
			printDocument.Print(this);
		}
		public override void PreparePrint(PrintEventArgs e) {
			Conditions conditions = MyApplication.Conditions;
			// Cleared so that printing again does not append to the labels of an earlier run.
			printRecList.Clear();
			niban = conditions.niban;
			foreach(Prg501Form.SYUKEIREC rec in syukeiRecList) {
				if(rec.recdid != 0)
					continue;
				// The record is skipped below the start store. An end store of 0 means there is no
				// upper limit.
				if(rec.stncod < conditions.bgnstn[(int)tskkbn])
					continue;
				if(conditions.endstn[(int)tskkbn] != 0 && rec.stncod > conditions.endstn[(int)tskkbn])
					continue;
				// For example, with kind 1, kucisu20=2, kucisu21=1 and kucisu3=1, the record
				// yields labels 1/3, 2/3 and 3/3, then one promotional label 1/1.
				int n = (reportKind == 0 ? rec.kucisu10 + rec.kucisu11 : rec.kucisu20 + rec.kucisu21);
				for(int i = 0; i < n; i++) {
					PRINTREC r = new PRINTREC();
					r.stncod = rec.stncod;
					if(reportKind == 0)
						r.niban = niban++;
					r.page = i+1;
					r.maxPage = n;
					printRecList.Add(r);
				}
				if(reportKind == 1)
					for(int i = 0; i < rec.kucisu3; i++) {
						PRINTREC r = new PRINTREC();
						r.stncod = rec.stncod;
						r.page = i+1;
						r.maxPage = rec.kucisu3;
						r.hansoku = true;
						printRecList.Add(r);
					}
			}
			// No labels left after filtering cancels the print.
			e.Cancel = (printRecList.Count == 0);
		}
		public override void BeginPrint(PrintEventArgs e) {
			SetPrintUnitSize(0.1, 0.1);
		}
		public override void PrintPage(PrintPageEventArgsEx e) {
			SetGraphics(e.Graphics);
			TORISAKIREC torisakiRec = new TORISAKIREC();
			// The supplier record is the same for every label, so it is read once per page.
			torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
			for(int n4 = 0; n4 < HPIECES*VPIECES; n4++) {
				// Index into printRecList, offset by the empty start positions. For example, with
				// startPieceIndex 2, page 1 skips n4 0 and 1 and puts record 0 at n4 2, and page 2
				// starts at record 2.
				int ps = HPIECES*VPIECES*(e.CurrentPage-1) + n4 - startPieceIndex;
				if(ps < 0)
					continue;
				if(ps >= printRecList.Count)
					break;
				PRINTREC pr = printRecList[ps];
				// n4 % 2 picks the column and n4 / 2 the row, matching the 2 by 2 grid.
				float rx = (n4 % 2) * PIECEWIDTH;
				float ry = (n4 / 2) * PIECEHEIGHT;
				SITENREC rec = new SITENREC();
				sitenMst.GetRecord(rec, tskkbn, tskcod, pr.stncod);
				if(reportKind == 0) {
					PrintText("サンプル配送センター", fontG12, blackBrush, rx+2,ry+2, 50,2, leftTopAlign);
					PrintText("店", fontG12, blackBrush, rx+20,ry+5, 4,2, leftTopAlign);
					PrintText("番", fontG12, blackBrush, rx+20,ry+7, 4,2, leftTopAlign);
					PrintText(rec.msecod.ToString("0000"), fontG18, blackBrush, rx+23,ry+6, 6,3, evenTopAlign);
					PrintText("部", fontG12, blackBrush, rx+32,ry+5, 4,2, leftTopAlign);
					PrintText("門", fontG12, blackBrush, rx+32,ry+7, 4,2, leftTopAlign);
					// The department number is printed as a fixed "000".
					PrintText("000", fontG18, blackBrush, rx+35,ry+6, 4.5,3, evenTopAlign);
					PrintText(rec.stnnam, fontG18, blackBrush, rx+23,ry+11, 50,3, leftTopAlign);
					PrintText("取", fontG12, blackBrush, rx+23,ry+15.5f, 4,2, leftTopAlign);
					PrintText("番", fontG12, blackBrush, rx+23,ry+17.5f, 4,2, leftTopAlign);
					PrintText(torisakiRec.jcucod.ToString("000000"), fontG12, blackBrush, rx+27,ry+16.5f, 9,2, evenTopAlign);
					PrintText(MyApplication.SystemRec.syamei, fontG12, blackBrush, rx+23,ry+21.5f, 50,2, leftTopAlign);
					PrintText("荷", fontG12, blackBrush, rx+23,ry+25.5f, 4,2, leftTopAlign);
					PrintText("番", fontG12, blackBrush, rx+23,ry+27.5f, 4,2, leftTopAlign);
					PrintText(pr.niban.ToString(), fontG12, blackBrush, rx+27,ry+26.5f, 7.5,2, evenTopAlign);
					// Draws a thin box on the label near the "n/total" count.
					PrintRect(new RectangleF(rx+37, ry+24.5f, 6, 5), thinPen);
					PrintText(string .Format("{0}/{1}", pr.page, pr.maxPage), fontG12, blackBrush, rx+30,ry+26.55f, 20,2, centerTopAlign);
					AdvanceSoftware.VBBarCode4.BarCodeControl bar1 = new AdvanceSoftware.VBBarCode4.BarCodeControl();
					bar1.Type = AdvanceSoftware.VBBarCode4.BarCodeType.ITF;
					bar1.Value = rec.msecod.ToString("00000");
					bar1.CheckCharMode = true;
					bar1.ShowBearer = false;
					bar1.ShowMessage = false;
					bar1.Rotate = AdvanceSoftware.VBBarCode4.Rotate.Rotate270;
					// The barcode is rendered as a WMF, rotated 270 degrees, and drawn into the
					// label area after UnitToPixel and ToPrinterMetafile convert its rectangle for
					// the printer.
					e.Graphics.DrawImage(bar1.GetBarCodeImage(System.Drawing.Imaging.ImageFormat.Wmf), ToPrinterMetafile(e.Graphics, UnitToPixel(rx+2,ry+8, 9.8f,18.9f)));
					AdvanceSoftware.VBBarCode4.BarCodeControl bar2 = new AdvanceSoftware.VBBarCode4.BarCodeControl();
					bar2.Type = AdvanceSoftware.VBBarCode4.BarCodeType.Code128;
					// 18 digits: supplier code 6, store code 4 and label number 8, all
					// zero-padded. For example, 123, 45 and 7 give "000123004500000007".
					bar2.Value = string.Format("{0:000000}{1:0000}{2:00000000}", torisakiRec.jcucod, rec.msecod, pr.niban);
					bar2.CheckCharMode = true;
					bar2.ShowBearer = false;
					bar2.ShowMessage = false;
					bar2.Rotate = AdvanceSoftware.VBBarCode4.Rotate.Rotate270;
					e.Graphics.DrawImage(bar2.GetBarCodeImage(System.Drawing.Imaging.ImageFormat.Wmf), ToPrinterMetafile(e.Graphics, UnitToPixel(rx+14,ry+8, 4.7f,18.9f)));
				} else {
					// Kind 1 draws a grid of boxed fields, then fills in captions and values.
					PrintRect(new RectangleF(rx+3,ry+8, 39,3), thinPen);
					PrintRect(new RectangleF(rx+3,ry+14, 15,3), thinPen);
					PrintRect(new RectangleF(rx+19,ry+14, 23,3), thinPen);
					PrintRect(new RectangleF(rx+ 3,ry+20, 15,3), thinPen);
					PrintRect(new RectangleF(rx+19,ry+20, 23,3), thinPen);
					PrintRect(new RectangleF(rx+ 3,ry+26, 19,3), thinPen);
					PrintRect(new RectangleF(rx+23,ry+26, 19,3), thinPen);
					PrintText("サンプル配送センター", fontG12, blackBrush, rx+2.5f,ry+4, 40,2, centerTopAlign);
					PrintText("商品", fontG12, blackBrush, rx+3.5f,ry+8.8f, 20,2, centerTopAlign);
					PrintText("商品以外", fontG12, blackBrush, rx+21.5f,ry+8.8f, 20,2, centerTopAlign);
					// A rounded box is drawn around the goods caption, or around the non-goods
					// caption for promotional-item labels.
					if(!pr.hansoku)
						PrintRoundRect(new RectangleF(rx+10,ry+8.3f, 7,2.4f), 1.2f, thinPen);
					else
						PrintRoundRect(new RectangleF(rx+28,ry+8.3f, 7,2.4f), 1.2f, thinPen);
					PrintText("店番", fontG12, blackBrush, rx+0.5f,ry+12, 20,2, centerTopAlign);
					PrintText(rec.msecod.ToString("#"), fontG12, blackBrush, rx+0.5f,ry+14.8f, 20,2, centerTopAlign);
					PrintText("店名", fontG12, blackBrush, rx+20.5f,ry+12, 20,2, centerTopAlign);
					PrintText(rec.stnnam, fontG12, blackBrush, rx+20,ry+14.8f, 20,2, leftTopAlign);
					PrintText("取引先コード", fontG12, blackBrush, rx+0.5f,ry+18, 20,2, centerTopAlign);
					PrintText(torisakiRec.jcucod.ToString("000000"), fontG12, blackBrush, rx+4,ry+20.8f, 20,2, leftTopAlign);
					PrintText("取引先名", fontG12, blackBrush, rx+20.5f,ry+18, 20,2, centerTopAlign);
					PrintText(MyApplication.SystemRec.syamei, fontG12, blackBrush, rx+20,ry+20.8f, 30,2, leftTopAlign);
					PrintText("納品日", fontG12, blackBrush, rx+2.5f,ry+24, 20,2, centerTopAlign);
					PrintText(cenhzk.ToLongDateString(), fontG12, blackBrush, rx+2.5f,ry+26.8f, 20,2, centerTopAlign);
					PrintText("口数", fontG12, blackBrush, rx+22.5f,ry+24, 20,2, centerTopAlign);
					PrintText(string .Format("{0}/{1}", pr.page, pr.maxPage), fontG12, blackBrush, rx+22.5f,ry+26.8f, 20,2, centerTopAlign);
				}
			}
			// For example, with startPieceIndex 2 and 3 labels, page 1 gives 4-2=2 < 3, so there
			// is another page. Page 2 gives 8-2=6, so printing stops.
			e.HasMorePages = (HPIECES*VPIECES*e.CurrentPage - startPieceIndex < printRecList.Count);
		}
		public override void EndPrint(PrintEventArgs e) {
		}
	}
}
