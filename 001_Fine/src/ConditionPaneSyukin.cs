/*
 * Lets the user pick a collection-day category and a collection date, then lists every distinct
 * pair of month offset and closing day found in the torisaki table for that category, each with a
 * computed date the user may overwrite. SetValues clones the stored records for this tskkbn into a
 * working list. CreateSeikyubiList rebuilds that list from the database and reuses matching
 * records, and UpdateSeikyubiList recomputes the dates from the collection date. The grid reads
 * and writes that same working list through its cell events. SaveValues writes the category, the
 * date and every dated record back to the shared conditions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

using Microsoft.Win32;

using FenviVan;

namespace Fine {
	/// <summary>
	/// 集金条件入力のためのペイン
	/// </summary>
	public class ConditionPaneSyukin : ConditionPane {

		// 描画用のフォントです
		private	System.Drawing.Font	drawFont;
		/// <summary>
		/// Category the working list was last built for; sknkbnTextBox_Leave compares the box
		/// against it so nothing is rebuilt when the value has not changed.
		/// </summary>
		private	byte	sknkbn = 0;
		/// <summary>
		/// Collection date last applied; UpdateSeikyubiList compares its year and month with the
		/// picker to decide whether every date must be recomputed.
		/// </summary>
		private	DateTime	sknhzk;
		/// <summary>
		/// Index into the per-kind arrays and lists of MyApplication.Conditions; the constructor
		/// always overwrites the initial 1.
		/// </summary>
		private	byte	tskkbn = 1;

		/// <summary>
		/// Working records edited by this pane, one per grid row in the same order; the shared
		/// conditions change only in SaveValues.
		/// </summary>
		private List<SEIKYUBIREC>	seikyubiList = new List<SEIKYUBIREC>();

		private TorisakiMst torisakiMst = new TorisakiMst();

//-----------------
		/// <summary>
		/// 条件ペインのコンストラクタです
		/// </summary>
		public ConditionPaneSyukin(byte tskkbn)	{
			// 値の初期化
			InitializeComponent();

			this.tskkbn = tskkbn;

			// 描画フォントの作成
			drawFont = ApplicationFont.CreateFixedPitchFont(new System.Drawing.Font("MS ゴシック",11.0F,System.Drawing.GraphicsUnit.Point));
			// グリッドの行列サイズを計算して、コントロールを初期化
			System.Drawing.Graphics	graphics = this.meisaiGrid.CreateGraphics();
			// The difference between the widths of "MM" and "M" gives the advance of one character
			// without the fixed padding that MeasureString adds to every measurement.
			int	fieldWidth = (int)graphics.MeasureString("MM",drawFont).Width - (int)graphics.MeasureString("M",drawFont).Width;
			int	pitch = (int)(graphics.MeasureString("M",drawFont).Height);
			// Rows get 1.4 times the text height in integer arithmetic, so a height of 15 gives 15
			// * 14 / 10 = 21.
			pitch = pitch * 14 / 10;

			meisaiGrid.Initialize(
							 fieldWidth,			// float	fldWidth		デフォルトのフィールド（列）幅
							 pitch);				// float	fldHeight		デフォルトのフィールド（行）高さ
			// ＨＥＡＤＥＲの設定
			this.meisaiGrid.AddHeaderNameField("№",										// フィールド名
											true,
											"H",										// ロケーションコード
											  0.0F, 0.0F, 3f, 1f,						// フィールドの位置（行0、列0）と大きさ
											MyApplication.TitleBackBrush,				// 背景色
											(System.Drawing.Pen[])null,					// 境界線の種類
											DrawFrameStyle.DIA_NoFrame,					// フレーム
										"№",											// タイトル文字列
										  0.0F, 0.0F, 3f, 1f,						// タイトルの位置（行0、列0）と大きさ
											drawFont,									// フォント
											System.Drawing.Brushes.Black,				// 文字の色
											System.Drawing.StringAlignment.Center,		// 横方向の位置（左寄せ、右寄せ、中央、左右均等）
											System.Drawing.StringAlignment.Center,		// 縦方向の位置（上寄せ、下寄せ、中央、左右均等）
											true,										// タイトルは折り返して表示する
											 InputType.NONE,							// 入力タイプ
											 0,											// 入力最大長さ
											 0,
											 "",										// 書式設定文字列
											 System.Windows.Forms.ImeMode.NoControl,	// ＩＭＥの設定値
											0		// 入力チェックまたはObjectTagが変更されたときの動作ロジック
			);	// ImeMode imeMode
				this.meisaiGrid.AddHeaderField("請求月",										// フィールド名
											 true,
											 "H",											// ロケーションコード
											  0.0F, 0.0F, 7f, 1f,							// フィールドの位置（行0、列0）と大きさ
											MyApplication.TitleBackBrush,				// 背景色
											(System.Drawing.Pen[])null,					// 境界線の種類
											DrawFrameStyle.DIA_NoFrame,					// フレーム
										"請求月",										// タイトル文字列
										  0.5F, 0.0F, 6, 1f,							// タイトルの位置（行0、列0）と大きさ
											drawFont,									// フォント
											System.Drawing.Brushes.Black,				// 文字の色
											System.Drawing.StringAlignment.Center,		// 横方向の位置（左寄せ、右寄せ、中央、左右均等）
											System.Drawing.StringAlignment.Center,		// 縦方向の位置（上寄せ、下寄せ、中央、左右均等）
											true,										// タイトルは折り返して表示する
											 InputType.NONE,							// 入力タイプ
											 0,											// 入力最大長さ
											 0,
											 "",										// 書式設定文字列
											 System.Windows.Forms.ImeMode.NoControl,	// ＩＭＥの設定値
											0		// 入力チェックまたはObjectTagが変更されたときの動作ロジック
			);	// ImeMode imeMode
				this.meisaiGrid.AddHeaderField("締日区分",										// フィールド名
											 true,
											 "H",											// ロケーションコード
											  0.0F, 0.0F, 9, 1f,							// フィールドの位置（行0、列0）と大きさ
											MyApplication.TitleBackBrush,				// 背景色
											(System.Drawing.Pen[])null,					// 境界線の種類
											DrawFrameStyle.DIA_NoFrame,					// フレーム
										"締日区分",										// タイトル文字列
										  0.5F, 0.0F, 8, 1f,							// タイトルの位置（行0、列0）と大きさ
											drawFont,									// フォント
											System.Drawing.Brushes.Black,				// 文字の色
											System.Drawing.StringAlignment.Center,		// 横方向の位置（左寄せ、右寄せ、中央、左右均等）
											System.Drawing.StringAlignment.Center,		// 縦方向の位置（上寄せ、下寄せ、中央、左右均等）
											true,										// タイトルは折り返して表示する
											 InputType.NONE,							// 入力タイプ
											 0,											// 入力最大長さ
											 0,
											 "",										// 書式設定文字列
											 System.Windows.Forms.ImeMode.NoControl,	// ＩＭＥの設定値
											0		// 入力チェックまたはObjectTagが変更されたときの動作ロジック
			);	// ImeMode imeMode
				this.meisaiGrid.AddHeaderField("請求日",										// フィールド名
											 true,
											 "H",											// ロケーションコード
											 0.0F, 0.0F, 16, 1f,							// フィールドの位置（行0、列0）と大きさ
											MyApplication.TitleBackBrush,				// 背景色
											(System.Drawing.Pen[])null,					// 境界線の種類
											DrawFrameStyle.DIA_NoFrame,					// フレーム
										"請求日",										// タイトル文字列
										 0.5F, 0.0F, 15, 1f,							// タイトルの位置（行0、列0）と大きさ
											drawFont,									// フォント
											System.Drawing.Brushes.Black,				// 文字の色
											System.Drawing.StringAlignment.Center,		// 横方向の位置（左寄せ、右寄せ、中央、左右均等）
											System.Drawing.StringAlignment.Center,		// 縦方向の位置（上寄せ、下寄せ、中央、左右均等）
											true,										// タイトルは折り返して表示する
											 InputType.NONE,							// 入力タイプ
											 0,											// 入力最大長さ
											 0,
											 "",										// 書式設定文字列
											 System.Windows.Forms.ImeMode.NoControl,	// ＩＭＥの設定値
											0		// 入力チェックまたはObjectTagが変更されたときの動作ロジック
			);	// ImeMode imeMode

			// ＤＡＴＡ（キー項目）の設定
			this.meisaiGrid.AddDataNameField("№",										// フィールド名
											true,
											"H",										// ロケーションコード
											  0.0F, 0.0F, 3f, 1f,						// フィールドの位置（行0、列0）と大きさ
											MyApplication.TitleBackBrush,				// 背景色
											(System.Drawing.Pen[])null,					// 境界線の種類
											DrawFrameStyle.DIA_NoFrame,					// フレーム
											typeof(System.Int32),						// データタイプ
											 0.0F, 0.0F, 3f, 1f,						// データの位置と大きさ
											 drawFont,									// フォント
											 System.Drawing.Brushes.Black,				// 文字の色
											 System.Drawing.StringAlignment.Center,		// 横方向の位置（左寄せ、右寄せ、中央、左右均等）
											 System.Drawing.StringAlignment.Center,		// 縦方向の位置（上寄せ、下寄せ、中央、左右均等）
											 true,										// タイトルは折り返して表示する
											 InputType.NONE,							// 入力タイプ
											 0,											// 入力最大長さ
											 0,
											 "",										// 書式設定文字列
											 System.Windows.Forms.ImeMode.NoControl,	// ＩＭＥの設定値
											 0);		// 入力チェックまたはObjectTagが変更されたときの動作ロジック
			// ＤＡＴＡ（通常項目）の設定
			this.meisaiGrid.AddDataField("請求月",										// フィールド名
											 true,
											 "H",										// ロケーションコード
											  0.0F, 0.0F, 7f, 1f,						// フィールドの位置（行0、列0）と大きさ
											MyApplication.DataBackBrush,				// 背景色
											(System.Drawing.Pen[])null,					// 境界線の種類
											DrawFrameStyle.DIA_NoFrame,					// フレーム
											typeof(System.String),						// データタイプ
											 0.0F, 0.0F, 7f, 1f,						// データの位置と大きさ
											 drawFont,									// フォント
											 System.Drawing.Brushes.Black,				// 文字の色
											 System.Drawing.StringAlignment.Center,		// 横方向の位置（左寄せ、右寄せ、中央、左右均等）
											 System.Drawing.StringAlignment.Center,		// 縦方向の位置（上寄せ、下寄せ、中央、左右均等）
											 false,										// タイトルは折り返して表示する
											 InputType.NONE,							// 入力タイプ
											 0,											// 入力最大長さ
											 0,
											 "",										// 書式設定文字列
											 System.Windows.Forms.ImeMode.NoControl,	// ＩＭＥの設定値
											 0);		// 入力チェックまたはObjectTagが変更されたときの動作ロジック
			// ＤＡＴＡ（通常項目）の設定
			this.meisaiGrid.AddDataField("締日区分",										// フィールド名
											 true,
											 "H",										// ロケーションコード
											  0.0F, 0.0F, 9, 1f,						// フィールドの位置（行0、列0）と大きさ
											MyApplication.DataBackBrush,				// 背景色
											(System.Drawing.Pen[])null,					// 境界線の種類
											DrawFrameStyle.DIA_NoFrame,					// フレーム
											typeof(System.Byte),						// データタイプ
											 3.0F, 0.0F, 3, 1f,						// データの位置と大きさ
											 drawFont,									// フォント
											 System.Drawing.Brushes.Black,				// 文字の色
											 System.Drawing.StringAlignment.Center,		// 横方向の位置（左寄せ、右寄せ、中央、左右均等）
											 System.Drawing.StringAlignment.Center,		// 縦方向の位置（上寄せ、下寄せ、中央、左右均等）
											 false,										// タイトルは折り返して表示する
											 InputType.NONE,							// 入力タイプ
											 0,											// 入力最大長さ
											 0,
											 "##",										// 書式設定文字列
											 System.Windows.Forms.ImeMode.NoControl,	// ＩＭＥの設定値
											 0);		// 入力チェックまたはObjectTagが変更されたときの動作ロジック
			// ＤＡＴＡ（通常項目）の設定
			this.meisaiGrid.AddDataField("手形期日",										// フィールド名
											 true,
											 "H",										// ロケーションコード
											 0.0F, 0.0F, 16, 1f,						// フィールドの位置（行0、列0）と大きさ
											MyApplication.DataBackBrush,				// 背景色
											(System.Drawing.Pen[])null,					// 境界線の種類
											DrawFrameStyle.DIA_NoFrame,					// フレーム
											typeof(System.String),						// データタイプ
											 0.5F, 0.0F, 15, 1f,						// データの位置と大きさ
											 drawFont,									// フォント
											 System.Drawing.Brushes.Black,				// 文字の色
											 System.Drawing.StringAlignment.Near,		// 横方向の位置（左寄せ、右寄せ、中央、左右均等）
											 System.Drawing.StringAlignment.Center,		// 縦方向の位置（上寄せ、下寄せ、中央、左右均等）
											 false,										// タイトルは折り返して表示する
											 InputType.DATE_TEXT,						// 入力タイプ
											 0,											// 入力最大長さ
											 0,
											 "yyyy年MM月dd日",								// 書式設定文字列
											 System.Windows.Forms.ImeMode.NoControl,	// ＩＭＥの設定値
											 0);		// 入力チェックまたはObjectTagが変更されたときの動作ロジック

			// The layout is recalculated only after all fields are added, then the grid is sized
			// to fit and the pane's client area ends at the grid's right and bottom edges, so
			// field changes above also resize the pane.
			meisaiGrid.RecalcLayout();
			meisaiGrid.AdjustWindowSize(0,8,true,true);
			this.ClientSize = new System.Drawing.Size(meisaiGrid.Right, meisaiGrid.Bottom);
		}

		/// <summary>
		/// 矢印キーでテキストボックス間を移動できるようにします
		/// </summary>

		protected override bool ProcessDialogKey(Keys keyData) {
			// When the grid or a control hosted in it has focus, the arrow, Return and Tab keys go
			// to the grid and are reported as handled, so the form does not move focus to its next
			// control; all other cases keep the default handling.
			if (this.ActiveControl == meisaiGrid || this.ActiveControl.Parent == meisaiGrid) {
				if (keyData == Keys.Right || keyData == Keys.Left || keyData == Keys.Return || keyData == Keys.Tab || keyData == Keys.Up || keyData == Keys.Down) {
                    meisaiGrid.SendFunctionKey(keyData);
					return true;
				}
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// ペインの各値を画面で入力できる状態にします
		/// </summary>
		protected override void SetValues() {
			// The stored category goes into both the box and sknkbn, so the Leave handler sees no
			// change until the user edits the box.
			this.sknkbnTextBox.Value = (sknkbn = MyApplication.Conditions.sknkbn[tskkbn]);
			// Because sknhzk now equals the picker, the update below does not treat the month as
			// changed and recomputes only records that have no date, or offset-0 records whose
			// date is in another month or later than the collection date.
			this.sknhzkDateTimePicker.Value = (sknhzk = MyApplication.Conditions.hizuke[tskkbn,6]);

			// Records are cloned in, so grid edits stay out of the shared conditions until
			// SaveValues.
			seikyubiList.Clear();
			foreach(SEIKYUBIREC rec in MyApplication.Conditions.seikyubiList[tskkbn]) {
				seikyubiList.Add((SEIKYUBIREC)rec.Clone());
			}
			// Cloned records whose pair the query still returns are kept with their dates; the
			// others are dropped, and new pairs get fresh records.
			CreateSeikyubiList();
			// The grid can be used only when the category has at least one pair.
			meisaiGrid.Enabled = seikyubiList.Count > 0;
			UpdateSeikyubiList();
		}
//============================================================================================
		/// <summary>
		/// 保存用のメソッド。
		/// </summary>
		public override void SaveValues() {
			// The decimal box value is cast to byte, and the date is stored without its time part.
			MyApplication.Conditions.sknkbn[tskkbn] = (byte)sknkbnTextBox.Value;
			MyApplication.Conditions.hizuke[tskkbn,6] = sknhzkDateTimePicker.Value.Date;

			// The stored list is replaced outright, and only records holding a real date are
			// cloned into it; records still at NullDate are not saved.
			MyApplication.Conditions.seikyubiList[tskkbn].Clear();
			foreach(SEIKYUBIREC rec in seikyubiList) {
				if (rec.seihzk != MyApplication.NullDate) {
					MyApplication.Conditions.seikyubiList[tskkbn].Add((SEIKYUBIREC)rec.Clone());
				}
			}
		}

//============================================================================================
		/// <summary>
		/// フォーカスがテキストボックスからはずれた時の処理を行います。
		/// </summary>
		private void sknkbnTextBox_Leave(object sender, System.EventArgs e) {
			if ((byte)sknkbnTextBox.Value == sknkbn) {
				return;
			}

			// CreateSeikyubiList stores the new value in sknkbn, so after the error below, leaving
			// the box again without editing it returns at the first check.
			CreateSeikyubiList();
			meisaiGrid.Enabled = seikyubiList.Count > 0;
			if (seikyubiList.Count == 0) {
				// With no pairs the grid stays disabled, the list stays empty and focus returns to
				// the box.
				ApplicationMessage.ShowErrorMessage("この集金日区分に該当する請求データはありません");
				sknkbnTextBox.Focus();
				return;
			}
			UpdateSeikyubiList();
		}

		private void sknhzkDateTimePicker_Leave(object sender, System.EventArgs e) {
			// Only the date part is compared; a new day in the same month recomputes just the
			// records that UpdateSeikyubiList's own rules select.
			if (sknhzkDateTimePicker.Value.Date == sknhzk) {
				return;
			}
			UpdateSeikyubiList();
		}

		private void hizukeDateTimePicker_CloseUp(object sender, EventArgs e) {
			// Moves focus to the grid when the calendar drop-down closes.
			meisaiGrid.Focus();
		}

		private void CreateSeikyubiList() {
			// The previous records are kept aside, so a pair returned again reuses its record
			// together with any date the user entered.
			List < SEIKYUBIREC > savelist = new List<SEIKYUBIREC>(seikyubiList);
			sknkbn = (byte)sknkbnTextBox.Value;
			seikyubiList.Clear();

			// Returns each distinct pair of month offset and closing day among torisaki rows with
			// this tskkbn and category; the sort order becomes the grid's row order.
			SqlCommand command = new SqlCommand("select distinct sknmon, simkbn from torisaki where tskkbn = @tskkbn and sknkbn = @sknkbn order by sknmon, simkbn",MdoConnection.GetOpenedConnection());
			command.Parameters.AddWithValue("@tskkbn", tskkbn);
			command.Parameters.AddWithValue("@sknkbn", sknkbn);
			// CloseConnection makes reader.Close below also close the connection opened for this
			// command.
			SqlDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
			while(reader.Read()) {
				// These unboxing casts need both columns to arrive as byte (SQL tinyint); any
				// other column type throws InvalidCastException.
				byte sknmon = (byte)reader[0];
				byte simkbn = (byte)reader[1];
				// Records are matched by value, not by position.
				SEIKYUBIREC siharai = savelist.Find(x => (x.sknmon == sknmon && x.simkbn == simkbn));
				if (siharai == null) {
					siharai = new SEIKYUBIREC();
					siharai.sknmon = sknmon;
					siharai.simkbn = simkbn;
				}
				seikyubiList.Add(siharai);
			}
			reader.Close();
			// The row count follows the list, so CellValueNeeded never indexes past its end.
			meisaiGrid.RowCount = seikyubiList.Count;
			meisaiGrid.SetCurrentPosition(3,0,0);
			meisaiGrid.Invalidate();
		}

		private void UpdateSeikyubiList() {
			// True when the collection year or month changed; in that case every record's date is
			// recomputed and user edits are replaced.
			bool requrent = sknhzk.Year != sknhzkDateTimePicker.Value.Date.Year || sknhzk.Month != sknhzkDateTimePicker.Value.Date.Month;

			sknhzk = sknhzkDateTimePicker.Value.Date;
			foreach(SEIKYUBIREC siharai in seikyubiList) {
				// Because && binds tighter than ||, the offset test applies only to the last part:
				// a record with no date is always recomputed, and a dated one only when its offset
				// is 0 or less and its date is in another month or after the collection date.
				if (requrent || siharai.seihzk == MyApplication.NullDate || siharai.sknmon <= 0 && (siharai.seihzk.Month != sknhzk.Month || siharai.seihzk > sknhzk)) {
					// The calculation starts from the collection date, goes back one month for
					// offset 1 and two months for offset 2, and keeps the collection month for any
					// other value.
					DateTime sknymd = sknhzk;
					if (siharai.sknmon == 1) {
						sknymd = sknhzk.AddMonths(-1);
					}
					if (siharai.sknmon == 2) {
						sknymd = sknhzk.AddMonths(-2);
					}
					// simkbn gives the day, and 0 or a day past the month's end means the last
					// day; offset 1 with simkbn 31 and collection on 15 July gives 30 June, which
					// is earlier than 15 July and stays.
					int day = siharai.simkbn;
					if (day == 0 || day > DateTime.DaysInMonth(sknymd.Year,sknymd.Month)) {
						day = (byte)DateTime.DaysInMonth(sknymd.Year,sknymd.Month);
					}
					sknymd = new DateTime(sknymd.Year,sknymd.Month,day);
					// If the cutoff would fall after the collection date, it moves back one month.
					// For example, collection on 10 May with simkbn 20 gives 20 April. The closing
					// day is taken again in that earlier month, capped at its length, so simkbn 30
					// with 28 February gives 30 January, and month end on 30 April gives 31 March.
					if (sknymd > sknhzk) {
						sknymd = sknymd.AddMonths(-1);
						int lastDay = DateTime.DaysInMonth(sknymd.Year, sknymd.Month);
						sknymd = new DateTime(sknymd.Year, sknymd.Month, (siharai.simkbn == 0 || siharai.simkbn > lastDay) ? lastDay : siharai.simkbn);
					}
					siharai.seihzk = sknymd;
				}
			}
			meisaiGrid.Invalidate();
		}

		private void meisaiGrid_CellValueNeeded(object sender, HyperGridEventArgs e) {
			if (e.PaneKind == 2) {
					// The name pane shows 1-based row numbers.
					e.Value = (e.RowIndex + 1);
			}
			if (e.PaneKind == 3) {
				SEIKYUBIREC	torisaki = seikyubiList[e.RowIndex];
				switch (e.FieldIndex) {
					case 0:
						// sknmon indexes the three labels, so only offsets 0, 1 and 2 can be
						// shown: the current month, the previous month and the month before that.
						e.Value = new string[] { "当月","先月","先々月" }[torisaki.sknmon];
						break;
					case 1:
                        e.Value = (torisaki.simkbn);
                        break;
					case 2:
                        e.Value = (torisaki.seihzk);
                        break;
				}
			}
		}

		private void meisaiGrid_CellValidating(object sender, FenviVan.HyperGridEventArgs e) {
			if (e.PaneKind == 3) {
				switch (e.FieldIndex) {
					case 0:
						break;
					case 1:
						break;
					case 2:
						break;
				}
			}
		}

		private void meisaiGrid_CellValueChanged(object sender, FenviVan.HyperGridEventArgs e) {
			if (e.PaneKind == 3) {
				SEIKYUBIREC	torisaki = seikyubiList[e.RowIndex];
				// Only the date column writes back, into the working record; the other two columns
				// have InputType.NONE, and any change to them is ignored.
				switch (e.FieldIndex) {
					case 0:
						break;
					case 1:
						break;
					case 2:
						// e.Value must be a DateTime here.
						torisaki.seihzk = (DateTime)e.Value;
						break;
				}
			}
		}

		private System.ComponentModel.IContainer components = null;
		private FenviVan.HyperGrid meisaiGrid;
		private FenviVan.NumericTextBox sknkbnTextBox;
		private ThreeDLabel sknkbnLabel;
		private System.Windows.Forms.DateTimePicker sknhzkDateTimePicker;
		private ThreeDLabel sknhzkLabel;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The category box and the date picker sit on the first two rows with their labels, and
		/// the grid starts at y 46. The grid is created disabled until SetValues finds rows.
		/// </summary>
		private void InitializeComponent() {
			this.meisaiGrid = new FenviVan.HyperGrid();
			this.sknkbnTextBox = new FenviVan.NumericTextBox();
			this.sknkbnLabel = new ThreeDLabel();
			this.sknhzkDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.sknhzkLabel = new ThreeDLabel();
			this.SuspendLayout();
			// 
			// meisaiGrid
			// 
			this.meisaiGrid.DataPos = new System.Drawing.Point(0, 0);
			this.meisaiGrid.DataSize = new System.Drawing.Size(100, 100);
			this.meisaiGrid.DataUnitHeight = 15;
			this.meisaiGrid.DataUnitWidth = 100;
			this.meisaiGrid.Enabled = false;
			this.meisaiGrid.FooterHeight = 0;
			this.meisaiGrid.HeaderHeight = 20;
			this.meisaiGrid.Location = new System.Drawing.Point(0, 46);
			this.meisaiGrid.Name = "meisaiGrid";
			this.meisaiGrid.NameWidth = 200;
			this.meisaiGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.meisaiGrid.SelectedColumnIndex = -1;
			this.meisaiGrid.SelectedColumnRecord = null;
			this.meisaiGrid.SelectedRowIndex = -1;
			this.meisaiGrid.SelectedRowRecord = null;
			this.meisaiGrid.Size = new System.Drawing.Size(290, 123);
			this.meisaiGrid.TabIndex = 4;
			this.meisaiGrid.Text = "hyperGrid1";
			this.meisaiGrid.CellValueNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValueNeeded);
			this.meisaiGrid.CellValidating += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValidating);
			this.meisaiGrid.CellValueChanged += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValueChanged);
			// 
			// sknkbnTextBox
			// 
			this.sknkbnTextBox.Format = "##";
			this.sknkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.sknkbnTextBox.Location = new System.Drawing.Point(134, 0);
			this.sknkbnTextBox.Name = "sknkbnTextBox";
			this.sknkbnTextBox.Sign = false;
			this.sknkbnTextBox.Size = new System.Drawing.Size(32, 22);
			this.sknkbnTextBox.TabIndex = 1;
			this.sknkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.sknkbnTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.sknkbnTextBox.Leave += new System.EventHandler(this.sknkbnTextBox_Leave);
			// 
			// sknkbnLabel
			// 
			this.sknkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.sknkbnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.sknkbnLabel.EvenAlignment = true;
			this.sknkbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.sknkbnLabel.FrameStyle = DrawFrameStyle.DIA_NoFrame;
			this.sknkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.sknkbnLabel.Location = new System.Drawing.Point(0, 0);
			this.sknkbnLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.sknkbnLabel.Name = "sknkbnLabel";
			this.sknkbnLabel.Size = new System.Drawing.Size(134, 23);
			this.sknkbnLabel.TabIndex = 0;
			this.sknkbnLabel.TabStop = false;
			this.sknkbnLabel.Text = "集金日区分";
			// 
			// sknhzkDateTimePicker
			// 
			this.sknhzkDateTimePicker.Location = new System.Drawing.Point(134, 23);
			this.sknhzkDateTimePicker.Name = "sknhzkDateTimePicker";
			this.sknhzkDateTimePicker.Size = new System.Drawing.Size(146, 22);
			this.sknhzkDateTimePicker.TabIndex = 3;
			this.sknhzkDateTimePicker.CloseUp += new System.EventHandler(this.hizukeDateTimePicker_CloseUp);
			this.sknhzkDateTimePicker.Leave += new System.EventHandler(this.sknhzkDateTimePicker_Leave);
			// 
			// sknhzkLabel
			// 
			this.sknhzkLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.sknhzkLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.sknhzkLabel.EvenAlignment = true;
			this.sknhzkLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.sknhzkLabel.FrameStyle = DrawFrameStyle.DIA_NoFrame;
			this.sknhzkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.sknhzkLabel.Location = new System.Drawing.Point(0, 23);
			this.sknhzkLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.sknhzkLabel.Name = "sknhzkLabel";
			this.sknhzkLabel.Size = new System.Drawing.Size(134, 23);
			this.sknhzkLabel.TabIndex = 2;
			this.sknhzkLabel.TabStop = false;
			this.sknhzkLabel.Text = "集金日";
			// 
			// ConditionPaneSyukin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.sknhzkDateTimePicker);
			this.Controls.Add(this.sknhzkLabel);
			this.Controls.Add(this.sknkbnTextBox);
			this.Controls.Add(this.sknkbnLabel);
			this.Controls.Add(this.meisaiGrid);
			this.Name = "ConditionPaneSyukin";
			this.Size = new System.Drawing.Size(312, 209);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	} // クラスの閉じかっこ
}
