/*
 * Prints a ledger with one section per idnum from a list of sales records, which must already be
 * ordered so that records with the same idnum are adjacent. Print takes a list from the caller,
 * while PrintBatch asks for an ID range and has prg046Form fill the list; both then pass this
 * report to printDocument, which calls BeginPrint and then PrintPage once per page. recordIndex
 * and pageIndex carry the position from one PrintPage call to the next, so each page resumes where
 * the previous one stopped.
 */
using System;

using System.Collections.Generic;




using System.Drawing;

using System.Drawing.Printing;

using System.Windows.Forms;

using MapleReport;

using FenviVan;



namespace Fine

{
    internal class Prg046Report : Report

    {

        private Prg046Form prg046Form;

        private DateTime bgnday, endday;                    // 対象期間

        private List<HANBAIREC> hanbaiRecList;              // 販売レコードリスト



        private TorisakiMst torisakiMst = new TorisakiMst();

        private SyohinMst syohinMst = new SyohinMst();

        /// <summary>
        /// Moves past each record as it is printed and is reset only in BeginPrint, so every record
        /// is printed once, in list order.
        /// </summary>
        private int recordIndex;                            // 現在見ている販売レコードリストのインデックス

        /// <summary>
        /// Zero-based page count within the current idnum, used for the page number in the heading.
        /// </summary>
        private int pageIndex;                              // 印刷しているページのインデックス



        private PrintDocumentEx printDocument = new PrintDocumentEx();



        public Prg046Report(Prg046Form prg046Form)

        {

            this.prg046Form = prg046Form;

            this.documentName = "個体管理台帳";

        }



        public void Print(DateTime bgnday, DateTime endday, List<HANBAIREC> hanbaiRecList)

        {

            this.bgnday = bgnday;

            this.endday = endday;

            this.hanbaiRecList = hanbaiRecList;



            // The dialog is set to A4 with no condition pane; if the user does not confirm, the
            // method returns without printing.
            PrintDialogEx dialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, false, null);

            if (dialog.ShowDialog() != DialogResult.OK) return;



            this.PageSettings = printDocument.DefaultPageSettings;

            printDocument.Print(this);

        }



        public void PrintBatch(DateTime bgnday, DateTime endday)

        {

            this.bgnday = bgnday;

            this.endday = endday;

            this.hanbaiRecList = new List<HANBAIREC>();



            // The ID-number pane lets the user choose a range, and SaveConditions stores it in
            // MyApplication.Conditions, where the next step reads it as bgnidn and endidn.
            ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Print);

            condWnd.AddPane(new ConditionPaneIdNumber());

            PrintDialogEx dialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, false, condWnd);

            if (dialog.ShowDialog() != DialogResult.OK) return;

            condWnd.SaveConditions();



            this.hanbaiRecList = new List<HANBAIREC>();

            if (!prg046Form.CreateSyukeiRecList(MyApplication.Conditions.bgnidn, MyApplication.Conditions.endidn, this.hanbaiRecList, true)) return;



            this.PageSettings = printDocument.DefaultPageSettings;

            printDocument.Print(this);

        }



        public override void PreparePrint(PrintEventArgs e)

        {

        }



        public override void BeginPrint(PrintEventArgs e)

        {

            // An empty list cancels the job here, so PrintPage never reads hanbaiRecList[0] from
            // an empty list.
            e.Cancel = (hanbaiRecList.Count == 0);



            this.recordIndex = 0;

            this.pageIndex = 0;

            // maxDetailLines is the page height in print units minus the four rows above the
            // details: the title in rows 0-1, the ID line in row 2 and the column headings in row
            // 3. For example, a height of 40 units leaves 36 detail rows, 4 through 39.
            SetPrintUnitSize(0.06666666666666667, 0.16666666666666666);

            maxDetailLines = printUnitSize.Height - 4;

        }



        public override void PrintPage(PrintPageEventArgsEx e)

        {

            base.SetGraphics(e.Graphics);



            PrintFields printFields = new PrintFields();

            printFields.AddField("H",   0,   0,  9,  1, 0.5, 0, 0.5, 0, "日付",     true);

            printFields.AddField("H",   0,   0, 10,  1, 0.3, 0, 0.3, 0, "伝票番号", true);

            printFields.AddField("H",   0,   0, 25,  1, 0.5, 0, 0.5, 0, "取引先名", true);

            printFields.AddField("H",   0,   0, 33,  1, 0.5, 0, 0.5, 0, "商品名",   true);

            printFields.AddField("H",   0,   0, 15,  1, 0.5, 0, 0.5, 0, "仕入数量", true);

            printFields.AddField("H",   0,   0, 15,  1, 0.5, 0, 0.5, 0, "売上数量", true);

            printFields.RecalcLayout();

            float width = printFields.TotalWidth;



            // 個体識別番号

            long idnum = hanbaiRecList[recordIndex].idnum;

            // Each page belongs to the idnum of the first record not yet printed, which is shown
            // zero-padded to ten digits.
            PrintText(documentName,                     fontMG20, blackBrush, 0, 0, width, 2, centerTopAlign);

            PrintText($"個体識別番号:{idnum:0000000000}", fontMG10, blackBrush, 0.5, 2, width, 1, leftMidAlign);

            PrintText(MyApplication.PageNumString(pageIndex+1), fontMG10, blackBrush, 0, 2, width-1, 1, rightMidAlign);



            // フィールド見出し

            foreach (PrintFields.FIELDINFO fieldInfo in printFields.FieldInfoes)

            {

                if (!fieldInfo.Visible) continue;

                RectangleF rectF = fieldInfo.TextRect;

                rectF.Y += 3;

                PrintText(fieldInfo.Text, fontMG10, blackBrush, rectF, evenMidAlign);

            }



            // 明細テキスト

            int detailIndex = 4;

            for (int i = 0; i < maxDetailLines; ++i)

            {

                // The loop stops at the end of the list or at the first record with another idnum,
                // so a page never mixes two sections; recordIndex is left on that record for the
                // next page.
                if (recordIndex >= hanbaiRecList.Count || hanbaiRecList[recordIndex].idnum != idnum) break;

                HANBAIREC hanbaiRec = hanbaiRecList[recordIndex];

                for (int j = 0; j < printFields.FieldInfoes.Count; ++j)

                {

                    PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[j];

                    if (!fieldInfo.Visible) continue;

                    RectangleF rectF = fieldInfo.TextRect;

                    rectF.Y += detailIndex;

                    switch (j)

                    {

                    case 0:     // 日付

                        // The date is left blank when it equals the previous record's date, but
                        // only from the second line of a page on, so every page shows its first
                        // date.
                        if (i > 0 && hanbaiRec.nouhzk == hanbaiRecList[recordIndex-1].nouhzk) break;

                        string dateString = MyApplication.GetDateString(hanbaiRec.nouhzk, "yy/MM/dd");

                        PrintText(dateString, fontM10, blackBrush, rectF, evenMidAlign);

                        break;

                    case 1:     // 伝票番号

                        PrintText(hanbaiRec.denpno.ToString(), fontM10, blackBrush, rectF, rightMidAlign);

                        break;

                    case 2:     // 取引先名

                        // Records with trdkbn 2 show the partner's short name; any other record
                        // shows one of two fixed labels, chosen by whether linnum is 0.
                        if (hanbaiRec.trdkbn == 2)

                        {

                            PrintText(torisakiMst.GetShortName(hanbaiRec.tskkbn, hanbaiRec.tskcod), fontM10, blackBrush, rectF, leftMidAlign);

                        }

                        else if (hanbaiRec.linnum == 0)

                        {

                            PrintText("( 加 工 商 品 )", fontM10, blackBrush, rectF, leftMidAlign);

                        }

                        else

                        {

                            PrintText("( 加 工 原 料 )", fontM10, blackBrush, rectF, leftMidAlign);

                        }

                        break;

                    case 3:     // 商品名

                        PrintText(hanbaiRec.shnnam, fontM10, blackBrush, rectF, leftMidAlign);

                        break;

                    case 4:     // 仕入数量

                        // The quantity goes in this column only for tskkbn 0 and only when trdkbn
                        // is 2 or linnum is 0; column 5 takes the other tskkbn 0 records, so each
                        // quantity appears in one column only. A nonzero meikbn adds a
                        // left-aligned mark: "*" for 1, "+" for any other value.
                        if (hanbaiRec.tskkbn != 0) break;

                        if (hanbaiRec.trdkbn != 2 && hanbaiRec.linnum != 0) break;

                        if (hanbaiRec.meikbn != 0) PrintText(hanbaiRec.meikbn == 1 ? "*" : "+", fontM10, blackBrush, rectF, leftMidAlign);

                        PrintText(MyApplication.SuryoString(hanbaiRec.suryo), fontM10, blackBrush, rectF, rightMidAlign);

                        break;

                    case 5:     // 売上数量

                        if (hanbaiRec.tskkbn != 0) break;

                        if (hanbaiRec.trdkbn != 2 && hanbaiRec.linnum != 0)

                        {

                            if (hanbaiRec.meikbn != 0) PrintText(hanbaiRec.meikbn == 1 ? "*" : "+", fontM10, blackBrush, rectF, leftMidAlign);

                            PrintText(MyApplication.SuryoString(hanbaiRec.suryo), fontM10, blackBrush, rectF, rightMidAlign);

                        }

                        break;

                    }

                }

                ++recordIndex;

                ++detailIndex;

            }



            // 罫線

            PrintRect(0, 3, width, detailIndex-3, boldPen);

            // The bold frame runs from the heading row to the last detail row. A bold line is
            // drawn under the headings, a thin line between detail rows and a thin vertical line
            // at the left edge of every column except the first. For example, with 10 lines
            // printed, detailIndex is 14, the frame is 11 rows tall and thin lines fall on rows 5
            // through 13.
            PrintLine(0, 4, width, 0, boldPen);

            for (int i = 5; i < detailIndex; ++i) PrintLine(0, i, width, 0, thinPen);

            for (int i = 1; i < printFields.FieldInfoes.Count; ++i)

            {

                PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[i];

                PrintLine(fieldInfo.FrameRect.X, 3, 0, detailIndex-3, thinPen);

            }



            // 次ページ・終了処理

            ++pageIndex;

            // The job ends at the end of the list; otherwise another page follows. When the next
            // record starts a new idnum, pageIndex returns to 0, so each section's pages are
            // numbered from 1.
            if (recordIndex >= hanbaiRecList.Count)

            {

                e.HasMorePages = false;

                return;

            }

            if (hanbaiRecList[recordIndex].idnum != idnum) pageIndex = 0;

            e.HasMorePages = true;

        }



        public override void EndPrint(PrintEventArgs e)

        {

        }

    }

}
