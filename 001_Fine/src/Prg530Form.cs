/*
 * Loads a fixed-length order file of 128-byte Shift_JIS records, keeps an editable copy in the
 * user's settings folder, and from it writes a 64-byte-record shipping file, posts sales rows to
 * the hanbai table and writes a label CSV. Header records (DH, PH, FH) are each followed by their
 * data records (DD, PD, FD). ShowData links every data record to the header before it and fills
 * the grid list that the drawing, editing and export code read. The layout tables with GetLayout,
 * GetItemValue and SetItemValue turn a 1-based item number into bytes, a number, text or a date.
 * Load restores and shows the last data, in-place edits set dataModified, and SaveData writes the
 * list back before other data is loaded and on close.
 */
using FenviVan;
using MapleReport;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Fine
{
  /// <summary>
  /// Owns the record lists, the editing state and every file and database step. The grid is drawn
  /// from showRecList, while syukkaRecList is what gets saved.
  /// </summary>
  public class Prg530Form : Form
  {
    /// <summary>
    /// One record as it is kept in memory. The raw bytes hold all fields from the file, and the
    /// four ints hold the shipping figures the user edits. For a 168-byte saved record the first
    /// 128 bytes are the raw record and the last 40 bytes are those ints as text.
    /// </summary>
    public class SYUKKAREC
    {
      public byte[] bytes;       // コーナンから受信したデータそのまま
      public int hakosu;         // 箱数
      public int suryo;          // 数量（箱数×入数）
      public int caseno;         // パレトレー番号
      public int boxes;          // 梱包数
      public int route;          // 配送コード
      public int center;         // センターコード
      public SYUKKAREC headerRec;        // 受信対象レコードのヘッダーレコード
      /// <summary>
      /// Shallow copy: the clone shares the bytes array and headerRec with the source, so writing
      /// into its bytes changes the source too. CreateSyukkaFile uses it only to give one line
      /// extra case numbers.
      /// </summary>
      public object Clone()
      { return MemberwiseClone(); }
    }

    /// <summary>
    /// Reads the command line, builds the window's controls, then measures the font and defines
    /// every header and data column of the grid.
    /// </summary>
    public Prg530Form(string[] args)
    {
      // Code used when no /T argument is given.
      tskcod = "99998";

      // Every argument starting with /T, in any case, sets the code to the rest of the text. For
      // example, "/t123" gives "123", and a later /T argument replaces an earlier one.
      foreach (string arg in args)
      {
        // 得意先コード
        if (arg.StartsWith("/T", StringComparison.CurrentCultureIgnoreCase))
          tskcod = arg.Substring(2);
      }

      // Must run before the block below, which creates a Graphics object from scrollWnd.
      InitializeComponent();

      // Fixed pitch makes every character one unit wide, so a field width counted in characters
      // maps straight to pixels.
      drawFont = ApplicationFont.CreateFixedPitchFont(
        new System.Drawing.Font("MS ゴシック", 11f, GraphicsUnit.Point));

      using (Graphics g = scrollWnd.CreateGraphics())
      {
        // One character width, taken as the difference of two measurements so the fixed padding
        // MeasureString adds to each result cancels out. For example, 20 for "MM" minus 11 for "M"
        // gives 9.
        int unitWidth =
          (int)g.MeasureString("MM", drawFont).Width -
          (int)g.MeasureString("M", drawFont).Width;
        // Row height is 1.4 times the text height plus one pixel, in integer math. A height of 15
        // gives 15*14/10+1 = 22.
        int unitHeight =
          ((int)g.MeasureString("M", drawFont).Height * 14) / 10 + 1;

        // フィールド情報の作成
        scrollWndField = new ScrollWndField(unitWidth, unitHeight);

        // 名称見出しフィールドの追加
        scrollWndField.AddNameTitleField("H", 0.0, 0.0, 1.0, 2.0, 0.3, 0.0, 0.3, 0.0, "", true);

        // データ見出しフィールドの追加
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 4.0, 2.0, 0.3, 0.0, 0.3, 0.0, "NOR", true);   // コード
        // The 店名 title's width argument of 18 equals the 5 of the 店コード data field plus the 13 of
        // the 店名 data field, so one title sits over two data columns.
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 18.0, 2.0, 0.3, 0.0, 0.3, 0.0, "店名", true);   // 店舗
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 5.0, 2.0, 0.3, 0.0, 0.3, 0.0, "部門", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 9.0, 2.0, 0.3, 0.0, 0.3, 0.0, "発注日", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 9.0, 2.0, 0.3, 0.0, 0.3, 0.0, "納品日", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 9.0, 2.0, 0.3, 0.0, 0.3, 0.0, "伝票番号", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 4.0, 2.0, 0.3, 0.0, 0.3, 0.0, "ﾙｰﾄ", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 14.0, 2.0, 0.3, 0.0, 0.3, 0.0, "商品コード", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 21.0, 2.0, 0.3, 0.0, 0.3, 0.0, "商品名", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 21.0, 2.0, 0.3, 0.0, 0.3, 0.0, "商品規格", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 5.0, 2.0, 0.3, 0.0, 0.3, 0.0, "入数", true);
        // The 受注 and 納品 titles are 11 wide and one row high, the sum of the 5-wide 箱数 and 6-wide
        // 数量 titles added after each of them.
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 11.0, 1.0, 1.0, 0.0, 1.0, 0.0, "受注", true);
        scrollWndField.AddDataTitleField("V", 0.0, 0.0, 5.0, 1.0, 0.3, 0.0, 0.3, 0.0, "箱数", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 6.0, 1.0, 0.3, 0.0, 0.3, 0.0, "数量", true);
        scrollWndField.AddDataTitleField("H", 0.0, -1.0, 11.0, 1.0, 1.0, 0.0, 1.0, 0.0, "納品", true);    // 出荷側データ
        scrollWndField.AddDataTitleField("V", 0.0, 0.0, 5.0, 1.0, 0.3, 0.0, 0.3, 0.0, "箱数", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 6.0, 1.0, 0.3, 0.0, 0.3, 0.0, "数量", true);
        scrollWndField.AddDataTitleField("H", 0.0, -1.0, 10.0, 2.0, 0.3, 0.0, 0.3, 0.0, "原単価", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 10.0, 2.0, 0.3, 0.0, 0.3, 0.0, "売単価", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 7.0, 2.0, 0.3, 0.0, 0.3, 0.0, "梱包№", true);
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 7.0, 2.0, 0.3, 0.0, 0.3, 0.0, "梱包数", true);
        // Zero width: scrollWnd_DrawHeader stretches this frame to the right edge of the window.
        scrollWndField.AddDataTitleField("H", 0.0, 0.0, 0.0, 2.0, 0.3, 0.0, 0.3, 0.0, "", true);

        // 名称フィールドの追加
        scrollWndField.AddNameField("H", 0.0, 0.0, 1.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);

        // データフィールドの追加
        scrollWndField.AddDataField("H", 0.0, 0.0, 4.0, 1.0, 0.1, 0.0, 0.1, 0.0, "NOR", true);     // コード
        // The order of these AddDataField calls fixes the column index (0 to 20) that the switch
        // in scrollWnd_DrawData, the COL_ constants and the edit code depend on. Inserting a field
        // here shifts every later index.
        scrollWndField.AddDataField("H", 0.0, 0.0, 5.0, 1.0, 0.3, 0.0, 0.3, 0.0, "店コード", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 13.0, 1.0, 0.3, 0.0, 0.3, 0.0, "店名", true);     // 店舗
        scrollWndField.AddDataField("H", 0.0, 0.0, 5.0, 1.0, 0.3, 0.0, 0.3, 0.0, "部門", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 9.0, 1.0, 0.3, 0.0, 0.3, 0.0, "発注日", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 9.0, 1.0, 0.3, 0.0, 0.3, 0.0, "納品日", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 9.0, 1.0, 0.3, 0.0, 0.3, 0.0, "伝票番号", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 4.0, 1.0, 0.3, 0.0, 0.3, 0.0, "ﾙｰﾄ", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 14.0, 1.0, 0.3, 0.0, 0.3, 0.0, "商品コード", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 21.0, 1.0, 0.3, 0.0, 0.3, 0.0, "商品名", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 21.0, 1.0, 0.3, 0.0, 0.3, 0.0, "商品規格", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 5.0, 1.0, 0.3, 0.0, 0.3, 0.0, "入数", true);
        // Columns 12 and 13 show the ordered box count and quantity from the record. Columns 14
        // and 15 below show the shipped values held in SYUKKAREC.
        scrollWndField.AddDataField("H", 0.0, 0.0, 5.0, 1.0, 0.3, 0.0, 0.3, 0.0, "箱数", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 6.0, 1.0, 0.3, 0.0, 0.3, 0.0, "数量", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 5.0, 1.0, 0.3, 0.0, 0.3, 0.0, "箱数", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 6.0, 1.0, 0.3, 0.0, 0.3, 0.0, "数量", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 10.0, 1.0, 0.3, 0.0, 0.3, 0.0, "原単価", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 10.0, 1.0, 0.3, 0.0, 0.3, 0.0, "売単価", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 7.0, 1.0, 0.3, 0.0, 0.3, 0.0, "梱包№", true);
        scrollWndField.AddDataField("H", 0.0, 0.0, 7.0, 1.0, 0.3, 0.0, 0.3, 0.0, "梱包数", true);
        // Last data field, index 20, zero wide. It is stretched to the window edge and never gets
        // text.
        scrollWndField.AddDataField("H", 0.0, 0.0, 0.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);

        // Must run after every field is added and before NameWidth and DataWidth are read below.
        scrollWndField.RecalcLayout();

        // Two rows tall, matching the title height of 2.0.
        scrollWnd.HeaderHeight = unitHeight * 2;
        scrollWnd.NameWidth = scrollWndField.NameWidth;
        scrollWnd.DataUnitWidth = unitWidth;
        scrollWnd.DataUnitHeight = unitHeight;
        // Width in character units, rounded up. A DataWidth of 1800 with a 9-pixel unit gives
        // 1799/9+1 = 200, and 1801 gives 201. The row count stays 0 until ShowData sets it.
        scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
      }

      // The edit boxes sit over grid cells, so they use the same font as the drawn text.
      numericBox.Font = drawFont;
      textBox.Font = drawFont;
    }


    // ScrollWnd コンポーネント
    private Font drawFont;
    /// <summary>
    /// Positions of all title, name and data fields. It is used both for drawing and for
    /// hit-testing clicks.
    /// </summary>
    private ScrollWndField scrollWndField;

    /// <summary>
    /// Parsed from torisakiRec.optstr. It remembers the last import and export file paths and is
    /// written back to the customer record on close when optionModified is set.
    /// </summary>
    private TorisakiOption torisakiOption;
    /// <summary>
    /// Set after an import or a shipping file run so FormClosed stores the new file paths.
    /// </summary>
    private bool optionModified;
    /// <summary>
    /// Set by edits, by deleting a FAX entry and by importing. Cleared by SaveData and RestoreData.
    /// SaveData writes nothing while it is false.
    /// </summary>
    private bool dataModified;

    // 受信データのレコード長
    private const int RCVLEN = 128;
    // セーブデータのレコード長
    private const int SAVLEN = 128 + 40;

    // 編集可能なカラムの定義
    private const int COL_HAKOSU = 14;      // 出荷箱数
    private const int COL_SURYO = 15;       // 出荷数量
    /// <summary>
    /// Columns 14, 15, 18 and 19 edit the shipping ints in SYUKKAREC. Columns 16 and 17 in between
    /// are the unit prices, which only FD rows can edit, through their raw bytes.
    /// </summary>
    private const int COL_CASENO = 18;      // パレトレー番号
    private const int COL_BOXES = 19;       // 梱包数

    /// <summary>
    /// Set by TextChanged of either edit box. EndEdit writes the value back only when this is true.
    /// </summary>
    private bool editModified;

    /// <summary>
    /// Customer class, used for every master lookup and sales row.
    /// </summary>
    private byte tskkbn = 1;
    private string tskcod = "";
    /// <summary>
    /// Set in Prg530Form_Load. It holds the .koh save files.
    /// </summary>
    private string dataFolder = "";
    /// <summary>
    /// Base name of the current save file. GetDataFileName turns it into a path ending in .koh.
    /// </summary>
    private string dataName = "";
    /// <summary>
    /// Every record in file order, including FL, PP and blank-ID records. This is the list SaveData
    /// writes.
    /// </summary>
    private List<SYUKKAREC> syukkaRecList = new List<SYUKKAREC>();
    /// <summary>
    /// Only the DD, PD and FD records, in file order, rebuilt by ShowData. A grid row index is an
    /// index into this list. It holds the same objects as syukkaRecList, so edits made here are
    /// saved.
    /// </summary>
    private List<SYUKKAREC> showRecList = new List<SYUKKAREC>();
    private SyohinMst syohinMst = new SyohinMst();
    private TorisakiMst torisakiMst = new TorisakiMst();
    private TokusyoMst tokusyoMst = new TokusyoMst();
    private HanbaiDat hanbaiDat = new HanbaiDat();
    private TORISAKIREC torisakiRec = new TORISAKIREC();
    /// <summary>
    /// Row whose cell is open for editing, or -1 when none is.
    /// </summary>
    private int currentIndex = -1;
    /// <summary>
    /// Data-field column being edited, or -1. EndEdit keeps it so that Tab can move on to the next
    /// column.
    /// </summary>
    private int currentColumn = -1;
    /// <summary>
    /// Every record is decoded and encoded with this encoding, and layout widths and offsets count
    /// its bytes.
    /// </summary>
    private Encoding sjisEncoding = Encoding.GetEncoding("Shift_JIS");


    /// <summary>
    /// Runs once when the form opens. It makes sure the save folder exists, loads the customer,
    /// then restores and shows the data last imported for that customer.
    /// </summary>
    private void Prg530Form_Load(object sender, EventArgs e)
    {
      // 納品データを格納するフォルダを作成
      dataFolder = Path.Combine(UserSetting.UserSettingFolder, "midaren");
      // Does nothing if the folder already exists.
      Directory.CreateDirectory(dataFolder);

      // An unknown customer code closes the form at once, and the return stops the rest of
      // loading.
      if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))
      {
        ApplicationMessage.ShowErrorMessage(
          string.Format("得意先コード[{0}]は登録されていません", tskcod));
        Close();
        return;
      }
      torisakiOption = new TorisakiOption(torisakiRec.optstr);

      // コーナン発注ファイルをもとにデータ名を決める
      dataName = Path.GetFileNameWithoutExtension(torisakiOption.importFile2);
      // 受信データがあれば復元
      RestoreData();

      // ファイルのデータを表示する
      ShowData();
    }

    /// <summary>
    /// Stores changed options, saves pending edits, then deletes .koh files in the save folder that
    /// were last accessed more than 30 days before today.
    /// </summary>
    private void Prg530Form_FormClosed(object sender, FormClosedEventArgs e)
    {
      // 顧客情報を保存
      if (optionModified)
      {
        // Only this field of the customer record is refreshed before the update.
        torisakiRec.optstr = torisakiOption.ToString();
        torisakiMst.UpdateRecord(torisakiRec);
      }

      SaveData();

      // 30日より古い納品データは削除
      DateTime oldDate = DateTime.Today.AddDays(-30);
      string[] files = Directory.GetFiles(dataFolder, "*.koh", SearchOption.TopDirectoryOnly);
      foreach (string file in files)
      {
        // Compares the last access time, not the write time, so a file that was only opened
        // recently is kept.
        if (File.GetLastAccessTime(file) < oldDate)
          File.Delete(file);
      }
    }

    /////////////////////////////////////////
    // [データ]ボタン
    private void dataButton_Click(object sender, EventArgs e)
    {
      // Drops the menu down from the button's lower-left corner, in topPanel coordinates.
      dataMenu.Show(topPanel, new Point(dataButton.Left, dataButton.Bottom),
        ToolStripDropDownDirection.BelowRight);
    }

    /////////////////////////////////////////
    // [印刷]ボタン
    private void printButton_Click(object sender, EventArgs e)
    {
      // The bottom panel sits at the foot of the window, so this menu and the file menu open
      // upward from their buttons.
      printMenu.Show(bottomPanel, printButton.Location,
        ToolStripDropDownDirection.AboveRight);
    }

    /////////////////////////////////////////
    // [ファイル]ボタン
    private void fileButton_Click(object sender, EventArgs e)
    {
      fileMenu.Show(bottomPanel, fileButton.Location,
        ToolStripDropDownDirection.AboveRight);
    }

    /////////////////////////////////////////
    // [閉じる]ボタン
    private void closeButton_Click(object sender, EventArgs e)
    {
      Close();
    }

    /////////////////////////////////////////
    // ScrollWndコンポーネント
    private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
    {
      // The top-left corner cell above the row-name column, drawn as title frames with centered
      // text.
      foreach (ScrollWndField.FIELDINFO info in scrollWndField.NameTitleFields)
      {
        if (!info.Visible)
          continue;

        scrollWnd.DrawFrame(e.Graphics, info.FrameRect, MyApplication.TitleBackBrush,
          null, DrawFrameStyle.NotSelectable);

        scrollWnd.DrawText(e.Graphics, info.Text, drawFont, MyApplication.TitleTextBrush,
          info.TextRect, StringAlignment.Center, StringAlignment.Center, true);
      }
    }

    /// <summary>
    /// Draws the column titles, shifted by the horizontal scroll offset so they stay lined up with
    /// the data.
    /// </summary>
    private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
    {
      for (int i = 0; i < scrollWndField.DataTitleFields.Count; i++)
      {
        ScrollWndField.FIELDINFO info = scrollWndField.DataTitleFields[i];
        if (!info.Visible)
          continue;

        Rectangle rect = info.FrameRect;
        Rectangle textrect = info.TextRect;
        rect.X += e.Offset.X;
        textrect.X += e.Offset.X;

        // A zero-width frame is stretched to the window edge. A field at Left 900 in a 1016-pixel
        // window becomes 116 wide. One that starts past the edge stays zero wide.
        if (rect.Width == 0 && rect.Left < scrollWnd.Width)
          rect.Width = scrollWnd.Width - rect.Left;

        scrollWnd.DrawFrame(e.Graphics, rect, MyApplication.TitleBackBrush,
          null, DrawFrameStyle.NotSelectable);

        scrollWnd.DrawText(e.Graphics, info.Text, drawFont, MyApplication.TitleTextBrush,
          textrect, StringAlignment.Center, StringAlignment.Center, true);
      }
    }

    /// <summary>
    /// The row-name column only shows empty frames, highlighted on the selected row. y moves down
    /// one row height each time.
    /// </summary>
    private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
    {
      int y = e.DrawRect.Y;

      for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
      {
        Brush backBrush = (row == scrollWnd.SelectedRowIndex) ?
          MyApplication.CursorBackBrush : MyApplication.NameBackBrush;

        for (int i = 0; i < scrollWndField.NameFields.Count; i++)
        {
          ScrollWndField.FIELDINFO info = scrollWndField.NameFields[i];
          if (!info.Visible)
            continue;

          Rectangle rect = info.FrameRect;
          Rectangle textrect = info.TextRect;
          rect.Y += y;
          textrect.Y += y;

          scrollWnd.DrawFrame(e.Graphics, rect, backBrush,
            null, DrawFrameStyle.NotSelectable);
        }

        y += e.DrawRect.Height;
      }
    }

    /// <summary>
    /// Paints the visible rows. Columns 1 to 7 come from the row's header record and columns 8 to
    /// 13, 16 and 17 from its own bytes, through GetItemValue. Columns 14, 15, 18 and 19 show the
    /// shipping ints.
    /// </summary>
    private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
    {
      int y = e.DrawRect.Y;
      TORISAKIREC torisakiRec = new TORISAKIREC();

      for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
      {
        // Rows past the end of the list are drawn as empty frames, so the grid fills the window.
        SYUKKAREC showRec = (row < showRecList.Count) ? showRecList[row] : null;
        SYUKKAREC headerRec = (showRec != null) ? showRec.headerRec : null;

        Brush backBrush = (row == scrollWnd.SelectedRowIndex ?
          MyApplication.CursorBackBrush : MyApplication.DataBackBrush);
        Brush textBrush = (row == scrollWnd.SelectedRowIndex ?
          MyApplication.CursorTextBrush : MyApplication.DataTextBrush);

        for (int i = 0; i < scrollWndField.DataFields.Count; i++)
        {
          ScrollWndField.FIELDINFO info = scrollWndField.DataFields[i];

          if (!info.Visible)
            continue;

          Rectangle rect = info.FrameRect;
          Rectangle textrect = info.TextRect;
          rect.X += e.Offset.X;
          rect.Y += y;
          textrect.X += e.Offset.X;
          textrect.Y += y;

          if (rect.Width == 0 && rect.Left < scrollWnd.Width)
            rect.Width = scrollWnd.Width - rect.Left;

          scrollWnd.DrawFrame(e.Graphics, rect, backBrush,
            null, DrawFrameStyle.NotSelectable);

          // Frames are drawn for every column, but empty rows and the last, filler column get no
          // text.
          if (showRec == null || i == scrollWndField.DataFields.Count - 1)
            continue;    // 最右列が空白になるように

          switch (i)
          {
            // Marks the record type. DD shows "非", FD shows "FAX", and PD shows nothing.
            case 0:
              if (GetRecordID(showRec.bytes) == "DD")
                scrollWnd.DrawText(e.Graphics, "非", drawFont, textBrush,
                  textrect, StringAlignment.Center, StringAlignment.Center, false);
              if (GetRecordID(showRec.bytes) == "FD")
                scrollWnd.DrawText(e.Graphics, "FAX", drawFont, textBrush,
                  textrect, StringAlignment.Center, StringAlignment.Center, false);
              break;

            // Item numbers follow the header layout: 2 store code, 14, 3 department, 4 order date,
            // 5 delivery date, 6 slip number, 8 route.
            case 1:
              scrollWnd.DrawText(e.Graphics,
                ((int)GetItemValue(headerRec.bytes, 2)).ToString(), drawFont, textBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;

            case 2:
              scrollWnd.DrawText(e.Graphics,
                ((string)GetItemValue(headerRec.bytes, 14)), drawFont, textBrush,
                  textrect, StringAlignment.Near, StringAlignment.Center, false);
              break;

            case 3:
              scrollWnd.DrawText(e.Graphics,
                ((int)GetItemValue(headerRec.bytes, 3)).ToString(), drawFont, textBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;

            case 4:
              // A 'D' item comes back from GetItemValue as a DateTime and is shown as yy/MM/dd.
              scrollWnd.DrawText(e.Graphics,
                ((DateTime)GetItemValue(headerRec.bytes, 4)).ToString("yy/MM/dd"), drawFont, textBrush,
                  textrect, StringAlignment.Near, StringAlignment.Center, true);
              break;

            case 5:
              scrollWnd.DrawText(e.Graphics,
                ((DateTime)GetItemValue(headerRec.bytes, 5)).ToString("yy/MM/dd"), drawFont, textBrush,
                  textrect, StringAlignment.Near, StringAlignment.Center, true);
              break;

            case 6:
              scrollWnd.DrawText(e.Graphics,
                ((int)GetItemValue(headerRec.bytes, 6)).ToString(), drawFont, textBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;

            case 7:
              scrollWnd.DrawText(e.Graphics,
                ((int)GetItemValue(headerRec.bytes, 8)).ToString(), drawFont, textBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;

            // Items from the data record: 5 item code, 2 name, 3 specification, 6 pack size, 7
            // ordered boxes, 8 ordered quantity.
            case 8:
              scrollWnd.DrawText(e.Graphics,
                ((string)GetItemValue(showRec.bytes, 5)), drawFont, textBrush,
                  textrect, StringAlignment.Near, StringAlignment.Center, false);
              break;

            case 9:
              scrollWnd.DrawText(e.Graphics,
                ((string)GetItemValue(showRec.bytes, 2)), drawFont, textBrush,
                  textrect, StringAlignment.Near, StringAlignment.Center, false);
              break;

            case 10:
              scrollWnd.DrawText(e.Graphics,
                ((string)GetItemValue(showRec.bytes, 3)), drawFont, textBrush,
                  textrect, StringAlignment.Near, StringAlignment.Center, false);
              break;

            case 11:
              scrollWnd.DrawText(e.Graphics,
                ((int)GetItemValue(showRec.bytes, 6)).ToString(), drawFont, textBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;

            case 12:
              scrollWnd.DrawText(e.Graphics,
                ((int)GetItemValue(showRec.bytes, 7)).ToString(), drawFont, textBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;

            case 13:
              scrollWnd.DrawText(e.Graphics,
                ((int)GetItemValue(showRec.bytes, 8)).ToString(), drawFont, textBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;

            case 14:
              scrollWnd.DrawText(e.Graphics,
                showRec.hakosu.ToString(), drawFont, textBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;

            case 15:
              // The shipped quantity is colored against the ordered quantity in item 8. With 10
              // ordered, 8 shipped shows red, 12 shows green and 10 shows in the normal color.
              int su = (int)GetItemValue(showRec.bytes, 8);
              Brush tsuBrush = (showRec.suryo == su) ? textBrush :
                ((showRec.suryo < su) ? Brushes.Red : Brushes.Green);
              scrollWnd.DrawText(e.Graphics,
                showRec.suryo.ToString(), drawFont, tsuBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;

            case 16:
              // The "#,###" format prints nothing for 0. A PD cost is divided by 100, so 12345
              // shows as 123.45.
              if (GetRecordID(showRec.bytes) != "PD")
                scrollWnd.DrawText(e.Graphics,
                  ((int)GetItemValue(showRec.bytes, 9)).ToString("#,###"), drawFont, textBrush,
                    textrect, StringAlignment.Far, StringAlignment.Center, false);
              else
                scrollWnd.DrawText(e.Graphics,  // 指定１００倍で送られてくるため
                ((decimal)(int)GetItemValue(showRec.bytes, 9) / 100).ToString("#,##0.00"), drawFont, textBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;

            case 17:
              // The selling price sits at item 10 in the PD layout and at item 11 in the DD/FD
              // layout.
              scrollWnd.DrawText(e.Graphics,
                ((int)GetItemValue(showRec.bytes, GetRecordID(showRec.bytes) == "PD" ? 10 : 11)).ToString("#,###"), drawFont, textBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;

            case 18:
              // The "#" format leaves the cell blank when the value is 0.
              scrollWnd.DrawText(e.Graphics,
                showRec.caseno.ToString("#"), drawFont, textBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;

            case 19:
              scrollWnd.DrawText(e.Graphics,
                showRec.boxes.ToString("#"), drawFont, textBrush,
                  textrect, StringAlignment.Far, StringAlignment.Center, false);
              break;
          }
        }

        y += e.DrawRect.Height;
      }
    }

    /// <summary>
    /// Any change of row or scroll position commits the open edit, because the edit box is placed
    /// over one cell and would no longer match it.
    /// </summary>
    private void scrollWnd_RowIndexChanged(object sender, EventArgs e)
    {
      EndEdit();
    }

    private void scrollWnd_DataPositionChanging(object sender, EventArgs e)
    {
      EndEdit();
    }

    private void scrollWnd_DataPositionChanged(object sender, EventArgs e)
    {
      EndEdit();
    }

    /// <summary>
    /// Commits any edit, then on a left click opens an edit box for the clicked cell, or on a right
    /// click shows the FAX menu. Everything after the hit test runs only when GetPointDataInfo
    /// returns 3.
    /// </summary>
    private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
    {
      EndEdit();
      currentColumn = -1;

      int row = 0, column = 0;
      Rectangle rect = new Rectangle();

      if (scrollWnd.GetPointDataInfo(e.Location, ref row, ref column, ref rect) == 3)
      {
        SYUKKAREC showRec =
          (scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < showRecList.Count) ?
          showRecList[scrollWnd.SelectedRowIndex] : null;

        Point point = e.Location;
        // Converts the click into field coordinates. X loses the name column and gains the
        // scrolled-away width: with NameWidth 20, DataPos.X 10 and unit 9, X 100 becomes
        // 100-(20-90) = 170.
        point.X -= scrollWnd.NameWidth - scrollWnd.DataPos.X * scrollWnd.DataUnitWidth;
        // Y becomes the offset inside its row. With a header of 44 and rows of 22, Y 100 gives
        // (100-44)%22 = 12, which GetFieldIndex can compare with one row's field rectangles.
        point.Y = (point.Y - scrollWnd.HeaderHeight) % scrollWnd.DataUnitHeight;
        int c = GetFieldIndex(point);

        if (e.Button == MouseButtons.Left && showRec != null)
        {
          // Shipping columns can be edited on every row. FD rows can also edit columns 1 to 17.
          if (c == COL_HAKOSU || c == COL_SURYO || c == COL_CASENO || c == COL_BOXES ||
             (GetRecordID(showRec.bytes) == "FD" && c > 0 && c < COL_CASENO))
          {
            currentColumn = c;
            BeginEdit();
          }
        }

        if (e.Button == MouseButtons.Right)
        {
          HANBAIREC sonHanbaiRec = new HANBAIREC();
          bool gotDaibiki = (scrollWnd.SelectedRowRecord != null &&
            hanbaiDat.GetRecord(sonHanbaiRec, (HANBAIREC)scrollWnd.SelectedRowRecord));

          addFaxMenuItem.Enabled = true;
          // Delete is offered only on a FAX data row. Adding is always allowed.
          delFaxMenuItem.Enabled = (showRec != null && GetRecordID(showRec.bytes) == "FD");

          editMenu.Show(scrollWnd, e.Location);
        }
      }
    }

    //////////////////////
    // [ファイル]メニュー
    private void createSyukkaFileMenuItem_Click(object sender, EventArgs e)
    {
      // With nothing loaded the menu does nothing. Otherwise it asks for confirmation, asks again
      // if the first row's slip is already posted, then asks for the target path.
      if (syukkaRecList.Count == 0)
        return;

      if (ApplicationMessage.ConfirmExecution(
        "出荷ファイルを作成し売上データに計上します。いいですか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
        return;

      if (GetStatus() == 2 && ApplicationMessage.ConfirmExecution(
        "このデータは売上に計上済みです。上書きしますか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
        return;

      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.FileName = dataName + "_send.txt";
      // Starts in the folder of the last shipping file. The file name defaults to the data name
      // plus "_send.txt".
      saveFileDialog.InitialDirectory = String.IsNullOrEmpty(torisakiOption.exportFile1) ? "" : Path.GetDirectoryName(torisakiOption.exportFile1);
      saveFileDialog.Filter = "コーナン出荷ファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
      saveFileDialog.FilterIndex = 1;
      saveFileDialog.Title = "コーナン出荷ファイルを選択してください";
      saveFileDialog.RestoreDirectory = true;

      if (saveFileDialog.ShowDialog() != DialogResult.OK)
        return;

      CreateSyukkaFile(saveFileDialog.FileName);
    }

    private void ExportLabelDataMenuItem_Click(object sender, EventArgs e)
    {
      // The condition dialog collects export conditions and stores them in
      // MyApplication.Conditions.
      ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
      conditionWnd.AddPane(new ConditionPaneExport(tskkbn, tskcod, 1));

      ConditionDialog dialog = new ConditionDialog("ラベルデータ作成", conditionWnd);
      if (dialog.ShowDialog() != DialogResult.OK)
        return;
      conditionWnd.SaveConditions();
      Conditions conditions = MyApplication.Conditions;

      // 条件の得意先データを得る
      torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);

      // 得意先データ登録のオプション
      TorisakiOption option = new TorisakiOption(torisakiRec.optstr);

      // The label file path comes from options read fresh from the customer record, not from
      // torisakiOption.
      CreateLabelData(option.exportFile2);
    }

    //////////////////////
    // [印刷]メニュー
    private void printIchiranMenuItem_Click(object sender, EventArgs e)
    {
      Prg530Report report = new Prg530Report();
      // Prints the rows shown in the grid, with their edited shipping values.
      report.Print(this, tskcod, showRecList);
    }

    //////////////////////
    // [データ]メニュー
    private void loadNewDataMenuItem_Click(object sender, EventArgs e)
    {
      // Saves the current data first, because LoadNewData replaces the list.
      SaveData();
      LoadNewData();
      ShowData();
    }

    private void loadExistDataMenuItem_Click(object sender, EventArgs e)
    {
      // Lists the .koh files in the save folder. After a pick, the current data is saved before
      // dataName switches to the chosen file and that file is restored.
      FileSelectDialog dialog = new FileSelectDialog("既存発注データの選択", dataFolder, "*.koh", true);
      if (dialog.ShowDialog() != DialogResult.OK)
        return;

      SaveData();
      dataName = Path.GetFileNameWithoutExtension(dialog.SelectedFileName);
      RestoreData();
      ShowData();
    }

    /// <summary>
    /// Appends a hand-entered FAX entry as a new FH header followed by one FD line, so ShowData
    /// links them together. Both records get default values first, then a few items are set.
    /// </summary>
    private void addFaxMenuItem_Click(object sender, EventArgs e)
    {
      // ヘッダーレコード
      SYUKKAREC faxRec1 = new SYUKKAREC();
      faxRec1.bytes = new byte[RCVLEN];
      faxRec1.bytes[0] = (byte)'F';
      faxRec1.bytes[1] = (byte)'H';
      // Fills every item after the two ID bytes with spaces, zeros or today's date, according to
      // the layout.
      SetDefaultValue(faxRec1.bytes);
      // Cast to int, because SetItemValue formats only int, string and DateTime and leaves the
      // field unchanged for any other type.
      SetItemValue(faxRec1.bytes, 3, (int)torisakiRec.buncod);    // 部門
      SetItemValue(faxRec1.bytes, 7, torisakiRec.jcucod); // ルートコード
      SetItemValue(faxRec1.bytes, 8, 1);   // ルート幅
      syukkaRecList.Add(faxRec1);

      // データレコード
      SYUKKAREC faxRec2 = new SYUKKAREC();
      faxRec2.bytes = new byte[RCVLEN];
      faxRec2.bytes[0] = (byte)'F';
      faxRec2.bytes[1] = (byte)'D';
      SetDefaultValue(faxRec2.bytes);

      // Pack size 1 and ordered boxes 1. The shipped box count matches, so the row opens with one
      // box.
      SetItemValue(faxRec2.bytes, 6, 1);
      SetItemValue(faxRec2.bytes, 7, 1);
      faxRec2.hakosu = 1;

      syukkaRecList.Add(faxRec2);
      ShowData();
    }

    /// <summary>
    /// Removes the selected row and its header record from the full list, then rebuilds the grid.
    /// For a FAX entry this removes exactly the pair that addFaxMenuItem_Click added.
    /// </summary>
    private void delFaxMenuItem_Click(object sender, EventArgs e)
    {
      if (scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < showRecList.Count)
      {
        SYUKKAREC showRec = showRecList[scrollWnd.SelectedRowIndex];

        syukkaRecList.Remove(showRec.headerRec);
        syukkaRecList.Remove(showRec);
        dataModified = true;

        ShowData();
      }
    }

    /////////////////////////////////////////
    // NumericTextBoxコンポーネント
    private void textBox_TextChanged(object sender, EventArgs e)
    {
      // Setting Value or Text in BeginEdit also raises this, so BeginEdit clears the flag
      // afterwards.
      editModified = true;
    }

    private void textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Lets Tab, Enter and the arrow keys reach the handlers below instead of moving focus.
      e.IsInputKey = true;

      // Escape hides the box and drops the typed value. With editModified false, a later EndEdit
      // writes nothing.
      if (e.KeyCode == Keys.Escape)
      {
        numericBox.Visible = false;
        textBox.Visible = false;
        currentIndex = -1;
        editModified = false;
        return;
      }

      if (currentColumn == -1)
        return;

      // Tab or Enter commits, then moves to the next editable column. COL_SURYO is skipped,
      // nothing goes past COL_BOXES, and BeginEdit adjusts the column for the record type. From 14
      // the next column is 16, which a non-FD row turns into 18.
      if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
      {
        EndEdit();

        currentColumn++;
        if (currentColumn == COL_SURYO)
          currentColumn++;
        if (currentColumn > COL_BOXES)
          currentColumn = COL_BOXES;
        BeginEdit();
      }

      // Commits and gives focus back to the grid, then sends key strokes so the grid moves its
      // selection down a row.
      if (e.KeyCode == Keys.Down)
      {
        EndEdit();
        scrollWnd.Focus();
        SendKeys.Send("{Down}{Left}");
      }

      if (e.KeyCode == Keys.Up)
      {
        EndEdit();
        scrollWnd.Focus();
        SendKeys.Send("{Up}");
      }
    }

    /// <summary>
    /// Stops the box from acting on Tab and Right itself. Tab is handled in PreviewKeyDown.
    /// </summary>
    private void textBox_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Right)
        e.Handled = true;
    }

    private void textBox_Leave(object sender, EventArgs e)
    {
      // When focus moves to the grid, its own events commit the edit, so only a move elsewhere
      // commits here.
      if (ActiveControl != scrollWnd)
      {
        if (numericBox.Visible || textBox.Visible)
          EndEdit();
      }
    }


    // セーブデータを保存
    private void SaveData()
    {
      // Rewrites the whole save file from syukkaRecList, in order, when there are unsaved changes.
      // FileMode.Create replaces any earlier file.
      if (!dataModified || syukkaRecList.Count == 0)
        return;

      ProgressDialog pdialog = new ProgressDialog("データの保存", 0, syukkaRecList.Count);
      pdialog.UpperMessage = "データを保存中です...";
      pdialog.CancelButtonEnabled = false;
      pdialog.Start();

      using (System.IO.FileStream fStream = new System.IO.FileStream(
        GetDataFileName(dataName), System.IO.FileMode.Create, System.IO.FileAccess.Write))
      {
        System.IO.BinaryWriter bWriter = new System.IO.BinaryWriter(fStream);

        foreach (SYUKKAREC syukkaRec in syukkaRecList)
        {
          // Only the raw 128 bytes are written. For a restored 168-byte record the old 40-byte
          // tail is dropped and written again from the ints.
          bWriter.Write(syukkaRec.bytes, 0, RCVLEN);

          // The shipping values follow the raw record as text of ten digits, as many as a
          // non-negative int can have, so every record keeps the same length.
          WriteTextToBinary(bWriter, syukkaRec.hakosu.ToString("0000000000"));
          WriteTextToBinary(bWriter, syukkaRec.suryo.ToString("0000000000"));
          WriteTextToBinary(bWriter, syukkaRec.caseno.ToString("0000000000"));
          WriteTextToBinary(bWriter, syukkaRec.boxes.ToString("0000000000"));

          pdialog.Value++;
        }

        bWriter.Close();
      }

      pdialog.Close();

      dataModified = false;
    }

    // セーブデータから復元
    private bool RestoreData()
    {
      syukkaRecList.Clear();

      string fileName = GetDataFileName(dataName);
      if (!File.Exists(fileName))
        return false;

      int recCount = 0;
      try
      {
        using (System.IO.FileStream fStream = new System.IO.FileStream(
          fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        {
          System.IO.BinaryReader bReader = new System.IO.BinaryReader(fStream);

          while (fStream.Position < fStream.Length)
          {
            byte[] bytes = bReader.ReadBytes(SAVLEN);

            // A read that returns a single byte of value 26 ends the file. Any other short read
            // counts as a length error: a 169-byte file holds one record plus that byte.
            if (bytes.Length == 1 && bytes[0] == 26)
              break;
            if (bytes.Length != SAVLEN)
            {
              ApplicationMessage.ShowErrorMessage("レコード長が違います");
              return false;
            }

            string recID = GetRecordID(bytes);
            // Save files may also contain FH and FD records, which only exist after a FAX entry is
            // added. A blank ID of two spaces is also accepted.
            if (recID != "FL" && recID != "DH" && recID != "DD" && recID != "PH" && recID != "PD" &&
              recID != "PP" && recID != "FH" && recID != "FD" && recID != "  ")
            {
              ApplicationMessage.ShowErrorMessage("レコード形式が違います");
              return false;
            }

            recCount++;
          }
        }
      }
      catch (Exception)
      {
        ApplicationMessage.ShowErrorMessage("納品データに誤りがあります");
        return false;
      }

      ProgressDialog pdialog = new ProgressDialog("納品データの復元", 0, 100);
      pdialog.UpperMessage = "納品データを復元中です...";
      pdialog.CancelButtonEnabled = false;
      pdialog.Value = 0;
      pdialog.Maximum = recCount;
      pdialog.Start();

      using (System.IO.FileStream fStream = new System.IO.FileStream(
        fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
      {
        System.IO.BinaryReader bReader = new System.IO.BinaryReader(fStream);

        while (fStream.Position < fStream.Length)
        {
          byte[] bytes = bReader.ReadBytes(SAVLEN);

          if (bytes.Length == 1 && bytes[0] == 26)
            break;

          SYUKKAREC syukkaRec = new SYUKKAREC();
          syukkaRec.bytes = bytes;

          // The 40-byte tail holds four 10-digit fields at offsets 128, 138, 148 and 158, in the
          // order SaveData writes them.
          syukkaRec.hakosu = int.Parse(sjisEncoding.GetString(bytes, RCVLEN, 10));
          syukkaRec.suryo = int.Parse(sjisEncoding.GetString(bytes, RCVLEN + 10, 10));
          syukkaRec.caseno = int.Parse(sjisEncoding.GetString(bytes, RCVLEN + 20, 10));
          syukkaRec.boxes = int.Parse(sjisEncoding.GetString(bytes, RCVLEN + 30, 10));

          syukkaRecList.Add(syukkaRec);
        }
      }

      pdialog.Close();

      // What was just read matches the file, so there is nothing to save.
      dataModified = false;

      return true;
    }

    // コーナン発注ファイルを読み込む
    private void LoadNewData()
    {
      // Picks an order file, refuses one already imported, checks it, reads it into syukkaRecList,
      // saves it under the order file's base name, then deletes the order file.
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.FileName = Path.GetFileName(torisakiOption.importFile2);
      openFileDialog.InitialDirectory = String.IsNullOrEmpty(torisakiOption.importFile2) ? "" : Path.GetDirectoryName(torisakiOption.importFile2);
      openFileDialog.Filter = "コーナン発注ファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
      openFileDialog.FilterIndex = 1;
      openFileDialog.Title = "コーナン発注ファイルを選択してください";
      openFileDialog.RestoreDirectory = true;

      if (openFileDialog.ShowDialog() != DialogResult.OK)
        return;

      // The check uses only the base name, so the same file name in any folder counts as already
      // imported.
      if (File.Exists(GetDataFileName(openFileDialog.FileName)))
      {
        ApplicationMessage.ShowErrorMessage("この発注ファイルは既に読み込まれています");
        return;
      }

      int recCount = 0;
      try
      {
        using (System.IO.FileStream fStream = new System.IO.FileStream(
          openFileDialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        {
          System.IO.BinaryReader bReader = new System.IO.BinaryReader(fStream);

          while (fStream.Position < fStream.Length)
          {
            byte[] bytes = bReader.ReadBytes(RCVLEN);

            if (bytes.Length == 1 && bytes[0] == 26)
              break;
            if (bytes.Length != RCVLEN)
            {
              ApplicationMessage.ShowErrorMessage("レコード長が違います");
              return;
            }

            string recID = GetRecordID(bytes);
            // Unlike RestoreData, FH and FD records are not accepted in an order file.
            if (recID != "FL" && recID != "DH" && recID != "DD" && recID != "PH" && recID != "PD" &&
              recID != "PP" && recID != "  ")
            {
              ApplicationMessage.ShowErrorMessage("レコード形式が違います");
              return;
            }

            recCount++;
          }
        }
      }
      catch (Exception)
      {
        ApplicationMessage.ShowErrorMessage("コーナン発注ファイルに誤りがあります");
        return;
      }

      // A file with no records leaves the current data unchanged.
      if (recCount < 1)
        return;

      // Set before SaveData below, so the save file takes the order file's base name.
      dataName = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
      syukkaRecList.Clear();

      ProgressDialog pdialog = new ProgressDialog(Text, 0, recCount);
      pdialog.UpperMessage = "コーナン発注ファイルを読込中です...";
      pdialog.CancelButtonEnabled = true;
      pdialog.Start();

      using (System.IO.FileStream fStream = new System.IO.FileStream(
        openFileDialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
      {
        System.IO.BinaryReader bReader = new System.IO.BinaryReader(fStream);

        while (fStream.Position < fStream.Length)
        {
          byte[] bytes = bReader.ReadBytes(RCVLEN);

          if (bytes.Length == 1 && bytes[0] == 26)
            break;

          pdialog.Value++;
          // Cancelling leaves the list empty.
          if (pdialog.CancelButtonClicked)
          {
            pdialog.Close();
            syukkaRecList.Clear();
            return;
          }

          SYUKKAREC syukkaRec = new SYUKKAREC();
          syukkaRec.bytes = bytes;
          if (GetRecordID(bytes) == "DD" || GetRecordID(bytes) == "PD")
          {
            // Shipping starts equal to the order. The case number is 0 for a PD line whose case
            // flag is 1, and 1 for every other line. A boxes value of 0 means one box.
            syukkaRec.hakosu = (int)GetItemValue(bytes, 7);
            syukkaRec.suryo = (int)GetItemValue(bytes, 8);
            syukkaRec.caseno = (GetRecordID(bytes) == "PD" && GetCaseFlag(bytes) == 1) ? 0 : 1;
            syukkaRec.boxes = 0;
          }
          // Blank-ID records pass the checks but are not kept.
          if (GetRecordID(bytes) != "  ")
            syukkaRecList.Add(syukkaRec);
        }
      }

      pdialog.Close();

      dataModified = true;
      SaveData();

      // After this the .koh file is the only copy of the order.
      File.Delete(openFileDialog.FileName);

      torisakiOption.importFile2 = openFileDialog.FileName;
      optionModified = true;
    }

    // 出荷ファイルの作成
    private void CreateSyukkaFile(string fileName)
    {
      List<List<SYUKKAREC>> mizutaki = new List<List<SYUKKAREC>>();
      List<List<SYUKKAREC>> pallet = new List<List<SYUKKAREC>>();
      List<List<SYUKKAREC>> teikyo = new List<List<SYUKKAREC>>();

      // Counts of lines per section, used only for the progress bar maximum.
      int cCount = 0, dCount = 0, jCount = 0;
      foreach (SYUKKAREC showRec in showRecList)
      {
        string recID = GetRecordID(showRec.bytes);
        // The ordered quantity from item 8, not the edited shipped quantity.
        int suryo = (int)GetItemValue(showRec.bytes, 8);

        // 出荷センター、便番号
        showRec.route = (int)GetItemValue(showRec.headerRec.bytes, 8);

        // A line goes into a correction section only when the shipped quantity differs from the
        // ordered one. 12 ordered and 10 shipped is listed, 12 and 12 is not.
        if (suryo != showRec.suryo)    // 訂正あり
        {
          if (recID == "DD")
          {
            // Groups are found by the route of their first record, so each list holds one route.
            List<SYUKKAREC> syukkaList = mizutaki.Find(
              (List<SYUKKAREC> x) => { return x[0].route == showRec.route; });
            if (syukkaList == null)
            {
              syukkaList = new List<SYUKKAREC>();
              mizutaki.Add(syukkaList);
            }
            syukkaList.Add(showRec);
            cCount++;
          }
          if (recID == "PD")
          {
            List<SYUKKAREC> syukkaList = pallet.Find(
              (List<SYUKKAREC> x) => { return x[0].route == showRec.route; });
            if (syukkaList == null)
            {
              syukkaList = new List<SYUKKAREC>();
              pallet.Add(syukkaList);
            }
            syukkaList.Add(showRec);
            dCount++;
          }
        }

        // Case records cover DD lines, FD lines and PD lines with case flag 0 whose ordered
        // quantity is above 0. Within a route, each store and case number pair is added once.
        if (recID == "DD" || (recID == "PD" && GetCaseFlag(showRec.bytes) == 0) || recID == "FD")
        {
          // センターごとに集計
          if (suryo > 0)
          {
            showRec.center = (int)GetItemValue(showRec.headerRec.bytes, 2);  // 店コード
            List<SYUKKAREC> syukkaList = teikyo.Find(
              (List<SYUKKAREC> x) => { return x[0].route == showRec.route; });

            if (syukkaList == null)
            {
              syukkaList = new List<SYUKKAREC>();
              teikyo.Add(syukkaList);
            }
            if (syukkaList.Find((SYUKKAREC x) => { return x.center == showRec.center && x.caseno == showRec.caseno; }) == null)
            {
              syukkaList.Add(showRec);
              jCount++;
              // A line packed in several boxes adds a clone for each further box. Case number 3
              // with 3 boxes gives case numbers 3, 4 and 5. Boxes of 0 or 1 add nothing.
              for (int j = 1; j < showRec.boxes; j++)
              {
                SYUKKAREC aShowRec = (SYUKKAREC)showRec.Clone();
                aShowRec.caseno = showRec.caseno + j;
                syukkaList.Add(aShowRec);
                jCount++;
              }
            }
          }
        }
      }

      ProgressDialog pdialog = new ProgressDialog("出荷ファイルの作成", 0, cCount + dCount + jCount + showRecList.Count);
      pdialog.UpperMessage = "出荷ファイルの作成中です...";
      pdialog.CancelButtonEnabled = false;
      pdialog.Start();

      using (System.IO.FileStream fStream = new System.IO.FileStream(
        fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
      {
        // Every record written below is 64 bytes. ASCII chars written through BinaryWriter take
        // one byte each, and the layout items add up to 64.
        System.IO.BinaryWriter bWriter = new System.IO.BinaryWriter(fStream);

        foreach (List<SYUKKAREC> syukkaList in mizutaki)
        {
          WriteItemToBinary(bWriter, syukkaList[0].headerRec.bytes, 7);
          WriteItemToBinary(bWriter, syukkaList[0].headerRec.bytes, 8);
          // The first of these two chars is '2' in both correction sections and '1' in the case
          // section. The second is '0' in a group header and '1' in its detail records.
          bWriter.Write('2');
          bWriter.Write('0');
          WriteTextToBinary(bWriter, "00001");
          bWriter.Write('1');
          // The header counts itself: 3 detail records give 00004, and the details are numbered
          // 00002 to 00004.
          WriteTextToBinary(bWriter, (syukkaList.Count + 1).ToString("00000"));
          WriteTextToBinary(bWriter, DateTime.Today.ToString("yyyyMMdd"));
          WriteTextToBinary(bWriter, DateTime.Now.ToString("HHmmss"));
          for (int k = 0; k < 29; k++)
            bWriter.Write(' ');

          for (int k = 0; k < syukkaList.Count; k++)
          {
            WriteItemToBinary(bWriter, syukkaList[k].headerRec.bytes, 7);
            WriteItemToBinary(bWriter, syukkaList[k].headerRec.bytes, 8);
            bWriter.Write('2');
            bWriter.Write('1');
            WriteTextToBinary(bWriter, (k + 2).ToString("00000"));
            WriteItemToBinary(bWriter, syukkaList[k].headerRec.bytes, 6);
            WriteItemToBinary(bWriter, syukkaList[k].bytes, 5);
            bWriter.Write('0');
            bWriter.Write('0');
            WriteItemToBinary(bWriter, syukkaList[k].bytes, 8);
            WriteTextToBinary(bWriter, syukkaList[k].suryo.ToString("00000"));
            bWriter.Write('0');
            bWriter.Write(new char[] { ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ' });
            WriteTextToBinary(bWriter, "000000");
            WriteTextToBinary(bWriter, "00");
            pdialog.Value++;
          }
          // Pads the group to a multiple of four records: see WriteDummy.
          WriteDummy(bWriter, syukkaList.Count + 1);
        }

        foreach (List<SYUKKAREC> syukkaList in pallet)
        {
          WriteItemToBinary(bWriter, syukkaList[0].headerRec.bytes, 7);
          WriteItemToBinary(bWriter, syukkaList[0].headerRec.bytes, 8);
          bWriter.Write('2');
          bWriter.Write('0');
          WriteTextToBinary(bWriter, "00001");
          bWriter.Write('1');
          WriteTextToBinary(bWriter, (syukkaList.Count + 1).ToString("00000"));
          WriteTextToBinary(bWriter, DateTime.Today.ToString("yyyyMMdd"));
          WriteTextToBinary(bWriter, DateTime.Now.ToString("HHmmss"));
          for (int k = 0; k < 29; k++)
            bWriter.Write(' ');

          for (int k = 0; k < syukkaList.Count; k++)
          {
            WriteItemToBinary(bWriter, syukkaList[k].headerRec.bytes, 7);
            WriteItemToBinary(bWriter, syukkaList[k].headerRec.bytes, 8);
            bWriter.Write('2');
            bWriter.Write('1');
            WriteTextToBinary(bWriter, (k + 2).ToString("00000"));
            WriteItemToBinary(bWriter, syukkaList[k].headerRec.bytes, 6);
            WriteItemToBinary(bWriter, syukkaList[k].bytes, 5);
            // Here the PD layout's one-digit item 12 and five-digit quantity take the six bytes
            // that the DD section fills with "00" and a four-digit quantity.
            WriteItemToBinary(bWriter , syukkaList[k].bytes, 12);
            WriteItemToBinary(bWriter, syukkaList[k].bytes, 8);
            WriteTextToBinary(bWriter, syukkaList[k].suryo.ToString("00000"));
            bWriter.Write('0');
            bWriter.Write(new char[] { ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ' });
            WriteTextToBinary(bWriter, "000000");
            WriteTextToBinary(bWriter, "00");
            pdialog.Value++;
          }
          WriteDummy(bWriter, syukkaList.Count + 1);
        }

        foreach (List<SYUKKAREC> syukkaList in teikyo)
        {
          WriteItemToBinary(bWriter, syukkaList[0].headerRec.bytes, 7);
          WriteItemToBinary(bWriter, syukkaList[0].headerRec.bytes, 8);
          bWriter.Write('1');
          bWriter.Write('0');
          WriteTextToBinary(bWriter, "00001");
          bWriter.Write('1');
          WriteTextToBinary(bWriter, (syukkaList.Count + 1).ToString("00000"));
          WriteTextToBinary(bWriter, DateTime.Today.ToString("yyyyMMdd"));
          WriteTextToBinary(bWriter, DateTime.Now.ToString("HHmmss"));
          for (int k = 0; k < 29; k++)
            bWriter.Write(' ');

          for (int k = 0; k < syukkaList.Count; k++)
          {
            SYUKKAREC syukkaRec = syukkaList[k];
            WriteItemToBinary(bWriter, syukkaRec.headerRec.bytes, 7);
            WriteItemToBinary(bWriter, syukkaRec.headerRec.bytes, 8);
            bWriter.Write('1');
            bWriter.Write('1');
            WriteTextToBinary(bWriter, (k  + 2).ToString("00000"));
            // The 20-byte case code for this store and case number, from GetPDCode.
            bWriter.Write(GetPDCode(syukkaRec.headerRec.bytes, syukkaRec.caseno), 0, 20);
            for (int j = 0; j < 21; j++)
              bWriter.Write(' ');
            WriteTextToBinary(bWriter, "000000");
            WriteTextToBinary(bWriter, "00");
            pdialog.Value++;
          }
          WriteDummy(bWriter, syukkaList.Count + 1);
        }
        bWriter.Close();
      }

      // 売上データに計上
      DateTime keijyoDate = DateTime.Today;
      // Posting numbers continue after the highest inpnum already posted today by this work group,
      // or start at 1.
      int inpNum = 0;
      string sql = string.Format("select top 1 * from hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 and inphzk = '{0}' and grpnum = {1} order by inpnum desc",
        keijyoDate.ToShortDateString(), UserSetting.WorkGroup);
      HANBAIREC hanbaiRec = new HANBAIREC();
      hanbaiDat.OpenSqlDataReader(sql);
      if (hanbaiDat.SqlDataReaderHasRows)
      {
        hanbaiDat.ReadSqlDataReader(hanbaiRec);
        inpNum = hanbaiRec.inpnum;
      }
      hanbaiDat.CloseSqlDataReader();

      int i = 0;
      // Rows are handled one slip (header record) at a time. This relies on ShowData keeping each
      // header's rows next to each other. Each slip gets the next inpNum.
      while (i < showRecList.Count)
      {
        inpNum++;
        hanbaiRec = GetHanbaiRec(showRecList[i]);
        DateTime denpDate = hanbaiRec.hizuke;
        int denpNo = hanbaiRec.denpno;
        short stnCod = hanbaiRec.stncod;
        SYUKKAREC headerRec = showRecList[i].headerRec;

        // 同一伝票の計上済みデータを削除する
        SqlCommand sqlCommand = new SqlCommand(string.Format(
          "delete hanbai where tskkbn= 1 and trdkbn = 2 and trdtyp = 0 and hizuke = '{0}' and denpno = {1} and tskcod = @tskcod and stncod = {2}",
          denpDate.ToShortDateString(), denpNo, stnCod), MdoConnection.GetOpenedConnection());
        sqlCommand.Parameters.AddWithValue("@tskcod", tskcod);
        // A timeout of 0 means the command waits without a limit.
        sqlCommand.CommandTimeout = 0;      // connectionTimeoutより優先する
        sqlCommand.ExecuteNonQuery();
        sqlCommand.Connection.Close();

        short linNum = 0;
        // This loop always takes at least row i, whose header matches itself. Line numbers restart
        // at 0 for each slip.
        while (i < showRecList.Count && showRecList[i].headerRec == headerRec)
        {
          hanbaiRec = GetHanbaiRec(showRecList[i]);
          hanbaiRec.inphzk = keijyoDate;
          hanbaiRec.inpnum = inpNum;
          hanbaiRec.linnum = linNum++;

          // If the customer's product code has an entry in Tokusyo, the row is posted under the
          // own product code stored there.
          sql = String.Format(
             "select * from Tokusyo where tskkbn = 1 and tskcod = '{0}' and ashcod = '{1}'",
             tskcod.Replace("'", "''"), hanbaiRec.shncod.Replace("'", "''"));
          tokusyoMst.OpenSqlDataReader(sql);
          TOKUSYOREC tokusyoRec = new TOKUSYOREC();
          if (tokusyoMst.ReadSqlDataReader(tokusyoRec))
          {
            hanbaiRec.shncod = tokusyoRec.shncod;
          }
          tokusyoMst.CloseSqlDataReader();

          // 商品コードから原価を補完する
          SYOHINREC syohinRec = new SYOHINREC();
          syohinMst.GetRecord(syohinRec, hanbaiRec.shncod);

          hanbaiRec.gtanka = MyApplication.GetGenkaTanka(syohinRec, hanbaiRec.hizuke);
          // Cost amount is quantity times cost price, rounded to 0 decimals.
          hanbaiRec.gkngak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.gtanka, 0);

          hanbaiDat.InsertRecord(hanbaiRec);

          pdialog.Value++;
          i++;
        }

        // 最後の１行は注文データ
        HANBAIREC headerHanbaiRec = new HANBAIREC();
        // Built from the last line of the slip, with the next line number.
        MyApplication.CopyHanbaiHeader(headerHanbaiRec, hanbaiRec);
        headerHanbaiRec.linnum = linNum;
        headerHanbaiRec.meikbn = 16;     // 注文
        // The first 58 bytes of the header are items 1 to 14 in both the DH and PH layouts.
        headerHanbaiRec.shnnam = sjisEncoding.GetString(headerRec.bytes, 0, 58);
        hanbaiDat.InsertRecord(headerHanbaiRec);
      }

      // Refreshes the status label, which now finds the first row's slip in hanbai.
      SetStatus();

      pdialog.CancelButtonEnabled = true;
      pdialog.LowerMessage = string.Format("出荷ファイルに {0} 件出力し、売上に計上しました。", showRecList.Count);
      pdialog.WaitClose();

      // Remembered so the next save dialog opens in the same folder.
      torisakiOption.exportFile1 = fileName;
      optionModified = true;
    }

    // ラベルデータ作成
    private void CreateLabelData(string fileName)
    {
      // This local list hides the field, so the field is reached through this.showRecList.
      List<SYUKKAREC> showRecList = new List<Prg530Form.SYUKKAREC>();

      foreach(SYUKKAREC showRec in this.showRecList)
      {
        string recID = GetRecordID(showRec.bytes);
        if (showRec.suryo > 0)
        {
          int caseFlag = GetCaseFlag(showRec.bytes);
          showRec.center = (int)GetItemValue(showRec.headerRec.bytes, 2);  // 店コード
          if ((caseFlag == 0) && showRecList.Find((SYUKKAREC x) => { return x.center == showRec.center && x.caseno == showRec.caseno; }) == null)
            showRecList.Add(showRec);
          else
          if (caseFlag == 1)
            showRecList.Add(showRec);
        }
      }
      // No label file is created when no row qualifies.
      if (showRecList.Count == 0)
        return;

      ProgressDialog pDialog = new ProgressDialog("ラベルデータ作成", 0, showRecList.Count);
      pDialog.UpperMessage = "ファイルに出力中です...";
      pDialog.CancelButtonEnabled = true;
      pDialog.Start();

      int fileCount = 0;
      // EXCELのCSVファイルが作成できるように テキストファイル　shift_JIS で出力
      using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.GetEncoding("Shift_JIS")))
      {
        foreach (SYUKKAREC showRec in showRecList)
        {
          SYUKKAREC headerRec = showRec.headerRec;
          string recID = GetRecordID(showRec.bytes);
          int caseFlag = GetCaseFlag(showRec.bytes);
          List<SYUKKAREC> pRecList = new List<SYUKKAREC>();
          int j = 1;
          if (caseFlag == 1)
          {
            // PP records are matched to the row when their item 2 equals the header's slip number
            // (item 6). With no match, the row writes nothing.
            foreach (SYUKKAREC pRec in syukkaRecList)
            {
              if (GetRecordID(pRec.bytes) == "PP" &&
                  (int)GetItemValue(pRec.bytes, 2) == (int)GetItemValue(showRec.headerRec.bytes, 6))
                pRecList.Add(pRec);
            }
            j = pRecList.Count;
          }
          for (int i = 0; i < j; i++)
          {
            string caseCode;
            // 管理用のケースコード
            if (caseFlag == 0)
              caseCode = sjisEncoding.GetString(GetPDCode(headerRec.bytes, showRec.caseno));
            else
              caseCode = GetItemText(pRecList[i].bytes, 3);

            // Box count as three digits, so 4 gives "004". 0 and 1 both give "001", because 0 also
            // means a single box.
            string sOut = ((showRec.boxes > 1 ? showRec.boxes.ToString("000") : "001") + ","); ;
            sOut += GetRecordID(showRec.headerRec.bytes) + ",";
            sOut += caseCode.Substring(0, 1) + ",";
            sOut += caseCode + ",";
            // Item 4 is raw yyMMdd text, so these take MM and then dd.
            sOut += GetItemText(headerRec.bytes, 4).Substring(2, 2) + ",";
            sOut += GetItemText(headerRec.bytes, 4).Substring(4, 2) + ",";
            // The last three of the store code's four digits.
            sOut += GetItemText(headerRec.bytes, 2).Substring(1, 3) + ",";
            sOut += GetItemText(headerRec.bytes, 3) + ",";
            sOut += GetItemText(headerRec.bytes, 7) + GetItemText(headerRec.bytes, 8) + ",";
            // For a code from GetPDCode, characters 14 to 18 are the five-digit case number.
            sOut += caseCode.Substring(14, 5) + ",";
            sOut += GetItemText(showRec.bytes, 2);

            writer.WriteLine(sOut);
            fileCount++;
          }
          // Progress moves once per row, not once per line written.
          pDialog.Value++;
        }
      }

      pDialog.LowerMessage = string.Format("ファイルに {0} 件出力しました", fileCount);
      pDialog.WaitClose();
    }

    /////////////////////////////////////////
    // 表示を更新する
    private void ShowData()
    {
      showRecList.Clear();

      SYUKKAREC headerRec = null;
      foreach (SYUKKAREC syukkaRec in syukkaRecList)
      {
        // ヘッダーレコードの場合
        string recID = GetRecordID(syukkaRec.bytes);
        if (recID == "DH" || recID == "PH" || recID == "FH")
          headerRec = syukkaRec;

        // データレコードの場合
        if (recID == "DD" || recID == "PD" || recID == "FD")
        {
          syukkaRec.headerRec = headerRec;
          showRecList.Add(syukkaRec);
        }
      }

      // データ名の表示
      dataNameTextBox.Text = (showRecList.Count == 0) ? "" : dataName;

      // 状態表示
      SetStatus();

      scrollWnd.SelectedRowIndex = -1;
      scrollWnd.DataPos = new Point(0, 0);
      // One grid row per data record. The width set in the constructor is kept.
      scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, showRecList.Count);
      scrollWnd.Invalidate();
    }

    /// <summary>
    /// The status number indexes the three label texts: 0 for no data, 1 for not shipped, 2 for
    /// shipped.
    /// </summary>
    private void SetStatus()
    {
      int status = GetStatus();
      statusLabel.Text = "状態 : " + ((new string[] { "なし", "未出荷", "出荷済" })[status]);
    }

    /// <summary>
    /// Looks only at the first row's slip (date, slip number, store). If hanbai holds any row for
    /// it, the data counts as posted.
    /// </summary>
    private int GetStatus()
    {
      if (showRecList.Count == 0)
        return 0;       // 設定なし

      HANBAIREC hanbaiRec = GetHanbaiRec(showRecList[0]);
      DateTime denpDate = hanbaiRec.hizuke;
      int denpNo = hanbaiRec.denpno;
      short stnCod = hanbaiRec.stncod;

      string sql = string.Format(
        "select top 1 * from hanbai where tskkbn= 1 and trdkbn = 2 and trdtyp = 0 and hizuke = '{0}' and denpno = {1} and stncod = {2}",
        denpDate.ToShortDateString(), denpNo, stnCod);
      hanbaiDat.OpenSqlDataReader(sql);
      bool got = hanbaiDat.SqlDataReaderHasRows;
      hanbaiDat.CloseSqlDataReader();

      return got ? 2 : 1;   // 2:出荷済 1:未出荷
    }

    // データ名→セーブファイル名
    private string GetDataFileName(string fileName)
    {
      if (fileName == string.Empty)
        return "";

      return Path.Combine(dataFolder, Path.GetFileNameWithoutExtension(fileName) + ".koh");
    }

    // 出荷データ→売上データ
    private HANBAIREC GetHanbaiRec(SYUKKAREC syukkaRec)
    {
      HANBAIREC hanbaiRec = new HANBAIREC();

      hanbaiRec.tskkbn = this.tskkbn;
      hanbaiRec.trdkbn = 2;
      hanbaiRec.trdtyp = 0;
      hanbaiRec.grpnum = UserSetting.WorkGroup;
      hanbaiRec.antcod = 0;
      hanbaiRec.tskcod = this.tskcod;
      hanbaiRec.hizuke = (DateTime)GetItemValue(syukkaRec.headerRec.bytes, 5);  // 納品日
      hanbaiRec.denpno = (int)GetItemValue(syukkaRec.headerRec.bytes, 6);  // 伝票番号
      hanbaiRec.nouhzk = hanbaiRec.hizuke;
      hanbaiRec.stncod = (short)(int)GetItemValue(syukkaRec.headerRec.bytes, 2);  // 店コード
      hanbaiRec.jchhzk = (DateTime)GetItemValue(syukkaRec.headerRec.bytes, 4);   // 発注日

      // 1 for a PH header and 2 for DH or FH.
      hanbaiRec.hatkbn = GetRecordID(syukkaRec.headerRec.bytes) == "PH" ? (Byte)1 : (Byte)2;
      hanbaiRec.buncod = (Byte)(int)GetItemValue(syukkaRec.headerRec.bytes, 3);   // 部門コード
      hanbaiRec.dnpkbn = (Byte)(int)GetItemValue(syukkaRec.headerRec.bytes, 16);   // 納品区分

      hanbaiRec.shncod = GetItemText(syukkaRec.bytes, 5).TrimEnd();           // 商品コード
      hanbaiRec.shnnam = GetItemText(syukkaRec.bytes, 2).TrimEnd();         // 商品名
      // Item 3 is 20 bytes: the first 16 go to kikaku and the last 4 to tekiyo.
      hanbaiRec.kikaku = GetItemText(syukkaRec.bytes, 3).Substring(0, 16).TrimEnd();         // 規格
      hanbaiRec.tekiyo = GetItemText(syukkaRec.bytes, 3).Substring(16, 4).TrimEnd();         // 規格
      hanbaiRec.irisu = (decimal)(int)GetItemValue(syukkaRec.bytes, 6);   // 入数
      hanbaiRec.hakosu = syukkaRec.hakosu;     // 出荷箱数
      hanbaiRec.jsuryo = (decimal)(int)GetItemValue(syukkaRec.bytes, 8);   // 受注数量
      hanbaiRec.suryo = syukkaRec.suryo;    // 出荷数量
      hanbaiRec.tninam = "";
      hanbaiRec.tanka = (decimal)(int)GetItemValue(syukkaRec.bytes, 9);
      // A PD price of 12345 becomes 123.45 before the amount is computed.
      if (GetRecordID(syukkaRec.bytes) == "PD")  // コーナンから 単価が１００倍で送られてきている
        hanbaiRec.tanka = (decimal)hanbaiRec.tanka / 100;
      // Rounded to the customer's rounding setting.
      hanbaiRec.kingak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.tanka, torisakiRec.knghas);  // 売上金額
      hanbaiRec.btanka = (decimal)(int)GetItemValue(syukkaRec.bytes, GetRecordID(syukkaRec.bytes) != "PD" ? 11 : 10);

      // 消費税の計算
      MyApplication.SetSyohizei(hanbaiRec, hanbaiRec.hizuke, torisakiRec.szehas);

      return hanbaiRec;
    }


    /// <summary>
    /// Returns the first visible data field whose rectangle contains the point, or -1. The point
    /// must already be in field coordinates, as scrollWnd_MouseClick computes them.
    /// </summary>
    private int GetFieldIndex(Point point)
    {
      for (int i = 0; i < scrollWndField.DataFields.Count; i++)
      {
        ScrollWndField.FIELDINFO info = scrollWndField.DataFields[i];
        if (info.Visible && info.FrameRect.Contains(point))
          return i;
      }

      return -1;
    }

    /// <summary>
    /// Opens an edit box over the cell at the selected row and currentColumn, first moving the
    /// column to one the row may edit. If a box is already open it only takes focus again.
    /// </summary>
    private void BeginEdit()
    {
      if (currentColumn == -1)
        return;

      if (numericBox.Visible)
      {
        numericBox.Focus();
        return;
      }
      if (textBox.Visible)
      {
        textBox.Focus();
        return;
      }

      currentIndex = scrollWnd.SelectedRowIndex;

      // 可視範囲チェック
      if (currentIndex >= scrollWnd.DataPos.Y && currentIndex < scrollWnd.DataPos.Y + scrollWnd.FullRowCount)
      {
        SYUKKAREC showRec = showRecList[currentIndex];

        // A non-FD row can edit only columns 14 to 19. Anything left of 14 becomes 14, and the
        // price columns 16 and 17 become 18.
        if (GetRecordID(showRec.bytes) != "FD")
        {
          if (currentColumn < COL_HAKOSU)
            currentColumn = COL_HAKOSU;
          if (currentColumn > COL_SURYO && currentColumn < COL_CASENO)
            currentColumn = COL_CASENO;
        }

        // The box count and quantity are both edited in one column. A PD row with case flag 1 is
        // always edited by box count, even from columns 18 and 19. Any other row clicked on 14 or
        // 15 is edited by quantity.
        if ((GetRecordID(showRec.bytes) == "PD" && GetCaseFlag(showRec.bytes) == 1) ||
            currentColumn == COL_HAKOSU || currentColumn == COL_SURYO)
        {
          currentColumn = (GetCaseFlag(showRec.bytes) == 1) ? COL_HAKOSU : COL_SURYO;
        }

        // The field's unit rectangle with its Y set to the row index. GetDrawRectangle turns it
        // into pixels, and the offset gives form coordinates, because the edit boxes belong to the
        // form.
        RectangleF rect = scrollWndField.DataFields[currentColumn].TextUnitRect;
        rect.Location = new PointF(rect.X, currentIndex);
        Rectangle drawrect = scrollWnd.GetDrawRectangle(rect);
        drawrect.Offset(scrollWnd.Location);

        if (currentColumn >= COL_HAKOSU && (currentColumn <= COL_SURYO || currentColumn >= COL_CASENO))
        {
          numericBox.Location = drawrect.Location;
          numericBox.Size = drawrect.Size;
          // 現在値を設定
          if (currentColumn == COL_HAKOSU)
            numericBox.Value = showRec.hakosu;
          if (currentColumn == COL_SURYO)
            numericBox.Value = showRec.suryo;
          if (currentColumn == COL_CASENO)
            numericBox.Value = showRec.caseno;
          if (currentColumn == COL_BOXES)
            numericBox.Value = showRec.boxes;
          numericBox.Visible = true;
          numericBox.Focus();
          numericBox.SelectAll();
        }
        else
        {
          // Only FD rows reach this branch. The column is mapped to a header or record item the
          // same way scrollWnd_DrawData maps it.
          SYUKKAREC headerRec = showRec.headerRec;

          bool isHeader = false;
          int index = 0;

          switch (currentColumn)
          {
            case 1:   // 店コード
              isHeader = true;
              index = 2;
              break;
            case 2:
              isHeader = true;
              index = 14;
              break;
            case 3:
              isHeader = true;
              index = 3;
              break;
            case 4: // 発注日
              isHeader = true;
              index = 4;
              break;
            case 5: // 納品日
              isHeader = true;
              index = 5;
              break;
            case 6: // 伝票番号
              isHeader = true;
              index = 6;
              break;
            case 7: // ルート
              isHeader = true;
              index = 8;
              break;
            case 8:
              isHeader = false;
              index = 5;
              break;
            case 9:
              isHeader = false;
              index = 2;
              break;
            case 10:
              isHeader = false;
              index = 3;
              break;
            case 11:
              isHeader = false;
              index = 6;
              break;
            case 12:
              isHeader = false;
              index = 7;
              break;
            case 13:
              isHeader = false;
              index = 8;
              break;
            case 16:
              isHeader = false;
              index = 9;
              break;
            case 17:
              isHeader = false;
              index = GetRecordID(showRec.bytes) == "PD" ? 10 : 11;
              break;
            case 14: // 出荷箱数
            case 15: // 出荷数量
              return;
            default:
              return;
          }

          (int, int, char) layout = GetLayout(isHeader ? showRec.headerRec.bytes : showRec.bytes, index);
          // The item's layout type picks the box. '9' uses the numeric box, 'X' uses text limited
          // to the item's width, and 'D' uses yy/MM/dd text of at most 8 characters.
          if (layout.Item3 == '9')
          {
            numericBox.Location = drawrect.Location;
            numericBox.Size = drawrect.Size;
            numericBox.Value = (int)GetItemValue(isHeader ? showRec.headerRec.bytes : showRec.bytes, index);
            numericBox.Visible = true;
            numericBox.Focus();
            numericBox.SelectAll();
          }
          else
          {
            textBox.Location = drawrect.Location;
            textBox.Size = drawrect.Size;
            if (layout.Item3 == 'X')
            {
              textBox.Text = ((string)GetItemValue(isHeader ? showRec.headerRec.bytes : showRec.bytes, index)).Trim();
              textBox.MaxLength = layout.Item2;
            }
            else
            {
              DateTime pDate = (DateTime)GetItemValue(isHeader ? showRec.headerRec.bytes : showRec.bytes, index);
              textBox.Text = pDate.ToString("yy/MM/dd");
              textBox.MaxLength = 8;
            }
            textBox.ImeMode = ImeMode.Off;
            textBox.Visible = true;
            textBox.Focus();
            textBox.SelectAll();
          }
        }
      }
      else
        return;

      // Cleared last, because filling the box above raised TextChanged.
      editModified = false;
    }

    /// <summary>
    /// Writes a changed value back to the row and hides the boxes. currentColumn is kept, so Tab
    /// can move on.
    /// </summary>
    private void EndEdit()
    {
      if (currentColumn == -1)
        return;

      if (editModified)
      {
        SYUKKAREC showRec = showRecList[currentIndex];

        if (currentColumn >= COL_HAKOSU && (currentColumn <= COL_SURYO || currentColumn >= COL_CASENO))
        {
          if (numericBox.Visible)
          {
            if (currentColumn == COL_HAKOSU || currentColumn == COL_SURYO)
            {
              if (currentColumn == COL_HAKOSU)
              {
                showRec.hakosu = (int)numericBox.Value;
                // Quantity follows the box count times the pack size in item 6. A pack of 12 with
                // 3 boxes gives 36.
                showRec.suryo = (int)GetItemValue(showRec.bytes, 6) * showRec.hakosu;
              }
              else
              {
                showRec.suryo = (int)numericBox.Value;
                // For PD rows, box count and quantity are the same number.
                if (GetRecordID(showRec.bytes) == "PD")
                  showRec.hakosu = showRec.suryo;
              }
              // A quantity of 0 clears the case fields. A nonzero quantity with no case number
              // gets case 1, except a PD row with case flag 1, whose case number stays 0.
              if (showRec.suryo == 0)
              {
                showRec.caseno = 0;
                showRec.boxes = 0;
              }
              else if ((showRec.caseno == 0) && (GetRecordID(showRec.bytes) != "PD" || GetCaseFlag(showRec.bytes) == 0))
              {
                showRec.caseno = 1;
                showRec.boxes = 0;
              }
              scrollWnd.RedrawRow(currentIndex);
            }
            if (currentColumn == COL_CASENO)
              showRec.caseno = (int)numericBox.Value;
            if (currentColumn == COL_BOXES)
            {
              showRec.boxes = (int)numericBox.Value;
              // 1 is stored as 0. Both mean a single box in CreateSyukkaFile and CreateLabelData.
              if (showRec.boxes == 1)
                showRec.boxes = 0;
            }
          }
        }
        else
        {
          bool isHeader = false;
          int index = 0;

          switch (currentColumn)
          {
            case 1:   // 店コード
              isHeader = true;
              index = 2;
              break;
            case 2:
              isHeader = true;
              index = 14;
              break;
            case 3:
              isHeader = true;
              index = 3;
              break;
            case 4: // 発注日
              isHeader = true;
              index = 4;
              break;
            case 5: // 納品日
              isHeader = true;
              index = 5;
              break;
            case 6: // 伝票番号
              isHeader = true;
              index = 6;
              break;
            case 7: // ルート
              isHeader = true;
              index = 8;
              break;
            case 8:
              isHeader = false;
              index = 5;
              break;
            case 9:
              isHeader = false;
              index = 2;
              break;
            case 10:
              isHeader = false;
              index = 3;
              break;
            case 11:
              isHeader = false;
              index = 6;
              break;
            case 12:
              isHeader = false;
              index = 7;
              break;
            case 13:
              isHeader = false;
              index = 8;
              break;
            case 16:
              isHeader = false;
              index = 9;
              break;
            case 17:
              isHeader = false;
              index = GetRecordID(showRec.bytes) == "PD" ? 10 : 11;
              break;
            case 14:
            case 15:
              return;
            default:
              return;
          }

          (int, int, char) layout = GetLayout(isHeader ? showRec.headerRec.bytes : showRec.bytes, index);
          if (layout.Item3 == '9')
          {
            if (numericBox.Visible)
            {
              decimal value = numericBox.Value;
              // SetItemValue pads with leading zeros to the item width.
              SetItemValue(isHeader ? showRec.headerRec.bytes : showRec.bytes, index, (int)value);
            }
          }
          else
          {
            if (textBox.Visible)
            {
              if (layout.Item3 == 'X')
              {
                SetItemValue(isHeader ? showRec.headerRec.bytes : showRec.bytes, index, textBox.Text.Trim());
              }
              else
              {
                CultureInfo cul1 = new CultureInfo("ja-JP", false);
                DateTime pDate;
                // Two-digit years become 20yy. Text that does not parse shows an error and leaves
                // the field unchanged.
                if (!DateTime.TryParseExact("20" + textBox.Text.Trim(), "yyyy/MM/dd", cul1, DateTimeStyles.None, out pDate))
                  ApplicationMessage.ShowErrorMessage("日付が違います");
                else
                  SetItemValue(isHeader ? showRec.headerRec.bytes : showRec.bytes, index, pDate);
              }
            }
          }
        }

        dataModified = true;
      }

      editModified = false;

      // Both boxes are hidden and the row reset, whether or not anything was written.
      numericBox.Visible = false;
      textBox.Visible = false;
      currentIndex = -1;
    }

    // レコードレイアウト（型, 桁数）
    private object[][] dhLayout =
    {
      new object[]{'X', 2},
      new object[]{'9', 4},
      new object[]{'9', 2},
      new object[]{'D', 6},
      new object[]{'D', 6},
      new object[]{'9', 8},
      new object[]{'9', 6},
      new object[]{'9', 2},
      new object[]{'9', 2},
      new object[]{'9', 4},
      new object[]{'X', 2},
      new object[]{'9', 1},
      new object[]{'9', 1},
      new object[]{'X', 12},
      new object[]{'X', 40},
      new object[]{'9', 2},
      new object[]{'X', 5},
      new object[]{'9', 8},
      new object[]{'9', 8},
      new object[]{'9', 1},
      new object[]{'9', 6},
    };

    /// <summary>
    /// Each entry is a type, 'X' for text, '9' for digits or 'D' for a yyMMdd date, and a width in
    /// bytes. GetLayout finds an item's offset by adding the widths before it. The widths of this
    /// DD/FD layout and of the DH layout above each add up to 128, RCVLEN.
    /// </summary>
    private object[][] ddLayout =
    {
      new object[]{'X', 2},
      new object[]{'X', 20},
      new object[]{'X', 20},
      new object[]{'9', 8},
      new object[]{'X', 13},
      new object[]{'9', 3},
      new object[]{'9', 3},
      new object[]{'9', 4},
      new object[]{'9', 7},
      new object[]{'X', 2},
      new object[]{'9', 7},
      new object[]{'X', 16},
      new object[]{'9', 8},
      new object[]{'9', 8},
      new object[]{'9', 1},
      new object[]{'9', 6},
    };

    /// <summary>
    /// Widths add up to 64, and the entries match the group headers CreateSyukkaFile writes: route
    /// 6 and 2, two one-char flags, 5, 1, 5, a date of 8, a time of 6 and 29 spaces.
    /// </summary>
    private object[][] nhLayout =
    {
      new object[]{'9', 6},
      new object[]{'9', 2},
      new object[]{'9', 1},
      new object[]{'9', 1},
      new object[]{'9', 5},
      new object[]{'9', 1},
      new object[]{'9', 5},
      new object[]{'9', 8},
      new object[]{'9', 6},
      new object[]{'X', 29},
    };

    /// <summary>
    /// Widths add up to 64, with the same shape as the correction detail records CreateSyukkaFile
    /// writes.
    /// </summary>
    private object[][] ndLayout =
    {
      new object[]{'9', 6},
      new object[]{'9', 2},
      new object[]{'9', 1},
      new object[]{'9', 1},
      new object[]{'9', 5},
      new object[]{'9', 8},
      new object[]{'X', 13},
      new object[]{'9', 1},
      new object[]{'9', 5},
      new object[]{'9', 5},
      new object[]{'9', 1},
      new object[]{'X', 8},
      new object[]{'9', 6},
      new object[]{'9', 2},
    };

    /// <summary>
    /// Adds up to 128 like DH, but item 11 is numeric and the 5-byte item 17 of DH is split into 4
    /// text bytes and 1 digit.
    /// </summary>
    private object[][] phLayout =
    {
      new object[]{'X', 2},
      new object[]{'9', 4},
      new object[]{'9', 2},
      new object[]{'D', 6},
      new object[]{'D', 6},
      new object[]{'9', 8},
      new object[]{'9', 6},
      new object[]{'9', 2},
      new object[]{'9', 2},
      new object[]{'9', 4},
      new object[]{'9', 2},
      new object[]{'9', 1},
      new object[]{'9', 1},
      new object[]{'X', 12},
      new object[]{'X', 40},
      new object[]{'9', 2},
      new object[]{'X', 4},
      new object[]{'9', 1},
      new object[]{'9', 8},
      new object[]{'9', 8},
      new object[]{'9', 1},
      new object[]{'9', 6},
    };

    /// <summary>
    /// Adds up to 128. Quantity (item 8) is 5 digits, item 9 holds the cost times 100 in 9 digits,
    /// and the selling price is item 10. This is why the code picks item 10 for PD and item 11 for
    /// DD/FD.
    /// </summary>
    private object[][] pdLayout =
    {
      new object[]{'X', 2},
      new object[]{'X', 20},
      new object[]{'X', 20},
      new object[]{'9', 8},
      new object[]{'X', 13},
      new object[]{'9', 3},
      new object[]{'9', 3},
      new object[]{'9', 5},
      new object[]{'9', 9},
      new object[]{'9', 7},
      new object[]{'X', 13},
      new object[]{'9', 1},
      new object[]{'9', 1},     // ケースフラグ
      new object[]{'9', 8},
      new object[]{'9', 8},
      new object[]{'9', 1},
      new object[]{'9', 6},
    };

    /// <summary>
    /// Adds up to 128. CreateLabelData matches item 2 with the header's slip number and uses the
    /// 20-character item 3 as the case code.
    /// </summary>
    private object[][] ppLayout =
    {
      new object[]{'X', 2},
      new object[]{'9', 8},
      new object[]{'X', 20},
      new object[]{'X', 13},
      new object[]{'9', 4},
      new object[]{'9', 2},
      new object[]{'9', 6},
      new object[]{'9', 6},
      new object[]{'9', 6},
      new object[]{'9', 2},
      new object[]{'X', 20},
      new object[]{'X', 12},
      new object[]{'X', 3},
      new object[]{'9', 1},
      new object[]{'9', 8},
      new object[]{'9', 8},
      new object[]{'9', 1},
      new object[]{'9', 6},
    };

    /// <summary>
    /// Same widths as nhLayout, adding up to 64.
    /// </summary>
    private object[][] lhLayout =
    {
      new object[]{'9', 6},
      new object[]{'9', 2},
      new object[]{'9', 1},
      new object[]{'9', 1},
      new object[]{'9', 5},
      new object[]{'9', 1},
      new object[]{'9', 5},
      new object[]{'9', 8},
      new object[]{'9', 6},
      new object[]{'X', 29},
    };

    /// <summary>
    /// Adds up to 64, matching the case records CreateSyukkaFile writes: a 20-byte case code then
    /// 21 spaces.
    /// </summary>
    private object[][] ldLayout =
    {
      new object[]{'9', 6},
      new object[]{'9', 2},
      new object[]{'9', 1},
      new object[]{'9', 1},
      new object[]{'9', 5},
      new object[]{'X', 20},
      new object[]{'X', 21},
      new object[]{'9', 6},
      new object[]{'9', 2},
    };

    /// <summary>
    /// Same widths as nhLayout.
    /// </summary>
    private object[][] chLayout =
    {
      new object[]{'9', 6},
      new object[]{'9', 2},
      new object[]{'9', 1},
      new object[]{'9', 1},
      new object[]{'9', 5},
      new object[]{'9', 1},
      new object[]{'9', 5},
      new object[]{'9', 8},
      new object[]{'9', 6},
      new object[]{'X', 29},
    };

    /// <summary>
    /// Same widths as ndLayout.
    /// </summary>
    private object[][] cdLayout =
    {
      new object[]{'9', 6},
      new object[]{'9', 2},
      new object[]{'9', 1},
      new object[]{'9', 1},
      new object[]{'9', 5},
      new object[]{'9', 8},
      new object[]{'X', 13},
      new object[]{'9', 1},
      new object[]{'9', 5},
      new object[]{'9', 5},
      new object[]{'9', 1},
      new object[]{'X', 8},
      new object[]{'9', 6},
      new object[]{'9', 2},
    };

    // アイテムの位置・桁数・型を取得（index はレコード内の1から始まる序数）
    private (int, int, char) GetLayout(byte[] bytes, int index) {
      // 0始まりに変換
      index--;

      // DH/FH and DD/FD share a layout. For any other ID, layout stays null and the lookup below
      // throws, so callers pass only header, data and PP records.
      string recID = GetRecordID(bytes);
      object[][] layout = null;
      switch (recID)
      {
        case "DH":
        case "FH":
          layout = dhLayout;
          break;
        case "DD":
        case "FD":
          layout = ddLayout;
          break;
        case "PH":
          layout = phLayout;
          break;
        case "PD":
          layout = pdLayout;
          break;
        case "PP":
          layout = ppLayout;
          break;
      }

      // Offset is the sum of the earlier widths. DD item 5 gives 2+20+20+8 = 50 and returns (50,
      // 13, 'X'). An item number past the table throws.
      int myPos = 0;
      for (int i = 0; i < index; i++)
        myPos += (int)layout[i][1];

      char myType = (char)layout[index][0];
      int mySize = (int)layout[index][1];
      return (myPos, mySize, myType);
    }

    // アイテム値を取得
    public object GetItemValue(byte[] bytes, int index)
    {
      // Returns 'X' items as padded, untrimmed strings, '9' items as int and 'D' items as
      // DateTime. Any failure, such as an all-blank numeric item, becomes one exception with a
      // fixed message.
      try
      {
        (int, int, char) tuple = GetLayout(bytes, index);
        string s = sjisEncoding.GetString(bytes, tuple.Item1, tuple.Item2);
        if (tuple.Item3 == 'X')
          return s;
        else if (tuple.Item3 == '9')
          return int.Parse(s);
        else if (tuple.Item3 == 'D')
          return DateTime.ParseExact("20" + s, "yyyyMMdd", null);
      }
      catch
      {
        throw new Exception("読込データに間違いがあります");
      }
      return null;
    }

    // アイテム値を表示用文字列で取得
    private string GetItemText(byte[] bytes, int index)
    {
      (int, int, char) tuple = GetLayout(bytes, index);
      // Raw text with no parsing or trimming, for callers that cut fixed character positions.
      return sjisEncoding.GetString(bytes, tuple.Item1, tuple.Item2);
    }

    // アイテム値をデフォルトに
    public void SetDefaultValue(byte[] bytes)
    {
      // Resets every item from item 2 on, so the two ID bytes set by the caller stay. Text becomes
      // spaces, numbers zeros and dates today. The record ID must be set first, because it picks
      // the layout.
      string recID = GetRecordID(bytes);
      object[][] layout = null;
      switch (recID)
      {
        case "DH":
        case "FH":
          layout = dhLayout;
          break;
        case "DD":
        case "FD":
          layout = ddLayout;
          break;
        case "PH":
          layout = phLayout;
          break;
        case "PD":
          layout = pdLayout;
          break;
        case "PP":
          layout = ppLayout;
          break;
      }

      for (int i = 2; i < layout.Length; i++)
      {
        (int, int, char) tuple = GetLayout(bytes, i);

        if (tuple.Item3 == 'X')
          SetItemValue(bytes, i, "");
        if (tuple.Item3 == '9')
          SetItemValue(bytes, i, 0);
        if (tuple.Item3 == 'D')
          SetItemValue(bytes, i, DateTime.Today);
      }
    }

    // アイテム値を設定
    public void SetItemValue(byte[] bytes, int index, object value)
    {
      (int, int, char) tuple = GetLayout(bytes, index);

      // An int is zero-padded on the left, a string space-padded on the right, and a date written
      // as yyMMdd. Any other type writes nothing.
      string s = "";
      if (value is int) s = ((int)value).ToString("0").PadLeft(tuple.Item2, '0');
      if (value is string) s = ((string)value).PadRight(tuple.Item2);
      if (value is DateTime) s = ((DateTime)value).ToString("yyMMdd");

      // Exactly the item's width in bytes is copied from the left, so a wider value loses its
      // right-hand part: 1234 in a 3-digit item becomes 123.
      if (s != string.Empty)
        Array.Copy(sjisEncoding.GetBytes(s), 0, bytes, tuple.Item1, tuple.Item2);
    }

    // バイナリライターに出力
    private void WriteItemToBinary(System.IO.BinaryWriter binaryWriter, byte[] bytes, int index)
    {
      (int, int, char) tuple = GetLayout(bytes, index);
      // Copies the item's raw bytes unchanged.
      binaryWriter.Write(bytes, tuple.Item1, tuple.Item2);
    }

    // バイナリライターにテキストの出力
    private void WriteTextToBinary(System.IO.BinaryWriter binaryWriter, string text)
    {
      // Writes the Shift_JIS bytes with no length prefix.
      binaryWriter.Write(sjisEncoding.GetBytes(text));
    }

    // レコード数に応じてスペースを出力
    private void WriteDummy(System.IO.BinaryWriter binaryWriter, int recCount)
    {
      // Fills the group with blank 64-byte records up to the next multiple of four. 6 records give
      // m = 2 and 128 spaces. 8 records add nothing.
      int m = recCount % 4;
      if (m > 0)
      {
        for (int j = (4 - m) * 64, k = 0; k < j; k++)
          binaryWriter.Write(' ');
      }
    }

    // レコードのタイプを取得
    public string GetRecordID(byte[] bytes)
    {
      // The first two bytes, such as "DD". A record of any type has these.
      return sjisEncoding.GetString(bytes, 0, 2);
    }
    // ケースフラグを取得
    private int GetCaseFlag(byte[] bytes)
    {
      // Non-PD records count as flag 0. For PD the flag is the one-digit item 12.
      if (GetRecordID(bytes) != "PD")
        return 0;
      return (int)GetItemValue(bytes, 12);    // ケースフラグ
    }

    // PDコードの取得
    private byte[] GetPDCode(byte[] bytes, int caseno)
    {
      // Builds a 20-byte ASCII code from header items. Byte 0 is '1' for PH and '3' otherwise.
      // Bytes 1-4 are the last four digits of the route code and bytes 5-6 the route width. Bytes
      // 7-10 are "00" plus the department for PH, or the MMdd of the order date. Bytes 11-13 are
      // the last three store digits, bytes 14-18 the case number and byte 19 a check digit.
      byte[] code = new byte[20];
      code[0] = (byte)((GetRecordID(bytes) == "PH") ? '1' : '3');

      (int, int, char) item = GetLayout(bytes, 7);        // ルートコード
      for (int i = 0; i < 4; i++)
        code[i + 1] = bytes[item.Item1 + 2 + i];

      item = GetLayout(bytes, 8);   // ルート幅
      for (int i = 0; i < 2; i++)
        code[5 + i] = bytes[item.Item1 + i];

      if (GetRecordID(bytes) == "PH")
      {
        code[7] = code[8] = (byte)'0';
        item = GetLayout(bytes, 3);   // 部門
        for (int i = 0; i < 2; i++)
          code[9 + i] = bytes[item.Item1 + i];
      }
      else
      {
        item = GetLayout(bytes, 4);   // 発注日
        for (int i = 0; i < 4; i++)
          code[7 + i] = bytes[item.Item1 + 2 + i];
      }
      item = GetLayout(bytes, 2);   // 店コード
      for (int i = 0; i < 3; i++)
        code[11 + i] = bytes[item.Item1 + 1 + i];

      string caseno2 = caseno.ToString().PadLeft(5, '0');
      for (int i = 0; i < 5; i++)
        code[14 + i] = (byte)caseno2[i];

      // チェックデジット計算
      int chkSum = 0;
      // Digits at even positions count three times and those at odd positions once. Even digits
      // adding up to 7 and odd ones to 5 give 26, so the check digit is (10-6)%10 = 4. A sum
      // ending in 0 gives 0.
      for (int i = 0; i < 19; i += 2)
        chkSum += code[i] - 48;
      chkSum *= 3;
      for (int i = 1; i < 19; i += 2)
        chkSum += code[i] - 48;
      int d = (10 - chkSum % 10) % 10;
      code[19] = (byte)(48 + d);

      return code;
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer's container, which owns the four context menus.
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    private ScrollWnd scrollWnd;
    private Button closeButton;
    private Panel topPanel;
    private Panel bottomPanel;
    private Button fileButton;
    /// <summary>
    /// numericBox and textBox are edit boxes moved over a grid cell while it is edited. BeginEdit
    /// shows at most one of them.
    /// </summary>
    private NumericTextBox numericBox;
    private ContextMenuStrip fileMenu;
    private Label statusLabel;
    private Label dataNameTextBox;
    private ToolStripMenuItem createSyukkaFileMenuItem;
    private Button dataButton;
    private ContextMenuStrip dataMenu;
    private ToolStripMenuItem loadNewDataMenuItem;
    private ToolStripMenuItem loadExistDataMenuItem;
    private ToolStripMenuItem ExportLabelDataMenuItem;
    private Button printButton;
    private ContextMenuStrip printMenu;
    private ToolStripMenuItem printIchiranMenuItem;
    private ContextMenuStrip editMenu;
    private ToolStripMenuItem addFaxMenuItem;
    private ToolStripMenuItem delFaxMenuItem;
    private MultiByteTextBox textBox;

    /// <summary>
    /// Creates and places the controls and wires all event handlers. Both edit boxes share the same
    /// four handlers. They are added to Controls before scrollWnd, so they sit above it in z-order
    /// and can cover a cell.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.closeButton = new Button();
      this.topPanel = new Panel();
      this.dataButton = new Button();
      this.statusLabel = new Label();
      this.dataNameTextBox = new Label();
      this.fileButton = new Button();
      this.bottomPanel = new Panel();
      this.printButton = new Button();
      this.scrollWnd = new ScrollWnd();
      this.numericBox = new NumericTextBox();
      this.fileMenu = new ContextMenuStrip(this.components);
      this.createSyukkaFileMenuItem = new ToolStripMenuItem();
      this.ExportLabelDataMenuItem = new ToolStripMenuItem();
      this.dataMenu = new ContextMenuStrip(this.components);
      this.loadNewDataMenuItem = new ToolStripMenuItem();
      this.loadExistDataMenuItem = new ToolStripMenuItem();
      this.printMenu = new ContextMenuStrip(this.components);
      this.printIchiranMenuItem = new ToolStripMenuItem();
      this.editMenu = new ContextMenuStrip(this.components);
      this.addFaxMenuItem = new ToolStripMenuItem();
      this.delFaxMenuItem = new ToolStripMenuItem();
      this.textBox = new MultiByteTextBox();
      this.topPanel.SuspendLayout();
      this.bottomPanel.SuspendLayout();
      this.fileMenu.SuspendLayout();
      this.dataMenu.SuspendLayout();
      this.printMenu.SuspendLayout();
      this.editMenu.SuspendLayout();
      this.SuspendLayout();
      //
      // closeButton
      //
      this.closeButton.Location = new Point(184, 4);
      this.closeButton.Margin = new Padding(4);
      this.closeButton.Name = "closeButton";
      this.closeButton.Size = new Size(80, 24);
      this.closeButton.TabIndex = 4;
      this.closeButton.Text = "閉じる";
      this.closeButton.UseVisualStyleBackColor = true;
      this.closeButton.Click += new EventHandler(this.closeButton_Click);
      //
      // topPanel
      //
      this.topPanel.Controls.Add(this.dataButton);
      this.topPanel.Controls.Add(this.statusLabel);
      this.topPanel.Controls.Add(this.dataNameTextBox);
      this.topPanel.Dock = DockStyle.Top;
      this.topPanel.Location = new Point(0, 0);
      this.topPanel.Margin = new Padding(5);
      this.topPanel.Name = "topPanel";
      this.topPanel.Size = new Size(1016, 30);
      this.topPanel.TabIndex = 0;
      //
      // dataButton
      //
      this.dataButton.Location = new Point(8, 3);
      this.dataButton.Margin = new Padding(4);
      this.dataButton.Name = "dataButton";
      this.dataButton.Size = new Size(80, 24);
      this.dataButton.TabIndex = 5;
      this.dataButton.Text = "発注データ";
      this.dataButton.UseVisualStyleBackColor = true;
      this.dataButton.Click += new EventHandler(this.dataButton_Click);
      //
      // statusLabel
      //
      this.statusLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.statusLabel.Location = new Point(889, 8);
      this.statusLabel.Name = "statusLabel";
      this.statusLabel.Size = new Size(120, 15);
      this.statusLabel.TabIndex = 4;
      this.statusLabel.Text = "状態：なし";
      this.statusLabel.TextAlign = ContentAlignment.MiddleRight;
      //
      // dataNameTextBox
      //
      this.dataNameTextBox.AutoSize = true;
      this.dataNameTextBox.Location = new Point(88, 8);
      this.dataNameTextBox.Name = "dataNameTextBox";
      this.dataNameTextBox.Size = new Size(0, 15);
      this.dataNameTextBox.TabIndex = 3;
      //
      // fileButton
      //
      this.fileButton.Location = new Point(96, 3);
      this.fileButton.Margin = new Padding(4);
      this.fileButton.Name = "fileButton";
      this.fileButton.Size = new Size(80, 24);
      this.fileButton.TabIndex = 2;
      this.fileButton.Text = "ファイル";
      this.fileButton.UseVisualStyleBackColor = true;
      this.fileButton.Click += new EventHandler(this.fileButton_Click);
      //
      // bottomPanel
      //
      this.bottomPanel.Controls.Add(this.printButton);
      this.bottomPanel.Controls.Add(this.fileButton);
      this.bottomPanel.Controls.Add(this.closeButton);
      this.bottomPanel.Dock = DockStyle.Bottom;
      this.bottomPanel.Location = new Point(0, 444);
      this.bottomPanel.Margin = new Padding(5);
      this.bottomPanel.Name = "bottomPanel";
      this.bottomPanel.Size = new Size(1016, 30);
      this.bottomPanel.TabIndex = 2;
      //
      // printButton
      //
      this.printButton.Location = new Point(8, 3);
      this.printButton.Margin = new Padding(4);
      this.printButton.Name = "printButton";
      this.printButton.Size = new Size(80, 24);
      this.printButton.TabIndex = 5;
      this.printButton.Text = "印刷";
      this.printButton.UseVisualStyleBackColor = true;
      this.printButton.Click += new EventHandler(this.printButton_Click);
      //
      // scrollWnd
      //
      this.scrollWnd.DataPos = new Point(0, 0);
      this.scrollWnd.DataSize = new Size(100, 100);
      this.scrollWnd.DataUnitHeight = 16;
      this.scrollWnd.DataUnitWidth = 100;
      this.scrollWnd.Dock = DockStyle.Fill;
      this.scrollWnd.FooterHeight = 0;
      this.scrollWnd.HeaderHeight = 20;
      this.scrollWnd.Location = new Point(0, 30);
      this.scrollWnd.Margin = new Padding(5);
      this.scrollWnd.Name = "scrollWnd";
      this.scrollWnd.NameWidth = 200;
      this.scrollWnd.ScrollBars = ScrollBars.Both;
      this.scrollWnd.SelectedColumnIndex = -1;
      this.scrollWnd.SelectedColumnRecord = null;
      this.scrollWnd.SelectedRowIndex = -1;
      this.scrollWnd.SelectedRowRecord = null;
      this.scrollWnd.Size = new Size(1016, 414);
      this.scrollWnd.TabIndex = 1;
      this.scrollWnd.Text = "scrollWnd1";
      this.scrollWnd.DrawHeaderName += new ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
      this.scrollWnd.DrawHeader += new ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
      this.scrollWnd.DrawDataName += new ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
      this.scrollWnd.DrawData += new ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
      this.scrollWnd.DataPositionChanging += new EventHandler(this.scrollWnd_DataPositionChanging);
      this.scrollWnd.DataPositionChanged += new EventHandler(this.scrollWnd_DataPositionChanged);
      this.scrollWnd.RowIndexChanged += new EventHandler(this.scrollWnd_RowIndexChanged);
      this.scrollWnd.MouseClick += new MouseEventHandler(this.scrollWnd_MouseClick);
      //
      // numericBox
      //
      this.numericBox.BackColor = Color.LightCyan;
      this.numericBox.Format = "##,###,##0";
      this.numericBox.ImeMode = ImeMode.Off;
      this.numericBox.Location = new Point(458, 226);
      this.numericBox.Name = "numericBox";
      this.numericBox.Sign = false;
      this.numericBox.Size = new Size(100, 22);
      this.numericBox.TabIndex = 7;
      this.numericBox.Text = "0";
      this.numericBox.TextAlign = HorizontalAlignment.Right;
      this.numericBox.Value = 0m;
      this.numericBox.Visible = false;
      this.numericBox.TextChanged += new EventHandler(this.textBox_TextChanged);
      this.numericBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
      this.numericBox.Leave += new EventHandler(this.textBox_Leave);
      this.numericBox.PreviewKeyDown += new PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
      //
      // fileMenu
      //
      this.fileMenu.Items.AddRange(new ToolStripItem[] {
        this.createSyukkaFileMenuItem,
        this.ExportLabelDataMenuItem});
      this.fileMenu.Name = "fileMenu";
      this.fileMenu.Size = new Size(157, 48);
      //
      // createSyukkaFileMenuItem
      //
      this.createSyukkaFileMenuItem.Name = "createSyukkaFileMenuItem";
      this.createSyukkaFileMenuItem.Size = new Size(156, 22);
      this.createSyukkaFileMenuItem.Text = "出荷ファイル作成";
      this.createSyukkaFileMenuItem.Click += new EventHandler(this.createSyukkaFileMenuItem_Click);
      //
      // ExportLabelDataMenuItem
      //
      this.ExportLabelDataMenuItem.Name = "ExportLabelDataMenuItem";
      this.ExportLabelDataMenuItem.Size = new Size(156, 22);
      this.ExportLabelDataMenuItem.Text = "ラベルデータ作成";
      this.ExportLabelDataMenuItem.Click += new EventHandler(this.ExportLabelDataMenuItem_Click);
      //
      // dataMenu
      //
      this.dataMenu.Items.AddRange(new ToolStripItem[] {
        this.loadNewDataMenuItem,
        this.loadExistDataMenuItem});
      this.dataMenu.Name = "dataMenu";
      this.dataMenu.Size = new Size(149, 48);
      //
      // loadNewDataMenuItem
      //
      this.loadNewDataMenuItem.Name = "loadNewDataMenuItem";
      this.loadNewDataMenuItem.Size = new Size(148, 22);
      this.loadNewDataMenuItem.Text = "新規発注データ";
      this.loadNewDataMenuItem.Click += new EventHandler(this.loadNewDataMenuItem_Click);
      //
      // loadExistDataMenuItem
      //
      this.loadExistDataMenuItem.Name = "loadExistDataMenuItem";
      this.loadExistDataMenuItem.Size = new Size(148, 22);
      this.loadExistDataMenuItem.Text = "既存発注データ";
      this.loadExistDataMenuItem.Click += new EventHandler(this.loadExistDataMenuItem_Click);
      //
      // printMenu
      //
      this.printMenu.Items.AddRange(new ToolStripItem[] {
        this.printIchiranMenuItem});
      this.printMenu.Name = "printMenu";
      this.printMenu.Size = new Size(135, 26);
      //
      // printIchiranMenuItem
      //
      this.printIchiranMenuItem.Name = "printIchiranMenuItem";
      this.printIchiranMenuItem.Size = new Size(134, 22);
      this.printIchiranMenuItem.Text = "受注一覧表";
      this.printIchiranMenuItem.Click += new EventHandler(this.printIchiranMenuItem_Click);
      //
      // editMenu
      //
      this.editMenu.Items.AddRange(new ToolStripItem[] {
        this.addFaxMenuItem,
        this.delFaxMenuItem});
      this.editMenu.Name = "editMenu";
      this.editMenu.Size = new Size(153, 48);
      //
      // addFaxMenuItem
      //
      this.addFaxMenuItem.Name = "addFaxMenuItem";
      this.addFaxMenuItem.Size = new Size(180, 22);
      this.addFaxMenuItem.Text = "FAX注文を追加";
      this.addFaxMenuItem.Click += new EventHandler(this.addFaxMenuItem_Click);
      //
      // delFaxMenuItem
      //
      this.delFaxMenuItem.Name = "delFaxMenuItem";
      this.delFaxMenuItem.Size = new Size(180, 22);
      this.delFaxMenuItem.Text = "FAX注文を削除";
      this.delFaxMenuItem.Click += new EventHandler(this.delFaxMenuItem_Click);
      //
      // textBox
      //
      this.textBox.BackColor = Color.LightCyan;
      this.textBox.ImeMode = ImeMode.Off;
      this.textBox.Location = new Point(429, 185);
      this.textBox.Margin = new Padding(4);
      this.textBox.Name = "textBox";
      this.textBox.Size = new Size(180, 22);
      this.textBox.TabIndex = 9;
      this.textBox.Visible = false;
      this.textBox.TextChanged += new EventHandler(this.textBox_TextChanged);
      this.textBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
      this.textBox.Leave += new EventHandler(this.textBox_Leave);
      this.textBox.PreviewKeyDown += new PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
      //
      // Prg530Form
      //
      this.AutoScaleDimensions = new SizeF(8F, 15F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(1016, 474);
      this.Controls.Add(this.textBox);
      this.Controls.Add(this.numericBox);
      this.Controls.Add(this.scrollWnd);
      this.Controls.Add(this.topPanel);
      this.Controls.Add(this.bottomPanel);
      this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      this.KeyPreview = true;
      this.Margin = new Padding(4);
      this.Name = "Prg530Form";
      this.Text = "コーナン出荷処理";
      this.FormClosed += new FormClosedEventHandler(this.Prg530Form_FormClosed);
      this.Load += new EventHandler(this.Prg530Form_Load);
      this.topPanel.ResumeLayout(false);
      this.topPanel.PerformLayout();
      this.bottomPanel.ResumeLayout(false);
      this.fileMenu.ResumeLayout(false);
      this.dataMenu.ResumeLayout(false);
      this.printMenu.ResumeLayout(false);
      this.editMenu.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
