/*
 * Prints an A4 check sheet from a list of summary records, showing two amounts and their
 * difference for each record. Print stores the caller's inputs in fields and shows a print dialog.
 * If the user confirms, it starts the job, and the print framework then calls PreparePrint,
 * BeginPrint and PrintPage once per page. PrintPage rebuilds the column layout on every call. It
 * draws the title, the period and partner line and the page number, then the header labels. After
 * that it draws one page-sized slice of the records and the ruling lines over them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;
using MapleReport;
using Fine;
using MinimalTemplate;

namespace Fine
{
    // 納品数チェック表
    class Prg509Report : Report
    {
        // 取引先・店舗
        byte tskkbn = 1;
        /// <summary>
        /// Combined with tskkbn, which is fixed at 1, to look up the partner name and the store
        /// names.
        /// </summary>
        string tskcod = "";
        List<Prg509Form.SYUKEIREC> syukeiRecList = new List<Prg509Form.SYUKEIREC>();
        string nouhinName = "";
        string seikyuName = "";
        TorisakiMst torisakiMst = new TorisakiMst();
        SitenMst sitenMst = new SitenMst();
        DateTime beginDay;
        DateTime endDay;

        // PrintDocument オブジェクト
        PrintDocumentEx printDocument = new PrintDocumentEx();

        // 便箋出力
        public void Print(string tskcod, DateTime beginDay, DateTime endDay, List<Prg509Form.SYUKEIREC> syukeiRecList
            , string nouhinName, string seikyuName)
        {
            // Built before the dialog is shown so the dialog and the printed title use the same
            // name, which comes from the partner's short name.
            documentName = torisakiMst.GetShortName(tskkbn, tskcod) + "請求チェック表";
            this.tskcod = tskcod;
            this.beginDay = beginDay;
            this.endDay = endDay;
            this.syukeiRecList = syukeiRecList;
            this.nouhinName = nouhinName;
            this.seikyuName = seikyuName;
            PrintDialogEx dlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4);
            // Cancelling the dialog leaves the fields already updated but prints nothing.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // プリントデフォルトページ設定をカレントに設定
            this.PageSettings = printDocument.DefaultPageSettings;

            // 印刷
            printDocument.Print(this);
        }

        // 印刷開始前
        public override void PreparePrint(PrintEventArgs e)
        {
            // An empty record list cancels the job, so no page holding only headers is produced.
            e.Cancel = syukeiRecList.Count == 0;
        }

        // 印刷開始
        public override void BeginPrint(PrintEventArgs e)
        {
            // 印刷単位を設定
            SetPrintUnitSize(7.5 / 100, 1.0 / 6);

            // 明細1ページあたりの印刷行数計算
            maxDetailLines = printUnitSize.Height - 4;
        }

        // ページ印刷操作
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            // グラフィックオブジェクトをセット
            SetGraphics(e.Graphics);

            // 明細列のレイアウト計算
            PrintFields f = new PrintFields();
            // Widths are in print units, and the three amount columns share one width.
            const int eosWidth = 5;
            const int checkWidth = 13;
            f.AddField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "納品日", true);
            f.AddField("H", 0, 0, 21, 1, 0.5, 0, 0.5, 0, "店名", true);
            f.AddField("H", 0, 0, 11, 1, 0.5, 0, 0.5, 0, "伝票番号", true);
            f.AddField("H", 0, 0, 6, 1, 0.5, 0, 0.5, 0, "区分", true);
            f.AddField("H", 0, 0, eosWidth, 1, 0.5, 0, 0.5, 0, "EOS", true);
            // The labels of the two amount columns come from the names the caller passed to Print.
            f.AddField("H", 0, 0, checkWidth, 1, 0.5, 0, 0.5, 0, nouhinName, true);
            f.AddField("H", 0, 0, checkWidth, 1, 0.5, 0, 0.5, 0, seikyuName, true);
            f.AddField("H", 0, 0, checkWidth, 1, 0.5, 0, 0.5, 0, "差異", true);
            // RecalcLayout has to run before TotalWidth and the field rectangles are read below.
            f.RecalcLayout();
            float totalWidth = f.TotalWidth;
            
            // 帳票名
            PrintText(documentName, fontMG20, blackBrush, 0, 0, totalWidth, 2, centerTopAlign);

            string printInfo = string.Format("期間:自{0}～至{1} 取引先:{2}"
                , MyApplication.GetDateString(beginDay), MyApplication.GetDateString(endDay)
                , torisakiMst.GetName(tskkbn, tskcod));
            // The info line is indented by one unit on the left, and the page number on the same
            // row ends one unit short of the right edge.
            PrintText(printInfo, fontMG10, blackBrush, 1, 2, totalWidth - 1, 1, leftMidAlign);
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, totalWidth - 1
                , 1, rightMidAlign);

            // ヘッダー部印刷
            foreach (PrintFields.FIELDINFO fieldInfo in f.FieldInfoes)
            {
                if (fieldInfo.Visible)
                {
                    RectangleF textRect = fieldInfo.TextRect;
                    // Rows 0 and 1 hold the title and row 2 holds the info line, so the header
                    // labels are shifted to row 3 and the details start at row 4.
                    textRect.Y += 3;
                    PrintText(fieldInfo.Text, fontMG10, blackBrush, textRect, evenMidAlign);
                }
            }

            // 明細情報
            double y = 4;
            for (int i = 0; i < maxDetailLines; i++)
            {
                // Maps the row on this page to a record index. For example, with 50 lines per
                // page, page 2 row 0 reads record 50 and page 2 row 49 reads record 99.
                int idx = maxDetailLines * (e.CurrentPage - 1) + i;
                if (idx >= syukeiRecList.Count)
                {
                    break;
                }
                Prg509Form.SYUKEIREC rec = syukeiRecList[idx];

                // 合計行
                if (rec.recdid != 0)
                {
                    // A nonzero recdid marks a total row, which is shaded across the full width.
                    PrintFillRect(0, y, totalWidth, 1, MyApplication.PrintHatchingBrush);
                }

                // 明細列
                for (int ii = 0; ii < f.FieldInfoes.Count; ii++)
                {
                    PrintFields.FIELDINFO fieldinfo = f.FieldInfoes[ii];
                    if (!fieldinfo.Visible)
                    {
                        continue;
                    }
                    RectangleF destRect = fieldinfo.TextRect;
                    destRect.Y += (float)y;
                    // The case numbers follow the order of the AddField calls above, so adding or
                    // reordering fields means renumbering these cases.
                    switch (ii)
                    {
                        case 0:  // 納品日
                            if (rec.recdid != 0)
                            {
                                // Inside the switch, continue moves on to the next column of the
                                // for loop, so total rows leave the date, slip number and type
                                // cells blank.
                                continue;
                            }
                            PrintText(MyApplication.GetDateString(rec.hizuke, "yy/MM/dd"), fontM10, blackBrush,
                                destRect, evenMidAlign);
                            break;
                        case 1:  // 店名
                            if (rec.recdid == 0)
                            {
                                PrintText(sitenMst.GetName(tskkbn, tskcod, rec.stncod), fontM10, blackBrush,
                                    destRect, leftMidAlign);
                            }
                            else
                            {
                                PrintText("※合　　　計※", fontM10, blackBrush,
                                    destRect, evenMidAlign);
                            }
                            break;
                        case 2:  // 伝票番号
                            if (rec.recdid != 0)
                            {
                                continue;
                            }
                            PrintText(rec.denpno.ToString(), fontM10, blackBrush,
                                destRect, rightMidAlign);
                            break;
                        case 3:  // 区分
                            if (rec.recdid != 0)
                            {
                                continue;
                            }
                            PrintText(rec.dnpkbn.ToString(), fontM10, blackBrush,
                                destRect, rightMidAlign);
                            break;
                        case 4:  // EOS
                            // The EOS mark appears only on detail rows whose hatkbn is 1.
                            if (rec.recdid != 0 || rec.hatkbn != 1)
                            {
                                continue;
                            }
                            PrintText("EOS", fontM10, blackBrush, destRect, centerMidAlign);
                            break;
                        case 5:  // 納品
                            // The format inserts thousands separators and still prints 0 for a
                            // zero amount. Total rows also print their amounts here.
                            PrintText(rec.kingak1.ToString("###,##0"), fontM10, blackBrush, destRect, rightMidAlign);
                            break;
                        case 6:  // 請求
                            PrintText(rec.kingak2.ToString("###,##0"), fontM10, blackBrush, destRect, rightMidAlign);
                            break;
                        case 7:  // 差異
                            PrintText(rec.sagaku.ToString("###,##0"), fontM10, blackBrush, destRect, rightMidAlign);
                            break;
                    }
                }

                // One unit per printed record, so after the loop y equals 4 plus the number of
                // rows on this page.
                y += 1;
            }

            // 罫線
            PrintRect(0, 3, totalWidth, y - 3, boldPen);
            PrintLine(0, 4, totalWidth, 0, boldPen);
            for (int i = 5; i < y; i++)
            {
                PrintLine(0, i, totalWidth, 0, thinPen);
            }
            // Starting at index 1 skips the left edge, which the outer frame already draws. Each
            // divider is drawn at the left edge of its column.
            for (int i = 1; i < f.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO fieldInfo = f.FieldInfoes[i];
                PrintLine(fieldInfo.FrameRect.X, 3, 0, y - 3, thinPen);
            }

            // 次ページあり／なし
            e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
        }

        // 印刷終了
        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
