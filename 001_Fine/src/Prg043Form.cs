/*
 * Builds a per-product stock report for a chosen period, with opening quantity, quantities in and
 * out, closing quantity, unit cost, stock value and, optionally, the tax portion. The constructor
 * reads command-line switches that fix the tax mode and the costing method, and it lays out the
 * grid columns. When the form is first shown, the condition dialog opens, and accepting it stores
 * the period and calls CreateSyukeiRecList. That method reads products and sales records and fills
 * syukeiRecList with product rows, optional group subtotals and a grand total. The paint handlers,
 * printing and export all read that one list, so they show the last calculation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using FenviVan;

namespace Fine {
	public class Prg043Form : Form {
		/// <summary>
		/// Tax mode: 0 means amounts without tax, 1 is set by /ZT and 2 by /ZK. Any non-zero value
		/// shows the tax column and fills uzegak.
		/// </summary>
		private int printZeikomi;
		/// <summary>
		/// Set by /FIFO. It values stock by walking back through receipt records instead of using
		/// the current cost price.
		/// </summary>
		private bool fifo;

		/// <summary>
		/// Conditions from the last accepted dialog. They supply the product filter and shnodr,
		/// which chooses the grouping.
		/// </summary>
		private Conditions conditions;
		private DateTime bgnday;
		private DateTime endday;

		private HimozukeSyohin himozukeSyohin = new HimozukeSyohin();
		/// <summary>
		/// One report row. A recdid of 0 marks a product row, 98 a group subtotal and 99 the grand
		/// total. ksuryo, nsuryo and ssuryo feed the opening, in and out columns, and the closing
		/// quantity is always derived as ksuryo + nsuryo - ssuryo rather than stored.
		/// </summary>
		public class SYUKEIREC {
			public byte recdid;
			public short kbncod;
			public string shncod = "";
			public decimal ksuryo;
			public decimal nsuryo;
			public decimal ssuryo;
			public decimal gtanka;
			public int gkngak;
			public int uzegak;
		}
		/// <summary>
		/// Rows in display order: each group's product rows are followed by that group's subtotal,
		/// and the grand total comes last.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();

		private KubunMst kubunMst = new KubunMst();
		private SyohinMst syohinMst = new SyohinMst();
		/// <summary>
		/// A second product-master object used only while painting. It keeps drawing lookups apart
		/// from syohinMst, which the calculation and export use.
		/// </summary>
		private SyohinMst syohinMst2 = new SyohinMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();

		private Font drawFont;
		private ScrollWndField scrollWndField;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button conditionButton;
		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Button recalcButton;
		private System.Windows.Forms.Button fileButton;
		private System.Windows.Forms.ContextMenuStrip fileMenu;
		private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
		
		public Prg043Form(string[] args) {
			InitializeComponent();

			printZeikomi = 0;
			// Matching ignores case, and the later switch wins for the tax mode. For example, "/zk
			// /ZT" ends with printZeikomi = 1.
			foreach (string str in args) {
				if (String.Compare(str, "/ZT", true) == 0) {
					this.printZeikomi = 1;
				}
				if (String.Compare(str, "/ZK", true) == 0) {
					this.printZeikomi = 2;
				}
				if (String.Compare(str, "/FIFO", true) == 0) {
					fifo = true;
				}
			}

			this.drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11.0f, GraphicsUnit.Point));
			Graphics g = this.scrollWnd.CreateGraphics();
			// Measuring "MM" minus "M" gives the advance of one fixed-pitch character without the
			// padding MeasureString adds. Field widths below are counted in these character units.
			int width = (int) g.MeasureString("MM", this.drawFont).Width - (int) g.MeasureString("M", this.drawFont).Width;
			// The row height is 1.4 times the text height plus one pixel. For example, a text
			// height of 15 gives 15 * 14 / 10 + 1 = 22.
			int height = (int) g.MeasureString("M", this.drawFont).Height * 14 / 10 + 1;

			this.scrollWndField = new ScrollWndField(width, height);
			this.scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.5, 0, 0.5, 0, "", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "コード", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 41, 1, 0.5, 0, 0.5, 0, "商品名", true);
			// The spec and pack-size columns appear only when the company settings enable them,
			// and the tax column only when a tax mode is set. The data fields below must keep the
			// same order, because DrawData switches on the field index.
			this.scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "規格", CompanySetting.kkkkbn == 1);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "入り数", CompanySetting.irskbn == 1);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "期首在庫数", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "入庫数", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "出庫数", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "期末在庫数", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "原価単価", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "在庫金額", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "内消費税", this.printZeikomi != 0);
			// A zero-width trailing field. The paint handlers stretch it to the window's right
			// edge.
			this.scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);

			this.scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
			this.scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "コード", true);
			this.scrollWndField.AddDataField("H", 0, 0, 41, 1, 0.3, 0, 0.3, 0, "商品名", true);
			this.scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.kkkkbn == 1);
			this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", CompanySetting.irskbn == 1);
			this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "期首在庫数", true);
			this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "入庫数", true);
			this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "出庫数", true);
			this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "期末在庫数", true);
			this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "原価単価", true);
			this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "在庫金額", true);
			this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "内消費税", this.printZeikomi != 0);
			this.scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
			this.scrollWndField.RecalcLayout();

			this.scrollWnd.HeaderHeight = height;
			this.scrollWnd.NameWidth = this.scrollWndField.NameWidth;
			this.scrollWnd.DataUnitWidth = width;
			this.scrollWnd.DataUnitHeight = height;
			// Rounds the data width up to whole character units. For example, 249 pixels at 8 per
			// unit gives 248 / 8 + 1 = 32. The row count starts at 0 until CreateSyukeiRecList
			// sets it.
			this.scrollWnd.DataSize = new Size((this.scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, 0);
		}
		private void Prg043Form_Shown(object sender, EventArgs e) {
			// Passing the form itself as sender marks this as the first opening, so cancelling
			// here closes the whole form.
			this.conditionButton_Click(this, null);
		}
		private void conditionButton_Click(object sender, EventArgs e) {
			ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			condWnd.AddPane(new ConditionPaneKikan(2, 1));
			condWnd.AddPane(new ConditionPaneSyohin(-1));

			ConditionDialog condDlg = new ConditionDialog("在庫管理表の条件設定", condWnd);
			// Cancelling from the button later keeps the current report unchanged.
			if (condDlg.ShowDialog() != DialogResult.OK) {
				if (sender == this) {
					Close();
				}
				return;
			}
			condWnd.SaveConditions();
			this.conditions = MyApplication.Conditions.Clone();
			// Only index 1 of the condition date arrays is used as the report period.
			this.bgnday = this.conditions.bgnday2[1];
			this.endday = this.conditions.endday2[1];
			this.conditionLabel.Text = string.Format("期間:自{0}～至{1}", MyApplication.GetDateString(this.bgnday, null), MyApplication.GetDateString(this.endday, null));
			CreateSyukeiRecList();
		}
		private void recalcButton_Click(object sender, EventArgs e) {
			CreateSyukeiRecList();
		}
		private void printButton_Click(object sender, EventArgs e) {
			Prg043Report rpt = new Prg043Report();
			// Prints whatever the list holds from the last calculation, with the same tax mode.
			rpt.Print(conditions, bgnday, endday, syukeiRecList, printZeikomi);
		}
		private void fileButton_Click(object sender, EventArgs e) {
			this.fileMenu.Show(this.bottomPanel, this.fileButton.Location, ToolStripDropDownDirection.AboveRight);
		}
		private void closeButton_Click(object sender, EventArgs e) {
			Close();
		}

		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e) {
			foreach (ScrollWndField.FIELDINFO field in this.scrollWndField.NameTitleFields) {
				if (!field.Visible) {
					continue;
				}
				this.scrollWnd.DrawFrame(e.Graphics, field.FrameRect, MyApplication.TitleBackBrush, null, 0);
				this.scrollWnd.DrawText(e.Graphics, field.Text, this.drawFont, MyApplication.TitleTextBrush, field.TextRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}
		/// <summary>
		/// Shifts each title by the horizontal scroll offset so it stays above its data column. A
		/// zero-width field is widened to fill the rest of the window.
		/// </summary>
		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e) {
			foreach (ScrollWndField.FIELDINFO field in this.scrollWndField.DataTitleFields) {
				if (!field.Visible) {
					continue;
				}
				Rectangle frameRect = field.FrameRect;
				Rectangle textRect = field.TextRect;
				frameRect.X += e.Offset.X;
				textRect.X += e.Offset.X;
				if ((frameRect.Width == 0) && (frameRect.Left < this.scrollWnd.Width)) {
					frameRect.Width = this.scrollWnd.Width - frameRect.Left;
				}
				this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
				this.scrollWnd.DrawText(e.Graphics, field.Text, this.drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}
		/// <summary>
		/// Draws only the frame of the one-character name column for each visible row. This column
		/// carries no text.
		/// </summary>
		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e) {
			int y = e.DrawRect.Y;
			for (int recordIndex = e.DrawRange.Top; recordIndex < e.DrawRange.Bottom; recordIndex++) {
				for (int fieldIndex = 0; fieldIndex < this.scrollWndField.NameFields.Count; fieldIndex++) {
					ScrollWndField.FIELDINFO field = this.scrollWndField.NameFields[fieldIndex];
					if (!field.Visible) {
						continue;
					}
					Rectangle frameRect = field.FrameRect;
					Rectangle textRect = field.TextRect;
					frameRect.Y += y;
					textRect.Y += y;
					this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
				}
				y += e.DrawRect.Height;
			}
		}
		/// <summary>
		/// Paints rows from DrawRange.Top up to, but not including, DrawRange.Bottom. Rows past the
		/// end of the list still get empty frames, so the grid fills the window.
		/// </summary>
		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e) {
			int y = e.DrawRect.Y;
			SYOHINREC syohinRec = new SYOHINREC();

			for (int recordIndex = e.DrawRange.Top; recordIndex < e.DrawRange.Bottom; recordIndex++) {
				SYUKEIREC syukeiRec = recordIndex < this.syukeiRecList.Count ? this.syukeiRecList[recordIndex] : null;
				// The selected row takes the cursor colours. Other rows take data colours for
				// product rows and past-end rows, and total colours for subtotal and grand-total
				// rows.
				Brush backBrush = (recordIndex == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : ((syukeiRec == null) || (syukeiRec.recdid == 0)) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;
				Brush textBrush = (recordIndex == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : ((syukeiRec == null) || (syukeiRec.recdid == 0)) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;
				if ((syukeiRec != null) && (syukeiRec.recdid == 0)) {
					// The product master is looked up only for product rows. Name, spec and pack
					// size for a product come from this lookup, not from the row itself.
					this.syohinMst2.GetRecord(syohinRec, syukeiRec.shncod);
				}
				for (int fieldIndex = 0; fieldIndex < this.scrollWndField.DataFields.Count; fieldIndex++) {
					ScrollWndField.FIELDINFO field = this.scrollWndField.DataFields[fieldIndex];
					if (!field.Visible) {
						continue;
					}
					Rectangle frameRect = field.FrameRect;
					Rectangle textRect = field.TextRect;
					frameRect.X += e.Offset.X;
					frameRect.Y += y;
					textRect.X += e.Offset.X;
					textRect.Y += y;
					if ((frameRect.Width == 0) && (frameRect.Left < this.scrollWnd.Width)) {
						frameRect.Width = this.scrollWnd.Width - frameRect.Left;
					}
					this.scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
					// Rows past the end and the trailing filler field get no text.
					if ((syukeiRec == null) || (fieldIndex >= (this.scrollWndField.DataFields.Count - 1))) {
						continue;
					}
					// fieldIndex counts hidden fields too, so case 2 is always the spec column
					// even when it is not shown. Hidden fields are skipped before the switch is
					// reached.
					switch (fieldIndex) {
						case 0:
							if (syukeiRec.recdid == 0) {
								this.scrollWnd.DrawText(e.Graphics, syukeiRec.shncod, this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
							}
							break;
						case 1:
							if (syukeiRec.recdid == 0) {
								this.scrollWnd.DrawText(e.Graphics, syohinRec.shnnam, this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
							} else {
								// A subtotal is labelled with its group's name from kubun table
								// (shnodr / 3) + 4 - 1. For example, shnodr 3 gives 1 + 3 = 4 and
								// shnodr 6 gives 5. The grand total gets a fixed label padded with
								// full-width spaces.
								string text = (syukeiRec.recdid == 98) ? (this.kubunMst.GetName((byte) ((this.conditions.shnodr / 3) + 4 - 1), syukeiRec.kbncod) + "計") : "※合\u3000\u3000\u3000計※";
								this.scrollWnd.DrawText(e.Graphics, text, this.drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
							}
							break;
						case 2:
							if (syukeiRec.recdid == 0) {
								this.scrollWnd.DrawText(e.Graphics, syohinRec.kikaku, this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
							}
							break;
						case 3:
							if (syukeiRec.recdid == 0) {
								this.scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(syohinRec.irisu), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
							}
							break;
						case 4:
							this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(syukeiRec.ksuryo), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
							break;
						case 5:
							this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(syukeiRec.nsuryo), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
							break;
						case 6:
							this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(syukeiRec.ssuryo), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
							break;
						case 7:
							this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(syukeiRec.ksuryo + syukeiRec.nsuryo - syukeiRec.ssuryo), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
							break;
						case 8:
							// Unit cost is shown for product rows only, because a summed unit
							// price would have no meaning.
							if (syukeiRec.recdid == 0) {
								this.scrollWnd.DrawText(e.Graphics, MyApplication.TankaString(syukeiRec.gtanka), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
							}
							break;
						case 9:
							this.scrollWnd.DrawText(e.Graphics, syukeiRec.gkngak.ToString("#,###,##0"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
							break;
						case 10:
							this.scrollWnd.DrawText(e.Graphics, syukeiRec.uzegak.ToString("#,###,##0"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
							break;
					}
				}
				y += e.DrawRect.Height;
			}
		}
		private void exportMenuItem_Click(object sender, EventArgs e) {
			ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Export);
			// Export slot 17 is used both here and for UserSetting.ExportFile[17], which names the
			// output file.
			condWnd.AddPane(new ConditionPaneExport(17));

			ConditionDialog condDlg = new ConditionDialog("在庫管理表のエキスポート", condWnd);
			if (condDlg.ShowDialog() != DialogResult.OK) {
				return;
			}
			condWnd.SaveConditions();

			ProgressDialog prgDlg = new ProgressDialog("在庫管理表のエキスポート", 0, this.syukeiRecList.Count);
			prgDlg.Start();
			// UserSetting.Separator indexes this array: 0 is tab, 1 is semicolon, 2 is comma.
			string[] separator = new string[] { "\t", ";", "," };
			try {
				// Overwrites the file and writes with code page 932.
				using (StreamWriter sw = new StreamWriter(UserSetting.ExportFile[17], false, Encoding.GetEncoding(932))) {
					// The optional header is a title line with the period, then one column-title
					// line that includes the optional spec and pack-size columns only when they
					// are shown on screen.
					if (UserSetting.AddHeader) {
						sw.Write("在庫管理表" + separator[UserSetting.Separator]);
						sw.Write(this.bgnday.ToShortDateString() + separator[UserSetting.Separator]);
						sw.Write(this.endday.ToShortDateString());
						sw.WriteLine();
						sw.Write("コード" + separator[UserSetting.Separator]);
						sw.Write("商品名" + separator[UserSetting.Separator]);
						if (CompanySetting.kkkkbn == 1) {
							sw.Write("規格" + separator[UserSetting.Separator]);
						}
						if (CompanySetting.irskbn == 1) {
							sw.Write("入数" + separator[UserSetting.Separator]);
						}
						sw.Write("期首在庫数" + separator[UserSetting.Separator]);
						sw.Write("入庫数" + separator[UserSetting.Separator]);
						sw.Write("出庫数" + separator[UserSetting.Separator]);
						sw.Write("期末在庫数" + separator[UserSetting.Separator]);
						sw.Write("原価単価" + separator[UserSetting.Separator]);
						sw.Write("在庫金額");
						sw.WriteLine();
					}
					foreach (SYUKEIREC syukeiRec in this.syukeiRecList) {
						prgDlg.Value++;
						if (prgDlg.CancelButtonClicked) {
							prgDlg.Close();
							// Leaving here disposes the writer through the using block, so the
							// file keeps the rows written so far. The final row count message is
							// skipped.
							return;
						}
						// Product rows take their name, spec and pack size from the product
						// master, read as each row is written.
						if (syukeiRec.recdid < 98) {
							SYOHINREC syohinRec = new SYOHINREC();

							this.syohinMst.GetRecord(syohinRec, syukeiRec.shncod);
							sw.Write(syukeiRec.shncod + separator[UserSetting.Separator]);
							sw.Write(syohinRec.shnnam + separator[UserSetting.Separator]);
							if (CompanySetting.kkkkbn == 1) {
								sw.Write(syohinRec.kikaku + separator[UserSetting.Separator]);
							}
							if (CompanySetting.irskbn == 1) {
								sw.Write(MyApplication.IrisuString(syohinRec.irisu) + separator[UserSetting.Separator]);
							}
						} else {
							string str = "";
							if (syukeiRec.recdid == 98) {
								str = kubunMst.GetName((byte)((this.conditions.shnodr / 3) + 4 - 1), syukeiRec.kbncod) + "計";
							} else {
								str = "※合計※";
							}
							// For total rows, the leading separator leaves the code column empty
							// so the label lands in the name column. The separators for the
							// optional columns keep the quantities aligned with product rows.
							sw.Write(separator[UserSetting.Separator] + str + separator[UserSetting.Separator]);
							if (CompanySetting.kkkkbn == 1) {
								sw.Write(separator[UserSetting.Separator]);
							}
							if (CompanySetting.irskbn == 1) {
								sw.Write(separator[UserSetting.Separator]);
							}
						}
						sw.Write(MyApplication.SuryoString(syukeiRec.ksuryo) + separator[UserSetting.Separator]);
						sw.Write(MyApplication.SuryoString(syukeiRec.nsuryo) + separator[UserSetting.Separator]);
						sw.Write(MyApplication.SuryoString(syukeiRec.ssuryo) + separator[UserSetting.Separator]);
						sw.Write(MyApplication.SuryoString((syukeiRec.ksuryo + syukeiRec.nsuryo) - syukeiRec.ssuryo) + separator[UserSetting.Separator]);
						// Totals leave the unit-cost field empty but still write its separator, so
						// the amount stays in the same column.
						if (syukeiRec.recdid < 98) {
							sw.Write(MyApplication.TankaString(syukeiRec.gtanka));
						}
						sw.Write(separator[UserSetting.Separator]);
						// The amount uses group separators, for example 1234567 becomes
						// "1,234,567" and 0 becomes "0". The tax portion is not exported.
						sw.Write(syukeiRec.gkngak.ToString("#,###,##0"));
						sw.WriteLine();
					}
				}
			} catch (Exception exc) {
				// On an error the message is shown, and the progress dialog below still reports
				// the list's full row count.
				ApplicationMessage.ShowErrorMessage(exc.Message);
			}
			prgDlg.LowerMessage = string.Format("{0}を{1}行出力しました", this.Text, this.syukeiRecList.Count);
			prgDlg.WaitClose();
		}
		/// <summary>
		/// Rebuilds syukeiRecList from scratch. Products are read with a data reader, and for each
		/// one a second reader scans its sales records, so the two readers are open at the same
		/// time. At the end it resizes and repaints the grid.
		/// </summary>
		private void CreateSyukeiRecList() {
			this.syukeiRecList.Clear();

			int zaikoIndex = MyApplication.GetStartZaikoIndex(this.bgnday);
			// A return of -1 leaves the list empty and the grid unchanged.
			if (zaikoIndex == -1) {
				ApplicationMessage.ShowErrorMessage("在庫管理期間の開始日に誤りがあります");
				return;
			}
			// The base date must match the stock column picked at 409: index 0 pairs krdate with
			// zikosu1, 1 pairs tndate1 with zikosu2, and 2 pairs tndate2 with zikosu3.
			DateTime dateTime = new DateTime[] { MyApplication.SystemRec.krdate, MyApplication.SystemRec.tndate1, MyApplication.SystemRec.tndate2 }[zaikoIndex];
			// Sales are read from the earlier of the day after the base date and the period start.
			// This way one query covers both rolling the opening stock forward and counting the
			// period's movements.
			DateTime earlyday = dateTime.AddDays(1.0);
			if (this.bgnday < earlyday) {
				earlyday = this.bgnday;
			}
			// Grouping: 0 means one block with no subtotal rows, 1 groups by kbncod1 and 2 by
			// kbncod2. A group closes when the code changes, so products must arrive ordered by
			// that code, or a group splits into several subtotal rows.
			int usage = this.conditions.shnodr / 3;

			MyApplication.GetSyohizeiRitu(0, endday);

			string syohinSelectStr = MyApplication.GetSyohinSelectStr(conditions, -1, "zkokbn = 1 and zkoshn = ''");
			// The progress range is the number of selected products, and it advances once per
			// product, even for products that get no row.
			ProgressDialog prgDlg = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(syohinSelectStr));
			prgDlg.UpperMessage = "表示するデータを集計中です...";
			prgDlg.CancelButtonEnabled = true;
			prgDlg.Start();

			himozukeSyohin.Create();
			SYOHINREC syohinRec = new SYOHINREC();
			HANBAIREC hanbaiRec = new HANBAIREC();
			SYUKEIREC totalRec = new SYUKEIREC();
			totalRec.recdid = 99;
			
			this.syohinMst.OpenSqlDataReader(syohinSelectStr);
			bool hasRecord = this.syohinMst.ReadSqlDataReader(syohinRec);
			while (hasRecord) {
				SYUKEIREC kubunRec = new SYUKEIREC();
				if (usage == 1) {
					// With usage 0, kbncod stays 0 and neither break below fires, so every product
					// falls into one block.
					kubunRec.kbncod = syohinRec.kbncod1;
				}
				if (usage == 2) {
					kubunRec.kbncod = syohinRec.kbncod2;
				}
				kubunRec.recdid = 98;
				int count = 0;
				while (hasRecord) {
					if ((usage == 1) && (syohinRec.kbncod1 != kubunRec.kbncod)) {
						break;
                    }
					if ((usage == 2) && (syohinRec.kbncod2 != kubunRec.kbncod)) {
						break;
                    }
					SYUKEIREC shnSyukeiRec = new SYUKEIREC();
					shnSyukeiRec.kbncod = kubunRec.kbncod;
					shnSyukeiRec.shncod = syohinRec.shncod;
					shnSyukeiRec.ksuryo = new decimal[] { syohinRec.zikosu1, syohinRec.zikosu2, syohinRec.zikosu3 }[zaikoIndex];

					string syohinCond = himozukeSyohin.GetSyohinCondition(syohinRec.shncod);
					// Only records with trdkbn 2 or 5, noukbn 0 or 2 and meikbn 0 or 2, dated from
					// earlyday to endday, are counted.
					string publicSql = string.Format("select * from Hanbai where {0} and nouhzk >= '{1}' and nouhzk <= '{2}' and (trdkbn = 2 or trdkbn = 5) and (noukbn = 0 or noukbn = 2) and (meikbn = 0 or meikbn = 2)", syohinCond, earlyday.ToShortDateString(), this.endday.ToShortDateString());

					this.hanbaiDat.OpenSqlDataReader(publicSql);
					while (this.hanbaiDat.ReadSqlDataReader(hanbaiRec)) {
						// zikosu already includes movements up to the base date. When the period
						// starts on or before it, those movements are backed out of the opening
						// stock here. They still fall through to the else branch below and are
						// counted as period movements.
						if (hanbaiRec.nouhzk <= dateTime) {
							shnSyukeiRec.ksuryo += (hanbaiRec.tskkbn == 0) ? -hanbaiRec.suryo : hanbaiRec.suryo;
						}
						// Movements after the base date but before the period start are rolled
						// into the opening stock. For example, opening 100 at the base date plus a
						// receipt of 5 in between gives 105.
						if ((hanbaiRec.nouhzk > dateTime) && (hanbaiRec.nouhzk < this.bgnday)) {
							shnSyukeiRec.ksuryo += (hanbaiRec.tskkbn == 0) ? hanbaiRec.suryo : -hanbaiRec.suryo;
						} else if (hanbaiRec.tskkbn == 0) {
							// An inbound record counts as incoming if trdkbn is 2 or linnum is 0.
							// Otherwise it lowers the outgoing quantity. Any other record raises
							// the outgoing quantity.
							if ((hanbaiRec.trdkbn == 2) || (hanbaiRec.linnum == 0)) {
								shnSyukeiRec.nsuryo += hanbaiRec.suryo;
							} else {
								shnSyukeiRec.ssuryo -= hanbaiRec.suryo;
							}
						} else {
							shnSyukeiRec.ssuryo += hanbaiRec.suryo;
						}
					}
					this.hanbaiDat.CloseSqlDataReader();

					// Products with no opening stock and no movement get no row and do not count
					// toward their group.
					if ((shnSyukeiRec.ksuryo != 0) || (shnSyukeiRec.nsuryo != 0) || (shnSyukeiRec.ssuryo != 0)) {
						decimal zaikosu = (shnSyukeiRec.ksuryo + shnSyukeiRec.nsuryo) - shnSyukeiRec.ssuryo;
						if (!fifo) {
							shnSyukeiRec.gtanka = MyApplication.GetGenkaTanka(syohinRec, this.endday, TankaMode.ZEINUKI);
							// Cost-price valuation. For example, gtanka 120.5 at closing quantity
							// 10 gives 1205.
							shnSyukeiRec.gkngak = MyApplication.Round(shnSyukeiRec.gtanka * zaikosu, 0);
							if (printZeikomi != 0) {
								int zeinukiGaku = shnSyukeiRec.gkngak;
								// Mode 1 recomputes the amount from the tax-inclusive cost. Mode 2
								// adds tax calculated on the net amount. Either way, uzegak is the
								// difference from the net amount.
								if (printZeikomi == 1) {
									decimal zeikomiTanka = MyApplication.GetGenkaTanka(syohinRec, this.endday, TankaMode.ZEIKOMI);
									shnSyukeiRec.gkngak = MyApplication.Round(zeikomiTanka * zaikosu, 0);
								} else {
									int syohizei = MyApplication.GetSyohizei(shnSyukeiRec.gkngak, syohinRec.szekbn, this.endday, 0, 0);
									shnSyukeiRec.gkngak += syohizei;
								}
								shnSyukeiRec.uzegak = shnSyukeiRec.gkngak - zeinukiGaku;
							}
						} else if (zaikosu <= 0) {
							if (zaikosu == 0) {
								shnSyukeiRec.gtanka = 0;
								shnSyukeiRec.gkngak = 0;
							} else {
								shnSyukeiRec.gtanka = MyApplication.GetGenkaTanka(syohinRec, this.endday);
								shnSyukeiRec.gkngak = MyApplication.Round(shnSyukeiRec.gtanka * zaikosu, 0);
							}
						} else {
							shnSyukeiRec.gkngak = 0;
							decimal remain = zaikosu;
							// Positive stock is valued from receipts (tskkbn 0) up to endday,
							// newest first. Each receipt's adjusted price covers as much of the
							// remaining stock as its quantity allows.
							publicSql = string.Format("select * from Hanbai where tskkbn = 0 and {0} and nouhzk <= '{1}' and (trdkbn = 2 or trdkbn = 5) and (noukbn = 0 or noukbn = 2) and (meikbn = 0 or meikbn = 2) order by nouhzk desc", syohinCond, this.endday.ToShortDateString());
							this.hanbaiDat.OpenSqlDataReader(publicSql);
							while (this.hanbaiDat.ReadSqlDataReader(hanbaiRec)) {
								decimal tanka = MyApplication.GetAdjustedTanka(hanbaiRec.tanka, hanbaiRec.tnkmod, 0, hanbaiRec.szekbn, this.endday, 0);
								// Example: closing stock 30 and receipts of 20 at 100, then 15 at
								// 90. This gives 2000 with 10 left, then 10 * 90 = 900, for 2900
								// in total.
								if (hanbaiRec.suryo >= remain) {
									shnSyukeiRec.gkngak += MyApplication.Round(tanka * remain, 0);
									remain = 0;
									break;
								}
								shnSyukeiRec.gkngak += MyApplication.Round(tanka * hanbaiRec.suryo, 0);
								remain -= hanbaiRec.suryo;
							}
							this.hanbaiDat.CloseSqlDataReader();
							// Stock not covered by receipts is valued at the current cost price.
							if (remain != 0) {
								shnSyukeiRec.gkngak += MyApplication.Round(MyApplication.GetGenkaTanka(syohinRec, this.endday) * remain, 0);
							}
							// If no receipt was used, the unit cost is the cost price. Otherwise
							// it is the average, so the example above gives 2900 / 30 = 96.67.
							if (remain == zaikosu) {
								shnSyukeiRec.gtanka = MyApplication.GetGenkaTanka(syohinRec, this.endday);
							} else {
								shnSyukeiRec.gtanka = (decimal) (((decimal) shnSyukeiRec.gkngak) / zaikosu);
							}
						}
						// In FIFO mode both tax modes add tax on the computed amount, and that tax
						// becomes uzegak.
						if (fifo && (printZeikomi != 0)) {
							int syohizei = MyApplication.GetSyohizei(shnSyukeiRec.gkngak, syohinRec.szekbn, this.endday, 0, 0);
							shnSyukeiRec.gkngak += syohizei;
							shnSyukeiRec.uzegak = syohizei;
						}
						this.syukeiRecList.Add(shnSyukeiRec);
						count++;
						kubunRec.ksuryo += shnSyukeiRec.ksuryo;
						kubunRec.nsuryo += shnSyukeiRec.nsuryo;
						kubunRec.ssuryo += shnSyukeiRec.ssuryo;
						kubunRec.gkngak += shnSyukeiRec.gkngak;
						kubunRec.uzegak += shnSyukeiRec.uzegak;
					}
					prgDlg.Value++;
					if (prgDlg.CancelButtonClicked) {
						// Cancelling leaves the list partly filled and returns before the grid
						// reset at the end.
						this.syohinMst.CloseSqlDataReader();
						prgDlg.Close();
						return;
					}
					hasRecord = this.syohinMst.ReadSqlDataReader(syohinRec);
				}
				// A group with no listed products adds neither a subtotal nor anything to the
				// grand total. Its subtotal row follows its products and is added only when
				// grouping is on.
				if (count > 0) {
					if (usage != 0) {
						this.syukeiRecList.Add(kubunRec);
					}
					totalRec.ksuryo += kubunRec.ksuryo;
					totalRec.nsuryo += kubunRec.nsuryo;
					totalRec.ssuryo += kubunRec.ssuryo;
					totalRec.gkngak += kubunRec.gkngak;
					totalRec.uzegak += kubunRec.uzegak;
				}
			}
			this.syohinMst.CloseSqlDataReader();
			// An empty result gets no grand-total row, so the grid shows no rows.
			if (this.syukeiRecList.Count > 0) {
				this.syukeiRecList.Add(totalRec);
			}
			
			prgDlg.Close();

			// Clears the selection and scrolls to the top, because the old row positions no longer
			// match the new list.
			this.scrollWnd.SelectedRowIndex = -1;
			this.scrollWnd.DataPos = new Point(0, 0);
			this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, this.syukeiRecList.Count);
			this.scrollWnd.Invalidate();
		}
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout. It wires the buttons, the file menu and the four ScrollWnd paint
		/// events, and hooks Shown so the condition dialog opens on start.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.printButton = new System.Windows.Forms.Button();
			this.conditionButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.topPanel = new System.Windows.Forms.Panel();
			this.conditionLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.recalcButton = new System.Windows.Forms.Button();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.fileButton = new System.Windows.Forms.Button();
			this.fileMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.fileMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(96, 3);
			this.printButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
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
			this.conditionButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.conditionButton.Name = "conditionButton";
			this.conditionButton.Size = new System.Drawing.Size(50, 24);
			this.conditionButton.TabIndex = 0;
			this.conditionButton.Text = "条件";
			this.conditionButton.UseVisualStyleBackColor = true;
			this.conditionButton.Click += new System.EventHandler(this.conditionButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(272, 3);
			this.closeButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(80, 24);
			this.closeButton.TabIndex = 3;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.conditionLabel);
			this.topPanel.Controls.Add(this.conditionButton);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1016, 30);
			this.topPanel.TabIndex = 3;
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
			this.bottomPanel.Controls.Add(this.fileButton);
			this.bottomPanel.Controls.Add(this.recalcButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Controls.Add(this.printButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 444);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
			this.bottomPanel.TabIndex = 5;
			// 
			// recalcButton
			// 
			this.recalcButton.Location = new System.Drawing.Point(8, 3);
			this.recalcButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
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
			this.scrollWnd.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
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
			// 
			// fileButton
			// 
			this.fileButton.Location = new System.Drawing.Point(184, 3);
			this.fileButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.fileButton.Name = "fileButton";
			this.fileButton.Size = new System.Drawing.Size(80, 24);
			this.fileButton.TabIndex = 2;
			this.fileButton.Text = "ファイル";
			this.fileButton.UseVisualStyleBackColor = true;
			this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
			// 
			// fileMenu
			// 
			this.fileMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportMenuItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new System.Drawing.Size(153, 48);
			// 
			// exportMenuItem
			// 
			this.exportMenuItem.Name = "exportMenuItem";
			this.exportMenuItem.Size = new System.Drawing.Size(152, 22);
			this.exportMenuItem.Text = "エクスポート";
			this.exportMenuItem.Click += new System.EventHandler(this.exportMenuItem_Click);
			// 
			// Prg043Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 474);
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.bottomPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "Prg043Form";
			this.Text = "在庫管理表";
			this.Shown += new System.EventHandler(this.Prg043Form_Shown);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.fileMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
