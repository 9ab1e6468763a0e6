namespace Fine
{
    public class s_nip
    {
        public byte inoprt;    // 入力表印刷
        public byte dnoprt;    // 書込みﾃﾞｰﾀ消失印刷
        public byte tcdprt;    // 取引先区分印刷
        public byte stnprt;    // 支店コード印刷
        public byte hskprt;    // 法人コード印刷
        public byte kkbprt;    // 客先区分印刷
        public byte nouprt;    // 納品先コード印刷
        public byte sbnprt;    // 作業指示書印刷
        public byte scdprt;    // 出荷場所印刷
        public byte ashprt;    // 出荷場所住所印刷
        public byte kkkprt;    // 計量管理ヘッダー印刷
        public byte irsprt;    // 一般入目印刷
        public byte hksprt;    // 一般後目印刷
        public byte surprt;    // 数量印刷選択切替
        public byte tniprt;    // 単位印刷
        public byte tnkprt;    // 単価印刷
        public byte kngprt;    // 金額印刷
        public byte gtkprt;    // 外装数取引単価
        public byte gknprt;    // 外装数取引金額
        public byte btkprt;    // 副資材単価印刷
        public byte bknprt;    // 副資材金額印刷
        public byte tekprt;    // 適要印刷
        /// <summary>
        /// Two entries, one byte each.
        /// </summary>
        public byte[] dkbprt = new byte[2];    // 製品単価印刷
    }
}
