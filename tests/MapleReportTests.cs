/*
 * Checks the MapleReport layout engine by drawing page 1 into 96 dpi bitmaps and measuring them.
 * DrawFirstPage registers piece variables and feeds their values through PieceValuesNeeded.
 * CountPixels then counts dark or red pixels in inch-based rectangles, and ZXing decodes any
 * barcode on the page. Layouts come from XML in temp files, from the older Shift_JIS script format
 * via DrawRegacyForm, or from the layouts copied beside the test assembly. With the one-inch grids
 * used here, one layout unit is 96 pixels.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using MapleReport;
using Xunit;

public class MapleReportTests
{
    // 1 インチ格子・余白 0 の用紙に、ピース変数 (既定は Code) に valueOf(変数名) を渡して 1 頁目を 96 dpi のビットマップに描く
    static Bitmap DrawFirstPage(ReportForm reportForm, System.Func<string, object> valueOf = null, params string[] names)
    {
        // With no names the single variable Code is used, and with no value function every
        // variable gets 490123456789; each is registered with caption 品番 and an empty string
        // default.
        names = names.Length == 0 ? new[] { "Code" } : names;
        valueOf = valueOf ?? (name => "490123456789");
        foreach (string name in names)
            reportForm.AddPieceVariable(name, "品番", "");
        ReportFormDrawing drawing = new ReportFormDrawing();
        drawing.SetForm(reportForm);
        // The drawing asks for values through this event while printing, and every registered name
        // gets one.
        drawing.PieceValuesNeeded += (sender, e) => { foreach (string name in names) e.SetValue(name, valueOf(name)); };
        // 480 × 480 pixels at 96 dpi is a five-inch square page.
        Bitmap bitmap = new Bitmap(480, 480);
        bitmap.SetResolution(96, 96);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            g.Clear(Color.White);
            // BeginPrint has to succeed before PrintPage draws page 1 onto the bitmap.
            Assert.True(drawing.BeginPrint(0));
            drawing.PrintPage(g, 1);
        }
        return bitmap;
    }

    /// <summary>
    /// Counts matching pixels; the area includes Left and Top but excludes Right and Bottom.
    /// </summary>
    static int CountPixels(Bitmap bitmap, Rectangle area, System.Func<Color, bool> match)
    {
        int n = 0;
        for (int y = area.Top; y < area.Bottom; y++)
            for (int x = area.Left; x < area.Right; x++)
                if (match(bitmap.GetPixel(x, y))) n++;
        return n;
    }

    /// <summary>
    /// Red is the colour script errors are drawn in, so zero red pixels means the page drew without
    /// an error.
    /// </summary>
    static bool Dark(Color c) { return c.R < 100 && c.G < 100 && c.B < 100; }
    static bool Red(Color c) { return c.R > 180 && c.G < 80 && c.B < 80; }

    static string Decode(Bitmap bitmap)
    {
        // ZXing gives null when it finds no barcode, passed on as a null string so a missing
        // barcode fails the Equal check.
        ZXing.Result result = new ZXing.BarcodeReader().Decode(bitmap);
        return result == null ? null : result.Text;
    }

    [Fact]
    public void LayoutWithTextAndBarcodeSavedLoadedAndDrawn()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file,
            "<ReportForm><PaperSetting><Margin>0,0,0,0</Margin><GridUnit>0</GridUnit><GridWidth>1/1</GridWidth><GridHeight>1/1</GridHeight></PaperSetting>" +
            "<ReportFormItemList>" +
            "<ReportFormItem><Type>2</Type><Location>0,0.25</Location><ItemSize>3,0.5</ItemSize><Value>\"No.\" + Code</Value><IsExpression>True</IsExpression><Font>Arial, 20pt</Font></ReportFormItem>" +
            "<ReportFormItem><Type>7</Type><Location>0.5,1.5</Location><ItemSize>3,1.5</ItemSize><Value>Code</Value><IsExpression>True</IsExpression><BarcodeType>0</BarcodeType></ReportFormItem>" +
            "</ReportFormItemList></ReportForm>");
        ReportForm reportForm = new ReportForm();
        // Load, Save and Load again, so the drawing uses what Save wrote rather than the
        // hand-written XML.
        reportForm.Load(file);
        reportForm.Save(file);
        reportForm = new ReportForm();
        reportForm.Load(file);
        File.Delete(file);

        using (Bitmap page = DrawFirstPage(reportForm))
        {
            // The text item covers x 0–288 and y 24–72; the band checked starts at x 48, inside
            // the half-grid padding text gets at its left.
            Assert.True(CountPixels(page, new Rectangle(48, 24, 240, 48), Dark) > 50);
            // The value 490123456789 decodes with one more trailing digit, as 4901234567894.
            Assert.Equal("4901234567894", Decode(page));
            Assert.Equal(0, CountPixels(page, new Rectangle(0, 0, 400, 400), Red));
        }
    }

    [Fact]
    public void LayoutSavedUnderACommaDecimalCultureKeepsItsPlacesAndSizes()
    {
        // 小数点がカンマの地域設定 (de-DE) で保存して読み直しても、項目の位置と大きさは残る
        string file = Path.GetTempFileName();
        File.WriteAllText(file,
            "<ReportForm><PaperSetting><Margin>0,0,0,0</Margin><GridUnit>0</GridUnit><GridWidth>1/1</GridWidth><GridHeight>1/1</GridHeight></PaperSetting>" +
            "<ReportFormItemList>" +
            "<ReportFormItem><Type>7</Type><Location>0.5,1.5</Location><ItemSize>3,1.5</ItemSize><Value>Code</Value><IsExpression>True</IsExpression><BarcodeType>0</BarcodeType></ReportFormItem>" +
            "</ReportFormItemList></ReportForm>");
        ReportForm reportForm = new ReportForm();
        reportForm.Load(file);
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        // de-DE writes decimals with a comma, the same character that separates the numbers in
        // Location and ItemSize; the culture is restored in finally even if Save or Load throws.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            reportForm.Save(file);
            reportForm = new ReportForm();
            reportForm.Load(file);
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
            File.Delete(file);
        }

        using (Bitmap page = DrawFirstPage(reportForm))
        {
            // The barcode is still found, so its 0.5,1.5 place and 3 × 1.5 size survived the round
            // trip.
            Assert.Equal("4901234567894", Decode(page));
        }
    }

    // 旧形式の帳票 (Shift_JIS のテキスト) の頁スクリプトをピース変数で描く
    static Bitmap DrawRegacyForm(string script)
    {
        // Sections for paper (coordinate unit 0, zero margins) and font 0 as Arial 20, with the
        // page script appended after [頁印刷].
        string file = Path.GetTempFileName();
        File.WriteAllText(file,
            "[用紙]\r\n座標単位 = 0\r\n用紙マージン = 0 , 0\r\n[フォント]\r\nフォント０ = Arial , 20\r\n[頁印刷]\r\n" + script,
            Encoding.GetEncoding("Shift_JIS"));
        ReportForm reportForm = new ReportForm();
        reportForm.LoadRegacyForm(file);
        File.Delete(file);
        // The file is deleted before drawing, so LoadRegacyForm must already hold everything it
        // needs.
        return DrawFirstPage(reportForm);
    }

    [Fact]
    public void RegacyFormScriptDrawsTextAndBarcodeFromVariables()
    {
        using (Bitmap page = DrawRegacyForm("SetFont 0\r\nPrint 0.5 , 0.25 , \"No.\" + Code ' 品番\r\nDrawBarcode 0.5 , 1.5 , 3 , 1.5 , 0 , Code\r\n"))
        {
            Assert.True(CountPixels(page, new Rectangle(48, 24, 240, 48), Dark) > 50);
            Assert.Equal("4901234567894", Decode(page));
            Assert.Equal(0, CountPixels(page, new Rectangle(0, 0, 400, 400), Red));
        }
    }

    [Fact]
    public void ScriptErrorIsDrawnInRedAndStopsTheScript()
    {
        // フォント番号 3 は定義されていないので、その行でエラーになり、後のバーコードは描かれない
        using (Bitmap page = DrawRegacyForm("SetFont 3\r\nDrawBarcode 0.5 , 1.5 , 3 , 1.5 , 0 , Code\r\n"))
        {
            // The error text lands in the top half inch as red pixels.
            Assert.True(CountPixels(page, new Rectangle(0, 0, 400, 48), Red) > 10);
            // The barcode box, 48–336 across and 144–288 down, stays blank because the script
            // stopped at the font line.
            Assert.Equal(0, CountPixels(page, new Rectangle(48, 144, 288, 144), Dark));
        }
    }

    [Fact]
    public void ShippedLayoutsDrawEachTextItemOverItsWholeWidth()
    {
        // 同梱の様式 (1 インチ格子) の文字の項目は、はみ出す長さの値なら項目の左端から右端まで描かれる
        // (文字周りの余白が既定の左右 0.5 格子なら、左右の半インチずつが欠ける: はがきの 18pt の取引先名は 9 文字)
        foreach (string name in new[] { "はがき.mrp", "封筒.mrp", "宛名ラベル.mrp", "値札.mrp" })
        {
            string file = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, name);
            ReportForm reportForm = new ReportForm();
            reportForm.Load(file);
            // Zero margins map item locations straight onto bitmap pixels.
            reportForm.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            // Every variable gets 60 nines except 税込単価, which gets a 13-digit decimal, so each
            // text value is longer than its item.
            using (Bitmap page = DrawFirstPage(reportForm, variable => variable == "税込単価" ? (object)9999999999999m : string.Concat(Enumerable.Repeat("9", 60)),
                "取引先郵便番号", "取引先住所１", "取引先住所２", "取引先名", "取引先敬称", "取引先コード", "商品名", "税込単価", "商品コード"))
                foreach (XElement item in XDocument.Load(file).Descendants("ReportFormItem").Where(item => (string)item.Element("Type") == "2"))
                {
                    // Location and ItemSize joined give x, y, width and height in inches, times 96
                    // for pixels.
                    int[] at = ((string)item.Element("Location") + "," + (string)item.Element("ItemSize")).Split(',').Select(v => (int)(float.Parse(v) * 96)).ToArray();
                    // Pixel columns of the item holding any dark pixel.
                    int[] inked = Enumerable.Range(at[0], at[2]).Where(x => CountPixels(page, new Rectangle(x, at[1], 1, at[3]), Dark) > 0).ToArray();
                    // The ink has to start within 10 pixels of the left edge and end within 20 of
                    // the right; with half-grid padding each side it would sit 48 pixels inside.
                    // The message names the file, item value and inked range.
                    Assert.True(inked.First() - at[0] < 10 && at[0] + at[2] - inked.Last() < 20, name + " " + (string)item.Element("Value") + ": " + inked.First() + "-" + inked.Last());
                }
        }
    }

    [Fact]
    public void LayoutEditorPutsTheChosenTestSetupsValuesIntoTheVariables()
    {
        // レイアウト編集を開くと最初のテスト設定が選ばれ、その値 (文字列で保存) が変数の型で変数に入る
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "<ReportForm><TestSetupList><TestSetup name=\"見本\"><TestValue name=\"Code\">490123456789</TestValue>" +
            "<TestValue name=\"税込単価\">1280</TestValue></TestSetup></TestSetupList></ReportForm>");
        ReportForm reportForm = new ReportForm();
        reportForm.Load(file);
        File.Delete(file);
        reportForm.AddPieceVariable("Code", "品番", "");
        // 税込単価 gets a decimal default, so the stored string 1280 has to come back as the decimal
        // 1280 while Code stays a string.
        reportForm.AddPieceVariable("税込単価", "単価", 0m);
        using (ReportFormEdit edit = new ReportFormEdit())
            edit.SetForm(reportForm);
        // PieceVariables is not public, so reflection reads the variables the editor filled.
        MapleExpression.Variables variables = (MapleExpression.Variables)typeof(ReportForm).GetProperty("PieceVariables", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reportForm);
        Assert.Equal("490123456789", variables.GetValiable("Code").Value);
        Assert.Equal(1280m, variables.GetValiable("税込単価").Value);
    }
}
