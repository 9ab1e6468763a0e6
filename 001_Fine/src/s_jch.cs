/*
 * Holds two byte settings, both zero until assigned.
 */
namespace Fine
{
    public class s_jch
    {
        public byte tsklvl; // 単価変更
        public byte hsklvl; // 変更後即出力
    }
}
