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
        /// オン・オフを切り替えるチェックボックス
        /// </summary>
        Toggle = CheckBox,
        /// <summary>
        /// 既定値が0（オフ）のチェックボックス
        /// </summary>
        DEFALTvalue = CheckBox
    }
}
