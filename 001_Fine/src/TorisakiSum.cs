/*
 * Totals one customer's sales, tax and payment rows over the window bgnday to endday, with
 * two-element arrays indexed by keskbn (which must be 0 or 1). A caller sets bgnday and endday,
 * then feeds HANBAIREC rows through Add(HANBAIREC), may merge other instances with
 * Add(TorisakiSum), and then calls Calc to derive kessai, chosei, krikos, shngak, zeigak, zekomi,
 * touzan, uchkze and szeerr from the raw sums. Rows dated before bgnday only adjust zenzan, and
 * rows after endday are mostly ignored. denpyoKey keeps the key of the previous row so that dencnt
 * counts slips rather than rows. Clear resets every total and that key.
 */
using System;
using FenviVan;

namespace Fine
{
    public class TorisakiSum
    {
        public DateTime bgnday;
        public DateTime endday;
        public DateTime nkinbi;
        public int zenzan;
        /// <summary>
        /// Indexed by nkncod - 1, so nkncod must be 1 to 8; Calc splits it into kessai and chosei.
        /// </summary>
        public int[] kesuch = new int[8];
        public int kessai;
        public int chosei;
        public int krikos;
        public int[] plsgak = new int[2];
        public int[] henpin = new int[2];
        public int[] nebiki = new int[2];
        public int[] shngak = new int[2];
        public int[] kaztai1 = new int[2];
        public int[] kaztai2 = new int[2];
        public int densze1;
        public int densze2;
        public int kknsze1;
        public int kknsze2;
        public int[] szegak1 = new int[2];
        public int[] szegak2 = new int[2];
        public int[] kzegak = new int[2];
        public decimal[] kzesur = new decimal[2];
        public int[] zeigak = new int[2];
        public int[] zekomi = new int[2];
        public int touzan;
        public int[] uchkze = new int[2];
        public decimal[,] keisur = new decimal[2, 2];
        public int[] ugenka = new int[2];
        /// <summary>
        /// Slip counts: index keskbn for trdkbn 2 rows, and index 2 for trdkbn 3 rows.
        /// </summary>
        public int[] dencnt = new int[3];
        public DateTime nkinbi2;
        public int kessai2;
        public int[] uzeshn1 = new int[2];
        public int[] uzeshn2 = new int[2];
        public int[] uzegak1 = new int[2];
        public int[] uzegak2 = new int[2];
        public int[] hikazei = new int[2];
        public bool szeerr;
        public int kkncnt;

        /// <summary>
        /// Holds only the four key fields of the last row seen; Clear replaces it with a fresh
        /// record.
        /// </summary>
        private HANBAIREC denpyoKey;

        public TorisakiSum()
        {
            Clear();
        }

        public void Clear()
        {
            bgnday = MyApplication.NullDate;
            endday = MyApplication.NullDate;
            nkinbi = MyApplication.NullDate;
            zenzan = 0;
            for (int i = 0; i < kesuch.Length; i++)
            {
                kesuch[i] = 0;
            }
            kessai = 0;
            chosei = 0;
            krikos = 0;
            plsgak[0] = 0;
            plsgak[1] = 0;
            henpin[0] = 0;
            henpin[1] = 0;
            nebiki[0] = 0;
            nebiki[1] = 0;
            shngak[0] = 0;
            shngak[1] = 0;
            kaztai1[0] = 0;
            kaztai1[1] = 0;
            kaztai2[0] = 0;
            kaztai2[1] = 0;
            densze1 = 0;
            densze2 = 0;
            kknsze1 = 0;
            kknsze2 = 0;
            szegak1[0] = 0;
            szegak1[1] = 0;
            szegak2[0] = 0;
            szegak2[1] = 0;
            kzegak[0] = 0;
            kzegak[1] = 0;
            kzesur[0] = 0;
            kzesur[1] = 0;
            zeigak[0] = 0;
            zeigak[1] = 0;
            zekomi[0] = 0;
            zekomi[1] = 0;
            touzan = 0;
            uchkze[0] = 0;
            uchkze[1] = 0;
            keisur[0, 0] = 0;
            keisur[0, 1] = 0;
            keisur[1, 0] = 0;
            keisur[1, 1] = 0;
            ugenka[0] = 0;
            ugenka[1] = 0;
            dencnt[0] = 0;
            dencnt[1] = 0;
            dencnt[2] = 0;
            uzeshn1[0] = 0;
            uzeshn1[1] = 0;
            uzeshn2[0] = 0;
            uzeshn2[1] = 0;
            uzegak1[0] = 0;
            uzegak1[1] = 0;
            uzegak2[0] = 0;
            uzegak2[1] = 0;
            hikazei[0] = 0;
            hikazei[1] = 0;
            nkinbi2 = MyApplication.NullDate;
            kessai2 = 0;
            szeerr = false;
            kkncnt = 0;
            denpyoKey = new HANBAIREC();
        }

        public void Add(HANBAIREC hanbaiRec)
        {
            // Rows with meikbn above 4 or noukbn 2 are dropped before anything is counted.
            if (hanbaiRec.meikbn > 4 || hanbaiRec.noukbn == 2)
            {
                return;
            }
            // A slip is counted when any of the four key fields differs from the previous row.
            // Only one previous key is kept, so rows must arrive grouped by slip: a slip whose
            // rows are interleaved with another slip's is counted again each time it reappears.
            if (hanbaiRec.trdtyp != denpyoKey.trdtyp ||
                hanbaiRec.inphzk != denpyoKey.inphzk || hanbaiRec.grpnum != denpyoKey.grpnum ||
                hanbaiRec.inpnum != denpyoKey.inpnum)
            {
                if (hanbaiRec.hizuke >= bgnday && hanbaiRec.hizuke <= endday)
                {
                    if (hanbaiRec.trdkbn == 2)
                    {
                        dencnt[hanbaiRec.keskbn]++;
                    }
                    if (hanbaiRec.trdkbn == 3)
                    {
                        dencnt[2]++;
                    }
                }
                // The key is updated even for rows outside the window, so later rows of the same
                // slip are not treated as new.
                denpyoKey.trdtyp = hanbaiRec.trdtyp;
                denpyoKey.inphzk = hanbaiRec.inphzk;
                denpyoKey.grpnum = hanbaiRec.grpnum;
                denpyoKey.inpnum = hanbaiRec.inpnum;
            }
            if (hanbaiRec.trdkbn == 2 || hanbaiRec.trdkbn == 4)
            {
                // meikbn 2 rows still count toward dencnt above but add nothing to the totals.
                if (hanbaiRec.meikbn == 2)
                {
                    return;
                }
                if (hanbaiRec.hizuke < bgnday)
                {
                    // Before the window only keskbn 0 sales carry into zenzan, and the early
                    // return leaves kkncnt unchanged.
                    if (hanbaiRec.keskbn == 0)
                    {
                        zenzan += hanbaiRec.kingak;
                    }
                    return;
                }
                if (hanbaiRec.hizuke > endday)
                {
                    return;
                }
                // meikbn 3 rows take their tax split from Tax.GetTaxFromSyohizeiRec. meikbn 4 rows
                // add their own amount and quantity to kzegak and kzesur.
                if (hanbaiRec.meikbn >= 3)
                {
                    if (hanbaiRec.meikbn != 4)
                    {
                        Tax tax = Tax.GetTaxFromSyohizeiRec(hanbaiRec);
                        // trdkbn 4 tax goes to the kknsze pair and other tax to the densze pair.
                        // Both are also added to the per-keskbn arrays below.
                        if (hanbaiRec.trdkbn != 4)
                        {
                            densze1 += tax.szegak1;
                            densze2 += tax.szegak2;
                        }
                        else
                        {
                            kknsze1 += tax.szegak1;
                            kknsze2 += tax.szegak2;
                        }
                        kaztai1[hanbaiRec.keskbn] += tax.szeshn1;
                        kaztai2[hanbaiRec.keskbn] += tax.szeshn2;
                        szegak1[hanbaiRec.keskbn] += tax.szegak1;
                        szegak2[hanbaiRec.keskbn] += tax.szegak2;
                        uzeshn1[hanbaiRec.keskbn] += tax.uzeshn1;
                        uzeshn2[hanbaiRec.keskbn] += tax.uzeshn2;
                        uzegak1[hanbaiRec.keskbn] += tax.uzegak1;
                        uzegak2[hanbaiRec.keskbn] += tax.uzegak2;
                        hikazei[hanbaiRec.keskbn] += tax.hikazei;
                    }
                    else
                    {
                        kzegak[hanbaiRec.keskbn] += hanbaiRec.kingak;
                        kzesur[hanbaiRec.keskbn] += hanbaiRec.suryo;
                    }
                }
                else if (MyApplication.IsNebikiCode(hanbaiRec.shncod))
                {
                    // The sign is flipped: a kingak of -500 adds 500 to nebiki, which Calc later
                    // subtracts.
                    nebiki[hanbaiRec.keskbn] -= hanbaiRec.kingak;
                }
                else
                {
                    // A zero or negative amount goes to henpin as a positive figure: a kingak of
                    // -300 adds 300.
                    if (hanbaiRec.kingak > 0)
                    {
                        plsgak[hanbaiRec.keskbn] += hanbaiRec.kingak;
                    }
                    else
                    {
                        henpin[hanbaiRec.keskbn] -= hanbaiRec.kingak;
                    }
                    if (MyApplication.IsKeiyuCode(hanbaiRec.shncod))
                    {
                        // Quantity on or after kzeday goes to column 1 and earlier quantity to
                        // column 0, so Calc can apply the two rates in CompanySetting.kzegak.
                        if (hanbaiRec.hizuke < CompanySetting.kzeday)
                        {
                            keisur[hanbaiRec.keskbn,0] += hanbaiRec.suryo;
                        }
                        else
                        {
                            keisur[hanbaiRec.keskbn,1] += hanbaiRec.suryo;
                        }
                    }
                }
                // Every in-window row that reaches this point adds suryo * gtanka, passed through
                // MyApplication.Round with 0. That includes tax rows and nebiki rows.
                ugenka[hanbaiRec.keskbn] += MyApplication.Round(hanbaiRec.suryo * hanbaiRec.gtanka, 0);
                kkncnt++;
            }
            if (hanbaiRec.trdkbn == 3) // 入金
            {
                if (hanbaiRec.hizuke < bgnday) // 前残
                {
                    // Unlike sales rows, earlier payments reduce zenzan whatever their keskbn.
                    zenzan -= hanbaiRec.kingak;
                    return;
                }
                if (hanbaiRec.hizuke > endday)
                {
                    // Payments after the window are kept apart. nkinbi2 ends up as the date of the
                    // last such row in input order, not the latest date.
                    nkinbi2 = hanbaiRec.hizuke;
                    kessai2 += hanbaiRec.kingak;
                    return;
                }
                // An nkncod outside 1 to 8 throws IndexOutOfRangeException here.
                kesuch[hanbaiRec.nkncod - 1] += hanbaiRec.kingak;
                // Only payment codes below chobgn (6 when it is 0) set the payment date; codes
                // from there upward are adjustments.
                if (hanbaiRec.nkncod < (CompanySetting.chobgn == 0 ? 6 : CompanySetting.chobgn))
                {
                    nkinbi = hanbaiRec.hizuke;
                }
                kkncnt++;
            }
        }

        /// <summary>
        /// Sums every numeric total of rhs into this one, including the fields Calc derives. The
        /// four date fields are reset to NullDate instead of being merged, and kkncnt, szeerr and
        /// denpyoKey are left unchanged.
        /// </summary>
        public void Add(TorisakiSum rhs)
        {
            this.bgnday = MyApplication.NullDate;
            this.endday = MyApplication.NullDate;
            this.nkinbi = MyApplication.NullDate;
            this.zenzan += rhs.zenzan;
            for (int i = 0; i < 8; i++)
            {
                this.kesuch[i] += rhs.kesuch[i];
            }
            this.kessai += rhs.kessai;
            this.chosei += rhs.chosei;
            this.krikos += rhs.krikos;
            this.plsgak[0] += rhs.plsgak[0];
            this.plsgak[1] += rhs.plsgak[1];
            this.henpin[0] += rhs.henpin[0];
            this.henpin[1] += rhs.henpin[1];
            this.nebiki[0] += rhs.nebiki[0];
            this.nebiki[1] += rhs.nebiki[1];
            this.shngak[0] += rhs.shngak[0];
            this.shngak[1] += rhs.shngak[1];
            this.kaztai1[0] += rhs.kaztai1[0];
            this.kaztai1[1] += rhs.kaztai1[1];
            this.kaztai2[0] += rhs.kaztai2[0];
            this.kaztai2[1] += rhs.kaztai2[1];
            this.densze1 += rhs.densze1;
            this.densze2 += rhs.densze2;
            this.kknsze1 += rhs.kknsze1;
            this.kknsze2 += rhs.kknsze2;
            this.szegak1[0] += rhs.szegak1[0];
            this.szegak1[1] += rhs.szegak1[1];
            this.szegak2[0] += rhs.szegak2[0];
            this.szegak2[1] += rhs.szegak2[1];
            this.kzegak[0] += rhs.kzegak[0];
            this.kzegak[1] += rhs.kzegak[1];
            this.kzesur[0] += rhs.kzesur[0];
            this.kzesur[1] += rhs.kzesur[1];
            this.zeigak[0] += rhs.zeigak[0];
            this.zeigak[1] += rhs.zeigak[1];
            this.zekomi[0] += rhs.zekomi[0];
            this.zekomi[1] += rhs.zekomi[1];
            this.touzan += rhs.touzan;
            this.uchkze[0] += rhs.uchkze[0];
            this.uchkze[1] += rhs.uchkze[1];
            this.keisur[0,0] += rhs.keisur[0,0];
            this.keisur[0,1] += rhs.keisur[0,1];
            this.keisur[1,0] += rhs.keisur[1,0];
            this.keisur[1,1] += rhs.keisur[1,1];
            this.ugenka[0] += rhs.ugenka[0];
            this.ugenka[1] += rhs.ugenka[1];
            this.dencnt[0] += rhs.dencnt[0];
            this.dencnt[1] += rhs.dencnt[1];
            this.dencnt[2] += rhs.dencnt[2];
            this.uzeshn1[0] += rhs.uzeshn1[0];
            this.uzeshn1[1] += rhs.uzeshn1[1];
            this.uzeshn2[0] += rhs.uzeshn2[0];
            this.uzeshn2[1] += rhs.uzeshn2[1];
            this.uzegak1[0] += rhs.uzegak1[0];
            this.uzegak1[1] += rhs.uzegak1[1];
            this.uzegak2[0] += rhs.uzegak2[0];
            this.uzegak2[1] += rhs.uzegak2[1];
            this.hikazei[0] += rhs.hikazei[0];
            this.hikazei[1] += rhs.hikazei[1];
            this.nkinbi2 = MyApplication.NullDate;
            this.kessai2 += rhs.kessai2;
        }

        public void Calc()
        {
            // Writes 6 back into the shared CompanySetting when chobgn is 0. This matches the
            // default used when Add sets nkinbi.
            if (CompanySetting.chobgn == 0)
                CompanySetting.chobgn = 6;
            kessai = 0;
            chosei = 0;
            for (int i = 0; i < 8; i++)
            {
                // With chobgn 6, indices 0 to 4 (nkncod 1 to 5) add to kessai and indices 5 to 7
                // add to chosei.
                if (i < CompanySetting.chobgn - 1)
                {
                    kessai += kesuch[i];
                }
                else
                {
                    chosei += kesuch[i];
                }
            }

            // With zenzan 10000, kessai 7000 and chosei 500, krikos is 2500.
            krikos = zenzan - kessai - chosei;

            shngak[0] = plsgak[0] - henpin[0] - nebiki[0];
            shngak[1] = plsgak[1] - henpin[1] - nebiki[1];

            zeigak[0] = szegak1[0] + szegak2[0] + kzegak[0];
            zeigak[1] = szegak1[1] + szegak2[1] + kzegak[1];

            zekomi[0] = shngak[0] + zeigak[0];
            zekomi[1] = shngak[1] + zeigak[1];
            // Only keskbn 0 enters the running balance, as in zenzan. With krikos 2500 and
            // zekomi[0] 11000, touzan is 13500.
            touzan = krikos + zekomi[0];

            if (CompanySetting.ktkmod == 1)
            {
                // uchkze is added to rather than assigned, so calling Calc twice without Clear
                // counts this tax twice. Each rate column is rounded separately using kzehas.
                uchkze[0] += MyApplication.Round(keisur[0, 0] * CompanySetting.kzegak[0], CompanySetting.kzehas) + MyApplication.Round(keisur[0, 1] * CompanySetting.kzegak[1], CompanySetting.kzehas);
                uchkze[1] += MyApplication.Round(keisur[1, 0] * CompanySetting.kzegak[0], CompanySetting.kzehas) + MyApplication.Round(keisur[1, 1] * CompanySetting.kzegak[1], CompanySetting.kzehas);
            }

            // Flags a mismatch when the tax-base parts, tax, untaxed-tax parts and hikazei of
            // either keskbn do not add up to that keskbn's zekomi.
            szeerr = ((kaztai1[0] + kaztai2[0] + zeigak[0] + uzeshn1[0] + uzeshn2[0] + hikazei[0] != zekomi[0]) ||
                (kaztai1[1] + kaztai2[1] + zeigak[1] + uzeshn1[1] + uzeshn2[1] + hikazei[1] != zekomi[1]));
        }
    }
}
