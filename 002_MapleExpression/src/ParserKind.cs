namespace MapleExpression
{
    /// <summary>
    /// 字句の種類（Expression の字句解析で int として使用）
    /// </summary>
    internal static class ParserKind
    {
        public const int NONE = 0;
        public const int SYMBOL = 1;
        public const int STR = 2;
        public const int NUM = 3;
        public const int ID = 4;
    }
}
