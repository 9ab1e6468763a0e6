/*
 * Lists the invoice PDFs in one folder per period end date and lets the user mark them for mail,
 * send them, recreate them, delete them or open them. Accepting the condition dialog sets the
 * period and folder, then CreateSyukeiRecList scans the folder into syukeiRecList and
 * CreateViewRecList copies the records that pass the checkbox filters into viewRecList. The
 * scrollWnd draw and mouse handlers index viewRecList by row, and both lists hold the same record
 * objects, so a flag changed through a row also changes the full list. Sent status lives in the
 * file name: a leading ※ means sent, and mail results rename the files to match.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Globalization;
using FenviVan;
using Fine;
using System.Text.RegularExpressions;
using System.Diagnostics;


//**********************************************************
//請求書PDF一覧
//**********************************************************


namespace Fine
{
    /// <summary>
    /// Form for either customers or suppliers, chosen by tskkbn; that value selects the condition
    /// slots, the master lookups and the PDF creator used throughout.
    /// </summary>
    public class Prg018Form : Form
    {

        //取引先種別
        private byte tskkbn = 0;                        //得意先区分(0:得意先,1:仕入先)

        //期間
        private DateTime bgnday;            //開始日
        /// <summary>
        /// Used twice: a file is listed only when the yyMMdd in its name parses to exactly this
        /// date, and the folder name is built from it.
        /// </summary>
        private DateTime endday;            //終了日
        /// <summary>
        /// Read from the shared conditions per tskkbn; it is shown in the label as two digits and
        /// passed to batch PDF creation.
        /// </summary>
        private byte simkbn;                  //締め日区分(1:末日,2:20日,3:10日)

        //画面上の表示フォント,ScrollWndFieldクラス
        private Font drawFont;
        private ScrollWndField scrollWndField = null;
        private System.ComponentModel.IContainer components;
        private Button mailButton;
        private Button conditionButton;
        /// <summary>
        /// Stays empty until the condition dialog is accepted; every PDF path is combined with it.
        /// </summary>
        private string folderName = "";

        //フォーム表示内容
        public Prg018Form(string[] args)
        {
            InitializeComponent();

            // A missing, non-numeric or out-of-range argument falls back to 0; for example "2"
            // parses as a byte but exceeds 1, so tskkbn becomes 0.
            if (args.Length == 0 || !byte.TryParse(args[0], out this.tskkbn) ||
                this.tskkbn < 0 || this.tskkbn > 1)
            {
                this.tskkbn = 0;
            }

            //画面初期表示
            this.Text = "請求書PDF一覧";

            //表示フォント作成
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));

            //画面内部をスクロールウィンドウで構成し、下の方法でその大きさを調整する

            //フォームの集計データField管理用ScrollWndFieldクラスをインスタンス化
            Graphics gra = ((Control)(object)scrollWnd).CreateGraphics();
            // Taking the width of "MM" minus the width of "M" gives the advance of one character
            // without the fixed padding that a single MeasureString result includes; this becomes
            // the horizontal unit of the grid.
            int space = (int)gra.MeasureString("MM", drawFont).Width - (int)gra.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the glyph height in integer math, plus 1; a glyph 15 px high
            // gives 15*14/10 = 21, then 22.
            int height = ((int)gra.MeasureString("M", drawFont).Height * 14) / 10 + 1;
            scrollWndField = new ScrollWndField(space, height);

            //スクロールウィンドウ内の固定列フィールドを作成
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 2, 0.5, 0, 0.5, 0, "", true);
            // The header for the mail columns is 11 wide, the sum of the two 5.5-wide columns
            // beneath it, so it sits above both of them.
            scrollWndField.AddDataTitleField("H", 0, 0, 11, 1, 0.5, 0, 0.5, 0, "メール送付", true);
            scrollWndField.AddDataTitleField("V", 0, 0, 5.5, 1, 0.5, 0, 0.5, 0, "予定", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 5.5, 1, 0.5, 0, 0.5, 0, "済", true);
            scrollWndField.AddDataTitleField("H", 0, -1, 9, 2, 0.5, 0, 0.5, 0, "コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 41, 2, 0.5, 0, 0.5, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
            // A zero width marks the last column; the draw handlers stretch such a field to the
            // right edge of the window.
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 2, 0.5, 0, 0.5, 0, "", true);
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.5, 0, 0.5, 0, "", true);
            // Data fields are numbered by the order they are added: 0 plan flag, 1 sent flag, 2
            // code, 3 name, 4 filler. The switch in scrollWnd_DrawData uses these numbers, so
            // reordering here means changing it too.
            scrollWndField.AddDataField("H", 0, 0, 5.5, 1, 0.5, 0, 0.5, 0, "予定", true);
            scrollWndField.AddDataField("H", 0, 0, 5.5, 1, 0.5, 0, 0.5, 0, "済", true);
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
            scrollWndField.AddDataField("H", 0, 0, 41, 1, 0.3, 0, 0.3, 0, "取引先名", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

            //フィールドの配置を計算
            scrollWndField.RecalcLayout();

            //画面内部の大きさ設定
            scrollWnd.HeaderHeight = height * 2;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = space;
            scrollWnd.DataUnitHeight = height;
            // Data width in grid units is the rounded-up quotient of the field width and space;
            // for example DataWidth 600 and space 8 give 599/8+1 = 75. The row count stays 0 until
            // a list is built.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }

        //フォームが表示された時
        private void Prg018Form_Shown(object sender, EventArgs e)
        {
            // Passing this as the sender marks the call as the first one, so that cancelling the
            // dialog closes the form instead of leaving an empty list.
            conditionButton_Click(this, null);
        }

        //条件ボタンをクリックした時
        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);

            conditionWnd.AddPane(new ConditionPaneSeikyuKikan(this.tskkbn));

            //条件入力
            ConditionDialog conditionDialog = new ConditionDialog("請求書PDF一覧の条件設定", conditionWnd);
            if (conditionDialog.ShowDialog() == DialogResult.OK)
            {
                // The period and closing type are read from MyApplication.Conditions straight
                // after this call, so the save has to come before those reads.
                conditionWnd.SaveConditions();

                //条件設定
                bgnday = MyApplication.Conditions.bgnday[tskkbn, 5];
                endday = MyApplication.Conditions.endday[tskkbn, 5];

                //締日区分取得
                simkbn = MyApplication.Conditions.simkbn[tskkbn];

                //条件の内容をラベルに表示
                this.conditionLabel.Text = string.Format("期間:自{0}～至{1} 締日区分:{2:00}",
                        MyApplication.GetDateString(bgnday, null),
                        MyApplication.GetDateString(endday, null),
                        simkbn);

                //メールで送付済みのチェックと送信予備のチェックを表示
                this.yoteiCheckBox.Left = this.conditionLabel.Right + 8;
                // The label is AutoSize and its width follows the condition text, so each checkbox
                // is placed 8 px right of the control before it.
                this.sendCheckBox.Left = this.yoteiCheckBox.Right + 8;

                //送信未処理もチェックボックスを表示
                this.yetCheckBox.Left = this.sendCheckBox.Right + 8;
                // The filters stay hidden until the first set of conditions is accepted.
                this.yoteiCheckBox.Visible = true;
                this.sendCheckBox.Visible = true;
                this.yetCheckBox.Visible = true;

                //格納されているフォルダ名作成
                folderName = Path.Combine(UserSetting.ApplicationFolder, "請求書PDF", endday.ToString("yyMMdd"));

                //一覧アイテムを作成
                CreateSyukeiRecList();

            }
            else
            {
                //フォーム表示時のキャンセルならフォームを閉じる
                if (sender == this)
                {
                    // Only the call made from the Shown event closes the form; a cancel from the
                    // condition button keeps the current list.
                    this.Close();
                }
            }
        }

        //送付予定のみのチェックを切り替えた時
        private void yoteiCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Re-filters the records already in memory; the folder is not read again.
            CreateViewRecList();
        }

        //送付完了のみのチェックを切り替えた時
        private void sendCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The sent-only and unsent-only boxes exclude each other, and yetCheckBox is wired to
            // this handler as well. Clearing the other box raises this handler again for that box,
            // so the list may be rebuilt twice with the same result.
            if (sender == this.sendCheckBox && this.sendCheckBox.Checked)
            {
                this.yetCheckBox.Checked = false;
            }
            if (sender == yetCheckBox && this.yetCheckBox.Checked)
            {
                this.sendCheckBox.Checked = false;
            }

            CreateViewRecList();
        }


        //編集ボタンをクリックした時
        private void editButton_Click(object sender, EventArgs e)
        {
            //現在の行が集計レコードにあるか調べる
            bool thisRowOK = scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < viewRecList.Count;

            //編集メニューの状態設定
            this.remakePDFMenuItem.Enabled = thisRowOK;
            // The same enabling rules are repeated in scrollWnd_MouseClick, so both places must be
            // changed together.
            this.deletePDFMenuItem.Enabled = thisRowOK;
            this.viewPDFMenuItem.Enabled = thisRowOK;
            // The && stops evaluation before indexing viewRecList when no valid row is selected.
            this.checkThisMenuItem.Enabled = thisRowOK && !viewRecList[scrollWnd.SelectedRowIndex].yotei;
            this.checkAllMenuItem.Enabled = viewRecList.Count > 0;
            this.checkSendMenuItem.Enabled = viewRecList.Count > 0;
            this.uncheckThisMenuItem.Enabled = thisRowOK && viewRecList[scrollWnd.SelectedRowIndex].yotei;
            this.uncheckAllMenuItem.Enabled = viewRecList.Count > 0;

            //編集メニュー
            this.editMenu.Show(bottomPanel, this.editButton.Location,
                ToolStripDropDownDirection.AboveRight);
        }

        //再計算ボタンをクリックした時
        private void recalcButton_Click(object sender, EventArgs e)
        {
            // Reads the folder again, which also resets the selection and scroll position through
            // CreateViewRecList.
            CreateSyukeiRecList();
        }

        //メールボタンをクリックした時
        private void mailButton_Click(object sender, EventArgs e)
        {
            bool thisRowOK = scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < viewRecList.Count;

            this.sendThisMenuItem.Enabled = thisRowOK;
            // Looks only at the rows that pass the current filters; a flagged record that a filter
            // hides does not enable sending.
            this.sendCheckedMenuItem.Enabled = (viewRecList.Find(x => x.yotei == true) != null);

            this.mailMenu.Show(bottomPanel, this.mailButton.Location,
                ToolStripDropDownDirection.AboveRight);
        }


        //閉じるボタンをクリックした時
        private void closeButton_Click(object sender, EventArgs e)
        {
            //フォームを閉じる
            Close();
        }


        //ネームを表示する時
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            //ネームを表示します
            foreach (ScrollWndField.FIELDINFO fi in scrollWndField.NameTitleFields)
            {
                // Name title fields stay in place; unlike the data headers, they get no scroll
                // offset.
                if (fi.Visible == false)
                {
                    //処理なし
                }
                else
                {
                    //枠だけ表示します
                    scrollWnd.DrawFrame(e.Graphics, fi.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                    //名前を表示します
                    scrollWnd.DrawText(e.Graphics, fi.Text, this.drawFont, MyApplication.TitleTextBrush, fi.TextRect,
                        StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        //ヘッダを表示する時
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fi in scrollWndField.DataTitleFields)
            {
                if (fi.Visible == false)
                {
                    //処理なし
                }
                else
                {
                    Rectangle r1 = fi.FrameRect;
                    Rectangle r2 = fi.TextRect;

                    //ヘッダのため画面スクロールに合わせる
                    r1.X += e.Offset.X;
                    // Headers follow horizontal scrolling only, so Offset.X is added and Y is left
                    // as laid out.
                    r2.X += e.Offset.X;

                    //最終列のフィールド幅
                    if (r1.Width == 0 && r1.Left < scrollWnd.Width)
                    {
                        // Stretches the zero-width last column to the window edge; a left of 500
                        // in an 800 px window gives a width of 300. If the column starts beyond
                        // the window, the width stays 0.
                        r1.Width = scrollWnd.Width - r1.Left;
                    }

                    //枠だけ表示
                    scrollWnd.DrawFrame(e.Graphics, r1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                    //タイトル名を表示
                    scrollWnd.DrawText(e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush, r2,
                        StringAlignment.Center, StringAlignment.Center,
                        true);
                }
            }
        }

        //データネームを表示する時
		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            //一行描くのにy座標をプラスする
            int yinc = e.DrawRect.Y;

            //描画範囲の上端から下端まで！一行ずつ描く
            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
            {
                //対象がカーソル行と一致したら カーソル背景ブラシに合わせる
                Brush namebkBrush = rowIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;

                //右列位置を左から右に一個ずつ進めて描く　フィールド名のフィールド値を一個ずつずらす
                for (int fieldIndex = 0; fieldIndex < scrollWndField.NameFields.Count; fieldIndex++)
                {
                    ScrollWndField.FIELDINFO fi = scrollWndField.NameFields[fieldIndex];

                    // The name column has no text; its only job is the background, which uses the
                    // cursor brush on the selected row.
                    if (fi.Visible == false)
                    {
                        //処理なし
                    }
                    else
                    {

                        //データフィールドの範囲のレクトを設定
                        Rectangle br = fi.FrameRect;

                        //データフィールドが描く原点ｙまで計算式通りに移動
                        br.Y += yinc;

                        //枠だけ表示
                        scrollWnd.DrawFrame(e.Graphics, br, namebkBrush, null, DrawFrameStyle.Normal);

                        //項目なし！
                        //文字は表示しない
                    }
                }
                //次の行の先頭に合わせてｙ座標をプラスする
                yinc += e.DrawRect.Height;
            }



        }

        //データを表示する時
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            //一行描くのにy座標をプラスする
            int yinc = e.DrawRect.Y;

            //描画範囲の上端から下端まで！一行ずつ描く
            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
            {
                //描く対象のレコードを呼び出す
                SYUKEIREC viewRec = (rowIndex < viewRecList.Count) ? viewRecList[rowIndex] : null;

                //対象がカーソル行と一致したら カーソル背景ブラシに合わせる
                Brush databkBrush = rowIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
                //カーソル文字ブラシに合わせる
                Brush dataBorBrush = rowIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;


                //右列位置を左から右に一個ずつ進めて描く　フィールド名のフィールド値を一個ずつずらす
                for (int fieldIndex = 0; fieldIndex < scrollWndField.DataFields.Count; fieldIndex++)
                {
                    ScrollWndField.FIELDINFO fi = scrollWndField.DataFields[fieldIndex];

                    //表示するフィールドのみ描く
                    if (fi.Visible == false)
                    {
                        //処理なし
                    }
                    else
                    {

                        //データフィールドの範囲のレクトを設定
                        Rectangle br = fi.FrameRect;
                        Rectangle tr = fi.TextRect;

                        //データフィールドが描く原点ｘまで計算式通りに移動
                        br.X += e.Offset.X;
                        // yinc starts at DrawRect.Y and grows by one row height per row, so each
                        // row's frames are moved down to that row.
                        br.Y += yinc;
                        tr.X += e.Offset.X;
                        tr.Y += yinc;

                        //最終列のフィールド幅

                        if (br.Width == 0 && br.Left < scrollWnd.Width)
                        {
                            br.Width = scrollWnd.Width - br.Left;
                        }


                        // Frames are drawn even for rows beyond the end of viewRecList, where
                        // viewRec is null, so empty grid cells still fill the visible area.
                        scrollWnd.DrawFrame(e.Graphics, br, databkBrush, null, DrawFrameStyle.Normal);

                        //データを表示
                        if (viewRec != null && fieldIndex < scrollWndField.DataFields.Count)
                        {
                            // fieldIndex follows the order of the AddDataField calls in the
                            // constructor; index 4, the filler column, has no case and stays
                            // empty.
                            switch (fieldIndex)
                            {
                                case 0:
                                    //予定フラグ
                                    if (viewRec.yotei)
                                    {
                                        scrollWnd.DrawText(e.Graphics, "✔", drawFont, dataBorBrush, tr,
                                            StringAlignment.Center, StringAlignment.Center);
                                    }
                                    break;
                                case 1:
                                    //送付フラグ
                                    if (viewRec.send)
                                    {
                                        scrollWnd.DrawText(e.Graphics, "○", drawFont, dataBorBrush, tr,
                                            StringAlignment.Center, StringAlignment.Center);
                                    }
                                    break;
                                case 2:
                                    //コード
                                    scrollWnd.DrawText(e.Graphics, viewRec.tskcod, drawFont, dataBorBrush, tr,
                                        StringAlignment.Near, StringAlignment.Center);
                                    break;
                                // The name is looked up in the master each time the row is drawn
                                // rather than being stored in the record.
                                case 3:
                                    //取引名
                                    scrollWnd.DrawText(e.Graphics, torisakiMst.GetShortName(tskkbn, viewRec.tskcod), drawFont, dataBorBrush, tr,
                                        StringAlignment.Near, StringAlignment.Center);
                                    break;

                            }
                        }
                    }

                }
                //次の行の先頭に合わせてｙ座標をプラスする
                yinc += e.DrawRect.Height;
            }

        }

        //クリックした時
        private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
        {
            //右クリックした時
            if (e.Button == MouseButtons.Right)
            {
                //押したやつがデータ部分かを見て切り分ける
                int index = 0, tfNo = 0;
                Rectangle r = new Rectangle();

                // The menu items act on SelectedRowIndex, not on the row returned by this hit
                // test, so they target whichever row is currently selected.
                int info = scrollWnd.GetPointDataInfo(e.Location, ref index, ref tfNo, ref r);

                //ネームエリアかデータエリアの時のみメニューを表示する
                if (info == 2 || info == 3)
                {
                    //現在の行が集計レコードにあるか調べる
                    bool thisRowOK = scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < viewRecList.Count;

                    //編集メニューの状態設定
                    this.remakePDFMenuItem.Enabled = thisRowOK;
                    this.deletePDFMenuItem.Enabled = thisRowOK;
                    this.viewPDFMenuItem.Enabled = thisRowOK;
                    this.checkThisMenuItem.Enabled = thisRowOK && !viewRecList[scrollWnd.SelectedRowIndex].yotei;
                    this.checkAllMenuItem.Enabled = viewRecList.Count > 0;
                    this.checkSendMenuItem.Enabled = viewRecList.Count > 0;
                    this.uncheckThisMenuItem.Enabled = thisRowOK && viewRecList[scrollWnd.SelectedRowIndex].yotei;
                    this.uncheckAllMenuItem.Enabled = viewRecList.Count > 0;

                    //編集メニューを表示
                    this.editMenu.Show(scrollWnd, e.Location);
                }
            }
        }

        //ダブルクリックした時
        private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //左クリックした時
            if (e.Button == MouseButtons.Left)
            {
                //クリックした位置の情報を取得
                int index = 0, tfNo = 0;
                Rectangle r = new Rectangle();
                int info = scrollWnd.GetPointDataInfo(e.Location, ref index, ref tfNo, ref r);

                //データエリアで行が選択されているかチェック
                if (info == 3 && scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < viewRecList.Count)
                {
                    SYUKEIREC viewRec = viewRecList[scrollWnd.SelectedRowIndex];
                    // A hit index below 5 toggles the plan flag; any other position in the data
                    // area opens the PDF.
                    if (index < 5)
                    {
                        // Only turning the flag on requires valid recipient addresses; VerifyMail
                        // shows its own error message, and turning the flag off is never checked.
                        if (viewRec.yotei == false && VerifyMail(viewRec) == false)
                        {
                            return;
                        }

                        viewRec.yotei = !viewRec.yotei;
                        scrollWnd.RedrawRow(scrollWnd.SelectedRowIndex);
                    }
                    else
                    {
                        //PDFを既定のアプリケーションで開く
                        string fname = Path.Combine(folderName, viewRec.fileName);
                        // The path is handed to the shell, so the program associated with .pdf
                        // opens the file.
                        System.Diagnostics.Process.Start(fname);
                    }
                }
                else
                {
                    //処理なし
                }
            }
        }

        //請求書PDFを作成ボタンをクリックした時
        private void createPDFMenuItem_Click(object sender, EventArgs e)
        {
            SeikyusyoPDFCreate seikyusyoPDFCreate = new SeikyusyoPDFCreate(tskkbn);

            // Creates the PDFs for the whole period in folderName, then the folder is scanned
            // again so that new files appear. That rescan also resets the filters' result, the
            // selection and each plan flag to its default.
            seikyusyoPDFCreate.PrintBatch(bgnday, endday, simkbn, folderName);
            CreateSyukeiRecList();
        }

        //"この請求書PDFを再作成"をクリックした時
        private void remakePDFMenuItem_Click(object sender, EventArgs e)
        {
            if (scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= viewRecList.Count)
            {
                return;
            }
            SYUKEIREC viewRec = viewRecList[scrollWnd.SelectedRowIndex];

            //選択行の取引先コードを元に処理
            string tskcod = viewRecList[scrollWnd.SelectedRowIndex].tskcod;

            SeikyusyoPDFCreate seikyusyoPdfCreate = new SeikyusyoPDFCreate(tskkbn);
            // After recreating, the record counts as unsent again: its plan flag is recalculated
            // from the master, and any ※ is removed from the name kept in the record.
            seikyusyoPdfCreate.Print(tskcod, bgnday, endday, folderName);

            viewRec.yotei = IsMasterSend(viewRec);
            viewRec.send = false;

            if (viewRec.fileName.StartsWith("※"))
            {
                // TrimStart removes every leading ※, not just one.
                viewRec.fileName = viewRec.fileName.TrimStart('※');
            }

            scrollWnd.RedrawRow(scrollWnd.SelectedRowIndex);
        }

        //"この請求書PDFを削除"をクリックした時
        private void deletePDFMenuItem_Click(object sender, EventArgs e)
        {
            if (scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= viewRecList.Count)
            {
                return;
            }
            SYUKEIREC viewRec = viewRecList[scrollWnd.SelectedRowIndex];

            if (ApplicationMessage.ConfirmExecution(string.Format("「{0}」の請求書を削除します。いいですか？", torisakiMst.GetName(tskkbn, viewRec.tskcod)), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // The file is deleted before the record is removed, so if the delete throws both lists
            // stay unchanged. The record is removed from both lists because they share the object.
            File.Delete(Path.Combine(folderName, viewRec.fileName));

            syukeiRecList.Remove(viewRec);
            viewRecList.RemoveAt(scrollWnd.SelectedRowIndex);
            // SelectedRowIndex is not reset, so the selection moves to the record that follows the
            // deleted one, or past the end if the last row was deleted.
            scrollWnd.Invalidate();
        }

        //"この請求書を見る"をクリックした時
        private void viewPDFMenuItem_Click(object sender, EventArgs e)
        {
            if (scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= viewRecList.Count)
            {
                return;
            }

            string fname = Path.Combine(folderName, viewRecList[scrollWnd.SelectedRowIndex].fileName);
            System.Diagnostics.Process.Start(fname);
        }


        //"この請求書の送付予定にチェックする"をクリックした時
        private void checkThisMenuItem_Click(object sender, EventArgs e)
        {
            if (scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= viewRecList.Count)
            {
                return;
            }

            if (!VerifyMail(viewRecList[scrollWnd.SelectedRowIndex]))
            {
                return;
            }

            viewRecList[scrollWnd.SelectedRowIndex].yotei = true;
            scrollWnd.RedrawRow(scrollWnd.SelectedRowIndex);
        }

        //"全請求書の送付予定にチェックする"をクリックした時
        private void checkAllMenuItem_Click(object sender, EventArgs e)
        {

            // Only visible rows are affected, and VerifyMail shows a message box for each record
            // with a missing or invalid address.
            foreach (SYUKEIREC viewRec in viewRecList)
            {
                //メールアドレスが正しいもののみチェックする
                if (VerifyMail(viewRec)) viewRec.yotei = true;
            }
            scrollWnd.Invalidate();
        }

        //"送付設定された請求書の送付予定にチェックする"をクリックした時
        private void checkSendMenuItem_Click(object sender, EventArgs e)
        {
            foreach (SYUKEIREC viewRec in viewRecList)
            {

                // Uses the silent master check and skips records that were already sent; records
                // that fail the check keep any flag they already had.
                if (IsMasterSend(viewRec) && !viewRec.send)
                {
                    viewRec.yotei = true;
                }
            }
            scrollWnd.Invalidate();
        }

        //"この請求書の送付予定チェックを外す"をクリックした時
        private void uncheckThisMenuItem_Click(object sender, EventArgs e)
        {
            if (scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= viewRecList.Count)
            {
                return;
            }

            viewRecList[scrollWnd.SelectedRowIndex].yotei = false;
            scrollWnd.RedrawRow(scrollWnd.SelectedRowIndex);
        }

        //"全請求書の送付予定チェックを外す"をクリックした時
        private void uncheckAllMenuItem_Click(object sender, EventArgs e)
        {
            foreach (SYUKEIREC viewRec in viewRecList)
            {
                viewRec.yotei = false;
            }
            scrollWnd.Invalidate();
            
        }


        //"この請求書をメールで送る"をクリックした時
        private void sendThisMenuItem_Click(object sender, EventArgs e)
        {
            if (scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= viewRecList.Count)
            {
                return;
            }
            // The sender's own address is checked before the recipient's.
            if (!VerifySystem())
            {
                return;
            }
            SYUKEIREC viewRec = viewRecList[scrollWnd.SelectedRowIndex];
            if (!VerifyMail(viewRec)) return;

            SendMailDialog dialog = new SendMailDialog(0, bgnday, endday);
            // The completion handler matches results to records by tskcod and updates their flags
            // and file names.
            dialog.OnSendCompleted += sendMailDialog_OnSendCompleted;

            dialog.AddMail(viewRec.tskcod, Path.Combine(folderName, viewRec.fileName));
            dialog.ShowDialog();
        }

        //"送付予定にチェックした請求書をメールで送る"をクリックした時
        private void sendCheckedMenuItem_Click(object sender, EventArgs e)
        {
            if (!VerifySystem()) return;

            SendMailDialog dialog = new SendMailDialog(0, bgnday, endday);
            dialog.OnSendCompleted += sendMailDialog_OnSendCompleted;

            foreach (SYUKEIREC viewRec in viewRecList)
            {
                if (viewRec.yotei)
                {
                    // Only rows that are flagged and visible under the current filters are queued;
                    // flagged records hidden by a filter are not sent.
                    dialog.AddMail(viewRec.tskcod, Path.Combine(folderName, viewRec.fileName));
                }
            }
            dialog.ShowDialog();
        }

        //メール送付ダイアログの送信完了イベント
        private void sendMailDialog_OnSendCompleted(object sender, SendMailDialog.SendMailEventArgs e)
        {
            // Searches only the visible rows; if a filter hides the record, the result is ignored
            // and neither the flags nor the file name change. If several rows share a code, the
            // first one found is updated.
            SYUKEIREC viewRec = viewRecList.Find(x => x.tskcod == e.tskcod);
            if (viewRec == null) return;

            viewRec.send = e.success;
            viewRec.error = !e.success;

            // On success, the file gets the ※ prefix so that a later rescan reads it as sent, and
            // the plan flag is cleared. On failure, any prefix is removed so the file reads as
            // unsent.
            if (viewRec.send)
            {
                if (!viewRec.fileName.StartsWith("※"))
                {
                    File.Move(Path.Combine(folderName, viewRec.fileName), Path.Combine(folderName, "※" + viewRec.fileName));
                    viewRec.fileName = "※" + viewRec.fileName;
                }
                viewRec.yotei = false;
            }
            else
            {
                if (viewRec.fileName.StartsWith("※"))
                {
                    File.Move(Path.Combine(folderName, viewRec.fileName), Path.Combine(folderName, viewRec.fileName.Substring(1)));
                    viewRec.fileName = viewRec.fileName.Substring(1);
                }
            }
            // Repaints only the affected row, found by its position in viewRecList.
            scrollWnd.RedrawRow(viewRecList.IndexOf(viewRec));
        }

        /// <summary>
        /// Rebuilds syukeiRecList from the PDF files in folderName; a folder that does not exist
        /// gives an empty list.
        /// </summary>
        private void CreateSyukeiRecList()
        {
            this.syukeiRecList.Clear();

            if (Directory.Exists(folderName))
            {
                var pdfFiles = Directory.GetFiles(folderName, "*.pdf", SearchOption.TopDirectoryOnly);
                foreach (var pdfFile in pdfFiles)
                {
                    // The pattern is not anchored, so file names starting with ※ still match. The
                    // greedy (.+) runs to the last "-" that is followed by six digits; for
                    // example, "請求書[A-01-123456]" gives code "A-01" and digits "123456".
                    Match match = Regex.Match(pdfFile, @"請求書\[(.+)-(\d{6})\]");
                    if (match.Success)
                    {
                        DateTime day;
                        // "20" is added to make a four-digit year. A file is skipped if its date
                        // does not parse (for example "20123456" has month 34) or if it differs
                        // from endday.
                        if (DateTime.TryParseExact("20" + match.Groups[2].Value, "yyyyMMdd", new CultureInfo("ja-JP"), DateTimeStyles.None, out day) && day == endday)
                        {
                            SYUKEIREC rec = new SYUKEIREC();
                            rec.fileName = Path.GetFileName(pdfFile);
                            rec.tskcod = match.Groups[1].Value;
                            rec.send = rec.fileName.StartsWith("※");
                            // A new record is flagged for mail only if it is unsent and the master
                            // allows invoice mail for that partner.
                            rec.yotei = IsMasterSend(rec) && rec.send == false;

                            this.syukeiRecList.Add(rec);
                        }
                    }
                }
            }
            // Sorts by code with string.Compare, which uses the current culture.
            syukeiRecList.Sort((x, y) => string.Compare(x.tskcod, y.tskcod));     // コード順

            CreateViewRecList();
        }

        private void CreateViewRecList()
        {
            // The checked filters are combined with AND: a record is skipped as soon as any
            // checked box rejects it.
            this.viewRecList.Clear();

            foreach (SYUKEIREC rec in syukeiRecList)
            {
                if (this.yoteiCheckBox.Checked && !rec.yotei)
                {
                    continue;
                }

                if (this.sendCheckBox.Checked && !rec.send)
                {
                    continue;
                }

                if (this.yetCheckBox.Checked && rec.send)
                {
                    continue;
                }

                viewRecList.Add(rec);
            }

            // Every rebuild clears the selection, scrolls back to the top and sets the row count
            // to the new list length.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, this.viewRecList.Count);
            scrollWnd.Invalidate();
        }

        /// <summary>
        /// Silent check used for default flags: returns false for an empty address, for any invalid
        /// address among the ';'-separated entries, or when the partner option turns invoice mail
        /// off. Empty entries between separators are ignored.
        /// </summary>
        bool IsMasterSend(SYUKEIREC viewRec)
        {
            TORISAKIREC torisakiRec = new TORISAKIREC();
            torisakiMst.GetRecord(torisakiRec, tskkbn, viewRec.tskcod);
            if (torisakiRec.email == string.Empty)
            {
                return false;
            }
            foreach (string address in torisakiRec.email.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (SendMail.CheckAddress(address) == false)
                {
                    return false;
                }
            }
            if (new TorisakiOption(torisakiRec.optstr).seikyusyoSend == 0)
            {
                return false;
            }
            return true;
        }


        //取引先のメールアドレスが正しく設定されているか
        bool VerifyMail(SYUKEIREC viewRec)
        {
            // Applies the same address checks as IsMasterSend but shows an error message, and does
            // not look at the partner option, so a user can still flag a partner who is not set up
            // for invoice mail.
            TORISAKIREC torisakiRec = new TORISAKIREC();
            torisakiMst.GetRecord(torisakiRec, tskkbn, viewRec.tskcod);
            if (torisakiRec.email == string.Empty)
            {
                ApplicationMessage.ShowErrorMessage(torisakiMst.GetShortName(torisakiRec) + "のメールアドレスが設定されていません");
                return false;
            }
            foreach (string address in torisakiRec.email.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (SendMail.CheckAddress(address) == false)
                {
                    ApplicationMessage.ShowErrorMessage(torisakiMst.GetShortName(torisakiRec) + "のメールアドレスに間違いがあります");
                    return false;
                }
            }
            return true;
        }

        //同じく確認、今度は送信者の方
        bool VerifySystem()
        {
            // Checks the company sender address: it must be non-empty and pass
            // SendMail.CheckAddress.
            if (CompanySetting.MailAddress == string.Empty)
            {
                ApplicationMessage.ShowErrorMessage("送信者のメールアドレスが設定されていません");
                return false;
            }
            if (SendMail.CheckAddress(CompanySetting.MailAddress) == false)
            {
                ApplicationMessage.ShowErrorMessage("送信者のメールアドレスに間違いがあります");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 使用している全てのリソースを解放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the two context menus.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and connects the events; yetCheckBox shares the
        /// sendCheckBox handler so that the two stay exclusive.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mailButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.sendCheckBox = new System.Windows.Forms.CheckBox();
            this.yoteiCheckBox = new System.Windows.Forms.CheckBox();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.editButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createPDFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remakePDFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePDFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.viewPDFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.checkThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkSendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uncheckThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncheckAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mailMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sendThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendCheckedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yetCheckBox = new System.Windows.Forms.CheckBox();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.editMenu.SuspendLayout();
            this.mailMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mailButton
            // 
            this.mailButton.Location = new System.Drawing.Point(96, 3);
            this.mailButton.Margin = new System.Windows.Forms.Padding(4);
            this.mailButton.Name = "mailButton";
            this.mailButton.Size = new System.Drawing.Size(80, 24);
            this.mailButton.TabIndex = 0;
            this.mailButton.Text = "メール";
            this.mailButton.UseVisualStyleBackColor = true;
            this.mailButton.Click += new System.EventHandler(this.mailButton_Click);
            // 
            // conditionButton
            // 
            this.conditionButton.Location = new System.Drawing.Point(4, 3);
            this.conditionButton.Margin = new System.Windows.Forms.Padding(5);
            this.conditionButton.Name = "conditionButton";
            this.conditionButton.Size = new System.Drawing.Size(50, 24);
            this.conditionButton.TabIndex = 0;
            this.conditionButton.Text = "条件";
            this.conditionButton.UseVisualStyleBackColor = true;
            this.conditionButton.Click += new System.EventHandler(this.conditionButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(184, 3);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 24);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.yetCheckBox);
            this.topPanel.Controls.Add(this.sendCheckBox);
            this.topPanel.Controls.Add(this.yoteiCheckBox);
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 3;
            // 
            // sendCheckBox
            // 
            this.sendCheckBox.AutoSize = true;
            this.sendCheckBox.Location = new System.Drawing.Point(376, 6);
            this.sendCheckBox.Name = "sendCheckBox";
            this.sendCheckBox.Size = new System.Drawing.Size(130, 19);
            this.sendCheckBox.TabIndex = 3;
            this.sendCheckBox.Text = "メール送付済のみ";
            this.sendCheckBox.UseVisualStyleBackColor = true;
            this.sendCheckBox.Visible = false;
            this.sendCheckBox.CheckedChanged += new System.EventHandler(this.sendCheckBox_CheckedChanged);
            // 
            // yoteiCheckBox
            // 
            this.yoteiCheckBox.AutoSize = true;
            this.yoteiCheckBox.Location = new System.Drawing.Point(225, 6);
            this.yoteiCheckBox.Name = "yoteiCheckBox";
            this.yoteiCheckBox.Size = new System.Drawing.Size(145, 19);
            this.yoteiCheckBox.TabIndex = 2;
            this.yoteiCheckBox.Text = "メール送付予定のみ";
            this.yoteiCheckBox.UseVisualStyleBackColor = true;
            this.yoteiCheckBox.Visible = false;
            this.yoteiCheckBox.CheckedChanged += new System.EventHandler(this.yoteiCheckBox_CheckedChanged);
            // 
            // conditionLabel
            // 
            this.conditionLabel.AutoSize = true;
            this.conditionLabel.Location = new System.Drawing.Point(56, 7);
            this.conditionLabel.Name = "conditionLabel";
            this.conditionLabel.Size = new System.Drawing.Size(0, 15);
            this.conditionLabel.TabIndex = 1;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.editButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.mailButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 444);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
            this.bottomPanel.TabIndex = 5;
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(8, 3);
            this.editButton.Margin = new System.Windows.Forms.Padding(4);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(80, 24);
            this.editButton.TabIndex = 4;
            this.editButton.Text = "編集";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // scrollWnd
            // 
            this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
            this.scrollWnd.DataSize = new System.Drawing.Size(100, 100);
            this.scrollWnd.DataUnitHeight = 16;
            this.scrollWnd.DataUnitWidth = 100;
            this.scrollWnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollWnd.FooterHeight = 0;
            this.scrollWnd.HeaderHeight = 20;
            this.scrollWnd.Location = new System.Drawing.Point(0, 30);
            this.scrollWnd.Margin = new System.Windows.Forms.Padding(5);
            this.scrollWnd.Name = "scrollWnd";
            this.scrollWnd.NameWidth = 200;
            this.scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.scrollWnd.SelectedColumnIndex = -1;
            this.scrollWnd.SelectedColumnRecord = null;
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.SelectedRowRecord = null;
            this.scrollWnd.Size = new System.Drawing.Size(1016, 414);
            this.scrollWnd.TabIndex = 4;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseClick);
            this.scrollWnd.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseDoubleClick);
            // 
            // editMenu
            // 
            this.editMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createPDFMenuItem,
            this.remakePDFMenuItem,
            this.deletePDFMenuItem,
            this.toolStripSeparator2,
            this.viewPDFMenuItem,
            this.toolStripSeparator3,
            this.checkThisMenuItem,
            this.checkAllMenuItem,
            this.checkSendMenuItem,
            this.toolStripSeparator1,
            this.uncheckThisMenuItem,
            this.uncheckAllMenuItem});
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new System.Drawing.Size(306, 220);
            // 
            // createPDFMenuItem
            // 
            this.createPDFMenuItem.Name = "createPDFMenuItem";
            this.createPDFMenuItem.Size = new System.Drawing.Size(305, 22);
            this.createPDFMenuItem.Text = "請求書PDFを作成";
            this.createPDFMenuItem.Click += new System.EventHandler(this.createPDFMenuItem_Click);
            // 
            // remakePDFMenuItem
            // 
            this.remakePDFMenuItem.Name = "remakePDFMenuItem";
            this.remakePDFMenuItem.Size = new System.Drawing.Size(305, 22);
            this.remakePDFMenuItem.Text = "この請求書PDFを再作成";
            this.remakePDFMenuItem.Click += new System.EventHandler(this.remakePDFMenuItem_Click);
            // 
            // deletePDFMenuItem
            // 
            this.deletePDFMenuItem.Name = "deletePDFMenuItem";
            this.deletePDFMenuItem.Size = new System.Drawing.Size(305, 22);
            this.deletePDFMenuItem.Text = "この請求書PDFを削除";
            this.deletePDFMenuItem.Click += new System.EventHandler(this.deletePDFMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(302, 6);
            // 
            // viewPDFMenuItem
            // 
            this.viewPDFMenuItem.Name = "viewPDFMenuItem";
            this.viewPDFMenuItem.Size = new System.Drawing.Size(305, 22);
            this.viewPDFMenuItem.Text = "この請求書を見る";
            this.viewPDFMenuItem.Click += new System.EventHandler(this.viewPDFMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(302, 6);
            // 
            // checkThisMenuItem
            // 
            this.checkThisMenuItem.Name = "checkThisMenuItem";
            this.checkThisMenuItem.Size = new System.Drawing.Size(305, 22);
            this.checkThisMenuItem.Text = "この請求書の送付予定にチェックする";
            this.checkThisMenuItem.Click += new System.EventHandler(this.checkThisMenuItem_Click);
            // 
            // checkAllMenuItem
            // 
            this.checkAllMenuItem.Name = "checkAllMenuItem";
            this.checkAllMenuItem.Size = new System.Drawing.Size(305, 22);
            this.checkAllMenuItem.Text = "全請求書の送付予定にチェックする";
            this.checkAllMenuItem.Click += new System.EventHandler(this.checkAllMenuItem_Click);
            // 
            // checkSendMenuItem
            // 
            this.checkSendMenuItem.Name = "checkSendMenuItem";
            this.checkSendMenuItem.Size = new System.Drawing.Size(305, 22);
            this.checkSendMenuItem.Text = "送付設定された請求書の送付予定にチェックする";
            this.checkSendMenuItem.Click += new System.EventHandler(this.checkSendMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(302, 6);
            // 
            // uncheckThisMenuItem
            // 
            this.uncheckThisMenuItem.Name = "uncheckThisMenuItem";
            this.uncheckThisMenuItem.Size = new System.Drawing.Size(305, 22);
            this.uncheckThisMenuItem.Text = "この請求書の送付予定チェックを外す";
            this.uncheckThisMenuItem.Click += new System.EventHandler(this.uncheckThisMenuItem_Click);
            // 
            // uncheckAllMenuItem
            // 
            this.uncheckAllMenuItem.Name = "uncheckAllMenuItem";
            this.uncheckAllMenuItem.Size = new System.Drawing.Size(305, 22);
            this.uncheckAllMenuItem.Text = "全請求書の送付予定チェックを外す";
            this.uncheckAllMenuItem.Click += new System.EventHandler(this.uncheckAllMenuItem_Click);
            // 
            // mailMenu
            // 
            this.mailMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendThisMenuItem,
            this.sendCheckedMenuItem});
            this.mailMenu.Name = "mailManu";
            this.mailMenu.Size = new System.Drawing.Size(284, 48);
            // 
            // sendThisMenuItem
            // 
            this.sendThisMenuItem.Name = "sendThisMenuItem";
            this.sendThisMenuItem.Size = new System.Drawing.Size(283, 22);
            this.sendThisMenuItem.Text = "この請求書をメールで送る";
            this.sendThisMenuItem.Click += new System.EventHandler(this.sendThisMenuItem_Click);
            // 
            // sendCheckedMenuItem
            // 
            this.sendCheckedMenuItem.Name = "sendCheckedMenuItem";
            this.sendCheckedMenuItem.Size = new System.Drawing.Size(283, 22);
            this.sendCheckedMenuItem.Text = "送付予定にチェックした請求書をメールで送る";
            this.sendCheckedMenuItem.Click += new System.EventHandler(this.sendCheckedMenuItem_Click);
            // 
            // yetCheckBox
            // 
            this.yetCheckBox.AutoSize = true;
            this.yetCheckBox.Location = new System.Drawing.Point(512, 6);
            this.yetCheckBox.Name = "yetCheckBox";
            this.yetCheckBox.Size = new System.Drawing.Size(130, 19);
            this.yetCheckBox.TabIndex = 5;
            this.yetCheckBox.Text = "メール未送付のみ";
            this.yetCheckBox.UseVisualStyleBackColor = true;
            this.yetCheckBox.Visible = false;
            this.yetCheckBox.CheckedChanged += new System.EventHandler(this.sendCheckBox_CheckedChanged);
            // 
            // Prg018Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 474);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Prg018Form";
            this.Text = "請求書PDF一覧";
            this.Shown += new System.EventHandler(this.Prg018Form_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.editMenu.ResumeLayout(false);
            this.mailMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// One record per listed PDF. fileName is the bare file name relative to folderName and
        /// includes any ※; send mirrors that prefix; yotei marks the record for the next batch
        /// send; error records that the last send failed.
        /// </summary>
        public class SYUKEIREC
        {
            public bool yotei = false;
            public bool send = false;
            public bool error = false;
            public string fileName = "";
            public string tskcod = "";
        }
        /// <summary>
        /// Every record found by the last scan, sorted by code; filtering leaves it unchanged.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        /// <summary>
        /// The filtered subset that is shown; scrollWnd row numbers index this list, and its
        /// entries are the same objects as in syukeiRecList.
        /// </summary>
        private List<SYUKEIREC> viewRecList = new List<SYUKEIREC>();
        /// <summary>
        /// Master lookup that supplies partner names and addresses, queried by tskkbn and code.
        /// </summary>
        private TorisakiMst torisakiMst = new TorisakiMst();
        private Panel topPanel;
        private ScrollWnd scrollWnd;
        private Button closeButton;
        private Panel bottomPanel;
        private Label conditionLabel;
        private Button editButton;
        private CheckBox sendCheckBox;
        private CheckBox yoteiCheckBox;
        private ContextMenuStrip editMenu;
        private ToolStripMenuItem createPDFMenuItem;
        private ToolStripMenuItem checkThisMenuItem;
        private ToolStripMenuItem checkAllMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem checkSendMenuItem;
        private ToolStripMenuItem uncheckAllMenuItem;
        private ToolStripMenuItem uncheckThisMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem remakePDFMenuItem;
        private ToolStripMenuItem deletePDFMenuItem;
        private ToolStripMenuItem viewPDFMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ContextMenuStrip mailMenu;
        private ToolStripMenuItem sendThisMenuItem;
        private ToolStripMenuItem sendCheckedMenuItem;
        private CheckBox yetCheckBox;
    }
}
