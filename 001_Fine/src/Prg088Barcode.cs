/*
 * Prints sheets of Code 39 barcode labels in one of three layouts: a fixed sheet of function, box
 * and number commands, branch labels grouped under their customer, or product code labels. Print
 * picks the layout and shows the print dialog, with a condition pane for the branch and product
 * layouts, then passes the object to the print document. The overrides share state. PreparePrint
 * fills the record list that the page routines read. BeginPrint resets the beginPrintIndex cursor.
 * Each PrintPage call draws one page, advances that cursor, and asks for another page while
 * records remain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using AdvanceSoftware.VBBarCode4;
using FenviVan;
using static FenviVan.ApplicationMessage;
namespace Fine
{
	internal class Prg088Barcode : Report
	{
		// タスク区分
		private byte tskkbn = 1;	// タスク区分ID

		// 印刷対象
		private int reportKind;	// 0:機能一覧、1:支店一覧、2:商品一覧

		// レコード情報
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SitenMst sitenMst = new SitenMst();
		private SyohinMst syohinMst = new SyohinMst();
		private List<SITENREC> sitenRecList = new List<SITENREC>();
		private List<SYOHINREC> syohinRecList = new List<SYOHINREC>();

		// プリント情報
		private PrintDocumentEx printDocument = new PrintDocumentEx();
		private Font fontG14 = new Font("ＭＳ ゴシック", 14, GraphicsUnit.Point);
		private Font fontG10 = new Font("ＭＳ ゴシック", 10, GraphicsUnit.Point);
		/// <summary>
		/// Index of the first record not yet printed; PrintSiten and PrintSyohin advance it, and
		/// PrintPage compares it with the list count to set HasMorePages.
		/// </summary>
		private int beginPrintIndex;

		// プリント
		public void Print(int reportKind)
		{
			// reportKind indexes this array directly, so a value outside 0 to 2 throws here before
			// any dialog is shown.
			documentName = new string[] {"機能一覧", "支店一覧", "商品一覧" }[reportKind];
			this.reportKind = reportKind;

			ConditionWnd conditionWnd = null;
			// The function sheet has no selection conditions, so conditionWnd stays null and the
			// dialog gets no condition pane.
			if (reportKind != 0)
			{
				conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);

				if (reportKind == 1)
					conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
				if (reportKind == 2)
					conditionWnd.AddPane(new ConditionPaneSyohin(0));
			}
			PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName,
												PaperKind.A4, true, conditionWnd);
			if (printDialog.ShowDialog() != DialogResult.OK)
				return;

			// Conditions are saved only when the dialog ends with OK, so a cancelled dialog never
			// reaches SaveConditions.
			if (conditionWnd != null)
				conditionWnd.SaveConditions();

			PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		// プリント準備
		public override void PreparePrint(PrintEventArgs e)
		{
			Conditions conditions = MyApplication.Conditions;

			// The function sheet needs no data, so its printing is never cancelled here.
			if (reportKind == 0)
			{
				e.Cancel = false;
			}
			if (reportKind == 1)
			{
				sitenRecList.Clear();

				string sql = "select * from siten where tskkbn = 1";	// 得意先識別
				// An empty bound leaves that side open; quotes are doubled for the SQL literal, so
				// a bound of A'1 becomes tskcod >= 'A''1'.
				if (conditions.bgntsk[tskkbn] != string.Empty)	// 対象得意先
					sql += string.Format(" and tskcod >= '{0}'", (conditions.bgntsk[tskkbn] ?? "").Replace("'", "''"));	// 対象得意先
				if (conditions.endtsk[tskkbn] != string.Empty)	// 対象得意先
					sql += string.Format(" and tskcod <= '{0}'", (conditions.endtsk[tskkbn] ?? "").Replace("'", "''"));	// 対象得意先
				sql += " order by tskcod, stncod";

				sitenMst.OpenSqlDataReader(sql);
				
				TORISAKIREC torisakiRec = new TORISAKIREC();
				SITENREC sitenRec = new SITENREC();
				// The same sitenRec is refilled on each read, so a kept row is stored as a clone;
				// branches whose customer record is not found are skipped.
				while (sitenMst.ReadSqlDataReader(sitenRec))
				{
					if (torisakiMst.GetRecord(torisakiRec, tskkbn, sitenRec.tskcod))
						sitenRecList.Add((SITENREC) sitenRec.Clone());
				}
				
				sitenMst.CloseSqlDataReader();
				// Cancelling when no branch matched prevents printing an empty document.
				e.Cancel = sitenRecList.Count == 0;
			}
			if (reportKind == 2)
			{
				syohinRecList.Clear();

				string sql = "select * from syohin where shncod <> ''";

				if (conditions.bgnshn != string.Empty)	// 対象商品
					sql += string.Format(" and shncod >= '{0}'", (conditions.bgnshn ?? "").Replace("'", "''"));	// 対象商品
				if (conditions.endshn != string.Empty)	// 対象商品
					sql += string.Format(" and shncod <= '{0}'", (conditions.endshn ?? "").Replace("'", "''"));	// 対象商品
				sql += " order by shncod";

				// プログレスダイアログ
				ProgressDialog progressDialog = new ProgressDialog(documentName, 0
									, MdoTable.GetSelRecordCount(sql));	// 検索データ数
				// The progress maximum comes from a separate count query on the same SQL, run
				// before the reader is opened.
				progressDialog.UpperMessage = "印刷するデータを検索中です...";	// mm_sf-33
				progressDialog.CancelButtonEnabled = true;
				progressDialog.Start();

				syohinMst.OpenSqlDataReader(sql);

				SYOHINREC syohinRec = new SYOHINREC();
				while (syohinMst.ReadSqlDataReader(syohinRec))
				{
					progressDialog.Value++;
					// Cancel is checked after each row; the reader and the dialog are closed
					// before returning so nothing stays open.
					if (progressDialog.CancelButtonClicked)
					{
						syohinMst.CloseSqlDataReader();
						progressDialog.Close();
						e.Cancel = true;
						return;
					}
					
					syohinRecList.Add((SYOHINREC) syohinRec.Clone());
				}

				syohinMst.CloseSqlDataReader();
				
				progressDialog.Close();
				e.Cancel = syohinRecList.Count == 0;
			}
		}

		// 印刷開始
		public override void BeginPrint(PrintEventArgs e)
		{
			SetPrintUnitSize(0.1, 0.1);
			// プレビューから印刷しても先頭から
			beginPrintIndex = 0;
		}

		// ページ印刷
		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			switch (reportKind)
			{
				case 0:
					// 機能選択
					PrintFunction(e.Graphics);
					e.HasMorePages = false;
					break;
				case 1:
					// 支店情報
					PrintSiten(e.Graphics);
					// PrintSiten leaves the cursor at the first branch of the next customer or at
					// the list end, so pages continue until every customer is printed.
					e.HasMorePages = beginPrintIndex < sitenRecList.Count;
					break;
				case 2:
					// 商品情報
					PrintSyohin(e.Graphics);
					e.HasMorePages = beginPrintIndex < syohinRecList.Count;
					break;
			}
		}

		// プリント終了
		public override void EndPrint(PrintEventArgs e)
		{
		}

		// プリント 機能選択
		private void PrintFunction(Graphics g)
		{
			string[][] functions = new string[][]{		// 機能リスト
				new string[]{"!F OK", "エラー解除"},		// pc_mc-01
				new string[]{"!F CLEAR", "出荷数クリア"},		// pc_mc-02
				new string[]{"!F CANCEL", "取消し"},		// pc_mc-03
				new string[]{"!F CLOSE", "閉じる"} };	// pc_mc-04
			int numberOfBox = 9;		// 箱数
			int itemWidth = 25;			// バーコードラベル１つの横幅
			// Column count lets the last label need only 22 units: width 197 gives (197+3)/25 = 8
			// columns; a width under 25 still gets one column.
			int nItemsInRow = printUnitSize.Width < itemWidth ? 1 : (printUnitSize.Width + 3) / itemWidth;
			// Each label row is 7 units high; labels fill each column top to bottom before moving
			// to the next column.
			maxDetailLines = printUnitSize.Height / 7;				// バーコードラベル１つの縦幅

			// The sheet holds 4 function codes, then 9 box codes, then number codes from 0 that
			// fill the rest of the page.
			for (int i = 0; i < nItemsInRow * maxDetailLines; i++)
			{
				string barCode;
				string altText;
				if (i < functions.Length)
				{
					barCode = functions[i][0];
					altText = functions[i][1];
				}
				else if (i < functions.Length + numberOfBox)
				{
					// With four functions, i = 4 gives !C 01 with text 箱-1 and i = 12 gives !C 09.
					barCode = string.Format("!C {0:00}", i - functions.Length + 1);	// 箱-1..9
					altText = "箱-" + (i - functions.Length + 1).ToString();			// 箱-1..9
				}
				else
				{
					// i = 13 gives !N 00 with text padded to three characters; the 00 format only
					// sets a minimum width, so 100 prints as !N 100.
					barCode = string.Format("!N {0:00}", i - functions.Length - numberOfBox);	// 数値
					altText = (i - functions.Length - numberOfBox).ToString().PadLeft(3);		// 数値 三桁に右寄せ
				}

				// Column-major placement: i equal to maxDetailLines lands at x = 25, y = 0, the
				// top of the second column.
				float x = (i / maxDetailLines) * itemWidth;
				float y = (i % maxDetailLines) * 7;

				// 文字列印刷
				PrintText(altText, fontG14, blackBrush, x, y,
										itemWidth, 2.0f, leftTopAlign);		// 上部左寄せ

				// バーコード印刷
				BarCodeControl barcodeControl = new BarCodeControl();
				barcodeControl.Type = BarCodeType.CODE39;
				barcodeControl.Value = barCode;
				barcodeControl.CheckCharMode = false;
				barcodeControl.ShowBearer = false;
				barcodeControl.ShowMessage = false;
				barcodeControl.Rotate = Rotate.deg0;

				Metafile metafile = barcodeControl.GetBarCodeImage(System.Drawing.Imaging.ImageFormat.Wmf);
				// The barcode is rendered as a WMF image and drawn 2.5 units below the label text
				// in an 18.9 by 3.9 box.
				g.DrawImage(metafile, ToPrinterMetafile(g, UnitToPixel(x, y + 2.5f, 18.9f, 3.9f)));		// 上部に文字印刷
			}
		}

		// プリント 支店情報
		private void PrintSiten(Graphics g)
		{
			int itemWidth = 25;			// バーコードラベル１つの横幅
			int nItemsInRow = printUnitSize.Width < itemWidth ? 1 : (printUnitSize.Width + 3) / itemWidth;
			// One row is reserved for the customer header, so branch labels start at y = 7.
			maxDetailLines = printUnitSize.Height / 7 - 1;			// バーコードラベル１つの縦幅

			TORISAKIREC torisakiRec = new TORISAKIREC();
			// A page shows only one customer, taken from the record at the cursor; the list must
			// stay sorted by customer code for this grouping.
			torisakiMst.GetRecord(torisakiRec, tskkbn, sitenRecList[beginPrintIndex].tskcod);

			PrintText(torisakiRec.tskcod, fontG14, blackBrush, 0, 0f,
									itemWidth, 2.0f, leftTopAlign);			// 上部
			PrintText(torisakiRec.tsknam, fontG14, blackBrush, 9, 0f,
									itemWidth, 2.0f, leftTopAlign);			// 上部

			BarCodeControl barcodeControl = new BarCodeControl();
			barcodeControl.Type = BarCodeType.CODE39;
			barcodeControl.Value = string.Format("!T {0}", torisakiRec.tskcod);
			barcodeControl.CheckCharMode = false;
			barcodeControl.ShowBearer = false;
			barcodeControl.ShowMessage = false;
			barcodeControl.Rotate = Rotate.deg0;

			Metafile metafile = barcodeControl.GetBarCodeImage(System.Drawing.Imaging.ImageFormat.Wmf);
			// The customer barcode, !T followed by the code, sits at x = 45 in the header row.
			g.DrawImage(metafile, ToPrinterMetafile(g, UnitToPixel(45, 0f, 23.6f, 3.9f)));

			for (int i = 0; i < nItemsInRow * maxDetailLines; i++)
			{
				int index = beginPrintIndex + i;
				// Stops at the list end or at the first branch of another customer and stores that
				// index, so the next page starts with a new customer header.
				if (index >= sitenRecList.Count || sitenRecList[index].tskcod != torisakiRec.tskcod)
				{
					beginPrintIndex = index;
					return;
				}

				float x = (i / maxDetailLines) * itemWidth;
				float y = (i % maxDetailLines) * 7 + 7;

				SITENREC sitenRec = new SITENREC();
				// The branch is read again from the master by customer and branch code rather than
				// taken from the list copy.
				sitenMst.GetRecord(sitenRec, tskkbn, torisakiRec.tskcod, sitenRecList[index].stncod);

				// 文字列印刷
				PrintText(sitenRec.stncod.ToString().PadLeft(4), fontG14, blackBrush, x, y,
										itemWidth, 2.0f, leftTopAlign);		// 上部左寄せ
				PrintText(sitenRec.stnnam, fontG14, blackBrush, x + 5, y,
										itemWidth, 2.0f, leftTopAlign);		// 上部左寄せ

				// バーコード印刷
				barcodeControl = new BarCodeControl();
				barcodeControl.Type = BarCodeType.CODE39;
				// Branch codes are zero-padded to four digits after the "!S" branch command that
				// SyukkaDialog reads.
				barcodeControl.Value = string.Format("!S {0:0000}", sitenRec.stncod);
				barcodeControl.CheckCharMode = false;
				barcodeControl.ShowBearer = false;
				barcodeControl.ShowMessage = false;
				barcodeControl.Rotate = Rotate.deg0;

				metafile = barcodeControl.GetBarCodeImage(System.Drawing.Imaging.ImageFormat.Wmf);
				g.DrawImage(metafile, ToPrinterMetafile(g, UnitToPixel(x, y + 2.5f, 18.9f, 3.9f)));		// 上部に文字印刷
			}
			// Reached only when the page filled with one customer's branches, so the cursor moves
			// past the whole page capacity.
			beginPrintIndex += nItemsInRow * maxDetailLines;
		}

		// プリント 商品情報
		private void PrintSyohin(Graphics g)
		{
			int itemWidth = 25;			// バーコードラベル１つの横幅
			int nItemsInRow = printUnitSize.Width < itemWidth ? 1 : (printUnitSize.Width + 3) / itemWidth;
			// Product labels are 9 units high to fit the code, the name 1.5 units lower, and the
			// barcode at 3.5.
			maxDetailLines = printUnitSize.Height / 9;				// バーコードラベル１つの縦幅

			for (int i = 0; i < nItemsInRow * maxDetailLines; i++)
			{
				int index = beginPrintIndex + i;
				// Break rather than return, so the cursor still grows by the full capacity, passes
				// the list count, and PrintPage stops.
				if (index >= syohinRecList.Count)
					break;

				float x = (i / maxDetailLines) * itemWidth;
				float y = (i % maxDetailLines) * 9;

				SYOHINREC syohinRec = new SYOHINREC();
				syohinMst.GetRecord(syohinRec, syohinRecList[index].shncod);

				// 文字列印刷
				PrintText(syohinRec.shncod, fontG10, blackBrush, x, y,
										itemWidth, 2.0f, leftTopAlign);		// 上部
				PrintText(syohinRec.shnnam, fontG10, blackBrush, x, y + 1.5f,
										itemWidth, 2.0f, leftTopAlign);		// 上部

				// バーコード印刷
				BarCodeControl barcodeControl = new BarCodeControl();
				barcodeControl.Type = BarCodeType.CODE39;
				barcodeControl.Value = syohinRec.shncod;
				barcodeControl.CheckCharMode = false;
				barcodeControl.ShowBearer = false;
				barcodeControl.ShowMessage = false;
				barcodeControl.Rotate = Rotate.deg0;

				Metafile metafile = barcodeControl.GetBarCodeImage(System.Drawing.Imaging.ImageFormat.Wmf);
				g.DrawImage(metafile, ToPrinterMetafile(g, UnitToPixel(x, y + 3.5f, 18.9f, 3.9f)));		// 上部に文字印刷
			}
			beginPrintIndex += nItemsInRow * maxDetailLines;
		}
	}
}
