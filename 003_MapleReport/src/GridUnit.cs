namespace MapleReport
{
    /// <summary>
    /// グリッドの単位 (ReportForm.GridUnit の値)
    /// </summary>
    public static class GridUnit
    {
        /// <summary>
        /// インチ
        /// </summary>
        public const int Inch = 0;
        /// <summary>
        /// ミリメートル
        /// </summary>
        public const int Millimeter = 1;
    }
}
