' 納品書(A4縦2分割): A4 縦の上下 2 面に 1 枚ずつ。座標は mm、明細は 10 行
[用紙]
用紙サイズ = A4
用紙方向 = 縦
座標単位 = 1
用紙マージン = 0 , 0
面サイズ = 210 , 148
面数 = 1 , 2
明細位置 = 15 , 50
明細サイズ = 180 , 7
明細数 = 1 , 10 , 0 , 0
[フォント]
フォント０ = ＭＳゴシック , 16
フォント１ = ＭＳゴシック , 10
[ペン]
ペン１ = SOLID , 1 , RGB ( 0 , 0 , 0 )
[頁印刷]
SetFont 0
Print 105 , 8 , "納　品　書" , 2
SetFont 1
Print 15 , 20 , 取引先名 + "　" + 取引先敬称
Print 15 , 26 , 取引先住所１ + 取引先住所２
Print 195 , 20 , "伝票番号 " + Format(伝票番号, "ZZZZZZZ9") , 1
Print 195 , 26 , Format(取引日の年, "9999") + "年" + Format(取引日の月, "Z9") + "月" + Format(取引日の日, "Z9") + "日" , 1
Print 195 , 32 , 自社名 , 1
Print 195 , 37 , 自社電話番号 , 1
DrawLine 15 , 43 , 195 , 43 , 1
Print 15 , 44 , "商品コード"
Print 45 , 44 , "商品名"
Print 130 , 44 , "数量" , 1
Print 165 , 44 , "単価" , 1
Print 195 , 44 , "金額" , 1
DrawLine 15 , 49 , 195 , 49 , 1
DrawLine 15 , 121 , 195 , 121 , 1
Print 140 , 123 , "商品計"
Print 195 , 123 , Format(伝票合計商品金額, "ZZZ,ZZZ,ZZ9") , 1
Print 140 , 129 , "消費税"
Print 195 , 129 , Format(伝票合計消費税額, "ZZZ,ZZZ,ZZ9") , 1
Print 140 , 135 , "合計"
Print 195 , 135 , Format(伝票合計金額, "ZZZ,ZZZ,ZZ9") , 1
[明細印刷]
SetFont 1
Print 0 , 0 , 商品コード
Print 30 , 0 , 商品名
Print 115 , 0 , Format(数量, "ZZZ,ZZ9") , 1
Print 125 , 0 , 単位
Print 150 , 0 , Format(単価, "Z,ZZZ,ZZ9") , 1
Print 180 , 0 , Format(金額, "ZZZ,ZZZ,ZZ9") , 1
