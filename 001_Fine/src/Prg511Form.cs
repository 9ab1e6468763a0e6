/*
 * Lets the user choose a delivery date, a trading-partner code and a branch code. It then loads
 * the matching Hanbai sales rows into syukeiRecList, shows them as label rows in a ScrollWnd grid,
 * and writes them to a quoted Shift_JIS CSV for a label program. Control runs as follows: Shown
 * opens the condition dialog, which sets nouhzk, trwmon and trwwek. Leaving the partner box sets
 * the tax flags zeinukiBaika and baikaHasu from the partner's remarks. Leaving or picking a branch
 * calls recalcButton_Click, which rebuilds the list through CreateSyukeiRecList. The grid and the
 * CSV both get their column strings from GetLabelItems, so they share one column order, and
 * syukeiNow stops a recalculation or branch step from starting while another is running.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using FenviVan;

namespace Fine
{
	public partial class Prg511Form : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button conditionButton;
		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Button recalcButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Button prevButton;
        private System.Windows.Forms.Button torisakiButton;
        private System.Windows.Forms.Label torisakiLabel;
        private FenviVan.MultiByteTextBox tsknamTextBox;
        private System.Windows.Forms.TextBox tskcodTextBox;
        private System.Windows.Forms.Button sitenButton;
        private System.Windows.Forms.Label sitenLabel;
        private FenviVan.MultiByteTextBox stnnamTextBox;
        private FenviVan.NumericTextBox stncodTextBox;
        private System.Windows.Forms.ContextMenuStrip printMenu;
        private System.Windows.Forms.ToolStripMenuItem printFunctionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printSitenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prinSyohinMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printThisKakuninhyoMenuItem;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.ToolStripMenuItem printAllKakuninhyoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printDenpyoMenuItem;

		/// <summary>
		/// 0 keeps rows in query order; 4 (/K1) or 5 (/K2) makes CreateSyukeiRecList replace
		/// kbncod1 with the product's class code and sort by it. GetLabelItems shows class 2 in the
		/// department column only when this is 5.
		/// </summary>
		private byte kubunID;
        /// <summary>
        /// Used as the partner kind for the IME mode, the condition date and every master lookup,
        /// while the Hanbai queries hard-code tskkbn = 1.
        /// </summary>
        private byte tskkbn = 1;
        /// <summary>
        /// 1 (/H1) takes the product master's shacod for the item-number column; any other value
        /// takes ashcod from the partner-specific product record.
        /// </summary>
        private int hinbanItem = 2;
        /// <summary>
        /// Empty means the CSV goes to Prg511.csv in the temp folder.
        /// </summary>
        private string dataFileFormat = "";
        /// <summary>
        /// Program started with the CSV path as its argument; empty means only a message is shown.
        /// </summary>
        private string execFileFormat = "";
        private Conditions conditions;
        /// <summary>
        /// nouhzk, trwmon and trwwek are copied from the conditions only when the condition dialog
        /// ends with OK; the queries use the date, and the label columns use all three.
        /// </summary>
        private DateTime nouhzk;
        private short trwmon;
        private byte trwwek;
		/// <summary>
		/// True when the partner's remarks contain "税抜売価"; the stored unit price is then treated as
		/// tax-exclusive and the tax-inclusive price is derived from it.
		/// </summary>
		private bool zeinukiBaika;
        /// <summary>
        /// 0 when the partner's remarks contain "消費税切捨", otherwise 2; passed as the rounding mode
        /// to MyApplication.Round and GetSyohizei.
        /// </summary>
        private byte baikaHasu;
        /// <summary>
        /// One element per grid row and per CSV line, in display order.
        /// </summary>
        private List<HANBAIREC> syukeiRecList = new List<HANBAIREC>();
        /// <summary>
        /// True while recalcButton_Click runs; recalcButton_Click, prevButton_Click and
        /// nextButton_Click return at once while it is set.
        /// </summary>
        private bool syukeiNow;
        private Font drawFont;
        private ScrollWndField scrollWndField;

        private KubunMst kubunMst = new KubunMst();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private SyohinMst syohinMst = new SyohinMst();
        private TokusyoMst tokusyoMst = new TokusyoMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();

		private System.ComponentModel.IContainer components;

		public Prg511Form(string[] args)
		{
			InitializeComponent();

			//引数による特別な動作
			kubunID = 0;					//処理区分
            hinbanItem = 2;
            dataFileFormat = "";
            execFileFormat = "";
            // Switches are matched case-insensitively, and a later switch overrides an earlier one
            // of the same kind; unknown arguments are ignored.
            foreach (string arg in args) {
                if (string.Compare(arg, "/K1", true) == 0)			kubunID = 4;					//処理区分を商品分類１にして再集計する
                if (string.Compare(arg, "/K2", true) == 0)			kubunID = 5;					//処理区分を商品分類２にして再集計する
                if (string.Compare(arg, "/H1", true) == 0)          hinbanItem = 1;
                // Substring(2) drops the two-character switch, so "/Dlabel{1}.csv" yields the
                // format "label{1}.csv".
                if (arg.StartsWith("/D", true, null))           dataFileFormat = arg.Substring(2);
                if (arg.StartsWith("/E", true, null))           execFileFormat = arg.Substring(2);
            }

            //取引先コードの入力モードを設定
            tskcodTextBox.ImeMode = (System.Windows.Forms.ImeMode)CompanySetting.tcdime[tskkbn];
            torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);

			//スクロールウインドウの作成
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック",11f,System.Drawing.GraphicsUnit.Point));
            Graphics g = scrollWnd.CreateGraphics();
            // The width of "MM" minus that of "M" cancels the padding MeasureString adds around a
            // string and leaves one half-width character's advance, e.g. 21 − 13 = 8.
            int nameWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;				//半角１文字分
			// Row height is 1.4 times the text height plus 1 with integer division, e.g. 15 * 14 /
			// 10 + 1 = 22.
			int nameHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
			scrollWndField = new ScrollWndField(nameWidth, nameHeight);

            // Title fields and data fields are added in the same order, so DataFields index k, its
            // title, and element k of GetLabelItems describe one column. The last, zero-width
            // column is widened to the window's right edge by the draw handlers.
            scrollWndField.AddNameTitleField("H" , 0 , 0 , 1 , 1 , 0.1, 0.0, 0.1, 0.0, "", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 6 , 1 , 0.1, 0.0, 0.1, 0.0, "枚数", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 5 , 1 , 0.1, 0.0, 0.1, 0.0, "部門", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 11 , 1 , 0.1, 0.0, 0.1, 0.0, "品番", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 33 , 1 , 0.1, 0.0, 0.1, 0.0, "品名", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 14 , 1 , 0.1, 0.0, 0.1, 0.0, "JANコード", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 9 , 1 , 0.1, 0.0, 0.1, 0.0, "本体価格", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 9 , 1 , 0.1, 0.0, 0.1, 0.0, "税込価格", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 5 , 1 , 0.1, 0.0, 0.1, 0.0, "季節", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 5 , 1 , 0.1, 0.0, 0.1, 0.0, "年月", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 5 , 1 , 0.1, 0.0, 0.1, 0.0, "週", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 5 , 1 , 0.1, 0.0, 0.1, 0.0, "条件", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 17 , 1 , 0.1, 0.0, 0.1, 0.0, "カラー", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 17 , 1 , 0.1, 0.0, 0.1, 0.0, "サイズ", true);
            scrollWndField.AddDataTitleField("H" , 0 , 0 , 0 , 1 , 0.1, 0.0, 0.1, 0.0, "", true);
            // The single name column is drawn only as a background cell, with no text.
            scrollWndField.AddNameField("H" , 0 , 0 , 1 , 1 , 0.1, 0.0, 0.1, 0.0, "", true);
            scrollWndField.AddDataField("H" , 0 , 0 , 6, 1 , 0.1, 0.0, 0.1, 0.0, "枚数", true);
            scrollWndField.AddDataField("H" , 0 , 0 , 5 , 1 , 0.1, 0.0, 0.1, 0.0, "部門", true);
            scrollWndField.AddDataField("H" , 0 , 0 , 11 , 1 , 0.1, 0.0, 0.1, 0.0, "品番", true);
            scrollWndField.AddDataField("H" , 0 , 0 , 33 , 1 , 0.1, 0.0, 0.1, 0.0, "品名", true);
            scrollWndField.AddDataField("H" , 0 , 0 , 14 , 1 , 0.1, 0.0, 0.1, 0.0, "JANコード", true);
            scrollWndField.AddDataField("H" , 0 , 0 , 9 , 1 , 0.1, 0.0, 0.1, 0.0, "本体価格", true);
            scrollWndField.AddDataField("H" , 0 , 0 , 9 , 1 , 0.1, 0.0, 0.1, 0.0, "税込価格", true);
            scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.1, 0.0, 0.1, 0.0, "季節", true);
            scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.1, 0.0, 0.1, 0.0, "年月", true);
            scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.1, 0.0, 0.1, 0.0, "週", true);
            scrollWndField.AddDataField("H" , 0 , 0 , 5 , 1 , 0.1, 0.0, 0.1, 0.0, "条件", true);
            scrollWndField.AddDataField("H" , 0 , 0 , 17 , 1 , 0.1, 0.0, 0.1, 0.0, "カラー", true);
            scrollWndField.AddDataField("H" , 0 , 0 , 17 , 1 , 0.1, 0.0, 0.1, 0.0, "サイズ", true);
            scrollWndField.AddDataField("H" , 0 , 0 , 0 , 1 , 0.1, 0.0, 0.1, 0.0, "", true);

			// NameWidth and DataWidth are read below, so the layout must be recalculated first.
			scrollWndField.RecalcLayout();

            scrollWnd.HeaderHeight = nameHeight;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = nameWidth;
			scrollWnd.DataUnitHeight = nameHeight;
			// The width in units is the ceiling of DataWidth / DataUnitWidth, e.g. (1201 − 1) / 8
			// + 1 = 151. The row count starts at 0 until a list is built.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth-1) / scrollWnd.DataUnitWidth + 1 , 0);
		}

        private void Prg087Form_Shown(object sender, EventArgs e)
        {
			// Passing this as sender marks the startup call, so cancelling the first condition
			// dialog closes the form.
			conditionButton_Click(this,null);
		}
		
		/// <summary>
		/// Shows a display-mode dialog with a date pane and a price-card pane; on OK it saves the
		/// panes into MyApplication.Conditions and works from the clone taken here.
		/// </summary>
		private void conditionButton_Click(object sender, System.EventArgs e)
		{
			//納品日の入力
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			conditionWnd.AddPane(new ConditionPaneHizuke(tskkbn,4));
			conditionWnd.AddPane(new ConditionPanePriceCard());
            ConditionDialog conditionDialog = new ConditionDialog(this.Text + "の条件設定" , conditionWnd);
			if (conditionDialog.ShowDialog() == DialogResult.OK)
			{
				conditionWnd.SaveConditions();
				conditions = MyApplication.Conditions.Clone();

				// Index 4 matches the second argument given to ConditionPaneHizuke above.
				nouhzk = conditions.hizuke[tskkbn, 4];
                trwmon = conditions.trwmon;
                trwwek = conditions.trwwek;

				conditionLabel.Text = string.Format("納品日 {0}" , MyApplication.GetDateString(nouhzk, null));

				// Clearing partner, branch and grid keeps rows from an earlier date from staying
				// on screen under the new date.
				ClearScreen(true);
				tskcodTextBox.Focus();
			}
			else
			{
				//起動時の条件入力をキャンセルしたときはCloseする
				if (sender == this)
				Close();
			}
		}

		private void Prg087Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter in either code box moves focus forward like Tab, which fires that box's Leave
			// handler; KeyPreview lets the form see the key first.
			if (e.KeyChar == '\r')
			{
				if (tskcodTextBox.Focused || stncodTextBox.Focused)
				{
					SelectNextControl(ActiveControl , true , true , true , true);
					e.Handled = true;
				}
			}
		}

        private void tskcodTextBox_Leave(object sender, System.EventArgs e)
        {
            //フォーカスが変わらないとき
            if (tskcodTextBox.Tag != null && ((string)tskcodTextBox.Tag == tskcodTextBox.Text)) return;
            tskcodTextBox.Tag = tskcodTextBox.Text;

            tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn , tskcodTextBox.Text.Trim());
            TORISAKIREC record = new TORISAKIREC();
            torisakiMst.GetRecord(record , tskkbn, tskcodTextBox.Text.Trim());
            // The same two remark tests appear in torisakiButton_Click, and the two must stay in
            // step.
            zeinukiBaika = (record.biko.IndexOf("税抜売価") >= 0);
            baikaHasu = (byte)(record.biko.IndexOf("消費税切捨") >= 0 ? 0 : 2);
			// Branch codes belong to a partner, so a new partner clears the branch and the grid.
			ClearScreen(false);
        }

        private void torisakiButton_Click(object sender, EventArgs e)
        {
            TorisakiForm form = new TorisakiForm(tskkbn , true);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Tag is set to the picked code so the next Leave of the code box sees no change
                // and does not repeat the lookup.
                tskcodTextBox.Tag = form.SelectedRecord.tskcod;
                tskcodTextBox.Text = form.SelectedRecord.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(form.SelectedRecord);
                zeinukiBaika = (form.SelectedRecord.biko.IndexOf("税抜売価") >= 0);
                baikaHasu = (byte)(form.SelectedRecord.biko.IndexOf("消費税切捨") >= 0 ? 0 : 2);
                ClearScreen(false);
			}
        }

        private void stncodTextBox_Leave(object sender, System.EventArgs e)
        {
			//フォーカスが変わらないとき
			if (stncodTextBox.Tag != null && (short)stncodTextBox.Tag == (short)stncodTextBox.Value) return;
			stncodTextBox.Tag = (short)stncodTextBox.Value;
			
			stnnamTextBox.Text = sitenMst.GetShortName(tskkbn , tskcodTextBox.Text.Trim() , (short)stncodTextBox.Value);
			recalcButton_Click(this , EventArgs.Empty);
        }

        private void sitenButton_Click(object sender, EventArgs e)
        {
            SitenSelectDialog dialog = new SitenSelectDialog(tskkbn, tskcodTextBox.Text.Trim());
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Tag is set before Value so the next Leave of the box does not recalculate again.
                stncodTextBox.Tag = dialog.SelectedRecord.stncod;
                stncodTextBox.Value = dialog.SelectedRecord.stncod;
				stnnamTextBox.Text = sitenMst.GetShortName(dialog.SelectedRecord);
				recalcButton_Click(this , EventArgs.Empty);
			}
		}

        private void prevButton_Click(object sender, System.EventArgs e)
        {
			//集計中は動作しない
			if (syukeiNow) return;

			// With no branch entered, the query takes the highest branch for the partner and date;
			// otherwise it takes the highest branch below the current one. For example, with
			// branches 3, 7 and 12, going back from 7 gives 3, and from 0 gives 12.
			if (stncodTextBox.Value == 0)
			{
				hanbaiDat.OpenSqlDataReader(string.Format("select top 1 * from Hanbai where tskkbn = 1 and (trdkbn = 1 or trdkbn = 2) and trdtyp = 0 and tskcod = '{0}' and nouhzk = '{1}' and noukbn <> 2 and meikbn = 0 and shncod <> '' order by stncod desc" ,
                                                   tskcodTextBox.Text.Trim().Replace("'", "''") , nouhzk.ToShortDateString()));
			}
			else
			{
                hanbaiDat.OpenSqlDataReader(string.Format("select top 1 * from Hanbai where tskkbn = 1 and (trdkbn = 1 or trdkbn = 2) and trdtyp = 0 and tskcod = '{0}' and stncod < '{1}' and nouhzk = '{2}' and noukbn <> 2 and meikbn = 0 and shncod <> '' order by stncod desc" ,
													tskcodTextBox.Text.Trim().Replace("'", "''") , (short)stncodTextBox.Value , nouhzk.ToShortDateString()));
			}
			HANBAIREC record = new HANBAIREC();
			bool found = hanbaiDat.ReadSqlDataReader(record);
			// The reader is closed before recalcButton_Click opens its own query on the same
			// hanbaiDat. When no row is found, the current branch and grid stay as they are.
			hanbaiDat.CloseSqlDataReader();
			if (found)
			{
				stncodTextBox.Tag = record.stncod;
				stncodTextBox.Value = record.stncod;
				stnnamTextBox.Text = sitenMst.GetShortName(tskkbn , record.tskcod, record.stncod);
				recalcButton_Click(this , EventArgs.Empty);
			}
        }

        private void nextButton_Click(object sender, System.EventArgs e)
        {
			//集計中は動作しない
			if (syukeiNow) return;

			// Takes the lowest branch above the current one. With branches 3, 7 and 12, going
			// forward from 7 gives 12, and from 0 gives 3.
			hanbaiDat.OpenSqlDataReader(string.Format("select top 1 * from Hanbai where tskkbn = 1 and (trdkbn = 1 or trdkbn = 2) and trdtyp = 0 and tskcod = '{0}' and stncod > '{1}' and nouhzk = '{2}' and noukbn <> 2 and meikbn = 0 and shncod <> '' order by stncod",
												tskcodTextBox.Text.Trim().Replace("'", "''") , (short)stncodTextBox.Value , nouhzk.ToShortDateString()));
			HANBAIREC record = new HANBAIREC();
			bool found = hanbaiDat.ReadSqlDataReader(record);
			hanbaiDat.CloseSqlDataReader();
			if (found)
			{
				stncodTextBox.Tag = record.stncod;
				stncodTextBox.Value = record.stncod;
				stnnamTextBox.Text = sitenMst.GetShortName(tskkbn , record.tskcod, record.stncod);
				recalcButton_Click(this , EventArgs.Empty);
			}
        }

        private void recalcButton_Click(object sender, EventArgs e)
        {
			//集計中は動作しない
			if (syukeiNow) return;
			syukeiNow = true;

			//ボタンをすべて操作不能にする
			foreach (Control control in Controls)
			{
				if (control is Button) control.Enabled = false;
			}

			// An empty partner name or branch 0 leaves nothing to query, so the grid is emptied
			// instead of querying.
			if (tsknamTextBox.Text == string.Empty || stncodTextBox.Value == 0)
			{
                syukeiRecList.Clear();
			}
			else
			{
				// If the progress dialog is cancelled, the list comes back empty and the grid
				// below shows no rows.
				CreateSyukeiRecList(true);
			}

			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0,0);
			// One grid row per list element; the width set in the constructor is kept.
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width , syukeiRecList.Count);
			scrollWnd.Invalidate();

			syukeiNow = false;

			//ボタンをすべて操作可能にする
			foreach (Control control in Controls)
			{
				if (control is Button) control.Enabled = true;
			}
        }

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Draws the corner cell above the name column from the name title fields.
		/// </summary>
		private void scrollWnd_DrawHeaderName(object sender, FenviVan.ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields)
			{
				if (fieldInfo.Visible)
				{
					scrollWnd.DrawFrame(e.Graphics , fieldInfo.FrameRect , MyApplication.TitleBackBrush , null , 0);
					scrollWnd.DrawText (e.Graphics , fieldInfo.Text , drawFont , MyApplication.TitleTextBrush , fieldInfo.TextRect ,
						                StringAlignment.Center , StringAlignment.Center , true);
				}
			}
		}

		private void scrollWnd_DrawHeader(object sender, FenviVan.ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields)
			{
				if (fieldInfo.Visible)
				{
					Rectangle frameRect = fieldInfo.FrameRect , textRect = fieldInfo.TextRect;
					frameRect.X += e.Offset.X;
					textRect.X += e.Offset.X;
					// A zero-width frame is stretched to the window's right edge; for example,
					// Left 900 in a window 1016 wide gives width 116.
					if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) frameRect.Width = scrollWnd.Width - frameRect.Left;
					scrollWnd.DrawFrame(e.Graphics , frameRect , MyApplication.TitleBackBrush , null , 0);
					scrollWnd.DrawText (e.Graphics , fieldInfo.Text , drawFont , MyApplication.TitleTextBrush , textRect ,
						                StringAlignment.Center , StringAlignment.Center , true);
				}
			}
		}

		/// <summary>
		/// Draws only background cells, highlighting the selected row; drawY starts at the first
		/// visible row and moves down one row height per row.
		/// </summary>
		private void scrollWnd_DrawDataName(object sender, FenviVan.ScrollWndEventArgs e)
		{
            int drawY = e.DrawRect.Y;
			for (int rowIndex = e.DrawRange.Top ; rowIndex < e.DrawRange.Bottom ; rowIndex++)
			{
				Brush bgBrush = (rowIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush);
				
				for (int colIndex = 0 ; colIndex < scrollWndField.NameFields.Count ; colIndex++)
				{
					ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[colIndex];
					if (fieldInfo.Visible)
					{
						Rectangle frameRect = fieldInfo.FrameRect , textRect = fieldInfo.TextRect;
						frameRect.Y += drawY;
						textRect.Y += drawY;
						scrollWnd.DrawFrame(e.Graphics , frameRect , bgBrush , null , 0);
					}
				}
				drawY += e.DrawRect.Height;
			}
		}

		private void scrollWnd_DrawData(object sender, FenviVan.ScrollWndEventArgs e)
		{
			int drawY = e.DrawRect.Y;
			for (int rowIndex = e.DrawRange.Top ; rowIndex < e.DrawRange.Bottom ; rowIndex++)
			{
				Brush bgBrush = (rowIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush);
				Brush textBrush = (rowIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush);
				// Rows past the end of the list still get frames but no text.
				string[] labelItems = (rowIndex < syukeiRecList.Count ? GetLabelItems(syukeiRecList[rowIndex]) : null);

				for (int colIndex = 0 ; colIndex < scrollWndField.DataFields.Count ; colIndex++)
				{
					ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[colIndex];
					if (fieldInfo.Visible)
					{
						Rectangle frameRect = fieldInfo.FrameRect , textRect = fieldInfo.TextRect;
						frameRect.X += e.Offset.X;
						frameRect.Y += drawY;
						textRect.X += e.Offset.X;
						textRect.Y += drawY;
						if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) frameRect.Width = scrollWnd.Width - frameRect.Left;
						scrollWnd.DrawFrame(e.Graphics , frameRect , bgBrush , null , 0);

						if (labelItems != null && colIndex < labelItems.Length)
						{
							// 枚数・部門・価格・年月・週は右寄せ
							bool number = colIndex <= 1 || colIndex == 5 || colIndex == 6 || colIndex == 8 || colIndex == 9;
							scrollWnd.DrawText(e.Graphics , labelItems[colIndex] , drawFont , textBrush , textRect ,
											   number ? StringAlignment.Far : StringAlignment.Near , StringAlignment.Center , false);
						}
					}
				}
				drawY += e.DrawRect.Height;
			}
		}

		//ラベルデータを出力して印刷する
		private void printButton_Click(object sender, EventArgs e)
		{
			// With no rows, no file is written and no program is started.
			if (syukeiRecList.Count == 0) return;

			// /D のファイル名は {0} に納品日、{1} に取引先コード、{2} に支店コードが入ります。
			// 指定がなければ一時フォルダに作ります。
			string dataFile = dataFileFormat != "" ?
				string.Format(dataFileFormat , nouhzk , tskcodTextBox.Text.Trim() , (short)stncodTextBox.Value) :
				Path.Combine(Path.GetTempPath() , "Prg511.csv");
			// The file is overwritten, not appended.
			using (StreamWriter writer = new StreamWriter(dataFile , false , Encoding.GetEncoding("Shift_JIS")))
			{
				foreach (HANBAIREC record in syukeiRecList)
				{
					// One CSV line per record; each field is quoted and embedded quotes are
					// doubled, so 12"A becomes "12""A".
					writer.WriteLine(string.Join("," , Array.ConvertAll(GetLabelItems(record) , item => "\"" + item.Replace("\"" , "\"\"") + "\"")));
				}
			}

			// /E のラベル発行プログラムにデータファイルを渡して印刷する
			if (execFileFormat != "")
			{
				// The path is quoted so a path with spaces arrives as one argument.
				Process.Start(execFileFormat , "\"" + dataFile + "\"");
			}
			else
			{
				ApplicationMessage.ShowInfomation(dataFile + " にラベルデータを出力しました。");
			}
		}

		/// <summary>
		/// 明細1行分の値札ラベルの項目を、スクロールウインドウの列(枚数, 部門, 品番, 品名, JANコード,
		/// 本体価格, 税込価格, 季節, 年月, 週, 条件, カラー, サイズ)の順に返します。
		/// 部門は商品分類(/K2 なら分類2)、品番は商品の品番(/H1)か取引先別商品の相手先コード、
		/// カラー・サイズは取引先別商品のオプション1・2、年月・週は条件の値札月・週です。
		/// 季節と条件は元になるデータがないので空です。
		/// 売価は取引先が税抜売価なら本体価格、そうでなければ税込価格で、もう一方は
		/// 消費税(baikaHasu で端数処理)から求めます。
		/// </summary>
		private string[] GetLabelItems(HANBAIREC record)
		{
			SYOHINREC syohinRecord = new SYOHINREC();
			syohinMst.GetRecord(syohinRecord , record.shncod);
			TOKUSYOREC tokusyoRecord = new TOKUSYOREC();
			tokusyoMst.GetRecord(tokusyoRecord , tskkbn , record.tskcod , record.shncod);

			// The stored unit price is rounded once with the partner's mode and is then used for
			// both price columns.
			int baika = MyApplication.Round(record.btanka , baikaHasu);
			// If GetSyohizei returns 100 for a tax-inclusive 1100, hontai is 1000 and zeikomi
			// stays 1100. The fourth argument is 1 when removing tax from an inclusive price and 0
			// when adding tax to an exclusive one.
			int hontai = zeinukiBaika ? baika : baika - MyApplication.GetSyohizei(baika , record.szekbn , nouhzk , 1 , baikaHasu);
			int zeikomi = zeinukiBaika ? baika + MyApplication.GetSyohizei(baika , record.szekbn , nouhzk , 0 , baikaHasu) : baika;
			// The "#" format prints an empty string for 0, so a zero class code, month or week
			// shows blank, while a zero quantity prints "0" through the "0" format.
			return new string[] {
				record.suryo.ToString("0") ,
				(kubunID == 5 ? syohinRecord.kbncod2 : syohinRecord.kbncod1).ToString("#") ,
				hinbanItem == 1 ? syohinRecord.shacod : tokusyoRecord.ashcod ,
				record.shnnam ,
				record.shncod ,
				hontai.ToString() ,
				zeikomi.ToString() ,
				"" ,
				trwmon.ToString("#") ,
				trwwek.ToString("#") ,
				"" ,
				tokusyoRecord.option1 ,
				tokusyoRecord.option2 };
		}

		//入力デフォルトに戻す
		private void ClearScreen(bool all)
		{
			// Clearing Tag as well as the text forces the next Leave to look the code up again,
			// even when the same code is typed.
			if (all)
			{
				tskcodTextBox.Tag = null;
				tskcodTextBox.Text = "";
				tsknamTextBox.Text = "";
			}
			stncodTextBox.Tag = null;
			// Both Value and Text are reset so the box shows empty rather than a formatted zero.
			stncodTextBox.Value = 0;stncodTextBox.Text = "";
			stnnamTextBox.Text = "";

			// Deselects, scrolls to the top and sets the row count to 0, keeping the width.
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0,0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width , 0);
			scrollWnd.Invalidate();
		}

        //集計レコードリストの作成
        private bool CreateSyukeiRecList(bool showProgress)
        {
            // The list is rebuilt from scratch on every call.
            syukeiRecList.Clear();

            //売上データのレコードリストを作る
            string sqlCommand = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = 1 and trdtyp = 0 and tskcod = '{0}' and stncod = {1} and nouhzk = '{2}' and noukbn <> 2 and meikbn = 0 and shncod <> '' and suryo != 0 order by inphzk, grpnum, inpnum, linnum",
                                              tskcodTextBox.Text.Trim().Replace("'", "''") , (short)stncodTextBox.Value , nouhzk.ToShortDateString());
            // Rows with trdkbn 1 are read first; rows with trdkbn 2 are read only when there are
            // none, so one branch's list never mixes the two. Zero-quantity rows are excluded.
            hanbaiDat.OpenSqlDataReader(sqlCommand);
            if (hanbaiDat.SqlDataReaderHasRows == false)
            {
                hanbaiDat.CloseSqlDataReader();
                sqlCommand = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 and tskcod = '{0}'  and stncod = {1} and nouhzk = '{2}' and noukbn <> 2 and meikbn = 0 and shncod <> ''  and suryo != 0 order by inphzk, grpnum, inpnum, linnum" ,
                                           tskcodTextBox.Text.Trim().Replace("'", "''") , (short)stncodTextBox.Value , nouhzk.ToShortDateString());
                hanbaiDat.OpenSqlDataReader(sqlCommand);
                if (hanbaiDat.SqlDataReaderHasRows == false)
                {
                    hanbaiDat.CloseSqlDataReader();
                    // Returns true with an empty list when neither query finds rows.
                    return true;
                }
            }

			//進捗プログレスダイアログを表示する
			ProgressDialog dialog = null;
			if (showProgress)
			{
				// sqlCommand holds whichever query is open, so the progress total counts the same
				// rows the reader returns.
				dialog = new ProgressDialog(Text , 0 , MdoTable.GetSelRecordCount(sqlCommand));
				dialog.UpperMessage = "表示するデータを集計中です...";
				dialog.CancelButtonEnabled = true;
				dialog.Start();
			}

			//該当レコードのレコードリストを集計する
            SYOHINREC syohinRecord = new SYOHINREC();
            HANBAIREC record = new HANBAIREC();
            // The reader fills the same record object on each pass, so every stored row is a
            // Clone.
            while (hanbaiDat.ReadSqlDataReader(record))
            {
                //何も変更されなかったときはそのままコピー
                if (kubunID == 0)
                {
                    syukeiRecList.Add((HANBAIREC)record.Clone());
                }
                else
                {
					//商品マスターから分類コードを取得する
					syohinMst.GetRecord(syohinRecord , record.shncod);
                    // The stored copy's kbncod1 is overwritten with the chosen class code, which
                    // becomes the sort key below.
                    record.kbncod1 = (kubunID == 4 ? syohinRecord.kbncod1 : syohinRecord.kbncod2);

                    //処理区分の順番に並び変える
                    int syukeiRecIndex;
                    // Insertion sort: the row goes before the first element with a larger key, so
                    // equal keys keep reading order. For example, a new 3 in [1,3,3,5] lands at
                    // index 3.
                    for (syukeiRecIndex = 0 ; syukeiRecIndex < syukeiRecList.Count ; syukeiRecIndex++)
                    {
                        if (record.kbncod1 < syukeiRecList[syukeiRecIndex].kbncod1) break;
                    }
                    syukeiRecList.Insert(syukeiRecIndex , (HANBAIREC)record.Clone());
                }

                //プログレスダイアログの進捗表示
				if (showProgress)
				{
					// Cancelling empties the list, closes the reader and the dialog, and returns
					// false.
					dialog.Value++;
					if (dialog.CancelButtonClicked)
					{
						syukeiRecList.Clear();
						hanbaiDat.CloseSqlDataReader();
						dialog.Close();
						return false;
					}
				}
            }
            hanbaiDat.CloseSqlDataReader();

			// dialog is created only when showProgress is true, which is why closing it is guarded
			// the same way.
			if (showProgress) dialog.Close();
			return true;
        }

		//Visual Studio .NET で生成されたコード
		protected override void Dispose( bool disposing )
		{
			// components holds the context menu, which is disposed with the form.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// Builds the top panel with the date, partner and branch inputs and the bottom panel with
		/// recalculate, print and close. It routes double-clicks on the two code boxes to their
		/// pickers and Leave to the lookup handlers, and sets KeyPreview so Enter reaches
		/// Prg087Form_KeyPress.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.sitenButton = new System.Windows.Forms.Button();
            this.sitenLabel = new System.Windows.Forms.Label();
            this.stnnamTextBox = new FenviVan.MultiByteTextBox();
            this.stncodTextBox = new FenviVan.NumericTextBox();
            this.nextButton = new System.Windows.Forms.Button();
            this.prevButton = new System.Windows.Forms.Button();
            this.torisakiButton = new System.Windows.Forms.Button();
            this.torisakiLabel = new System.Windows.Forms.Label();
            this.tsknamTextBox = new FenviVan.MultiByteTextBox();
            this.tskcodTextBox = new System.Windows.Forms.TextBox();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.printButton = new System.Windows.Forms.Button();
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printFunctionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printSitenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prinSyohinMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printThisKakuninhyoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printAllKakuninhyoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDenpyoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.printMenu.SuspendLayout();
            this.SuspendLayout();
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
            this.topPanel.Controls.Add(this.sitenButton);
            this.topPanel.Controls.Add(this.sitenLabel);
            this.topPanel.Controls.Add(this.stnnamTextBox);
            this.topPanel.Controls.Add(this.stncodTextBox);
            this.topPanel.Controls.Add(this.nextButton);
            this.topPanel.Controls.Add(this.prevButton);
            this.topPanel.Controls.Add(this.torisakiButton);
            this.topPanel.Controls.Add(this.torisakiLabel);
            this.topPanel.Controls.Add(this.tsknamTextBox);
            this.topPanel.Controls.Add(this.tskcodTextBox);
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 0;
            // 
            // sitenButton
            // 
            this.sitenButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sitenButton.Location = new System.Drawing.Point(946, 4);
            this.sitenButton.Name = "sitenButton";
            this.sitenButton.Size = new System.Drawing.Size(22, 22);
            this.sitenButton.TabIndex = 9;
            this.sitenButton.Text = "...";
            this.sitenButton.UseVisualStyleBackColor = true;
            this.sitenButton.Click += new System.EventHandler(this.sitenButton_Click);
            // 
            // sitenLabel
            // 
            this.sitenLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sitenLabel.AutoSize = true;
            this.sitenLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sitenLabel.Location = new System.Drawing.Point(795, 8);
            this.sitenLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.sitenLabel.Name = "sitenLabel";
            this.sitenLabel.Size = new System.Drawing.Size(37, 15);
            this.sitenLabel.TabIndex = 6;
            this.sitenLabel.Text = "支店";
            // 
            // stnnamTextBox
            // 
            this.stnnamTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.stnnamTextBox.Location = new System.Drawing.Point(876, 4);
            this.stnnamTextBox.MaxLength = 8;
            this.stnnamTextBox.Name = "stnnamTextBox";
            this.stnnamTextBox.ReadOnly = true;
            this.stnnamTextBox.Size = new System.Drawing.Size(70, 22);
            this.stnnamTextBox.TabIndex = 8;
            // 
            // stncodTextBox
            // 
            this.stncodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stncodTextBox.Format = "####";
            this.stncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.stncodTextBox.Location = new System.Drawing.Point(836, 4);
            this.stncodTextBox.MaxLength = 4;
            this.stncodTextBox.Name = "stncodTextBox";
            this.stncodTextBox.Sign = false;
            this.stncodTextBox.Size = new System.Drawing.Size(40, 22);
            this.stncodTextBox.TabIndex = 7;
            this.stncodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stncodTextBox.Value = 0;
            this.stncodTextBox.DoubleClick += new System.EventHandler(this.sitenButton_Click);
            this.stncodTextBox.Leave += new System.EventHandler(this.stncodTextBox_Leave);
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nextButton.Location = new System.Drawing.Point(990, 4);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(22, 22);
            this.nextButton.TabIndex = 11;
            this.nextButton.TabStop = false;
            this.nextButton.Text = "▼";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // prevButton
            // 
            this.prevButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prevButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.prevButton.Location = new System.Drawing.Point(968, 4);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(22, 22);
            this.prevButton.TabIndex = 10;
            this.prevButton.TabStop = false;
            this.prevButton.Text = "▲";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // torisakiButton
            // 
            this.torisakiButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.torisakiButton.Location = new System.Drawing.Point(767, 4);
            this.torisakiButton.Name = "torisakiButton";
            this.torisakiButton.Size = new System.Drawing.Size(22, 22);
            this.torisakiButton.TabIndex = 5;
            this.torisakiButton.TabStop = false;
            this.torisakiButton.Text = "...";
            this.torisakiButton.UseVisualStyleBackColor = true;
            this.torisakiButton.Click += new System.EventHandler(this.torisakiButton_Click);
            // 
            // torisakiLabel
            // 
            this.torisakiLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.torisakiLabel.AutoSize = true;
            this.torisakiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.torisakiLabel.Location = new System.Drawing.Point(442, 8);
            this.torisakiLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.torisakiLabel.Name = "torisakiLabel";
            this.torisakiLabel.Size = new System.Drawing.Size(52, 15);
            this.torisakiLabel.TabIndex = 2;
            this.torisakiLabel.Text = "取引先";
            // 
            // tsknamTextBox
            // 
            this.tsknamTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tsknamTextBox.Location = new System.Drawing.Point(567, 4);
            this.tsknamTextBox.MaxLength = 40;
            this.tsknamTextBox.Name = "tsknamTextBox";
            this.tsknamTextBox.ReadOnly = true;
            this.tsknamTextBox.Size = new System.Drawing.Size(200, 22);
            this.tsknamTextBox.TabIndex = 4;
            this.tsknamTextBox.TabStop = false;
            // 
            // tskcodTextBox
            // 
            this.tskcodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tskcodTextBox.Location = new System.Drawing.Point(498, 4);
            this.tskcodTextBox.MaxLength = 8;
            this.tskcodTextBox.Name = "tskcodTextBox";
            this.tskcodTextBox.Size = new System.Drawing.Size(69, 22);
            this.tskcodTextBox.TabIndex = 3;
            this.tskcodTextBox.DoubleClick += new System.EventHandler(this.torisakiButton_Click);
            this.tskcodTextBox.Leave += new System.EventHandler(this.tskcodTextBox_Leave);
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
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Controls.Add(this.recalcButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 444);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
            this.bottomPanel.TabIndex = 2;
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(96, 3);
            this.printButton.Margin = new System.Windows.Forms.Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(80, 24);
            this.printButton.TabIndex = 3;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // recalcButton
            // 
            this.recalcButton.Location = new System.Drawing.Point(8, 3);
            this.recalcButton.Margin = new System.Windows.Forms.Padding(4);
            this.recalcButton.Name = "recalcButton";
            this.recalcButton.Size = new System.Drawing.Size(80, 24);
            this.recalcButton.TabIndex = 0;
            this.recalcButton.Text = "再計算";
            this.recalcButton.UseVisualStyleBackColor = true;
            this.recalcButton.Click += new System.EventHandler(this.recalcButton_Click);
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
            this.scrollWnd.TabIndex = 1;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            // 
            // printMenu
            // 
            this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printFunctionMenuItem,
            this.printSitenMenuItem,
            this.prinSyohinMenuItem,
            this.toolStripSeparator1,
            this.printThisKakuninhyoMenuItem,
            this.printAllKakuninhyoMenuItem,
            this.printDenpyoMenuItem});
            this.printMenu.Name = "printMenu";
            this.printMenu.Size = new System.Drawing.Size(207, 142);
            // 
            // printFunctionMenuItem
            // 
            this.printFunctionMenuItem.Name = "printFunctionMenuItem";
            this.printFunctionMenuItem.Size = new System.Drawing.Size(206, 22);
            this.printFunctionMenuItem.Text = "機能一覧";
            // 
            // printSitenMenuItem
            // 
            this.printSitenMenuItem.Name = "printSitenMenuItem";
            this.printSitenMenuItem.Size = new System.Drawing.Size(206, 22);
            this.printSitenMenuItem.Text = "支店一覧";
            // 
            // prinSyohinMenuItem
            // 
            this.prinSyohinMenuItem.Name = "prinSyohinMenuItem";
            this.prinSyohinMenuItem.Size = new System.Drawing.Size(206, 22);
            this.prinSyohinMenuItem.Text = "商品一覧";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(203, 6);
            // 
            // printThisKakuninhyoMenuItem
            // 
            this.printThisKakuninhyoMenuItem.Name = "printThisKakuninhyoMenuItem";
            this.printThisKakuninhyoMenuItem.Size = new System.Drawing.Size(206, 22);
            this.printThisKakuninhyoMenuItem.Text = "未出荷確認表(この支店)";
            // 
            // printAllKakuninhyoMenuItem
            // 
            this.printAllKakuninhyoMenuItem.Name = "printAllKakuninhyoMenuItem";
            this.printAllKakuninhyoMenuItem.Size = new System.Drawing.Size(206, 22);
            this.printAllKakuninhyoMenuItem.Text = "未出荷確認表(全支店)";
            // 
            // printDenpyoMenuItem
            // 
            this.printDenpyoMenuItem.Name = "printDenpyoMenuItem";
            this.printDenpyoMenuItem.Size = new System.Drawing.Size(206, 22);
            this.printDenpyoMenuItem.Text = "売上伝票(この支店)";
            // 
            // Prg087Form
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
            this.Name = "Prg087Form";
            this.Text = "出荷商品ラベル";
            this.Shown += new System.EventHandler(this.Prg087Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg087Form_KeyPress);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.printMenu.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
