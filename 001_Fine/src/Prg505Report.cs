/*
 * Prints a check list from rows the caller has already totalled, for one tskcod over a given
 * period. Print keeps the caller's rows, column titles and dates in fields, shows the print dialog
 * without a condition window and starts printDocument. PreparePrint only cancels an empty list.
 * PrintPage prints eight columns per row and pages through syukeiRecList by maxDetailLines. Rows
 * with a nonzero recdid are treated as total rows, which are hatched and show only the label and
 * the three amounts.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
  internal class Prg505Report : Report
  {
    #region 他の帳票を呼び出すときに渡すための変数
    /// <summary>
    /// Fixed at 1 and never changed by Print, so every master lookup here uses tskkbn 1.
    /// </summary>
    private byte tskkbn = 1;
    private string tskcod = "";
    private System.DateTime beginDay;
    private System.DateTime endDay;
    /// <summary>
    /// Print replaces this with the caller's list object; the list is not copied.
    /// </summary>
    private List<Prg505Form.SYUKEIREC> syukeiRecList = new List<Prg505Form.SYUKEIREC>();
    /// <summary>
    /// Headings for amount columns 5 and 6, taken from Print's arguments.
    /// </summary>
    private string nouhinName = "";
    private string seikyuName = "";
    #endregion

    private TorisakiMst torisakiMst = new TorisakiMst();
    private SitenMst sitenMst = new SitenMst();
    private PrintDocumentEx printDocument = new PrintDocumentEx();

    /// <summary>
    /// 印刷に使用する変数を設定、プリンタ設定ダイアログの表示
    /// </summary>
    public void Print(string tskcod, System.DateTime beginDay, System.DateTime endDay, List<Prg505Form.SYUKEIREC> syukeiRecList, string nouhinName, string seikyuName)
    {
      // The title starts with the short name of tskcod under tskkbn 1.
      this.documentName = torisakiMst.GetShortName(this.tskkbn, tskcod) + "請求チェック表";
      this.tskcod = tskcod;
      this.beginDay = beginDay;
      this.endDay = endDay;
      this.syukeiRecList = syukeiRecList;
      this.nouhinName = nouhinName;
      this.seikyuName = seikyuName;
      // No condition window is passed, so nothing is saved from a dialog and all data comes from
      // Print's arguments.
      PrintDialogEx dlg = new PrintDialogEx(this.printDocument, this.documentName, System.Drawing.Printing.PaperKind.A4, true, null);
      if (dlg.ShowDialog() != DialogResult.OK) { return; }
      this.PageSettings = this.printDocument.DefaultPageSettings;
      this.printDocument.Print(this);
    }


    /// <summary>
    /// 印刷出力前の処理。
    /// 印刷するデータがない場合はキャンセルする。
    /// </summary>
    public override void PreparePrint(PrintEventArgs e)
    {
      // Unlike the daily report, no data is loaded here; the list from Print is used as it is.
      e.Cancel = (this.syukeiRecList.Count == 0);
    }


    /// <summary>
    /// 印刷開始処理。
    /// PrintUnitSizeプロパティ(印刷位置を指定するための単位)を設定。
    /// </summary>
    public override void BeginPrint(PrintEventArgs e)
    {
      // Columns use a 0.075 unit. Rows 0 to 3 hold the title, conditions and headings, so the
      // details start at row 4 as in PrintPage.
      this.SetPrintUnitSize(0.075, 1.0 / 6);
      maxDetailLines = this.printUnitSize.Height - 4;
    }

    /// <summary>
    /// 印刷を1ページ印刷するたびに実行する処理
    /// ここでは納品日、店名、伝票番号、区分、EOS、納品金額、請求金額、差額を印刷する。
    /// </summary>
    /// <param name="e">印刷ページ情報とPrintPageイベントの引数</param>
    public override void PrintPage(PrintPageEventArgsEx e)
    {
      this.SetGraphics(e.Graphics); // PrintText、PrintRect、PrintLineメソッドで使うGraphicsを指定する

      // 印刷用フィールド情報の追加表やフィールドの列幅の調整
      PrintFields fields = new PrintFields();
      // Field order matters: the switch below picks each column's content by this index, 0 for the
      // date through 7 for the difference.
      fields.AddField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "納品日", true); // フィールドに関する情報を基にフィールドの印刷用位置情報を設定
      fields.AddField("H", 0, 0, 21, 1, 0.5, 0, 0.5, 0, "店名", true);
      fields.AddField("H", 0, 0, 11, 1, 0.5, 0, 0.5, 0, "伝票番号", true);
      fields.AddField("H", 0, 0, 6, 1, 0.5, 0, 0.5, 0, "区分", true);
      fields.AddField("H", 0, 0, 5, 1, 0.5, 0, 0.5, 0, "EOS", true);
      fields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, this.nouhinName, true);
      fields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, this.seikyuName, true);
      fields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "差異", true);
      fields.RecalcLayout();
      var totalWidth = fields.TotalWidth;

      // 帳票タイトルの印刷
      this.PrintText(this.documentName, fontMG20, blackBrush, 0, 0, totalWidth, 2, centerTopAlign); // PrintTextメソッドで表示する文字列の指定

      // 条件を印刷。
      string cond = string.Format("期間:自{0}～至{1} 取引先:{2}", MyApplication.GetDateString(beginDay), MyApplication.GetDateString(endDay), torisakiMst.GetName(this.tskkbn, this.tskcod));
      this.PrintText(cond, fontMG10, blackBrush, 1, 2, totalWidth - 1, 1, leftMidAlign); // leftMidAlignでRectangleFを指定する代わりに左中で表示
      // ページ数印刷
      this.PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, totalWidth - 1, 1, rightMidAlign); // rightMidAlignで右中。

      // 帳票のヘッダ部分印刷
      foreach (PrintFields.FIELDINFO fieldInfo in fields.FieldInfoes) // 印刷用フィールド情報（コレクション）を順に走査
      {
        if (!fieldInfo.Visible) { continue; } // 非表示フィールドは飛ばす
        System.Drawing.RectangleF rct = fieldInfo.TextRect;
        rct.Y += 3;
        this.PrintText(fieldInfo.Text, fontMG10, blackBrush, rct, evenMidAlign); // Rectangleで指定して中央に印刷
      }

      double detailOffset = 4;
      for (int lin = 0; lin < maxDetailLines; lin++)
      {
        // recIndex continues from the previous pages: page 3 with 40 lines starts at index 80.
        int recIndex = this.maxDetailLines * (e.CurrentPage - 1) + lin;
        if (recIndex >= this.syukeiRecList.Count) { break; } // データがないうちは繰り返し
        Prg505Form.SYUKEIREC rec = this.syukeiRecList[recIndex];
        // A nonzero recdid marks a total row, which is hatched and printed with only the label and
        // the amounts.
        if (rec.recdid != 0) { this.PrintFillRect(0, detailOffset, totalWidth, 1, MyApplication.PrintHatchingBrush); }
        for (int idx = 0; idx < fields.FieldInfoes.Count; idx++) // 印刷用フィールド情報（コレクション）を順に走査
        {
          var fieldInfo = fields.FieldInfoes[idx]; // 印刷用フィールド情報（コレクション）の要素を取り出す
          if (!fieldInfo.Visible) { continue; } // 非表示フィールドは飛ばす
          System.Drawing.RectangleF rct = fieldInfo.TextRect;
          rct.Y += (float)detailOffset;

          switch (idx)
          {
            case 0: // 納品日
              if (rec.recdid != 0) { break; }
              this.PrintText(MyApplication.GetDateString(rec.hizuke, "yy/MM/dd"), fontM10, blackBrush, rct, evenMidAlign);
              break;
            case 1: // 店名
              if (rec.recdid == 0)
              {
                this.PrintText(sitenMst.GetName(this.tskkbn, this.tskcod, rec.stncod), fontM10, blackBrush, rct, leftMidAlign);
              }
              else
              {
                this.PrintText("※合　　　計※", fontM10, blackBrush, rct, evenMidAlign);
              }
              break;
            case 2: // 伝票番号
              if (rec.recdid != 0) { break; }
              this.PrintText(rec.denpno.ToString(), fontM10, blackBrush, rct, rightMidAlign);
              break;
            case 3: // 区分
              if (rec.recdid != 0) { break; }
              this.PrintText(rec.denkbn.ToString(), fontM10, blackBrush, rct, rightMidAlign);
              break;
            case 4: // EOS
              // The mark is printed only for detail rows whose hatkbn equals
              // TorisakiMst.Hatsin.EOS.
              if (rec.recdid != 0 || rec.hatkbn != (int)TorisakiMst.Hatsin.EOS) { break; } // 合計行の場合はEOSの印字をしない
              this.PrintText("EOS", fontM10, blackBrush, rct, centerMidAlign);
              break;
            case 5: // 納品金額
              // Unlike the daily report, "###,##0" prints 0 as "0" and a negative such as -1500 as
              // "-1,500", so zero differences stay visible.
              this.PrintText(rec.kingak1.ToString("###,##0"), fontM10, blackBrush, rct, rightMidAlign);
              break;
            case 6: // 請求金額
              this.PrintText(rec.kingak2.ToString("###,##0"), fontM10, blackBrush, rct, rightMidAlign);
              break;
            case 7: // 差額
              this.PrintText(rec.sagaku.ToString("###,##0"), fontM10, blackBrush, rct, rightMidAlign);
              break;
          }
        }
        detailOffset += 1;
      }

      // 帳票輪郭の印刷
      this.PrintRect(0, 3, totalWidth, detailOffset - 3, boldPen); // PrintRectメソッドで使用するGraphicsとRectangleFを指定する

      this.PrintLine(0, 4, totalWidth, 0, boldPen); // ヘッダー下線
      for (int lineOffset = 5; lineOffset < detailOffset; lineOffset++)
      {
        this.PrintLine(0, lineOffset, totalWidth, 0, thinPen); // 明細行線
      }
      for (int idx = 1; idx < fields.FieldInfoes.Count; idx++) // 印刷用フィールド情報（コレクション）を順に走査
      {
        var fieldInfo = fields.FieldInfoes[idx]; // 印刷用フィールド情報（コレクション）の要素を取り出す
        this.PrintLine(fieldInfo.FrameRect.X, 3, 0, detailOffset - 3, thinPen); // ヘッダー列と明細行列線
      }

      // 残データがあるかどうかの判定
      e.HasMorePages = this.maxDetailLines * e.CurrentPage < this.syukeiRecList.Count;
    }

    /// <summary>
    /// Nothing to release; syukeiRecList stays referenced until the next Print.
    /// </summary>
    public override void EndPrint(PrintEventArgs e)
    {
    }
  }
}
