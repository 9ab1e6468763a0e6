/*
 * Prints a product ledger as a table of HANBAIREC rows, either for one product (Print) or for each
 * product matching the saved conditions (PrintBatch). Both entry points set the shared state
 * (batch flag, current product, record list, nodataPrint) and then hand this object to
 * printDocument.Print. The BeginPrint and PrintPage overrides read that state. Element 0 of the
 * record list is a carry-forward record and detail rows start at element 1, so each later page
 * takes its carry value from the last row of the page before. In batch mode SetNextSyohin walks
 * syohinRecList, refills the record list through the form and skips products with nothing to
 * print.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    internal class Prg045Report : Report
    {
        Prg045Form prg045Form;
        bool printSyohinName;
        bool printTekiyo;
        bool printZeikomi;
        /// <summary>
        /// Filled by PrintBatch in shncod order; SetNextSyohin walks it with syohinIndex, which is
        /// -1 before the first product.
        /// </summary>
        List<SYOHINREC> syohinRecList = new List<SYOHINREC>();
        /// <summary>
        /// True only after PrintBatch; it makes BeginPrint and PrintPage move on to the next
        /// product instead of ending.
        /// </summary>
        bool batch;
        /// <summary>
        /// Lets SetNextSyohin keep a product whose list holds a single record; Print turns it off.
        /// </summary>
        bool nodataPrint;
        DateTime bgnday;
        DateTime endday;
        SYOHINREC currentSyohinRec;
        /// <summary>
        /// In batch mode this list is handed to prg045Form and refilled for each product; element 0
        /// is the carry-forward record.
        /// </summary>
        List<HANBAIREC> hanbaiRecList;
        int pageIndex;
        int syohinIndex = -1;
        TorisakiMst torisakiMst = new TorisakiMst();
        SyohinMst syohinMst = new SyohinMst();
        PrintDocumentEx printDocument = new PrintDocumentEx();

        public Prg045Report(Prg045Form prg045Form, bool printSyohinName, bool printTekiyo, bool printZeikomi)
        {
            this.prg045Form = prg045Form;
            documentName = "商品台帳";

            this.printSyohinName = printSyohinName;
            this.printTekiyo = printTekiyo;
            this.printZeikomi = printZeikomi;
        }

        public void Print(string shncod, DateTime bgnday, DateTime endday, List<HANBAIREC> hanbaiRecList)
        {
            currentSyohinRec = new SYOHINREC();
            // An unknown product code ends the call before any dialog is shown.
            if (!syohinMst.GetRecord(currentSyohinRec, shncod)) return;
            batch = false;
            this.bgnday = bgnday;
            this.endday = endday;
            this.hanbaiRecList = hanbaiRecList;

            PrintDialogEx pd = new PrintDialogEx(printDocument, this.documentName, PaperKind.A4, true, null);
            if (pd.ShowDialog() != DialogResult.OK) return;

            // Print uses the caller's list as it is, so the skip rules of SetNextSyohin never
            // apply here.
            nodataPrint = false;
            this.PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public void PrintBatch(DateTime bgnday, DateTime endday)
        {
            batch = true;
            this.bgnday = bgnday;
            this.endday = endday;
            // The empty list is only a container; BeginPrint has it filled for the first product
            // through SetNextSyohin.
            hanbaiRecList = new List<HANBAIREC>();

            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
            conditionWnd.AddPane(new ConditionPaneSyohin(0));
            conditionWnd.AddPane(new ConditionPaneSyohinDaicho());
            PrintDialogEx pd = new PrintDialogEx(printDocument, this.documentName, PaperKind.A4, true,
                conditionWnd);
            if (pd.ShowDialog() != DialogResult.OK) return;
            // The dialog's choices are saved first, and the query below then reads its bounds and
            // nodataPrint from MyApplication.Conditions.
            conditionWnd.SaveConditions();

            syohinRecList.Clear();
            Conditions conditions = MyApplication.Conditions;
            String conditionSQL = "select * from syohin where zkokbn = 1 and zkoshn = ''";
            // Each bound is added only when set, with single quotes doubled so that the code stays
            // inside the SQL literal; for example, bgnshn A'1 becomes shncod >= 'A''1'.
            if (conditions.bgnshn != string.Empty) conditionSQL += $" and shncod >= '{conditions.bgnshn?.Replace("'", "''")}'";
            if (conditions.endshn != string.Empty) conditionSQL += $" and shncod <= '{conditions.endshn?.Replace("'", "''")}'";
            conditionSQL += " order by shncod";

            syohinMst.OpenSqlDataReader(conditionSQL);
            SYOHINREC syohinRec = new SYOHINREC();
            while (syohinMst.ReadSqlDataReader(syohinRec)) syohinRecList.Add((SYOHINREC)syohinRec.Clone());
            syohinMst.CloseSqlDataReader();
            // With no matching product, nothing is printed.
            if (syohinRecList.Count == 0) return;

            nodataPrint = conditions.nodataPrint;
            this.PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public override void PreparePrint(PrintEventArgs e)
        {
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            syohinIndex = -1;
            // In batch mode the job is cancelled when no product has rows to print; a
            // single-product print is never cancelled here.
            e.Cancel = batch && !SetNextSyohin();
            pageIndex = 0;

            SetPrintUnitSize(0.075, 4.0 / 24);
            // Five units are taken up by the two-unit title line, the caption line, the column
            // header and the carry-forward row.
            maxDetailLines = printUnitSize.Height - 5;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);
            PrintFields pf = new PrintFields();
            // The order of the fields fixes the column indices that the switches below rely on: 0
            // date, 1 denpno, 2 partner or processing label, 3 shnnam, 4 tanka, 5 kingak, 6
            // szegak, 7 and 8 suryo split by direction, 9 extra, 10 tekiyo. Columns 3 and 10 are
            // added even when hidden, so the indices never shift.
            pf.AddField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "日付", true);
            pf.AddField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
            pf.AddField("H", 0, 0, 25, 1, 0.5, 0, 0.5, 0, "摘要", true);
            pf.AddField("H", 0, 0, 33, 1, 0.5, 0, 0.5, 0, "品名", printSyohinName);
            pf.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "単価", true);
            pf.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "金額", true);
            pf.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "消費税", true);
            pf.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "入庫数", true);
            pf.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "出庫数", true);
            pf.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "在庫数", true);
            pf.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "備考", printTekiyo);
            pf.RecalcLayout();
            // x serves as the width of the title, the caption and the frame.
            float x = pf.TotalWidth;

            base.PrintText(documentName, fontMG20, blackBrush, 0, 0, x, 2, centerTopAlign);
            string caption = $"商品:{currentSyohinRec.shncod} {currentSyohinRec.shnnam}";
            if (CompanySetting.kkkkbn == 1) caption += " 規格:" + currentSyohinRec.kikaku;
            if (CompanySetting.irskbn == 1) caption += " 入数:" + MyApplication.IrisuString(currentSyohinRec.irisu);
            PrintText(caption, fontMG10, blackBrush, 0.5, 2, x, 1, leftMidAlign);
            // In batch mode the page number starts again at 1 for each product, because pageIndex
            // is reset there.
            PrintText(MyApplication.PageNumString(pageIndex + 1), fontMG10, blackBrush, 0, 2, x - 1, 1, rightMidAlign);

            foreach (PrintFields.FIELDINFO fieldInfo in pf.FieldInfoes)
            {
                if (!fieldInfo.Visible) continue;
                RectangleF rc = fieldInfo.TextRect;
                // Row 3 is the column header, below the two-unit title and the caption row.
                rc.Y += 3;
                PrintText(fieldInfo.Text, fontMG10, blackBrush, rc, evenMidAlign);
            }

            double y = 4;
            for (int i = 0; i < pf.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO fieldInfo = pf.FieldInfoes[i];
                if (!fieldInfo.Visible) continue;
                RectangleF rc = fieldInfo.TextRect;
                rc.Y += (float)y;
                switch (i)
                {
                    case 2:
                        PrintText("※※ 前  頁  繰  越 ※※", fontM10, blackBrush, rc, evenMidAlign);
                        break;
                    case 9:
                        // The carry stock comes from element maxDetailLines * pageIndex. On page 0
                        // that is the carry record itself; later it is the last detail row of the
                        // previous page. For example, with 40 detail lines, page 1 takes element
                        // 40 and lists elements 41 to 80.
                        decimal extra = hanbaiRecList[maxDetailLines * pageIndex].extra;
                        PrintText(MyApplication.ZaikoString(extra), fontM10, blackBrush, rc, rightMidAlign);
                        break;
                }
            }
            y++;

            for (int i = 0; i < maxDetailLines; i++)
            {
                // Detail rows are offset by one because element 0 holds the carry-forward record.
                int index = maxDetailLines * pageIndex + i + 1;
                if (index >= hanbaiRecList.Count) break;
                HANBAIREC hanbaiRec = hanbaiRecList[index];

                // A record with sndflg 9 is a total row: it is hatched and shows only the label
                // and the two quantity columns.
                if (hanbaiRec.sndflg == 9) PrintFillRect(0, y, x, 1, MyApplication.PrintHatchingBrush);

                for (int j = 0; j < pf.FieldInfoes.Count; j++)
                {
                    PrintFields.FIELDINFO fieldInfo = pf.FieldInfoes[j];
                    if (!fieldInfo.Visible) continue;
                    RectangleF rc = fieldInfo.TextRect;
                    rc.Y += (float)y;
                    if (hanbaiRec.sndflg == 9)
                    {
                        switch (j)
                        {
                            case 2:
                                PrintText("※※　合　　　　計　※※", fontM10, blackBrush, rc, evenMidAlign);
                                break;
                            case 7:
                                PrintText(MyApplication.SuryoString(hanbaiRec.jsuryo), fontM10, blackBrush, rc, rightMidAlign);
                                break;
                            case 8:
                                PrintText(MyApplication.SuryoString(hanbaiRec.suryo), fontM10, blackBrush, rc, rightMidAlign);
                                break;
                        }
                        continue;
                    }
                    switch (j)
                    {
                        case 0:
                            // The date is printed on the first row of each page, and after that
                            // only when nouhzk differs from the previous record, although the
                            // printed text comes from hizuke.
                            if (i != 0 && hanbaiRec.nouhzk == hanbaiRecList[index - 1].nouhzk) break;
                            string slash = MyApplication.GetDateString(hanbaiRec.hizuke, "yy/MM/dd");
                            PrintText(slash, fontM10, blackBrush, rc, evenMidAlign);
                            break;
                        case 1:
                            PrintText(hanbaiRec.denpno.ToString(), fontM10, blackBrush, rc, rightMidAlign);
                            break;
                        case 2:
                            if (hanbaiRec.trdkbn == 2)
                            {
                                PrintText(torisakiMst.GetShortName(hanbaiRec.tskkbn, hanbaiRec.tskcod), fontM10, blackBrush, rc, leftMidAlign);
                            }
                            else if (hanbaiRec.linnum == 0)
                            {
                                PrintText("( 加 工 商 品 )", fontM10, blackBrush, rc, leftMidAlign);
                            }
                            else
                            {
                                PrintText("( 加 工 原 料 )", fontM10, blackBrush, rc, leftMidAlign);
                            }
                            break;
                        case 3:
                            PrintText(hanbaiRec.shnnam, fontM10, blackBrush, rc, leftMidAlign);
                            break;
                        case 4:
                            decimal tanka = hanbaiRec.tanka;
                            // The tax-inclusive price is (kingak + szegak) / suryo, used only for
                            // tnkmod 0, and the suryo check prevents division by zero. For
                            // example, 1000 + 100 over 4 gives 275 before RoundTanka applies 2 -
                            // ppoint.
                            if (printZeikomi && hanbaiRec.tnkmod == 0 && hanbaiRec.suryo != 0)
                            {
                                tanka = MyApplication.RoundTanka((decimal)(hanbaiRec.kingak + hanbaiRec.szegak) / hanbaiRec.suryo,
                                     (byte)(2 - CompanySetting.ppoint), 1);
                            }
                            PrintText(MyApplication.TankaString(tanka), fontM10, blackBrush, rc, rightMidAlign);
                            break;
                        case 5:
                            int kingak = hanbaiRec.kingak;
                            if (printZeikomi && hanbaiRec.tnkmod == 0)
                            {
                                kingak += hanbaiRec.szegak;
                            }
                            // The #,###,### format prints nothing for 0 and prints 1234567 as
                            // 1,234,567.
                            PrintText($"{kingak:#,###,###}", fontM10, blackBrush, rc, rightMidAlign);
                            break;
                        case 6:
                            PrintText($"{hanbaiRec.szegak:#,###,###}", fontM10, blackBrush, rc, rightMidAlign);
                            // A + at the left edge marks a tnkmod 0 row whose tax is not included
                            // in the amount column.
                            if (hanbaiRec.tnkmod == 0 && !printZeikomi) PrintText("+", fontM10, blackBrush, rc, leftMidAlign);
                            break;
                        case 7:
                            // Columns 7 and 8 are exact complements, since && binds tighter than
                            // ||. suryo goes into column 7 when tskkbn is 0 and either trdkbn is 2
                            // or linnum is 0, and into column 8 otherwise.
                            if (hanbaiRec.tskkbn != 0 || hanbaiRec.trdkbn != 2 && hanbaiRec.linnum != 0) break;
                            PrintText(MyApplication.SuryoString(hanbaiRec.suryo), fontM10, blackBrush, rc, rightMidAlign);
                            break;
                        case 8:
                            if (hanbaiRec.tskkbn == 0 && (hanbaiRec.trdkbn == 2 || hanbaiRec.linnum == 0)) break;
                            PrintText(MyApplication.SuryoString(hanbaiRec.suryo), fontM10, blackBrush, rc, rightMidAlign);
                            break;
                        case 9:
                            // Stock is shown once per run of equal nouhzk on a page: on the page's
                            // last row, on the list's last record, or where the next nouhzk
                            // differs. The second test keeps index + 1 in range.
                            if (i == maxDetailLines - 1 || index == hanbaiRecList.Count - 1 ||
                                hanbaiRec.nouhzk != hanbaiRecList[index + 1].nouhzk)
                            {
                                PrintText(MyApplication.ZaikoString(hanbaiRec.extra), fontM10, blackBrush, rc, rightMidAlign);
                            }
                            break;
                        case 10:
                            PrintText(hanbaiRec.tekiyo, fontM10, blackBrush, rc, leftMidAlign);
                            break;
                    }
                }
                y++;
            }
            // The bold frame runs from the header row down to the last row printed, so a short
            // page gets a short frame.
            PrintRect(0, 3, x, y - 3, boldPen);
            PrintLine(0, 4, x, 0, boldPen);

            for (int i = 5; i < y; i++) PrintLine(0, i, x, 0, thinPen);

            // The left edge of field 0 is the frame border, so the vertical rules start at field
            // 1.
            for (int i = 1; i < pf.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO fieldInfo = pf.FieldInfoes[i];
                PrintLine(fieldInfo.FrameRect.X, 3, 0, y - 3, thinPen);
            }

            pageIndex++;
            // A product ends once the next page's carry index reaches the count; for example, 30
            // records with 40 detail lines fit on one page.
            if (maxDetailLines * pageIndex >= hanbaiRecList.Count)
            {
                // In batch mode the next product continues in the same print job, with pageIndex
                // back at 0.
                if (batch && SetNextSyohin())
                {
                    pageIndex = 0;
                }
                else
                {
                    e.HasMorePages = false;
                    return;
                }
            }
            e.HasMorePages = true;
        }

        public override void EndPrint(PrintEventArgs e)
        {
        }

        /// <summary>
        /// Advances to the next product that has something to print, refilling hanbaiRecList
        /// through prg045Form.CreateSyukeiRecList. Running past the end of syohinRecList, or a
        /// false return from that call, stops the whole batch.
        /// </summary>
        bool SetNextSyohin()
        {
            // A product is skipped when its list is empty, or when it holds one record with sndflg
            // 0 while nodataPrint is off. With two or more records, with nodataPrint on, or with a
            // nonzero sndflg, it is kept.
            do
            {
                syohinIndex++;
                if (syohinIndex >= syohinRecList.Count) return false;
                currentSyohinRec = syohinRecList[syohinIndex];

                if (!prg045Form.CreateSyukeiRecList(currentSyohinRec.shncod, hanbaiRecList, false)) return false;
            }
            while (hanbaiRecList.Count <= 1 && (hanbaiRecList.Count != 1 || (!nodataPrint && hanbaiRecList[0].sndflg == 0)));

            return true;
        }
    }
}
