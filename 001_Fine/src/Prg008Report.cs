namespace Fine
{
    /// <summary>
    /// 欠品一覧表の有無による帳票種別です。Prg084Form のエクスポートは、この値を
    /// ConditionPaneExport に渡して取引先オプションの出力ファイル（0:出力ファイル１ 1:出力ファイル２）を選ぶ。
    /// </summary>
    static class Prg008Report
    {
        /// <summary>
        /// 帳票種別
        /// </summary>
        public enum ReportType : byte
        {
            欠品一覧表あり = 0,
            欠品一覧表なし = 1,
        }
    }
}
