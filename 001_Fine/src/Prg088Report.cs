/*
 * Prints an unshipped-check list for one customer and delivery date. Sales rows are summed per
 * branch and product, and only products whose ordered and shipped totals differ are kept. Print
 * stores the selection and checks the customer, and the branch when it is nonzero, against the
 * masters, showing an error and stopping if either is not registered, before the print dialog
 * starts printing. PreparePrint builds printRecList, optionally sorted by product category within
 * each branch. BeginPrint sets the page grid and resets startPrintIndex. Each PrintPage call
 * prints one branch's rows with a header and grid and advances that index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using FenviVan;
using static FenviVan.ApplicationMessage;
namespace Fine
{
	internal class Prg088Report : Report
	{		// タスク区分
		private byte tskkbn = 1;	// タスク区分ID

		// 取引区分
		private byte trdkbn = 1;	// 取引区分ID

		// 印刷対象
		private byte kubunID;	// 区分ID
		private string tskcod = "";	// 得意先コード
		/// <summary>
		/// 0 selects every branch of the customer; any other value limits the query and is checked
		/// in the branch master.
		/// </summary>
		private short stncod;	// 支店コード
		private DateTime nouhzk;	// 納品日

		// 区分マスタ
		private KubunMst kubunMst = new KubunMst();

		// 得意先マスタ
		private TorisakiMst torisakiMst = new TorisakiMst();

		// 支店マスタ
		private SitenMst sitenMst = new SitenMst();

		// 商品マスタ
		private SyohinMst syohinMst = new SyohinMst();

		// 販売データ
		private HanbaiDat hanbaiDat = new HanbaiDat();

		// プリントレコード
		public class PRINTREC
		{
			// プリントレコード
			public short stncod;		// 支店コード
			public string shncod = "";	// 商品コード
			/// <summary>
			/// Start values that the first min/max comparison replaces: a first input number of 120
			/// sets both bgnino and endino to 120.
			/// </summary>
			public int bgnino = 999999;	// 開始入力番号
			public int endino = 0;	// 終了入力番号
			public short kbncod;		// 区分コード
			public decimal jsuryo;		// 受注数量
			public decimal nsuryo;		// 出荷数量
		}
		private List<PRINTREC> printRecList = new List<PRINTREC>();

		// プリント情報
		private PrintDocumentEx printDocument = new PrintDocumentEx();
		/// <summary>
		/// Index of the first list row not yet printed; reset by BeginPrint and advanced by each
		/// PrintPage.
		/// </summary>
		private int startPrintIndex;

		// プリント
		public void Print(byte trdkbn, byte kubunID, string tskcod, short stncod, DateTime nouhzk)
		{
			documentName = "未出荷確認表";	// pr_mf-00
			this.trdkbn = trdkbn;
			this.kubunID = kubunID;
			this.tskcod = tskcod;
			this.stncod = stncod;
			this.nouhzk = nouhzk;

			TORISAKIREC torisakiRec = new TORISAKIREC();
			if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))	// 得意先識別
			{
				ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "は登録されていません");	// er_mf-00a
				return;
			}

			if (stncod != 0)
			{
				SITENREC sitenRec = new SITENREC();
				if (!sitenMst.GetRecord(sitenRec, tskkbn, tskcod, stncod))	// 得意先識別, 支店識別
				{
					ShowErrorMessage("この支店は登録されていません");	// er_mf-00b
					return;
				}
			}

			PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName,
												PaperKind.A4, true, null);
			if (printDialog.ShowDialog() != DialogResult.OK)
				return;

			PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		// プリント準備
		public override void PreparePrint(PrintEventArgs e)
		{
			printRecList.Clear();

			// The date literal uses ToShortDateString, so its format follows the current culture;
			// quotes in the customer code are doubled.
			string sql = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = {0} and "
									+ "trdtyp = 0 and tskcod = '{1}' and nouhzk = '{2}' and "
									+ "noukbn <> 2 and meikbn = 0 and shncod <> ''",
					trdkbn, (tskcod ?? "").Replace("'", "''"), nouhzk.ToShortDateString());
			if (stncod != 0)
			{
				sql += string.Format(" and stncod = {0}", stncod);
			}
			// This order is required: the grouping loops below merge only adjacent rows with the
			// same branch and product.
			sql += " order by stncod, shncod";

			hanbaiDat.OpenSqlDataReader(sql);
			
			// プログレスダイアログ
			ProgressDialog progressDialog = new ProgressDialog(documentName, 0
								, MdoTable.GetSelRecordCount(sql));	// 検索データ数
			progressDialog.UpperMessage = "印刷するデータを検索中です...";	// mm_sf-33
			progressDialog.CancelButtonEnabled = true;
			progressDialog.Start();
			
			SYOHINREC syohinRec = new SYOHINREC();
			bool hasData;
			HANBAIREC hanbaiRec = new HANBAIREC();

			// The outer loop runs once per branch and the middle loop once per product; only the
			// inner loop reads the next row, and a false read ends all three.
			for (hasData = hanbaiDat.ReadSqlDataReader(hanbaiRec); hasData; )
			{
				short stncod1 = hanbaiRec.stncod;
				// List position where this branch's records start, so category insertion only
				// reorders rows of the current branch.
				int base1 = printRecList.Count;
				while (hasData && (hanbaiRec.stncod == stncod1))
				{
					PRINTREC printrec = new PRINTREC();
					printrec.stncod = hanbaiRec.stncod;
					printrec.shncod = hanbaiRec.shncod;
					printrec.bgnino = 999999;
					printrec.endino = 0;

					while (hasData && (hanbaiRec.stncod == printrec.stncod)
												&& (hanbaiRec.shncod == printrec.shncod))
					{
						printrec.jsuryo += hanbaiRec.jsuryo;
						// Shipped quantity comes from the suryo column: rows with jsuryo 10 and 5
						// and suryo 10 and 3 give totals 15 and 13.
						printrec.nsuryo += hanbaiRec.suryo;
						if (hanbaiRec.inpnum < printrec.bgnino)
							printrec.bgnino = hanbaiRec.inpnum;
						if (hanbaiRec.inpnum > printrec.endino)
							printrec.endino = hanbaiRec.inpnum;

						progressDialog.Value++;
						if (progressDialog.CancelButtonClicked)
						{
							hanbaiDat.CloseSqlDataReader();
							progressDialog.Close();
							e.Cancel = true;
							return;
						}
						hasData = hanbaiDat.ReadSqlDataReader(hanbaiRec);
					}

					// Fully shipped products are dropped; in the example above the product stays
					// with 2 unshipped.
					if (printrec.jsuryo != printrec.nsuryo)
					{
						if (kubunID == 0)
						{
							printRecList.Add(printrec);
						}
						else
						{
							syohinMst.GetRecord(syohinRec, printrec.shncod);	// 商品コード
							printrec.kbncod = (kubunID == 4 ? syohinRec.kbncod1 : syohinRec.kbncod2);

							int i;
							// Inserts before the first entry with a larger category, so equal
							// categories keep product order: adding 2 to categories 1, 3 places it
							// between them.
							for (i = base1; i < printRecList.Count; i++)
							{
								if (printrec.kbncod < printRecList[i].kbncod)
									break;
							}
							printRecList.Insert(i, printrec);
						}
					}
				}
			}
			hanbaiDat.CloseSqlDataReader();

			progressDialog.Close();
			// Cancelling on an empty list also protects PrintPage, which reads the row at
			// startPrintIndex without checking.
			e.Cancel = printRecList.Count == 0;
		}

		// 印刷開始
		public override void BeginPrint(PrintEventArgs e)
		{
			SetPrintUnitSize(0.1 * 2 / 3, 0.1 * 5 / 3);

			// Six unit rows are kept for the title, customer, branch and date lines and the
			// header row above the details.
			maxDetailLines = printUnitSize.Height - 6;
			
			startPrintIndex = 0;
		}

		// ページ印刷
		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			// 項目印刷
			PrintFields printFields = new PrintFields();

			// The last argument is visibility. The switch in the detail loop uses these positions
			// 0 to 7, so adding or reordering fields needs matching cases.
			printFields.AddField("H",  0.0, 0.0, 17.0, 1.0, 0.5, 0.0, 0.5, 0.0, "商品区分", kubunID != 0);
			printFields.AddField("H",  0.0, 0.0, 17.0, 1.0, 0.5, 0.0, 0.5, 0.0, "商品コード", true);
			printFields.AddField("H",  0.0, 0.0, 33.0, 1.0, 0.5, 0.0, 0.5, 0.0, "商品名", true);
			printFields.AddField("H",  0.0, 0.0, 17.0, 1.0, 0.5, 0.0, 0.5, 0.0, "規格", CompanySetting.kkkkbn == 1);
			printFields.AddField("H",  0.0, 0.0,  9.0, 1.0, 0.5, 0.0, 0.5, 0.0, "入り数", CompanySetting.irskbn == 1);
			printFields.AddField("H",  0.0, 0.0, 13.0, 1.0, 0.5, 0.0, 0.5, 0.0, "受注数量", true);
			printFields.AddField("H",  0.0, 0.0, 13.0, 1.0, 0.5, 0.0, 0.5, 0.0, "出荷数量", true);
			printFields.AddField("H",  0.0, 0.0, 13.0, 1.0, 0.5, 0.0, 0.5, 0.0, "未出荷数量", true);
			
			// Called after every field is added and before TotalWidth or any field rectangle is
			// read.
			printFields.RecalcLayout();
			
			float totalWidth = printFields.TotalWidth;

			// ページタイトル印刷
			PRINTREC printrec = printRecList[startPrintIndex];
			
			int start = 999999;
			int end = 0;
			
			// The input-number range covers every row of this branch, so each page of the branch
			// shows the same range.
			for (int i=0; i<printRecList.Count; i++)
			{
				if (printRecList[i].stncod == printrec.stncod)
				{
					if (printRecList[i].bgnino < start)
						start = printRecList[i].bgnino;
					if (printRecList[i].endino > end)
						end = printRecList[i].endino;
				}
			}

			PrintText(documentName, fontMG20, blackBrush, 0, 0,
										totalWidth, 2.0, centerTopAlign);

			PrintText(documentName, fontMG20, blackBrush, 0, 0,
										totalWidth, 2.0, centerTopAlign);

			PrintText("得意先:" + torisakiMst.GetName(tskkbn, tskcod),	// pr_mf-13
										fontMG10, blackBrush, 1, 2,
										totalWidth - 1, 1, leftMidAlign);

			PrintText("支\u3000店:" + printrec.stncod + " " + sitenMst.GetName(tskkbn, tskcod, printrec.stncod),	// pr_mf-12
										fontMG10, blackBrush, 1, 3,
										totalWidth - 1, 1, leftMidAlign);

			PrintText("納品日:" + MyApplication.GetDateString(nouhzk, null) + string.Format("  入力番号:{0}～{1}", start, end),
										fontMG10, blackBrush, 1, 4,
										totalWidth - 1, 1, leftMidAlign);

			// The page number is printed right-aligned on the same row as the delivery date.
			PrintText(MyApplication.PageNumString(e.CurrentPage),
										fontMG10, blackBrush, 0, 4,
										totalWidth - 1, 1, rightMidAlign);

			// フィールド名印刷
			foreach (PrintFields.FIELDINFO fieldInfo in printFields.FieldInfoes)
			{
				if (fieldInfo.Visible)
				{
					RectangleF rect = fieldInfo.TextRect;
					// Column titles sit on unit row 5, above the details that start at row 6.
					rect.Y += 5;
					PrintText(fieldInfo.Text, fontMG10, blackBrush, rect, evenMidAlign);
				}
			}

			// 明細部
			double y = 6.0;		// 印刷位置(ページ毎に変更するので、明細部と同じ)
			
			int t;
			// Rows stop when the page is full or the branch changes, so each page holds one
			// branch.
			for (t = 0; t < maxDetailLines; t++)
			{
				int index = startPrintIndex + t;			// リスト内の参照位置
				if (index >= printRecList.Count || printRecList[index].stncod != printrec.stncod)
					break;	// 同じ支店のデータが無ければ終わり
				
				PRINTREC printrec1 = printRecList[index];
				
				SYOHINREC syohinrec = new SYOHINREC();
				syohinMst.GetRecord(syohinrec, printrec1.shncod);	// 商品コード
				
				for (int f = 0; f < printFields.FieldInfoes.Count; f++)
				{
					PrintFields.FIELDINFO fieldinf = printFields.FieldInfoes[f];
					if (fieldinf.Visible)
					{
						float disp = fieldinf.TextRect.X;
						RectangleF rect = fieldinf.TextRect;
						rect.Y += (float) y;	// 印刷位置に補正
						switch (f)
						{
							case 0:		// 区分
								// The category name is printed only when it differs from the
								// preceding list row, so a run of equal categories shows it once;
								// index 0 has no preceding row.
								if (index != 0 && printRecList[index - 1].kbncod == printrec1.kbncod)
									continue;
								PrintText(kubunMst.GetName(kubunID, printrec1.kbncod), fontM10, blackBrush, rect, leftMidAlign);
							break;
							case 1:		// 商品コード
								PrintText(printrec1.shncod, fontM10, blackBrush, rect, leftMidAlign);
								break;
							case 2:		// 商品名
								PrintText(syohinrec.shnnam, fontM10, blackBrush, rect, leftMidAlign);
								break;
							case 3:		// 規格
								PrintText(syohinrec.kikaku, fontM10, blackBrush, rect, leftMidAlign);
								break;
							case 4:		// 入り数
								PrintText(MyApplication.IrisuString(syohinrec.irisu), fontM10, blackBrush, rect, rightMidAlign);
								break;
							case 5:		// 受注数量
								PrintText(MyApplication.SuryoString(printrec1.jsuryo), fontM10, blackBrush, rect, rightMidAlign);
								break;
							case 6:		// 出荷数量
								PrintText(MyApplication.SuryoString(printrec1.nsuryo), fontM10, blackBrush, rect, rightMidAlign);
								break;
							case 7:		// 未出荷数量
								PrintText(MyApplication.SuryoString(printrec1.jsuryo - printrec1.nsuryo), fontM10, blackBrush, rect, rightMidAlign);
								break;
						}
					}
				}
				y += 1;
			}

			// 枠線印刷
			PrintRect(0, 5, totalWidth, y - 5, boldPen);	// 枠線
			PrintLine(0, 6, totalWidth, 0, boldPen);	// フィールド名下の線
			
			// Thin separators are drawn under each detail row except the last, which the frame
			// closes.
			for (int c = 7; c < y; c++)	// 明細部の線
				PrintLine(0, c, totalWidth, 0, thinPen);
			
			// Vertical lines start at the second field, since the frame already draws the left
			// edge.
			for (int i = 1; i < printFields.FieldInfoes.Count; i++)
			{
				PrintFields.FIELDINFO fieldinf = printFields.FieldInfoes[i];
				PrintLine(fieldinf.FrameRect.X, 5, 0, y - 5, thinPen);
			}

			// t rows were printed, so the next page starts with the rest of this branch or the
			// next branch.
			startPrintIndex += t;

			// 印刷終了
			e.HasMorePages = startPrintIndex < printRecList.Count;
		}

		// プリント終了
		public override void EndPrint(PrintEventArgs e)
		{
		}
	}
}
