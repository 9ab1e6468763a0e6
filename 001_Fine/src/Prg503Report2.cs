/*
 * Prints purchase slips for one tskcod and delivery date, four slip forms to an A4 page. Print
 * lets the user narrow branch and slip-number ranges in a condition window before printing.
 * PreparePrint queries the Hanbai table, reduces the matching rows to one header record per slip,
 * and sums run-wide cost and sale totals. PrintPage then walks that header list through
 * startPrintIndex, drawing each slip's blank form with PrintDenpyoFormat and filling it with
 * PrintDenpyoData, which reloads the slip's detail lines through hasseiDenpyo. A page never mixes
 * branches, and grand totals appear only on the last slip of the run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using FenviVan;

namespace Fine
{
    // --------------------------------------------------
    // 仕入伝票印刷クラス
    // --------------------------------------------------
    class Prg503Report2 : Report
    {
        // 1ページ当たりの伝票数
        private const int DENPYOCOUNT_PER_PAGE = 4;

        // --------------------------------------------------
        // インスタンスメンバ
        // --------------------------------------------------
        private byte tskkbn = 1;
        private string tskcod = "";
        private DateTime nouhzk;
        private List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();
        private PrintDocumentEx printDocument = new PrintDocumentEx();

        /// <summary>
        /// Run-wide cost and sale totals, reset and summed in PreparePrint and printed on the last
        /// slip.
        /// </summary>
        private int genkaGoukei;
        private int baikaGoukei;
        /// <summary>
        /// Index in hanbaiRecList of the next slip to print; it carries state from one PrintPage
        /// call to the next.
        /// </summary>
        private int startPrintIndex;
        private HasseiDenpyo hasseiDenpyo = new HasseiDenpyo();

        /// <summary>
        /// Built once in the constructor, so both the form layout and the data placement use the
        /// same column positions.
        /// </summary>
        private PrintFields printFields;
        private float printWidth;
        private Font fontM7;
 
        public Prg503Report2()
        {
            printFields = new PrintFields();
            // Ten columns whose indices are used directly by the switch and FrameRect lookups
            // below. The code column is 44.2 wide because it holds 13 cells of 3.4 each.
            printFields.AddField("H", 0,  0,  5.0, 1, 0.1, 0, 0.1, 0, "行", true);
            printFields.AddField("H", 0,  0, 39.8, 1, 0.1, 0, 0.1, 0, "商品名", true);
            printFields.AddField("H", 0,  0, 44.2, 1, 0.1, 0, 0.1, 0, "商品コード", true);
            printFields.AddField("H", 0,  0, 11.0, 1, 0.1, 0, 0.1, 0, "数量", true);
            printFields.AddField("H", 0,  0, 4.0, 1, 0.1, 0, 0.1, 0, "行", true);
            printFields.AddField("H", 0,  0, 11.0, 1, 0.1, 0, 0.1, 0, "訂正後数量", true);
            printFields.AddField("H", 0,  0, 14.0, 1, 0.1, 0, 0.1, 0, "原単価", true);
            printFields.AddField("H", 0,  0, 18.0, 1, 0.1, 0, 0.1, 0, "原価金額", true);
            printFields.AddField("H", 0,  0, 14.0, 1, 0.1, 0, 0.1, 0, "売単価", true);
            printFields.AddField("H", 0,  0, 18.0, 1, 0.1, 0, 0.1, 0, "売価金額", true);
            printFields.RecalcLayout();
            printWidth = printFields.TotalWidth;

            fontM7 = new Font("ＭＳ 明朝", 7, GraphicsUnit.Point);
        }

        // --------------------------------------------------
        // 印刷処理
        // --------------------------------------------------
        public void Print(string tskcod, DateTime nouhzk)
        {
            documentName = "仕入伝票";

            this.tskcod = tskcod;
            this.nouhzk = nouhzk;

            // The panes let the user set a branch range and a slip-number range for this tskkbn.
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
            conditionWnd.AddPane(new ConditionPaneSiten(tskkbn, tskcod));
            conditionWnd.AddPane(new ConditionPaneDenpyoNum(tskkbn, 1));

            PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, conditionWnd);
            if (printDialog.ShowDialog() != DialogResult.OK)
                return;
            // The conditions are saved only after OK; PreparePrint reads its ranges from
            // MyApplication.Conditions.
            conditionWnd.SaveConditions();

            PageSettings = printDocument.DefaultPageSettings;

            printDocument.Print(this);
        }

        // --------------------------------------------------
        // 印刷準備
        // --------------------------------------------------
        public override void PreparePrint(PrintEventArgs e)
        {
            // Cleared so that a second run does not append to the slips from the previous one.
            hanbaiRecList.Clear();

            Conditions cond = MyApplication.Conditions;

            // Fixed filters select the rows for this tskcod and date, and single quotes in tskcod
            // are doubled.
            string sql = string.Format(
                "select * from Hanbai" +
                " where tskkbn = 1 and trdkbn = 1 and trdtyp = 0 and tskcod = '{0}' and nouhzk = '{1}'" +
                " and noukbn <> 2 and meikbn = 0",
                (tskcod ?? "").Replace("'", "''"),
                nouhzk.ToShortDateString());
            // A zero bound means that side of the range is open.
            if (cond.bgnstn[(byte)tskkbn] != 0)
                sql += string.Format(" and stncod >= {0}", cond.bgnstn[(byte)tskkbn]);
            if (cond.endstn[(byte)tskkbn] != 0)
                sql += string.Format(" and stncod <= {0}", cond.endstn[(byte)tskkbn]);
            if (cond.bgndno[(byte)tskkbn, 1] != 0)
                sql += string.Format(" and denpno >= {0}", cond.bgndno[(byte)tskkbn, 1]);
            if (cond.enddno[(byte)tskkbn, 1] != 0)
                sql += string.Format(" and denpno <= {0}", cond.enddno[(byte)tskkbn, 1]);
            // This ordering puts each slip's rows next to each other, which the grouping loop
            // below depends on.
            sql += " order by stncod, inphzk, grpnum, inpnum";
            
            hanbaiDat.OpenSqlDataReader(sql);
            // With no matching rows, the reader is closed and printing is cancelled before any
            // dialog appears.
            if (hanbaiDat.SqlDataReaderHasRows == false)
            {
                hanbaiDat.CloseSqlDataReader();
                e.Cancel = true;
                return;
            }

            // The progress maximum is the row count of the same query, and one step is added per
            // row read.
            ProgressDialog progressDialog = new ProgressDialog(
                    documentName, 0, MdoTable.GetSelRecordCount(sql));
            progressDialog.UpperMessage = "印刷するデータを検索中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();

            HANBAIREC hanbaiRec = new HANBAIREC();

            // The same hanbaiRec object is refilled by each read, so anything kept in the list
            // must be a copy.
            bool hasNext = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            genkaGoukei = 0;
            baikaGoukei = 0;
            while (hasNext)
            {
                // The first row of each slip, cloned, becomes its header, because hanbaiRec is
                // overwritten on the next read.
                HANBAIREC headerRec = (HANBAIREC)hanbaiRec.Clone();
                hanbaiRecList.Add(headerRec);

                while (hasNext)
                {
                    // A change of inphzk, grpnum or inpnum ends the slip, and the outer loop
                    // starts a new one with the current row. Example: keys A, A, B give two
                    // headers, the first A row and the B row.
                    if (hanbaiRec.inphzk != headerRec.inphzk || hanbaiRec.grpnum != headerRec.grpnum || hanbaiRec.inpnum != headerRec.inpnum)
                        break;

                    // 売価金額
                    int baikaKingaku = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.btanka, 0);

                    // Cost sums kingak; sale amount is suryo × btanka rounded with Round(…, 0),
                    // the same rounding used when printing each detail.
                    genkaGoukei += hanbaiRec.kingak;
                    baikaGoukei += baikaKingaku;

                    hasNext = hanbaiDat.ReadSqlDataReader(hanbaiRec);

                    progressDialog.Value++;
                    // On cancel, the reader and dialog are closed and the whole print run is
                    // cancelled.
                    if (progressDialog.CancelButtonClicked)
                    {
                        hanbaiDat.CloseSqlDataReader();
                        progressDialog.Close();
                        e.Cancel = true;
                        return;
                    }
                }
            }
            hanbaiDat.CloseSqlDataReader();
            progressDialog.Close();

            // Empty only if no rows were grouped; this guards PrintPage, which indexes the first
            // header.
            e.Cancel = (hanbaiRecList.Count == 0);
        }

        // --------------------------------------------------
        // 印刷開始
        // --------------------------------------------------
        public override void BeginPrint(PrintEventArgs e)
        {
            // One horizontal unit is 1 mm and one vertical unit is 5 mm, so slip heights below
            // count in 5 mm steps.
            SetPrintUnitSize(1 / 25.4, 5 / 25.4); // 1ミリと5ミリをインチに変換
            maxDetailLines = (int)(printUnitSize.Height - 6) / 2; // 伝票明細は2行で1行扱い
            // Reset so that each print run starts from the first slip.
            startPrintIndex = 0;
        }

        // --------------------------------------------------
        // 印刷
        // --------------------------------------------------
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            // The branch of the first slip on the page decides which slips may share it.
            HANBAIREC headerRec = hanbaiRecList[startPrintIndex];

            int i;
            // Example: branch 1 has 5 slips and branch 2 has 2; page 1 prints indices 0–3, page 2
            // prints index 4 only, and page 3 prints 5–6.
            for (i = 0; i < DENPYOCOUNT_PER_PAGE; i++)
            {
                int index = startPrintIndex + i;
                if (index >= hanbaiRecList.Count)
                    break;

                HANBAIREC rec = hanbaiRecList[index];
                if (rec.stncod != headerRec.stncod) // 店番が変わったらブレイク
                    break;

                // The flag is true only for the final slip of the whole run, which gets the
                // grand-total boxes.
                PrintDenpyoFormat(g, i, index == hanbaiRecList.Count - 1);
                PrintDenpyoData(g, e.CurrentPage, rec, i, index == hanbaiRecList.Count - 1);
            }

            // i counts the slips actually printed, including when the loop stopped at a branch
            // change.
            startPrintIndex += i;
            e.HasMorePages = (startPrintIndex < hanbaiRecList.Count);
        }

        // --------------------------------------------------
        // 印刷終了
        // --------------------------------------------------
        public override void EndPrint(PrintEventArgs e)
        {
        }

        // --------------------------------------------------
        // 伝票書式部分の印刷
        // --------------------------------------------------
        private void PrintDenpyoFormat(Graphics g, int pos, bool last)
        {
            // 13 units of 5 mm, so the four slips take 52 units of the page.
            const float heightPerDenpyo = 13; // 仕入伝票1枚の高さ13行

            float top = heightPerDenpyo * pos;

            // Title, trading partner box and own company box appear only above the first slip on a
            // page.
            if (pos == 0)
            {
                // タイトル印刷
                PrintText("仕\u3000入\u3000伝\u3000票", fontM14, blackBrush, 0, 0, printWidth, 1, centerBottomAlign);

                // 取引先欄印刷
                PrintRect(  0, top + 1, 27, 2, boldPen);
                PrintLine(  0, top + 2, 27, 0, boldPen);
                PrintLine(  5, top + 1,  0, 2, thinPen);
                DrawTextVerticalEven(g, "社名", fontMG6, blackBrush, UnitToPixel(new RectangleF(0, top+1.1f, 5, 0.9f)), StringAlignment.Center);
                DrawTextVerticalEven(g, "店名", fontMG6, blackBrush, UnitToPixel(new RectangleF(0, top+2.1f, 5, 0.9f)), StringAlignment.Center);

                // 自社欄印刷
                PrintRect(117, top + 1, 32, 2, boldPen);
                PrintLine(121, top + 1,  0, 2, thinPen);
                DrawTextVerticalEven(g, "取引先名", fontMG6, blackBrush, UnitToPixel(new RectangleF(117, top+1.1f, 4, 1.9f)), StringAlignment.Center);
            }

            // 社・店コード、分類コードなど印刷
            PrintRect(31, top+2,   17, 1, boldPen); PrintText("社・店コード", fontMG6, blackBrush, 31, top+1,  17, 1, centerBottomAlign);
            PrintRect(51, top+2,   10, 1, boldPen); PrintText("分類コード", fontMG6, blackBrush, 50, top+1,  12, 1, centerBottomAlign);
            PrintRect(64, top+2,   24, 1, boldPen); PrintText("伝票番号", fontMG6, blackBrush, 64, top+1,  24, 1, centerBottomAlign);
            PrintRect(91, top+2,   14, 1, boldPen); PrintText("取引先コード", fontMG6, blackBrush, 90, top+1,  16, 1, centerBottomAlign);
            // Date boxes are split into three 4 mm cells, which PrintDenpyoData fills with yy, MM
            // and dd.
            PrintRect(152, top+1.4, 12, 1.6, boldPen); PrintLine(152, top+2, 12, 0, thinPen);
                                 PrintLine(156, top+2,  0, 1, thinPen); PrintLine(160, top+2,  0, 1, thinPen); PrintText("発注日", fontMG6, blackBrush, 152, top+1, 12, 1, centerBottomAlign);
            PrintRect(167, top+1.4, 12, 1.6, boldPen); PrintLine(167, top+2, 12, 0, thinPen);
                                 PrintLine(171, top+2,  0, 1, thinPen); PrintLine(175, top+2,  0, 1, thinPen); PrintText("納品日", fontMG6, blackBrush, 167, top+1, 12, 1, centerBottomAlign);
            
            // Moves down to the detail table, which is one heading row plus six detail rows (7
            // units).
            top += 3.2f;

            foreach (PrintFields.FIELDINFO fi in printFields.FieldInfoes)
            {
                if (fi.Visible == false)
                    continue;

                RectangleF tr = fi.TextRect;
                tr.Y += top;
                PrintText(fi.Text, fontMG6, blackBrush, tr, evenMidAlign);
            }

            PrintRect(0, top, printWidth, 7, boldPen);
            PrintLine(0, top + 1, printWidth, 0, boldPen);
            for (float y = top + 2; y < top + 7; y += 1)
                PrintLine(0, y, printWidth, 0, thinPen);

            for (int i = 1; i < printFields.FieldInfoes.Count; i++)
            {
                // The first four separators stop at the table, and the rest run one unit further
                // into the total row.
                float height = (i < 5 ? 7 : 8);
                PrintFields.FIELDINFO fi = printFields.FieldInfoes[i];
                PrintLine(fi.FrameRect.X, top, 0, height, thinPen);

                // 商品コード枠の点線印刷
                if (i == 2)
                {
                    // Twelve dotted lines split the code column into the 13 cells of 3.4 that
                    // PrintDenpyoData fills one character each.
                    for (int j = 1; j < 13; j++)
                        PrintLine(fi.FrameRect.X + j * 3.4f, top + 1, 0, 6, dotPen);
                }
            }

            // 合計印刷
            float frameX = printFields.FieldInfoes[3].FrameRect.X;
            // The total row is framed in bold from the quantity column to the right edge.
            PrintLine(frameX, top, 0, 8, boldPen);
            PrintLine(printWidth, top, 0, 8, boldPen);
            PrintLine(frameX, top + 8, printWidth - frameX, 0, boldPen);
            
            PrintText("合計", fontMG6, blackBrush, frameX, top + 7, 15, 1, centerMidAlign);
            float x1 = printFields.FieldInfoes[6].FrameRect.X;
            float x2 = printFields.FieldInfoes[7].FrameRect.X;
            float x3 = printFields.FieldInfoes[8].FrameRect.X;
            float x4 = printFields.FieldInfoes[9].FrameRect.X;
            // Draws a diagonal through the unit-price cells of the total row, where
            // PrintDenpyoData prints no value.
            PrintLine(x1, top + 7, x2 - x1, 1, thinPen);
            PrintLine(x3, top + 7, x4 - x3, 1, thinPen);
            
            // Boxes for the pre-correction cost and sale totals, filled from hasseiDenpyo's Jyu
            // totals.
            PrintRect(112, top + 9, 32, 1, boldPen);
            PrintText("訂正前原価金額合計", fontMG6, blackBrush,   112, top + 8, 32, 1, centerBottomAlign);
            
            PrintRect( 147, top + 9, 32, 1, boldPen);
            PrintText("訂正前売価金額合計", fontMG6, blackBrush, 147, top + 8, 32, 1, centerBottomAlign);

            // Grand-total boxes appear only under the last slip of the run.
            if (last)
            {
                PrintRect( 5, top + 8, 18, 2, boldPen);
                PrintLine( 5, top + 8.6, 18, 0, thinPen);
                PrintText("総仕入伝票枚数", fontMG6, blackBrush,  5, top + 8, 18, 0.6, centerBottomAlign);

                PrintRect(26, top + 8, 25, 2, boldPen);
                PrintLine(26, top + 8.6, 25, 0, thinPen);
                PrintText("総仕入原価", fontMG6, blackBrush, 26, top + 8, 25, 0.6, centerBottomAlign);
                
                PrintRect(54, top + 8, 25, 2, boldPen);
                PrintLine(54, top + 8.6, 25, 0, thinPen);
                PrintText("総仕入売価", fontMG6, blackBrush, 54, top + 8, 25, 0.6, centerBottomAlign);
            }
        }

        // --------------------------------------------------
        // 伝票書式に伝票データを印刷
        // --------------------------------------------------
        private void PrintDenpyoData(Graphics g, int currentPage, HANBAIREC headerRec, int pos, bool last)
        {
            const float heightPerDenpyo = 13; // 仕入伝票1枚の高さ13行

            float top = heightPerDenpyo * pos;

            // ヘッダ部分の印刷
            TORISAKIREC torisakiRec = new TORISAKIREC();
            // Both lookups run for every slip, so the header fields use the current record's
            // branch.
            torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
            
            SITENREC sitenRec = new SITENREC();
            sitenMst.GetRecord(sitenRec, tskkbn, tskcod, headerRec.stncod);
            
            if (pos == 0)
            {
                PrintText(torisakiMst.GetShortName(torisakiRec), fontM8, blackBrush, 5,  top + 1,  22, 1, leftMidAlign);
                PrintText(sitenRec.stnnam                      , fontM8, blackBrush, 5,  top + 2,  22, 1, leftMidAlign);
                
                // 自社名の変更
                string[] from = new string[] { "（", "）", "(株)", "株式会社", "(有)", "有限会社", "協同組合" };
                string[] to = new string[] { "(", ")", "㈱", "㈱", "㈲", "㈲", "(協)" };
                string signboardName = MyApplication.SystemRec.syamei;
                // The order matters: full-width parentheses are converted first, so "（株）" becomes
                // "(株)" and then "㈱".
                for (int i = 0; i < from.Length; i++)
                    signboardName = signboardName.Replace(from[i], to[i]);
                PrintText(signboardName, fontM8, blackBrush, 121, top + 2, 28, 1, leftMidAlign);
            }

            PrintText(sitenRec.msecod.ToString(), fontM8, blackBrush, 31, top+2,  16, 1, rightMidAlign);
            PrintRect(51, top+2, 10, 1, boldPen); PrintText(headerRec.buncod.ToString(), fontM8, blackBrush,  51, top+2,  9, 1, rightMidAlign);
            // Slip numbers are zero-padded to nine digits and jcucod to six.
            PrintText(headerRec.denpno.ToString("000000000"), fontM8, blackBrush, 64, top+2, 23, 1, rightMidAlign);
            PrintText(torisakiRec.jcucod.ToString("000000")      , fontM8, blackBrush, 91, top+2, 13, 1, rightMidAlign);
            
            // Two digits each, matching the three 4 mm date cells drawn in the form.
            PrintText(headerRec.hizuke.ToString("yy"), fontM8, blackBrush, 152, top+2, 4, 1, centerMidAlign);
            PrintText(headerRec.hizuke.ToString("MM"), fontM8, blackBrush, 156, top+2, 4, 1, centerMidAlign);
            PrintText(headerRec.hizuke.ToString("dd"), fontM8, blackBrush, 160, top+2, 4, 1, centerMidAlign);
            
            PrintText(headerRec.nouhzk.ToString("yy"), fontM8, blackBrush, 167, top+2, 4, 1, centerMidAlign);
            PrintText(headerRec.nouhzk.ToString("MM"), fontM8, blackBrush, 171, top+2, 4, 1, centerMidAlign);
            PrintText(headerRec.nouhzk.ToString("dd"), fontM8, blackBrush, 175, top+2, 4, 1, centerMidAlign);

            // Loads this slip's detail lines for the header record; CalcTotal then provides the
            // Goukei values printed in the total row.
            hasseiDenpyo.Load(headerRec, false, tskkbn, headerRec.trdkbn, 0, DateTime.Today, 0, DateTime.Today);
            hasseiDenpyo.CalcTotal(torisakiRec.szecal, CompanySetting.kzecal, torisakiRec.szehas, true, true);

            top += 3.2f;

            // 明細部分の印刷
            float y = top + 1; // 最初の行はフレームの線が印刷されているので、少し下に印刷
            // Each slip has exactly six detail rows; details beyond the sixth are not printed, and
            // missing ones leave the row blank apart from its line numbers.
            for (int i = 0; i < 6; i++)
            {
                HANBAIREC rec = (i < hasseiDenpyo.MeisaiCount ? hasseiDenpyo.MeisaiRecList[i] : null);

                // Each row is placed one unit below the previous one, and the column index j
                // selects the value in the switch.
                for (int j = 0; j < printFields.FieldInfoes.Count; j++)
                {
                    if ((j != 0 && j != 4) && rec == null) // 項目0と4以外はrecがnullなら印刷しない
                        continue;

                    RectangleF tr = printFields.FieldInfoes[j].TextRect;
                    tr.Y += y;
                
                    switch (j)
                    {
                        case 0: PrintText((i + 1).ToString(), fontM7, blackBrush, tr, centerMidAlign); break; // 行番号は0起点なので印刷は1起点
                        case 4: PrintText((i + 1).ToString(), fontM7, blackBrush, tr, centerMidAlign); break;
                        case 1: PrintText(rec.shnnam, fontM7, blackBrush, tr, leftMidAlign)           ; break;
                        case 2:
                            // One character per 3.4 mm cell, stopping at 13 cells or at the end of
                            // shorter codes.
                            for (int k = 0; k < 13; k++)
                            {
                                if (k >= rec.shncod.Length)
                                    break;
                                PrintText(rec.shncod.Substring(k, 1), fontM7, blackBrush, tr.Left + k * 3.4f, tr.Top, 3.40f, 1, centerMidAlign);
                            }
                            break;

                        case 3: PrintText(MyApplication.SuryoString(rec.jsuryo), fontM7, blackBrush, tr, rightMidAlign) ; break;

                        case 5:
                            {
                                // The quantity format loses its last two characters before use.
                                string format = MyApplication.SuryoFormat;
                                format = format.Substring(0, format.Length - 2); // ex. "#,###,##0.0@@" -> "#,###,##0.0"
                                PrintText(rec.suryo.ToString(format), fontM7, blackBrush, tr, rightMidAlign);
                            }
                            break;

                        case 6: PrintText(MyApplication.TankaString(rec.tanka)   , fontM7, blackBrush, tr, rightMidAlign); break;
                        case 7: PrintText(rec.kingak.ToString("#,###,##0")       , fontM7, blackBrush, tr, rightMidAlign); break;
                        case 8: PrintText(rec.btanka.ToString("#,###,##0")       , fontM7, blackBrush, tr, rightMidAlign); break;
                        case 9:
                            {
                                // Uses the same rounding as PreparePrint, so these amounts add up
                                // to the run total baikaGoukei.
                                int baikaKingaku = MyApplication.Round(rec.suryo * rec.btanka, 0);
                                PrintText(baikaKingaku.ToString("#,###,##0"), fontM7, blackBrush, tr, rightMidAlign);
                            }
                            break;
                    }
                }
                y += 1;
            }

            // 合計印刷
            float x1 = printFields.FieldInfoes[5].FrameRect.X;
            // Totals are aligned under the corrected quantity, cost amount and sale amount
            // columns.
            float x2 = printFields.FieldInfoes[7].FrameRect.X;
            float x3 = printFields.FieldInfoes[9].FrameRect.X;
            PrintText(MyApplication.SuryoString(hasseiDenpyo.SuryoGoukei), fontM7, blackBrush,        x1, top + 7, 11, 1, rightMidAlign);
            // The "#,###,###" format prints nothing for zero, so a zero total leaves its cell
            // blank.
            PrintText(hasseiDenpyo.KingakuGoukei.ToString("#,###,###")   , fontM7, blackBrush,        x2, top + 7, 18, 1, rightMidAlign);
            PrintText(hasseiDenpyo.BaikaGoukei.ToString("#,###,###")     , fontM7, blackBrush, x3, top + 7, 18, 1, rightMidAlign);
            // Pre-correction totals go in the boxes drawn at top + 9 by PrintDenpyoFormat.
            PrintText(hasseiDenpyo.JyuKingakuGoukei.ToString("#,###,###"), fontM8, blackBrush, 112,    top + 9, 31, 1, rightMidAlign);
            PrintText(hasseiDenpyo.JyuBaikaGoukei.ToString("#,###,###")  , fontM8, blackBrush, 147,    top + 9, 31, 1, rightMidAlign);
            
            if (last)
            {
                // The number of slips in the whole run is printed as the slip count, on the last
                // slip only.
                PrintText(hanbaiRecList.Count.ToString("#"), fontM7, blackBrush,  5, top + 9.5f, 17.5f, 1, rightMidAlign);
                // Run-wide totals from PreparePrint, not from this slip, using a format that shows
                // 0.
                PrintText(genkaGoukei.ToString("#,###,##0"), fontM7, blackBrush, 26, top +  9.5f, 24, 1, rightMidAlign);
                PrintText(baikaGoukei.ToString("#,###,##0"), fontM7, blackBrush, 54, top + 9.5f, 24, 1, rightMidAlign);
            }
        }
    }
}
