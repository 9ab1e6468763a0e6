/*
 * Shows a form-like grid built from six field collections (header name, header, data name, data,
 * footer name, footer) painted into the panes of the scrolling base window, the data pair once per
 * row, with cell values fetched from CellValueNeeded at paint time. Their order in
 * fieldCollections is the pane number 0 to 5 carried by every event. BeginEdit lays one of four
 * overlay editors over the current cell and EndEdit validates and hides it. Key presses, clicks
 * and double-clicks pass through ProcessFunctionKey and MoveToNextCell, which consult CellEntering
 * before moving. Call Initialize before adding fields, then RecalcLayout or set RowCount.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenviVan
{
	/// <summary>
	/// ヘッダ・一覧・フッタのセルを表示し、入力を行う表コントロールです。
	/// </summary>
	public class HyperGrid : ScrollWnd
	{
		#region フィールド

		/// <summary>単位セルの幅です。</summary>
		private int unitWidth;
		/// <summary>見出しの直前データ列のフィールドリストです。</summary>
		private HyperGridFieldCollection headerNameFields;
		/// <summary>見出しデータ列のフィールドリストです。</summary>
		private HyperGridFieldCollection headerFields;
		/// <summary>一覧の直前データ列のフィールドリストです。</summary>
		private HyperGridFieldCollection dataNameFields;
		/// <summary>一覧データ列のフィールドリストです。</summary>
		private HyperGridFieldCollection dataFields;
		/// <summary>集計の直前データ列のフィールドリストです。</summary>
		private HyperGridFieldCollection footerNameFields;
		/// <summary>集計データ列のフィールドリストです。</summary>
		private HyperGridFieldCollection footerFields;
		/// <summary>フィールドリストの配列です。</summary>
		private HyperGridFieldCollection[] fieldCollections;
		/// <summary>行数です。</summary>
		private int rowCount;
		/// <summary>現在のフィールドリストです。</summary>
		private HyperGridFieldCollection currentFields;
		/// <summary>機能キーの名称と値の関連配列です。</summary>
		private Hashtable funckeyTable;
		/// <summary>変更フラグです。</summary>
		private bool editModified;
		/// <summary>選択行の色付きを行うかどうかのフラグです。</summary>
		private bool drawSelectedRow;
		/// <summary>再帰的呼出し防止フラグです。</summary>
		private bool busy;
		/// <summary>行数再設定中かどうかを表すフラグです。</summary>
		private bool onSetRowCount;
		/// <summary>現在の行インデックスです。</summary>
		private int currentRowIndex = -1;
		/// <summary>現在のフィールドインデックスです。</summary>
		private int currentFieldIndex = -1;
		/// <summary>フォーカスが他へ移った時の処理を行うかどうかのフラグです。</summary>
		private bool enableLeave = true;
		/// <summary>選択行のフレームのブラシオブジェクトです。</summary>
		private Brush selectedRowBrush = Brushes.LightCyan;

		/// <summary>
		/// セルのデータを表示する時に発生する表イベントのハンドル先に接続された、ハンドルを呼び出すイベントハンドラ。
		/// </summary>
		private HyperGridEventHandler e_CellValueNeeded;
		/// <summary>
		/// セルの入力を始める時に発生する表イベントのハンドル先に接続された、ハンドルを呼び出すイベントハンドラ。
		/// </summary>
		private HyperGridEventHandler e_CellBeginEdit;
		/// <summary>
		/// セルの入力を終了する時に発生する表イベントのハンドル先に接続された、ハンドルを呼び出すイベントハンドラ。
		/// </summary>
		private HyperGridEventHandler e_CellEndEdit;
		/// <summary>
		/// 機能キーを押した時に発生する表イベントのハンドル先に接続された、ハンドルを呼び出すイベントハンドラ。
		/// </summary>
		private HyperGridEventHandler e_CellFunctionKeyDown;
		/// <summary>
		/// セルの入力を検証する時に発生する表イベントのハンドル先に接続された、ハンドルを呼び出すイベントハンドラ。
		/// </summary>
		private HyperGridEventHandler e_CellValidating;
		/// <summary>
		/// セルの入力を終了する時に発生する表イベントのハンドル先に接続された、ハンドルを呼び出すイベントハンドラ。
		/// </summary>
		private HyperGridEventHandler e_CellValidated;
		/// <summary>
		/// セルの内容を変更した時に発生する表イベントのハンドル先に接続された、ハンドルを呼び出すイベントハンドラ。
		/// </summary>
		private HyperGridEventHandler e_CellValueChanged;
		/// <summary>
		/// セルをクリックした時に発生する表イベントのハンドル先に接続された、ハンドルを呼び出すイベントハンドラ。
		/// </summary>
		private HyperGridEventHandler e_CellClick;
		/// <summary>
		/// アクティブになる前にセルを入る時に発生する表イベントのハンドル先に接続された、ハンドルを呼び出すイベントハンドラ。
		/// </summary>
		private HyperGridEventHandler e_CellEntering;
		/// <summary>
		/// 明細の後ろに新しい行を入力する時に発生する表イベントのハンドル先に接続された、ハンドルを呼び出すイベントハンドラ。
		/// </summary>
		private HyperGridEventHandler e_NewRowNeeded;
		/// <summary>
		/// 現在行インデックスを変更した時に発生する表イベントのハンドル先に接続された、ハンドルを呼び出すイベントハンドラ。
		/// </summary>
		private HyperGridEventHandler e_CurrentRowIndexChanged;
		/// <summary>
		/// 明細の行のフレームを描く時に発生する表イベントのハンドル先に接続された、ハンドルを呼び出すイベントハンドラ。
		/// </summary>
		private HyperGridEventHandler e_OwnerDraw;

		#endregion

		#region コンストラクタ

		public HyperGrid()
		{
			// InitializeComponent creates the four editors and the shared context menu and hooks
			// up all the draw, focus, mouse and key handlers of this class.
			InitializeComponent();

			// With the grid as their parent, each editor's Location is in the grid's client
			// coordinates. GetTextRectangle and GetFrameRectangle return rectangles in that same
			// space, so BeginEdit can place an editor with no conversion.
			this.textBox.Parent = this;
			this.numericBox.Parent = this;
			this.dateBox.Parent = this;
			this.comboBox.Parent = this;

			this.IntegralHeight = true;
			this.selectCursorType = ScrollWnd.CursorType.Row;

			// Only keys with an entry here count as function keys in HyperGrid_KeyDown. The
			// strings serve as presence markers, and only "{LEFT}" is ever compared. Keys.Right
			// has no entry, so pressing it is left to the editor, while
			// SendFunctionKey(Keys.Right) still reaches the Right branch of MoveToNextCell.
			this.funckeyTable = new Hashtable();
			this.funckeyTable.Add(Keys.Escape, "{ESC}");
			this.funckeyTable.Add(Keys.End, "{END}");
			this.funckeyTable.Add(Keys.Help, "{HELP}");
			this.funckeyTable.Add(Keys.Home, "{HOME}");
			this.funckeyTable.Add(Keys.Tab, "{TAB}");
			this.funckeyTable.Add(Keys.Return, "{ENTER}");
			this.funckeyTable.Add(Keys.Prior, "{PGUP}");
			this.funckeyTable.Add(Keys.Next, "{PGDN}");
			this.funckeyTable.Add(Keys.Left, "{LEFT}");
			this.funckeyTable.Add(Keys.Up, "{UP}");
			this.funckeyTable.Add(Keys.Down, "{DOWN}");
			this.funckeyTable.Add(Keys.F1, "{F1}");
			this.funckeyTable.Add(Keys.F2, "{F2}");
			this.funckeyTable.Add(Keys.F3, "{F3}");
			this.funckeyTable.Add(Keys.F4, "{F4}");
			this.funckeyTable.Add(Keys.F5, "{F5}");
			this.funckeyTable.Add(Keys.F6, "{F6}");
			this.funckeyTable.Add(Keys.F7, "{F7}");
			this.funckeyTable.Add(Keys.F8, "{F8}");
			this.funckeyTable.Add(Keys.F9, "{F9}");
			this.funckeyTable.Add(Keys.F10, "{F10}");
			this.funckeyTable.Add(Keys.F11, "{F11}");
			this.funckeyTable.Add(Keys.F12, "{F12}");
		}

		#endregion

		#region 公開メソッド

		/// <summary>
		/// 入力枠画面を初期化します。
		/// </summary>
		/// <param name="unitWidth">フィールドの単位横距離です。</param>
		/// <param name="unitHeight">フィールドの単位縦距離です。</param>
		public void Initialize(int unitWidth, int unitHeight)
		{
			// Must run before any Add method, RecalcLayout or any call that reads
			// fieldCollections. Until then the collections are null and the draw handlers return
			// early. The unit sizes go to every collection, and unitWidth also becomes the data
			// pane's horizontal scroll unit in RecalcLayout.
			this.unitWidth = unitWidth;

			this.headerNameFields = new HyperGridFieldCollection(unitWidth, unitHeight);
			this.headerFields = new HyperGridFieldCollection(unitWidth, unitHeight);

			this.dataNameFields = new HyperGridFieldCollection(unitWidth, unitHeight);
			this.dataFields = new HyperGridFieldCollection(unitWidth, unitHeight);

			this.footerNameFields = new HyperGridFieldCollection(unitWidth, unitHeight);
			this.footerFields = new HyperGridFieldCollection(unitWidth, unitHeight);

			// The array order fixes the pane numbers: 0 header name, 1 header, 2 data name, 3
			// data, 4 footer name, 5 footer. The draw handlers, MouseClick and the public paneKind
			// methods hard-code these numbers, so reordering here changes what every event handler
			// receives.
			this.fieldCollections = new HyperGridFieldCollection[6];
			this.fieldCollections[0] = this.headerNameFields;
			this.fieldCollections[1] = this.headerFields;
			this.fieldCollections[2] = this.dataNameFields;
			this.fieldCollections[3] = this.dataFields;
			this.fieldCollections[4] = this.footerNameFields;
			this.fieldCollections[5] = this.footerFields;
		}

		/// <summary>
		/// ヘッダの直前データ列のフィールドを作成します。
		/// </summary>
		/// <param name="notes">フィールドの識別文字列です。</param>
		/// <param name="visible">フィールドの表示の有無です。</param>
		/// <param name="option">フィールドのオプション文字列(空白で分割された要素のリスト)です。</param>
		/// <param name="x">フィールドの単位横位置です。</param>
		/// <param name="y">フィールドの単位縦位置です。</param>
		/// <param name="frameWidth">フィールドの単位枠幅です。</param>
		/// <param name="frameHeight">フィールドの単位枠高さです。</param>
		/// <param name="frameBrush">フレームのブラシオブジェクトです。</param>
		/// <param name="framePen">フレームのペンオブジェクトです。</param>
		/// <param name="frameStyle">フレームの描画文字列です。</param>
		/// <param name="value">フィールドの値です。</param>
		/// <param name="left">フィールドのテキスト左位置です。</param>
		/// <param name="top">フィールドのテキスト上位置です。</param>
		/// <param name="textWidth">フィールドのテキスト幅です。</param>
		/// <param name="textHeight">フィールドのテキスト高さです。</param>
		/// <param name="textFont">フィールドのテキストのフォントオブジェクトです。</param>
		/// <param name="textBrush">フィールドのテキストのブラシオブジェクトです。</param>
		/// <param name="textAlignment">フィールドのテキスト横位置です。</param>
		/// <param name="lineAlignment">フィールドのテキスト縦位置です。</param>
		/// <param name="alignEven">テキスト位置を合わせるかどうかの論理値です。</param>
		/// <param name="inputType">入力種別です。</param>
		/// <param name="inputLength">入力文字列制限長さです。</param>
		/// <param name="decimalPlaces">入力数値表示桁数です。</param>
		/// <param name="format">書式文字列です。</param>
		/// <param name="imeMode">入力言語種別です。</param>
		/// <param name="initialCaret">初期キャレット位置の設定です。</param>
		public void AddHeaderNameField(string notes, bool visible, string option, double x, double y, double frameWidth, double frameHeight, Brush frameBrush, Pen[] framePen, DrawFrameStyle frameStyle, object value, double left, double top, double textWidth, double textHeight, Font textFont, Brush textBrush, StringAlignment textAlignment, StringAlignment lineAlignment, bool alignEven = false, InputType inputType = InputType.None, int inputLength = 0, int decimalPlaces = 0, string format = "", ImeMode imeMode = ImeMode.NoControl, int initialCaret = 0)
		{
			// These fields are pane 0 in events. With the default InputType.None a field is
			// display-only: BeginEdit returns for it and IsEditable rejects it, so Enter, Tab and
			// the arrow keys pass over it.
			this.headerNameFields.Add(notes, visible, option, x, y, frameWidth, frameHeight, frameBrush, framePen, frameStyle, value, left, top, textWidth, textHeight, textFont, textBrush, textAlignment, lineAlignment, alignEven, inputType, inputLength, decimalPlaces, format, imeMode, initialCaret);
		}
		/// <summary>
		/// ヘッダのデータ列のフィールドを作成します。
		/// </summary>
		/// <param name="notes">フィールドの識別文字列です。</param>
		/// <param name="visible">フィールドの表示の有無です。</param>
		/// <param name="option">フィールドのオプション文字列(空白で分割された要素のリスト)です。</param>
		/// <param name="x">フィールドの単位横位置です。</param>
		/// <param name="y">フィールドの単位縦位置です。</param>
		/// <param name="frameWidth">フィールドの単位枠幅です。</param>
		/// <param name="frameHeight">フィールドの単位枠高さです。</param>
		/// <param name="frameBrush">フレームのブラシオブジェクトです。</param>
		/// <param name="framePen">フレームのペンオブジェクトです。</param>
		/// <param name="frameStyle">フレームの描画文字列です。</param>
		/// <param name="value">フィールドの値です。</param>
		/// <param name="left">フィールドのテキスト左位置です。</param>
		/// <param name="top">フィールドのテキスト上位置です。</param>
		/// <param name="textWidth">フィールドのテキスト幅です。</param>
		/// <param name="textHeight">フィールドのテキスト高さです。</param>
		/// <param name="textFont">フィールドのテキストのフォントオブジェクトです。</param>
		/// <param name="textBrush">フィールドのテキストのブラシオブジェクトです。</param>
		/// <param name="textAlignment">フィールドのテキスト横位置です。</param>
		/// <param name="lineAlignment">フィールドのテキスト縦位置です。</param>
		/// <param name="alignEven">テキスト位置を合わせるかどうかの論理値です。</param>
		/// <param name="inputType">入力種別です。</param>
		/// <param name="inputLength">入力文字列制限長さです。</param>
		/// <param name="decimalPlaces">入力数値表示桁数です。</param>
		/// <param name="format">書式文字列です。</param>
		/// <param name="imeMode">入力言語種別です。</param>
		/// <param name="initialCaret">初期キャレット位置の設定です。</param>
		public void AddHeaderField(string notes, bool visible, string option, double x, double y, double frameWidth, double frameHeight, Brush frameBrush, Pen[] framePen, DrawFrameStyle frameStyle, object value, double left, double top, double textWidth, double textHeight, Font textFont, Brush textBrush, StringAlignment textAlignment, StringAlignment lineAlignment, bool alignEven = false, InputType inputType = InputType.None, int inputLength = 0, int decimalPlaces = 0, string format = "", ImeMode imeMode = ImeMode.NoControl, int initialCaret = 0)
		{
			// Header fields are pane 1. They scroll sideways with the data columns, because
			// GetTextRectangle adds the data X offset to them, but they keep a fixed vertical
			// position.
			this.headerFields.Add(notes, visible, option, x, y, frameWidth, frameHeight, frameBrush, framePen, frameStyle, value, left, top, textWidth, textHeight, textFont, textBrush, textAlignment, lineAlignment, alignEven, inputType, inputLength, decimalPlaces, format, imeMode, initialCaret);
		}
		/// <summary>
		/// 一覧の直前データ列のフィールドを作成します。
		/// </summary>
		/// <param name="notes">フィールドの識別文字列です。</param>
		/// <param name="visible">フィールドの表示の有無です。</param>
		/// <param name="option">フィールドのオプション文字列(空白で分割された要素のリスト)です。</param>
		/// <param name="x">フィールドの単位横位置です。</param>
		/// <param name="y">フィールドの単位縦位置です。</param>
		/// <param name="frameWidth">フィールドの単位枠幅です。</param>
		/// <param name="frameHeight">フィールドの単位枠高さです。</param>
		/// <param name="frameBrush">フレームのブラシオブジェクトです。</param>
		/// <param name="framePen">フレームのペンオブジェクトです。</param>
		/// <param name="frameStyle">フレームの描画文字列です。</param>
		/// <param name="value">フィールドの値です。</param>
		/// <param name="left">フィールドのテキスト左位置です。</param>
		/// <param name="top">フィールドのテキスト上位置です。</param>
		/// <param name="textWidth">フィールドのテキスト幅です。</param>
		/// <param name="textHeight">フィールドのテキスト高さです。</param>
		/// <param name="textFont">フィールドのテキストのフォントオブジェクトです。</param>
		/// <param name="textBrush">フィールドのテキストのブラシオブジェクトです。</param>
		/// <param name="textAlignment">フィールドのテキスト横位置です。</param>
		/// <param name="lineAlignment">フィールドのテキスト縦位置です。</param>
		/// <param name="alignEven">テキスト位置を合わせるかどうかの論理値です。</param>
		/// <param name="inputType">入力種別です。</param>
		/// <param name="inputLength">入力文字列制限長さです。</param>
		/// <param name="decimalPlaces">入力数値表示桁数です。</param>
		/// <param name="format">書式文字列です。</param>
		/// <param name="imeMode">入力言語種別です。</param>
		/// <param name="initialCaret">初期キャレット位置の設定です。</param>
		public void AddDataNameField(string notes, bool visible, string option, double x, double y, double frameWidth, double frameHeight, Brush frameBrush, Pen[] framePen, DrawFrameStyle frameStyle, object value, double left, double top, double textWidth, double textHeight, Font textFont, Brush textBrush, StringAlignment textAlignment, StringAlignment lineAlignment, bool alignEven = false, InputType inputType = InputType.None, int inputLength = 0, int decimalPlaces = 0, string format = "", ImeMode imeMode = ImeMode.NoControl, int initialCaret = 0)
		{
			// Data name fields are pane 2. They are drawn once per data row at that row's Y offset
			// and are never shifted horizontally, so they stay put while the columns scroll.
			this.dataNameFields.Add(notes, visible, option, x, y, frameWidth, frameHeight, frameBrush, framePen, frameStyle, value, left, top, textWidth, textHeight, textFont, textBrush, textAlignment, lineAlignment, alignEven, inputType, inputLength, decimalPlaces, format, imeMode, initialCaret);
		}
		/// <summary>
		/// 一覧データ列のフィールドを作成します。
		/// </summary>
		/// <param name="notes">フィールドの識別文字列です。</param>
		/// <param name="visible">フィールドの表示の有無です。</param>
		/// <param name="option">フィールドのオプション文字列(空白で分割された要素のリスト)です。</param>
		/// <param name="x">フィールドの単位横位置です。</param>
		/// <param name="y">フィールドの単位縦位置です。</param>
		/// <param name="frameWidth">フィールドの単位枠幅です。</param>
		/// <param name="frameHeight">フィールドの単位枠高さです。</param>
		/// <param name="frameBrush">フレームのブラシオブジェクトです。</param>
		/// <param name="framePen">フレームのペンオブジェクトです。</param>
		/// <param name="frameStyle">フレームの描画文字列です。</param>
		/// <param name="value">フィールドの値です。</param>
		/// <param name="left">フィールドのテキスト左位置です。</param>
		/// <param name="top">フィールドのテキスト上位置です。</param>
		/// <param name="textWidth">フィールドのテキスト幅です。</param>
		/// <param name="textHeight">フィールドのテキスト高さです。</param>
		/// <param name="textFont">フィールドのテキストのフォントオブジェクトです。</param>
		/// <param name="textBrush">フィールドのテキストのブラシオブジェクトです。</param>
		/// <param name="textAlignment">フィールドのテキスト横位置です。</param>
		/// <param name="lineAlignment">フィールドのテキスト縦位置です。</param>
		/// <param name="alignEven">テキスト位置を合わせるかどうかの論理値です。</param>
		/// <param name="inputType">入力種別です。</param>
		/// <param name="inputLength">入力文字列制限長さです。</param>
		/// <param name="decimalPlaces">入力数値表示桁数です。</param>
		/// <param name="format">書式文字列です。</param>
		/// <param name="imeMode">入力言語種別です。</param>
		/// <param name="initialCaret">初期キャレット位置の設定です。</param>
		public void AddDataField(string notes, bool visible, string option, double x, double y, double frameWidth, double frameHeight, Brush frameBrush, Pen[] framePen, DrawFrameStyle frameStyle, object value, double left, double top, double textWidth, double textHeight, Font textFont, Brush textBrush, StringAlignment textAlignment, StringAlignment lineAlignment, bool alignEven = false, InputType inputType = InputType.None, int inputLength = 0, int decimalPlaces = 0, string format = "", ImeMode imeMode = ImeMode.NoControl, int initialCaret = 0)
		{
			// Data fields are pane 3 and are drawn once per row, shifted both ways. In
			// RecalcLayout the collection's Width, divided by unitWidth, sets the horizontal
			// scroll range, and its Height is the row height.
			this.dataFields.Add(notes, visible, option, x, y, frameWidth, frameHeight, frameBrush, framePen, frameStyle, value, left, top, textWidth, textHeight, textFont, textBrush, textAlignment, lineAlignment, alignEven, inputType, inputLength, decimalPlaces, format, imeMode, initialCaret);
		}
		/// <summary>
		/// 集計の直前データ列のフィールドを作成します。
		/// </summary>
		/// <param name="notes">フィールドの識別文字列です。</param>
		/// <param name="visible">フィールドの表示の有無です。</param>
		/// <param name="option">フィールドのオプション文字列(空白で分割された要素のリスト)です。</param>
		/// <param name="x">フィールドの単位横位置です。</param>
		/// <param name="y">フィールドの単位縦位置です。</param>
		/// <param name="frameWidth">フィールドの単位枠幅です。</param>
		/// <param name="frameHeight">フィールドの単位枠高さです。</param>
		/// <param name="frameBrush">フレームのブラシオブジェクトです。</param>
		/// <param name="framePen">フレームのペンオブジェクトです。</param>
		/// <param name="frameStyle">フレームの描画文字列です。</param>
		/// <param name="value">フィールドの値です。</param>
		/// <param name="left">フィールドのテキスト左位置です。</param>
		/// <param name="top">フィールドのテキスト上位置です。</param>
		/// <param name="textWidth">フィールドのテキスト幅です。</param>
		/// <param name="textHeight">フィールドのテキスト高さです。</param>
		/// <param name="textFont">フィールドのテキストのフォントオブジェクトです。</param>
		/// <param name="textBrush">フィールドのテキストのブラシオブジェクトです。</param>
		/// <param name="textAlignment">フィールドのテキスト横位置です。</param>
		/// <param name="lineAlignment">フィールドのテキスト縦位置です。</param>
		/// <param name="alignEven">テキスト位置を合わせるかどうかの論理値です。</param>
		/// <param name="inputType">入力種別です。</param>
		/// <param name="inputLength">入力文字列制限長さです。</param>
		/// <param name="decimalPlaces">入力数値表示桁数です。</param>
		/// <param name="format">書式文字列です。</param>
		/// <param name="imeMode">入力言語種別です。</param>
		/// <param name="initialCaret">初期キャレット位置の設定です。</param>
		public void AddFooterNameField(string notes, bool visible, string option, double x, double y, double frameWidth, double frameHeight, Brush frameBrush, Pen[] framePen, DrawFrameStyle frameStyle, object value, double left, double top, double textWidth, double textHeight, Font textFont, Brush textBrush, StringAlignment textAlignment, StringAlignment lineAlignment, bool alignEven = false, InputType inputType = InputType.None, int inputLength = 0, int decimalPlaces = 0, string format = "", ImeMode imeMode = ImeMode.NoControl, int initialCaret = 0)
		{
			// Footer name fields are pane 4. They are placed below dataRect.Bottom and are not
			// shifted horizontally.
			this.footerNameFields.Add(notes, visible, option, x, y, frameWidth, frameHeight, frameBrush, framePen, frameStyle, value, left, top, textWidth, textHeight, textFont, textBrush, textAlignment, lineAlignment, alignEven, inputType, inputLength, decimalPlaces, format, imeMode, initialCaret);
		}
		/// <summary>
		/// 集計データ列のフィールドを作成します。
		/// </summary>
		/// <param name="notes">フィールドの識別文字列です。</param>
		/// <param name="visible">フィールドの表示の有無です。</param>
		/// <param name="option">フィールドのオプション文字列(空白で分割された要素のリスト)です。</param>
		/// <param name="x">フィールドの単位横位置です。</param>
		/// <param name="y">フィールドの単位縦位置です。</param>
		/// <param name="frameWidth">フィールドの単位枠幅です。</param>
		/// <param name="frameHeight">フィールドの単位枠高さです。</param>
		/// <param name="frameBrush">フレームのブラシオブジェクトです。</param>
		/// <param name="framePen">フレームのペンオブジェクトです。</param>
		/// <param name="frameStyle">フレームの描画文字列です。</param>
		/// <param name="value">フィールドの値です。</param>
		/// <param name="left">フィールドのテキスト左位置です。</param>
		/// <param name="top">フィールドのテキスト上位置です。</param>
		/// <param name="textWidth">フィールドのテキスト幅です。</param>
		/// <param name="textHeight">フィールドのテキスト高さです。</param>
		/// <param name="textFont">フィールドのテキストのフォントオブジェクトです。</param>
		/// <param name="textBrush">フィールドのテキストのブラシオブジェクトです。</param>
		/// <param name="textAlignment">フィールドのテキスト横位置です。</param>
		/// <param name="lineAlignment">フィールドのテキスト縦位置です。</param>
		/// <param name="alignEven">テキスト位置を合わせるかどうかの論理値です。</param>
		/// <param name="inputType">入力種別です。</param>
		/// <param name="inputLength">入力文字列制限長さです。</param>
		/// <param name="decimalPlaces">入力数値表示桁数です。</param>
		/// <param name="format">書式文字列です。</param>
		/// <param name="imeMode">入力言語種別です。</param>
		/// <param name="initialCaret">初期キャレット位置の設定です。</param>
		public void AddFooterField(string notes, bool visible, string option, double x, double y, double frameWidth, double frameHeight, Brush frameBrush, Pen[] framePen, DrawFrameStyle frameStyle, object value, double left, double top, double textWidth, double textHeight, Font textFont, Brush textBrush, StringAlignment textAlignment, StringAlignment lineAlignment, bool alignEven = false, InputType inputType = InputType.None, int inputLength = 0, int decimalPlaces = 0, string format = "", ImeMode imeMode = ImeMode.NoControl, int initialCaret = 0)
		{
			// Footer fields are pane 5. They are placed below dataRect.Bottom and shift with
			// horizontal scrolling, and their Height sets the footer band height in RecalcLayout.
			this.footerFields.Add(notes, visible, option, x, y, frameWidth, frameHeight, frameBrush, framePen, frameStyle, value, left, top, textWidth, textHeight, textFont, textBrush, textAlignment, lineAlignment, alignEven, inputType, inputLength, decimalPlaces, format, imeMode, initialCaret);
		}
		/// <summary>
		/// ヘッダの直前データ列のフィールドを作成します(イベントで動的に内容を決める場合に指定します)。
		/// </summary>
		/// <param name="notes">フィールドの識別文字列です。</param>
		/// <param name="visible">フィールドの表示の有無です。</param>
		/// <param name="option">フィールドのオプション文字列(空白で分割された要素のリスト)です。</param>
		/// <param name="x">フィールドの単位横位置です。</param>
		/// <param name="y">フィールドの単位縦位置です。</param>
		/// <param name="frameWidth">フィールドの単位枠幅です。</param>
		/// <param name="frameHeight">フィールドの単位枠高さです。</param>
		/// <param name="frameBrush">フレームのブラシオブジェクトです。</param>
		/// <param name="framePen">フレームのペンオブジェクトです。</param>
		/// <param name="frameStyle">フレームの描画文字列です。</param>
		public void AddHeaderNameField(string notes, bool visible, string option, double x, double y, double frameWidth, double frameHeight, Brush frameBrush, Pen[] framePen, DrawFrameStyle frameStyle)
		{
			// No value, font, brush or input type is given, so the field is display-only and its
			// text comes from CellValueNeeded at paint time. While no handler supplies a value,
			// only the frame is drawn.
			this.headerNameFields.Add(notes, visible, option, x, y, frameWidth, frameHeight, frameBrush, framePen, frameStyle, null, 0, 0, 0, 0, null, null, StringAlignment.Near, StringAlignment.Near, false, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
		}
		/// <summary>
		/// ヘッダのデータ列のフィールドを作成します(イベントで動的に内容を決める場合に指定します)。
		/// </summary>
		/// <param name="notes">フィールドの識別文字列です。</param>
		/// <param name="visible">フィールドの表示の有無です。</param>
		/// <param name="option">フィールドのオプション文字列(空白で分割された要素のリスト)です。</param>
		/// <param name="x">フィールドの単位横位置です。</param>
		/// <param name="y">フィールドの単位縦位置です。</param>
		/// <param name="frameWidth">フィールドの単位枠幅です。</param>
		/// <param name="frameHeight">フィールドの単位枠高さです。</param>
		/// <param name="frameBrush">フレームのブラシオブジェクトです。</param>
		/// <param name="framePen">フレームのペンオブジェクトです。</param>
		/// <param name="frameStyle">フレームの描画文字列です。</param>
		public void AddHeaderField(string notes, bool visible, string option, double x, double y, double frameWidth, double frameHeight, Brush frameBrush, Pen[] framePen, DrawFrameStyle frameStyle)
		{
			// These are the same defaults as the other short overloads. Near alignment on both
			// axes only matters once a handler supplies a value.
			this.headerFields.Add(notes, visible, option, x, y, frameWidth, frameHeight, frameBrush, framePen, frameStyle, null, 0, 0, 0, 0, null, null, StringAlignment.Near, StringAlignment.Near, false, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
		}
		/// <summary>
		/// 一覧の直前データ列のフィールドを作成します(イベントで動的に内容を決める場合に指定します)。
		/// </summary>
		/// <param name="notes">フィールドの識別文字列です。</param>
		/// <param name="visible">フィールドの表示の有無です。</param>
		/// <param name="option">フィールドのオプション文字列(空白で分割された要素のリスト)です。</param>
		/// <param name="x">フィールドの単位横位置です。</param>
		/// <param name="y">フィールドの単位縦位置です。</param>
		/// <param name="frameWidth">フィールドの単位枠幅です。</param>
		/// <param name="frameHeight">フィールドの単位枠高さです。</param>
		/// <param name="frameBrush">フレームのブラシオブジェクトです。</param>
		/// <param name="framePen">フレームのペンオブジェクトです。</param>
		/// <param name="frameStyle">フレームの描画文字列です。</param>
		public void AddDataNameField(string notes, bool visible, string option, double x, double y, double frameWidth, double frameHeight, Brush frameBrush, Pen[] framePen, DrawFrameStyle frameStyle)
		{
			this.dataNameFields.Add(notes, visible, option, x, y, frameWidth, frameHeight, frameBrush, framePen, frameStyle, null, 0, 0, 0, 0, null, null, StringAlignment.Near, StringAlignment.Near, false, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
		}
		/// <summary>
		/// 一覧データ列のフィールドを作成します(イベントで動的に内容を決める場合に指定します)。
		/// </summary>
		/// <param name="notes">フィールドの識別文字列です。</param>
		/// <param name="visible">フィールドの表示の有無です。</param>
		/// <param name="option">フィールドのオプション文字列(空白で分割された要素のリスト)です。</param>
		/// <param name="x">フィールドの単位横位置です。</param>
		/// <param name="y">フィールドの単位縦位置です。</param>
		/// <param name="frameWidth">フィールドの単位枠幅です。</param>
		/// <param name="frameHeight">フィールドの単位枠高さです。</param>
		/// <param name="frameBrush">フレームのブラシオブジェクトです。</param>
		/// <param name="framePen">フレームのペンオブジェクトです。</param>
		/// <param name="frameStyle">フレームの描画文字列です。</param>
		public void AddDataField(string notes, bool visible, string option, double x, double y, double frameWidth, double frameHeight, Brush frameBrush, Pen[] framePen, DrawFrameStyle frameStyle)
		{
			// One field object serves every row, so the CellValueNeeded handler is asked again for
			// each drawn row, with the row index in the event.
			this.dataFields.Add(notes, visible, option, x, y, frameWidth, frameHeight, frameBrush, framePen, frameStyle, null, 0, 0, 0, 0, null, null, StringAlignment.Near, StringAlignment.Near, false, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
		}
		/// <summary>
		/// 集計の直前データ列のフィールドを作成します(イベントで動的に内容を決める場合に指定します)。
		/// </summary>
		/// <param name="notes">フィールドの識別文字列です。</param>
		/// <param name="visible">フィールドの表示の有無です。</param>
		/// <param name="option">フィールドのオプション文字列(空白で分割された要素のリスト)です。</param>
		/// <param name="x">フィールドの単位横位置です。</param>
		/// <param name="y">フィールドの単位縦位置です。</param>
		/// <param name="frameWidth">フィールドの単位枠幅です。</param>
		/// <param name="frameHeight">フィールドの単位枠高さです。</param>
		/// <param name="frameBrush">フレームのブラシオブジェクトです。</param>
		/// <param name="framePen">フレームのペンオブジェクトです。</param>
		/// <param name="frameStyle">フレームの描画文字列です。</param>
		public void AddFooterNameField(string notes, bool visible, string option, double x, double y, double frameWidth, double frameHeight, Brush frameBrush, Pen[] framePen, DrawFrameStyle frameStyle)
		{
			this.footerNameFields.Add(notes, visible, option, x, y, frameWidth, frameHeight, frameBrush, framePen, frameStyle, null, 0, 0, 0, 0, null, null, StringAlignment.Near, StringAlignment.Near, false, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
		}
		/// <summary>
		/// 集計データ列のフィールドを作成します(イベントで動的に内容を決める場合に指定します)。
		/// </summary>
		/// <param name="notes">フィールドの識別文字列です。</param>
		/// <param name="visible">フィールドの表示の有無です。</param>
		/// <param name="option">フィールドのオプション文字列(空白で分割された要素のリスト)です。</param>
		/// <param name="x">フィールドの単位横位置です。</param>
		/// <param name="y">フィールドの単位縦位置です。</param>
		/// <param name="frameWidth">フィールドの単位枠幅です。</param>
		/// <param name="frameHeight">フィールドの単位枠高さです。</param>
		/// <param name="frameBrush">フレームのブラシオブジェクトです。</param>
		/// <param name="framePen">フレームのペンオブジェクトです。</param>
		/// <param name="frameStyle">フレームの描画文字列です。</param>
		public void AddFooterField(string notes, bool visible, string option, double x, double y, double frameWidth, double frameHeight, Brush frameBrush, Pen[] framePen, DrawFrameStyle frameStyle)
		{
			this.footerFields.Add(notes, visible, option, x, y, frameWidth, frameHeight, frameBrush, framePen, frameStyle, null, 0, 0, 0, 0, null, null, StringAlignment.Near, StringAlignment.Near, false, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
		}

		/// <summary>
		/// 配置を再計算します。
		/// </summary>
		public void RecalcLayout()
		{
			// Each collection recomputes its own extents first, because the Height and Width
			// values read right after come from that recomputation.
			this.headerNameFields.RecalcLayout();
			this.headerFields.RecalcLayout();

			this.dataNameFields.RecalcLayout();
			this.dataFields.RecalcLayout();

			this.footerNameFields.RecalcLayout();
			this.footerFields.RecalcLayout();

			// The band heights come from the header and footer data collections, and the name
			// column width comes from dataNameFields. The header name and footer name collections
			// size nothing here.
			this.headerHeight = this.headerFields.Height;
			this.nameWidth = this.dataNameFields.Width;
			this.dataUnitWidth = this.unitWidth;
			// dataUnitHeight is one row's height. GetTextRectangle, GetFrameRectangle and
			// MouseClick multiply or divide by it to map row indexes to pixels and back.
			this.dataUnitHeight = this.dataFields.Height;
			this.footerHeight = this.footerFields.Height;

			// DataSize is in scroll units: columns are dataFields.Width / unitWidth with integer
			// division, and rows are rowCount. For example, a data row 500 wide with unitWidth 16
			// gives 31 columns. A unitWidth of 0 throws DivideByZeroException here.
			this.DataSize = new Size(this.dataFields.Width / this.unitWidth, this.rowCount);
		}
		/// <summary>
		/// 現在位置を設定します。
		/// </summary>
		/// <param name="paneKind">表ペインの種類です。</param>
		/// <param name="rowIndex">セルの行インデックスです。</param>
		/// <param name="fieldIndex">フィールドのインデックスです。</param>
		public void SetCurrentPosition(int paneKind, int rowIndex, int fieldIndex)
		{
			// The public overload hides every editor without EndEdit, so nothing typed is
			// validated or reported. Unlike keyboard and mouse moves, it raises no CellEntering,
			// and it opens no editor; callers call BeginEdit afterwards if they want one.
			this.textBox.Visible = false;
			this.numericBox.Visible = false;
			this.dateBox.Visible = false;
			this.comboBox.Visible = false;

			// paneKind indexes fieldCollections directly, so only 0 to 5 are valid; any other
			// value throws IndexOutOfRangeException.
			SetCurrentPosition(this.fieldCollections[paneKind], rowIndex, fieldIndex);
		}
		/// <summary>
		/// セルのフレーム矩形の座標を取得します。
		/// </summary>
		/// <param name="paneKind">表ペインの種類です。</param>
		/// <param name="rowIndex">セルの行インデックスです。</param>
		/// <param name="fieldIndex">フィールドのインデックスです。</param>
		/// <returns>セルのフレーム矩形です。</returns>
		public Rectangle GetFrameRectangle(int paneKind, int rowIndex, int fieldIndex)
		{
			// The result is in client coordinates with the scroll offsets applied. It is the
			// rectangle BeginEdit uses to place the date and combo editors, and the same paneKind
			// range applies.
			return GetFrameRectangle(this.fieldCollections[paneKind], rowIndex, fieldIndex);
		}
		/// <summary>
		/// セルのテキスト矩形の座標を取得します。
		/// </summary>
		/// <param name="paneKind">表ペインの種類です。</param>
		/// <param name="rowIndex">セルの行インデックスです。</param>
		/// <param name="fieldIndex">フィールドのインデックスです。</param>
		/// <returns>セルのテキスト矩形です。</returns>
		public Rectangle GetTextRectangle(int paneKind, int rowIndex, int fieldIndex)
		{
			// Text rectangles place the text and numeric editors, and they are the area RedrawCell
			// invalidates.
			return GetTextRectangle(this.fieldCollections[paneKind], rowIndex, fieldIndex);
		}
		/// <summary>
		/// セルを再描画します。
		/// </summary>
		/// <param name="paneKind">表ペインの種類です。</param>
		/// <param name="rowIndex">セルの行インデックスです。</param>
		/// <param name="fieldIndex">フィールドのインデックスです。</param>
		public void RedrawCell(int paneKind, int rowIndex, int fieldIndex)
		{
			// When the cell is not the one being edited, or no editor is open, invalidating its
			// text area is enough, because the next paint asks CellValueNeeded again and draws the
			// new value.
			if (this.fieldCollections[paneKind] != this.currentFields || rowIndex != this.currentRowIndex || fieldIndex != this.currentFieldIndex || !this.textBox.Visible && !this.numericBox.Visible && !this.dateBox.Visible && !this.comboBox.Visible)
			{
				this.Invalidate(GetTextRectangle(this.fieldCollections[paneKind], rowIndex, fieldIndex));
				return;
			}

			// The open editor holds the focus, and hiding it can raise Leave on the grid, where
			// HyperGrid_Leave would run EndEdit and its events. With enableLeave off, the edit is
			// dropped and reloaded instead.
			enableLeave = false;

			if (this.textBox.Visible || this.numericBox.Visible || this.dateBox.Visible || this.comboBox.Visible)
			{
				// All editors must be hidden first, because BeginEdit returns at once while any of
				// them is visible. BeginEdit then fetches the cell's new value and shows the
				// editor again over the same cell.
				this.textBox.Visible = false;
				this.numericBox.Visible = false;
				this.dateBox.Visible = false;
				this.comboBox.Visible = false;

				this.Invalidate(GetTextRectangle(this.fieldCollections[paneKind], rowIndex, fieldIndex));
				BeginEdit();
			}

			enableLeave = true;
		}
		/// <summary>
		/// 機能キーを擬似的に送信します。
		/// </summary>
		/// <param name="keyCode">キーの仮想コードです。</param>
		public void SendFunctionKey(Keys keyCode)
		{
			// Runs the whole key path as if the key had been pressed: CellFunctionKeyDown, then
			// EndEdit, then the move. Any Keys value is accepted, including keys that
			// HyperGrid_KeyDown ignores because they have no funckeyTable entry.
			ProcessFunctionKey(keyCode);
		}

		/// <summary>
		/// 指定したキーがコントロールにより処理されるかどうかを決定する値を返します。(オーバーライド)
		/// </summary>
		/// <param name="keyData">キーのビットマップです。</param>
		/// <returns>指定したキーが正しい入力として受信されると true、それ以外は false です。</returns>
		protected override bool IsInputKey(Keys keyData)
		{
			// 方向キーの入力に反応させる
			if (keyData == Keys.Right || keyData == Keys.Left || keyData == Keys.Up || keyData == Keys.Down)
			{
				return true;
			}

			// Tabキーに反応させる
			if (keyData == Keys.Tab)
			{
				return true;
			}

			// keyData carries modifier bits, so the checks above match only bare keys; Shift+Tab
			// or Ctrl+Down fall through to the base class.
			return base.IsInputKey(keyData);
		}
		#endregion

		#region イベント

		/// <summary>
		/// ヘッダの直前データ列のセルのフレームを描く時に発生します。
		/// </summary>
		private void HyperGrid_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			// The draw handlers can be called before Initialize, while every collection is still
			// null.
			if (this.headerNameFields == null)
			{
				return;
			}

			for (int fieldIndex = 0; fieldIndex < this.headerNameFields.Count; fieldIndex++)
			{
				HyperGridField field = this.headerNameFields[fieldIndex];

				if (!field.Visible)
				{
					continue;
				}

				// The header name pane always reports row 0. The value the handler returns is
				// stored back on the field, which is a single object per column, so it is
				// overwritten on the next query.
				if (this.e_CellValueNeeded != null)
				{
					HyperGridEventArgs args = new HyperGridEventArgs(0, 0, fieldIndex, Keys.None, field.Value);

					e_CellValueNeeded(sender, args);
					field.Value = args.Value;
				}

				// Header name rectangles are used as laid out, with no scroll offset, so this pane
				// never moves.
				DrawFrame(e.Graphics, field.FrameRect, field.FrameBrush, field.FramePen, field.FrameStyle);

				// Text is drawn only for a non-null value; a null value leaves an empty frame.
				if (field.Value != null)
				{
					DrawText(e.Graphics, field.Text, field.TextFont, field.TextBrush, field.TextRect, field.TextAlignment, field.LineAlignment, field.AlignEven, field.MultiLine);
				}
			}
		}

		/// <summary>
		/// ヘッダのデータ列のセルのフレームを描く時に発生します。
		/// </summary>
		private void HyperGrid_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			if (this.headerFields == null)
			{
				return;
			}

			for (int fieldIndex = 0; fieldIndex < this.headerFields.Count; fieldIndex++)
			{
				HyperGridField field = this.headerFields[fieldIndex];

				if (!field.Visible)
				{
					continue;
				}

				if (this.e_CellValueNeeded != null)
				{
					HyperGridEventArgs args = new HyperGridEventArgs(1, 0, fieldIndex, Keys.None, field.Value);

					e_CellValueNeeded(sender, args);
					field.Value = args.Value;
				}

				// Header cells shift only by the horizontal scroll offset, so they follow the data
				// columns sideways and stay fixed vertically.
				Rectangle rect1 = field.FrameRect;
				Rectangle rect2 = field.TextRect;
				rect1.X += e.Offset.X;
				rect2.X += e.Offset.X;
				// A frame width of 0 stretches the frame to the control's right edge plus one
				// pixel. For example, Left 300 in a control 800 wide gives Width 501. The text
				// rectangle keeps its own width.
				if (rect1.Width == 0 && rect1.Left < this.Width)
				{
					rect1.Width = this.Width - rect1.Left + 1;
				}

				this.DrawFrame(e.Graphics, rect1, field.FrameBrush, field.FramePen, field.FrameStyle);

				if (field.Value != null)
				{
					DrawText(e.Graphics, field.Text, field.TextFont, field.TextBrush, rect2, field.TextAlignment, field.LineAlignment, field.AlignEven, field.MultiLine);
				}
			}
		}

		/// <summary>
		/// データ列のセルのフレームを描く時に発生します。
		/// </summary>
		private void HyperGrid_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			if (this.dataNameFields == null)
			{
				return;
			}

			// Rows are stacked from DrawRect.Y, adding DrawRect.Height per row, so row r is drawn
			// at DrawRect.Y + (r - DrawRange.Top) × DrawRect.Height. DrawRange.Bottom is
			// exclusive.
			int offset = e.DrawRect.Y;

			for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
			{
				for (int fieldIndex = 0; fieldIndex < this.dataNameFields.Count; fieldIndex++)
				{
					HyperGridField field = this.dataNameFields[fieldIndex];

					if (!field.Visible)
					{
						continue;
					}

					// Unlike in the data pane, every row in the draw range is queried here,
					// including rows at or past rowCount.
					if (this.e_CellValueNeeded != null)
					{
						HyperGridEventArgs args = new HyperGridEventArgs(2, rowIndex, fieldIndex, Keys.None, field.Value);

						this.e_CellValueNeeded(sender, args);
						field.Value = args.Value;
					}
					// OwnerDraw reverses the usual meaning of Cancel. If the handler leaves Cancel
					// false, it has drawn the cell itself and the default frame and text are
					// skipped; setting Cancel to true asks for the default drawing.
					if (this.e_OwnerDraw != null)
					{
						// The args carry the value just fetched from CellValueNeeded together with
						// the paint Graphics, so the handler draws with the current value.
						HyperGridEventArgs args = new HyperGridEventArgs(2, rowIndex, fieldIndex, Keys.None, field.Value);
						args.Graphics = e.Graphics;

						this.e_OwnerDraw(this, args);
						if (!args.Cancel)
						{
							continue;
						}
					}

					Rectangle rect1 = field.FrameRect;
					Rectangle rect2 = field.TextRect;
					rect1.Y += offset;
					rect2.Y += offset;

					DrawFrame(e.Graphics, rect1, field.FrameBrush, field.FramePen, field.FrameStyle);

					if (field.Value != null)
					{
						DrawText(e.Graphics, field.Text, field.TextFont, field.TextBrush, rect2, field.TextAlignment, field.LineAlignment, field.AlignEven, field.MultiLine);
					}
				}

				offset += e.DrawRect.Height;
			}
		}

		/// <summary>
		/// データ列のセルのフレームを描く時に発生します。
		/// </summary>
		private void HyperGrid_DrawData(object sender, ScrollWndEventArgs e)
		{
			if (this.dataFields == null)
			{
				return;
			}

			int offset = e.DrawRect.Y;

			for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
			{
				for (int fieldIndex = 0; fieldIndex < this.dataFields.Count; fieldIndex++)
				{
					HyperGridField field = this.dataFields[fieldIndex];

					if (!field.Visible)
					{
						continue;
					}

					// Rows at or past rowCount are drawn blank: their value is cleared without
					// asking CellValueNeeded, so this pane never hands the handler an out-of-range
					// row.
					if (rowIndex < this.rowCount && this.e_CellValueNeeded != null)
					{
						HyperGridEventArgs args = new HyperGridEventArgs(3, rowIndex, fieldIndex, Keys.None, field.Value);

						this.e_CellValueNeeded(sender, args);
						field.Value = args.Value;
					}
					else
					{
						field.Value = null;
					}
					if (this.e_OwnerDraw != null)
					{
						HyperGridEventArgs args = new HyperGridEventArgs(3, rowIndex, fieldIndex, Keys.None, field.Value);
						args.Graphics = e.Graphics;

						this.e_OwnerDraw(this, args);
						if (!args.Cancel)
						{
							continue;
						}
					}

					Rectangle rect1 = field.FrameRect;
					Rectangle rect2 = field.TextRect;
					// Data cells shift both ways: X by the horizontal scroll offset and Y by the
					// row's position.
					rect1.X += e.Offset.X;
					rect1.Y += offset;
					rect2.X += e.Offset.X;
					rect2.Y += offset;

					if (rect1.Width == 0 && rect1.Left < this.Width)
					{
						rect1.Width = this.Width - rect1.Left + 1;
					}

					// The current row gets selectedRowBrush instead of each field's own brush only
					// while drawSelectedRow is set. HyperGrid_Enter sets it and HyperGrid_Leave
					// clears it.
					Brush frameBrush = (rowIndex == this.currentRowIndex && this.drawSelectedRow) ? selectedRowBrush : field.FrameBrush;

					DrawFrame(e.Graphics, rect1, frameBrush, field.FramePen, field.FrameStyle);

					if (field.Value != null)
					{
						DrawText(e.Graphics, field.Text, field.TextFont, field.TextBrush, rect2, field.TextAlignment, field.LineAlignment, field.AlignEven, field.MultiLine);
					}
				}

				offset += e.DrawRect.Height;
			}
		}

		/// <summary>
		/// フッターの直前データ列のセルのフレームを描く時に発生します。
		/// </summary>
		private void HyperGrid_DrawFooterName(object sender, ScrollWndEventArgs e)
		{
			if (this.footerNameFields == null)
			{
				return;
			}

			for (int fieldIndex = 0; fieldIndex < this.footerNameFields.Count; fieldIndex++)
			{
				HyperGridField field = this.footerNameFields[fieldIndex];

				if (!field.Visible)
				{
					continue;
				}

				if (this.e_CellValueNeeded != null)
				{
					HyperGridEventArgs args = new HyperGridEventArgs(4, 0, fieldIndex, Keys.None, field.Value);

					this.e_CellValueNeeded(sender, args);
					field.Value = args.Value;
				}

				Rectangle rect1 = field.FrameRect;
				Rectangle rect2 = field.TextRect;
				// Footer name cells move only vertically by e.Offset.Y, which places them below
				// the data area; they do not scroll sideways.
				rect1.Y += e.Offset.Y;
				rect2.Y += e.Offset.Y;

				this.DrawFrame(e.Graphics, rect1, field.FrameBrush, field.FramePen, field.FrameStyle);

				if (field.Value != null)
				{
					DrawText(e.Graphics, field.Text, field.TextFont, field.TextBrush, rect2, field.TextAlignment, field.LineAlignment, field.AlignEven, field.MultiLine);
				}
			}
		}

		/// <summary>
		/// フッターのデータ列のセルのフレームを描く時に発生します。
		/// </summary>
		private void HyperGrid_DrawFooter(object sender, ScrollWndEventArgs e)
		{
			if (this.footerFields == null)
			{
				return;
			}

			for (int fieldIndex = 0; fieldIndex < this.footerFields.Count; fieldIndex++)
			{
				HyperGridField field = this.footerFields[fieldIndex];

				if (!field.Visible)
				{
					continue;
				}

				if (this.e_CellValueNeeded != null)
				{
					HyperGridEventArgs args = new HyperGridEventArgs(5, 0, fieldIndex, Keys.None, field.Value);

					this.e_CellValueNeeded(sender, args);
					field.Value = args.Value;
				}

				Rectangle rect1 = field.FrameRect;
				Rectangle rect2 = field.TextRect;
				// Footer cells take both offsets, so they follow horizontal scrolling like the
				// data columns.
				rect1.X += e.Offset.X;
				rect1.Y += e.Offset.Y;
				rect2.X += e.Offset.X;
				rect2.Y += e.Offset.Y;
				if (rect1.Width == 0 && rect1.Left < this.Width)
				{
					rect1.Width = this.Width - rect1.Left + 1;
				}

				DrawFrame(e.Graphics, rect1, field.FrameBrush, field.FramePen, field.FrameStyle);

				if (field.Value != null)
				{
					DrawText(e.Graphics, field.Text, field.TextFont, field.TextBrush, rect2, field.TextAlignment, field.LineAlignment, field.AlignEven, field.MultiLine);
				}
			}
		}

		/// <summary>
		/// フォーカスが表へ移った時に発生します。
		/// </summary>
		private void HyperGrid_Enter(object sender, EventArgs e)
		{
			// busy blocks re-entry while this handler's own redraws and focus changes run. Enter
			// and Leave share the flag, so neither can run inside the other.
			if (this.busy)
			{
				return;
			}
			this.busy = true;

			// The highlight is switched on before the editor opens, and RedrawRow repaints the
			// current row with it.
			this.drawSelectedRow = true;
			RedrawRow(currentRowIndex);

			// The editor comes back only when a field is current and its text rectangle lies
			// wholly inside its pane, so a cell partly scrolled out of view gets no editor on
			// entry.
			if (this.currentFieldIndex != -1 && IsEditVisible())
			{
				BeginEdit();
			}

			this.busy = false;
		}

		/// <summary>
		/// フォーカスが他へ移った時に発生します。
		/// </summary>
		private void HyperGrid_Leave(object sender, EventArgs e)
		{
			// enableLeave is off while EndEdit or RedrawCell hides an editor, which keeps those
			// internal focus changes from being treated as the user leaving the grid.
			if (this.busy || this.enableLeave == false)
			{
				return;
			}
			this.busy = true;

			this.drawSelectedRow = false;
			RedrawRow(currentRowIndex);

			// When CellValidating cancels, the editor stays visible and gets the focus back, so
			// the rejected value remains in front of the user.
			if (EndEdit() == false)
			{
				if (this.textBox.Visible)
				{
					this.textBox.Focus();
				}
				if (this.numericBox.Visible)
				{
					this.numericBox.Focus();
				}
				if (this.dateBox.Visible)
				{
					this.dateBox.Focus();
				}
				if (this.comboBox.Visible)
				{
					this.comboBox.Focus();
				}
			}

			this.busy = false;
		}

		/// <summary>
		/// 現在位置が変更された時に発生します。
		/// </summary>
		private void HyperGrid_DataPositionChanged(object sender, EventArgs e)
		{
			// The RowCount setter raises this flag around RecalcLayout, so a position change
			// caused by resizing neither opens nor moves the editor.
			if (this.onSetRowCount)
			{
				return;
			}

			// This check runs on every scroll-position change: an editor stays only while the
			// current cell is fully inside its pane.
			if (this.currentFields != null && IsEditVisible())
			{
				if (this.textBox.Visible == false && this.numericBox.Visible == false && this.dateBox.Visible == false && this.comboBox.Visible == false)
				{
					// 編集テキストが表示されていない場合は表示する
					BeginEdit();
				}
				else
				{
					// ドラッグによる移動の場合は編集テキストを移動する
					Rectangle rect = GetTextRectangle(this.currentFields, this.currentRowIndex, this.currentFieldIndex);

					// Only the Location changes. The size stays as BeginEdit set it, because
					// scrolling does not resize the cell.
					if (this.textBox.Visible)
					{
						this.textBox.Location = rect.Location;
					}
					if (this.numericBox.Visible)
					{
						this.numericBox.Location = rect.Location;
					}
					if (this.dateBox.Visible)
					{
						this.dateBox.Location = rect.Location;
					}
					if (this.comboBox.Visible)
					{
						this.comboBox.Location = rect.Location;
					}
				}
			}
			else
			{
				// 編集テキストを表示しない条件になったら表示しない
				this.textBox.Visible = false;
				// Hiding here skips EndEdit, so no validation or change events are raised. With no
				// editor visible, a later EndEdit returns true at once, and scrolling the cell
				// back into view opens a fresh editor with the value from CellValueNeeded.
				this.numericBox.Visible = false;
				this.dateBox.Visible = false;
				this.comboBox.Visible = false;
			}
		}

		/// <summary>
		/// マウスのボタンがクリックされた時に発生します。
		/// </summary>
		private void HyperGrid_MouseClick(object sender, MouseEventArgs e)
		{
			// GetPointPaneKind returns the pane number at the point, or -1 for no pane, and that
			// number indexes fieldCollections below.
			int paneKind = GetPointPaneKind(e.Location);

			if (paneKind == -1)
			{
				return;
			}

			int rowIndex = -1;
			Point point = e.Location;

			if (paneKind == 1 || paneKind == 3 || paneKind == 5)
			{
				// Converts X into the field layout of the horizontally scrolled panes 1, 3 and 5.
				// Example: dataRect.Left 80, dataPos.X 3 and dataUnitWidth 16 give an origin of 80
				// - 48 = 32, so a click at X 100 becomes 68.
				point.X -= this.dataRect.Left - this.dataPos.X * this.dataUnitWidth;
			}
			if (paneKind == 2 || paneKind == 3)
			{
				// Integer division picks the row, then Y is made relative to that row's top.
				// Example: dataRect.Top 40, dataPos.Y 5 and dataUnitHeight 20 give an origin of
				// -60. A click at Y 75 gives row (75 + 60) / 20 = 6 and a local Y of 75 - (-60 +
				// 120) = 15. Other panes keep rowIndex -1.
				rowIndex = (e.Y - (this.dataRect.Top - this.dataPos.Y * this.dataUnitHeight)) / this.dataUnitHeight;
				point.Y -= this.dataRect.Top - this.dataPos.Y * this.dataUnitHeight + rowIndex * this.dataUnitHeight;
			}
			if (paneKind == 4 || paneKind == 5)
			{
				// Footer fields are laid out from the bottom of the data area, the same offset
				// GetTextRectangle adds.
				point.Y -= this.dataRect.Bottom;
			}

			HyperGridFieldCollection fields = this.fieldCollections[paneKind];
			// -1 means the point hits no field, so the click is ignored.
			int fieldIndex = fields.GetFieldIndex(point);

			if (fieldIndex == -1)
			{
				return;
			}

			// Clicking the cell already being edited only refocuses the open editor and raises
			// CellClick; there is no EndEdit, no CellEntering and no move.
			if (fields == this.currentFields && fieldIndex == this.currentFieldIndex && rowIndex == this.currentRowIndex)
			{
				if (this.textBox.Visible)
				{
					this.textBox.Focus();
				}
				if (this.numericBox.Visible)
				{
					this.numericBox.Focus();
				}
				if (this.dateBox.Visible)
				{
					this.dateBox.Focus();
				}
				if (this.comboBox.Visible)
				{
					this.comboBox.Focus();
				}
				if (this.e_CellClick != null)
				{
					HyperGridEventArgs args = new HyperGridEventArgs(paneKind, rowIndex, fieldIndex, (e.Button == MouseButtons.Right ? Keys.RButton : Keys.LButton), null);
					e_CellClick(this, args);
				}

				return;
			}

			// A rejected value stops the click from moving anywhere, and the editor stays open on
			// the old cell.
			if (!EndEdit())
			{
				return;
			}

			if (fields == this.dataNameFields || fields == this.dataFields)
			{
				// A click below the last row asks NewRowNeeded for a row, always as pane 3, then
				// clamps to the last row. Example: rowCount 5 and a click on row 8; if the handler
				// sets RowCount to 6, the new current row is 5. With no handler and no rows,
				// rowIndex becomes -1.
				if (rowIndex >= this.rowCount)
				{
					if (this.e_NewRowNeeded != null)
					{
						this.e_NewRowNeeded(this, new HyperGridEventArgs(3, rowIndex, 0, Keys.None, null));
					}

					rowIndex = this.rowCount - 1;
				}
			}

			if (this.e_CellEntering != null)
			{
				// When a handler cancels, the index steps back one field and the event is raised
				// again, until one field is accepted or field 0 is refused. Example: on a click on
				// field 4 where 4 and 3 are refused, the cursor lands on 2. If field 0 is refused,
				// the click is dropped after the old edit has already ended.
				HyperGridEventArgs args = new HyperGridEventArgs(paneKind, rowIndex, fieldIndex, (e.Button == MouseButtons.Right ? Keys.RButton : Keys.LButton), null);
				e_CellEntering(this, args);

				while (args.Cancel && args.FieldIndex > 0)
				{
					args.FieldIndex--;
					args.Cancel = false;
					e_CellEntering(this, args);
				}
				if (args.Cancel)
				{
					return;
				}

				fieldIndex = args.FieldIndex;
			}

			// A non-editable field still becomes current; BeginEdit then returns without showing
			// an editor because its input type is None.
			SetCurrentPosition(fields, rowIndex, fieldIndex);
			BeginEdit();

			if (this.e_CellClick != null)
			{
				HyperGridEventArgs args = new HyperGridEventArgs(paneKind, rowIndex, fieldIndex, (e.Button == MouseButtons.Right ? Keys.RButton : Keys.LButton), null);
				e_CellClick(this, args);
			}
		}

		/// <summary>
		/// キーが押された時に発生します。
		/// </summary>
		private void HyperGrid_KeyDown(object sender, KeyEventArgs e)
		{
			// 複数行の編集テキストでは、Enter・← 以外の押下時は何もしない

			if (this.textBox.Visible && this.textBox.Multiline)
			{
				// The grid and all four editors share this handler. In a multiline text box only
				// Enter and Left go on to the function-key path; every other key stays with the
				// box, so Up and Down move within the text.
				if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Left)
				{
					return;
				}

				// (Alt+Enter の場合は改行文字を挿入)
				if (e.KeyCode == Keys.Return && (Control.ModifierKeys & Keys.Alt) == Keys.Alt)
				{
					// Keys.Return and Keys.Enter are the same value. Alt+Enter inserts a line
					// break at the caret instead of ending the edit.
					this.textBox.SelectedText = "\r\n";
					return;
				}
			}

			// 機能キー以外の押下時は何もしない

			string funckey = (string)this.funckeyTable[e.KeyCode];
			// The lookup uses KeyCode, which has no modifier bits, so Shift+Tab finds the Tab
			// entry and Shift+Enter the Enter entry. MoveToNextCell reads the modifiers again
			// itself.
			if (funckey == null)
			{
				return;
			}

			// 編集テキストに文字がある時の ← 押下時は何もしない(文字列の頭でない場合)

			if (this.textBox.Visible && this.textBox.SelectionStart > 0 && funckey == "{LEFT}")
			{
				// Left moves between cells only when the caret is at position 0; anywhere else it
				// stays a caret move inside the text. This applies to single-line boxes too.
				return;
			}

			// 機能キーの処理

			ProcessFunctionKey(e.KeyCode);
		}

		/// <summary>
		/// テキスト ボックスでキーが押されて、そのキーに関連付けられている、印刷可能な文字がある時に発生します。
		/// </summary>
		private void textBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter・Esc 押下は何もしない(すでに処理済み)
			if (e.KeyChar == '\r' || e.KeyChar == 27)
			{
				// HyperGrid_KeyDown has already acted on Enter and Escape, so marking the
				// character handled stops the text box from receiving them as input.
				e.Handled = true;
				return;
			}
		}

		/// <summary>
		/// テキスト ボックスがダブルクリックされた時に発生します。
		/// </summary>
		private void textBox_DoubleClick(object sender, EventArgs e)
		{
			// A double click is passed on as the pseudo-key Keys.XButton2, so CellFunctionKeyDown
			// handlers can tell it apart from a key. MoveToNextCell has no branch for it, so
			// unless a handler cancels or changes KeyCode, the edit ends and the focus goes to the
			// parent. numericBox uses this handler too.
			ProcessFunctionKey(Keys.XButton2);
		}

		/// <summary>
		/// 編集テキストのテキストが変更されました時に発生します。
		/// </summary>
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			// This handler is also wired to dateBox.ValueChanged and comboBox.TextChanged. Loading
			// a value in BeginEdit fires these events as well, which is why BeginEdit clears the
			// flag at its end.
			this.editModified = true;
		}
		/// <summary>
		/// カレンダー ウィンドウが閉じた時に発生します。
		/// </summary>
		private void dateBox_CloseUp(object sender, EventArgs e)
		{
			// Closing the calendar is handled like Enter: the date is validated and committed, and
			// the cursor moves on to the next editable cell.
			ProcessFunctionKey(Keys.Enter);
		}

		/// <summary>
		/// コンテキスト メニュー表示時は、右クリックを取り消し、右クリックに送る
		/// </summary>
		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The menu is shared by textBox and numericBox. MoveToNextCell has no branch for
			// RButton, so unless a CellFunctionKeyDown handler cancels it or changes the key, the
			// edit ends and the focus moves to the parent.
			e.Cancel = true;

			// 既定で表示されるメニューを表示させないために、
			// ProcessFunctionKey(Keys.RButton) も行わないと、
			// 右クリックのイベントが拾えない

			ProcessFunctionKey(Keys.RButton);
		}

		#endregion

		#region "プライベート メソッド"
		#region "入力処理"

		/// <summary>
		/// 編集テキストによる入力を開始します。
		/// </summary>
		public void BeginEdit()
		{
			// Returns while an editor is already shown, so repeated calls keep the current edit
			// and its text. A caller that needs a reload hides the editors first, as RedrawCell
			// does.
			if (this.currentFields == null || this.textBox.Visible || this.numericBox.Visible || this.dateBox.Visible || this.comboBox.Visible)
			{
				return;
			}

			// 対象フィールドを取得する

			HyperGridField field = this.currentFields[this.currentFieldIndex];
			// A field with InputType.None never gets an editor, though it can still be current,
			// for example after a click.
			if (field.InputType == InputType.None)
			{
				return;
			}

			// ヘッダ、一覧、フッタのブロックは、入力がなくても強制的にスクロールを行って見やすくする

			if (this.currentFields == this.headerFields)
			{
				// EnsureVisible is called for the field's right unit edge and then for its left
				// one, so the left call comes last. Header and footer pass the current dataPos.Y
				// as the row; data fields pass the current row.
				this.EnsureVisible((int)this.headerFields[this.currentFieldIndex].FrameUnitRect.Right, this.dataPos.Y);
				this.EnsureVisible((int)this.headerFields[this.currentFieldIndex].FrameUnitRect.Left, this.dataPos.Y);
			}
			if (this.currentFields == this.dataFields)
			{
				this.EnsureVisible((int)this.dataFields[this.currentFieldIndex].FrameUnitRect.Right, this.currentRowIndex);
				this.EnsureVisible((int)this.dataFields[this.currentFieldIndex].FrameUnitRect.Left, this.currentRowIndex);
			}
			if (this.currentFields == this.footerFields)
			{
				this.EnsureVisible((int)this.footerFields[this.currentFieldIndex].FrameUnitRect.Right, this.dataPos.Y);
				this.EnsureVisible((int)this.footerFields[this.currentFieldIndex].FrameUnitRect.Left, this.dataPos.Y);
			}

			// 現在値をイベントで取得する(一覧の行数を超えた行やイベントがない場合は値をクリアする)

			if (((this.currentFields != this.dataNameFields && this.currentFields != this.dataFields) || this.currentRowIndex < this.rowCount) && this.e_CellValueNeeded != null)
			{
				// Header, footer and name panes always ask the handler, with the pane number found
				// by reference in fieldCollections.
				int paneIndex = GetPaneIndex(this.currentFields);
				HyperGridEventArgs args = new HyperGridEventArgs(paneIndex, this.currentRowIndex, this.currentFieldIndex, Keys.None, field.Value);

				this.e_CellValueNeeded(this, args);
				field.Value = args.Value;
			}
			else
			{
				// Reached for data rows at or past rowCount, or when there is no handler, so such
				// a cell opens empty.
				field.Value = null;
			}

			// テキストボックスに現在値を表示し、表示する

			Rectangle frameRect = GetFrameRectangle(this.currentFields, this.currentRowIndex, this.currentFieldIndex);
			// The date and combo editors sit on the frame rectangle, and the text and numeric
			// editors on the text rectangle.
			Rectangle textRect = GetTextRectangle(this.currentFields, this.currentRowIndex, this.currentFieldIndex);

			if (field.InputType == InputType.Text)
			{
				// テキスト入力

				this.textBox.Text = field.Text;
				this.textBox.Location = textRect.Location;
				this.textBox.Size = textRect.Size;
				this.textBox.Font = field.TextFont;
				// MaxLength and ImeMode are set on every edit, because one text box serves every
				// text field.
				this.textBox.MaxLength = field.InputLength;
				this.textBox.ImeMode = field.ImeMode;

				this.textBox.Multiline = field.MultiLine;

				// InitialCaret 0 puts the caret at the start, 1 at the end, and 2 selects all; any
				// other value leaves the selection as setting Text left it.
				if (field.InitialCaret == 0)
				{
					this.textBox.SelectionStart = 0;
				}
				if (field.InitialCaret == 1)
				{
					this.textBox.SelectionStart = this.textBox.Text.Length;
				}
				if (field.InitialCaret == 2)
				{
					this.textBox.SelectAll();
				}

				this.textBox.Visible = true;
				this.textBox.Focus();
			}

			if (field.InputType == InputType.Numeric)
			{
				// 数値入力

				// Format before Value: Format's SetText sets modified through OnTextChanged, and Value
				// clears it last, so the first key starts the number over even when the box keeps
				// the focus from the previous cell and OnEnter does not run (Mono).
				this.numericBox.Format = field.Format;
				this.numericBox.Value = field.DecimalValue;
				this.numericBox.Location = textRect.Location;
				this.numericBox.Size = textRect.Size;
				this.numericBox.Font = field.TextFont;

				this.numericBox.Visible = true;
				this.numericBox.Focus();
			}

			// A null value is shown as NullDate. The cast requires a DateTime, so a
			// CellValueNeeded handler that returns another type for a date field throws
			// InvalidCastException.
			if (field.InputType == InputType.Date)
			{
				// 日付入力

				this.dateBox.Value = (field.Value != null) ? (DateTime)field.Value : nullDate;
				this.dateBox.Location = frameRect.Location;
				this.dateBox.Font = field.TextFont;

				this.dateBox.Visible = true;
				this.dateBox.Focus();
			}

			if (field.InputType == InputType.ComboBox)
			{
				// コンボボックス入力

				this.comboBox.Items.Clear();
				// For combo fields, Format holds the item list separated by tabs; "A\tB\tC" gives
				// three items. With the DropDownList style set in InitializeComponent, the text
				// selects the matching item.
				this.comboBox.Items.AddRange(field.Format.Split('\t'));
				this.comboBox.Text = field.Text;
				this.comboBox.Location = frameRect.Location;
				this.comboBox.Width = frameRect.Width;
				this.comboBox.Font = field.TextFont;

				this.comboBox.Visible = true;
				this.comboBox.Focus();
			}

			// CellBeginEdit is raised after the editor is visible and focused, and its args carry
			// no value.
			if (this.e_CellBeginEdit != null)
			{
				int paneIndex = GetPaneIndex(this.currentFields);
				HyperGridEventArgs args = new HyperGridEventArgs(paneIndex, this.currentRowIndex, this.currentFieldIndex, Keys.None, null);

				this.e_CellBeginEdit(this, args);
			}

			// Setting Text or Value above fired the change handlers and set editModified, so it is
			// cleared last. Only later changes by the user or a handler count.
			this.editModified = false;
		}

		/// <summary>
		/// 編集テキストによる入力を終了します。
		/// </summary>
		public bool EndEdit()
		{
			// 編集テキストが表示されていない場合は終了する

			if (this.currentFields == null || (this.textBox.Visible == false && this.numericBox.Visible == false && this.dateBox.Visible == false && this.comboBox.Visible == false))
			{
				// True means nothing blocks a move; callers treat false as "stay on this cell".
				return true;
			}

			// 編集テキストの値を取得し、イベントを発生する

			int paneIndex = GetPaneIndex(this.currentFields);
			HyperGridEventArgs args = new HyperGridEventArgs(paneIndex, this.currentRowIndex, this.currentFieldIndex, Keys.None, null);

			if (this.textBox.Visible)
			{
				// Only the end of the text is trimmed, so leading spaces are kept. The combo text
				// is passed untrimmed here, unlike in ProcessFunctionKey.
				args.Value = this.textBox.Text.TrimEnd();
			}
			if (this.numericBox.Visible)
			{
				args.Value = this.numericBox.Value;
			}
			if (this.dateBox.Visible)
			{
				args.Value = this.dateBox.Value;
			}
			if (this.comboBox.Visible)
			{
				args.Value = this.comboBox.Text;
			}

			// When a handler cancels, the editor stays open and false goes back to the caller,
			// which keeps the position. A text box also selects its text, so typing replaces it.
			if (this.e_CellValidating != null)
			{
				e_CellValidating(this, args);

				if (args.Cancel)
				{
					if (this.textBox.Visible)
					{
						this.textBox.SelectAll();
					}

					return false;
				}
			}

			// 編集テキストを非表示にして入力を終了する

			enableLeave = false;

			// Hiding the focused editor can move the focus and raise Leave. enableLeave, switched
			// off just above, keeps HyperGrid_Leave from calling EndEdit again halfway through
			// this one.
			if (this.textBox.Visible)
			{
				this.textBox.Visible = false;
			}
			if (this.numericBox.Visible)
			{
				this.numericBox.Visible = false;
			}
			if (this.dateBox.Visible)
			{
				this.dateBox.Visible = false;
			}
			if (this.comboBox.Visible)
			{
				this.comboBox.Visible = false;
			}

			enableLeave = true;

			// The same args object goes to CellValidated, CellValueChanged and CellEndEdit in that
			// order, so a value changed by a CellValidating handler reaches all three.
			if (this.e_CellValidated != null)
			{
				e_CellValidated(this, args);
			}
			// CellValueChanged fires only if editModified was set since BeginEdit. That happens
			// through typing, a picker or combo change, a function-key handler or the EditModified
			// property. The flag is not cleared here.
			if (this.editModified && this.e_CellValueChanged != null)
			{
				e_CellValueChanged(this, args);
			}

			if (this.e_CellEndEdit != null)
			{
				e_CellEndEdit(this, args);
			}

			return true;
		}
		#endregion
		#region "移動処理"

		/// <summary>
		/// 機能キーによって現在位置を次のセルに移動します。
		/// </summary>
		/// <param name="keyCode">Keys列挙型のいずれかのメンバーを指定します。 </param>
		private bool MoveToNextCell(Keys keyCode)
		{
			// Works on local copies and commits only through SetCurrentPosition, so a false result
			// leaves the current cell unchanged. A fieldIndex of -1 together with Return means
			// "start from the first field of this row".
			HyperGridFieldCollection fields = this.currentFields;
			int rowIndex = this.currentRowIndex;
			int fieldIndex = this.currentFieldIndex;

			// Shift+Enter moves like Left. Shift+Tab is not converted, so it moves forward like
			// Tab.
			if (keyCode == Keys.Return && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
			{
				keyCode = Keys.Left;
			}

			// Each continue rescans with new fields, a new row or a new key. The loop ends either
			// by returning true after a move or by break, which returns false.
			for (; ; )
			{
				// "Return"(Enter) "Tab" 同じ行の次のフィールド、次の行の先頭へ

				if (keyCode == Keys.Return || keyCode == Keys.Tab)
				{
					if (fieldIndex < fields.Count - 1)
					{
						fieldIndex += 1;
						// A refused candidate re-enters the loop, which then tries the following
						// field.
						if (IsEditable(fields, rowIndex, fieldIndex, keyCode) == false)
						{
							continue;
						}

						SetCurrentPosition(fields, rowIndex, fieldIndex);
						return true;
					}

					// After the last header field, the move goes to data row 0, and fieldIndex -1
					// makes the next pass start at field 0.
					if (fields == this.headerFields)
					{
						fields = this.dataFields;
						rowIndex = 0;
						fieldIndex = -1;
						continue;
					}

					// From the name column, the move goes to the data fields of the same row.
					if (fields == this.dataNameFields)
					{
						fields = this.dataFields;
						fieldIndex = -1;
						continue;
					}

					if (fields == this.dataFields)
					{
						// On the last row, NewRowNeeded gets a chance to add a row. If rowCount
						// grew, the move continues into the new row; otherwise it goes to the
						// footer. Example: at rowCount 3 on row 2, a handler that sets RowCount to
						// 4 lets rowIndex become 3.
						if (rowIndex == this.rowCount - 1 && this.e_NewRowNeeded != null)
						{
							this.e_NewRowNeeded(this, new HyperGridEventArgs(3, rowIndex, 0, Keys.None, null));
						}

						if (rowIndex < this.rowCount - 1)
						{
							rowIndex++;
							fieldIndex = -1;
							continue;
						}

						fields = this.footerFields;
						rowIndex = -1;
						fieldIndex = -1;
						continue;
					}

					// その他のブロックの最後のフィールドでは移動しない
				}

				// "Up" 同じフィールドの上の行

				else if (keyCode == Keys.Up)
				{
					// 同じ行の前のご近所フィールドが候補

					HyperGridField field1 = fields[fieldIndex];
					// Up first looks for an earlier field in the same row that sits above this one
					// and spans its left edge: its top is smaller, its left is not greater and its
					// right is greater. Example: with the current text at left 40, top 20, an
					// earlier field at left 30, right 70, top 0 qualifies. This covers rows laid
					// out on more than one line.
					while (fieldIndex > 0)
					{
						fieldIndex--;

						if (IsEditable(fields, rowIndex, fieldIndex, keyCode) != false)
						{
							HyperGridField field2 = fields[fieldIndex];
							if (field2.TextRect.Top < field1.TextRect.Top && field2.TextRect.Left <= field1.TextRect.Left && field2.TextRect.Right > field1.TextRect.Left)
							{
								SetCurrentPosition(fields, rowIndex, fieldIndex);
								return true;
							}
						}
					}

					// ヘッダブロックは、候補がなければ処理しない

					if (fields == this.headerFields)
					{
						// The header has no block above it, so nothing moves.
						break;
					}

					// フッターブロックは、候補がなければ一覧の最終行で Enter を実行する

					if (fields == this.footerFields)
					{
						// From the footer, Up goes to the last data row and scans it forward as
						// Enter does, landing on its first editable field.
						fields = this.dataFields;
						rowIndex = this.rowCount - 1;
						fieldIndex = -1;
						keyCode = Keys.Return;
						continue;
					}

					// 一覧ブロック以外は、候補がなければ処理しない

					if (fields != this.dataFields)
					{
						// Header name, data name and footer name fields only move up within their
						// own candidates.
						break;
					}

					// 一覧の先頭行の場合は、ヘッダブロックに移動する

					if (rowIndex <= 0)
					{
						// From the first data row, Up goes to the header and picks the editable
						// field with the highest index.
						fields = this.headerFields;
						rowIndex = -1;

						fieldIndex = this.headerFields.Count;
						while (fieldIndex > 0)
						{
							fieldIndex--;
							if (IsEditable(fields, rowIndex, fieldIndex, keyCode))
							{
								SetCurrentPosition(fields, rowIndex, fieldIndex);
								return true;
							}
						}

						break;
					}

					// 一覧行インデックスを再計算して、現フィールドでチェックする
					// 編集可能フィールドが見つからなかったら Enter を実行する

					rowIndex--;

					// The row above is searched from the current field index down to 0. If nothing
					// is editable, fieldIndex ends at -1 and Enter scans the row forward from
					// field 0. Example: on field 5, with 5 and 4 refused and 3 accepted, the
					// cursor lands on 3.
					fieldIndex = this.currentFieldIndex;
					while (fieldIndex >= 0 && IsEditable(fields, rowIndex, fieldIndex, keyCode) == false)
					{
						fieldIndex -= 1;
					}

					if (fieldIndex < 0)
					{
						keyCode = Keys.Return;
						continue;
					}

					SetCurrentPosition(fields, rowIndex, fieldIndex);
					return true;
				}

				// "Down" 同じフィールドの下の行

				else if (keyCode == Keys.Down)
				{
					// 同じ行の次のご近所フィールドが候補

					HyperGridField field1 = fields[fieldIndex];
					// Down mirrors Up: it looks for a later field in the same row that lies below
					// this one and whose left edge falls within this one's span.
					while (fieldIndex < fields.Count - 1)
					{
						fieldIndex++;

						if (IsEditable(fields, rowIndex, fieldIndex, keyCode) != false)
						{
							HyperGridField field2 = fields[fieldIndex];
							if (field2.TextRect.Top > field1.TextRect.Top && field1.TextRect.Left <= field2.TextRect.Left && field1.TextRect.Right > field2.TextRect.Left)
							{
								SetCurrentPosition(fields, rowIndex, fieldIndex);
								return true;
							}
						}
					}

					// ヘッダブロック、一覧ブロックの場合は、一覧の行を移って候補を探す

					if (fields == this.headerFields)
					{
						// From the header, Down enters data row 0 at its first editable field.
						fields = this.dataFields;
						rowIndex = 0;
						fieldIndex = -1;
						keyCode = Keys.Return;
						continue;
					}

					if (fields == this.dataFields)
					{
						// As with Enter, the last row gives NewRowNeeded a chance to add a row
						// before the move is decided.
						if (rowIndex == this.rowCount - 1 && this.e_NewRowNeeded != null)
						{
							this.e_NewRowNeeded(this, new HyperGridEventArgs(3, rowIndex, 0, Keys.None, null));
						}

						// 最終行の下の行はフッターブロックに移動する

						if (rowIndex >= this.rowCount - 1)
						{
							// If the row count did not grow, Down leaves the last row for the
							// first editable footer field.
							fields = this.footerFields;
							rowIndex = -1;
							fieldIndex = -1;
							keyCode = Keys.Return;
							continue;
						}

						// 一覧行インデックスを再計算して、現フィールドでチェックする
						// 編集可能フィールドが見つからなかったら Enter を実行する

						rowIndex++;

						// As with Up, the next row is searched from the current field index
						// downward, falling back to Enter's forward scan.
						fieldIndex = this.currentFieldIndex;
						while (fieldIndex >= 0 && IsEditable(fields, rowIndex, fieldIndex, keyCode) == false)
						{
							fieldIndex -= 1;
						}

						if (fieldIndex < 0)
						{
							keyCode = Keys.Return;
							continue;
						}

						SetCurrentPosition(fields, rowIndex, fieldIndex);
						return true;
					}

					// その他のブロックは、候補がなければ処理しない

					break;
				}

				// "Left" 同じ行の前のフィールド

				if (keyCode == Keys.Left)
				{
					// Left takes the nearest earlier editable field that is not directly above
					// this one. Its test is the negation of Up's, so in a two-line layout the
					// field stacked above is skipped. It does not wrap to the previous row.
					HyperGridField field = fields[fieldIndex];

					while (fieldIndex > 0)
					{
						fieldIndex--;

						if (IsEditable(fields, rowIndex, fieldIndex, keyCode) != false)
						{
							HyperGridField field2 = fields[fieldIndex];
							if (field2.TextRect.Top >= field.TextRect.Top || field2.TextRect.Left > field.TextRect.Left || field2.TextRect.Right <= field.TextRect.Left)
							{
								SetCurrentPosition(fields, rowIndex, fieldIndex);
								return true;
							}
						}
					}
				}

				// "Right" 同じ行の次のフィールド

				else if (keyCode == Keys.Right)
				{
					// Right takes the nearest later editable field that is not directly below this
					// one, using the negation of Down's test, and it does not wrap.
					HyperGridField field = fields[fieldIndex];

					while (fieldIndex < fields.Count - 1)
					{
						fieldIndex++;

						if (IsEditable(fields, rowIndex, fieldIndex, keyCode) != false)
						{
							HyperGridField field2 = fields[fieldIndex];
							if (field2.TextRect.Top <= field.TextRect.Top || field.TextRect.Left > field2.TextRect.Left || field.TextRect.Right <= field2.TextRect.Left)
							{
								SetCurrentPosition(fields, rowIndex, fieldIndex);
								return true;
							}
						}
					}
				}

				// Keys with no branch here, such as Escape, Home or the F keys, end up here and
				// return false.
				break;
			}

			return false;
		}

		/// <summary>
		/// 編集可能なフィールドかどうかを調べます。
		/// </summary>
		private bool IsEditable(HyperGridFieldCollection fields, int rowIndex, int fieldIndex, Keys keyCode)
		{
			// Every candidate a move tests raises CellEntering, with the pressed key in KeyCode,
			// so one key press can raise it several times. Refusing leaves the field out.
			if (fields[fieldIndex].Visible == true && fields[fieldIndex].InputType != InputType.None)
			{
				if (this.e_CellEntering != null)
				{
					int paneIndex = GetPaneIndex(fields);
					HyperGridEventArgs args = new HyperGridEventArgs(paneIndex, rowIndex, fieldIndex, keyCode, null);

					this.e_CellEntering(this, args);

					if (args.Cancel)
					{
						return false;
					}
				}

				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// 指定したフィールド配列がどのペインのものかを調べます。
		/// </summary>
		/// <param name="fields">ブロックのフィールド配列です。</param>
		/// <returns>ペインの種類です。</returns>
		private int GetPaneIndex(HyperGridFieldCollection fields)
		{
			// This is a linear search by reference. A collection not in the array, including null
			// before any cell is current, gives 6, the array length, which is what callers check
			// against.
			int paneIndex = 0;

			while (paneIndex < this.fieldCollections.Length && fields != this.fieldCollections[paneIndex])
			{
				paneIndex++;
			}

			return paneIndex;
		}
		/// <summary>
		/// 現在のペインとセルの行列インデックスを含めて現在位置を変更します。
		/// </summary>
		/// <param name="fields">ブロックのフィールド配列です。</param>
		/// <param name="rowIndex">セルの行インデックスです。</param>
		/// <param name="fieldIndex">フィールドのインデックスです。</param>
		private void SetCurrentPosition(HyperGridFieldCollection fields, int rowIndex, int fieldIndex)
		{
			// Only a change of collection or row counts, so moving between fields of one row
			// raises no event.
			bool rowChanged = (fields != this.currentFields || rowIndex != currentRowIndex);

			if (rowChanged)
			{
				// The old row is repainted before the fields change, which removes its highlight.
				// The new row is repainted after currentRowIndex is set, so it is drawn
				// highlighted. Only data and data name rows are repainted, and row -1 never is.
				if (this.currentFields == this.dataNameFields || this.currentFields == this.dataFields)
				{
					if (this.currentRowIndex != -1)
					{
						RedrawRow(this.currentRowIndex);
					}
				}
			}

			this.currentFields = fields;
			this.currentRowIndex = rowIndex;
			this.currentFieldIndex = fieldIndex;

			if (rowChanged)
			{
				if (this.currentFields == this.dataNameFields || this.currentFields == this.dataFields)
				{
					if (this.currentRowIndex != -1)
					{
						RedrawRow(this.currentRowIndex);
					}
				}
			}
			// The event carries the new pane and row; its field index is always 0.
			if (rowChanged && this.e_CurrentRowIndexChanged != null)
			{
				this.e_CurrentRowIndexChanged(this, new HyperGridEventArgs(GetPaneIndex(this.currentFields), this.currentRowIndex, 0, Keys.None, null));
			}
		}
		/// <summary>
		/// 現在位置が編集可能かどうかを調べます。
		/// </summary>
		/// <returns>編集可能な場合は true、それ以外は false です。</returns>
		private bool IsEditVisible()
		{
			// True when the text rectangle lies completely inside its pane's visible rectangle, so
			// a cell partly scrolled out counts as not visible.
			Rectangle rect = GetTextRectangle(this.currentFields, this.currentRowIndex, this.currentFieldIndex);

			if (this.currentFields == this.headerNameFields)
			{
				return this.headerNameRect.Contains(rect);
			}
			if (this.currentFields == this.headerFields)
			{
				return this.headerRect.Contains(rect);
			}
			if (this.currentFields == this.dataNameFields)
			{
				return this.dataNameRect.Contains(rect);
			}
			if (this.currentFields == this.dataFields)
			{
				return this.dataRect.Contains(rect);
			}
			if (this.currentFields == this.footerNameFields)
			{
				return this.footerNameRect.Contains(rect);
			}
			if (this.currentFields == this.footerFields)
			{
				return this.footerRect.Contains(rect);
			}

			// Reached only when currentFields is none of the six collections.
			return true;
		}

		/// <summary>
		/// セルのフレーム矩形の座標を算出します。
		/// </summary>
		/// <param name="fields">ブロックのフィールド配列です。</param>
		/// <param name="rowIndex">セルの行インデックスです。</param>
		/// <param name="fieldIndex">フィールドのインデックスです。</param>
		/// <returns>セルのフレーム矩形です。</returns>
		private Rectangle GetFrameRectangle(HyperGridFieldCollection fields, int rowIndex, int fieldIndex)
		{
			// Converts layout coordinates to client coordinates, the inverse of the mapping in
			// HyperGrid_MouseClick. Example for a data field: frame X 10, Y 2, dataRect.Left 80,
			// dataPos.X 3, unit width 16, dataRect.Top 40, dataPos.Y 5, unit height 20, row 6.
			// This gives X = 10 + 80 - 48 = 42 and Y = 2 + 40 - 100 + 120 = 62.
			Rectangle rect = fields[fieldIndex].FrameRect;

			if (fields == this.headerFields || fields == this.dataFields || fields == this.footerFields)
			{
				rect.X += this.dataRect.Left - this.dataPos.X * this.dataUnitWidth;
			}
			if (fields == this.dataNameFields || fields == this.dataFields)
			{
				rect.Y += this.dataRect.Top - this.dataPos.Y * this.dataUnitHeight + rowIndex * this.dataUnitHeight;
			}
			if (fields == this.footerNameFields || fields == this.footerFields)
			{
				rect.Y += this.dataRect.Bottom;
			}

			return rect;
		}

		/// <summary>
		/// セルのテキスト矩形の座標を算出します。
		/// </summary>
		/// <param name="fields">ブロックのフィールド配列です。</param>
		/// <param name="rowIndex">セルの行インデックスです。</param>
		/// <param name="fieldIndex">フィールドのインデックスです。</param>
		/// <returns>セルのテキスト矩形です。</returns>
		private Rectangle GetTextRectangle(HyperGridFieldCollection fields, int rowIndex, int fieldIndex)
		{
			// Applies the same mapping to TextRect; both methods and HyperGrid_MouseClick have to
			// stay in step.
			Rectangle rect = fields[fieldIndex].TextRect;

			if (fields == this.headerFields || fields == this.dataFields || fields == this.footerFields)
			{
				rect.X += this.dataRect.Left - this.dataPos.X * this.dataUnitWidth;
			}
			if (fields == this.dataNameFields || fields == this.dataFields)
			{
				rect.Y += this.dataRect.Top - this.dataPos.Y * this.dataUnitHeight + rowIndex * this.dataUnitHeight;
			}
			if (fields == this.footerNameFields || fields == this.footerFields)
			{
				rect.Y += this.dataRect.Bottom;
			}

			return rect;
		}

		/// <summary>
		/// 機能キーの処理を行います。
		/// </summary>
		/// <param name="keyCode">機能キーのKeys列挙型の値です。</param>
		private void ProcessFunctionKey(Keys keyCode)
		{
			// 機能キーイベントの発生

			if (this.e_CellFunctionKeyDown != null)
			{
				// CellFunctionKeyDown is raised only while a cell is current; otherwise
				// GetPaneIndex returns 6.
				int paneIndex = GetPaneIndex(this.currentFields);

				if (paneIndex < this.fieldCollections.Length)
				{
					// The args start out holding the editor's present value, so a handler can read
					// what has been typed before EndEdit validates it.
					HyperGridEventArgs args = new HyperGridEventArgs(paneIndex, this.currentRowIndex, this.currentFieldIndex, keyCode, null);

					if (this.textBox.Visible)
					{
						args.Value = this.textBox.Text.TrimEnd();
					}
					if (this.numericBox.Visible)
					{
						args.Value = this.numericBox.PeekValue();
					}
					if (this.dateBox.Visible)
					{
						args.Value = this.dateBox.Value;
					}
					if (this.comboBox.Visible)
					{
						args.Value = this.comboBox.Text.TrimEnd();
					}

					this.e_CellFunctionKeyDown(this, args);

					// Cancel stops everything: no EndEdit, no move, and the editor stays open.
					if (args.Cancel)
					{
						return;
					}

					// A handler may replace KeyCode, for example turning a function key into
					// Return so the cursor advances.
					keyCode = args.KeyCode;

					// A non-null Value replaces the editor's content when it differs and marks the
					// edit modified. The cast must match the editor: string for text and combo,
					// decimal for numeric, DateTime for date. Because Value arrives pre-filled
					// with the trimmed text, "ab " becomes "ab" and is marked modified even if the
					// handler changes nothing.
					if (args.Value != null)
					{
						if (this.textBox.Visible)
						{
							if (this.textBox.Text != (string)args.Value)
							{
								this.textBox.Text = (string)args.Value;
								this.editModified = true;
							}
							this.textBox.Focus();
						}

						if (this.numericBox.Visible)
						{
							if (this.numericBox.Value != (decimal)args.Value)
							{
								this.numericBox.Value = (decimal)args.Value;
								this.editModified = true;
							}
							this.numericBox.Focus();
						}
						if (this.dateBox.Visible)
						{
							if (this.dateBox.Value != (DateTime)args.Value)
							{
								this.dateBox.Value = (DateTime)args.Value;
								this.editModified = true;
							}
							this.dateBox.Focus();
						}
						if (this.comboBox.Visible)
						{
							if (this.comboBox.Text != (string)args.Value)
							{
								this.comboBox.Text = (string)args.Value;
								this.editModified = true;
							}
							this.comboBox.Focus();
						}
					}
				}
			}

			// 編集テキストが変更されていたら入力を終了する
			// この時、入力エラーが発生していたら処理しない

			if (EndEdit() == false)
			{
				return;
			}

			// 次の行きたいセルに移動して現在位置にし、編集を開始する

			if (MoveToNextCell(keyCode))
			{
				// Only a successful move opens an editor on the new cell. Keys that MoveToNextCell
				// has no branch for (Escape, Home, End, the page keys, Help, the F keys and the
				// mouse pseudo-keys) reach the else after EndEdit has run.
				BeginEdit();
			}
			else
			{
				// 現在位置にできなかった場合は、表画面の親に移動する

				Parent.Focus();
			}
		}
		#endregion
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// components holds the context menu. The editors are child controls, so they are
			// released through the base Control disposal.
			if (disposing && components != null)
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
			this.components = new System.ComponentModel.Container();
			this.textBox = new MultiByteTextBox();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.numericBox = new NumericTextBox();
			this.dateBox = new NullableDateTimePicker();
			this.comboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.BackColor = System.Drawing.Color.LightCyan;
			this.textBox.ContextMenuStrip = this.contextMenuStrip;
			this.textBox.Location = new System.Drawing.Point(0, 0);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(100, 19);
			this.textBox.TabIndex = 0;
			this.textBox.Visible = false;
			this.textBox.DoubleClick += new System.EventHandler(textBox_DoubleClick);
			this.textBox.TextChanged += new System.EventHandler(textBox_TextChanged);
			this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(HyperGrid_KeyDown);
			this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox_KeyPress);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// numericBox
			// 
			this.numericBox.BackColor = System.Drawing.Color.LightCyan;
			this.numericBox.ContextMenuStrip = this.contextMenuStrip;
			this.numericBox.Format = "###";
			this.numericBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.numericBox.Location = new System.Drawing.Point(0, 0);
			this.numericBox.Name = "numericBox";
			this.numericBox.Sign = false;
			this.numericBox.Size = new System.Drawing.Size(100, 19);
			this.numericBox.TabIndex = 0;
			this.numericBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.numericBox.Visible = false;
			this.numericBox.DoubleClick += new System.EventHandler(this.textBox_DoubleClick);
			this.numericBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.numericBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HyperGrid_KeyDown);
			// 
			// dateBox
			// 
			this.dateBox.Location = new System.Drawing.Point(0, 0);
			this.dateBox.Name = "dateBox";
			this.dateBox.Size = new System.Drawing.Size(146, 19);
			this.dateBox.TabIndex = 0;
			this.dateBox.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dateBox.Visible = false;
			this.dateBox.ValueChanged += new System.EventHandler(this.textBox_TextChanged);
			this.dateBox.CloseUp += new System.EventHandler(this.dateBox_CloseUp);
			this.dateBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HyperGrid_KeyDown);
			// 
			// comboBox
			// 
			this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox.FormattingEnabled = true;
			this.comboBox.Location = new System.Drawing.Point(0, 0);
			this.comboBox.Name = "comboBox";
			this.comboBox.Size = new System.Drawing.Size(121, 20);
			this.comboBox.TabIndex = 0;
			this.comboBox.Visible = false;
			this.comboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HyperGrid_KeyDown);
			this.comboBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// HyperGrid
			// 
			this.DrawFooter += new FenviVan.ScrollWnd.DrawFooterEventHandler(this.HyperGrid_DrawFooter);
			this.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.HyperGrid_DrawDataName);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HyperGrid_MouseClick);
			this.DataPositionChanged += new System.EventHandler(this.HyperGrid_DataPositionChanged);
			this.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.HyperGrid_DrawHeaderName);
			this.Leave += new System.EventHandler(this.HyperGrid_Leave);
			this.Enter += new System.EventHandler(this.HyperGrid_Enter);
			this.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.HyperGrid_DrawData);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HyperGrid_KeyDown);
			this.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.HyperGrid_DrawHeader);
			this.DrawFooterName += new FenviVan.ScrollWnd.DrawFooterNameEventHandler(this.HyperGrid_DrawFooterName);
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// There is one editor per input type, all parented to the grid. BeginEdit returns while
		/// any editor is visible and shows only the one matching the field, so at most one is
		/// visible at a time.
		/// </summary>
		private MultiByteTextBox textBox;
		private NumericTextBox numericBox;
		/// <summary>
		/// Shared by textBox and numericBox; its Opening handler cancels, so the menu itself never
		/// appears.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private NullableDateTimePicker dateBox;
		private System.Windows.Forms.ComboBox comboBox;

		#endregion

		#region プロパティ

		/// <summary>ヘッダの直前データ列のフィールドリストです。</summary>
		public HyperGridFieldCollection HeaderNameFields
		{
			get
			{
				return headerNameFields;
			}
		}

		/// <summary>ヘッダのデータ列のフィールドリストです。</summary>
		public HyperGridFieldCollection HeaderFields
		{
			get
			{
				return headerFields;
			}
		}

		/// <summary>一覧の直前データ列のフィールドリストです。</summary>
		public HyperGridFieldCollection DataNameFields
		{
			get
			{
				return dataNameFields;
			}
		}

		/// <summary>一覧データ列のフィールドリストです。</summary>
		public HyperGridFieldCollection DataFields
		{
			get
			{
				return dataFields;
			}
		}

		/// <summary>集計の直前データ列のフィールドリストです。</summary>
		public HyperGridFieldCollection FooterNameFields
		{
			get
			{
				return footerNameFields;
			}
		}

		/// <summary>集計データ列のフィールドリストです。</summary>
		public HyperGridFieldCollection FooterFields
		{
			get
			{
				return footerFields;
			}
		}

		/// <summary>現在のペインです。</summary>
		public int CurrentPaneIndex
		{
			get
			{
				// Returns 6 while no cell is current.
				return GetPaneIndex(this.currentFields);
			}
		}

		/// <summary>現在の行インデックスです。</summary>
		public int CurrentRowIndex
		{
			get
			{
				// Stays -1 until a cell is set, and header and footer cells keep -1 as their row.
				return this.currentRowIndex;
			}
		}

		/// <summary>現在のフィールドインデックスです。</summary>
		public int CurrentFieldIndex
		{
			get
			{
				return this.currentFieldIndex;
			}
		}

		/// <summary>本体部の行数です。</summary>
		public int RowCount
		{
			set
			{
				// Write-only. The flag keeps DataPositionChanged from touching the editor while
				// RecalcLayout runs. The current row is not clamped, so it can point past the new
				// count.
				this.onSetRowCount = true;
				this.rowCount = value;
				RecalcLayout();
				this.onSetRowCount = false;
			}
		}

		/// <summary>編集テキスト変更フラグです。</summary>
		public bool EditModified
		{
			set
			{
				// A handler can set this true to force CellValueChanged at the next EndEdit, or
				// false to suppress it.
				this.editModified = value;
			}
		}

		/// <summary>
		/// 入力がない場合のDateTimePickerの表示値(初期値1900年1月1日)
		/// </summary>
		static DateTime nullDate = new DateTime(1900, 1, 1);
		/// <summary>
		/// Static, so one value is shared by every HyperGrid; BeginEdit shows it when a date
		/// field's value is null.
		/// </summary>
		public static DateTime NullDate
		{
			get { return nullDate; }
			set { nullDate = value; }
		}

		#endregion

		#region イベント

		/// <summary>表のイベントを処理するメソッドを表します。</summary>
		public delegate void HyperGridEventHandler(object sender, HyperGridEventArgs e);

		/// <summary>セルのデータを表示する時に発生します。</summary>
		public event HyperGridEventHandler CellValueNeeded
		{
			add
			{
				// Subscribing is lock-free. The new chain is built from a snapshot and swapped in
				// only if the field still holds that snapshot, with a retry otherwise, so
				// concurrent add and remove calls keep each other's handlers.
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellValueNeeded;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Combine(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellValueNeeded, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
			remove
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellValueNeeded;
				do
				{
					currentHandler = oldHandler;
					// Removing a handler that was never added leaves the chain unchanged. Removing
					// the last one leaves null, which the raising code treats as having no
					// subscriber.
					newHandler = (HyperGridEventHandler)System.Delegate.Remove(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellValueNeeded, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
		}

		/// <summary>セルの入力を始める時に発生します。</summary>
		public event HyperGridEventHandler CellBeginEdit
		{
			// Raised by BeginEdit after the editor is shown and focused, with Value null.
			add
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellBeginEdit;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Combine(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellBeginEdit, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
			remove
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellBeginEdit;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Remove(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellBeginEdit, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
		}

		/// <summary>セルの入力を終了する時に発生します。</summary>
		public event HyperGridEventHandler CellEndEdit
		{
			// Raised last in EndEdit, after CellValidated and CellValueChanged, with the same
			// args.
			add
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellEndEdit;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Combine(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellEndEdit, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
			remove
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellEndEdit;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Remove(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellEndEdit, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
		}

		/// <summary>機能キーを押した時に発生します。</summary>
		public event HyperGridEventHandler CellFunctionKeyDown
		{
			// Raised by ProcessFunctionKey with the editor's current value. The Cancel, KeyCode
			// and Value the handler leaves in the args decide what follows.
			add
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellFunctionKeyDown;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Combine(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellFunctionKeyDown, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
			remove
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellFunctionKeyDown;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Remove(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellFunctionKeyDown, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
		}

		/// <summary>セルの入力を検証する時に発生します。</summary>
		public event HyperGridEventHandler CellValidating
		{
			// Raised by EndEdit before the editor closes; Cancel keeps the edit open and makes
			// EndEdit return false.
			add
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellValidating;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Combine(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellValidating, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
			remove
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellValidating;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Remove(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellValidating, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
		}

		/// <summary>セルの入力を終了する時に発生します。</summary>
		public event HyperGridEventHandler CellValidated
		{
			// Raised by EndEdit after the editor is hidden.
			add
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellValidated;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Combine(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellValidated, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
			remove
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellValidated;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Remove(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellValidated, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
		}

		/// <summary>セルの内容を変更した時に発生します。</summary>
		public event HyperGridEventHandler CellValueChanged
		{
			// Raised by EndEdit only while editModified is set.
			add
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellValueChanged;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Combine(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellValueChanged, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
			remove
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellValueChanged;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Remove(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellValueChanged, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
		}

		/// <summary>セルをクリックした時に発生します。</summary>
		public event HyperGridEventHandler CellClick
		{
			// Raised on every click that hits a field, including the current one, with KeyCode
			// LButton or RButton and no value.
			add
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellClick;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Combine(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellClick, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
			remove
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellClick;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Remove(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellClick, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
		}

		/// <summary>アクティブになる前にセルを入る時に発生します。</summary>
		public event HyperGridEventHandler CellEntering
		{
			// Raised for each candidate cell during keyboard moves and for clicked cells; Cancel
			// refuses the cell.
			add
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellEntering;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Combine(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellEntering, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
			remove
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CellEntering;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Remove(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CellEntering, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
		}

		/// <summary>明細の後ろに新しい行を入力する時に発生します。</summary>
		public event HyperGridEventHandler NewRowNeeded
		{
			// Raised with pane 3 when a move or click goes past the last row. The handler adds a
			// row by setting RowCount, and the caller reads the new count right afterwards.
			add
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_NewRowNeeded;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Combine(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_NewRowNeeded, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
			remove
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_NewRowNeeded;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Remove(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_NewRowNeeded, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
		}

		/// <summary>現在行インデックスを変更した時に発生します。</summary>
		public event HyperGridEventHandler CurrentRowIndexChanged
		{
			// Raised by SetCurrentPosition when the pane or the row changes.
			add
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CurrentRowIndexChanged;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Combine(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CurrentRowIndexChanged, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
			remove
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_CurrentRowIndexChanged;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Remove(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_CurrentRowIndexChanged, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
		}

		/// <summary>明細の行のフレームを描く時に発生します。</summary>
		public event HyperGridEventHandler OwnerDraw
		{
			// Raised for each visible field of each drawn row in the data and data name panes,
			// after CellValueNeeded, with Graphics set.
			add
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_OwnerDraw;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Combine(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_OwnerDraw, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
			remove
			{
				HyperGridEventHandler oldHandler, currentHandler, newHandler;
				oldHandler = this.e_OwnerDraw;
				do
				{
					currentHandler = oldHandler;
					newHandler = (HyperGridEventHandler)System.Delegate.Remove(currentHandler, value);
					oldHandler = System.Threading.Interlocked.CompareExchange<HyperGridEventHandler>(ref this.e_OwnerDraw, newHandler, currentHandler);
				}
				while ((object)oldHandler != (object)currentHandler);
			}
		}

		#endregion
	}
}
