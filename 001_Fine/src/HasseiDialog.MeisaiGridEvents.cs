/*
 * Backs the line-item grid of the slip dialog: it supplies display values from
 * denpyo.MeisaiRecList and the denpyo totals, checks and stores what the user types, and keeps
 * each line's derived amounts in step. An edit flows from CellValidating to CellValueChanged,
 * which writes the record, rederives suryo, kingak, gkngak and any combine detail, then calls
 * SetSyohizei and CalcTotal so the pane 5 totals read fresh values on the next CellValueNeeded.
 * CellEntering skips cells whose values are derived, using the same rules that CellValueChanged
 * applies. The context menu handlers insert, delete, copy or import rows within the linmax limit,
 * then resync RowCount and move the cursor back to field 2.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public partial class HasseiDialog : Form
    {
        /// <summary>
        /// Answers the grid's value requests by pane: pane 2 is a row number, pane 3 reads the
        /// matching HANBAIREC field by field, and pane 5 reads the slip totals.
        /// </summary>
        private void meisaiGrid_CellValueNeeded(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind == 2)
            {
                // Row numbers shown are 1-based, so row index 0 shows 1.
                e.Value = e.RowIndex + 1;
            }
            else if (e.PaneKind == 3)
            {
                var meisaiRec = denpyo.MeisaiRecList[e.RowIndex];
                // Rows with meikbn 1 carry combine detail and are drawn in blue; case 17 below
                // replaces this brush for the price field.
                meisaiGrid.DataFields[e.FieldIndex].TextBrush = meisaiRec.meikbn == 1 ? Brushes.Blue : Brushes.Black;
                // When noukbn is 2, every field from 16 on except 30 shows blank; CellEntering
                // applies the same test, so those cells can't be entered either.
                if (denpyo.HeaderRec.noukbn == 2 && e.FieldIndex >= 16 && e.FieldIndex != 30)
                {
                    e.Value = null;
                }
                else
                {
                    switch (e.FieldIndex)
                    {
                        case 0:
                            e.Value = null;
                            break;
                        case 1:
                            // The tokusyo ashcod goes to field 1 when ashdsp is 1 and to field 5
                            // when it is 2, and the other field shows the product's own code, so
                            // the two fields swap sources.
                            if (CompanySetting.hden[hdenKind].ashdsp == 1)
                            {
                                var tokusyoRec = new TOKUSYOREC();
                                tokusyoMst.GetRecord(tokusyoRec, tskkbn, denpyo.HeaderRec.tskcod, meisaiRec.shncod);
                                e.Value = tokusyoRec.ashcod;
                            }
                            else
                            {
                                e.Value = GetSyohinRecord(meisaiRec.shncod).shscod;
                            }
                            break;
                        case 2:
                            e.Value = meisaiRec.shncod;
                            break;
                        case 3:
                            e.Value = null;
                            break;
                        case 4:
                            e.Value = meisaiRec.shnnam;
                            break;
                        case 5:
                            if (CompanySetting.hden[hdenKind].ashdsp == 2)
                            {
                                var tokusyoRec = new TOKUSYOREC();
                                tokusyoMst.GetRecord(tokusyoRec, tskkbn, denpyo.HeaderRec.tskcod, meisaiRec.shncod);
                                e.Value = tokusyoRec.ashcod;
                            }
                            else
                            {
                                e.Value = GetSyohinRecord(meisaiRec.shncod).shacod;
                            }
                            break;
                        case 6:
                            e.Value = meisaiRec.kikaku;
                            break;
                        case 7:
                            e.Value = meisaiRec.irisu;
                            break;
                        case 8:
                            // idnum is a long but is handed out as decimal, matching the decimal
                            // cast CellValueChanged applies to field 8.
                            e.Value = (decimal)meisaiRec.idnum;
                            break;
                        case 9:
                            e.Value = meisaiRec.hakosu;
                            break;
                        case 10:
                            e.Value = meisaiRec.barasu;
                            break;
                        case 11:
                            e.Value = null;
                            break;
                        case 12:
                            e.Value = meisaiRec.jsuryo;
                            break;
                        case 13:
                            e.Value = meisaiRec.suryo;
                            break;
                        case 14:
                            e.Value = meisaiRec.tninam;
                            break;
                        case 15:
                            e.Value = null;
                            break;
                        case 16:
                            e.Value = GetSyohinRecord(meisaiRec.shncod).utanka1;
                            break;
                        case 17:
                        {
                            e.Value = meisaiRec.tanka;
                            // bnkcod picks the brush: 1 (a tokusyo price set in CellValueChanged)
                            // shows blue, while 0 (computed) and 2 (typed by hand) use the normal
                            // data brush.
                            this.meisaiGrid.DataFields[e.FieldIndex].TextBrush = new Brush[]
                            {
                                MyApplication.DataTextBrush,
                                Brushes.Blue,
                               MyApplication.DataTextBrush
                            }[meisaiRec.bnkcod];
                            break;
                        }
                        case 18:
                            e.Value = meisaiRec.kingak;
                            break;
                        case 19:
                            e.Value = null;
                            break;
                        case 20:
                            // Blank when kingak is 0; otherwise szekbn 0, 1 or 2 picks one of
                            // three labels, the same labels CellValueChanged maps back to numbers.
                            e.Value = meisaiRec.kingak == 0 ? "" : new string[]{ "課", "非", "軽"}[meisaiRec.szekbn];
                            break;
                        case 21:
                            // tnkmod 0 or 1 picks the label; it is blank when kingak is 0 or
                            // szekbn is 1.
                            e.Value = meisaiRec.kingak == 0 || meisaiRec.szekbn == 1 ? "" : new string[]{ "抜", "込"}[meisaiRec.tnkmod];
                            break;
                        case 22:
                            e.Value = meisaiRec.kpncod;
                            break;
                        case 23:
                            e.Value = meisaiRec.gtanka;
                            break;
                        case 24:
                            e.Value = null;
                            break;
                        case 25:
                        {
                            // Line margin over kingak: netgak 1000, gkngak 700 and kingak 1200
                            // give 300 * 100 / 1200 = 25.0%; a zero kingak shows blank instead of
                            // dividing.
                            var wkKkngak = meisaiRec.netgak - meisaiRec.gkngak;
                            if (meisaiRec.kingak == 0)
                            {
                                e.Value = string.Empty;
                                break;
                            }
                            var wkGnrti = (decimal)wkKkngak * 100 / (decimal)meisaiRec.kingak;
                            e.Value = $"{wkGnrti:0.0}%";
                            break;
                        }
                        case 26:
                            e.Value = meisaiRec.netgak - meisaiRec.gkngak;
                            break;
                        case 27:
                            e.Value = meisaiRec.btanka;
                            break;
                        case 28:
                            e.Value = null;
                            break;
                        case 29:
                        {
                            // The price as a percentage of the product's utanka1: tanka 80 over
                            // utanka1 100 shows 80.0%, and a zero utanka1 shows blank.
                            var wkGnrti = GetSyohinRecord(meisaiRec.shncod).utanka1;
                            if (wkGnrti == 0)
                            {
                                e.Value = string.Empty;
                                break;
                            }
                            wkGnrti = meisaiRec.tanka * 100 / wkGnrti;
                            e.Value = $"{wkGnrti:0.0}%";
                            break;
                        }
                        case 30:
                            e.Value = meisaiRec.tekiyo;
                            break;
                        case 31:
                        {
                            // zikosu4 is shown only outside editMode 1 and for products with
                            // zkokbn 1; any other case shows 0.
                            if (editMode != 1 && GetSyohinRecord(meisaiRec.shncod).zkokbn == 1)
                            {
                                e.Value = GetSyohinRecord(meisaiRec.shncod).zikosu4;
                            }
                            else
                            {
                                e.Value = 0;
                            }
                            break;
                        }
                    }
                }
            }
            else if (e.PaneKind == 5)
            {
                switch (e.FieldIndex)
                {
                    case 0:
                        e.Value = denpyo.Biko;
                        break;
                    case 2:
                        e.Value = denpyo.KingakuGoukei;
                        break;
                    case 4:
                        e.Value = denpyo.Keiyuze;
                        break;
                    case 6:
                        e.Value = denpyo.Syohize;
                        break;
                    case 8:
                        e.Value = denpyo.ZeikomiGoukei;
                        break;
                    case 9:
                        e.Value = denpyo.GenkaGoukei;
                        break;
                    case 10:
                        // Field 10 is NetgakuGoukei minus GenkaGoukei; field 11 turns that
                        // difference into a percentage of NetgakuGoukei, and shows blank when
                        // NetgakuGoukei is 0.
                        e.Value = denpyo.NetgakuGoukei - denpyo.GenkaGoukei;
                        break;
                    case 11:
                    {
                        var wkKkngak = denpyo.NetgakuGoukei - denpyo.GenkaGoukei;
                        if (denpyo.NetgakuGoukei == 0)
                        {
                            e.Value = string.Empty;
                            break;
                        }
                        // The ratio passes through MyApplication.Round before being formatted to
                        // one decimal place.
                        var wkGnrti = MyApplication.Round((decimal)wkKkngak * 100 / (decimal)denpyo.NetgakuGoukei, 1, 0);
                        e.Value = $"{wkGnrti:0.0}%";
                        break;
                    }
                    case 12:
                        e.Value = denpyo.BaikaGoukei;
                        break;
                }
            }
        }

        /// <summary>
        /// Rejects a typed value by setting e.Cancel, which leaves the record untouched because
        /// CellValueChanged does not run for it.
        /// </summary>
        private void meisaiGrid_CellValidating(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind == 3)
            {
                switch (e.FieldIndex)
                {
                    case 2:
                    {
                        var cod = (string)e.Value;
                        // An empty code is accepted; CellValueChanged then stores it without
                        // loading any product data.
                        if (cod == string.Empty)
                            break;

                        // With Shift held and a partner code in the header, the entry is read as
                        // the partner's own code and mapped to ours; a mapped code passes without
                        // the checks below.
                        if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && denpyo.HeaderRec.tskcod != string.Empty)
                        {
                            cod = GetShyohinCodeFromAiteCode(cod);
                            if (cod == string.Empty)
                            {
                                ApplicationMessage.ShowErrorMessage(MyApplication.GetTorisakiKindName(this.tskkbn) + "別商品マスタにはこの商品コードは登録されていません");
                                e.Cancel = true;
                                return;
                            }
                            break;
                        }

                        // The checks below do not return early, so a single code can show several
                        // messages, for example both unregistered and subtotal-only.
                        var syohinRec = GetSyohinRecord(cod, true);
                        if (syohinRec.shncod == string.Empty)
                        {
                            ApplicationMessage.ShowErrorMessage("この商品コードは登録されていません");
                            e.Cancel = true;
                        }

                        if (editMode != 1 && syohinRec.syubai == 1)
                        {
                            ApplicationMessage.ShowErrorMessage("この商品は終売商品です");
                            e.Cancel = true;
                        }

                        if (this.trdkbn != 0 && MyApplication.IsSubTotalCode(cod))
                        {
                            ApplicationMessage.ShowErrorMessage("小計は見積書のみに使用できます");
                            e.Cancel = true;
                        }

                        break;
                    }
                    case 8:
                    {
                        // The decimal grid value is cast to long before CheckCattleID, the same
                        // conversion CellValueChanged uses when it stores idnum.
                        if (!CheckCattleID((long)(decimal)e.Value))
                        {
                            ApplicationMessage.ShowErrorMessage("個体識別番号に誤りがあります");
                            e.Cancel = true;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes an accepted value into the record, then rederives its dependent amounts in a
        /// fixed order: quantity, amount, combine detail, cost amount, tax, and finally the slip
        /// totals.
        /// </summary>
        private void meisaiGrid_CellValueChanged(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind == 3)
            {
                var meisaiRec = denpyo.MeisaiRecList[e.RowIndex];
                switch (e.FieldIndex)
                {
                    case 2:
                    {
                        meisaiRec.shncod = (string)e.Value;
                        if (meisaiRec.shncod != string.Empty)
                        {
                            // shncod is assigned again after Clear, so the new code stays on the
                            // otherwise reset record.
                            meisaiRec.Clear();
                            meisaiRec.shncod = (string)e.Value;

                            // Same Shift mapping as in CellValidating, so the stored code is the
                            // one that passed validation.
                            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && denpyo.HeaderRec.tskcod != string.Empty)
                            {
                                meisaiRec.shncod = GetShyohinCodeFromAiteCode(meisaiRec.shncod);
                            }

                            var syohinRec = GetSyohinRecord(meisaiRec.shncod);
                            meisaiRec.shnnam = syohinRec.shnnam;
                            meisaiRec.kikaku = syohinRec.kikaku;
                            meisaiRec.irisu = syohinRec.irisu;
                            meisaiRec.tninam = syohinRec.tninam;
                            meisaiRec.szekbn = syohinRec.szekbn;

                            var tokusyoRec = new TOKUSYOREC();
                            tokusyoMst.GetRecord(tokusyoRec, tskkbn, denpyo.HeaderRec.tskcod, meisaiRec.shncod);
                            // A nonzero tokusyo price wins and is kept in its own mode, with
                            // bnkcod 1; otherwise the product price is converted by
                            // GetAdjustedTanka from the product's mode to the customer's mode,
                            // with bnkcod 0.
                            if (tokusyoRec.tanka != 0)
                            {
                                meisaiRec.tanka = tokusyoRec.tanka;
                                meisaiRec.tnkmod = tokusyoRec.tnkmod;
                                meisaiRec.bnkcod = 1;
                            }
                            else
                            {
                                var wkTanka = GetTanka(syohinRec);
                                var wkTnkmod = tskkbn == 0 ? syohinRec.stkmod : syohinRec.utkmod;
                                // A customer tnkmod of 2 means falling back to the product's mode,
                                // so in that case wkTnkmod2 equals wkTnkmod.
                                var wkTnkmod2 = (torisakiRec.tnkmod != 2) ? torisakiRec.tnkmod : tskkbn == 0 ? syohinRec.stkmod : syohinRec.utkmod;
                                meisaiRec.tanka = MyApplication.GetAdjustedTanka(wkTanka, wkTnkmod, wkTnkmod2, meisaiRec.szekbn, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
                                meisaiRec.tnkmod = wkTnkmod2;
                                meisaiRec.bnkcod = 0;
                            }

                            // gtanka is 0 when tskkbn is 0 and is looked up by the slip date
                            // otherwise.
                            meisaiRec.gtanka = tskkbn == 0 ? 0 : GetGenkaTanka(syohinRec, denpyo.HeaderRec.hizuke);

                            // btanka follows the same order as tanka: tokusyo first, then the
                            // product price adjusted to the customer's btkmod, with 2 again
                            // meaning the product's mode.
                            if (tokusyoRec.btanka != 0)
                            {
                                meisaiRec.btanka = tokusyoRec.btanka;
                                meisaiRec.btkmod = tokusyoRec.btkmod;
                            }
                            else
                            {
                                var wkBaika = GetBaikaTanka(syohinRec);
                                var wkBkmod = syohinRec.btkmod;
                                var wkBkmod2 = (torisakiRec.btkmod != 2) ? torisakiRec.btkmod : syohinRec.btkmod;
                                meisaiRec.btanka = MyApplication.GetAdjustedTanka(wkBaika, wkBkmod, wkBkmod2, meisaiRec.szekbn, denpyo.HeaderRec.hizuke, torisakiRec.bzehas);
                                meisaiRec.btkmod = wkBkmod2;
                            }

                            meisaiGrid.RedrawRow(e.RowIndex);

                            // With tskkbn 0 and no partner code yet, the partner from the newest
                            // hanbai row for this product is filled in, and tskcodTextBox_Leave is
                            // called to run the same logic as leaving the box by hand.
                            if (tskkbn == 0 && denpyo.HeaderRec.tskcod == string.Empty)
                            {
                                hanbaiDat.OpenSqlDataReader($"select top 1 * from hanbai where tskkbn = {tskkbn} and shncod = '{meisaiRec.shncod.Replace("'", "''")}' order by hizuke desc");
                                if (hanbaiDat.SqlDataReaderHasRows)
                                {
                                    var hanbaiRec = new HANBAIREC();
                                    hanbaiDat.ReadSqlDataReader(hanbaiRec);
                                    tskcodTextBox.Text = hanbaiRec.tskcod;
                                    tskcodTextBox_Leave(this, EventArgs.Empty);
                                }
                                hanbaiDat.CloseSqlDataReader();
                            }
                        }
                        break;
                    }

                    case 4:
                        meisaiRec.shnnam = (string)e.Value;
                        break;
                    case 6:
                        meisaiRec.kikaku = (string)e.Value;
                        break;
                    case 7:
                        meisaiRec.irisu = (decimal)e.Value;
                        break;
                    case 8:
                    {
                        meisaiRec.idnum = (long)(decimal)e.Value;
                        if (meisaiRec.idnum != 0)
                        {
                            // Keeps IdNumberList most-recent-first: [5,7,9] with 9 entered becomes
                            // [9,5,7]; a new 4 becomes [4,5,7,9]; an entry already first is left
                            // in place.
                            var index = UserSetting.IdNumberList.IndexOf(meisaiRec.idnum);
                            if (index > 0)
                            {
                                UserSetting.IdNumberList.RemoveAt(index);
                            }
                            if (index != 0)
                            {
                                UserSetting.IdNumberList.Insert(0, meisaiRec.idnum);
                            }
                            // Only one item is added per call, so dropping the last one keeps the
                            // list at 48 at most.
                            if (UserSetting.IdNumberList.Count > 48)
                            {
                                UserSetting.IdNumberList.RemoveAt(UserSetting.IdNumberList.Count - 1);
                            }
                            UserSetting.Modified = true;
                        }
                        break;
                    }
                    case 9:
                        meisaiRec.hakosu = (int)(decimal)e.Value;
                        break;
                    case 10:
                        meisaiRec.barasu = (decimal)e.Value;
                        break;
                    case 12:
                        meisaiRec.jsuryo = (decimal)e.Value;
                        break;
                    case 13:
                        meisaiRec.suryo = (decimal)e.Value;
                        break;
                    case 14:
                        meisaiRec.tninam = (string)e.Value;
                        break;
                    case 17:
                    {
                        meisaiRec.tanka = (decimal)e.Value;
                        // A line with no product takes its mode from the customer, and the
                        // customer's mode 2 becomes 0 here.
                        if (meisaiRec.shncod == string.Empty)
                        {
                            meisaiRec.tnkmod = torisakiRec.tnkmod == 1 ? (byte)1 : (byte)0;
                            this.meisaiGrid.RedrawCell(3, 19, 0);
                        }
                        // bnkcod 2 marks the price as typed by hand, and CellValueNeeded then
                        // draws it with the normal brush.
                        meisaiRec.bnkcod = 2;
                        break;
                    }
                    case 18:
                        meisaiRec.kingak = (int)(decimal)e.Value;
                        break;
                    case 20:
                    {
                        // Maps the label back to a number, with any label other than the two
                        // checked here giving 0.
                        var wkSzekbn = (string)e.Value == "非" ? (byte)1 : (string)e.Value == "軽" ? (byte)2 : (byte)0;
                        if (wkSzekbn != meisaiRec.szekbn)
                        {
                            // For a mode 1 price, tanka is converted to mode 0 under the old
                            // szekbn and back to mode 1 under the new one, so the mode 0 value is
                            // kept across the change.
                            if (meisaiRec.tnkmod == 1)
                            {
                                var tanka = MyApplication.GetAdjustedTanka(meisaiRec.tanka, 1, 0, meisaiRec.szekbn, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
                                meisaiRec.tanka = MyApplication.GetAdjustedTanka(tanka, 0, 1, wkSzekbn, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
                            }
                            meisaiRec.szekbn = wkSzekbn;
                        }
                        break;
                    }
                    case 21:
                    {
                        var wkTnkmod = ((string)e.Value == "込") ? (byte)1 : (byte)0;
                        if (wkTnkmod != meisaiRec.tnkmod)
                        {
                            // Re-expresses the same price in the new mode rather than keeping the
                            // number, so changing the label does not change the underlying price.
                            meisaiRec.tanka = MyApplication.GetAdjustedTanka(meisaiRec.tanka, meisaiRec.tnkmod, wkTnkmod, meisaiRec.szekbn, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
                            meisaiRec.tnkmod = wkTnkmod;
                        }
                        break;
                    }
                    case 22:
                        meisaiRec.kpncod = (byte)(decimal)e.Value;
                        break;
                    case 23:
                        meisaiRec.gtanka = (decimal)e.Value;
                        break;
                    case 27:
                    {
                        meisaiRec.btanka = (decimal)e.Value;
                        if (meisaiRec.shncod == string.Empty)
                        {
                            meisaiRec.btkmod = torisakiRec.btkmod == 1 ? (byte)1 : (byte)0;
                        }
                        break;
                    }
                    case 30:
                        meisaiRec.tekiyo = (string)e.Value;
                        break;
                }

                var flag = false;
                // Only changes to irisu, hakosu or barasu rederive suryo; flag records that suryo
                // changed so the later steps treat it like a typed quantity.
                if (e.FieldIndex == 7 || e.FieldIndex == 9 || e.FieldIndex == 10)
                {
                    // Quantity is pieces per box times the box count. When loose-unit entry
                    // (brsinp) is on, the loose count is added to it, but in the GARRIZO edition
                    // it is multiplied instead. For example, irisu 12, hakosu 3 and barasu 5 give
                    // 41, or 180 in that edition. A result of 0 leaves any quantity typed by hand
                    // in place.
                    var suryo = meisaiRec.irisu * meisaiRec.hakosu;
                    if (CompanySetting.hden[hdenKind].brsinp == 1 && meisaiRec.barasu != 0)
                    {
                        if (MyApplication.SpecialEdition != SpecialEdition.GARRIZO)
                        {
                            suryo += meisaiRec.barasu;
                        }
                        else
                        {
                            suryo *= meisaiRec.barasu;
                        }
                    }
                    if (suryo != 0)
                    {
                        meisaiRec.suryo = suryo;
                        meisaiGrid.RedrawCell(3, e.RowIndex, 13);
                        flag = true;
                    }
                }

                // kingak is Round(suryo * tanka) using the customer's knghas; when both the result
                // and tanka are 0, a kingak typed by hand is kept.
                if (flag || e.FieldIndex == 13 || e.FieldIndex == 17 || e.FieldIndex == 20 || e.FieldIndex == 21)
                {
                    var kingaku = MyApplication.Round(meisaiRec.suryo * meisaiRec.tanka, torisakiRec.knghas);
                    if (kingaku != 0 || meisaiRec.tanka != 0)
                    {
                        meisaiRec.kingak = kingaku;
                        meisaiGrid.RedrawCell(3, e.RowIndex, 18);
                    }
                }

                // A new product or quantity rebuilds the combine detail, so any previous detail
                // for the row is dropped first.
                if (e.FieldIndex == 2 || flag || e.FieldIndex == 13)
                {
                    if (meisaiRec.meikbn == 1)
                    {
                        denpyo.DeleteUchiwake(meisaiRec.uwknum);
                    }

                    var condition = $"select * from combine where cmbcod = '{meisaiRec.shncod.Replace("'", "''")}' order by linnum";
                    combineMst.OpenSqlDataReader(condition);
                    if (combineMst.SqlDataReaderHasRows)
                    {
                        var uwkRecList = new List<HANBAIREC>();
                        decimal gtkngk = 0;
                        var combineRec = new COMBINEREC();
                        var syohinRec = new SYOHINREC();
                        // One detail row per combine line, each scaled to this row: combine suryo
                        // 2 and 1 on a row with suryo 5 give 10 and 5.
                        while (combineMst.ReadSqlDataReader(combineRec))
                        {
                            syohinMst.GetRecord(syohinRec, combineRec.shncod);
                            var wkUwkRec = new HANBAIREC
                            {
                                tskkbn = tskkbn,
                                trdkbn = trdkbn,
                                trdtyp = trdtyp,
                                shncod = combineRec.shncod,
                                shnnam = syohinRec.shnnam,
                                kikaku = syohinRec.kikaku,
                                irisu = syohinRec.irisu,
                                tninam = syohinRec.tninam,
                                suryo = MyApplication.Round(combineRec.suryo * meisaiRec.suryo, CompanySetting.qpoint, 0)
                            };
                            uwkRecList.Add(wkUwkRec);

                            // For tskkbn 1 the cost sums each component's cost times its combine
                            // suryo, so costs of 30 and 50 with suryo 2 and 1 give 110; otherwise
                            // gtkngk stays 0 and gtanka becomes 0.
                            if (tskkbn == 1)
                            {
                                gtkngk += GetGenkaTanka(syohinRec, denpyo.HeaderRec.hizuke) * combineRec.suryo;
                            }
                        }
                        meisaiRec.meikbn = 1;
                        meisaiRec.uwknum = denpyo.GetNewUchiwakeNum();
                        meisaiRec.gtanka = MyApplication.Round(gtkngk, CompanySetting.ppoint, 0);
                        denpyo.SetUchiwake(meisaiRec.uwknum, uwkRecList);

                        if (CompanySetting.hden[hdenKind].gtkinp == 1)
                        {
                            meisaiGrid.RedrawCell(3, e.RowIndex, 23);
                        }
                    }
                    else
                    {
                        // A code with no combine rows turns the line back into a plain line.
                        meisaiRec.meikbn = 0;
                        meisaiRec.uwknum = 0;
                    }
                    combineMst.CloseSqlDataReader();
                }

                if (flag || e.FieldIndex == 13 || e.FieldIndex == 23)
                {
                    // gkngak is rederived only when suryo or gtanka changes directly, using a
                    // Round with 0 as its second argument.
                    meisaiRec.gkngak = MyApplication.Round(meisaiRec.suryo * meisaiRec.gtanka, 0);
                }

                // Tax and totals are recomputed after every pane 3 change, whichever field was
                // edited.
                MyApplication.SetSyohizei(meisaiRec, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
                CalcTotal(true);
            }
            else if (e.PaneKind == 5)
            {
                switch (e.FieldIndex)
                {
                    case 0:
                        denpyo.Biko = (string)e.Value;
                        break;
                    case 6:
                        // A typed tax total is split between Syohize1 and Syohize2 by letting the
                        // larger part, by absolute value, absorb the difference: 800 and 80 with a
                        // new total of 900 give 820 and 80; on a tie Syohize2 changes.
                        denpyo.Syohize = (int)(decimal)e.Value;
                        if (denpyo.Syohize1 + denpyo.Syohize2 != denpyo.Syohize)
                        {
                            if (Math.Abs(denpyo.Syohize1) > Math.Abs(denpyo.Syohize2))
                            {
                                denpyo.Syohize1 = denpyo.Syohize - denpyo.Syohize2;
                            }
                            else
                            {
                                denpyo.Syohize2 = denpyo.Syohize - denpyo.Syohize1;
                            }
                        }
                        // The tax-included total is recomputed here and field 8 is redrawn, so it
                        // matches the typed tax.
                        denpyo.ZeikomiGoukei = denpyo.KingakuGoukei + denpyo.Syohize + denpyo.Keiyuze;
                        meisaiGrid.RedrawCell(5, 0, 8);
                        break;
                }
            }
            // Marked modified after any change event, including pane 5 fields with no case above.
            meisaiModified = true;
            SetSaveButtonEnabled();
        }

        /// <summary>
        /// Handles special keys in pane 3; a right click opens the row menu, and End or XButton2
        /// opens a picker for the current field.
        /// </summary>
        private void meisaiGrid_CellFunctionKeyDown(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind != 3)
                return;

            if (e.KeyCode == Keys.RButton)
            {
                meisaiContextMenuStrip.Show(meisaiGrid, meisaiGrid.PointToClient(Cursor.Position));
                e.Cancel = true;
            }
            else if (e.KeyCode == Keys.End || e.KeyCode == Keys.XButton2)
            {
                if (e.FieldIndex == 2)
                {
                    // The picker follows the same Shift rule as validation: with a partner code
                    // set it lists tokusyo records, otherwise the product list.
                    if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && denpyo.HeaderRec.tskcod != string.Empty)
                    {
                        var tokusyoSelectForm = new TokusyoSelectDialog(tskkbn, denpyo.HeaderRec.tskcod);
                        if (tokusyoSelectForm.ShowDialog() == DialogResult.OK)
                        {
                            e.Value = tokusyoSelectForm.SelectedRecord.shncod;
                            // A pick is returned as e.Value with KeyCode changed to Return;
                            // closing without a pick cancels the key.
                            e.KeyCode = Keys.Return;
                            return;
                        }
                    }
                    else
                    {
                        var syohinForm = new SyohinForm(true);
                        if (syohinForm.ShowDialog() == DialogResult.OK)
                        {
                            e.Value = syohinForm.SelectedRecord.shncod;
                            e.KeyCode = Keys.Return;
                            return;
                        }
                    }
                    e.Cancel = true;
                }

                if (e.FieldIndex == 8)
                {
                    var idNumberSelectDialog = new IdNumberSelectDialog();
                    if (idNumberSelectDialog.ShowDialog() == DialogResult.OK)
                    {
                        e.Value = (decimal)idNumberSelectDialog.SelectedIdNumber;
                        e.KeyCode = Keys.Return;
                        return;
                    }
                    e.Cancel = true;
                }

                if (e.FieldIndex == 14)
                {
                    var taniSelectForm = new TaniSelectDialog();
                    if (taniSelectForm.ShowDialog() == DialogResult.OK)
                    {
                        e.Value = taniSelectForm.SelectedString;
                        e.KeyCode = Keys.Return;
                        return;
                    }
                    e.Cancel = true;
                }

                if (e.FieldIndex == 17)
                {
                    var hanbaiRec = denpyo.MeisaiRecList[e.RowIndex];
                    // The price dialog also returns a cost price, which is written directly into
                    // gtanka, and field 23 is redrawn to show it.
                    var tankaSelectForm = new TankaSelectDialog(torisakiRec, hanbaiRec, (decimal)e.Value, denpyo.HeaderRec.hizuke);
                    if (tankaSelectForm.ShowDialog() == DialogResult.OK)
                    {
                        e.Value = tankaSelectForm.Tanka;
                        e.KeyCode = Keys.Return;
                        hanbaiRec.gtanka = tankaSelectForm.GTanka;
                        meisaiGrid.RedrawCell(e.PaneKind, e.RowIndex, 23);
                        return;
                    }
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Cancels entry into a pane 3 cell that must not be edited; the checks only ever set
        /// Cancel, so their order does not change the outcome.
        /// </summary>
        private void meisaiGrid_CellEntering(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind != 3)
                return;

            var dataField = meisaiGrid.DataFields[e.FieldIndex];
            var meisaiRec = denpyo.MeisaiRecList[e.RowIndex];

            if (denpyo.HeaderRec.noukbn == 2 && e.FieldIndex >= 16 && e.FieldIndex != 30)
            {
                e.Cancel = true;
                return;
            }

            // Subtotal lines allow only fields 2 and 4.
            if (MyApplication.IsSubTotalCode(meisaiRec.shncod) && e.FieldIndex != 2 && e.FieldIndex != 4)
            {
                e.Cancel = true;
                return;
            }

            if (dataField.Notes == "数量")
            {
                // The quantity cell is skipped whenever CellValueChanged would derive it, that is
                // when irisu and hakosu are both nonzero or when brsinp is on with a barasu.
                if (meisaiRec.irisu != 0 && meisaiRec.hakosu != 0 || CompanySetting.hden[hdenKind].brsinp == 1 && meisaiRec.barasu != 0)
                {
                    e.Cancel = true;
                }
            }
            if (dataField.Notes == "単価")
            {
                if (CompanySetting.hden[hdenKind].gaiinp == 1 && denpyo.HasseiOption.rate != 0 && meisaiRec.extra != 0)
                {
                    e.Cancel = true;
                }
            }
            if (dataField.Notes == "金額")
            {
                // The amount cell is skipped once suryo and tanka are both set, because kingak is
                // then computed from them.
                if (meisaiRec.suryo != 0 && meisaiRec.tanka != 0)
                {
                    e.Cancel = true;
                }
            }

            // The tests below apply only when Return moves the cursor, so these cells are passed
            // over during Enter-key entry but can still be reached by other moves.
            if (e.KeyCode == Keys.Return)
            {
                if (dataField.Notes == "商品名")
                {
                    // The product name is skipped only when nsnskp is 0 and both code and name are
                    // filled.
                    if (CompanySetting.hden[hdenKind].nsnskp == 0 && meisaiRec.shncod != string.Empty && meisaiRec.shnnam != string.Empty)
                    {
                        e.Cancel = true;
                    }
                }
                if (dataField.Notes == "入数")
                {
                    if (meisaiRec.irisu != 0)
                    {
                        e.Cancel = true;
                    }
                }
                if (dataField.Notes == "受注数量")
                {
                    e.Cancel = true;
                }
                if (dataField.Notes == "単位")
                {
                    if (meisaiRec.tninam != string.Empty)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns without adding a row when IsMeisaiEmpty(-1) is true; otherwise adds one blank
        /// record while MeisaiCount is below linmax and syncs RowCount.
        /// </summary>
        private void meisaiGrid_NewRowNeeded(object sender, HyperGridEventArgs e)
        {
            if (denpyo.IsMeisaiEmpty(-1))
                return;

            if (denpyo.MeisaiCount < CompanySetting.hden[hdenKind].linmax)
            {
                denpyo.MeisaiRecList.Add(new HANBAIREC());
                meisaiGrid.RowCount = denpyo.MeisaiCount;
            }
        }

        private void meisaiGrid_CellClick(object sender, HyperGridEventArgs e)
        {
            if (e.KeyCode == Keys.RButton)
            {
                meisaiContextMenuStrip.Show(meisaiGrid, meisaiGrid.PointToClient(Cursor.Position));
            }
        }

        private void meisaiContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no current row the menu is not shown, since the items below index MeisaiRecList
            // by CurrentRowIndex.
            if (meisaiGrid.CurrentRowIndex == -1)
            {
                e.Cancel = true;
                return;
            }

            // Insert is allowed only where the insert handler can succeed: at linmax with
            // IsMeisaiEmpty(-1) true it is enabled because the handler drops that row first, for
            // example 10 rows at a limit of 10 become 9 and then 10 again.
            if (denpyo.MeisaiCount > CompanySetting.hden[hdenKind].linmax ||
                denpyo.MeisaiCount == CompanySetting.hden[hdenKind].linmax && !denpyo.IsMeisaiEmpty(-1) ||
                meisaiGrid.CurrentRowIndex == denpyo.MeisaiCount - 1 && denpyo.IsMeisaiEmpty(-1))
            {
                insertLineMenuItem.Enabled = false;
            }
            else
            {
                insertLineMenuItem.Enabled = true;
            }
            if (meisaiGrid.CurrentRowIndex == denpyo.MeisaiCount - 1 && denpyo.IsMeisaiEmpty(-1))
            {
                deleteLineMenuItem.Enabled = false;
            }
            else
            {
                deleteLineMenuItem.Enabled = true;
            }
            // Copy takes the row above, so it is unavailable on row 0.
            copyLineMenuItem.Enabled = meisaiGrid.CurrentRowIndex > 0;
            var dataField = meisaiGrid.DataFields[meisaiGrid.CurrentFieldIndex];
            tankaInfoMenuItem.Visible = dataField.Notes == "単価";
            tokusyoTankaRegMenuItem.Visible = dataField.Notes == "単価" || dataField.Notes == "売価単価";
            syohizeKubunMenuItem.Visible = dataField.Notes == "消費税区分" || dataField.Notes == "単価表示区分";
            tankaModeMenuItem.Visible = dataField.Notes == "消費税区分" || dataField.Notes == "単価表示区分";
            // The text offers the opposite of the row's current tnkmod.
            tankaModeMenuItem.Text = denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex].tnkmod == 0 ? "税込単価" : "税抜単価";
            meisaiContextMenuSeparator.Visible = dataField.Notes == "単価" || dataField.Notes == "売価単価" || dataField.Notes == "消費税区分" || dataField.Notes == "単価表示区分";

            var meisaiRec = denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex];
            // Combine items need the feature enabled, a product code and a nonzero quantity.
            var combineEnabled = MyApplication.CombineEnabled && meisaiRec.shncod != string.Empty && meisaiRec.suryo != 0;
            combineStripSeparator.Visible = combineEnabled;
            combineMenuItem.Visible = combineEnabled;
            denpyoListMenuItem2.Visible = tskkbn == 1 && trdkbn == 2 && MyApplication.SpecialEdition == SpecialEdition.BELTERIA && denpyo.IsDenpyoEmpty();
        }

        private void insertLineMenuItem_Click(object sender, EventArgs e)
        {
            // A pending edit that fails to end aborts the insert, so no row moves while a value is
            // still being rejected.
            if (!meisaiGrid.EndEdit())
                return;

            if (denpyo.MeisaiCount >= CompanySetting.hden[hdenKind].linmax && denpyo.IsMeisaiEmpty(-1))
            {
                denpyo.MeisaiRecList.RemoveAt(denpyo.MeisaiCount - 1);
            }
            if (denpyo.MeisaiCount >= CompanySetting.hden[hdenKind].linmax)
                return;

            // The blank row goes in at the cursor and pushes the current row down; the cursor then
            // returns to field 2 of the new row.
            denpyo.MeisaiRecList.Insert(meisaiGrid.CurrentRowIndex, new HANBAIREC());
            CalcTotal(true);
            meisaiGrid.RowCount = denpyo.MeisaiCount;
            meisaiGrid.Invalidate();
            meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 2);
            meisaiGrid.BeginEdit();
        }

        private void deleteLineMenuItem_Click(object sender, EventArgs e)
        {
            if (meisaiGrid.CurrentRowIndex == denpyo.MeisaiCount - 1 && denpyo.IsMeisaiEmpty(-1))
                return;

            if (!meisaiGrid.EndEdit())
                return;

            // If the deleted row was the last one, a blank row is appended, so the cursor index
            // still points at a row: deleting row 2 of 3 leaves 2 rows and adds a third.
            denpyo.MeisaiDelete(meisaiGrid.CurrentRowIndex);
            if (meisaiGrid.CurrentRowIndex >= denpyo.MeisaiCount)
            {
                denpyo.MeisaiRecList.Add(new HANBAIREC());
            }
            CalcTotal(true);
            meisaiGrid.RowCount = denpyo.MeisaiCount;
            meisaiGrid.Invalidate();
            meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 2);
            meisaiGrid.BeginEdit();
            meisaiModified = true;
            SetSaveButtonEnabled();
        }

        private void copyLineMenuItem_Click(object sender, EventArgs e)
        {
            if (meisaiGrid.CurrentRowIndex == 0)
                return;

            if (!meisaiGrid.EndEdit())
                return;

            var hanbaiRec = denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex];
            // The overwritten row's own combine detail is dropped first.
            if (hanbaiRec.meikbn == 1)
            {
                denpyo.DeleteUchiwake(hanbaiRec.uwknum);
            }
            hanbaiRec = (HANBAIREC)denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex - 1].Clone();
            denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex] = hanbaiRec;

            // The clone keeps the source row's uwknum, so its detail list is read and stored again
            // under a new number, giving each row its own entry.
            if (hanbaiRec.meikbn == 1)
            {
                var uwkRecList = new List<HANBAIREC>();
                denpyo.GetUchiwake(hanbaiRec.uwknum, uwkRecList);
                hanbaiRec.uwknum = denpyo.GetNewUchiwakeNum();
                denpyo.SetUchiwake(hanbaiRec.uwknum, uwkRecList);
            }

            CalcTotal(true);
            meisaiGrid.RowCount = denpyo.MeisaiCount;
            meisaiGrid.Invalidate();
            meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 2);
            meisaiGrid.BeginEdit();
            meisaiModified = true;
        }

        private void denpyoListMenuItem_Click(object sender, EventArgs e)
        {
            if (!meisaiGrid.EndEdit())
                return;

            var prg001Form = new Prg001Form(tskkbn, trdkbn, true, tskcodTextBox.Text);
            // Only a picked record with meikbn below 2 is copied into the current row, after which
            // its tax and the totals are recalculated.
            if (prg001Form.ShowDialog() == DialogResult.OK && prg001Form.SelectedRecord.meikbn < 2)
            {
                denpyo.SetMeisaiFromOtherSlip(meisaiGrid.CurrentRowIndex, prg001Form.SelectedRecord);
                MyApplication.SetSyohizei(denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex], denpyo.HeaderRec.hizuke, torisakiRec.szehas);
                CalcTotal(true);
                meisaiGrid.Invalidate();
                meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 2);
                meisaiModified = true;
            }
            // Editing resumes whether or not a record was picked.
            meisaiGrid.BeginEdit();
        }
    }
}
