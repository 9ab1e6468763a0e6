/*
 * Builds a per-account billing and collection listing and shows it in a scrolling grid. The
 * constructor reads the command-line arguments, arranges the top controls and lays out the grid
 * columns. On first show the condition dialog opens, and its OK runs recalcButton_Click. That runs
 * CreateSyukeiRecList, which reads accounts and sales rows from the database into syukeiRecList,
 * ending with a total record. ShowData then filters that list by the collection-method combo and
 * category code through CreateSelectRecList into selectRecList. The draw handlers read
 * selectRecList by row index, and printing passes syuhzk and the same filters to Prg024Report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;


namespace Fine
{
	public partial class Prg024Form : Form {
		/// <summary>
		/// One aggregated row per account, with recdid 0, or a total row, with recdid 99. In
		/// ucwake[k, i], row 0 holds sales whose meikbn is not 3, row 1 those with meikbn 3, and
		/// row 2 their sum. Index i is the age bucket, from 0 (the month ending at the billing
		/// date) to 4 (that cutoff and older).
		/// </summary>
		public class SYUKEIREC {
			public byte recdid;
			public string tskcod = "";
			public short kbncod;
			public DateTime seihzk;
			public byte sknhou;
			public int seikyu;
			public int nyukin;
			public int kaisyu;
			public int[,] ucwake = new int[3,5];
		}

		/// <summary>
		/// tskkbn 0 selects the first label and any other value the second; it is used in the
		/// dialog title and in conditionLabel.
		/// </summary>
		private string syukinName {
			get { return (tskkbn == 0) ? "支払": "集金"; }
		}

		/// <summary>
		/// Set to tskkbn * 2 + kubunKind in the constructor, so tskkbn 1 with kubunKind 0 gives 2;
		/// it is only set when kubunKind is not -1.
		/// </summary>
		private byte kubunID;
		/// <summary>
		/// -1 means no category filter; 0 and 1 come from /K1 and /K2 and choose kbncod1 or kbncod2
		/// of each account.
		/// </summary>
		private int kubunKind = -1;
		private byte tskkbn = 1;
		private byte sknkbn;
		private DateTime syuhzk = DateTime.Today;
		/// <summary>
		/// Each entry pairs sknmon and simkbn with a billing date seihzk; it is copied from the
		/// saved conditions for tskkbn.
		/// </summary>
		private List<SEIKYUBIREC> seikyubiList = new List<SEIKYUBIREC>();
		private string bgntsk = "";
		private string endtsk = "";
		/// <summary>
		/// Full result of the last aggregation, ending with its total row when non-empty;
		/// selectRecList is the subset that is drawn.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
		private List<SYUKEIREC> selectRecList = new List<SYUKEIREC>();
		private bool syukeiNow = false;
		private Font drawFont;

		private KubunMst kubunMst = new KubunMst();
		private TorisakiMst torisakiMst = new TorisakiMst();
		/// <summary>
		/// Used only by the name-drawing handler, so its name lookups stay apart from the reader
		/// that CreateSyukeiRecList opens on torisakiMst.
		/// </summary>
		private TorisakiMst torisakiMst2 = new TorisakiMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();

		public Prg024Form(string[] args) {
			InitializeComponent();
			// A first argument that parses as byte 0 or 1 picks tskkbn; a missing, unparsable or
			// larger value falls back to 0. For example, args {"1", "/K2"} give tskkbn 1 and
			// kubunKind 1.
			if (args.Length == 0 || !byte.TryParse(args[0], out tskkbn) || tskkbn < (byte)0 || tskkbn > (byte)1) tskkbn = 0;
			kubunKind = -1;
			// Matching ignores case; if both switches appear, the later one wins.
			foreach (string arg in args) {
				if (string.Compare(arg, "/K1", true) == 0) kubunKind = 0;
				if (string.Compare(arg, "/K2", true) == 0) kubunKind = 1;
			}

			sknhouComboBox.Items.Add("全部");
			int lmtcnt;
			// lmtcnt ends one past the last non-empty of the eight shonam names, so names 0–2 set
			// and 3–7 empty give 3. Combo index k > 0 then stands for shonam[k - 1], which is the
			// sknhou value that CreateSelectRecList compares.
			for (lmtcnt = 8; lmtcnt > 0 && CompanySetting.shonam[lmtcnt - 1] == string.Empty; lmtcnt--);
			for (int i = 0; i < lmtcnt; i++) sknhouComboBox.Items.Add(CompanySetting.shonam[i]);
			sknhouComboBox.SelectedIndex = 0;

			if (kubunKind == -1) {
				kubunLabel.Visible = false;
				kbncodTextBox.Visible = false;
				kbnnamTextBox.Visible = false;
				kubunButton.Visible = false;
				prevButton.Visible = false;
				nextButton.Visible = false;
				// With the category controls hidden, the combo and its label slide right to end
				// where the ▼ button ends.
				sknhouComboBox.Left = nextButton.Right - sknhouComboBox.Width;
				sknhouLabel.Left = sknhouComboBox.Left - sknhouLabel.Width - 4;
			}

			else {
				kubunID = (byte)(tskkbn * 2 + kubunKind);
				kubunLabel.Text = MyApplication.GetKubunIdName(kubunID);
				kubunLabel.Left = kbncodTextBox.Left - kubunLabel.Width - 4;
				sknhouComboBox.Left = kubunLabel.Left - sknhouComboBox.Width - 8;
				sknhouLabel.Left = sknhouComboBox.Left - sknhouLabel.Width - 4;
			}

			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));

			Graphics g = scrollWnd.CreateGraphics();
			// The width of one character of the fixed-pitch font is taken as the difference
			// between "MM" and "M", so the padding MeasureString adds cancels out; field widths
			// such as 9, 25 and 13 are in these units.
			int fldWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			// Row height is 1.4 times the character height plus 1; a 15 px character gives 22.
			int fldHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
			scrollWndField = new ScrollWndField(fldWidth, fldHeight);
			// The Text of name and data fields is never drawn; cells are drawn from the record by
			// field index, so field order here must match the switch cases in
			// scrollWnd_DrawDataName and scrollWnd_DrawData.
			scrollWndField.AddNameTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
			scrollWndField.AddNameTitleField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
			scrollWndField.AddNameTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "請求日", true);
			scrollWndField.AddNameTitleField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "集金法", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "請求月分", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "前月分", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "２ヶ月前分", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "３ヶ月前分", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "それ以前分", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "請求金額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "〆後入金額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "回収予定額", true);
			// The zero-width last column is stretched by the draw handlers to reach the window's
			// right edge.
			scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.AddNameField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
			scrollWndField.AddNameField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "取引先名", true);
			scrollWndField.AddNameField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "請求日", true);
			scrollWndField.AddNameField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "集金法", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "5月", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "4月", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "3月", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "2月", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "それ以前", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "請求金額", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "〆後入金額", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "回収予定額", true);
			scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.RecalcLayout();

			scrollWnd.HeaderHeight = fldHeight;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = fldWidth;
			scrollWnd.DataUnitHeight = fldHeight;
			// Width in units is rounded up, so a DataWidth of 1000 with a unit of 8 gives 125; the
			// height stays 0 rows until ShowData.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
		}
		private void Prg024Form_Shown(object sender, EventArgs e) {
			// Passing this as sender makes a cancelled dialog close the form, while a cancel after
			// a button click keeps the current data.
			conditionButton_Click(this, null);
		}
		#region Conditions
		private void conditionButton_Click(object sender, EventArgs e) {
			ConditionWnd cndWnd = new ConditionWnd(ConditionWnd.Usage.Display);

			cndWnd.AddPane(new ConditionPaneSyukin(tskkbn));
			cndWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
			ConditionDialog dlg = new ConditionDialog(syukinName + "指示書の条件設定", cndWnd);

			if (dlg.ShowDialog() == DialogResult.OK) {
				// Conditions are saved to MyApplication.Conditions first, and only the entries for
				// the current tskkbn are copied into the fields used by aggregation and printing.
				cndWnd.SaveConditions();
				sknkbn = MyApplication.Conditions.sknkbn[tskkbn];
				syuhzk = MyApplication.Conditions.hizuke[tskkbn, 6];
				seikyubiList = MyApplication.Conditions.seikyubiList[tskkbn];
				bgntsk = MyApplication.Conditions.bgntsk[tskkbn];
				endtsk = MyApplication.Conditions.endtsk[tskkbn];
				conditionLabel.Text = string.Format("{0}日:{1}", syukinName, MyApplication.GetDateString(syuhzk, null));
				recalcButton_Click(this, EventArgs.Empty);
			}
			else if (sender == this) Close();
		}
		#endregion
		#region Key handling
		private void Prg024Form_KeyPress(object sender, KeyPressEventArgs e) {
			// Enter in the code box moves focus to the next control, which raises
			// kbncodTextBox_Leave and applies the code; KeyPreview lets the form see the key
			// first.
			if (e.KeyChar == '\r' && kbncodTextBox.Focused) {
				SelectNextControl(ActiveControl, true, true, true, true);
				e.Handled = true;
			}
		}
		#endregion
		#region Collection method
		private void sknhouComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			// Re-filters only when an aggregation has produced rows.
			if (syukeiRecList.Count > 0) ShowData();
		}
		#endregion
		#region Category
		private void kbncodTextBox_Leave(object sender, EventArgs e) {
			// Tag caches the last code applied as a short, so leaving without changing the value
			// skips the name lookup and re-filter.
			if (kbncodTextBox.Tag != null && (short)kbncodTextBox.Tag == (short)kbncodTextBox.Value) return;

			kbncodTextBox.Tag = (short)kbncodTextBox.Value;
			kbnnamTextBox.Text = kubunMst.GetName(kubunID, (short)kbncodTextBox.Value);
			ShowData();
		}
		/// <summary>
		/// Also wired to the code box's double-click; a cancelled dialog changes nothing.
		/// </summary>
		private void kubunButton_Click(object sender, EventArgs e) {
			KubunForm dlg = new KubunForm(kubunID, true);
			if (dlg.ShowDialog() == DialogResult.OK) {
				kbncodTextBox.Tag = dlg.SelectedRecord.kbncod;
				kbncodTextBox.Value = dlg.SelectedRecord.kbncod;
				kbnnamTextBox.Text = dlg.SelectedRecord.kbnnam;
				ShowData();
			}
		}
		private void prevButton_Click(object sender, EventArgs e) {
			// From code 0 this wraps to the highest code; otherwise it takes the next lower code.
			// When no row is found, nothing changes.
			if (kbncodTextBox.Value == 0) kubunMst.OpenSqlDataReader(string.Format("select top 1 * from kubun where kbnid = {0} order by kbncod desc", kubunID));
			else kubunMst.OpenSqlDataReader(string.Format("select top 1 * from kubun where kbnid = {0} and kbncod < {1} order by kbncod desc", kubunID, kbncodTextBox.Value));
			KUBUNREC rec = new KUBUNREC();
			bool ok = kubunMst.ReadSqlDataReader(rec);
			kubunMst.CloseSqlDataReader();

			if (ok) {
				kbncodTextBox.Value = rec.kbncod;
				kbnnamTextBox.Text = rec.kbnnam;
				ShowData();
			}
		}
		private void nextButton_Click(object sender, EventArgs e) {
			// Takes the next higher code, so from 0 it gives the lowest code.
			kubunMst.OpenSqlDataReader(string.Format("select top 1 * from kubun where kbnid = {0} and kbncod > {1} order by kbncod", kubunID, kbncodTextBox.Value));
			KUBUNREC rec = new KUBUNREC();
			bool ok = kubunMst.ReadSqlDataReader(rec);
			kubunMst.CloseSqlDataReader();

			if (ok) {
				kbncodTextBox.Value = rec.kbncod;
				kbnnamTextBox.Text = rec.kbnnam;
				ShowData();
			}
		}
		#endregion
		#region Recalculate
		private void recalcButton_Click(object sender, EventArgs e) {
			// syukeiNow skips a second call made while one is still in progress.
			if (syukeiNow) return;

			// The grid is emptied before the long aggregation so old rows are not shown during it.
			selectRecList.Clear();
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
			scrollWnd.Invalidate();

			syukeiNow = true;
			CreateSyukeiRecList();
			ShowData();
			syukeiNow = false;
		}
		#endregion
		#region Print
		private void printButton_Click(object sender, EventArgs e) {
			// Without a category, it prints at once using the combo index as sknhou and code 0.
			// With one, it shows a menu, and the single-code item is offered only for a nonzero
			// code.
			if (kubunKind == -1) {
				Prg024Report rpt = new Prg024Report(tskkbn, kubunKind, this);
				rpt.Print(syuhzk, (byte)sknhouComboBox.SelectedIndex, (short)0);
			}
			else {
				printThisMenuItem.Visible = (kbncodTextBox.Value != 0);
				printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
			}
		}
		private void printThisMenuItem_Click(object sender, EventArgs e) {
			Prg024Report rpt = new Prg024Report(tskkbn, kubunKind, this);
			rpt.Print(syuhzk, (byte)sknhouComboBox.SelectedIndex, (short)kbncodTextBox.Value);
		}
		private void printbatchMenuItem_Click(object sender, EventArgs e) {
			Prg024Report rpt = new Prg024Report(tskkbn, kubunKind, this);
			rpt.PrintBatch(syuhzk);
		}
		#endregion
		#region Close
		private void closeButton_Click(object sender, EventArgs e) {
			Close();
		}
		#endregion
		#region Drawing
		private void scrollWnd_DrawHeaderName(object sender, FenviVan.ScrollWndEventArgs e) {
			foreach (ScrollWndField.FIELDINFO fld in scrollWndField.NameTitleFields) {
				if (!fld.Visible) continue;
				scrollWnd.DrawFrame(e.Graphics, fld.FrameRect, MyApplication.TitleBackBrush, null, 0);
				scrollWnd.DrawText(e.Graphics, fld.Text, drawFont, MyApplication.TitleTextBrush, fld.TextRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}
		private void scrollWnd_DrawHeader(object sender, FenviVan.ScrollWndEventArgs e) {
			for (int i = 0; i < scrollWndField.DataTitleFields.Count; i++) {
				FenviVan.ScrollWndField.FIELDINFO fld = scrollWndField.DataTitleFields[i];
				if (!fld.Visible) continue;
				Rectangle frmRect = fld.FrameRect;
				Rectangle txtRect = fld.TextRect;
				frmRect.X += e.Offset.X;
				txtRect.X += e.Offset.X;
				// A zero-width frame starting inside the window is widened to the window's right
				// edge.
				if (frmRect.Width == 0 && frmRect.Left < scrollWnd.Width) frmRect.Width = scrollWnd.Width - frmRect.Left;
				scrollWnd.DrawFrame(e.Graphics, frmRect, MyApplication.TitleBackBrush, null, 0);
				scrollWnd.DrawText(e.Graphics, fld.Text, drawFont, MyApplication.TitleTextBrush, txtRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}
		private void scrollWnd_DrawDataName(object sender, FenviVan.ScrollWndEventArgs e) {
			int y = e.DrawRect.Y;
			for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++) {
				// Rows past the end of the list are drawn as empty frames.
				SYUKEIREC rec = (row < selectRecList.Count) ? selectRecList[row] : null;
				// Selected-row colours win over the light cyan used for total rows.
				Brush backClr = (row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
								(rec != null && rec.recdid != 0) ? Brushes.LightCyan : MyApplication.NameBackBrush);
				Brush textClr = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : MyApplication.NameTextBrush;
				for (int i = 0; i < scrollWndField.NameFields.Count; i++) {
					ScrollWndField.FIELDINFO fld = scrollWndField.NameFields[i];
					if (!fld.Visible) continue;
					Rectangle frmRect = fld.FrameRect;
					Rectangle txtRect = fld.TextRect;
					frmRect.Y += y;
					txtRect.Y += y;
					scrollWnd.DrawFrame(e.Graphics, frmRect, backClr, null, 0);
					if (rec == null) continue;
					switch (i) {
					case 0:
						// On a total row only field 1 gets text, a fixed total caption.
						if (rec.recdid != 0) continue;
						scrollWnd.DrawText(e.Graphics, rec.tskcod.ToString(), drawFont, textClr, txtRect, StringAlignment.Near, StringAlignment.Center, false);
						continue;
					case 1:
						if (rec.recdid != 0) scrollWnd.DrawText(e.Graphics, "※合\u3000\u3000\u3000計※", drawFont, textClr, txtRect, StringAlignment.Center, StringAlignment.Center, true);
						else scrollWnd.DrawText(e.Graphics, torisakiMst2.GetShortName(tskkbn, rec.tskcod), drawFont, textClr, txtRect, StringAlignment.Near, StringAlignment.Center, false);
						continue;
					case 2:
						if (rec.recdid != 0) continue;
						scrollWnd.DrawText(e.Graphics, rec.seihzk.ToString("M月dd日"), drawFont, textClr, txtRect, StringAlignment.Far, StringAlignment.Center, false);
						continue;
					case 3:
						// sknhou 0 draws nothing; values from 1 upward index shonam[sknhou - 1].
						if (rec.recdid != 0 || rec.sknhou <= 0) continue;
						scrollWnd.DrawText(e.Graphics, CompanySetting.shonam[rec.sknhou - 1], drawFont, textClr, txtRect, StringAlignment.Center, StringAlignment.Center, true);
						continue;
					}
				}
				y += e.DrawRect.Height;
			}
		}
		private void scrollWnd_DrawData(object sender, FenviVan.ScrollWndEventArgs e) {
			int y = e.DrawRect.Y;
			for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++) {
				SYUKEIREC rec = (row < selectRecList.Count) ? selectRecList[row] : null;
				Brush backClr = (row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
								(rec != null && rec.recdid != 0) ? Brushes.LightCyan : MyApplication.DataBackBrush);
				Brush textClr = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
				for (int i = 0; i < scrollWndField.DataFields.Count; i++) {
					ScrollWndField.FIELDINFO fld = scrollWndField.DataFields[i];
					if (!fld.Visible) continue;
					Rectangle frmRect = fld.FrameRect;
					Rectangle txtRect = fld.TextRect;
					frmRect.X += e.Offset.X;
					frmRect.Y += y;
					txtRect.X += e.Offset.X;
					txtRect.Y += y;
					if (frmRect.Width == 0 && frmRect.Left < scrollWnd.Width) frmRect.Width = scrollWnd.Width - frmRect.Left;
					scrollWnd.DrawFrame(e.Graphics, frmRect, backClr, null, 0);
					if (rec == null) continue;
					switch (i) {
					case 0:
					case 1:
					case 2:
					case 3:
					case 4:
						// Only the combined row ucwake[2, i] is shown. The "###,###" format prints
						// zero as an empty cell and a negative such as -1234 as "-1,234".
						scrollWnd.DrawText(e.Graphics, rec.ucwake[2, i].ToString("###,###"), drawFont, textClr, txtRect, StringAlignment.Far, StringAlignment.Center, false);
						continue;
					case 5:
						scrollWnd.DrawText(e.Graphics, rec.seikyu.ToString("###,###"), drawFont, textClr, txtRect, StringAlignment.Far, StringAlignment.Center, false);
						continue;
					case 6:
						scrollWnd.DrawText(e.Graphics, rec.nyukin.ToString("###,###"), drawFont, textClr, txtRect, StringAlignment.Far, StringAlignment.Center, false);
						continue;
					case 7:
						scrollWnd.DrawText(e.Graphics, rec.kaisyu.ToString("###,###"), drawFont, textClr, txtRect, StringAlignment.Far, StringAlignment.Center, false);
						continue;
					}
				}
				y += e.DrawRect.Height;
			}
		}
		#endregion
		#region Clear screen
		/// <summary>
		/// Resets the category inputs along with the grid; clearing Tag makes the next Leave look
		/// the name up again.
		/// </summary>
		private void ClearScreen() {
			selectRecList.Clear();
			kbncodTextBox.Tag = null;
			kbncodTextBox.Value = 0;
			kbnnamTextBox.Text = "";
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
			scrollWnd.Invalidate();
		}
		#endregion
		#region Show data
		private void ShowData() {
			// The row count includes the total row, and selection and scroll return to the top.
			selectRecList = CreateSelectRecList((byte)sknhouComboBox.SelectedIndex, (short)kbncodTextBox.Value);
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, selectRecList.Count);
			scrollWnd.Invalidate();
		}
		#endregion
		#region Aggregation
		private static string SqlQuote(string value) {
			// Doubles single quotes so a value can sit inside a quoted SQL literal; null passes
			// through as null.
			return (value == null) ? null : value.Replace("'", "''");
		}

		public void CreateSyukeiRecList() {
			syukeiRecList.Clear();

			// Although named sqlWhere, this is the full account query, ordered by tskcod, and it
			// also sets the progress maximum.
			string sqlWhere = string.Format("select * from torisaki where tskkbn = {0} and sknkbn = {1}", tskkbn, sknkbn);
			if (bgntsk != string.Empty) sqlWhere += string.Format(" and tskcod >= '{0}'", SqlQuote(bgntsk));
			if (endtsk != string.Empty) sqlWhere += string.Format(" and tskcod <= '{0}'", SqlQuote(endtsk));
			sqlWhere += " order by tskcod";

			ProgressDialog dlg = null;
			dlg = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(sqlWhere));
			dlg.UpperMessage = "表示するデータを集計中です...";
			dlg.CancelButtonEnabled = true;
			dlg.Start();

			// The grand total gathers every account added to syukeiRecList.
			SYUKEIREC syukeiRecG = new SYUKEIREC();
			syukeiRecG.recdid = 99;
			TORISAKIREC torisakiRec = new TORISAKIREC();
			HANBAIREC hanbaiRec = new HANBAIREC();
			TorisakiSum torisakiSum = new TorisakiSum();

			torisakiMst.OpenSqlDataReader(sqlWhere);
			while (torisakiMst.ReadSqlDataReader(torisakiRec)) {
				dlg.Value++;
				// A cancel returns with the accounts gathered so far and no total row;
				// recalcButton_Click still calls ShowData on them.
				if (dlg.CancelButtonClicked) {
					torisakiMst.CloseSqlDataReader();
					dlg.Close();
					return;
				}

				DateTime seihzk = MyApplication.NullDate;
				// The billing date comes from the first condition entry with the account's sknmon
				// and simkbn; accounts with no match are skipped.
				foreach (SEIKYUBIREC rec in seikyubiList)
					if (torisakiRec.sknmon == rec.sknmon && torisakiRec.simkbn == rec.simkbn) {
						seihzk = rec.seihzk;
						break;
					}
				if (seihzk == MyApplication.NullDate) continue;

				DateTime[] kosinzk = new DateTime[5];
				kosinzk[0] = seihzk;
				// Cutoffs going back from the billing date. For a month end, adding one day,
				// stepping back i months and removing the day again keeps month ends on month
				// ends (31 May goes to 1 Jun, then 1 Apr, then 31 Mar for i=2); any other day
				// steps back i months (30 May gives 30 Apr).
				for (int i = 1; i < 5; i++) kosinzk[i] = MyApplication.AddMonthsKeepingMonthEnd(seihzk, -1 * i);

				SYUKEIREC syukeiRec = new SYUKEIREC();
				syukeiRec.tskcod = torisakiRec.tskcod;
				if (kubunKind == 0) syukeiRec.kbncod = torisakiRec.kbncod1;
				if (kubunKind == 1) syukeiRec.kbncod = torisakiRec.kbncod2;
				syukeiRec.seihzk = seihzk;
				// seikyu starts from the account balance zandak and is then adjusted by the sales
				// read below.
				syukeiRec.seikyu = torisakiRec.zandak;

				// Reads rows dated after krdate up to and including the billing date with trdkbn 2
				// to 4. Kinds 2 and 4 add to seikyu and to a bucket, and kind 3 subtracts from
				// seikyu.
				string sqlselUR = string.Format("select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and hizuke <= '{3}' and trdkbn >= 2 and trdkbn <= 4 and keskbn = 0 and noukbn <> 2 and meikbn <= 4 and meikbn <> 2", tskkbn, SqlQuote(torisakiRec.tskcod), torisakiRec.krdate.ToShortDateString(), seihzk.ToShortDateString());
				hanbaiDat.OpenSqlDataReader(sqlselUR);
				while (hanbaiDat.ReadSqlDataReader(hanbaiRec)) {
					if (hanbaiRec.trdkbn == 2 || hanbaiRec.trdkbn == 4) {
						int j;
						// j steps down from 4 while the date is after kosinzk[j]. With kosinzk 31
						// May, 30 Apr, 31 Mar, 28 Feb and 31 Jan, a 15 May sale gives 0, a 10 Apr
						// sale gives 1, and a 20 Jan sale stays 4.
						for (j = 4; j > 0 && hanbaiRec.hizuke > kosinzk[j]; j--) ;
						if (hanbaiRec.meikbn != 3) syukeiRec.ucwake[0, j] += hanbaiRec.kingak;
						else syukeiRec.ucwake[1, j] += hanbaiRec.kingak;
						syukeiRec.seikyu += hanbaiRec.kingak;
					}
					if (hanbaiRec.trdkbn == 3)
						syukeiRec.seikyu -= hanbaiRec.kingak;
				}
				hanbaiDat.CloseSqlDataReader();

				// Kind-3 rows dated after the billing date, with no upper bound, sum into nyukin.
				string sqlkekU = string.Format("select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and trdkbn = 3", tskkbn, SqlQuote(torisakiRec.tskcod), seihzk.ToShortDateString());
				hanbaiDat.OpenSqlDataReader(sqlkekU);
				while(hanbaiDat.ReadSqlDataReader(hanbaiRec))
					syukeiRec.nyukin += hanbaiRec.kingak;
				hanbaiDat.CloseSqlDataReader();

				syukeiRec.kaisyu = syukeiRec.seikyu - syukeiRec.nyukin;

				{
					// seikyu is spread over the buckets newest first. Each bucket keeps its full
					// sales while enough remains, the bucket where it runs short is cut down
					// keeping its meikbn split, and later buckets are zeroed. Any excess after
					// bucket 4 goes to ucwake[0, 4], and a seikyu of 0 or less zeroes every
					// bucket.
					int nyukinwk = syukeiRec.seikyu;
					for (int i = 0; i < 5; i++) {
						int uriwk = syukeiRec.ucwake[0, i] + syukeiRec.ucwake[1, i];

						if (nyukinwk > 0) {
							if (nyukinwk >= uriwk) {
								nyukinwk -= uriwk;
								if (i == 4 && nyukinwk != 0) syukeiRec.ucwake[0, i] += nyukinwk;
							}
							else {
								// Example: 500 remaining against 800 of sales, 600 of them in row
								// 0, gives row 0 600 * 500 / 800 = 375 and row 1 125. Decimal
								// keeps the product from overflowing int, and the cast truncates.
								syukeiRec.ucwake[0, i] = (int)((decimal)syukeiRec.ucwake[0, i] * nyukinwk / uriwk);
								syukeiRec.ucwake[1, i] = nyukinwk - syukeiRec.ucwake[0, i];
								nyukinwk = 0;
							}
						} else {
							syukeiRec.ucwake[0, i] = 0;
							syukeiRec.ucwake[1, i] = 0;
						}
						syukeiRec.ucwake[2, i] = syukeiRec.ucwake[0, i] + syukeiRec.ucwake[1, i];
					}
				}

				// Accounts with a zero billed amount are dropped. The method is sknhou1 when
				// seikyu reaches sknlmt and sknhou2 otherwise.
				if (syukeiRec.seikyu != 0) {
					syukeiRec.sknhou = (syukeiRec.seikyu >= torisakiRec.sknlmt) ?
						torisakiRec.sknhou1 : torisakiRec.sknhou2;
					syukeiRecList.Add(syukeiRec);
					for (int i = 0; i < 5; i++) {
						syukeiRecG.ucwake[0, i] += syukeiRec.ucwake[0, i];
						syukeiRecG.ucwake[1, i] += syukeiRec.ucwake[1, i];
						syukeiRecG.ucwake[2, i] += syukeiRec.ucwake[2, i];
					}
					syukeiRecG.seikyu += syukeiRec.seikyu;
					syukeiRecG.nyukin += syukeiRec.nyukin;
					syukeiRecG.kaisyu += syukeiRec.kaisyu;
				}
			}
			torisakiMst.CloseSqlDataReader();

			// The total row is added only after at least one account, so an empty result stays
			// empty.
			if (syukeiRecList.Count > 0)
				syukeiRecList.Add(syukeiRecG);

			dlg.Close();
		}

		public List<SYUKEIREC> CreateSelectRecList(byte sknhou, short kbncod) {
			// With no filter it returns syukeiRecList itself, which already holds its total.
			// Otherwise it builds a new list and a new total, skipping the old total row. Category
			// matching is exact, so code 0 selects accounts whose category code is 0.
			if (sknhou == 0 && kubunKind == -1) return syukeiRecList;

			SYUKEIREC syukeiRecG = new SYUKEIREC();
			syukeiRecG.recdid = 99;

			List<SYUKEIREC> selectRecList = new List<SYUKEIREC>();

			foreach (SYUKEIREC rec in syukeiRecList) {
				if (rec.recdid == 99) continue;
				if (sknhou != 0 && rec.sknhou != sknhou) continue;
				if (kubunKind != -1 && rec.kbncod != kbncod) continue;

				selectRecList.Add(rec);
				for (int i = 0; i < 5; i++) {
					syukeiRecG.ucwake[0, i] += rec.ucwake[0, i];
					syukeiRecG.ucwake[1, i] += rec.ucwake[1, i];
					syukeiRecG.ucwake[2, i] += rec.ucwake[2, i];
				}
				syukeiRecG.seikyu += rec.seikyu;
				syukeiRecG.nyukin += rec.nyukin;
				syukeiRecG.kaisyu += rec.kaisyu;
			}

			if (selectRecList.Count > 0)
				selectRecList.Add(syukeiRecG);

			return selectRecList;
		}
		#endregion
	}
}
