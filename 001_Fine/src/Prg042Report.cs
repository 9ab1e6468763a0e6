/*
 * Prints the stocktaking management table (棚卸管理表) from a list of summary records. Print stores the
 * conditions and the record list, shows a print dialog, copies the chosen page settings and passes
 * this report to the print document. PreparePrint cancels the job when the list is empty, and
 * BeginPrint sets maxDetailLines. PrintPage then draws one page: the title, the date line, the
 * captions, a slice of records chosen by the current page number, and the ruled lines. The record
 * list and maxDetailLines are shared by these methods, so Print must store the list before
 * printing starts.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;
 
namespace Fine
{
  /// <summary>
  /// 棚卸管理表の印刷
  /// </summary>
  internal class Prg042Report : Report
  {
    public Prg042Report()
    {
    }

    /// <summary>
    /// 印刷条件
    /// </summary>
    private Conditions conditions;

    /// <summary>
    /// 集計レコードリスト
    /// </summary>
    private List<Prg042Form.SYUKEIREC> syukeiRecList = new List<Prg042Form.SYUKEIREC>();

    /// <summary>
    /// 区分マスタアクセスオブジェクト
    /// </summary>
    private KubunMst kubunMst = new KubunMst();

    /// <summary>
    /// 商品マスタアクセスオブジェクト
    /// </summary>
    private SyohinMst syohinMst = new SyohinMst();

    /// <summary>
    /// 印刷文書
    /// </summary>
    private PrintDocumentEx printDocument = new PrintDocumentEx();

    /// <summary>
    /// 印刷実施
    /// </summary>
    public void Print(Conditions conditions, List<Prg042Form.SYUKEIREC> syukeiRecList)
    {
      // 文書の設定
      documentName = "棚卸管理表";

      // 固有データの設定
      this.conditions = conditions;
      // The caller's list replaces the empty default list. The fields are set before the dialog,
      // so they stay replaced even if the user cancels.
      this.syukeiRecList = syukeiRecList;

      // 印刷ダイアログによる印刷設定
      PrintDialogEx printDialogEx = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
      // On cancel, PageSettings is left as it was and nothing is printed.
      if (printDialogEx.ShowDialog() != DialogResult.OK) return;

      // ページの設定
      PageSettings = printDocument.DefaultPageSettings;

      // 印刷
      printDocument.Print(this);
    }

    /// <summary>
    /// With zero records the job is cancelled, so no page is drawn.
    /// </summary>
    public override void PreparePrint(PrintEventArgs e)
    {
      // 印刷対象データがなければ印刷キャンセル
      e.Cancel = syukeiRecList.Count == 0;
    }

    /// <summary>
    /// Rows 0 to 4 hold the title, the date line and the captions, so five rows are taken from the
    /// page height. For example, a height of 60 rows leaves 55 detail lines per page.
    /// </summary>
    public override void BeginPrint(PrintEventArgs e)
    {
      // プリンターの解像度から１ドットのサイズを求める
      SetPrintUnitSize(17.0 / 255.0, 1.0 / 6.0);

      // そのページに含められる最大明細行数
      maxDetailLines = printUnitSize.Height - 5;
    }

    public override void PrintPage(PrintPageEventArgsEx e)
    {
      SetGraphics(e.Graphics);

      #region 印刷フィールド初期化

      // ヘッダーの印刷フィールド
      PrintFields firstHeaderFields = new PrintFields();
      // The ungrouped captions are two rows high. Each grouped caption (帳簿在庫, 今回棚卸, 棚卸差異) is 26
      // wide, the same as its two 13-wide 数量/金額 sub-fields. The last argument hides 規格 or 入り数
      // according to the company setting.
      firstHeaderFields.AddField("H", 0, 0, 17, 2, 0.5, 0, 0.5, 0, "コード", true);
      firstHeaderFields.AddField("H", 0, 0, 41, 2, 0.5, 0, 0.5, 0, "商品名", true);
      firstHeaderFields.AddField("H", 0, 0, 17, 2, 0.5, 0, 0.5, 0, "規格", CompanySetting.kkkkbn == 1);
      firstHeaderFields.AddField("H", 0, 0, 9, 2, 0.5, 0, 0.5, 0, "入り数", CompanySetting.irskbn == 1);
      firstHeaderFields.AddField("H", 0, 0, 5, 2, 0.1, 0, 0.1, 0, "単位", true);
      firstHeaderFields.AddField("H", 0, 0, 13, 2, 0.5, 0, 0.5, 0, "在庫単価", true);
      firstHeaderFields.AddField("H", 0, 0, 13, 2, 0.5, 0, 0.5, 0, "前回棚卸数", true);
      firstHeaderFields.AddField("H", 0, 0, 13, 2, 0.5, 0, 0.5, 0, "入庫数", true);
      firstHeaderFields.AddField("H", 0, 0, 13, 2, 0.5, 0, 0.5, 0, "出庫数", true);
      firstHeaderFields.AddField("H", 0, 0, 26, 1, 0.5, 0, 0.5, 0, "帳簿在庫", true);
      firstHeaderFields.AddField("V", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "数量", true);
      firstHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "金額", true);
      firstHeaderFields.AddField("H", 0, -1, 26, 1, 0.5, 0, 0.5, 0, "今回棚卸", true);
      firstHeaderFields.AddField("V", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "数量", true);
      firstHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "金額", true);
      firstHeaderFields.AddField("H", 0, -1, 26, 1, 0.5, 0, 0.5, 0, "棚卸差異", true);
      firstHeaderFields.AddField("V", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "数量", true);
      firstHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "金額", true);
      firstHeaderFields.RecalcLayout();

      // 2ページ目以降のページヘッダーの印刷フィールド
      PrintFields secondHeaderFields = new PrintFields();
      // This one-row layout gives the column rectangles for detail rows and rules. Its field
      // indexes are the cases of the switch and the indexes of the rule loop below, so adding or
      // reordering fields changes what gets printed. Its visibility flags match firstHeaderFields,
      // so the columns line up.
      secondHeaderFields.AddField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "コード", true);
      secondHeaderFields.AddField("H", 0, 0, 41, 1, 0.5, 0, 0.5, 0, "商品名", true);
      secondHeaderFields.AddField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "規格", CompanySetting.kkkkbn == 1);
      secondHeaderFields.AddField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "入り数", CompanySetting.irskbn == 1);
      secondHeaderFields.AddField("H", 0, 0, 5, 1, 0.1, 0, 0.1, 0, "単位", true);
      secondHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "在庫単価", true);
      secondHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "前回棚卸数", true);
      secondHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "入庫数", true);
      secondHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "出庫数", true);
      secondHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "数量", true);
      secondHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "金額", true);
      secondHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "数量", true);
      secondHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "金額", true);
      secondHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "数量", true);
      secondHeaderFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "金額", true);
      secondHeaderFields.RecalcLayout();

      #endregion

      // 印字幅
      float width = firstHeaderFields.TotalWidth;

      // 帳票題名
      PrintText(documentName, fontMG20, blackBrush, 0, 0, width, 2, centerTopAlign);

      // 年月日
      string dateString = string.Format("前回棚卸日:{0} 今回棚卸日:{1}",
        MyApplication.GetDateString(MyApplication.SystemRec.tndate1),
        MyApplication.GetDateString(MyApplication.SystemRec.tndate2));
      // The date line shares row 2 with the right-aligned page number.
      PrintText(dateString, fontMG10, blackBrush, 0.5, 2, width, 1, leftMidAlign);
      PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, width - 1, 1, rightMidAlign);

      // ページ見出し（罫線なし）印刷
      foreach (PrintFields.FIELDINFO fieldInfo in firstHeaderFields.FieldInfoes)
      {
        // Hidden columns print no caption.
        if (!fieldInfo.Visible) continue;

        RectangleF textRect = fieldInfo.TextRect;
        textRect.Y += 3; // verticalOffsetの3行分
        PrintText(fieldInfo.Text, fontMG10, blackBrush, textRect, evenMidAlign);
      }

      // 明細部印刷
      const int verticalOffset = 5;
      // After the loop, bottom is 5 plus the number of rows printed on this page. The horizontal
      // and vertical rules are drawn only down to it.
      double bottom = verticalOffset; // この行番号まで罫線が引かれている
      // One product record is reused for every product row on the page.
      SYOHINREC syohinRec = new SYOHINREC();
      for (int i = 0; i < maxDetailLines; i++)
      {
        // Rows are sliced by page. With 55 lines per page, page 2 and i = 0 give record 55.
        int lineNum = maxDetailLines * (e.CurrentPage - 1) + i;
        if (lineNum >= syukeiRecList.Count) break;

        Prg042Form.SYUKEIREC syukeiRec = syukeiRecList[lineNum];

        // A nonzero recdid marks a total row. Total rows are shaded and skip the product master
        // lookup. Product rows (recdid 0) load their master record into syohinRec.
        if (syukeiRec.recdid != 0)
        {
          PrintFillRect(0, bottom, width, 1, MyApplication.PrintHatchingBrush);
        }
        else
        {
          syohinMst.GetRecord(syohinRec, syukeiRec.shncod);
        }

        for (int fieldIndex = 0; fieldIndex < secondHeaderFields.FieldInfoes.Count; fieldIndex++)
        {
          PrintFields.FIELDINFO fieldInfo = secondHeaderFields.FieldInfoes[fieldIndex];

          if (!fieldInfo.Visible) continue;

          RectangleF textRect = fieldInfo.TextRect;
          textRect.Y += (float)bottom;

          switch (fieldIndex)
          {
            case 0: // コード
              // continue here skips to the next field, so total rows leave the product-only
              // columns blank.
              if (syukeiRec.recdid != 0) continue;
              PrintText(syukeiRec.shncod, fontM10, blackBrush, textRect, leftMidAlign);
              break;
            case 1: // 商品名
              if (syukeiRec.recdid == 0)
              {
                PrintText(syohinRec.shnnam, fontM10, blackBrush, textRect, leftMidAlign);
              }
              else if (syukeiRec.recdid == 98)
              {
                // The division type follows the product sort order. shnodr 3 to 5 gives 3 as the
                // divisor result 1, so type 4 is used; shnodr 7 gives 2, so type 5 is used.
                KUBUNREC kubunRec = new KUBUNREC();
                // 商品の並び順に応じた区分名を得る
                kubunMst.GetRecord(kubunRec, (byte)(MyApplication.Conditions.shnodr / 3 == 1 ? 4 : 5), syukeiRec.kbncod);
                PrintText(kubunRec.kbnnam + "計", fontM10, blackBrush, textRect, evenMidAlign);
              }

              // Product rows and recdid 98 rows stop here. Only recdid 99 prints the grand-total
              // caption.
              if (syukeiRec.recdid != 99) continue;

              PrintText("※合　　　計※", fontM10, blackBrush, textRect, evenMidAlign);

              break;
            case 2: // 規格
              if (syukeiRec.recdid != 0) continue;
              PrintText(syohinRec.kikaku, fontM10, blackBrush, textRect, leftMidAlign);
              break;
            case 3: // 入り数
              if (syukeiRec.recdid != 0) continue;
              PrintText(MyApplication.IrisuString(syohinRec.irisu), fontM10, blackBrush, textRect, rightMidAlign);
              break;
            case 4: // 単位
              if (syukeiRec.recdid != 0) continue;
              PrintText(syohinRec.tninam, fontM10, blackBrush, textRect, leftMidAlign);
              break;
            case 5: // 在庫単価
              if (syukeiRec.recdid != 0) continue;
              PrintText(MyApplication.TankaString(syukeiRec.tanka), fontM10, blackBrush, textRect, rightMidAlign);
              break;
            case 6: // 前回棚卸数
              PrintText(MyApplication.SuryoString(syukeiRec.zsuryo), fontM10, blackBrush, textRect, rightMidAlign);
              break;
            case 7: // 入庫数
              PrintText(MyApplication.SuryoString(syukeiRec.nsuryo), fontM10, blackBrush, textRect, rightMidAlign);
              break;
            case 8: // 出庫数
              PrintText(MyApplication.SuryoString(syukeiRec.ssuryo), fontM10, blackBrush, textRect, rightMidAlign);
              break;
            case 9: // 帳簿在庫数量
              // Book stock is previous count plus received minus shipped, for example 10 + 5 − 3 =
              // 12.
              PrintText(MyApplication.SuryoString(syukeiRec.zsuryo + syukeiRec.nsuryo - syukeiRec.ssuryo), fontM10, blackBrush, textRect, rightMidAlign);
              break;
            case 10: // 帳簿在庫金額
              // The format groups thousands and prints zero as "0", so 1234567 becomes
              // "1,234,567".
              PrintText(syukeiRec.kngak1.ToString("#,###,##0"), fontM10, blackBrush, textRect, rightMidAlign);
              break;
            case 11: // 数量
              PrintText(MyApplication.SuryoString(syukeiRec.ksuryo), fontM10, blackBrush, textRect, rightMidAlign);
              break;
            case 12: // 金額
              PrintText(syukeiRec.kngak2.ToString("#,###,##0"), fontM10, blackBrush, textRect, rightMidAlign);
              break;
            case 13: // 棚卸差異数量
              // The difference is book stock minus the new count, for example 12 − 11 = 1.
              PrintText(MyApplication.SuryoString(syukeiRec.zsuryo + syukeiRec.nsuryo - syukeiRec.ssuryo - syukeiRec.ksuryo), fontM10, blackBrush, textRect, rightMidAlign);
              break;
            case 14: // 棚卸差異金額
              // The amount difference is the book amount kngak1 minus the counted amount kngak2.
              PrintText((syukeiRec.kngak1 - syukeiRec.kngak2).ToString("#,###,##0"), fontM10, blackBrush, textRect, rightMidAlign);
              break;
          }
        }
        bottom++;
      }

      // ページ見出し（罫線）
      float x = secondHeaderFields.FieldInfoes[9].FrameRect.X;             // 帳簿在庫数量フィールドの左端
      // The outer bold frame runs from the caption top (row 3) down to the last detail row.
      PrintRect(0, 3, width, bottom - 3, boldPen);
      PrintLine(x, 4, width - x, 0, thinPen);                     // 縦罫線の内、最上段だけ罫線の数が少ないので、それを引く
      PrintLine(0, 5, width, 0, boldPen);                         // 見出し下の横罫線
      for (double y = 6; y < bottom; y++)                         // 明細の横罫線
      {
        PrintLine(0, y, width, 0, thinPen);
      }
      for (int fieldIndex = 1; fieldIndex < secondHeaderFields.FieldInfoes.Count; fieldIndex++) // 但し0番目は除く
      {
        PrintFields.FIELDINFO fieldInfo = secondHeaderFields.FieldInfoes[fieldIndex];

        // Fields 10, 12 and 14 are the amount sub-columns. Their dividers start at row 4 so they
        // do not cross the group captions on row 3. The other columns' dividers start at row 3.
        if (fieldIndex == 10 || fieldIndex == 12 || fieldIndex == 14)
        {
          PrintLine(fieldInfo.FrameRect.X, 4, 0, bottom - 4, thinPen);
        }
        else
        {
          PrintLine(fieldInfo.FrameRect.X, 3, 0, bottom - 3, thinPen);
        }
      }

      // A further page follows while the pages so far cover fewer rows than the list holds. For
      // example, 55 × 2 = 110 < 120 gives a third page.
      e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
    }

    /// <summary>
    /// Nothing is released or reset after printing.
    /// </summary>
    public override void EndPrint(PrintEventArgs e)
    {
    }
  }
}
