/*
 * Sums line records into a Tax and into per-line tax totals, then works out subtotal, tax and
 * tax-included totals for two parallel groups: the ...1 fields for szekbn 0 and the ...2 fields
 * for szekbn 2. Callers run Clear, then Add for each HANBAIREC, then Calc. Calc rewrites the tax
 * amount fields of the shared Tax from the sums gathered by Add. Which formula Calc uses depends
 * on szecal and on whether the date falls before CompanySetting.quaday.
 */
using System;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// 計算対象累積データ。
    /// </summary>
    public class TaxCompute
    {
        #region *********************** フィールド ***********************

        /// <summary>
        /// 明細行の消費税金額（税抜のとき）を自動で計算して加算します。
        /// </summary>
        private int lineSotozei1;
        /// <summary>
        /// Like lineSotozei1 but for szekbn 2 records; each ...2 field pairs this way with its ...1
        /// field.
        /// </summary>
        private int lineSotozei2;
        /// <summary>
        /// 明細行の内税金額を自動で計算して加算します。
        /// </summary>
        private int lineUchizei1;
        private int lineUchizei2;
        /// <summary>
        /// 内税抜きの小計金額 
        /// </summary>
        private int zeinukiKingaku1;
        private int zeinukiKingaku2;
        /// <summary>
        /// 内税込みの小計金額 
        /// </summary>
        private int zeikomiKingaku1;
        private int zeikomiKingaku2;
        /// <summary>
        /// 消費税金額 
        /// </summary>
        private int syohizei1;
        private int syohizei2;

        #endregion
        #region ******************** プロパティ ********************

        /// <summary>
        /// The line sums grow with each Add; the subtotal, total and tax values stay zero until
        /// Calc runs.
        /// </summary>
        public Int32 LineSotozei1 { get { return lineSotozei1; } }
        public Int32 LineSotozei2 { get { return lineSotozei2; } }
        public Int32 LineUchizei1 { get { return lineUchizei1; } }
        public Int32 LineUchizei2 { get { return lineUchizei2; } }
        public Int32 ZeinukiKingaku1 { get { return zeinukiKingaku1; } }
        public Int32 ZeinukiKingaku2 { get { return zeinukiKingaku2; } }
        public Int32 ZeikomiKingaku1 { get { return zeikomiKingaku1; } }
        public Int32 ZeikomiKingaku2 { get { return zeikomiKingaku2; } }
        public Int32 Syohizei1 { get { return syohizei1; } }
        public Int32 Syohizei2 { get { return syohizei2; } }
        /// <summary>
        /// Returns the internal Tax itself, so changes made through it affect later Calc results.
        /// </summary>
        public Tax Tax { get { return tax; } }

        #endregion
        #region ******************** メソッド ********************

        /// <summary>
        /// 集計情報をクリアーします。
        /// </summary>
        public void Clear()
        {
            lineSotozei1 = 0;
            lineSotozei2 = 0;
            lineUchizei1 = 0;
            lineUchizei2 = 0;
            zeinukiKingaku1 = 0;
            zeinukiKingaku2 = 0;
            zeikomiKingaku1 = 0;
            zeikomiKingaku2 = 0;
            syohizei1 = 0;
            syohizei2 = 0;
            // tax is created with the object, so it is never null here; this call also resets its
            // dcount.
            tax.Clear();
        }

        /// <summary>
        /// 明細情報を反映して再計算します。
        /// </summary>
        public void Add( HANBAIREC hanbaiRec )
        {
            // Records with meikbn above 1 are skipped entirely and are not counted in dcount.
            if (hanbaiRec.meikbn > 1) return;
            // 軽減税率の適用日より前なら通常税率として扱います
            if (hanbaiRec.szekbn == 2 && hanbaiRec.hizuke < MyApplication.DateKeigen) hanbaiRec.szekbn = 0;
            switch ( hanbaiRec.szekbn )
            {
                case 0:
                    // tnkmod 1 routes kingak to the uze side and szegak to lineUchizei; any other
                    // value goes to the sze side and lineSotozei.
                    if (hanbaiRec.tnkmod == 1) {
						tax.uzeshn1 += hanbaiRec.kingak;
                        lineUchizei1 += hanbaiRec.szegak;
                    }
                    else {
						tax.szeshn1 += hanbaiRec.kingak;
                        lineSotozei1 += hanbaiRec.szegak;
                    }
                    break;
				case 2:	// 軽減税率
                    if (hanbaiRec.tnkmod == 1) {
						tax.uzeshn2 += hanbaiRec.kingak;
                        lineUchizei2 += hanbaiRec.szegak;
                    }
                    else {
						tax.szeshn2 += hanbaiRec.kingak;
                        lineSotozei2 += hanbaiRec.szegak;
                    }
                    break;
				// Any szekbn other than 0 or 2 adds kingak to hikazei only; its szegak is not
				// summed anywhere.
				default:
					tax.hikazei += hanbaiRec.kingak;
					break;
            }
            // Counts every record that was not skipped, hikazei ones included.
            tax.dcount++;
        }

        /// <summary>
        /// 再計算を行い必要な情報をセットします。
        /// </summary>
        /// <param name="hizuke"></param>
        public void Calc( DateTime hizuke, byte szecal, byte szehas, Int32 uchiKeiyuzei )
        {
			// Subtracts from the accumulated sze total itself, so a second Calc without a Clear
			// and fresh Adds subtracts again.
			tax.szeshn1 -= uchiKeiyuzei;    // 軽油引取税の補正(通常課税)

			// szecal 2 takes the tax from the summed line values; e.g. szeshn1 1000, uzeshn1 1100,
			// lineSotozei1 100 and lineUchizei1 100 give syohizei1 200, zeinukiKingaku1 2000 and
			// zeikomiKingaku1 2200.
			if( szecal == 2 )
            {
                // 明細計算
				tax.szegak1 = lineSotozei1;
				tax.szegak2 = lineSotozei2;
				tax.uzegak1 = lineUchizei1;
				tax.uzegak2 = lineUchizei2;
                // 消費税額
                syohizei1 = tax.szegak1 + tax.uzegak1;
                syohizei2 = tax.szegak2 + tax.uzegak2;
                // 内税抜き金額
                zeinukiKingaku1 = tax.szeshn1 + tax.uzeshn1 - tax.uzegak1;
                zeinukiKingaku2 = tax.szeshn2 + tax.uzeshn2 - tax.uzegak2;
                // 内税込み金額
                zeikomiKingaku1 = zeinukiKingaku1 + syohizei1;
                zeikomiKingaku2 = zeinukiKingaku2 + syohizei2;
            }
            else
            {
                // Dates before quaday select case 2 and all other dates select case 0. The second
                // GetSyohizei argument is 0 for ...1 values and 2 for ...2 values, matching the
                // szekbn used in Add.
                switch( ( hizuke < CompanySetting.quaday ) ? 2 : 0 )
				{
                    case 0:     // 内税計算
						// 消費税額計算
						tax.uzegak1 = MyApplication.GetSyohizei( tax.uzeshn1, 0, hizuke, 1, szehas );
						tax.uzegak2 = MyApplication.GetSyohizei( tax.uzeshn2, 2, hizuke, 1, szehas );
						// 税抜金額計算
						zeinukiKingaku1 = tax.szeshn1 + tax.uzeshn1 - tax.uzegak1;
						zeinukiKingaku2 = tax.szeshn2 + tax.uzeshn2 - tax.uzegak2;
						// 合計消費税を計算します
                        syohizei1 = (tax.szeshn1==0) ? tax.uzegak1 : MyApplication.GetSyohizei( zeinukiKingaku1, 0, hizuke, 0, szehas );
                        syohizei2 = (tax.szeshn2==0) ? tax.uzegak2 : MyApplication.GetSyohizei( zeinukiKingaku2, 2, hizuke, 0, szehas );
                        // 内税込み金額
                        zeikomiKingaku1 = zeinukiKingaku1 + syohizei1;
                        zeikomiKingaku2 = zeinukiKingaku2 + syohizei2;
                        // 表示用の消費税額
                        tax.szegak1 = syohizei1 - tax.uzegak1;
                        tax.szegak2 = syohizei2 - tax.uzegak2;
                        break;
                    case 1:     // 外税計算
                        tax.szegak1 = MyApplication.GetSyohizei(tax.szeshn1, 0, hizuke, 0, szehas );
                        tax.szegak2 = MyApplication.GetSyohizei(tax.szeshn2, 2, hizuke, 0, szehas );
                        zeikomiKingaku1  = tax.szeshn1 + tax.uzeshn1 + tax.szegak1;
                        zeikomiKingaku2  = tax.szeshn2 + tax.uzeshn2 + tax.szegak2;
						syohizei1 = MyApplication.GetSyohizei( zeikomiKingaku1, 0, hizuke, 1, szehas );
						syohizei2 = MyApplication.GetSyohizei( zeikomiKingaku2, 2, hizuke, 1, szehas );
                        zeinukiKingaku1 = zeikomiKingaku1 - syohizei1;
                        zeinukiKingaku2 = zeikomiKingaku2 - syohizei2;
                        tax.uzegak1 = syohizei1 - tax.szegak1;
                        tax.uzegak2 = syohizei2 - tax.szegak2;
                        break;
                    case 2:   // 改正暦日より前の日付なら明細内外税モード
						// Only the sze tax is computed from the total here; the uze tax keeps the
						// line sums gathered by Add.
						tax.szegak1 = MyApplication.GetSyohizei( tax.szeshn1, 0, hizuke, 0, szehas );
						tax.szegak2 = MyApplication.GetSyohizei( tax.szeshn2, 2, hizuke, 0, szehas );
                        tax.uzegak1 = lineUchizei1;
                        tax.uzegak2 = lineUchizei2;
                        syohizei1 = tax.szegak1 + tax.uzegak1;
                        syohizei2 = tax.szegak2 + tax.uzegak2;
                        zeinukiKingaku1 = tax.szeshn1 + tax.uzeshn1 - tax.uzegak1;
                        zeinukiKingaku2 = tax.szeshn2 + tax.uzeshn2 - tax.uzegak2;
                        zeikomiKingaku1 = zeinukiKingaku1 + syohizei1;
                        zeikomiKingaku2 = zeinukiKingaku2 + syohizei2;
                        break;
				}

            }
        }

        #endregion

		/// <summary>
		/// Shared by Add, Calc, Clear and the Tax property.
		/// </summary>
		private Tax tax = new Tax();
	}
}
