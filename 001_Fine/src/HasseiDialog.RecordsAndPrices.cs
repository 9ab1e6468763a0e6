/*
 * Handles the record and price side of a slip-editing dialog: menu handlers copy lines from a
 * picked record, register per-customer special prices, change the tax category or price mode of
 * the current line, and edit a line's uchiwake breakdown. SetDialogData loads this.denpyo for the
 * current editMode and fills the header controls and grid. UpdateRecord copies the controls back,
 * runs checks and saves. CalcTotal and the price helpers are shared by both paths. Most
 * line-editing handlers first commit the grid cell with EndEdit and stop if that fails, then
 * change the current HANBAIREC, recompute totals, set meisaiModified and call BeginEdit to resume
 * grid editing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public partial class HasseiDialog : Form
    {
        /// <summary>
        /// Lets the user pick a record in Prg001Form, filtered by this.tskkbn and the customer code
        /// in the text box. On OK with a real kijitu, switches to editMode 3, stores the pick in
        /// MyApplication.ClipHanbaiRec and reloads through SetDialogData, which loads mode 3 from
        /// that clip. Afterwards only lines with the picked kijitu are kept.
        /// </summary>
        private void denpyoListMenuItem2_Click(object sender, EventArgs e)
        {
            // If the grid cannot commit the cell being edited, the handler does nothing, and the
            // grid stays in its current edit state.
            if (!this.meisaiGrid.EndEdit())
                return;
            Prg001Form hanbaiForm = new Prg001Form(this.tskkbn, (byte)1, true, this.tskcodTextBox.Text);
            // A picked record whose kijitu equals MyApplication.NullDate is treated as no
            // selection.
            if (hanbaiForm.ShowDialog() == DialogResult.OK && hanbaiForm.SelectedRecord.kijitu != MyApplication.NullDate)
            {
                this.editMode = 3;
                MyApplication.ClipHanbaiRec = hanbaiForm.SelectedRecord;
                // newhzk is passed on to denpyo.Clear or denpyo.Load inside SetDialogData.
                this.newhzk = hanbaiForm.SelectedRecord.kijitu;
                this.SetDialogData();
                int index = 0;
                // index advances only when a line is kept, because MeisaiDelete shifts later lines
                // down. Example: kijitu values A, B, A with A picked: index 0 is kept, index 1 is
                // deleted, and the old third line, now at index 1, is kept.
                while (index < this.denpyo.MeisaiRecList.Count)
                {
                    if (this.denpyo.MeisaiRecList[index].kijitu != hanbaiForm.SelectedRecord.kijitu)
                        this.denpyo.MeisaiDelete(index);
                    else
                        ++index;
                }
                // Totals are recomputed before RowCount is set, so the grid's total cells show
                // figures for the reduced line list.
                this.CalcTotal(true, false);
                this.meisaiGrid.RowCount = this.denpyo.MeisaiCount;
                this.meisaiGrid.Invalidate();
                this.meisaiGrid.SetCurrentPosition(3, 0, 2);
                this.meisaiModified = true;
            }
            // Runs whether or not the picker was accepted, so the user always returns to grid
            // editing.
            this.meisaiGrid.BeginEdit();
        }

        private void tankaInfoMenuItem_Click(object sender, EventArgs e)
        {
            // Sends the command to the grid as an End function key, so it behaves the same as
            // pressing that key in the grid.
            this.meisaiGrid.SendFunctionKey(Keys.End);
        }

        /// <summary>
        /// Writes the current line's unit prices into the special price table (tokusyoMst) for this
        /// customer and product, after the user confirms.
        /// </summary>
        private void tokusyoTankaRegMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.meisaiGrid.EndEdit())
                return;
            HANBAIREC hanbaiRec = this.denpyo.MeisaiRecList[this.meisaiGrid.CurrentRowIndex];
            // Needs a customer code and a product code, plus a nonzero tanka or, when btkreg is 1,
            // a nonzero btanka. Example: tanka 0, btkreg 1, btanka 120 goes on and registers only
            // btanka; tanka 0 with btkreg 0 stops here.
            if (this.denpyo.HeaderRec.tskcod == string.Empty || hanbaiRec.shncod == string.Empty || (hanbaiRec.tanka == Decimal.Zero && ((ushort)CompanySetting.hden[this.hdenKind].btkreg != (ushort)1 || hanbaiRec.btanka == Decimal.Zero)))
                return;
            // The prompt lists the customer name, the product name and each price that will be
            // written, so it shows exactly which fields the Yes answer updates.
            string message = string.Format("{0}\r\n{1}\r\n", (object)this.torisakiRec.tsknam, (object)this.syohinMst.GetName(hanbaiRec.shncod));
            if (hanbaiRec.tanka != Decimal.Zero)
                message += string.Format("{0}単価：{1:###,##0}円\r\n", (object)MyApplication.GetHasseiKindName(this.tskkbn), (object)MyApplication.TankaString(hanbaiRec.tanka));
            if ((int)CompanySetting.hden[this.hdenKind].btkreg == 1 && hanbaiRec.btanka != Decimal.Zero)
                message += string.Format("売価単価：{0:###,##0}円\r\n", (object)MyApplication.TankaString(hanbaiRec.btanka));
            string str = message + string.Format("単価を{0}に登録しますか？", (object)MyApplication.GetTorisakiKindName(this.tskkbn));
            // Any answer other than Yes leaves the table unchanged.
            if (ApplicationMessage.ConfirmExecution(str, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            TOKUSYOREC tokusyoRec = new TOKUSYOREC();
            // GetRecord returns true when an entry exists for this side, customer and product.
            // That entry is updated, and only the nonzero prices overwrite their fields, so a
            // price that is zero on this line keeps its stored value.
            if (this.tokusyoMst.GetRecord(tokusyoRec, this.tskkbn, this.denpyo.HeaderRec.tskcod, hanbaiRec.shncod))
            {
                if (hanbaiRec.tanka != Decimal.Zero)
                {
                    tokusyoRec.tanka = hanbaiRec.tanka;
                    // Each price is stored together with its mode (tnkmod or btkmod), so the
                    // stored price can later be read in the same mode.
                    tokusyoRec.tnkmod = hanbaiRec.tnkmod;
                }
                if ((int)CompanySetting.hden[this.hdenKind].btkreg == 1 && hanbaiRec.btanka != Decimal.Zero)
                {
                    tokusyoRec.btanka = hanbaiRec.btanka;
                    tokusyoRec.btkmod = hanbaiRec.btkmod;
                }
                this.tokusyoMst.UpdateRecord(tokusyoRec);
            }
            else
            {
                // A new entry needs its key fields set here. Prices that are zero on the line are
                // left at the new record's defaults.
                tokusyoRec.tskkbn = this.tskkbn;
                tokusyoRec.tskcod = this.denpyo.HeaderRec.tskcod;
                tokusyoRec.shncod = hanbaiRec.shncod;
                if (hanbaiRec.tanka != Decimal.Zero)
                {
                    tokusyoRec.tanka = hanbaiRec.tanka;
                    tokusyoRec.tnkmod = hanbaiRec.tnkmod;
                }
                if ((int)CompanySetting.hden[this.hdenKind].btkreg == 1 && hanbaiRec.btanka != Decimal.Zero)
                {
                    tokusyoRec.btanka = hanbaiRec.btanka;
                    tokusyoRec.btkmod = hanbaiRec.btkmod;
                }
                this.tokusyoMst.InsertRecord(tokusyoRec);
            }
        }

        /// <summary>
        /// Shared by the three tax-category menu items. The sender selects newSzekbn 0, 1 or 2. Any
        /// other sender leaves it at 0.
        /// </summary>
        private void syohizeKubunMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.meisaiGrid.EndEdit() || this.denpyo.HeaderRec.tskcod == string.Empty)
                return;
            HANBAIREC hanbaiRec = this.denpyo.MeisaiRecList[this.meisaiGrid.CurrentRowIndex];
            byte newSzekbn = 0;
            if (sender == (object)this.tsujyokazeMenuItem)
                newSzekbn = (byte)0;
            if (sender == (object)this.hikazeMenuItem)
                newSzekbn = (byte)1;
            if (sender == (object)this.keigenkazeMenuItem)
                newSzekbn = (byte)2;
            // Choosing the category the line already has changes nothing and does not mark the
            // slip as modified.
            if ((int)newSzekbn == (int)hanbaiRec.szekbn)
                return;
            // A price in mode 1 is converted to mode 0 using the old category, then back to mode 1
            // using the new one, so it is restated for the new category. A mode-0 price is kept
            // unchanged.
            if ((int)hanbaiRec.tnkmod == 1)
            {
                decimal tanka = MyApplication.GetAdjustedTanka(hanbaiRec.tanka, (byte)1, (byte)0, hanbaiRec.szekbn, this.denpyo.HeaderRec.hizuke, this.torisakiRec.szehas);
                hanbaiRec.tanka = MyApplication.GetAdjustedTanka(tanka, (byte)0, (byte)1, newSzekbn, this.denpyo.HeaderRec.hizuke, this.torisakiRec.szehas);
            }
            hanbaiRec.szekbn = newSzekbn;
            // A line with a zero price keeps its existing kingak instead of having it reset to
            // zero.
            if (hanbaiRec.tanka != Decimal.Zero)
                hanbaiRec.kingak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.tanka, this.torisakiRec.knghas);
            // Tax is set after kingak, so it follows the amount just computed, and uses the slip
            // date and the customer's szehas.
            MyApplication.SetSyohizei(hanbaiRec, this.denpyo.HeaderRec.hizuke, this.torisakiRec.szehas);
            this.CalcTotal(true, false);
            this.meisaiGrid.Invalidate();
            this.meisaiGrid.BeginEdit();
            this.meisaiModified = true;
        }

        /// <summary>
        /// Switches the current line's tnkmod between 0 and 1; any nonzero mode becomes 0. The
        /// price is converted so that the line is restated in the new mode.
        /// </summary>
        private void tankaModeMenuItem_Click(object sender, EventArgs e)
        {
            if (this.denpyo.HeaderRec.tskcod == string.Empty || !this.meisaiGrid.EndEdit())
                return;
            HANBAIREC hanbaiRec = this.denpyo.MeisaiRecList[this.meisaiGrid.CurrentRowIndex];
            byte newTnkmod = (int)hanbaiRec.tnkmod == 0 ? (byte)1 : (byte)0;
            if ((int)newTnkmod == (int)hanbaiRec.tnkmod)
                return;
            // Conversion uses the old mode as source and the new mode as target, together with the
            // line's szekbn and the slip date. tnkmod is updated only after that, because the call
            // needs the old value.
            hanbaiRec.tanka = MyApplication.GetAdjustedTanka(hanbaiRec.tanka, hanbaiRec.tnkmod, newTnkmod, hanbaiRec.szekbn, this.denpyo.HeaderRec.hizuke, this.torisakiRec.szehas);
            hanbaiRec.tnkmod = newTnkmod;
            // As in the tax-category handler, the amount is recomputed only for a nonzero price,
            // then tax and totals follow.
            if (hanbaiRec.tanka != Decimal.Zero)
                hanbaiRec.kingak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.tanka, this.torisakiRec.knghas);
            MyApplication.SetSyohizei(hanbaiRec, this.denpyo.HeaderRec.hizuke, this.torisakiRec.szehas);
            this.CalcTotal(true, false);
            this.meisaiGrid.Invalidate();
            this.meisaiGrid.BeginEdit();
            this.meisaiModified = true;
        }

        /// <summary>
        /// Edits the uchiwake breakdown of the current line. A line with meikbn 1 already has one,
        /// stored under its uwknum. Any other line gets a fresh number from GetNewUchiwakeNum,
        /// which is used only if the dialog returns components.
        /// </summary>
        private void combineMenuItem_Click(object sender, EventArgs e)
        {
            byte newUchiwakeNum;
            HANBAIREC hanbaiRec1 = this.denpyo.MeisaiRecList[this.meisaiGrid.CurrentRowIndex];
            // Lines without a product code or with zero quantity cannot get a breakdown.
            if (hanbaiRec1.shncod == string.Empty || hanbaiRec1.suryo == Decimal.Zero || !this.meisaiGrid.EndEdit())
                return;
            List<HANBAIREC> uchiwakeList = new List<HANBAIREC>();
            if (hanbaiRec1.meikbn == (byte)1)
            {
                newUchiwakeNum = hanbaiRec1.uwknum;
                this.denpyo.GetUchiwake(newUchiwakeNum, uchiwakeList);
            }
            else
                newUchiwakeNum = this.denpyo.GetNewUchiwakeNum();
            // The constructor flag is true only when the hden setting cidinp is 1.
            CombineEditDialog dialog = new CombineEditDialog(CompanySetting.hden[this.hdenKind].cidinp == (short)1);
            dialog.CombineEdit.SetData(hanbaiRec1.shncod, uchiwakeList);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // SaveData writes the edited components back into uchiwakeList, using the parent's
                // product code and quantity.
                dialog.CombineEdit.SaveData(hanbaiRec1.shncod, hanbaiRec1.suryo, uchiwakeList);
                if (uchiwakeList.Count > 0)
                {
                    // On side 1, the parent's gtanka becomes the quantity-weighted sum of the
                    // components' cost prices divided by the parent quantity. Example: components
                    // 2×300 and 1×400 total 1000; parent suryo 4 gives gtanka 250 and gkngak 4×250
                    // = 1000.
                    if ((int)this.tskkbn == 1 && hanbaiRec1.suryo != Decimal.Zero)
                    {
                        Decimal genkaTotal = new Decimal();
                        SYOHINREC re = new SYOHINREC();
                        foreach (HANBAIREC hanbaiRec2 in uchiwakeList)
                        {
                            this.syohinMst.GetRecord(re, hanbaiRec2.shncod);
                            genkaTotal += this.GetGenkaTanka(re, this.denpyo.HeaderRec.hizuke) * hanbaiRec2.suryo;
                        }
                        // Rounded to CompanySetting.ppoint decimals. gkngak is then computed from
                        // the rounded gtanka.
                        hanbaiRec1.gtanka = MyApplication.Round(genkaTotal / hanbaiRec1.suryo, CompanySetting.ppoint, (byte)0);
                        hanbaiRec1.gkngak = MyApplication.Round(hanbaiRec1.suryo * hanbaiRec1.gtanka, (byte)0);
                        // The cost-price cell is redrawn only when the hden setting gtkinp is 1.
                        if ((int)CompanySetting.hden[this.hdenKind].gtkinp == 1)
                            this.meisaiGrid.RedrawCell(3, this.meisaiGrid.CurrentRowIndex, 23);
                    }
                    // A non-empty list marks the line as a breakdown parent and stores the
                    // components under its number.
                    hanbaiRec1.meikbn = (byte)1;
                    hanbaiRec1.uwknum = newUchiwakeNum;
                    this.denpyo.SetUchiwake(hanbaiRec1.uwknum, uchiwakeList);
                }
                else
                {
                    // An empty list clears the marking and deletes any breakdown stored under the
                    // number.
                    hanbaiRec1.meikbn = (byte)0;
                    hanbaiRec1.uwknum = (byte)0;
                    this.denpyo.DeleteUchiwake(newUchiwakeNum);
                }
                this.CalcTotal(true, false);
                this.meisaiModified = true;
            }
            this.meisaiGrid.BeginEdit();
        }

        /// <summary>
        /// Loads this.denpyo according to editMode and the selection in prg001Form, then fills
        /// every header control, the grid and the button states. Mode 0 starts a new slip with
        /// denpyo.Clear. Mode 1 loads the selection with Load's second argument false. Mode 2 loads
        /// the selection with that argument true. Mode 3 loads MyApplication.ClipHanbaiRec and
        /// renumbers it.
        /// </summary>
        private void SetDialogData()
        {
            // The empty loop body is intended: the condition itself steps the selection back with
            // MoveSelectedRecord until linnum is 0 or no earlier record exists, so the slip is
            // loaded from its first line record.
            do
            {
            }
            while (this.prg001Form.SelectedRecord != null && this.prg001Form.SelectedRecord.linnum != 0 && this.prg001Form.MoveSelectedRecord(SetViewRecordMode.Previous));
            bool hasPrevious = false;
            bool hasNext = false;
            HANBAIREC hanbaiRec1 = null;
            if (this.prg001Form.SelectedRecord != null)
            {
                hanbaiRec1 = (HANBAIREC)this.prg001Form.SelectedRecord.Clone();
                // These flags enable the navigation buttons near the end of this method.
                hasPrevious = this.prg001Form.HasPreviousRecord(hanbaiRec1);
                hasNext = this.prg001Form.HasNextRecord(hanbaiRec1);
            }
            else if (this.editMode != 3)
                this.editMode = 0;
            if (this.editMode == 0)
                hanbaiRec1 = new HANBAIREC();
            if (this.editMode == 0)
                this.denpyo.Clear(this.tskkbn, this.trdkbn, this.trdtyp, DateTime.Today, UserSetting.WorkGroup, this.newhzk);
            else
            {
                if (this.editMode == 3)
                    hanbaiRec1 = MyApplication.ClipHanbaiRec;
                this.denpyo.Load(hanbaiRec1, this.editMode != 1, this.tskkbn, this.trdkbn, this.trdtyp, DateTime.Today, UserSetting.WorkGroup, this.newhzk);
                // The customer record is read right after Load because the repricing below uses
                // torisakiRec.
                this.torisakiMst.GetRecord(this.torisakiRec, this.tskkbn, this.denpyo.HeaderRec.tskcod);
                if (this.editMode == 3)
                {
                    // A copied slip is given a slip number through SetDenpyoNum(true).
                    this.denpyo.SetDenpyoNum(true);
                    // For trdkbn other than 0, the copy drops empty lines and subtotal lines. The
                    // loop runs backwards so RemoveAt never shifts a line that has not been
                    // visited yet.
                    if (this.trdkbn != (byte)0)
                    {
                        for (int index = this.denpyo.MeisaiRecList.Count - 1; index >= 0; --index)
                        {
                            if (this.denpyo.IsMeisaiEmpty(index) || MyApplication.IsSubTotalCode(this.denpyo.MeisaiRecList[index].shncod))
                                this.denpyo.MeisaiRecList.RemoveAt(index);
                        }
                    }
                    // When the source record belongs to the other side (tskkbn differs), every
                    // ordinary line (meikbn 0) is repriced from the product master and this side's
                    // special prices.
                    if ((int)hanbaiRec1.tskkbn != (int)this.denpyo.HeaderRec.tskkbn)
                    {
                        SYOHINREC re = new SYOHINREC();
                        TOKUSYOREC tokusyoRec = new TOKUSYOREC();
                        foreach (HANBAIREC rec in this.denpyo.MeisaiRecList)
                        {
                            if ((int)rec.meikbn == 0)
                            {
                                this.syohinMst.GetRecord(re, rec.shncod);
                                this.tokusyoMst.GetRecord(tokusyoRec, this.tskkbn, rec.tskcod, rec.shncod);
                                // The tax category is taken from the product master before any
                                // price conversion, because the conversion depends on it.
                                rec.szekbn = re.szekbn;
                                // A special price wins. It takes the customer's tnkmod and bnkcod
                                // 1. Otherwise the list price from GetTanka is converted from the
                                // product's mode (stkmod on side 0, utkmod otherwise) to the
                                // customer's tnkmod, and bnkcod is set to 0.
                                if (tokusyoRec.tanka != Decimal.Zero)
                                {
                                    rec.tanka = tokusyoRec.tanka;
                                    rec.tnkmod = this.torisakiRec.tnkmod;
                                    rec.bnkcod = (byte)1;
                                }
                                else
                                {
                                    Decimal tanka = this.GetTanka(re);
                                    byte tnkmod = (int)this.tskkbn == 0 ? re.stkmod : re.utkmod;
                                    byte dstTnkmod;
                                    // A customer tnkmod of 2 means the product's own mode is kept,
                                    // so the conversion is from a mode to the same mode.
                                    if ((int)this.torisakiRec.tnkmod != 2)
                                        dstTnkmod = this.torisakiRec.tnkmod;
                                    else
                                        dstTnkmod = (int)this.tskkbn == 0 ? re.stkmod : re.utkmod;
                                    rec.tanka = MyApplication.GetAdjustedTanka(tanka, tnkmod, dstTnkmod, rec.szekbn, this.denpyo.HeaderRec.hizuke, this.torisakiRec.szehas);
                                    rec.tnkmod = dstTnkmod;
                                    rec.bnkcod = (byte)0;
                                }
                                // Side 0 lines carry no cost price. Other sides use GetGenkaTanka
                                // as of the slip date.
                                rec.gtanka = this.tskkbn == 0 ? Decimal.Zero : this.GetGenkaTanka(re, this.denpyo.HeaderRec.hizuke);
                                // The selling price follows the same rule using btkmod and the
                                // customer's bzehas instead of szehas.
                                if (tokusyoRec.btanka != Decimal.Zero)
                                {
                                    rec.btanka = tokusyoRec.btanka;
                                    rec.btkmod = this.torisakiRec.btkmod;
                                }
                                else
                                {
                                    Decimal baikaTanka = this.GetBaikaTanka(re);
                                    byte btkmod = re.btkmod;
                                    byte dstBtkmod;
                                    if ((int)this.torisakiRec.btkmod != 2)
                                        dstBtkmod = this.torisakiRec.btkmod;
                                    else
                                        dstBtkmod = re.btkmod;
                                    rec.btanka = MyApplication.GetAdjustedTanka(baikaTanka, btkmod, dstBtkmod, rec.szekbn, this.denpyo.HeaderRec.hizuke, this.torisakiRec.bzehas);
                                    rec.btkmod = dstBtkmod;
                                }
                                // Amount and tax are recomputed for each repriced line, and totals
                                // are recomputed once after the loop.
                                rec.kingak = MyApplication.Round(rec.suryo * rec.tanka, this.torisakiRec.knghas);
                                MyApplication.SetSyohizei(rec, this.denpyo.HeaderRec.hizuke, this.torisakiRec.szehas);
                            }
                        }
                        this.CalcTotal(true, false);
                    }
                }
            }
            // Guarantees at least one grid line, so the grid always has a row to edit.
            if (this.denpyo.MeisaiCount == 0)
                this.denpyo.MeisaiInsert(0);
            this.torisakiMst.GetRecord(this.torisakiRec, this.tskkbn, this.denpyo.HeaderRec.tskcod);
            // zeiFixed is true only in mode 1.
            this.CalcTotal(true, this.editMode == 1);
            // The title suffix is indexed by editMode, which must be 0 to 3. Modes 2 and 3 share
            // the same suffix.
            this.Text = MyApplication.GetDenpyoName(this.tskkbn, this.trdkbn) + new string[4]
            {
                "(新規)",
                "(修正)",
                "(複写)",
                "(複写)"
            }[this.editMode];
            this.torisakiMst.GetRecord(this.torisakiRec, this.tskkbn, this.denpyo.HeaderRec.tskcod);
            this.inphzkTextBox.Text = this.denpyo.HeaderRec.inphzk.ToLongDateString();
            // Shows the last two digits of grpnum and a four-digit inpnum. Example: grpnum 105 and
            // inpnum 42 display as "05-0042".
            this.inpnumTextBox.Text = string.Format("{0:00}-{1:0000}", (object)((int)this.denpyo.HeaderRec.grpnum % 100), (object)this.denpyo.HeaderRec.inpnum);
            this.tskcodTextBox.Text = this.denpyo.HeaderRec.tskcod;
            this.tsknamTextBox.Text = this.torisakiRec.tsknam;
            this.stncodTextBox.Value = (Decimal)this.denpyo.HeaderRec.stncod;
            this.stnnamTextBox.Text = this.sitenMst.GetShortName(this.tskkbn, this.denpyo.HeaderRec.tskcod, this.denpyo.HeaderRec.stncod);
            // The info line is rebuilt from scratch. Each part (address, phone, remark, simkbn) is
            // added only when its hden display flag is 1, and phone and remark are skipped when
            // empty.
            this.torisakiInfoLabel.Text = "";
            if ((int)CompanySetting.hden[this.hdenKind].adrdsp == 1)
                this.torisakiInfoLabel.Text = this.torisakiInfoLabel.Text + this.torisakiRec.adres1 + this.torisakiRec.adres2 + " ";
            if ((int)CompanySetting.hden[this.hdenKind].teldsp == 1 && this.torisakiRec.teleno != string.Empty)
                this.torisakiInfoLabel.Text = this.torisakiInfoLabel.Text + "☎" + this.torisakiRec.teleno + " ";
            if ((int)CompanySetting.hden[this.hdenKind].tbkdsp == 1 && this.torisakiRec.biko != string.Empty)
                this.torisakiInfoLabel.Text = this.torisakiInfoLabel.Text + this.torisakiRec.biko + " ";
            if ((int)CompanySetting.hden[this.hdenKind].simdsp == 1)
                this.torisakiInfoLabel.Text = this.torisakiInfoLabel.Text + "(" + this.torisakiRec.simkbn.ToString() + ")";
            this.hskcodTextBox.Value = (Decimal)this.denpyo.HeaderRec.hskcod;
            this.hsknamTextBox.Text = this.hassosakiMst.GetName(this.tskkbn, this.denpyo.HeaderRec.tskcod, this.denpyo.HeaderRec.hskcod);
            this.hizukeDateTimePicker.Enabled = false;
            this.hizukeDateTimePicker.Value = this.denpyo.HeaderRec.hizuke;
            this.hizukeDateTimePicker.Enabled = true;
            this.denpnoTextBox.Value = (Decimal)this.denpyo.HeaderRec.denpno;
            this.keskbnTextBox.Value = (Decimal)this.denpyo.HeaderRec.keskbn;
            this.kesnamTextBox.Text = EnumSelectBox.GetItemName(0, this.denpyo.HeaderRec.keskbn);
            this.kbncodTextBox1.Value = (Decimal)this.denpyo.HeaderRec.kbncod1;
            this.kbnnamTextBox1.Text = this.kubunMst.GetName(this.kubunId1, this.denpyo.HeaderRec.kbncod1);
            this.kbncodTextBox2.Value = (Decimal)this.denpyo.HeaderRec.kbncod2;
            this.kbnnamTextBox2.Text = this.kubunMst.GetName(this.kubunId2, this.denpyo.HeaderRec.kbncod2);
            this.noukbnTextBox.Value = (Decimal)this.denpyo.HeaderRec.noukbn;
            this.nounamTextBox.Text = EnumSelectBox.GetItemName(2, this.denpyo.HeaderRec.noukbn);
            this.nouhzkDateTimePicker.Value = this.denpyo.HeaderRec.nouhzk;
            // A date picker is a tab stop only when its date is set (not MyApplication.NullDate).
            this.nouhzkDateTimePicker.TabStop = this.denpyo.HeaderRec.nouhzk != MyApplication.NullDate;
            this.snohzkDateTimePicker.Value = this.denpyo.HeaderRec.snohzk;
            this.snohzkDateTimePicker.TabStop = this.denpyo.HeaderRec.snohzk != MyApplication.NullDate;
            this.jchhzkDateTimePicker.Value = this.denpyo.HeaderRec.jchhzk;
            this.jchhzkDateTimePicker.TabStop = this.denpyo.HeaderRec.jchhzk != MyApplication.NullDate;
            this.hatkbnTextBox.Value = (Decimal)this.denpyo.HeaderRec.hatkbn;
            this.hatnamTextBox.Text = EnumSelectBox.GetItemName(1, this.denpyo.HeaderRec.hatkbn);
            this.datkbnTextBox.Value = (Decimal)this.denpyo.HeaderRec.datkbn;
            this.buncodTextBox.Value = (Decimal)this.denpyo.HeaderRec.buncod;
            this.dnpkbnTextBox.Value = (Decimal)this.denpyo.HeaderRec.dnpkbn;
            this.binnumTextBox.Value = (Decimal)this.denpyo.HeaderRec.binnum;
            // Kenmei and Tokki exist only for trdkbn 0. UpdateRecord reads them back under the
            // same condition.
            if ((int)this.trdkbn == 0)
            {
                this.kenmeiTextBox.Text = this.denpyo.Kenmei;
                this.tokkiTextBox1.Text = this.denpyo.Tokki[0];
                this.tokkiTextBox2.Text = this.denpyo.Tokki[1];
                this.tokkiTextBox3.Text = this.denpyo.Tokki[2];
                this.tokkiTextBox4.Text = this.denpyo.Tokki[3];
            }
            this.kijiTextBox.Text = this.denpyo.Kiji;
            this.syohinRecList.Clear();
            this.meisaiGrid.RowCount = this.denpyo.MeisaiCount;
            this.meisaiGrid.SetCurrentPosition(3, 0, 2);
            this.meisaiGrid.Invalidate();
            // Captured at load. UpdateRecord checks it again together with a fresh
            // HanbaiModifiable call.
            this.enableModify = MyApplication.HanbaiModifiable(this.denpyo.HeaderRec);
            this.moveFirstButton.Enabled = hasPrevious;
            this.movePreviousButton.Enabled = hasPrevious;
            this.moveNextButton.Enabled = hasNext;
            this.moveLastButton.Enabled = hasNext;
            // Deleting is offered only when an existing slip is being modified (mode 1).
            this.deleteButton.Enabled = this.editMode == 1;
            this.SetSaveButtonEnabled();
            this.SetPrintForm();
            this.tskcodTextBox.Focus();
            // Copies (modes 2 and 3) count as modified from the start, so UpdateRecord saves them
            // even without further edits.
            this.meisaiModified = this.editMode == 2 || this.editMode == 3;
        }

        /// <summary>
        /// Returns true when there is nothing to save, when the user declines saving, or when the
        /// save succeeds. Returns false when the cell cannot be committed, the user cancels, a
        /// check fails, or the save fails. Callers can proceed on true.
        /// </summary>
        private bool UpdateRecord(bool confirm)
        {
            if (!this.meisaiGrid.EndEdit())
                return false;
            this.denpyo.HeaderRec.tskcod = this.tskcodTextBox.Text.TrimEnd();
            this.denpyo.HeaderRec.stncod = (short)this.stncodTextBox.Value;
            this.denpyo.HeaderRec.hskcod = (short)this.hskcodTextBox.Value;
            HANBAIREC headerRec1 = this.denpyo.HeaderRec;
            // Each picker value is cut to its Date part, so no time of day reaches the header
            // dates.
            DateTime dateTime = this.hizukeDateTimePicker.Value;
            DateTime date1 = dateTime.Date;
            headerRec1.hizuke = date1;
            this.denpyo.HeaderRec.denpno = (int)this.denpnoTextBox.Value;
            this.denpyo.HeaderRec.keskbn = (byte)this.keskbnTextBox.Value;
            this.denpyo.HeaderRec.kbncod1 = (short)this.kbncodTextBox1.Value;
            this.denpyo.HeaderRec.kbncod2 = (short)this.kbncodTextBox2.Value;
            this.denpyo.HeaderRec.noukbn = (byte)this.noukbnTextBox.Value;
            HANBAIREC headerRec2 = this.denpyo.HeaderRec;
            dateTime = this.nouhzkDateTimePicker.Value;
            DateTime date2 = dateTime.Date;
            headerRec2.nouhzk = date2;
            HANBAIREC headerRec3 = this.denpyo.HeaderRec;
            dateTime = this.snohzkDateTimePicker.Value;
            DateTime date3 = dateTime.Date;
            headerRec3.snohzk = date3;
            HANBAIREC headerRec4 = this.denpyo.HeaderRec;
            dateTime = this.jchhzkDateTimePicker.Value;
            DateTime date4 = dateTime.Date;
            headerRec4.jchhzk = date4;
            this.denpyo.HeaderRec.hatkbn = (byte)this.hatkbnTextBox.Value;
            this.denpyo.HeaderRec.datkbn = (byte)this.datkbnTextBox.Value;
            this.denpyo.HeaderRec.buncod = (short)this.buncodTextBox.Value;
            this.denpyo.HeaderRec.dnpkbn = (byte)this.dnpkbnTextBox.Value;
            this.denpyo.HeaderRec.binnum = (short)this.binnumTextBox.Value;
            if ((int)this.trdkbn == 0)
            {
                this.denpyo.Kenmei = this.kenmeiTextBox.Text.TrimEnd();
                this.denpyo.Tokki[0] = this.tokkiTextBox1.Text.TrimEnd();
                this.denpyo.Tokki[1] = this.tokkiTextBox2.Text.TrimEnd();
                this.denpyo.Tokki[2] = this.tokkiTextBox3.Text.TrimEnd();
                this.denpyo.Tokki[3] = this.tokkiTextBox4.Text.TrimEnd();
            }
            this.denpyo.Kiji = this.kijiTextBox.Text.TrimEnd();
            // The header comparison plus meisaiModified decide whether anything changed. An
            // unchanged slip returns true without a prompt.
            if (!this.denpyo.IsHeaderModified() && !this.meisaiModified)
                return true;
            if (confirm)
            {
                DialogResult dialogResult = ApplicationMessage.ConfirmExecution("この伝票の変更を保存しますか？", MessageBoxButtons.YesNoCancel);
                if (dialogResult == DialogResult.Cancel)
                    return false;
                // No means discard the changes and carry on, which is why it returns true.
                if (dialogResult == DialogResult.No)
                    return true;
            }
            // Both the load-time flag and a check on the current header must allow changes.
            if (!this.enableModify || !MyApplication.HanbaiModifiable(this.denpyo.HeaderRec))
            {
                ApplicationMessage.ShowErrorMessage("この伝票は変更できません");
                return false;
            }
            // For new slips and copies in one special edition, saving is refused if a record
            // already has the same side, trdkbn, trdtyp, date, customer and denpno. Single quotes
            // in the customer code are doubled before going into the SQL text.
            if (this.editMode != 1 && MyApplication.SpecialEdition == SpecialEdition.DORNEVIA)
            {
                string restriction = string.Format("select top 1 * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = {2} and hizuke = '{3}' and tskcod ='{4}' and denpno = {5}", (object)this.tskkbn, (object)this.trdkbn, (object)this.trdtyp, (object)this.denpyo.HeaderRec.hizuke.ToShortDateString(), (object)(this.denpyo.HeaderRec.tskcod ?? string.Empty).Replace("'", "''"), (object)this.denpyo.HeaderRec.denpno);
                this.hanbaiDat.OpenSqlDataReader(restriction);
                bool sqlDataReaderHasRows = this.hanbaiDat.SqlDataReaderHasRows;
                // The reader is closed before the result is acted on, so it is also closed on the
                // error path.
                this.hanbaiDat.CloseSqlDataReader();
                if (sqlDataReaderHasRows)
                {
                    ApplicationMessage.ShowErrorMessage("この伝票番号は既に登録されています");
                    return false;
                }
            }
            // For new slips and copies, any line whose product has syubai 1 blocks the save, and
            // the message names that product's code and name.
            if (this.editMode != 1)
            {
                SYOHINREC re = new SYOHINREC();
                foreach (HANBAIREC rec in this.denpyo.MeisaiRecList)
                {
                    this.syohinMst.GetRecord(re, rec.shncod);
                    if ((int)re.syubai == 1)
                    {
                        ApplicationMessage.ShowErrorMessage(string.Format("「{0} {1}」は終売商品です", (object)re.shncod, (object)re.shnnam));
                        return false;
                    }
                }
            }
            // In one special edition, when this is a side-1 slip with trdkbn 2, lines whose own
            // trdkbn is 1 are cloned before saving. After this slip is saved, each line is removed
            // from the slip it refers to.
            if ((int)this.tskkbn == 1 && (int)this.trdkbn == 2 && MyApplication.SpecialEdition == SpecialEdition.BELTERIA)
            {
                List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>();
                foreach (HANBAIREC rec in this.denpyo.MeisaiRecList)
                {
                    if ((int)rec.trdkbn == 1)
                        hanbaiRecList.Add((HANBAIREC)rec.Clone());
                }
                if (!this.denpyo.Save())
                    return false;
                if (hanbaiRecList.Count > 0)
                {
                    HasseiDenpyo hasseiDenpyo = new HasseiDenpyo();
                    int index1 = 0;
                    // Adjacent clones that share trdkbn, trdtyp, inphzk, grpnum and inpnum are
                    // handled with one load and one save of that slip. For each clone, the line
                    // with the same linnum is deleted. A slip whose lines are not adjacent is
                    // loaded and saved once per run.
                    while (index1 < hanbaiRecList.Count)
                    {
                        hasseiDenpyo.Load(hanbaiRecList[index1], false, this.tskkbn, this.trdkbn, this.trdtyp, DateTime.Today, (byte)1, DateTime.Today);
                        while (index1 < hanbaiRecList.Count)
                        {
                            HANBAIREC hanbaiRec = hanbaiRecList[index1];
                            if ((int)hanbaiRec.trdkbn == (int)hasseiDenpyo.HeaderRec.trdkbn && (int)hanbaiRec.trdtyp == (int)hasseiDenpyo.HeaderRec.trdtyp && !(hanbaiRec.inphzk != hasseiDenpyo.HeaderRec.inphzk) && (int)hanbaiRec.grpnum == (int)hasseiDenpyo.HeaderRec.grpnum && hanbaiRec.inpnum == hasseiDenpyo.HeaderRec.inpnum)
                            {
                                for (int index2 = 0; index2 < hasseiDenpyo.MeisaiCount; ++index2)
                                {
                                    if (hanbaiRec.linnum == hasseiDenpyo.MeisaiRecList[index2].linnum)
                                    {
                                        hasseiDenpyo.MeisaiDelete(index2);
                                        break;
                                    }
                                }
                                ++index1;
                            }
                            else
                                break;
                        }
                        hasseiDenpyo.Save();
                    }
                }
            }
            else if (!this.denpyo.Save())
                return false;
            // linnum is reset to 0 before the list is updated, which matches SetDialogData
            // rewinding the selection to the linnum 0 record.
            this.denpyo.HeaderRec.linnum = (byte)0;
            this.prg001Form.UpdateList(this.denpyo.HeaderRec);
            // For new slips and copies, the saved date becomes the default for the next slip when
            // the hden setting newhzk is 0.
            if (this.editMode != 1 && (int)CompanySetting.hden[this.hdenKind].newhzk == 0)
                this.newhzk = this.denpyo.HeaderRec.hizuke;
            this.prevtcd = this.denpyo.HeaderRec.tskcod;
            return true;
        }

        /// <summary>
        /// Chooses the rounding mode and the tax calculation mode, then recomputes totals. rndmod
        /// is 1 when the customer's szecal is 0, 3 or 4 and (trdkbn is 0 or keskbn is 1); otherwise
        /// it is szecal. Example: szecal 3, trdkbn 2, keskbn 0 keeps 3.
        /// </summary>
        private void CalcTotal(bool recalc, bool zeiFixed = false)
        {
            byte rndmod = (this.torisakiRec.szecal == (byte)0 || this.torisakiRec.szecal == (byte)3 || this.torisakiRec.szecal == (byte)4) && ((int)this.trdkbn == 0 || (int)this.denpyo.HeaderRec.keskbn == 1) ? (byte)1 : this.torisakiRec.szecal;
            // kzecal is 1 when the company setting is 0 and trdkbn is 0 or 1 or keskbn is 1.
            // Otherwise the company setting is used as is.
            byte kzecal = (int)CompanySetting.kzecal == 0 && ((int)this.trdkbn == 0 || (int)this.trdkbn == 1 || (int)this.denpyo.HeaderRec.keskbn == 1) ? (byte)1 : CompanySetting.kzecal;
            // Redrawing happens only when denpyo.CalcTotal reports true. Subtotal rows and the
            // total cells on row 0 of grid part 5 are then refreshed.
            if (!this.denpyo.CalcTotal(rndmod, kzecal, this.torisakiRec.szehas, recalc, zeiFixed))
                return;
            for (int index = 0; index < this.denpyo.MeisaiRecList.Count; ++index)
            {
                if (MyApplication.IsSubTotalCode(this.denpyo.MeisaiRecList[index].shncod))
                    this.meisaiGrid.RedrawRow(index);
            }
            this.meisaiGrid.RedrawCell(5, 0, 2);
            this.meisaiGrid.RedrawCell(5, 0, 4);
            this.meisaiGrid.RedrawCell(5, 0, 6);
            this.meisaiGrid.RedrawCell(5, 0, 8);
            this.meisaiGrid.RedrawCell(5, 0, 9);
            this.meisaiGrid.RedrawCell(5, 0, 10);
            this.meisaiGrid.RedrawCell(5, 0, 11);
            this.meisaiGrid.RedrawCell(5, 0, 12);
        }

        /// <summary>
        /// Saving needs a customer code and a date. It also needs at least one non-empty line or a
        /// nonzero Syohize, because &amp;&amp; binds tighter than ||.
        /// </summary>
        private void SetSaveButtonEnabled()
        {
            if (this.denpyo.HeaderRec.tskcod == string.Empty || this.denpyo.HeaderRec.hizuke == MyApplication.NullDate || this.denpyo.IsDenpyoEmpty() && this.denpyo.Syohize == 0)
                this.saveButton.Enabled = false;
            else
                this.saveButton.Enabled = true;
        }

        /// <summary>
        /// Looks up this customer's special price entry by ashcod and returns its product code, or
        /// an empty string when none is found. Both values have single quotes doubled, and the
        /// reader is closed on both paths.
        /// </summary>
        private string GetShyohinCodeFromAiteCode(string ashcod)
        {
            TOKUSYOREC tokusyoRec = new TOKUSYOREC();
            this.tokusyoMst.OpenSqlDataReader(string.Format("select * from tokusyo where tskkbn = {0} and tskcod = '{1}' and ashcod = '{2}'", (object)this.tskkbn, (object)(this.denpyo.HeaderRec.tskcod ?? string.Empty).Replace("'", "''"), (object)(ashcod ?? string.Empty).Replace("'", "''")));
            if (this.tokusyoMst.ReadSqlDataReader(tokusyoRec))
            {
                this.tokusyoMst.CloseSqlDataReader();
                return tokusyoRec.shncod;
            }
            this.tokusyoMst.CloseSqlDataReader();
            return string.Empty;
        }

        /// <summary>
        /// Returns the list unit price for a product. It is 0 when the hden setting keioly is 1,
        /// and comes from MyApplication.GetSiireTanka on side 0. Otherwise a price rank is chosen
        /// from the customer's tnkrnk1 to tnkrnk4, indexed by the product's sbucod, which must be 0
        /// to 3.
        /// </summary>
        private Decimal GetTanka(SYOHINREC syohinRec)
        {
            Decimal rate = new Decimal(0);
            if (CompanySetting.hden[this.hdenKind].keioly == 1)
                return 0;
            if ((int)this.tskkbn == 0)
                return MyApplication.GetSiireTanka(syohinRec, this.torisakiRec);
            int rank = (int)new byte[4]
            {
        this.torisakiRec.tnkrnk1,
        this.torisakiRec.tnkrnk2,
        this.torisakiRec.tnkrnk3,
        this.torisakiRec.tnkrnk4
            }[(int)syohinRec.sbucod];
            // Ranks 1 to 3 pick utanka2 to utanka4. With utkkbn 1 that value is the price. With
            // utkkbn 2 it is a percentage of utanka1. Example: utanka1 1000, rank 2, utanka3 80
            // gives 800 before RoundTanka.
            if (rank >= 1 && rank <= 3)
            {
                Decimal price;
                switch (rank)
                {
                    case 1:
                        price = syohinRec.utanka2;
                        break;
                    case 2:
                        price = syohinRec.utanka3;
                        break;
                    default:
                        price = syohinRec.utanka4;
                        break;
                }
                if ((int)syohinRec.utkkbn == 1)
                    return price;
                if ((int)syohinRec.utkkbn == 2)
                    return MyApplication.RoundTanka(syohinRec.utanka1 * price / new Decimal(100), this.torisakiRec.tnkunt, this.torisakiRec.tnkhas);
            }
            // utkkbn 3, or any nonzero utkkbn with rank 4, applies the customer's tnkrit rate for
            // the product's sbucod as a percentage of utanka1. A zero rate falls through.
            if ((int)syohinRec.utkkbn != 0 && rank == 4 || (int)syohinRec.utkkbn == 3)
            {
                Decimal[] numArray = new Decimal[4]
                {
          this.torisakiRec.tnkrit1,
          this.torisakiRec.tnkrit2,
          this.torisakiRec.tnkrit3,
          this.torisakiRec.tnkrit4
                };
                rate = numArray[(int)syohinRec.sbucod];
                if (rate != Decimal.Zero)
                    return MyApplication.RoundTanka(syohinRec.utanka1 * rate / new Decimal(100), this.torisakiRec.tnkunt, this.torisakiRec.tnkhas);
            }
            // Every other case, including utkkbn 0, uses the base price utanka1.
            return syohinRec.utanka1;
        }

        /// <summary>
        /// Returns the cost unit price. On side 1 with CompanySetting.gnktnk 1, it uses the newest
        /// matching record for the product with tskkbn 0 and trdkbn 2, converting that record's
        /// tanka from its own mode to mode 0 with the product's szekbn. Without such a record, or
        /// in any other setting, it uses MyApplication.GetGenkaTanka.
        /// </summary>
        private Decimal GetGenkaTanka(SYOHINREC syohinRec, DateTime hizuke)
        {
            Decimal genkaTanka;
            if (this.tskkbn == 1 && CompanySetting.gnktnk == 1)
            {
                string restriction = string.Format("select top 1 * from hanbai where tskkbn = 0 and trdkbn = 2 and noukbn <> 2 and meikbn <> 2 and shncod = '{0}' order by hizuke desc", (object)(syohinRec.shncod ?? string.Empty).Replace("'", "''"));
                this.hanbaiDat.OpenSqlDataReader(restriction);
                if (this.hanbaiDat.SqlDataReaderHasRows)
                {
                    HANBAIREC hanbaiRec = new HANBAIREC();
                    this.hanbaiDat.ReadSqlDataReader(hanbaiRec);
                    this.hanbaiDat.CloseSqlDataReader();
                    genkaTanka = MyApplication.GetAdjustedTanka(hanbaiRec.tanka, hanbaiRec.tnkmod, (byte)0, syohinRec.szekbn, hizuke, (byte)0);
                }
                else
                {
                    // The reader is closed on both branches before the fallback is computed.
                    this.hanbaiDat.CloseSqlDataReader();
                    genkaTanka = MyApplication.GetGenkaTanka(syohinRec, hizuke);
                }
            }
            else
                genkaTanka = MyApplication.GetGenkaTanka(syohinRec, hizuke);
            return genkaTanka;
        }

        /// <summary>
        /// Side 1 uses the product's btanka as the selling price, and every other side uses
        /// utanka1.
        /// </summary>
        private Decimal GetBaikaTanka(SYOHINREC syohinRec)
        {
            return (int)this.tskkbn == 1 ? syohinRec.btanka : syohinRec.utanka1;
        }
    }
}
