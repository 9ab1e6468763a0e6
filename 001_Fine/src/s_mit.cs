/*
 * Holds tokmds, starting empty, and four tokki slots starting null.
 */
namespace Fine
{
    public class s_mit
    {
        public string tokmds = "";   // 得意先明細

        public string[] tokki = new string[4]; // 得意先メッセージ
    }
}
