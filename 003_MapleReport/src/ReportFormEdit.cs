/*
 * Edits a report form's layout on a paper panel. The panel shows grid lines and the form's items
 * at a chosen magnification. The three mouse handlers share downPoint, cursorItem, selectedItems,
 * selectedAction and newItem, and switch between four drag modes: none, drawing a new item, moving
 * or resizing, and rectangle selection. Changes reach the screen by invalidating small client
 * regions (RedrawItem, RedrawFrame, RedrawRectangle); paperPanel_Paint then repaints from the
 * form's item list, so list order is paint order. Toolbar and context menu handlers reorder, cut,
 * copy, paste and delete items, open the paper, option, color and test setup dialogs, and print.
 * Most handlers read reportForm without a null check, so SetForm has to run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Printing;

using MapleExpression;

namespace MapleReport
{
  // 帳票フォーム編集コントロール
  public class ReportFormEdit : UserControl
  {
    // ドラッグモード
    private enum DragMode
    {
      None,      // ドラッグ無し
      /// <summary>
      /// The bounds of newItem are dragged out from downPoint; the item joins the form only on
      /// release, and only if it is large enough.
      /// </summary>
      New,       // 新規項目ドラッグ
      /// <summary>
      /// Covers moving as well as resizing: selectedAction 8 moves, and 0 to 7 resize by one
      /// handle.
      /// </summary>
      Resize,    // 項目リサイズドラッグ
      /// <summary>
      /// selectRectangle is dragged in client pixels of paperPanel.
      /// </summary>
      Select,    // 矩形選択ドラッグ
    }

    /// <summary>
    /// Set by SetForm; paperPanel_Paint is the only handler that tolerates it being null.
    /// </summary>
    private ReportForm reportForm;

    /// <summary>
    /// Converts between data coordinates and paperPanel client pixels at the current Magnification,
    /// and draws items; every hit test and redraw region below goes through it.
    /// </summary>
    private ReportFormDrawing reportFormDrawing = new ReportFormDrawing();

    /// <summary>
    /// Set by MouseDown and reset to None at the end of every MouseUp.
    /// </summary>
    private DragMode dragMode;
    /// <summary>
    /// Recorded on every press, right clicks included, so a paste from the context menu lands where
    /// the menu was opened.
    /// </summary>
    private Point downPoint = new Point();
    /// <summary>
    /// Kept normalised by MouseMove (top-left corner plus non-negative size), so IsEmpty and
    /// Contains behave as expected.
    /// </summary>
    private Rectangle selectRectangle = new Rectangle();
    /// <summary>
    /// The item under the pointer. Paint frames it in blue unless it is also selected, and a press
    /// on it starts a move or resize.
    /// </summary>
    private ReportFormItem cursorItem;
    /// <summary>
    /// Frames in red during Paint; the property editor handlers read element 0 of this list.
    /// </summary>
    private List<ReportFormItem> selectedItems = new List<ReportFormItem>();
    /// <summary>
    /// Index into the cursor array and into the MouseMove switch: 0 to 3 are corners, 4 to 7 are
    /// edges, 8 is a move.
    /// </summary>
    private int selectedAction;
    private ReportFormItem newItem;

    /// <summary>
    /// Filled with clones at cut or copy time, and paste clones them again, so the same content can
    /// be pasted several times as separate items.
    /// </summary>
    private List<ReportFormItem> copyItems = new List<ReportFormItem>();
    /// <summary>
    /// Incremented by each click that does not move; SetCursorItem takes it modulo the number of
    /// hits to step through stacked items.
    /// </summary>
    private int selectCount;

    /// <summary>
    /// Write-only; shows or hides the color button and its separator.
    /// </summary>
    public bool ColorSetting
    {
      set
      {
        colorSetting = value;
        colorSeparator.Visible = value;
        colorButton.Visible = value;
      }
    }
    private bool colorSetting = true;

    /// <summary>
    /// Write-only; shows or hides all test setup controls on the toolbar.
    /// </summary>
    public bool TestSetting
    {
      set
      {
        testSetting = value;
        testSeparator.Visible = value;
        testSetupLabel.Visible = value;
        testSetupComboBox.Visible = value;
        testSeparator2.Visible = value;
        testSetupButton.Visible = value;
      }
    }
    private bool testSetting = true;
    
    /// <summary>
    /// Only stored here; paperButton_Click passes it to the paper dialog.
    /// </summary>
    public bool PieceSetting
    {
      set
      {
        pieceSetting = value;
      }
    }
    private bool pieceSetting = true;

    /// <summary>
    /// Forwarded both to the property editor and, at dialog time, to the paper dialog.
    /// </summary>
    public bool DetailSetting
    {
      set
      {
        detailSetting = value;
        propertyEdit.DetailSetting = value;
      }
    }
    private bool detailSetting = true;

    /// <summary>
    /// Only stored here; paperButton_Click passes it to the paper dialog.
    /// </summary>
    public bool CopySetting
    {
      set
      {
        copySetting = value;
      }
    }
    private bool copySetting = true;

    // カーソル配列(選択方向を指定する)
    private Cursor[] cursor =
    {
      Cursors.SizeNWSE,  // リサイズ方向 北西南東 0
      Cursors.SizeNESW,  // リサイズ方向 北東南西 1
      Cursors.SizeNWSE,  // リサイズ方向 北西南東 2
      Cursors.SizeNESW,  // リサイズ方向 北東南西 3
      Cursors.SizeNS,    // リサイズ方向 南北     4
      Cursors.SizeNS,    // リサイズ方向 南北     5
      Cursors.SizeWE,    // リサイズ方向 東西     6
      Cursors.SizeWE,    // リサイズ方向 東西     7
      Cursors.SizeAll,   // 移動                  8
    };

    ///////////////////////////////////////////////////////////////////////
    // コンストラクタ
    public ReportFormEdit()
    {
      InitializeComponent();
    }

    ///////////////////////////////////////////////////////////////////////
    // 帳票フォームをセットする
    public void SetForm(ReportForm reportForm)
    {
      this.reportForm = reportForm;      
      // The host's variable values are the defaults a test setting restores first
      reportForm.SaveVariables();
      // The drawing helper keeps its own reference, which it needs for coordinate conversion and
      // item drawing.
      reportFormDrawing.SetForm(reportForm);

      Graphics g = CreateGraphics();
      // The panel's client size is the paper size converted to pixels at the current
      // magnification; the conversion takes a Graphics, so one is created and disposed around it.
      paperPanel.ClientSize = reportFormDrawing.InchToClientSize(g, reportForm.PaperSize);
      // Matches the work panel's AutoScrollMargin of 20, so the paper keeps an equal border when
      // scrolled.
      paperPanel.Location = new Point(20, 20);
      g.Dispose();

      // テスト設定コンボボックスに、テスト設定を登録する
      if (reportForm.TestSetupList.Count == 0)    // テスト設定がなければ
      {
        // Guarantees at least one entry, so that SelectedIndex = 0 below and the list lookup in
        // SetTestSetup have something to index.
        reportForm.TestSetupList.Add(new TestSetup("規定の設定"));  // 規定値
      }

      // Removes the designer's placeholder entry, so combo box indexes line up one-to-one with
      // TestSetupList, which SetTestSetup and modifyTestSetupMenuItem_Click rely on.
      testSetupComboBox.Items.Clear();
      foreach (TestSetup testSetup in reportForm.TestSetupList)
      {
        testSetupComboBox.Items.Add(testSetup.Name);
      }
      // Clear leaves no selection, so setting index 0 changes the index and raises
      // SelectedIndexChanged, which applies the first setup's values and repaints.
      testSetupComboBox.SelectedIndex = 0;

      // The property editor gets the same form object, so its edits act on the items drawn here.
      propertyEdit.SetForm(reportForm);

      // Starts in select mode; the CheckedChanged handler updates the tool button images.
      selectRadioButton.Checked = true;
      selectRadioButton.Focus();
    }

    ///////////////////////////////////////////////////////////////////////
    // 用紙設定ボタンのクリックイベント
    private void paperButton_Click(object sender, EventArgs e)
    {
      PaperSettingDialog paperSettingDialog = new PaperSettingDialog(reportForm);
      paperSettingDialog.PieceSetting = pieceSetting;
      paperSettingDialog.DetailSetting = detailSetting;
      paperSettingDialog.CopySetting = copySetting;

      // 用紙設定のダイアログを表示する
      if (paperSettingDialog.ShowDialog() == DialogResult.OK)
      {
        Graphics g = CreateGraphics();
        // The dialog may have changed the paper size, so the panel is resized and fully repainted.
        paperPanel.ClientSize = reportFormDrawing.InchToClientSize(g, reportForm.PaperSize);
        paperPanel.Invalidate();
        g.Dispose();
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // オプション設定ボタンのクリックイベント
    private void optionButton_Click(object sender, EventArgs e)
    {
      // The dialog result is not checked, and nothing is repainted afterwards.
      ReportOptionDialog reportOptionDialog = new ReportOptionDialog(reportForm);

      // オプション設定のダイアログを表示する
      reportOptionDialog.ShowDialog();
    }

    ///////////////////////////////////////////////////////////////////////
    // 色設定ボタンのクリックイベント
    private void colorButton_Click(object sender, System.EventArgs e)
    {
      // 色設定ダイアログを開く
      ColorSettingDialog colorSettingDialog = new ColorSettingDialog(reportForm);
      // On OK, each item whose back or fore color type matches an entry's ColorType takes that
      // entry's color. If several entries share a type, the last one in FormColorList wins. Items
      // with no matching type keep their current colors.
      if (colorSettingDialog.ShowDialog() == DialogResult.OK)
      {
        // 色設定リストをもとに、項目の色を設定する
        foreach (ReportFormItem reportFormItem in reportForm.FormItemList)
        {
          foreach (ReportFormColor reportFormColor in reportForm.FormColorList)
          {
            if (reportFormItem.BackColorType == reportFormColor.ColorType)
            {
              reportFormItem.BackColor = reportFormColor.Color;
            }
            if (reportFormItem.ForeColorType == reportFormColor.ColorType)
            {
              reportFormItem.ForeColor = reportFormColor.Color;
            }
          }
        }
        // Colors may change anywhere on the sheet, so the whole panel is invalidated.
        paperPanel.Invalidate();        
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // テスト設定変更したとき
    private void testSetupComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Each variable group is first restored, then overwritten with the selected setup's values,
      // before the repaint shows the result.
      SetTestSetup(reportForm.SubdocVariables);
      SetTestSetup(reportForm.PieceVariables);
      SetTestSetup(reportForm.DetailVariables);
      paperPanel.Invalidate();
    }

    ///////////////////////////////////////////////////////////////////////
    // テスト設定を追加する
    private void addTestSetupMenuItem_Click(object sender, System.EventArgs e)
    {
      // Index -1 opens the dialog for a new setup. On OK, the new name is taken from the last
      // entry of TestSetupList.
      TestSetupDialog setupDialog = new TestSetupDialog(reportForm, -1);
      if (setupDialog.ShowDialog() == DialogResult.OK)
      {
        int lastIndex = reportForm.TestSetupList.Count - 1;
        testSetupComboBox.Items.Add(reportForm.TestSetupList[lastIndex].Name);
        testSetupComboBox.SelectedIndex = lastIndex;
        // Reapplies the variable values for the newly selected setup and repaints.
        testSetupComboBox_SelectedIndexChanged(this, EventArgs.Empty);
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // テスト設定を変更する
    private void modifyTestSetupMenuItem_Click(object sender, System.EventArgs e)
    {
      // The combo index is passed straight through as the TestSetupList index of the setup being
      // edited.
      TestSetupDialog setupDialog = new TestSetupDialog(reportForm, testSetupComboBox.SelectedIndex);
      if (setupDialog.ShowDialog() == DialogResult.OK)
      {
        // The selection is unchanged, so the event would not fire on its own; the handler is
        // called directly to apply the edited values.
        testSetupComboBox_SelectedIndexChanged(this, EventArgs.Empty);
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // テスト設定を削除する
    private void deleteTestSetupMenuItem_Click(object sender, System.EventArgs e)
    {
    }

    ///////////////////////////////////////////////////////////////////////
    // 拡大表示ボタンのクリックイベント
    private void zoomInButton_Click(object sender, EventArgs e)
    {
      // Magnification steps through powers of the square root of 2. The code squares it, adds 0.1
      // so float error cannot drop the truncation a step, doubles, and takes the root. From 1.0:
      // 1.1 truncates to 1, doubled is 2, root 1.414; next 2.1 gives 2, then 4, root 2; then 2.83,
      // then 4, where the check stops further zoom.
      if (reportFormDrawing.Magnification < 4.0f)
      {
        Graphics g = CreateGraphics();
        reportFormDrawing.Magnification = (float)Math.Sqrt((int)(reportFormDrawing.Magnification * reportFormDrawing.Magnification + 0.1f) * 2);
        paperPanel.ClientSize = reportFormDrawing.InchToClientSize(g, reportForm.PaperSize);
        paperPanel.Invalidate();
        g.Dispose();
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // 縮小表示ボタンのクリックイベント
    private void zoomOutButton_Click(object sender, EventArgs e)
    {
      if (reportFormDrawing.Magnification > 1.0f)
      {
        Graphics g = CreateGraphics();
        // The same stepping in reverse, with integer halving: from 4, 16.1 gives 16, halved to 8,
        // root 2.83, down to 1.0, where the check stops. The squares stay powers of 2 at least 1,
        // so the halving never truncates.
        reportFormDrawing.Magnification = (float)Math.Sqrt((int)(reportFormDrawing.Magnification * reportFormDrawing.Magnification + 0.1f) / 2);
        paperPanel.ClientSize = reportFormDrawing.InchToClientSize(g, reportForm.PaperSize);
        paperPanel.Invalidate();
        g.Dispose();
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // 最前面へ移動メニューアイテムのクリックイベント
    private void moveFrontMenuItem_Click(object sender, EventArgs e)
    {
      // Only a single selection can be reordered. Paint draws FormItemList in order, so moving an
      // item to the end puts it on top.
      if (selectedItems.Count == 1)
      {
        Graphics g = CreateGraphics();
        reportForm.FormItemList.Remove(selectedItems[0]);
        reportForm.FormItemList.Add(selectedItems[0]);
        // Only the item's own area is invalidated, because that is the only place where overlap
        // can change.
        RedrawItem(g, selectedItems[0]);
        g.Dispose();
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // 最背面へ移動メニューアイテムのクリックイベント
    private void moveBackMenuItem_Click(object sender, EventArgs e)
    {
      if (selectedItems.Count == 1)
      {
        Graphics g = CreateGraphics();
        reportForm.FormItemList.Remove(selectedItems[0]);
        // Inserting at index 0 makes the item draw first, so every other item covers it.
        reportForm.FormItemList.Insert(0, selectedItems[0]);
        RedrawItem(g, selectedItems[0]);
        g.Dispose();
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // 切り取りメニューアイテムのクリックイベント
    private void cutMenuItem_Click(object sender, EventArgs e)
    {
      // The Graphics is only used for coordinate conversion in RedrawItem; painting happens later
      // in Paint.
      Graphics g = CreateGraphics();
      copyItems.Clear();
      foreach (ReportFormItem item in selectedItems)
      {
        // The area is invalidated as the item leaves the list, so the next paint, which no longer
        // finds the item, clears it.
        copyItems.Add(item.Clone());
        RedrawItem(g, item);
        reportForm.FormItemList.Remove(item);
      }
      selectedItems.Clear();
      // The selection is now empty, so the property editor is cleared.
      propertyEdit.SetFormItem(null);
      g.Dispose();
    }

    ///////////////////////////////////////////////////////////////////////
    // コピーメニューアイテムのクリックイベント
    private void copyMenuItem_Click(object sender, EventArgs e)
    {
      // Replaces the clipboard contents even when nothing is selected, which leaves it empty.
      copyItems.Clear();
      foreach (ReportFormItem item in selectedItems)
      {
        copyItems.Add(item.Clone());
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // 貼り付けメニューアイテムのクリックイベント
    private void pasteMenuItem_Click(object sender, EventArgs e)
    {
      // Nothing has been cut or copied, so nothing is done.
      if (copyItems.Count == 0)
      {
        return;
      }

      Graphics g = CreateGraphics();
      // The anchor is the press point in data units, usually the right click that opened the menu.
      // For the Ctrl+V shortcut it is the last press anywhere on the panel.
      PointF downLocation = reportFormDrawing.ClientToDataPoint(g, downPoint);

      // 貼り付けアイテムの最小位置を求める
      PointF minLocation = copyItems[0].Location;
      // X and Y minima are found independently, giving the top-left corner of the copies' bounding
      // box rather than one item's location.
      foreach (ReportFormItem item in copyItems)
      {
        if (item.Location.X < minLocation.X)
        {
          minLocation.X = item.Location.X;
        }
        if (item.Location.Y < minLocation.Y)
        {
          minLocation.Y = item.Location.Y;
        }
      }

      // 選択枠クリア
      foreach (ReportFormItem item in selectedItems)
      {
        // Old selection frames are invalidated before the list is cleared; afterwards they could
        // no longer be found.
        RedrawFrame(g, item);
      }
      selectedItems.Clear();

      // 項目貼り付け
      foreach (ReportFormItem item in copyItems)
      {
        // Cloning again keeps copyItems untouched, so later pastes start from the same content.
        ReportFormItem newItem = item.Clone();
        // Each copy is shifted by the anchor minus the corner, which keeps their relative layout.
        // Copies at (2,3) and (5,1) give a corner of (2,1); with the anchor at (10,10) they land
        // at (10,12) and (13,10).
        newItem.Location = new PointF(newItem.Location.X + downLocation.X - minLocation.X, newItem.Location.Y + downLocation.Y - minLocation.Y);
        reportForm.FormItemList.Add(newItem);
        // The pasted items become the new selection; the property editor is not updated here.
        selectedItems.Add(newItem);
        RedrawItem(g, newItem);
      }

      g.Dispose();
    }

    ///////////////////////////////////////////////////////////////////////
    // 削除メニューアイテムのクリックイベント
    private void removeMenuItem_Click(object sender, EventArgs e)
    {
      // Shared by the context menu item, its Delete shortcut and the toolbar delete button. The
      // areas are invalidated before removal so the next paint clears them.
      Graphics g = CreateGraphics();
      foreach (ReportFormItem item in selectedItems)
      {
        RedrawItem(g, item);
        reportForm.FormItemList.Remove(item);
      }
      selectedItems.Clear();
      propertyEdit.SetFormItem(null);
      g.Dispose();
    }

    ///////////////////////////////////////////////////////////////////////
    // 印刷ボタンのクリックイベント
    private void printMenuItem_Click(object sender, EventArgs e)
    {
      // Both the print and the preview menu items use this handler; sender tells them apart once
      // the printer has been chosen.
      PrintDialog printDialog = new PrintDialog();
      printDialog.Document = printDocument;
      if (printDialog.ShowDialog() == DialogResult.OK)
      {
        // 印刷ドキュメントの初期化
        reportFormDrawing.BeginPrint(0);
        if (sender == printMenuItem)
        {
          // Printing raises PrintPage, which renders through reportFormDrawing.
          printDocument.Print();
        }
        else
        {
          // プレビュー表示
          PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
          printPreviewDialog.Document = printDocument;
          // The preview also pulls its page from printDocument_PrintPage.
          printPreviewDialog.WindowState = FormWindowState.Maximized;
          printPreviewDialog.ShowDialog();        
        }
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // 印刷ドキュメントの印刷ページイベント
    private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
    {
      // Exactly one page is rendered per print job, because HasMorePages is always set to false.
      reportFormDrawing.PrintPage(e.Graphics, 1);
      e.HasMorePages = false;
    }

    ///////////////////////////////////////////////////////////////////////
    // 紙面網枠線再描画
    private void paperPanel_Paint(object sender, PaintEventArgs e)
    {
      // Paint can occur before SetForm has supplied a form.
      if (reportForm == null)
      {
        return;
      }

      Graphics g = e.Graphics;
      Pen largeGridPen = new Pen(reportForm.LargeGridColor);
      Pen smallGridPen = new Pen(reportForm.SmallGridColor);

      // 用紙サイズをあらわす矩形
      Rectangle paperRectangle = new Rectangle(reportFormDrawing.DataToClientPoint(g, new PointF(0.0f, 0.0f)), reportFormDrawing.InchToClientSize(g, reportForm.PaperSize - reportForm.Margin.Size));

      // 横線を描く
      for (int inch = 1; ; inch++)
      {
        // Grid lines start at data coordinate 1 and step by one unit. The loop stops at the first
        // line at or past the bottom of the paper-minus-margin rectangle. Every fifth line uses
        // the large grid pen.
        int y = reportFormDrawing.DataToClientPoint(g, new PointF(0.0f, inch)).Y;
        if (y >= paperRectangle.Bottom)
        {
          break;
        }
        g.DrawLine(inch % 5 == 0 ? largeGridPen : smallGridPen, paperRectangle.Left, y, paperRectangle.Right, y);
      }

      // 縦線を描く
      for (int inch = 1; ; inch++)
      {
        // The same stepping applies horizontally, stopping at the right edge of the paper
        // rectangle.
        int x = reportFormDrawing.DataToClientPoint(g, new PointF(inch, 0.0f)).X;
        if (x >= paperRectangle.Right)
        {
          break;
        }
        g.DrawLine(inch % 5 == 0 ? largeGridPen : smallGridPen, x, paperRectangle.Top, x, paperRectangle.Bottom);
      }

      // 用紙枠線を描く
      g.DrawRectangle(Pens.Blue, paperRectangle);

      // 帳票項目を描く
      foreach (ReportFormItem item in reportForm.FormItemList)
      {
        // Items are painted in list order, so later items cover earlier ones; the z-order menu
        // items and the paste and create paths depend on this.
        reportFormDrawing.DrawItem(g, item);
      }

      // 新規項目の枠線を描く
      if (dragMode == DragMode.New)
      {
        // A press without movement leaves the size empty, so no gray outline is drawn yet.
        if (!newItem.Size.IsEmpty)
        {
          DrawFrame(g, newItem, Color.Gray);
        }
      }

      // 選択枠線を描く
      bool overSelect = false;
      // overSelect records whether the hovered item is also selected, so its blue hover frame does
      // not overdraw the red selection frame.
      foreach (ReportFormItem item in selectedItems)
      {
        DrawFrame(g, item, Color.Red);
        if (item == cursorItem)
        {
          overSelect = true;
        }
      }
      // カーソル位置の枠線を描く
      if (cursorItem != null && !overSelect)
      {
        DrawFrame(g, cursorItem, Color.Blue);
      }

      // 矩形選択枠線を描く
      if (dragMode == DragMode.Select && !selectRectangle.IsEmpty)
      {
        // Drawn last so the selection rectangle stays visible above every item.
        g.DrawRectangle(Pens.Gray, selectRectangle);
      }
    }    

    ///////////////////////////////////////////////////////////////////////
    // マウスボタン押下イベント
    private void paperPanel_MouseDown(object sender, MouseEventArgs e)
    {
      downPoint = e.Location;

      // The right button only opens the context menu. Selection and dragMode are left untouched so
      // the menu acts on the current selection.
      if (e.Button == MouseButtons.Right)
      {
        return;
      }

      Graphics g = CreateGraphics();

      // In select mode a press either grabs the hovered item or starts rectangle selection; any
      // other tool starts a new item.
      if (selectRadioButton.Checked)
      {
        // cursorItem is kept up to date by MouseMove, so a press on it starts a drag without
        // another hit test here.
        if (cursorItem != null)
        {
          // カーソル位置にある項目が選択されていなければ、選択中のものを削除して、カーソル位置にある項目を選択する
          bool selected = false;
          foreach (ReportFormItem item in selectedItems)
          {
            if (item == cursorItem)
            {
              selected = true;
              break;
            }
          }
          // Pressing an unselected item replaces the selection with that item and forces a move,
          // since any handle index from hovering belonged to another item.
          if (!selected)
          {
            // 選択中の枠線をクリアする
            foreach (ReportFormItem item in selectedItems)
            {
              RedrawFrame(g, item);
            }
            selectedItems.Clear();

            // カーソル位置を選択項目に追加する
            selectedItems.Add(cursorItem);
            propertyEdit.SetFormItem(cursorItem);
            RedrawFrame(g, cursorItem);

            selectedAction = 8;
          }

          // ２つ以上の項目を選択していたら移動する
          if (selectedItems.Count > 1)
          {
            selectedAction = 8;
          }

          // 移動とリサイズのための項目位置とサイズを記憶しておく
          foreach (ReportFormItem item in selectedItems)
          {
            // MouseMove computes each new geometry from this snapshot plus the total mouse offset
            // since the press, so rounding does not build up over many moves.
            item.OriginalLocation = item.Location;
            item.OriginalSize = item.Size;
          }

          // リサイズ(移動)開始
          dragMode = DragMode.Resize;
        }
        else
        {
          // 選択中の枠線をクリアする
          foreach (ReportFormItem item in selectedItems)
          {
            RedrawFrame(g, item);
          }
          // Pressing empty paper drops the selection before the rubber band starts.
          selectedItems.Clear();
          propertyEdit.SetFormItem(null);

          // 矩形範囲選択開始
          dragMode = DragMode.Select;
          // A zero-size rectangle at the press point; MouseMove widens it and Paint ignores it
          // while it is empty.
          selectRectangle = new Rectangle(e.X, e.Y, 0, 0);
        }
      }
      else
      {
        // 選択中の枠線をクリアする
        foreach (ReportFormItem item in selectedItems)
        {
          // Choosing a creation tool and pressing always drops the current selection first.
          RedrawFrame(g, item);
        }
        selectedItems.Clear();

        // 項目新規作成開始
        int type = 0;
        // Type codes are picked by the checked tool button; 0 means no creation tool is checked,
        // for example none at all.
        if (textRadioButton.Checked)
          type = 2;
        if (lineRadioButton.Checked)
          type = 3;
        if (rectangleRadioButton.Checked)
          type = 4;        
        if (imageRadioButton.Checked)
          type = 6;
        if (barcodeRadioButton.Checked)
          type = 7;

        if (type != 0)
        {
          dragMode = DragMode.New;
          // The new item is not yet in FormItemList; Paint draws only its gray frame until MouseUp
          // decides whether to keep it.
          newItem = new ReportFormItem();
          newItem.Type = type;
          newItem.BackColorType = "指定色";
          // Defaults: a transparent background and black text, both of a directly specified color
          // type, so the color dialog's type matching leaves them alone.
          newItem.BackColor = Color.Transparent;
          newItem.ForeColorType = "指定色";
          newItem.ForeColor = Color.Black;
          newItem.Font = new Font("ＭＳ ゴシック", 11.25f);
          // The editor shows the item under construction; MouseMove refreshes its position and
          // size through OnMoveCurrentItem.
          propertyEdit.SetFormItem(newItem);
        }
        else
        {
          propertyEdit.SetFormItem(null);
        }
      }

      g.Dispose();
    }

    ///////////////////////////////////////////////////////////////////////
    // マウス移動イベント
    private void paperPanel_MouseMove(object sender, MouseEventArgs e)
    {
      Graphics g = CreateGraphics();

      // Hover tracking runs only while no drag is active and the select tool is on.
      if (dragMode == DragMode.None && selectRadioButton.Checked)
      {
        // 単一選択のときは、移動かリサイズを表示する
        if (selectedItems.Count == 1)
        {
          ReportFormItem item = selectedItems[0];
          Point locationPoint = reportFormDrawing.DataToClientPoint(g, item.Location);
          Point sizePoint = reportFormDrawing.DataToClientPoint(g, new PointF(item.Location.X + item.Size.Width, item.Location.Y + item.Size.Height));
          // The hit area is the item's client bounds grown by 2 pixels on each side. Corners at
          // (100,50) and (140,70) give a rectangle of (98,48,45,25), which by Contains covers x 98
          // to 142 and y 48 to 72.
          Rectangle rectangle = new Rectangle(locationPoint.X - 2, locationPoint.Y - 2, sizePoint.X - locationPoint.X + 5, sizePoint.Y - locationPoint.Y + 5);

          // 項目の枠線上にカーソルがあるとき
          if (rectangle.Contains(e.Location))
          {
            // Eight 5-pixel handle zones centred on the edges: 0 top-left, 1 top-right, 2
            // bottom-right, 3 bottom-left, 4 top, 5 bottom, 6 left, 7 right. The loop stops at the
            // first match, so corners win where they overlap edges.
            Rectangle[] direction = new Rectangle[8];
            direction[0] = new Rectangle(locationPoint.X - 2, locationPoint.Y - 2, 5, 5);
            direction[1] = new Rectangle(sizePoint.X - 2, locationPoint.Y - 2, 5, 5);
            direction[2] = new Rectangle(sizePoint.X - 2, sizePoint.Y - 2, 5, 5);
            direction[3] = new Rectangle(locationPoint.X - 2, sizePoint.Y - 2, 5, 5);
            direction[4] = new Rectangle(locationPoint.X - 2, locationPoint.Y - 2, sizePoint.X - locationPoint.X + 5, 5);
            direction[5] = new Rectangle(locationPoint.X - 2, sizePoint.Y - 2, sizePoint.X - locationPoint.X + 5, 5);
            direction[6] = new Rectangle(locationPoint.X - 2, locationPoint.Y - 2, 5, sizePoint.Y - locationPoint.Y + 5);
            direction[7] = new Rectangle(sizePoint.X - 2, locationPoint.Y - 2, 5, sizePoint.Y - locationPoint.Y + 5);

            // カーソルの種別(移動・リサイズ方向)を決める
            selectedAction = 8;
            for (int i = 0; i < 8; i++)
            {
              // A horizontal line (height 0) tests only the left and right handles 6 and 7; a
              // vertical one tests only 4 and 5. A zero-size line tests none and can only be
              // moved.
              if (item.Type == 3)
              {
                // 直線では線の方向以外のリサイズは判定しない
                if (item.Size.Height == 0 && i != 6 && i != 7)
                {
                  continue;
                }
                if (item.Size.Width == 0 && i != 4 && i != 5)
                {
                  continue;
                }
              }

              if (direction[i].Contains(e.Location))
              {
                selectedAction = i;
                break;
              }
            }
            // The cursor array index equals selectedAction, so the shape shows the pending action.
            paperPanel.Cursor = cursor[selectedAction];

            // カーソル位置項目が変わったら、目的を切り替える
            if (item != cursorItem)
            {
              RedrawFrame(g, cursorItem);  // 以前の項目の枠線を削除する
              cursorItem = item;
            }

            // Skips the general hit test and the drag blocks, which cannot apply while dragMode is
            // None.
            return;             // カーソル位置項目の処理をしたら終了する
          }
        }

        // カーソル位置項目が変わったら、目的を切り替える
        SetCursorItem(g, e.Location, false);
      }

      // The old outline is invalidated before the rectangle is recomputed, then the new outline is
      // invalidated; Paint draws only the current one.
      if (dragMode == DragMode.Select)
      {
        // 以前の矩形を削除する
        if (!selectRectangle.IsEmpty)
        {
          RedrawRectangle(selectRectangle);
        }

        // 新しい矩形を計算する
        selectRectangle = new Rectangle(Math.Min(downPoint.X, e.X), Math.Min(downPoint.Y, e.Y), Math.Abs(downPoint.X - e.X), Math.Abs(downPoint.Y - e.Y));

        // 矩形を表示する
        if (!selectRectangle.IsEmpty)
        {
          RedrawRectangle(selectRectangle);
        }
      }

      // リサイズ(移動する)とき
      if (dragMode == DragMode.Resize)
      {
        // 移動量を計算する
        PointF downPointF = reportFormDrawing.ClientToDataPoint(g, downPoint);
        // The offset is in data units and is measured from the press point, not from the previous
        // move event.
        PointF mmPointF = reportFormDrawing.ClientToDataPoint(g, e.Location);
        float diffX = mmPointF.X - downPointF.X;
        float diffY = mmPointF.Y - downPointF.Y;

        // For each item the old area is invalidated, the geometry is updated, then the new area is
        // invalidated, so Paint both clears and redraws.
        foreach (ReportFormItem item in selectedItems)
        {
          // 変更前の領域を再描画する
          RedrawItem(g, item);

          // リサイズ(移動)する
          switch (selectedAction)
          {
            // Top-left handle: that corner follows the mouse and the opposite corner stays fixed.
            // Location (1,1) and size (2,2) dragged by (0.5,0.5) become location (1.5,1.5) and
            // size (1.5,1.5).
            case 0:
              item.Location = new PointF(item.OriginalLocation.X + diffX, item.OriginalLocation.Y + diffY);
              item.Size = new SizeF(item.OriginalSize.Width - diffX, item.OriginalSize.Height - diffY);
              break;
            // Top-right handle: the top edge follows Y, the width grows with X, and the left edge
            // stays fixed.
            case 1:
              item.Location = new PointF(item.OriginalLocation.X, item.OriginalLocation.Y + diffY);
              item.Size = new SizeF(item.OriginalSize.Width + diffX, item.OriginalSize.Height - diffY);
              break;
            // Bottom-right handle: the location is unchanged and both sizes grow with the offset.
            case 2:
              item.Location = new PointF(item.OriginalLocation.X, item.OriginalLocation.Y);
              item.Size = new SizeF(item.OriginalSize.Width + diffX, item.OriginalSize.Height + diffY);
              break;
            // Bottom-left handle: the left edge follows X and the height grows with Y.
            case 3:
              item.Location = new PointF(item.OriginalLocation.X + diffX, item.OriginalLocation.Y);
              item.Size = new SizeF(item.OriginalSize.Width - diffX, item.OriginalSize.Height + diffY);
              break;
            // Top edge: only Y position and height change.
            case 4:
              item.Location = new PointF(item.OriginalLocation.X, item.OriginalLocation.Y + diffY);
              item.Size = new SizeF(item.OriginalSize.Width, item.OriginalSize.Height - diffY);
              break;
            case 5:
              item.Location = new PointF(item.OriginalLocation.X, item.OriginalLocation.Y);
              item.Size = new SizeF(item.OriginalSize.Width, item.OriginalSize.Height + diffY);
              break;
            // Left edge: only X position and width change.
            case 6:
              item.Location = new PointF(item.OriginalLocation.X + diffX, item.OriginalLocation.Y);
              item.Size = new SizeF(item.OriginalSize.Width - diffX, item.OriginalSize.Height);
              break;
            case 7:
              item.Location = new PointF(item.OriginalLocation.X, item.OriginalLocation.Y);
              item.Size = new SizeF(item.OriginalSize.Width + diffX, item.OriginalSize.Height);
              break;
            // Move: the location shifts and the size is left as it was.
            case 8:
              item.Location = new PointF(item.OriginalLocation.X + diffX, item.OriginalLocation.Y + diffY);
              break;
          }

          // 変更後を描画する
          RedrawItem(g, item);
        }

        // The property editor tracks only a single selected item.
        if (selectedItems.Count == 1)
        {
          propertyEdit.OnMoveCurrentItem();  // プロパティ編集で位置とサイズを表示する
        }
      }

      // 新規項目を描こうとしているとき
      if (dragMode == DragMode.New)
      {
        // リサイズした領域を再描画する(以前の枠線を消す)
        RedrawFrame(g, newItem);

        // 新規項目の位置と大きさを計算する
        PointF downPointF = reportFormDrawing.ClientToDataPoint(g, downPoint);
        PointF mmPointF = reportFormDrawing.ClientToDataPoint(g, e.Location);
        // Location is the smaller corner and size the absolute difference, so dragging up or left
        // works as well. A press at (3,3) moved to (1,2) gives location (1,2) and size (2,1).
        newItem.Location = new PointF(Math.Min(downPointF.X, mmPointF.X), Math.Min(downPointF.Y, mmPointF.Y));
        newItem.Size = new SizeF(Math.Abs(downPointF.X - mmPointF.X), Math.Abs(downPointF.Y - mmPointF.Y));

        // 新しい位置を象徴する枠線を描く
        RedrawFrame(g, newItem);

        // Refreshes the editor's position and size fields for newItem during the drag.
        propertyEdit.OnMoveCurrentItem();  // プロパティ編集で位置とサイズを表示する
      }

      g.Dispose();
    }

    ///////////////////////////////////////////////////////////////////////
    // マウスボタン解放イベント
    private void paperPanel_MouseUp(object sender, MouseEventArgs e)
    {
      Graphics g = CreateGraphics();

      // Finishes rectangle selection: the rubber band is erased and the selection is rebuilt from
      // what it encloses.
      if (dragMode == DragMode.Select)
      {
        // 枠選択を再描画する
        RedrawRectangle(selectRectangle);

        // 選択している項目を再描画する
        foreach (ReportFormItem item in selectedItems)
        {
          RedrawFrame(g, item);
        }
        selectedItems.Clear();

        // 選択枠に入っている項目枠を再選択する
        foreach (ReportFormItem item in reportForm.FormItemList)
        {
          Point locationPoint = reportFormDrawing.DataToClientPoint(g, item.Location);
          Point sizePoint = reportFormDrawing.DataToClientPoint(g, new PointF(item.Location.X + item.Size.Width, item.Location.Y + item.Size.Height));
          // An item is chosen only when both its client corners fall inside the rectangle, which
          // means it is fully enclosed. Contains excludes the right and bottom edges.
          if (selectRectangle.Contains(locationPoint) && selectRectangle.Contains(sizePoint))
          {
            selectedItems.Add(item);
          }
        }

        // 再選択した項目を再描画する
        foreach (ReportFormItem item in selectedItems)
        {
          RedrawFrame(g, item);
        }
        // The property editor shows the item only for a single selection.
        propertyEdit.SetFormItem(selectedItems.Count == 1 ? selectedItems[0] : null);
      }

      // リサイズ(移動する)とき
      if (dragMode == DragMode.Resize)
      {
        PointF downPointF = reportFormDrawing.ClientToDataPoint(g, downPoint);
        PointF mmPointF = reportFormDrawing.ClientToDataPoint(g, e.Location);
        // A release at the press point in data units counts as a click rather than a drag.
        if (downPointF == mmPointF)   // 移動していなければ
        {
          // A click bumps selectCount and calls SetCursorItem with true to bypass its keep-current
          // shortcut, so it picks the next stacked item. With hits A, B, C from the top, counts 1,
          // 2 and 3 give B, C and A.
          selectCount++;
          SetCursorItem(g, e.Location, true);
          // Re-runs the press logic so the new cursorItem becomes the selection; the Resize mode
          // it sets is cleared just below.
          paperPanel_MouseDown(sender, e);
        }
      }

      // 新規項目の描画が終わったとき
      if (dragMode == DragMode.New)
      {
        // Either dimension of 1 data unit or more is enough, so a flat horizontal or vertical line
        // is kept; smaller drags are dropped.
        if (newItem.Size.Width >= 1f || newItem.Size.Height >= 1f)  // サイズが１以上あれば(単なる矩形クリックではなければ)
        {
          // Appended last, so the new item draws on top.
          reportForm.FormItemList.Add(newItem);  // 印刷イメージに項目を確定する

          // 選択中の枠線を削除する
          foreach (ReportFormItem item in selectedItems)
          {
            RedrawFrame(g, item);
          }
          selectedItems.Clear();

          // 新規項目を選択状態にする
          selectedItems.Add(newItem);
          propertyEdit.SetFormItem(newItem);
          RedrawFrame(g, newItem);
          // Invalidates both the outline and the stroked area so Paint draws the committed item
          // and its red frame.
          RedrawItem(g, newItem);

          // 選択ラジオボタンをオンにして、選択状態に戻す
          selectRadioButton.Checked = true;
          selectRadioButton.Focus();
        }
        else    // サイズが小さい場合
        {
          // The undersized item is never added to the form and is dropped at the next press.
          propertyEdit.SetFormItem(null);
        }
      }

      // Every release ends the drag, including the Resize state set by the re-run press above.
      dragMode = DragMode.None;
      g.Dispose();
    }

    ///////////////////////////////////////////////////////////////////////
    // 選択ラジオボタンのチェック変更イベント
    private void selectRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      // Shared CheckedChanged handler for all six tool buttons: checked buttons show image 1,
      // unchecked ones image 0.
      selectRadioButton.ImageIndex = selectRadioButton.Checked ? 1 : 0;
      textRadioButton.ImageIndex = textRadioButton.Checked ? 1 : 0;
      lineRadioButton.ImageIndex = lineRadioButton.Checked ? 1 : 0;
      rectangleRadioButton.ImageIndex = rectangleRadioButton.Checked ? 1 : 0;
      imageRadioButton.ImageIndex = imageRadioButton.Checked ? 1 : 0;
      barcodeRadioButton.ImageIndex = barcodeRadioButton.Checked ? 1 : 0;
    }

    ///////////////////////////////////////////////////////////////////////
    // リサイズ開始時イベント
    private void propertyEdit_BeginResize(object sender, EventArgs e)
    {
      Graphics g = CreateGraphics();
      // The current area is invalidated before the editor changes the geometry; ValueChanged then
      // invalidates the new area. Both handlers expect at least one selected item.
      RedrawItem(g, selectedItems[0]);
      g.Dispose();
    }

    ///////////////////////////////////////////////////////////////////////
    // プロパティエディタ値変更イベント
    private void propertyEdit_ValueChanged(object sender, EventArgs e)
    {
      Graphics g = CreateGraphics();
      RedrawItem(g, selectedItems[0]);
      g.Dispose();
    }
    
    ///////////////////////////////////////////////////////////////////////
    // カーソル位置項目をセットする
    private void SetCursorItem(Graphics g, Point point, bool newItem)
    {
      // 現在のカーソル位置項目内を指している場合は、何もしない
      if (!newItem && cursorItem != null)
      {
        // The current hover item is kept while the pointer stays within its bounds, so moving over
        // overlapping items does not flip the choice. The bool parameter bypasses this for a
        // click.
        Point locationPoint = reportFormDrawing.DataToClientPoint(g, cursorItem.Location);
        Point sizePoint = reportFormDrawing.DataToClientPoint(g, new PointF(cursorItem.Location.X + cursorItem.Size.Width, cursorItem.Location.Y + cursorItem.Size.Height));
        // The bounds grow by 1 pixel on the left and top and by 2 on the right and bottom, which
        // includes the far edge pixel.
        Rectangle rectangle = new Rectangle(locationPoint.X - 1, locationPoint.Y - 1, sizePoint.X - locationPoint.X + 3, sizePoint.Y - locationPoint.Y + 3);
        if (rectangle.Contains(point))
        {
          return;
        }
      }

      // Hits are collected topmost first, because the loop runs backwards over FormItemList.
      List<ReportFormItem> hitItemList = new List<ReportFormItem>();
      for (int i = reportForm.FormItemList.Count - 1; i >= 0; i--)   // 上にあるのは後ろの項目なので、逆順に調べる
      {
        ReportFormItem item = reportForm.FormItemList[i];
        Point locationPoint = reportFormDrawing.DataToClientPoint(g, item.Location);
        Point sizePoint = reportFormDrawing.DataToClientPoint(g, new PointF(item.Location.X + item.Size.Width, item.Location.Y + item.Size.Height));
        Rectangle rectangle = new Rectangle(locationPoint.X - 1, locationPoint.Y - 1, sizePoint.X - locationPoint.X + 3, sizePoint.Y - locationPoint.Y + 3);
        if (rectangle.Contains(point))
        {
          hitItemList.Add(item);
        }        
      }

      ReportFormItem newCursorItem = null;
      if (hitItemList.Count > 0)
      {
        // selectCount selects among the stacked hits; before any click it is 0, which picks the
        // topmost.
        newCursorItem = hitItemList[selectCount % hitItemList.Count];
      }

      // カーソル位置項目が変わったら描き直す
      if (newCursorItem != cursorItem)
      {
        // Both the old and the new frames are invalidated; RedrawFrame ignores null, which covers
        // hovering onto or off empty paper.
        RedrawFrame(g, cursorItem);
        cursorItem = newCursorItem;
        RedrawFrame(g, cursorItem);
      }

      // Outside the single-selection handle logic, any hovered item shows the move cursor.
      paperPanel.Cursor = cursorItem != null ? Cursors.SizeAll : Cursors.Default;
    }

    ///////////////////////////////////////////////////////////////////////
    // 項目を再描画する
    private void RedrawItem(Graphics g, ReportFormItem item)
    {
      if (item == null)  // 項目がなければ何もしない
      {
        return;
      }

      // 反復回数だけ再描画する
      for (int i = 0; i < item.RepeatTime; i++)
      {
        // 再描画する矩形を計算する
        Point point = reportFormDrawing.DataToClientPoint(g, new PointF(item.Location.X + item.RepeatSize.Width * i, item.Location.Y + item.RepeatSize.Height * i));
        // One region is invalidated per repeat copy, each offset by RepeatSize times its index; a
        // RepeatTime of 0 or less invalidates nothing.
        Point sizePoint = reportFormDrawing.DataToClientPoint(g, new PointF(item.Location.X + item.Size.Width + item.RepeatSize.Width * i, item.Location.Y + item.Size.Height + item.RepeatSize.Height * i));
        // The margin is the stroke thickness in pixels plus 1, so strokes that straddle the bounds
        // are repainted too. A thickness of 2 pixels grows the rectangle by 3 on each side.
        int pen = reportFormDrawing.InchToClientPixel(g, item.Thickness) + 1;
        Rectangle rectangle = new Rectangle(point.X - pen, point.Y - pen, sizePoint.X - point.X + pen * 2, sizePoint.Y - point.Y + pen * 2);
        paperPanel.Invalidate(rectangle);
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // 枠線を描く
    private void DrawFrame(Graphics g, ReportFormItem item, Color color)
    {
      Point point = reportFormDrawing.DataToClientPoint(g, item.Location);
      Point sizePoint = reportFormDrawing.DataToClientPoint(g, new PointF(item.Location.X + item.Size.Width, item.Location.Y + item.Size.Height));

      // A pen of width 0 draws one pixel wide in GDI+, whatever the transform.
      Pen pen = new Pen(color, 0.0f);
      // Items with zero extent on one axis, such as straight lines, get a line instead of a flat
      // rectangle.
      if (point.X == sizePoint.X || point.Y == sizePoint.Y)   // 横線または縦線
      {
        g.DrawLine(pen, point, sizePoint);
      }
      else
      {
        Rectangle rectangle = new Rectangle(point.X, point.Y, sizePoint.X - point.X, sizePoint.Y - point.Y);
        g.DrawRectangle(pen, rectangle);
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // 枠線を再描画する
    private void RedrawFrame(Graphics g, ReportFormItem item)
    {
      if (item == null)
      {
        return;
      }

      Point point = reportFormDrawing.DataToClientPoint(g, item.Location);
      Point pointSize = reportFormDrawing.DataToClientPoint(g, new PointF(item.Location.X + item.Size.Width, item.Location.Y + item.Size.Height));
      // Only the outline strips are invalidated, not the interior, which keeps repainting light
      // while hovering and selecting.
      RedrawRectangle(new Rectangle(point.X, point.Y, pointSize.X - point.X, pointSize.Y - point.Y));
    }

    ///////////////////////////////////////////////////////////////////////
    // 矩形部分を再描画する
    public void RedrawRectangle(Rectangle rectangle)
    {
      // Four strips, each 1 pixel wide, for the top, right, bottom and left edges. The extra 1
      // covers the far edge pixel that DrawRectangle paints. For (10,10,20,5) the top strip spans
      // x 10 to 30 at y 10, and the right strip spans y 10 to 15 at x 30.
      paperPanel.Invalidate(new Rectangle(rectangle.Left, rectangle.Top, rectangle.Width + 1, 1));
      paperPanel.Invalidate(new Rectangle(rectangle.Right, rectangle.Top, 1, rectangle.Height + 1));
      paperPanel.Invalidate(new Rectangle(rectangle.Left, rectangle.Bottom, rectangle.Width + 1, 1));
      paperPanel.Invalidate(new Rectangle(rectangle.Left, rectangle.Top, 1, rectangle.Height + 1));
    }
      
    ///////////////////////////////////////////////////////////////////////
    // テスト設定をセットする
    private void SetTestSetup(Variables reportVariables)
    {
      // 初期設定
      reportVariables.RestoreValues();

      // 選択されているテスト設定の変数値をセットする
      TestSetup testSetup = reportForm.TestSetupList[testSetupComboBox.SelectedIndex];
      // Parse returns null when the conversion fails.
      object testValue;
      // Every variable is checked against every test value by name; the inner loop stops at the
      // first match.
      foreach (Variable reportVariable in reportVariables)
      {
        foreach (TestValue testSetupValue in testSetup.TestValueList)
        {
          // String == compares ordinally, so names must match exactly, including case.
          if (testSetupValue.Name == reportVariable.Name)
          {
            // Test values are stored as strings and converted to the type of the variable's
            // restored value. A value that fails to convert leaves the restored default in place.
            // Only the first test value whose name matches is used.
            testValue = Parse(reportVariable.Value.GetType(), testSetupValue.Value);

            if (testValue == null)
            {
              break;
            }
            // Assigned only after a successful conversion.
            reportVariable.Value = testValue;
            break;
          }
        }
      }
    }

    ///////////////////////////////////////////////////////////////////////
    // 解析する
    private object Parse(Type type, string s)
    {
      // Returns a value of exactly the requested type, or null when the type is not one of string,
      // decimal, DateTime and bool, or when the text does not parse. The TryParse calls use the
      // current culture. For bool, "True" and "false" parse but "1" does not.
      if (type == typeof(String))
      {
        // Strings pass through unchanged, including empty ones.
        return s;
      }

      decimal decimalValue;
      if (type == typeof(decimal) && decimal.TryParse(s, out decimalValue))
      {
        return decimalValue;
      }

      DateTime dateTimeValue;
      if (type == typeof(DateTime) && DateTime.TryParse(s, out dateTimeValue))
      {
        return dateTimeValue;
      }

      bool boolValue;
      if (type == typeof(bool) && bool.TryParse(s, out boolValue))
      {
        return boolValue;
      }

      return null;
    }      

    #region コンポーネント デザイナで生成されたコード

    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
      // components owns the image list and the context menu strip created with it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFormEdit));
      this.rightPanel = new System.Windows.Forms.Panel();
      this.propertyEdit = new MapleReport.PropertyEdit();
      this.barcodeRadioButton = new System.Windows.Forms.RadioButton();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.imageRadioButton = new System.Windows.Forms.RadioButton();
      this.rectangleRadioButton = new System.Windows.Forms.RadioButton();
      this.lineRadioButton = new System.Windows.Forms.RadioButton();
      this.textRadioButton = new System.Windows.Forms.RadioButton();
      this.selectRadioButton = new System.Windows.Forms.RadioButton();
      this.propertyToolStrip = new System.Windows.Forms.ToolStrip();
      this.printButton = new System.Windows.Forms.ToolStripDropDownButton();
      this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.previewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.drawToolStrip = new System.Windows.Forms.ToolStrip();
      this.zoomOutButton = new System.Windows.Forms.ToolStripButton();
      this.zoomInButton = new System.Windows.Forms.ToolStripButton();
      this.removeItemButton = new System.Windows.Forms.ToolStripButton();
      this.paperButton = new System.Windows.Forms.ToolStripButton();
      this.optionSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.optionButton = new System.Windows.Forms.ToolStripButton();
      this.colorSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.colorButton = new System.Windows.Forms.ToolStripButton();
      this.pageSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.pageLabel = new System.Windows.Forms.ToolStripLabel();
      this.startPageButton = new System.Windows.Forms.ToolStripButton();
      this.endPageButton = new System.Windows.Forms.ToolStripButton();
      this.testSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.testSetupLabel = new System.Windows.Forms.ToolStripLabel();
      this.testSetupComboBox = new System.Windows.Forms.ToolStripComboBox();
      this.testSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.testSetupButton = new System.Windows.Forms.ToolStripSplitButton();
      this.addSetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.modifySetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deleteSetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.paperPanel = new System.Windows.Forms.Panel();
      this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.moveFrontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.moveBackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.removeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.workPanel = new System.Windows.Forms.Panel();
      this.printDocument = new System.Drawing.Printing.PrintDocument();
      this.rightPanel.SuspendLayout();
      this.propertyToolStrip.SuspendLayout();
      this.drawToolStrip.SuspendLayout();
      this.contextMenuStrip.SuspendLayout();
      this.workPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // rightPanel
      // 
      this.rightPanel.Controls.Add(this.propertyEdit);
      this.rightPanel.Controls.Add(this.barcodeRadioButton);
      this.rightPanel.Controls.Add(this.imageRadioButton);
      this.rightPanel.Controls.Add(this.rectangleRadioButton);
      this.rightPanel.Controls.Add(this.lineRadioButton);
      this.rightPanel.Controls.Add(this.textRadioButton);
      this.rightPanel.Controls.Add(this.selectRadioButton);
      this.rightPanel.Controls.Add(this.propertyToolStrip);
      this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
      this.rightPanel.Location = new System.Drawing.Point(930, 0);
      this.rightPanel.Name = "rightPanel";
      this.rightPanel.Size = new System.Drawing.Size(266, 480);
      this.rightPanel.TabIndex = 1;
      // 
      // propertyEdit
      // 
      this.propertyEdit.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
      this.propertyEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.propertyEdit.Location = new System.Drawing.Point(0, 157);
      this.propertyEdit.Name = "propertyEdit";
      this.propertyEdit.Size = new System.Drawing.Size(266, 323);
      this.propertyEdit.TabIndex = 7;
      this.propertyEdit.BeginResize += new System.EventHandler(this.propertyEdit_BeginResize);
      this.propertyEdit.ValueChanged += new System.EventHandler(this.propertyEdit_ValueChanged);
      // 
      // barcodeRadioButton
      // 
      this.barcodeRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.barcodeRadioButton.AutoSize = true;
      this.barcodeRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.barcodeRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.barcodeRadioButton.ImageIndex = 0;
      this.barcodeRadioButton.ImageList = this.imageList;
      this.barcodeRadioButton.Location = new System.Drawing.Point(0, 135);
      this.barcodeRadioButton.Name = "barcodeRadioButton";
      this.barcodeRadioButton.Size = new System.Drawing.Size(266, 22);
      this.barcodeRadioButton.TabIndex = 6;
      this.barcodeRadioButton.Text = "バーコード";
      this.barcodeRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.barcodeRadioButton.UseVisualStyleBackColor = true;
      this.barcodeRadioButton.CheckedChanged += new System.EventHandler(this.selectRadioButton_CheckedChanged);
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
      this.imageList.Images.SetKeyName(0, "Checkbox2.bmp");
      this.imageList.Images.SetKeyName(1, "Checkbox1.bmp");
      // 
      // imageRadioButton
      // 
      this.imageRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.imageRadioButton.AutoSize = true;
      this.imageRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.imageRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.imageRadioButton.ImageIndex = 0;
      this.imageRadioButton.ImageList = this.imageList;
      this.imageRadioButton.Location = new System.Drawing.Point(0, 113);
      this.imageRadioButton.Name = "imageRadioButton";
      this.imageRadioButton.Size = new System.Drawing.Size(266, 22);
      this.imageRadioButton.TabIndex = 5;
      this.imageRadioButton.Text = "イメージ";
      this.imageRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.imageRadioButton.UseVisualStyleBackColor = true;
      this.imageRadioButton.CheckedChanged += new System.EventHandler(this.selectRadioButton_CheckedChanged);
      // 
      // rectangleRadioButton
      // 
      this.rectangleRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.rectangleRadioButton.AutoSize = true;
      this.rectangleRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.rectangleRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.rectangleRadioButton.ImageIndex = 0;
      this.rectangleRadioButton.ImageList = this.imageList;
      this.rectangleRadioButton.Location = new System.Drawing.Point(0, 91);
      this.rectangleRadioButton.Name = "rectangleRadioButton";
      this.rectangleRadioButton.Size = new System.Drawing.Size(266, 22);
      this.rectangleRadioButton.TabIndex = 4;
      this.rectangleRadioButton.Text = "矩形";
      this.rectangleRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.rectangleRadioButton.UseVisualStyleBackColor = true;
      this.rectangleRadioButton.CheckedChanged += new System.EventHandler(this.selectRadioButton_CheckedChanged);
      // 
      // lineRadioButton
      // 
      this.lineRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.lineRadioButton.AutoSize = true;
      this.lineRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.lineRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lineRadioButton.ImageIndex = 0;
      this.lineRadioButton.ImageList = this.imageList;
      this.lineRadioButton.Location = new System.Drawing.Point(0, 69);
      this.lineRadioButton.Name = "lineRadioButton";
      this.lineRadioButton.Size = new System.Drawing.Size(266, 22);
      this.lineRadioButton.TabIndex = 3;
      this.lineRadioButton.Text = "直線";
      this.lineRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.lineRadioButton.UseVisualStyleBackColor = true;
      this.lineRadioButton.CheckedChanged += new System.EventHandler(this.selectRadioButton_CheckedChanged);
      // 
      // textRadioButton
      // 
      this.textRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.textRadioButton.AutoSize = true;
      this.textRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.textRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.textRadioButton.ImageIndex = 0;
      this.textRadioButton.ImageList = this.imageList;
      this.textRadioButton.Location = new System.Drawing.Point(0, 47);
      this.textRadioButton.Name = "textRadioButton";
      this.textRadioButton.Size = new System.Drawing.Size(266, 22);
      this.textRadioButton.TabIndex = 2;
      this.textRadioButton.Text = "文字";
      this.textRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.textRadioButton.UseVisualStyleBackColor = true;
      this.textRadioButton.CheckedChanged += new System.EventHandler(this.selectRadioButton_CheckedChanged);
      // 
      // selectRadioButton
      // 
      this.selectRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.selectRadioButton.AutoSize = true;
      this.selectRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.selectRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.selectRadioButton.ImageIndex = 0;
      this.selectRadioButton.ImageList = this.imageList;
      this.selectRadioButton.Location = new System.Drawing.Point(0, 25);
      this.selectRadioButton.Name = "selectRadioButton";
      this.selectRadioButton.Size = new System.Drawing.Size(266, 22);
      this.selectRadioButton.TabIndex = 1;
      this.selectRadioButton.Text = "選択";
      this.selectRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.selectRadioButton.UseVisualStyleBackColor = true;
      this.selectRadioButton.CheckedChanged += new System.EventHandler(this.selectRadioButton_CheckedChanged);
      // 
      // propertyToolStrip
      // 
      this.propertyToolStrip.BackColor = System.Drawing.Color.FromArgb(241, 251, 254);
      this.propertyToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.propertyToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printButton});
      this.propertyToolStrip.Location = new System.Drawing.Point(0, 0);
      this.propertyToolStrip.Name = "propertyToolStrip";
      this.propertyToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.propertyToolStrip.Size = new System.Drawing.Size(266, 25);
      this.propertyToolStrip.TabIndex = 0;
      this.propertyToolStrip.Text = "toolStrip1";
      // 
      // printButton
      // 
      this.printButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.printButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.printButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printMenuItem,
            this.previewMenuItem});
      this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("printButton.Image")));
      this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.printButton.Name = "printButton";
      this.printButton.Size = new System.Drawing.Size(29, 22);
      this.printButton.Text = "印刷";
      // 
      // printMenuItem
      // 
      this.printMenuItem.Name = "printMenuItem";
      this.printMenuItem.Size = new System.Drawing.Size(140, 22);
      this.printMenuItem.Text = "印刷";
      this.printMenuItem.Click += new System.EventHandler(this.printMenuItem_Click);
      // 
      // previewMenuItem
      // 
      this.previewMenuItem.Name = "previewMenuItem";
      this.previewMenuItem.Size = new System.Drawing.Size(140, 22);
      this.previewMenuItem.Text = "印刷プレビュー";
      this.previewMenuItem.Click += new System.EventHandler(this.printMenuItem_Click);
      // 
      // drawToolStrip
      // 
      this.drawToolStrip.BackColor = System.Drawing.Color.FromArgb(241, 251, 254);
      this.drawToolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.drawToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.drawToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomOutButton,
            this.zoomInButton,
            this.removeItemButton,
            this.paperButton,
            this.optionSeparator,
            this.optionButton,
            this.colorSeparator,
            this.colorButton,
            this.pageSeparator,
            this.pageLabel,
            this.startPageButton,
            this.endPageButton,
            this.testSeparator,
            this.testSetupLabel,
            this.testSetupComboBox,
            this.testSeparator2,
            this.testSetupButton});
      this.drawToolStrip.Location = new System.Drawing.Point(0, 0);
      this.drawToolStrip.Name = "drawToolStrip";
      this.drawToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.drawToolStrip.Size = new System.Drawing.Size(930, 25);
      this.drawToolStrip.TabIndex = 0;
      this.drawToolStrip.Text = "toolStrip1";
      // 
      // zoomOutButton
      // 
      this.zoomOutButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.zoomOutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zoomOutButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutButton.Image")));
      this.zoomOutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.zoomOutButton.Name = "zoomOutButton";
      this.zoomOutButton.Size = new System.Drawing.Size(23, 22);
      this.zoomOutButton.Text = "縮小表示";
      this.zoomOutButton.Click += new System.EventHandler(this.zoomOutButton_Click);
      // 
      // zoomInButton
      // 
      this.zoomInButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.zoomInButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zoomInButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomInButton.Image")));
      this.zoomInButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.zoomInButton.Name = "zoomInButton";
      this.zoomInButton.Size = new System.Drawing.Size(23, 22);
      this.zoomInButton.Text = "拡大表示";
      this.zoomInButton.Click += new System.EventHandler(this.zoomInButton_Click);
      // 
      // removeItemButton
      // 
      this.removeItemButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.removeItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.removeItemButton.Image = ((System.Drawing.Image)(resources.GetObject("removeItemButton.Image")));
      this.removeItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.removeItemButton.Name = "removeItemButton";
      this.removeItemButton.Size = new System.Drawing.Size(23, 22);
      this.removeItemButton.Text = "項目を削除";
      this.removeItemButton.Click += new System.EventHandler(this.removeMenuItem_Click);
      // 
      // paperButton
      // 
      this.paperButton.Image = ((System.Drawing.Image)(resources.GetObject("paperButton.Image")));
      this.paperButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.paperButton.Name = "paperButton";
      this.paperButton.Size = new System.Drawing.Size(75, 22);
      this.paperButton.Text = "用紙設定";
      this.paperButton.Click += new System.EventHandler(this.paperButton_Click);
      // 
      // optionSeparator
      // 
      this.optionSeparator.Name = "optionSeparator";
      this.optionSeparator.Size = new System.Drawing.Size(6, 25);
      // 
      // optionButton
      // 
      this.optionButton.Image = ((System.Drawing.Image)(resources.GetObject("optionButton.Image")));
      this.optionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.optionButton.Name = "optionButton";
      this.optionButton.Size = new System.Drawing.Size(94, 22);
      this.optionButton.Text = "オプション設定";
      this.optionButton.Click += new System.EventHandler(this.optionButton_Click);
      // 
      // colorSeparator
      // 
      this.colorSeparator.Name = "colorSeparator";
      this.colorSeparator.Size = new System.Drawing.Size(6, 25);
      // 
      // colorButton
      // 
      this.colorButton.Image = ((System.Drawing.Image)(resources.GetObject("colorButton.Image")));
      this.colorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.colorButton.Name = "colorButton";
      this.colorButton.Size = new System.Drawing.Size(63, 22);
      this.colorButton.Text = "色設定";
      this.colorButton.Click += new System.EventHandler(this.colorButton_Click);
      // 
      // pageSeparator
      // 
      this.pageSeparator.Name = "pageSeparator";
      this.pageSeparator.Size = new System.Drawing.Size(6, 25);
      this.pageSeparator.Visible = false;
      // 
      // pageLabel
      // 
      this.pageLabel.Name = "pageLabel";
      this.pageLabel.Size = new System.Drawing.Size(43, 22);
      this.pageLabel.Text = "頁位置";
      this.pageLabel.Visible = false;
      // 
      // startPageButton
      // 
      this.startPageButton.Image = ((System.Drawing.Image)(resources.GetObject("startPageButton.Image")));
      this.startPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.startPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.startPageButton.Name = "startPageButton";
      this.startPageButton.Size = new System.Drawing.Size(59, 22);
      this.startPageButton.Text = "先頭頁";
      this.startPageButton.Visible = false;
      // 
      // endPageButton
      // 
      this.endPageButton.Image = ((System.Drawing.Image)(resources.GetObject("endPageButton.Image")));
      this.endPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.endPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.endPageButton.Name = "endPageButton";
      this.endPageButton.Size = new System.Drawing.Size(59, 22);
      this.endPageButton.Text = "末尾頁";
      this.endPageButton.Visible = false;
      // 
      // testSeparator
      // 
      this.testSeparator.Name = "testSeparator";
      this.testSeparator.Size = new System.Drawing.Size(6, 25);
      // 
      // testSetupLabel
      // 
      this.testSetupLabel.Name = "testSetupLabel";
      this.testSetupLabel.Size = new System.Drawing.Size(57, 22);
      this.testSetupLabel.Text = "テスト設定";
      // 
      // testSetupComboBox
      // 
      this.testSetupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.testSetupComboBox.Items.AddRange(new object[] {
            "無条件"});
      this.testSetupComboBox.Name = "testSetupComboBox";
      this.testSetupComboBox.Size = new System.Drawing.Size(140, 25);
      this.testSetupComboBox.SelectedIndexChanged += new System.EventHandler(this.testSetupComboBox_SelectedIndexChanged);
      // 
      // testSeparator2
      // 
      this.testSeparator2.Name = "testSeparator2";
      this.testSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // testSetupButton
      // 
      this.testSetupButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.testSetupButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addSetupMenuItem,
            this.modifySetupMenuItem,
            this.deleteSetupMenuItem});
      this.testSetupButton.Image = ((System.Drawing.Image)(resources.GetObject("testSetupButton.Image")));
      this.testSetupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.testSetupButton.Name = "testSetupButton";
      this.testSetupButton.Size = new System.Drawing.Size(32, 22);
      this.testSetupButton.Text = "テスト設定編集";
      // 
      // addSetupMenuItem
      // 
      this.addSetupMenuItem.Name = "addSetupMenuItem";
      this.addSetupMenuItem.Size = new System.Drawing.Size(152, 22);
      this.addSetupMenuItem.Text = "新規設定";
      this.addSetupMenuItem.Click += new System.EventHandler(this.addTestSetupMenuItem_Click);
      // 
      // modifySetupMenuItem
      // 
      this.modifySetupMenuItem.Name = "modifySetupMenuItem";
      this.modifySetupMenuItem.Size = new System.Drawing.Size(152, 22);
      this.modifySetupMenuItem.Text = "設定変更";
      this.modifySetupMenuItem.Click += new System.EventHandler(this.modifyTestSetupMenuItem_Click);
      // 
      // deleteSetupMenuItem
      // 
      this.deleteSetupMenuItem.Name = "deleteSetupMenuItem";
      this.deleteSetupMenuItem.Size = new System.Drawing.Size(152, 22);
      this.deleteSetupMenuItem.Text = "設定削除";
      this.deleteSetupMenuItem.Click += new System.EventHandler(this.deleteTestSetupMenuItem_Click);
      // 
      // paperPanel
      // 
      this.paperPanel.BackColor = System.Drawing.Color.White;
      this.paperPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.paperPanel.ContextMenuStrip = this.contextMenuStrip;
      this.paperPanel.Location = new System.Drawing.Point(124, 22);
      this.paperPanel.Name = "paperPanel";
      this.paperPanel.Size = new System.Drawing.Size(287, 323);
      this.paperPanel.TabIndex = 0;
      this.paperPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.paperPanel_Paint);
      this.paperPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.paperPanel_MouseDown);
      this.paperPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.paperPanel_MouseMove);
      this.paperPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.paperPanel_MouseUp);
      // 
      // contextMenuStrip
      // 
      this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveFrontMenuItem,
            this.moveBackMenuItem,
            this.toolStripSeparator3,
            this.cutMenuItem,
            this.copyMenuItem,
            this.pasteMenuItem,
            this.removeMenuItem});
      this.contextMenuStrip.Name = "contextMenuStrip";
      this.contextMenuStrip.Size = new System.Drawing.Size(156, 142);
      // 
      // moveFrontMenuItem
      // 
      this.moveFrontMenuItem.Name = "moveFrontMenuItem";
      this.moveFrontMenuItem.Size = new System.Drawing.Size(155, 22);
      this.moveFrontMenuItem.Text = "最前面へ移動";
      this.moveFrontMenuItem.Click += new System.EventHandler(this.moveFrontMenuItem_Click);
      // 
      // moveBackMenuItem
      // 
      this.moveBackMenuItem.Name = "moveBackMenuItem";
      this.moveBackMenuItem.Size = new System.Drawing.Size(155, 22);
      this.moveBackMenuItem.Text = "最背面へ移動";
      this.moveBackMenuItem.Click += new System.EventHandler(this.moveBackMenuItem_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(152, 6);
      // 
      // cutMenuItem
      // 
      this.cutMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutMenuItem.Image")));
      this.cutMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.cutMenuItem.Name = "cutMenuItem";
      this.cutMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
      this.cutMenuItem.Size = new System.Drawing.Size(155, 22);
      this.cutMenuItem.Text = "切り取り";
      this.cutMenuItem.Click += new System.EventHandler(this.cutMenuItem_Click);
      // 
      // copyMenuItem
      // 
      this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyMenuItem.Image")));
      this.copyMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.copyMenuItem.Name = "copyMenuItem";
      this.copyMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
      this.copyMenuItem.Size = new System.Drawing.Size(155, 22);
      this.copyMenuItem.Text = "コピー";
      this.copyMenuItem.Click += new System.EventHandler(this.copyMenuItem_Click);
      // 
      // pasteMenuItem
      // 
      this.pasteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteMenuItem.Image")));
      this.pasteMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.pasteMenuItem.Name = "pasteMenuItem";
      this.pasteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
      this.pasteMenuItem.Size = new System.Drawing.Size(155, 22);
      this.pasteMenuItem.Text = "貼り付け";
      this.pasteMenuItem.Click += new System.EventHandler(this.pasteMenuItem_Click);
      // 
      // removeMenuItem
      // 
      this.removeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeMenuItem.Image")));
      this.removeMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.removeMenuItem.Name = "removeMenuItem";
      this.removeMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
      this.removeMenuItem.Size = new System.Drawing.Size(155, 22);
      this.removeMenuItem.Text = "削除";
      this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
      // 
      // workPanel
      // 
      this.workPanel.AutoScroll = true;
      this.workPanel.AutoScrollMargin = new System.Drawing.Size(20, 20);
      this.workPanel.BackColor = System.Drawing.Color.FromArgb(224, 255, 224);
      this.workPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.workPanel.Controls.Add(this.paperPanel);
      this.workPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.workPanel.Location = new System.Drawing.Point(0, 25);
      this.workPanel.Name = "workPanel";
      this.workPanel.Size = new System.Drawing.Size(930, 455);
      this.workPanel.TabIndex = 2;
      // 
      // printDocument
      // 
      this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
      // 
      // ReportFormEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.workPanel);
      this.Controls.Add(this.drawToolStrip);
      this.Controls.Add(this.rightPanel);
      this.Name = "ReportFormEdit";
      this.Size = new System.Drawing.Size(1196, 480);
      this.rightPanel.ResumeLayout(false);
      this.rightPanel.PerformLayout();
      this.propertyToolStrip.ResumeLayout(false);
      this.propertyToolStrip.PerformLayout();
      this.drawToolStrip.ResumeLayout(false);
      this.drawToolStrip.PerformLayout();
      this.contextMenuStrip.ResumeLayout(false);
      this.workPanel.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private System.Windows.Forms.Panel rightPanel;
    /// <summary>
    /// Edits the current item's properties; its BeginResize and ValueChanged events trigger the
    /// redraws above.
    /// </summary>
    private PropertyEdit propertyEdit;
    private System.Windows.Forms.ToolStrip propertyToolStrip;
    private System.Windows.Forms.ToolStrip drawToolStrip;
    private System.Windows.Forms.ToolStripButton zoomOutButton;
    private System.Windows.Forms.ToolStripButton zoomInButton;
    private System.Windows.Forms.ToolStripButton removeItemButton;
    /// <summary>
    /// Every client coordinate in this class is in this panel. Its size follows the paper size
    /// times the magnification, inside the scrolling work panel.
    /// </summary>
    private System.Windows.Forms.Panel paperPanel;
    private System.Windows.Forms.RadioButton selectRadioButton;
    private System.Windows.Forms.RadioButton imageRadioButton;
    private System.Windows.Forms.RadioButton barcodeRadioButton;
    private System.Windows.Forms.RadioButton rectangleRadioButton;
    private System.Windows.Forms.RadioButton lineRadioButton;
    private System.Windows.Forms.RadioButton textRadioButton;
    private System.Windows.Forms.Panel workPanel;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem removeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem moveFrontMenuItem;
    private System.Windows.Forms.ToolStripMenuItem moveBackMenuItem;
    private System.Windows.Forms.ToolStripButton paperButton;
    private System.Windows.Forms.ToolStripSeparator colorSeparator;
    private System.Windows.Forms.ToolStripButton endPageButton;
    private System.Windows.Forms.ToolStripLabel pageLabel;
    private System.Windows.Forms.ToolStripSeparator pageSeparator;
    private System.Windows.Forms.ToolStripButton colorButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
    private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
    private System.Windows.Forms.ToolStripSeparator testSeparator;
    /// <summary>
    /// Only its PrintPage event is handled, and that renders a single page.
    /// </summary>
    private System.Drawing.Printing.PrintDocument printDocument;
    private System.Windows.Forms.ToolStripDropDownButton printButton;
    private System.Windows.Forms.ToolStripMenuItem printMenuItem;
    private System.Windows.Forms.ToolStripMenuItem previewMenuItem;
    private System.Windows.Forms.ToolStripButton startPageButton;
    private System.Windows.Forms.ToolStripLabel testSetupLabel;
    /// <summary>
    /// Its indexes run parallel to TestSetupList once SetForm has refilled it.
    /// </summary>
    private System.Windows.Forms.ToolStripComboBox testSetupComboBox;
    private System.Windows.Forms.ToolStripSeparator testSeparator2;
    private System.Windows.Forms.ToolStripSplitButton testSetupButton;
    private System.Windows.Forms.ToolStripMenuItem addSetupMenuItem;
    private System.Windows.Forms.ToolStripMenuItem modifySetupMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteSetupMenuItem;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.ToolStripButton optionButton;
    private System.Windows.Forms.ToolStripSeparator optionSeparator;

    #endregion
  }
}
