/*
 * Two A4 reports on the shared Report base, each printing a list of sales records for one
 * customer. Prg524Label prints one label per distinct store and packing number, five per page in a
 * single column. Each label holds text fields and a rotated Code128 barcode of a 19-digit packing
 * number, and the user may start at a later slot on the first sheet. Prg524Report prints a detail
 * table per extra value, starting a new page and page count at each change of that value. It shows
 * ordered, shipped and shortage quantities. In both classes, Print stores the customer and list
 * and asks for print settings, then starts printing with the object itself; PreparePrint,
 * BeginPrint and PrintPage work from the fields Print set.
 */
using AdvanceSoftware.VBBarCode4;
using FenviVan;
using MapleReport;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Report = FenviVan.Report;

namespace Fine
{
    /// <summary>
    /// SCMラベルのクラスです。
    /// </summary>
    class Prg524Label : Report
    {
        /// <summary>
        /// One label across and five down per sheet. Label width and height are in the units set by
        /// SetPrintUnitSize(0.1, 0.1) in BeginPrint.
        /// </summary>
        private const int HPIECES = 1;              //横片数
        private const int VPIECES = 5;              //縦片数
        private const float PIECEWIDTH = 59.0F;     //片幅
        private const float PIECEHEIGHT = 21.5F;    //片高さ

        byte tskkbn = (byte)TSKKBN.URIAGE;  //得意先区分
        string tskcod = "";
        /// <summary>
        /// Filtered, de-duplicated records rebuilt by PreparePrint; PrintPage reads labels from it
        /// by index.
        /// </summary>
        List<HANBAIREC> printRecList = new List<HANBAIREC>();
        List<HANBAIREC> hanbaiRecList;
        /// <summary>
        /// Number of label slots left empty at the start of the first page.
        /// </summary>
        int startPieceIndex;
        TorisakiMst torisakiMst = new TorisakiMst();
        SitenMst sitenMst = new SitenMst();
        TORISAKIREC torisakiRec = new TORISAKIREC();
        PrintDocumentEx printDocument = new PrintDocumentEx();
        Font fontG18 = new Font("ＭＳ ゴシック", 18, GraphicsUnit.Point);
        Font fontG12 = new Font("ＭＳ ゴシック", 12, GraphicsUnit.Point);

        //---------------------
        //SCMラベルを印刷します。
        //---------------------
        public void Print(string tskcod, List<HANBAIREC> hanbaiRecList)
        {
            // Loads the customer record because its jcucod is part of every packing number. It
            // then lets the user choose a store range and starting label, and prints only when the
            // dialog returns OK.
            documentName = "ＳＣＭラベル";
            this.tskcod = tskcod;
            this.hanbaiRecList = hanbaiRecList;

            torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);

            //帳票条件を入力する
            ConditionWnd conWnd = new ConditionWnd(ConditionWnd.Usage.Print);
            // Adds a store range pane for this customer to the condition window.
            conWnd.AddPane(new ConditionPaneSiten(tskkbn, tskcod));
            PrintDialogEx printDlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, conWnd);
            printDlg.AllowStartPiece = true;
            printDlg.MaximumTopPiece = VPIECES;
            printDlg.MaximumLeftPiece = HPIECES;
            if (printDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            conWnd.SaveConditions();

            PageSettings = printDocument.DefaultPageSettings;
            // Zero-based starting slot. With one column X is 1, so choosing row 3 gives 2 and
            // leaves the first two slots of page one empty.
            startPieceIndex = printDlg.StartPiece.Y - 1 + printDlg.StartPiece.X - 1;
            printDocument.Print(this);
        }

        /// <summary>
        /// 印刷前の準備処理を実装し、印刷行数を決定します。
        /// </summary>
        public override void PreparePrint(PrintEventArgs e)
        {
            Conditions conditions = MyApplication.Conditions;

            // The list is cleared so repeated printing does not accumulate labels.
            printRecList.Clear();
            foreach (HANBAIREC hanbaiRec in hanbaiRecList)
            {
                // Skips records whose tskkbn or bango is 99, and records whose store code is below
                // the start condition.
                if (hanbaiRec.tskkbn == 99 || hanbaiRec.bango == 99 || hanbaiRec.stncod < conditions.bgnstn[tskkbn])
                {
                    continue;
                }
                // An end condition of 0 means no upper store limit.
                if (conditions.endstn[tskkbn] != 0 && hanbaiRec.stncod > conditions.endstn[tskkbn])
                {
                    continue;
                }
                // Only a record equal in store and bango to the last kept one is dropped. One
                // label per pair therefore needs the list ordered by those values.
                if (printRecList.Count != 0 &&
                    (hanbaiRec.stncod == printRecList[printRecList.Count - 1].stncod && hanbaiRec.bango == printRecList[printRecList.Count - 1].bango))
                {
                    continue;
                }

                printRecList.Add(hanbaiRec);
            }
            // An empty result cancels printing.
            e.Cancel = (printRecList.Count == 0);
        }

        /// <summary>
        /// 印刷開始処理を実装します。
        /// </summary>
        public override void BeginPrint(PrintEventArgs e)
        {
            SetPrintUnitSize(0.1, 0.1);
        }

        /// <summary>
        /// 帳票のページの描画処理を実装します。
        /// </summary>
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            for (int pieceIndex = 0; pieceIndex < VPIECES; pieceIndex++)
            {
                // Maps a slot to a record: the slot's position across all pages minus the empty
                // leading slots. Example with startPieceIndex 2: on page 1, slots 0–1 get −2 and
                // −1 and stay blank, and slots 2–4 print records 0–2. Page 2 prints records 3–7.
                int recordIndex = VPIECES * (e.CurrentPage - 1) + pieceIndex - startPieceIndex;
                if (recordIndex < 0)
                {
                    continue;
                }
                if (recordIndex >= printRecList.Count)
                {
                    break;
                }
                HANBAIREC hanbaiRec = printRecList[recordIndex];

                // With HPIECES 1, x is always 0 and y moves down one label height per slot.
                float x = (pieceIndex % HPIECES) * PIECEWIDTH;
                float y = (pieceIndex / HPIECES) * PIECEHEIGHT;
                SITENREC sitenRec = new SITENREC();
                sitenMst.GetRecord(sitenRec, tskkbn, tskcod, hanbaiRec.stncod);

                // The package count is fixed at 1 for every label.
                int packs = 1;              //個口数

                // The frame is 2 units shorter than the slot, leaving a gap between stacked
                // labels.
                PrintRect(new RectangleF(x, y, PIECEWIDTH, PIECEHEIGHT - 2), thinPen);

                // Six captions in a left column at x+16, a colon column at x+28 and values from
                // x+30, on rows 2.8 units apart below the larger first row.
                PrintText("企業名", fontG18, blackBrush, x + 16, y + 1, 12, 3, leftTopAlign);
                PrintText("店舗コード", fontG12, blackBrush, x + 16, y + 4.2f, 12, 2, leftTopAlign);
                PrintText("店舗名", fontG12, blackBrush, x + 16, y + 7.0f, 12, 2, leftTopAlign);
                PrintText("個口数", fontG12, blackBrush, x + 16, y + 9.8f, 12, 2, leftTopAlign);
                PrintText("取引先名", fontG12, blackBrush, x + 16, y + 12.6f, 12, 2, leftTopAlign);
                PrintText("梱包番号", fontG12, blackBrush, x + 16, y + 15.4f, 12, 2, leftTopAlign);
                //
                PrintText("：", fontG12, blackBrush, x + 28, y + 1, 2, 2, leftTopAlign);
                PrintText("：", fontG12, blackBrush, x + 28, y + 4.2f, 2, 2, leftTopAlign);
                PrintText("：", fontG12, blackBrush, x + 28, y + 7.0f, 2, 2, leftTopAlign);
                PrintText("：", fontG12, blackBrush, x + 28, y + 9.8f, 2, 2, leftTopAlign);
                PrintText("：", fontG12, blackBrush, x + 28, y + 12.6f, 2, 2, leftTopAlign);
                PrintText("：", fontG12, blackBrush, x + 28, y + 15.4f, 2, 2, leftTopAlign);
                //
                PrintText("クスリのアオキ", fontG18, blackBrush, x + 30, y + 1, 28, 3, leftTopAlign);
                PrintText(hanbaiRec.stncod.ToString("000"), fontG12, blackBrush, x + 30, y + 4.2f, 28, 2, leftTopAlign);
                // The store name comes from the store master by customer and store code.
                PrintText(sitenMst.GetName(tskkbn, tskcod, hanbaiRec.stncod), fontG12, blackBrush, x + 30, y + 7.0f, 28, 2, leftTopAlign);
                PrintText(packs.ToString(), fontG12, blackBrush, x + 30, y + 9.8f, 28, 2, leftTopAlign);
                PrintText(MyApplication.SystemRec.syamei, fontG12, blackBrush, x + 30, y + 12.6f, 28, 2, leftTopAlign);
                PrintText(GetPakingNum(hanbaiRec.stncod, hanbaiRec.nouhzk, hanbaiRec.bango), fontG12, blackBrush, x + 30, y + 15.4f, 28, 2, leftTopAlign);

                //
                //- 19桁バーコード -
                //
                BarCodeControl barcode = new BarCodeControl();
                // Encodes the same packing number printed as text above. The image is drawn as a
                // metafile rotated 270 degrees into a 5.9 by 17.7 area near the label's left edge.
                barcode.Type = BarCodeType.Code128;
                barcode.Value = GetPakingNum(hanbaiRec.stncod, hanbaiRec.nouhzk, hanbaiRec.bango);
                barcode.CheckCharMode = true;
                barcode.ShowBearer = false;
                barcode.ShowMessage = true;
                barcode.CharSize = 18.0;
                barcode.Rotate = Rotate.Rotate270;
                //
                e.Graphics.DrawImage(barcode.GetBarCodeImage(System.Drawing.Imaging.ImageFormat.Wmf), ToPrinterMetafile(e.Graphics, UnitToPixel(x + 4, y + 1, 5.9, 17.7)));
            }
            // More pages remain while the slots filled so far, less the empty leading ones, are
            // fewer than the records. With 12 records and start 2: after page 2, 10 − 2 = 8 < 12;
            // after page 3, 13 is not, so printing ends.
            e.HasMorePages = (VPIECES * e.CurrentPage - startPieceIndex < printRecList.Count);
        }


        //----------
        //梱包番号
        //----------
        private string GetPakingNum(short stncod, DateTime nouhzk, int caseno)
        {
            // Packing number 0 gives nineteen zeros. Otherwise the result is 1+3+4+5+6 digits: a
            // leading 0, the store code, delivery month and day, the customer's jcucod, then the
            // packing number. Example: store 12, delivery month 03 day 05, jcucod 345 and packing
            // 7 give 0012030500345000007. A value wider than its format, such as store 1000, makes
            // the string longer than 19.
            if (caseno == 0) return new String('0', 19);
            return "0" + stncod.ToString("000") + nouhzk.ToString("MMdd") + torisakiRec.jcucod.ToString("00000") + caseno.ToString("000000");
        }

        /// <summary>
        /// 印刷終了処理を実装します。
        /// </summary>
        public override void EndPrint(PrintEventArgs e)
        {
        }
    }

    /// <summary>
    /// Prints the advance shipment detail table from hanbaiRecList, grouped by each record's extra
    /// value. Both the detail loop and the more-pages test stop one short of the list end, so the
    /// final element is not printed as a detail line.
    /// </summary>
    class Prg524Report : Report
    {
        byte tskkbn = (byte)TSKKBN.URIAGE;  //得意先区分
        string tskcod = "";
        List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>();
        TorisakiMst torisakiMst = new TorisakiMst();
        SitenMst sitenMst = new SitenMst();
        TORISAKIREC torisakiRec = new TORISAKIREC();
        PrintDocumentEx printDocument = new PrintDocumentEx();
        Font fontG11 = new Font("ＭＳ ゴシック", 11, GraphicsUnit.Point);
        Font fontG9 = new Font("ＭＳ ゴシック", 9, GraphicsUnit.Point);
        /// <summary>
        /// Index of the first record for the next page; each PrintPage call advances it by the
        /// lines it printed.
        /// </summary>
        int startPrintIndex;
        /// <summary>
        /// Page number within the current extra group, shown at the top right.
        /// </summary>
        int pageNum;

        /// <summary>
        /// 事前出荷明細書を印刷します。
        /// </summary>
        public void Print(string tskcod, List<HANBAIREC> hanbaiRecList)
        {
            // Unlike the label report, no condition pane is added; the dialog only sets printer
            // and paper before printing starts.
            documentName = "事前出荷明細表";
            this.tskcod = tskcod;
            this.hanbaiRecList = hanbaiRecList;

            torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);

            ConditionWnd conWnd = new ConditionWnd(ConditionWnd.Usage.Print);
            PrintDialogEx printDlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, conWnd);
            if (printDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            conWnd.SaveConditions();
            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        /// <summary>
        /// 印刷前の準備処理を実装し、印刷行数を決定します。
        /// </summary>
        public override void PreparePrint(PrintEventArgs e)
        {
            // Lists of zero or one element cancel printing, in line with the loops that stop
            // before the last element.
            e.Cancel = (hanbaiRecList.Count <= 1);
        }

        /// <summary>
        /// 印刷開始処理を実装します。
        /// </summary>
        public override void BeginPrint(PrintEventArgs e)
        {
            // Rows are 1/6 unit tall, so the vertical positions below are row numbers.
            // maxDetailLines is printUnitSize.Height minus the five header rows 0–4.
            SetPrintUnitSize(0.075, 1.0 / 6);

            maxDetailLines = printUnitSize.Height - 5;
            // Reset so every print run starts from the first record.
            startPrintIndex = 0;
            pageNum = 0;
        }

        /// <summary>
        /// 帳票のページの描画処理を実装します。
        /// </summary>
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            // Nine column headers with widths 7, 21, 7, 10, 14, 33, 13, 13 and 13. RecalcLayout
            // sets their TextRect and FrameRect, which position both the text and the grid lines
            // below.
            PrintFields field = new PrintFields();
            field.AddField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "コード", true);
            field.AddField("H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, "店名", true);
            field.AddField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "梱包№", true);
            field.AddField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
            field.AddField("H", 0, 0, 14, 1, 0.3, 0, 0.3, 0, "商品コード", true);
            field.AddField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            field.AddField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "受注数量", true);
            field.AddField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "出荷数量", true);
            field.AddField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "欠品数量", true);
            field.RecalcLayout();
            float width = field.TotalWidth;

            HANBAIREC hanbaiRec = hanbaiRecList[startPrintIndex];
            int msecod;

            // The group value for the page is the extra of its first record. The page number
            // restarts at 1 when that value differs from the previous record's.
            msecod = (int)hanbaiRec.extra;
            if (startPrintIndex == 0 || msecod != hanbaiRecList[startPrintIndex - 1].extra)
            {
                pageNum = 1;
            }
            else
            {
                pageNum++;
            }

            // A zero msecod is filled from the store master. It takes the record's own store code
            // when the master's msecod is 0, else the master's stncod. The header prints the
            // extra-based value, not this field.
            if (hanbaiRec.msecod == 0)
            {
                SITENREC sitenRec = new SITENREC();
                sitenMst.GetRecord(sitenRec, tskkbn, tskcod, hanbaiRec.stncod);
                hanbaiRec.msecod = (sitenRec.msecod == 0) ? hanbaiRec.stncod : sitenRec.stncod;
            }

            // Header layout: title in rows 0–1, customer name in row 2, delivery date, group value
            // and page number in row 3, column titles in row 4.
            PrintText("＊ 事前出荷明細表 ＊", fontG11, blackBrush, 0, 0, width, 2, centerTopAlign);

            PrintText(torisakiRec.tsknam, fontM10, blackBrush, 1, 2, width, 1, leftMidAlign);

            string str = string.Format("店納品日:{0} 地区コード:{1:000000}", MyApplication.GetDateString(hanbaiRec.nouhzk), msecod);
            PrintText(str, fontM10, blackBrush, 1, 3, width, 1, leftMidAlign);

            PrintText(string.Format("PAGE.{0}", pageNum), fontM10, blackBrush, 0, 3, width - 1, 1, rightMidAlign);

            for (int i = 0; i < field.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO fieldInfo = field.FieldInfoes[i];
                if (!fieldInfo.Visible)
                {
                    continue;
                }
                RectangleF rect = fieldInfo.TextRect;
                rect.Y += 4;
                PrintText(fieldInfo.Text, fontMG10, blackBrush, rect, evenMidAlign);
            }

            double top = 5;
            int i2;
            // Fills detail rows from row 5 until one of three things happens: the page is full,
            // the element before the last has been printed, or the group value changes. Each group
            // therefore starts on a new page.
            for (i2 = 0; i2 < maxDetailLines; i2++)
            {
                int index = startPrintIndex + i2;
                if (index >= hanbaiRecList.Count - 1)
                {
                    break;
                }
                hanbaiRec = hanbaiRecList[index];
                if (hanbaiRec.extra != msecod)
                {
                    break;
                }

                for (int i = 0; i < field.FieldInfoes.Count; i++)
                {
                    // A line on the same page that repeats the previous line's store and packing
                    // number leaves the first three columns blank.
                    if (i2 > 0 && hanbaiRec.stncod == hanbaiRecList[index - 1].stncod && hanbaiRec.bango == hanbaiRecList[index - 1].bango && i < 3)
                    {
                        continue;
                    }

                    PrintFields.FIELDINFO fieldInfo = field.FieldInfoes[i];
                    if (!fieldInfo.Visible)
                    {
                        continue;
                    }
                    RectangleF rect = fieldInfo.TextRect;
                    rect.Y += (float)top;
                    switch (i)
                    {
                        case 0:
                            PrintText(hanbaiRec.stncod.ToString(), fontG9, blackBrush, rect, rightMidAlign);
                            break;
                        case 1:
                            PrintText(sitenMst.GetName(tskkbn, tskcod, hanbaiRec.stncod), fontG9, blackBrush, rect, leftMidAlign);
                            break;
                        case 2:
                            // bango 99 marks a shortage line and prints a centred text marker in
                            // place of a number.
                            if (hanbaiRec.bango != 99)
                            {
                                PrintText(hanbaiRec.bango.ToString(), fontG9, blackBrush, rect, rightMidAlign);
                            }
                            else
                            {
                                PrintText("-欠品-", fontG9, blackBrush, rect, evenMidAlign);
                            }
                            break;
                        case 3:
                            PrintText(hanbaiRec.denpno.ToString(), fontG9, blackBrush, rect, rightMidAlign);
                            break;
                        case 4:
                            PrintText(hanbaiRec.shncod, fontG9, blackBrush, rect, leftMidAlign);
                            break;
                        case 5:
                            PrintText(hanbaiRec.shnnam, fontG9, blackBrush, rect, leftMidAlign);
                            break;
                        case 6:
                            PrintText(MyApplication.SuryoString(hanbaiRec.jsuryo), fontG9, blackBrush, rect, rightMidAlign);
                            break;
                        case 7:
                            PrintText(MyApplication.SuryoString(hanbaiRec.suryo), fontG9, blackBrush, rect, rightMidAlign);
                            break;
                        case 8:
                            // Shortage is ordered minus shipped; e.g. 10 ordered and 7 shipped
                            // prints 3.
                            PrintText(MyApplication.SuryoString(hanbaiRec.jsuryo - hanbaiRec.suryo), fontG9, blackBrush, rect, rightMidAlign);
                            break;
                    }
                }
                top++;
            }

            // The grid has a bold frame from the column-title row to the last detail row and a
            // bold line under the titles. Thin horizontal lines separate detail rows, and thin
            // vertical lines run at each column's left edge except the first.
            PrintRect(0, 4, width, top - 4, boldPen);
            PrintLine(0, 5, width, 0, boldPen);
            for (int i = 6; i < top; i++)
            {
                PrintLine(0, i, width, 0, thinPen);
            }
            for (int i = 1; i < field.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO fieldInfo = field.FieldInfoes[i];
                PrintLine(fieldInfo.FrameRect.X, 4, 0, top - 4, thinPen);
            }

            // The next page starts after the lines just printed. A group change ends i2 early, so
            // the next page opens with the new group.
            startPrintIndex += i2;
            e.HasMorePages = startPrintIndex < (hanbaiRecList.Count - 1);
        }

        /// <summary>
        /// 印刷終了処理を実装します。
        /// </summary>
        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
