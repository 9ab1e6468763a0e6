namespace MapleReport
{
    /// <summary>
    /// バーコードの種類
    /// </summary>
    public enum BarcodeType
    {
        /// <summary>
        /// JAN13
        /// </summary>
        JAN13 = 0,
        /// <summary>
        /// JAN8
        /// </summary>
        JAN8 = 1,
        /// <summary>
        /// UPCA
        /// </summary>
        UPCA = 2,
        /// <summary>
        /// UPCE
        /// </summary>
        UPCE = 3,
        /// <summary>
        /// ITF6
        /// </summary>
        ITF6 = 4,
        /// <summary>
        /// ITF14
        /// </summary>
        ITF14 = 5,
        /// <summary>
        /// ITF16
        /// </summary>
        ITF16 = 6,
        /// <summary>
        /// ITF
        /// </summary>
        ITF = 7,
        /// <summary>
        /// NW7
        /// </summary>
        NW7 = 8,
        /// <summary>
        /// Code39
        /// </summary>
        Code39 = 9,
        /// <summary>
        /// Code128
        /// </summary>
        Code128 = 10,
        /// <summary>
        /// GS128 (1次元)
        /// </summary>
        GS128 = 11,
        /// <summary>
        /// カスタマーバーコード
        /// </summary>
        Customer = 12,
        /// <summary>
        /// QR
        /// </summary>
        QR = 13,
        /// <summary>
        /// PDF417 (2次元)
        /// </summary>
        PDF417 = 14,
        /// <summary>
        /// GS1固定フォーマットコード
        /// </summary>
        GS1Fixed = 15
    }
}
