namespace MapleReport
{
    /// <summary>
    /// 用紙方向（ReportForm.Orientation の値）
    /// </summary>
    internal static class PrinterOrientation
    {
        /// <summary>縦</summary>
        public const int Portrait = 0;
        /// <summary>横</summary>
        public const int Landscape = 1;
    }

    /// <summary>
    /// 目盛の単位（ReportForm.GridUnit の値）
    /// </summary>
    internal static class GridUnit
    {
        /// <summary>インチ</summary>
        public const int Inch = 0;
        /// <summary>ミリ</summary>
        public const int Millimeter = 1;
    }
}
