namespace MapleReport
{
    /// <summary>
    /// フォーム項目の種類
    /// </summary>
    public enum FormItemType
    {
        /// <summary>
        /// なし
        /// </summary>
        None=0,
        /// <summary>
        /// 文字
        /// </summary>
        Text = 2,
        /// <summary>
        /// 線
        /// </summary>
        Line = 3,
        /// <summary>
        /// 長方形
        /// </summary>
        Rect = 4,
        /// <summary>
        /// 画像
        /// </summary>
        Image = 6,
        /// <summary>
        /// バーコード
        /// </summary>
        Barcode = 7,
        /// <summary>
        /// スクリプト
        /// </summary>
        Script = 8
    }
}
