/*
 * Prints a shipment list for one trading partner from a list of sales records. Print stores the
 * inputs and checks that the partner exists. It then shows a print dialog with store-range and
 * slip-number panes, saves their conditions and hands itself to printDocument. PreparePrint
 * narrows syukeiRecList by those saved ranges and cancels when nothing is left. BeginPrint sizes
 * the page and resets startPrintIndex. Each PrintPage call prints a header taken from the record
 * at startPrintIndex, then prints records until the page is full, the list ends or store,
 * department, slip kind or delivery number changes. It advances startPrintIndex past them, so each
 * page holds one group.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// 一覧表（出荷）
    /// </summary>
    class Prg086Report : FenviVan.Report
    {
        /// <summary>
        /// Fixed at 1 here; Print does not change it, and it selects the partner kind for every
        /// master lookup and condition read.
        /// </summary>
        byte tskkbn = 1;
        byte trdkbn = 1;
        string tskcod = "";
        DateTime nouhzk;
        List<HANBAIREC> syukeiRecList = new List<HANBAIREC>();
        /// <summary>
        /// Index of the first record not yet printed; BeginPrint sets it to 0 and each PrintPage
        /// advances it.
        /// </summary>
        int startPrintIndex;
        TorisakiMst torisakiMst = new TorisakiMst();
        SitenMst sitenMst = new SitenMst();
        FenviVan.PrintDocumentEx printDocument = new FenviVan.PrintDocumentEx();
        /// <summary>
        /// Set by PreparePrint, false when any store or slip-number bound is nonzero, and read at
        /// the end of PrintPage to choose the page label.
        /// </summary>
        bool printPageNum = true;

        // 印刷フォント
        Font fontG11 = new Font("ＭＳ ゴシック", 11, GraphicsUnit.Point);
        Font fontG9 = new Font("ＭＳ ゴシック", 9, GraphicsUnit.Point);

        // ==============================
        // 印刷
        // ==============================
        public void Print(byte trdkbn, string tskcod, DateTime nouhzk, List<HANBAIREC> syukeiRecList)
        {
            this.documentName = "出荷一覧表";
            this.trdkbn = trdkbn;
            this.tskcod = tskcod;
            this.nouhzk = nouhzk;
            this.syukeiRecList = syukeiRecList;

            TORISAKIREC torisakiRec = new TORISAKIREC();
            // An unknown partner shows an error and returns before any dialog or printing.
            if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))
            {
                FenviVan.ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "は登録されていません");
                return;
            }

            // noulst picks the title here and, in PrintPage, the header labels and code widths.
            TorisakiOption torisakiOption = new TorisakiOption(torisakiRec.optstr);
            if (torisakiOption.noulst == 1)
            {
                documentName = "店別納品明細書";
            }

            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
            conditionWnd.AddPane(new ConditionPaneSiten(tskkbn, tskcod));
            // The 1 passed here is the same second index that PreparePrint reads from bgndno and
            // enddno.
            conditionWnd.AddPane(new ConditionPaneDenpyoNum(tskkbn, 1));

            FenviVan.PrintDialogEx dlg = new FenviVan.PrintDialogEx(printDocument, documentName, PaperKind.A4, true, conditionWnd);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Conditions are saved only after OK, so PreparePrint sees the ranges just chosen.
            conditionWnd.SaveConditions();

            base.PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        // ==============================
        // 事前印刷処理(ここから)
        // ==============================
        public override void PreparePrint(PrintEventArgs e)
        {
            Conditions conditions = MyApplication.Conditions;

            // 指定された範囲(得意先or店舗or伝票)のデータを抽出
            short bgnstn = conditions.bgnstn[tskkbn];
            // A bound of zero means that side is open. For example, bgnstn 0 and endstn 5 keep
            // only records with stncod up to 5.
            short endstn = conditions.endstn[tskkbn];
            int bgndno = conditions.bgndno[tskkbn, 1];
            int enddno = conditions.enddno[tskkbn, 1];

            if (bgnstn != 0 || endstn != 0 || bgndno != 0 || enddno != 0)
            {
                // The field is pointed at a new list and the passed-in list is only read, so the
                // caller's list keeps all records.
                List<HANBAIREC> recList = syukeiRecList;
                syukeiRecList = new List<HANBAIREC>();

                foreach (HANBAIREC rec in recList)
                {
                    if (bgnstn != 0 && rec.stncod < bgnstn)
                        continue;
                    if (endstn != 0 && rec.stncod > endstn)
                        continue;
                    if (bgndno != 0 && rec.denpno < bgndno)
                        continue;
                    if (enddno != 0 && rec.denpno > enddno)
                        continue;
                    syukeiRecList.Add(rec);
                }

                // Page numbers are dropped whenever a range filter was applied.
                printPageNum = false;
            }
            else
            {
                printPageNum = true;
            }

            // Cancelling on an empty list also keeps PrintPage from indexing
            // syukeiRecList[startPrintIndex] with nothing in it.
            e.Cancel = (syukeiRecList.Count == 0);
        }
        // ==============================
        // 事前印刷処理(ここまで)
        // ==============================

        // ==============================
        // 印刷開始(ここから)
        // ==============================
        public override void BeginPrint(PrintEventArgs e)
        {
            // 印刷単位サイズ[mm]
            SetPrintUnitSize(1.5 / 23.5, 2.0 / 14.0);
            // Each detail record advances fieldY by 2 units, so the line count is half of the
            // height left after 4 units. For example, a height of 60 gives 28 records per page.
            maxDetailLines = (printUnitSize.Height - 4) / 2;
            // 印刷開始明細インデックス
            startPrintIndex = 0;
        }
        // ==============================
        // 印刷開始(ここまで)
        // ==============================

        // ==============================
        // 頁印刷(ここから)
        // ==============================
        public override void PrintPage(FenviVan.PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            FenviVan.PrintFields fields = new FenviVan.PrintFields();
            // Fourteen columns whose order matters: the switch in the detail loop and the heading
            // alignment both refer to them by position.
            fields.AddField("H", 0, 0, 12, 1, 0, 0, 0, 0, "伝票番号", true);
            fields.AddField("H", 0, 0, 15, 1, 1, 0, 0, 0, "商品コード", true);
            fields.AddField("H", 0, 0, 51, 1, 1, 0, 0, 0, "商品名／規格名", true);
            fields.AddField("H", 0, 0, 6, 1, 1, 0, 0, 0, "入数", true);
            fields.AddField("H", 0, 0, 6, 1, 1, 0, 0, 0, "発単", true);
            fields.AddField("H", 0, 0, 6, 1, 1, 0, 0, 0, "単位", true);
            fields.AddField("H", 0, 0, 10, 1, 1, 0, 0, 0, "発注数量", true);
            fields.AddField("H", 0, 0, 10, 1, 1, 0, 0, 0, "出荷数量", true);
            fields.AddField("H", 0, 0, 10, 1, 1, 0, 0, 0, "欠品数量", true);
            fields.AddField("H", 0, 0, 8, 1, 2, 0, 0, 0, "訂正", true);
            fields.AddField("H", 0, 0, 10, 1, 1, 0, 0, 0, "原単価", true);
            fields.AddField("H", 0, 0, 12, 1, 1, 0, 0, 0, "原価金額", true);
            fields.AddField("H", 0, 0, 8, 1, 1, 0, 0, 0, "売単価", true);
            fields.AddField("H", 0, 0, 4, 1, 2, 0, 0, 0, "欠", true);
            fields.RecalcLayout();

            // ページ全体の幅を取得
            float printFieldWidth = fields.TotalWidth;

            // The first unprinted record drives this page's header and is the reference for the
            // group-break test. It always exists because printing is cancelled on an empty list
            // and HasMorePages is true only while records remain.
            HANBAIREC headHanbaiRec = syukeiRecList[startPrintIndex];

            // 店舗略称が登録されていない場合は店舗名称に変換
            if (headHanbaiRec.msecod == 0)
            {
                SITENREC sitenRec = new SITENREC();
                sitenMst.GetRecord(sitenRec, tskkbn, tskcod, headHanbaiRec.stncod);
                // Only a zero msecod is replaced. It becomes the store master's msecod when that
                // store's msecod is nonzero, and the record's own stncod otherwise.
                headHanbaiRec.msecod = (sitenRec.msecod != 0) ? sitenRec.msecod : headHanbaiRec.stncod;
            }

            //
            // 印刷
            //

            // 表題印刷
            PrintText(documentName, fontG11, blackBrush, 0, 0, printFieldWidth, 2, centerTopAlign);

            // 月日印刷
            PrintText(DateTime.Today.ToString("作成日：yyyy年MM月dd日"), fontG9, blackBrush, 116, 0, printFieldWidth, 1, leftMidAlign);

            // 取引先情報
            TORISAKIREC torisakiRec = new TORISAKIREC();
            // Re-read on every page; the return value is not checked here because Print already
            // confirmed the partner exists.
            torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
            TorisakiOption torisakiOption = new TorisakiOption(torisakiRec.optstr);

            PrintText(torisakiRec.tsknam, fontG9, blackBrush, 0, 0, printFieldWidth, 1, leftMidAlign);
            // noulst 0 labels the row "ＥＯＳ区分", any other value "伝票タイプ"; the value beside it comes
            // from hatkbn, 1 meaning EOS.
            PrintText((torisakiOption.noulst == 0) ? "ＥＯＳ区分" : "伝票タイプ", fontG9, blackBrush, 0, 1, printFieldWidth, 1, leftMidAlign);
            PrintText("発注日", fontG9, blackBrush, 0, 2, printFieldWidth, 1, leftMidAlign);
            PrintText("納品日", fontG9, blackBrush, 0, 3, printFieldWidth, 1, leftMidAlign);
            PrintText((headHanbaiRec.hatkbn == 1) ? "：ＥＯＳ" : "：手書き", fontG9, blackBrush, 10, 1, printFieldWidth, 1, leftMidAlign);
            PrintText(headHanbaiRec.hizuke.ToString("：yyyy年MM月dd日"), fontG9, blackBrush, 10, 2, printFieldWidth, 1, leftMidAlign);
            PrintText(headHanbaiRec.nouhzk.ToString("：yyyy年MM月dd日"), fontG9, blackBrush, 10, 3, printFieldWidth, 1, leftMidAlign);
            // Zero-padded to five digits, so msecod 123 prints as "店舗：00123".
            PrintText(string.Format("店舗：{0:00000}", headHanbaiRec.msecod), fontG9, blackBrush, 30, 2, printFieldWidth, 1, leftMidAlign);
            // The department code width depends on noulst, so buncod 12 prints as "000012" when
            // noulst is 0 and "0012" otherwise.
            if (torisakiOption.noulst == 0)
            {
                PrintText(string.Format("部門：{0:000000}", headHanbaiRec.buncod), fontG9, blackBrush, 30, 3, printFieldWidth, 1, leftMidAlign);
            }
            else
            {
                PrintText(string.Format("部門：{0:0000}", headHanbaiRec.buncod), fontG9, blackBrush, 30, 3, printFieldWidth, 1, leftMidAlign);
            }
            PrintText(sitenMst.GetName(tskkbn, tskcod, headHanbaiRec.stncod), fontG9, blackBrush, 44, 2, printFieldWidth, 1, leftMidAlign);
            if (torisakiOption.noulst == 0)
            {
                PrintText(string.Format("伝票区分：{0:00}", headHanbaiRec.dnpkbn), fontG9, blackBrush, 90, 2, printFieldWidth, 1, leftMidAlign);
            }
            else
            {
                // With noulst nonzero, the slip kind is derived from hatkbn instead of printing
                // dnpkbn.
                PrintText(string.Format("伝票区分：{0}", (headHanbaiRec.hatkbn == 1) ? "10 ＥＯＳ" : "22 手書き"), fontG9, blackBrush, 90, 2, printFieldWidth, 1, leftMidAlign);
            }
            PrintText(string.Format("便№　　：{0:00}", headHanbaiRec.binnum), fontG9, blackBrush, 90, 3, printFieldWidth, 1, leftMidAlign);
            PrintText(string.Format("取 引 先 ：{0:000000}", torisakiRec.jcucod), fontG9, blackBrush, 125, 2, printFieldWidth, 1, leftMidAlign);
            PrintText(MyApplication.SystemRec.syamei, fontG9, blackBrush, 125, 3, printFieldWidth, 1, leftMidAlign);
            PrintText(string.Format("取引先TEL：{0}", MyApplication.SystemRec.teleno), fontG9, blackBrush, 125, 4, printFieldWidth, 1, leftMidAlign);

            // 項目名印刷
            double fieldY = 6;
            for (int ii = 0; ii < fields.FieldInfoes.Count; ii++)
            {
                FenviVan.PrintFields.FIELDINFO fieldInfo = fields.FieldInfoes[ii];

                if (!fieldInfo.Visible)
                {
                    continue;
                }

                // テキスト枠を求める
                RectangleF rect = fieldInfo.TextRect;
                rect.Y += (float)fieldY;

                // 水平位置
                FenviVan.StringFormatEx hAlign = (ii < 3 || ii == 5 || ii == 9 || ii == 13) ? leftMidAlign : rightMidAlign;

                // 項目名印刷
                PrintText(fieldInfo.Text, fontG9, blackBrush, rect, hAlign);
            }
            // Detail rows start one unit below the headings.
            fieldY += 1;

            // データ印刷
            int dtlCount;
            for (dtlCount = 0; dtlCount < maxDetailLines; dtlCount++)
            {
                int ii = startPrintIndex + dtlCount;
                if (ii >= syukeiRecList.Count)
                {
                    break;
                }
                HANBAIREC hanbaiRec = syukeiRecList[ii];

                // ブレーク判定
                if (hanbaiRec.stncod != headHanbaiRec.stncod || hanbaiRec.buncod != headHanbaiRec.buncod || hanbaiRec.dnpkbn != headHanbaiRec.dnpkbn || hanbaiRec.binnum != headHanbaiRec.binnum)
                {
                    break;
                }

                for (int jj = 0; jj < fields.FieldInfoes.Count; jj++)
                {
                    // 合計行は印刷しない
                    if (hanbaiRec.linnum == 99)
                    {
                        continue;
                    }

                    FenviVan.PrintFields.FIELDINFO fieldInfo = fields.FieldInfoes[jj];

                    if (!fieldInfo.Visible)
                    {
                        continue;
                    }

                    // テキスト枠を求める
                    RectangleF rect = fieldInfo.TextRect;
                    rect.Y += (float)fieldY;
                    // rect2 is the second line of the record's two-unit slot, used for the spec
                    // name and the slip total.
                    RectangleF rect2 = new RectangleF(rect.Location, rect.Size);
                    rect2.Y += 1;

                    // フィールドデータ印刷
                    switch (jj)
                    {
                        case 0:  // 伝票番号
                            {
                                // Line numbers are printed one-based with two digits, so denpno
                                // 1234 with linnum 0 prints "1234-01".
                                PrintText(string.Format("{0}-{1:00}", hanbaiRec.denpno, hanbaiRec.linnum + 1), fontG9, blackBrush, rect, rightMidAlign);
                            }
                            break;

                        case 1:  // 商品コード
                            {
                                PrintText(hanbaiRec.shncod, fontG9, blackBrush, rect, leftMidAlign);
                            }
                            break;

                        case 2:  // 商品名／規格名
                            {
                                PrintText(hanbaiRec.shnnam, fontG9, blackBrush, rect, leftMidAlign);
                                PrintText(hanbaiRec.kikaku, fontG9, blackBrush, rect2, leftMidAlign);
                            }
                            break;

                        case 3:  // 入数
                            {
                                PrintText(hanbaiRec.irisu.ToString("#,##0"), fontG9, blackBrush, rect, rightMidAlign);
                            }
                            break;

                        case 4:  // 発単数量
                            {
                                // Ordered quantity divided by pack size, with the fraction cut
                                // off; for example, 25 ordered with irisu 12 gives 2. A zero pack
                                // size prints 0 instead of dividing.
                                int hatanSu = (hanbaiRec.irisu == 0) ? 0 : (int)(hanbaiRec.jsuryo / hanbaiRec.irisu);
                                PrintText(hatanSu.ToString("###,##0"), fontG9, blackBrush, rect, rightMidAlign);
                            }
                            break;

                        case 5:  // 単位名
                            {
                                PrintText(hanbaiRec.tninam, fontG9, blackBrush, rect, leftMidAlign);
                            }
                            break;

                        case 6:  // 発注数量
                            {
                                PrintText(hanbaiRec.jsuryo.ToString("##,##0.#"), fontG9, blackBrush, rect, rightMidAlign);
                            }
                            break;

                        case 7:  // 出荷数量
                            {
                                PrintText(hanbaiRec.suryo.ToString("##,##0.#"), fontG9, blackBrush, rect, rightMidAlign);
                            }
                            break;

                        case 8:  // 欠品数量
                            {
                                // Shortage is ordered minus shipped, printed only when something
                                // was ordered; for example, 10 ordered and 7 shipped prints 3.
                                if (hanbaiRec.jsuryo > 0)
                                {
                                    PrintText((hanbaiRec.jsuryo - hanbaiRec.suryo).ToString("##,##0.#"), fontG9, blackBrush, rect, rightMidAlign);
                                }
                            }
                            break;

                        case 9:  // 訂正
                            {
                                PrintText("()", fontG9, blackBrush, rect, evenMidAlign);
                            }
                            break;

                        case 10:  // 原単価
                            {
                                PrintText(hanbaiRec.tanka.ToString("##,##0.##"), fontG9, blackBrush, rect, rightMidAlign);

                                // Looks ahead one record: when the next record is the slip total,
                                // its label goes on this record's second line. The bound check
                                // guards the last record.
                                if (ii + 1 < syukeiRecList.Count && syukeiRecList[ii + 1].linnum == 99)
                                {
                                    PrintText("伝票計", fontG9, blackBrush, rect2, rightMidAlign);
                                }
                            }
                            break;

                        case 11:  // 原価金額
                            {
                                PrintText(hanbaiRec.kingak.ToString("###,##0"), fontG9, blackBrush, rect, rightMidAlign);
                                // The slip total amount comes from the following linnum 99 record
                                // and is printed on this record's second line.
                                if (ii + 1 < syukeiRecList.Count && syukeiRecList[ii + 1].linnum == 99)
                                {
                                    PrintText(syukeiRecList[ii + 1].kingak.ToString("###,##0"), fontG9, blackBrush, rect2, rightMidAlign);
                                }
                            }
                            break;

                        case 12:  // 売単価
                            {
                                PrintText(hanbaiRec.btanka.ToString("###,##0"), fontG9, blackBrush, rect, rightMidAlign);
                            }
                            break;

                        case 13:  // 欠
                            {
                                // The shortage code appears only when less was shipped than
                                // ordered; the "#" format prints nothing for a code of 0.
                                if (hanbaiRec.jsuryo > 0 && hanbaiRec.jsuryo > hanbaiRec.suryo)
                                {
                                    PrintText(hanbaiRec.kpncod.ToString("#"), fontG9, blackBrush, rect, leftMidAlign);
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }

                // フィールドY座標を更新
                fieldY += 2;
            }

            // Counts every record consumed on this page, including total records, so the next page
            // starts at the record that caused the break or filled the page.
            startPrintIndex += dtlCount;

            // 最終頁判定処理
            e.HasMorePages = startPrintIndex < syukeiRecList.Count;

            // Unfiltered runs print "PAGE：n" on pages that are followed by more, and "PAGE：n-n" on
            // the last, so a final page 3 shows "PAGE：3-3".
            if (printPageNum)
            {
                if (e.HasMorePages)
                {
                    PrintText(string.Format("PAGE：{0}", e.CurrentPage), fontG9, blackBrush, 146, 0, printFieldWidth - 146, 1, leftMidAlign);
                }
                else
                {
                    PrintText(string.Format("PAGE：{0}-{1}", e.CurrentPage, e.CurrentPage), fontG9, blackBrush, 146, 0, printFieldWidth - 146, 1, leftMidAlign);
                }
            }
            else
            {
                // PAGEだけを印刷する
                PrintText("PAGE", fontG9, blackBrush, 146, 0, printFieldWidth - 146, 1, leftMidAlign);
            }
        }
        // ==============================
        // 頁印刷(ここまで)
        // ==============================

        // ==============================
        // 印刷終了(ここから)
        // ==============================
        public override void EndPrint(PrintEventArgs e)
        {
        }
        // ==============================
        // 印刷終了(ここまで)
        // ==============================
    }
}
