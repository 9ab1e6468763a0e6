/*
 * Keeps an in-memory list of customer records (TORISAKIREC) of one tskkbn kind, shows it in a
 * ScrollWnd grid, and lets the user add to it, remove from it, print it and move it to and from
 * text files. Records enter the list one at a time from a picker, by a range query on the torisaki
 * table, by summing hanbai sales rows per tskcod, or by importing codes from a file. Every bulk
 * path ends in SortList, which orders the list, drops repeated codes, restores scroll and
 * selection by code and refreshes the grid. The grid's DataSize height is kept equal to
 * torisakiRecList.Count, so the draw handlers can index rows directly. Column geometry is built
 * once in the constructor from measured font units and used by all draw handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FenviVan;
using Fine;

namespace Fine
{
	public partial class Prg071Form : Form
	{
		/// <summary>
		/// Customer kind taken from the first command-line argument; it indexes the per-kind arrays
		/// in CompanySetting, Conditions and the query filters.
		/// </summary>
		private byte tskkbn = 1;
		/// <summary>
		/// 0 filters and sorts by tskcod; 1, set by a /O1 argument, filters by tsscod and sorts by
		/// tsscod, then tskcod in SQL.
		/// </summary>
		private int order;

		private Font drawFont;
		/// <summary>
		/// Column layout in font units, shared by all four draw handlers.
		/// </summary>
		private ScrollWndField scrollWndField;

		/// <summary>
		/// Snapshot cloned from MyApplication.Conditions after each condition dialog is accepted.
		/// </summary>
		private Conditions conditions = new Conditions();
		/// <summary>
		/// The list shown in the grid, where grid row i is element i, so scrollWnd.DataSize height
		/// must be reset after every change to the list.
		/// </summary>
		private List<TORISAKIREC> torisakiRecList = new List<TORISAKIREC>();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private Prg071Report prg071Report = new Prg071Report();
		
		/// <summary>
		/// Copy of tskkbn used as the key into UserSetting export settings and DataSchema.
		/// </summary>
		private int dataKind;
		/// <summary>
		/// Indexes into the Conditions kubun arrays: 0 and 1 for the Torisaki kind, 2 and 3 for any
		/// other kind.
		/// </summary>
		private byte kubunId1;
		private byte kubunId2;

		/// <summary>
		/// One sales row from the purchaser query: its customer code and its amount.
		/// </summary>
		private class VIEWREC
		{
			public string tskcod = "";
			public int kingak;
		}

		private class SyukeiView : MdoTable
		{
			/// <summary>
			/// Advances the open reader and copies column 0 as a string and column 1 as an int into
			/// viewRec. It returns false once the rows run out and leaves viewRec unchanged. The
			/// column order must match the SELECT built in addKonyusyaMenuItem_Click.
			/// </summary>
			public bool ReadSqlDataReader(VIEWREC viewRec)
			{
				if (!sqlDataReader.Read())
					return false;

				viewRec.tskcod = (string)sqlDataReader[0];
				viewRec.kingak = (int)sqlDataReader[1];

				return true;
			}
		}

		public Prg071Form(string[] args)
		{
			InitializeComponent();
			
			// A missing, unparsable or out-of-range first argument falls back to TSKKBN.Torisaki,
			// so tskkbn is a valid index after this point.
			if (args.Length == 0 ||
				!byte.TryParse(args[0], out tskkbn) || tskkbn < (int)TSKKBN.Torisaki || tskkbn > (int)TSKKBN.URIAGE)
				tskkbn = (int)TSKKBN.Torisaki;

			order = 0;
			// Any argument equal to /O1, in any position and any letter case, switches to
			// search-name order.
			foreach (string arg in args)
			{
				if (string.Compare(arg, "/O1", true) == 0)
					order = 1;
			}

			dataKind = tskkbn;
			kubunId1 = tskkbn == (int)TSKKBN.Torisaki ? (byte)0 : (byte)2;
			kubunId2 = tskkbn == (int)TSKKBN.Torisaki ? (byte)1 : (byte)3;

			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11F, GraphicsUnit.Point));
			
			Graphics g = scrollWnd.CreateGraphics();
			// Measuring MM minus M gives one character's advance without the padding MeasureString
			// adds to every string. The row height is 1.4 times the glyph height plus one, so 15
			// becomes 15*14/10+1 = 22.
			int     FIX_UNIT_WIDTH  = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			int     FIX_UNIT_HEIGHT = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;

			scrollWndField = new ScrollWndField(FIX_UNIT_WIDTH, FIX_UNIT_HEIGHT);
			// Widths are in character units. The zero width of the last title field and the last
			// data field makes the draw handlers stretch that field to the window's right edge.
			scrollWndField.AddNameTitleField("H", 0.0, 0.0, 1.00, 1.00, 0.50, 0.00, 0.50, 0.00, "", true);
			scrollWndField.AddDataTitleField("H", 0.0, 0.0, 9.00, 1.00, 0.50, 0.00, 0.50, 0.00, "コード", true);
			scrollWndField.AddDataTitleField("H", 0.0, 0.0, 17.00, 1.00, 0.50, 0.00, 0.50, 0.00, CompanySetting.tssnam[tskkbn], true);
			scrollWndField.AddDataTitleField("H", 0.0, 0.0, 25.00, 1.00, 0.50, 0.00, 0.50, 0.00, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
			scrollWndField.AddDataTitleField("H", 0.0, 0.0, 15.00, 1.00, 0.50, 0.00, 0.50, 0.00, "電話番号", true);
			scrollWndField.AddDataTitleField("H", 0.0, 0.0, 00.00, 1.00, 0.50, 0.00, 0.50, 0.00, "", true);

			scrollWndField.AddNameField("H", 0.0, 0.0, 1.00, 1.00, 0.30, 0.00, 0.30, 0.00, "", true);
			scrollWndField.AddDataField("H", 0.0, 0.0, 9.00, 1.00, 0.30, 0.00, 0.30, 0.00, "コード", true);
			scrollWndField.AddDataField("H", 0.0, 0.0, 17.00, 1.00, 0.30, 0.00, 0.30, 0.00, "検索名", true);
			scrollWndField.AddDataField("H", 0.0, 0.0, 25.00, 1.00, 0.30, 0.00, 0.30, 0.00, "取引先名", true);
			scrollWndField.AddDataField("H", 0.0, 0.0, 15.00, 1.00, 0.30, 0.00, 0.30, 0.00, "電話番号", true);
			scrollWndField.AddDataField("H", 0.0, 0.0, 00.00, 1.00, 0.30, 0.00, 0.30, 0.00, "", true);

			scrollWndField.RecalcLayout();

			//	スクロールウィンドウの属性を定義する
			scrollWnd.HeaderHeight     = FIX_UNIT_HEIGHT;
			scrollWnd.NameWidth        = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth    = FIX_UNIT_WIDTH;
			scrollWnd.DataUnitHeight   = FIX_UNIT_HEIGHT;
			// The width in data units is the pixel width rounded up: with DataWidth 1000 and unit
			// width 9, 999/9+1 = 112. The height starts at 0 for the empty list.
			scrollWnd.DataSize		   = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
		}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted SQL literal; null is returned
		/// as null.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		private void Prg071Form_Shown(object sender, EventArgs e)
		{
			// The list is still empty here, so printing stays disabled until rows are added.
			SetPrintButtonEnabled();
		}

		private void editButton_Click(object sender, EventArgs e)
		{
			// Delete is offered only when a row is selected. The menu opens upward because the
			// panel is docked at the bottom of the form.
			deleteTorisakiMenuItem.Enabled = scrollWnd.SelectedRowIndex >= 0;

			editMenu.Show(bottomPanel, editButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			// The menu is rebuilt on each click from CompanySetting.kkkfrm and skips empty names,
			// so the items always follow the current layout names.
			printMenu.Items.Clear();
			printMenu.Items.Add("顧客リスト", null, listPrintMenu_Click);
			printMenu.Items.Add(new ToolStripSeparator());

			foreach (string name in CompanySetting.kkkfrm)
			{
				if (name != string.Empty)
					printMenu.Items.Add(name, null, kokyakuPrintMenu_Click);
			}
			printMenu.Items.Add(new ToolStripSeparator());

			// Submenu with the same layout names; its items open the layout editor instead of
			// printing.
			ToolStripMenuItem opt1MenuItem = new ToolStripMenuItem("帳票編集");
			foreach (string name in CompanySetting.kkkfrm)
			{
				if (name != string.Empty)
					opt1MenuItem.DropDownItems.Add(name, null, kokyakuEditMenu_Click);
			}

			printMenu.Items.Add(opt1MenuItem);
			printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void fileButton_Click(object sender, EventArgs e)
		{
			// Export needs at least one row, while import is always available.
			exportMenuItem.Enabled = torisakiRecList.Count > 0;

			fileMenu.Show(bottomPanel, fileButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close(); 
		}
		
		private void addTorisakiMenuItem_Click(object sender, EventArgs e)
		{
			// The picker is shown again after each OK, so several customers can be added in one
			// go; any other dialog result ends the loop.
			TorisakiForm form = new TorisakiForm(tskkbn, true);
			while (form.ShowDialog(this) == DialogResult.OK)
			{
				// Linear search for the first entry whose tskcod is not less than the picked code,
				// which keeps the list ordered by tskcod. With codes A and C and a pick of B,
				// index stops at 1.
				int index = 0;
				while (index < torisakiRecList.Count && string.Compare(torisakiRecList[index].tskcod, form.SelectedRecord.tskcod) < 0)
					index++;

				// Inserts only when the code is not already at that position, so picking the same
				// code again changes nothing. The new row is selected and scrolled into view.
				if (index == torisakiRecList.Count || string.Compare(torisakiRecList[index].tskcod, form.SelectedRecord.tskcod) > 0)
				{
					torisakiRecList.Insert(index, form.SelectedRecord);
					scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, torisakiRecList.Count);
					scrollWnd.SelectedRowIndex = index;
					scrollWnd.EnsureVisible(0, index);
					scrollWnd.Invalidate();

					SetPrintButtonEnabled();
				}
			}
		}

		private void addTorisakiRangeMenuItem_Click(object sender, EventArgs e)
		{
			// Panes for the code or search-name range, two kubun ranges, the kokyaku item and the
			// sime kubun of this kind.
			ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			condWnd.AddPane (new ConditionPaneTorisaki(tskkbn, order, 0));
			condWnd.AddPane (new ConditionPaneKubun(kubunId1));
			condWnd.AddPane (new ConditionPaneKubun(kubunId2));
			condWnd.AddPane (new ConditionPaneKokyaku());
			condWnd.AddPane (new ConditionPaneSimeKubun(tskkbn, TrueFalse.False));

			ConditionDialog conditionDialog = new ConditionDialog("リストに範囲指定で顧客を追加", condWnd);
			if (conditionDialog.ShowDialog() == DialogResult.OK)
			{
				condWnd.SaveConditions ();
				// SaveConditions must run before this clone so that the copy holds the values just
				// entered.
				conditions = MyApplication.Conditions.Clone();

				string strWhere = string.Format (" tskkbn = {0}", tskkbn);

				// The local order holds the ORDER BY text and hides the field, which is reached as
				// this.order. An empty range end means that side is unbounded.
				string order = "";
				if (this.order == 0)
				{
					if (conditions.bgntsk[tskkbn] != string.Empty)
						strWhere += string.Format (" and tskcod >= '{0}'", EscapeSql(conditions.bgntsk[tskkbn]));
					if (conditions.endtsk[tskkbn] != string.Empty)
						strWhere += string.Format (" and tskcod <= '{0}'", EscapeSql(conditions.endtsk[tskkbn]));
					order += "tskcod";
				}
				else
				{
					if (conditions.bgntss[tskkbn] != string.Empty)
						strWhere += string.Format (" and tsscod >= '{0}'", EscapeSql(conditions.bgntss[tskkbn]));
					if (conditions.endtss[tskkbn] != string.Empty)
						strWhere += string.Format (" and tsscod <= '{0}'", EscapeSql(conditions.endtss[tskkbn]));
					order += "tsscod, tskcod";
				}

				// A kubun bound of 0 leaves that end open.
				if (conditions.bgnkbn[kubunId1] != 0)
					strWhere += string.Format (" and kbncod1 >= {0}", conditions.bgnkbn[kubunId1]);
				if (conditions.endkbn[kubunId1] != 0)
					strWhere += string.Format (" and kbncod1 <= {0}", conditions.endkbn[kubunId1]);
				if (conditions.bgnkbn[kubunId2] != 0)
					strWhere += string.Format (" and kbncod2 >= {0}", conditions.bgnkbn[kubunId2]);
				if (conditions.endkbn[kubunId2] != 0)
					strWhere += string.Format (" and kbncod2 <= {0}", conditions.endkbn[kubunId2]);
				
				// kkitem picks a flag column by number: kkitem 2 adds kkkflg3 = 1, and 0 adds no
				// filter.
				if (conditions.kkitem > 0)
					strWhere += string.Format (" and kkkflg{0} = 1", conditions.kkitem + 1);

				if (conditions.simkbn2[tskkbn] != 0)
					strWhere += string.Format (" and simkbn = {0}", conditions.simkbn2[tskkbn]);

				string strSelect = string.Format ("select * from torisaki where {0} order by {1}", strWhere, order);

				//	取引先データを読みながら検索条件に合っているかどうかをチェックする
				ProgressDialog progressDialog = new ProgressDialog (this.Text, 0, MdoTable.GetSelRecordCount(strSelect));
				progressDialog.UpperMessage = "リストに顧客を追加中です...";
				progressDialog.CancelButtonEnabled = true;
				progressDialog.Start();

				// The reader reuses one TORISAKIREC, so each row is cloned before it is added.
				// Codes already in the list are added again here, and SortList removes the
				// repeats.
				torisakiMst.OpenSqlDataReader(strSelect);
				TORISAKIREC torisakiRec = new TORISAKIREC ();
				while (torisakiMst.ReadSqlDataReader (torisakiRec))
				{
					torisakiRecList.Add((TORISAKIREC)torisakiRec.Clone());
					progressDialog.Value++;
					// On cancel, the rows read so far stay in the list and are still sorted and
					// de-duplicated.
					if (progressDialog.CancelButtonClicked)
					{
						torisakiMst.CloseSqlDataReader();
						progressDialog.Close();
						SortList();
						return;
					}
				}
				torisakiMst.CloseSqlDataReader();
				progressDialog.Close();

				SortList();
			}
		}

		private void addKonyusyaMenuItem_Click(object sender, EventArgs e)
		{
			ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			// The period pane uses slot 7 of the per-kind date arrays, which is read back as
			// bgnday[tskkbn,7]. The code range pane is added only in the GALDEVIK edition, which
			// matches the filter applied later.
			condWnd.AddPane (new ConditionPaneKikan(tskkbn, 7));
			if (MyApplication.SpecialEdition == SpecialEdition.GALDEVIK)
				condWnd.AddPane (new ConditionPaneTorisaki(tskkbn, 0, 0));
			condWnd.AddPane (new ConditionPaneKubun(4));
			condWnd.AddPane (new ConditionPaneKubun(5));
			condWnd.AddPane (new ConditionPaneKingaku(tskkbn));

			// The purchaser and non-purchaser menu items share this handler. Sender sets the title
			// and, further down, which side of the amount range is kept.
			ConditionDialog conditionDialog = new ConditionDialog("リストに" + (sender==addKonyusyaMenuItem?"":"未") + "購入者を追加", condWnd);
			if (conditionDialog.ShowDialog() == DialogResult.OK)
			{
				condWnd.SaveConditions ();
				conditions = MyApplication.Conditions.Clone();

				// Product kubun bounds come from slots 4 and 5, the slots of the two kubun panes
				// above.
				short bgnkbn1 = conditions.bgnkbn[4];
				short endkbn1 = conditions.endkbn[4];
				short bgnkbn2 = conditions.bgnkbn[5];
				short endkbn2 = conditions.endkbn[5];

				string selectQuery = "SELECT " +
					"hanbai.tskcod, " +
					"hanbai.kingak " +
					"From hanbai";
				// The syohin join is added only when a product kubun bound is set, because only
				// then does the WHERE text reference syohin columns.
				if (bgnkbn1 != 0 || endkbn1 != 0 || bgnkbn2 != 0 || endkbn2 != 0)
					selectQuery += " LEFT JOIN syohin ON Hanbai.shncod = syohin.shncod";
				// Dates are formatted with ToShortDateString, so each literal follows the current
				// culture's short date pattern. The fixed trdkbn, noukbn and meikbn values
				// restrict which hanbai rows are counted.
				selectQuery += string.Format(" where " +
						"tskkbn = {0} and " +
						"hanbai.hizuke >= '{1}' and " +
						"hanbai.hizuke <= '{2}' and " +
						"hanbai.trdkbn = 2 and " +
						"noukbn <> 2 and " +
						"hanbai.meikbn < 2", 
						tskkbn, 
						conditions.bgnday[tskkbn,7].ToShortDateString(),
						conditions.endday[tskkbn,7].ToShortDateString());

				if (MyApplication.SpecialEdition == SpecialEdition.GALDEVIK)
				{
					if (conditions.bgntsk[tskkbn] != string.Empty)
						selectQuery += string.Format(" and hanbai.tskcod >= '{0}'", EscapeSql(conditions.bgntsk[tskkbn]));
					if (conditions.endtsk[tskkbn] != string.Empty)
						selectQuery += string.Format(" and hanbai.tskcod <= '{0}'", EscapeSql(conditions.endtsk[tskkbn]));
				}
				if (bgnkbn1 != 0)
					selectQuery += string.Format(" and syohin.kbncod1 >= {0}", bgnkbn1);
				if (endkbn1 != 0)
					selectQuery += string.Format(" and syohin.kbncod1 <= {0}", endkbn1);
				if (bgnkbn2 != 0)
					selectQuery += string.Format(" and syohin.kbncod2 >= {0}", bgnkbn2);
				if (endkbn2 != 0)
					selectQuery += string.Format(" and syohin.kbncod2 <= {0}", endkbn2);
				// Ordering by tskcod makes all rows of one customer adjacent, and the grouping
				// loop below depends on that.
				selectQuery += " order by hanbai.tskcod";

				ProgressDialog progressDialog = new ProgressDialog (this.Text, 0, MdoTable.GetSelRecordCount(selectQuery));
				progressDialog.UpperMessage = "リストに顧客を追加中です...";
				progressDialog.CancelButtonEnabled = true;
				progressDialog.Start();

				SyukeiView view = new SyukeiView();
				view.OpenSqlDataReader(selectQuery);

				VIEWREC viewRec = new VIEWREC();
				bool isRead = view.ReadSqlDataReader(viewRec);
				// Control-break loop: the inner loop sums kingak while tskcod equals spare. It
				// stops with viewRec already holding the first row of the next customer, which the
				// outer loop uses without another read.
				while (isRead)
				{
					string spare = viewRec.tskcod;
					int kingaku = 0;

					while (isRead)
					{
						if (viewRec.tskcod != spare)
							break;

						kingaku += viewRec.kingak;

						progressDialog.Value++;
						if (progressDialog.CancelButtonClicked)
						{
							view.CloseSqlDataReader();
							progressDialog.Close();
							SortList();
							return;
						}

						isRead = view.ReadSqlDataReader(viewRec);
					}

					// Purchaser mode skips totals outside bgnkng..endkng, and non-purchaser mode
					// skips totals inside it; an endkng of 0 means no upper bound. With bgnkng
					// 1000, endkng 0 and a total of 500, the customer is skipped as a purchaser
					// and added as a non-purchaser. Only customers with at least one matching
					// hanbai row reach this test.
					if ((sender == addKonyusyaMenuItem && (kingaku < conditions.bgnkng[tskkbn] || (conditions.endkng[tskkbn] != 0 && kingaku > conditions.endkng[tskkbn]))) ||
						(sender == addMikonyusyaMenuItem && kingaku >= conditions.bgnkng[tskkbn] && (conditions.endkng[tskkbn] == 0 || kingaku <= conditions.endkng[tskkbn])))
						continue;

					//	顧客データを読む
					TORISAKIREC torisakiRec = new TORISAKIREC ();
					// A code with no torisaki record is dropped without a message.
					if (torisakiMst.GetRecord(torisakiRec, tskkbn, spare))
						torisakiRecList.Add(torisakiRec);
				}
				view.CloseSqlDataReader();
				progressDialog.Close();

				SortList();
			}
		}

		private void deleteTorisakiMenuItem_Click(object sender, EventArgs e)
		{
			if (scrollWnd.SelectedRowIndex >= 0)
			{
				// After the last row is removed, the selection moves to the new last row, or to -1
				// when the list becomes empty.
				torisakiRecList.RemoveAt (scrollWnd.SelectedRowIndex);
				if (scrollWnd.SelectedRowIndex >= torisakiRecList.Count)
					scrollWnd.SelectedRowIndex = torisakiRecList.Count - 1;

				scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, torisakiRecList.Count);
				scrollWnd.Invalidate();

				SetPrintButtonEnabled();
			}
		}

		private void clearListMenuItem_Click(object sender, EventArgs e)
		{
			if (ApplicationMessage.ConfirmExecution("表示されている顧客リストをクリアします。いいですか？", MessageBoxButtons.YesNo)
					!= DialogResult.Yes)
				return;

			torisakiRecList.Clear();
			scrollWnd.SelectedRowIndex = -1;
			// The scroll position goes back to the top because the old top row no longer exists.
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, torisakiRecList.Count);
			scrollWnd.Invalidate();
			SetPrintButtonEnabled();
		}

		private void listPrintMenu_Click(object sender, EventArgs e)
		{
			// Prints the current list for this tskkbn through a newly created report object.
			Prg071Report prg071Report = new Prg071Report();
			prg071Report.Print (tskkbn, torisakiRecList);
		}

		private void kokyakuPrintMenu_Click(object sender, EventArgs e)
		{
			if (torisakiRecList.Count > 0)
			{
				// The clicked item's text is the layout name from CompanySetting.kkkfrm. Nothing
				// is printed when the list is empty.
				String name = ((ToolStripMenuItem)sender).Text;
				KokyakuKanriPrint kkPrint = new KokyakuKanriPrint();
				kkPrint.Print (torisakiRecList, name);
			}
		}

		private void kokyakuEditMenu_Click(object sender, EventArgs e)
		{
			// Opens the layout editor for the layout named by the clicked submenu item; the list
			// itself is not used.
			string name = ((ToolStripMenuItem)sender).Text;
			KokyakuKanriLayoutForm kkForm = new KokyakuKanriLayoutForm (name);
			kkForm.ShowDialog();
		}

		private void importMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.FileName = "";
			dlg.InitialDirectory = UserSetting.ApplicationFolder;
			dlg.Filter = "テキストファイル(*.txt)|*.txt|CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
			dlg.FilterIndex = 1;
			dlg.Title = "読込先のファイルを選択してください";
			dlg.RestoreDirectory = true;
			if (dlg.ShowDialog() != DialogResult.OK)
				return;

			// The file is read twice: once to count lines for the progress maximum, and again to
			// add records. A read error in the first pass shows a message and adds nothing.
			int count = 0;
			try
			{
				using (StreamReader sr = new StreamReader(dlg.FileName, Encoding.GetEncoding("Shift_JIS")))
				{
					while (sr.ReadLine() != null)
						count++;
				}
			}
			catch
			{
				ApplicationMessage.ShowErrorMessage("読込先のファイルに誤りがあります");
				return;
			}

			ProgressDialog progressDialog = new ProgressDialog (this.Text, 0, count);
			progressDialog.UpperMessage = "リストに顧客を追加中です...";
			progressDialog.CancelButtonEnabled = true;
			progressDialog.Start();

			using (StreamReader sr = new StreamReader(dlg.FileName, Encoding.GetEncoding("Shift_JIS")))
			{
				string inputText;
				while ((inputText = sr.ReadLine()) != null)
				{
					// Only the first field of each line is used, as a customer code of this
					// tskkbn. Fields may be separated by comma, tab or semicolon, so 'A001,x'
					// looks up A001. Codes with no record are skipped.
					string[] values = inputText.Split(new char[]{',', '\t', ';'});
						
					if (values.Length!=0)
					{
						TORISAKIREC torisakiRec = new TORISAKIREC ();
						if (torisakiMst.GetRecord(torisakiRec, tskkbn, values[0]))
							torisakiRecList.Add(torisakiRec);
					}

					// Progress moves once per line, which matches the count from the first pass.
					progressDialog.Value++;
					if (progressDialog.CancelButtonClicked)
					{
						progressDialog.Close();
						SortList();
						return;
					}
				}
			}
			progressDialog.Close();
			SortList();
		}

		private void exportMenuItem_Click(object sender, EventArgs e)
		{
			ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Export);
			condWnd.AddPane (new ConditionPaneColumn(tskkbn, (int)DataColumn.Kind.Kokyaku));
			// The export pane is keyed by dataKind, the same key used for UserSetting.ExportFile
			// and ColumnIdList below.
			condWnd.AddPane (new ConditionPaneExport(dataKind));
			ConditionDialog conditionDialog = new ConditionDialog("顧客リストのエクスポート", condWnd);
			if (conditionDialog.ShowDialog() != DialogResult.OK)
				return;
			condWnd.SaveConditions ();

			ProgressDialog progressDialog = new ProgressDialog ("顧客リストのエクスポート", 0, torisakiRecList.Count);
			progressDialog.Start();

			// UserSetting.Separator picks tab, semicolon or comma by index 0, 1 or 2.
			string fieldSeparator = new string[]{"\t", ";", ","}[UserSetting.Separator];
			try 
			{
				// Code page 932 is Shift_JIS, the encoding the import reads. An existing file is
				// overwritten.
				using (StreamWriter sw = new StreamWriter(UserSetting.ExportFile[dataKind], false, Encoding.GetEncoding(932)))
				{
					// Column ids that DataSchema cannot resolve are skipped in both the header and
					// the rows, so each value stays under its heading. isLeftEdge writes
					// separators only between fields.
					if (UserSetting.AddHeader)
					{
						bool isLeftEdge = true;
						foreach (int id in UserSetting.ColumnIdList[dataKind])
						{
							DataColumn column = DataSchema.GetColumnById(dataKind, id);
							if (column != null)
							{
								if (!isLeftEdge)
									sw.Write(fieldSeparator);
								sw.Write (column.ShortName);
								isLeftEdge = false;
							}
						}
						sw.WriteLine ();
					}

					foreach (TORISAKIREC torisakiRec in torisakiRecList)
					{
						progressDialog.Value++;
						// On cancel, the using block disposes the writer and the file keeps the
						// rows written so far.
						if (progressDialog.CancelButtonClicked)
						{
							progressDialog.Close();
							return;
						}

						bool isLeftEdge = true;
						foreach (int id in UserSetting.ColumnIdList[dataKind])
						{
							DataColumn column = DataSchema.GetColumnById(dataKind, id);
							if (column != null)
							{
								if (!isLeftEdge)
									sw.Write(fieldSeparator);
								sw.Write (DataSchema.GetTorisakiFieldString(torisakiRec, id, false));
								isLeftEdge = false;
							}
						}
						sw.WriteLine ();
					}
				}
			}
			catch (Exception ex)
			{
				ApplicationMessage.ShowErrorMessage(ex.Message);
			}

			// WaitClose leaves the dialog open showing the row-count message.
			progressDialog.LowerMessage = string.Format("{0}を{1}行出力しました", Text, torisakiRecList.Count);
			progressDialog.WaitClose();
		}

		//////
		//	ｽｸﾛｰﾙｳｨﾝﾄﾞｳ
		//	ヘッダー

		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			// Only visible name title fields are drawn.
			foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields)
			{
				if (fieldInfo.Visible)
				{
					scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush);
					scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}

		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			foreach(ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields)
			{
				Rectangle frameRect = fieldInfo.FrameRect;
				Rectangle textRect = fieldInfo.TextRect;
				
				// Field rectangles are stored unscrolled; adding the horizontal offset makes the
				// titles scroll with the data.
				frameRect.X += e.Offset.X;
				textRect.X += e.Offset.X;
				
				// A zero-width field that starts inside the window is widened to the right edge,
				// so the last column fills the remaining space.
				if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
					frameRect.Width = ((ScrollWnd)scrollWnd).Width - frameRect.Left;
				
				scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush);
				scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		//	ヘッダー
		//////

		//////
		//	行名称

		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			// Rows are drawn downward from e.DrawRect.Y, one DrawRect.Height apart. Name cells get
			// a frame only and no text.
			int offsetY = e.DrawRect.Y;
			for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
			{
				for (int index = 0; index < scrollWndField.NameFields.Count; index++)
				{
					ScrollWndField.FIELDINFO nameField = scrollWndField.NameFields[index];
					Rectangle frameRect = nameField.FrameRect;
					Rectangle textRect = nameField.TextRect;

					frameRect.Y += offsetY;
					textRect.Y += offsetY;

					scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush);
				}
				offsetY += e.DrawRect.Height;
			}
		}

		//	行名称
		//////

		//////
		//	ｽｸﾛｰﾙｳｨﾝﾄﾞｳ
		//	取引先表示欄

		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int offsetY = e.DrawRect.Y;
			for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
			{
				TORISAKIREC torisakiRec;
				// Rows past the end of the list still get blank framed cells, so the visible area
				// is filled evenly.
				if (row < torisakiRecList.Count)
					torisakiRec = torisakiRecList[row];
				else
					torisakiRec = null;

				Brush backBrush;
				Brush textBrush;
				if (row == scrollWnd.SelectedRowIndex)
				{
					backBrush = MyApplication.CursorBackBrush;
					textBrush = MyApplication.CursorTextBrush;
				}
				else
				{
					backBrush = MyApplication.DataBackBrush;
					textBrush = MyApplication.DataTextBrush;
				}

				for (int index = 0; index < scrollWndField.DataFields.Count; index++)
				{
					ScrollWndField.FIELDINFO dataField = scrollWndField.DataFields[index];
					Rectangle frameRect = dataField.FrameRect;
					Rectangle textRect = dataField.TextRect;

					frameRect.X += e.Offset.X;
					frameRect.Y += offsetY;
					textRect.X += e.Offset.X;
					textRect.Y += offsetY;

					if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
						frameRect.Width = ((ScrollWnd)scrollWnd).Width - frameRect.Left;

					scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush);

					// Frames are drawn for every field. Text is drawn only for rows that exist and
					// only for indexes 0 to 3, so the stretched last field stays blank.
					if (torisakiRec == null)
						continue;

					switch (index)
					{
					case 0:		//	コード
						// Codes are right-aligned, while the search name, name and phone number
						// are left-aligned.
						scrollWnd.DrawText(e.Graphics, torisakiRec.tskcod.ToString(), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
						break;
					case 1:		//	検索名
						scrollWnd.DrawText(e.Graphics, torisakiRec.tsscod, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
						break;
					case 2:		//	取引先名
						scrollWnd.DrawText(e.Graphics, torisakiRec.tsknam, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
						break;
					case 3:		//	電話番号
						scrollWnd.DrawText(e.Graphics, torisakiRec.teleno, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
						break;
					}
				}
				offsetY += e.DrawRect.Height;
			}
		}

		//	取引先表示欄
		//////

		private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				int pointKind = 0;
				int pointIndex = 0;
				Rectangle rect = new Rectangle();

				// Right-click opens the edit menu at the pointer only when GetPointDataInfo
				// returns 2 or 3. The local dataKind hides the field of the same name.
				int dataKind = scrollWnd.GetPointDataInfo(e.Location, ref pointKind, ref pointIndex, ref rect);
				if (dataKind == 2 || dataKind == 3)
				{
					deleteTorisakiMenuItem.Enabled = scrollWnd.SelectedRowIndex >= 0;
					editMenu.Show(scrollWnd, e.Location);
				}
			}
		}

		private void SortList()
		{
			// The codes of the top visible row and the selected row are saved first, because
			// sorting and removal change indexes. Both codes are looked up again afterwards.
			string toptsk = string.Empty;
			if (scrollWnd.DataPos.Y < torisakiRecList.Count)
				toptsk = torisakiRecList[scrollWnd.DataPos.Y].tskcod;

			string seltsk = string.Empty;
			if (scrollWnd.SelectedRowIndex != -1)
				seltsk = torisakiRecList[scrollWnd.SelectedRowIndex].tskcod;

			// 並べ替えする
			torisakiRecList.Sort(delegate(TORISAKIREC x, TORISAKIREC y)
			{ return (order==0) ?  string.Compare(x.tskcod, y.tskcod) : string.Compare(x.tsscod, y.tsscod); });

			// 重複するものは破棄する
			string spare = "";
			// An entry whose tskcod equals that of the previous kept entry is removed, and the
			// index steps back to check the same position again, so codes A, A, B become A, B.
			for (int index = 0; index < torisakiRecList.Count; index++)
			{
				if (torisakiRecList[index].tskcod == spare)
				{
					torisakiRecList.RemoveAt(index);
					index--;
				}
				else
					spare = torisakiRecList[index].tskcod;
			}

			// If a saved code is no longer found, FindIndex returns -1, and for the selection that
			// clears it.
			int topRow = -1;
			if (toptsk != string.Empty)
				topRow = torisakiRecList.FindIndex(delegate(TORISAKIREC x)
				{ return x.tskcod == toptsk; });

			int selectedRowIndex = -1;
			if (seltsk != string.Empty)
				selectedRowIndex = torisakiRecList.FindIndex(delegate(TORISAKIREC x)
				{ return x.tskcod == seltsk; });

			// スクロールウィンドウを再描画する
			scrollWnd.SelectedRowIndex = selectedRowIndex;
			scrollWnd.DataPos = new Point(0, topRow);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, torisakiRecList.Count);
			scrollWnd.Invalidate();

			SetPrintButtonEnabled();
		}

		private void SetPrintButtonEnabled()
		{
			// Printing is enabled only for a non-empty list. Every path that changes the list
			// count calls this, either directly or through SortList.
			printButton.Enabled = torisakiRecList.Count > 0;
		}
	}
}
