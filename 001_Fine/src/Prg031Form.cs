/*
 * Shows a per-customer transfer billing list in a scrolling grid, in one of two modes chosen by
 * the first command-line argument. In list mode a condition dialog supplies the transfer date and
 * billing dates, and CreateSyukeiRecList sums each customer's billed amount from the torisaki and
 * hanbai tables. Those rows can be printed or written out as a file of 120-character fixed-width
 * records. In result mode ImportResult reads a file in the same layout, with a result digit per
 * row, and kessaiButton_Click posts the collected amounts as payment records. Both paths fill
 * syukeiRecList, customer rows closed by one total row, which the draw handlers, the report and
 * the export all read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	public partial class Prg031Form : Form
	{
		/// <summary>
		/// 0 selects the request list and 1 the result list; it is set only in the constructor and
		/// decides column visibility, button layout and the titles.
		/// </summary>
		byte reportKind;
		/// <summary>
		/// Customer kind, fixed at 1 here; it indexes CompanySetting and the condition arrays and
		/// filters every query.
		/// </summary>
		byte tskkbn = 1;
		byte sknkbn;
		/// <summary>
		/// Transfer date, taken from the conditions in list mode or from the header record of an
		/// imported file in result mode; it dates the inserted payments and the export header.
		/// </summary>
		DateTime syuhzk = DateTime.Today;
		/// <summary>
		/// Billing-date table from the conditions; a customer whose sknmon and simkbn pair has no
		/// entry here gets no row.
		/// </summary>
		List<SEIKYUBIREC> seikyubiList = new List<SEIKYUBIREC>();
		/// <summary>
		/// Set by recalcButton_Click while a calculation runs, so a second one cannot start on top
		/// of it.
		/// </summary>
		bool syukeiNow = false;

		/// <summary>
		/// One grid row. recdid 0 marks a customer row and 99 the single total row, which the draw
		/// handlers tint and the export writes as the trailer record.
		/// </summary>
		public class SYUKEIREC
		{
			public byte recdid;
			public string tskcod = "";
			public DateTime seihzk;
			/// <summary>
			/// Billed amount: in list mode the balance plus sales up to the billing date; left at 0
			/// for imported rows.
			/// </summary>
			public int seikyu;
			/// <summary>
			/// Payments dated after the billing date.
			/// </summary>
			public int nyukin;
			/// <summary>
			/// Amount to collect: seikyu minus nyukin in list mode, or the file amount of a
			/// successful row in result mode.
			/// </summary>
			public int kaisyu;
			/// <summary>
			/// Result digit read from an imported data record; 0 means collected.
			/// </summary>
			public byte result;
			/// <summary>
			/// File amount of a row whose result digit is not 0.
			/// </summary>
			public int misyu;

			public SYUKEIREC()
			{
			}
		}
		/// <summary>
		/// Rows in display order, customer rows first and the total row last; shared by the grid,
		/// printing, export and payment posting.
		/// </summary>
		List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();

		/// <summary>
		/// Masters used both for the queries and for name lookups while rows are drawn.
		/// </summary>
		KubunMst kubunMst = new KubunMst();
		BankMst bankMst = new BankMst();
		BranchMst branchMst = new BranchMst();
		TorisakiMst torisakiMst = new TorisakiMst();
		HanbaiDat hanbaiDat = new HanbaiDat();
		Font drawFont;
		ScrollWndField scrollWndField;

		public Prg031Form(string[] args)
		{
			InitializeComponent();

			// A missing, unparsable or unexpected argument falls back to 3; then 1 maps to 0 and 3
			// to 1, so "1" gives the list and "2" or no argument gives the result table.
			if (args.Length == 0 || !byte.TryParse(args[0], out reportKind) ||
				reportKind != 1 && reportKind != 3)
				reportKind = 3;
			reportKind = reportKind == 1 ? (byte)0 : (byte)1;

			this.Text = reportKind == 0 ? "振替請求一覧表" : "振替請求結果表";

			//--------------------
			// 画面表示情報の作成
			//--------------------
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11,
				GraphicsUnit.Point));

			Graphics g = scrollWnd.CreateGraphics();
			// Measuring "MM" minus "M" gives the width one character adds, leaving out the padding
			// MeasureString puts around a string.
			int unitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			// Row height is 140% of the character height plus one pixel; a height of 15 gives
			// 15*140/100+1 = 22.
			int unitHeight = ((int)g.MeasureString("M", drawFont).Height * 140) / 100 + 1;
			scrollWndField = new ScrollWndField(unitWidth, unitHeight);

			// Title cells must line up with the data cells below: the 26-unit bank and branch
			// titles each span a 5-unit code cell and a 21-unit name cell.
			scrollWndField.AddNameTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
			scrollWndField.AddNameTitleField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);

			scrollWndField.AddDataTitleField("H", 0, 0, 26, 1, 0.3, 0, 0.3, 0, "銀行", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 26, 1, 0.3, 0, 0.3, 0, "支店", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 5, 1, 0.3, 0, 0.3, 0, "種目", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "口座番号", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 31, 1, 0.3, 0, 0.3, 0, "口座名義", true);
			// The last argument sets visibility, so the billing date, billed and after-close
			// columns appear only in list mode and the failed-amount column only in result mode.
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, reportKind == 0 ? "振替予定額" : "振替額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "請求日", reportKind == 0);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "請求金額", reportKind == 0);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "〆後入金額", reportKind == 0);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "振替不能額", reportKind == 1);
			// A zero-width last field is stretched at draw time to reach the window's right edge.
			scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

			scrollWndField.AddNameField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
			scrollWndField.AddNameField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "取引先名", true);

			// Field order fixes the column index used by the switch in scrollWnd_DrawData; hidden
			// fields keep their index, so adding or moving a field means updating those case
			// numbers.
			scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.3, 0, 0.3, 0, "銀行コード", true);
			scrollWndField.AddDataField("H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, "銀行名", true);
			scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.3, 0, 0.3, 0, "支店コード", true);
			scrollWndField.AddDataField("H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, "支店名", true);
			scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.3, 0, 0.3, 0, "種目", true);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "口座番号", true);
			scrollWndField.AddDataField("H", 0, 0, 31, 1, 0.3, 0, 0.3, 0, "口座名義", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "振替予定額", true);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "請求日", reportKind == 0);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "請求金額", reportKind == 0);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "〆後入金額", reportKind == 0);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "振替不能額", reportKind == 1);
			scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.RecalcLayout();

			scrollWnd.HeaderHeight = unitHeight;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = unitWidth;
			scrollWnd.DataUnitHeight = unitHeight;
			// Rounds the data width up to whole units: a width of 1000 with 9-pixel units gives
			// 999/9+1 = 112 units. Height starts at zero rows.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);

			//--------------------
			// 画面初期化
			//--------------------
			if (reportKind == 0)
			{
				// List mode drops the payment button and moves Close into its place.
				closeButton.Location = kessaiButton.Location;
				kessaiButton.Visible = false;
			}
			else
			{
				// Result mode hides the condition, recalc and file buttons and packs print,
				// payment and close from the left.
				conditionButton.Visible = false;

				conditionLabel.Location = new Point(4, 7);
				closeButton.Location = fileButton.Location;
				kessaiButton.Location = printButton.Location;
				printButton.Location = recalcButton.Location;

				recalcButton.Visible = false;
				fileButton.Visible = false;

				printIchiranMenuItem.Text = "振替請求結果表を印刷";
			}
		}


		#region ユーザメソッドリスト
		private void Prg031Form_Shown(object sender, EventArgs e)
		{
			if (reportKind == 0)
			{
				// Passing this form as sender makes a cancelled dialog close the form.
				conditionButton_Click(this, null);
			}
			else
			{
				// In result mode the user must pick a result file; cancelling or a bad file closes
				// the form.
				if (!ImportResult())
					Close();

				conditionLabel.Text = string.Format("振替日:{0}", MyApplication.GetDateString(syuhzk));
			}
		}

		/// <summary>
		/// Empties the rows and resets selection, scroll position and row count to zero before a
		/// repaint.
		/// </summary>
		private void ClearScreen()
		{
			syukeiRecList.Clear();

			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
			scrollWnd.Invalidate();
		}

		/// <summary>
		/// Sets the row count to the list length, total row included, and returns to the top-left
		/// with no selection.
		/// </summary>
		private void ShowData()
		{
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
			scrollWnd.Invalidate();
		}

		private bool ImportResult()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			// ExportFile slot 16 remembers the last result file so the dialog opens there next
			// time.
			ofd.FileName = Path.GetFileName(UserSetting.ExportFile[16]);
			if (UserSetting.ExportFile[16] != string.Empty)
				ofd.InitialDirectory = Path.GetDirectoryName(UserSetting.ExportFile[16]);
			ofd.Filter = "テキストファイル(*.txt)|*.txt|CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
			ofd.FilterIndex = 1;
			ofd.Title = "振込請求結果ファイルを選択してください";
			ofd.RestoreDirectory = true;
			if (ofd.ShowDialog() != DialogResult.OK)
				return false;
			UserSetting.ExportFile[16] = ofd.FileName;
			UserSetting.Modified = true;

			// The first pass only counts lines for the progress bar and checks that each non-empty
			// line is exactly 120 characters; any other length, or a read error, stops the import
			// before any row is added.
			int totalLineCount = 0;
			try
			{
				using (StreamReader sr = new StreamReader(ofd.FileName, Encoding.GetEncoding("Shift_JIS")))
				{
					string text;
					while ((text = sr.ReadLine()) != null)
					{
						totalLineCount++;
						if (text.Length != 0 && text.Length != 120)
						{
							ApplicationMessage.ShowErrorMessage("読込先のファイルのレコード長に誤りがあります");
							return false;
						}
					}
				}
			}
			catch
			{
				ApplicationMessage.ShowErrorMessage("読込先のファイルに誤りがあります");
				return false;
			}

			ProgressDialog pd = new ProgressDialog(this.Text, 0, totalLineCount);
			pd.UpperMessage = "振込請求結果を読込中です...";
			pd.CancelButtonEnabled = true;
			pd.Start();

			using (StreamReader sr = new StreamReader(ofd.FileName, Encoding.GetEncoding("Shift_JIS")))
			{
				// The total row collects amounts from the data records and is added when the
				// trailer record arrives, so a file without a trailer yields no total row.
				SYUKEIREC syuRec2 = new SYUKEIREC();
				syuRec2.recdid = 99;
				string text;
				while ((text = sr.ReadLine()) != null)
				{
					// A cancel returns false, which makes Prg031Form_Shown close the form.
					pd.Value++;
					if (pd.CancelButtonClicked)
					{
						pd.Close();
						return false;
					}

					if (text.Length == 0)
						continue;
					// The header record ('1') gives the transfer date (MMdd at offset 54, in the
					// last twelve months), and data records ('2') and trailer records ('8') are
					// used; other record types are read and skipped.
					if (text[0] == '1')
					{
						DateTime transferDate;
						// If the MMdd cannot form a date in this year, such as 0229 outside a leap
						// year, syuhzk keeps its previous value.
						if (DateTime.TryParseExact(DateTime.Today.Year.ToString("0000") + text.Substring(54, 4), "yyyyMMdd",
							System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out transferDate))
							syuhzk = transferDate > DateTime.Today ? transferDate.AddYears(-1) : transferDate;
					}
					if (text[0] == '2')
					{
						SYUKEIREC syuRec1 = new SYUKEIREC();
						syuRec1.recdid = 0;
						// The digit at offset 101 is the code length and the code starts at 102;
						// the export pads codes to 9 characters with '0', so "123" written as
						// "123000000" with length 3 reads back as "123".
						int tskcodLength = int.Parse(text.Substring(101, 1));
						syuRec1.tskcod = text.Substring(102, tskcodLength);
						syuRec1.seihzk = MyApplication.NullDate;
						syuRec1.seikyu = 0;
						syuRec1.nyukin = 0;
						// Result 0 counts the amount at offset 80 as collected; any other digit
						// counts it as uncollected, leaving kaisyu 0 so the payment step skips
						// that row.
						syuRec1.result = byte.Parse(text.Substring(111, 1));
						if (syuRec1.result == 0)
						{
							syuRec1.kaisyu = int.Parse(text.Substring(80, 10));
							syuRec2.kaisyu += syuRec1.kaisyu;
						}
						else
						{
							syuRec1.misyu = int.Parse(text.Substring(80, 10));
							syuRec2.misyu += syuRec1.misyu;
						}
						syukeiRecList.Add(syuRec1);
					}
					if (text[0] == '8')
					{
						int recCount = int.Parse(text.Substring(25, 12));
						int totalPrice = int.Parse(text.Substring(43, 12));
						syukeiRecList.Add(syuRec2);
					}
				}
			}

			pd.Close();
			ShowData();
			return true;
		}

		private void CreateSyukeiRecList()
		{
			syukeiRecList.Clear();

			// Customers of this kind and billing class whose first or second method equals the
			// company's transfer method; which of the two applies is settled per customer further
			// down.
			string openStatement = string.Format("select * from torisaki where tskkbn = {0} and sknkbn = {1} and (sknhou1 = {2} or sknhou2 = {2})",
				tskkbn, sknkbn, CompanySetting.frisho[tskkbn]);
			openStatement += " order by tskcod";
			// The record count only sizes the progress bar.
			int totalRecCount = MdoTable.GetSelRecordCount(openStatement);
			ProgressDialog pd = new ProgressDialog(this.Text, 0, totalRecCount);
			pd.UpperMessage = "表示するデータを集計中です...";
			pd.CancelButtonEnabled = true;
			pd.Start();

			SYUKEIREC syuRec2 = new SYUKEIREC();
			syuRec2.recdid = 99;

			TORISAKIREC tskRec1 = new TORISAKIREC();

			torisakiMst.OpenSqlDataReader(openStatement);
			while (torisakiMst.ReadSqlDataReader(tskRec1))
			{
				pd.Value++;
				// A cancel leaves the rows gathered so far in the list, without a total row.
				if (pd.CancelButtonClicked)
				{
					torisakiMst.CloseSqlDataReader();
					pd.Close();
					return;
				}

				DateTime seikyubi = MyApplication.NullDate;
				// The first matching billing-date entry wins; NullDate means no match and the
				// customer is skipped.
				foreach (SEIKYUBIREC seikyubiRec in seikyubiList)
				{
					if (tskRec1.sknmon == seikyubiRec.sknmon && tskRec1.simkbn == seikyubiRec.simkbn)
					{
						seikyubi = seikyubiRec.seihzk;
						break;
					}
				}
				if (seikyubi == MyApplication.NullDate)
					continue;

				SYUKEIREC syuRec1 = new SYUKEIREC();
				syuRec1.tskcod = tskRec1.tskcod;
				syuRec1.seihzk = seikyubi;
				// Starts from the carried balance zandak.
				syuRec1.seikyu = tskRec1.zandak;

				// Sales after krdate up to and including the billing date: trdkbn 2 and 4 add and
				// 3 subtracts. A balance of 10000, sales of 5000 and a trdkbn 3 entry of 2000 give
				// seikyu 13000.
				openStatement = string.Format("select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and hizuke <= '{3}' and trdkbn >= 2 and trdkbn <= 4 and keskbn = 0 and noukbn <> 2 and meikbn <= 4 and meikbn <> 2",
					tskkbn, QuoteSql(tskRec1.tskcod), tskRec1.krdate.ToShortDateString(), seikyubi.ToShortDateString());

				hanbaiDat.OpenSqlDataReader(openStatement);
				HANBAIREC hanbaiRec1 = new HANBAIREC();
				while (hanbaiDat.ReadSqlDataReader(hanbaiRec1))
				{
					if (hanbaiRec1.trdkbn == 2 || hanbaiRec1.trdkbn == 4)
						syuRec1.seikyu += hanbaiRec1.kingak;
					if (hanbaiRec1.trdkbn == 3)
						syuRec1.seikyu -= hanbaiRec1.kingak;
				}
				hanbaiDat.CloseSqlDataReader();

				// Payments dated after the billing date, with no upper bound; with 3000 of them
				// the example's kaisyu is 13000 - 3000 = 10000.
				openStatement = string.Format("select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and trdkbn = 3",
					tskkbn, QuoteSql(tskRec1.tskcod), seikyubi.ToShortDateString());

				hanbaiDat.OpenSqlDataReader(openStatement);
				while (hanbaiDat.ReadSqlDataReader(hanbaiRec1))
				{
					syuRec1.nyukin += hanbaiRec1.kingak;
				}
				hanbaiDat.CloseSqlDataReader();

				syuRec1.kaisyu = syuRec1.seikyu - syuRec1.nyukin;

				// At or above the limit sknlmt the first method applies, otherwise the second;
				// with sknlmt 20000, a seikyu of 13000 uses sknhou2. The row is kept only if that
				// method is the transfer method and the billed amount is non-zero.
				int hyokaang = syuRec1.seikyu >= tskRec1.sknlmt ? tskRec1.sknhou1 : tskRec1.sknhou2;
				if (syuRec1.seikyu != 0 && hyokaang == CompanySetting.frisho[tskkbn])
				{
					syukeiRecList.Add(syuRec1);
					syuRec2.seikyu += syuRec1.seikyu;
					syuRec2.nyukin += syuRec1.nyukin;
					syuRec2.kaisyu += syuRec1.kaisyu;
				}
			}
			torisakiMst.CloseSqlDataReader();

			// The total row is added only when at least one customer row exists, so an empty
			// result has no rows at all.
			if (syukeiRecList.Count > 0)
				syukeiRecList.Add(syuRec2);

			pd.Close();
		}
		#endregion


		#region イベント処理
		private void conditionButton_Click(object sender, EventArgs e)
		{
			ConditionWnd conWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			conWnd.AddPane(new ConditionPaneSyukin(tskkbn));
			ConditionDialog condDlg = new ConditionDialog(title: "振替請求一覧表の条件設定",
				condWnd: conWnd);
			if (condDlg.ShowDialog() != DialogResult.OK)
			{
				// Only the automatic call from Prg031Form_Shown passes this form as sender, so
				// only that cancel closes the form; a later cancel keeps the current rows.
				if (sender == this) Close();
				return;
			}

			// Conditions are saved first and then read back from MyApplication.Conditions into the
			// fields.
			conWnd.SaveConditions();
			sknkbn = MyApplication.Conditions.sknkbn[tskkbn];
			syuhzk = MyApplication.Conditions.hizuke[tskkbn, (int)ConditionPaneHizuke.HizukeType.Syuhzk];
			seikyubiList = MyApplication.Conditions.seikyubiList[tskkbn];

			conditionLabel.Text = string.Format("振替日:{0}",
				MyApplication.GetDateString(syuhzk));

			// Any confirmed change recalculates at once.
			recalcButton_Click(this, System.EventArgs.Empty);
		}

		private void recalcButton_Click(object sender, EventArgs e)
		{
			if (syukeiNow) return;

			// The grid is cleared to zero rows before the calculation, so old rows are not drawn
			// while it runs.
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
			scrollWnd.Invalidate();

			syukeiNow = true;
			CreateSyukeiRecList();
			ShowData();
			syukeiNow = false;
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void fileButton_Click(object sender, EventArgs e)
		{
			fileMenu.Show(bottomPanel, fileButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void kessaiButton_Click(object sender, EventArgs e)
		{
			// A trdkbn 3 record on the transfer date with the company's frikmk as nkncod means
			// this transfer was already posted, so posting stops.
			string whereSen = string.Format("select top 1 * from hanbai where trdkbn = 3 and hizuke = '{0}' and nkncod = {1}",
				syuhzk.ToShortDateString(), CompanySetting.frikmk);
			hanbaiDat.OpenSqlDataReader(whereSen);
			bool exist = hanbaiDat.SqlDataReaderHasRows;
			hanbaiDat.CloseSqlDataReader();
			if (exist)
			{
				ApplicationMessage.ShowErrorMessage("この振替は入金処理済です");
				return;
			}

			if (ApplicationMessage.ConfirmExecution("この振替を入金処理しますか？",
				MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;

			ProgressDialog pd = new ProgressDialog(this.Text, 0, syukeiRecList.Count);
			pd.UpperMessage = "入金処理中です...";
			pd.CancelButtonEnabled = true;
			pd.Start();

			foreach (SYUKEIREC syuRec in syukeiRecList)
			{
				pd.Value++;
				if (pd.CancelButtonClicked)
				{
					pd.Close();
					return;
				}

				// Only customer rows with a non-zero amount are posted; the total row and rows
				// with kaisyu 0, failed transfers included, are skipped. A cancel keeps the
				// records inserted so far.
				if (syuRec.recdid != 0 || syuRec.kaisyu == 0)
					continue;

				// The query runs again for each row, taking the highest input number among today's
				// trdkbn 3 entries in this work group; the new record gets that number plus one,
				// or 1 when there is none.
				whereSen = string.Format("select top 1 * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = 0 and inphzk = '{2}' and grpnum = {3} order by inpnum desc",
					tskkbn, 3, DateTime.Today.ToShortDateString(), UserSetting.WorkGroup);
				hanbaiDat.OpenSqlDataReader(whereSen);
				int newInpnum = 1;
				if (hanbaiDat.SqlDataReaderHasRows)
				{
					HANBAIREC hanbaiRec = new HANBAIREC();
					hanbaiDat.ReadSqlDataReader(hanbaiRec);
					newInpnum = hanbaiRec.inpnum + 1;
				}
				hanbaiDat.CloseSqlDataReader();

				HANBAIREC hanRec = new HANBAIREC();
				hanRec.tskkbn = tskkbn;
				hanRec.trdkbn = 3;
				hanRec.trdtyp = 0;
				hanRec.inphzk = DateTime.Today;
				hanRec.grpnum = UserSetting.WorkGroup;
				hanRec.inpnum = newInpnum;
				hanRec.linnum = 0;
				hanRec.antcod = MyApplication.LoginAccount.actcod;
				hanRec.tskcod = syuRec.tskcod;
				// The payment is dated on the transfer date, while its input date is today.
				hanRec.hizuke = syuhzk;
				hanRec.denpno = MyApplication.GetNewDenpyoNum(tskkbn, 3, 0, syuRec.tskcod);
				hanRec.kingak = syuRec.kaisyu;
				hanRec.nkncod = CompanySetting.frikmk;
				hanbaiDat.InsertRecord(hanRec);
			}

			pd.Close();
			ApplicationMessage.ShowInfomation("振替結果を入金処理しました。");
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			// Draws the title cells above the code and name columns, which do not scroll sideways.
			foreach (ScrollWndField.FIELDINFO field in scrollWndField.NameTitleFields)
			{
				if (!field.Visible)
					continue;
				scrollWnd.DrawFrame(e.Graphics, field.FrameRect,
					MyApplication.TitleBackBrush, null, DrawFrameStyle.Solid);
				scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush,
					field.TextRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			for (int i = 0; i < scrollWndField.DataTitleFields.Count; i++)
			{
				ScrollWndField.FIELDINFO field = scrollWndField.DataTitleFields[i];
				if (!field.Visible)
					continue;

				Rectangle frameRect = field.FrameRect;
				Rectangle textRect = field.TextRect;
				// Shifts by the horizontal scroll offset so the titles stay above their data
				// columns.
				frameRect.X += e.Offset.X;
				textRect.X += e.Offset.X;

				// The zero-width last field fills the rest of the window: with Left at 900 in a
				// 1016-wide window it gets width 116.
				if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
					frameRect.Width = scrollWnd.Width - frameRect.Left;

				scrollWnd.DrawFrame(e.Graphics, frameRect,
					MyApplication.TitleBackBrush, null, DrawFrameStyle.Solid);
				scrollWnd.DrawText(e.Graphics, field.Text, drawFont,
					MyApplication.TitleTextBrush, textRect,
					StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			// Each row is drawn one DrawRect.Height below the previous one, starting at
			// DrawRect.Y.
			int topPos = e.DrawRect.Y;
			for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
			{
				// Rows beyond the list still get an empty frame; the total row is tinted light
				// cyan unless it is selected.
				SYUKEIREC syuRec = row < syukeiRecList.Count ? syukeiRecList[row] : null;
				Brush dataBackBrush =
					row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
					(syuRec == null || syuRec.recdid == 0 ? MyApplication.NameBackBrush : Brushes.LightCyan);
				Brush dataTextBrush =
					row == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
					MyApplication.NameTextBrush;

				for (int col = 0; col < scrollWndField.NameFields.Count; col++)
				{
					ScrollWndField.FIELDINFO field = scrollWndField.NameFields[col];
					if (!field.Visible)
						continue;

					Rectangle frameRect = field.FrameRect;
					Rectangle textRect = field.TextRect;
					frameRect.Y += topPos;
					textRect.Y += topPos;

					scrollWnd.DrawFrame(e.Graphics, frameRect, dataBackBrush, null, DrawFrameStyle.Solid);

					if (syuRec != null)
					{
						switch (col)
						{
							case 0:
								// The total row leaves the code cell blank.
								if (syuRec.recdid == 0)
									scrollWnd.DrawText(e.Graphics, syuRec.tskcod.ToString(), drawFont,
										dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center);
								break;
							case 1:
								if (syuRec.recdid == 0)
									scrollWnd.DrawText(e.Graphics, torisakiMst.GetShortName(tskkbn, syuRec.tskcod), drawFont,
										dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center);
								else
									scrollWnd.DrawText(e.Graphics, "※合　　　計※", drawFont,
										dataTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
								break;
						}
					}
				}

				topPos += e.DrawRect.Height;
			}
		}

		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int topPos = e.DrawRect.Y;
			// One record is reused and refilled for each listed row to supply the bank and account
			// columns.
			TORISAKIREC tskRec = new TORISAKIREC();
			for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
			{
				SYUKEIREC syuRec = row < syukeiRecList.Count ? syukeiRecList[row] : null;
				if (syuRec != null)
					torisakiMst.GetRecord(tskRec, tskkbn, syuRec.tskcod);

				Brush dataBackBrush =
					row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
					(syuRec == null || syuRec.recdid == 0 ? MyApplication.DataBackBrush : Brushes.LightCyan);
				Brush dataTextBrush =
					row == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
					MyApplication.DataTextBrush;

				for (int col = 0; col < scrollWndField.DataFields.Count; col++)
				{
					ScrollWndField.FIELDINFO field = scrollWndField.DataFields[col];
					if (!field.Visible)
						continue;

					Rectangle frameRect = field.FrameRect;
					Rectangle textRect = field.TextRect;
					frameRect.X += e.Offset.X;
					frameRect.Y += topPos;
					textRect.X += e.Offset.X;
					textRect.Y += topPos;

					if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
						frameRect.Width = scrollWnd.Width - frameRect.Left;

					scrollWnd.DrawFrame(e.Graphics, frameRect, dataBackBrush,
										null, DrawFrameStyle.Solid);
					if (syuRec != null)
					{
						// On the total row only amount column 7 and the columns from 9 onward get
						// text; its bank and account cells stay as empty frames.
						if (syuRec.recdid != 0 && col != 7 && col < 9)
							continue;

						switch (col)
						{
							case 0:
								scrollWnd.DrawText(e.Graphics, tskRec.bnkcod.ToString(), drawFont,
									dataTextBrush, textRect,
									StringAlignment.Far, StringAlignment.Center);
								break;
							case 1:
								scrollWnd.DrawText(e.Graphics, bankMst.GetName(tskRec.bnkcod), drawFont,
									dataTextBrush, textRect,
									StringAlignment.Near, StringAlignment.Center);
								break;
							case 2:
								scrollWnd.DrawText(e.Graphics, tskRec.bbrcod.ToString(), drawFont,
									dataTextBrush, textRect,
									StringAlignment.Far, StringAlignment.Center);
								break;
							case 3:
								scrollWnd.DrawText(e.Graphics, branchMst.GetName(tskRec.bnkcod, tskRec.bbrcod), drawFont,
									dataTextBrush, textRect,
									StringAlignment.Near, StringAlignment.Center);
								break;
							case 4:
								// kozkbn 1 shows 普通 and 2 shows 当座; 0 and 3 show blank.
								scrollWnd.DrawText(e.Graphics, new string[] { "", "普通", "当座", "" }[tskRec.kozkbn], drawFont,
									dataTextBrush, textRect,
									StringAlignment.Near, StringAlignment.Center, true);
								break;
							case 5:
								scrollWnd.DrawText(e.Graphics, tskRec.kozano.ToString("0000000"), drawFont,
									dataTextBrush, textRect,
									StringAlignment.Far, StringAlignment.Center);
								break;
							case 6:
								scrollWnd.DrawText(e.Graphics, tskRec.meigui, drawFont,
									dataTextBrush, textRect,
									StringAlignment.Near, StringAlignment.Center);
								break;
							case 7:
								// The format adds thousands separators and keeps at least one
								// digit: 1234567 gives "1,234,567" and 0 gives "0".
								scrollWnd.DrawText(e.Graphics, syuRec.kaisyu.ToString("##,###,###0"), drawFont,
									dataTextBrush, textRect,
									StringAlignment.Far, StringAlignment.Center);
								break;
							case 8:
								// Imported rows hold NullDate here, but this column is hidden in
								// result mode.
								scrollWnd.DrawText(e.Graphics, syuRec.seihzk.ToString("M月dd日"), drawFont,
									dataTextBrush, textRect,
									StringAlignment.Far, StringAlignment.Center);
								break;
							case 9:
								scrollWnd.DrawText(e.Graphics, syuRec.seikyu.ToString("##,###,###0"), drawFont,
									dataTextBrush, textRect,
									StringAlignment.Far, StringAlignment.Center);
								break;
							case 10:
								scrollWnd.DrawText(e.Graphics, syuRec.nyukin.ToString("##,###,###0"), drawFont,
									dataTextBrush, textRect,
									StringAlignment.Far, StringAlignment.Center);
								break;
							case 11:
								scrollWnd.DrawText(e.Graphics, syuRec.misyu.ToString("##,###,###0"), drawFont,
									dataTextBrush, textRect,
									StringAlignment.Far, StringAlignment.Center);
								break;
						}
					}
				}

				topPos += e.DrawRect.Height;
			}
		}

		private void printIchiranMenuItem_Click(object sender, EventArgs e)
		{
			// The report gets the mode and the same rows and transfer date the grid shows.
			Prg031Report prgReport = new Prg031Report(tskkbn, reportKind);
			prgReport.Print(syuhzk, syukeiRecList);
		}

		private void exportFileMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			// ExportFile slot 15 remembers the last export path.
			if (UserSetting.ExportFile[15] != string.Empty)
			{
				sfd.FileName = Path.GetFileName(UserSetting.ExportFile[15]);
				sfd.InitialDirectory = Path.GetDirectoryName(UserSetting.ExportFile[15]);
			}
			sfd.Filter = "テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
			sfd.FilterIndex = 1;
			sfd.Title = "振替請求ファイルのエクスポート";
			if (sfd.ShowDialog() != DialogResult.OK)
				return;
			UserSetting.ExportFile[15] = sfd.FileName;
			UserSetting.Modified = true;

			ProgressDialog pd = new ProgressDialog("振替請求ファイルのエクスポートト",
				0, syukeiRecList.Count);
			pd.Start();

			try
			{
				// Code page 932 is Shift_JIS, and each record ends with a bare "\n".
				using (StreamWriter sw = new StreamWriter(UserSetting.ExportFile[15], false, Encoding.GetEncoding(932)))
				{
					// Header record: type 1, "91", "0", itakcd in 10 digits, name in 40, MMdd at
					// offset 54 (which ImportResult reads), bank 4+15, branch 3+15, account type
					// 1, account 7 and 17 blanks, 120 characters in all.
					sw.Write("1");
					sw.Write("91");
					sw.Write("0");
					sw.Write(CompanySetting.itakcd.ToString("0000000000"));
					sw.Write(SelectHalfChar(CompanySetting.itaknm, 40));
					sw.Write(syuhzk.ToString("MMdd"));
					sw.Write(CompanySetting.sbnkcd.ToString("0000"));
					sw.Write(new string(' ', 15));
					sw.Write(CompanySetting.sbbrcd.ToString("000"));
					sw.Write(new string(' ', 15));
					sw.Write(CompanySetting.kozkbn == 2 ? "2" : "1");
					sw.Write(CompanySetting.kozano.ToString("0000000"));
					sw.Write(new string(' ', 17));
					sw.Write("\n");

					// Running total of the amounts actually written, used in the trailer.
					int exportTotal = 0;
					foreach (SYUKEIREC syuRec in syukeiRecList)
					{
						pd.Value++;
						if (pd.CancelButtonClicked)
						{
							pd.Close();
							return;
						}

						if (syuRec.recdid == 0)
						{
							TORISAKIREC tskRec = new TORISAKIREC();
							torisakiMst.GetRecord(tskRec, tskkbn, syuRec.tskcod);

							// Data record fields: bank 4+15, branch 3+15, 4 blank, type 1, account
							// 7, name 30, amount 10, new-code 1, customer number 20, result 1, and
							// 8 blank, 120 characters in all. The amount must fit in 10 digits; a
							// negative amount is written as 0, and the trailer total sums the written
							// amounts.
							sw.Write("2");
							sw.Write(tskRec.bnkcod.ToString("0000"));
							sw.Write(new string(' ', 15));
							sw.Write(tskRec.bbrcod.ToString("000"));
							sw.Write(new string(' ', 15));
							sw.Write(new string(' ', 4));
							sw.Write(tskRec.kozkbn == 2 ? "2" : "1");
							sw.Write(tskRec.kozano.ToString("0000000"));
							sw.Write(SelectHalfChar(tskRec.meigui, 30));
							sw.Write(Math.Max(syuRec.kaisyu, 0).ToString("0000000000"));
							exportTotal += Math.Max(syuRec.kaisyu, 0);
							sw.Write("0");
							// Customer number field: itakcd in 10 digits, the code length as one
							// digit, and the code padded right with '0' to 9 characters;
							// ImportResult reads it back from offsets 101 and 102.
							sw.Write((CompanySetting.itakcd.ToString("0000000000") + syuRec.tskcod.Length.ToString("0") + syuRec.tskcod.PadRight(9, '0')));
							sw.Write("0");
							sw.Write(new string(' ', 8));
							sw.Write("\n");
						}
						else
						{
							// The total row becomes the trailer: the count of customer rows (list
							// length minus the total row), the written total, four zero-filled
							// fields and 65 blanks. With no rows, only the header and end record
							// are written.
							sw.Write("8");
							sw.Write((syukeiRecList.Count - 1).ToString("000000"));
							sw.Write(exportTotal.ToString("000000000000"));
							sw.Write("000000");
							sw.Write("000000000000");
							sw.Write("000000");
							sw.Write("000000000000");
							sw.Write(new string(' ', 65));
							sw.Write("\n");
						}
					}
					// End record: "9" and 119 blanks.
					sw.Write("9");
					sw.Write(new string(' ', 119));
					sw.Write("\n");
				}
			}
			catch (Exception ex)
			{
				// After an error the message is shown and the dialog still closes with the summary
				// below.
				ApplicationMessage.ShowErrorMessage(ex.Message);
			}

			pd.LowerMessage = string.Format("{0}を{1}行出力しました", this.Text, syukeiRecList.Count);
			pd.WaitClose();
		}
		#endregion


		#region 個別メソッドリスト
		/// <summary>
		/// Keeps only characters that take one byte in Shift_JIS, dropping wide ones, stops at
		/// length characters and pads with spaces, so the result is exactly length bytes; "ABｶﾅ漢"
		/// with length 5 gives "ABｶﾅ" and one space.
		/// </summary>
		private string SelectHalfChar(string text, int length)
		{
			char[] charArray = text.ToCharArray();
			List<char> chList = new List<char>();
			for (int i = 0; i < charArray.Length; i++)
			{
				if (chList.Count >= length || Encoding.GetEncoding("shift_jis").GetByteCount(charArray, i, 1) != 1)
					continue;

				chList.Add(charArray[i]);
			}
			return new string(chList.ToArray()).PadRight(length);
		}

		/// <summary>
		/// Doubles single quotes so a code can sit inside a quoted SQL literal, and treats null as
		/// empty; "O'B" becomes "O''B".
		/// </summary>
		private static string QuoteSql(string value)
		{
			return (value ?? "").Replace("'", "''");
		}
		#endregion
	}
}
