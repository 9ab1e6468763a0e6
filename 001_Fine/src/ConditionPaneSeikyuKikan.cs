/*
 * Edits the billing period for one tskkbn row: a closing-day category plus start and end dates.
 * Loading values, or leaving the category box, derives the period either from a stored KIKANREC
 * read through kikanDat or, when none exists, from the closing day and today's date. Changing the
 * start picker always resets the end to one month later minus a day. SaveValues writes the
 * category and dates into the shared arrays. Only when the end date falls within the past month
 * does it also insert or update the KIKANREC that later derivations start from.
 */
using System;
using System.Windows.Forms;



namespace Fine
{
	public class ConditionPaneSeikyuKikan : ConditionPane
	{
		#region private変数

		/// <summary>
		/// Row index into simkbn, bgnday and endday, fixed at construction.
		/// </summary>
		private byte tskkbn;

		private KikanDat kikanDat = new KikanDat();
		#endregion

		#region デザインコード

		public ConditionPaneSeikyuKikan(byte tskkbn)
		{
			InitializeComponent();

			this.tskkbn = tskkbn;
		}
		#endregion

		#region ConditionPane 関連メソッド

		override protected void SetValues()
		{
			// Tag starts null, so the first load always derives the dates; a later load with an
			// unchanged category leaves the pickers as they are.
			simkbnTextBox.Value = MyApplication.Conditions.simkbn[tskkbn];

			//Dateフィールドにはアクセスしないでトリガーだけ引く
			simkbnTextBox_Leave(this, EventArgs.Empty);
		}

		override public void SaveValues()
		{
			MyApplication.Conditions.simkbn[tskkbn] = (byte)simkbnTextBox.Value;
			// Dates go into column 5 of this tskkbn row, with the time part dropped by Date.
			MyApplication.Conditions.bgnday[tskkbn, 5] = bgndayDateTimePicker.Value.Date;
			MyApplication.Conditions.endday[tskkbn, 5] = enddayDateTimePicker.Value.Date;

			//前月今月の期間の場合だけkikanFileを更新する
			if (enddayDateTimePicker.Value > DateTime.Today.AddMonths(-1) && enddayDateTimePicker.Value <= DateTime.Today)
			{
				// Reached only when the end date is after today minus one month and not later than
				// today; with today 20 May, an end of 15 May qualifies and 15 Apr does not.
				KIKANREC rec = new KIKANREC();
				bool exist;

				// The returned flag chooses between update and insert; the fields read into rec
				// are then overwritten.
				exist = kikanDat.GetRecord(rec, tskkbn, (byte)simkbnTextBox.Value);

				rec.tskkbn = tskkbn;
				rec.simkbn = (byte)simkbnTextBox.Value;
				rec.bgnday = bgndayDateTimePicker.Value.Date;
				rec.endday = enddayDateTimePicker.Value.Date;

				if (exist)
					kikanDat.UpdateRecord(rec);
				else
					kikanDat.InsertRecord(rec);
			}
		}

		#endregion

		private void simkbnTextBox_Leave(object sender, EventArgs e)
		{
			// Tag holds the last category handled, so leaving the box without a change does
			// nothing.
			byte simkbn = (byte)simkbnTextBox.Value;

			//値が変わっていれば変更する
			//スタートから締め日区分が変更した場合はtagはnullなのでそのときの既定値になる
			if (simkbnTextBox.Tag == null || simkbn != (byte)simkbnTextBox.Tag)
			{
				simkbnTextBox.Tag = simkbn;

				KIKANREC rec = new KIKANREC();

				if (kikanDat.GetRecord(rec, tskkbn, simkbn))
				{
					//締日区分レコードがあるとき

					//前回の請求期間はすでに締まっているから次回の締め日はその翌日から1ヵ月後の前日とする
					DateTime bgnday = rec.endday.AddDays(1);
					// Example: a stored end of 20 Apr gives a start of 21 Apr and an end of 20
					// May.
					DateTime endday = bgnday.AddMonths(1).AddDays(-1);

					//ちょうど5日が投込日で請求対象となるダウンロードは次の日の5:00になるから
					//5日であってもまだ含む必要があることが多い

					//経過後ならば次回期間をセットする
					if (DateTime.Today >= endday)	//5日は未満とは言えまだ含める
					{
						bgndayDateTimePicker.Value = bgnday;
						// End is assigned after start because the start picker's handler
						// recomputes end, and the explicit value must win.
						enddayDateTimePicker.Value = endday;
					}
					else
					{
						bgndayDateTimePicker.Value = rec.bgnday;
						// The same order holds here, so the stored end replaces the end the start
						// handler computed.
						enddayDateTimePicker.Value = rec.endday;
					}
				}
				else
				{
					//締日区分のレコードがないとき
					//念のため、範囲外の締日区分は31とする
					if (simkbn < 1 || simkbn > 31)
						simkbn = 31;

					//今月とは限らない
					int year = DateTime.Today.Year;
					int month = DateTime.Today.Month;
					int day = simkbn;
					//月によって31でない場合があるから最後の日付に修正する
					if (day > DateTime.DaysInMonth(year, month))
						day = DateTime.DaysInMonth(year, month);

					//その日はその月の最後日とする
					DateTime endday = new DateTime(year, month, day);

					//来月以降ならない範囲とする
					if (endday > DateTime.Today)
					{
						//一度閉められた期間とするため１ヶ月引く
						DateTime prevMonth = new DateTime(year, month, 1).AddMonths(-1);
						// Example: category 31 with today 10 Mar gives 31 Mar, which is after
						// today, so the end moves to the last day of February.
						endday = new DateTime(prevMonth.Year, prevMonth.Month, Math.Min((int)simkbn, DateTime.DaysInMonth(prevMonth.Year, prevMonth.Month)));
					}

					//締日区分の翌日の月初から1ヶ月の期間（何度入っても同じ値になる）
					bgndayDateTimePicker.Value = endday.AddDays(1).AddMonths(-1);
					// The start is the day after the end, one month back; for an end of 28 Feb
					// that is 1 Feb. The end is set last for the same reason as above.
					enddayDateTimePicker.Value = endday;
				}

			}
			else
				return;
		}

		private void bgndayDateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			// Runs for programmatic sets too; for example, a start of 21 Apr gives an end of 20
			// May.
			enddayDateTimePicker.Value = bgndayDateTimePicker.Value.AddMonths(1).AddDays(-1);
		}

		private void enddayDateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			//締日区分は変更しないものとする
		}

		#region コンポーネント デザイナで生成されたコード

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.enddayDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.bgndayDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.enddayLabel = new FenviVan.ThreeDLabel();
			this.bgndayLabel = new FenviVan.ThreeDLabel();
			this.kikanLabel = new FenviVan.ThreeDLabel();
			this.simkbnTextBox = new FenviVan.NumericTextBox();
			this.simkbnLabel = new FenviVan.ThreeDLabel();
			this.SuspendLayout();
			// 
			// enddayDateTimePicker
			// 
			this.enddayDateTimePicker.Location = new System.Drawing.Point(134, 46);
			this.enddayDateTimePicker.Name = "enddayDateTimePicker";
			this.enddayDateTimePicker.Size = new System.Drawing.Size(146, 22);
			this.enddayDateTimePicker.TabIndex = 7;
			this.enddayDateTimePicker.ValueChanged += new System.EventHandler(this.enddayDateTimePicker_ValueChanged);
			// 
			// bgndayDateTimePicker
			// 
			this.bgndayDateTimePicker.Location = new System.Drawing.Point(134, 23);
			this.bgndayDateTimePicker.Name = "bgndayDateTimePicker";
			this.bgndayDateTimePicker.Size = new System.Drawing.Size(146, 22);
			this.bgndayDateTimePicker.TabIndex = 5;
			this.bgndayDateTimePicker.ValueChanged += new System.EventHandler(this.bgndayDateTimePicker_ValueChanged);
			// 
			// enddayLabel
			// 
			this.enddayLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.enddayLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.enddayLabel.EvenAlignment = true;
			this.enddayLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.enddayLabel.FrameStyle = default(FenviVan.DrawFrameStyle);
			this.enddayLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.enddayLabel.Location = new System.Drawing.Point(88, 46);
			this.enddayLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.enddayLabel.Name = "enddayLabel";
			this.enddayLabel.Size = new System.Drawing.Size(46, 23);
			this.enddayLabel.TabIndex = 6;
			this.enddayLabel.TabStop = false;
			this.enddayLabel.Text = "終了";
			// 
			// bgndayLabel
			// 
			this.bgndayLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.bgndayLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.bgndayLabel.EvenAlignment = true;
			this.bgndayLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.bgndayLabel.FrameStyle = default(FenviVan.DrawFrameStyle);
			this.bgndayLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.bgndayLabel.Location = new System.Drawing.Point(88, 23);
			this.bgndayLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.bgndayLabel.Name = "bgndayLabel";
			this.bgndayLabel.Size = new System.Drawing.Size(46, 23);
			this.bgndayLabel.TabIndex = 4;
			this.bgndayLabel.TabStop = false;
			this.bgndayLabel.Text = "開始";
			// 
			// kikanLabel
			// 
			this.kikanLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.kikanLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.kikanLabel.EvenAlignment = true;
			this.kikanLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.kikanLabel.FrameStyle = default(FenviVan.DrawFrameStyle);
			this.kikanLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.kikanLabel.Location = new System.Drawing.Point(0, 23);
			this.kikanLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.kikanLabel.Name = "kikanLabel";
			this.kikanLabel.Size = new System.Drawing.Size(88, 46);
			this.kikanLabel.TabIndex = 3;
			this.kikanLabel.TabStop = false;
			this.kikanLabel.Text = "請求期間/の範囲";
			// 
			// simkbnTextBox
			// 
			this.simkbnTextBox.Format = "##";
			this.simkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.simkbnTextBox.Location = new System.Drawing.Point(134, 0);
			this.simkbnTextBox.Name = "simkbnTextBox";
			this.simkbnTextBox.Sign = false;
			this.simkbnTextBox.Size = new System.Drawing.Size(32, 22);
			this.simkbnTextBox.TabIndex = 1;
			this.simkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.simkbnTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.simkbnTextBox.Leave += new System.EventHandler(this.simkbnTextBox_Leave);
			// 
			// simkbnLabel
			// 
			this.simkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.simkbnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.simkbnLabel.EvenAlignment = true;
			this.simkbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.simkbnLabel.FrameStyle = default(FenviVan.DrawFrameStyle);
			this.simkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.simkbnLabel.Location = new System.Drawing.Point(0, 0);
			this.simkbnLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.simkbnLabel.Name = "simkbnLabel";
			this.simkbnLabel.Size = new System.Drawing.Size(134, 23);
			this.simkbnLabel.TabIndex = 0;
			this.simkbnLabel.TabStop = false;
			this.simkbnLabel.Text = "締日区分";
			// 
			// ConditionPaneSeikyuKikan
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.simkbnTextBox);
			this.Controls.Add(this.simkbnLabel);
			this.Controls.Add(this.enddayDateTimePicker);
			this.Controls.Add(this.enddayLabel);
			this.Controls.Add(this.bgndayDateTimePicker);
			this.Controls.Add(this.bgndayLabel);
			this.Controls.Add(this.kikanLabel);
			this.Name = "ConditionPaneSeikyuKikan";
			this.Size = new System.Drawing.Size(280, 69);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.DateTimePicker enddayDateTimePicker;
		private System.Windows.Forms.DateTimePicker bgndayDateTimePicker;
		private FenviVan.ThreeDLabel enddayLabel;
		private FenviVan.ThreeDLabel bgndayLabel;
		private FenviVan.ThreeDLabel kikanLabel;
		private FenviVan.NumericTextBox simkbnTextBox;
		private FenviVan.ThreeDLabel simkbnLabel;

		#endregion
	}
}
