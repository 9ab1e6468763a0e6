using System;

namespace Fine
{
    public class s_hden
    {
        /// <summary>
        /// Int16 setting, separate from the byte flags below.
        /// </summary>
        public Int16 linmax;

        public byte stninp;  // 支店コード入力
        public byte hsoinp;  // 法人コード入力
        public byte kkbinp;  // 客先区分入力
        public byte nouinp;  // 納品先保存
        public byte snoinp;    // 出荷場所入力
        public byte chzinp;    // 地区指示
        public byte sbninp;    // 作業指示書入力
        public byte nkbinp;    // 中区分入力
        public byte buninp;    // 得意先分類入力
        public byte dpkinp;    // 追加情報開始行番号
        public byte bininp;    // ビン数入力
        public byte hkbinp;    // 品質マスター変更
        public byte dakinp;    // 出荷場所DA区分
        /// <summary>
        /// Two entries, one byte each.
        /// </summary>
        public byte[] dkbinp = new byte[2];  // 製品単価区分
        public byte dtpinp;    // 伝票種別
        public byte shpinp; // 出荷先区分
        public byte cntinp; // 注文担当入力
        public byte gaiinp; // 折衝外税区分
        public byte kijinp; // 記事入力
        public byte kkkinp; // 計量管理区分
        public byte cidinp; // 特殊送料入力
        public byte irsinp; // 一般入目入力
        public byte hksinp; // 一般後目入力
        public byte brsinp; // BSTYLE入目入力
        public byte jsuinp; // 受注残行数
        public byte skbinp; // 食品在庫管理
        public byte tmdinp; // 特明表示
        public byte kpninp; // 期末損切区分
        public byte gtkinp; // 外装数単価
        public byte btkinp; // 副資材単価入力
        public byte tekinp; // 適要入力
        public byte bkoinp; // 備考入力
        public byte kijime; // 記事LAST入力
        public byte tekime; // 適要LAST入力
        public byte bkoime; // 備考LAST入力
        public byte adrdsp; // 得意先住所
        public byte teldsp; // 得意先電話
        public byte tbkdsp; // 得意先備考
        public byte simdsp; // 請求先住所
        public byte shsdsp; // 請求先電話
        public byte shadsp; // 注文書印刷
        public byte ashdsp; // 出荷場所住所
        public byte stkdsp; // 得意先在庫確認
        public byte trtdsp; // 他社在庫確認
        public byte aradsp; // 当社在庫確認
        public byte artdsp; // 当社引当可能品出力
        public byte zkodsp; // 前回単価取込
        public byte kzedsp; // 価額零在庫額なし
        public byte zwndsp; // 全上書き不可
        public byte denprt; // 単品納品書出力
        public byte okrprt; // 送り状出力
        public byte nsnskp; // 納品書印刷
        public byte keireg; // 軽減項目有
        public byte btkreg; //副資材単価データ登録
        public byte tnkhis; // 単価履歴入力
        public byte keioly;    // 軽減置替
        public byte newhzk;    // 地区略号販売単価
        public byte dnogen;    // 納品指示番号自動
        public byte dnofix;    // 納品指示単一固定
    }
}
