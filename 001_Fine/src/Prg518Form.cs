/*
 * Reads a comma-separated Shift_JIS file that the user picks into a list of SYUKEIREC rows, shows
 * the rows in a scrolling grid, prints them, and inserts hanbai records for rows that qualify. The
 * Shown event runs the same import-then-show path as the file button, so the list is filled before
 * the user can act. ImportDataFile matches each file row to a hanbai record through a key built
 * from two file columns, copies that record's fields into the row, and finally appends one summary
 * row with recdid 99 that carries the total amount. ImportDataFile is the only method that
 * rebuilds syukeiRecList, and ShowData must follow it so the grid's row count matches the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using FenviVan;

namespace Fine
{
	public class Prg518Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// tskkbn is used in every query and lookup here. trdkbn 2 is used only to match imported
		/// rows, while posted records are written with trdkbn 3.
		/// </summary>
		private byte tskkbn = 1;
		private byte trdkbn = 2;
		/// <summary>
		/// The constructor sets nkncod and bnkcod to these same defaults again before applying the
		/// /N and /B arguments. Both values are written into each posted record.
		/// </summary>
		private byte nkncod = 5;
		private byte bnkcod = 3;
		private bool syukeiNow;
		private Font drawFont;
		private ScrollWndField scrollWndField;
		/// <summary>
		/// After a successful import this holds the detail rows (recdid 0) followed by one summary
		/// row (recdid 99). It is empty after a cancelled or failed import.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();

		public Prg518Form(string[] args)
		{
			InitializeComponent();
			nkncod = 5;
			bnkcod = 3;
			// An argument such as "/N7" sets nkncod to 7 and "/B12" sets bnkcod to 12. A bare "/N"
			// or "/B" is ignored. A suffix that is not a number from 0 to 255 makes Byte.Parse
			// throw from the constructor.
			foreach (string s in args) {
				if (s.Length > 2 && s.StartsWith("/N"))
					nkncod = Byte.Parse(s.Substring(2));
				if (s.Length > 2 && s.StartsWith("/B"))
					bnkcod = Byte.Parse(s.Substring(2));
			}
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));

			Graphics g = scrollWnd.CreateGraphics();
			// Subtracting the width of "M" from the width of "MM" cancels the fixed padding that
			// MeasureString adds, which leaves the advance of one character of the fixed-pitch
			// font.
			int cellw = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			// The row height is the text height times 1.4 plus 1, in integer math. For example, a
			// height of 15 gives 15*14/10 = 21, and adding 1 gives 22.
			int cellh = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;

			scrollWndField = new ScrollWndField(cellw, cellh);
			scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0, 0, 0, 0, "", true);
			// Title fields and data fields are declared in the same order and with the same widths
			// in character cells, so a column's index in DataFields matches the case numbers in
			// scrollWnd_DrawData. The final field has width 0 and is stretched to the window edge
			// when drawn.
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "種別", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "収納日", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "売上日", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "得意先名", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "コンビニ名", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "店舗", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "金額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "振込日", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.AddNameField("H", 0, 0, 1, 1, 0, 0, 0, 0, "", true);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "種別", true);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "収納日", true);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "売上日", true);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
			scrollWndField.AddDataField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "得意先名", true);
			scrollWndField.AddDataField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "コンビニ名", true);
			scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "店舗", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "金額", true);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "振込日", true);
			scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.RecalcLayout();

			scrollWnd.HeaderHeight = cellh;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = cellw;
			scrollWnd.DataUnitHeight = cellh;
			// The width is rounded up to whole cells. For example, DataWidth 1000 with cellw 9
			// gives 999/9+1 = 112. The row count stays 0 until ShowData sets it.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
		}

		private void Prg518Form_Shown(object sender, System.EventArgs e)
		{
			// Opening the form goes straight into the file dialog.
			fileButton_Click(sender, e);
		}
		private void fileButton_Click(object sender, EventArgs e)
		{
			// ShowData runs even when the dialog was cancelled. The list is then unchanged, but
			// the selection and scroll position are still reset.
			ImportDataFile();
			ShowData();
		}
		private void printButton_Click(object sender, EventArgs e)
		{
			// The menu opens upward from the print button's position inside the bottom panel.
			printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
		}
		private void kessaiButton_Click(object sender, EventArgs e)
		{
			int i;
			// Finds the first detail row whose datkbn is 2, 12 or 22. The summary row is skipped
			// because its recdid is 99. If no row qualifies, the handler returns without any
			// prompt.
			for (i = 0; i < syukeiRecList.Count; i++)
				if (syukeiRecList[i].recdid == 0 && (syukeiRecList[i].datkbn == 2 || syukeiRecList[i].datkbn == 12 || syukeiRecList[i].datkbn == 22)) break;

			if (i == syukeiRecList.Count) return;

			SYUKEIREC synrec = syukeiRecList[i];

			// Only the first qualifying row's frihzk is checked for an existing trdkbn 3 record
			// with the current nkncod. The result changes only which confirmation text is shown.
			string selectSql = String.Format("select top 1 * from hanbai where trdkbn = 3 and hizuke = '{0}' and nkncod = {1}", synrec.frihzk.ToShortDateString(), nkncod);
			hanbaiDat.OpenSqlDataReader(selectSql);
			bool checkyukin = hanbaiDat.SqlDataReaderHasRows;
			hanbaiDat.CloseSqlDataReader();
			if (checkyukin) {
				if (ApplicationMessage.ConfirmExecution("この収納データを入金処理済です。入金処理しますか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
					return;
			}
			else {
				if (ApplicationMessage.ConfirmExecution("この収納データを入金処理しますか？", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
			}
			// The maximum is the full list count because Value is incremented for every row,
			// including skipped rows and the summary row.
			ProgressDialog dlg = new ProgressDialog(Text, 0, syukeiRecList.Count);
			dlg.UpperMessage = "入金処理中です...";
			dlg.CancelButtonEnabled = true;
			dlg.Start();

			foreach (SYUKEIREC picrec in syukeiRecList) {
				dlg.Value++;
				// Cancelling stops partway through. Records inserted before the cancel remain.
				if (dlg.CancelButtonClicked) {
					dlg.Close();
					return;
				}
				if (picrec.recdid != 0)
					continue;
				if (picrec.datkbn != 2 && picrec.datkbn != 12 && picrec.datkbn != 22)
					continue;
				// Takes the highest inpnum already used today for this tskkbn, trdkbn 3, trdtyp 0
				// and work group, and adds 1, or uses 1 if there is none. It is queried again for
				// each row so that each insert sees the one before it; an existing maximum of 4
				// gives 5.
				selectSql = String.Format("select top 1 * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = 0 and inphzk = '{2}' and grpnum = {3} order by inpnum desc",
					tskkbn, (byte)3, DateTime.Today.ToShortDateString(), UserSetting.WorkGroup);
				hanbaiDat.OpenSqlDataReader(selectSql);
				int seqnnm = 1;
				if (hanbaiDat.SqlDataReaderHasRows) {
					HANBAIREC hanrec = new HANBAIREC();
					hanbaiDat.ReadSqlDataReader(hanrec);
					seqnnm = hanrec.inpnum + 1;
				}
				hanbaiDat.CloseSqlDataReader();
				HANBAIREC hnbrec = new HANBAIREC();
				hnbrec.tskkbn = tskkbn;
				hnbrec.trdkbn = 3;
				hnbrec.trdtyp = 0;
				hnbrec.inphzk = DateTime.Today;
				hnbrec.grpnum = UserSetting.WorkGroup;
				hnbrec.inpnum = seqnnm;
				hnbrec.linnum = 0;
				hnbrec.antcod = MyApplication.LoginAccount.actcod;
				hnbrec.tskcod = picrec.tskcod;
				// A row whose file value for this date was "0" holds NullDate, so the record falls
				// back to the row's snohzk.
				hnbrec.hizuke = (picrec.frihzk == MyApplication.NullDate ? picrec.snohzk : picrec.frihzk);
				hnbrec.denpno = MyApplication.GetNewDenpyoNum(tskkbn, 3, 0, picrec.tskcod);
				hnbrec.kingak = picrec.kingak;
				hnbrec.nkncod = nkncod;
				hnbrec.bnkcod = bnkcod;
				// These three fields carry the inphzk, grpnum and inpnum that were copied from the
				// matched hanbai record at import.
				hnbrec.jchhzk = picrec.inphzk;
				hnbrec.hatkbn = picrec.grpnum;
				hnbrec.jchuno = picrec.inpnum;
				hanbaiDat.InsertRecord(hnbrec);
			}
			dlg.Close();
			ApplicationMessage.ShowInfomation("収納データを入金処理しました。");
		}
		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Draws each visible name-title field as a title-coloured frame with centred text.
		/// </summary>
		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO nameTitleField in scrollWndField.NameTitleFields) {
				if (!nameTitleField.Visible)
					continue;
				scrollWnd.DrawFrame(e.Graphics, nameTitleField.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
				scrollWnd.DrawText(e.Graphics, nameTitleField.Text, drawFont, MyApplication.TitleTextBrush, nameTitleField.TextRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}
		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			for (int index = 0; index < scrollWndField.DataTitleFields.Count; ++index) {
				ScrollWndField.FIELDINFO dataTitleField = scrollWndField.DataTitleFields[index];
				if (!dataTitleField.Visible)
					continue;
				Rectangle frameRect = dataTitleField.FrameRect;
				Rectangle textRect = dataTitleField.TextRect;
				frameRect.X += e.Offset.X;
				textRect.X += e.Offset.X;
				// A zero-width field whose left edge lies inside the control is widened to reach
				// the control's right edge.
				if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
					frameRect.Width = scrollWnd.Width - frameRect.Left;
				scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
				scrollWnd.DrawText(e.Graphics, dataTitleField.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}
		/// <summary>
		/// Draws only the frames of the row-name cells, using the cursor brush on the selected row.
		/// The variable num advances down by one row height per row.
		/// </summary>
		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			int num = e.DrawRect.Y;
			for (int index = e.DrawRange.Top; index < e.DrawRange.Bottom; ++index) {
				Brush brush = index == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
				for (int nameField = 0; nameField < scrollWndField.NameFields.Count; ++nameField) {
					ScrollWndField.FIELDINFO field = scrollWndField.NameFields[nameField];
					if (!field.Visible)
						continue;
					Rectangle frameRect = field.FrameRect;
					Rectangle textRect = field.TextRect;
					frameRect.Y += num;
					textRect.Y += num;
					scrollWnd.DrawFrame(e.Graphics, frameRect, brush, null, DrawFrameStyle.None);
				}
				num += e.DrawRect.Height;
			}
		}
		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int num1 = e.DrawRect.Y;
			TORISAKIREC rec = new TORISAKIREC();
			for (int index = e.DrawRange.Top; index < e.DrawRange.Bottom; ++index) {
				// Indexes past the end of the list draw as empty frames, because DrawRange can
				// extend beyond the data.
				SYUKEIREC synrec = index < syukeiRecList.Count ? syukeiRecList[index] : null;
				if (synrec != null)
					torisakiMst.GetRecord(rec, tskkbn, synrec.tskcod);
				// Rows with a nonzero recdid, which is the summary row, get a light cyan
				// background unless they are selected.
				Brush brush1 = index == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : (synrec == null || synrec.recdid == 0) ? MyApplication.DataBackBrush : Brushes.LightCyan;
				Brush brush2 = index == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
				for (int dataField = 0; dataField < scrollWndField.DataFields.Count; ++dataField) {
					ScrollWndField.FIELDINFO field = scrollWndField.DataFields[dataField];
					if (!field.Visible)
						continue;
					Rectangle frameRect = field.FrameRect;
					Rectangle textRect = field.TextRect;
					frameRect.X += e.Offset.X;
					frameRect.Y += num1;
					textRect.X += e.Offset.X;
					textRect.Y += num1;
					if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
						frameRect.Width = scrollWnd.Width - frameRect.Left;
					scrollWnd.DrawFrame(e.Graphics, frameRect, brush1, null, DrawFrameStyle.None);
					// Detail rows draw every column. The summary row draws only column 4 (its
					// label), column 7 (the total) and column 8; its frihzk is NullDate, so column
					// 8 stays blank.
					if (synrec != null && (synrec.recdid == 0 || dataField == 4 || dataField >= 7)) {
						switch (dataField) {
						case 0:
							string str = "";
							// A datkbn other than 1, 2, 3, 12 or 22 draws an empty string.
							switch (synrec.datkbn) {
							case 1:
								str = "速報";
								break;
							case 2:
								str = "確定";
								break;
							case 3:
								str = "速報取消";
								break;
							case 12:
								str = "郵便振替";
								break;
							case 22:
								str = "金額訂正";
								break;
							}
							scrollWnd.DrawText(e.Graphics, str, drawFont, brush2, textRect, StringAlignment.Near, StringAlignment.Center, false);
							continue;
						case 1:
							scrollWnd.DrawText(e.Graphics, synrec.snohzk.ToString("yy/MM/dd"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
							continue;
						case 2:
							if (synrec.hizuke == MyApplication.NullDate)
								continue;
							scrollWnd.DrawText(e.Graphics, synrec.hizuke.ToString("yy/MM/dd"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
							continue;
						case 3:
							// The "#" format shows nothing when denpno is 0.
							scrollWnd.DrawText(e.Graphics, synrec.denpno.ToString("#"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
							continue;
						case 4:
							if (synrec.recdid == 0)
								scrollWnd.DrawText(e.Graphics, torisakiMst.GetShortName(tskkbn, synrec.tskcod), drawFont, brush2, textRect, StringAlignment.Near, StringAlignment.Center, false);
							else
								scrollWnd.DrawText(e.Graphics, "※合　　　計※", drawFont, brush2, textRect, StringAlignment.Center, StringAlignment.Center, true);
							continue;
						case 5:
							scrollWnd.DrawText(e.Graphics, synrec.cmbnam, drawFont, brush2, textRect, StringAlignment.Near, StringAlignment.Center, false);
							continue;
						case 6:
							scrollWnd.DrawText(e.Graphics, synrec.cmbcod.ToString(), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
							continue;
						case 7:
							// 1234567 is drawn as "1,234,567", and 0 is drawn as "0".
							scrollWnd.DrawText(e.Graphics, synrec.kingak.ToString("##,###,###0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
							continue;
						case 8:
							if (synrec.frihzk != MyApplication.NullDate) {
								scrollWnd.DrawText(e.Graphics, synrec.frihzk.ToString("yy/MM/dd"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
								continue;
							}
							continue;
						default:
							continue;
						}
					}
				}
				num1 += e.DrawRect.Height;
			}
		}

		private void printIchiranMenuItem_Click(object sender, EventArgs e)
		{
			Prg518Report rpt = new Prg518Report();
			// The report receives the whole list, including the summary row.
			rpt.Print(syukeiRecList);
		}
		private void exportFileMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void ImportDataFile()
		{
			OpenFileDialog fileDlg = new OpenFileDialog();
			// Slot 16 of ExportFile remembers the last file chosen, and its name and folder seed
			// the dialog.
			fileDlg.FileName = Path.GetFileName(UserSetting.ExportFile[16]);
			fileDlg.InitialDirectory = String.IsNullOrEmpty(UserSetting.ExportFile[16]) ? "" : Path.GetDirectoryName(UserSetting.ExportFile[16]);
			fileDlg.Filter = "テキストファイル(*.txt)|*.txt|CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
			// FilterIndex is 1-based, so 2 selects the CSV filter.
			fileDlg.FilterIndex = 2;
			fileDlg.Title = "収納データファイルを選択してください";
			fileDlg.RestoreDirectory = true;
			if (fileDlg.ShowDialog() != DialogResult.OK)
				return;
			// The path is saved as soon as it is chosen, even if the file later fails to parse.
			UserSetting.ExportFile[16] = fileDlg.FileName;
			UserSetting.Modified = true;
			int count = 0;
			try {
				// A first pass counts the lines to set the progress maximum. A read failure here
				// leaves the existing list untouched.
				using (StreamReader sr = new StreamReader(fileDlg.FileName, Encoding.GetEncoding("Shift_JIS"))) {
					while (sr.ReadLine() != null)
						count++;
				}
			}
			catch {
				ApplicationMessage.ShowErrorMessage("収納データファイルに誤りがあります");
				return;
			}
			// The list is cleared only after the counting pass has succeeded.
			syukeiRecList.Clear();
			fileNameLabel.Text = fileDlg.FileName;
			ProgressDialog dlg = new ProgressDialog(Text, 0, count);
			dlg.UpperMessage = "収納データファイルを読込中です...";
			dlg.CancelButtonEnabled = true;
			dlg.Start();
			using (StreamReader sr = new StreamReader(fileDlg.FileName, Encoding.GetEncoding("Shift_JIS"))) {
				SYUKEIREC summaryRecord = new SYUKEIREC();
				summaryRecord.recdid = 99;
				summaryRecord.frihzk = MyApplication.NullDate;
				string str;
				while ((str = sr.ReadLine()) != null) {
					dlg.Value++;
					if (dlg.CancelButtonClicked) {
						dlg.Close();
						syukeiRecList.Clear();
						return;
					}
					string[] arrSyukeiData = str.Split(',');
					if (arrSyukeiData.Length == 0) continue;
					// A line with fewer than 13 columns aborts the whole import and clears the
					// list. This check runs before the header test, so a header line also needs at
					// least 13 columns.
					if (arrSyukeiData.Length < 13) {
						ApplicationMessage.ShowErrorMessage("収納データファイルに誤りがあります");
						dlg.Close();
						syukeiRecList.Clear();
						return;
					}
					// The header line is recognised by its first column and skipped.
					if (arrSyukeiData[0] == "種別") continue;

					SYUKEIREC rec = new SYUKEIREC();
					DateTime nuhcsyhzk;
					byte nuhcsybmn;
					int nuhcsynum;
					try {
						rec.datkbn = Byte.Parse(arrSyukeiData[0]);
						rec.snohzk = DateTime.ParseExact(arrSyukeiData[1], "yyyyMMdd", null);
						// Column 4 is padded to six digits so that "20" plus the value parses as
						// yyyyMMdd. Column 5 is padded to eleven digits, so for "12345678901",
						// Substring(4,2) gives "56" and Substring(6,4) gives "7890".
						string s10 = arrSyukeiData[4].PadLeft(6, '0');
						string s12 = arrSyukeiData[5].PadLeft(11, '0');
						rec.kingak = Int32.Parse(arrSyukeiData[7]);
						rec.cmbnam = arrSyukeiData[9];
						rec.cmbcod = Int32.Parse(arrSyukeiData[10]);
						// A value of "0" in column 11 means there is no transfer date, and
						// NullDate is stored instead.
						rec.frihzk = (arrSyukeiData[11] == "0" ? MyApplication.NullDate : DateTime.ParseExact(arrSyukeiData[11], "yyyyMMdd", null));
						nuhcsyhzk = DateTime.ParseExact("20" + s10, "yyyyMMdd", null);
						nuhcsybmn = byte.Parse(s12.Substring(4, 2));
						nuhcsynum = Int32.Parse(s12.Substring(6, 4));
					}
					catch (Exception ex) when (ex is FormatException || ex is OverflowException) {
						ApplicationMessage.ShowErrorMessage("収納データファイルに誤りがあります");
						dlg.Close();
						syukeiRecList.Clear();
						return;
					}
					HANBAIREC hanrec = new HANBAIREC();
					// The lookup key is tskkbn, trdkbn 2, 0, the date from column 4, the two
					// numbers from column 5, and 0. The fields of hanrec are copied into the row
					// with no check on whether a record was found.
					hanbaiDat.GetRecord(hanrec, tskkbn, trdkbn, 0, nuhcsyhzk, nuhcsybmn, nuhcsynum, 0);
					rec.hizuke = hanrec.hizuke;
					rec.denpno = hanrec.denpno;
					rec.tskcod = hanrec.tskcod;
					rec.inphzk = hanrec.inphzk;
					rec.grpnum = hanrec.grpnum;
					rec.inpnum = hanrec.inpnum;
					syukeiRecList.Add(rec);
					// The summary row's amount accumulates the amount of every detail row added.
					summaryRecord.kingak += rec.kingak;
				}
				// 一覧と印刷の最後の行は「※合計※」（recdid 99）
				syukeiRecList.Add(summaryRecord);
			}
			dlg.Close();
		}
		private void ShowData()
		{
			// Clears the selection, scrolls to the top, and sets the row count to the list length,
			// which includes the summary row.
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
			scrollWnd.Invalidate();
		}

		/// <summary>
		/// One grid row. recdid is 0 for rows read from the file and 99 for the appended summary
		/// row.
		/// </summary>
		public class SYUKEIREC
		{
			public byte recdid;
			public byte datkbn;
			public DateTime snohzk;
			public int kingak;
			public int cmbcod;
			public DateTime frihzk;
			public DateTime hizuke;
			public int denpno;
			public DateTime inphzk;
			public byte grpnum;
			public int inpnum;
			public string cmbnam = "";
			public string tskcod = "";
		}

		private IContainer components = null;
		private Button printButton;
		private ScrollWnd scrollWnd;
		private Button closeButton;
		private Panel topPanel;
		private Panel bottomPanel;
		private Label fileNameLabel;
		private ContextMenuStrip printMenu;
		private ToolStripMenuItem printIchiranMenuItem;
		private Button fileButton;
		private Button kessaiButton;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the controls and docks the grid between the top and bottom panels. It attaches
		/// the four draw handlers to the grid and the click handlers to the buttons and menu item,
		/// and hooks Shown so the import starts as soon as the form appears.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.printButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.topPanel = new System.Windows.Forms.Panel();
			this.fileNameLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.kessaiButton = new System.Windows.Forms.Button();
			this.fileButton = new System.Windows.Forms.Button();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.printIchiranMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.printMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(8, 3);
			this.printButton.Margin = new System.Windows.Forms.Padding(4);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(80, 24);
			this.printButton.TabIndex = 1;
			this.printButton.Text = "印刷";
			this.printButton.UseVisualStyleBackColor = true;
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(184, 3);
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
			this.topPanel.Controls.Add(this.fileNameLabel);
			this.topPanel.Controls.Add(this.fileButton);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(5);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1016, 30);
			this.topPanel.TabIndex = 0;
			// 
			// fileNameLabel
			// 
			this.fileNameLabel.AutoSize = true;
			this.fileNameLabel.Location = new System.Drawing.Point(73, 7);
			this.fileNameLabel.Name = "fileNameLabel";
			this.fileNameLabel.Size = new System.Drawing.Size(0, 15);
			this.fileNameLabel.TabIndex = 1;
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.kessaiButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Controls.Add(this.printButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 444);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
			this.bottomPanel.TabIndex = 2;
			// 
			// kessaiButton
			// 
			this.kessaiButton.Location = new System.Drawing.Point(96, 3);
			this.kessaiButton.Margin = new System.Windows.Forms.Padding(4);
			this.kessaiButton.Name = "kessaiButton";
			this.kessaiButton.Size = new System.Drawing.Size(80, 24);
			this.kessaiButton.TabIndex = 3;
			this.kessaiButton.Text = "入金処理";
			this.kessaiButton.UseVisualStyleBackColor = true;
			this.kessaiButton.Click += new System.EventHandler(this.kessaiButton_Click);
			// 
			// fileButton
			// 
			this.fileButton.Location = new System.Drawing.Point(4, 3);
			this.fileButton.Margin = new System.Windows.Forms.Padding(4);
			this.fileButton.Name = "fileButton";
			this.fileButton.Size = new System.Drawing.Size(64, 24);
			this.fileButton.TabIndex = 0;
			this.fileButton.Text = "ファイル";
			this.fileButton.UseVisualStyleBackColor = true;
			this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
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
			this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			// 
			// printMenu
			// 
			this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printIchiranMenuItem});
			this.printMenu.Name = "printMenu";
			this.printMenu.Size = new System.Drawing.Size(194, 26);
			// 
			// printIchiranMenuItem
			// 
			this.printIchiranMenuItem.Name = "printIchiranMenuItem";
			this.printIchiranMenuItem.Size = new System.Drawing.Size(193, 22);
			this.printIchiranMenuItem.Text = "収納データ一覧表を印刷";
			this.printIchiranMenuItem.Click += new System.EventHandler(this.printIchiranMenuItem_Click);
			// 
			// Prg518Form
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
			this.Name = "Prg518Form";
			this.Text = "振替請求一覧表";
			this.Shown += new System.EventHandler(this.Prg518Form_Shown);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.printMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
