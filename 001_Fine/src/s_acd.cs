/*
 * Holds string settings; hassei, kakzan and genkin start empty, array slots null.
 */
namespace Fine
{
    public class s_acd
    {
        public string hassei = "";   // 発生

        public string kakzan = "";   // 掛残

        public string genkin = "";   // 現金

        public string[] kessai = new string[8]; // 決済

        public string[] hojyo = new string[8]; // 補助

    }
}
