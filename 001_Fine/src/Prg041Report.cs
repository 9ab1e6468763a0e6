/*
 * Builds and prints a stock listing for one of four stock figures, chosen by kind, from product
 * records. Print stores the kind and amount options, shows a print dialog with a product condition
 * pane, and on OK starts printing through printDocument. PreparePrint reads the selected products
 * once, keeps only nonzero stock, prices each at a cost unit price, and builds syukeiRecList as a
 * flat run of detail rows, optional per-category subtotal rows and one grand total row. PrintPage
 * cuts that list into pages of maxDetailLines rows, a count set in BeginPrint, and looks each
 * product up again for its other columns.
 */
using FenviVan;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Fine
{
    class Prg041Report : FenviVan.Report
    {
        /// <summary>
        /// One printed row; the same shape serves detail, subtotal and grand total rows.
        /// </summary>
        public class SYUKEIREC
        {
            /// <summary>
            /// Row kind: 0 for a product detail, 98 for a category subtotal, 99 for the grand
            /// total. PrintPage shades every nonzero row and picks the name column text from this
            /// value.
            /// </summary>
            public byte recdid = 0;
            public string shncod = "";
            public short kbncod = 0;        //区分コード
            public decimal suryo = 0;       //数量
            public decimal tanka = 0;       //単価
            public int kingak = 0;          //金額
            public int uzegak = 0;          //消費税額
        };

        /// <summary>
        /// Rows in print order, filled by PreparePrint and read by index in PrintPage.
        /// </summary>
        List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        KubunMst kubunMst = new KubunMst();
        SyohinMst syohinMst = new SyohinMst();
        PrintDocumentEx printDocument = new PrintDocumentEx();
        /// <summary>
        /// Index 0 to 3 into the title, date and stock quantity arrays; any other value throws when
        /// those arrays are indexed.
        /// </summary>
        int kind;
        bool printKingaku;
        /// <summary>
        /// 0 keeps amounts tax-exclusive, 1 prices them with a tax-inclusive unit price, any other
        /// value adds tax to the exclusive amount.
        /// </summary>
        int printZeikomi;

        public void Print(int kind, bool printKingaku, int printZeikomi)
        {
            // The title is chosen before the dialog so that the dialog, the progress window and
            // the page header all use it.
            documentName = new string[] { "繰越在庫数", "棚卸在庫数", "棚卸在庫数", "現在在庫数" }[kind] + "一覧表";
            // These fields must be set before printDocument.Print, because PreparePrint and
            // PrintPage read them.
            this.kind = kind;
            this.printKingaku = printKingaku;
            this.printZeikomi = printZeikomi;

            ConditionWnd cond = new ConditionWnd(ConditionWnd.Usage.Print);
            cond.AddPane(new ConditionPaneSyohin(-1));

            PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName,
                PaperKind.A4, false, cond);
            // Cancelling the dialog leaves the saved conditions unchanged and prints nothing.
            if (printDialog.ShowDialog() != DialogResult.OK)
                return;
            cond.SaveConditions();

            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public override void PreparePrint(PrintEventArgs e)
        {
            string s = MyApplication.GetSyohinSelectStr(MyApplication.Conditions, -1, "zkokbn = 1 and zkoshn = ''");
            // Grouping level from the chosen sort order: 0 means no category grouping, 1 groups by
            // kbncod1, 2 by kbncod2. For example shnodr 4 gives 1.
            int order = MyApplication.Conditions.shnodr / 3;
            // This date array must match the one in PrintPage, so that prices are taken at the
            // same date as the one printed in the header.
            System.DateTime date = new System.DateTime[] { MyApplication.SystemRec.krdate,
                MyApplication.SystemRec.tndate1, MyApplication.SystemRec.tndate2, System.DateTime.Today }[kind];
            MyApplication.GetSyohizeiRitu(0, date);

            // The progress range is the number of records the same select string matches, so Value
            // reaches the maximum after the last product.
            ProgressDialog progressDialog = new ProgressDialog(documentName, 0, MdoTable.GetSelRecordCount(s));
            progressDialog.UpperMessage = "印刷するデータを検索中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();

            syukeiRecList.Clear();
            SYUKEIREC recAll = new SYUKEIREC();
            recAll.recdid = 99;

            SYOHINREC syohin = new SYOHINREC();
            syohinMst.OpenSqlDataReader(s);
            bool b = syohinMst.ReadSqlDataReader(syohin);
            while (b)
            {
                // Each pass of the outer loop opens a new subtotal for the category of the product
                // just read. With order 0 the inner loop takes every record, so a single group is
                // formed.
                SYUKEIREC recKind = new SYUKEIREC();
                recKind.recdid = 98;
                if (order != 0)
                    recKind.kbncod = (order == 1) ? syohin.kbncod1 : syohin.kbncod2;

                int count = 0;
                while (b)
                {
                    // A category change ends the group. The syohin just read is not consumed, so
                    // the next outer pass starts with it. Groups are only correct when the reader
                    // returns rows sorted by that category.
                    if (order == 1 && syohin.kbncod1 != recKind.kbncod || order == 2 && syohin.kbncod2 != recKind.kbncod)
                        break;

                    decimal zaiko = new decimal[] { syohin.zikosu1, syohin.zikosu2, syohin.zikosu3, syohin.zikosu4 }[kind];
                    // Products with zero stock are left out of the list and of the totals, but
                    // they still advance the progress bar.
                    if (zaiko != 0)
                    {
                        SYUKEIREC rec = new SYUKEIREC();
                        rec.kbncod = recKind.kbncod;
                        rec.shncod = syohin.shncod;
                        rec.suryo = zaiko;
                        rec.tanka = MyApplication.GetGenkaTanka(syohin, date, TankaMode.ZEINUKI);
                        // For example 3 units at 100 gives 300.
                        rec.kingak = MyApplication.Round(rec.suryo * rec.tanka, 0);
                        if (printZeikomi != 0)
                        {
                            int kingak = rec.kingak;
                            if (printZeikomi == 1)
                            {
                                decimal tanka = MyApplication.GetGenkaTanka(syohin, date, TankaMode.ZEIKOMI);
                                rec.kingak = MyApplication.Round(rec.suryo * tanka, 0);
                            }
                            else
                            {
                                int sz = MyApplication.GetSyohizei(rec.kingak, syohin.szekbn, date, 0, 0);
                                rec.kingak += sz;
                            }
                            // The tax part is whatever the tax-inclusive path added. For example
                            // 300 becoming 330 stores 30.
                            rec.uzegak = rec.kingak - kingak;
                        }
                        syukeiRecList.Add(rec);
                        count++;
                        recKind.suryo += rec.suryo;
                        recKind.kingak += rec.kingak;
                    }

                    progressDialog.Value++;
                    if (progressDialog.CancelButtonClicked)
                    {
                        // On cancel the reader and dialog are closed before returning, and
                        // e.Cancel stops the print job.
                        syohinMst.CloseSqlDataReader();
                        progressDialog.Close();
                        e.Cancel = true;
                        return;
                    }
                    b = syohinMst.ReadSqlDataReader(syohin);
                }
                // A group whose products all had zero stock adds no subtotal row. Without grouping
                // the single group's subtotal is never listed, but it still feeds the grand total.
                if (count > 0)
                {
                    if (order != 0)
                        syukeiRecList.Add(recKind);
                    recAll.suryo += recKind.suryo;
                    recAll.kingak += recKind.kingak;
                }
            }
            syohinMst.CloseSqlDataReader();
            // The grand total row is appended only when at least one detail row exists, so an
            // empty selection cancels the job below.
            if (syukeiRecList.Count > 0)
                syukeiRecList.Add(recAll);

            progressDialog.Close();
            e.Cancel = (syukeiRecList.Count == 0);
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            SetPrintUnitSize(1.0 / 12, 1.0 / 6);
            // Four rows are reserved per page: rows 0 and 1 for the title, row 2 for the date and
            // page number, row 3 for the column headings. Detail rows start at row 4.
            maxDetailLines = printUnitSize.Height - 4;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            PrintFields fields = new PrintFields();
            // The switch below picks a column by its position in this list, so the order of
            // AddField calls must match the case numbers. Hidden columns keep their position and
            // are skipped by Visible.
            fields.AddField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "コード", true);
            fields.AddField("H", 0, 0, 33, 1, 0.5, 0, 0.5, 0, "商品名", true);
            fields.AddField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "規格", CompanySetting.kkkkbn == 1);
            fields.AddField("H", 0, 0,  9, 1, 0.5, 0, 0.5, 0, "入数", CompanySetting.irskbn == 1);
            fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "在庫数量", true);
            fields.AddField("H", 0, 0,  5, 1, 0.5, 0, 0.5, 0, "単位", true);
            fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "原価単価", printKingaku);
            fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "在庫金額", printKingaku);
            fields.RecalcLayout();
            float width = fields.TotalWidth;
            System.DateTime date = new System.DateTime[] { MyApplication.SystemRec.krdate,
                MyApplication.SystemRec.tndate1, MyApplication.SystemRec.tndate2, System.DateTime.Today }[kind];

            PrintText(documentName, fontMG20, blackBrush, 0, 0, width, 2, centerTopAlign);
            PrintText(MyApplication.GetDateString(date, null) + "末現在", fontMG10, blackBrush, 1, 2, width, 1, leftMidAlign);
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, width - 1, 1, rightMidAlign);

            foreach (PrintFields.FIELDINFO f in fields.FieldInfoes)
            {
                if (f.Visible)
                {
                    RectangleF r = f.TextRect;
                    r.Y += 3;
                    PrintText(f.Text, fontMG10, blackBrush, r, evenMidAlign);
                }
            }

            float y = 4;
            SYOHINREC syohin = new SYOHINREC();
            for (int i = 0; i < maxDetailLines; i++)
            {
                // Page n shows list entries from (n-1)*maxDetailLines. For example with 60 lines,
                // page 2 shows indices 60 to 119.
                int index = maxDetailLines * (e.CurrentPage - 1) + i;
                if (index >= syukeiRecList.Count)
                    break;
                SYUKEIREC rec = syukeiRecList[index];

                // Total rows carry an empty shncod, so the code, spec, pack size and unit columns
                // read whatever this lookup leaves in syohin.
                syohinMst.GetRecord(syohin, rec.shncod);

                if (rec.recdid != 0)
                    PrintFillRect(0, y, width, 1, MyApplication.PrintHatchingBrush);
                for (int j = 0; j < fields.FieldInfoes.Count; j++)
                {
                    PrintFields.FIELDINFO f = fields.FieldInfoes[j];
                    if (!f.Visible)
                        continue;
                    RectangleF r = f.TextRect;
                    r.Y += (float)y;
                    switch (j)
                    {
                        case 0:
                            // Inside the switch, continue moves to the next column and skips
                            // drawing this cell.
                            if (rec.recdid != 0)
                                continue;
                            PrintText(rec.shncod, fontM10, blackBrush, r, leftMidAlign);
                            break;
                        case 1:
                            if (rec.recdid == 0)
                            {
                                PrintText(syohin.shnnam, fontM10, blackBrush, r, leftMidAlign);
                            }
                            else if (rec.recdid == 98)
                            {
                                KUBUNREC kubun = new KUBUNREC();
                                // The category record type follows the grouping level: 4 for
                                // kbncod1, 5 for kbncod2.
                                kubunMst.GetRecord(kubun, (MyApplication.Conditions.shnodr / 3 == 1) ? (byte)4 : (byte)5, rec.kbncod);
                                PrintText(kubun.kbnnam + "計", fontM10, blackBrush, r, evenMidAlign);
                            }
                            if (rec.recdid != 99)
                                continue;
                            PrintText("※合　　　計※", fontM10, blackBrush, r, evenMidAlign);
                            break;
                        case 2:
                            PrintText(syohin.kikaku, fontM10, blackBrush, r, leftMidAlign);
                            break;
                        case 3:
                            PrintText(MyApplication.IrisuString(syohin.irisu), fontM10, blackBrush, r, rightMidAlign);
                            break;
                        case 4:
                            PrintText(MyApplication.SuryoString(rec.suryo), fontM10, blackBrush, r, rightMidAlign);
                            break;
                        case 5:
                            PrintText(syohin.tninam, fontM10, blackBrush, r, leftMidAlign);
                            break;
                        case 6:
                            PrintText(MyApplication.TankaString(rec.tanka), fontM10, blackBrush, r, rightMidAlign);
                            break;
                        case 7:
                            PrintText(rec.kingak.ToString("#,###,##0"), fontM10, blackBrush, r, rightMidAlign);
                            break;
                    }
                }
                y++;
            }

            // Frames the heading and every drawn row. y ends one past the last row, so the height
            // is the row count plus the heading.
            PrintRect(0, 3, width, y - 3, boldPen);
            PrintLine(0, 4, width, 0, boldPen);
            // Thin separators run between detail rows, starting under the first one. The bold line
            // above marks the heading's lower edge.
            for (int i = 5; i < y; i++)
                PrintLine(0, i, width, 0, thinPen);
            // Vertical lines start at the second column, because the outer rectangle already draws
            // the left edge.
            for (int i = 1; i < fields.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO f = fields.FieldInfoes[i];
                PrintLine(f.FrameRect.X, 3, 0, y - 3, thinPen);
            }

            // Another page is requested while entries remain beyond this page. For example 60
            // lines per page and 61 rows gives a second page.
            e.HasMorePages = (maxDetailLines * e.CurrentPage < syukeiRecList.Count);
        }

        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
