/*
 * Prints the 請求一覧表 report, a table with one row per record in the list passed to Print. Print
 * stores the selection and the records in fields, shows an A4 print dialog, and hands this object
 * to PrintDocumentEx. That print run then calls the overrides below, which read those fields.
 * PreparePrint cancels a run with no records. BeginPrint works out how many detail rows fit on a
 * page. PrintPage lays out the columns, draws the title and headings, prints one page's slice of
 * records and sets whether another page follows.
 */
namespace Fine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;
using static Fine.Prg023Form;

/// <summary>
/// このクラスは帳票を印刷するためのクラスです
/// </summary>
class Prg023Report2 : Report
{
    //変数
    private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
    //メンバー変数
    private KubunMst kubunMst = new KubunMst();
    /// <summary>
    /// Looks up the short name printed for each ordinary detail row, keyed by tskkbn and the
    /// record's tskcod.
    /// </summary>
    private TorisakiMst torisakiMst = new TorisakiMst();
    /// <summary>
    /// Kept in a field so the settings picked in the print dialog are the ones used when printing.
    /// </summary>
    private PrintDocumentEx printDocument = new PrintDocumentEx();

    /// <summary>
    /// Selects the entries of conditions.simkbn and conditions.sknhou used in the subtitle, and
    /// picks the trading-partner wording in the column headings.
    /// </summary>
    private byte tskkbn;                // 取先区分
    /// <summary>
    /// Passed to kubunMst.GetName to label subtotal rows whose recdid is 96.
    /// </summary>
    private byte kubunID;
    /// <summary>
    /// When true, the subtitle also shows the collection method.
    /// </summary>
    private bool shosel;
    private Conditions conditions;
    private DateTime bgnday;
    private DateTime endday;

    /// <summary>
    /// 請求一覧画面の印刷
    /// </summary>
    /// <param name="tskkbn">取先区分</param>
    /// <param name="kubunID">集計単位</param>
    /// <param name="shosel">原票印刷するかどうか</param>
    /// <param name="conditions">締日区分条件</param>
    /// <param name="bgnday">開始日</param>
    /// <param name="endday">終了日</param>
    /// <param name="syukeiRecList">請求レコードリスト</param>
    public void Print(byte tskkbn, byte kubunID, bool shosel, Conditions conditions,
        DateTime bgnday, DateTime endday, List<SYUKEIREC> syukeiRecList)
    {
        // Used both as the print job name and as the title printed on every page.
        documentName = "請求一覧表";
        //取先区分
        this.tskkbn = tskkbn;
        this.kubunID = kubunID;
        this.shosel = shosel;
        this.conditions = conditions;
        this.bgnday = bgnday;
        this.endday = endday;
        this.syukeiRecList = syukeiRecList;

        // If the dialog is cancelled, nothing is printed and the fields keep the values just
        // stored.
        PrintDialogEx printDialogEx = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
        if (printDialogEx.ShowDialog() != DialogResult.OK)
            return;

        // Carries the paper and printer choices from the dialog into the page layout before
        // printing starts.
        PageSettings = printDocument.DefaultPageSettings;
        printDocument.Print(this);
    }

    /// <summary>
    /// プリントプレビューやPrint()が実行されたときに呼び出される
    /// 動的に印刷ページ数を設定できる
    /// </summary>
    /// <param name="e"></param>
    public override void PreparePrint(PrintEventArgs e)
    {
        // Cancelling an empty list matters: PrintPage reads the last record unconditionally, and
        // with no records that read would fail.
        e.Cancel = syukeiRecList.Count == 0;   // true=印刷しない
    }
    /// <summary>
    /// 印刷開始前に呼び出される
    /// </summary>
    /// <param name="e"></param>
    public override void BeginPrint(PrintEventArgs e)
    {
        // After this call, page positions and sizes are in these units: one column is a fourteenth
        // and one row a sixth of the base size.
        SetPrintUnitSize(1.0 / 14, 1.0 / 6);
        // Rows 0 to 4 hold the title, the subtitle and two heading rows, so the rest of the page
        // height is left for detail rows.
        maxDetailLines = (int)(printUnitSize.Height - 5);
    }
    /// <summary>
    /// ページを印刷するたびに呼び出される
    /// </summary>
    /// <param name="e"></param>
    public override void PrintPage(PrintPageEventArgsEx e)
    {
        SetGraphics(e.Graphics);

        PrintFields printFields = new PrintFields();
        // Field indexes are fixed and used below: 0 to 6 are code through amount, 7 to 14 are four
        // pairs of taxable amount and tax, 15 is the non-taxable amount, 16 is the diesel tax and
        // 17 is the month-end balance.
        printFields.AddField("H", 00, 00, 10, 1, 0.2, 0, 0.2, 0, "コード", true);
        printFields.AddField("H", 00, 00, 25, 1, 0.2, 0, 0.2, 0, "" + MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
        printFields.AddField("H", 00, 00, 14, 1, 0.2, 0, 0.2, 0, "前月残高", true);
        printFields.AddField("H", 00, 00, 14, 1, 0.2, 0, 0.2, 0, "" + MyApplication.GetKessaiKindName(tskkbn) + "額", true);
        printFields.AddField("H", 00, 00, 13, 1, 0.2, 0, 0.2, 0, "調整額", true);
        printFields.AddField("H", 00, 00, 14, 1, 0.2, 0, 0.2, 0, "繰越額", true);
        printFields.AddField("H", 00, 00, 14, 1, 0.2, 0, 0.2, 0, "" + MyApplication.GetHasseiKindName(tskkbn) + "額", true);
        printFields.AddField("H", 00, 00, 14, 1, 0.2, 0, 0.2, 0, "課税対象額", true);    // 「通常外税課税対象額」
        printFields.AddField("H", 00, 00, 13, 1, 0.2, 0, 0.2, 0, "消費税額", true);      // 「通常外税消費税額」
        printFields.AddField("H", 00, 00, 14, 1, 0.2, 0, 0.2, 0, "課税対象額", true);    // 「軽減外税課税対象額」
        printFields.AddField("H", 00, 00, 13, 1, 0.2, 0, 0.2, 0, "消費税額", true);      // 「軽減外税消費税額」
        printFields.AddField("H", 00, 00, 14, 1, 0.2, 0, 0.2, 0, "課税対象額", true);    // 「通常内税課税対象額」
        printFields.AddField("H", 00, 00, 13, 1, 0.2, 0, 0.2, 0, "消費税額", true);      // 「通常内税消費税額」
        printFields.AddField("H", 00, 00, 14, 1, 0.2, 0, 0.2, 0, "課税対象額", true);    // 「軽減内税課税対象額」
        printFields.AddField("H", 00, 00, 13, 1, 0.2, 0, 0.2, 0, "消費税額", true);      // 「軽減内税消費税額」
        printFields.AddField("H", 00, 00, 13, 1, 0.2, 0, 0.2, 0, "非課税額", true);
        // The diesel tax column appears only when CompanySetting.kzbcod is not empty.
        printFields.AddField("H", 00, 00, 13, 1, 0.2, 0, 0.2, 0, "軽油税額", CompanySetting.kzbcod != string.Empty);
        printFields.AddField("H", 00, 00, 14, 1, 0.2, 0, 0.2, 0, "当月残高", true);
        // Only the last record decides which optional tax columns are shown. Pair 7 and 8 is
        // always shown. A pair is hidden when both of its amounts on that record are zero.
        SYUKEIREC lastRec = syukeiRecList[syukeiRecList.Count - 1];
        for (int i = 0; i < 2; ++i)
        {
            printFields.FieldInfoes[9 + i].Visible = lastRec.kaztai2 != 0 || lastRec.szegak2 != 0;
            printFields.FieldInfoes[11 + i].Visible = lastRec.uzeshn1 != 0 || lastRec.uzegak1 != 0;
            printFields.FieldInfoes[13 + i].Visible = lastRec.uzeshn2 != 0 || lastRec.uzegak2 != 0;
        }
        printFields.FieldInfoes[15].Visible = lastRec.hikazei != 0;

        // Must run after all the Visible flags are set, so that TotalWidth and each column's
        // rectangle cover only the shown columns.
        printFields.RecalcLayout();
        float tableWidth = printFields.TotalWidth;

        PrintText(documentName, fontMG20, blackBrush, 00, 0, tableWidth, 2, centerTopAlign);
        // The closing category is printed as two digits, so a value of 5 prints as 05.
        string subTitle = string.Format("期間:自{0}～至{1} 締日区分:{2:00}", MyApplication.GetDateString(bgnday), MyApplication.GetDateString(endday), conditions.simkbn[tskkbn]);
        if (shosel)
        {
            // A collection method of 0 means all methods. Any other value n picks entry n-1 of
            // CompanySetting.shonam, so 3 prints shonam[2].
            subTitle += " 集金方法:" + (conditions.sknhou[tskkbn] == 0 ? "全部" : CompanySetting.shonam[conditions.sknhou[tskkbn] - 1]);
        }

        PrintText(subTitle, fontMG10, blackBrush, 0.5, 2, tableWidth, 1, leftMidAlign);
        PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 00, 2, tableWidth - 1, 1, rightMidAlign);

        // The four group labels over the tax pairs show the standard rate (kind 0) and the reduced
        // rate (kind 2) in force on endday. For example, a rate of 0.1 prints as 10%.
        string[] hdrStr = { string.Format("通常課税({0:0}%外税)", MyApplication.GetSyohizeiRitu(0, endday) * 100),
                            string.Format("軽減課税({0:0}%外税)", MyApplication.GetSyohizeiRitu(2, endday) * 100),
                            string.Format("通常課税({0:0}%内税)", MyApplication.GetSyohizeiRitu(0, endday) * 100),
                            string.Format("軽減課税({0:0}%内税)", MyApplication.GetSyohizeiRitu(2, endday) * 100) };
        for (int i = 0; i < printFields.FieldInfoes.Count; i++)
        {
            PrintFields.FIELDINFO item = printFields.FieldInfoes[i];
            if (item.Visible == false)
                continue;
            // Each heading is inset by half a unit on each side and moved down to row 3, where the
            // table frame starts.
            RectangleF drawRect = item.TextRect;
            drawRect.X += 0.5f;
            drawRect.Width -= 1f;
            drawRect.Y += 3f;
            // Columns outside the tax pairs fill both heading rows. Columns 7 to 14 use only row
            // 4, because row 3 above them holds a group label.
            if (i < 7 || i > 14) drawRect.Height *= 2f;
            if (i == 7 || i == 9 || i == 11 || i == 13)
            {
                RectangleF hdrRect = drawRect;
                hdrRect.Width += 13;
                // The label is widened by 13 so that it spans the taxable column and the tax
                // column beside it. For i = 11 the index (11-7)/2 = 2 picks the standard-rate
                // tax-inclusive label.
                PrintText(hdrStr[(i - 7) / 2], fontMG10, blackBrush, hdrRect, evenMidAlign);
            }
            if (i >= 7 && i <= 14)
            {
                drawRect.Y += 1f;
            }
            PrintText(item.Text, fontMG10, blackBrush, drawRect, evenMidAlign);
        }

        // Detail rows start at row 5, just below the two heading rows.
        double y = 5;
        for (int line = 0; line < maxDetailLines; line++)
        {
            // Gives the record for this page and row. For example, with 40 rows per page, page 2
            // starts at record 40.
            int fromsyukeiRecList = maxDetailLines * (e.CurrentPage - 1) + line;
            if (fromsyukeiRecList >= syukeiRecList.Count)
                break;

            SYUKEIREC syukeiRec = syukeiRecList[fromsyukeiRecList];
            // Rows with a nonzero recdid are subtotal or total rows. They are hatched, and their
            // code cell stays empty.
            if (syukeiRec.recdid != 0)
                PrintFillRect(00, y, tableWidth, 1, MyApplication.PrintHatchingBrush);

            for (int f = 0; f < printFields.FieldInfoes.Count; f++)
            {
                PrintFields.FIELDINFO item = printFields.FieldInfoes[f];
                if (item.Visible == false)
                    continue;

                RectangleF drawRect = item.TextRect;
                drawRect.Y += (float)y;
                switch (f)
                {
                    case 0:     // コード
                        // Here `continue` skips to the next field, so the code cell is left blank
                        // on summary rows.
                        if (syukeiRec.recdid != 0) continue;
                        PrintText(syukeiRec.tskcod, fontM10, blackBrush, drawRect, leftMidAlign);
                        break;
                    case 1:     // 取先名
                        if (syukeiRec.recdid == 0)
                            PrintText(torisakiMst.GetShortName(tskkbn, syukeiRec.tskcod), fontM10, blackBrush, drawRect, leftMidAlign);
                        else
                        {
                            // A recdid of 96 gives a category subtotal, labelled with the category
                            // name plus 計. Any other nonzero value is printed as the grand total.
                            string desc = (syukeiRec.recdid == 96)
                                        ? kubunMst.GetName(kubunID, syukeiRec.kbncod) + "計"
                                            : "※合　　　計※";

                            PrintText(desc, fontM10, blackBrush, drawRect, evenMidAlign);
                        }
                        break;

                    case 2:     // 前月残高
                        // This format adds thousands separators and prints zero as 0. The amount
                        // columns below use the same format.
                        PrintText(syukeiRec.zenzan.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 3:     // 決済額
                        PrintText(syukeiRec.kessai.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 4:     // 調整額
                        PrintText(syukeiRec.chosei.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 5:     // 繰越額
                        PrintText(syukeiRec.krikos.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 6:     // 発生額
                        PrintText(syukeiRec.syohin.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 7:     // 課税対象額
                        PrintText(syukeiRec.kaztai1.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 8:     // 消費税額
                        PrintText(syukeiRec.szegak1.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 9:     // 課税対象額
                        PrintText(syukeiRec.kaztai2.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 10:    // 消費税額
                        PrintText(syukeiRec.szegak2.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 11:    // 課税対象額
                        // The taxable amount for tax-inclusive sales is worked out by subtracting
                        // uzegak1 from uzeshn1. For example, 11,000 minus 1,000 prints 10,000.
                        // Column 13 does the same with uzeshn2 and uzegak2.
                        PrintText((syukeiRec.uzeshn1 - syukeiRec.uzegak1).ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 12:    // 消費税額
                        PrintText(syukeiRec.uzegak1.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 13:    // 課税対象額
                        PrintText((syukeiRec.uzeshn2 - syukeiRec.uzegak2).ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 14:    // 内税消費税額
                        PrintText(syukeiRec.uzegak2.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 15:    // 非課税額
                        PrintText(syukeiRec.hikazei.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 16:    // 軽油税額
                        PrintText(syukeiRec.kzegak.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                    case 17:    // 当月残高
                        PrintText(syukeiRec.touzan.ToString("#,###,##0"), fontM10, blackBrush, drawRect, rightMidAlign);
                        break;
                }
            }
            y += 1;
        }
        float x1 = printFields.FieldInfoes[7].FrameRect.X;
        // x2 is the left edge of the first shown column after the tax pairs, so the line under the
        // group labels ends exactly where the tax block ends.
        float x2 = printFields.FieldInfoes[printFields.FieldInfoes[15].Visible ? 15 : printFields.FieldInfoes[16].Visible ? 16 : 17].FrameRect.X;
        PrintRect(00, 3, tableWidth, y - 3, boldPen);
        // Splits row 3 (the group labels) from row 4 (the per-column headings) across the tax
        // columns only.
        PrintLine(x1, 4, x2 - x1, 0, thinPen);
        // A bold rule under the headings separates them from the detail rows.
        PrintLine(00, 5, tableWidth, 0, boldPen);
        // y now points just past the last printed row, so the frame and these rules stop at the
        // last record on a short final page.
        for (int i = 6; i < y; i++)
            PrintLine(00, i, tableWidth, 0, thinPen);
        for (int i = 1; i < printFields.FieldInfoes.Count; i++)
        {
            PrintFields.FIELDINFO item = printFields.FieldInfoes[i];
            // Indexes 8, 10, 12 and 14 are the tax column of each pair. Their left dividers start
            // at row 4, which leaves each group label in row 3 undivided.
            if (i > 7 && i < 15 && i % 2 == 0)
            {
                PrintLine(item.FrameRect.X, 4, 0, y - 4, thinPen);
            }
            else
            {
                PrintLine(item.FrameRect.X, 3, 0, y - 3, thinPen);
            }
        }
        // Another page follows while the records already covered are fewer than the total. For
        // example, with 40 rows per page and 85 records, page 2 covers 80, so page 3 is printed,
        // and page 3 covers 120, so printing ends.
        e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
    }
    /// <summary>
    /// 印刷終了前に呼び出される
    /// </summary>
    /// <param name="e"></param>
    public override void EndPrint(PrintEventArgs e)
    {
    }
}
