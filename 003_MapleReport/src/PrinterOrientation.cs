namespace MapleReport
{
    /// <summary>
    /// 用紙方向 (ReportForm.Orientation の値)
    /// </summary>
    public static class PrinterOrientation
    {
        /// <summary>
        /// 縦
        /// </summary>
        public const int Portrait = 0;
        /// <summary>
        /// 横
        /// </summary>
        public const int Landscape = 1;
    }
}
