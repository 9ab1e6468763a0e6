' 元帳(A4横): A4 1 面に取引先 1 件。座標は mm で縦置きの幅にも収め、明細は 22 行、行ごとに掛金残高を出します
[用紙]
用紙サイズ = A4
用紙方向 = 横
座標単位 = 1
用紙マージン = 0 , 0
面サイズ = 297 , 210
面数 = 1 , 1
明細位置 = 15 , 50
明細サイズ = 180 , 7
明細数 = 1 , 22 , 0 , 0
[オプション]
発生明細 = 1
消費税 = 1
決済明細 = 1
発生伝票計 = 1
[フォント]
フォント０ = ＭＳゴシック , 18
フォント１ = ＭＳゴシック , 10
[ペン]
ペン１ = SOLID , 1 , RGB ( 0 , 0 , 0 )
[頁印刷]
SetFont 0
Print 105 , 10 , "元　　帳" , 2
SetFont 1
Print 15 , 24 , 取引先コード + "　" + 取引先名 + "　" + 取引先敬称
Print 192 , 24 , 自社名 + "　頁 " + Format(頁番号, "ZZ9") , 1
Print 192 , 30 , "前月残高 " + Format(前月残高, "ZZZ,ZZZ,ZZ9") + "　当月残高 " + Format(当月残高, "ZZZ,ZZZ,ZZ9") , 1
DrawLine 15 , 42 , 195 , 42 , 1
Print 15 , 43 , "日付"
Print 30 , 43 , "伝票番号"
Print 50 , 43 , "品名"
Print 105 , 43 , "数量" , 1
Print 125 , 43 , "単価" , 1
Print 148 , 43 , "売上" , 1
Print 171 , 43 , "入金" , 1
Print 192 , 43 , "残高" , 1
DrawLine 15 , 48 , 195 , 48 , 1
[明細印刷]
SetFont 1
If 明細区分 < 20 Then
Print 0 , 0 , Format(取引日の月, "Z9") + "/" + Format(取引日の日, "Z9")
Print 15 , 0 , Format(伝票番号, "ZZZZZZ9")
End If
If 明細区分 < 3 Then
Print 35 , 0 , 商品名
Print 90 , 0 , Format(数量, "ZZZ,ZZ9") , 1
Print 110 , 0 , Format(単価, "Z,ZZZ,ZZ9") , 1
End If
If 明細区分 = 3 Then
Print 35 , 0 , "【消費税】"
End If
If 明細区分 < 20 Then
Print 133 , 0 , Format(金額, "ZZZ,ZZZ,ZZ9") , 1
End If
If 明細区分 = 20 Then
Print 0 , 0 , Format(取引日の月, "Z9") + "/" + Format(取引日の日, "Z9")
Print 35 , 0 , "【決済】" + 決済科目
Print 156 , 0 , Format(金額, "ZZZ,ZZZ,ZZ9") , 1
End If
If 明細区分 = 21 Then
Print 35 , 0 , "（伝票計）"
Print 133 , 0 , Format(金額, "ZZZ,ZZZ,ZZ9") , 1
End If
If 明細区分 = 32 Then
Print 35 , 0 , "（前月繰越）"
End If
Print 177 , 0 , Format(掛金残高, "ZZZ,ZZZ,ZZ9") , 1
