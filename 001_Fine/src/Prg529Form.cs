/*
 * Loads a customer's comma-separated order file into a grid of shipment rows and keeps a
 * tab-separated working copy under the user settings folder. The user edits the shipped quantity,
 * shortage reason and case number of each row, then writes a shipping file, label and seal CSVs,
 * printed labels and reports, and sales records in the hanbai table. LoadNewData or RestoreData
 * fill syukkaRecList and header, and ShowData sizes the grid. The scrollWnd draw handlers render
 * rows according to itemDefArray, and BeginEdit/EndEdit move values between an overlay editor and
 * the current row, setting dataModified. SaveData writes the working copy back before another file
 * is opened and when the form closes. GetHanbaiRec turns one row into a HANBAIREC, which the
 * status check, sales posting, exports and print lists all build on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using Microsoft.VisualBasic.FileIO;

using FenviVan;
using MimeKit;
using MapleReport;

namespace Fine
{
	/// <summary>
	/// Prg529Form の概要の説明です。
	/// </summary>
	public class Prg529Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Describes one column of the order file. The type chooses how scrollWnd_DrawData parses
		/// and aligns the text, length and comma set the column width, and visible decides whether
		/// the grid shows it.
		/// </summary>
		private class ITEMDEF
		{
			public string	itmnam;
			public Type		type;
			/// <summary>
			/// Width in character units before the title is considered. With comma set the
			/// constructor widens it by (length-1)/3 to leave room for separators, so 5 becomes 6.
			/// </summary>
			public byte		length;
			public bool		comma;
			public bool		visible;

			public ITEMDEF(string itmnam, Type type, byte length, bool comma, bool visible)
			{
				this.itmnam = itmnam;
				this.type = type;
				this.length = length;
				this.comma = comma;
				this.visible = visible;
			}
		}

		/// <summary>
		/// Exactly 36 entries, and entry i describes column[i] of SYUKKAREC and field i of the
		/// order file. The COL_ constants index into this order, so inserting or moving an entry
		/// shifts every one of them.
		/// </summary>
		private ITEMDEF[] itemDefArray = new ITEMDEF[] {
			new ITEMDEF("バージョン番号",		typeof(int),		3,	false,	false),
			new ITEMDEF("取引先コード",			typeof(int),		6,	false,	false),
			new ITEMDEF("取引先名",				typeof(string),		20,	false,	false),
			new ITEMDEF("店舗発注日",			typeof(DateTime),	8,	false,	false),
			new ITEMDEF("納品日",				typeof(DateTime),	8,	false,	true),
			new ITEMDEF("コード",				typeof(int),		5,	false,	true),
			new ITEMDEF("センター名",			typeof(string),		16,	false,	true),
			new ITEMDEF("納品日",				typeof(DateTime),	8,	false,	true),
			new ITEMDEF("コード",				typeof(int),		5,	false,	true),
			new ITEMDEF("店舗名",				typeof(string),		16,	false,	true),
			new ITEMDEF("伝票番号",				typeof(int),		10,	false,	true),
			new ITEMDEF("行番号",				typeof(int),		1,	false,	false),
			new ITEMDEF("商品コード",			typeof(string),		15,	false,	false),
			new ITEMDEF("JANコード",			typeof(string),		13,	false,	true),
			new ITEMDEF("商品名",				typeof(string),		40,	false,	true),
			new ITEMDEF("分類コード",			typeof(string),		5,	false,	false),
			new ITEMDEF("不定貫区分",			typeof(int),		1,	false,	false),
			new ITEMDEF("発注区分",				typeof(int),		1,	false,	false),
			new ITEMDEF("伝票区分",				typeof(int),		2,	false,	false),
			new ITEMDEF("発注数量",				typeof(int),		5,	true,	true),
			new ITEMDEF("出荷数量",				typeof(int),		5,	true,	true),
			new ITEMDEF("欠品数量",				typeof(int),		5,	true,	true),
			new ITEMDEF("数量単位区分",			typeof(int),		2,	false,	false),
			new ITEMDEF("入数",					typeof(int),		4,	false,	false),
			new ITEMDEF("発注単位数量",			typeof(int),		5,	false,	false),
			new ITEMDEF("出荷重量",				typeof(decimal),	7,	false,	false),
			new ITEMDEF("重量単位区分",			typeof(int),		2,	false,	false),
			new ITEMDEF("原単価",				typeof(decimal),	5,	false,	false),
			new ITEMDEF("原価金額",				typeof(decimal),	7,	false,	false),
			new ITEMDEF("売単価",				typeof(int),		5,	false,	false),
			new ITEMDEF("売価金額",				typeof(int),		7,	false,	false),
			new ITEMDEF("単価単位区分",			typeof(int),		2,	false,	false),
			new ITEMDEF("欠品理由区分",			typeof(int),		2,	false,	true),
			new ITEMDEF("産地",					typeof(string),		50,	false,	false),
			new ITEMDEF("ロット番号",			typeof(string),		41,	false,	false),
			new ITEMDEF("規格",					typeof(decimal),	7,	false,	false),
		};

		/// <summary>
		/// One order line. column holds the file's 36 fields as raw text, with dates as yyyyMMdd
		/// and numbers unformatted. caseno is kept apart because it is not part of the order file.
		/// cntcod and stncod are scratch values that the export methods fill just before sorting or
		/// grouping.
		/// </summary>
		public class SYUKKAREC
		{
			/// <summary>
			/// LoadNewData replaces this array with the parser's array, which it has already
			/// checked to have 36 fields.
			/// </summary>
			public string[] column = new string[36];
			public int caseno;
			public int cntcod;		// ラベル作成用（コード単位）
			public short stncod;	// ラベル作成用（コード単位）
		}

		/// <summary>
		/// Fixed at 1. Used as the key in master lookups and as the index into the condition arrays
		/// bgnstn, endstn and hizuke.
		/// </summary>
		private byte tskkbn = 1;
		/// <summary>
		/// Customer code. The constructor sets a default and lets a /T argument override it.
		/// </summary>
		private string tskcod = "";

		/// <summary>
		/// Header fields of the loaded file. There are 36 from an order file and 37 from a working
		/// copy, and the writers emit only the first 36 followed by their own case-number title.
		/// </summary>
		private string[] header;
		private Font drawFont;

		private ScrollWndField scrollWndField;

		/// <summary>
		/// Folder holding the .quarinor working copies. It is set in Prg529Form_Load, before
		/// GetDataFileName can be used.
		/// </summary>
		private string dataFolder = "";
		/// <summary>
		/// Base name, without folder or extension, of the current order file. It names the working
		/// copy through GetDataFileName.
		/// </summary>
		private string dataName = "";

		private List<SYUKKAREC> syukkaRecList = new List<SYUKKAREC>();

		private TorisakiMst	torisakiMst = new TorisakiMst();
		private SitenMst	sitenMst = new SitenMst();
		private HanbaiDat	hanbaiDat = new HanbaiDat();

		private TORISAKIREC	torisakiRec = new TORISAKIREC();

		/// <summary>
		/// Parsed from torisakiRec.optstr. It remembers the last import and export paths and is
		/// written back on close only when optionModified is set.
		/// </summary>
		private TorisakiOption torisakiOption;
		private bool optionModified = false;
		/// <summary>
		/// Set by EndEdit and LoadNewData and cleared by SaveData and RestoreData. SaveData does
		/// nothing while it is false.
		/// </summary>
		private bool dataModified = false;

		/// <summary>
		/// Row whose value the overlay editor shows, or -1 when no editor is open.
		/// </summary>
		private int currentIndex = -1;
		/// <summary>
		/// Data field being edited: COL_SURYO, COL_KEPPIN or COL_CASENO, or -1 for none. BeginEdit
		/// and the key handler use it to pick the editor and the next field.
		/// </summary>
		private int currentColumn = -1;

		/// <summary>
		/// These constants serve both as column[] indexes and as scrollWndField.DataFields indexes,
		/// because the constructor adds one data field per itemDefArray entry in order. COL_CASENO
		/// is one past the last file column, so it also equals the file's field count.
		/// </summary>
		private const int COL_CENTER = 5;
		private const int COL_TEMPO = 8;
		private const int COL_HATCHU = 19;
		private const int COL_SURYO = 20;
		private const int COL_FUSOKU = 21;
		private const int COL_KEPPIN = 32;
		private const int COL_CASENO = 36;

		//--------------------------------------
		//	常総JYOSOU店取引先コード
		//--------------------------------------
		private int[] JYOSOU;

		/// <summary>
		/// Set when the editor's text or selection changes and cleared in BeginEdit. EndEdit copies
		/// the editor value back only while it is true.
		/// </summary>
		private bool editModified = false;

		public Prg529Form(string[] args)
		{
			// Default customer code, used when no /T argument is given.
			tskcod = "1550";
			// Accepts the prefix in any case, so "/t2000" selects customer code "2000".
			foreach (string arg in args) {
				if (arg.StartsWith("/T", StringComparison.CurrentCultureIgnoreCase)) {
					tskcod = arg.Substring(2);
				}
			}

			InitializeComponent();
			// Center codes compared against row center codes in the exports. Rows with these
			// centers are left out of the first export and are the only ones written by
			// exportSCMLabelMenuItem2_Click.
			JYOSOU = new int[] {
				9024,	// みらい
				9112,	// 両毛支援
				9113,	// 東関東支援
			};
			// A fixed-pitch font lets column widths be counted in characters.
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11.0f, GraphicsUnit.Point));

			Graphics gr = scrollWnd.CreateGraphics();
			// One character's width is measured as the difference between "MM" and "M", which
			// cancels the padding MeasureString adds. Row height is 1.4 line heights plus 1; a
			// 15-pixel line gives 15*14/10+1 = 22.
			int unitWidth = (int) gr.MeasureString("MM", drawFont).Width - (int) gr.MeasureString("M", drawFont).Width;
			int unitHeight = (int) gr.MeasureString("M", drawFont).Height * 14 / 10 + 1;

			scrollWndField = new ScrollWndField(unitWidth, unitHeight);
			scrollWndField.AddNameTitleField("H", 0, 0, 1, 2, 0, 0, 0, 0, "", true);
			scrollWndField.AddNameField("H", 0, 0, 1, 1, 0, 0, 0, 0, "", true);

			// Shift_JIS byte counts make each full-width title character count as two width units.
			Encoding enc = Encoding.GetEncoding("Shift_JIS");
			for (int i = 0; i < itemDefArray.Length; i++) {
				ITEMDEF itemDef = itemDefArray[i];
				// Worked example for 発注数量: length 5 with commas gives 5 + 4/3 = 6, but the title's
				// four full-width characters need 8 bytes, so the width is 8 and the field is 9
				// units wide.
				int width = itemDef.length;
				if (itemDef.comma) width += (width - 1) / 3;
				if (width < enc.GetByteCount(itemDef.itmnam)) width = enc.GetByteCount(itemDef.itmnam);
				// The group title spans 33 units: 納品日 needs 8+1, コード needs 6+1 and センター名 needs
				// 16+1, and the same sums hold for the 店舗 group starting at index 7.
				if (i == 4) {
					scrollWndField.AddDataTitleField("H", 0, 0, 33, 1, 1, 0, 1, 0, "センター", true);
				}
				if (i == 7) {
					scrollWndField.AddDataTitleField("H", 0, -1, 33, 1, 1, 0, 1, 0, "店舗", true);
				}
				// Fields 4 to 9 sit beneath the two group titles, so they are added with 1 where
				// the other title fields use 2. Field 10 follows the group with the same -1 offset
				// that the 店舗 group title uses.
				if (i == 4 || i == 7) {
					scrollWndField.AddDataTitleField("V", 0, 0, width + 1, 1, 0.3, 0, 0.3, 0, itemDef.itmnam, itemDef.visible);
				} else if (i == 5 || i == 6 || i == 8 || i == 9) {
					scrollWndField.AddDataTitleField("H", 0, 0, width + 1, 1, 0.3, 0, 0.3, 0, itemDef.itmnam, itemDef.visible);
				} else if (i == 10) {
					scrollWndField.AddDataTitleField("H", 0, -1, width + 1, 2, 0.3, 0, 0.3, 0, itemDef.itmnam, itemDef.visible);
				} else {
					scrollWndField.AddDataTitleField("H", 0, 0, width + 1, 2, 0.3, 0, 0.3, 0, itemDef.itmnam, itemDef.visible);
				}
				// Data fields are added one per entry with no extras in between. This keeps
				// DataFields index j equal to column index j, which the draw code, GetFieldIndex
				// and BeginEdit depend on. Title fields include the two group titles, so their
				// indexes do not line up this way.
				scrollWndField.AddDataField("H", 0, 0, width + 1, 1, 0.3, 0, 0.3, 0, itemDef.itmnam, itemDef.visible);
			}

			// Case-number column at data field index 36, followed by a zero-width filler. The draw
			// handlers stretch the filler to the window's right edge.
			scrollWndField.AddDataTitleField("H", 0, 0, 7, 2, 0.3, 0, 0.3, 0, "梱包№", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 0, 2, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "梱包№", true);
			scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

			scrollWndField.RecalcLayout();

			scrollWnd.HeaderHeight = unitHeight * 2;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = unitWidth;
			scrollWnd.DataUnitHeight = unitHeight;
			// Rounds the layout width up to whole units; a DataWidth of 1001 with a unit of 10
			// gives 1000/10+1 = 101.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);

			numericBox.Font = drawFont;

			// Eleven entries. Index 0 is blank, 1 to 9 match shortage reason codes, and index 10
			// stands for every code of 10 or above. EndEdit saves index 10 as 99 and the draw code
			// maps any code of 10 or more back to 10.
			keppinComboBox.Items.Add("");
			keppinComboBox.Items.Add("発注取消");
			keppinComboBox.Items.Add("該当商品なし");
			keppinComboBox.Items.Add("製造中止");
			keppinComboBox.Items.Add("納入業者品切");
			keppinComboBox.Items.Add("契約違い");
			keppinComboBox.Items.Add("発売前");
			keppinComboBox.Items.Add("メーカー品切");
			keppinComboBox.Items.Add("メーカー直送");
			keppinComboBox.Items.Add("発注単位違い");
			keppinComboBox.Items.Add("その他");
		}

		//--------------------------------------
		//	ロード
		//--------------------------------------
		private void Prg529Form_Load(object sender, System.EventArgs e)
		{

			// ユーザデータフォルダ
			dataFolder = Path.Combine(UserSetting.UserSettingFolder, "quarinor");
			// Creating a folder that already exists does nothing, so this is safe to call on each
			// load.
			Directory.CreateDirectory(dataFolder);

			// Without the customer record there are no options or rounding rules, so the form
			// closes at once.
			if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod)) {
				ApplicationMessage.ShowErrorMessage(string.Format("得意先コード[{0}]は登録されていません", tskcod));
				Close();
				return;
			}
			torisakiOption = new TorisakiOption(torisakiRec.optstr);

			// ダイアログを開く
			dataName = Path.GetFileNameWithoutExtension(torisakiOption.importFile1);
			// Reopens the working copy of the last imported order file, since LoadNewData deletes
			// the imported file itself. If no import path was saved, dataName is empty,
			// GetDataFileName returns "" and the grid stays empty.
			RestoreData();
			ShowData();
		}

		//--------------------------------------
		//	クローズ
		//--------------------------------------
		private void Prg529Form_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Options are saved only after an export or import has recorded a new path.
			if (optionModified) {
				torisakiRec.optstr = torisakiOption.ToString();
				torisakiMst.UpdateRecord(torisakiRec);
			}

			// データがあれば保存
			SaveData();

			// １か月以上アクセスしていないデータは削除
			DateTime deadline = DateTime.Today.AddDays(-30);
			// Removes working copies not read for 30 days. The copy just saved was accessed
			// moments ago, so it stays.
			foreach (string path in Directory.GetFiles(dataFolder, "*.quarinor", System.IO.SearchOption.TopDirectoryOnly)) {
				if (File.GetLastAccessTime(path) < deadline) File.Delete(path);
			}
		}

		//--------------------------------------
		//	発注データ ボタン
		//--------------------------------------
		private void dataButton_Click(object sender, System.EventArgs e)
		{
			// Each of the three buttons only opens its drop-down menu; the work is done in the
			// menu items' handlers.
			dataMenu.Show(topPanel, new Point(dataButton.Left, dataButton.Bottom), ToolStripDropDownDirection.BelowRight);
		}

		//--------------------------------------
		//	印刷 ボタン
		//--------------------------------------
		private void printButton_Click(object sender, System.EventArgs e)
		{
			printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		//--------------------------------------
		//	ファイル ボタン
		//--------------------------------------
		private void fileButton_Click(object sender, System.EventArgs e)
		{
			fileMenu.Show(bottomPanel, fileButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		//--------------------------------------
		//	終了 ボタン
		//--------------------------------------
		private void closeButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Paints the titles of the left name column, which never scrolls horizontally.
		/// </summary>
		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO field in scrollWndField.NameTitleFields) {
				if (field.Visible) {
					scrollWnd.DrawFrame(e.Graphics, field.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
					scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, field.TextRect, StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}

		/// <summary>
		/// Paints the column titles shifted by the horizontal scroll offset.
		/// </summary>
		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			for (int i = 0; i < scrollWndField.DataTitleFields.Count; i++) {
				ScrollWndField.FIELDINFO field = scrollWndField.DataTitleFields[i];
				if (field.Visible) {
					Rectangle frameRect = field.FrameRect;
					Rectangle textRect = field.TextRect;
					frameRect.X += e.Offset.X;
					textRect.X += e.Offset.X;
					// A zero-width field is stretched to the right edge. With Left at 900 in a
					// 1016-pixel window it gets width 116, and a field starting beyond the window
					// keeps width 0.
					if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
						frameRect.Width = scrollWnd.Width - frameRect.Left;
					}
					scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
					scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}

		/// <summary>
		/// Paints only background frames in the name column, using the cursor colour for the
		/// selected row. Despite its name, x tracks the vertical position.
		/// </summary>
		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			int x = e.DrawRect.Y;
			for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++) {
				Brush backBrush = (i == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
				for (int j = 0; j < scrollWndField.NameFields.Count; j++) {
					ScrollWndField.FIELDINFO field = scrollWndField.NameFields[j];
					if (field.Visible) {
						Rectangle frameRect = field.FrameRect;
						Rectangle textRect = field.TextRect;
						frameRect.Y += x;
						textRect.Y += x;
						scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.None);
					}
				}
				x += e.DrawRect.Height;
			}
		}

		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int x = e.DrawRect.Y;
			for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++) {
				// Rows past the end of the list are drawn as empty frames.
				SYUKKAREC syukkaRec = (i < syukkaRecList.Count) ? syukkaRecList[i] : null;
				Brush backBrush = (i == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
				Brush textBrush = (i == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
				for (int j = 0; j < scrollWndField.DataFields.Count; j++) {
					ScrollWndField.FIELDINFO field = scrollWndField.DataFields[j];
					if (field.Visible) {
						Rectangle frameRect = field.FrameRect;
						Rectangle textRect = field.TextRect;
						frameRect.X += e.Offset.X;
						frameRect.Y += x;
						textRect.X += e.Offset.X;
						textRect.Y += x;
						if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
							frameRect.Width = scrollWnd.Width - frameRect.Left;
						}
						scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.None);

						if (syukkaRec != null) {
							// Columns 0 to 35 are formatted by their ITEMDEF type; the shortage
							// reason and the case number are handled below.
							if (j < COL_CASENO && j != COL_KEPPIN) {
								ITEMDEF itemDef = itemDefArray[j];
								if (itemDef.type == typeof(string)) {
									scrollWnd.DrawText(e.Graphics, syukkaRec.column[j], drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
								}
								// Stored dates are yyyyMMdd text shown as yy/MM/dd; empty dates
								// are drawn blank.
								if (itemDef.type == typeof(DateTime) && syukkaRec.column[j] != string.Empty) {
									DateTime date = DateTime.ParseExact(syukkaRec.column[j], "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
									scrollWnd.DrawText(e.Graphics, MyApplication.GetDateString(date, "yy/MM/dd"), drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
								}
								if (itemDef.type == typeof(int) || itemDef.type == typeof(decimal)) {
									// Empty numbers show as 0. "1234" in a comma column shows as
									// "1,234", and a decimal column shows "12.5" as "12.50".
									decimal num = (syukkaRec.column[j] == string.Empty) ? 0 : decimal.Parse(syukkaRec.column[j]);
									string format = itemDef.comma ? "#,##0" : "#0";
									if (itemDef.type == typeof(decimal)) format += ".00";
									scrollWnd.DrawText(e.Graphics, num.ToString(format), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								}
							}
							if (j == COL_KEPPIN) {
								// Shows the reason text instead of the code, so a stored 99 shows
								// the last entry, その他.
								int keppinKbn = (syukkaRec.column[COL_KEPPIN] == string.Empty) ? 0 : int.Parse(syukkaRec.column[COL_KEPPIN]);
								string keppinKbnstr = (string) keppinComboBox.Items[(keppinKbn < 10) ? keppinKbn : 10];
								scrollWnd.DrawText(e.Graphics, keppinKbnstr, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
							}
							if (j == COL_CASENO) {
								// The "#" format turns 0 into an empty string, so rows with no
								// case number show nothing.
								scrollWnd.DrawText(e.Graphics, syukkaRec.caseno.ToString("#"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
							}
						}
					}
				}
				x += e.DrawRect.Height;
			}
		}

		/// <summary>
		/// Closes the editor on the old row and reopens it in the same column on the new row, which
		/// is how key navigation keeps editing going.
		/// </summary>
		private void scrollWnd_RowIndexChanged(object sender, System.EventArgs e)
		{
			EndEdit();
			BeginEdit();
		}

		private void scrollWnd_DataPositionChanging(object sender, System.EventArgs e)
		{
			// Closes the editor before scrolling so it is not left over a different row.
			EndEdit();
		}

		private void scrollWnd_DataPositionChanged(object sender, System.EventArgs e)
		{
			EndEdit();
			BeginEdit();
		}

		private void scrollWnd_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			EndEdit();

			// Reset so that only a click on an editable field opens an editor.
			currentColumn = -1;

			int index = 0;
			int type = 0;
			Rectangle indexRect = new Rectangle();
			// Runs only when GetPointDataInfo returns 3 for the click point.
			if (scrollWnd.GetPointDataInfo(e.Location, ref index, ref type, ref indexRect) == 3) {
				int rowIndex = scrollWnd.SelectedRowIndex;
				SYUKKAREC syukkaRec = (rowIndex < 0 || rowIndex >= syukkaRecList.Count) ? null : syukkaRecList[rowIndex];

				Point point = e.Location;
				// Converts the click into single-row layout coordinates. X drops the name column
				// width and adds the scroll offset; with NameWidth 200, DataPos.X 10 and unit 8, X
				// 500 becomes 380. Y becomes the offset within its row.
				point.X -= scrollWnd.NameWidth - scrollWnd.DataPos.X * scrollWnd.DataUnitWidth;
				point.Y = (point.Y - scrollWnd.HeaderHeight) % scrollWnd.DataUnitHeight;
				int fieldIndex =  GetFieldIndex(point);
				if (e.Button == MouseButtons.Left && syukkaRec != null) {
					// Only shipped quantity, shortage reason and case number can be edited.
					if (fieldIndex == 20 || fieldIndex == 32 || fieldIndex == COL_CASENO) {
						currentColumn = fieldIndex;
						BeginEdit();
					}
				}
			}
		}

		private void loadNewDataMenuItem_Click(object sender, System.EventArgs e)
		{
			// Saves unsaved edits to the current working copy before another file replaces the
			// list.
			SaveData();
			LoadNewData();
			ShowData();
		}

		private void loadExistDataMenuItem_Click(object sender, System.EventArgs e)
		{
			FileSelectDialog dlg = new FileSelectDialog("既存発注データの選択", dataFolder, "*.quarinor", true);
			// Cancelling leaves the current data loaded and unsaved.
			if (dlg.ShowDialog() != DialogResult.OK) return;
			SaveData();
			dataName = Path.GetFileNameWithoutExtension(dlg.SelectedFileName);
			RestoreData();
			ShowData();
		}

		//--------------------------------------
		//	ＳＣＭラベル 印刷
		//--------------------------------------
		private void printSCMLabelMenuItem_Click(object sender, System.EventArgs e)
		{
			Prg524Label printer = new Prg524Label();
			// Prints from the per-case list built by GetMeisaiRecList.
			printer.Print(tskcod, GetMeisaiRecList());
		}

		//--------------------------------------
		//	出荷明細書 印刷
		//--------------------------------------
		private void printMeisaihyoMenuItem_Click(object sender, System.EventArgs e)
		{
			Prg524Report printer = new Prg524Report();
			// Uses the same list as the label print, including its trailing total record.
			printer.Print(tskcod, GetMeisaiRecList());
		}

		//--------------------------------------
		//	ＳＣＭラベルデータのエクスポート
		//--------------------------------------
		private void exportSCMLabelMenuItem_Click(object sender, System.EventArgs e)
		{

			//--------------------------------------
			//	条件指定ダイアログ
			//--------------------------------------
			ConditionWnd cndwnd = new ConditionWnd(ConditionWnd.Usage.Export);
			// Asks for a branch range and export settings. The chosen values are read back from
			// MyApplication.Conditions after SaveConditions.
			cndwnd.AddPane(new ConditionPaneSiten(tskkbn, tskcod));
			cndwnd.AddPane(new ConditionPaneExport(tskkbn, tskcod, 1));
			ConditionDialog cnddlg = new ConditionDialog("A2ロジデータエクスポート", cndwnd);
			if (cnddlg.ShowDialog() != DialogResult.OK) return;
			cndwnd.SaveConditions();
			Conditions cnd = MyApplication.Conditions;

			//--------------------------------------
			//	出荷ファイル名を取得
			//--------------------------------------
			torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
			// Re-reads the customer record, so the export path comes from the stored options and
			// not from the in-memory torisakiOption.
			TorisakiOption opt = new TorisakiOption(torisakiRec.optstr);

			int ix = opt.exportFile2.LastIndexOf('.');
			if (ix < 0) ix = opt.exportFile2.Length;
			// Inserts a center and date placeholder before the extension; "out.csv" becomes
			// "out_{0:000}_{1:yyMMdd}.csv", and a name without a dot gets the suffix at its end.
			string filePath = opt.exportFile2.Substring(0, ix) + "_{0:000}_{1:yyMMdd}" + opt.exportFile2.Substring(ix);

			//--------------------------------------
			//	出荷データを取得
			//--------------------------------------
			List<SYUKKAREC> recList = new List<SYUKKAREC>();
			SITENREC siten = new SITENREC();
			for (int i = 0; i < syukkaRecList.Count; i++) {
				SYUKKAREC rec = syukkaRecList[i];
				// Only rows with a nonzero shipped quantity are exported.
				if (rec.column[COL_SURYO] != string.Empty && decimal.Parse(rec.column[COL_SURYO]) != 0) {
					rec.stncod = rec.column[COL_TEMPO] == string.Empty ? (short) 0 : short.Parse(rec.column[COL_TEMPO]);
					if (rec.stncod >= cnd.bgnstn[tskkbn]) {
						// An end branch of 0 means no upper limit.
						if (cnd.endstn[tskkbn] == 0 || rec.stncod <= cnd.endstn[tskkbn]) {
							rec.cntcod = rec.column[COL_CENTER] == string.Empty ? 0 : int.Parse(rec.column[COL_CENTER]);
							// Without a center code in the file, the branch master's zipcod serves
							// as the center.
							if (rec.cntcod == 0) {
								sitenMst.GetRecord(siten, tskkbn, tskcod, rec.stncod);
								rec.cntcod = siten.zipcod;
							}
							// Rows for the centers in JYOSOU are left to
							// exportSCMLabelMenuItem2_Click.
							if (!JYOSOU.Contains(rec.cntcod)) {
								recList.Add(rec);
							}
						}
					}
				}
			}

			//	センターコード、納入日、店舗コード、梱包№順にソート
			recList.Sort((SYUKKAREC a, SYUKKAREC b) => {
				int comp = a.cntcod - b.cntcod;
				if (comp != 0) return comp;
				// Column 7 is yyyyMMdd text, so ordinal string order is date order.
				comp = a.column[7].CompareTo(b.column[7]);
				if (comp != 0) return comp;
				comp = a.stncod - b.stncod;
				if (comp != 0) return comp;
				else return a.caseno - b.caseno;
			});

			//--------------------------------------
			//	ファイルに出力
			//--------------------------------------
			ProgressDialog dlg = new ProgressDialog("A2ロジデータエクスポート", 0, recList.Count);
			dlg.UpperMessage = "ファイルに出力中です...";
			dlg.CancelButtonEnabled = true;
			dlg.Start();

			int num = 0;
			// The list is sorted, so each (center, date) run becomes one file and each store run
			// within it becomes one line. The inner loops advance i, which the outer for statement
			// never does.
			for (int i = 0; i < recList.Count; /* none */ ) {
				int curCenter = recList[i].cntcod;
				string curDate = recList[i].column[7];
				using (StreamWriter writer = new StreamWriter(string.Format(filePath, curCenter, curDate), false, Encoding.GetEncoding("Shift_JIS"))) {
					writer.Write("配送先コード,配送先名,ケース,オリコン,不定形,店舗移動,販促品");
					writer.WriteLine();
					for (/* none */; (i < recList.Count && recList[i].cntcod == curCenter && recList[i].column[7] == curDate); /* none */) {
						short curTempo = recList[i].stncod;
						string curTempoNam = recList[i].column[9];
						int numCWP = 0;
						for (/* none */; (i < recList.Count && recList[i].cntcod == curCenter && recList[i].column[7] == curDate && recList[i].stncod == curTempo); /* none */) {
							// Skips every row of one case number. Store rows with cases 1,1,2,3
							// give numCWP = 3.
							for (int caseno = recList[i].caseno; (i < recList.Count && recList[i].cntcod == curCenter && recList[i].column[7] == curDate && recList[i].stncod == curTempo && recList[i].caseno == caseno); /* none */) {
								dlg.Value++;
								i++;
							}
							numCWP++;
						}
						// Store 12 is written as 1000012. The fields written are code, name, two
						// empties, the case count and two more empties, so the count lands under
						// the fifth title.
						writer.Write((1000000 + curTempo) + ",");
						writer.Write(curTempoNam + ",");
						writer.Write(",,");
						writer.Write(numCWP + ",");
						writer.Write(",");
						writer.WriteLine();
						// num counts store lines across all the files written.
						num++;
					}
				}
			}

			dlg.LowerMessage = string.Format("ファイルに {0} 件出力しました", num);
			dlg.WaitClose();
		}

		private void exportSCMLabelMenuItem2_Click(object sender, EventArgs e)
		{
			// This handler serves both RDC menu items, and the sender picks the title and whether
			// a center-code column is added.
			if (syukkaRecList.Count == 0) return;

			string message = (sender == exportSCMLabelMenuItem2) ? "常総RDCデータエクスポート" : "常総RDC(BMS)データエクスポート";

			// Pre-fills the delivery date condition with the first row's delivery date, or today
			// when it is empty.
			DateTime hizuke = (syukkaRecList[0].column[7] != string.Empty) ? DateTime.ParseExact(syukkaRecList[0].column[7], "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) : DateTime.Today;

			//--------------------------------------
			//	条件指定ダイアログ
			//--------------------------------------
			ConditionWnd cndwnd = new ConditionWnd(ConditionWnd.Usage.Export);
			cndwnd.AddPane(new ConditionPaneHizuke(tskkbn, ConditionPaneHizuke.HizukeType.Nouhin));
			cndwnd.AddPane(new ConditionPaneSiten(tskkbn, tskcod));
			cndwnd.AddPane(new ConditionPaneExport(tskkbn, tskcod, 0));
			MyApplication.Conditions.hizuke[tskkbn, (int)ConditionPaneHizuke.HizukeType.Nouhin] = hizuke;
			ConditionDialog cnddlg = new ConditionDialog(message, cndwnd);
			if (cnddlg.ShowDialog() != DialogResult.OK) return;
			cndwnd.SaveConditions();
			Conditions cnd = MyApplication.Conditions;
			// Reads the date back after the dialog, since the user may change it.
			hizuke = cnd.hizuke[tskkbn, (int)ConditionPaneHizuke.HizukeType.Nouhin];

			//--------------------------------------
			//	出荷ファイル名を取得
			//--------------------------------------
			torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
			TorisakiOption opt = new TorisakiOption(torisakiRec.optstr);
			string filePath = opt.exportFile1;

			//--------------------------------------
			//	配送店を取得
			//--------------------------------------
			List<HANBAIREC> haiList = new List<HANBAIREC>();
			HANBAIREC haiRec = new HANBAIREC();
			SITENREC siten = new SITENREC();
			for (int i = 0; i < syukkaRecList.Count; i++) {
				haiRec = GetHanbaiRec(syukkaRecList[i]);
				// Skips unshipped rows, rows for another delivery date and stores outside the
				// branch range; an end branch of 0 means no upper limit.
				if (haiRec.suryo == 0) continue;
				if (haiRec.nouhzk != hizuke) continue;
				if (haiRec.stncod < cnd.bgnstn[tskkbn]) continue;
				if (cnd.endstn[tskkbn] != 0 && haiRec.stncod > cnd.endstn[tskkbn]) continue;

				sitenMst.GetRecord(siten, tskkbn, tskcod, haiRec.stncod);
				// Keeps only stores whose branch center is in JYOSOU. A case number of 0 is
				// counted as case 1.
				if (JYOSOU.Contains(siten.zipcod)) {
					haiRec.bango = (syukkaRecList[i].caseno == 0) ? 1 : syukkaRecList[i].caseno;
					haiRec.msecod = siten.zipcod;
					haiList.Add((HANBAIREC) haiRec.Clone());
				}
			}
			// Returns without a message or file when nothing matches.
			if (haiList.Count == 0) return;

			//	配送店コード、梱包№順にソート
			haiList.Sort((HANBAIREC a, HANBAIREC b) => {
				int comp = a.stncod - b.stncod;
				if (comp != 0) return comp;
				else return a.bango - b.bango;
			});

			//--------------------------------------
			//	ファイルに出力
			//--------------------------------------
			ProgressDialog dlg = new ProgressDialog(message, 0, haiList.Count);
			dlg.UpperMessage = "ファイルに出力中です...";
			dlg.CancelButtonEnabled = true;
			dlg.Start();

			int num = 0;
			using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.GetEncoding("Shift_JIS"))) {
				writer.Write("企業名,店舗コード,店舗名,個口数,連番,取引先名,梱包番号");
				if (sender == exportSCMLabelMenuItem3) writer.Write(",センターコード");
				writer.WriteLine();
				for (int i = 0; i < haiList.Count; i++) {
					dlg.Value++;
					haiRec = haiList[i];
					// Writes one line per distinct (store, case) pair in the sorted list.
					if (i == 0 || haiRec.stncod != haiList[i - 1].stncod || haiRec.bango != haiList[i - 1].bango) {
						int numCWP = 0;
						// Counts the distinct case numbers of the line's store across the whole
						// list; store 5 with cases 1,1,2 gets 2 on both of its lines.
						for (int j = 0; j < haiList.Count; j++) {
							HANBAIREC rec2 = haiList[j];
							if (rec2.stncod == haiRec.stncod) {
								if (j == 0 || rec2.stncod != haiList[j - 1].stncod || rec2.bango != haiList[j - 1].bango) {
									numCWP++;
								}
							}
						}
						writer.Write("ミドリヤ,");
						writer.Write(haiRec.stncod.ToString("000") + ",");
						writer.Write(sitenMst.GetName(tskkbn, tskcod, haiRec.stncod) + ",");
						writer.Write(numCWP.ToString() + ",");
						writer.Write(haiRec.bango.ToString("00") + ",");
						writer.Write(MyApplication.SystemRec.syamei + ",");
						// A packing number from GetPakingNum with one extra "0" appended.
						writer.Write(GetPakingNum(haiRec.nouhzk, haiRec.stncod, haiRec.bango) + "0");
						// Only the BMS variant adds the center code, as four digits.
						if (sender == exportSCMLabelMenuItem3) writer.Write("," + haiRec.msecod.ToString("0000"));
						writer.WriteLine();
						num++;
					}
				}
			}

			dlg.LowerMessage = string.Format("ファイルに {0} 件出力しました", num);
			dlg.WaitClose();
		}

		private void exportSealDataMenuItem_Click(object sender, System.EventArgs e)
		{
			if (syukkaRecList.Count == 0) return;

			//--------------------------------------
			//	出荷ファイルをオープン
			//--------------------------------------
			SaveFileDialog fdlg = new SaveFileDialog();
			// Starts the dialog at the last seal file used, when there is one.
			if (torisakiOption.exportFile3 != string.Empty) {
				fdlg.FileName = Path.GetFileName(torisakiOption.exportFile3);
				fdlg.InitialDirectory = Path.GetDirectoryName(torisakiOption.exportFile3);
			}
			fdlg.Filter = "店舗シールファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
			fdlg.FilterIndex = 1;
			fdlg.Title = "店舗シールファイルを選択してください";
			fdlg.RestoreDirectory = true;
			if (fdlg.ShowDialog() != DialogResult.OK) return;

			//--------------------------------------
			//	配送店を取得
			//--------------------------------------
			List<SYUKKAREC> sealRecList = new List<SYUKKAREC>();
			foreach (var rec in syukkaRecList) {
				rec.stncod = short.Parse(rec.column[COL_TEMPO]);
				// Keeps the first row of each distinct store code with a linear search, so each
				// store appears once whatever the row order.
				int j = 0;
				for ( /* none */; j < sealRecList.Count; j++) {
					if (rec.stncod == sealRecList[j].stncod) break;
				}
				if (j == sealRecList.Count) {
					// As in the other exports, a missing center code falls back to the branch
					// master's zipcod.
					rec.cntcod = rec.column[COL_CENTER] == string.Empty ? 0 : int.Parse(rec.column[COL_CENTER]);
					if (rec.cntcod == 0) {
						SITENREC siten = new SITENREC();
						sitenMst.GetRecord(siten, tskkbn, tskcod, rec.stncod);
						rec.cntcod = siten.zipcod;
					}
					sealRecList.Add(rec);
				}
			}

			//	センターコード、店舗コード順でソート
			sealRecList.Sort((SYUKKAREC a, SYUKKAREC b) => {
				int comp = a.cntcod - b.cntcod;
				if (comp != 0) return comp;
				return a.stncod - b.stncod;
			});

			ProgressDialog dlg = new ProgressDialog("店舗シールファイルの作成", 0, sealRecList.Count);
			dlg.UpperMessage = "店舗シールファイルの作成中です...";
			dlg.CancelButtonEnabled = false;
			dlg.Start();

			//	企業コード,店舗コード,店舗名,区分1,区分2
			using (StreamWriter writer = new StreamWriter(fdlg.FileName, false, Encoding.GetEncoding("Shift_JIS"))) {
				foreach (var rec in sealRecList) {
					SITENREC siten = new SITENREC();
					// Uses the branch master name, or the file's store name in column 9 when the
					// branch is not registered.
					if (!sitenMst.GetRecord(siten, tskkbn, tskcod, rec.stncod)) {
						siten.stnnam = rec.column[9];
					}
					writer.WriteLine("1," + rec.stncod.ToString() + "," + siten.stnnam);
					dlg.Value++;
				}
			}

			dlg.CancelButtonEnabled = true;
			dlg.LowerMessage = string.Format("店舗シールファイルに {0} 件出力し、売上に計上しました。", sealRecList.Count);
			dlg.WaitClose();

			// Remembers the chosen path for next time; it is saved on close.
			torisakiOption.exportFile3 = fdlg.FileName;
			optionModified = true;
		}

		private void createSyukkaFileMenuItem_Click(object sender, System.EventArgs e)
		{
			if (syukkaRecList.Count == 0) return;

			//--------------------------------------
			//	確認
			//--------------------------------------
			if (ApplicationMessage.ConfirmExecution("出荷ファイルを作成し売上データに計上します。いいですか？", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
			// Status 2 means the first slip is already in hanbai, and the user must confirm
			// overwriting it.
			if (GetStatus() == 2 && ApplicationMessage.ConfirmExecution("このデータは売上に計上済みです。上書きしますか？", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

			//--------------------------------------
			//	出荷ファイルをオープン
			//--------------------------------------
			SaveFileDialog fdlg = new SaveFileDialog();
			fdlg.FileName = dataName + "_send.csv";
			fdlg.InitialDirectory = String.IsNullOrEmpty(torisakiOption.exportFile1) ? "" : Path.GetDirectoryName(torisakiOption.exportFile1);
			fdlg.Filter = "ミドリヤ出荷ファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
			fdlg.FilterIndex = 1;
			fdlg.Title = "ミドリヤ出荷ファイルを選択してください";
			fdlg.RestoreDirectory = true;
			if (fdlg.ShowDialog() != DialogResult.OK) return;

			// The maximum is twice the row count because the bar advances once per row while
			// writing the file and once per row while inserting sales records.
			ProgressDialog dlg = new ProgressDialog("出荷ファイルの作成", 0, syukkaRecList.Count * 2);
			dlg.UpperMessage = "出荷ファイルの作成中です...";
			dlg.CancelButtonEnabled = false;
			dlg.Start();

			//--------------------------------------
			//	出荷ファイルを出力
			//--------------------------------------
			using (StreamWriter writer = new StreamWriter(fdlg.FileName, false, Encoding.GetEncoding("Shift_JIS"))) {
				// Writes the 36 stored header fields and the 36 raw columns joined by commas. The
				// case number is not written, and values are not quoted.
				for (int i = 0; i < 35; i++) {
					writer.Write(header[i] + ",");
				}
				writer.Write(header[35]);
				writer.WriteLine();
				foreach (var rec in syukkaRecList) {
					for (int i = 0; i < 35; i++) {
						writer.Write(rec.column[i] + ",");
					}
					writer.Write(rec.column[35]);
					writer.WriteLine();
					dlg.Value++;
				}
			}

			//--------------------------------------
			//	売上計上処理
			//--------------------------------------
			DateTime date = DateTime.Today;

			//	この日付で売上計上した最大の番号を取得(売上データファイルで検索した順番に現在件数を加算)
			int denpnoMax = 0;
			// Finds today's highest input number for this work group so the new slips continue
			// from it.
			string strsql = string.Format("select top 1 * from hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 and inphzk = '{0}' and grpnum = {1} order by inpnum desc", date.ToShortDateString(), UserSetting.WorkGroup);
			HANBAIREC haiRec = new HANBAIREC();
			hanbaiDat.OpenSqlDataReader(strsql);
			if (hanbaiDat.SqlDataReaderHasRows) {
				hanbaiDat.ReadSqlDataReader(haiRec);
				denpnoMax = haiRec.inpnum;
			}
			hanbaiDat.CloseSqlDataReader();

			// Each pass handles one slip, a run of consecutive rows with the same slip number and
			// store, and gives it the next input number.
			for (int i = 0; i < syukkaRecList.Count; /* none */ ) {
				denpnoMax++;

				//	一度削除
				haiRec = GetHanbaiRec(syukkaRecList[i]);
				DateTime hizuke = haiRec.hizuke;
				int denpno = haiRec.denpno;
				short stncod = haiRec.stncod;
				// Deletes any earlier posting of this slip first, so running again replaces
				// records instead of duplicating them.
				SqlCommand cmd = new SqlCommand(
					"delete hanbai where tskkbn= 1 and trdkbn = 2 and trdtyp = 0 and hizuke = @hizuke and denpno = @denpno and tskcod = @tskcod and stncod = @stncod",
					MdoConnection.GetOpenedConnection()) { CommandTimeout = 0 };
				cmd.Parameters.AddWithValue("@hizuke", hizuke.ToShortDateString());
				cmd.Parameters.AddWithValue("@denpno", denpno);
				cmd.Parameters.AddWithValue("@tskcod", tskcod);
				cmd.Parameters.AddWithValue("@stncod", stncod);
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				//	行No1から登録
				short linnum = 0;
				// Inserts the slip's rows until the slip number or store changes, leaving i at the
				// first row of the next slip. The first row gets linnum 0.
				for (/* none */; i < syukkaRecList.Count; i++) {
					haiRec = GetHanbaiRec(syukkaRecList[i]);
					if (haiRec.denpno != denpno || haiRec.stncod != stncod) break;
					haiRec.inphzk = date;
					haiRec.inpnum = denpnoMax;
					haiRec.linnum = linnum++;
					hanbaiDat.InsertRecord(haiRec);
					dlg.Value++;
				}
			}
			// Refreshes the label, which now reads 出荷済 because the first slip exists in hanbai.
			SetStatus();

			dlg.CancelButtonEnabled = true;
			dlg.LowerMessage = string.Format("出荷ファイルに {0} 件出力し、売上に計上しました。", syukkaRecList.Count);
			dlg.WaitClose();

			// Remembers the shipping file path; it is saved on close.
			torisakiOption.exportFile1 = fdlg.FileName;
			optionModified = true;
		}

		private void numericBox_TextChanged(object sender, System.EventArgs e)
		{
			editModified = true;
		}

		private void numericBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape discards the edit. currentColumn is kept, so the next row change reopens the
			// same field.
			if (e.KeyCode == Keys.Escape) {
				numericBox.Visible = false;
				editModified = false;
				currentIndex = -1;
				return;
			}

			// Tab or Right moves from quantity to reason to case number. After the case number it
			// returns to quantity and moves down a row, and RowIndexChanged then reopens the
			// editor.
			if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Right) {
				EndEdit();
				if (currentColumn == COL_SURYO || currentColumn == COL_KEPPIN) {
					currentColumn = (currentColumn == COL_SURYO) ? COL_KEPPIN : COL_CASENO;
					BeginEdit();
				} else {
					currentColumn = COL_SURYO;
					scrollWnd.Focus();
					SendKeys.Send("{Down}{Left}");
				}
			}
			// Left steps back through the editable fields. At quantity the key falls through to
			// the text box.
			if (e.KeyCode == Keys.Left) {
				if (currentColumn == COL_KEPPIN || currentColumn == COL_CASENO) {
					EndEdit();
					currentColumn = (currentColumn == COL_KEPPIN) ? COL_SURYO : COL_KEPPIN;
					BeginEdit();
					e.Handled = true;
					return;
				}
			}
			// Return and Down end the edit and move down; RowIndexChanged reopens the editor in
			// the same column on the new row.
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down) {
				EndEdit();
				scrollWnd.Focus();
				SendKeys.Send("{Down}{Left}");
			}
			if (e.KeyCode == Keys.Up) {
				EndEdit();
				scrollWnd.Focus();
				SendKeys.Send("{Up}");
			}
		}

		private void numericBox_Leave(object sender, System.EventArgs e)
		{
			// A move to the grid is skipped here because the grid's own row and click events
			// already call EndEdit.
			if (this.ActiveControl != scrollWnd) {
				EndEdit();
			}
		}

		private void keppinComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			editModified = true;
		}

		//--------------------------------------
		//	ファイルを保存
		//--------------------------------------
		private void SaveData()
		{
			// Does nothing when nothing changed or the list is empty.
			if (!dataModified) return;
			if (syukkaRecList.Count == 0) return;

			ProgressDialog dlg = new ProgressDialog("データの保存", 0, syukkaRecList.Count);
			dlg.UpperMessage = "データを保存中です...";
			dlg.CancelButtonEnabled = false;
			dlg.Start();

			// Each line holds 36 columns plus the case number, tab-separated, which gives the 37
			// fields RestoreData requires. header must already be set by a load.
			using (StreamWriter writer = new StreamWriter(GetDataFileName(dataName), false, Encoding.GetEncoding("Shift_JIS"))) {
				for (int i = 0; i < COL_CASENO; i++) {
					writer.Write(header[i] + "\t");
				}
				writer.Write("梱包№");
				writer.WriteLine();
				foreach (var rec in syukkaRecList) {
					for (int i = 0; i < COL_CASENO; i++) {
						writer.Write(rec.column[i] + "\t");
					}
					writer.Write(rec.caseno.ToString());
					writer.WriteLine();
					dlg.Value++;
				}
			}
			dlg.Close();

			dataModified = false;
		}

		//--------------------------------------
		//	ファイルから読込
		//--------------------------------------
		private bool RestoreData()
		{
			// Cleared first, so any failure leaves an empty grid.
			syukkaRecList.Clear();

			string filePath = GetDataFileName(dataName);
			if (!File.Exists(filePath)) return false;

			int num = 0;
			// The first pass only counts lines to size the progress bar.
			try {
				using (StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS"))) {
					while (reader.ReadLine() != null) num++;
				}
			} catch {
				ApplicationMessage.ShowErrorMessage("納品データに誤りがあります");
				return false;
			}

			ProgressDialog dlg = new ProgressDialog("納品データの復元", 0, 100);
			dlg.UpperMessage = "納品データを復元中です...";
			dlg.CancelButtonEnabled = false;
			dlg.Value = 0;
			dlg.Maximum = num;
			dlg.Start();

			using (StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS"))) {
				header = null;
				string line;
				while ((line = reader.ReadLine()) != null) {
					dlg.Value++;
					string[] strs = line.Split('\t');
					if (strs.Length == 0) continue;
					// Every line, the header included, must have 37 fields; a 36-field file is
					// rejected and the list emptied.
					if (strs.Length != 37) {
						ApplicationMessage.ShowErrorMessage("納品データに誤りがあります");
						dlg.Close();
						syukkaRecList.Clear();
						return false;
					}
					// The first line becomes header and is not stored as a row.
					if (header == null) {
						header = strs;
						continue;
					}

					SYUKKAREC syukkaRec = new SYUKKAREC();
					for (int i = 0; i < COL_CASENO; i++) {
						syukkaRec.column[i] = strs[i];
					}
					// The case number is the last field, after the 36 order columns.
					syukkaRec.caseno = int.Parse(strs[COL_CASENO]);
					syukkaRecList.Add(syukkaRec);
				}
			}
			dlg.Close();

			dataModified = false;
			return true;
		}

		//--------------------------------------
		//	ファイルから読込
		//--------------------------------------
		private void LoadNewData()
		{
			OpenFileDialog fdlg = new OpenFileDialog();
			fdlg.FileName = Path.GetFileName(torisakiOption.importFile1);
			fdlg.InitialDirectory = String.IsNullOrEmpty(torisakiOption.importFile1) ? "" : Path.GetDirectoryName(torisakiOption.importFile1);
			fdlg.Filter = "ミドリヤ発注ファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
			fdlg.FilterIndex = 1;
			fdlg.Title = "ミドリヤ発注ファイルを選択してください";
			fdlg.RestoreDirectory = true;
			if (fdlg.ShowDialog() != DialogResult.OK) return;

			// Rejects a file whose base name already has a working copy, wherever the file itself
			// is located.
			if (File.Exists(GetDataFileName(fdlg.FileName))) {
				ApplicationMessage.ShowErrorMessage("この発注ファイルは既に読み込まれています");
				return;
			}

			int num = 0;
			// The first pass counts records and reports a malformed file before anything is
			// changed.
			try {
				using (TextFieldParser parser = new TextFieldParser(fdlg.FileName, Encoding.GetEncoding("Shift_JIS"))) {
					parser.Delimiters = new string[] {","};
					while (!parser.EndOfData) {
						parser.ReadFields();
						num++;
					}
				}
			} catch (Exception) {
				ApplicationMessage.ShowErrorMessage("ミドリヤ発注ファイルに誤りがあります");
				return;
			}
			// An empty file changes nothing.
			if (num < 1) return;

			dataName = Path.GetFileNameWithoutExtension(fdlg.FileName);
			syukkaRecList.Clear();

			ProgressDialog dlg = new ProgressDialog(this.Text, 0, num);
			dlg.UpperMessage = "ミドリヤ発注ファイルを読込中です...";
			dlg.CancelButtonEnabled = true;
			dlg.Start();

			using (TextFieldParser parser = new TextFieldParser(fdlg.FileName, Encoding.GetEncoding("Shift_JIS"))) {
				parser.Delimiters = new string[] {","};
				string[] strs = parser.ReadFields();
				// The header must have 36 fields and start with the version-number title,
				// otherwise the file is rejected.
				if (strs.Length != COL_CASENO || strs[0] != "バージョン番号") {
					ApplicationMessage.ShowErrorMessage("ミドリヤ発注ファイルに誤りがあります");
					dlg.Close();
					return;
				}
				header = strs;

				while (!parser.EndOfData) {
					dlg.Value++;
					// Cancelling empties the list, so a partial import is never kept.
					if (dlg.CancelButtonClicked) {
						dlg.Close();
						syukkaRecList.Clear();
						return;
					}

					strs = parser.ReadFields();
					if (strs.Length == 0) continue;
					if (strs.Length != COL_CASENO) {
						ApplicationMessage.ShowErrorMessage("ミドリヤ発注ファイルに誤りがあります");
						dlg.Close();
						syukkaRecList.Clear();
						return;
					}
					SYUKKAREC syukkaRec = new SYUKKAREC();
					syukkaRec.column = strs;
					// New rows start at case 1.
					syukkaRec.caseno = 1;
					syukkaRecList.Add(syukkaRec);
				}
			}
			dlg.Close();

			// Forces a save so the working copy exists before the source file is deleted.
			dataModified = true;
			SaveData();

			// 発注ファイルを削除
			File.Delete(fdlg.FileName);
			// The deleted file's path is remembered so the next start restores its working copy by
			// name.
			torisakiOption.importFile1 = fdlg.FileName;
			optionModified = true;
		}

		//--------------------------------------
		//	データ表示
		//--------------------------------------
		private void ShowData()
		{
			// Shows the data name only when rows are loaded.
			dataNameTextBox.Text = (syukkaRecList.Count == 0) ? "" : dataName;
			SetStatus();

			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			// The grid's row count tracks the list; selection and scroll are reset to the top.
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukkaRecList.Count);
			scrollWnd.Invalidate();
		}

		private void SetStatus()
		{
			int status = GetStatus();
			// Maps status 0, 1 and 2 to the label text.
			statusLabel.Text = "状態 : " + (new string[] { "なし", "未出荷", "出荷済" })[status];
		}

		private int GetStatus()
		{
			// Checks only the first row's slip, by date, slip number and store. Any matching
			// hanbai record means 2 (posted), otherwise 1.
			if (syukkaRecList.Count == 0) return 0;
			HANBAIREC haiRec = GetHanbaiRec(syukkaRecList[0]);
			DateTime hizuke = haiRec.hizuke;
			int denpno = haiRec.denpno;
			short stncod = haiRec.stncod;
			string strsql = string.Format("select top 1 * from hanbai where tskkbn= 1 and trdkbn = 2 and trdtyp = 0 and hizuke = '{0}' and denpno = {1} and stncod = {2}", hizuke.ToShortDateString(), denpno, stncod);
			hanbaiDat.OpenSqlDataReader(strsql);
			bool exist = hanbaiDat.SqlDataReaderHasRows;
			hanbaiDat.CloseSqlDataReader();
			if (!exist) return 1;
			else return 2;
		}

		/// <summary>
		/// Returns the DataFields index whose frame contains a row-relative point, or -1. Because
		/// that index equals the column index, callers compare it directly with the COL_ constants.
		/// </summary>
		private int GetFieldIndex(Point point)
		{
			for (int i = 0; i < scrollWndField.DataFields.Count; i++) {
				ScrollWndField.FIELDINFO field = scrollWndField.DataFields[i];
				if (field.Visible) {
					if (field.FrameRect.Contains(point)) return i;
				}
			}
			return -1;
		}

		//--------------------------------------
		//	編集開始
		//--------------------------------------
		private void BeginEdit()
		{
			if (currentColumn == -1) return;
			// The combo box edits the shortage reason, and the numeric box edits quantity and case
			// number.
			Control wnd = (currentColumn != COL_KEPPIN) ? (Control) numericBox : (Control) keppinComboBox;
			// If the numeric box is already open, focus returns to it without reloading its value.
			if (currentColumn != COL_KEPPIN && wnd.Visible) {
				wnd.Focus();
				return;
			}

			currentIndex = scrollWnd.SelectedRowIndex;
			// Opens only for a row that is fully visible; a selection of -1 also stops here.
			if (currentIndex < scrollWnd.DataPos.Y || currentIndex >= scrollWnd.DataPos.Y + scrollWnd.FullRowCount) {
				return;
			}

			SYUKKAREC rec = syukkaRecList[currentIndex];

			// TextUnitRect is in grid units, so its Y is replaced with the row index before
			// converting to pixels.
			RectangleF fieldRect = scrollWndField.DataFields[currentColumn].TextUnitRect;
			fieldRect.Location = new PointF(fieldRect.X, currentIndex);
			Rectangle drawRect = scrollWnd.GetDrawRectangle(fieldRect);
			// The editors belong to the form and not to the grid, so the rectangle is shifted by
			// the grid's location.
			drawRect.Offset(scrollWnd.Location);
			wnd.Location = drawRect.Location;
			wnd.Size = drawRect.Size;

			if (currentColumn == 20) numericBox.Value = (rec.column[COL_SURYO] == string.Empty) ? 0 : decimal.Parse(rec.column[COL_SURYO]);

			if (currentColumn == 32) {
				int suryo = (rec.column[COL_KEPPIN] == string.Empty) ? 0 : int.Parse(rec.column[COL_KEPPIN]);
				// Codes of 10 or more select その他.
				keppinComboBox.SelectedIndex = (suryo < 10) ? suryo : 10;
			}

			if (currentColumn == COL_CASENO) numericBox.Value = rec.caseno;

			// Cleared after the value is set, because setting Value or SelectedIndex raises the
			// change events that set it.
			editModified = false;
			wnd.Visible = true;
			wnd.Focus();
			// Selecting all lets typing replace the old number.
			if (wnd == numericBox) numericBox.SelectAll();
		}

		//--------------------------------------
		//	編集終了
		//--------------------------------------
		private void EndEdit()
		{
			if (currentColumn == -1) return;

			if (editModified) {
				SYUKKAREC syukkaRec = syukkaRecList[currentIndex];
				if (numericBox.Visible && currentColumn == COL_SURYO) {
					syukkaRec.column[COL_SURYO] = numericBox.Value.ToString();

					// Recomputes the shortage as ordered minus shipped; ordered 10 and shipped 7
					// store "3".
					decimal suryo = (syukkaRec.column[COL_HATCHU] == string.Empty) ? 0 : decimal.Parse(syukkaRec.column[COL_HATCHU]);
					syukkaRec.column[COL_FUSOKU] = (suryo - numericBox.Value).ToString();

					// Shipping nothing clears the case number, and a shipped row without one gets
					// case 1.
					if (numericBox.Value == 0) syukkaRec.caseno = 0;
					else if (syukkaRec.caseno == 0) syukkaRec.caseno = 1;

					// Repaints the row because the shortage and case number may have changed too.
					scrollWnd.RedrawRow(currentIndex);
				}
				if (keppinComboBox.Visible && currentColumn == COL_KEPPIN) {
					// Index 10 (その他) is stored as 99, and 0 to 9 are stored as they are.
					int i = (keppinComboBox.SelectedIndex < 10) ? keppinComboBox.SelectedIndex : 99;
					syukkaRec.column[COL_KEPPIN] = i.ToString();
				}
				if (numericBox.Visible && currentColumn == COL_CASENO) {
					syukkaRec.caseno = (int) numericBox.Value;
				}
				dataModified = true;
			}

			// Always hides both editors and clears the row, whether or not anything changed.
			editModified = false;
			numericBox.Visible = false;
			keppinComboBox.Visible = false;
			currentIndex = -1;
		}

		private string GetDataFileName(string fileName)
		{
			// An empty name gives "", so File.Exists fails and no working copy is read or written.
			if (fileName == string.Empty) return "";
			// "C:\in\order01.csv" maps to order01.quarinor in dataFolder.
			return Path.Combine(dataFolder, Path.GetFileNameWithoutExtension(fileName) + ".quarinor");
		}

		/// <summary>
		/// Builds the print list, ordered by extra (branch center), store and case number, and
		/// appends one total record marked tskkbn 99.
		/// </summary>
		private List<HANBAIREC> GetMeisaiRecList()
		{

			//--------------------------------------
			//	出荷データを取得
			//--------------------------------------
			List<HANBAIREC> recList = new List<HANBAIREC>();
			HANBAIREC totalRec = new HANBAIREC();
			totalRec.tskkbn = 99;

			int row = 0;
			HANBAIREC haiRec = new HANBAIREC();

			// Each outer pass handles one slip, a run of consecutive rows with the same slip
			// number and store.
			while (row < syukkaRecList.Count) {
				int cntcod;
				haiRec = GetHanbaiRec(syukkaRecList[row]);
				cntcod = (syukkaRecList[row].column[COL_CENTER] == string.Empty) ? 0 : int.Parse(syukkaRecList[row].column[COL_CENTER]);
				// Without a center code in the file, the store code is used.
				if (cntcod == 0) cntcod = haiRec.stncod;

				SITENREC siten = new SITENREC();
				sitenMst.GetRecord(siten, tskkbn, tskcod, haiRec.stncod);
				// Despite its name, stncod holds the branch master's zipcod, which goes into extra
				// below.
				int stncod = siten.zipcod;

				HANBAIREC haiCmp = new HANBAIREC();
				// The slip's header fields are copied so the inner loop can detect where the slip
				// ends.
				MyApplication.CopyHanbaiHeader(haiCmp, haiRec);

				for ( /* none */; row < syukkaRecList.Count; row++) {
					haiRec = GetHanbaiRec(syukkaRecList[row]);
					if (haiRec.denpno != haiCmp.denpno || haiRec.stncod != haiCmp.stncod) break;
					haiRec.jchuno = cntcod;			// センター送りできないので、発注メーカーにセンター(常総RDC処理時に使用)
					haiRec.extra = stncod;			// センター送りできないので、予備項目に配送店(常総RDC処理時に使用)
					haiRec.nkncod = (syukkaRecList[row].column[COL_KEPPIN] == string.Empty) ? (byte) 0 : byte.Parse(syukkaRecList[row].column[COL_KEPPIN]);

					if (haiRec.suryo > 0) {
						// Shipped rows take their case number, with 0 counted as 1.
						haiRec.bango = (syukkaRecList[row].caseno == 0) ? 1 : syukkaRecList[row].caseno;
						int k = 0;
						// Insertion sort: a record goes before the first entry it orders before
						// and after any equal entries, so rows keep their file order within a
						// case.
						for ( /* none */; k < recList.Count; k++) {
							if (haiRec.extra < recList[k].extra) break;
							if (haiRec.extra == recList[k].extra && haiRec.stncod < recList[k].stncod) break;
							if (haiRec.extra == recList[k].extra && haiRec.stncod == recList[k].stncod && haiRec.bango < recList[k].bango) break;
						}
						recList.Insert(k, haiRec);
					} else {
						// Unshipped rows get 99 so they follow the real cases of their store.
						haiRec.bango = 99;
						int k = 0;
						for ( /* none */; k < recList.Count; k++) {
							if (haiRec.extra < recList[k].extra) break;
							if (haiRec.extra == recList[k].extra && haiRec.stncod < recList[k].stncod) break;
							if (haiRec.extra == recList[k].extra && haiRec.stncod == recList[k].stncod && haiRec.bango < recList[k].bango) break;
						}
						recList.Insert(k, (HANBAIREC) haiRec.Clone());
					}

					totalRec.jsuryo += haiRec.jsuryo;
					totalRec.suryo += haiRec.suryo;
				}
			}

			//	合計行
			if (recList.Count > 0) {
				// The total's bango counts the (store, case) runs, ignoring the 99 runs. A store
				// with cases 1 and 2 plus an unshipped row adds 2.
				for (int i = 0; i < recList.Count; i++) {
					if (i == 0 || recList[i].stncod != recList[i - 1].stncod || recList[i].bango != recList[i - 1].bango) {
						if (recList[i].bango != 99) totalRec.bango++;
					}
				}
				recList.Add(totalRec);
			}

			return recList;
		}

		private HANBAIREC GetHanbaiRec(SYUKKAREC syukkaRec)
		{
			string tempoCod = syukkaRec.column[COL_TEMPO];
			string denpNo = syukkaRec.column[10];
			// The center delivery date takes precedence; the store delivery date is used when it
			// is missing, and today when both are missing.
			string nouhinDate = (syukkaRec.column[7] != string.Empty) ? syukkaRec.column[7] : syukkaRec.column[4];

			HANBAIREC haiRec = new HANBAIREC();
			haiRec.tskkbn = tskkbn;
			// trdkbn 2 and trdtyp 0 are the same values GetStatus and the sales posting filter on.
			haiRec.trdkbn = 2;
			haiRec.trdtyp = 0;
			haiRec.grpnum = UserSetting.WorkGroup;
			haiRec.antcod = 0;									// センター送りできないので0固定
			haiRec.tskcod = tskcod;
			haiRec.hizuke = (nouhinDate != string.Empty) ? DateTime.ParseExact(nouhinDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) : DateTime.Today;
			haiRec.denpno = int.Parse(denpNo);
			haiRec.nouhzk = haiRec.hizuke;
			haiRec.stncod = short.Parse(tempoCod);
			haiRec.dnpkbn = byte.Parse(syukkaRec.column[18]);
			// The product code comes from column 13 and not from column 12.
			haiRec.shncod = syukkaRec.column[13];
			haiRec.shnnam = syukkaRec.column[14];
			haiRec.irisu = (syukkaRec.column[23] == string.Empty) ? 0 : decimal.Parse(syukkaRec.column[23]);
			haiRec.hakosu = (syukkaRec.column[24] == string.Empty) ? 0 : int.Parse(syukkaRec.column[24]);
			haiRec.jsuryo = (syukkaRec.column[COL_HATCHU] == string.Empty) ? decimal.Zero : decimal.Parse(syukkaRec.column[COL_HATCHU]);
			haiRec.suryo = (syukkaRec.column[COL_SURYO] == string.Empty) ? decimal.Zero : decimal.Parse(syukkaRec.column[COL_SURYO]);
			int tniflg = (syukkaRec.column[22] == string.Empty) ? 0 : int.Parse(syukkaRec.column[22]);
			// Unit flags 0 to 4 select a unit name, so flag 2 gives 箱; larger flags give a blank
			// name.
			haiRec.tninam = (tniflg <= 4) ? new string[] { "", "個", "箱", "束", "PAC" }[tniflg] : "";
			haiRec.tanka = (syukkaRec.column[27] == string.Empty) ? decimal.Zero : decimal.Parse(syukkaRec.column[27]);
			// The amount is shipped quantity times unit cost, rounded by the customer's amount
			// rounding rule.
			haiRec.kingak = haiRec.kingak = MyApplication.Round(haiRec.suryo * haiRec.tanka, torisakiRec.knghas);
			haiRec.btanka = (syukkaRec.column[29] == string.Empty) ? decimal.Zero : decimal.Parse(syukkaRec.column[29]);

			//	消費税計算
			MyApplication.SetSyohizei(haiRec, haiRec.hizuke, torisakiRec.szehas);

			return haiRec;
		}

		private string GetPakingNum(DateTime nouhzk, short stncod, int caseno)
		{
			// A case number of 0 gives 19 zeros, the same length as a full number: 1 + 3 + 4 + 5 +
			// 6 characters.
			if (caseno == 0) return new string('0', COL_HATCHU);
			// Built from a leading 0, the store as 3 digits, the delivery MMdd, jcucod as 5 digits
			// and the case as 6 digits.
			return "0" + stncod.ToString("000") + nouhzk.ToString("MMdd") + torisakiRec.jcucod.ToString("00000") + caseno.ToString("000000");
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.printButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.topPanel = new System.Windows.Forms.Panel();
			this.dataButton = new System.Windows.Forms.Button();
			this.statusLabel = new System.Windows.Forms.Label();
			this.dataNameTextBox = new System.Windows.Forms.Label();
			this.fileButton = new System.Windows.Forms.Button();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.printSCMLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printMeisaihyoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.numericBox = new FenviVan.NumericTextBox();
			this.fileMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.createSyukkaFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportSCMLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportSCMLabelMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.exportSealDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportSCMLabelMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.exportAsnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.keppinComboBox = new System.Windows.Forms.ComboBox();
			this.dataMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.loadNewDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadExistDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.printMenu.SuspendLayout();
			this.fileMenu.SuspendLayout();
			this.dataMenu.SuspendLayout();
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
			this.topPanel.Controls.Add(this.dataButton);
			this.topPanel.Controls.Add(this.statusLabel);
			this.topPanel.Controls.Add(this.dataNameTextBox);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(5);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1016, 30);
			this.topPanel.TabIndex = 0;
			// 
			// dataButton
			// 
			this.dataButton.Location = new System.Drawing.Point(8, 3);
			this.dataButton.Margin = new System.Windows.Forms.Padding(4);
			this.dataButton.Name = "dataButton";
			this.dataButton.Size = new System.Drawing.Size(80, 24);
			this.dataButton.TabIndex = 5;
			this.dataButton.Text = "発注データ";
			this.dataButton.UseVisualStyleBackColor = true;
			this.dataButton.Click += new System.EventHandler(this.dataButton_Click);
			// 
			// statusLabel
			// 
			this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.statusLabel.Location = new System.Drawing.Point(889, 8);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(120, 15);
			this.statusLabel.TabIndex = 4;
			this.statusLabel.Text = "状態：なし";
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dataNameTextBox
			// 
			this.dataNameTextBox.AutoSize = true;
			this.dataNameTextBox.Location = new System.Drawing.Point(88, 8);
			this.dataNameTextBox.Name = "dataNameTextBox";
			this.dataNameTextBox.Size = new System.Drawing.Size(0, 15);
			this.dataNameTextBox.TabIndex = 3;
			// 
			// fileButton
			// 
			this.fileButton.Location = new System.Drawing.Point(96, 3);
			this.fileButton.Margin = new System.Windows.Forms.Padding(4);
			this.fileButton.Name = "fileButton";
			this.fileButton.Size = new System.Drawing.Size(80, 24);
			this.fileButton.TabIndex = 2;
			this.fileButton.Text = "ファイル";
			this.fileButton.UseVisualStyleBackColor = true;
			this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.fileButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Controls.Add(this.printButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 444);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
			this.bottomPanel.TabIndex = 2;
			// 
			// scrollWnd
			// 
			this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
			this.scrollWnd.DataSize = new System.Drawing.Size(100, 100);
			this.scrollWnd.DataUnitHeight = 16;
			this.scrollWnd.DataUnitWidth = 100;
			this.scrollWnd.Dock = DockStyle.Fill;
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
			this.scrollWnd.DataPositionChanging += new System.EventHandler(this.scrollWnd_DataPositionChanging);
			this.scrollWnd.DataPositionChanged += new System.EventHandler(this.scrollWnd_DataPositionChanged);
			this.scrollWnd.RowIndexChanged += new System.EventHandler(this.scrollWnd_RowIndexChanged);
			this.scrollWnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseClick);
			// 
			// printMenu
			// 
			this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printSCMLabelMenuItem,
            this.printMeisaihyoMenuItem});
			this.printMenu.Name = "printMenu";
			this.printMenu.Size = new System.Drawing.Size(159, 48);
			// 
			// printSCMLabelMenuItem
			// 
			this.printSCMLabelMenuItem.Name = "printSCMLabelMenuItem";
			this.printSCMLabelMenuItem.Size = new System.Drawing.Size(158, 22);
			this.printSCMLabelMenuItem.Text = "ＳＣＭラベル";
			this.printSCMLabelMenuItem.Click += new System.EventHandler(this.printSCMLabelMenuItem_Click);
			// 
			// printMeisaihyoMenuItem
			// 
			this.printMeisaihyoMenuItem.Name = "printMeisaihyoMenuItem";
			this.printMeisaihyoMenuItem.Size = new System.Drawing.Size(158, 22);
			this.printMeisaihyoMenuItem.Text = "事前出荷明細表";
			this.printMeisaihyoMenuItem.Click += new System.EventHandler(this.printMeisaihyoMenuItem_Click);
			// 
			// numericBox
			// 
			this.numericBox.BackColor = System.Drawing.Color.LightCyan;
			this.numericBox.Format = "##,###,##0";
			this.numericBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.numericBox.Location = new System.Drawing.Point(458, 226);
			this.numericBox.Name = "numericBox";
			this.numericBox.Sign = true;
			this.numericBox.Size = new System.Drawing.Size(100, 22);
			this.numericBox.TabIndex = 7;
			this.numericBox.Text = "0";
			this.numericBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.numericBox.Visible = false;
			this.numericBox.TextChanged += new System.EventHandler(this.numericBox_TextChanged);
			this.numericBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericBox_KeyDown);
			this.numericBox.Leave += new System.EventHandler(this.numericBox_Leave);
			// 
			// fileMenu
			// 
			this.fileMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createSyukkaFileMenuItem,
            this.exportSCMLabelMenuItem,
            this.exportSCMLabelMenuItem2,
            this.exportSCMLabelMenuItem3,
            this.exportSealDataMenuItem,
            this.exportAsnMenuItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new System.Drawing.Size(242, 158);
			// 
			// createSyukkaFileMenuItem
			// 
			this.createSyukkaFileMenuItem.Name = "createSyukkaFileMenuItem";
			this.createSyukkaFileMenuItem.Size = new System.Drawing.Size(241, 22);
			this.createSyukkaFileMenuItem.Text = "出荷ファイル作成";
			this.createSyukkaFileMenuItem.Click += new System.EventHandler(this.createSyukkaFileMenuItem_Click);
			// 
			// exportSCMLabelMenuItem
			// 
			this.exportSCMLabelMenuItem.Name = "exportSCMLabelMenuItem";
			this.exportSCMLabelMenuItem.Size = new System.Drawing.Size(241, 22);
			this.exportSCMLabelMenuItem.Text = "A2ロジデータのエクスポート";
			this.exportSCMLabelMenuItem.Click += new System.EventHandler(this.exportSCMLabelMenuItem_Click);
			// 
			// exportSCMLabelMenuItem2
			// 
			this.exportSCMLabelMenuItem2.Name = "exportSCMLabelMenuItem2";
			this.exportSCMLabelMenuItem2.Size = new System.Drawing.Size(241, 22);
			this.exportSCMLabelMenuItem2.Text = "常総RDCデータのエクスポート";
			this.exportSCMLabelMenuItem2.Click += new System.EventHandler(this.exportSCMLabelMenuItem2_Click);
			// 
			// exportSealDataMenuItem
			// 
			this.exportSealDataMenuItem.Name = "exportSealDataMenuItem";
			this.exportSealDataMenuItem.Size = new System.Drawing.Size(241, 22);
			this.exportSealDataMenuItem.Text = "店舗シールデータのエクスポート";
			this.exportSealDataMenuItem.Click += new System.EventHandler(this.exportSealDataMenuItem_Click);
			// 
			// exportSCMLabelMenuItem3
			// 
			this.exportSCMLabelMenuItem3.Name = "exportSCMLabelMenuItem3";
			this.exportSCMLabelMenuItem3.Size = new System.Drawing.Size(241, 22);
			this.exportSCMLabelMenuItem3.Text = "常総RDC(BMS)データのエクスポート";
			this.exportSCMLabelMenuItem3.Click += new System.EventHandler(this.exportSCMLabelMenuItem2_Click);
			// 
			// exportAsnMenuItem
			// 
			this.exportAsnMenuItem.Name = "exportAsnMenuItem";
			this.exportAsnMenuItem.Size = new System.Drawing.Size(241, 22);
			this.exportAsnMenuItem.Text = "事前出荷データのエクスポート";
			this.exportAsnMenuItem.Visible = false;
			// 
			// keppinComboBox
			// 
			this.keppinComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.keppinComboBox.FormattingEnabled = true;
			this.keppinComboBox.Location = new System.Drawing.Point(458, 272);
			this.keppinComboBox.Name = "keppinComboBox";
			this.keppinComboBox.Size = new System.Drawing.Size(121, 23);
			this.keppinComboBox.TabIndex = 8;
			this.keppinComboBox.Visible = false;
			this.keppinComboBox.SelectedIndexChanged += new System.EventHandler(this.keppinComboBox_SelectedIndexChanged);
			// 
			// dataMenu
			// 
			this.dataMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadNewDataMenuItem,
            this.loadExistDataMenuItem});
			this.dataMenu.Name = "dataMenu";
			this.dataMenu.Size = new System.Drawing.Size(149, 48);
			// 
			// loadNewDataMenuItem
			// 
			this.loadNewDataMenuItem.Name = "loadNewDataMenuItem";
			this.loadNewDataMenuItem.Size = new System.Drawing.Size(148, 22);
			this.loadNewDataMenuItem.Text = "新規発注データ";
			this.loadNewDataMenuItem.Click += new System.EventHandler(this.loadNewDataMenuItem_Click);
			// 
			// loadExistDataMenuItem
			// 
			this.loadExistDataMenuItem.Name = "loadExistDataMenuItem";
			this.loadExistDataMenuItem.Size = new System.Drawing.Size(148, 22);
			this.loadExistDataMenuItem.Text = "既存発注データ";
			this.loadExistDataMenuItem.Click += new System.EventHandler(this.loadExistDataMenuItem_Click);
			// 
			// Prg529Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 474);
			this.Controls.Add(this.keppinComboBox);
			this.Controls.Add(this.numericBox);
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.bottomPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "Prg529Form";
			this.Text = "ミドリヤ出荷処理";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Prg529Form_FormClosed);
			this.Load += new System.EventHandler(this.Prg529Form_Load);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.printMenu.ResumeLayout(false);
			this.fileMenu.ResumeLayout(false);
			this.dataMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private Panel topPanel;
		private Panel bottomPanel;
		private Button printButton;
		/// <summary>
		/// Grid whose rows come from syukkaRecList and whose field layout comes from
		/// scrollWndField.
		/// </summary>
		private ScrollWnd scrollWnd;
		private Button closeButton;
		private ContextMenuStrip printMenu;
		private Button fileButton;
		/// <summary>
		/// Overlay editor for shipped quantity and case number, placed over the cell by BeginEdit.
		/// </summary>
		private NumericTextBox numericBox;
		private ContextMenuStrip fileMenu;
		private Label statusLabel;
		private Label dataNameTextBox;
		private ToolStripMenuItem createSyukkaFileMenuItem;
		/// <summary>
		/// Overlay editor for the shortage reason, filled with its 11 entries in the constructor.
		/// </summary>
		private ComboBox keppinComboBox;
		private Button dataButton;
		private ContextMenuStrip dataMenu;
		private ToolStripMenuItem loadNewDataMenuItem;
		private ToolStripMenuItem loadExistDataMenuItem;
		private ToolStripMenuItem printSCMLabelMenuItem;
		private ToolStripMenuItem printMeisaihyoMenuItem;
		private ToolStripMenuItem exportSCMLabelMenuItem;
		private ToolStripMenuItem exportAsnMenuItem;
		private ToolStripMenuItem exportSCMLabelMenuItem2;
		private ToolStripMenuItem exportSealDataMenuItem;
		/// <summary>
		/// Shares exportSCMLabelMenuItem2_Click, which checks the sender to add the center-code
		/// column.
		/// </summary>
		private ToolStripMenuItem exportSCMLabelMenuItem3;
	}
}
