/*
 * A modal dialog for choosing or working out one unit price for a single product and trading
 * partner. The constructor loads reference prices into read-only boxes, runs each through
 * GetAdjustedTanka, stacks the visible rows with no gaps and shrinks the form to fit them. These
 * references are a contract price, master prices, up to five past sales and, when tskkbn is 1 and
 * tnkhis is 2, up to five past purchases. The user copies a reference into tankaTextBox with a
 * digit key or a click, or derives it from the rate boxes. Every change of tankaTextBox or
 * ctankaTextBox is followed by CalcRitu so the two rates stay in step. The caller reads Tanka and
 * GTanka after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Fine
{
    public class TankaSelectDialog : System.Windows.Forms.Form

    {

		/// <summary>
		/// The only price box that is editable and a tab stop; its value is what Tanka returns.
		/// </summary>
		private FenviVan.NumericTextBox tankaTextBox;
		private FenviVan.ThreeDLabel tankaLabel;
		private FenviVan.ThreeDLabel ctankaLabel;
		/// <summary>
		/// Comparison price used by every rate formula; read-only, but a purchase-history row can
		/// replace it.
		/// </summary>
		private FenviVan.NumericTextBox ctankaTextBox;
		private FenviVan.ThreeDLabel araritLabel;
		private FenviVan.ThreeDLabel teiritLabel;
		/// <summary>
		/// Percent boxes with one decimal; leaving either one recomputes tankaTextBox from it.
		/// </summary>
		private FenviVan.NumericTextBox araritTextBox;
		private FenviVan.NumericTextBox teiritTextBox;
		private FenviVan.ThreeDLabel num0Label;
		private FenviVan.ThreeDLabel ktankaLabel;
		private FenviVan.ThreeDLabel f5Label;
		private FenviVan.ThreeDLabel f6Label;
		private FenviVan.ThreeDLabel f7Label;
		private FenviVan.NumericTextBox ktankaTextBox;
		/// <summary>
		/// Besides being a pick target, this is the base price for the teirit rate.
		/// </summary>
		private FenviVan.NumericTextBox rtanka1TextBox;
		private FenviVan.ThreeDLabel rtanka1Label;
		private FenviVan.ThreeDLabel num1Label;
		private FenviVan.NumericTextBox rtanka2TextBox;
		private FenviVan.ThreeDLabel rtanka2Label;
		private FenviVan.ThreeDLabel num2Label;
		private FenviVan.NumericTextBox rtanka3TextBox;
		private FenviVan.ThreeDLabel rtanka3Label;
		private FenviVan.ThreeDLabel num3Label;
		private FenviVan.NumericTextBox rtanka4TextBox;
		private FenviVan.ThreeDLabel rtanka4Label;
		private FenviVan.ThreeDLabel num4Label;
		private FenviVan.NumericTextBox htanka1TextBox;
		private FenviVan.ThreeDLabel hizuke1Label;
		private FenviVan.ThreeDLabel hnum1Label;
		private FenviVan.NumericTextBox htanka2TextBox;
		private FenviVan.ThreeDLabel hizuke2Label;
		private FenviVan.ThreeDLabel hnum2Label;
		private FenviVan.NumericTextBox htanka3TextBox;
		private FenviVan.ThreeDLabel hizuke3Label;
		private FenviVan.ThreeDLabel hnum3Label;
		private FenviVan.NumericTextBox htanka4TextBox;
		private FenviVan.ThreeDLabel hizuke4Label;
		private FenviVan.ThreeDLabel hnum4Label;
		private FenviVan.NumericTextBox htanka5TextBox;
		private FenviVan.ThreeDLabel hizuke5Label;
		private FenviVan.ThreeDLabel hnum5Label;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button keiyakuButton;
		private FenviVan.NumericTextBox stanka5TextBox;
		private FenviVan.ThreeDLabel shizuke5Label;
		private FenviVan.NumericTextBox stanka4TextBox;
		private FenviVan.ThreeDLabel shizuke4Label;
		private FenviVan.NumericTextBox stanka3TextBox;
		private FenviVan.ThreeDLabel shizuke3Label;
		private FenviVan.NumericTextBox stanka2TextBox;
		private FenviVan.ThreeDLabel shizuke2Label;
		private FenviVan.NumericTextBox stanka1TextBox;
		private FenviVan.ThreeDLabel shizuke1Label;
		private FenviVan.ThreeDLabel snum1Label;
		private FenviVan.ThreeDLabel snum5Label;
		private FenviVan.ThreeDLabel snum4Label;
		private FenviVan.ThreeDLabel snum3Label;
		private FenviVan.ThreeDLabel snum2Label;
		private System.Windows.Forms.Label siireLabel;

		/// <summary>
		/// 単価
		/// </summary>
		public decimal Tanka
		{
			get {return tankaTextBox.Value;}
		}

		public decimal GTanka
		{
			get {return ctankaTextBox.Value;}
		}

		/// <summary>
		/// Fixed at 2; it is used both in the history queries and in the CompanySetting.hden index
		/// trdkbn*2+tskkbn, giving 4 when tskkbn is 0 and 5 when it is 1.
		/// </summary>
		private byte trdkbn = 2;
		private byte tskkbn = 0;

		private string tskcod = "";
		private string shncod = "";
		private System.DateTime hizuke = System.DateTime.Today;

		/// <summary>
		/// Target price mode for every GetAdjustedTanka call, and the mode stored with a saved
		/// contract price.
		/// </summary>
		private byte tnkmod=0;
		private byte szekbn = 0;
		private byte szehas = 0;

		private SyohinMst syohinMst = new SyohinMst();
		private TokusyoMst tokusyoMst = new TokusyoMst();
		/// <summary>
		/// One reader object serves both history queries, which run one after the other, each
		/// closed before the next opens.
		/// </summary>
		private HanbaiDat hanbaiDat = new HanbaiDat();

		public TankaSelectDialog(TORISAKIREC torisakiRec, HANBAIREC currentRec, decimal tanka, System.DateTime hizuke)
		{
			// Must run first, because every control used below is created here.
			InitializeComponent();

			tskkbn = torisakiRec.tskkbn;
			tskcod = torisakiRec.tskcod;
			szehas = torisakiRec.szehas;

			shncod = currentRec.shncod;
			tnkmod = currentRec.tnkmod;
			szekbn = currentRec.szekbn;
			
			this.hizuke = hizuke;
			this.Text = MyApplication.GetHasseiKindName(tskkbn)+"単価";
			if(tskkbn == 0)
			{
				tankaLabel.Text = "仕入単価";
				ctankaLabel.Text = "売上単価";
			}

			tankaTextBox.Format = MyApplication.TankaFormat;
			ctankaTextBox.Format = MyApplication.TankaFormat;
			ktankaTextBox.Format = MyApplication.TankaFormat;
			rtanka1TextBox.Format = MyApplication.TankaFormat;
			rtanka2TextBox.Format = MyApplication.TankaFormat;
			rtanka3TextBox.Format = MyApplication.TankaFormat;
			rtanka4TextBox.Format = MyApplication.TankaFormat;
			htanka1TextBox.Format = MyApplication.TankaFormat;
			htanka2TextBox.Format = MyApplication.TankaFormat;
			htanka3TextBox.Format = MyApplication.TankaFormat;
			htanka4TextBox.Format = MyApplication.TankaFormat;
			htanka5TextBox.Format = MyApplication.TankaFormat;
			stanka1TextBox.Format = MyApplication.TankaFormat;
			stanka2TextBox.Format = MyApplication.TankaFormat;
			stanka3TextBox.Format = MyApplication.TankaFormat;
			stanka4TextBox.Format = MyApplication.TankaFormat;
			stanka5TextBox.Format = MyApplication.TankaFormat;

			// Each inner array is one row as number label, caption label, price box; the hide and
			// move loops index j 0 to 2 in that order.
			Control[][] rControls = new Control[4][]{
				new Control[]{num1Label, rtanka1Label, rtanka1TextBox},
				new Control[]{num2Label, rtanka2Label, rtanka2TextBox},
				new Control[]{num3Label, rtanka3Label, rtanka3TextBox},
				new Control[]{num4Label, rtanka4Label, rtanka4TextBox}
			};
			Control[][] hControls = new Control[5][]{
				new Control[]{hnum1Label, hizuke1Label, htanka1TextBox},
				new Control[]{hnum2Label, hizuke2Label, htanka2TextBox},
				new Control[]{hnum3Label, hizuke3Label, htanka3TextBox},
				new Control[]{hnum4Label, hizuke4Label, htanka4TextBox},
				new Control[]{hnum5Label, hizuke5Label, htanka5TextBox}
			};
			Control[][] sControls = new Control[5][]{
				new Control[]{snum1Label, shizuke1Label, stanka1TextBox},
				new Control[]{snum2Label, shizuke2Label, stanka2TextBox},
				new Control[]{snum3Label, shizuke3Label, stanka3TextBox},
				new Control[]{snum4Label, shizuke4Label, stanka4TextBox},
				new Control[]{snum5Label, shizuke5Label, stanka5TextBox}
			};
			// The passed-in price is shown as given, while every reference price below goes
			// through GetAdjustedTanka.
			tankaTextBox.Value = tanka;
			SYOHINREC syohinRec = new SYOHINREC();
			syohinMst.GetRecord(syohinRec, shncod);
			if(tskkbn == 0)
			{
				ctankaTextBox.Value = GetAdjustedTanka(syohinRec.utanka1, syohinRec.stkmod);
			}
			else
			{
				ctankaTextBox.Value = GetAdjustedTanka(currentRec.gtanka, 0);
			}

			TOKUSYOREC tokusyoRec = new TOKUSYOREC();
			// The partner-specific contract price, shown in the row selected by digit 0.
			tokusyoMst.GetRecord(tokusyoRec, tskkbn, tskcod, shncod);
			ktankaTextBox.Value = GetAdjustedTanka(tokusyoRec.tanka, tokusyoRec.tnkmod);
			int hYoffset;
			int hIndex;
			if(tskkbn == 0)
			{
				// With tskkbn 0 only row 1 of the rank rows stays. History then starts under
				// num1Label and is numbered from 2, matching indices 2 to 6 of the digit-key array
				// in TankaSelectDialog_KeyPress.
				rtanka1TextBox.Value = GetAdjustedTanka(MyApplication.GetSiireTanka(syohinRec, torisakiRec), syohinRec.stkmod);
				for(int i=1; i<4; i++)
				{
					for(int j=0; j<3; j++)
					{
						rControls[i][j].Visible = false;
					}
				}
				hYoffset = num1Label.Bottom;
				hIndex = 2;
			}
			else
			{
				rtanka1TextBox.Value = GetAdjustedTanka(syohinRec.utanka1, syohinRec.utkmod);
				rtanka2TextBox.Value = GetAdjustedTanka(syohinRec.utanka2, syohinRec.utkmod);
				rtanka3TextBox.Value = GetAdjustedTanka(syohinRec.utanka3, syohinRec.utkmod);
				rtanka4TextBox.Value = GetAdjustedTanka(syohinRec.utanka4, syohinRec.utkmod);
				// All four rank rows are shown, so history numbering starts at 5, matching indices
				// 5 to 9 of the tskkbn 1 digit-key array.
				hYoffset = num4Label.Bottom;
				hIndex = 5;
			}
			// Runs only after rtanka1TextBox is filled, because the teirit rate divides by it.
			CalcRitu();

			//売上履歴
			int hCount = 0;
			if(CompanySetting.hden[trdkbn*2+tskkbn].tnkhis!=0)
			{
				// Latest five non-excluded rows for this partner and product, newest first; both
				// codes go through EscapeSql before being placed inside quotes.
				string whereConnect = "where tskkbn = {0} and trdkbn = {1} and tskcod = '{2}' and shncod = '{3}' and noukbn<>2 and meikbn < 2 order by hizuke desc, denpno desc";
				string selectCommand = "select top 5 * from Hanbai " + 
					string.Format(whereConnect, 
						tskkbn, (byte)2, EscapeSql(tskcod), EscapeSql(shncod)
					);
				hanbaiDat.OpenSqlDataReader(selectCommand);
				HANBAIREC hanbaiRec = new HANBAIREC();
				while(hanbaiDat.ReadSqlDataReader(hanbaiRec))
				{
					for(int i=0; i<3; i++)
					{
						// Each filled row moves to the running offset, so rows sit directly under
						// the last visible row whatever was hidden above them. For example, with
						// tskkbn 0 the first row lands at num1Label.Bottom, 115+23=138.
						hControls[hCount][i].Location = new Point(hControls[hCount][i].Location.X,hYoffset);
					}
					hControls[hCount][0].Text = hIndex.ToString();
					hControls[hCount][1].Text = MyApplication.GetDateString(hanbaiRec.hizuke,"yy.#M.#d");
					((FenviVan.NumericTextBox)hControls[hCount][2]).Value = GetAdjustedTanka(hanbaiRec.tanka, hanbaiRec.tnkmod);
					hYoffset = hControls[hCount][0].Bottom;
					hCount++;
					hIndex++;
				}
				hanbaiDat.CloseSqlDataReader();
			}
			// Rows with no data are hidden; with no history, or tnkhis 0, all five go.
			for(int i=hCount; i<5; i++)
			{
				for(int j=0; j<3; j++)
				{
					hControls[i][j].Visible = false;
				}
			}

			//仕入単価
			siireLabel.Visible = false;
			int sCount = 0;
			// This query has no tskcod condition, so it lists purchases of the product from any
			// partner with tskkbn 0.
			if(tskkbn == 1 && CompanySetting.hden[trdkbn*2+tskkbn].tnkhis == 2)
			{
				string whereConnect = "where tskkbn = 0 and trdkbn = {0} and shncod = '{1}' and noukbn<> 2 and meikbn < 2 order by hizuke desc, denpno desc";
				string selectCommand = "select top 5 * from Hanbai "+
				string.Format(whereConnect, 
					(byte)2, EscapeSql(shncod)
				);
				hanbaiDat.OpenSqlDataReader(selectCommand);
				HANBAIREC hanbaiRec = new HANBAIREC();
				// The heading is placed and shown only when at least one row exists, so no empty
				// section appears.
				if(hanbaiDat.SqlDataReaderHasRows)
				{
					siireLabel.Visible = true;
					siireLabel.Location = new Point(siireLabel.Location.X,hYoffset);
					hYoffset = siireLabel.Bottom;
					
					while(hanbaiDat.ReadSqlDataReader(hanbaiRec))
					{
						for(int i=0; i<3; i++)
						{
							sControls[sCount][i].Location = new Point(sControls[sCount][i].Location.X,hYoffset);
						}
						// Number labels keep their designer texts 0 to 4, which match the
						// Shift+digit index in TankaSelectDialog_KeyPress.
						sControls[sCount][1].Text = MyApplication.GetDateString(hanbaiRec.hizuke,"yy.#M.#d");
						((FenviVan.NumericTextBox)sControls[sCount][2]).Value = GetAdjustedTanka(hanbaiRec.tanka, hanbaiRec.tnkmod);
						hYoffset = sControls[sCount][0].Bottom;
						sCount++;
					}
				}
				hanbaiDat.CloseSqlDataReader();
			}
			for(int i=sCount; i<5; i++)
			{
				for(int j=0; j<3; j++)
				{
					sControls[i][j].Visible = false;
				}
			}

			// Width ends at tankaTextBox.Right (135+120=255). Height runs past the last visible
			// row plus room for the buttons, which are anchored to the bottom and so follow the
			// new edge.
			this.ClientSize = new System.Drawing.Size(tankaTextBox.Right, hYoffset+okButton.Height+4);
		}

		/// <summary>
		/// SQL文字列リテラル用に引用符をエスケープする
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string EscapeSql(string value)
		{
			// Null becomes an empty string, and each single quote is doubled, so "A'1" becomes
			// "A''1" and stays inside the SQL literal.
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// ファンクションキー対応
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TankaSelectDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			// KeyPreview is on, so the form sees keys first. Enter moves focus forward like Tab
			// and Shift+Enter moves it back; Handled stops the key reaching the control.
			if(e.KeyCode == Keys.Return)
			{

				bool next = !(e.Modifiers == Keys.Shift);
				this.SelectNextControl(this.ActiveControl,next,true,true,true);
				e.Handled = true;
			}
			if(e.KeyCode == Keys.F5) tankaTextBox.Focus();
			if(e.KeyCode == Keys.F6) araritTextBox.Focus();
			if(e.KeyCode == Keys.F7) teiritTextBox.Focus();
			// Saves the contract price and then closes the dialog with OK by setting DialogResult.
			if(e.KeyCode == Keys.F8)
			{
				this.keiyakuButton_Click(this, EventArgs.Empty);
				this.DialogResult = DialogResult.OK;
			}
		}

		private void TankaSelectDialog_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			// Digits act as shortcuts only when no editable box has focus, so typing a number into
			// those boxes still edits them.
			if(!tankaTextBox.Focused && !araritTextBox.Focused && !teiritTextBox.Focused)
			{
				int index;
				if(int.TryParse(e.KeyChar.ToString(),out index))
				{
					if(tskkbn == 1)
					{
						if((Form.ModifierKeys& Keys.Shift) != Keys.Shift)
						{
							FenviVan.NumericTextBox[] tankaTextBoxes = new FenviVan.NumericTextBox[]{
								ktankaTextBox,
								rtanka1TextBox, rtanka2TextBox, rtanka3TextBox, rtanka4TextBox,
								htanka1TextBox, htanka2TextBox, htanka3TextBox, htanka4TextBox, htanka5TextBox
							};
							// The digit is the array index, and a hidden box is skipped, so keys
							// for rows without data do nothing.
							if(0<=index && index<=9 && tankaTextBoxes[index].Visible)
							{
								tankaTextBox.Value = tankaTextBoxes[index].Value;
								CalcRitu();
							}
						}
						else
						{
							// Shift with a digit picks a purchase-history row into ctankaTextBox
							// instead of tankaTextBox.
							FenviVan.NumericTextBox[] tankaTextBoxes = new FenviVan.NumericTextBox[]{
								stanka1TextBox, stanka2TextBox, stanka3TextBox, stanka4TextBox, stanka5TextBox
							};
							if(0<=index && index <=4 && tankaTextBoxes[index].Visible)
							{
								ctankaTextBox.Value = tankaTextBoxes[index].Value;
								CalcRitu();
							}
						}
					}
					else
					{
						FenviVan.NumericTextBox[] tankaTextBoxes = new FenviVan.NumericTextBox[]{
						ktankaTextBox,
						rtanka1TextBox,
						htanka1TextBox, htanka2TextBox, htanka3TextBox, htanka4TextBox, htanka5TextBox
						};
						if(0<=index && index<= 6 && tankaTextBoxes[index].Visible)
						{
							tankaTextBox.Value = tankaTextBoxes[index].Value;
							CalcRitu();
						}
					}
				}
			}
		}

		/// <summary>
		/// 単価の見出しをクリックすると作動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_Click(object sender, System.EventArgs e)
		{

			Control control = (Control)sender;
			// Walks forward in tab order from the clicked label to the first NumericTextBox, which
			// is its own row's price box. For example, hizuke2Label (30) leads to htanka2TextBox
			// (31).
			while(control != null && !(control is FenviVan.NumericTextBox))
			{
				control = GetNextControl(control, true);
			}
			if(control != null)
			{
				// Tab indices 13 to 40 cover ktankaTextBox through htanka5TextBox, which fill
				// tankaTextBox. Indices 44 to 56 cover the purchase rows, which fill
				// ctankaTextBox.
				if(control.TabIndex>=13 && control.TabIndex<=40)
				{
					tankaTextBox.Value = ((FenviVan.NumericTextBox)control).Value;
					CalcRitu();
				}
				if(control.TabIndex>=44 && control.TabIndex<=56)
				{
					ctankaTextBox.Value = ((FenviVan.NumericTextBox)control).Value;
					CalcRitu();
				}
			}
		}

		/// <summary>
		/// 粗利率入力欄からフォーカス移動すると単価と定価率が計算される
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void araritTextBox_Leave(object sender, System.EventArgs e)
		{

			//粗利率が100%未満なら計算する
			if(araritTextBox.Value<100)
			{
				decimal arari = araritTextBox.Value/100;
				if(tskkbn == 1)
				{
					// The price is the cost grossed up by the rate, for example 700/(1-0.30)=1000.
					// It is then rounded with the company unit and rounding settings for tskkbn.
					tankaTextBox.Value = MyApplication.RoundTanka(ctankaTextBox.Value/(1-arari), CompanySetting.tnkunt[tskkbn], CompanySetting.tnkhas[tskkbn]);
				}
				else
				{
					// The comparison price less the rate, for example 1000-0.30*1000=700, then
					// rounded the same way.
					tankaTextBox.Value = MyApplication.RoundTanka(ctankaTextBox.Value-arari*ctankaTextBox.Value, CompanySetting.tnkunt[tskkbn], CompanySetting.tnkhas[tskkbn]);
				}
			}
			// Recomputed because rounding can move the price off the typed rate.
			CalcRitu();
		}

		/// <summary>
		/// 定価率入力欄からフォーカス移動すると単価と粗利率が計算される
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void teiritTextBox_Leave(object sender, System.EventArgs e)
		{

			decimal tanka;
			decimal teirit = teiritTextBox.Value/100;
			// Standard price times the rate, for example 1200*0.85=1020, then rounded.
			tanka = rtanka1TextBox.Value*teirit;
			tankaTextBox.Value = MyApplication.RoundTanka(tanka, CompanySetting.tnkunt[tskkbn], CompanySetting.tnkhas[tskkbn]);
			CalcRitu();
		}

		/// <summary>
		///  契約単価登録ボタンのクリック処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void keiyakuButton_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved unless both codes are non-empty. An existing contract record is
			// updated, otherwise a new one is inserted; in both cases the price and tnkmod are
			// stored.
			if(tskcod != string.Empty && shncod != string.Empty)
			{
				TOKUSYOREC tokusyoRec = new TOKUSYOREC();
				if(tokusyoMst.GetRecord(tokusyoRec, tskkbn, tskcod, shncod))
				{
					tokusyoRec.tanka = tankaTextBox.Value;
					tokusyoRec.tnkmod = tnkmod;
					tokusyoMst.UpdateRecord(tokusyoRec);
				}
				else
				{
					tokusyoRec.tskkbn = tskkbn;
					tokusyoRec.tskcod = tskcod;
					tokusyoRec.shncod = shncod;
					tokusyoRec.tanka = tankaTextBox.Value;
					tokusyoRec.tnkmod = tnkmod;
					tokusyoMst.InsertRecord(tokusyoRec);
				}
			}
		}

		/// <summary>
		/// 単価から粗利率と定価率を計算
		/// </summary>
		private void CalcRitu()
		{
            // With a zero divisor the rate stays 0.
            decimal arat;
            arat = 0;
            if (tskkbn == 1)
            {
                if (tankaTextBox.Value != 0)
                {
                    // For tskkbn 1 the margin is taken over tanka: (1000-700)/1000 = 0.300, shown
                    // as 30.0.
                    arat = System.Math.Round((tankaTextBox.Value - ctankaTextBox.Value) / tankaTextBox.Value, 3);
                }
            }
            else
            {
                if (ctankaTextBox.Value != 0)
                {
                    // For other tskkbn values it is taken over the comparison price, for example
                    // (1000-700)/1000 = 0.300.
                    arat = System.Math.Round((ctankaTextBox.Value - tankaTextBox.Value) / ctankaTextBox.Value, 3);
                }
            }
            // Rounding to three places before multiplying by 100 gives the one-decimal percent the
            // rate boxes display.
            araritTextBox.Value = arat * 100;
			decimal tert;
			tert = 0;
			if(rtanka1TextBox.Value != 0)
			{
				// For example, 1020/1200 = 0.850, shown as 85.0; a zero standard price leaves the
				// rate at 0.
				tert = System.Math.Round(tankaTextBox.Value/rtanka1TextBox.Value, 3);
			}
			teiritTextBox.Value = tert*100;
		}

		/// <summary>
		/// 単価に端数設定、消費税設定を適用する
		/// </summary>
		/// <param name="tanka"></param>
		/// <param name="originMode"></param>
		/// <returns></returns>
		private decimal GetAdjustedTanka(decimal tanka, byte originMode)
		{
			// Passes the mode the price was stored in, plus this dialog's price mode, tax class,
			// date and tax rounding, to the shared adjuster.
			return MyApplication.GetAdjustedTanka(tanka, originMode, this.tnkmod, this.szekbn, this.hizuke, this.szehas);
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, before the base form
			// cleans up.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.okButton = new System.Windows.Forms.Button();
			this.keiyakuButton = new System.Windows.Forms.Button();
			this.siireLabel = new System.Windows.Forms.Label();
			this.stanka5TextBox = new FenviVan.NumericTextBox();
			this.stanka4TextBox = new FenviVan.NumericTextBox();
			this.stanka3TextBox = new FenviVan.NumericTextBox();
			this.stanka2TextBox = new FenviVan.NumericTextBox();
			this.stanka1TextBox = new FenviVan.NumericTextBox();
			this.htanka5TextBox = new FenviVan.NumericTextBox();
			this.htanka4TextBox = new FenviVan.NumericTextBox();
			this.htanka3TextBox = new FenviVan.NumericTextBox();
			this.htanka2TextBox = new FenviVan.NumericTextBox();
			this.htanka1TextBox = new FenviVan.NumericTextBox();
			this.rtanka4TextBox = new FenviVan.NumericTextBox();
			this.rtanka3TextBox = new FenviVan.NumericTextBox();
			this.rtanka2TextBox = new FenviVan.NumericTextBox();
			this.rtanka1TextBox = new FenviVan.NumericTextBox();
			this.ktankaTextBox = new FenviVan.NumericTextBox();
			this.teiritTextBox = new FenviVan.NumericTextBox();
			this.araritTextBox = new FenviVan.NumericTextBox();
			this.ctankaTextBox = new FenviVan.NumericTextBox();
			this.tankaTextBox = new FenviVan.NumericTextBox();
			this.shizuke5Label = new FenviVan.ThreeDLabel();
			this.snum5Label = new FenviVan.ThreeDLabel();
			this.shizuke4Label = new FenviVan.ThreeDLabel();
			this.snum4Label = new FenviVan.ThreeDLabel();
			this.shizuke3Label = new FenviVan.ThreeDLabel();
			this.snum3Label = new FenviVan.ThreeDLabel();
			this.shizuke2Label = new FenviVan.ThreeDLabel();
			this.snum2Label = new FenviVan.ThreeDLabel();
			this.shizuke1Label = new FenviVan.ThreeDLabel();
			this.snum1Label = new FenviVan.ThreeDLabel();
			this.hizuke5Label = new FenviVan.ThreeDLabel();
			this.hnum5Label = new FenviVan.ThreeDLabel();
			this.hizuke4Label = new FenviVan.ThreeDLabel();
			this.hnum4Label = new FenviVan.ThreeDLabel();
			this.hizuke3Label = new FenviVan.ThreeDLabel();
			this.hnum3Label = new FenviVan.ThreeDLabel();
			this.hizuke2Label = new FenviVan.ThreeDLabel();
			this.hnum2Label = new FenviVan.ThreeDLabel();
			this.hizuke1Label = new FenviVan.ThreeDLabel();
			this.hnum1Label = new FenviVan.ThreeDLabel();
			this.rtanka4Label = new FenviVan.ThreeDLabel();
			this.num4Label = new FenviVan.ThreeDLabel();
			this.rtanka3Label = new FenviVan.ThreeDLabel();
			this.num3Label = new FenviVan.ThreeDLabel();
			this.rtanka2Label = new FenviVan.ThreeDLabel();
			this.num2Label = new FenviVan.ThreeDLabel();
			this.rtanka1Label = new FenviVan.ThreeDLabel();
			this.num1Label = new FenviVan.ThreeDLabel();
			this.f7Label = new FenviVan.ThreeDLabel();
			this.f6Label = new FenviVan.ThreeDLabel();
			this.f5Label = new FenviVan.ThreeDLabel();
			this.ktankaLabel = new FenviVan.ThreeDLabel();
			this.num0Label = new FenviVan.ThreeDLabel();
			this.teiritLabel = new FenviVan.ThreeDLabel();
			this.araritLabel = new FenviVan.ThreeDLabel();
			this.ctankaLabel = new FenviVan.ThreeDLabel();
			this.tankaLabel = new FenviVan.ThreeDLabel();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.okButton.Location = new System.Drawing.Point(151, 458);
			this.okButton.Margin = new System.Windows.Forms.Padding(4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(102, 28);
			this.okButton.TabIndex = 58;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// keiyakuButton
			// 
			this.keiyakuButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.keiyakuButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.keiyakuButton.Location = new System.Drawing.Point(2, 458);
			this.keiyakuButton.Margin = new System.Windows.Forms.Padding(4);
			this.keiyakuButton.Name = "keiyakuButton";
			this.keiyakuButton.Size = new System.Drawing.Size(143, 28);
			this.keiyakuButton.TabIndex = 57;
			this.keiyakuButton.Text = "契約単価に登録(F8)";
			this.keiyakuButton.UseVisualStyleBackColor = true;
			this.keiyakuButton.Click += new System.EventHandler(this.keiyakuButton_Click);
			// 
			// siireLabel
			// 
			this.siireLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.siireLabel.Location = new System.Drawing.Point(0, 322);
			this.siireLabel.Name = "siireLabel";
			this.siireLabel.Size = new System.Drawing.Size(60, 18);
			this.siireLabel.TabIndex = 41;
			this.siireLabel.Text = "仕入単価";
			this.siireLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// stanka5TextBox
			// 
			this.stanka5TextBox.Format = "###";
			this.stanka5TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.stanka5TextBox.Location = new System.Drawing.Point(135, 432);
			this.stanka5TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.stanka5TextBox.Name = "stanka5TextBox";
			this.stanka5TextBox.ReadOnly = true;
			this.stanka5TextBox.Sign = false;
			this.stanka5TextBox.Size = new System.Drawing.Size(120, 22);
			this.stanka5TextBox.TabIndex = 56;
			this.stanka5TextBox.TabStop = false;
			this.stanka5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.stanka5TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.stanka5TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// stanka4TextBox
			// 
			this.stanka4TextBox.Format = "###";
			this.stanka4TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.stanka4TextBox.Location = new System.Drawing.Point(135, 409);
			this.stanka4TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.stanka4TextBox.Name = "stanka4TextBox";
			this.stanka4TextBox.ReadOnly = true;
			this.stanka4TextBox.Sign = false;
			this.stanka4TextBox.Size = new System.Drawing.Size(120, 22);
			this.stanka4TextBox.TabIndex = 53;
			this.stanka4TextBox.TabStop = false;
			this.stanka4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.stanka4TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.stanka4TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// stanka3TextBox
			// 
			this.stanka3TextBox.Format = "###";
			this.stanka3TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.stanka3TextBox.Location = new System.Drawing.Point(135, 386);
			this.stanka3TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.stanka3TextBox.Name = "stanka3TextBox";
			this.stanka3TextBox.ReadOnly = true;
			this.stanka3TextBox.Sign = false;
			this.stanka3TextBox.Size = new System.Drawing.Size(120, 22);
			this.stanka3TextBox.TabIndex = 50;
			this.stanka3TextBox.TabStop = false;
			this.stanka3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.stanka3TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.stanka3TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// stanka2TextBox
			// 
			this.stanka2TextBox.Format = "###";
			this.stanka2TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.stanka2TextBox.Location = new System.Drawing.Point(135, 363);
			this.stanka2TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.stanka2TextBox.Name = "stanka2TextBox";
			this.stanka2TextBox.ReadOnly = true;
			this.stanka2TextBox.Sign = false;
			this.stanka2TextBox.Size = new System.Drawing.Size(120, 22);
			this.stanka2TextBox.TabIndex = 47;
			this.stanka2TextBox.TabStop = false;
			this.stanka2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.stanka2TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.stanka2TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// stanka1TextBox
			// 
			this.stanka1TextBox.Format = "###";
			this.stanka1TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.stanka1TextBox.Location = new System.Drawing.Point(135, 340);
			this.stanka1TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.stanka1TextBox.Name = "stanka1TextBox";
			this.stanka1TextBox.ReadOnly = true;
			this.stanka1TextBox.Sign = false;
			this.stanka1TextBox.Size = new System.Drawing.Size(120, 22);
			this.stanka1TextBox.TabIndex = 44;
			this.stanka1TextBox.TabStop = false;
			this.stanka1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.stanka1TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.stanka1TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// htanka5TextBox
			// 
			this.htanka5TextBox.BackColor = System.Drawing.Color.LightCyan;
			this.htanka5TextBox.Format = "###";
			this.htanka5TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.htanka5TextBox.Location = new System.Drawing.Point(135, 299);
			this.htanka5TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.htanka5TextBox.Name = "htanka5TextBox";
			this.htanka5TextBox.ReadOnly = true;
			this.htanka5TextBox.Sign = false;
			this.htanka5TextBox.Size = new System.Drawing.Size(120, 22);
			this.htanka5TextBox.TabIndex = 40;
			this.htanka5TextBox.TabStop = false;
			this.htanka5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.htanka5TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.htanka5TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// htanka4TextBox
			// 
			this.htanka4TextBox.BackColor = System.Drawing.Color.LightCyan;
			this.htanka4TextBox.Format = "###";
			this.htanka4TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.htanka4TextBox.Location = new System.Drawing.Point(135, 276);
			this.htanka4TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.htanka4TextBox.Name = "htanka4TextBox";
			this.htanka4TextBox.ReadOnly = true;
			this.htanka4TextBox.Sign = false;
			this.htanka4TextBox.Size = new System.Drawing.Size(120, 22);
			this.htanka4TextBox.TabIndex = 37;
			this.htanka4TextBox.TabStop = false;
			this.htanka4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.htanka4TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.htanka4TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// htanka3TextBox
			// 
			this.htanka3TextBox.BackColor = System.Drawing.Color.LightCyan;
			this.htanka3TextBox.Format = "###";
			this.htanka3TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.htanka3TextBox.Location = new System.Drawing.Point(135, 253);
			this.htanka3TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.htanka3TextBox.Name = "htanka3TextBox";
			this.htanka3TextBox.ReadOnly = true;
			this.htanka3TextBox.Sign = false;
			this.htanka3TextBox.Size = new System.Drawing.Size(120, 22);
			this.htanka3TextBox.TabIndex = 34;
			this.htanka3TextBox.TabStop = false;
			this.htanka3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.htanka3TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.htanka3TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// htanka2TextBox
			// 
			this.htanka2TextBox.BackColor = System.Drawing.Color.LightCyan;
			this.htanka2TextBox.Format = "###";
			this.htanka2TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.htanka2TextBox.Location = new System.Drawing.Point(135, 230);
			this.htanka2TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.htanka2TextBox.Name = "htanka2TextBox";
			this.htanka2TextBox.ReadOnly = true;
			this.htanka2TextBox.Sign = false;
			this.htanka2TextBox.Size = new System.Drawing.Size(120, 22);
			this.htanka2TextBox.TabIndex = 31;
			this.htanka2TextBox.TabStop = false;
			this.htanka2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.htanka2TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.htanka2TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// htanka1TextBox
			// 
			this.htanka1TextBox.BackColor = System.Drawing.Color.LightCyan;
			this.htanka1TextBox.Format = "###";
			this.htanka1TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.htanka1TextBox.Location = new System.Drawing.Point(135, 207);
			this.htanka1TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.htanka1TextBox.Name = "htanka1TextBox";
			this.htanka1TextBox.ReadOnly = true;
			this.htanka1TextBox.Sign = false;
			this.htanka1TextBox.Size = new System.Drawing.Size(120, 22);
			this.htanka1TextBox.TabIndex = 28;
			this.htanka1TextBox.TabStop = false;
			this.htanka1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.htanka1TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.htanka1TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// rtanka4TextBox
			// 
			this.rtanka4TextBox.Format = "###";
			this.rtanka4TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.rtanka4TextBox.Location = new System.Drawing.Point(135, 184);
			this.rtanka4TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.rtanka4TextBox.Name = "rtanka4TextBox";
			this.rtanka4TextBox.ReadOnly = true;
			this.rtanka4TextBox.Sign = false;
			this.rtanka4TextBox.Size = new System.Drawing.Size(120, 22);
			this.rtanka4TextBox.TabIndex = 25;
			this.rtanka4TextBox.TabStop = false;
			this.rtanka4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.rtanka4TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.rtanka4TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// rtanka3TextBox
			// 
			this.rtanka3TextBox.Format = "###";
			this.rtanka3TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.rtanka3TextBox.Location = new System.Drawing.Point(135, 161);
			this.rtanka3TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.rtanka3TextBox.Name = "rtanka3TextBox";
			this.rtanka3TextBox.ReadOnly = true;
			this.rtanka3TextBox.Sign = false;
			this.rtanka3TextBox.Size = new System.Drawing.Size(120, 22);
			this.rtanka3TextBox.TabIndex = 22;
			this.rtanka3TextBox.TabStop = false;
			this.rtanka3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.rtanka3TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.rtanka3TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// rtanka2TextBox
			// 
			this.rtanka2TextBox.Format = "###";
			this.rtanka2TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.rtanka2TextBox.Location = new System.Drawing.Point(135, 138);
			this.rtanka2TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.rtanka2TextBox.Name = "rtanka2TextBox";
			this.rtanka2TextBox.ReadOnly = true;
			this.rtanka2TextBox.Sign = false;
			this.rtanka2TextBox.Size = new System.Drawing.Size(120, 22);
			this.rtanka2TextBox.TabIndex = 19;
			this.rtanka2TextBox.TabStop = false;
			this.rtanka2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.rtanka2TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.rtanka2TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// rtanka1TextBox
			// 
			this.rtanka1TextBox.Format = "###";
			this.rtanka1TextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.rtanka1TextBox.Location = new System.Drawing.Point(135, 115);
			this.rtanka1TextBox.Margin = new System.Windows.Forms.Padding(4);
			this.rtanka1TextBox.Name = "rtanka1TextBox";
			this.rtanka1TextBox.ReadOnly = true;
			this.rtanka1TextBox.Sign = false;
			this.rtanka1TextBox.Size = new System.Drawing.Size(120, 22);
			this.rtanka1TextBox.TabIndex = 16;
			this.rtanka1TextBox.TabStop = false;
			this.rtanka1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.rtanka1TextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.rtanka1TextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// ktankaTextBox
			// 
			this.ktankaTextBox.Format = "###";
			this.ktankaTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.ktankaTextBox.Location = new System.Drawing.Point(135, 92);
			this.ktankaTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.ktankaTextBox.Name = "ktankaTextBox";
			this.ktankaTextBox.ReadOnly = true;
			this.ktankaTextBox.Sign = false;
			this.ktankaTextBox.Size = new System.Drawing.Size(120, 22);
			this.ktankaTextBox.TabIndex = 13;
			this.ktankaTextBox.TabStop = false;
			this.ktankaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ktankaTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.ktankaTextBox.Click += new System.EventHandler(this.Control_Click);
			// 
			// teiritTextBox
			// 
			this.teiritTextBox.Format = "##0.0;##0.0;#";
			this.teiritTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.teiritTextBox.Location = new System.Drawing.Point(135, 69);
			this.teiritTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.teiritTextBox.Name = "teiritTextBox";
			this.teiritTextBox.Sign = true;
			this.teiritTextBox.Size = new System.Drawing.Size(120, 22);
			this.teiritTextBox.TabIndex = 10;
			this.teiritTextBox.TabStop = false;
			this.teiritTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.teiritTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.teiritTextBox.Leave += new System.EventHandler(this.teiritTextBox_Leave);
			// 
			// araritTextBox
			// 
			this.araritTextBox.Format = "##0.0;##0.0;#";
			this.araritTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.araritTextBox.Location = new System.Drawing.Point(135, 46);
			this.araritTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.araritTextBox.Name = "araritTextBox";
			this.araritTextBox.Sign = true;
			this.araritTextBox.Size = new System.Drawing.Size(120, 22);
			this.araritTextBox.TabIndex = 7;
			this.araritTextBox.TabStop = false;
			this.araritTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.araritTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.araritTextBox.Leave += new System.EventHandler(this.araritTextBox_Leave);
			// 
			// ctankaTextBox
			// 
			this.ctankaTextBox.Format = "###";
			this.ctankaTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.ctankaTextBox.Location = new System.Drawing.Point(135, 23);
			this.ctankaTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.ctankaTextBox.Name = "ctankaTextBox";
			this.ctankaTextBox.ReadOnly = true;
			this.ctankaTextBox.Sign = false;
			this.ctankaTextBox.Size = new System.Drawing.Size(120, 22);
			this.ctankaTextBox.TabIndex = 4;
			this.ctankaTextBox.TabStop = false;
			this.ctankaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ctankaTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// tankaTextBox
			// 
			this.tankaTextBox.Format = "###";
			this.tankaTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tankaTextBox.Location = new System.Drawing.Point(135, 0);
			this.tankaTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.tankaTextBox.Name = "tankaTextBox";
			this.tankaTextBox.Sign = false;
			this.tankaTextBox.Size = new System.Drawing.Size(120, 22);
			this.tankaTextBox.TabIndex = 2;
			this.tankaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tankaTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// shizuke5Label
			// 
			this.shizuke5Label.Alignment = System.Drawing.StringAlignment.Center;
			this.shizuke5Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.shizuke5Label.EvenAlignment = true;
			this.shizuke5Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.shizuke5Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.shizuke5Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.shizuke5Label.Location = new System.Drawing.Point(24, 432);
			this.shizuke5Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.shizuke5Label.Name = "shizuke5Label";
			this.shizuke5Label.Size = new System.Drawing.Size(110, 23);
			this.shizuke5Label.TabIndex = 55;
			this.shizuke5Label.TabStop = false;
			this.shizuke5Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// snum5Label
			// 
			this.snum5Label.Alignment = System.Drawing.StringAlignment.Center;
			this.snum5Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.snum5Label.EvenAlignment = true;
			this.snum5Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.snum5Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.snum5Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.snum5Label.Location = new System.Drawing.Point(0, 432);
			this.snum5Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.snum5Label.Name = "snum5Label";
			this.snum5Label.Size = new System.Drawing.Size(24, 23);
			this.snum5Label.TabIndex = 54;
			this.snum5Label.TabStop = false;
			this.snum5Label.Text = "4";
			this.snum5Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// shizuke4Label
			// 
			this.shizuke4Label.Alignment = System.Drawing.StringAlignment.Center;
			this.shizuke4Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.shizuke4Label.EvenAlignment = true;
			this.shizuke4Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.shizuke4Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.shizuke4Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.shizuke4Label.Location = new System.Drawing.Point(24, 409);
			this.shizuke4Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.shizuke4Label.Name = "shizuke4Label";
			this.shizuke4Label.Size = new System.Drawing.Size(110, 23);
			this.shizuke4Label.TabIndex = 52;
			this.shizuke4Label.TabStop = false;
			this.shizuke4Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// snum4Label
			// 
			this.snum4Label.Alignment = System.Drawing.StringAlignment.Center;
			this.snum4Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.snum4Label.EvenAlignment = true;
			this.snum4Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.snum4Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.snum4Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.snum4Label.Location = new System.Drawing.Point(0, 409);
			this.snum4Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.snum4Label.Name = "snum4Label";
			this.snum4Label.Size = new System.Drawing.Size(24, 23);
			this.snum4Label.TabIndex = 51;
			this.snum4Label.TabStop = false;
			this.snum4Label.Text = "3";
			this.snum4Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// shizuke3Label
			// 
			this.shizuke3Label.Alignment = System.Drawing.StringAlignment.Center;
			this.shizuke3Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.shizuke3Label.EvenAlignment = true;
			this.shizuke3Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.shizuke3Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.shizuke3Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.shizuke3Label.Location = new System.Drawing.Point(24, 386);
			this.shizuke3Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.shizuke3Label.Name = "shizuke3Label";
			this.shizuke3Label.Size = new System.Drawing.Size(110, 23);
			this.shizuke3Label.TabIndex = 49;
			this.shizuke3Label.TabStop = false;
			this.shizuke3Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// snum3Label
			// 
			this.snum3Label.Alignment = System.Drawing.StringAlignment.Center;
			this.snum3Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.snum3Label.EvenAlignment = true;
			this.snum3Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.snum3Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.snum3Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.snum3Label.Location = new System.Drawing.Point(0, 386);
			this.snum3Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.snum3Label.Name = "snum3Label";
			this.snum3Label.Size = new System.Drawing.Size(24, 23);
			this.snum3Label.TabIndex = 48;
			this.snum3Label.TabStop = false;
			this.snum3Label.Text = "2";
			this.snum3Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// shizuke2Label
			// 
			this.shizuke2Label.Alignment = System.Drawing.StringAlignment.Center;
			this.shizuke2Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.shizuke2Label.EvenAlignment = true;
			this.shizuke2Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.shizuke2Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.shizuke2Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.shizuke2Label.Location = new System.Drawing.Point(24, 363);
			this.shizuke2Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.shizuke2Label.Name = "shizuke2Label";
			this.shizuke2Label.Size = new System.Drawing.Size(110, 23);
			this.shizuke2Label.TabIndex = 46;
			this.shizuke2Label.TabStop = false;
			this.shizuke2Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// snum2Label
			// 
			this.snum2Label.Alignment = System.Drawing.StringAlignment.Center;
			this.snum2Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.snum2Label.EvenAlignment = true;
			this.snum2Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.snum2Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.snum2Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.snum2Label.Location = new System.Drawing.Point(0, 363);
			this.snum2Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.snum2Label.Name = "snum2Label";
			this.snum2Label.Size = new System.Drawing.Size(24, 23);
			this.snum2Label.TabIndex = 45;
			this.snum2Label.TabStop = false;
			this.snum2Label.Text = "1";
			this.snum2Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// shizuke1Label
			// 
			this.shizuke1Label.Alignment = System.Drawing.StringAlignment.Center;
			this.shizuke1Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.shizuke1Label.EvenAlignment = true;
			this.shizuke1Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.shizuke1Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.shizuke1Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.shizuke1Label.Location = new System.Drawing.Point(24, 340);
			this.shizuke1Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.shizuke1Label.Name = "shizuke1Label";
			this.shizuke1Label.Size = new System.Drawing.Size(110, 23);
			this.shizuke1Label.TabIndex = 43;
			this.shizuke1Label.TabStop = false;
			this.shizuke1Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// snum1Label
			// 
			this.snum1Label.Alignment = System.Drawing.StringAlignment.Center;
			this.snum1Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.snum1Label.EvenAlignment = true;
			this.snum1Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.snum1Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.snum1Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.snum1Label.Location = new System.Drawing.Point(0, 340);
			this.snum1Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.snum1Label.Name = "snum1Label";
			this.snum1Label.Size = new System.Drawing.Size(24, 23);
			this.snum1Label.TabIndex = 42;
			this.snum1Label.TabStop = false;
			this.snum1Label.Text = "0";
			this.snum1Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// hizuke5Label
			// 
			this.hizuke5Label.Alignment = System.Drawing.StringAlignment.Center;
			this.hizuke5Label.BackColor = System.Drawing.Color.LightBlue;
			this.hizuke5Label.EvenAlignment = true;
			this.hizuke5Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.hizuke5Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.hizuke5Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.hizuke5Label.Location = new System.Drawing.Point(24, 299);
			this.hizuke5Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.hizuke5Label.Name = "hizuke5Label";
			this.hizuke5Label.Size = new System.Drawing.Size(110, 23);
			this.hizuke5Label.TabIndex = 39;
			this.hizuke5Label.TabStop = false;
			this.hizuke5Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// hnum5Label
			// 
			this.hnum5Label.Alignment = System.Drawing.StringAlignment.Center;
			this.hnum5Label.BackColor = System.Drawing.Color.LightBlue;
			this.hnum5Label.EvenAlignment = true;
			this.hnum5Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.hnum5Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.hnum5Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.hnum5Label.Location = new System.Drawing.Point(0, 299);
			this.hnum5Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.hnum5Label.Name = "hnum5Label";
			this.hnum5Label.Size = new System.Drawing.Size(24, 23);
			this.hnum5Label.TabIndex = 38;
			this.hnum5Label.TabStop = false;
			this.hnum5Label.Text = "9";
			this.hnum5Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// hizuke4Label
			// 
			this.hizuke4Label.Alignment = System.Drawing.StringAlignment.Center;
			this.hizuke4Label.BackColor = System.Drawing.Color.LightBlue;
			this.hizuke4Label.EvenAlignment = true;
			this.hizuke4Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.hizuke4Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.hizuke4Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.hizuke4Label.Location = new System.Drawing.Point(24, 276);
			this.hizuke4Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.hizuke4Label.Name = "hizuke4Label";
			this.hizuke4Label.Size = new System.Drawing.Size(110, 23);
			this.hizuke4Label.TabIndex = 36;
			this.hizuke4Label.TabStop = false;
			this.hizuke4Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// hnum4Label
			// 
			this.hnum4Label.Alignment = System.Drawing.StringAlignment.Center;
			this.hnum4Label.BackColor = System.Drawing.Color.LightBlue;
			this.hnum4Label.EvenAlignment = true;
			this.hnum4Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.hnum4Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.hnum4Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.hnum4Label.Location = new System.Drawing.Point(0, 276);
			this.hnum4Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.hnum4Label.Name = "hnum4Label";
			this.hnum4Label.Size = new System.Drawing.Size(24, 23);
			this.hnum4Label.TabIndex = 35;
			this.hnum4Label.TabStop = false;
			this.hnum4Label.Text = "8";
			this.hnum4Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// hizuke3Label
			// 
			this.hizuke3Label.Alignment = System.Drawing.StringAlignment.Center;
			this.hizuke3Label.BackColor = System.Drawing.Color.LightBlue;
			this.hizuke3Label.EvenAlignment = true;
			this.hizuke3Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.hizuke3Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.hizuke3Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.hizuke3Label.Location = new System.Drawing.Point(24, 253);
			this.hizuke3Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.hizuke3Label.Name = "hizuke3Label";
			this.hizuke3Label.Size = new System.Drawing.Size(110, 23);
			this.hizuke3Label.TabIndex = 33;
			this.hizuke3Label.TabStop = false;
			this.hizuke3Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// hnum3Label
			// 
			this.hnum3Label.Alignment = System.Drawing.StringAlignment.Center;
			this.hnum3Label.BackColor = System.Drawing.Color.LightBlue;
			this.hnum3Label.EvenAlignment = true;
			this.hnum3Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.hnum3Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.hnum3Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.hnum3Label.Location = new System.Drawing.Point(0, 253);
			this.hnum3Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.hnum3Label.Name = "hnum3Label";
			this.hnum3Label.Size = new System.Drawing.Size(24, 23);
			this.hnum3Label.TabIndex = 32;
			this.hnum3Label.TabStop = false;
			this.hnum3Label.Text = "7";
			this.hnum3Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// hizuke2Label
			// 
			this.hizuke2Label.Alignment = System.Drawing.StringAlignment.Center;
			this.hizuke2Label.BackColor = System.Drawing.Color.LightBlue;
			this.hizuke2Label.EvenAlignment = true;
			this.hizuke2Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.hizuke2Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.hizuke2Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.hizuke2Label.Location = new System.Drawing.Point(24, 230);
			this.hizuke2Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.hizuke2Label.Name = "hizuke2Label";
			this.hizuke2Label.Size = new System.Drawing.Size(110, 23);
			this.hizuke2Label.TabIndex = 30;
			this.hizuke2Label.TabStop = false;
			this.hizuke2Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// hnum2Label
			// 
			this.hnum2Label.Alignment = System.Drawing.StringAlignment.Center;
			this.hnum2Label.BackColor = System.Drawing.Color.LightBlue;
			this.hnum2Label.EvenAlignment = true;
			this.hnum2Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.hnum2Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.hnum2Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.hnum2Label.Location = new System.Drawing.Point(0, 230);
			this.hnum2Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.hnum2Label.Name = "hnum2Label";
			this.hnum2Label.Size = new System.Drawing.Size(24, 23);
			this.hnum2Label.TabIndex = 29;
			this.hnum2Label.TabStop = false;
			this.hnum2Label.Text = "6";
			this.hnum2Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// hizuke1Label
			// 
			this.hizuke1Label.Alignment = System.Drawing.StringAlignment.Center;
			this.hizuke1Label.BackColor = System.Drawing.Color.LightBlue;
			this.hizuke1Label.EvenAlignment = true;
			this.hizuke1Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.hizuke1Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.hizuke1Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.hizuke1Label.Location = new System.Drawing.Point(24, 207);
			this.hizuke1Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.hizuke1Label.Name = "hizuke1Label";
			this.hizuke1Label.Size = new System.Drawing.Size(110, 23);
			this.hizuke1Label.TabIndex = 27;
			this.hizuke1Label.TabStop = false;
			this.hizuke1Label.Text = "99.99.99";
			this.hizuke1Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// hnum1Label
			// 
			this.hnum1Label.Alignment = System.Drawing.StringAlignment.Center;
			this.hnum1Label.BackColor = System.Drawing.Color.LightBlue;
			this.hnum1Label.EvenAlignment = true;
			this.hnum1Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.hnum1Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.hnum1Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.hnum1Label.Location = new System.Drawing.Point(0, 207);
			this.hnum1Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.hnum1Label.Name = "hnum1Label";
			this.hnum1Label.Size = new System.Drawing.Size(24, 23);
			this.hnum1Label.TabIndex = 26;
			this.hnum1Label.TabStop = false;
			this.hnum1Label.Text = "5";
			this.hnum1Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// rtanka4Label
			// 
			this.rtanka4Label.Alignment = System.Drawing.StringAlignment.Center;
			this.rtanka4Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.rtanka4Label.EvenAlignment = true;
			this.rtanka4Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.rtanka4Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.rtanka4Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.rtanka4Label.Location = new System.Drawing.Point(24, 184);
			this.rtanka4Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.rtanka4Label.Name = "rtanka4Label";
			this.rtanka4Label.Size = new System.Drawing.Size(110, 23);
			this.rtanka4Label.TabIndex = 24;
			this.rtanka4Label.TabStop = false;
			this.rtanka4Label.Text = "Ｃランク単価";
			this.rtanka4Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// num4Label
			// 
			this.num4Label.Alignment = System.Drawing.StringAlignment.Center;
			this.num4Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.num4Label.EvenAlignment = true;
			this.num4Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.num4Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.num4Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.num4Label.Location = new System.Drawing.Point(0, 184);
			this.num4Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.num4Label.Name = "num4Label";
			this.num4Label.Size = new System.Drawing.Size(24, 23);
			this.num4Label.TabIndex = 23;
			this.num4Label.TabStop = false;
			this.num4Label.Text = "4";
			this.num4Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// rtanka3Label
			// 
			this.rtanka3Label.Alignment = System.Drawing.StringAlignment.Center;
			this.rtanka3Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.rtanka3Label.EvenAlignment = true;
			this.rtanka3Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.rtanka3Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.rtanka3Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.rtanka3Label.Location = new System.Drawing.Point(24, 161);
			this.rtanka3Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.rtanka3Label.Name = "rtanka3Label";
			this.rtanka3Label.Size = new System.Drawing.Size(110, 23);
			this.rtanka3Label.TabIndex = 21;
			this.rtanka3Label.TabStop = false;
			this.rtanka3Label.Text = "Ｂランク単価";
			this.rtanka3Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// num3Label
			// 
			this.num3Label.Alignment = System.Drawing.StringAlignment.Center;
			this.num3Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.num3Label.EvenAlignment = true;
			this.num3Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.num3Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.num3Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.num3Label.Location = new System.Drawing.Point(0, 161);
			this.num3Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.num3Label.Name = "num3Label";
			this.num3Label.Size = new System.Drawing.Size(24, 23);
			this.num3Label.TabIndex = 20;
			this.num3Label.TabStop = false;
			this.num3Label.Text = "3";
			this.num3Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// rtanka2Label
			// 
			this.rtanka2Label.Alignment = System.Drawing.StringAlignment.Center;
			this.rtanka2Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.rtanka2Label.EvenAlignment = true;
			this.rtanka2Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.rtanka2Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.rtanka2Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.rtanka2Label.Location = new System.Drawing.Point(24, 138);
			this.rtanka2Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.rtanka2Label.Name = "rtanka2Label";
			this.rtanka2Label.Size = new System.Drawing.Size(110, 23);
			this.rtanka2Label.TabIndex = 18;
			this.rtanka2Label.TabStop = false;
			this.rtanka2Label.Text = "Ａランク単価";
			this.rtanka2Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// num2Label
			// 
			this.num2Label.Alignment = System.Drawing.StringAlignment.Center;
			this.num2Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.num2Label.EvenAlignment = true;
			this.num2Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.num2Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.num2Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.num2Label.Location = new System.Drawing.Point(0, 138);
			this.num2Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.num2Label.Name = "num2Label";
			this.num2Label.Size = new System.Drawing.Size(24, 23);
			this.num2Label.TabIndex = 17;
			this.num2Label.TabStop = false;
			this.num2Label.Text = "2";
			this.num2Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// rtanka1Label
			// 
			this.rtanka1Label.Alignment = System.Drawing.StringAlignment.Center;
			this.rtanka1Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.rtanka1Label.EvenAlignment = true;
			this.rtanka1Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.rtanka1Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.rtanka1Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.rtanka1Label.Location = new System.Drawing.Point(24, 115);
			this.rtanka1Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.rtanka1Label.Name = "rtanka1Label";
			this.rtanka1Label.Size = new System.Drawing.Size(110, 23);
			this.rtanka1Label.TabIndex = 15;
			this.rtanka1Label.TabStop = false;
			this.rtanka1Label.Text = "標準単価";
			this.rtanka1Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// num1Label
			// 
			this.num1Label.Alignment = System.Drawing.StringAlignment.Center;
			this.num1Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.num1Label.EvenAlignment = true;
			this.num1Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.num1Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.num1Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.num1Label.Location = new System.Drawing.Point(0, 115);
			this.num1Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.num1Label.Name = "num1Label";
			this.num1Label.Size = new System.Drawing.Size(24, 23);
			this.num1Label.TabIndex = 14;
			this.num1Label.TabStop = false;
			this.num1Label.Text = "1";
			this.num1Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// f7Label
			// 
			this.f7Label.Alignment = System.Drawing.StringAlignment.Center;
			this.f7Label.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.f7Label.EvenAlignment = true;
			this.f7Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.f7Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.f7Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.f7Label.Location = new System.Drawing.Point(102, 69);
			this.f7Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.f7Label.Name = "f7Label";
			this.f7Label.Size = new System.Drawing.Size(32, 23);
			this.f7Label.TabIndex = 9;
			this.f7Label.TabStop = false;
			this.f7Label.Text = "F7";
			// 
			// f6Label
			// 
			this.f6Label.Alignment = System.Drawing.StringAlignment.Center;
			this.f6Label.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.f6Label.EvenAlignment = true;
			this.f6Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.f6Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.f6Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.f6Label.Location = new System.Drawing.Point(102, 46);
			this.f6Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.f6Label.Name = "f6Label";
			this.f6Label.Size = new System.Drawing.Size(32, 23);
			this.f6Label.TabIndex = 6;
			this.f6Label.TabStop = false;
			this.f6Label.Text = "F6";
			// 
			// f5Label
			// 
			this.f5Label.Alignment = System.Drawing.StringAlignment.Center;
			this.f5Label.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.f5Label.EvenAlignment = true;
			this.f5Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.f5Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.f5Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.f5Label.Location = new System.Drawing.Point(102, 0);
			this.f5Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.f5Label.Name = "f5Label";
			this.f5Label.Size = new System.Drawing.Size(32, 23);
			this.f5Label.TabIndex = 1;
			this.f5Label.TabStop = false;
			this.f5Label.Text = "F5";
			// 
			// ktankaLabel
			// 
			this.ktankaLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.ktankaLabel.BackColor = System.Drawing.Color.LightSkyBlue;
			this.ktankaLabel.EvenAlignment = true;
			this.ktankaLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ktankaLabel.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.ktankaLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.ktankaLabel.Location = new System.Drawing.Point(24, 92);
			this.ktankaLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.ktankaLabel.Name = "ktankaLabel";
			this.ktankaLabel.Size = new System.Drawing.Size(110, 23);
			this.ktankaLabel.TabIndex = 12;
			this.ktankaLabel.TabStop = false;
			this.ktankaLabel.Text = "契約単価";
			this.ktankaLabel.Click += new System.EventHandler(this.Control_Click);
			// 
			// num0Label
			// 
			this.num0Label.Alignment = System.Drawing.StringAlignment.Center;
			this.num0Label.BackColor = System.Drawing.Color.LightSkyBlue;
			this.num0Label.EvenAlignment = true;
			this.num0Label.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.num0Label.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.num0Label.LineAlignment = System.Drawing.StringAlignment.Center;
			this.num0Label.Location = new System.Drawing.Point(0, 92);
			this.num0Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.num0Label.Name = "num0Label";
			this.num0Label.Size = new System.Drawing.Size(24, 23);
			this.num0Label.TabIndex = 11;
			this.num0Label.TabStop = false;
			this.num0Label.Text = "0";
			this.num0Label.Click += new System.EventHandler(this.Control_Click);
			// 
			// teiritLabel
			// 
			this.teiritLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.teiritLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.teiritLabel.EvenAlignment = true;
			this.teiritLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.teiritLabel.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.teiritLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.teiritLabel.Location = new System.Drawing.Point(0, 69);
			this.teiritLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.teiritLabel.Name = "teiritLabel";
			this.teiritLabel.Size = new System.Drawing.Size(102, 23);
			this.teiritLabel.TabIndex = 8;
			this.teiritLabel.TabStop = false;
			this.teiritLabel.Text = "定価率";
			// 
			// araritLabel
			// 
			this.araritLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.araritLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.araritLabel.EvenAlignment = true;
			this.araritLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.araritLabel.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.araritLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.araritLabel.Location = new System.Drawing.Point(0, 46);
			this.araritLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.araritLabel.Name = "araritLabel";
			this.araritLabel.Size = new System.Drawing.Size(102, 23);
			this.araritLabel.TabIndex = 5;
			this.araritLabel.TabStop = false;
			this.araritLabel.Text = "粗利率";
			// 
			// ctankaLabel
			// 
			this.ctankaLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.ctankaLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.ctankaLabel.EvenAlignment = true;
			this.ctankaLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ctankaLabel.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.ctankaLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.ctankaLabel.Location = new System.Drawing.Point(0, 23);
			this.ctankaLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.ctankaLabel.Name = "ctankaLabel";
			this.ctankaLabel.Size = new System.Drawing.Size(134, 23);
			this.ctankaLabel.TabIndex = 3;
			this.ctankaLabel.TabStop = false;
			this.ctankaLabel.Text = "原価単価";
			// 
			// tankaLabel
			// 
			this.tankaLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.tankaLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.tankaLabel.EvenAlignment = true;
			this.tankaLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.tankaLabel.FrameStyle = FenviVan.DrawFrameStyle.Pressed;
			this.tankaLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.tankaLabel.Location = new System.Drawing.Point(0, 0);
			this.tankaLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.tankaLabel.Name = "tankaLabel";
			this.tankaLabel.Size = new System.Drawing.Size(102, 23);
			this.tankaLabel.TabIndex = 0;
			this.tankaLabel.TabStop = false;
			this.tankaLabel.Text = "売上単価";
			// 
			// TankaSelectDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(255, 488);
			this.Controls.Add(this.siireLabel);
			this.Controls.Add(this.stanka5TextBox);
			this.Controls.Add(this.shizuke5Label);
			this.Controls.Add(this.snum5Label);
			this.Controls.Add(this.stanka4TextBox);
			this.Controls.Add(this.shizuke4Label);
			this.Controls.Add(this.snum4Label);
			this.Controls.Add(this.stanka3TextBox);
			this.Controls.Add(this.shizuke3Label);
			this.Controls.Add(this.snum3Label);
			this.Controls.Add(this.stanka2TextBox);
			this.Controls.Add(this.shizuke2Label);
			this.Controls.Add(this.snum2Label);
			this.Controls.Add(this.stanka1TextBox);
			this.Controls.Add(this.shizuke1Label);
			this.Controls.Add(this.snum1Label);
			this.Controls.Add(this.keiyakuButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.htanka5TextBox);
			this.Controls.Add(this.hizuke5Label);
			this.Controls.Add(this.hnum5Label);
			this.Controls.Add(this.htanka4TextBox);
			this.Controls.Add(this.hizuke4Label);
			this.Controls.Add(this.hnum4Label);
			this.Controls.Add(this.htanka3TextBox);
			this.Controls.Add(this.hizuke3Label);
			this.Controls.Add(this.hnum3Label);
			this.Controls.Add(this.htanka2TextBox);
			this.Controls.Add(this.hizuke2Label);
			this.Controls.Add(this.hnum2Label);
			this.Controls.Add(this.htanka1TextBox);
			this.Controls.Add(this.hizuke1Label);
			this.Controls.Add(this.hnum1Label);
			this.Controls.Add(this.rtanka4TextBox);
			this.Controls.Add(this.rtanka4Label);
			this.Controls.Add(this.num4Label);
			this.Controls.Add(this.rtanka3TextBox);
			this.Controls.Add(this.rtanka3Label);
			this.Controls.Add(this.num3Label);
			this.Controls.Add(this.rtanka2TextBox);
			this.Controls.Add(this.rtanka2Label);
			this.Controls.Add(this.num2Label);
			this.Controls.Add(this.rtanka1TextBox);
			this.Controls.Add(this.rtanka1Label);
			this.Controls.Add(this.num1Label);
			this.Controls.Add(this.ktankaTextBox);
			this.Controls.Add(this.f7Label);
			this.Controls.Add(this.f6Label);
			this.Controls.Add(this.f5Label);
			this.Controls.Add(this.ktankaLabel);
			this.Controls.Add(this.num0Label);
			this.Controls.Add(this.teiritTextBox);
			this.Controls.Add(this.araritTextBox);
			this.Controls.Add(this.teiritLabel);
			this.Controls.Add(this.araritLabel);
			this.Controls.Add(this.ctankaLabel);
			this.Controls.Add(this.ctankaTextBox);
			this.Controls.Add(this.tankaLabel);
			this.Controls.Add(this.tankaTextBox);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TankaSelectDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "売上単価";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TankaSelectDialog_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TankaSelectDialog_KeyPress);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

}
