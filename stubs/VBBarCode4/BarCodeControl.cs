// Stand-in for the commercial barcode control (namespace AdvanceSoftware.VBBarCode4), which can't be had.
// It carries only the members the program calls. The symbol is encoded by the ZXing.Net package and drawn
// here into a vector Windows metafile (WMF), written record by record: under Mono's libgdiplus a Metafile
// made with new Metafile(hdc, ...) and drawn on through Graphics.FromImage records nothing, while a WMF
// read from a stream plays back there as on Windows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.Common;

namespace AdvanceSoftware.VBBarCode4
{
    /// <summary>
    /// バーコードの種類 (スクリプトは 0, 1, 10, 15 の番号で指定する)
    /// </summary>
    public enum BarCodeType
    {
        JAN = 0,
        UCCEAN128 = 1,
        CODE39 = 2,
        ITF = 3,
        CodeNW7 = 4,
        Code128 = 10,
        QR = 15
    }

    /// <summary>
    /// 回転 (時計回りの角度)
    /// </summary>
    public enum Rotate
    {
        deg0 = 0,
        Rotate0 = 0,
        Rotate270 = 270
    }

    /// <summary>
    /// QR コードのモデル
    /// </summary>
    public enum QRModel
    {
        Model2 = 2
    }

    /// <summary>
    /// BarWidth, BarHeight, CharSize の単位
    /// </summary>
    public enum Unit
    {
        /// <summary>DpiX, DpiY でのピクセル</summary>
        Pixel = 0,
        /// <summary>ポイント (1/72 インチ)</summary>
        Point = 1
    }

    /// <summary>
    /// バーコードを画像にするコントロール
    /// </summary>
    public class BarCodeControl
    {
        public BarCodeType Type { get; set; } = BarCodeType.JAN;
        public string Value { get; set; } = "";
        /// <summary>CODE39, ITF にチェック文字を付ける</summary>
        public bool CheckCharMode { get; set; }
        /// <summary>バーの下に値の文字を付ける (1 次元のみ)</summary>
        public bool ShowMessage { get; set; }
        /// <summary>バーの上下にベアラーバーを付ける (1 次元のみ)</summary>
        public bool ShowBearer { get; set; }
        public Rotate Rotate { get; set; } = Rotate.deg0;
        public QRModel QRModel { get; set; } = QRModel.Model2;
        public Unit Unit { get; set; } = Unit.Point;
        public double DpiX { get; set; } = 96;
        public double DpiY { get; set; } = 96;
        /// <summary>文字の高さ (0 なら 8 ポイント)</summary>
        public double CharSize { get; set; }
        /// <summary>シンボル全体の幅 (0 ならモジュール 1/96 インチ)</summary>
        public int BarWidth { get; set; }
        /// <summary>バーの高さ (0 なら 0.4 インチ、QR は幅と同じ)</summary>
        public int BarHeight { get; set; }

        /// <summary>
        /// バーコードをベクター画像で返します (形式は常に WMF)
        /// </summary>
        public Metafile GetBarCodeImage(ImageFormat format)
        {
            string text = this.Value ?? "";
            BarcodeFormat zxFormat;
            var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 } };
            switch (this.Type)
            {
                case BarCodeType.JAN:
                    zxFormat = text.Length <= 8 ? BarcodeFormat.EAN_8 : BarcodeFormat.EAN_13;
                    if (text.Length == 7 || text.Length == 12)
                    {
                        text += CheckDigit(text);
                    }
                    break;
                case BarCodeType.UCCEAN128:
                    // アプリケーション識別子の括弧は読取りには含まれない
                    text = text.Replace("(", "").Replace(")", "");
                    hints[EncodeHintType.GS1_FORMAT] = true;
                    zxFormat = BarcodeFormat.CODE_128;
                    break;
                case BarCodeType.CODE39:
                    if (this.CheckCharMode)
                    {
                        const string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
                        int sum = 0;
                        foreach (char c in text)
                        {
                            int n = chars.IndexOf(c);
                            if (n < 0) throw new ArgumentException("CODE39 のチェック文字を付けられない文字です: " + c);
                            sum += n;
                        }
                        text += chars[sum % 43];
                    }
                    zxFormat = BarcodeFormat.CODE_39;
                    break;
                case BarCodeType.ITF:
                    if (this.CheckCharMode)
                    {
                        text += CheckDigit(text);
                    }
                    zxFormat = BarcodeFormat.ITF;
                    break;
                case BarCodeType.CodeNW7:
                    zxFormat = BarcodeFormat.CODABAR;
                    break;
                case BarCodeType.Code128:
                    zxFormat = BarcodeFormat.CODE_128;
                    break;
                case BarCodeType.QR:
                    hints[EncodeHintType.CHARACTER_SET] = "UTF-8";
                    zxFormat = BarcodeFormat.QR_CODE;
                    break;
                default:
                    throw new ArgumentException("バーコードの種類が違います: " + this.Type);
            }
            BitMatrix matrix = new MultiFormatWriter().encode(text, zxFormat, 0, 0, hints);

            bool twoD = zxFormat == BarcodeFormat.QR_CODE;
            double toPixelX = this.Unit == Unit.Pixel ? 1 : this.DpiX / 72;
            double toPixelY = this.Unit == Unit.Pixel ? 1 : this.DpiY / 72;
            float module = this.BarWidth > 0 ? (float)(this.BarWidth * toPixelX / matrix.Width) : (float)(this.DpiX / 96);
            float barHeight = twoD ? module * matrix.Height : this.BarHeight > 0 ? (float)(this.BarHeight * toPixelY) : (float)(this.DpiY * 0.4);
            float top = !twoD && this.ShowBearer ? module * 2 : 0;

            using (GraphicsPath bars = new GraphicsPath())
            using (GraphicsPath message = new GraphicsPath())
            {
                // 暗いモジュールの横の並びを 1 つの矩形にする
                for (int y = 0; y < matrix.Height; y++)
                {
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        if (!matrix[x, y]) continue;
                        int run = x;
                        while (run < matrix.Width && matrix[run, y]) run++;
                        float rowHeight = twoD ? module : barHeight;
                        bars.AddRectangle(new RectangleF(x * module, top + y * rowHeight, (run - x) * module, rowHeight));
                        x = run;
                    }
                }
                float width = matrix.Width * module;
                float height = top + barHeight;
                if (top > 0)
                {
                    bars.AddRectangle(new RectangleF(0, 0, width, top));
                    bars.AddRectangle(new RectangleF(0, height, width, top));
                    height += top;
                }
                if (!twoD && this.ShowMessage)
                {
                    float charHeight = this.CharSize > 0 ? (float)(this.CharSize * toPixelY) : (float)(this.DpiY * 8 / 72);
                    StringFormat sf = new StringFormat { Alignment = StringAlignment.Center };
                    message.AddString(text, FontFamily.GenericSansSerif, (int)FontStyle.Regular, charHeight, new RectangleF(0, height, width, charHeight * 1.3f), sf);
                    message.Flatten();
                    height += charHeight * 1.3f;
                }
                using (Matrix m = new Matrix())
                {
                    // 回転した後の外枠が原点から始まるように平行移動する
                    m.Rotate((float)this.Rotate);
                    PointF[] corners = { new PointF(0, 0), new PointF(width, 0), new PointF(0, height), new PointF(width, height) };
                    m.TransformPoints(corners);
                    float minX = Math.Min(Math.Min(corners[0].X, corners[1].X), Math.Min(corners[2].X, corners[3].X));
                    float minY = Math.Min(Math.Min(corners[0].Y, corners[1].Y), Math.Min(corners[2].Y, corners[3].Y));
                    m.Translate(-minX, -minY, MatrixOrder.Append);
                    bars.Transform(m);
                    message.Transform(m);
                    SizeF size = this.Rotate == Rotate.Rotate270 ? new SizeF(height, width) : new SizeF(width, height);
                    return WriteMetafile(bars, message, size);
                }
            }
        }

        /// <summary>
        /// JAN, ITF のチェックデジット (モジュラス 10 ウェイト 3-1、右端から 3, 1, 3, ...)
        /// </summary>
        private static char CheckDigit(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                char c = digits[digits.Length - 1 - i];
                if (!char.IsDigit(c)) throw new ArgumentException("数字だけのバーコードです: " + digits);
                sum += (c - '0') * (i % 2 == 0 ? 3 : 1);
            }
            return (char)('0' + (10 - sum % 10) % 10);
        }

        /// <summary>
        /// バーを多角形の組 (POLYPOLYGON) に、文字を 1 つの多角形 (POLYGON) にして WMF を作ります。
        /// 文字の各輪郭の始点は行きと帰りで 2 度通るので、交互塗りでその辺は打ち消され、文字の穴も抜けます。
        /// </summary>
        private Metafile WriteMetafile(GraphicsPath bars, GraphicsPath message, SizeF size)
        {
            // 座標は 16 ビットなので、大きい辺を 16000 以内、1 インチの単位数を 65535 以内にする
            double scale = Math.Min(16000 / Math.Max(1, Math.Max(size.Width, size.Height)), 65535 / Math.Max(this.DpiX, this.DpiY));
            List<List<short>> barPolygons = Outlines(bars, scale);
            var polyPolygon = new List<short> { (short)barPolygons.Count };
            foreach (List<short> polygon in barPolygons)
            {
                polyPolygon.Add((short)(polygon.Count / 2));
            }
            foreach (List<short> polygon in barPolygons)
            {
                polyPolygon.AddRange(polygon);
            }
            List<List<short>> outlines = Outlines(message, scale);
            var chain = new List<short>();
            foreach (List<short> outline in outlines)
            {
                chain.AddRange(outline);
                chain.Add(outline[0]);
                chain.Add(outline[1]);
            }
            for (int k = outlines.Count - 2; k >= 0; k--)
            {
                chain.Add(outlines[k][0]);
                chain.Add(outlines[k][1]);
            }
            chain.Insert(0, (short)(chain.Count / 2));
            short w = (short)Math.Ceiling(size.Width * scale);
            short h = (short)Math.Ceiling(size.Height * scale);

            var records = new List<short>();
            int maxRecord = 0;
            Action<int, short[]> record = (function, param) =>
            {
                int words = 3 + param.Length;
                maxRecord = Math.Max(maxRecord, words);
                records.Add((short)words);
                records.Add((short)(words >> 16));
                records.Add((short)function);
                records.AddRange(param);
            };
            record(0x0103, new short[] { 8 });                // SETMAPMODE MM_ANISOTROPIC
            record(0x020B, new short[] { 0, 0 });             // SETWINDOWORG
            record(0x020C, new short[] { h, w });             // SETWINDOWEXT
            record(0x02FC, new short[] { 0, 0, 0, 0 });       // CREATEBRUSHINDIRECT 黒
            record(0x012D, new short[] { 0 });                // SELECTOBJECT
            record(0x02FA, new short[] { 5, 0, 0, 0, 0 });    // CREATEPENINDIRECT PS_NULL
            record(0x012D, new short[] { 1 });                // SELECTOBJECT
            record(0x0106, new short[] { 1 });                // SETPOLYFILLMODE ALTERNATE
            if (barPolygons.Count > 0)
            {
                record(0x0538, polyPolygon.ToArray());        // POLYPOLYGON
            }
            if (outlines.Count > 0)
            {
                record(0x0324, chain.ToArray());              // POLYGON
            }
            record(0x0000, new short[0]);                     // EOF

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            short[] placeable = { unchecked((short)0xCDD7), unchecked((short)0x9AC6), 0, 0, 0, w, h, (short)(ushort)Math.Round(this.DpiX * scale), 0, 0 };
            short checksum = 0;
            foreach (short s in placeable)
            {
                writer.Write(s);
                checksum ^= s;
            }
            writer.Write(checksum);
            writer.Write((short)1);                 // メモリメタファイル
            writer.Write((short)9);                 // ヘッダーのワード数
            writer.Write((short)0x0300);
            writer.Write(9 + records.Count);        // ファイルのワード数
            writer.Write((short)2);                 // オブジェクト数
            writer.Write(maxRecord);
            writer.Write((short)0);
            foreach (short s in records)
            {
                writer.Write(s);
            }
            writer.Flush();
            stream.Position = 0;
            return new Metafile(stream);
        }

        /// <summary>
        /// 図形の各輪郭の点 (x, y の並び) を WMF の座標で返します
        /// </summary>
        private static List<List<short>> Outlines(GraphicsPath path, double scale)
        {
            var outlines = new List<List<short>>();
            if (path.PointCount == 0) return outlines;
            PointF[] points = path.PathPoints;
            byte[] types = path.PathTypes;
            for (int i = 0; i < points.Length; i++)
            {
                if ((types[i] & 7) == 0) outlines.Add(new List<short>());
                outlines[outlines.Count - 1].Add((short)Math.Round(points[i].X * scale));
                outlines[outlines.Count - 1].Add((short)Math.Round(points[i].Y * scale));
            }
            return outlines;
        }
    }
}
