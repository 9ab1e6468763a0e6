namespace Fine
{
    /// <summary>
    /// 納品書（欠品一覧表つき）の帳票種別です。Prg084Form のエクスポートは、
    /// この種別の値で取引先オプションの出力ファイル（0:出力ファイル１ 1:出力ファイル２）を選ぶ。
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
