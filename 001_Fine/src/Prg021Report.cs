/*
 * Prints a period consumption-tax list from a list of aggregated records that the caller has
 * already built. Print stores its arguments in fields, shows a print dialog, and then starts the
 * print document with this object as the report. The overridden PreparePrint, BeginPrint and
 * PrintPage read only those fields, so the fields must be set before printing starts. PrintPage
 * builds the column layout, hides the tax-group columns that have no amounts, and draws the
 * headings and one page of detail rows. It then draws the grid lines and reports whether more
 * pages remain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;


namespace Fine
{
    /// <summary>
    ///期間消費税一覧表印刷クラスです
    /// </summary>
    class Prg021Report : Report
    {
        /// <summary>
        ///集計情報です
        /// </summary>
        List<Prg021Form.SYUKEIREC> syukeiRecList = new List<Prg021Form.SYUKEIREC>();

        /// <summary>
        ///得意先区分です
        /// </summary>
        byte tskkbn;

        /// <summary>
        ///条件管理情報です
        /// </summary>
        Conditions conditions;

        /// <summary>
        ///対象期間です
        /// </summary>
        DateTime bgnday, endday;

        /// <summary>
        ///得意先マスタ操作用のクラスです
        /// </summary>
        TorisakiMst torisakiMst = new TorisakiMst();

        /// <summary>
        ///支店マスタ操作用のクラスです
        /// </summary>
        SitenMst sitenMst = new SitenMst();

        /// <summary>
        /// These flags set the visibility of the branch-name column and the category column, fields
        /// 2 and 3 of the layout.
        /// </summary>
        bool sitenExist, bunruiExist;


        /// <summary>
        ///印刷ドキュメントのクラスオブジェクトです
        /// </summary>
        PrintDocumentEx printDocument = new PrintDocumentEx();


        /// <summary>
        ///期間消費税一覧表を印刷します
        /// </summary>
        /// <param name="tskkbn">得意先区分です</param>
        /// <param name="conditions">条件管理情報です</param>
        /// <param name="bgnday">開始日です</param>
        /// <param name="endday">終了日です</param>
        /// <param name="syukeiRecList">集計情報です</param>
        public void Print(byte tskkbn, Conditions conditions,
            DateTime bgnday, DateTime endday, List<Prg021Form.SYUKEIREC> syukeiRecList, bool sitenExist, bool bunruiExist)
        {
            //得意先情報を保存
            documentName = "期間消費税一覧表";
            // The page callbacks get no arguments from Print, so every value they need is kept in
            // fields here.
            this.tskkbn = tskkbn;
            this.conditions = conditions;
            this.bgnday = bgnday;
            this.endday = endday;
            this.syukeiRecList = syukeiRecList;
            this.sitenExist = sitenExist;
            this.bunruiExist = bunruiExist;

            //印刷ダイアログを表示
            PrintDialogEx printDialogEx =
                new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
            // A cancelled dialog returns before printing, but the fields above already hold the
            // new values.
            if (printDialogEx.ShowDialog() != DialogResult.OK) return;

            //現在のユーザ設定で印刷ドキュメントの初期化
            PageSettings = printDocument.DefaultPageSettings;

            //印刷を開始
            printDocument.Print(this);
        }


        /// <summary>
        /// Cancelling on an empty list also keeps PrintPage from reading syukeiRecList[Count - 1],
        /// which would throw on an empty list.
        /// </summary>
        public override void PreparePrint(PrintEventArgs e)
        {
            //伝票データがない場合は終了
            e.Cancel = syukeiRecList.Count == 0;
        }


        /// <summary>
        /// The number of detail lines per page is the page height in print units less five, so a
        /// height of 50 gives 45 detail rows per page.
        /// </summary>
        public override void BeginPrint(PrintEventArgs e)
        {
            //印刷単位あたりのピクセル数を取得
            SetPrintUnitSize(0.07142857142857142, 0.16666666666666666);

            //キリの良い位置まで印刷できる行数が印刷の最大行数
            maxDetailLines = printUnitSize.Height - 5;
        }


        public override void PrintPage(PrintPageEventArgsEx e)
        {
            // The heading spans rows 0 to 5 and detail rows start at row 6. The frame starts at
            // row 4, the group-title separator is at row 5, and the bold rule is at row 6.
            const int headNumLines = 6;

            SetGraphics(e.Graphics);

            //印刷位置の情報を作成
            PrintFields printFields = new PrintFields();

            // A nonzero closing-day code for this customer kind gives the code column a plain
            // heading; otherwise the heading carries the kind name. The widths are the same in
            // both cases.
            if (conditions.simkbn[tskkbn] != 0)
            {
                printFields.AddField("H", 0, 0, 9, 1, 0.2, 0, 0.2, 0, "コード", true);
                printFields.AddField("H", 0, 0, 25, 1, 0.2, 0, 0.2, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
            }
            else
            {
                printFields.AddField("H", 0, 0, 9, 1, 0.2, 0, 0.2, 0, MyApplication.GetTorisakiKindName(tskkbn) + "コード", true);
                printFields.AddField("H", 0, 0, 25, 1, 0.2, 0, 0.2, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
            }
            // The field indices are fixed and the later loops depend on them. Fields 0 to 3 are
            // code, name, branch and category. Fields 4 to 11 are four amount/tax pairs: standard
            // and reduced external tax, then standard and reduced internal tax. Inserting a field
            // shifts every index.
            printFields.AddField("H", 0, 0, 9, 1, 0.2, 0, 0.2, 0, "支店名", sitenExist);
            printFields.AddField("H", 0, 0, 5, 1, 0.2, 0, 0.2, 0, "分類", bunruiExist);
            printFields.AddField("H", 0, 0, 14, 1, 0.2, 0, 0.2, 0, "課税対象額", true);
            printFields.AddField("H", 0, 0, 13, 1, 0.2, 0, 0.2, 0, "消費税額", true);
            printFields.AddField("H", 0, 0, 14, 1, 0.2, 0, 0.2, 0, "課税対象額", true);
            printFields.AddField("H", 0, 0, 13, 1, 0.2, 0, 0.2, 0, "消費税額", true);
            printFields.AddField("H", 0, 0, 14, 1, 0.2, 0, 0.2, 0, "課税対象額", true);
            printFields.AddField("H", 0, 0, 13, 1, 0.2, 0, 0.2, 0, "消費税額", true);
            printFields.AddField("H", 0, 0, 14, 1, 0.2, 0, 0.2, 0, "課税対象額", true);
            printFields.AddField("H", 0, 0, 13, 1, 0.2, 0, 0.2, 0, "消費税額", true);

            // Only the last record decides whether pairs 6-7, 8-9 and 10-11 appear, and the same
            // choice applies on every page. Pair 4-5 is never hidden here. RecalcLayout runs after
            // these changes, so TotalWidth and the rectangles reflect the hidden columns.
            Prg021Form.SYUKEIREC syukeiRec = syukeiRecList[syukeiRecList.Count - 1];
            for (int i = 0; i < 2; i++)
            {
                printFields.FieldInfoes[6 + i].Visible = syukeiRec.sotozeiSyohin2 != 0 || syukeiRec.sotozei2 != 0;
                printFields.FieldInfoes[8 + i].Visible = syukeiRec.uchizeiSyohin1 != 0 || syukeiRec.uchizei1 != 0;
                printFields.FieldInfoes[10 + i].Visible = syukeiRec.uchizeiSyohin2 != 0 || syukeiRec.uchizei2 != 0;
            }
            printFields.RecalcLayout();
            float tw = printFields.TotalWidth;

            //表題を印刷
            PrintText(documentName, fontMG20, blackBrush,
                0, 0, tw, 2, centerTopAlign);

            //ヘッダー行２を印刷
            string s = string.Format("期間:自{0}～至{1} 締日区分:{2:00}",
                MyApplication.GetDateString(bgnday, null),
                MyApplication.GetDateString(endday, null),
                conditions.simkbn[tskkbn]);

            // The period line uses a fixed width of 160 units rather than the table width tw.
            PrintText(s, fontMG10, blackBrush,
                0.5, 2, 160, 1, leftMidAlign);

            //ページ番号を印刷
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush,
                0, 3, tw - 1, 1, rightMidAlign);

            // These are the group titles for pairs starting at fields 4, 6, 8 and 10. The rate is
            // multiplied by 100 and printed without decimals, so a rate of 0.1 prints as 10.
            string[] gname = {string.Format("標準課税({0:0}%外税)", MyApplication.GetSyohizeiRitu(0, endday)*100),
                string.Format("軽減課税({0:0}%外税)", MyApplication.GetSyohizeiRitu(2, endday)*100),
                string.Format("標準課税({0:0}%内税)", MyApplication.GetSyohizeiRitu(0, endday)*100),
                string.Format("軽減課税({0:0}%内税)", MyApplication.GetSyohizeiRitu(2, endday)*100)};
            for (int i = 0; i < printFields.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[i];
                if (!fieldInfo.Visible)
                    continue;
                // Heading text is inset by half a unit on each side and moved down to row 4.
                // Fields 0 to 3 are doubled in height, so each spans rows 4 and 5.
                RectangleF r = fieldInfo.TextRect;
                r.X += 0.5f;
                r.Width -= 1;
                r.Y += 4;
                if (i < 4)
                    r.Height *= 2;
                // The first field of each pair gets the group title in row 4. The title is widened
                // by 13 units so it runs over the following tax column. The index (i - 4) / 2 maps
                // 4, 6, 8 and 10 to titles 0 to 3.
                if (i == 4 || i == 6 || i == 8 || i == 10)
                {
                    RectangleF r2 = r;
                    r2.Width += 13;

                    PrintText(gname[(i - 4) / 2], fontMG10, blackBrush, r2, evenMidAlign);
                }
                // The amount and tax labels sit one row lower, in row 5, under the group title.
                if (i >= 4)
                    r.Y += 1;
                PrintText(fieldInfo.Text, fontMG10, blackBrush, r, evenMidAlign);
            }

            //明細の印刷を開始
            double lineY = 6;
            // k is the record's global index, so with 40 lines per page, page 3 and i = 0 give k =
            // 80. The loop stops early on the last page once k passes the end of the list.
            for (int i = 0; i < maxDetailLines; i++)
            {
                int k = maxDetailLines * (e.CurrentPage - 1) + i;
                if (k >= syukeiRecList.Count)
                    break;

                syukeiRec = syukeiRecList[k];

                //合計行は網掛けして印刷
                if (syukeiRec.recdid != 0)
                    PrintFillRect(0, lineY, tw, 1, MyApplication.PrintHatchingBrush);

                //印刷位置の情報の数だけループ
                for (int j = 0; j < printFields.FieldInfoes.Count; j++)
                {
                    PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[j];
                    if (!fieldInfo.Visible)
                        continue;
                    RectangleF r = fieldInfo.TextRect;
                    r.Y += (float)lineY;

                    // The cases follow the field indices listed above. Hidden fields were skipped
                    // just before, so their values are not printed.
                    switch (j)
                    {
                        case 0:
                            //合計行はコードを印刷しない
                            if (syukeiRec.recdid != 0) break;
                            PrintText(syukeiRec.tskcod, fontM10, blackBrush,
                                r, leftMidAlign);
                            break;
                        case 1:
                            if (syukeiRec.recdid != 0)
                                PrintText("※合　　　計※", fontM10, blackBrush,
                                    r, evenMidAlign);
                            else
                                PrintText(torisakiMst.GetShortName(tskkbn, syukeiRec.tskcod), fontM10, blackBrush,
                                    r, leftMidAlign);
                            break;
                        case 2:
                            PrintText(sitenMst.GetName(tskkbn, syukeiRec.tskcod, syukeiRec.stncod), fontM10, blackBrush,
                                    r, leftMidAlign);
                            break;
                        case 3:
                            // The "####" format has no zero placeholder, so a category code of 0
                            // prints as an empty string.
                            PrintText(syukeiRec.buncod.ToString("####"), fontM10, blackBrush,
                                    r, rightMidAlign);
                            break;
                        // "#,###,##0" adds group separators and still prints 0 for a zero amount.
                        case 4: PrintText(syukeiRec.sotozeiSyohin1.ToString("#,###,##0"), fontM10, blackBrush,
                                 r, rightMidAlign); break;
                        case 5: PrintText(syukeiRec.sotozei1.ToString("#,###,##0"), fontM10, blackBrush,
                                 r, rightMidAlign); break;
                        case 6: PrintText(syukeiRec.sotozeiSyohin2.ToString("#,###,##0"), fontM10, blackBrush,
                                 r, rightMidAlign); break;
                        case 7: PrintText(syukeiRec.sotozei2.ToString("#,###,##0"), fontM10, blackBrush,
                                 r, rightMidAlign); break;
                        // Internal-tax amounts include the tax, so the tax is subtracted to print
                        // the base amount. For example, 1,100 with tax 100 prints 1,000. Case 10
                        // does the same for the reduced rate.
                        case 8: PrintText((syukeiRec.uchizeiSyohin1 - syukeiRec.uchizei1).ToString("#,###,##0"), fontM10, blackBrush,
                                 r, rightMidAlign); break;
                        case 9: PrintText(syukeiRec.uchizei1.ToString("#,###,##0"), fontM10, blackBrush,
                                 r, rightMidAlign); break;
                        case 10: PrintText((syukeiRec.uchizeiSyohin2 - syukeiRec.uchizei2).ToString("#,###,##0"), fontM10, blackBrush,
                                 r, rightMidAlign); break;
                        case 11: PrintText(syukeiRec.uchizei2.ToString("#,###,##0"), fontM10, blackBrush,
                                 r, rightMidAlign); break;

                        default: break;
                    }
                }
                lineY += 1;
            }

            // fh is the left edge of field 4, where the tax groups begin. The row-5 separator runs
            // only from there to the right edge, because the columns to the left span both heading
            // rows.
            float fh = printFields.FieldInfoes[4].FrameRect.X;
            // The outer bold frame runs from row 4 down to the bottom of the last printed detail
            // row.
            base.PrintRect(0, headNumLines - 2, tw, lineY - (headNumLines - 2), boldPen);
            base.PrintLine(fh, headNumLines - 1, tw - fh, 0, thinPen);
            base.PrintLine(0, headNumLines, tw, 0, boldPen);
            // Thin lines separate the detail rows, starting below the first detail row at row 7
            // and ending before the bottom edge.
            for (int i = headNumLines + 1; i < lineY; i++)
            {
                base.PrintLine(0, i, tw, 0, thinPen);
            }

            // This loop starts at field 1 because the frame already draws the left edge. The
            // boundary in front of each tax column (fields 5, 7, 9 and 11) starts at row 5,
            // leaving the group title in row 4 unbroken across its pair. Every other boundary
            // starts at row 4.
            for (int j = 1; j < printFields.FieldInfoes.Count; j++)
            {
                PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[j];
                if (j > 4 && j % 2 == 1)
                    base.PrintLine(fieldInfo.FrameRect.X, headNumLines - 1, 0, lineY - (headNumLines - 1), thinPen);
                else
                    base.PrintLine(fieldInfo.FrameRect.X, headNumLines - 2, 0, lineY - (headNumLines - 2), thinPen);
            }


            //最後のページかどうか
            e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;

        }

        public override void EndPrint(PrintEventArgs e)
        {
        }

    }
}
