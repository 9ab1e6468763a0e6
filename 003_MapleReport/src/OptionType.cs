namespace MapleReport
{
    /// <summary>
    /// オプションの入力種類
    /// </summary>
    public enum OptionType
    {
        /// <summary>
        /// チェックボックス
        /// </summary>
        CheckBox = 0,
        /// <summary>
        /// ラジオボタン
        /// </summary>
        RadioButton = 1,
        /// <summary>
        /// コンボボックス
        /// </summary>
        ComboBox = 2,
        /// <summary>
        /// オン/オフ (チェックボックス)
        /// </summary>
        Toggle = 3,
        /// <summary>
        /// 既定値 (選択肢から選ぶ)
        /// </summary>
        DEFALTvalue = 4
    }
}
