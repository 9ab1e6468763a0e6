/*
 * Shows, for one delivery date picked in a condition dialog, a grid of box counts per stncod,
 * buncod and dnpkbn built from Hanbai rows, and writes the same rows to a Shift_JIS fixed-column
 * text file. The constructor fixes tskcod and lays out the grid columns. The Shown event opens the
 * condition dialog, which sets nouhzk and fills syukeiRecList through CreateSyukeiRecList. The
 * ScrollWnd draw handlers paint that list row by row, and the print menu passes tskcod, nouhzk and
 * the list to the label and report classes. Export queries Hanbai again in another order, builds
 * an ordered EXPORTREC list, then writes one header line plus one line per record.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
	public class Prg504Form : Form
	{
		/// <summary>
		/// One line of the export file; recdid picks the layout in Export: 0 per stncod/buncod
		/// group, 1 per bnkcod group with positive suryo, 2 per item with positive suryo, 3 per
		/// item whose suryo is below jsuryo.
		/// </summary>
		public class EXPORTREC
		{
			public byte recdid;
			public short stncod;
			public short buncod;
			public int casesu;
			public int caseno;
			public int denpno;
			public short linnum;
			public DateTime jchhzk;
			public DateTime snohzk;
			public byte hatkbn;
			public byte dnpkbn;
			public string shncod;
			public decimal irisu;
			public int hakosu;
			public decimal jsuryo;
			public decimal suryo;
			public decimal tanka;
			public decimal btanka;
			public byte kpncod;

			/// <summary>
			/// Shallow copy, which is enough here because every field is a value type or an
			/// immutable string; Export uses it to turn an item record into a separate recdid 3
			/// record.
			/// </summary>
			public object Clone()
			{
				return this.MemberwiseClone();
			}
		}

		/// <summary>
		/// One grid row: a stncod/buncod/dnpkbn group, or the single closing total row (recdid 99),
		/// which carries only casesu.
		/// </summary>
		public class SYUKEIREC
		{
			public byte recdid; // 0:店, 99:合計
			public short stncod;
			public short buncod;
			public byte dnpkbn;
			public int casesu;
			/// <summary>
			/// bnkcod values of the group's box groups that have any positive suryo; casesu equals
			/// its length.
			/// </summary>
			public byte[] caseno;
		}

		private byte tskkbn = 1;
		private string tskcod = "";
		private Conditions conditions = null;                                   // 条件
		/// <summary>
		/// Delivery date from the condition dialog; CreateSyukeiRecList, Export and every print
		/// path read it, so it must be set before they run.
		/// </summary>
		private DateTime nouhzk;

		/// <summary>
		/// Filled by CreateSyukeiRecList and read by scrollWnd_DrawData and the print handlers; the
		/// row count given to scrollWnd has to match its Count.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SitenMst sitenMst = new SitenMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();

		private Font drawFont;
		private ScrollWndField scrollWndField = null;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button conditionButton;
		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Button recalcButton;
		private System.Windows.Forms.Button sendButton;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.ContextMenuStrip printMenu;
		private System.Windows.Forms.ToolStripMenuItem printPDLabelMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printStoreLabelMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printMeisaihyoMenuItem;

		/// <summary>
		/// A "/T" argument, matched case-insensitively, replaces the default tskcod with the text
		/// after it; e.g. "/T2000" gives "2000", and the last such argument wins.
		/// </summary>
		public Prg504Form(string[] args)
		{
			tskcod = "1050";

			foreach(string x in args) {
				if(x.StartsWith("/T", StringComparison.CurrentCultureIgnoreCase)) tskcod = x.Substring(2);
			}

			InitializeComponent();

			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));
			using(Graphics gr = scrollWnd.CreateGraphics()) {
				// Width of "MM" minus width of "M" yields one character's advance, so the fixed
				// margin MeasureString adds to every string cancels out.
				int dataUnitWidth = (int)gr.MeasureString("MM", drawFont).Width - (int)gr.MeasureString("M", drawFont).Width;
				// Row height is 1.4 times the glyph height, plus one, in integer arithmetic; e.g.
				// 15 gives 15*14/10 = 21, then 22.
				int dataUnitHeight = (int)gr.MeasureString("M", drawFont).Height * 14 / 10 + 1;
				scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);

				// ヘッダ固定列
				scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.3, 0.0, 0.3, 0.0, "", true);
				// ヘッダ可動列
				scrollWndField.AddDataTitleField("H", 0, 0,  7, 1, 0.3, 0.0, 0.3, 0.0, "コード", true);
				scrollWndField.AddDataTitleField("H", 0, 0, 25, 1, 0.3, 0.0, 0.3, 0.0, "店名", true);
				scrollWndField.AddDataTitleField("H", 0, 0,  5, 1, 0.0, 0.0, 0.0, 0.0, "部門", true);
				scrollWndField.AddDataTitleField("H", 0, 0,  5, 1, 0.0, 0.0, 0.0, 0.0, "伝区", true);
				scrollWndField.AddDataTitleField("H", 0, 0,  9, 1, 0.3, 0.0, 0.3, 0.0, "梱包数", true);
				// A zero width marks the last column; the draw handlers stretch it to the window's
				// right edge.
				scrollWndField.AddDataTitleField("H", 0, 0,  0, 1, 0.3, 0.0, 0.3, 0.0, "", true);

				// 見出し固定列
				scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0.0, 0.3, 0.0, "", true);
				// 見出し可動列
				scrollWndField.AddDataField("H", 0, 0,  7, 1, 0.3, 0.0, 0.3, 0.0, "コード", true);
				scrollWndField.AddDataField("H", 0, 0, 25, 1, 0.3, 0.0, 0.3, 0.0, "店名", true);
				scrollWndField.AddDataField("H", 0, 0,  5, 1, 0.3, 0.0, 0.3, 0.0, "部門", true);
				scrollWndField.AddDataField("H", 0, 0,  5, 1, 0.3, 0.0, 0.3, 0.0, "伝区", true);
				scrollWndField.AddDataField("H", 0, 0,  9, 1, 0.3, 0.0, 0.3, 0.0, "梱包数", true);
				scrollWndField.AddDataField("H", 0, 0,  0, 1, 0.3, 0.0, 0.3, 0.0, "", true);

				// 項目位置の再配置
				scrollWndField.RecalcLayout();

				// 項目サイズの受け渡し
				scrollWnd.HeaderHeight = dataUnitHeight;
				scrollWnd.NameWidth = scrollWndField.NameWidth;
				scrollWnd.DataUnitWidth = dataUnitWidth;
				scrollWnd.DataUnitHeight = dataUnitHeight;
				// Ceiling division into character units, e.g. DataWidth 250 with unit 8 gives
				// 249/8 + 1 = 32; the row count stays 0 until data is loaded.
				scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
			}
		}

		private void Prg504Form_Shown(object sender, EventArgs e)
		{
			// Passing this as sender lets the handler tell the first automatic opening from a
			// button click.
			conditionButton_Click(this, null);
		}

		private void conditionButton_Click(object sender, EventArgs e)
		{
			ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			condWnd.AddPane(new ConditionPaneHizuke(tskkbn, 4));

			ConditionDialog dialog = new ConditionDialog(this.Text + "の条件設定", condWnd);
			if(dialog.ShowDialog() == DialogResult.OK) {
				condWnd.SaveConditions();
				conditions = MyApplication.Conditions.Clone();
				// nouhzk is taken from the same hizuke slot (tskkbn, 4) that the date pane was
				// created with.
				nouhzk = conditions.hizuke[tskkbn, 4];
				conditionLabel.Text = string.Format("納品日:{0}", MyApplication.GetDateString(nouhzk, null));

				CreateSyukeiRecList();

				// Selection and scroll position reset because the row set is replaced; DataSize
				// height must follow syukeiRecList.Count or rows past the list would be drawn
				// empty.
				scrollWnd.SelectedRowIndex = -1;
				scrollWnd.DataPos = new Point(0, 0);
				scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
				scrollWnd.Invalidate();
			}
			else {
				// Only a cancel on the first opening closes the form; a cancel from the button
				// keeps the current data.
				if(sender == this)
					Close();
			}
		}

		/// <summary>
		/// Reruns the query for the current nouhzk without reopening the dialog and resets the grid
		/// in the same way as the condition handler.
		/// </summary>
		private void recalcButton_Click(object sender, EventArgs e)
		{
			CreateSyukeiRecList();
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
			scrollWnd.Invalidate();
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			// Opens the three print choices above the button, since the button sits in the bottom
			// panel.
			printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void sendButton_Click(object sender, EventArgs e)
		{
			this.Export();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void printPDLabelMenuItem_Click(object sender, System.EventArgs e)
		{
			Prg504Label prg = new Prg504Label();
			prg.Print(tskcod, nouhzk, syukeiRecList);
		}

		private void printStoreLabelMenuItem_Click(object sender, System.EventArgs e)
		{
			Prg504Report prg = new Prg504Report();
			prg.Print(tskcod, nouhzk, syukeiRecList);
		}

		private void printMeisaihyoMenuItem_Click(object sender, System.EventArgs e)
		{
			Prg504Report2 prg = new Prg504Report2();
			prg.Print(tskcod, nouhzk);
		}

		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			foreach(ScrollWndField.FIELDINFO field in scrollWndField.NameTitleFields) {
				if(!field.Visible)
					continue;

				scrollWnd.DrawFrame(e.Graphics, field.FrameRect, MyApplication.TitleBackBrush, null, 0);
				scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, field.TextRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			foreach(ScrollWndField.FIELDINFO field in scrollWndField.DataTitleFields) {
				if(!field.Visible)
					continue;

				Rectangle frameRect = field.FrameRect;
				Rectangle textRect = field.TextRect;
				frameRect.X += e.Offset.X;
				textRect.X += e.Offset.X;
				// Stretches the zero-width last header column to the window's right edge so the
				// title band fills the width.
				if(frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
					frameRect.Width = scrollWnd.Width - frameRect.Left;
				}
				scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
				scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, textRect,
						StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			int top = e.DrawRect.Y;
			for(int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++) {
				// The name column carries no text; it only marks the selected row with the cursor
				// brush.
				Brush fillBrush = (row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush);
				for(int col = 0; col < scrollWndField.NameFields.Count; col++) {
					ScrollWndField.FIELDINFO field = scrollWndField.NameFields[col];
					if(field.Visible) {
						Rectangle frameRect = field.FrameRect;
						Rectangle textRect = field.TextRect;
						frameRect.Y += top;
						textRect.Y += top;
						scrollWnd.DrawFrame(e.Graphics, frameRect, fillBrush, null, 0);
					}
				}
				top += e.DrawRect.Height;
			}
		}

		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int top = e.DrawRect.Y;
			for(int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++) {
				// Rows past the list end get a null record and are drawn as empty frames with the
				// plain data brushes.
				SYUKEIREC rec = ((row < syukeiRecList.Count) ? syukeiRecList[row] : null);
				Brush fillBrush = (row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : ((rec == null || rec.recdid == 0) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush));
				Brush textBrush = (row == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : ((rec == null || rec.recdid == 0) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush));
				for(int col = 0; col < scrollWndField.DataFields.Count; col++) {
					ScrollWndField.FIELDINFO field = scrollWndField.DataFields[col];
					if(field.Visible) {
						Rectangle frameRect = field.FrameRect;
						Rectangle textRect = field.TextRect;
						frameRect.X += e.Offset.X;
						frameRect.Y += top;
						textRect.X += e.Offset.X;
						textRect.Y += top;
						if(frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
							frameRect.Width = scrollWnd.Width - frameRect.Left;
						}
						scrollWnd.DrawFrame(e.Graphics, frameRect, fillBrush, null, 0);
						// The last, stretched column never holds text.
						if(rec == null || col >= scrollWndField.DataFields.Count - 1)
							continue;
						switch(col) {
							case 0:
								// The total row leaves the code cell blank.
								if(rec.recdid != 0)
									continue;
								scrollWnd.DrawText(e.Graphics, rec.stncod.ToString(), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								continue;
							case 1:
								if(rec.recdid == 0) {
									scrollWnd.DrawText(e.Graphics, sitenMst.GetName(tskkbn, tskcod, rec.stncod), drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
								}
								else {
									scrollWnd.DrawText(e.Graphics, "※合    計※", drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
								}
								continue;
							case 2:
								// The "#" format renders zero as an empty string, so the total
								// row, whose buncod and dnpkbn stay 0, shows blanks in these two
								// cells.
								scrollWnd.DrawText(e.Graphics, rec.buncod.ToString("#"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								continue;
							case 3:
								scrollWnd.DrawText(e.Graphics, rec.dnpkbn.ToString("#"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								continue;
							case 4:
								scrollWnd.DrawText(e.Graphics, rec.casesu.ToString("0"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								continue;
						}
					}
				}
				top += e.DrawRect.Height;
			}
		}

		private static string SqlQuote(string value)
		{
			// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. a'b
			// becomes a''b; null becomes an empty string.
			return (value ?? "").Replace("'", "''");
		}

		/// <summary>
		/// Returns false only when the user cancels, leaving the list empty. The ordering by
		/// stncod, buncod, dnpkbn, bnkcod lets the nested loops group consecutive rows without
		/// lookups.
		/// </summary>
		private bool CreateSyukeiRecList()
		{
			syukeiRecList.Clear();

			string sqlcnd = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 and " +
										  "tskcod = '{0}' and nouhzk = '{1}' and noukbn <> 2 and meikbn = 0 " +
										  "order by stncod, buncod, dnpkbn, bnkcod", SqlQuote(tskcod), nouhzk.ToShortDateString());
			hanbaiDat.OpenSqlDataReader(sqlcnd);
			// With no rows the list stays empty and no progress dialog is shown.
			if(!hanbaiDat.SqlDataReaderHasRows) {
				hanbaiDat.CloseSqlDataReader();
				return true;
			}

			// The progress maximum comes from MdoTable.GetSelRecordCount for the same query text,
			// and Value is advanced once per row read.
			ProgressDialog progressDlg = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sqlcnd));
			progressDlg.UpperMessage = "表示するデータを集計中です...";
			progressDlg.CancelButtonEnabled = true;
			progressDlg.Start();

			HANBAIREC hbriRec = new HANBAIREC();

			// The reader is read one row ahead: hbriRec always holds the next unconsumed row, and
			// every loop leaves on a key change without consuming it.
			bool hasRec = hanbaiDat.ReadSqlDataReader(hbriRec);
			SYUKEIREC totalRec = new SYUKEIREC();
			totalRec.recdid = 99;
			while(hasRec) {
				SYUKEIREC rec = new SYUKEIREC();
				rec.stncod = hbriRec.stncod;
				rec.buncod = hbriRec.buncod;
				rec.dnpkbn = hbriRec.dnpkbn;
				List<byte> caseNoList = new List<byte>();
				// Middle loop: one pass per bnkcod within the current group.
				while(hasRec) {
					if(hbriRec.stncod != rec.stncod  ||
					   hbriRec.buncod != rec.buncod  ||
					   hbriRec.dnpkbn != rec.dnpkbn) {
						break;
					}
					byte caseno = hbriRec.bnkcod;
					bool addFlag = false;
					// Inner loop: consumes all rows of one bnkcod and notes whether any has
					// positive suryo; e.g. bnkcod 1 with suryo 0 and 3 counts, while bnkcod 2 with
					// only suryo 0 does not, so caseno becomes [1] and casesu 1.
					while(hasRec) {
						if(hbriRec.stncod != rec.stncod  ||
						   hbriRec.buncod != rec.buncod  ||
						   hbriRec.dnpkbn != rec.dnpkbn  ||
						   hbriRec.bnkcod != caseno) {
							break;
						}
						if(hbriRec.suryo > 0) {
							addFlag = true;
						}
						hasRec = hanbaiDat.ReadSqlDataReader(hbriRec);
						progressDlg.Value++;
						// On cancel the partial list is discarded and the reader and dialog are
						// closed before returning.
						if(progressDlg.CancelButtonClicked) {
							syukeiRecList.Clear();
							hanbaiDat.CloseSqlDataReader();
							progressDlg.Close();
							return false;
						}
					}
					if(addFlag) {
						caseNoList.Add(caseno);
					}
				}
				rec.casesu = caseNoList.Count;
				rec.caseno = caseNoList.ToArray();
				// A group is added even when casesu is 0, i.e. no box had positive suryo.
				syukeiRecList.Add(rec);
				totalRec.casesu += rec.casesu;
			}
			hanbaiDat.CloseSqlDataReader();
			progressDlg.Close();

			// The total row is appended only when at least one group exists, so an empty result
			// shows no rows at all.
			if(syukeiRecList.Count > 0) {
				syukeiRecList.Add(totalRec);
			}
			return true;
		}

		/// <summary>
		/// Returns false on dialog cancel, when no rows are found, or on a write error; only the
		/// last case shows a message.
		/// </summary>
		private bool Export()
		{
			ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Export);
			condWnd.AddPane(new ConditionPaneExport(tskkbn, tskcod, 0));

			ConditionDialog dialog = new ConditionDialog(this.Text, condWnd);
			if(dialog.ShowDialog() != DialogResult.OK) {
				return false;
			}
			condWnd.SaveConditions();

			List<EXPORTREC> itemList = new List<EXPORTREC>();
			List<EXPORTREC> subList = new List<EXPORTREC>();
			itemList.Clear();
			Conditions conditions = MyApplication.Conditions;
			string sqlcnd = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 and " +
										  "tskcod = '{0}' and nouhzk = '{1}' and noukbn <> 2 and meikbn = 0", 
										  SqlQuote(tskcod), nouhzk.ToShortDateString());
			// This ordering puts bnkcod before denpno and line keys, so each stncod/buncod group
			// splits into box groups with their items in slip and line order.
			sqlcnd += " order by stncod, buncod, bnkcod, denpno, inphzk, grpnum, inpnum, linnum";
			hanbaiDat.OpenSqlDataReader(sqlcnd);

			HANBAIREC hbriRec = new HANBAIREC();

			// Same read-ahead scheme as CreateSyukeiRecList: hbriRec holds the next unconsumed
			// row.
			bool hasRec = hanbaiDat.ReadSqlDataReader(hbriRec);

			while(hasRec) {
				// Added before its boxes so it leads the group; its casesu is counted up
				// afterwards, and it stays in the list with 0 when no box qualifies.
				EXPORTREC stnRec = new EXPORTREC();
				stnRec.recdid = 0;
				stnRec.stncod = hbriRec.stncod;
				stnRec.buncod = hbriRec.buncod;
				stnRec.casesu = 0;
				itemList.Add(stnRec);
				subList.Clear();
				while(hasRec) {
					if(hbriRec.stncod != stnRec.stncod  ||
					   hbriRec.buncod != stnRec.buncod) {
						break;
					}

					// Remembers where the box record belongs, because the box record is only added
					// once its items show a positive suryo.
					int index = itemList.Count;
					EXPORTREC caseRec = new EXPORTREC();
					caseRec.recdid = 1;
					caseRec.stncod = hbriRec.stncod;
					caseRec.buncod = hbriRec.buncod;
					caseRec.caseno = hbriRec.bnkcod;
					caseRec.dnpkbn = hbriRec.dnpkbn;
					bool hasSuryo = false;
					// Box groups break on stncod, buncod and bnkcod only, so caseRec.dnpkbn is the
					// value of the group's first row.
					while(hasRec) {
						if(hbriRec.stncod != caseRec.stncod  ||
						   hbriRec.buncod != caseRec.buncod  ||
						   hbriRec.bnkcod != caseRec.caseno) {
							break;
						}
						EXPORTREC itemRec = new EXPORTREC();
						itemRec.stncod = hbriRec.stncod;
						itemRec.buncod = hbriRec.buncod;
						itemRec.caseno = hbriRec.bnkcod;
						itemRec.denpno = hbriRec.denpno;
						itemRec.linnum = hbriRec.linnum;
						itemRec.jchhzk = hbriRec.jchhzk;
						itemRec.snohzk = hbriRec.snohzk;
						itemRec.hatkbn = hbriRec.hatkbn;
						itemRec.dnpkbn = hbriRec.dnpkbn;
						itemRec.shncod = hbriRec.shncod;
						itemRec.irisu  = hbriRec.irisu;
						itemRec.hakosu = hbriRec.hakosu;
						itemRec.jsuryo = hbriRec.jsuryo;
						itemRec.suryo  = hbriRec.suryo;
						itemRec.tanka  = hbriRec.tanka;
						itemRec.btanka = hbriRec.btanka;
						itemRec.kpncod = hbriRec.kpncod;
						if(hbriRec.suryo > 0) {
							itemRec.recdid = 2;
							itemList.Add(itemRec);
							hasSuryo = true;
						}
						// A row can yield both an item record and a recdid 3 record; the latter
						// are held in subList and written after all boxes of the stncod/buncod
						// group.
						if(hbriRec.suryo < hbriRec.jsuryo) {
							EXPORTREC subRec = (EXPORTREC)itemRec.Clone();
							subRec.recdid = 3;
							subList.Add(subRec);
						}
						hasRec = hanbaiDat.ReadSqlDataReader(hbriRec);
					}
					if(hasSuryo) {
						// Inserting at the saved index puts the box record in front of its own
						// item records.
						itemList.Insert(index, caseRec);
						stnRec.casesu++;
					}
				}
				itemList.AddRange(subList);
			}
			hanbaiDat.CloseSqlDataReader();

			if(itemList.Count == 0) {
				return false;
			}
			ProgressDialog progressDlg = new ProgressDialog(this.Text, 0, itemList.Count);
			progressDlg.UpperMessage = "ファイルに出力中です...";
			progressDlg.CancelButtonEnabled = true;
			progressDlg.Start();

			TORISAKIREC tsRec = new TORISAKIREC();
			// tsRec supplies jcucod for the lines and, through TorisakiOption, the output path;
			// the file is overwritten, not appended.
			torisakiMst.GetRecord(tsRec, tskkbn, tskcod);
			try {
			using(StreamWriter writer = new StreamWriter(new TorisakiOption(tsRec.optstr).exportFile1, false, System.Text.Encoding.GetEncoding("Shift_JIS"))) {
				// ttaaa
				writer.Write("77");
				writer.Write("A");
				writer.Write("000000");
				// Two timestamps: the first is five minutes after now, the second is now.
				writer.Write(DateTime.Now.AddMinutes(5).ToString("yyyyMMddHHmmss"));
				writer.Write(DateTime.Now.ToString("yyyyMMddHHmmss"));
				writer.Write(tsRec.jcucod.ToString("00000000"));
				writer.Write(new string(' ', 8));
				writer.Write(new string(' ', 8));
				// The count includes this header line, hence the +1.
				writer.Write((itemList.Count + 1).ToString("000000"));
				writer.Write(new string(' ', 61));
				writer.WriteLine();
				for(int i = 0; i < itemList.Count; i++) {
					EXPORTREC expRec = itemList[i];
					switch(expRec.recdid) {
						case 0:	// ttbaa
							writer.Write("77");
							writer.Write("B");
							// Lines are numbered from 1 in list order, following the header's
							// 000000.
							writer.Write((i + 1).ToString("000000"));
							writer.Write(expRec.stncod.ToString("00000000"));
							writer.Write(expRec.buncod.ToString("00000"));
							writer.Write(nouhzk.ToString("yyyyMMdd"));
							writer.Write("0000");
							writer.Write("00000000");
							writer.Write("0000");
							writer.Write(expRec.casesu.ToString("00000"));
							writer.Write("00000");
							writer.Write("000000");
							writer.Write("02");
							writer.Write("00000");
							writer.Write("00000");
							writer.Write(tsRec.jcucod.ToString("00000000"));
							writer.Write(new string(' ', 15));
							writer.Write(new string(' ', 31));
							break;
						case 1:	// ttbca
							writer.Write("77");
							writer.Write("C");
							writer.Write((i + 1).ToString("000000"));
							writer.Write(expRec.stncod.ToString("00000000"));
							writer.Write(expRec.buncod.ToString("00000"));
							SITENREC stnRec = new SITENREC();
							sitenMst.GetRecord(stnRec, tskkbn, tskcod, expRec.stncod);
							// 開示番号６桁＋納入番号６桁
							writer.Write(string.Format("{0:000000}{1:000000}{2:0000}{3:00}{4:00}", tsRec.jcucod, stnRec.msecod, expRec.buncod, expRec.dnpkbn, expRec.caseno));
							writer.Write("0001");
							writer.Write(new string(' ', 4));
							writer.Write("00000");
							writer.Write("00000");
							writer.Write("0000");
							writer.Write("0000");
							writer.Write("0000");
							writer.Write("000000");
							writer.Write(new string(' ', 2));
							writer.Write(new string(' ', 48));
							break;
						case 2:	// ttbda
							writer.Write("77");
							writer.Write("D");
							writer.Write((i + 1).ToString("000000"));
							writer.Write(expRec.stncod.ToString("00000000"));
							writer.Write(expRec.buncod.ToString("00000"));
							writer.Write(expRec.shncod.PadRight(13));
							writer.Write(expRec.shncod.PadRight(13));
							writer.Write(expRec.denpno.ToString("0000000000"));
							writer.Write((expRec.linnum + 1).ToString("000"));
							writer.Write(expRec.jchhzk.ToString("yyyyMMdd"));
							// A missing date is replaced by nouhzk, and the record itself is
							// changed too.
							if(expRec.snohzk == MyApplication.NullDate) {
								expRec.snohzk = nouhzk;
							}
							writer.Write(expRec.snohzk.ToString("yyyyMMdd"));
							writer.Write(expRec.irisu.ToString("0000"));
							// Boxes are the quantity divided by irisu, truncated: jsuryo when
							// hatkbn is 1, otherwise suryo; e.g. irisu 12 with 30 gives 2, and
							// irisu 0 gives 0 instead of a division error.
							int hakosu = (expRec.irisu == 0 ? 0 : (int)((expRec.hatkbn == 1 ? expRec.jsuryo : expRec.suryo) / expRec.irisu));
							writer.Write(hakosu.ToString("0000"));
							writer.Write(expRec.suryo.ToString("00000"));
							// The price is scaled by 100 before formatting, e.g. 1.25 becomes
							// 000000125.
							writer.Write((expRec.tanka * 100).ToString("000000000"));
							writer.Write(expRec.btanka.ToString("0000000"));
							writer.Write(new string(' ', 13));
							writer.Write((expRec.hatkbn == 1 ? "5" : "1"));
							writer.Write((expRec.dnpkbn == 20 ? "20" : "10"));
							writer.Write((expRec.dnpkbn == 20 ? "2" : "1"));
							writer.Write("2");
							writer.Write("0000");
							break;
						case 3:	// ttbga
							writer.Write("77");
							writer.Write("G");
							writer.Write((i + 1).ToString("000000"));
							writer.Write(expRec.stncod.ToString("00000000"));
							writer.Write(expRec.buncod.ToString("00000"));
							writer.Write(expRec.shncod.PadRight(13));
							writer.Write(expRec.shncod.PadRight(13));
							writer.Write(expRec.denpno.ToString("0000000000"));
							writer.Write((expRec.linnum + 1).ToString("000"));
							writer.Write(expRec.jchhzk.ToString("yyyyMMdd"));
							writer.Write(expRec.hakosu.ToString("0000"));
							writer.Write(expRec.jsuryo.ToString("00000"));
							writer.Write("0000");
							// The difference jsuryo minus suryo is always positive here, because
							// only rows with suryo below jsuryo become recdid 3 records.
							writer.Write((expRec.jsuryo - expRec.suryo).ToString("00000"));
							// kpncod 0 is written as the fixed code 04; any other value is written
							// as its own two digits.
							writer.Write((expRec.kpncod == 0 ? "04" : expRec.kpncod.ToString("00")));
							writer.Write("00000000");
							writer.Write((expRec.tanka * 100).ToString("000000000"));
							writer.Write(expRec.btanka.ToString("0000000"));
							writer.Write(new string(' ', 15));
							break;
					}
					writer.WriteLine();
					progressDlg.Value++;
				}
			}
			} catch(Exception ex) {
				// Any failure while opening or writing closes the progress dialog and shows the
				// exception text; lines written before the failure stay in the file.
				progressDlg.Close();
				ApplicationMessage.ShowErrorMessage(ex.Message);
				return false;
			}

			// The reported count includes the header line.
			progressDlg.LowerMessage = string.Format("ファイルに {0} 件出力しました", itemList.Count + 1);
			progressDlg.WaitClose();

			return true;
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released, and only on an explicit Dispose, not from the
			// finalizer.
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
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
            this.sendButton = new System.Windows.Forms.Button();
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printPDLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printStoreLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMeisaihyoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.printMenu.SuspendLayout();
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
            this.closeButton.TabIndex = 4;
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
            this.topPanel.TabIndex = 0;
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
            this.bottomPanel.Controls.Add(this.sendButton);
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
            // sendButton
            // 
            this.sendButton.Location = new System.Drawing.Point(184, 3);
            this.sendButton.Margin = new System.Windows.Forms.Padding(4);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(80, 24);
            this.sendButton.TabIndex = 3;
            this.sendButton.Text = "ファイル";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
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
            this.scrollWnd.TabIndex = 1;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            // 
            // timer
            // 
            this.timer.Interval = 10;
            // 
            // printMenu
            // 
            this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printPDLabelMenuItem,
            this.printStoreLabelMenuItem,
            this.printMeisaihyoMenuItem});
            this.printMenu.Name = "printMenu";
            this.printMenu.Size = new System.Drawing.Size(161, 70);
            // 
            // printPDLabelMenuItem
            // 
            this.printPDLabelMenuItem.Name = "printPDLabelMenuItem";
            this.printPDLabelMenuItem.Size = new System.Drawing.Size(160, 22);
            this.printPDLabelMenuItem.Text = "ＰＤラベル";
            this.printPDLabelMenuItem.Click += new System.EventHandler(this.printPDLabelMenuItem_Click);
            // 
            // printStoreLabelMenuItem
            // 
            this.printStoreLabelMenuItem.Name = "printStoreLabelMenuItem";
            this.printStoreLabelMenuItem.Size = new System.Drawing.Size(160, 22);
            this.printStoreLabelMenuItem.Text = "納入検品票";
            this.printStoreLabelMenuItem.Click += new System.EventHandler(this.printStoreLabelMenuItem_Click);
            // 
            // printMeisaihyoMenuItem
            // 
            this.printMeisaihyoMenuItem.Name = "printMeisaihyoMenuItem";
            this.printMeisaihyoMenuItem.Size = new System.Drawing.Size(160, 22);
            this.printMeisaihyoMenuItem.Text = "納品明細リスト";
            this.printMeisaihyoMenuItem.Click += new System.EventHandler(this.printMeisaihyoMenuItem_Click);
            // 
            // Prg504Form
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
            this.Name = "Prg504Form";
            this.Text = "プラント出荷処理";
            this.Shown += new System.EventHandler(this.Prg504Form_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.printMenu.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
