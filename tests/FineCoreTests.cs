/*
 * Checks the tax, price, format and condition helpers of MyApplication, Conditions and the
 * condition dialog against fixed expected values. CompanySetting is static and other tests in the
 * same run change its fields, so each tax test calls SetTax first and the format test sets its own
 * digit counts. Each case passes inputs straight into one static helper or a new object and
 * compares the result, so the expected numbers also serve as worked examples of the rules.
 */
using System;
using Fine;
using Xunit;

// MyApplication と Conditions を、伝票・帳票が呼ぶ形で確かめます。CompanySetting は静的なので
// 各テストが使う設定をそのつど入れます。
public class FineCoreTests
{
    /// <summary>
    /// Later than both dates SetTax stores, so the rates used on this day come from the newer
    /// settings.
    /// </summary>
    static readonly DateTime Day = new DateTime(2024, 4, 1);

    static void SetTax()
    {
        CompanySetting.szeday = new DateTime(2019, 10, 1);
        CompanySetting.szerit = new decimal[] { 0.08m, 0.10m };
        CompanySetting.szerit2 = new decimal[] { 0.08m, 0.08m };
        CompanySetting.quaday = new DateTime(2023, 10, 1);
        // ppoint goes back to 0 because DateQuantityAndPriceFormats sets it to 2, and that static
        // value would otherwise carry into the later tax tests.
        CompanySetting.ppoint = 0;
    }

    // 明細の消費税(HasseiDialog の SetSyohizei)：外税・内税・非課税、端数処理 0:切り捨て 1:切り上げ 2:四捨五入
    [Theory]
    [InlineData(1005, 0, 0, 0, 100)]
    [InlineData(1005, 0, 0, 1, 101)]
    [InlineData(1005, 0, 0, 2, 101)]
    [InlineData(1001, 0, 0, 2, 100)]
    [InlineData(1005, 0, 1, 0, 91)]
    [InlineData(1005, 0, 1, 1, 92)]
    [InlineData(-1005, 0, 0, 0, -100)]
    [InlineData(1080, 2, 1, 0, 80)]
    [InlineData(1005, 1, 0, 1, 0)]
    public void LineTaxFollowsTaxClassPriceModeAndRounding(int kingak, byte szekbn, byte tnkmod, byte szehas, int tax)
    {
        SetTax();
        HANBAIREC rec = new HANBAIREC { kingak = kingak, szekbn = szekbn, tnkmod = tnkmod };
        // Worked cases: 1005 at 10% is 100.5, which gives 100 when cut and 101 when raised or
        // rounded. 1001 gives 100.1, which rounds to 100. An inclusive 1005 holds 1005×10/110 =
        // 91.36, so 91 or 92. An inclusive 1080 at the reduced 8% holds 80. -1005 cuts toward zero
        // to -100, and class 1 pays no tax.
        MyApplication.SetSyohizei(rec, Day, szehas);
        Assert.Equal(tax, rec.szegak);
        // An inclusive price splits into net plus tax, so netgak is kingak minus the tax; an
        // exclusive price keeps kingak as the net.
        Assert.Equal(tnkmod == 1 ? kingak - tax : kingak, rec.netgak);
    }

    // 伝票の税計算(TaxCompute)：税率は日付で決まり、軽減税率は適用日より前なら通常税率
    [Fact]
    public void SlipTaxUsesTheRateOfTheDate()
    {
        SetTax();
        // Class 0 gives 8% the day before szeday and 10% from then on; on Day, class 2 gives 8%
        // and class 1 gives no rate.
        Assert.Equal(0.08m, MyApplication.GetSyohizeiRitu(0, new DateTime(2019, 9, 30)));
        Assert.Equal(0.10m, MyApplication.GetSyohizeiRitu(0, Day));
        Assert.Equal(0.08m, MyApplication.GetSyohizeiRitu(2, Day));
        Assert.Equal(0m, MyApplication.GetSyohizeiRitu(1, Day));

        TaxCompute compute = new TaxCompute();
        compute.Add(new HANBAIREC { kingak = 1000, szekbn = 0, hizuke = Day });
        compute.Add(new HANBAIREC { kingak = 500, szekbn = 2, hizuke = Day });
        compute.Add(new HANBAIREC { kingak = 300, szekbn = 1, hizuke = Day });
        // Expected totals per rate: 1000 at 10% gives 100 and 500 at 8% gives 40, while the 300 of
        // class 1 is only added up as tax-free.
        compute.Calc(Day, 1, 0, 0);
        Assert.Equal(100, compute.Tax.szegak1);
        Assert.Equal(40, compute.Tax.szegak2);
        Assert.Equal(300, compute.Tax.hikazei);
    }

    // 単価の丸め(単位 tnkunt 2:1円 3:10円)と税抜・税込の換算
    [Theory]
    [InlineData(2, 0, 1234)]
    [InlineData(2, 1, 1235)]
    [InlineData(2, 2, 1235)]
    [InlineData(3, 0, 1230)]
    [InlineData(3, 2, 1230)]
    [InlineData(0, 0, 1234.56)]
    public void UnitPriceRounding(byte tnkunt, byte tnkhas, decimal expected)
    {
        // At the 1-yen unit, 1234.567 is cut to 1234 or raised to 1235. At the 10-yen unit, both
        // cutting and rounding give 1230. Unit 0 keeps two decimals, cut to 1234.56.
        Assert.Equal(expected, MyApplication.RoundTanka(1234.567m, tnkunt, tnkhas));
    }

    [Fact]
    public void UnitPriceConvertsBetweenTaxModes()
    {
        SetTax();
        // Moving between exclusive and inclusive multiplies or divides by 1.10, so 1000 becomes
        // 1100, or 909.09 which is kept as 909. The same mode on both sides leaves 1000 as it is.
        Assert.Equal(1100m, MyApplication.GetAdjustedTanka(1000m, 0, 1, 0, Day, 0));
        Assert.Equal(909m, MyApplication.GetAdjustedTanka(1000m, 1, 0, 0, Day, 0));
        Assert.Equal(1000m, MyApplication.GetAdjustedTanka(1000m, 1, 1, 0, Day, 0));
        // With one decimal and mode 1, 2.45 is raised to 2.5.
        Assert.Equal(2.5m, MyApplication.Round(2.45m, 1, 1));
    }

    [Fact]
    public void DateQuantityAndPriceFormats()
    {
        CompanySetting.nenmod = 0;
        CompanySetting.qpoint = 1;
        CompanySetting.ppoint = 2;
        Assert.Equal("2024/04/01", MyApplication.GetDateString(Day));
        Assert.Equal("24/04/01", MyApplication.GetDateString(Day, "yy/MM/dd"));
        // A # in the pattern pads the number with a space instead of a zero.
        Assert.Equal(" 4月 1日", MyApplication.GetDateString(Day, "#M月#d日"));
        // NullDate formats to an empty string rather than to a date.
        Assert.Equal("", MyApplication.GetDateString(MyApplication.NullDate));
        Assert.Equal("1,234.5", MyApplication.SuryoString(1234.5m));
        Assert.Equal("1,234.50", MyApplication.TankaString(1234.5m));
        // Each full-width character counts as two, so a limit of 5 keeps two characters (4) and
        // drops the third.
        Assert.Equal("あい", MyApplication.GetLimitString("あいう", 5));
        // The seven digits are split after the third by a hyphen.
        Assert.Equal("123-4567", MyApplication.GetZipString(1234567));
    }

    [Fact]
    public void CloneLeavesTheOriginalConditionsAlone()
    {
        Conditions original = new Conditions();
        original.bgntsk[1] = "A001";
        original.seikyubiList[1].Add(new SEIKYUBIREC { simkbn = 20 });
        // Clone must copy the arrays, the lists and the records inside them, or each change made
        // to the copy below would show up in the original.
        Conditions copy = original.Clone();
        copy.bgntsk[1] = "B001";
        copy.bgnday[1, 5] = Day;
        copy.seikyubiList[1][0].simkbn = 31;
        copy.seikyubiList[1].Clear();
        Assert.Equal("A001", original.bgntsk[1]);
        // bgnday entries that were never set start at today's date.
        Assert.Equal(DateTime.Today, original.bgnday[1, 5]);
        Assert.Equal(20, original.seikyubiList[1][0].simkbn);
    }

    [Fact]
    public void OptionsAreOffWithoutAValidLicenceNumber()
    {
        UserSetting.CompanyName = "テスト商事";
        // Every option bit is on, so only the licence number check decides; both 0 and an
        // arbitrary 16-digit number must leave every option off.
        CompanySetting.LicenceOption = 0xFF;
        foreach (long number in new long[] { 0, 1234567890123456 })
        {
            CompanySetting.LicenceNum = number;
            Assert.False(MyApplication.CombineEnabled || MyApplication.JhczanEnabled || MyApplication.EosEnabled
                || MyApplication.MultiGroupEnabled || MyApplication.FurikaeSeikyuEnabled || MyApplication.PDFAttachMailEnabled);
        }
    }

    // 一覧・印刷の前の条件ダイアログ：ペインは表示時に条件を読み、SaveConditions で条件に書きます
    [Fact]
    public void ConditionDialogShowsPanesAndSavesTheirValues()
    {
        MyApplication.Conditions.nreprint = false;
        ConditionWnd wnd = new ConditionWnd(ConditionWnd.Usage.Print);
        ConditionPaneReprint pane = new ConditionPaneReprint();
        wnd.AddPane(pane);
        using (ConditionDialog dialog = new ConditionDialog("納品書の印刷", wnd))
        {
            dialog.Show();
            System.Windows.Forms.ComboBox combo = (System.Windows.Forms.ComboBox)pane.Controls[0];
            // Showing the dialog makes the pane read nreprint, which is false here, as the first
            // entry of its combo.
            Assert.Equal(0, combo.SelectedIndex);
            // The dialog sizes itself around the pane: at least as wide and strictly taller.
            Assert.True(dialog.ClientSize.Width >= pane.Width && dialog.ClientSize.Height > pane.Height);
            combo.SelectedIndex = 1;
            // SaveConditions writes the pane's choice back, and index 1 maps to nreprint being
            // true.
            wnd.SaveConditions();
        }
        Assert.True(MyApplication.Conditions.nreprint);
    }
}
