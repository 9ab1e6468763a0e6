/*
 * Runs a four-page wizard that reads a delimited Shift_JIS text file, lets the user map each
 * header column to a destination field, and writes every data row into the master chosen by
 * dataKind. Next on page 0 calls SetListView, which turns the first line's tokens into list items.
 * On page 1 each item's Tag holds the chosen DataColumn, and SetNextButtonEnabled keeps Next
 * disabled until the key fields and one more field are mapped. Reaching page 3 finds the key
 * columns' positions, then ImportFile reads the file again and passes each row to one Import
 * method.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// ファイルインポートウィザード
	/// </summary>
	public class FileImportWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// インポートするデータの種類
		/// </summary>
		public static class FileImportKINDS
		{
			/// <summary>在庫</summary>
			public const int Zaiko = 5;
		}

		/// <summary>
		/// Path last loaded by SetListView. With currentSepKind it decides whether going back to
		/// page 0 and forward again keeps the user's column mapping or rebuilds the list.
		/// </summary>
		private string currentFileName = "";

		/// <summary>
		/// Starts at -1, which matches no radio index (0 tab, 1 semicolon, 2 comma), so the first
		/// Next from page 0 always reads the file.
		/// </summary>
		private int currentSepKind = -1;

		/// <summary>
		/// Chooses the window title, the key field ids and the Import method. The Import methods
		/// also derive the byte kind passed to the masters from it, so 0/1, 6/7, 8/9 and 10/11 each
		/// become kind 0 or 1.
		/// </summary>
		private int dataKind;

		private List<SourceField> sourceFieldList = new List<SourceField>();

		/// <summary>
		/// 現在のページ
		/// </summary>
		private int currentPage;

		/// <summary>
		/// 識別項目のインポート元項目での表示位置
		/// </summary>
		private int codeIndex1 = -1;

		/// <summary>
		/// Stays -1 when keyFieldId2 is 0, so the row-length test in ImportFile is then decided by
		/// codeIndex1 alone.
		/// </summary>
		private int codeIndex2 = -1;

		/// <summary>
		/// 識別項目のフィールドID
		/// </summary>
		private int keyFieldId1;

		/// <summary>
		/// Stays 0 for kinds with a single key. Mapped items never carry Id 0, because
		/// listView_MouseDoubleClick clears the Tag when Id 0 is picked, so 0 can act as 'no second
		/// key'.
		/// </summary>
		private int keyFieldId2;

		/// <summary>
		/// ImportZaiko uses 0 to 3 to choose which of zikosu1 to zikosu4 receives the quantity. Any
		/// other value adds nothing, but the record is still updated.
		/// </summary>
		private int zaikoKind;

		/// <summary>
		/// データベースとの入力エリア
		/// </summary>
		private TorisakiMst torisakiMst = new TorisakiMst();

		private SitenMst sitenMst = new SitenMst();

		private HassosakiMst hassosakiMst = new HassosakiMst();

		private SyohinMst syohinMst = new SyohinMst();

		private TokusyoMst tokusyoMst = new TokusyoMst();

		/// <summary>
		/// Record buffers are shared by every row. Each Import method fills one through GetRecord
		/// and then overlays the mapped columns, and an empty code afterwards is read as 'new
		/// record'.
		/// </summary>
		private TORISAKIREC torisakiRec = new TORISAKIREC();

		private SITENREC sitenRec = new SITENREC();

		private HASSOSAKIREC hassosakiRec = new HASSOSAKIREC();

		private SYOHINREC syohinRec = new SYOHINREC();

		private TOKUSYOREC tokusyoRec = new TOKUSYOREC();

		private System.ComponentModel.IContainer components;

		private Button previousButton;

		private TextBox fileNameTextBox;

		private ProgressBar progressBar;

		private Label guidanceLabel;

		private Label fileLabel;

		private Label separatorLabel;

		private Button fileButton;

		private RadioButton separatorRadioButton1;

		private RadioButton separatorRadioButton2;

		private RadioButton separatorRadioButton3;

		/// <summary>
		/// One item per header token: SubItems[1] shows the mapped destination name and Tag holds
		/// the DataColumn or null.
		/// </summary>
		private ListView listView;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		/// <summary>
		/// When checked, ImportFile skips the first line and leaves it out of the progress count.
		/// SetListView always uses the first line as column names, whatever this box says.
		/// </summary>
		private CheckBox headerCheckBox;

		private Button nextButton;

		private Button cancelButton;

		/// <summary>
		/// Write-only; ImportZaiko reads it for each row, so it must be set before the wizard
		/// reaches page 3.
		/// </summary>
		public int ZaikoKind
		{
			set
			{
				zaikoKind = value;
			}
		}

		/// <summary>
		/// ファイルインポートウィザード クラスの新しいインスタンスを初期化します
		/// </summary>
		public FileImportWizard(int dataKind)
		{
			InitializeComponent();

			this.dataKind = dataKind;

			// Key field ids per kind: 2 for kinds 0 and 1, 1 for kinds 2 and 5, and 2 plus a
			// second key 3 for kinds 6 to 11. Other kinds keep 0.
			if(dataKind == 0 || dataKind == 1)
				keyFieldId1 = 2;

			if(dataKind == 2 || dataKind == 5)
				keyFieldId1 = 1;

			if(dataKind == 6 || dataKind == 7 || dataKind == 8 ||
				dataKind == 9 || dataKind == 10 || dataKind == 11)
			{
				keyFieldId1 = 2;
				keyFieldId2 = 3;
			}

			// Moves the list up to the file box's top and grows it by the same amount, so it fills
			// the page 0 area. From the designer values, y 170 minus 38 gives 132 extra pixels, so
			// the height goes from 242 to 374.
			this.listView.Size = new Size(this.listView.Size.Width, this.listView.Size.Height + (this.listView.Location.Y - this.fileNameTextBox.Location.Y));
			this.listView.Location = new Point(this.listView.Location.X, this.fileNameTextBox.Location.Y);

			SetPage(0);
		}

		#region フォーム処理

		private void fileButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			// Starts the dialog from the typed path so that reopening it returns to the current
			// choice.
			dialog.FileName = this.fileNameTextBox.Text.Trim();
			dialog.Filter = "CSVファイル(*.csv)|*.csv|TEXTファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
			// FilterIndex is 1-based, so 2 preselects the TEXT filter.
			dialog.FilterIndex = 2;
			dialog.Title = "インポートするファイルを選択してください";
			dialog.RestoreDirectory = true;

			// Setting Text raises TextChanged, which re-evaluates the Next button.
			if(dialog.ShowDialog() == DialogResult.OK)
				this.fileNameTextBox.Text = dialog.FileName;
		}

		private void fileNameTextBox_TextChanged(object sender, EventArgs e)
		{
			SetNextButtonEnabled();
		}

		private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Double-clicking empty space selects nothing, so there is nothing to map.
			if(this.listView.SelectedItems.Count == 0)
				return;

			ListViewItem item = this.listView.SelectedItems[0];
			ColumnSelectDialog dialog = new ColumnSelectDialog(dataKind, 2, (DataColumn)item.Tag);

			if(dialog.ShowDialog() == DialogResult.OK)
			{
				// 対象が選択された
				if(dialog.SelectColumn.Id != 0)
				{
					item.SubItems[1].Text = dialog.SelectColumn.ColumnName;
					item.Tag = dialog.SelectColumn;
				}

					// 対象の選択が解除された
				else
				{
					item.SubItems[1].Text = string.Empty;
					item.Tag = null;
				}

				// Any mapping change can complete or break the key requirement, so Next is checked
				// again.
				SetNextButtonEnabled();
			}
		}
		#endregion

		#region ウィザードボタン処理

		private void previousButton_Click(object sender, EventArgs e)
		{
			// Going back keeps the list and its Tags. SetListView rebuilds them only if the file
			// name or separator has changed.
			if(currentPage > 0)
				SetPage(currentPage - 1);
		}

		private void nextButton_Click(object sender, EventArgs e)
		{
			if(currentPage == 0)
			{
				// The header is loaded when leaving page 0. On failure the message is shown and
				// the wizard stays on page 0.
				if(! SetListView())
					return;
			}

			// Pages 0 to 2 move forward. On page 3, Next only reappears as the finish button after
			// a successful import, and clicking it closes the dialog with OK.
			if(currentPage < 3)
				SetPage(currentPage + 1);
			else
			{
				this.DialogResult = DialogResult.OK;
				return;
			}

			// データのインポート処理
			if(currentPage == 3)
			{
				// インポートに必要な項目がインポート元にあるかどうかを調べる
				this.codeIndex1 = -1;
				// Reset before the scan so no index from an earlier attempt remains. If one key is
				// mapped on several items, the last item wins.
				this.codeIndex2 = -1;
				for(int i = 0; i < this.listView.Items.Count; i++)
				{
					DataColumn column = (DataColumn)this.listView.Items[i].Tag;

					if(column != null)
					{
						if(column.Id == keyFieldId1)
							this.codeIndex1 = i;

						if(column.Id == keyFieldId2)
							this.codeIndex2 = i;
					}
				}

				// ImportFile runs only when every required key is mapped. After a failure, Back
				// and Cancel return so the user can go back to page 2 and retry; after a success,
				// only the finish button is shown.
				if(this.codeIndex1 == -1 || (keyFieldId2 != 0 && this.codeIndex2 == -1) ||
					! ImportFile())
				{
					guidanceLabel.Text = "インポートに失敗しました";
					guidanceLabel.ForeColor = Color.Red;
					previousButton.Visible = true;
					cancelButton.Visible = true;
				}
				else
				{
					guidanceLabel.Text = "インポートが完了しました";
					guidanceLabel.ForeColor = Color.Blue;
					nextButton.Visible = true;
					nextButton.Text = "完了";
				}
			}
		}

		#endregion

		#region 入力の確認

		private void SetNextButtonEnabled()
		{
			// Page 2 is not handled here, so Next stays enabled as it was when page 1 was left.
			if(currentPage == 0)
				this.nextButton.Enabled = (this.fileNameTextBox.Text != string.Empty);

			if(currentPage == 1)
			{
				bool checkCode1 = false;
				// A kind with no second key counts that key as already satisfied.
				bool checkCode2 = (keyFieldId2 == 0);
				bool checkItem = false;

				foreach(ListViewItem item in this.listView.Items)
				{
					DataColumn column = (DataColumn)item.Tag;

					if(column != null)
					{
						// Because of the else-if chain, an item mapped to a key never counts as
						// the extra field. For example, mapping only keys 2 and 3 leaves Next
						// disabled.
						if(column.Id == keyFieldId1)
							checkCode1 = true;
						else if(column.Id == keyFieldId2)
							checkCode2 = true;
						else
							checkItem = true;
					}

					if(checkCode1 && checkCode2 && checkItem)
						break;
				}

				this.nextButton.Enabled = (checkCode1 && checkCode2 && checkItem);
			}
		}

		#endregion

		#region インポート処理
		/// <summary>
		/// ウィザードページの切り替え
		/// </summary>
		private void SetPage(int page)
		{
			// ウィザードページを切り替える
			currentPage = page;

			// Indexed by dataKind, so dataKind must be in the range 0 to 11.
			string[] kindString = new string[]{"仕入先", "得意先", "商品", "仕入", "売上", "在庫", "仕入発送先", "売上発送先",
				"仕入先別商品", "得意先別商品", "仕入先支店", "得意先支店"};

			// Indexed by page, 0 to 3.
			string[] strArray = new string[]{"インポートするファイルを設定して下さい",
												"インポート元項目をダブルクリックしてインポート先項目を設定して下さい", "インポートを開始します", "インポート中です..."};

			this.Text = string.Format("{0}のインポート({1}/4)", kindString[dataKind], currentPage + 1);
			this.guidanceLabel.Text = strArray[currentPage];

			this.fileLabel.Visible = (currentPage == 0);
			this.fileNameTextBox.Visible = (currentPage == 0);
			this.fileButton.Visible = (currentPage == 0);
			this.separatorLabel.Visible = (currentPage == 0);
			this.separatorRadioButton1.Visible = (currentPage == 0);
			this.separatorRadioButton2.Visible = (currentPage == 0);
			this.separatorRadioButton3.Visible = (currentPage == 0);
			this.headerCheckBox.Visible = (currentPage == 0);
			// The list shows only on page 1; page 2 shows just the guidance text and the buttons.
			this.listView.Visible = (currentPage == 1);
			this.progressBar.Visible = (currentPage == 3);

			this.previousButton.Enabled = (currentPage > 0);
			// All navigation is hidden on page 3 while ImportFile runs. nextButton_Click shows the
			// matching buttons again when it finishes.
			this.previousButton.Visible = (currentPage != 3);

			this.cancelButton.Visible = (currentPage != 3);
			this.nextButton.Visible = (currentPage != 3);

			SetNextButtonEnabled();
		}

		private bool SetListView()
		{
			// ファイルからデータを読み込み、リストを作成する
			string fileName = fileNameTextBox.Text.Trim();
			// The index matches separatorList: 0 tab, 1 semicolon, 2 comma.
			int sepKind = (separatorRadioButton1.Checked ? 0 : (separatorRadioButton2.Checked ? 1 : 2));

			if(! File.Exists(fileName))
			{
				FenviVan.ApplicationMessage.ShowErrorMessage("ファイルがありません");
				return false;
			}

			// The file is read again only when the file name or separator changed, so the page 1
			// mapping survives a trip back and forth.
			if(fileName != currentFileName || sepKind != currentSepKind)
			{
				// 読み込むファイルが変わっていた時のみ

				char[] separatorList = new char[]{'\t', ';', ','};

				// Both here and in ImportFile the text is decoded as Shift_JIS, so header and data
				// tokens split the same way.
				using(StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding("Shift_JIS")))
				{
				try
					{
					string headerLine = reader.ReadLine();

					if(headerLine == null)
					{
						FenviVan.ApplicationMessage.ShowErrorMessage("ファイルが空です");
						return false;
					}

					// The first line is always treated as column names. When the header box is
					// unchecked, those names are the first data row's values.
					string[] strArray = headerLine.Split(separatorList[sepKind]);  // チェック

					// A single token, such as a comma file read with the tab option, is rejected,
					// so at least two columns are needed.
					if(strArray.Length < 2)
					{
						FenviVan.ApplicationMessage.ShowErrorMessage("項目がありません");
						return false;
					}

					// Clearing drops every mapping; this happens only when the file name or
					// separator changed.
					listView.Items.Clear();
					foreach(string s in strArray)
					{
							listView.Items.Add(new ListViewItem(new string[]{s, ""}));
					}

					// Recorded only after success, so a failed read is retried on the next Next.
					currentFileName = fileName;
					currentSepKind = sepKind;
					return true;
					}
					catch(Exception err)
					{
						FenviVan.ApplicationMessage.ShowErrorMessage(err.Message);
						return false;
					}
				}
			}

			return true;
		}

		private bool ImportFile()
		{
			// 現在のファイルをインポートする
			string fileName = this.fileNameTextBox.Text.Trim();
			int sepKind = (this.separatorRadioButton1.Checked ? 0 : (this.separatorRadioButton2.Checked ? 1 : 2));

			if(!File.Exists(fileName))
			{
				FenviVan.ApplicationMessage.ShowErrorMessage("ファイルがありません");
				return false;
			}

			// The first pass only counts lines to size the progress bar. The file is then opened
			// again for the actual import.
			int i = 0;
			char[] separatorList = new char[]{'\t', ';', ','};

			using(StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding("Shift_JIS")))
			{
				try
				{
					while(reader.ReadLine() != null)
						i++;
				}
				catch(Exception err)
				{
					FenviVan.ApplicationMessage.ShowErrorMessage(err.Message);
					return false;
				}
			}

			// For example, a file with a single line and the header box checked counts 0 rows and
			// is refused.
			if(this.headerCheckBox.Checked)
				i--;

			if(i < 1)
			{
				FenviVan.ApplicationMessage.ShowErrorMessage("データがありません");
				return false;
			}

			this.progressBar.Maximum = i;

			using(StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding("Shift_JIS")))
			{
				try
				{
					if(this.headerCheckBox.Checked)
						reader.ReadLine();

					string strLine;
					i = 0;

					while((strLine = reader.ReadLine()) != null)
					{
						string[] strArray = strLine.Split(separatorList[sepKind]);

						for (int j = 0; j < strArray.Length; j++)
						{
							// Strips one pair of surrounding quotes, so "A01" becomes A01.
							// Trailing blanks are then removed, while leading blanks remain until
							// the Import methods trim field values.
							if (strArray[j].StartsWith("\"") && strArray[j].EndsWith("\""))
							{
								strArray[j] = strArray[j].Substring(1, (strArray[j].Length - 2));
							}
							strArray[j] = strArray[j].TrimEnd();
						}

						// Rows too short to hold every key column are skipped, but the
						// progress bar still advances for them.
						if(strArray.Length > this.codeIndex1 && strArray.Length > this.codeIndex2)
						{
							// At most one Import method runs per row, chosen by dataKind; kinds 3
							// and 4 match none of these branches.
							if(dataKind == 0 || dataKind == 1)
								ImportTokuisaki(strArray);

							if(dataKind == 2)
								ImportSyohin(strArray);

							if(dataKind == 5)
								ImportZaiko(strArray);

							if(dataKind == 6 || dataKind == 7)
								ImportHassosaki(strArray);

							if(dataKind == 8 || dataKind == 9)
								ImportTokusyo(strArray);

							if(dataKind == 10 || dataKind == 11)
								ImportSiten(strArray);
						}

						// DoEvents lets the progress bar repaint inside this long loop.
						this.progressBar.Value = ++i;
						Application.DoEvents();
					}
				}
				catch(Exception err)
				{
					// Any exception stops the remaining rows; rows already passed to the masters
					// are not undone here.
					ApplicationMessage.ShowErrorMessage(err.Message);
					return false;
				}
			}

			return true;
		}

		private void ImportTokuisaki(string[] tokens)
		{
			// Valid only for dataKind 0 or 1. It is both the kind key and the index into the
			// CompanySetting arrays.
			byte tskkbn = (byte)dataKind;
			string tskcod = tokens[this.codeIndex1].Trim();
			// Blank codes or codes longer than 8 characters skip the row without any message.
			if(tskcod == string.Empty || tskcod.Length > 8)
				return;

			// When no record is found, company defaults are set first, and the mapped columns then
			// overwrite them.
			if(! torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))
			{
				torisakiRec.nouform = (byte)(1);
				torisakiRec.seiform = (byte)(1);
				torisakiRec.okrform = (byte)(1);
				torisakiRec.tnkmod = (byte)2;

				torisakiRec.simkbn = CompanySetting.simkbn[tskkbn];
				torisakiRec.sknmon = CompanySetting.sknmon[tskkbn];
				torisakiRec.sknkbn = CompanySetting.sknkbn[tskkbn];
				torisakiRec.szecal = CompanySetting.szecal[tskkbn];
				torisakiRec.szehas = CompanySetting.szehas[tskkbn];
				torisakiRec.btkmod = 2;
				// bzehas always takes entry 2 of szehas, whatever the kind.
				torisakiRec.bzehas = CompanySetting.szehas[(byte)2];
				torisakiRec.knghas = CompanySetting.knghas[tskkbn];
				torisakiRec.tnkunt = CompanySetting.tnkunt[tskkbn];
				torisakiRec.tnkhas = CompanySetting.tnkhas[tskkbn];

				torisakiRec.krdate = MyApplication.SystemRec.krdate;
			}

			// The loop runs to the smaller of the token count and the item count, so extra tokens
			// are ignored and missing ones leave their fields as they were.
			for(int i = 0; i < (tokens.Length < this.listView.Items.Count ? tokens.Length : this.listView.Items.Count); i++)
			{
				DataColumn column = (DataColumn)this.listView.Items[i].Tag;

				// The key column is skipped so that it cannot overwrite the lookup code.
				if(column != null && column.Id != keyFieldId1)
					DataSchema.SetTokuisakiField(torisakiRec, column.Id, tokens[i].Trim());
			}

			// An empty code after the merge marks a record that GetRecord did not find.
			if(torisakiRec.tskcod == string.Empty)
			{
				torisakiRec.tskkbn = tskkbn;
				torisakiRec.tskcod = tskcod;
				torisakiMst.InsertRecord(torisakiRec);
			}
			else
			{
				// 変更時刻が不正な時は、登録時刻で上書き
				if(torisakiRec.krdate == MyApplication.NullDate)
				{
					torisakiRec.krdate = MyApplication.SystemRec.krdate;
				}
				torisakiMst.UpdateRecord(torisakiRec);
			}
		}

		private void ImportSyohin(string[] tokens)
		{
			// This key is not trimmed here, but ImportFile has already removed trailing blanks.
			string shncod = tokens[this.codeIndex1];
			if(shncod == string.Empty || shncod.Length > 16)
				return;

			// The return value is ignored; the empty-shncod test below decides between insert and
			// update.
			syohinMst.GetRecord(syohinRec, shncod);

			for(int i = 0; i < (tokens.Length < listView.Items.Count ? tokens.Length : listView.Items.Count); i++)
			{
				DataColumn column = (DataColumn)listView.Items[i].Tag;

				if(column != null && column.Id != keyFieldId1)
					DataSchema.SetSyohinField(syohinRec, column.Id, tokens[i].Trim());
			}

			if(syohinRec.shncod == string.Empty)
			{
				syohinRec.shncod = shncod;
				syohinMst.InsertRecord(syohinRec);
			}
			else
				syohinMst.UpdateRecord(syohinRec);
		}

		private void ImportZaiko(string[] tokens)
		{
			string shncod = tokens[this.codeIndex1];
			if(shncod == string.Empty || shncod.Length > 16)
				return;

			// Only existing products are changed; unknown codes are skipped and never inserted.
			if(! syohinMst.GetRecord(syohinRec, shncod))
				return;

			for(int i = 0; i < (tokens.Length < listView.Items.Count ? tokens.Length : listView.Items.Count); i++)
			{
				DataColumn column = (DataColumn)listView.Items[i].Tag;

				// Only the first item mapped to field id 2 is used, and the loop stops there
				// either way. For example, "12.5" with zaikoKind 1 adds 12.5 to zikosu2.
				if(column != null && column.Id == 2)
				{
					decimal suryo;
					// Non-numeric or zero quantities leave the record unchanged and unsaved.
					if(! decimal.TryParse(tokens[i], out suryo))
						break;

					if(suryo == 0)
						break;

					switch(zaikoKind)
					{
						case 0:
							syohinRec.zikosu1 += suryo;
							break;
						case 1:
							syohinRec.zikosu2 += suryo;
							break;
						case 2:
							syohinRec.zikosu3 += suryo;
							break;
						case 3:
							syohinRec.zikosu4 += suryo;
							break;
					}

					syohinMst.UpdateRecord(syohinRec);
					break;
				}
			}
		}

		private void ImportHassosaki(string[] tokens)
		{
			// Kinds 6 and 7 map to kinds 0 and 1.
			byte tskkbn = (byte)(dataKind - 6);
			string tskcod = tokens[this.codeIndex1].Trim();

			// 対応する取引先がなければ何もしない
			if(! torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))
				return;

			short hskcod;
			// The second key must parse as a non-zero short. "3" passes, while "0", "abc" or
			// "40000" skip the row.
			if(tskcod == string.Empty || tskcod.Length > 8 ||
				! short.TryParse(tokens[this.codeIndex2].Trim(), out hskcod) || hskcod == 0)
				return;

			hassosakiMst.GetRecord(hassosakiRec, tskkbn, tskcod, hskcod);

			for(int i = 0; i < (tokens.Length < listView.Items.Count ? tokens.Length : listView.Items.Count); i++)
			{
				DataColumn column = (DataColumn)listView.Items[i].Tag;

				// Both key columns are skipped so the merge cannot change the record's identity.
				if(column != null && column.Id != keyFieldId1 && column.Id != keyFieldId2)
					DataSchema.SetHassosakiField(hassosakiRec, column.Id, tokens[i].Trim());
			}

			if(hassosakiRec.tskcod == string.Empty)
			{
				hassosakiRec.tskkbn = tskkbn;
				hassosakiRec.tskcod = tskcod;
				hassosakiRec.hskcod = hskcod;
				hassosakiMst.InsertRecord(hassosakiRec);
			}
			else
				hassosakiMst.UpdateRecord(hassosakiRec);
		}

		private void ImportTokusyo(string[] tokens)
		{
			// Kinds 8 and 9 map to kinds 0 and 1.
			byte tskkbn = (byte)(dataKind - 8);
			string tskcod = tokens[this.codeIndex1].Trim();

			// 対応する取引先がなければ何もしない
			if(! torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))
				return;

			// The second key is used untrimmed.
			string shncod = tokens[this.codeIndex2];
			if(shncod == string.Empty || tskcod.Length > 8 || shncod.Length > 16)
				return;

			tokusyoMst.GetRecord(tokusyoRec, tskkbn, tskcod, shncod);

			for(int i = 0; i < (tokens.Length < listView.Items.Count ? tokens.Length : listView.Items.Count); i++)
			{
				DataColumn column = (DataColumn)listView.Items[i].Tag;

				if(column != null && column.Id != keyFieldId1 && column.Id != keyFieldId2)
					DataSchema.SetTokusyoField(tokusyoRec, column.Id, tokens[i].Trim());
			}

			if(tokusyoRec.shncod == string.Empty)
			{
				tokusyoRec.tskkbn = tskkbn;
				tokusyoRec.tskcod = tskcod;
				tokusyoRec.shncod = shncod;
				tokusyoMst.InsertRecord(tokusyoRec);
			}
			else
				tokusyoMst.UpdateRecord(tokusyoRec);
		}

		private void ImportSiten(string[] tokens)
		{
			// Kinds 10 and 11 map to kinds 0 and 1.
			byte tskkbn = (byte)(dataKind - 10);
			string tskcod = tokens[this.codeIndex1].Trim();

			// 対応する取引先がなければ何もしない
			if(! torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))
				return;

			short stncod;
			// As in ImportHassosaki, a second key that is not a non-zero short skips the row.
			if(tskcod == string.Empty || tskcod.Length > 8 ||
				! short.TryParse(tokens[this.codeIndex2].Trim(), out stncod) || stncod == 0)
				return;

			sitenMst.GetRecord(sitenRec, tskkbn, tskcod, stncod);

			for(int i = 0; i < (tokens.Length < listView.Items.Count ? tokens.Length : listView.Items.Count); i++)
			{
				DataColumn column = (DataColumn)listView.Items[i].Tag;

				if(column != null && column.Id != keyFieldId1 && column.Id != keyFieldId2)
					DataSchema.SetSitenField(sitenRec, column.Id, tokens[i].Trim());
			}

			if(sitenRec.tskcod == string.Empty)
			{
				sitenRec.tskkbn = tskkbn;
				sitenRec.tskcod = tskcod;
				sitenRec.stncod = stncod;
				sitenMst.InsertRecord(sitenRec);
			}
			else
				sitenMst.UpdateRecord(sitenRec);
		}

		/// <summary>
		/// Returns the longest prefix whose Shift_JIS byte count fits maxByteCount and puts the
		/// rest in cut. For example, three double-byte characters with a limit of 5 keep two
		/// characters (4 bytes) and cut the third.
		/// </summary>
		private string GetLimitString(string text, int maxByteCount, out string cut)
		{
			Encoding encDefault = Encoding.GetEncoding("Shift_JIS");

			for(int i = text.Length; i > 0; i--)
				if(encDefault.GetByteCount(text.Substring(0, i)) <= maxByteCount)
				{
					if(i == text.Length)
					{
						cut = "";
						return text;
					}
					else
					{
						cut = text.Substring(i);
						return text.Substring(0, i);
					}
				}

			// Reached when even the first character is too large for the limit, or when text is
			// empty.
			cut = text;
			return "";
		}

		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.previousButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.guidanceLabel = new System.Windows.Forms.Label();
			this.fileLabel = new System.Windows.Forms.Label();
			this.separatorLabel = new System.Windows.Forms.Label();
			this.headerCheckBox = new System.Windows.Forms.CheckBox();
			this.fileNameTextBox = new System.Windows.Forms.TextBox();
			this.fileButton = new System.Windows.Forms.Button();
			this.separatorRadioButton1 = new System.Windows.Forms.RadioButton();
			this.separatorRadioButton2 = new System.Windows.Forms.RadioButton();
			this.separatorRadioButton3 = new System.Windows.Forms.RadioButton();
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// previousButton
			// 
			this.previousButton.Enabled = false;
			this.previousButton.Location = new System.Drawing.Point(181, 419);
			this.previousButton.Margin = new System.Windows.Forms.Padding(4);
			this.previousButton.Name = "previousButton";
			this.previousButton.Size = new System.Drawing.Size(72, 28);
			this.previousButton.TabIndex = 11;
			this.previousButton.Text = "前へ(&P)";
			this.previousButton.UseVisualStyleBackColor = true;
			this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
			// 
			// nextButton
			// 
			this.nextButton.Enabled = false;
			this.nextButton.Location = new System.Drawing.Point(261, 419);
			this.nextButton.Margin = new System.Windows.Forms.Padding(4);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(72, 28);
			this.nextButton.TabIndex = 12;
			this.nextButton.Text = "次へ(&N)";
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(341, 419);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 28);
			this.cancelButton.TabIndex = 13;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// guidanceLabel
			// 
			this.guidanceLabel.AutoSize = true;
			this.guidanceLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.guidanceLabel.Location = new System.Drawing.Point(12, 13);
			this.guidanceLabel.Name = "guidanceLabel";
			this.guidanceLabel.Size = new System.Drawing.Size(224, 15);
			this.guidanceLabel.TabIndex = 0;
			this.guidanceLabel.Text = "インポートファイルを設定して下さい";
			// 
			// fileLabel
			// 
			this.fileLabel.AutoSize = true;
			this.fileLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.fileLabel.Location = new System.Drawing.Point(12, 41);
			this.fileLabel.Name = "fileLabel";
			this.fileLabel.Size = new System.Drawing.Size(124, 15);
			this.fileLabel.TabIndex = 1;
			this.fileLabel.Text = "インポートファイル(&F)";
			// 
			// separatorLabel
			// 
			this.separatorLabel.AutoSize = true;
			this.separatorLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.separatorLabel.Location = new System.Drawing.Point(12, 69);
			this.separatorLabel.Name = "separatorLabel";
			this.separatorLabel.Size = new System.Drawing.Size(107, 15);
			this.separatorLabel.TabIndex = 4;
			this.separatorLabel.Text = "項目の区切り(&S)";
			// 
			// headerCheckBox
			// 
			this.headerCheckBox.AutoSize = true;
			this.headerCheckBox.Checked = true;
			this.headerCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.headerCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.headerCheckBox.Location = new System.Drawing.Point(16, 97);
			this.headerCheckBox.Name = "headerCheckBox";
			this.headerCheckBox.Size = new System.Drawing.Size(123, 19);
			this.headerCheckBox.TabIndex = 8;
			this.headerCheckBox.Text = "見出し行あり(&H)";
			this.headerCheckBox.UseVisualStyleBackColor = true;
			// 
			// fileNameTextBox
			// 
			this.fileNameTextBox.Location = new System.Drawing.Point(142, 38);
			this.fileNameTextBox.Name = "fileNameTextBox";
			this.fileNameTextBox.Size = new System.Drawing.Size(394, 22);
			this.fileNameTextBox.TabIndex = 2;
			this.fileNameTextBox.TextChanged += new System.EventHandler(this.fileNameTextBox_TextChanged);
			// 
			// fileButton
			// 
			this.fileButton.Location = new System.Drawing.Point(542, 37);
			this.fileButton.Name = "fileButton";
			this.fileButton.Size = new System.Drawing.Size(40, 22);
			this.fileButton.TabIndex = 3;
			this.fileButton.Text = "...";
			this.fileButton.UseVisualStyleBackColor = true;
			this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
			// 
			// separatorRadioButton1
			// 
			this.separatorRadioButton1.AutoSize = true;
			this.separatorRadioButton1.Checked = true;
			this.separatorRadioButton1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.separatorRadioButton1.Location = new System.Drawing.Point(144, 67);
			this.separatorRadioButton1.Name = "separatorRadioButton1";
			this.separatorRadioButton1.Size = new System.Drawing.Size(46, 19);
			this.separatorRadioButton1.TabIndex = 5;
			this.separatorRadioButton1.TabStop = true;
			this.separatorRadioButton1.Text = "タブ";
			this.separatorRadioButton1.UseVisualStyleBackColor = true;
			// 
			// separatorRadioButton2
			// 
			this.separatorRadioButton2.AutoSize = true;
			this.separatorRadioButton2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.separatorRadioButton2.Location = new System.Drawing.Point(219, 67);
			this.separatorRadioButton2.Name = "separatorRadioButton2";
			this.separatorRadioButton2.Size = new System.Drawing.Size(78, 19);
			this.separatorRadioButton2.TabIndex = 6;
			this.separatorRadioButton2.TabStop = true;
			this.separatorRadioButton2.Text = "セミコロン";
			this.separatorRadioButton2.UseVisualStyleBackColor = true;
			// 
			// separatorRadioButton3
			// 
			this.separatorRadioButton3.AutoSize = true;
			this.separatorRadioButton3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.separatorRadioButton3.Location = new System.Drawing.Point(314, 67);
			this.separatorRadioButton3.Name = "separatorRadioButton3";
			this.separatorRadioButton3.Size = new System.Drawing.Size(58, 19);
			this.separatorRadioButton3.TabIndex = 7;
			this.separatorRadioButton3.TabStop = true;
			this.separatorRadioButton3.Text = "カンマ";
			this.separatorRadioButton3.UseVisualStyleBackColor = true;
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HideSelection = false;
			this.listView.Location = new System.Drawing.Point(12, 170);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(570, 242);
			this.listView.TabIndex = 10;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "インポート元項目";
			this.columnHeader1.Width = 271;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "インポート先項目";
			this.columnHeader2.Width = 277;
			// 
			// progressBar
			// 
			this.progressBar.BackColor = System.Drawing.Color.Khaki;
			this.progressBar.Location = new System.Drawing.Point(12, 122);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(570, 45);
			this.progressBar.TabIndex = 9;
			// 
			// FileImportWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(594, 451);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.listView);
			this.Controls.Add(this.separatorRadioButton3);
			this.Controls.Add(this.separatorRadioButton2);
			this.Controls.Add(this.separatorRadioButton1);
			this.Controls.Add(this.fileButton);
			this.Controls.Add(this.fileNameTextBox);
			this.Controls.Add(this.headerCheckBox);
			this.Controls.Add(this.separatorLabel);
			this.Controls.Add(this.fileLabel);
			this.Controls.Add(this.guidanceLabel);
			this.Controls.Add(this.previousButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.cancelButton);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileImportWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ファイルよりインポート";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Pairs a source column name with a destination id. The constructor starts the id at 0,
		/// the same value listView_MouseDoubleClick treats as no selection.
		/// </summary>
		public class SourceField
		{
			private string fieldName;
			private int destId;

			public string FieldName
			{
				get
				{
					return fieldName;
				}
				set
				{
					fieldName = value;
				}
			}

			public int DestId
			{
				get
				{
					return destId;
				}
				set
				{
					destId = value;
				}
			}

			public SourceField(string fieldName)
			{
				this.fieldName = fieldName;
				this.destId = 0;
			}
		}
	}
}
