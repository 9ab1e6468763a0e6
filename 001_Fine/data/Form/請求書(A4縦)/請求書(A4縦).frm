' 請求書(A4縦): A4 縦 1 面に取引先 1 件。座標は mm、明細は 25 行
[用紙]
用紙サイズ = A4
用紙方向 = 縦
座標単位 = 1
用紙マージン = 0 , 0
面サイズ = 210 , 297
面数 = 1 , 1
明細位置 = 15 , 100
明細サイズ = 180 , 7
明細数 = 1 , 25 , 0 , 0
[オプション]
' 発生明細・消費税・決済明細・発生伝票計の行を明細に出します
発生明細 = 1
消費税 = 1
決済明細 = 1
発生伝票計 = 1
[フォント]
フォント０ = ＭＳゴシック , 20
フォント１ = ＭＳゴシック , 10
[ペン]
ペン１ = SOLID , 1 , RGB ( 0 , 0 , 0 )
[頁印刷]
SetFont 0
Print 105 , 12 , "御　請　求　書" , 2
SetFont 1
Print 15 , 30 , 取引先名 + "　" + 取引先敬称
Print 15 , 36 , 取引先住所１ + 取引先住所２
Print 195 , 30 , Format(請求日の年, "9999") + "年" + Format(請求日の月, "Z9") + "月" + Format(請求日の日, "Z9") + "日締" , 1
Print 195 , 36 , "頁 " + Format(頁番号, "ZZ9") , 1
Print 195 , 44 , 自社名 , 1
Print 195 , 50 , 自社住所１ + 自社住所２ , 1
Print 195 , 56 , 自社電話番号 , 1
Print 15 , 48 , 案内文１
Print 15 , 54 , 案内文２
DrawRect 15 , 66 , 195 , 86 , 1
Print 35 , 68 , "前回請求額" , 2
Print 65 , 68 , "御入金額" , 2
Print 95 , 68 , "繰越額" , 2
Print 125 , 68 , "税抜売上額" , 2
Print 155 , 68 , "消費税額" , 2
Print 185 , 68 , "今回請求額" , 2
Print 48 , 78 , Format(前月残高, "ZZZ,ZZZ,ZZ9") , 1
Print 78 , 78 , Format(入金額, "ZZZ,ZZZ,ZZ9") , 1
Print 108 , 78 , Format(繰越額, "ZZZ,ZZZ,ZZ9") , 1
Print 138 , 78 , Format(税抜売上額, "ZZZ,ZZZ,ZZ9") , 1
Print 168 , 78 , Format(消費税額, "ZZZ,ZZZ,ZZ9") , 1
Print 195 , 78 , Format(当月残高, "ZZZ,ZZZ,ZZ9") , 1
DrawLine 15 , 93 , 195 , 93 , 1
Print 15 , 94 , "日付"
Print 30 , 94 , "伝票番号"
Print 50 , 94 , "品名"
Print 130 , 94 , "数量" , 1
Print 165 , 94 , "単価" , 1
Print 195 , 94 , "金額" , 1
DrawLine 15 , 99 , 195 , 99 , 1
[明細印刷]
SetFont 1
If 明細区分 < 20 Then
Print 0 , 0 , Format(取引日の月, "Z9") + "/" + Format(取引日の日, "Z9")
Print 15 , 0 , Format(伝票番号, "ZZZZZZ9")
End If
If 明細区分 < 3 Then
Print 35 , 0 , 商品名
Print 115 , 0 , Format(数量, "ZZZ,ZZ9") , 1
Print 150 , 0 , Format(単価, "Z,ZZZ,ZZ9") , 1
End If
If 明細区分 = 3 Then
Print 35 , 0 , "【消費税】"
End If
If 明細区分 = 20 Then
Print 35 , 0 , "【御入金】" + 決済科目
End If
If 明細区分 = 21 Then
Print 35 , 0 , "（伝票計）"
End If
If 明細区分 = 24 Then
Print 35 , 0 , "（期間計）"
End If
Print 180 , 0 , Format(金額, "ZZZ,ZZZ,ZZ9") , 1
