/*
 * Shows a summary grid of quantities and amounts keyed by a page item chosen in the top bar, up to
 * three line items as row keys and an optional column item, with the chosen measures optionally
 * repeated for prior year, change and change rate. Settings come either from command arguments
 * parsed in GetMDASettingFromMenu or from MDASettingDialog, and the condition dialog then fixes
 * the period and ranges. InitView derives sizes in CalcViewSpec and builds the field layout, and
 * recalcButton_Click asks syukeiData to aggregate. The scrollWnd draw events pull each cell's text
 * through GetNameFieldText and GetDataFieldText, whose index arithmetic depends on the exact order
 * and count of fields added in SetNameFields and SetDataFields. Printing and file export hand the
 * same setting, layout and period to Prg051Report and Prg051Export. Whenever the setting or the
 * period changes, InitView must run before the next aggregation so that layout and column codes
 * match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	public class Prg051Form : Form
	{
		/// <summary>
		/// Report layout and options; replaced by the settings dialog, normalized by InitView, and
		/// partly written back (ColumCode, ColumnCount) by CalcViewSpec.
		/// </summary>
		private MDASetting mdaSetting = new MDASetting();
		/// <summary>
		/// Aggregated rows read by the draw handlers, printing and export; cleared whenever the
		/// layout is rebuilt so old rows are never drawn with a new field layout.
		/// </summary>
		private MDASyukeiData syukeiData = new MDASyukeiData();

		/// <summary>
		/// Master-table readers used for prev/next lookups, names and column titles; each use opens
		/// a reader, reads and closes it within one method.
		/// </summary>
		private KubunMst kubunMst = new KubunMst();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SitenMst sitenMst = new SitenMst();
		private HassosakiMst hassosakiMst = new HassosakiMst();
		private SyohinMst syohinMst = new SyohinMst();

		/// <summary>
		/// Set as a side effect by GetItemName when it looks up a branch record.
		/// </summary>
		public short BunruiCode;
		/// <summary>
		/// Row index in GetKubunID and an argument to the dialogs and the aggregation;
		/// GetMDASettingFromMenu sets it to 1, or to 0 for the /S argument.
		/// </summary>
		private byte tskkbn;
		/// <summary>
		/// True when the command arguments named at least one line item, so the settings dialog is
		/// skipped.
		/// </summary>
		private bool setByMenu;

		/// <summary>
		/// Result of MyApplication.Conditions.Clone(), retaken after each condition dialog; its
		/// dates and kubun ranges feed the period and the column range.
		/// </summary>
		private Conditions conditions = null;

		/// <summary>
		/// Print pitch passed to Prg051Report; 40 unless a /PITCH argument gives another value.
		/// </summary>
		private double cpitch;

		private Button printButton;
		private Button conditionButton;
		private ScrollWnd scrollWnd;
		private Button closeButton;
		private Panel topPanel;
		private Panel bottomPanel;
		private Label conditionLabel;
		private Label pageLabel;
		private Button recalcButton;
		private Button nextButton;
		private Button prevButton;
		private Button pageButton;
		private MultiByteTextBox pagnamTextBox;
		private TextBox pagcodTextBox;
		private IContainer components;
		private ContextMenuStrip printMenu;
		private ToolStripMenuItem printThisMenuItem;
		private ToolStripMenuItem printbatchMenuItem;
		private NumericTextBox pagcodNumericBox;
		private MultiByteTextBox kikakuTextBox;
		private NumericTextBox irisuTextBox;

		// 内部状態
		private class MDAItem
		{
			/// <summary>
			/// Header text for the item; InitView appends "(F4)" for the page item.
			/// </summary>
			public string Caption = "";
			/// <summary>
			/// Code column width in characters; -1 for kinds without a code, which makes the code
			/// field CodeLen + 1 = 0 wide.
			/// </summary>
			public int CodeLen;
			public int NameLen;
			/// <summary>
			/// Key type: string selects pagcodTextBox as the page input, any other type
			/// pagcodNumericBox.
			/// </summary>
			public Type ValType;
		}

		/// <summary>
		/// Descriptor of the page item, or null when there is none, which hides the page controls
		/// and sends a null key to the aggregation.
		/// </summary>
		private MDAItem pageItem;

		/// <summary>
		/// One descriptor per line slot; a slot whose kind is ITEM_NONE holds null, and the layout
		/// loops stop at the first such slot.
		/// </summary>
		private MDAItem[] lineItem;

		private int unitElms;		// 単位枠の要素数
		private int unitElms2;		// yearElmsのうち２次的な枠の要素数
		private int yearElms;		// 年枠の要素数
		private int columnCount;	// 列枠の要素数

		private int titleLines;		// ヘッダ部分の行数
		private int recordLines;	// レコード部分の行数

		private int nameWidth;		// 名称枠の幅（文字数）
		private int kubunWidth;		// 区分枠の幅（文字数）
		private int unitWidth;      // 単位枠の幅（文字数）
		private int unitWidth2;     // yearElmsのうち２次的な枠の幅（文字数）
		private int columnWidth;	// 列枠の幅（文字数）
		private int allWidth;       // scrollWnd表示部分の幅（文字数）

		/// <summary>
		/// Limit on data-derived columns; with an others column and the total column the grid can
		/// reach 33 columns.
		/// </summary>
		private const int MAXCOLUMN = 31;
		private const int MAXCOLUMN2 = 33;

		/// <summary>
		/// Which of the up to three header rows exist; set by CalcViewSpec and read by
		/// SetDataTitleFields.
		/// </summary>
		private bool columnTitleExist;
		private bool yearTitleExist;
		private bool unitTitleExist;

		/// <summary>
		/// Column headers in column order, ending with a total when there are two or more columns;
		/// when no header row would exist it holds a single measure label instead.
		/// </summary>
		private List<string> columnTitle;				// 列見出しのタイトル表示
		/// <summary>
		/// Labels for the stacked rows of one record in vertical modes, indexed by GetNameFieldText
		/// after the line-item fields.
		/// </summary>
		private List<string> lineTitle;					// numberedオプションのタイトル表示

		// 画面の状態
		private bool syukeiNow = false;
		/// <summary>
		/// Period taken from the conditions at the current KikanIndex; CalcViewSpec may move endday
		/// earlier for day columns.
		/// </summary>
		private DateTime bgnday;
		private DateTime endday;

		/// <summary>
		/// Fixed-pitch font recreated by InitView; its character size sets the layout unit.
		/// </summary>
		private Font drawFont;
		/// <summary>
		/// Header and cell field layout in character units; rebuilt on every InitView and shared
		/// with printing and export.
		/// </summary>
		private ScrollWndField scrollWndField;

		#region コンストラクタ
		/// <summary>
		/// Order matters: settings first (arguments or dialog), then the conditions snapshot, then
		/// the layout. A cancelled settings dialog leaves mdaSetting null and skips the rest, and
		/// Prg051Form_Shown then closes the form.
		/// </summary>
		public Prg051Form(string title, string[] args)
		{
			InitializeComponent();
			this.Text = title;

			// Fills mdaSetting, tskkbn and cpitch from args; true only if a line item was given.
			setByMenu = GetMDASettingFromMenu(title, args);

			if (!setByMenu)
			{
				MDASettingDialog mdaSettingDialog = new MDASettingDialog(tskkbn);
				if (mdaSettingDialog.ShowDialog() != DialogResult.OK)
				{
					mdaSetting = null;
					return;
				}
				mdaSetting = mdaSettingDialog.MdaSetting;
			}

			conditions = MyApplication.Conditions.Clone();

			syukeiData.Clear();

			// The period fields still hold default DateTime values here, so day and month columns
			// start with a single column and are rebuilt once the condition dialog returns.
			InitView();
		}
		#endregion

		#region Form will Open
		/// <summary>
		/// Runs the condition dialog once the form is visible, passing the form itself as sender so
		/// conditionButton_Click treats it as the opening call.
		/// </summary>
		private void Prg051Form_Shown(object sender, EventArgs e)
		{
			if (mdaSetting == null)
			{
				this.Close();
				return;
			}
			conditionButton_Click(this, null);
		}
		#endregion

		#region 条件ボタン
		/// <summary>
		/// A sender equal to the form marks the opening call: the settings dialog is skipped, and
		/// cancelling the condition dialog closes a menu-launched form. A user click on a
		/// dialog-configured form reopens the settings dialog first; cancelling that keeps the old
		/// settings.
		/// </summary>
		private void conditionButton_Click(object sender, EventArgs e)
		{
			if (!setByMenu && sender != this)
			{
				MDASettingDialog mdaSettingDialog = new MDASettingDialog(tskkbn);
				if (mdaSettingDialog.ShowDialog() == DialogResult.OK)
				{
					mdaSetting = mdaSettingDialog.MdaSetting;
					syukeiData.Clear();
					InitView();
				}
			}

			// The period slot is 7 if any of the page, column or line items groups by month, else
			// 2; it indexes conditions.bgnday and endday below and is handed to
			// ConditionPaneKikan.
			if (mdaSetting.PageItemKind == MDASetting.GROUPKIND_DATEMONTH || mdaSetting.ColumnItemKind == MDASetting.GROUPKIND_DATEMONTH || mdaSetting.LineItemKind[0] == MDASetting.GROUPKIND_DATEMONTH || mdaSetting.LineItemKind[1] == MDASetting.GROUPKIND_DATEMONTH || mdaSetting.LineItemKind[2] == MDASetting.GROUPKIND_DATEMONTH)
			{
				mdaSetting.KikanIndex = 7;
			}
			else
			{
				mdaSetting.KikanIndex = 2;
			}

			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			conditionWnd.AddPane(new ConditionPaneKikan(tskkbn, mdaSetting.KikanIndex));

			// Range panes are offered for the column item and the three line items only, not the
			// page item; a kind used in two slots adds its pane twice.
			int[] itemKind = new int[]{ mdaSetting.ColumnItemKind, mdaSetting.LineItemKind[0], mdaSetting.LineItemKind[1], mdaSetting.LineItemKind[2] };

			for (int i = 0; i < 4; i++)
			{
				// Group kinds get a range pane for their kubun id, torisaki and product kinds
				// their own panes; any other kind adds none.
				if (itemKind[i] >= MDASetting.GROUPKIND_GROUP1 && itemKind[i] <= MDASetting.GROUPKIND_GROUP6)
				{
					conditionWnd.AddPane(new ConditionPaneKubun(GetKubunID(tskkbn, itemKind[i])));
				}
				if (itemKind[i] == MDASetting.GROUPKIND_TORISAKI)
				{
					conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 2));
				}
				if (itemKind[i] == MDASetting.GROUPKIND_SYOHIN)
				{
					conditionWnd.AddPane(new ConditionPaneSyohin(0));
				}
			}
			// Ranking pane for display orders 1 and 2; InitView forces matching measures for these
			// orders.
			if (mdaSetting.DispOrder == 1)
			{
				conditionWnd.AddPane(new ConditionPaneJuni(tskkbn));
			}
			if (mdaSetting.DispOrder == 2)
			{
				conditionWnd.AddPane(new ConditionPaneJuni(2));
			}

			ConditionDialog dlg = new ConditionDialog(this.Text + "の条件設定", conditionWnd);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The snapshot is retaken after saving so the period and ranges come from the
				// dialog's result.
				conditionWnd.SaveConditions();
				conditions = MyApplication.Conditions.Clone();

				bgnday = conditions.bgnday[tskkbn, mdaSetting.KikanIndex];
				endday = conditions.endday[tskkbn, mdaSetting.KikanIndex];
				this.conditionLabel.Text = string.Format("期間:自{0}～至{1}",
					MyApplication.GetDateString(bgnday, null),
					MyApplication.GetDateString(endday, null));

				// InitView must follow the date update: day and month columns and the kubun column
				// range are derived from bgnday, endday and conditions.
				syukeiData.Clear();
				InitView();
				recalcButton_Click(this, EventArgs.Empty);
			}
			else
			{
				// Only a menu-launched form closes on a cancel at open; a cancel on a later click
				// keeps the current result.
				if (setByMenu && sender == this)
				{
					this.Close();
				}
			}
		}
		#endregion

		#region 画面コントロールイベント
		/// <summary>
		/// Enter acts like Tab only while the text code box has focus; the numeric code box shares
		/// this handler but is not checked here.
		/// </summary>
		private void Prg051Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r' && pagcodTextBox.Focused)
			{
				// Tabキーの代わりにEnterキーで動くように
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
				e.Handled = true;
			}
		}
		/// <summary>
		/// Tag holds the code last applied, so leaving without a change does no lookup or
		/// aggregation; InitView and ClearScreen set Tag to null, making the next leave always
		/// refresh.
		/// </summary>
		private void pagcodTextBox_Leave(object sender, EventArgs e)
		{
			if (pagcodTextBox.Tag != null && ((string)pagcodTextBox.Tag) == pagcodTextBox.Text)
			{
				// 変更されてない場合は何もしない
				return;
			}
			pagcodTextBox.Tag = pagcodTextBox.Text;

			// Element 1 of GetItemName's result is the name.
			pagnamTextBox.Text = GetItemName(mdaSetting.PageItemKind, pagcodTextBox.Text.TrimEnd(), null)[1];
			recalcButton_Click(this, EventArgs.Empty);
		}

		private void pagcodNumericBox_Leave(object sender, EventArgs e)
		{
			// Same change check for the numeric box; Tag holds the value last applied.
			if (pagcodNumericBox.Tag != null && Convert.ToDecimal(pagcodNumericBox.Tag) == pagcodNumericBox.Value)
			{
				// 変更されてない場合は何もしない
				return;
			}
			pagcodNumericBox.Tag = pagcodNumericBox.Value;

			// The value is cast to short, the key type of group kinds.
			pagnamTextBox.Text = GetItemName(mdaSetting.PageItemKind, (short)pagcodNumericBox.Value, null)[1];
			recalcButton_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// A search dialog exists only for group, torisaki and product page kinds. Tag is set
		/// before the value so the following Leave sees no change and does not aggregate a second
		/// time.
		/// </summary>
		private void pageButton_Click(object sender, EventArgs e)
		{
			if (syukeiNow)
			{
				return;
			}
			// 項目サーチ
			if (mdaSetting.PageItemKind >= MDASetting.GROUPKIND_GROUP1 && mdaSetting.PageItemKind <= MDASetting.GROUPKIND_GROUP6)
			{
				KubunForm kubunForm = new KubunForm(GetKubunID(tskkbn, mdaSetting.PageItemKind), true);
				if (kubunForm.ShowDialog() == DialogResult.OK)
				{
					pagcodNumericBox.Tag = kubunForm.SelectedRecord.kbncod;
					pagcodNumericBox.Value = kubunForm.SelectedRecord.kbncod;
					pagnamTextBox.Text = kubunForm.SelectedRecord.kbnnam;
					recalcButton_Click(this, EventArgs.Empty);
				}
			}
			if (mdaSetting.PageItemKind == MDASetting.GROUPKIND_TORISAKI)
			{
				TorisakiForm torisakiForm = new TorisakiForm(tskkbn, true);
				if (torisakiForm.ShowDialog() == DialogResult.OK)
				{
					this.pagcodTextBox.Tag = torisakiForm.SelectedRecord.tskcod;
					this.pagcodTextBox.Text = torisakiForm.SelectedRecord.tskcod;
					this.pagnamTextBox.Text = torisakiMst.GetShortName(torisakiForm.SelectedRecord);
					recalcButton_Click(this, EventArgs.Empty);
				}
			}
			if (mdaSetting.PageItemKind == MDASetting.GROUPKIND_SYOHIN)
			{
				SyohinForm syohinForm = new SyohinForm(true);
				if (syohinForm.ShowDialog() == DialogResult.OK)
				{
					this.pagcodTextBox.Tag = syohinForm.SelectedRecord.shncod;
					this.pagcodTextBox.Text = syohinForm.SelectedRecord.shncod;
					this.pagnamTextBox.Text = syohinForm.SelectedRecord.shnnam;
					recalcButton_Click(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Moves to the nearest lower code in the page item's master and re-aggregates; with an
		/// empty or zero box the filter is left out, so the descending order yields the highest
		/// code. Example with codes 5, 10, 15: from 12 it picks 10, from 0 it picks 15, from 5
		/// nothing is found and the screen stays as it is.
		/// </summary>
		private void prevButton_Click(object sender, EventArgs e)
		{
			if (syukeiNow)
			{
				return;
			}
			// 前項目表示
			if (mdaSetting.PageItemKind >= MDASetting.GROUPKIND_GROUP1 && mdaSetting.PageItemKind <= MDASetting.GROUPKIND_GROUP6)
			{
				// Group kinds read the kubun table filtered by the kubun id of this page kind.
				string select = string.Format("select top 1 * from kubun where kbnid = {0}", GetKubunID(tskkbn, mdaSetting.PageItemKind));
				if (pagcodNumericBox.Value != 0)
				{
					select += string.Format(" and kbncod < {0}", pagcodNumericBox.Value);
				}
				select += " order by kbncod desc";

				// Only the first row of the top-1 query is read, and the reader is closed before
				// any screen update.
				kubunMst.OpenSqlDataReader(select);
				KUBUNREC record = new KUBUNREC();
				bool result = kubunMst.ReadSqlDataReader(record);
				kubunMst.CloseSqlDataReader();

				if (result)
				{
					pagcodNumericBox.Value = record.kbncod;
					pagnamTextBox.Text = record.kbnnam;
					recalcButton_Click(this, EventArgs.Empty);
				}
			}
			if (mdaSetting.PageItemKind == MDASetting.GROUPKIND_TORISAKI)
			{
				string select = string.Format("select top 1 * from torisaki where tskkbn = {0}", tskkbn);
				if (pagcodTextBox.Text.Trim() != string.Empty)
				{
					// Single quotes are doubled because the code is placed inside a SQL string
					// literal.
					select += string.Format(" and tskcod < '{0}'", pagcodTextBox.Text.Trim().Replace("'", "''"));
				}
				select += " order by tskcod desc";

				torisakiMst.OpenSqlDataReader(select);
				TORISAKIREC record = new TORISAKIREC();
				bool result = torisakiMst.ReadSqlDataReader(record);
				torisakiMst.CloseSqlDataReader();

				if (result)
				{
					this.pagcodTextBox.Text = record.tskcod;
					this.pagnamTextBox.Text = torisakiMst.GetShortName(record);
					recalcButton_Click(this, EventArgs.Empty);
				}
			}
			if (mdaSetting.PageItemKind == MDASetting.GROUPKIND_SYOHIN)
			{
				// Products have no tskkbn filter, so the code condition begins with where instead
				// of and.
				string select = string.Format("select top 1 * from syohin");
				if (pagcodTextBox.Text.Trim() != string.Empty)
				{
					select += string.Format(" where shncod < '{0}'", pagcodTextBox.Text.Trim().Replace("'", "''"));
				}
				select += " order by shncod desc";

				syohinMst.OpenSqlDataReader(select);
				SYOHINREC record = new SYOHINREC();
				bool result = syohinMst.ReadSqlDataReader(record);
				syohinMst.CloseSqlDataReader();

				if (result)
				{
					this.pagcodTextBox.Text = record.shncod;
					this.pagnamTextBox.Text = record.shnnam;
					recalcButton_Click(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Mirror of prevButton_Click: nearest higher code, ascending order, and the lowest code
		/// when the box is empty or zero. With codes 5, 10, 15: from 12 it picks 15, from 0 it
		/// picks 5.
		/// </summary>
		private void nextButton_Click(object sender, EventArgs e)
		{
			if (syukeiNow)
			{
				return;
			}
			// 後項目表示
			if (mdaSetting.PageItemKind >= MDASetting.GROUPKIND_GROUP1 && mdaSetting.PageItemKind <= MDASetting.GROUPKIND_GROUP6)
			{
				string select = string.Format("select top 1 * from kubun where kbnid = {0}", GetKubunID(tskkbn, mdaSetting.PageItemKind));
				if (pagcodNumericBox.Value != 0)
				{
					select += string.Format(" and kbncod > {0}", pagcodNumericBox.Value);
				}
				select += " order by kbncod";

				kubunMst.OpenSqlDataReader(select);
				KUBUNREC record = new KUBUNREC();
				bool result = kubunMst.ReadSqlDataReader(record);
				kubunMst.CloseSqlDataReader();

				if (result)
				{
					pagcodNumericBox.Value = record.kbncod;
					pagnamTextBox.Text = record.kbnnam;
					recalcButton_Click(this, EventArgs.Empty);
				}
			}
			if (mdaSetting.PageItemKind == MDASetting.GROUPKIND_TORISAKI)
			{
				string select = string.Format("select top 1 * from torisaki where tskkbn = {0}", tskkbn);
				if (pagcodTextBox.Text.Trim() != string.Empty)
				{
					select += string.Format(" and tskcod > '{0}'", pagcodTextBox.Text.Trim().Replace("'", "''"));
				}
				select += " order by tskcod";

				torisakiMst.OpenSqlDataReader(select);
				TORISAKIREC record = new TORISAKIREC();
				bool result = torisakiMst.ReadSqlDataReader(record);
				torisakiMst.CloseSqlDataReader();

				if (result)
				{
					this.pagcodTextBox.Text = record.tskcod;
					this.pagnamTextBox.Text = torisakiMst.GetShortName(record);
					recalcButton_Click(this, EventArgs.Empty);
				}
			}
			if (mdaSetting.PageItemKind == MDASetting.GROUPKIND_SYOHIN)
			{
				string select = string.Format("select top 1 * from syohin");
				if (pagcodTextBox.Text.Trim() != string.Empty)
				{
					select += string.Format(" where shncod > '{0}'", pagcodTextBox.Text.Trim().Replace("'", "''"));
				}
				select += " order by shncod";

				syohinMst.OpenSqlDataReader(select);
				SYOHINREC record = new SYOHINREC();
				bool result = syohinMst.ReadSqlDataReader(record);
				syohinMst.CloseSqlDataReader();

				if (result)
				{
					this.pagcodTextBox.Text = record.shncod;
					this.pagnamTextBox.Text = record.shnnam;
					recalcButton_Click(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// syukeiNow blocks reentry while an aggregation runs, and the navigation handlers check it
		/// too. The key is the trimmed code text for string page items, the numeric box cast to
		/// short for others, and null when there is no page item.
		/// </summary>
		private void recalcButton_Click(object sender, EventArgs e)
		{
			if (syukeiNow)
			{
				return;
			}
			syukeiNow = true;
			object key = null;

			if (pageItem != null)
			{
				if (pageItem.ValType == typeof(string)) key = pagcodTextBox.Text.TrimEnd();
				else key = (short)pagcodNumericBox.Value;
			}
			// On failure rows and page code are cleared; on success the view scrolls to the top
			// with no selection and one data row per aggregated record, keeping the width set by
			// InitView.
			if (!syukeiData.Syukei(tskkbn, mdaSetting, conditions, key, true))
			{
				ClearScreen();
			}
			else
			{
				this.scrollWnd.SelectedRowIndex = -1;
				this.scrollWnd.DataPos = new Point(0, 0);
				this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, this.syukeiData.SyukeiRecList.Count);
				this.scrollWnd.Invalidate();
			}
			syukeiNow = false;
		}
		#endregion

		#region 印刷メニュー
		/// <summary>
		/// Menu wording depends on the page item: with none, the prefix is dropped and range
		/// printing is hidden.
		/// </summary>
		private void printButton_Click(object sender, EventArgs e)
		{
			printThisMenuItem.Text = string.Format(
				"{0}{1}を印刷",
				mdaSetting.PageItemKind == MDASetting.ITEM_NONE ? "" : "この",
				mdaSetting.ReportName);
			printbatchMenuItem.Text = string.Format(
				"範囲指定で{0}を印刷",
				mdaSetting.ReportName);
			printbatchMenuItem.Visible = mdaSetting.PageItemKind != MDASetting.ITEM_NONE;
			// Opens upward from the button's position within bottomPanel.
			printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
		}
		/// <summary>
		/// Prints what is on screen: same layout, period and page key, with the aggregated data
		/// passed in.
		/// </summary>
		private void printThisMenuItem_Click(object sender, EventArgs e)
		{
			Prg051Report prg051Report = new Prg051Report(
				this,
				tskkbn,
				mdaSetting,
				scrollWndField,
				titleLines,
				recordLines,
				cpitch);
			object key = null;
			if (pageItem != null)
			{
				if (pageItem.ValType == typeof(string)) key = pagcodTextBox.Text.TrimEnd();
				else key = (short)pagcodNumericBox.Value;
			}
			prg051Report.Print(key, bgnday, endday, syukeiData);
		}

		/// <summary>
		/// Range printing receives only the layout and the period; which pages it covers is decided
		/// inside Prg051Report.
		/// </summary>
		private void printbatchMenuItem_Click(object sender, EventArgs e)
		{
			Prg051Report prg051Report = new Prg051Report(
				this,
				tskkbn,
				mdaSetting,
				scrollWndField,
				titleLines,
				recordLines,
				cpitch);
			prg051Report.PrintBatch(bgnday, endday);
		}
		#endregion

		#region ファイル
		private Button fileButton;
		/// <summary>
		/// Exports the current aggregation with the same field layout and period as the screen.
		/// </summary>
		private void fileButton_Click(object sender, EventArgs e)
		{
			Prg051Export export = new Prg051Export(
				this,
				tskkbn,
				mdaSetting,
				scrollWndField);

			export.Export(bgnday, endday, syukeiData);
		}
		#endregion

		#region 閉じる
		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region ScrollWnd
		/// <summary>
		/// Draws the name-area header; unlike scrollWnd_DrawHeader no horizontal offset is added to
		/// the field rectangles.
		/// </summary>
		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO f in scrollWndField.NameTitleFields)
			{
				if (f.Visible)
				{
					scrollWnd.DrawFrame(
						e.Graphics,
						f.FrameRect,
						MyApplication.TitleBackBrush,
						null,
						DrawFrameStyle.Default);
					scrollWnd.DrawText(
						e.Graphics,
						f.Text,
						this.drawFont,
						MyApplication.TitleTextBrush,
						f.TextRect,
						StringAlignment.Center,
						StringAlignment.Center,
						true);
				}
			}
		}

		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO f in scrollWndField.DataTitleFields)
			{
				if (f.Visible)
				{
					// Field rectangles are stored unscrolled; the event offset shifts them by the
					// horizontal scroll position.
					Rectangle pageRect = f.FrameRect;
					Rectangle textRect = f.TextRect;
					pageRect.X += e.Offset.X;
					textRect.X += e.Offset.X;

					// A zero-width field, such as the trailing filler from SetDataTitleFields, is
					// widened to the window's right edge when it starts inside the window.
					if (pageRect.Width == 0 && pageRect.Left < scrollWnd.Width)
					{
						pageRect.Width = scrollWnd.Width - pageRect.Left;
					}

					scrollWnd.DrawFrame(
						e.Graphics,
						pageRect,
						MyApplication.TitleBackBrush,
						null,
						DrawFrameStyle.Default);
					scrollWnd.DrawText(
						e.Graphics,
						f.Text,
						this.drawFont,
						MyApplication.TitleTextBrush,
						textRect,
						StringAlignment.Center,
						StringAlignment.Center,
						true);
				}
			}
		}

		/// <summary>
		/// Paints the row-name area for the records in DrawRange, one record per DrawRect.Height
		/// starting at DrawRect.Y; rows past the end of SyukeiRecList get frames but no text.
		/// </summary>
		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			int recordY = e.DrawRect.Y;
			int recordIndex = e.DrawRange.Top;
			while (recordIndex < e.DrawRange.Bottom)
			{
				MDASYUKEIREC syukeiRec = recordIndex < this.syukeiData.SyukeiRecList.Count ? this.syukeiData.SyukeiRecList[recordIndex] : null;

				// Selected row uses cursor colors, detail rows (recdid 0) and empty rows the plain
				// name colors, and every other recdid the total colors.
				Brush backBrush = recordIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
					((syukeiRec == null || syukeiRec.recdid == 0) ? MyApplication.NameBackBrush : MyApplication.NameTotalBackBrush);
				Brush textBrush = recordIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
					((syukeiRec == null || syukeiRec.recdid == 0) ? MyApplication.NameTextBrush : MyApplication.NameTotalTextBrush);

				for (int fieldIndex = 0; fieldIndex < scrollWndField.NameFields.Count; fieldIndex++)
				{
					ScrollWndField.FIELDINFO f = scrollWndField.NameFields[fieldIndex];
					if (f.Visible)
					{
						Rectangle frameRect = f.FrameRect;
						Rectangle textRect = f.TextRect;
						frameRect.Y += recordY;
						textRect.Y += recordY;

						scrollWnd.DrawFrame(
							e.Graphics,
							frameRect,
							backBrush,
							null,
							DrawFrameStyle.Default);

						if (syukeiRec != null)
						{
							// SetNameFields adds four fields per line slot, so fieldIndex / 4 is
							// the slot; the label fields after the slots give 1 or more and never
							// pass the slot-0 test.
							int itemInde = fieldIndex / 4;
							// When a second line item exists, the first slot's fields are blanked
							// on rows whose first key equals the previous row's, so a group label
							// shows once; grand-total rows (recdid 99) are exempt. Example: first
							// keys A, A, B show A on row 0 and B on row 2 only.
							if (syukeiRec.recdid != 99 && itemInde == 0 && mdaSetting.LineItemKind[1] != MDASetting.ITEM_NONE
								&& recordIndex > 0
								&& MDASyukeiData.KeyEqual(syukeiRec.key[0], syukeiData.SyukeiRecList[recordIndex - 1].key[0]))
							{
								// キーが同じレコードの場合は何も表示しない
							}
							else
							{
								int align;
								string text = GetNameFieldText(syukeiRec, fieldIndex, out align);
								if (text != null && text != string.Empty)
								{
									// align 0 is left, 1 right and 2 centered, as returned by
									// GetNameFieldText.
									if (align != 2)
									{
										scrollWnd.DrawText(
											e.Graphics,
											text,
											this.drawFont,
											textBrush,
											textRect,
											align == 0 ? StringAlignment.Near : StringAlignment.Far,
											StringAlignment.Center,
											false);
									}
									else
									{
										// In a centered cell wider than 10 units the marker is
										// drawn across the whole cell, then the text is drawn in
										// the cell narrowed by 3 units on each side.
										if (textRect.Width > scrollWnd.DataUnitWidth * 10)
										{
											scrollWnd.DrawText(
												e.Graphics,
												"※※",
												this.drawFont,
												textBrush,
												textRect,
												StringAlignment.Center,
												StringAlignment.Center,
												true);
											textRect.X += scrollWnd.DataUnitWidth * 3;
											textRect.Width -= scrollWnd.DataUnitWidth * 6;
										}
										scrollWnd.DrawText(
											e.Graphics,
											text,
											this.drawFont,
											textBrush,
											textRect,
											StringAlignment.Center,
											StringAlignment.Center,
											true);
									}
								}
							}
						}
					}
				}
				recordIndex++;
				recordY += e.DrawRect.Height;
			}
		}

		/// <summary>
		/// Same row loop as scrollWnd_DrawDataName for the data area, with the horizontal scroll
		/// offset applied and every value right-aligned.
		/// </summary>
		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int recordY = e.DrawRect.Y;
			int recordIndex = e.DrawRange.Top;
			while (recordIndex < e.DrawRange.Bottom)
			{
				MDASYUKEIREC syukeiRec = recordIndex < this.syukeiData.SyukeiRecList.Count ? this.syukeiData.SyukeiRecList[recordIndex] : null;

				Brush backBrush = recordIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
					((syukeiRec == null || syukeiRec.recdid == 0) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush);
				Brush textBrush = recordIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
					((syukeiRec == null || syukeiRec.recdid == 0) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush);

				for (int fieldIndex = 0; fieldIndex < scrollWndField.DataFields.Count; fieldIndex++)
				{
					ScrollWndField.FIELDINFO f = scrollWndField.DataFields[fieldIndex];
					if (f.Visible)
					{
						Rectangle frameRect = f.FrameRect;
						Rectangle textRect = f.TextRect;
						frameRect.X += e.Offset.X;
						frameRect.Y += recordY;
						textRect.X += e.Offset.X;
						textRect.Y += recordY;
						// The trailing zero-width field fills the rest of the visible width, as in
						// the header.
						if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
						{
							frameRect.Width = scrollWnd.Width - frameRect.Left;
						}

						scrollWnd.DrawFrame(
							e.Graphics,
							frameRect,
							backBrush,
							null,
							DrawFrameStyle.Default);

						if (syukeiRec != null)
						{
							string text = GetDataFieldText(syukeiRec, fieldIndex);
							if (text != null && text != string.Empty)
							{
								scrollWnd.DrawText(
									e.Graphics,
									text,
									this.drawFont,
									textBrush,
									textRect,
									StringAlignment.Far,
									StringAlignment.Center,
									false);
							}
						}
					}
				}
				recordIndex++;
				recordY += e.DrawRect.Height;
			}
		}
		#endregion
		#region 内部関数
		/// <summary>
		/// Except for /SEL, options are compared on the upper-cased argument, so their letters are
		/// case-insensitive. The result is true only when at least one /L item was read; without
		/// one the caller shows the settings dialog.
		/// </summary>
		private bool GetMDASettingFromMenu(string reportName, string[] args)
		{
			tskkbn = 1;
			int lineIndex = 0;
			mdaSetting = new MDASetting();
			mdaSetting.ReportName = reportName;

			// バッチパラメータデフォルト値
			cpitch = 40;

			for (int i = 0; i < args.Length; i++)
			{
				// /SEL keeps the rest of the argument in its own case and turns each ~ into a
				// single quote to form OptSelect.
				if (args[i].StartsWith("/SEL", true, null))
				{
					mdaSetting.OptSelect = args[i].Substring(4).Replace("~", "'");
					continue;
				}

				string arg = args[i].ToUpper();
				// /S selects tskkbn 0; the default set above is 1.
				if (arg == "/S") tskkbn = 0;

				if (arg.StartsWith("/PITCH"))
				{
					// The text after /PITCH must parse as a double, or the parse throws.
					cpitch = double.Parse(arg.Substring(6));
					continue;
				}

				// Five-character options /Xccc assign an axis: X is C for column, L for the next
				// line slot or P for page, and the kind is the position of ccc in opts plus 1.
				// Example: /LTSK matches index 6 and stores kind 7 in the next line slot; line
				// options past the third are ignored.
				if (arg.Length == 5 && arg[0] == '/')
				{
					string[] opts = new string[] { "TK1", "TK2", "SK1", "SK2", "DK1", "DK2", "TSK", "STN", "SHN", "SBU", "KKB", "HZK", "MON", "HSK" };
					for (int k = 0; k < opts.Length; k++)
					{
						if (arg.Substring(2) == opts[k])
						{
							switch (arg[1])
							{
								case 'C':
									mdaSetting.ColumnItemKind = k + 1;
									break;
								case 'L':
									if (lineIndex < 3)
									{
										mdaSetting.LineItemKind[lineIndex++] = k + 1;
									}
									break;
								case 'P':
									mdaSetting.PageItemKind = k + 1;
									break;
							}
							break;
						}
					}
				}
				// /CO adds an others column and /ST subtotals; InitView may clear both again.
				if (arg == "/CO") mdaSetting.ColumnOthers = true;
				if (arg == "/ST") mdaSetting.SubTotal = true;

				// Each letter after /D switches one flag on; /DSKV, for example, sets SuryoDisp,
				// ZeinukiDisp and SumVertical.
				if (arg.StartsWith("/D"))
				{
					for (int j = 2; j < arg.Length; j++)
					{
						if (arg[j] == 'S') mdaSetting.SuryoDisp = true;
						if (arg[j] == 'K') mdaSetting.ZeinukiDisp = true;
						if (arg[j] == 'Z') mdaSetting.SyohizeDisp = true;
						if (arg[j] == 'T') mdaSetting.ZeikomiDisp = true;
						if (arg[j] == 'G') mdaSetting.GenkaDisp = true;
						if (arg[j] == 'A') mdaSetting.ArariGakuDisp = true;
						if (arg[j] == 'R') mdaSetting.ArariRituDisp = true;
						if (arg[j] == 'V') mdaSetting.SumVertical = true;
					}
				}
				// /Z turns prior-year columns on; S, R and V after it set ZougenGakuDisp,
				// ZougenRituDisp and ZenVertical.
				if (arg.StartsWith("/Z"))
				{
					mdaSetting.ZennenDisp = true;
					for (int j = 2; j < arg.Length; j++)
					{
						if (arg[j] == 'S') mdaSetting.ZougenGakuDisp = true;
						if (arg[j] == 'R') mdaSetting.ZougenRituDisp = true;
						if (arg[j] == 'V') mdaSetting.ZenVertical = true;
					}
				}
				// Display order adds a ranking pane in conditionButton_Click and forces some
				// measures in InitView.
				if (arg == "/Q1") mdaSetting.DispOrder = 1;
				if (arg == "/Q2") mdaSetting.DispOrder = 2;
			}

			return lineIndex > 0;
		}

		/// <summary>
		/// Normalizes mdaSetting, lays out the page controls, computes sizes in CalcViewSpec and
		/// rebuilds scrollWndField and the scroll-window metrics. It reads bgnday, endday and
		/// conditions, so it must run again whenever those change.
		/// </summary>
		private void InitView()
		{
			// With none of these seven measures chosen, quantity and tax-excluded amount are
			// shown.
			if (!mdaSetting.SuryoDisp && !mdaSetting.ZeinukiDisp && !mdaSetting.SyohizeDisp && !mdaSetting.ZeikomiDisp && !mdaSetting.GenkaDisp && !mdaSetting.ArariGakuDisp && !mdaSetting.ArariRituDisp)
			{
				mdaSetting.SuryoDisp = true;
				mdaSetting.ZeinukiDisp = true;
			}

			// Consistency rules: an others column only for group column kinds, subtotals only with
			// a second line item, change columns only with prior year, and vertical measures win
			// over vertical years.
			if (mdaSetting.ColumnItemKind < MDASetting.GROUPKIND_GROUP1 || mdaSetting.ColumnItemKind > MDASetting.GROUPKIND_GROUP6) mdaSetting.ColumnOthers = false;
			if (mdaSetting.LineItemKind[1] == MDASetting.ITEM_NONE) mdaSetting.SubTotal = false;
			if (!mdaSetting.ZennenDisp)
			{
				mdaSetting.ZougenGakuDisp = false;
				mdaSetting.ZougenRituDisp = false;
			}
			if (mdaSetting.SumVertical) mdaSetting.ZenVertical = false;

			// A display order forces the tax-excluded amount on and subtotals off; order 2 also
			// forces the gross-profit amount.
			if (mdaSetting.DispOrder != 0)
			{
				mdaSetting.ZeinukiDisp = true;
				mdaSetting.SubTotal = false;
				if (mdaSetting.DispOrder == 2) mdaSetting.ArariGakuDisp = true;
			}

			// Resets whichever page code box matches the kind's key type.
			if (mdaSetting.PageItemKind >= MDASetting.GROUPKIND_GROUP1 && mdaSetting.PageItemKind <= MDASetting.GROUPKIND_GROUP6)
			{
				this.pagcodNumericBox.Value = 0;
			}
			else
			{
				this.pagcodTextBox.Text = "";
			}
			this.pagnamTextBox.Text = "";
			this.kikakuTextBox.Text = "";
			this.irisuTextBox.Value = 0;

			pageItem = GetMDAItem(mdaSetting.PageItemKind);
			if (pageItem != null)
			{
				pageItem.Caption += "(F4)";
			}
			// Null entries stand for unused slots.
			this.lineItem = new MDAItem[3];
			for (int i = 0; i < 3; i++)
			{
				this.lineItem[i] = GetMDAItem(mdaSetting.LineItemKind[i]);
			}
			CalcViewSpec();

			if (pageItem == null)
			{
				this.pageLabel.Visible = false;
				this.pagcodTextBox.Visible = false;
				this.pagcodNumericBox.Visible = false;
				this.pagnamTextBox.Visible = false;
				this.kikakuTextBox.Visible = false;
				this.irisuTextBox.Visible = false;
				this.pageButton.Visible = false;
				this.prevButton.Visible = false;
				this.nextButton.Visible = false;
			}
			else
			{
				// Tag temporarily holds a bool meaning "show this control" for the layout loop
				// below, which clears it afterwards.
				this.pageLabel.Tag = true;
				this.pageLabel.Text = pageItem.Caption;
				this.pagcodTextBox.Tag = (pageItem.ValType == typeof(string));
				// Width fits CodeLen nines in the box font plus 2 pixels.
				this.pagcodTextBox.Width = TextRenderer.MeasureText(new string('9', pageItem.CodeLen), pagcodTextBox.Font).Width + 2;
				this.pagcodTextBox.MaxLength = pageItem.CodeLen;
                if (this.mdaSetting.PageItemKind == MDASetting.GROUPKIND_TORISAKI)
                {
                    // IME mode for code entry comes from company settings, per tskkbn for
                    // torisaki.
                    this.pagcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];
                }
                if (this.mdaSetting.PageItemKind == MDASetting.GROUPKIND_SYOHIN)
                {
                    this.pagcodTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
                }
				this.pagcodNumericBox.Tag = (pageItem.ValType != typeof(string));
				this.pagcodNumericBox.Width = TextRenderer.MeasureText(new string('9', pageItem.CodeLen), pagcodTextBox.Font).Width + 2;
				this.pagcodNumericBox.Format = new string('#', pageItem.CodeLen);
				this.pagnamTextBox.Tag = true;
				this.pagnamTextBox.Width = TextRenderer.MeasureText(new string('9', pageItem.NameLen), pagcodTextBox.Font).Width + 2;
				// Spec and case-quantity boxes show only for a product page item and only when the
				// company setting enables them.
				this.kikakuTextBox.Tag = (mdaSetting.PageItemKind == MDASetting.GROUPKIND_SYOHIN && CompanySetting.kkkkbn == 1);
				this.irisuTextBox.Tag = (mdaSetting.PageItemKind == MDASetting.GROUPKIND_SYOHIN && CompanySetting.irskbn == 1);
				this.pageButton.Visible = true;
				this.prevButton.Visible = true;
				this.nextButton.Visible = true;

				// Visible controls are packed right to left, each ending where the previous began,
				// starting 2 pixels left of pageButton. Example: pageButton at 946 with a 200-wide
				// name box and a 69-wide code box gives name 744–944, code 675–744, then the label
				// to the left of that.
				int x = pageButton.Left - 2;

				Control[] controls = new Control[] { this.irisuTextBox, this.kikakuTextBox, this.pagnamTextBox, this.pagcodNumericBox, this.pagcodTextBox, this.pageLabel };

				for (int i = 0; i < 6; i++)
				{
					if ((bool)controls[i].Tag)
					{
						controls[i].Visible = true;
						controls[i].Left = x - controls[i].Width;
						x = controls[i].Left;
					}
					else
					{
						controls[i].Visible = false;
					}
					// Clearing Tag also resets the Leave handlers' change tracking.
					controls[i].Tag = null;
				}
			}

			this.pageLabel.Visible = pageItem != null;

			// 表示用フォント作成
			this.drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));

			// フィールド情報作成
			Graphics g = scrollWnd.CreateGraphics();

			// One character cell of the fixed-pitch font: the width of MM minus that of M cancels
			// the padding MeasureString adds, and the height is 1.4 times the text height plus 1,
			// e.g. 15 becomes 22.
			int unitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			int unitHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;

			this.scrollWndField = new ScrollWndField(unitWidth, unitHeight);

			// All four field sets must be added before RecalcLayout computes positions and widths.
			SetNameTitleFields();
			SetDataTitleFields();
			SetNameFields();
			SetDataFields();
			scrollWndField.RecalcLayout();

			// ScrollWnd初期化
			this.scrollWnd.HeaderHeight = unitHeight * this.titleLines;
			this.scrollWnd.NameWidth = scrollWndField.NameWidth;
			this.scrollWnd.DataUnitWidth = unitWidth;
			// Header height covers titleLines rows; one vertical data unit is one record of
			// recordLines rows.
			this.scrollWnd.DataUnitHeight = unitHeight * this.recordLines;
			// Data width in whole units, rounded up: 1000 pixels at 8 per unit gives 999 / 8 + 1 =
			// 125. Height stays 0 until an aggregation sets the row count.
			this.scrollWnd.DataSize = new Size(((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth) + 1, 0);
			this.scrollWnd.Invalidate();
		}

		/// <summary>
		/// Maps an axis kind to caption, code and name widths in characters and key type; returns
		/// null for ITEM_NONE. A kind matched by no branch yields an item with an empty caption,
		/// zero widths and no key type.
		/// </summary>
		private MDAItem GetMDAItem(int itenKind)
		{
			if (itenKind == MDASetting.ITEM_NONE)
			{
				return null;
			}

			MDAItem item = new MDAItem();

			if (itenKind >= MDASetting.GROUPKIND_GROUP1 && itenKind <= MDASetting.GROUPKIND_GROUP6)
			{
				// Group captions come from the company's kubun names at this kind's kubun id.
				item.Caption = CompanySetting.kidnam[GetKubunID(tskkbn, itenKind)];
				item.CodeLen = 4;
				item.NameLen = 20;
				item.ValType = typeof(short);
			}
			if (itenKind == MDASetting.GROUPKIND_TORISAKI)
			{
				item.Caption = MyApplication.GetTorisakiKindName(tskkbn);
				item.CodeLen = 8;
				item.NameLen = 24;
				item.ValType = typeof(string);
			}
			if (itenKind == MDASetting.GROUPKIND_SITEN)
			{
				item.Caption = "支店";
				item.CodeLen = 4;
				item.NameLen = 20;
				item.ValType = typeof(short);
			}
			if (itenKind == MDASetting.GROUPKIND_HASSOSAKI)
			{
				item.Caption = CompanySetting.hsknam[tskkbn];
				item.CodeLen = 4;
				item.NameLen = 24;
				item.ValType = typeof(short);
			}
			if (itenKind == MDASetting.GROUPKIND_SYOHIN)
			{
				item.Caption = "商品";
				item.CodeLen = 16;
				item.NameLen = 32;
				item.ValType = typeof(string);
			}
			if (itenKind == MDASetting.GROUPKIND_CLASS1)
			{
				item.Caption = "商品部門";
				item.CodeLen = -1;
				item.NameLen = 20;
				item.ValType = typeof(byte);
			}
			if (itenKind == MDASetting.GROUPKIND_KESSAI)
			{
				item.Caption = "決済";
				item.CodeLen = -1;
				item.NameLen = 5;
				item.ValType = typeof(string);
			}
			if (itenKind == MDASetting.GROUPKIND_HIZUKE)
			{
				item.Caption = "日付";
				item.CodeLen = -1;
				item.NameLen = 5;
				item.ValType = typeof(DateTime);
			}
			if (itenKind == MDASetting.GROUPKIND_DATEMONTH)
			{
				item.Caption = "月度";
				item.CodeLen = -1;
				item.NameLen = 5;
				item.ValType = typeof(DateTime);
			}
			return item;
		}
		/// <summary>
		/// Computes counts and character widths for the grid: the measure group, the year groups
		/// per column, the columns with their titles and codes, the header rows and the name area.
		/// SetNameTitleFields through SetDataFields use these values.
		/// </summary>
		private void CalcViewSpec()
		{
			// 集計件数が０件でも文字数を計算する
			this.lineTitle = new List<string>();
			this.recordLines = 1;

			// 単位枠
			unitElms = 0;
			// Measure widths are 13, 15, 14, 15, 15, 15 and 7 characters; with vertical stacking
			// each measure instead adds a row label.
			unitWidth = 0;

			// 単位枠の要素数だけカウントし、単位枠の幅を計算する
			if (mdaSetting.SuryoDisp) { unitElms++; unitWidth += 13; if (mdaSetting.SumVertical) { this.lineTitle.Add("数量"); } }
			if (mdaSetting.ZeinukiDisp) { unitElms++; unitWidth += 15; if (mdaSetting.SumVertical) { this.lineTitle.Add("税抜金額"); } }
			if (mdaSetting.SyohizeDisp) { unitElms++; unitWidth += 14; if (mdaSetting.SumVertical) { this.lineTitle.Add("消費税額"); } }
			if (mdaSetting.ZeikomiDisp) { unitElms++; unitWidth += 15; if (mdaSetting.SumVertical) { this.lineTitle.Add("税込金額"); } }
			if (mdaSetting.GenkaDisp) { unitElms++; unitWidth += 15; if (mdaSetting.SumVertical) { this.lineTitle.Add("原価"); } }
			if (mdaSetting.ArariGakuDisp) { unitElms++; unitWidth += 15; if (mdaSetting.SumVertical) { this.lineTitle.Add("粗利額"); } }
			// unitElms2 counts the measures before the gross-profit rate, which has no change-rate
			// cell; each change rate is 9 wide. Example: quantity plus tax-excluded amount give
			// unitElms 2, unitWidth 28, unitWidth2 18.
			unitElms2 = unitElms;
			if (mdaSetting.ArariRituDisp) { unitElms++; unitWidth += 7; if (mdaSetting.SumVertical) { this.lineTitle.Add("粗利率"); } }
			unitWidth2 = unitElms2 * 9;
			// Stacked measures share one 15-wide cell (9 for a rate) and the record takes one row
			// per measure.
			if (mdaSetting.SumVertical)
			{
				unitWidth = 15;
				unitWidth2 = 9;
				recordLines = unitElms;
			}

			// 年枠の要素数だけカウントし、年枠の幅を計算する
			yearElms = 1;
			// Horizontal year groups widen each column. Example: widths 28 and 18 with prior year,
			// change and change rate side by side give columnWidth 28 + 28 + 28 + 18 = 102;
			// vertical year groups keep 28 and add rows instead.
			columnWidth = unitWidth;
			if (mdaSetting.ZennenDisp)
			{
				yearElms++;
				if (mdaSetting.ZenVertical)
				{
					this.lineTitle.Add("当年");
					this.lineTitle.Add("前年");
				}
				else
				{
					columnWidth += unitWidth;
				}
				if (mdaSetting.ZougenGakuDisp)
				{
					yearElms++;
					if (mdaSetting.ZenVertical)
					{
						this.lineTitle.Add("増減");
					}
					else
					{
						columnWidth += unitWidth;
					}
				}
				if (mdaSetting.ZougenRituDisp)
				{
					yearElms++;
					if (mdaSetting.ZenVertical)
					{
						this.lineTitle.Add("増減率");
					}
					else
					{
						columnWidth += unitWidth2;
					}
				}
				if (mdaSetting.ZenVertical)
				{
					recordLines = yearElms;
				}
			}

			// 列枠の要素数だけカウントしながら、列単位毎のタイトル文字列を作る
			columnCount = 0;
			columnTitle = new List<string>();
			// Group column kinds list kubun codes from bgnkbn to endkbn of the conditions, endkbn
			// 0 meaning no upper bound, storing up to MAXCOLUMN codes in ColumCode.
			if (mdaSetting.ColumnItemKind >= 1 && mdaSetting.ColumnItemKind <= 6)
			{
				int kbnid = GetKubunID(tskkbn, mdaSetting.ColumnItemKind);
				string select = string.Format("select * from Kubun where kbnid = {0} and kbncod >= {1}", kbnid, conditions.bgnkbn[kbnid]);
				if (conditions.endkbn[kbnid] != 0)
				{
					select += string.Format(" and kbncod <= {0}", conditions.endkbn[kbnid]);
				}
				select += " order by kbncod";
				kubunMst.OpenSqlDataReader(select);
				KUBUNREC rec = new KUBUNREC();
				while (kubunMst.ReadSqlDataReader(rec))
				{
					mdaSetting.ColumCode[columnCount++] = rec.kbncod;
					columnTitle.Add(rec.kbnnam);
					if (columnCount == MAXCOLUMN)
					{
						break;
					}
				}
				kubunMst.CloseSqlDataReader();
				// With no code in range an others column is forced so at least one column exists;
				// its code is 0.
				if (columnCount == 0)
				{
					mdaSetting.ColumnOthers = true;
				}
				if (mdaSetting.ColumnOthers)
				{
					mdaSetting.ColumCode[columnCount++] = 0;
					columnTitle.Add("その他");
				}
			}
			// Product-class columns take up to four names, stopping at the first empty one.
			if (mdaSetting.ColumnItemKind == MDASetting.GROUPKIND_CLASS1)
			{
				columnCount = 0;
				while (columnCount < 4 && CompanySetting.sbunam[columnCount] != string.Empty)
				{
					columnTitle.Add(CompanySetting.sbunam[columnCount]);
					columnCount++;
				}
			}
			if (mdaSetting.ColumnItemKind == MDASetting.GROUPKIND_KESSAI)
			{
				columnTitle.Add("掛" + MyApplication.GetHasseiKindName(tskkbn));
				columnTitle.Add("現金" + MyApplication.GetHasseiKindName(tskkbn));
				columnCount = 2;
			}
			// One column per day, both ends included. A span over 31 days is cut to 31 and endday
			// itself moves to bgnday + 30, which printing and export then also receive.
			if (mdaSetting.ColumnItemKind == MDASetting.GROUPKIND_HIZUKE)
			{
				TimeSpan ts = endday - bgnday;
				columnCount = ts.Days + 1;
				if (columnCount > MAXCOLUMN)
				{
					endday = bgnday.AddDays(30);
					columnCount = MAXCOLUMN;
				}
				for (int i = 0; i < columnCount; i++)
				{
					columnTitle.Add((bgnday + new TimeSpan(i, 0, 0, 0)).ToString("d日"));
				}
			}
			// Each column ends on the day before the same day of the following month, counted from
			// bgnday, so a start on day 1 gives month ends. The loop stops once a column end
			// reaches endday or at 31 columns, and the end dates are the column codes.
			if (mdaSetting.ColumnItemKind == MDASetting.GROUPKIND_DATEMONTH)
			{
				columnCount = 0;
				while (columnCount < MAXCOLUMN)
				{
					DateTime dt = bgnday.AddMonths(columnCount + 1).AddDays(-1);
					mdaSetting.ColumCode[columnCount++] = dt;
					columnTitle.Add(dt.ToString("M月"));
					if (dt >= endday)
					{
						break;
					}
				}
			}

			// Two or more columns get a total column with code 65535, and ColumnCount in the
			// setting excludes it; otherwise, even with zero columns, a single column is used.
			if (columnCount >= 2)
			{
				mdaSetting.ColumCode[columnCount++] = 65535;
				columnTitle.Add("合計");
				mdaSetting.ColumnCount = columnCount - 1;
			}
			else
			{
				columnCount = 1;
				mdaSetting.ColumnCount = columnCount;
			}

			// タイトル行数を決める
			titleLines = 0;
			// Up to three header rows: column titles when there is more than one column, year
			// titles when prior year is side by side, measure titles when several measures are
			// side by side.
			columnTitleExist = false;
			yearTitleExist = false;
			unitTitleExist = false;
			if (columnCount > 1)
			{
				titleLines++;
				columnTitleExist = true;
			}
			if (mdaSetting.ZennenDisp && !mdaSetting.ZenVertical)
			{
				titleLines++;
				yearTitleExist = true;
			}
			if (unitElms > 1 && !mdaSetting.SumVertical)
			{
				titleLines++;
				unitTitleExist = true;
			}
			// With no header row the grid still gets one, labelled with the first shown measure
			// among quantity and the three tax amounts, or blank.
			if (titleLines == 0)
			{
				if (mdaSetting.SuryoDisp) columnTitle.Add("数量");
				else if (mdaSetting.ZeinukiDisp) columnTitle.Add("税抜金額");
				else if (mdaSetting.SyohizeDisp) columnTitle.Add("消費税額");
				else if (mdaSetting.ZeikomiDisp) columnTitle.Add("税込金額");
				else columnTitle.Add("");
				titleLines++;
				columnTitleExist = true;
			}

			// 名称枠の幅（文字数）
			this.nameWidth = 0;
			// Name-area width per used slot is code plus name plus 2, and for products 17 for spec
			// and 9 for case quantity when enabled. Example: one torisaki slot is 8 + 24 + 2 = 34
			// characters.
			for (int i = 0; i < 3 && mdaSetting.LineItemKind[i] != MDASetting.ITEM_NONE; i++)
			{
				this.nameWidth += lineItem[i].CodeLen + lineItem[i].NameLen + 2;
				if (mdaSetting.LineItemKind[i] == MDASetting.GROUPKIND_SYOHIN)
				{
					if (CompanySetting.kkkkbn == 1) this.nameWidth += 17;
					if (CompanySetting.irskbn == 1) this.nameWidth += 9;
				}
			}

			// 区分枠の幅（文字数）
			this.kubunWidth = 0;
			// Vertical modes add a 9-wide column for the row labels.
			if (mdaSetting.SumVertical || mdaSetting.ZenVertical)
			{
				this.kubunWidth = 9;
			}

			this.allWidth = this.nameWidth + this.kubunWidth + (this.columnWidth * this.columnCount);
		}

		/// <summary>
		/// Name-area headers span all titleLines rows; spec and case-quantity headers are always
		/// added and hidden when unused.
		/// </summary>
		private void SetNameTitleFields()
		{
			for (int i = 0; i < 3 && mdaSetting.LineItemKind[i] != MDASetting.ITEM_NONE; i++)
			{
				scrollWndField.AddNameTitleField("H", 0, 0, lineItem[i].CodeLen + lineItem[i].NameLen + 2, titleLines, 0.1, 0, 0.1, 0, lineItem[i].Caption);

				scrollWndField.AddNameTitleField("H", 0, 0, 17, titleLines, 0.1, 0, 0.1, 0, "規格", mdaSetting.LineItemKind[i] == MDASetting.GROUPKIND_SYOHIN && CompanySetting.kkkkbn == 1);
				scrollWndField.AddNameTitleField("H", 0, 0, 9, titleLines, 0.1, 0, 0.1, 0, "入数", mdaSetting.LineItemKind[i] == MDASetting.GROUPKIND_SYOHIN && CompanySetting.irskbn == 1);
			}
			scrollWndField.AddNameTitleField("H", 0, 0, 9, titleLines, 0.1, 0, 0.1, 0, "項目", mdaSetting.SumVertical || mdaSetting.ZenVertical);
		}

		/// <summary>
		/// Within a column, header rows stack top to bottom through pageY2; each column starts
		/// columnWidth further right.
		/// </summary>
		private void SetDataTitleFields()
		{
			int pageX = 0;
			for (int i = 0; i < columnCount; i++)
			{
				int pageY2 = 0;
				if (columnTitleExist)
				{
					scrollWndField.AddDataTitleField("", pageX, pageY2, columnWidth, 1, 0.1, 0, 0.1, 0, columnTitle[i]);
					pageY2++;
				}
				if (yearTitleExist)
				{
					// Year titles sit side by side: current, prior, change and change rate, the
					// last at unitWidth2.
					scrollWndField.AddDataTitleField("", pageX, pageY2, unitWidth, 1, 0.1, 0, 0.1, 0, "当年");
					scrollWndField.AddDataTitleField("H", 0, 0, unitWidth, 1, 0.1, 0, 0.1, 0, "前年");
					scrollWndField.AddDataTitleField("H", 0, 0, unitWidth, 1, 0.1, 0, 0.1, 0, "増減", mdaSetting.ZougenGakuDisp);
					scrollWndField.AddDataTitleField("H", 0, 0, unitWidth2, 1, 0.1, 0, 0.1, 0, "増減率", mdaSetting.ZougenRituDisp);
					pageY2++;
				}
				if (unitTitleExist)
				{
					// Zero-size field carrying this column's coordinates starts the measure-title
					// row.
					scrollWndField.AddDataTitleField("", pageX, pageY2, 0, 0, 0, 0, 0, 0, "");
					for (int k = 0; k < yearElms; k++)
					{
						// The change-rate group uses 9-wide titles and omits the gross-profit
						// rate; with vertical years only one title group is added.
						bool ritu = (k == yearElms - 1 && mdaSetting.ZougenRituDisp);
						scrollWndField.AddDataTitleField("H", 0, 0, ritu ? 9 : 13, 1, 0.1, 0, 0.1, 0, "数量", mdaSetting.SuryoDisp);
						scrollWndField.AddDataTitleField("H", 0, 0, ritu ? 9 : 15, 1, 0.1, 0, 0.1, 0, "税抜金額", mdaSetting.ZeinukiDisp);
						scrollWndField.AddDataTitleField("H", 0, 0, ritu ? 9 : 14, 1, 0.1, 0, 0.1, 0, "消費税額", mdaSetting.SyohizeDisp);
						scrollWndField.AddDataTitleField("H", 0, 0, ritu ? 9 : 15, 1, 0.1, 0, 0.1, 0, "税込金額", mdaSetting.ZeikomiDisp);
						scrollWndField.AddDataTitleField("H", 0, 0, ritu ? 9 : 15, 1, 0.1, 0, 0.1, 0, "原価", mdaSetting.GenkaDisp);
						scrollWndField.AddDataTitleField("H", 0, 0, ritu ? 9 : 15, 1, 0.1, 0, 0.1, 0, "粗利額", mdaSetting.ArariGakuDisp);
						scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.1, 0, 0.1, 0, "粗利率", mdaSetting.ArariRituDisp && !ritu);
						if (mdaSetting.ZenVertical) break;
					}
				}

				pageX += columnWidth;
			}
			// Trailing zero-width header field spanning all header rows; scrollWnd_DrawHeader
			// widens it to the window edge.
			scrollWndField.AddDataTitleField("", pageX, 0, 0, titleLines, 0.1, 0, 0.1, 0, "");
		}

		/// <summary>
		/// Adds exactly four fields per used line slot (code, name, spec, case quantity), shown or
		/// hidden, so field index / 4 gives the slot in GetNameFieldText and the draw handler.
		/// Vertical modes then add one label field per record row, matched to lineTitle in order.
		/// </summary>
		private void SetNameFields()
		{
			for (int i = 0; i < 3 && mdaSetting.LineItemKind[i] != MDASetting.ITEM_NONE; i++)
			{
				// Code field is CodeLen + 1 wide, so kinds with CodeLen -1 get a zero-width code
				// field.
				scrollWndField.AddNameField("H", 0, 0, lineItem[i].CodeLen + 1, recordLines, 0.1, 0, 0.1, 0, "コード" + i);
				scrollWndField.AddNameField("H", 0, 0, lineItem[i].NameLen + 1, recordLines, 0.1, 0, 0.1, 0, "名称" + i);

				scrollWndField.AddNameField("H", 0, 0, 17, recordLines, 0.1, 0, 0.1, 0, "規格" + i, mdaSetting.LineItemKind[i] == MDASetting.GROUPKIND_SYOHIN && CompanySetting.kkkkbn == 1);
				scrollWndField.AddNameField("H", 0, 0, 9, recordLines, 0.1, 0, 0.1, 0, "入数" + i, mdaSetting.LineItemKind[i] == MDASetting.GROUPKIND_SYOHIN && CompanySetting.irskbn == 1);
			}

			// 表示項目
			if (mdaSetting.SumVertical || mdaSetting.ZenVertical)
			{
				for (int k = 0; k < recordLines; k++)
				{
					scrollWndField.AddNameField(k == 0 ? "H" : "V", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "項目名" + k);
				}
			}
		}

		/// <summary>
		/// Per column and per shown year group, adds one zero-size field with the group's
		/// coordinates followed by seven measure fields, shown or hidden. GetDataFieldText relies
		/// on these eight-field blocks: index % 8 is the measure, 0 being the anchor.
		/// </summary>
		private void SetDataFields()
		{
			int pageX = 0;
			for (int i = 0; i < columnCount; i++)
			{
				int pageX2 = pageX;
				int pageY2 = 0;

				scrollWndField.AddDataField("", pageX2, pageY2, 0, 0, 0, 0, 0, 0, "");

				// <データフィールド(当年)>

				scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.SumVertical ? 15 : 13, 1, 0.1, 0, 0.1, 0, "数量(当年)" + i, mdaSetting.SuryoDisp);
				scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, 15, 1, 0.1, 0, 0.1, 0, "税抜金額(当年)" + i, mdaSetting.ZeinukiDisp);
				scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.SumVertical ? 15 : 14, 1, 0.1, 0, 0.1, 0, "消費税額(当年)" + i, mdaSetting.SyohizeDisp);
				scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, 15, 1, 0.1, 0, 0.1, 0, "税込金額(当年)" + i, mdaSetting.ZeikomiDisp);
				scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, 15, 1, 0.1, 0, 0.1, 0, "原価(当年)" + i, mdaSetting.GenkaDisp);
				scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, 15, 1, 0.1, 0, 0.1, 0, "粗利額(当年)" + i, mdaSetting.ArariGakuDisp);
				scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.SumVertical ? 15 : 7, 1, 0.1, 0, 0.1, 0, "粗利率(当年)" + i, mdaSetting.ArariRituDisp);
				// Vertical years move the next group one row down; otherwise it starts one measure
				// group to the right.
				if (mdaSetting.ZenVertical)
				{
					pageY2++;
				}
				else
				{
					pageX2 += unitWidth;
				}

				// <データフィールド(前年)>

				if (mdaSetting.ZennenDisp)
				{
					scrollWndField.AddDataField("", pageX2, pageY2, 0, 0, 0, 0, 0, 0, "");

					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.SumVertical ? 15 : 13, 1, 0.1, 0, 0.1, 0, "数量(前年)" + i, mdaSetting.SuryoDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, 15, 1, 0.1, 0, 0.1, 0, "税抜金額(前年)" + i, mdaSetting.ZeinukiDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.SumVertical ? 15 : 14, 1, 0.1, 0, 0.1, 0, "消費税額(前年)" + i, mdaSetting.SyohizeDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, 15, 1, 0.1, 0, 0.1, 0, "税込金額(前年)" + i, mdaSetting.ZeikomiDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, 15, 1, 0.1, 0, 0.1, 0, "原価(前年)" + i, mdaSetting.GenkaDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, 15, 1, 0.1, 0, 0.1, 0, "粗利額(前年)" + i, mdaSetting.ArariGakuDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.SumVertical ? 15 : 7, 1, 0.1, 0, 0.1, 0, "粗利率(前年)" + i, mdaSetting.ArariRituDisp);
					if (mdaSetting.ZenVertical)
					{
						pageY2++;
					}
					else
					{
						pageX2 += unitWidth;
					}
				}

				// <データフィールド(増減)>

				if (mdaSetting.ZougenGakuDisp)
				{
					scrollWndField.AddDataField("", pageX2, pageY2, 0, 0, 0, 0, 0, 0, "");

					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.SumVertical ? 15 : 13, 1, 0.1, 0, 0.1, 0, "数量(増減)" + i, mdaSetting.SuryoDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, 15, 1, 0.1, 0, 0.1, 0, "税抜金額(増減)" + i, mdaSetting.ZeinukiDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.SumVertical ? 15 : 14, 1, 0.1, 0, 0.1, 0, "消費税額(増減)" + i, mdaSetting.SyohizeDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, 15, 1, 0.1, 0, 0.1, 0, "税込金額(増減)" + i, mdaSetting.ZeikomiDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, 15, 1, 0.1, 0, 0.1, 0, "原価(増減)" + i, mdaSetting.GenkaDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, 15, 1, 0.1, 0, 0.1, 0, "粗利額(増減)" + i, mdaSetting.ArariGakuDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.SumVertical ? 15 : 7, 1, 0.1, 0, 0.1, 0, "粗利率(増減)" + i, mdaSetting.ArariRituDisp);
					if (mdaSetting.ZenVertical)
					{
						pageY2++;
					}
					else
					{
						pageX2 += unitWidth;
					}
				}

				// <データフィールド(増減率)>

				if (mdaSetting.ZougenRituDisp)
				{
					scrollWndField.AddDataField("", pageX2, pageY2, 0, 0, 0, 0, 0, 0, "");

					// Change-rate fields are 9 wide side by side; vertical years give them the
					// ordinary measure widths.
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.ZenVertical ? 13 : 9, 1, 0.1, 0, 0.1, 0, "数量(増減率)" + i, mdaSetting.SuryoDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.ZenVertical ? 15 : 9, 1, 0.1, 0, 0.1, 0, "税抜金額(増減率)" + i, mdaSetting.ZeinukiDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.ZenVertical ? mdaSetting.SumVertical ? 15 : 14 : 9, 1, 0.1, 0, 0.1, 0, "消費税額(増減率)" + i, mdaSetting.SyohizeDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.ZenVertical ? 15 : 9, 1, 0.1, 0, 0.1, 0, "税込金額(増減率)" + i, mdaSetting.ZeikomiDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.ZenVertical ? 15 : 9, 1, 0.1, 0, 0.1, 0, "原価(増減率)" + i, mdaSetting.GenkaDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.ZenVertical ? 15 : 9, 1, 0.1, 0, 0.1, 0, "粗利額(増減率)" + i, mdaSetting.ArariGakuDisp);
					scrollWndField.AddDataField(mdaSetting.SumVertical ? "V" : "H", 0, 0, mdaSetting.ZenVertical ? 7 : 9, 1, 0.1, 0, 0.1, 0, "粗利率(増減率)" + i, mdaSetting.ArariRituDisp);
				}

				pageX += columnWidth;
			}
			// Trailing zero-width field spanning all record rows; scrollWnd_DrawData widens it to
			// the window edge, and GetDataFieldText returns null for it.
			scrollWndField.AddDataField("", pageX, 0, 0, recordLines, 0, 0, 0, 0, "");
		}

		/// <summary>
		/// Empties the rows and the page code and name, and clears Tag so the next leave of the
		/// code box aggregates again.
		/// </summary>
		private void ClearScreen()
		{
			this.syukeiData.Clear();

			this.pagcodTextBox.Tag = null;
			this.pagcodTextBox.Text = "";
			this.pagnamTextBox.Text = "";

			this.scrollWnd.SelectedRowIndex = -1;
			this.scrollWnd.DataPos = new Point(0, 0);
			this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, 0);

			this.scrollWnd.Invalidate();
		}

		/// <summary>
		/// Two-row table: the row is tskkbn, the column the group number counted from GROUP1. A
		/// tskkbn outside 0–1 or a kind outside the group range throws IndexOutOfRangeException.
		/// </summary>
		private byte GetKubunID(byte tskkbn, int itemKind)
		{
			byte[][] kubunId = { new byte[] { 0, 1, 4, 5, 6, 7 }, new byte[] { 2, 3, 4, 5, 8, 9 } };
			return kubunId[tskkbn][itemKind - MDASetting.GROUPKIND_GROUP1];
		}

		/// <summary>
		/// Returns code, name, spec and case-quantity strings in slots 0–3; a null key returns four
		/// nulls. tskcod qualifies the branch and delivery lookups.
		/// </summary>
		private string[] GetItemName(int itemKind, object key, string tskcod)
		{
			string[] item = new string[4];
			if (key == null)
			{
				return item;
			}
			if (itemKind >= MDASetting.GROUPKIND_GROUP1 && itemKind <= MDASetting.GROUPKIND_GROUP6)
			{
                // Format # prints 0 as an empty string, so a zero code shows blank.
                item[0] = ((short)key).ToString("#");
				item[1] = kubunMst.GetName(GetKubunID(tskkbn, itemKind), (short)key);
				return item;
			}

			switch (itemKind)
			{
				case MDASetting.GROUPKIND_TORISAKI:
					item[0] = (string)key;
					item[1] = torisakiMst.GetShortName(tskkbn, (string)key);
					break;
				case MDASetting.GROUPKIND_SITEN:
					SITENREC sitenRec = new SITENREC();
					sitenMst.GetRecord(sitenRec, tskkbn, tskcod, (short)key);
                    item[0] = ((short)key).ToString("#");
					item[1] = sitenMst.GetShortName(sitenRec);
					// Side effect: the branch's buncod is kept in BunruiCode.
					BunruiCode = sitenRec.buncod;
					break;
				case MDASetting.GROUPKIND_HASSOSAKI:
                    item[0] = ((short)key).ToString("#");
					item[1] = hassosakiMst.GetShortName(tskkbn, tskcod, (short)key);
					break;
				case MDASetting.GROUPKIND_SYOHIN:
					SYOHINREC syohinRec = new SYOHINREC();
					syohinMst.GetRecord(syohinRec, (string)key);
					item[0] = (string)key;
					item[1] = syohinRec.shnnam;
					item[2] = syohinRec.kikaku;
					item[3] = MyApplication.IrisuString(syohinRec.irisu);
					break;
				case MDASetting.GROUPKIND_CLASS1:
					item[0] = ((byte)key).ToString();
					item[1] = CompanySetting.sbunam[(byte)key];
					break;
				case MDASetting.GROUPKIND_KESSAI:
					item[0] = ((byte)key).ToString();
					// Key 0 maps to 掛け, any other value to 現金.
					item[1] = (byte)key == 0 ? "掛け" : "現金";
					break;
				case MDASetting.GROUPKIND_HIZUKE:
					item[0] = "";
					item[1] = ((DateTime)key).ToString("d日");
					break;
				case MDASetting.GROUPKIND_DATEMONTH:
					item[0] = "";
					item[1] = ((DateTime)key).ToString("M月");
					break;
			}
			return item;
		}
		#endregion

		#region アンビエントインタフェースから参照される外部関数
		/// <summary>
		/// Returns the text of one name-area field of a record and its alignment (0 left, 1 right,
		/// 2 centered). Fields below lineCount * 4 belong to line slots, four per slot; the rest
		/// are the vertical row labels from lineTitle.
		/// </summary>
		public string GetNameFieldText(MDASYUKEIREC syukeiRec, int fieldIndex, out int align)
		{
			align = 0;
			// Number of used line slots, 1 to 3, depending on which slots are ITEM_NONE.
			int lineCount = mdaSetting.LineItemKind[1] == MDASetting.ITEM_NONE ? 1 : (mdaSetting.LineItemKind[2] == MDASetting.ITEM_NONE ? 2 : 3);

			if (fieldIndex < lineCount * 4)
			{
				int item = fieldIndex / 4;
				int offset = fieldIndex % 4;

				// recdid below 98 is a row with real keys; rows with 98 or 99 only get the 小計 or
				// 合計 label below.
				if (syukeiRec.recdid < 98)
				{
					int itemKind = mdaSetting.LineItemKind[item];
					string tskcod = "";
					// Branch and delivery lookups need a torisaki code: the page code when the
					// page item is torisaki, else the key of the first torisaki line slot, else
					// empty.
					if (itemKind == MDASetting.GROUPKIND_SITEN ||
                        itemKind == MDASetting.GROUPKIND_HASSOSAKI)
					{
						if (mdaSetting.PageItemKind == MDASetting.GROUPKIND_TORISAKI)
						{
							tskcod = pagcodTextBox.Text.TrimEnd();
						}
						else
						{
							for (int i = 0; i < lineCount; i++)
							{
								if (mdaSetting.LineItemKind[i] == MDASetting.GROUPKIND_TORISAKI)
								{
									tskcod = (string)syukeiRec.key[i];
									break;
								}
							}
						}
					}
					// Right-aligns numeric codes (every kind except torisaki and product, whose
					// codes are strings) and the day or month names.
					if (offset == 0 && itemKind != MDASetting.GROUPKIND_TORISAKI && itemKind != MDASetting.GROUPKIND_SYOHIN
						|| offset == 1 && (itemKind == MDASetting.GROUPKIND_HIZUKE || itemKind == MDASetting.GROUPKIND_DATEMONTH))
					{
						align = 1; // Far
					}

					return GetItemName(itemKind, syukeiRec.key[item], tskcod)[offset];
				}
				if (offset == 1)
				{
					// The subtotal label goes in the second slot's name field, the grand total in
					// the first slot's; every other field of these rows stays blank.
					if (syukeiRec.recdid == 98 && item == 1 || syukeiRec.recdid == 99 && item == 0)
					{
						align = 2; // Center
						return syukeiRec.recdid != 98 ? "合計" : "小計";
					}
				}
				return null;
			}
			// Example: two line slots give 8 line fields, so field 9 shows lineTitle[1].
			int k = fieldIndex - (lineCount * 4);
			align = 2; // Center
			return lineTitle[k];
		}

		/// <summary>
		/// Each column holds ydisp blocks of eight fields (anchor plus seven measures), so
		/// fieldIndex splits into measure col, column item and year block. Example: ydisp 2 and
		/// fieldIndex 21 give col 5 (genka), column 1, block 0.
		/// </summary>
		public string GetDataFieldText(MDASYUKEIREC syukeiRec, int fieldIndex)
		{
			int ydisp = 1 + (mdaSetting.ZennenDisp ? 1 : 0) + (mdaSetting.ZougenGakuDisp ? 1 : 0) + (mdaSetting.ZougenRituDisp ? 1 : 0);

			int col = fieldIndex % 8;
			int item = fieldIndex / (ydisp * 8);
			int year = (fieldIndex % (ydisp * 8)) / 8;

			// Blocks exist only for shown groups, so the block number is mapped to the year slot:
			// 0 current, 1 prior, 2 change, 3 change rate. Example: prior year and change rate
			// shown without change amount gives ydisp 3, and block 2 becomes slot 3.
			if (year > 0 && !mdaSetting.ZennenDisp) year++;
			if (year > 1 && !mdaSetting.ZougenGakuDisp) year++;

			// Anchor fields and the trailing filler have no text.
			if (col == 0 || item >= columnCount) return null;

			if (year != 3)
			{
				switch (col)
				{
					case 1: return MyApplication.SuryoString(syukeiRec.suryo[year][item]);
					// Format #,###,### prints zero as an empty string, which the draw handler
					// skips, so zero cells stay blank.
					case 2: return syukeiRec.zeinuki[year][item].ToString("#,###,###");
					case 3: return syukeiRec.syohize[year][item].ToString("#,###,###");
					case 4: return syukeiRec.zeikomi[year][item].ToString("#,###,###");
					case 5: return syukeiRec.genka[year][item].ToString("#,###,###");
					case 6: return syukeiRec.arariGaku[year][item].ToString("#,###,###");
					// decimal.MaxValue marks a rate with no value; it falls through to ----.
					case 7: if (syukeiRec.arariRitu[year][item] != decimal.MaxValue)
							return syukeiRec.arariRitu[year][item].ToString("##0.0");
						break;
				}
			}
			else
			{
				// In the change-rate slot each measure is shown as a rate with one decimal, or
				// ---- when it holds decimal.MaxValue; the gross-profit rate cell shows nothing.
				switch (col)
				{
					case 1: if (syukeiRec.suryo[year][item] != decimal.MaxValue)
							return syukeiRec.suryo[year][item].ToString("##0.0");
						break;
					case 2: if (syukeiRec.zeinuki[year][item] != decimal.MaxValue)
							return syukeiRec.zeinuki[year][item].ToString("##0.0");
						break;
					case 3: if (syukeiRec.syohize[year][item] != decimal.MaxValue)
							return syukeiRec.syohize[year][item].ToString("##0.0");
						break;
					case 4: if (syukeiRec.zeikomi[year][item] != decimal.MaxValue)
							return syukeiRec.zeikomi[year][item].ToString("##0.0");
						break;
					case 5: if (syukeiRec.genka[year][item] != decimal.MaxValue)
							return syukeiRec.genka[year][item].ToString("##0.0");
						break;
					case 6: if (syukeiRec.arariGaku[year][item] != decimal.MaxValue)
							return syukeiRec.arariGaku[year][item].ToString("##0.0");
						break;
					case 7: return "";
				}
			}
			return "----";
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// Disposes the component container, which holds the print menu, before the base form
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the top panel with the condition button, period label and page selector, the
		/// bottom panel with recalculation, print, file and close buttons, and the scroll window
		/// filling the rest with its four draw events. InitView replaces the initial texts and
		/// sizes of the page boxes. KeyPreview is on, so the form's KeyPress handler sees keys
		/// before the focused control.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.printButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.irisuTextBox = new FenviVan.NumericTextBox();
            this.kikakuTextBox = new FenviVan.MultiByteTextBox();
            this.pagcodNumericBox = new FenviVan.NumericTextBox();
            this.nextButton = new System.Windows.Forms.Button();
            this.prevButton = new System.Windows.Forms.Button();
            this.pageButton = new System.Windows.Forms.Button();
            this.pageLabel = new System.Windows.Forms.Label();
            this.pagnamTextBox = new FenviVan.MultiByteTextBox();
            this.pagcodTextBox = new System.Windows.Forms.TextBox();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printbatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileButton = new System.Windows.Forms.Button();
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
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.irisuTextBox);
            this.topPanel.Controls.Add(this.kikakuTextBox);
            this.topPanel.Controls.Add(this.pagcodNumericBox);
            this.topPanel.Controls.Add(this.nextButton);
            this.topPanel.Controls.Add(this.prevButton);
            this.topPanel.Controls.Add(this.pageButton);
            this.topPanel.Controls.Add(this.pageLabel);
            this.topPanel.Controls.Add(this.pagnamTextBox);
            this.topPanel.Controls.Add(this.pagcodTextBox);
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 0;
            // 
            // irisuTextBox
            // 
            this.irisuTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.irisuTextBox.Format = "#,###,###";
            this.irisuTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.irisuTextBox.Location = new System.Drawing.Point(856, 4);
            this.irisuTextBox.MaxLength = 9;
            this.irisuTextBox.Name = "irisuTextBox";
            this.irisuTextBox.ReadOnly = true;
            this.irisuTextBox.Sign = false;
            this.irisuTextBox.Size = new System.Drawing.Size(87, 22);
            this.irisuTextBox.TabIndex = 10;
            this.irisuTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.irisuTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // kikakuTextBox
            // 
            this.kikakuTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kikakuTextBox.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.kikakuTextBox.Location = new System.Drawing.Point(720, 4);
            this.kikakuTextBox.MaxLength = 16;
            this.kikakuTextBox.Name = "kikakuTextBox";
            this.kikakuTextBox.ReadOnly = true;
            this.kikakuTextBox.Size = new System.Drawing.Size(136, 22);
            this.kikakuTextBox.TabIndex = 9;
            // 
            // pagcodNumericBox
            // 
            this.pagcodNumericBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pagcodNumericBox.Format = "####";
            this.pagcodNumericBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.pagcodNumericBox.Location = new System.Drawing.Point(389, 4);
            this.pagcodNumericBox.MaxLength = 4;
            this.pagcodNumericBox.Name = "pagcodNumericBox";
            this.pagcodNumericBox.Sign = false;
            this.pagcodNumericBox.Size = new System.Drawing.Size(62, 22);
            this.pagcodNumericBox.TabIndex = 8;
            this.pagcodNumericBox.Text = "9999";
            this.pagcodNumericBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pagcodNumericBox.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.pagcodNumericBox.DoubleClick += new System.EventHandler(this.pageButton_Click);
            this.pagcodNumericBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg051Form_KeyPress);
            this.pagcodNumericBox.Leave += new System.EventHandler(this.pagcodNumericBox_Leave);
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nextButton.Location = new System.Drawing.Point(990, 4);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(22, 22);
            this.nextButton.TabIndex = 7;
            this.nextButton.TabStop = false;
            this.nextButton.Text = "▼";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // prevButton
            // 
            this.prevButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prevButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.prevButton.Location = new System.Drawing.Point(968, 4);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(22, 22);
            this.prevButton.TabIndex = 6;
            this.prevButton.TabStop = false;
            this.prevButton.Text = "▲";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // pageButton
            // 
            this.pageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageButton.Location = new System.Drawing.Point(946, 4);
            this.pageButton.Name = "pageButton";
            this.pageButton.Size = new System.Drawing.Size(22, 22);
            this.pageButton.TabIndex = 5;
            this.pageButton.TabStop = false;
            this.pageButton.Text = "...";
            this.pageButton.UseVisualStyleBackColor = true;
            this.pageButton.Click += new System.EventHandler(this.pageButton_Click);
            // 
            // pageLabel
            // 
            this.pageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageLabel.AutoSize = true;
            this.pageLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabel.Location = new System.Drawing.Point(337, 7);
            this.pageLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Size = new System.Drawing.Size(52, 15);
            this.pageLabel.TabIndex = 2;
            this.pageLabel.Text = "項目名";
            // 
            // pagnamTextBox
            // 
            this.pagnamTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pagnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.pagnamTextBox.Location = new System.Drawing.Point(520, 4);
            this.pagnamTextBox.MaxLength = 40;
            this.pagnamTextBox.Name = "pagnamTextBox";
            this.pagnamTextBox.ReadOnly = true;
            this.pagnamTextBox.Size = new System.Drawing.Size(200, 22);
            this.pagnamTextBox.TabIndex = 4;
            this.pagnamTextBox.TabStop = false;
            // 
            // pagcodTextBox
            // 
            this.pagcodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pagcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.pagcodTextBox.Location = new System.Drawing.Point(451, 4);
            this.pagcodTextBox.MaxLength = 8;
            this.pagcodTextBox.Name = "pagcodTextBox";
            this.pagcodTextBox.Size = new System.Drawing.Size(69, 22);
            this.pagcodTextBox.TabIndex = 3;
            this.pagcodTextBox.Text = "99999999";
            this.pagcodTextBox.DoubleClick += new System.EventHandler(this.pageButton_Click);
            this.pagcodTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg051Form_KeyPress);
            this.pagcodTextBox.Leave += new System.EventHandler(this.pagcodTextBox_Leave);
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
            this.bottomPanel.TabIndex = 2;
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
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            // 
            // printMenu
            // 
            this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printThisMenuItem,
            this.printbatchMenuItem});
            this.printMenu.Name = "printMenu";
            this.printMenu.Size = new System.Drawing.Size(209, 48);
            // 
            // printThisMenuItem
            // 
            this.printThisMenuItem.Name = "printThisMenuItem";
            this.printThisMenuItem.Size = new System.Drawing.Size(208, 22);
            this.printThisMenuItem.Text = "この集計表を印刷";
            this.printThisMenuItem.Click += new System.EventHandler(this.printThisMenuItem_Click);
            // 
            // printbatchMenuItem
            // 
            this.printbatchMenuItem.Name = "printbatchMenuItem";
            this.printbatchMenuItem.Size = new System.Drawing.Size(208, 22);
            this.printbatchMenuItem.Text = "条件指定で集計表を印刷";
            this.printbatchMenuItem.Click += new System.EventHandler(this.printbatchMenuItem_Click);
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
            // Prg051Form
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
            this.Name = "Prg051Form";
            this.Text = "多次元分析表";
            this.Shown += new System.EventHandler(this.Prg051Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg051Form_KeyPress);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.printMenu.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
