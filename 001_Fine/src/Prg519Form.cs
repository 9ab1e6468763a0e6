/*
 * Builds and shows a payment check list: each sales slip line in a chosen period is paired with
 * the payments that point back to it, and the unpaid balance is shown. Once the form is shown, the
 * condition dialog runs. On OK it stores the period and calls CreateSyukeiRecList, which reads the
 * hanbai rows into originRecList. ShowData then filters and sorts those records into
 * syukeiRecList, adds a total row, and sets the row count of scrollWnd. The four scrollWnd draw
 * handlers paint straight from syukeiRecList on each repaint, and printing takes the same list as
 * it stands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FenviVan;
using MapleReport;

namespace Fine
{
    public class Prg519Form : System.Windows.Forms.Form
    {
        // 集計レコード
        public class SYUKEIREC {
            /// <summary>
            /// The draw code treats any nonzero value as the total row: that row gets a light cyan
            /// background, and its date, slip number and code cells stay blank.
            /// </summary>
            public byte recdid = 0; // RECID 0:通常, 99, 合計
            /// <summary>
            /// inphzk, grpnum and inpnum together form the key that groups sales lines into one
            /// record and that payment rows refer back to.
            /// </summary>
            public DateTime inphzk = MyApplication.NullDate; // 受注日
            public byte grpnum = 0; // 連番
            public int inpnum = 0; // 明細番号
            public DateTime hizuke = MyApplication.NullDate; // 売上日
            public int denpno = 0; // 伝票番号
            public string tskcod = ""; // 得意先
            public int kingak = 0; // 売上金額
            /// <summary>
            /// Stays NullDate until the first matching payment is found. Only that first payment's
            /// date, slip number and account are kept, while every later payment is still added to
            /// kesgak.
            /// </summary>
            public DateTime keshzk = MyApplication.NullDate; // 入金日
            public int kesdno = 0; // 入金伝票番号
            /// <summary>
            /// 0 means no account; any other value is used as a 1-based index into
            /// CompanySetting.kamoku when drawn.
            /// </summary>
            public byte nkncod = 0; // 入金科目
            public int kesgak = 0; // 入金額
        }

		private Conditions conditions;
		private DateTime bgnday;
		private DateTime endday;

		/// <summary>
		/// Fixed at 1. It is used as the kind filter in the SQL, as the first index into the period
		/// arrays in conditions, and for name lookups.
		/// </summary>
		private byte tskkbn = 1;
        /// <summary>
        /// originRecList holds every record from the last recalculation. syukeiRecList is the
        /// filtered and sorted view plus the total row, rebuilt by ShowData, and it is what gets
        /// drawn and printed.
        /// </summary>
        private List<SYUKEIREC> originRecList = new List<SYUKEIREC>();
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();

		private Font drawFont;
		private ScrollWndField scrollWndField;
        private KubunMst kubunMst = new KubunMst();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button conditionButton;
        private FenviVan.ScrollWnd scrollWnd;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label conditionLabel;
        private System.Windows.Forms.Button recalcButton;
        private System.Windows.Forms.CheckBox minyukinCheckBox;
        private System.Windows.Forms.ComboBox orderComboBox;
        private System.Windows.Forms.Label orderLabel;
        private System.Windows.Forms.CheckBox torisakiCheckBox;
        private System.Windows.Forms.Button torisakiButton;
        private FenviVan.MultiByteTextBox tsknamTextBox;
        private System.Windows.Forms.TextBox tskcodTextBox;

        public Prg519Form(string[] args) {
            InitializeComponent();

            // 取引先選択
            torisakiCheckBox.Text = MyApplication.GetTorisakiKindName(tskkbn) + "選択";

            // フィールドの初期化
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", (float)11));
			// dw is one character cell of the fixed-pitch font, measured as the width of "MM"
			// minus "M" so that MeasureString's padding cancels out. dh is 1.4 times the text
			// height plus 1.
			Graphics g = scrollWnd.CreateGraphics();
			int dw = (int)g.MeasureString("MM", drawFont).Width -
				(int)g.MeasureString("M", drawFont).Width;
			int dh = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
			scrollWndField = new ScrollWndField(dw, dh);
			// Field widths are in character cells. The zero-width last title and data fields are
			// fillers that the draw handlers stretch to the window's right edge.
			scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "売上日", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "得意先名", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "売上金額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入金日", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 11, 1, 0.3, 0, 0.3, 0, "入金科目", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "入金額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "未収額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            // The order of the data fields fixes the column index i in scrollWnd_DrawData's
            // switch: 0 is the sales date and 8 is the unpaid amount. The filler at index 9 has no
            // case, so it only gets its background.
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "売上日", true);
            scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
            scrollWndField.AddDataField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "得意先名", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "売上金額", true);
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入金日", true);
            scrollWndField.AddDataField("H", 0, 0, 11, 1, 0.3, 0, 0.3, 0, "入金科目", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "入金額", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "未収額", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.RecalcLayout();
			scrollWnd.HeaderHeight = dh;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = dw;
			scrollWnd.DataUnitHeight = dh;
			// The width is rounded up to whole units. For example, a DataWidth of 1000 with dw 9
			// gives (999)/9+1 = 112. There are no rows until ShowData runs.
			scrollWnd.DataSize = new Size(
				(scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);

            // 表示順
            orderComboBox.SelectedIndex = 0;
        }

        protected override void Dispose( bool disposing ) {
			if (disposing && components != null) {
				components.Dispose();
			}
            base.Dispose( disposing );
        }

        /// <summary>
        /// Passing this as the sender makes a cancelled first dialog close the form instead of
        /// leaving it empty.
        /// </summary>
        private void Prg519Form_Shown(object sender, EventArgs e) {
            // 条件表示
			conditionButton_Click(this, null);
        }

        private void Prg519Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview lets the form see Enter first. Moving focus on makes tskcodTextBox_Leave
            // look up the entered code.
            if (e.KeyChar == '\r' && tskcodTextBox.Focused)
            {
                SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }
        
        private void conditionButton_Click(object sender, EventArgs e) {
			// 条件設定
            ConditionWnd cndWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			// Index 2 selects this screen's period slot, and the same index is read back into
			// bgnday and endday below.
			cndWnd.AddPane(new ConditionPaneKikan(tskkbn, 2));
            ConditionDialog cndDlg = new ConditionDialog("入金確認表の条件設定", cndWnd);
			if (cndDlg.ShowDialog() == DialogResult.OK) {
				cndWnd.SaveConditions();
				// A clone keeps this form's period fixed even if the shared conditions change
				// later.
				conditions = MyApplication.Conditions.Clone();

				// 集計条件
				bgnday = conditions.bgnday[tskkbn, 2];
				endday = conditions.endday[tskkbn, 2];

                recalcButton_Click(this, EventArgs.Empty);

                conditionLabel.Text = string.Format("売上期間:自{0}～至{1}",
					MyApplication.GetDateString(bgnday),
					MyApplication.GetDateString(endday));
                // conditionLabel auto-sizes to its new text, so the customer controls are laid out
                // again in a row to its right.
                torisakiCheckBox.Left = conditionLabel.Right + 8;
                tskcodTextBox.Left = torisakiCheckBox.Right;
                tsknamTextBox.Left = tskcodTextBox.Right + 1;
                torisakiButton.Left = tsknamTextBox.Right;
            } else {
				// When the dialog is cancelled from the condition button, the sender is the
				// button, so the form stays open with its old data.
				if (sender == this)
					Close();
			}
        }

        private void torisakiCheckBox_CheckedChanged(object sender, EventArgs e) {
            tskcodTextBox.Visible = torisakiCheckBox.Checked;
            tsknamTextBox.Visible = torisakiCheckBox.Checked;
            torisakiButton.Visible = torisakiCheckBox.Checked;

            ShowData();
        }

        private void tskcodTextBox_Leave(object sender, EventArgs e) {
            // Tag remembers the last code that was looked up, so leaving the box without changing
            // the text does not filter again. Tag starts null, so the first leave always looks up.
            if (tskcodTextBox.Tag != null && (string)tskcodTextBox.Tag == tskcodTextBox.Text) {
                return;
            }
            tskcodTextBox.Tag = tskcodTextBox.Text;

            tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, tskcodTextBox.Text.Trim());

            ShowData();
        }

        private void torisakiButton_Click(object sender, EventArgs e) {
			TorisakiForm frm = new TorisakiForm(tskkbn, true);
            DialogResult ret = frm.ShowDialog();
            if(ret == DialogResult.OK) {
                // Tag is set to the chosen code so that a later leave of the text box sees no
                // change.
                tskcodTextBox.Tag = frm.SelectedRecord.tskcod;
                tskcodTextBox.Text = frm.SelectedRecord.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(frm.SelectedRecord);

                ShowData();
            }
        }

        private void minyukinCheckBox_CheckedChanged(object sender, EventArgs e) {
            ShowData();
        }

        private void orderComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            ShowData();
        }

        private void recalcButton_Click(object sender, EventArgs e) {

            CreateSyukeiRecList();

            ShowData();
        }

        private void printButton_Click(object sender, EventArgs e) {
			Prg519Report report = new Prg519Report();
            // Prints syukeiRecList as currently filtered and sorted, including the total row when
            // the list is not empty.
            report.Print(bgnday, endday, syukeiRecList);
        }

        private void closeButton_Click(object sender, EventArgs e) {
            Close();
        }

		private void scrollWnd_DrawHeaderName(
			object sender, ScrollWndEventArgs e) {
			foreach (ScrollWndField.FIELDINFO fi in scrollWndField.NameTitleFields) {
				if (fi.Visible) {
					scrollWnd.DrawFrame(e.Graphics, fi.FrameRect,
						MyApplication.TitleBackBrush, null, DrawFrameStyle.Fill);
					scrollWnd.DrawText(e.Graphics, fi.Text, drawFont,
						MyApplication.TitleTextBrush, fi.TextRect,
						StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}

		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e) {
			for (int i = 0; i < scrollWndField.DataTitleFields.Count; i++) {
				ScrollWndField.FIELDINFO fi = scrollWndField.DataTitleFields[i];
				if (fi.Visible) {
					Rectangle rect = fi.FrameRect;
					Rectangle textRect = fi.TextRect;
					rect.X += e.Offset.X;
					textRect.X += e.Offset.X;
					// A zero-width field is widened to the right edge of the window, but only if
					// it starts inside the visible area.
					if (rect.Width == 0 && rect.Left < scrollWnd.Width) {
						rect.Width = scrollWnd.Width - rect.Left;
					}
					scrollWnd.DrawFrame(e.Graphics, rect, MyApplication.TitleBackBrush,
						null, DrawFrameStyle.Fill);
					scrollWnd.DrawText(e.Graphics, fi.Text, drawFont,
						MyApplication.TitleTextBrush, textRect,
						StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}

		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e) {
			int drawY = e.DrawRect.Y;
			// Rows at or past syukeiRecList.Count get only the background, because rec is null for
			// them.
			for (int r = e.DrawRange.Top; r < e.DrawRange.Bottom; r++, drawY += e.DrawRect.Height) {
				SYUKEIREC rec = r < syukeiRecList.Count ? syukeiRecList[r] : null;
				// The cursor colours win for the selected row; after that, normal records and
				// blank rows get the name colour, and the total row gets light cyan.
				Brush backBrush = r == scrollWnd.SelectedRowIndex ?
					MyApplication.CursorBackBrush :
					rec == null || rec.recdid == 0 ? MyApplication.NameBackBrush :
                    Brushes.LightCyan;
				Brush textBrush = r == scrollWnd.SelectedRowIndex ?
					MyApplication.CursorTextBrush : MyApplication.NameTextBrush;
				// The name column only paints frames; it draws no text.
				for (int i = 0; i < scrollWndField.NameFields.Count; i++) {
					ScrollWndField.FIELDINFO fi = scrollWndField.NameFields[i];
					if (fi.Visible) {
						Rectangle rect = fi.FrameRect;
						Rectangle textRect = fi.TextRect;
						rect.Y += drawY;
						textRect.Y += drawY;
						scrollWnd.DrawFrame(e.Graphics, rect, backBrush,
							null, DrawFrameStyle.Fill);
					}
				}
			}
		}

		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e) {
			int drawY = e.DrawRect.Y;
			for (int r = e.DrawRange.Top; r < e.DrawRange.Bottom; r++, drawY += e.DrawRect.Height) {
				SYUKEIREC rec = r < syukeiRecList.Count ? syukeiRecList[r] : null;
				Brush backBrush = r == scrollWnd.SelectedRowIndex ?
					MyApplication.CursorBackBrush :
					rec == null || rec.recdid == 0 ? MyApplication.DataBackBrush :
                    Brushes.LightCyan;
				Brush textBrush = r == scrollWnd.SelectedRowIndex ?
					MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
				for (int i = 0; i < scrollWndField.DataFields.Count; i++) {
					ScrollWndField.FIELDINFO fi = scrollWndField.DataFields[i];
					if (fi.Visible) {
						Rectangle rect = fi.FrameRect;
						Rectangle textRect = fi.TextRect;
						rect.X += e.Offset.X;
						rect.Y += drawY;
						textRect.X += e.Offset.X;
						textRect.Y += drawY;
						if (rect.Width == 0 && rect.Left < scrollWnd.Width) {
							rect.Width = scrollWnd.Width - rect.Left;
						}
						scrollWnd.DrawFrame(e.Graphics, rect, backBrush,
							null, DrawFrameStyle.Fill);
						if (rec != null) {
							switch (i) {
							// The continue statements inside this switch continue the field loop,
							// so returning early just leaves the cell with its background.
							case 0:
                                if (rec.recdid != 0) {
									continue;
                                }
                                string dateString = MyApplication.GetDateString(rec.hizuke, "yy/MM/dd");
								scrollWnd.DrawText(e.Graphics, dateString, drawFont,
									textBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
								continue;
							case 1:
                                if (rec.recdid != 0) {
                                    continue;
                                }
                                scrollWnd.DrawText(e.Graphics, rec.denpno.ToString(), drawFont,
									textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								continue;
							case 2:
                                if (rec.recdid != 0) {
                                    continue;
                                }
                                scrollWnd.DrawText(e.Graphics, rec.tskcod, drawFont,
									textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
								continue;
							case 3:
                                if (rec.recdid == 0) {
                                    scrollWnd.DrawText(e.Graphics, torisakiMst.GetShortName(tskkbn, rec.tskcod), drawFont,
									    textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                } else {
                                    scrollWnd.DrawText(e.Graphics, "※合　　　計※", drawFont,
									    textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                                }
								continue;
							case 4:
								// The "#,###,###" format prints zero as an empty string, so zero
								// amounts show blank. 1234567 shows as "1,234,567".
								scrollWnd.DrawText(e.Graphics, rec.kingak.ToString("#,###,###"), drawFont,
									textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								continue;
                            case 5:
                                if (rec.keshzk == MyApplication.NullDate) {
                                    continue;
                                }
                                string dateString2 = MyApplication.GetDateString(rec.keshzk, "yy/MM/dd");
								scrollWnd.DrawText(e.Graphics, dateString2, drawFont,
									textBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
								continue;
                            case 6:
                                // kamoku is indexed from 1, so account 1 reads element 0.
                                scrollWnd.DrawText(e.Graphics, rec.nkncod == 0 ? "" : CompanySetting.kamoku[rec.nkncod - 1], drawFont,
                                    textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                                continue;
                            case 7:
                                scrollWnd.DrawText(e.Graphics, rec.kesgak.ToString("#,###,###"), drawFont,
                                    textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                continue;
							case 8:
                                // Unlike the other amount columns, this format keeps a zero as
                                // "0". For example, a sale of 5000 with 3000 paid shows "2,000".
                                // The total row takes the difference of its two sums.
                                scrollWnd.DrawText(e.Graphics, (rec.kingak - rec.kesgak).ToString("###,##0"), drawFont,
									textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                continue;
                            }
                        }
					}
				}
			}
		}

        /// <summary>
        /// Empties the displayed list, clears the selection, scrolls back to the origin and sets
        /// zero rows without touching originRecList.
        /// </summary>
        void ClearScreen() {
            syukeiRecList.Clear();

			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
			scrollWnd.Invalidate();
        }

        /// <summary>
        /// Selects, for kind tskkbn with a date on or after bgnday, the sales rows (trdkbn 2) up to
        /// endday that match the keskbn, noukbn and meikbn limits, plus the payment rows (trdkbn 3)
        /// with no upper date limit. Ordering by tskcod and then trdkbn puts each customer's sales
        /// before their payments. Returns false on cancel, and only the customers already finished
        /// stay in originRecList.
        /// </summary>
        public bool CreateSyukeiRecList() {
            originRecList.Clear();

            string sqlStr = string.Format(
                "select * from hanbai where tskkbn = {0} and hizuke >= '{1}' and "
                + "(trdkbn = 2 and hizuke <= '{2}' and keskbn = 0 and noukbn <> 2 and "
                + "meikbn <= 4 and meikbn <> 2 or trdkbn = 3) "
                + "order by tskcod, trdkbn, hizuke, trdtyp, denpno, inphzk, grpnum, inpnum, linnum",
                tskkbn, bgnday.ToShortDateString(), endday.ToShortDateString());
            ProgressDialog progDlg = null;
            // The maximum is the total row count, but Value rises once per sales group and once
            // per payment row. Merged lines therefore leave the bar short of its maximum.
            progDlg = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(sqlStr));
            string msg = "表示するデータを集計中です...";
            progDlg.UpperMessage = msg;
            progDlg.CancelButtonEnabled = true;
            progDlg.Start();
            HANBAIREC hanbaiRec = new HANBAIREC();
            hanbaiDat.OpenSqlDataReader(sqlStr);
            bool ret = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            while (ret) {
                string tskcod = hanbaiRec.tskcod;
                List<SYUKEIREC> reclist = new List<SYUKEIREC>();

                // One pass per customer code. Because sales sort before payments, reclist already
                // holds all of the customer's sales when the payments are matched against it.
                while (ret && hanbaiRec.tskcod == tskcod) {

                    if (hanbaiRec.trdkbn == 2) {
                        SYUKEIREC rec = new SYUKEIREC();
                        rec.inphzk = hanbaiRec.inphzk;
                        rec.grpnum = hanbaiRec.grpnum;
                        rec.inpnum = hanbaiRec.inpnum;
                        rec.hizuke = hanbaiRec.hizuke;
                        rec.denpno = hanbaiRec.denpno;
                        rec.tskcod = hanbaiRec.tskcod;

                        // Sums consecutive lines that share the same key into one record. This
                        // loop is what advances the reader past the sales lines.
                        while(ret && hanbaiRec.trdkbn == 2
                            && hanbaiRec.inphzk == rec.inphzk && hanbaiRec.grpnum == rec.grpnum && hanbaiRec.inpnum == rec.inpnum) {
                            rec.kingak += hanbaiRec.kingak;
                            ret = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                        }

                        // Groups whose total is zero or negative are dropped, so payments that
                        // point at them find no match.
                        if (rec.kingak > 0) {
                            reclist.Add(rec);
                        }

                        progDlg.Value++;
                        // Cancel is checked only after a sales group, not after a payment row.
                        if (progDlg.CancelButtonClicked) {
                            hanbaiDat.CloseSqlDataReader();
                            progDlg.Close();
                            return false;
                        }
                    } else if (hanbaiRec.trdkbn == 3) {
                        // 入金処理
                        SYUKEIREC syukeiRec = reclist.Find(x =>
                            hanbaiRec.jchhzk == x.inphzk &&
                            hanbaiRec.hatkbn == x.grpnum &&
                            hanbaiRec.jchuno == x.inpnum);
                        if (syukeiRec != null) {
                            if (syukeiRec.keshzk == MyApplication.NullDate) {
                                syukeiRec.keshzk = hanbaiRec.hizuke;
                                syukeiRec.kesdno = hanbaiRec.denpno;
                                syukeiRec.nkncod = hanbaiRec.nkncod;
                            }
                            syukeiRec.kesgak += hanbaiRec.kingak;
                        }
                        progDlg.Value++;
                        ret = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                    }
                }
                // Runs when the customer code changes or the reader is exhausted.
                originRecList.AddRange(reclist);
            }
            hanbaiDat.CloseSqlDataReader();
            progDlg.Close();

            return true;
        }

        /// <summary>
        /// Rebuilds the view from originRecList only, without a database read. The filters, sort
        /// and total row here all follow the current state of the controls.
        /// </summary>
        private void ShowData() {
            syukeiRecList.Clear();

            // 合計行
            SYUKEIREC sum = new SYUKEIREC();
            sum.recdid = 99;

            // データ行
            string tskcod = tskcodTextBox.Text.Trim();
            foreach (SYUKEIREC rec in originRecList) {
                // The trimmed text box value must equal the record's code exactly.
                if(torisakiCheckBox.Checked && tskcod != rec.tskcod) {
                    continue;
                }
                // Hides only records where the payments exactly equal the sale; overpaid and
                // part-paid records still show.
                if(minyukinCheckBox.Checked && rec.kingak == rec.kesgak) {
                    continue;
                }
                syukeiRecList.Add(rec);
                sum.kingak += rec.kingak;
                sum.kesgak += rec.kesgak;
            }

            // Index 0 keeps the query order, which is by customer, then date and slip. The total
            // row is appended only when at least one record passed the filters.
            if (syukeiRecList.Count > 0) {
                if(orderComboBox.SelectedIndex == 1) {
                    // Sorts by the whole-day difference of the sales dates, then by slip number.
                    // For example, the 5th against the 2nd returns 3, so the 5th goes later.
                    syukeiRecList.Sort((x, y) => {
                        if(x.hizuke != y.hizuke) {
                            return x.hizuke.Subtract(y.hizuke).Days;
                        }
                        return x.denpno - y.denpno;
                    });
                }
                if(orderComboBox.SelectedIndex == 2) {
                    syukeiRecList.Sort((x, y) => {
                        if(x.keshzk != y.keshzk) {
                            // Records with no payment date sort after every paid record, and ties
                            // fall back to the payment slip number.
                            if(x.keshzk == MyApplication.NullDate) {
                                return 1;
                            }
                            if(y.keshzk == MyApplication.NullDate) {
                                return -1;
                            }

                            return x.keshzk.Subtract(y.keshzk).Days;
                        }
                        return x.kesdno - y.kesdno;
                    });
                }

                // 合計行
                syukeiRecList.Add(sum);
            }

			// 行ごとのループ
			scrollWnd.SelectedRowIndex = -1;
			// Resets the selection and scroll position, sets the row count to the new list size
			// and repaints, so the draw handlers read the rebuilt list.
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(
				scrollWnd.DataSize.Width, syukeiRecList.Count);
			scrollWnd.Invalidate();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.printButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.minyukinCheckBox = new System.Windows.Forms.CheckBox();
            this.orderComboBox = new System.Windows.Forms.ComboBox();
            this.orderLabel = new System.Windows.Forms.Label();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.torisakiCheckBox = new System.Windows.Forms.CheckBox();
            this.torisakiButton = new System.Windows.Forms.Button();
            this.tsknamTextBox = new FenviVan.MultiByteTextBox();
            this.tskcodTextBox = new System.Windows.Forms.TextBox();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(96, 3);
            this.printButton.Margin = new System.Windows.Forms.Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(80, 24);
            this.printButton.TabIndex = 1;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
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
            this.topPanel.Controls.Add(this.torisakiCheckBox);
            this.topPanel.Controls.Add(this.torisakiButton);
            this.topPanel.Controls.Add(this.tsknamTextBox);
            this.topPanel.Controls.Add(this.tskcodTextBox);
            this.topPanel.Controls.Add(this.minyukinCheckBox);
            this.topPanel.Controls.Add(this.orderComboBox);
            this.topPanel.Controls.Add(this.orderLabel);
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 0;
            // 
            // minyukinCheckBox
            // 
            this.minyukinCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.minyukinCheckBox.AutoSize = true;
            this.minyukinCheckBox.Location = new System.Drawing.Point(723, 7);
            this.minyukinCheckBox.Name = "minyukinCheckBox";
            this.minyukinCheckBox.Size = new System.Drawing.Size(126, 19);
            this.minyukinCheckBox.TabIndex = 20;
            this.minyukinCheckBox.Text = "未入金のみ表示";
            this.minyukinCheckBox.UseVisualStyleBackColor = true;
            this.minyukinCheckBox.CheckedChanged += new System.EventHandler(this.minyukinCheckBox_CheckedChanged);
            // 
            // orderComboBox
            // 
            this.orderComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.orderComboBox.DisplayMember = "1";
            this.orderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orderComboBox.FormattingEnabled = true;
            this.orderComboBox.Items.AddRange(new object[] {
            "得意先順",
            "売上日順",
            "入金日順"});
            this.orderComboBox.Location = new System.Drawing.Point(909, 4);
            this.orderComboBox.Margin = new System.Windows.Forms.Padding(5);
            this.orderComboBox.Name = "orderComboBox";
            this.orderComboBox.Size = new System.Drawing.Size(102, 23);
            this.orderComboBox.TabIndex = 19;
            this.orderComboBox.SelectedIndexChanged += new System.EventHandler(this.orderComboBox_SelectedIndexChanged);
            // 
            // orderLabel
            // 
            this.orderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.orderLabel.AutoSize = true;
            this.orderLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.orderLabel.Location = new System.Drawing.Point(853, 8);
            this.orderLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new System.Drawing.Size(52, 15);
            this.orderLabel.TabIndex = 18;
            this.orderLabel.Text = "表示順";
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
            this.bottomPanel.Controls.Add(this.recalcButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 444);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
            this.bottomPanel.TabIndex = 2;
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
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            // 
            // torisakiCheckBox
            // 
            this.torisakiCheckBox.AutoSize = true;
            this.torisakiCheckBox.Location = new System.Drawing.Point(62, 6);
            this.torisakiCheckBox.Name = "torisakiCheckBox";
            this.torisakiCheckBox.Size = new System.Drawing.Size(101, 19);
            this.torisakiCheckBox.TabIndex = 24;
            this.torisakiCheckBox.Text = "取引先選択";
            this.torisakiCheckBox.UseVisualStyleBackColor = true;
            this.torisakiCheckBox.CheckedChanged += new System.EventHandler(this.torisakiCheckBox_CheckedChanged);
            // 
            // torisakiButton
            // 
            this.torisakiButton.Location = new System.Drawing.Point(478, 4);
            this.torisakiButton.Name = "torisakiButton";
            this.torisakiButton.Size = new System.Drawing.Size(22, 22);
            this.torisakiButton.TabIndex = 23;
            this.torisakiButton.TabStop = false;
            this.torisakiButton.Text = "...";
            this.torisakiButton.UseVisualStyleBackColor = true;
            this.torisakiButton.Visible = false;
            this.torisakiButton.Click += new System.EventHandler(this.torisakiButton_Click);
            // 
            // tsknamTextBox
            // 
            this.tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tsknamTextBox.Location = new System.Drawing.Point(232, 4);
            this.tsknamTextBox.MaxLength = 40;
            this.tsknamTextBox.Name = "tsknamTextBox";
            this.tsknamTextBox.ReadOnly = true;
            this.tsknamTextBox.Size = new System.Drawing.Size(246, 22);
            this.tsknamTextBox.TabIndex = 22;
            this.tsknamTextBox.TabStop = false;
            this.tsknamTextBox.Visible = false;
            // 
            // tskcodTextBox
            // 
            this.tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tskcodTextBox.Location = new System.Drawing.Point(163, 4);
            this.tskcodTextBox.MaxLength = 8;
            this.tskcodTextBox.Name = "tskcodTextBox";
            this.tskcodTextBox.Size = new System.Drawing.Size(69, 22);
            this.tskcodTextBox.TabIndex = 21;
            this.tskcodTextBox.Visible = false;
            this.tskcodTextBox.DoubleClick += new System.EventHandler(this.torisakiButton_Click);
            this.tskcodTextBox.Leave += new System.EventHandler(this.tskcodTextBox_Leave);
            // 
            // Prg519Form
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
            this.Name = "Prg519Form";
            this.Text = "入金確認表";
            this.Shown += new System.EventHandler(this.Prg519Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg519Form_KeyPress);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
