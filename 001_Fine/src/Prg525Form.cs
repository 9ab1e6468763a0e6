/*
 * Builds a sales summary by product spec and customer for a chosen period. It shows the summary in
 * a scrollable grid and can print it or write it to a delimited file. When the form is first shown
 * it opens the condition dialog: confirming stores the conditions and period and builds the
 * summary, while cancelling that first dialog closes the form. CreateSyukeiRecList reads sales
 * rows sorted by product and customer and merges them into syukeiRecList, ordered by spec then
 * customer code, then inserts subtotal and grand-total rows. The four draw handlers, printing and
 * export all read that same list, so they reflect the last calculation.
 */
namespace Fine
{
	using System;
	using System.IO;
	using System.Text;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using FenviVan;

	public class Prg525Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// One summary row: recdid 0 is a spec/customer detail row, 98 a spec subtotal and 99 the
		/// grand total; suryo and kingak hold the summed quantity and amount.
		/// </summary>
		public class SYUKEIREC
		{
			public byte recdid;
			public string kikaku = "";
			public string tskcod = "";
			public decimal suryo;
			public long kingak;
		}

		/// <summary>
		/// Index into the per-category condition arrays, the condition panes and the customer
		/// short-name lookup.
		/// </summary>
		private byte tskkbn = 1;

		/// <summary>
		/// Set only when the condition dialog is confirmed; recalculation reads its period,
		/// customer range and spec range, so it always uses the conditions last confirmed.
		/// </summary>
		private Conditions conditions;
		private DateTime bgnday;
		private DateTime endday;

		/// <summary>
		/// Row index here equals grid row index; detail rows stay sorted by kikaku then tskcod,
		/// each spec run is followed by its 98 row, and one 99 row ends the list.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();

		private TorisakiMst torisakiMst = new TorisakiMst();
		private SyohinMst   syohinMst = new SyohinMst();
		private HanbaiDat   hanbaiDat = new HanbaiDat();

		private Font drawFont;
		private ScrollWndField scrollWndField;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button conditionButton;
		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Button recalcButton;
		private System.Windows.Forms.Button fileButton;

		public Prg525Form(string[] args)
		{
			InitializeComponent();

			drawFont = FenviVan.ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));

			Graphics g = scrollWnd.CreateGraphics();
			// Subtracting the width of "M" from "MM" gives one character's advance without
			// MeasureString's padding; this is the grid's column unit.
			int width  = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			// Row height is 1.4 times the glyph height plus one, e.g. a height of 15 gives
			// 15*14/10+1 = 22.
			int height = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;

			scrollWndField = new FenviVan.ScrollWndField(width, height);

			// ヘッダーの定義

			scrollWndField.AddNameTitleField("H", 0,  0, 17, 1,  0.5, 0.0, 0.5, 0.0, "規格",     true);
			// Title and data fields are added in matching order with matching widths in character
			// units; the draw handlers select what to draw by field index, so the order here is
			// what their switch cases rely on.
			scrollWndField.AddNameTitleField("H", 0,  0,  9, 1,  0.5, 0.0, 0.5, 0.0, "コード",   true);
			scrollWndField.AddNameTitleField("H", 0,  0, 31, 1,  0.5, 0.0, 0.5, 0.0, "得意先名", true);
			scrollWndField.AddDataTitleField("H", 0,  0, 15, 1,  0.5, 0.0, 0.5, 0.0, "期間数量", true);
			scrollWndField.AddDataTitleField("H", 0,  0, 15, 1,  0.5, 0.0, 0.5, 0.0, "期間売上", true);
			// A zero-width last column; the draw handlers stretch it to the control's right edge
			// so the grid has no gap.
			scrollWndField.AddDataTitleField("H", 0,  0,  0, 1,  0.5, 0.0, 0.5, 0.0, "",         true);

			scrollWndField.AddNameField("H", 0,  0, 17, 1,  0.3, 0.0, 0.3, 0.0, "規格",     true);
			scrollWndField.AddNameField("H", 0,  0,  9, 1,  0.3, 0.0, 0.3, 0.0, "コード",   true);
			scrollWndField.AddNameField("H", 0,  0, 31, 1,  0.3, 0.0, 0.3, 0.0, "得意先名", true);
			scrollWndField.AddDataField("H", 0,  0, 15, 1,  0.3, 0.0, 0.3, 0.0, "期間数量", true);
			scrollWndField.AddDataField("H", 0,  0, 15, 1,  0.3, 0.0, 0.3, 0.0, "期間売上", true);
			scrollWndField.AddDataField("H", 0,  0,  0, 1,  0.3, 0.0, 0.3, 0.0, "",	        true);

			scrollWndField.RecalcLayout();

			scrollWnd.HeaderHeight = height;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = width;
			scrollWnd.DataUnitHeight = height;
			// Column count is the ceiling of DataWidth over the unit width, e.g. 250 and 8 give
			// 249/8+1 = 32; the row count stays 0 until data is loaded.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0); 
		}

		// 表示イベントの処理
		private void Prg525Form_Shown(object sender, EventArgs e)
		{
			// Passing the form itself as sender lets a cancelled first dialog close the form.
			this.conditionButton_Click(this, null);
		}

		// 条件設定ボタンのイベント処理
		private void conditionButton_Click(object sender, EventArgs e)
		{
			ConditionWnd	conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);

			conditionWnd.AddPane(new ConditionPaneKikan(tskkbn, 2));
			conditionWnd.AddPane(new ConditionPaneKikaku());
			conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));

			ConditionDialog	conditionDialog = new ConditionDialog(Text + "の条件設定", conditionWnd);

			// 指定されたタイプの条件設定要求を生成して、ダイアログに渡して表示
			if(conditionDialog.ShowDialog() == DialogResult.OK)
			{
				conditionWnd.SaveConditions();

				conditions = MyApplication.Conditions.Clone();

				// The [tskkbn, 2] index matches the period pane created with (tskkbn, 2) above.
				bgnday = conditions.bgnday[tskkbn, 2];
				endday = conditions.endday[tskkbn, 2];

				conditionLabel.Text = string.Format("期間:自{0}～至{1}",
				                                    MyApplication.GetDateString(bgnday),
				                                    MyApplication.GetDateString(endday));

				CreateSyukeiRecList();
			}
			else
			{
				// Only the automatic call from Shown closes the form; cancelling from the button
				// keeps the current data.
				if(sender == this)
					Close();
			}
		}

		// 再計算ボタンのイベント処理
		private void recalcButton_Click(object sender, EventArgs e)
		{
			CreateSyukeiRecList();
		}

		// 印刷ボタンのイベント処理
		private void printButton_Click(object sender, EventArgs e)
		{
			Prg525Report report = new Prg525Report();

			// Prints the list and period from the last calculation; changed conditions apply only
			// after recalculation.
			report.Print(bgnday, endday, syukeiRecList);
		}

		// ファイルボタンのイベント処理
		private void fileButton_Click(object sender, EventArgs e)
		{
			Export();
		}

		// 閉じるボタンのイベント処理
		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		// スクロールバーの処理
		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			// 行ヘッダーを描画
			foreach(ScrollWndField.FIELDINFO info in scrollWndField.NameTitleFields)
			{
				if(info.Visible)
				{
					// Name titles are drawn with no scroll offset, so they stay fixed while the
					// data scrolls.
					scrollWnd.DrawFrame(e.Graphics, info.FrameRect, MyApplication.TitleBackBrush); 
					scrollWnd.DrawText(e.Graphics, info.Text, drawFont, MyApplication.TitleTextBrush, info.TextRect, StringAlignment.Center, StringAlignment.Center, true); 
				}
			} 
		} 

		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			// 列ヘッダーを描画
			foreach(ScrollWndField.FIELDINFO info in scrollWndField.DataTitleFields)
			{
				if(info.Visible)
				{
					Rectangle rect = info.FrameRect;
					Rectangle fromRect = info.TextRect;

					// The column header follows horizontal scrolling only; its vertical position
					// never changes.
					rect.X += e.Offset.X;
					fromRect.X += e.Offset.X;

					// The zero-width filler column is widened to reach the control's right edge.
					if(rect.Width == 0 && rect.Left < scrollWnd.Width)
						rect.Width = scrollWnd.Width - rect.Left;

					scrollWnd.DrawFrame(e.Graphics, rect, MyApplication.TitleBackBrush); 
					scrollWnd.DrawText(e.Graphics, info.Text, drawFont, MyApplication.TitleTextBrush, fromRect, StringAlignment.Center, StringAlignment.Center, true); 
				}
			} 
		} 

		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			// データ行ヘッダーを描画
			int top = e.DrawRect.Y;

			for(int rec = e.DrawRange.Top; rec < e.DrawRange.Bottom; rec++)
			{
				// Rows past the end of the list are still drawn as empty frames in the normal
				// colours.
				SYUKEIREC record = (rec < syukeiRecList.Count ? syukeiRecList[rec] : null);

				// The selected row takes the cursor colours; otherwise subtotal and total rows
				// (recdid not 0) take the total colours.
				Brush backColor = (rec == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
								  (record == null || record.recdid == 0 ? MyApplication.NameBackBrush : MyApplication.NameTotalBackBrush)); 
				Brush textColor = (rec == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
								  (record == null || record.recdid == 0 ? MyApplication.NameTextBrush : MyApplication.NameTotalTextBrush)); 
				for(int fld = 0; fld < scrollWndField.NameFields.Count; fld++)
				{
					ScrollWndField.FIELDINFO info = scrollWndField.NameFields[fld];
  
					if(info.Visible)
					{
						Rectangle rect = info.FrameRect;
						Rectangle textRect = info.TextRect;

						rect.Y += top;
						textRect.Y += top;

						scrollWnd.DrawFrame(e.Graphics, rect, backColor); ;

						if(record != null)
						{
							switch(fld)
							{
							case 0:
								// The spec is written only on the first detail row of a run with
								// the same spec, so repeated specs appear blank.
								if(record.recdid != 0 || (rec > 0 && record.kikaku == syukeiRecList[rec - 1].kikaku))
									break;
								scrollWnd.DrawText(e.Graphics, record.kikaku, drawFont, textColor, textRect, StringAlignment.Near, StringAlignment.Center);
								break;

							case 1:
								if(record.recdid != 0)
									break;
								scrollWnd.DrawText(e.Graphics, record.tskcod, drawFont, textColor, textRect, StringAlignment.Near, StringAlignment.Center);
								break;

							case 2:
								if(record.recdid == 0)
								{
									scrollWnd.DrawText(e.Graphics, torisakiMst.GetShortName(tskkbn, record.tskcod),
									                   drawFont, textColor, textRect, StringAlignment.Near, StringAlignment.Center);
								}
								else
								{
									// recdid 98 is labelled subtotal; any other non-zero value,
									// which is 99 here, is labelled total.
									string name = (record.recdid == 98 ? "※小　　　計※" : "※合　　　計※");

									scrollWnd.DrawText(e.Graphics, name, drawFont, textColor, textRect, StringAlignment.Center, StringAlignment.Center, true);
								}
								break;
							}
						}
					}
				}
				top += e.DrawRect.Height;
			}
		}

		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			// データ部を描画
			int top = e.DrawRect.Y;  

			for(int rec = e.DrawRange.Top; rec < e.DrawRange.Bottom; rec++)
			{
				SYUKEIREC record = (rec < syukeiRecList.Count ? syukeiRecList[rec] : null);

				Brush backColor = (rec == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
								  (record == null || record.recdid == 0 ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush)); 
				Brush textColor = (rec == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
								  (record == null || record.recdid == 0 ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush)); 

				for(int fld = 0; fld < scrollWndField.DataFields.Count; fld++)
				{
					ScrollWndField.FIELDINFO info = scrollWndField.DataFields[fld];
  
					if(info.Visible)
					{
						Rectangle rect = info.FrameRect;
						Rectangle textRect = info.TextRect;

						rect.X += e.Offset.X;
						rect.Y += top;
						textRect.X += e.Offset.X;
						textRect.Y += top;

						if(rect .Width == 0 && rect.Left < scrollWnd.Width)
							rect.Width = scrollWnd.Width - rect.Left;

						scrollWnd.DrawFrame(e.Graphics, rect, backColor); ;

						if(record != null)
						{
							switch(fld)
							{
							case 0:
								scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(record.suryo), drawFont, textColor, textRect, StringAlignment.Far, StringAlignment.Center);
								break;

							case 1:
								// The format groups digits and keeps a single 0, e.g. 1234567
								// gives "1,234,567" and 0 gives "0".
								scrollWnd.DrawText(e.Graphics, record.kingak.ToString("#,###,##0"), drawFont, textColor, textRect, StringAlignment.Far, StringAlignment.Center);
								break;

							default:
								break;
							}
						}
					}
				}
				top += e.DrawRect.Height;
			}
		}

		private void CreateSyukeiRecList()
		{
			// ソートコードを指定して売上を読み込む
			syukeiRecList.Clear();

			// Both ends of the period are inclusive; each customer bound is added only when it is
			// not empty, with single quotes doubled.
			string sql = string.Format("select * from hanbai where tskkbn = 1 and hizuke >= '{0}' and hizuke <= '{1}' and trdkbn = 2 and meikbn = 0",
			                           bgnday.ToShortDateString(),
			                           endday.ToShortDateString());

			if(conditions.bgntsk[tskkbn] != string.Empty)
				sql += string.Format(" and tskcod >= '{0}'", (conditions.bgntsk[tskkbn] ?? string.Empty).Replace("'", "''"));

			if(conditions.endtsk[tskkbn] != string.Empty)
				sql += string.Format(" and tskcod <= '{0}'", (conditions.endtsk[tskkbn] ?? string.Empty).Replace("'", "''"));

			// The loops below rely on this order: all rows of one product are consecutive, and
			// within a product all rows of one customer are consecutive.
			sql += " order by shncod, tskcod";

			// The progress maximum is the selected row count, and each row read advances the
			// progress bar by one.
			ProgressDialog progressDialog = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(sql));

			progressDialog.UpperMessage = "表示するデータを集計中です...";
			progressDialog.CancelButtonEnabled = true;

			progressDialog.Start();

			HANBAIREC hanbaiRec = new HANBAIREC();

			hanbaiDat.OpenSqlDataReader(sql);

			// more tells whether hanbaiRec holds a row not yet processed; each read refills the
			// same object.
			bool more = hanbaiDat.ReadSqlDataReader(hanbaiRec);
			while(more)
			{
				string shncod = hanbaiRec.shncod;

				SYOHINREC syohinRec = new SYOHINREC();

				// The spec is looked up once for each run of rows of the same product.
				syohinMst.GetRecord(syohinRec, shncod);

				// 規格条件チェック
				if((conditions.bgnkkk != string.Empty && string.Compare(syohinRec.kikaku, conditions.bgnkkk, true) < 0) ||
				   (conditions.endkkk != string.Empty && string.Compare(syohinRec.kikaku, conditions.endkkk, true) > 0))
				{
					// 該当する商品が出てくるまで繰り返す
					while(more && hanbaiRec.shncod == shncod)
					{
						// The product's spec falls outside the spec range (compared ignoring case;
						// an empty bound means no limit), so all its rows are consumed unused; a
						// cancel closes the reader and dialog and returns before the totals and
						// grid update.
						more = hanbaiDat.ReadSqlDataReader(hanbaiRec);
						progressDialog.Value++;

						if(progressDialog.CancelButtonClicked)
						{
							hanbaiDat.CloseSqlDataReader();
							progressDialog.Close();
							return;
						}
					}
					continue;
				}

				// 該当する規格のポインタを求める
				int ikkkt = 0;

				// Finds the first row whose spec is not less than this product's spec; several
				// products can share a spec and are merged into the same rows.
				while(ikkkt < syukeiRecList.Count)
				{
					if(string.Compare(syohinRec.kikaku, syukeiRecList[ikkkt].kikaku) <= 0)
						break;
					ikkkt++;
				}

				// 該当する商品が出てくるまで繰り返す
				while(more && hanbaiRec.shncod == shncod)
				{
					// 該当する得意先コードのポインタを求める
					string tskcod = hanbaiRec.tskcod;

					// 該当する得意先の数量と金額を集計
					decimal suryo = 0;
					long    kingak = 0;

					// Sums every consecutive row for the same product and customer; the row that
					// breaks the run stays in hanbaiRec for the next pass.
					while(more)
					{
						if(hanbaiRec.shncod != shncod || hanbaiRec.tskcod != tskcod)
							break;

						suryo  += hanbaiRec.suryo;
						kingak += hanbaiRec.kingak;

						more = hanbaiDat.ReadSqlDataReader(hanbaiRec);
						progressDialog.Value++;

						if(progressDialog.CancelButtonClicked)
						{
							hanbaiDat.CloseSqlDataReader();
							progressDialog.Close();
							return;
						}
					}

					int ikkt = ikkkt;

					// 該当する商品のポインタを求める
					while(ikkt < syukeiRecList.Count)
					{
						// Starting at the spec's first row, advances past rows of the same spec
						// whose customer code is smaller.
						if(syohinRec.kikaku != syukeiRecList[ikkt].kikaku || string.Compare(tskcod, syukeiRecList[ikkt].tskcod) <= 0)
							break;
						ikkt++;
					}

					// 得意先がなければ行を入れる
					if(ikkt == syukeiRecList.Count || syohinRec.kikaku != syukeiRecList[ikkt].kikaku || string.Compare(tskcod, syukeiRecList[ikkt].tskcod) < 0)
					{
						// A new row is inserted at the end, before another spec, or before a
						// larger customer code; otherwise the existing row, from an earlier
						// product with the same spec, is added to. E.g. with [A/100, A/300],
						// customer 200 stops at index 1 and gives [A/100, A/200, A/300].
						SYUKEIREC	syukeiRec = new SYUKEIREC();

						syukeiRec.kikaku = syohinRec.kikaku;
						syukeiRec.tskcod = tskcod;

						syukeiRecList.Insert(ikkt, syukeiRec);
					}

					// 該当する得意先の数量、金額を集計
					syukeiRecList[ikkt].suryo  += suryo;
					syukeiRecList[ikkt].kingak += kingak;
				}  
			}

			hanbaiDat.CloseSqlDataReader();

			// 規格、得意先の小計を挿入
			if(syukeiRecList.Count > 0)
			{
				// The grand total is built from the subtotals and appended only when at least one
				// detail row exists.
				SYUKEIREC totalRec = new SYUKEIREC();

				totalRec.recdid = 99;

				for(int i = 0; i < syukeiRecList.Count; i++)
				{
					SYUKEIREC subTotalRec = new SYUKEIREC();

					subTotalRec.recdid = 98;
					subTotalRec.kikaku = syukeiRecList[i].kikaku;

					// Walks one spec's run; afterwards i points at the insertion slot, and the for
					// loop's i++ then steps over the new subtotal. E.g. [A1, A2, B1] becomes [A1,
					// A2, A-sub, B1, B-sub], then the total is added.
					while(i < syukeiRecList.Count && syukeiRecList[i].kikaku == subTotalRec.kikaku)
					{
						subTotalRec.suryo += syukeiRecList[i].suryo;
						subTotalRec.kingak += syukeiRecList[i].kingak;

						i++;
					}
					syukeiRecList.Insert(i, subTotalRec);

					totalRec.suryo  += subTotalRec.suryo;
					totalRec.kingak += subTotalRec.kingak;
				}

				syukeiRecList.Add(totalRec);
			}
			progressDialog.Close();

			// Clears the selection, scrolls back to the top and sets the row count to the new list
			// length before repainting.
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
			scrollWnd.Invalidate();
		}  

		private void Export()
		{
			// With nothing calculated there is nothing to export, and no dialog is shown.
			if(syukeiRecList.Count == 0)
				return;

			// ファイルとともに保存される条件設定依頼の構成
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);

			// The export pane and UserSetting.ExportFile use the same index, 22.
			conditionWnd.AddPane(new ConditionPaneExport(22));

			// 条件設定依頼からダイアログを構成
			ConditionDialog conditionDialog = new ConditionDialog(Text, conditionWnd);

			if(conditionDialog.ShowDialog() != DialogResult.OK)
				return;

			// 利用者の条件設定指示を条件設定に格納
			conditionWnd.SaveConditions();

			ProgressDialog progressDialog = new ProgressDialog(Text, 0, syukeiRecList.Count);

			progressDialog.UpperMessage = Text + "をファイルに出力中です...";
			progressDialog.CancelButtonEnabled = true;

			progressDialog.Start();

			// ファイルに出力
			string[] separatorS = {"\t", ";", ","};

			// Separator setting 0 gives tab, 1 gives semicolon and 2 gives comma.
			string separator = separatorS[UserSetting.Separator];

			try
			{
				// Overwrites any existing file and writes Shift_JIS text.
				using(StreamWriter file = new StreamWriter(UserSetting.ExportFile[22], false, Encoding.GetEncoding("Shift_JIS")))
				{
					// ヘッダー行を出力を出力
					if(UserSetting.AddHeader)
					{
						// The optional header is two lines: the title and period, then the five
						// column names.
						file.Write(Text + separator);
						file.Write(bgnday.ToShortDateString() + separator);
						file.Write(endday.ToShortDateString());
						file.WriteLine();

						file.Write("規格"     + separator);
						file.Write("コード"   + separator);
						file.Write("得意先名" + separator);
						file.Write("期間数量" + separator);
						file.Write("期間売上");
						file.WriteLine();
					}

					foreach(SYUKEIREC record in syukeiRecList)
					{
						progressDialog.Value++;

						if(progressDialog.CancelButtonClicked)
						{
							// Returns without the completion message; the using block still closes
							// the writer, leaving the rows written so far.
							progressDialog.Close();
							return;
						}

						if(record.recdid == 0)
						{
							file.Write(record.kikaku + separator);
							file.Write(record.tskcod + separator);
							file.Write(torisakiMst.GetShortName(tskkbn, record.tskcod) + separator);
						}
						else
						{
							// Subtotal and total rows write two empty fields and put the label in
							// the name column, so every line has five fields.
							file.Write(separator + separator + (record.recdid == 98 ? "※小計※" : "※合計※") + separator);
						}

						// Unlike the screen, quantity uses plain decimal text and amount has no
						// digit grouping.
						file.Write(record.suryo.ToString() + separator);
						file.Write(record.kingak.ToString());
						file.WriteLine();
					}
				}
			}
			catch(Exception exception)
			{
				// The error is shown and the method goes on to the completion message.
				ApplicationMessage.ShowErrorMessage(exception.Message);
			} 

			// The count is the full list length, subtotal and total rows included; WaitClose
			// leaves the dialog open until the user closes it.
			progressDialog.LowerMessage = string.Format(Text + "をファイルに {0} 件出力しました", syukeiRecList.Count);
			progressDialog.WaitClose();
		} 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer-created components only when called from Dispose() rather than a
			// finalizer.
			if(disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.printButton = new System.Windows.Forms.Button();
			this.conditionButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.topPanel = new System.Windows.Forms.Panel();
			this.conditionLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.recalcButton = new System.Windows.Forms.Button();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.fileButton = new System.Windows.Forms.Button();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// printButton
			//
			this.printButton.Location = new System.Drawing.Point(96, 3);
			this.printButton.Margin = new System.Windows.Forms.Padding(4);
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
			this.closeButton.Location = new System.Drawing.Point(272, 3);
			this.closeButton.Margin = new System.Windows.Forms.Padding(4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(80, 24);
			this.closeButton.TabIndex = 3;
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
			this.bottomPanel.Controls.Add(this.fileButton);
			this.bottomPanel.Controls.Add(this.recalcButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Controls.Add(this.printButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 444);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
			this.bottomPanel.TabIndex = 5;
			//
			// recalcButton
			//
			this.recalcButton.Location = new System.Drawing.Point(8, 3);
			this.recalcButton.Margin = new System.Windows.Forms.Padding(4);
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
			this.scrollWnd.TabIndex = 4;
			this.scrollWnd.Text = "scrollWnd1";
			this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			//
			// fileButton
			//
			this.fileButton.Location = new System.Drawing.Point(184, 3);
			this.fileButton.Margin = new System.Windows.Forms.Padding(4);
			this.fileButton.Name = "fileButton";
			this.fileButton.Size = new System.Drawing.Size(80, 24);
			this.fileButton.TabIndex = 2;
			this.fileButton.Text = "ファイル";
			this.fileButton.UseVisualStyleBackColor = true;
			this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
			//
			// Prg525Form
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 474);
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.bottomPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "Prg525Form";
			this.Text = "規格別得意先別売上集計";
			this.Shown += new System.EventHandler(this.Prg525Form_Shown);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
