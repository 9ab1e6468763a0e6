/*
 * Prints a daily list of Hanbai rows for one tskkbn, with trdkbn fixed at 3, and adds per-day and
 * whole-period amount totals. Print shows a condition window with two panes inside the print
 * dialog, saves the chosen conditions and starts printDocument. PreparePrint reads
 * MyApplication.Conditions, queries the rows in date order and builds hanbaiRecList. In that list
 * the detail rows of each date are followed by subtotal rows with meikbn 98, and total rows with
 * meikbn 99 come at the end. BeginPrint fixes maxDetailLines, and PrintPage prints the slice of
 * hanbaiRecList that belongs to the current page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;
using System.Collections.Generic;

namespace Fine
{
  internal class Prg002Report : Report
  {
    private byte tskkbn;
    /// <summary>
    /// Fixed at 3; used both as the second index into the Conditions arrays and as the trdkbn
    /// filter in the query.
    /// </summary>
    private byte trdkbn = 3;
    /// <summary>
    /// Rows to print: cloned detail rows plus subtotal and total rows, cleared and rebuilt by each
    /// PreparePrint.
    /// </summary>
    private List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>();
    private TorisakiMst torisakiMst = new TorisakiMst();
    private SitenMst sitenMst = new SitenMst();
    private HanbaiDat hanbaiDat = new HanbaiDat();
    private PrintDocumentEx printDocument = new PrintDocumentEx();


    /// <summary>
    /// 印刷に使用する変数を設定、プリンタ設定ダイアログの表示
    /// 以下の2つはすべてのFineリストで同じ手順
    /// </summary>
    public void Print(byte tskkbn)
    {
      this.documentName = MyApplication.GetKessaiKindName(tskkbn) + "日報";
      this.tskkbn = tskkbn;
      ConditionWnd wnd = new ConditionWnd(ConditionWnd.Usage.Print);
      wnd.AddPane(new ConditionPaneNippo(this.tskkbn, this.trdkbn));
      wnd.AddPane(new ConditionPaneTorisaki(this.tskkbn, 0, 0));
      PrintDialogEx dlg = new PrintDialogEx(this.printDocument, this.documentName, System.Drawing.Printing.PaperKind.A4, false, wnd);
      // Returning on anything but OK leaves the conditions unsaved and prints nothing.
      if (dlg.ShowDialog() != DialogResult.OK) { return; }
      // PreparePrint and PrintPage take their filters from MyApplication.Conditions, not from wnd.
      wnd.SaveConditions();
      this.PageSettings = this.printDocument.DefaultPageSettings;
      this.printDocument.Print(this);
    }


    /// <summary>
    /// 印刷出力前の処理。
    /// 印刷データの作成も行う
    /// </summary>
    public override void PreparePrint(PrintEventArgs e)
    {
      Conditions cond = MyApplication.Conditions;
      string sql = string.Format("select * from Hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = 0", this.tskkbn, this.trdkbn);
      // An nipodr value below 3 filters on inphzk with bgnday2[0] and endday2[0]; otherwise the
      // filter is on hizuke with the per-tskkbn and per-trdkbn dates. The same choice decides the
      // sort order and the grouping date below.
      if (cond.nipodr[this.tskkbn, this.trdkbn] < 3)
        sql += string.Format(" and inphzk >= '{0}' and inphzk <= '{1}'", cond.bgnday2[0].ToShortDateString(), cond.endday2[0].ToShortDateString());
      else
        sql += string.Format(" and hizuke >= '{0}' and hizuke <= '{1}'", cond.bgnday[this.tskkbn, this.trdkbn].ToShortDateString(), cond.endday[this.tskkbn, this.trdkbn].ToShortDateString());
      // nipodr 0 further limits rows to the login account's actcod, and 1 limits them to
      // UserSetting.WorkGroup; 2 and above add no such filter.
      if (cond.nipodr[this.tskkbn, this.trdkbn] == 0)
        sql += string.Format(" and antcod = {0}", MyApplication.LoginAccount.actcod);
      if (cond.nipodr[this.tskkbn, this.trdkbn] == 1)
        sql += string.Format(" and grpnum = {0}", UserSetting.WorkGroup);
      // Empty bounds add no condition; quotes in the codes are doubled so they stay inside the SQL
      // literal.
      if (cond.bgntsk[this.tskkbn] != string.Empty)
        sql += string.Format(" and tskcod >= '{0}'", cond.bgntsk[this.tskkbn].Replace("'", "''"));
      if (cond.endtsk[this.tskkbn] != string.Empty)
        sql += string.Format(" and tskcod <= '{0}'", cond.endtsk[this.tskkbn].Replace("'", "''"));
      // Sorting on the grouping date first is required, because the loop below starts a new
      // subtotal block whenever that date changes.
      if (cond.nipodr[this.tskkbn, this.trdkbn] < 3)
        sql += " order by inphzk, grpnum, inpnum, linnum";
      else
        sql += " order by hizuke, inphzk, grpnum, inpnum, linnum";

      // The progress maximum is the row count of the same query, and the value rises by one for
      // each row read.
      ProgressDialog prgDlg = new ProgressDialog(this.documentName, 0, MdoTable.GetSelRecordCount(sql));
      prgDlg.UpperMessage = "印刷するデータを検索中です...";
      prgDlg.CancelButtonEnabled = true;
      prgDlg.Start();

      this.hanbaiRecList.Clear();
      // Nine period-total slots: index kmk holds the amounts of nkncod kmk + 1, and index 8
      // (nkncod 9) holds the sum over every nkncod.
      HANBAIREC[] tendRec = new HANBAIREC[9];
      for (int kmk = 0; kmk < 9; kmk++)
      {
        tendRec[kmk] = new HANBAIREC();
        tendRec[kmk].meikbn = 99; // 常に出力対象外
        tendRec[kmk].nkncod = (byte)(kmk + 1);
      }

      this.hanbaiDat.OpenSqlDataReader(sql);
      HANBAIREC hanbaiRec = new HANBAIREC();
      // ReadSqlDataReader fills hanbaiRec and returns true while a row was read, so a true bEOF
      // means a row is available.
      bool bEOF = this.hanbaiDat.ReadSqlDataReader(hanbaiRec);
      while (bEOF)
      {
        // Fresh subtotal slots for each date group, stamped with the dates of the group's first
        // row so the break checks below can compare against sumRec[0].
        HANBAIREC[] sumRec = new HANBAIREC[9];
        for (int kmk = 0; kmk < 9; kmk++)
        {
          sumRec[kmk] = new HANBAIREC();
          sumRec[kmk].meikbn = 98; // 出力対象外は印刷するときに設定
          sumRec[kmk].inphzk = hanbaiRec.inphzk;
          sumRec[kmk].hizuke = hanbaiRec.hizuke;
          sumRec[kmk].nkncod = (byte)(kmk + 1);
        }

        while (bEOF)
        {
          // Ends the group when the grouping date changes: inphzk for nipodr below 3, hizuke for
          // nipodr 3.
          if (cond.nipodr[this.tskkbn, this.trdkbn] < 3 && hanbaiRec.inphzk != sumRec[0].inphzk) { break; }
          if (cond.nipodr[this.tskkbn, this.trdkbn] == 3 && hanbaiRec.hizuke != sumRec[0].hizuke) { break; }
          prgDlg.Value++;
          // On cancel the reader and the dialog are closed and e.Cancel is set, leaving
          // hanbaiRecList partly built.
          if (prgDlg.CancelButtonClicked == true)
          {
            this.hanbaiDat.CloseSqlDataReader();
            prgDlg.Close();
            e.Cancel = true;
            return;
          }

          // Cloned because every ReadSqlDataReader call refills hanbaiRec.
          this.hanbaiRecList.Add((HANBAIREC)hanbaiRec.Clone());
          // nkncod must be 1 to 9, or the index throws IndexOutOfRangeException.
          sumRec[hanbaiRec.nkncod - 1].kingak += hanbaiRec.kingak;
          sumRec[8].kingak += hanbaiRec.kingak; // 科目合計分別途計算
          bEOF = this.hanbaiDat.ReadSqlDataReader(hanbaiRec);
        }

        // 日ごとの小計を追加
        for (int kmk = 0; kmk < 9; kmk++)
        {
          // Zero slots are skipped except slot 8, so every date gets at least its total row.
          // Example: a date with 1000 in nkncod 1 and 500 in nkncod 3 adds rows for nkncod 1
          // (1000), 3 (500) and 9 (1500), and these amounts also go into tendRec.
          if (sumRec[kmk].kingak == 0 && kmk != 8) { continue; }
          this.hanbaiRecList.Add(sumRec[kmk]);
          tendRec[kmk].kingak += sumRec[kmk].kingak; // 各科目合計
        }
      }

      this.hanbaiDat.CloseSqlDataReader();
      // Period totals are appended only when some row was listed, so an empty result stays empty
      // and e.Cancel below stops the print.
      if (this.hanbaiRecList.Count > 0)
      {
        for (int kmk = 0; kmk < 9; kmk++)
        {
          if (tendRec[kmk].kingak == 0 && kmk != 8) { continue; }
          this.hanbaiRecList.Add(tendRec[kmk]);
        }
      }

      prgDlg.Close();
      e.Cancel = (this.hanbaiRecList.Count == 0);
    }


    /// <summary>
    /// 印刷開始処理。
    /// PrintUnitSizeプロパティ(印刷位置を指定するための単位)を設定。
    /// </summary>
    public override void BeginPrint(PrintEventArgs e)
    {
      // PrintPage puts the title, conditions and headings in rows 0 to 3 and the details from row
      // 4, and pages the list in steps of maxDetailLines.
      this.SetPrintUnitSize(1.0 / 12, 1.0 / 6);
      maxDetailLines = this.printUnitSize.Height - 4; // 上、下余白2行ずつをとる
    }

    /// <summary>
    /// 印刷を1ページ印刷するたびに実行する処理
    /// </summary>
    /// <param name="e">印刷ページ情報とPrintPageイベントの引数</param>
    public override void PrintPage(PrintPageEventArgsEx e)
    {
      this.SetGraphics(e.Graphics); // PrintText、PrintRect、PrintLineメソッドで使うGraphicsを指定する

      byte trdkbn = this.trdkbn;
      byte tskkbn = this.tskkbn;

      // 印刷用フィールド情報の編集（売上日報）
      PrintFields fields = new PrintFields();
      // The switch in the detail loop picks each column by its index in this order, 0 for the
      // input number through 11 for the amount. Hidden fields keep their index, so the order must
      // not change; only visibility depends on nipodr and CompanySetting.
      fields.AddField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "入力番号", MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3); // フィールドに関する情報を基にフィールドの印刷用位置情報を設定
      fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, MyApplication.GetKessaiKindName(tskkbn) + "日", true); // フィールドに関する情報を基にフィールドの印刷用位置情報を設定
      fields.AddField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
      fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
      fields.AddField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "取引先名", true);
      fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "支店名", CompanySetting.kden[tskkbn].stninp == 1);
      fields.AddField("H", 0, 0, 11, 1, 0.3, 0, 0.3, 0, MyApplication.GetKessaiKindName(tskkbn) + "科目", true);
      fields.AddField("H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, "補助科目", CompanySetting.kden[tskkbn].altinp == 1);
      fields.AddField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "摘要", CompanySetting.kden[tskkbn].tekinp == 1);
      fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "証憑番号", CompanySetting.kden[tskkbn].tnoinp == 1);
      fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "手形期日", CompanySetting.kden[tskkbn].kjtinp == 1);
      fields.AddField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, MyApplication.GetKessaiKindName(tskkbn) + "金額", true);
      fields.RecalcLayout();
      var totalWidth = fields.TotalWidth;

      // 帳票タイトルの印刷
      this.PrintText(this.documentName, fontMG20, blackBrush, 0, 0, totalWidth, 2, centerTopAlign); // PrintTextメソッドで表示する文字列の指定

      // 条件を印刷。
      DateTime sday = MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3 ? MyApplication.Conditions.bgnday2[0] : MyApplication.Conditions.bgnday[tskkbn, trdkbn];
      DateTime eday = MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3 ? MyApplication.Conditions.endday2[0] : MyApplication.Conditions.endday[tskkbn, trdkbn];
      string cond = string.Format("{0}期間：{1}～{2}",
        MyApplication.Conditions.nipodr[tskkbn, trdkbn] < 3 ? "入力" : MyApplication.GetTradeName(tskkbn, trdkbn),
        MyApplication.GetDateString(sday), MyApplication.GetDateString(eday));
      this.PrintText(cond, fontMG10, blackBrush, 0.5, 2, totalWidth, 1, leftMidAlign); // leftMidAlignでRectangleFを指定する代わりに左中で表示
      this.PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, totalWidth - 1, 1, rightMidAlign); // rightMidAlignで右中。

      // 帳票のヘッダ部分印刷
      foreach (PrintFields.FIELDINFO fieldInfo in fields.FieldInfoes) // 印刷用フィールド情報（コレクション）を順に走査
      {
        if (!fieldInfo.Visible) { continue; } // 非表示フィールドは飛ばす
        System.Drawing.RectangleF rct = fieldInfo.TextRect;
        rct.Y += 3;
        this.PrintText(fieldInfo.Text, fontMG10, blackBrush, rct, evenMidAlign); // Rectangleで指定して中央に印刷
      }

      // 帳票の明細（行おき）を印刷
      double detailOffset = 4;
      for (int lin = 0; lin < maxDetailLines; lin++)
      {
        // With maxDetailLines 40, page 2 prints indexes 40 to 79.
        int recIndex = this.maxDetailLines * (e.CurrentPage - 1) + lin;
        if (recIndex >= this.hanbaiRecList.Count) { break; } // データがないうちは繰り返し
        HANBAIREC rec = this.hanbaiRecList[recIndex];
        // meikbn 98 and 99 mark the subtotal and period-total rows built in PreparePrint.
        if (rec.meikbn >= 98) { this.PrintFillRect(0, detailOffset, totalWidth, 1, MyApplication.PrintHatchingBrush); } // 小計・合計行ハッチング
        // bFlg is false when the row shares inphzk, grpnum, inpnum and meikbn with the row before
        // it, even across a page break. Fields 0 to 5 are then left blank, so one input prints
        // those values once. In a block of total rows only the first row gets its label, since the
        // later ones match it.
        bool bFlg = recIndex == 0 || rec.inphzk != this.hanbaiRecList[recIndex - 1].inphzk || rec.grpnum != this.hanbaiRecList[recIndex - 1].grpnum
                    || rec.inpnum != this.hanbaiRecList[recIndex - 1].inpnum || rec.meikbn != this.hanbaiRecList[recIndex - 1].meikbn;
        for (int idx = 0; idx < fields.FieldInfoes.Count; idx++) // 印刷用フィールド情報（コレクション）を順に走査
        {
          PrintFields.FIELDINFO fieldInfo = fields.FieldInfoes[idx]; // 印刷用フィールド情報（コレクション）の要素を取り出す
          if (!fieldInfo.Visible) { continue; } // 非表示フィールドは飛ばす
          if (!bFlg && idx < 6) { continue; } // 入力番号をキーに集約表示する（可変長の入力番号を取引先名から外に移設）
          // Total rows print only the name column (as a label), the kamoku column and the amount.
          if (rec.meikbn >= 98 && idx != 4 && idx != 6 && idx != 11) { continue; } // 小計・合計行は指定以外のフィールドを非表示
          System.Drawing.RectangleF rct = fieldInfo.TextRect;
          rct.Y += (float)detailOffset;
          switch (idx)
          {
            case 0: // 入力番号
              string nyuryoku = string.Format("{0}-{1:00}-{2:0000}", MyApplication.GetDateString(rec.inphzk, "yyMMdd"), rec.grpnum, rec.inpnum);
              this.PrintText(nyuryoku, fontM10, blackBrush, rct, evenMidAlign);
              break;
            case 1: // 納品日
              string hizuke = MyApplication.GetDateString(rec.hizuke, "yy/MM/dd");
              this.PrintText(hizuke, fontM10, blackBrush, rct, evenMidAlign);
              break;
            case 2: // 伝票番号
              this.PrintText(rec.denpno.ToString(), fontM10, blackBrush, rct, rightMidAlign);
              break;
            case 3: // 取引先コード
              this.PrintText(rec.tskcod, fontM10, blackBrush, rct, leftMidAlign);
              break;
            case 4: // 取引先名
              if (rec.meikbn < 98)
              {
                this.PrintText(torisakiMst.GetShortName(tskkbn, rec.tskcod), fontM10, blackBrush, rct, leftMidAlign);
              }
              else
              {
                this.PrintText(rec.meikbn == 98 ? "※日　　　計※" : "※期　間　計※", fontM10, blackBrush, rct, evenMidAlign);
              }
              break;
            case 5: // 支店名
              this.PrintText(this.sitenMst.GetShortName(tskkbn, rec.tskcod, rec.stncod), fontM10, blackBrush, rct, leftMidAlign);
              break;
            case 6: // 科目
              if (rec.nkncod != 9)
              {
                // nkncod 1 to 8 index CompanySetting.kamoku; 9 is the total over all nkncod
                // values.
                this.PrintText(CompanySetting.kamoku[rec.nkncod - 1], fontM10, blackBrush, rct, evenMidAlign);
              }
              else
              {
                this.PrintText("(合  計)", fontM10, blackBrush, rct, evenMidAlign);
              }
              break;
            case 7: // 補助科目
              // bnkcod 0 prints nothing; other values index bnknam starting from 1.
              if (rec.bnkcod > 0) { this.PrintText(CompanySetting.bnknam[rec.bnkcod - 1], fontM10, blackBrush, rct, leftMidAlign); }
              break;
            case 8: // 摘要
              this.PrintText(rec.shnnam, fontM10, blackBrush, rct, leftMidAlign);
              break;
            case 9: // 証票番号
              // The "#" format prints nothing for 0.
              this.PrintText(rec.bango.ToString("#"), fontM10, blackBrush, rct, rightMidAlign);
              break;
            case 10: // 手形期日
              if (rec.kijitu == MyApplication.NullDate) { break; }
              this.PrintText(MyApplication.GetDateString(rec.kijitu, "yy/MM/dd"), fontM10, blackBrush, rct, evenMidAlign);
              break;
            case 11: // 代金額
              // This format also prints nothing for 0, so a zero slot 8 total row shows a blank
              // amount.
              this.PrintText(rec.kingak.ToString("#,###,###"), fontM10, blackBrush, rct, rightMidAlign);
              break;
          }
        }
        detailOffset += 1;
      }

      // 帳票輪郭の印刷
      this.PrintRect(0, 3, totalWidth, detailOffset - 3, boldPen); // PrintRectメソッドで使用するGraphicsとRectangleFを指定する

      this.PrintLine(0, 4, totalWidth, 0, boldPen); // ヘッダー下線
      // Thin lines separate the detail rows, from row 5 to the last printed row.
      for (int lineOffset = 5; lineOffset < detailOffset; lineOffset++)
      {
        this.PrintLine(0, lineOffset, totalWidth, 0, thinPen); // 明細行線
      }
      for (int idx = 1; idx < fields.FieldInfoes.Count; idx++) // 印刷用フィールド情報（コレクション）を順に走査
      {
        PrintFields.FIELDINFO fieldInfo = fields.FieldInfoes[idx]; // 印刷用フィールド情報（コレクション）の要素を取り出す
        this.PrintLine(fieldInfo.FrameRect.X, 3, 0, detailOffset - 3, thinPen); // ヘッダー列と明細行列線
      }

      // 残データがあるかどうかの判定
      e.HasMorePages = this.maxDetailLines * e.CurrentPage < this.hanbaiRecList.Count;
    }

    /// <summary>
    /// Nothing is released here; hanbaiRecList keeps its rows until the next PreparePrint clears
    /// it.
    /// </summary>
    public override void EndPrint(PrintEventArgs e)
    {
    }
  }
}
