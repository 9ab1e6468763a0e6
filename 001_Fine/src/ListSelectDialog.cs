/*
 * Shows a modal list built at run time from strings. Each non-empty item becomes a row of two
 * labels, a number and its text, stacked 23 pixels apart and both tagged with the item's 1-based
 * position in the input array. The width fits the widest measured text but is never less than both
 * buttons together. The buttons then move below the rows and the client area shrinks to fit.
 * Clicks, double-clicks and the Up, Down and Enter keys all go through SetSelectedIndex, which
 * keeps one highlighted row index into the two parallel label lists. SelectedID and SelectedString
 * read that index back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Mail;
using Microsoft.VisualBasic;
using FenviVan;
using MapleReport;

namespace Fine
{
	/// <summary>
	/// 一覧から項目を選択するダイアログです。
	/// </summary>
	public class ListSelectDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>キャンセルボタン</summary>
		private System.Windows.Forms.Button cancelButton;

		/// <summary>選択ボタン</summary>
		private System.Windows.Forms.Button selectButton;

		/// <summary>
		/// このダイアログで選択されたIDを取得します。
		/// </summary>
		/// <value>ダイアログで選択されたID</value>
		/// <remarks>
		/// 選択が無い場合は-1となります。
		/// </remarks>
		public int SelectedID
		{
			// The Tag counts skipped empty strings. For items {"A", "", "C"}, choosing C (list
			// index 1) returns 3.
			get
			{
				if (selectedIndex != -1)
				{
					return (int)numLabelList[selectedIndex].Tag;
				}
				return -1;
			}
		}

		/// <summary>
		/// このダイアログで選択された文字列を取得します。
		/// </summary>
		/// <value>ダイアログで選択された文字列</value>
		/// <remarks>
		/// 選択が無い場合は空の文字列""となります。
		/// </remarks>
		public string SelectedString
		{
			get
			{
				if (selectedIndex != -1)
				{
					return stringLabelList[selectedIndex].Text;
				}
				return "";
			}
		}

		/// <summary>ID対応文字列のLabelを保持するリスト</summary>
		private List<Label> numLabelList = new List<Label>();

		/// <summary>文字列のLabelを保持するリスト</summary>
		private List<Label> stringLabelList = new List<Label>();

		/// <summary>選択されている項目を保持するリストのインデックス</summary>
		private int selectedIndex = -1;

		/// <summary>
		/// selectedID is matched against the same 1-based position. If nothing matches, no row is
		/// highlighted and the select button stays disabled.
		/// </summary>
		public ListSelectDialog(string caption, string[] itemList, int selectedID)
		{
			// この呼び出しは Windows フォーム デザイナで必要です。
			InitializeComponent();

			Text = caption;

			// 一覧の横幅の最小値をボタンの横幅の合計に設定
			int listWidth = selectButton.Width + cancelButton.Width;

			// 文字列の表示幅をGraphicsオブジェクトから取得
			Graphics g = CreateGraphics();
			// Text width is measured in the dialog's own font.
			foreach (string s in itemList)
			{
				// textWidth：文字列の表示幅
				int textWidth = (int)g.MeasureString(s, Font).Width;
				if (textWidth > listWidth)
				{
					listWidth = textWidth;
				}
			}

			// Adds 4 pixels of padding beyond the widest text or the buttons.
			listWidth += 4;

			// yBottom：一覧の下端位置
			int yBottom = 0;

			// listIndex：一覧のインデックス番号
			int listIndex = 0;

			// selectedIndex = 初期値（未選択の場合は -1）
			int selectedIndex = -1;

			int width0 = 24;
			int height = 22;

			SuspendLayout();

			// itemList：一覧に表示する文字列
			for (int i = 0; i < itemList.Length; i++)
			{
				// An empty item gets no row and does not advance listIndex, so the label lists
				// stay dense while each Tag keeps the original number.
				if (itemList[i] == string.Empty)
				{
					continue;
				}

				Label numLabel = new Label();
				numLabel.Location = new Point(0, yBottom);
				numLabel.Size = new Size(width0, height);
				numLabel.BackColor = Color.White;
				numLabel.ForeColor = Color.Black;
				numLabel.Text = (i + 1).ToString();
				numLabel.TextAlign = ContentAlignment.MiddleCenter;
				numLabel.Tag = i + 1;
				numLabel.Click += new EventHandler(label_Click);
				numLabel.DoubleClick += new EventHandler(label_DoubleClick);

				Label stringLabel = new Label();
				stringLabel.Location = new Point(width0 + 1, yBottom);
				stringLabel.Size = new Size(listWidth, height);
				stringLabel.BackColor = Color.White;
				stringLabel.ForeColor = Color.Black;
				stringLabel.Text = itemList[i];
				stringLabel.TextAlign = ContentAlignment.MiddleLeft;
				stringLabel.Tag = i + 1;
				stringLabel.Click += new EventHandler(label_Click);
				stringLabel.DoubleClick += new EventHandler(label_DoubleClick);

				Controls.Add(numLabel);
				Controls.Add(stringLabel);

				numLabelList.Add(numLabel);
				stringLabelList.Add(stringLabel);

				if (selectedID == i + 1)
				{
					selectedIndex = listIndex;
				}

				// Each row is 22 pixels high plus a 1-pixel gap.
				yBottom = yBottom + height + 1;
				listIndex++;
			}

			int width = width0 + listWidth + 1;

			// 確定（選択）・取消ボタンの位置を一覧の下に再設定
			selectButton.Location = new Point(width / 2 - selectButton.Width - 4, yBottom + 4);
			cancelButton.Location = new Point(width / 2 + 4, yBottom + 4);

			// ダイアログ領域のサイズを再設定
			ClientSize = new Size(width, cancelButton.Bottom + 4);

			ResumeLayout();

			// The local selectedIndex, not the field, carries the initial choice. Applying it
			// through SetSelectedIndex sets the highlight and the button state together.
			SetSelectedIndex(selectedIndex);
		}

		/// <summary>
		/// Clickイベント時の処理
		/// </summary>
		private void label_Click(object sender, EventArgs e)
		{
			// The row is found by matching the sender against both lists. The form's own Click is
			// also wired here, and a sender matching no row changes nothing.
			for (int i = 0; i < numLabelList.Count; i++)
			{
				if (sender == numLabelList[i]
					|| sender == stringLabelList[i])
				{
					SetSelectedIndex(i);
					break;
				}
			}
		}

		/// <summary>
		/// DobuleClickイベント時の処理
		/// </summary>
		private void label_DoubleClick(object sender, EventArgs e)
		{
			for (int i = 0; i < numLabelList.Count; i++)
			{
				if (sender == numLabelList[i]
					|| sender == stringLabelList[i])
				{
					SetSelectedIndex(i);
					// A double-click selects the row and closes the dialog with OK in one step.
					DialogResult = DialogResult.OK;
					break;
				}
			}
		}

		/// <summary>
		/// キーダウン時の処理
		/// </summary>
		private void ListSelectDialog_PreviewKeyDown(object sender,
			PreviewKeyDownEventArgs e)
		{
			// ↑ のキーダウン時の処理
			if (e.KeyCode == Keys.Up)
			{
				// Wraps around: with 3 rows, Up from index 0 gives (0 + 3 - 1) % 3 = 2, and Down
				// from 2 gives 0.
				SetSelectedIndex((selectedIndex + numLabelList.Count - 1)
					% numLabelList.Count);
				// Marking the key as input stops the focused button from treating the arrow as
				// navigation.
				e.IsInputKey = true;
			}
			// ↓ のキーダウン時の処理
			if (e.KeyCode == Keys.Down)
			{
				SetSelectedIndex((selectedIndex + 1) % numLabelList.Count);
				e.IsInputKey = true;
			}
			// Enterのキーダウン時の処理（ダイアログ処理）
			if (e.KeyCode == Keys.Enter && selectedIndex != -1)
			{
				// Enter closes with OK only when a row is selected.
				DialogResult = DialogResult.OK;
				e.IsInputKey = true;
			}
		}

		/// <summary>
		/// 選択されている項目を保持するリストのインデックスを設定します。
		/// </summary>
		/// <param name="index">選択している項目のインデックス</param>
		/// <remarks>
		/// 以下の手順で行われます。
		/// 1.これまでに選択していた項目の選択状態を解除
		/// 2.選択されている項目を保持する変数に引数の値を保持
		/// 3.選択している項目の選択状態を設定
		/// [引数のindexの内容に応じた遷移]
		/// index &gt;= 0：選択している項目のインデックス
		/// 　－選択状態を示す[引数のindex+1]番目(ｉｎｄｅｘ+1)の文字列が強調表示
		/// index == -1：選択解除・未選択状態
		/// 　－選択状態を示す文字列が無いので状態変更なし
		/// </remarks>
		private void SetSelectedIndex(int index)
		{
			// 前回選択の選択状態を解除
			if (selectedIndex != -1)
			{
				Label numLabel = numLabelList[selectedIndex];
				Label stringLabel = stringLabelList[selectedIndex];
				numLabel.BackColor = Color.White;
				numLabel.ForeColor = Color.Black;
				stringLabel.BackColor = Color.White;
				stringLabel.ForeColor = Color.Black;
			}
			// The old row is restored to white before the field changes, so at most one row is
			// highlighted.
			selectedIndex = index;
			// 今回選択分の設定		※index == -1の場合は、常時＝前回の選択解除 
			if (selectedIndex != -1)
			{
				Label numLabel = numLabelList[selectedIndex];
				Label stringLabel = stringLabelList[selectedIndex];
				numLabel.BackColor = Color.CornflowerBlue;
				numLabel.ForeColor = Color.White;
				stringLabel.BackColor = Color.CornflowerBlue;
				stringLabel.ForeColor = Color.White;
			}
			// 選択ボタン可（項目が選択された状態）
			selectButton.Enabled = (selectedIndex != -1);
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are disposed when disposing is true; the base class handles
			// the rest.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The button positions and client size set here are replaced by the constructor.
		/// PreviewKeyDown is hooked on both buttons and the form so arrows and Enter reach the
		/// handler whichever has focus.
		/// </summary>
		private void InitializeComponent()
		{
			this.cancelButton = new System.Windows.Forms.Button();
			this.selectButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(177, 350);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 28);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ListSelectDialog_PreviewKeyDown);
			// 
			// selectButton
			// 
			this.selectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.selectButton.Location = new System.Drawing.Point(97, 350);
			this.selectButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new System.Drawing.Size(72, 28);
			this.selectButton.TabIndex = 6;
			this.selectButton.Text = "選択";
			this.selectButton.UseVisualStyleBackColor = true;
			this.selectButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ListSelectDialog_PreviewKeyDown);
			// 
			// ListSelectDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(346, 384);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.selectButton);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ListSelectDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ListSelectDialog";
			this.Click += new System.EventHandler(this.label_Click);
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ListSelectDialog_PreviewKeyDown);
			this.ResumeLayout(false);

		}
    }
}
