/*
 * Shows a modal list for picking one record of one of three kinds: a trading partner, a branch, or
 * a shipping destination. Which kind is set by `usage` (0, 1 or 2). The list is filled either by
 * the last four digits of a phone number or by part of a name, chosen with the mode button. Each
 * search refills `selectRecList`, and the grid reads that list through its draw callbacks using
 * the layout built in the constructor. Pressing Return, double-clicking or the select button
 * copies the highlighted row into `SelectedRecord` and closes with OK. When the constructor's
 * phone search finds exactly one match, Load closes with OK before the grid is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
  public class TorisakiSearchDialog : System.Windows.Forms.Form
  {
    /// <summary>
    /// Partner code that filters branch and shipping-destination searches (usage 1 and 2); partner
    /// searches ignore it.
    /// </summary>
    private string tskcod = "";
    private byte tskkbn;
    private byte usage;
    private string usageName = "";
    private int telnum;
    /// <summary>
    /// 0 searches by phone digits, 1 by name; only SetMode changes it.
    /// </summary>
    private int mode;
    private Font drawFont;
    private ScrollWndField scrollWndField;
    private TorisakiMst torisakiMst = new TorisakiMst();
    private SitenMst sitenMst = new SitenMst();
    private HassosakiMst hassosakiMst = new HassosakiMst();
    /// <summary>
    /// Holds `TORISAKIREC`, `SITENREC` or `HASSOSAKIREC` objects, never a mix, because `usage` is
    /// fixed for the dialog's lifetime; the draw code casts by `usage` and relies on this.
    /// </summary>
    private List<object> selectRecList = new List<object>();
    private object selectedRec;
    public object SelectedRecord { get { return selectedRec; } }

    public TorisakiSearchDialog(byte tskkbn, byte usage, string tskcod, int telnum)
    {
      InitializeComponent();

      this.tskkbn = tskkbn;
      this.usage = usage;
      this.tskcod = tskcod;
      this.telnum = telnum;
      // Picks the label for the record kind by indexing with `usage`, so any value outside 0 to 2
      // throws `IndexOutOfRangeException` here.
      this.usageName = new string[]{ MyApplication.GetTorisakiKindName(tskkbn), "支店", CompanySetting.hsknam[tskkbn] }[usage];
      // SetMode runs before the value is set and before any search, so the title and input box
      // already match phone mode.
      SetMode(0);
      telnumTextBox.Value = telnum;
      if(telnum != 0){
        CreateSelectList(telnum);
        // With exactly one hit, the rest of layout is skipped and `scrollWndField` stays null;
        // Load then takes the single-record branch, which never touches it.
        if(selectRecList.Count == 1){
          return;
        }
      }

      drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11F, GraphicsUnit.Point));
      Graphics g = scrollWnd.CreateGraphics();
      // Subtracting the width of "M" from the width of "MM" cancels the fixed padding that
      // `MeasureString` adds, leaving the advance of one character.
      int dataUnitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
      // Row height is 1.4 times the text height plus one, in integer math: a height of 15 gives
      // 15*14/10+1 = 22.
      int dataUnitHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;

      scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);
      scrollWndField.AddNameTitleField("H", 0.0, 0.0, 1.0, 1.0, 0.5, 0.0, 0.5, 0.0, "", true);
      // Two code columns exist; only the 9-unit one shows for partners (usage 0) and only the
      // 7-unit one for the other kinds, so exactly one code column is visible.
      scrollWndField.AddDataTitleField("H", 0.0, 0.0, 9.0, 1.0, 0.5, 0.0, 0.5, 0.0, "コード", usage == 0);
      scrollWndField.AddDataTitleField("H", 0.0, 0.0, 7.0, 1.0, 0.5, 0.0, 0.5, 0.0, "コード", usage != 0);
      scrollWndField.AddDataTitleField("H", 0.0, 0.0, 41.0, 1.0, 0.5, 0.0, 0.5, 0.0, usageName, true);
      scrollWndField.AddDataTitleField("H", 0.0, 0.0, 15.0, 1.0, 0.5, 0.0, 0.5, 0.0, "電話番号", true);
      // A width of 0 marks a filler column; the draw handlers stretch it to the window's right
      // edge.
      scrollWndField.AddDataTitleField("H", 0.0, 0.0, 0.0, 1.0, 0.5, 0.0, 0.5, 0.0, "", true);
      scrollWndField.AddNameField("H", 0.0, 0.0, 1.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);
      scrollWndField.AddDataField("H", 0.0, 0.0, 9.0, 1.0, 0.3, 0.0, 0.3, 0.0, "コード", usage == 0);
      scrollWndField.AddDataField("H", 0.0, 0.0, 7.0, 1.0, 0.3, 0.0, 0.3, 0.0, "コード", usage != 0);
      scrollWndField.AddDataField("H", 0.0, 0.0, 41.0, 1.0, 0.3, 0.0, 0.3, 0.0, "取引先名", true);
      scrollWndField.AddDataField("H", 0.0, 0.0, 15.0, 1.0, 0.3, 0.0, 0.3, 0.0, "電話番号", true);
      scrollWndField.AddDataField("H", 0.0, 0.0, 0.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);
      scrollWndField.RecalcLayout();

      scrollWnd.HeaderHeight = dataUnitHeight;
      scrollWnd.NameWidth = scrollWndField.NameWidth;
      scrollWnd.DataUnitWidth = dataUnitWidth;
      scrollWnd.DataUnitHeight = dataUnitHeight;
      // Rounds the field width up to whole character units with zero rows: DataWidth 731 with unit
      // 10 gives 730/10+1 = 74.
      scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
      Size needSize = scrollWnd.GetNeedSize(0, 16);
      // The bottom panel is docked under the grid, so its height is added to the size the grid
      // reports before the form is resized.
      needSize.Height += bottomPanel.Height;
      ClientSize = needSize;
    }

    /// <summary>
    /// Runs after the constructor. It either completes the single-match case at once or loads the
    /// constructor's multi-match results into the grid with the first row highlighted.
    /// </summary>
    private void TorisakiSearchDialog_Load(object sender, EventArgs e)
    {
      if(selectRecList.Count == 1){
        selectedRec = selectRecList[0];
        // Setting `DialogResult` on a modal form closes it, so the user never sees the list.
        DialogResult = DialogResult.OK;
      }
      else if(selectRecList.Count > 1){
        scrollWnd.DataPos = new Point(0, 0);
        scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, selectRecList.Count);
        scrollWnd.SelectedRowIndex = 0;
        scrollWnd.Invalidate();
      }
    }

    /// <summary>
    /// Focus goes to the phone box when nothing was found and to the grid when there are rows to
    /// pick from.
    /// </summary>
    private void TorisakiSearchDialog_Shown(object sender, EventArgs e)
    {
      if(selectRecList.Count == 0){
        telnumTextBox.Focus();
      }
      else{
        ActiveControl = scrollWnd;
      }
    }

    private void modeButton_Click(object sender, EventArgs e)
    {
      SetMode(mode == 0 ? 1 : 0);
      // Switching mode drops the previous results, so a selection can never refer to a list built
      // by the other search type.
      selectRecList.Clear();
      scrollWnd.DataPos = new Point(0, 0);
      scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
      scrollWnd.SelectedRowIndex = -1;
      scrollWnd.Invalidate();
    }

    /// <summary>
    /// Runs the search for the current mode, then resets scrolling and row count; the first row is
    /// highlighted, or none (-1) when there are no results.
    /// </summary>
    private void searchButton_Click(object sender, EventArgs e)
    {
      if(mode == 0){
        CreateSelectList((int)telnumTextBox.Value);
      }
      else{
        CreateSelectList(nameTextBox.Text.Trim());
      }
      scrollWnd.DataPos = new Point(0, 0);
      scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, selectRecList.Count);
      scrollWnd.SelectedRowIndex = selectRecList.Count > 0 ? 0 : -1;
      scrollWnd.Invalidate();

      ActiveControl = scrollWnd;
      // The grid takes focus first; with no results, focus returns to the active input box so the
      // user can retype.
      if(selectRecList.Count == 0){
        if(mode == 0){
          telnumTextBox.Focus();
        }
        else{
          nameTextBox.Focus();
        }
      }
    }

    private void nameTextBox_KeyDown(object sender, KeyEventArgs e)
    {
      if(e.KeyCode == Keys.Return){
        searchButton_Click(sender, e);
      }
    }

    private void telnumTextBox_KeyDown(object sender, KeyEventArgs e)
    {
      if(e.KeyCode == Keys.Return){
        searchButton_Click(sender, e);
      }
    }

    private void scrollWnd_KeyDown(object sender, KeyEventArgs e)
    {
      if(e.KeyCode == Keys.Return){
        // Passes a null `EventArgs`; `selectButton_Click` does not use it.
        selectButton_Click(sender, null);
      }
    }

    private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if(e.Button == MouseButtons.Left){
        int nameRecIndex = 0, dataRecIndex = 0;
        Rectangle drawRect = new Rectangle();
        int result = scrollWnd.GetPointDataInfo(e.Location, ref nameRecIndex, ref dataRecIndex, ref drawRect);
        // Only results 2 or 3 from `GetPointDataInfo` trigger selection; other hits, such as
        // header areas, are ignored.
        if(result == 2 || result == 3){
          selectButton_Click(sender, null);
        }
      }
    }

    /// <summary>
    /// Stores the highlighted record and closes with OK. When no valid row is highlighted,
    /// `DialogResult.None` keeps the dialog open, which covers an empty list and an index of -1.
    /// </summary>
    private void selectButton_Click(object sender, EventArgs e)
    {
      TORISAKIREC torisakiRec = new TORISAKIREC();
      if(scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= selectRecList.Count){
        DialogResult = DialogResult.None;
      }
      else{
        selectedRec = selectRecList[scrollWnd.SelectedRowIndex];
        DialogResult = DialogResult.OK;
      }
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
    {
      foreach(ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields){
        if(fieldInfo.Visible){
          scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, 0);
          scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
        }
      }
    }

    /// <summary>
    /// Shifts each title by the horizontal scroll offset so it stays above its data column; the
    /// zero-width filler is widened to reach the window edge.
    /// </summary>
    private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
    {
      foreach(ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields){
        if(fieldInfo.Visible){
          Rectangle frameRect = fieldInfo.FrameRect;
          Rectangle textRect = fieldInfo.TextRect;
          frameRect.X += e.Offset.X;
          textRect.X += e.Offset.X;
          if(frameRect.Width == 0 && frameRect.Left < scrollWnd.Width){
            frameRect.Width = scrollWnd.Width - frameRect.Left;
          }
          scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
          scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
        }
      }
    }

    /// <summary>
    /// Draws only the background frame for each row's name cell, with no text. `y` moves down one
    /// row height per row, starting from the first row in the redraw range.
    /// </summary>
    private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
    {
      int y = e.DrawRect.Y;
      for(int i = e.DrawRange.Top; i < e.DrawRange.Bottom; ++i){
        for(int j = 0; j < scrollWndField.NameFields.Count; ++j){
          ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[j];
          if(fieldInfo.Visible){
            Rectangle frameRect = fieldInfo.FrameRect;
            Rectangle textRect = fieldInfo.TextRect;
            frameRect.Y += y;
            textRect.Y += y;
            scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
          }
        }
        y += e.DrawRect.Height;
      }
    }

    private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
    {
      int y = e.DrawRect.Y;
      for(int i = e.DrawRange.Top; i < e.DrawRange.Bottom; ++i){
        // Rows past the end of the list still get empty frames, so the grid area below the results
        // is filled.
        object rec = i < selectRecList.Count ? selectRecList[i] : null;
        // `code` stays 0 for partners, whose code is a string read directly in column 0.
        short code = 0;
        string name = "";
        string teleno = "";
        if(rec != null){
          switch(usage){
          case 0:
            name = ((TORISAKIREC)rec).tsknam;
            teleno = ((TORISAKIREC)rec).teleno;
            break;
          case 1:
            code = ((SITENREC)rec).stncod;
            name = ((SITENREC)rec).stnnam;
            teleno = ((SITENREC)rec).teleno;
            break;
          case 2:
            code = ((HASSOSAKIREC)rec).hskcod;
            name = ((HASSOSAKIREC)rec).hsknam;
            teleno = ((HASSOSAKIREC)rec).teleno;
            break;
          }
        }
        // The highlighted row uses the cursor brushes for both background and text.
        Brush backBrush = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
        Brush textBrush = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
        for(int j = 0; j < scrollWndField.DataFields.Count; ++j){
          ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[j];
          if(fieldInfo.Visible){
            Rectangle frameRect = fieldInfo.FrameRect;
            Rectangle textRect = fieldInfo.TextRect;
            frameRect.X += e.Offset.X;
            frameRect.Y += y;
            textRect.X += e.Offset.X;
            textRect.Y += y;
            if(frameRect.Width == 0 && frameRect.Left < scrollWnd.Width){
              frameRect.Width = scrollWnd.Width - frameRect.Left;
            }
            scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
            if(rec != null){
              // `j` is the position in `DataFields`. Case 0 casts to `TORISAKIREC` but is reached
              // only when that column is visible, which is for usage 0. Index 4, the filler, draws
              // no text.
              switch(j){
              case 0: scrollWnd.DrawText(e.Graphics, ((TORISAKIREC)rec).tskcod, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false); break;
              // Numeric codes are right-aligned with `Far`; the name and phone columns are
              // left-aligned.
              case 1: scrollWnd.DrawText(e.Graphics, code.ToString(), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false); break;
              case 2: scrollWnd.DrawText(e.Graphics, name, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false); break;
              case 3: scrollWnd.DrawText(e.Graphics, teleno, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false); break;
              }
            }
          }
        }
        y += e.DrawRect.Height;
      }
    }

    /// <summary>
    /// Updates the title, label and visible input box for the mode. Each box is repositioned after
    /// the label's new right edge because the label's width follows its text. The mode button shows
    /// the symbol of the other mode it switches to.
    /// </summary>
    private void SetMode(int mode)
    {
      this.mode = mode;
      if(mode == 0){
        Text = usageName + "電話番号検索";
        nameLabel.Text = "電話番号下４桁";
        nameTextBox.Visible = false;
        telnumTextBox.Visible = true;
        telnumTextBox.Left = nameLabel.Right + 2;
        searchButton.Left = telnumTextBox.Right + 2;
        telnumTextBox.Focus();
        modeButton.Text = "名";
      }
      else{
        Text = usageName + "名検索";
        nameLabel.Text = usageName + "名";
        nameTextBox.Visible = true;
        telnumTextBox.Visible = false;
        nameTextBox.Left = nameLabel.Right + 2;
        searchButton.Left = nameTextBox.Right + 2;
        nameTextBox.Focus();
        modeButton.Text = "☎";
      }
    }

    private static string EscapeSql(string value)
    {
      // Doubles each single quote so the value stays inside the quoted SQL literal it is formatted
      // into; null passes through as null.
      return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Phone search. The number is zero-padded to four digits, so 12 becomes "0012", and `like
    /// '%0012'` matches phone numbers ending in those digits.
    /// </summary>
    private void CreateSelectList(int telnum)
    {
      selectRecList.Clear();
      string telno = telnum.ToString("0000");

      String cmdstr;
      switch(usage){
      case 0:
        cmdstr = string.Format("select * from torisaki where tskkbn = {0} and teleno like '%{1}' order by tskcod", tskkbn, telno);
        torisakiMst.OpenSqlDataReader(cmdstr);
        // One record instance is reused for every read, so each row is cloned before it is added
        // to the list.
        TORISAKIREC torisakiRec = new TORISAKIREC();
        while(torisakiMst.ReadSqlDataReader(torisakiRec)){
          selectRecList.Add(torisakiRec.Clone());
        }
        torisakiMst.CloseSqlDataReader();
        break;
      case 1:
        // Branch search is limited to the partner given by `tskcod` as well as `tskkbn`.
        cmdstr = string.Format("select * from siten where tskkbn = {0} and tskcod = '{1}' and teleno like '%{2}' order by stncod", tskkbn, EscapeSql(tskcod), telno);
        sitenMst.OpenSqlDataReader(cmdstr);
        SITENREC sitenRec = new SITENREC();
        while(sitenMst.ReadSqlDataReader(sitenRec)){
          selectRecList.Add(sitenRec.Clone());
        }
        sitenMst.CloseSqlDataReader();
        break;
      case 2:
        cmdstr = string.Format("select * from hassosaki where tskkbn = {0} and tskcod = '{1}' and teleno like '%{2}' order by hskcod", tskkbn, EscapeSql(tskcod), telno);
        hassosakiMst.OpenSqlDataReader(cmdstr);
        HASSOSAKIREC hassosakiRec = new HASSOSAKIREC();
        while(hassosakiMst.ReadSqlDataReader(hassosakiRec)){
          selectRecList.Add(hassosakiRec.Clone());
        }
        hassosakiMst.CloseSqlDataReader();
        break;
      }
    }

    /// <summary>
    /// Name search by substring (`%name%`). An empty string leaves the list empty without querying;
    /// the caller trims the input first.
    /// </summary>
    private void CreateSelectList(string name)
    {
      selectRecList.Clear();
      if(name != string.Empty){
        String cmdstr;
        switch(usage){
        case 0:
          cmdstr = string.Format("select * from torisaki where tskkbn = {0} and tsknam like '%{1}%' order by tskcod", tskkbn, EscapeSql(name));
          torisakiMst.OpenSqlDataReader(cmdstr);
          TORISAKIREC torisakiRec = new TORISAKIREC();
          while(torisakiMst.ReadSqlDataReader(torisakiRec)){
            selectRecList.Add(torisakiRec.Clone());
          }
          torisakiMst.CloseSqlDataReader();
          break;
        case 1:
          cmdstr = string.Format("select * from siten where tskkbn = {0} and tskcod = '{1}' and stnnam like '%{2}%' order by stncod", tskkbn, EscapeSql(tskcod), EscapeSql(name));
          sitenMst.OpenSqlDataReader(cmdstr);
          SITENREC sitenRec = new SITENREC();
          while(sitenMst.ReadSqlDataReader(sitenRec)){
            selectRecList.Add(sitenRec.Clone());
          }
          sitenMst.CloseSqlDataReader();
          break;
        case 2:
          cmdstr = string.Format("select * from hassosaki where tskkbn = {0} and tskcod = '{1}' and hsknam like '%{2}%' order by hskcod", tskkbn, EscapeSql(tskcod), EscapeSql(name));
          hassosakiMst.OpenSqlDataReader(cmdstr);
          HASSOSAKIREC hassosakiRec = new HASSOSAKIREC();
          while(hassosakiMst.ReadSqlDataReader(hassosakiRec)){
            selectRecList.Add(hassosakiRec.Clone());
          }
          hassosakiMst.CloseSqlDataReader();
          break;
        }
      }
    }

    /// <summary>
    /// Disposes designer components only when called from `Dispose()`, not from a finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード 
    private IContainer components;
    private ScrollWnd scrollWnd;
    private Panel bottomPanel;
    private Button cancelButton;
    private Button selectButton;
    private Panel topPanel;
    private Button searchButton;
    private TextBox nameTextBox;
    private Label nameLabel;
    private Button modeButton;
    /// <summary>
    /// Accepts at most four unsigned digits, matching the four-digit phone suffix search.
    /// </summary>
    private NumericTextBox telnumTextBox;

    private void InitializeComponent()
    {
      this.bottomPanel = new System.Windows.Forms.Panel();
      this.cancelButton = new System.Windows.Forms.Button();
      this.selectButton = new System.Windows.Forms.Button();
      this.scrollWnd = new FenviVan.ScrollWnd();
      this.topPanel = new System.Windows.Forms.Panel();
      this.modeButton = new System.Windows.Forms.Button();
      this.telnumTextBox = new FenviVan.NumericTextBox();
      this.searchButton = new System.Windows.Forms.Button();
      this.nameTextBox = new System.Windows.Forms.TextBox();
      this.nameLabel = new System.Windows.Forms.Label();
      this.bottomPanel.SuspendLayout();
      this.topPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // bottomPanel
      // 
      this.bottomPanel.Controls.Add(this.cancelButton);
      this.bottomPanel.Controls.Add(this.selectButton);
      this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.bottomPanel.Location = new System.Drawing.Point(0, 444);
      this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
      this.bottomPanel.Name = "bottomPanel";
      this.bottomPanel.Size = new System.Drawing.Size(700, 30);
      this.bottomPanel.TabIndex = 2;
      // 
      // cancelButton
      // 
      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelButton.Location = new System.Drawing.Point(616, 3);
      this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(80, 24);
      this.cancelButton.TabIndex = 1;
      this.cancelButton.Text = "中止";
      this.cancelButton.UseVisualStyleBackColor = true;
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // selectButton
      // 
      this.selectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.selectButton.Location = new System.Drawing.Point(528, 3);
      this.selectButton.Margin = new System.Windows.Forms.Padding(4);
      this.selectButton.Name = "selectButton";
      this.selectButton.Size = new System.Drawing.Size(80, 24);
      this.selectButton.TabIndex = 0;
      this.selectButton.Text = "選択";
      this.selectButton.UseVisualStyleBackColor = true;
      this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
      // 
      // scrollWnd
      // 
      this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
      this.scrollWnd.DataSize = new System.Drawing.Size(100, 0);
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
      this.scrollWnd.Size = new System.Drawing.Size(700, 414);
      this.scrollWnd.TabIndex = 1;
      this.scrollWnd.Text = "scrollWnd1";
      this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
      this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
      this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
      this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
      this.scrollWnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.scrollWnd_KeyDown);
      this.scrollWnd.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseDoubleClick);
      // 
      // topPanel
      // 
      this.topPanel.Controls.Add(this.modeButton);
      this.topPanel.Controls.Add(this.telnumTextBox);
      this.topPanel.Controls.Add(this.searchButton);
      this.topPanel.Controls.Add(this.nameTextBox);
      this.topPanel.Controls.Add(this.nameLabel);
      this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.topPanel.Location = new System.Drawing.Point(0, 0);
      this.topPanel.Margin = new System.Windows.Forms.Padding(5);
      this.topPanel.Name = "topPanel";
      this.topPanel.Size = new System.Drawing.Size(700, 30);
      this.topPanel.TabIndex = 0;
      // 
      // modeButton
      // 
      this.modeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.modeButton.Location = new System.Drawing.Point(673, 4);
      this.modeButton.Name = "modeButton";
      this.modeButton.Size = new System.Drawing.Size(22, 22);
      this.modeButton.TabIndex = 10;
      this.modeButton.Text = "☎";
      this.modeButton.UseVisualStyleBackColor = true;
      this.modeButton.Click += new System.EventHandler(this.modeButton_Click);
      // 
      // telnumTextBox
      // 
      this.telnumTextBox.Format = "####";
      this.telnumTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.telnumTextBox.Location = new System.Drawing.Point(275, 4);
      this.telnumTextBox.MaxLength = 4;
      this.telnumTextBox.Name = "telnumTextBox";
      this.telnumTextBox.Sign = false;
      this.telnumTextBox.Size = new System.Drawing.Size(44, 22);
      this.telnumTextBox.TabIndex = 3;
      this.telnumTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.telnumTextBox.Value = 0;
      this.telnumTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.telnumTextBox_KeyDown);
      // 
      // searchButton
      // 
      this.searchButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.searchButton.Location = new System.Drawing.Point(319, 3);
      this.searchButton.Margin = new System.Windows.Forms.Padding(4);
      this.searchButton.Name = "searchButton";
      this.searchButton.Size = new System.Drawing.Size(48, 24);
      this.searchButton.TabIndex = 2;
      this.searchButton.Text = "検索";
      this.searchButton.UseVisualStyleBackColor = true;
      this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
      // 
      // nameTextBox
      // 
      this.nameTextBox.Location = new System.Drawing.Point(75, 4);
      this.nameTextBox.Name = "nameTextBox";
      this.nameTextBox.Size = new System.Drawing.Size(200, 22);
      this.nameTextBox.TabIndex = 1;
      this.nameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nameTextBox_KeyDown);
      // 
      // nameLabel
      // 
      this.nameLabel.AutoSize = true;
      this.nameLabel.Location = new System.Drawing.Point(4, 8);
      this.nameLabel.Name = "nameLabel";
      this.nameLabel.Size = new System.Drawing.Size(67, 15);
      this.nameLabel.TabIndex = 0;
      this.nameLabel.Text = "得意先名";
      // 
      // TorisakiSearchDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(700, 474);
      this.Controls.Add(this.scrollWnd);
      this.Controls.Add(this.topPanel);
      this.Controls.Add(this.bottomPanel);
      this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.KeyPreview = true;
      this.Location = new System.Drawing.Point(16, 128);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TorisakiSearchDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "名称検索";
      this.Load += new System.EventHandler(this.TorisakiSearchDialog_Load);
      this.Shown += new System.EventHandler(this.TorisakiSearchDialog_Shown);
      this.bottomPanel.ResumeLayout(false);
      this.topPanel.ResumeLayout(false);
      this.topPanel.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

  }
}
