namespace Fine
{
	partial class Prg022Form
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			printButton = new System.Windows.Forms.Button();
			conditionButton = new System.Windows.Forms.Button();
			closeButton = new System.Windows.Forms.Button();
			topPanel = new System.Windows.Forms.Panel();
			touzanLabel = new FenviVan.ThreeDLabel();
			touzanTextBox = new FenviVan.NumericTextBox();
			szegakLabel = new FenviVan.ThreeDLabel();
			szegakTextBox = new FenviVan.NumericTextBox();
			shngakLabel = new FenviVan.ThreeDLabel();
			shngakTextBox = new FenviVan.NumericTextBox();
			krikosLabel = new FenviVan.ThreeDLabel();
			krikosTextBox = new FenviVan.NumericTextBox();
			choseiLabel = new FenviVan.ThreeDLabel();
			choseiTextBox = new FenviVan.NumericTextBox();
			kessaiLabel = new FenviVan.ThreeDLabel();
			kessaiTextBox = new FenviVan.NumericTextBox();
			zenzanLabel = new FenviVan.ThreeDLabel();
			zenzanTextBox = new FenviVan.NumericTextBox();
			seikyusyoLabel = new FenviVan.ThreeDLabel();
			nextButton = new System.Windows.Forms.Button();
			prevButton = new System.Windows.Forms.Button();
			torisakiButton = new System.Windows.Forms.Button();
			torisakiLabel = new System.Windows.Forms.Label();
			tsknamTextBox = new FenviVan.MultiByteTextBox();
			tskcodTextBox = new System.Windows.Forms.TextBox();
			conditionLabel = new System.Windows.Forms.Label();
			bottomPanel = new System.Windows.Forms.Panel();
			recalcButton = new System.Windows.Forms.Button();
			scrollWnd = new FenviVan.ScrollWnd();
			printMenu = new System.Windows.Forms.ContextMenuStrip(components);
			printThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			printbatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			topPanel.SuspendLayout();
			bottomPanel.SuspendLayout();
			printMenu.SuspendLayout();
			SuspendLayout();
			// 
			// printButton
			// 
			printButton.Location = new System.Drawing.Point(96, 3);
			printButton.Margin = new System.Windows.Forms.Padding(4);
			printButton.Name = "printButton";
			printButton.Size = new System.Drawing.Size(80, 24);
			printButton.TabIndex = 1;
			printButton.Text = "印刷";
			printButton.UseVisualStyleBackColor = true;
			printButton.Click += printButton_Click;
			// 
			// conditionButton
			// 
			conditionButton.Location = new System.Drawing.Point(4, 3);
			conditionButton.Margin = new System.Windows.Forms.Padding(5);
			conditionButton.Name = "conditionButton";
			conditionButton.Size = new System.Drawing.Size(50, 24);
			conditionButton.TabIndex = 0;
			conditionButton.Text = "条件";
			conditionButton.UseVisualStyleBackColor = true;
			conditionButton.Click += conditionButton_Click;
			// 
			// closeButton
			// 
			closeButton.Location = new System.Drawing.Point(184, 3);
			closeButton.Margin = new System.Windows.Forms.Padding(4);
			closeButton.Name = "closeButton";
			closeButton.Size = new System.Drawing.Size(80, 24);
			closeButton.TabIndex = 2;
			closeButton.Text = "閉じる";
			closeButton.UseVisualStyleBackColor = true;
			closeButton.Click += closeButton_Click;
			// 
			// topPanel
			// 
			topPanel.Controls.Add(touzanLabel);
			topPanel.Controls.Add(touzanTextBox);
			topPanel.Controls.Add(szegakLabel);
			topPanel.Controls.Add(szegakTextBox);
			topPanel.Controls.Add(shngakLabel);
			topPanel.Controls.Add(shngakTextBox);
			topPanel.Controls.Add(krikosLabel);
			topPanel.Controls.Add(krikosTextBox);
			topPanel.Controls.Add(choseiLabel);
			topPanel.Controls.Add(choseiTextBox);
			topPanel.Controls.Add(kessaiLabel);
			topPanel.Controls.Add(kessaiTextBox);
			topPanel.Controls.Add(zenzanLabel);
			topPanel.Controls.Add(zenzanTextBox);
			topPanel.Controls.Add(seikyusyoLabel);
			topPanel.Controls.Add(nextButton);
			topPanel.Controls.Add(prevButton);
			topPanel.Controls.Add(torisakiButton);
			topPanel.Controls.Add(torisakiLabel);
			topPanel.Controls.Add(tsknamTextBox);
			topPanel.Controls.Add(tskcodTextBox);
			topPanel.Controls.Add(conditionLabel);
			topPanel.Controls.Add(conditionButton);
			topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			topPanel.Location = new System.Drawing.Point(0, 0);
			topPanel.Margin = new System.Windows.Forms.Padding(5);
			topPanel.Name = "topPanel";
			topPanel.Size = new System.Drawing.Size(1016, 72);
			topPanel.TabIndex = 0;
			// 
			// touzanLabel
			// 
			touzanLabel.Alignment = System.Drawing.StringAlignment.Center;
			touzanLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			touzanLabel.BackColor = System.Drawing.Color.SkyBlue;
			touzanLabel.EvenAlignment = true;
			touzanLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			touzanLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			touzanLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			touzanLabel.Location = new System.Drawing.Point(915, 28);
			touzanLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			touzanLabel.Name = "touzanLabel";
			touzanLabel.Size = new System.Drawing.Size(100, 22);
			touzanLabel.TabIndex = 15;
			touzanLabel.TabStop = false;
			touzanLabel.Text = "当月御請求額";
			// 
			// touzanTextBox
			// 
			touzanTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			touzanTextBox.Format = "###,###,##0";
			touzanTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			touzanTextBox.Location = new System.Drawing.Point(915, 50);
			touzanTextBox.MaxLength = 4;
			touzanTextBox.Name = "touzanTextBox";
			touzanTextBox.Size = new System.Drawing.Size(100, 22);
			touzanTextBox.TabIndex = 22;
			touzanTextBox.Text = "0";
			touzanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			touzanTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// szegakLabel
			// 
			szegakLabel.Alignment = System.Drawing.StringAlignment.Center;
			szegakLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			szegakLabel.BackColor = System.Drawing.Color.SkyBlue;
			szegakLabel.EvenAlignment = true;
			szegakLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			szegakLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			szegakLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			szegakLabel.Location = new System.Drawing.Point(815, 28);
			szegakLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			szegakLabel.Name = "szegakLabel";
			szegakLabel.Size = new System.Drawing.Size(100, 22);
			szegakLabel.TabIndex = 14;
			szegakLabel.TabStop = false;
			szegakLabel.Text = "当月消費税額";
			// 
			// szegakTextBox
			// 
			szegakTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			szegakTextBox.Format = "###,###,##0";
			szegakTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			szegakTextBox.Location = new System.Drawing.Point(815, 50);
			szegakTextBox.MaxLength = 4;
			szegakTextBox.Name = "szegakTextBox";
			szegakTextBox.Size = new System.Drawing.Size(100, 22);
			szegakTextBox.TabIndex = 21;
			szegakTextBox.Text = "0";
			szegakTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			szegakTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// shngakLabel
			// 
			shngakLabel.Alignment = System.Drawing.StringAlignment.Center;
			shngakLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			shngakLabel.BackColor = System.Drawing.Color.SkyBlue;
			shngakLabel.EvenAlignment = true;
			shngakLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			shngakLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			shngakLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			shngakLabel.Location = new System.Drawing.Point(715, 28);
			shngakLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			shngakLabel.Name = "shngakLabel";
			shngakLabel.Size = new System.Drawing.Size(100, 22);
			shngakLabel.TabIndex = 13;
			shngakLabel.TabStop = false;
			shngakLabel.Text = "当月御買上額";
			// 
			// shngakTextBox
			// 
			shngakTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			shngakTextBox.Format = "###,###,##0";
			shngakTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			shngakTextBox.Location = new System.Drawing.Point(715, 50);
			shngakTextBox.MaxLength = 4;
			shngakTextBox.Name = "shngakTextBox";
			shngakTextBox.Size = new System.Drawing.Size(100, 22);
			shngakTextBox.TabIndex = 20;
			shngakTextBox.Text = "0";
			shngakTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			shngakTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// krikosLabel
			// 
			krikosLabel.Alignment = System.Drawing.StringAlignment.Center;
			krikosLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			krikosLabel.BackColor = System.Drawing.Color.SkyBlue;
			krikosLabel.EvenAlignment = true;
			krikosLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			krikosLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			krikosLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			krikosLabel.Location = new System.Drawing.Point(615, 28);
			krikosLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			krikosLabel.Name = "krikosLabel";
			krikosLabel.Size = new System.Drawing.Size(100, 22);
			krikosLabel.TabIndex = 12;
			krikosLabel.TabStop = false;
			krikosLabel.Text = "差引繰越額";
			// 
			// krikosTextBox
			// 
			krikosTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			krikosTextBox.Format = "###,###,##0";
			krikosTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			krikosTextBox.Location = new System.Drawing.Point(615, 50);
			krikosTextBox.MaxLength = 4;
			krikosTextBox.Name = "krikosTextBox";
			krikosTextBox.Size = new System.Drawing.Size(100, 22);
			krikosTextBox.TabIndex = 19;
			krikosTextBox.Text = "0";
			krikosTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			krikosTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// choseiLabel
			// 
			choseiLabel.Alignment = System.Drawing.StringAlignment.Center;
			choseiLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			choseiLabel.BackColor = System.Drawing.Color.SkyBlue;
			choseiLabel.EvenAlignment = true;
			choseiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			choseiLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			choseiLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			choseiLabel.Location = new System.Drawing.Point(515, 28);
			choseiLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			choseiLabel.Name = "choseiLabel";
			choseiLabel.Size = new System.Drawing.Size(100, 22);
			choseiLabel.TabIndex = 11;
			choseiLabel.TabStop = false;
			choseiLabel.Text = "値引調整額";
			// 
			// choseiTextBox
			// 
			choseiTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			choseiTextBox.Format = "###,###,##0";
			choseiTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			choseiTextBox.Location = new System.Drawing.Point(515, 50);
			choseiTextBox.MaxLength = 4;
			choseiTextBox.Name = "choseiTextBox";
			choseiTextBox.Size = new System.Drawing.Size(100, 22);
			choseiTextBox.TabIndex = 18;
			choseiTextBox.Text = "0";
			choseiTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			choseiTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// kessaiLabel
			// 
			kessaiLabel.Alignment = System.Drawing.StringAlignment.Center;
			kessaiLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			kessaiLabel.BackColor = System.Drawing.Color.SkyBlue;
			kessaiLabel.EvenAlignment = true;
			kessaiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			kessaiLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			kessaiLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			kessaiLabel.Location = new System.Drawing.Point(415, 28);
			kessaiLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			kessaiLabel.Name = "kessaiLabel";
			kessaiLabel.Size = new System.Drawing.Size(100, 22);
			kessaiLabel.TabIndex = 10;
			kessaiLabel.TabStop = false;
			kessaiLabel.Text = "御入金額";
			// 
			// kessaiTextBox
			// 
			kessaiTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			kessaiTextBox.Format = "###,###,##0";
			kessaiTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			kessaiTextBox.Location = new System.Drawing.Point(415, 50);
			kessaiTextBox.MaxLength = 4;
			kessaiTextBox.Name = "kessaiTextBox";
			kessaiTextBox.Size = new System.Drawing.Size(100, 22);
			kessaiTextBox.TabIndex = 17;
			kessaiTextBox.Text = "0";
			kessaiTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			kessaiTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// zenzanLabel
			// 
			zenzanLabel.Alignment = System.Drawing.StringAlignment.Center;
			zenzanLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			zenzanLabel.BackColor = System.Drawing.Color.SkyBlue;
			zenzanLabel.EvenAlignment = true;
			zenzanLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			zenzanLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			zenzanLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			zenzanLabel.Location = new System.Drawing.Point(315, 28);
			zenzanLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			zenzanLabel.Name = "zenzanLabel";
			zenzanLabel.Size = new System.Drawing.Size(100, 22);
			zenzanLabel.TabIndex = 9;
			zenzanLabel.TabStop = false;
			zenzanLabel.Text = "前月請求額";
			// 
			// zenzanTextBox
			// 
			zenzanTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			zenzanTextBox.Format = "###,###,##0";
			zenzanTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			zenzanTextBox.Location = new System.Drawing.Point(315, 50);
			zenzanTextBox.MaxLength = 4;
			zenzanTextBox.Name = "zenzanTextBox";
			zenzanTextBox.Size = new System.Drawing.Size(100, 22);
			zenzanTextBox.TabIndex = 16;
			zenzanTextBox.Text = "0";
			zenzanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			zenzanTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// seikyusyoLabel
			// 
			seikyusyoLabel.Alignment = System.Drawing.StringAlignment.Near;
			seikyusyoLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			seikyusyoLabel.BackColor = System.Drawing.Color.SkyBlue;
			seikyusyoLabel.EvenAlignment = false;
			seikyusyoLabel.Font = new System.Drawing.Font("MS UI Gothic", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			seikyusyoLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			seikyusyoLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			seikyusyoLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			seikyusyoLabel.Location = new System.Drawing.Point(0, 28);
			seikyusyoLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			seikyusyoLabel.Name = "seikyusyoLabel";
			seikyusyoLabel.Size = new System.Drawing.Size(315, 44);
			seikyusyoLabel.TabIndex = 8;
			seikyusyoLabel.TabStop = false;
			seikyusyoLabel.Text = "請求書";
			// 
			// nextButton
			// 
			nextButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			nextButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			nextButton.Location = new System.Drawing.Point(990, 4);
			nextButton.Name = "nextButton";
			nextButton.Size = new System.Drawing.Size(22, 22);
			nextButton.TabIndex = 7;
			nextButton.TabStop = false;
			nextButton.Text = "▼";
			nextButton.UseVisualStyleBackColor = true;
			nextButton.Click += nextButton_Click;
			// 
			// prevButton
			// 
			prevButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			prevButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			prevButton.Location = new System.Drawing.Point(968, 4);
			prevButton.Name = "prevButton";
			prevButton.Size = new System.Drawing.Size(22, 22);
			prevButton.TabIndex = 6;
			prevButton.TabStop = false;
			prevButton.Text = "▲";
			prevButton.UseVisualStyleBackColor = true;
			prevButton.Click += prevButton_Click;
			// 
			// torisakiButton
			// 
			torisakiButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			torisakiButton.Location = new System.Drawing.Point(946, 4);
			torisakiButton.Name = "torisakiButton";
			torisakiButton.Size = new System.Drawing.Size(22, 22);
			torisakiButton.TabIndex = 5;
			torisakiButton.TabStop = false;
			torisakiButton.Text = "...";
			torisakiButton.UseVisualStyleBackColor = true;
			torisakiButton.Click += torisakiButton_Click;
			// 
			// torisakiLabel
			// 
			torisakiLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			torisakiLabel.AutoSize = true;
			torisakiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			torisakiLabel.Location = new System.Drawing.Point(621, 8);
			torisakiLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			torisakiLabel.Name = "torisakiLabel";
			torisakiLabel.Size = new System.Drawing.Size(52, 15);
			torisakiLabel.TabIndex = 2;
			torisakiLabel.Text = "取引先";
			// 
			// tsknamTextBox
			// 
			tsknamTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			tsknamTextBox.Location = new System.Drawing.Point(746, 4);
			tsknamTextBox.MaxLength = 40;
			tsknamTextBox.Name = "tsknamTextBox";
			tsknamTextBox.ReadOnly = true;
			tsknamTextBox.Size = new System.Drawing.Size(200, 22);
			tsknamTextBox.TabIndex = 4;
			tsknamTextBox.TabStop = false;
			// 
			// tskcodTextBox
			// 
			tskcodTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			tskcodTextBox.Location = new System.Drawing.Point(677, 4);
			tskcodTextBox.MaxLength = 8;
			tskcodTextBox.Name = "tskcodTextBox";
			tskcodTextBox.Size = new System.Drawing.Size(69, 22);
			tskcodTextBox.TabIndex = 3;
			tskcodTextBox.DoubleClick += torisakiButton_Click;
			tskcodTextBox.Leave += tskcodTextBox_Leave;
			// 
			// conditionLabel
			// 
			conditionLabel.AutoSize = true;
			conditionLabel.Location = new System.Drawing.Point(56, 7);
			conditionLabel.Name = "conditionLabel";
			conditionLabel.Size = new System.Drawing.Size(0, 15);
			conditionLabel.TabIndex = 1;
			// 
			// bottomPanel
			// 
			bottomPanel.Controls.Add(recalcButton);
			bottomPanel.Controls.Add(closeButton);
			bottomPanel.Controls.Add(printButton);
			bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			bottomPanel.Location = new System.Drawing.Point(0, 444);
			bottomPanel.Margin = new System.Windows.Forms.Padding(5);
			bottomPanel.Name = "bottomPanel";
			bottomPanel.Size = new System.Drawing.Size(1016, 30);
			bottomPanel.TabIndex = 2;
			// 
			// recalcButton
			// 
			recalcButton.Location = new System.Drawing.Point(8, 3);
			recalcButton.Margin = new System.Windows.Forms.Padding(4);
			recalcButton.Name = "recalcButton";
			recalcButton.Size = new System.Drawing.Size(80, 24);
			recalcButton.TabIndex = 0;
			recalcButton.Text = "再計算";
			recalcButton.UseVisualStyleBackColor = true;
			recalcButton.Click += recalcButton_Click;
			// 
			// scrollWnd
			// 
			scrollWnd.DataPos = new System.Drawing.Point(0, 0);
			scrollWnd.DataSize = new System.Drawing.Size(100, 100);
			scrollWnd.DataUnitHeight = 16;
			scrollWnd.DataUnitWidth = 100;
			scrollWnd.Dock = System.Windows.Forms.DockStyle.Fill;
			scrollWnd.FooterHeight = 0;
			scrollWnd.HeaderHeight = 20;
			scrollWnd.Location = new System.Drawing.Point(0, 72);
			scrollWnd.Margin = new System.Windows.Forms.Padding(5);
			scrollWnd.Name = "scrollWnd";
			scrollWnd.NameWidth = 200;
			scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			scrollWnd.SelectedColumnIndex = -1;
			scrollWnd.SelectedColumnRecord = null;
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.SelectedRowRecord = null;
			scrollWnd.Size = new System.Drawing.Size(1016, 372);
			scrollWnd.TabIndex = 1;
			scrollWnd.Text = "scrollWnd1";
			scrollWnd.DrawDataName += scrollWnd_DrawDataName;
			scrollWnd.DrawHeaderName += scrollWnd_DrawHeaderName;
			scrollWnd.DrawData += scrollWnd_DrawData;
			scrollWnd.DrawHeader += scrollWnd_DrawHeader;
			// 
			// printMenu
			// 
			printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { printThisMenuItem, printbatchMenuItem });
			printMenu.Name = "printMenu";
			printMenu.Size = new System.Drawing.Size(209, 70);
			// 
			// printThisMenuItem
			// 
			printThisMenuItem.Name = "printThisMenuItem";
			printThisMenuItem.Size = new System.Drawing.Size(208, 22);
			printThisMenuItem.Text = "この請求書を印刷";
			printThisMenuItem.Click += printThisMenuItem_Click;
			// 
			// printbatchMenuItem
			// 
			printbatchMenuItem.Name = "printbatchMenuItem";
			printbatchMenuItem.Size = new System.Drawing.Size(208, 22);
			printbatchMenuItem.Text = "条件指定で請求書を印刷";
			printbatchMenuItem.Click += printbatchMenuItem_Click;
			// 
			// Prg022Form
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1016, 474);
			Controls.Add(scrollWnd);
			Controls.Add(topPanel);
			Controls.Add(bottomPanel);
			Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.KeyPreview = true;
			Margin = new System.Windows.Forms.Padding(4);
			Name = "Prg022Form";
			Text = "期間消費税計算";
			Shown += Prg022Form_Shown;
			this.KeyPress += Prg022Form_KeyPress;
			topPanel.ResumeLayout(false);
			topPanel.PerformLayout();
			bottomPanel.ResumeLayout(false);
			printMenu.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
