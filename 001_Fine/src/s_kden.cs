using System;

namespace Fine
{
    public class s_kden
    {
        /// <summary>
        /// Int16 setting, separate from the byte flags below.
        /// </summary>
        public Int16 linmax;

        public byte stninp;  // 支店コード入力
        public byte altinp;  // 追加情報分類入力
        public byte tnoinp;  // 担当者入力
        public byte kjtinp;  // 加工先入力
        public byte tekinp;  // 適要入力
        public byte hdninp;  // 品名説明入力
        public byte tekime;  // 適要LAST入力
        public byte adrdsp;  // 得意先住所表示
        public byte teldsp;  // 得意先電話表示
        public byte tbkdsp;  // 得意先備考表示
        public byte simdsp;  // 請求先住所表示
        public byte seidsp;  // 請求先名称価示
        public byte denprt;  // 単品納品書自動印刷
    }
}
