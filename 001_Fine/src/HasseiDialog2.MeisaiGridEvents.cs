/*
 * Handles editing of a slip's detail grid, whose rows are the HANBAIREC records in
 * denpyo.MeisaiRecList, indexed by the grid row. A committed cell value is written into its
 * record, and product entry fills the row from the product master and any customer-specific price.
 * Each data-pane edit then rederives quantity, amount, combination breakdown, cost amount, tax and
 * slip totals. Function keys open pickers whose result is committed as if typed, and CellEntering
 * skips cells whose value is derived. Context-menu handlers insert, delete and copy rows, keep
 * meisaiGrid.RowCount equal to denpyo.MeisaiCount, and set meisaiModified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    //hyper grid 説明メモ

    //e.PaneKind
    //  0:Field
    //  1:Column Header
    //  2:Row Header
    //  3:Data Pane
    //  4:Key Pane
    //  5:Footer

    public partial class HasseiDialog2 : Form
    {
        //明細グリッド-----------------------
        //明細グリッドセルの値が変更された時
        private void meisaiGrid_CellValueChanged(object sender, HyperGridEventArgs e)
        {
            //最終行のColumnIndexが1も非空白行とみなす

            if (e.PaneKind == 3)
            {
                //Data Pane
                HANBAIREC rec = denpyo.MeisaiRecList[e.RowIndex];
                // Each case writes the edited cell into the row record, and the shared
                // recalculation below runs afterwards; a field index with no case here leaves the
                // record untouched.
                switch (e.FieldIndex)
                {
                    case 0:        //起日
                        // The default date passed for the entry is the header date on the first
                        // row and the previous row's date on later rows.
                        rec.kijitu = GetDate((string)e.Value, e.RowIndex == 0 ? denpyo.HeaderRec.hizuke : denpyo.MeisaiRecList[e.RowIndex - 1].kijitu);
                        break;
                    case 1:        //商品コード
                        // The trimmed code decides between a dot copy and a product lookup.
                        string shncod = ((string)e.Value).Trim();
                        // Kept because both the clone and Clear overwrite the row's date; it is
                        // restored afterwards so the row keeps the date it already had.
                        DateTime kijitu = rec.kijitu;
                        // One to five dots copy the row that many lines above, e.g. "..." on row 7
                        // copies row 4. On a row too close to the top the dots are taken as a code.
                        if ((shncod == "." || shncod == ".." || shncod == "..." || shncod == "...." || shncod == ".....") && shncod.Length <= e.RowIndex)
                        {
                            // "." ～ ".....":ドットの数だけ上の行をコピー
                            if (rec.meikbn == 1)
                            {
                                // The row being overwritten releases its own breakdown first,
                                // otherwise that breakdown number would stay registered with no
                                // row using it.
                                denpyo.DeleteUchiwake(rec.uwknum);
                            }
                            // A clone is stored rather than the source object, so later edits to
                            // this row do not change the row above.
                            rec = (HANBAIREC)denpyo.MeisaiRecList[e.RowIndex - shncod.Length].Clone();
                            denpyo.MeisaiRecList[e.RowIndex] = rec;
                            if (rec.meikbn == 1)
                            {
                                // The clone still carries the source row's breakdown number, so
                                // the breakdown lines are copied under a fresh number and the two
                                // rows never share one.
                                List<HANBAIREC> list = new List<HANBAIREC>();
                                denpyo.GetUchiwake(rec.uwknum, list);
                                rec.uwknum = denpyo.GetNewUchiwakeNum();
                                denpyo.SetUchiwake(rec.uwknum, list);
                            }
                            rec.kijitu = kijitu;
                            meisaiGrid.RedrawRow(e.RowIndex);
                        }
                        else
                        {
                            // An empty code is stored as is and keeps the row's other values,
                            // which leaves it as a free-text line.
                            rec.shncod = shncod;
                            if (rec.shncod != string.Empty)
                            {
                                // Clear drops everything from any previous product before the
                                // lookup fills the row again.
                                rec.Clear();
                                rec.kijitu = kijitu;
                                rec.shncod = (string)e.Value;
                                //仕入先相手先商品コードチェック
                                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && denpyo.HeaderRec.tskcod != string.Empty)
                                {
                                    // With Shift held and a customer set, the typed code is taken
                                    // as the partner's own code and converted to an internal
                                    // product code before the lookups.
                                    rec.shncod = GetShyohinCodeFromAiteCode(rec.shncod);
                                }
                                //--------
                                SYOHINREC srec = new SYOHINREC();
                                // The product master gives names and standard prices, and the
                                // customer-specific record gives overriding prices; a zero price
                                // in the latter is treated as having none.
                                syohinMst.GetRecord(srec, rec.shncod);
                                TOKUSYOREC crec = new TOKUSYOREC();
                                tokusyoMst.GetRecord(crec, tskkbn, denpyo.HeaderRec.tskcod, rec.shncod);
                                rec.shnnam = srec.shnnam;
                                rec.kikaku = srec.kikaku;
                                //------
                                rec.irisu = srec.irisu;
                                rec.tninam = srec.tninam;
                                rec.szekbn = srec.szekbn;
                                // A nonzero customer-specific price is used as stored, together
                                // with its own tax mode, without any adjustment.
                                if (crec.tanka != 0) //得意先商品単価
                                {
                                    //得意先商品単価（売単価)
                                    rec.tanka = crec.tanka;
                                    rec.tnkmod = crec.tnkmod;
                                }
                                else
                                {
                                    //通常単価(売単価)
                                    decimal tanka = GetTanka(srec);
                                    // tnkmod is the mode the product's price is stored in, chosen
                                    // by tskkbn. tnkmod2 is the mode the row will use: the
                                    // customer's mode, or the product's own mode when the
                                    // customer's is 2. GetAdjustedTanka receives both along with
                                    // tax class, date and rounding.
                                    byte tnkmod = tskkbn == 0 ? srec.stkmod : srec.utkmod;
                                    byte tnkmod2 = torisakiRec.tnkmod != 2 ? torisakiRec.tnkmod : (tskkbn == 0 ? srec.stkmod : srec.utkmod);
                                    rec.tanka = MyApplication.GetAdjustedTanka(tanka, tnkmod, tnkmod2, rec.szekbn, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
                                    rec.tnkmod = tnkmod2;
                                }
                                // A cost price is only looked up when tskkbn is 1; for tskkbn 0 it
                                // is zero.
                                rec.gtanka = tskkbn == 0 ? 0 : GetGenkaTanka(srec, denpyo.HeaderRec.hizuke);
                                //---------------------------------
                                if (crec.btanka != 0) //得意先売価単価（ちょうだい単価）
                                {
                                    // The selling price follows the same rule as the unit price,
                                    // using the customer's btkmod and bzehas instead of tnkmod and
                                    // szehas.
                                    rec.btanka = crec.btanka;
                                    rec.btkmod = crec.btkmod;
                                }
                                else
                                {
                                    //通常売価単価（ちょうだい単価）
                                    decimal btanka = GetBaikaTanka(srec);
                                    byte btkmod = srec.btkmod;
                                    byte btkmod2 = torisakiRec.btkmod != 2 ? torisakiRec.btkmod : srec.btkmod;
                                    rec.btanka = MyApplication.GetAdjustedTanka(btanka, btkmod, btkmod2, rec.szekbn, denpyo.HeaderRec.hizuke, torisakiRec.bzehas);
                                    rec.btkmod = btkmod2;
                                }
                                //------------------------
                                //-------------------------
                                meisaiGrid.RedrawRow(e.RowIndex);
                                //--------------------------
                                //伝票の得意先が空白の場合、前回の得意先を再現する
                                if (tskkbn == 0 && denpyo.HeaderRec.tskcod == string.Empty)
                                {
                                    // With tskkbn 0 and no customer on the slip, the latest hanbai
                                    // row for this product supplies a customer; single quotes are
                                    // doubled so the code can sit inside the SQL literal.
                                    hanbaiDat.OpenSqlDataReader(string.Format("select top 1 * from hanbai where tskkbn = {0} and shncod = '{1}' order by hizuke desc", tskkbn, rec.shncod.Replace("'", "''")));
                                    if (hanbaiDat.SqlDataReaderHasRows)
                                    {
                                        HANBAIREC rec2 = new HANBAIREC();
                                        hanbaiDat.ReadSqlDataReader(rec2);
                                        tskcodTextBox.Text = rec2.tskcod;
                                        // Calling the Leave handler makes the header react to the
                                        // filled-in code as if the user had typed it and left the
                                        // box.
                                        tskcodTextBox_Leave(this, EventArgs.Empty);
                                    }
                                    // The reader is closed whether or not a row was found.
                                    hanbaiDat.CloseSqlDataReader();
                                }
                            }
                        }
                        break;
                    case 2:        //品名
                        rec.shnnam = (string)e.Value;
                        break;
                    case 3:        //規格
                        rec.kikaku = (string)e.Value;
                        break;
                    case 4:        //入数
                        rec.irisu = (decimal)e.Value;
                        break;
                    case 5:        //識別番号
                        // Numeric cells deliver decimal values, so the value is unboxed as decimal
                        // before narrowing to long.
                        rec.idnum = (long)(decimal)e.Value;
                        if (rec.idnum != 0)
                        {
                            // IdNumberList is kept most-recent-first and capped at 48 entries. A
                            // number already at index 0 stays put, a number further down moves to
                            // the front, and an unknown number (-1) is inserted at the front.
                            // Example: [5,9,3] with 3 entered gives [3,5,9]; with 7 it gives
                            // [7,5,9,3].
                            int idx = UserSetting.IdNumberList.IndexOf(rec.idnum);
                            if (idx > 0)
                            {
                                UserSetting.IdNumberList.RemoveAt(idx);
                            }
                            if (idx != 0)
                            {
                                UserSetting.IdNumberList.Insert(0, rec.idnum);
                            }
                            // Only one entry can have been added, so dropping a single last entry
                            // keeps the list at 48.
                            if (UserSetting.IdNumberList.Count > 48)
                            {
                                UserSetting.IdNumberList.RemoveAt(UserSetting.IdNumberList.Count - 1);
                            }
                            // Settings are marked changed even when the number was already first.
                            UserSetting.Modified = true;
                        }
                        break;
                    case 6:        //箱数
                        rec.hakosu = (int)(decimal)e.Value;
                        break;
                    case 7:        //バラ数
                        rec.barasu = (decimal)e.Value;
                        break;
                    case 8:        //数量
                        rec.suryo = (decimal)e.Value;
                        break;
                    case 9:        //単位
                        rec.tninam = (string)e.Value;
                        break;
                    case 10:       //単価
                        rec.tanka = (decimal)e.Value;
                        // A line without a product takes the customer's price mode directly; mode
                        // 2 has no product to defer to, so it falls back to 0. Cell 12 is redrawn
                        // because it shows this mode.
                        if (rec.shncod == string.Empty)
                        {
                            //商品コードが空白の場合つまり摘要行や備考行の場合
                            if (torisakiRec.tnkmod == 0)
                            {
                                rec.tnkmod = 0;
                            }
                            else if (torisakiRec.tnkmod == 1)
                            {
                                rec.tnkmod = 1;
                            }
                            else
                            {
                                rec.tnkmod = 0;
                            }
                            meisaiGrid.RedrawCell(3, e.RowIndex, 12);
                        }
                        break;
                    case 11:       //金額
                        rec.kingak = (int)(decimal)e.Value;
                        break;
                    case 12:       //単価表示区分
                        string str = (string)e.Value;
                        // "込" means mode 1, and any other text means mode 0.
                        if (str == "込")
                        {
                            rec.tnkmod = 1;
                        }
                        else
                        {
                            rec.tnkmod = 0;
                        }
                        break;
                    case 13:       //原価単価
                        rec.gtanka = (decimal)e.Value;
                        break;
                    case 16:       //売価単価
                        rec.btanka = (decimal)e.Value;
                        // The selling-price mode follows the same rule as the unit-price mode for
                        // lines without a product code.
                        if (rec.shncod == string.Empty)
                        {
                            //商品コードが空白の場合つまり摘要行や備考行の場合
                            if (torisakiRec.btkmod == 0)
                            {
                                rec.btkmod = 0;
                            }
                            else if (torisakiRec.btkmod == 1)
                            {
                                rec.btkmod = 1;
                            }
                            else
                            {
                                rec.btkmod = 0;
                            }
                        }
                        break;
                    case 17:       //摘要
                        rec.tekiyo = (string)e.Value;
                        break;
                }
                // Any row that becomes non-empty without a date takes the header date on row 0 or
                // the previous row's date, and the date cell is redrawn.
                if (!denpyo.IsMeisaiEmpty(e.RowIndex) && rec.kijitu == MyApplication.NullDate)
                {
                    rec.kijitu = e.RowIndex == 0 ? denpyo.HeaderRec.hizuke : denpyo.MeisaiRecList[e.RowIndex - 1].kijitu;
                    meisaiGrid.RedrawCell(3, e.RowIndex, 0);
                }
                //数量計算
                bool bl = false;
                // Quantity is derived from per-box count and boxes, plus loose units when loose
                // entry is enabled. Example: 12 per box × 3 boxes + 5 loose = 41, or 36 without
                // loose entry. A zero result keeps the current quantity, and bl records that
                // quantity was replaced.
                if (e.FieldIndex == 4 || e.FieldIndex == 6 || e.FieldIndex == 7) //入数・箱数・バラ数
                {
                    decimal qty = rec.irisu * (decimal)rec.hakosu;
                    if (CompanySetting.hden[hdenKind].brsinp == 1)
                    {
                        //バラ数選択可能
                        qty += rec.barasu;
                    }
                    if (qty != 0)
                    {
                        rec.suryo = qty;
                        meisaiGrid.RedrawCell(3, e.RowIndex, 8);
                        bl = true;
                    }
                }
                //金額フィールド更新
                if (bl || e.FieldIndex == 8 || e.FieldIndex == 10)   //数量・入数・箱数・バラ数・数量・単価
                {
                    // The amount is quantity × price rounded with the customer's knghas. It is
                    // kept unless both the price and the result are zero, so an amount typed on a
                    // line with no price survives.
                    int kingak = MyApplication.Round(rec.suryo * rec.tanka, torisakiRec.knghas);
                    if (kingak != 0 || rec.tanka != 0)
                    {
                        rec.kingak = kingak;
                        meisaiGrid.RedrawCell(3, e.RowIndex, 11);
                    }
                }
                // The breakdown is rebuilt whenever the product code or quantity changes. This
                // also runs after a dot copy, so a copied breakdown is replaced by the master's
                // combination or dropped.
                if (e.FieldIndex == 1 || bl || e.FieldIndex == 8)   //商品コード、数量
                {
                    if (rec.meikbn == 1)
                    {
                        denpyo.DeleteUchiwake(rec.uwknum);
                    }
                    // Components come from the combine table in linnum order; the quote doubling
                    // keeps the code inside the SQL literal.
                    string sql = string.Format("select * from combine where cmbcod = '{0}' order by linnum", rec.shncod.Replace("'", "''"));
                    //------
                    combineMst.OpenSqlDataReader(sql);
                    if (combineMst.SqlDataReaderHasRows)
                    {
                        //商品コードが一致したら
                        List<HANBAIREC> list = new List<HANBAIREC>();
                        decimal gentan;
                        gentan = 0;

                        COMBINEREC crec = new COMBINEREC();
                        SYOHINREC sRec = new SYOHINREC();
                        while (combineMst.ReadSqlDataReader(crec))
                        {
                            syohinMst.GetRecord(sRec, crec.shncod);
                            HANBAIREC rec2 = new HANBAIREC();
                            rec2.tskkbn = tskkbn;
                            rec2.trdkbn = trdkbn;
                            rec2.trdtyp = trdtyp;
                            rec2.shncod = crec.shncod;
                            rec2.shnnam = sRec.shnnam;
                            rec2.kikaku = sRec.kikaku;
                            rec2.irisu = sRec.irisu;
                            rec2.tninam = sRec.tninam;
                            // Component quantity is the per-set amount times the row quantity,
                            // rounded to qpoint decimals. Example: 2 per set on a row of 3 gives
                            // 6.
                            rec2.suryo = MyApplication.Round(crec.suryo * rec.suryo, CompanySetting.qpoint, 0);
                            list.Add(rec2);
                            if (tskkbn == 1)
                            {
                                // Cost accumulates per set, using the per-set component quantity.
                                // Example: components costing 100 × 2 and 50 × 1 give 250.
                                gentan += GetGenkaTanka(sRec, denpyo.HeaderRec.hizuke) * crec.suryo;
                            }
                        }
                        rec.meikbn = 1;
                        // A fresh number is taken every time, since any earlier breakdown was
                        // deleted above.
                        rec.uwknum = denpyo.GetNewUchiwakeNum();
                        rec.gtanka = MyApplication.Round(gentan, CompanySetting.ppoint, 0);
                        //--------------------------------
                        denpyo.SetUchiwake(rec.uwknum, list);
                        // Cell 13 is only redrawn when cost entry is enabled for this slip kind.
                        if (CompanySetting.hden[hdenKind].gtkinp == 1)
                        {
                            meisaiGrid.RedrawCell(3, e.RowIndex, 13);
                        }
                    }
                    else
                    {
                        // Rows with no combination entry are marked as plain lines with no
                        // breakdown.
                        rec.meikbn = 0;
                        rec.uwknum = 0;
                    }
                    combineMst.CloseSqlDataReader();
                }
                if (bl || e.FieldIndex == 8 || e.FieldIndex == 13 )   //数量・原単価
                {

                    // The cost amount is quantity × cost price rounded with mode 0; it is
                    // recomputed when quantity or cost price changes.
                    rec.gkngak = MyApplication.Round(rec.suryo * rec.gtanka, 0);

                }
                // Tax and slip totals are recomputed after every data-pane edit, including edits
                // that only changed text.
                MyApplication.SetSyohizei(rec, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
                CalcTotal(true, false);
            }
            else if (e.PaneKind == 5)
            {
                // Footer edits update slip-level values rather than a row.
                switch (e.FieldIndex)
                {
                    case 0: //備考
                        denpyo.Biko = (string)e.Value;
                        break;
                    case 6: //課税対象外消費税
                        denpyo.Syohize = (int)(decimal)e.Value;
                        // A manually entered tax changes the tax-included total as amount total +
                        // tax + Keiyuze, and footer cell 8 shows the result.
                        denpyo.ZeikomiGoukei = denpyo.KingakuGoukei + denpyo.Syohize + denpyo.Keiyuze;
                        meisaiGrid.RedrawCell(5, 0, 8);
                        break;
                }
            }
            //------
            meisaiModified = true;
            // Changes in any pane mark the details modified and refresh the save button.
            SetSaveButtonEnabled();
        }
        //明細グリッドセルのファンクションキーが押された時
        private void meisaiGrid_CellFunctionKeyDown(object sender, HyperGridEventArgs e)
        {
            // Function keys only act in the data pane.
            if (e.PaneKind != 3)
            {
                return;
            }
            // Right clicks arrive here as a key code; the menu opens at the cursor and the key is
            // cancelled so the grid does nothing more with it.
            if (e.KeyCode == Keys.RButton) //明細グリッドコンテキストメニュー
            {
                meisaiContextMenuStrip.Show(meisaiGrid, meisaiGrid.PointToClient(Cursor.Position));
                e.Cancel = true;
                return;
            }

            // End or mouse XButton2 opens the picker for the current column. On OK the choice goes
            // into e.Value and the key becomes Return, so the grid commits it as if typed. On
            // cancel the key is swallowed.
            if (e.KeyCode == Keys.End || e.KeyCode == Keys.XButton2)
            {
                if (e.FieldIndex == 1)
                {
                    //商品コード
                    if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && denpyo.HeaderRec.tskcod != string.Empty)
                    {
                        //相手先商品選択
                        TokusyoSelectDialog dlg1 = new TokusyoSelectDialog(tskkbn, denpyo.HeaderRec.tskcod);
                        // The Shift-held picker lists only products registered for the slip's
                        // customer.
                        if (dlg1.ShowDialog() == DialogResult.OK)
                        {
                            e.Value = dlg1.SelectedRecord.shncod;
                            e.KeyCode = Keys.Return;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        //通常商品選択
                        SyohinForm dlg = new SyohinForm(true);
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            e.Value = dlg.SelectedRecord.shncod;
                            e.KeyCode = Keys.Return;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
                if (e.FieldIndex == 5)
                {
                    //識別番号
                    IdNumberSelectDialog dlg = new IdNumberSelectDialog();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Cast to decimal because the identification-number cell is read back as
                        // decimal in the value-changed handler.
                        e.Value = (decimal)dlg.SelectedIdNumber;
                        e.KeyCode = Keys.Return;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                if (e.FieldIndex == 9)
                {
                    //単位
                    TaniSelectDialog dlg = new TaniSelectDialog();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        e.Value = dlg.SelectedString;
                        e.KeyCode = Keys.Return;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                if (e.FieldIndex == 10)
                {
                    //単価
                    HANBAIREC rec = denpyo.MeisaiRecList[e.RowIndex];
                    // On OK the price is committed through the grid, while the cost price is
                    // written straight into the record and its cell redrawn.
                    TankaSelectDialog dlg = new TankaSelectDialog(torisakiRec, rec, (decimal)e.Value, denpyo.HeaderRec.hizuke);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        e.Value = dlg.Tanka;
                        e.KeyCode = Keys.Return;
                        rec.gtanka = dlg.GTanka;
                        meisaiGrid.RedrawCell(e.PaneKind, e.RowIndex, 13);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        //明細グリッドセルにカーソルが進入する時
        private void meisaiGrid_CellEntering(object sender, HyperGridEventArgs e)
        {
            // Entry rules only concern the data pane.
            if (e.PaneKind != 3)
            {
                return;
            }
            //--------
            HyperGridField field = meisaiGrid.DataFields[e.FieldIndex];
            HANBAIREC hanbaiRec = denpyo.MeisaiRecList[e.RowIndex];
            //--------
            if (denpyo.HeaderRec.noukbn == 2 && e.FieldIndex >= 10 && e.FieldIndex != 17) //17:摘要
            {
                //納品書が出力済みの場合、単価以降は摘要のみ変更可能
                e.Cancel = true;
                return;
            }
            //--------
            if (field.Notes == "数量")
            {
                //数量
                if ((hanbaiRec.irisu != 0 && hanbaiRec.hakosu != 0) || (CompanySetting.hden[hdenKind].brsinp == 1 && hanbaiRec.barasu != 0))
                {
                    //入数 箱数 or バラ数に入力がある場合
                    e.Cancel = true;
                }
            }
            // Price is locked when foreign-currency entry is on, a rate is set and the row has a
            // nonzero extra.
            if (field.Notes == "単価")
            {
                //単価
                if (CompanySetting.hden[hdenKind].gaiinp == 1 && denpyo.HasseiOption.rate != 0 && hanbaiRec.extra != 0)
                {
                    //外貨金額入力 換算あり 単価換算あり
                    e.Cancel = true;
                }
            }
            // Amount is locked once quantity and price are both set, because it is computed from
            // them.
            if (field.Notes == "金額")
            {
                //金額
                if (hanbaiRec.suryo != 0 && hanbaiRec.tanka != 0)
                {
                    //数量単価に入力ある場合
                    e.Cancel = true;
                }
            }
            // The following skips apply only when arriving with Return, so Return moves past cells
            // already filled by the product lookup while other ways of entering still work.
            if (e.KeyCode == Keys.Return)
            {
                if (field.Notes == "商品名")
                {
                    //商品名
                    if (hanbaiRec.shncod != string.Empty && hanbaiRec.shnnam != string.Empty)
                    {
                        //商品コードがあれば
                        e.Cancel = true;
                    }
                }
                if (field.Notes == "入数")
                {
                    //入数
                    if (hanbaiRec.irisu != 0)
                    {
                        //入数に入力がある場合
                        e.Cancel = true;
                    }
                }
                // The order-quantity column is always skipped on Return.
                if (field.Notes == "受注数量")
                {
                    e.Cancel = true;
                }
                if (field.Notes == "単位")
                {
                    //単位
                    if (hanbaiRec.tninam != string.Empty)
                    {
                        //単位が入力あれば
                        e.Cancel = true;
                    }
                }
            }
            //---
        }
        //明細グリッドNewRowNeeded
        private void meisaiGrid_NewRowNeeded(object sender, HyperGridEventArgs e)
        {
            // A new row is only added when the last row has content, so there is at most one
            // trailing blank row and never more than linmax rows.
            if (denpyo.IsMeisaiEmpty(-1))
            {
                return;
            }
            if (denpyo.MeisaiCount < CompanySetting.hden[hdenKind].linmax)
            {
                denpyo.MeisaiRecList.Add(new HANBAIREC());
                meisaiGrid.RowCount = denpyo.MeisaiCount;
            }
        }
        //明細グリッドをクリック
        private void meisaiGrid_CellClick(object sender, HyperGridEventArgs e)
        {
            //--------
            if (e.KeyCode == Keys.RButton) //明細グリッドコンテキストメニュー
            {
                // A right click opens the same context menu that the function-key handler shows.
                meisaiContextMenuStrip.Show(meisaiGrid, meisaiGrid.PointToClient(Cursor.Position));
            }
        }
        //ContextMenuStrip Opening
        private void meisaiContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            //---
            if(meisaiGrid.CurrentRowIndex == -1)
            {
                e.Cancel = true;
                return;
            }
            //---
            if (denpyo.MeisaiCount > CompanySetting.hden[hdenKind].linmax || 
                (denpyo.MeisaiCount == CompanySetting.hden[hdenKind].linmax && !denpyo.IsMeisaiEmpty(-1)) ||
                (meisaiGrid.CurrentRowIndex == denpyo.MeisaiCount - 1 && denpyo.IsMeisaiEmpty(-1)))
            {
                //linmaxを越えている or 空白行なら or 挿入処理を行うとき 入力が不可能な状態になったら
                insertLineMenuItem.Enabled = false;
            }
            else
            {
                insertLineMenuItem.Enabled = true;
            }
            //--------
            if (meisaiGrid.CurrentRowIndex == denpyo.MeisaiCount - 1 && denpyo.IsMeisaiEmpty(-1))
            {
                //最終行が空白行なら
                deleteLineMenuItem.Enabled = false;
            }
            else
            {
                //空白行以外なら
                deleteLineMenuItem.Enabled = true;
            }
            //--------
            copyLineMenuItem.Enabled = meisaiGrid.CurrentRowIndex > 0; //1行目以降で
            //--------
            HyperGridField field = meisaiGrid.DataFields[meisaiGrid.CurrentFieldIndex];
            // Menu items are shown according to the current column's Notes text.
            tankaInfoMenuItem.Visible = field.Notes == "単価";
            tokusyoTankaRegMenuItem.Visible = field.Notes == "単価" || field.Notes == "売価単価";
            tankaModeMenuItem.Visible = field.Notes == "単価表示区分";
            // The text names the mode that will be switched to: mode 0 offers tax-included and
            // mode 1 offers tax-excluded.
            tankaModeMenuItem.Text = denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex].tnkmod == 0 ? "税込単価" : "税抜単価";
            meisaiContextMenuSeparator.Visible = field.Notes == "単価" || field.Notes == "売価単価" || field.Notes == "単価表示区分";
            //--------
            HANBAIREC rec = denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex];
            // Combination editing needs the feature enabled and a row with both a product and a
            // quantity.
            bool bl = MyApplication.CombineEnabled && rec.shncod != string.Empty && rec.suryo != 0;
            combineStripSeparator.Visible = bl;
            combineMenuItem.Visible = bl;
            //--------
            denpyoListMenuItem2.Visible = tskkbn == 1 && (trdkbn == 1 || trdkbn == 2);
        }
        //明細コンテキストメニュー　挿入（行）
        private void insertLineMenuItem_Click(object sender, EventArgs e)
        {
            // A pending cell edit is committed first; if the grid rejects it, nothing is inserted.
            if (!meisaiGrid.EndEdit())
            {
                return;
            }
            // On a full slip the trailing blank row is dropped to make room. Example: linmax 20,
            // 20 rows with the last one blank leaves 19, and the insert brings it back to 20.
            if (denpyo.MeisaiCount >= CompanySetting.hden[hdenKind].linmax && denpyo.IsMeisaiEmpty(-1))
            {
                //最終行を空白行を削除
                denpyo.MeisaiRecList.RemoveAt(denpyo.MeisaiCount - 1);
            }
            // A slip still full after that takes no insert.
            if (denpyo.MeisaiCount >= CompanySetting.hden[hdenKind].linmax)
            {
                return;
            }
            //--
            denpyo.MeisaiRecList.Insert(meisaiGrid.CurrentRowIndex, new HANBAIREC());
            //--
            CalcTotal(true, false);
            //--
            meisaiGrid.RowCount = denpyo.MeisaiCount;
            meisaiGrid.Invalidate();
            // The cursor moves to the first field of the inserted row, ready for editing.
            meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 0);
            meisaiGrid.BeginEdit();
        }
        //明細コンテキストメニュー　消去（行）
        private void deleteLineMenuItem_Click(object sender, EventArgs e)
        {
            // The trailing blank row is protected from deletion.
            if (meisaiGrid.CurrentRowIndex == denpyo.MeisaiCount - 1 && denpyo.IsMeisaiEmpty(-1))
            {
                //最終行が空白行なら
                return;
            }
            //---
            if (!meisaiGrid.EndEdit())
            {
                return;
            }
            //--
            denpyo.MeisaiDelete(meisaiGrid.CurrentRowIndex);
            //---
            if (meisaiGrid.CurrentRowIndex >= denpyo.MeisaiCount)
            {
                denpyo.MeisaiRecList.Add(new HANBAIREC());
            }
            //--
            CalcTotal(true, false);
            //--
            meisaiGrid.RowCount = denpyo.MeisaiCount;
            meisaiGrid.Invalidate();
            meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 0);
            meisaiGrid.BeginEdit();
            meisaiModified = true;
            SetSaveButtonEnabled();
        }
        //明細コンテキストメニュー　コピー（行）
        private void copyLineMenuItem_Click(object sender, EventArgs e)
        {
            // Copy needs a row above it.
            if (meisaiGrid.CurrentRowIndex == 0)
            {
                return;
            }
            //---
            if (!meisaiGrid.EndEdit())
            {
                return;
            }
            //--
            HANBAIREC rec = denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex];
            if (rec.meikbn == 1)
            {
                denpyo.DeleteUchiwake(rec.uwknum);
            }
            // Unlike a dot copy, the whole previous row is copied including its date. The
            // breakdown is duplicated under a new number in the same way as a dot copy.
            rec = (HANBAIREC)denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex - 1].Clone();
            denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex] = rec;
            if (rec.meikbn == 1)
            {
                List<HANBAIREC> list = new List<HANBAIREC>();
                denpyo.GetUchiwake(rec.uwknum, list);
                rec.uwknum = denpyo.GetNewUchiwakeNum();
                denpyo.SetUchiwake(rec.uwknum, list);
            }
            //--
            CalcTotal(true, false);
            //--
            meisaiGrid.RowCount = denpyo.MeisaiCount;
            meisaiGrid.Invalidate();
            meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 0);
            meisaiGrid.BeginEdit();
            meisaiModified = true;
        }
        //明細コンテキストメニュー　伝票一覧
        private void denpyoListMenuItem_Click(object sender, EventArgs e)
        {
            if (!meisaiGrid.EndEdit())
            {
                return;
            }
            //---
            byte trdkbn2 = sender == denpyoListMenuItem ? trdkbn : (byte)(trdkbn == 1 ? 2 : 1);
            //---
            Prg001Form dlg = new Prg001Form(tskkbn, trdkbn2, true, tskcodTextBox.Text);
            // Only a selected line with meikbn below 2 is taken over into the current row, after
            // which its tax and the totals are recomputed.
            if (dlg.ShowDialog() == DialogResult.OK && dlg.SelectedRecord.meikbn < 2)
            {
                denpyo.SetMeisaiFromOtherSlip(meisaiGrid.CurrentRowIndex, dlg.SelectedRecord);
                MyApplication.SetSyohizei(denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex], denpyo.HeaderRec.hizuke, torisakiRec.szehas);
                CalcTotal(true, false);
                meisaiGrid.Invalidate();
                meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 0);
                meisaiModified = true;
            }
            // Editing resumes whether or not a line was taken.
            meisaiGrid.BeginEdit();
        }
        //明細コンテキストメニュー　単価情報
        private void tankaInfoMenuItem_Click(object sender, EventArgs e)
        {
            //Endキーを送信
            meisaiGrid.SendFunctionKey(Keys.End);
        }
        //明細コンテキストメニュー　得意先特定単価登録
        private void tokusyoTankaRegMenuItem_Click(object sender, EventArgs e)
        {
            if (!meisaiGrid.EndEdit())
            {
                return;
            }
            //---
            HANBAIREC rec = denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex];
            // Registration needs a customer, a product and some price. The selling price only
            // counts when btkreg is 1.
            if (denpyo.HeaderRec.tskcod == string.Empty || rec.shncod == string.Empty || (rec.tanka == 0 && (CompanySetting.hden[hdenKind].btkreg != 1 || rec.btanka == 0)))
            {
                return;
            }
            //--
            string str = string.Format("{0}\r\n{1}\r\n", torisakiRec.tsknam, syohinMst.GetName(rec.shncod));
            if (rec.tanka != 0)
            {
                str += string.Format("{0}単価：{1:###,##0}円\r\n", MyApplication.GetHasseiKindName(tskkbn), MyApplication.TankaString(rec.tanka));
            }
            if (CompanySetting.hden[hdenKind].btkreg == 1 && rec.btanka != 0)
            {
                str += string.Format("売価単価：{0:###,##0}円\r\n", MyApplication.TankaString(rec.btanka));
            }
            str += string.Format("単価を{0}に登録しますか？", MyApplication.GetTorisakiKindName(tskkbn));
            if (ApplicationMessage.ConfirmExecution(str, System.Windows.Forms.MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            //--
            TOKUSYOREC tRec = new TOKUSYOREC();
            // An existing special record keeps any price not being registered. A new record is
            // keyed by kind, customer and product, and holds only the prices given.
            if (tokusyoMst.GetRecord(tRec, tskkbn, denpyo.HeaderRec.tskcod, rec.shncod))
            {
                if (rec.tanka != 0)
                {
                    tRec.tanka = rec.tanka;
                    tRec.tnkmod = rec.tnkmod;
                }
                if (CompanySetting.hden[hdenKind].btkreg == 1 && rec.btanka != 0)
                {
                    tRec.btanka = rec.btanka;
                    tRec.btkmod = rec.btkmod;
                }
                tokusyoMst.UpdateRecord(tRec);
            }
            else
            {
                tRec.tskkbn = tskkbn;
                tRec.tskcod = denpyo.HeaderRec.tskcod;
                tRec.shncod = rec.shncod;
                if (rec.tanka != 0)
                {
                    tRec.tanka = rec.tanka;
                    tRec.tnkmod = rec.tnkmod;
                }
                if (CompanySetting.hden[hdenKind].btkreg == 1 && rec.btanka != 0)
                {
                    tRec.btanka = rec.btanka;
                    tRec.btkmod = rec.btkmod;
                }
                tokusyoMst.InsertRecord(tRec);
            }
        }
        //明細コンテキストメニュー　単価込み／別切り替え
        private void tankaModeMenuItem_Click(object sender, EventArgs e)
        {
            if (!meisaiGrid.EndEdit())
            {
                return;
            }
            //--
            HANBAIREC rec = denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex];
            // Toggling needs a customer and a product, since the price is recalculated from the
            // special or master price.
            if (denpyo.HeaderRec.tskcod == string.Empty || rec.shncod == string.Empty)
            {
                return;
            }
            SYOHINREC sRec = new SYOHINREC();
            syohinMst.GetRecord(sRec, rec.shncod);
            TOKUSYOREC cRec = new TOKUSYOREC();
            tokusyoMst.GetRecord(cRec, tskkbn, denpyo.HeaderRec.tskcod, rec.shncod);
            // The source price is the special price, or the master price in the product's own mode
            // when there is none. Any manually typed price is replaced.
            decimal tanka = cRec.tanka;
            byte tnkmod = cRec.tnkmod;
            if (cRec.tanka == 0)
            {
                tanka = GetTanka(sRec);
                tnkmod = tskkbn == 0 ? sRec.stkmod : sRec.utkmod;
            }
            // Flips between mode 0 and mode 1; the converted price, the amount, the tax and the
            // totals then follow the new mode.
            byte tnkmod2 = (byte)(rec.tnkmod == 0 ? 1 : 0);
            rec.tanka = MyApplication.GetAdjustedTanka(tanka, tnkmod, tnkmod2, rec.szekbn, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
            rec.tnkmod = tnkmod2;
            rec.kingak = MyApplication.Round(rec.suryo * rec.tanka, torisakiRec.knghas);
            MyApplication.SetSyohizei(rec, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
            CalcTotal(true, false);
            meisaiGrid.Invalidate();
            meisaiGrid.BeginEdit();
            meisaiModified = true;
        }

        //組み合わせ商品
        private void combineMenuItem_Click(object sender, EventArgs e)
        {
            // This is checked before EndEdit, so the row's stored values decide whether the dialog
            // opens.
            HANBAIREC rec = denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex];
            if (rec.shncod == string.Empty || rec.suryo == 0)
            {
                return;
            }
            if (!meisaiGrid.EndEdit())
            {
                return;
            }
            //---
            byte uwknum;
            List<HANBAIREC> list = new List<HANBAIREC>();
            // An existing breakdown is edited in place under its number; otherwise a new number is
            // reserved for the dialog result.
            if (rec.meikbn == 1)
            {
                uwknum = rec.uwknum;
                denpyo.GetUchiwake(uwknum, list);
            }
            else
            {
                uwknum = denpyo.GetNewUchiwakeNum();
            }
            //---
            CombineEditDialog dlg = new CombineEditDialog(CompanySetting.hden[hdenKind].cidinp == 1);
            dlg.CombineEdit.SetData(rec.shncod, list);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // SaveData receives the row quantity as well as the code and writes the edited
                // lines back into list.
                dlg.CombineEdit.SaveData(rec.shncod, rec.suryo, list);
                //---
                if (list.Count > 0)
                {
                    // Here the component quantities are totals for the row, so cost per unit is
                    // their summed cost divided by the row quantity. Example: 100 × 6 + 50 × 3 on
                    // a row of 3 gives 750 / 3 = 250.
                    if (tskkbn == 1 && rec.suryo != 0)
                    {
                        decimal gentan;
                        gentan = 0;
                        SYOHINREC sRec = new SYOHINREC();
                        foreach (HANBAIREC rec2 in list)
                        {
                            syohinMst.GetRecord(sRec, rec2.shncod);
                            gentan += GetGenkaTanka(sRec, denpyo.HeaderRec.hizuke) * rec2.suryo;
                        }
                        rec.gtanka = MyApplication.Round(gentan / rec.suryo, CompanySetting.ppoint, 0);
                        rec.gkngak = MyApplication.Round(rec.suryo * rec.gtanka, 0);
                        if (CompanySetting.hden[hdenKind].gtkinp == 1)
                        {
                            meisaiGrid.RedrawCell(3, meisaiGrid.CurrentRowIndex, 13);
                        }
                    }
                    rec.meikbn = 1;
                    rec.uwknum = uwknum;
                    denpyo.SetUchiwake(rec.uwknum, list);
                }
                else
                {
                    // An emptied list turns the row back into a plain line and releases the
                    // breakdown number.
                    rec.meikbn = 0;
                    rec.uwknum = 0;
                    denpyo.DeleteUchiwake(uwknum);
                }
                CalcTotal(true, false);
                meisaiModified = true;
            }
            // Editing resumes whether the dialog was confirmed or cancelled.
            meisaiGrid.BeginEdit();
        }

    }
}
