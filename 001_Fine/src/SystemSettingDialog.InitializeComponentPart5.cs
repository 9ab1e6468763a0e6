/*
 * Configures layout, input limits and event handlers for dialog controls covering titles, report
 * forms, tax rules, EOS folders, light-oil tax and transfer accounts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;
using System.Resources;
using System.Collections.Generic;
using System.Linq;

using MinimalTemplate;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// 各種設定ダイアログ
    /// </summary>
    public partial class SystemSettingDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// All eight form buttons share formButton_Click, so that handler must tell them apart by
        /// sender.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.hyodaiTextBox7.MaxLength = 40;
            this.hyodaiTextBox7.Name = "hyodaiTextBox7";
            this.hyodaiTextBox7.Size = new System.Drawing.Size(242, 20);
            this.hyodaiTextBox7.TabIndex = 13;
            // 
            // hyodaiLabel7
            // 
            this.hyodaiLabel7.AutoSize = true;
            this.hyodaiLabel7.Location = new System.Drawing.Point(7, 190);
            this.hyodaiLabel7.Name = "hyodaiLabel7";
            this.hyodaiLabel7.Size = new System.Drawing.Size(19, 13);
            this.hyodaiLabel7.TabIndex = 12;
            this.hyodaiLabel7.Text = "７.";
            // 
            // hyodaiTextBox6
            // 
            this.hyodaiTextBox6.ImeMode = System.Windows.Forms.ImeMode.On;
            this.hyodaiTextBox6.Location = new System.Drawing.Point(30, 159);
            this.hyodaiTextBox6.MaxLength = 40;
            this.hyodaiTextBox6.Name = "hyodaiTextBox6";
            this.hyodaiTextBox6.Size = new System.Drawing.Size(242, 20);
            this.hyodaiTextBox6.TabIndex = 11;
            // 
            // hyodaiLabel6
            // 
            this.hyodaiLabel6.AutoSize = true;
            this.hyodaiLabel6.Location = new System.Drawing.Point(7, 162);
            this.hyodaiLabel6.Name = "hyodaiLabel6";
            this.hyodaiLabel6.Size = new System.Drawing.Size(19, 13);
            this.hyodaiLabel6.TabIndex = 10;
            this.hyodaiLabel6.Text = "６.";
            // 
            // hyodaiTextBox5
            // 
            this.hyodaiTextBox5.ImeMode = System.Windows.Forms.ImeMode.On;
            this.hyodaiTextBox5.Location = new System.Drawing.Point(30, 131);
            this.hyodaiTextBox5.MaxLength = 40;
            this.hyodaiTextBox5.Name = "hyodaiTextBox5";
            this.hyodaiTextBox5.Size = new System.Drawing.Size(242, 20);
            this.hyodaiTextBox5.TabIndex = 9;
            // 
            // hyodaiLabel5
            // 
            this.hyodaiLabel5.AutoSize = true;
            this.hyodaiLabel5.Location = new System.Drawing.Point(7, 134);
            this.hyodaiLabel5.Name = "hyodaiLabel5";
            this.hyodaiLabel5.Size = new System.Drawing.Size(19, 13);
            this.hyodaiLabel5.TabIndex = 8;
            this.hyodaiLabel5.Text = "５.";
            // 
            // hyodaiTextBox4
            // 
            this.hyodaiTextBox4.ImeMode = System.Windows.Forms.ImeMode.On;
            this.hyodaiTextBox4.Location = new System.Drawing.Point(30, 103);
            this.hyodaiTextBox4.MaxLength = 40;
            this.hyodaiTextBox4.Name = "hyodaiTextBox4";
            this.hyodaiTextBox4.Size = new System.Drawing.Size(242, 20);
            this.hyodaiTextBox4.TabIndex = 7;
            // 
            // hyodaiLabel4
            // 
            this.hyodaiLabel4.AutoSize = true;
            this.hyodaiLabel4.Location = new System.Drawing.Point(7, 106);
            this.hyodaiLabel4.Name = "hyodaiLabel4";
            this.hyodaiLabel4.Size = new System.Drawing.Size(19, 13);
            this.hyodaiLabel4.TabIndex = 6;
            this.hyodaiLabel4.Text = "４.";
            // 
            // hyodaiTextBox3
            // 
            this.hyodaiTextBox3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.hyodaiTextBox3.Location = new System.Drawing.Point(30, 75);
            this.hyodaiTextBox3.MaxLength = 40;
            this.hyodaiTextBox3.Name = "hyodaiTextBox3";
            this.hyodaiTextBox3.Size = new System.Drawing.Size(242, 20);
            this.hyodaiTextBox3.TabIndex = 5;
            // 
            // hyodaiLabel3
            // 
            this.hyodaiLabel3.AutoSize = true;
            this.hyodaiLabel3.Location = new System.Drawing.Point(7, 78);
            this.hyodaiLabel3.Name = "hyodaiLabel3";
            this.hyodaiLabel3.Size = new System.Drawing.Size(19, 13);
            this.hyodaiLabel3.TabIndex = 4;
            this.hyodaiLabel3.Text = "３.";
            // 
            // hyodaiTextBox2
            // 
            this.hyodaiTextBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.hyodaiTextBox2.Location = new System.Drawing.Point(30, 47);
            this.hyodaiTextBox2.MaxLength = 40;
            this.hyodaiTextBox2.Name = "hyodaiTextBox2";
            this.hyodaiTextBox2.Size = new System.Drawing.Size(242, 20);
            this.hyodaiTextBox2.TabIndex = 3;
            // 
            // hyodaiLabel2
            // 
            this.hyodaiLabel2.AutoSize = true;
            this.hyodaiLabel2.Location = new System.Drawing.Point(7, 50);
            this.hyodaiLabel2.Name = "hyodaiLabel2";
            this.hyodaiLabel2.Size = new System.Drawing.Size(19, 13);
            this.hyodaiLabel2.TabIndex = 2;
            this.hyodaiLabel2.Text = "２.";
            // 
            // hyodaiTextBox1
            // 
            this.hyodaiTextBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.hyodaiTextBox1.Location = new System.Drawing.Point(30, 19);
            this.hyodaiTextBox1.MaxLength = 40;
            this.hyodaiTextBox1.Name = "hyodaiTextBox1";
            this.hyodaiTextBox1.Size = new System.Drawing.Size(242, 20);
            this.hyodaiTextBox1.TabIndex = 1;
            // 
            // hyodaiLabel1
            // 
            this.hyodaiLabel1.AutoSize = true;
            this.hyodaiLabel1.Location = new System.Drawing.Point(7, 22);
            this.hyodaiLabel1.Name = "hyodaiLabel1";
            this.hyodaiLabel1.Size = new System.Drawing.Size(19, 13);
            this.hyodaiLabel1.TabIndex = 0;
            this.hyodaiLabel1.Text = "１.";
            // 
            // formGroupBox
            // 
            this.formGroupBox.Controls.Add(this.formButton8);
            this.formGroupBox.Controls.Add(this.formButton7);
            this.formGroupBox.Controls.Add(this.formButton6);
            this.formGroupBox.Controls.Add(this.formButton5);
            this.formGroupBox.Controls.Add(this.formButton4);
            this.formGroupBox.Controls.Add(this.formButton3);
            this.formGroupBox.Controls.Add(this.formButton2);
            this.formGroupBox.Controls.Add(this.formButton1);
            this.formGroupBox.Controls.Add(this.formTextBox8);
            this.formGroupBox.Controls.Add(this.formLabel8);
            this.formGroupBox.Controls.Add(this.formTextBox7);
            this.formGroupBox.Controls.Add(this.formLabel7);
            this.formGroupBox.Controls.Add(this.formTextBox6);
            this.formGroupBox.Controls.Add(this.formLabel6);
            this.formGroupBox.Controls.Add(this.formTextBox5);
            this.formGroupBox.Controls.Add(this.formLabel5);
            this.formGroupBox.Controls.Add(this.formTextBox4);
            this.formGroupBox.Controls.Add(this.formLabel4);
            this.formGroupBox.Controls.Add(this.formTextBox3);
            this.formGroupBox.Controls.Add(this.formLabel3);
            this.formGroupBox.Controls.Add(this.formTextBox2);
            this.formGroupBox.Controls.Add(this.formLabel2);
            this.formGroupBox.Controls.Add(this.formTextBox1);
            this.formGroupBox.Controls.Add(this.formLabel1);
            this.formGroupBox.Controls.Add(this.formKindComboBox);
            this.formGroupBox.Controls.Add(this.formKindLabel);
            this.formGroupBox.Location = new System.Drawing.Point(8, 8);
            this.formGroupBox.Name = "formGroupBox";
            this.formGroupBox.Size = new System.Drawing.Size(227, 277);
            this.formGroupBox.TabIndex = 0;
            this.formGroupBox.TabStop = false;
            this.formGroupBox.Text = "帳票フォーム設定";
            // 
            // formButton8
            // 
            this.formButton8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.formButton8.Location = new System.Drawing.Point(194, 245);
            this.formButton8.Name = "formButton8";
            this.formButton8.Size = new System.Drawing.Size(22, 22);
            this.formButton8.TabIndex = 25;
            this.formButton8.Text = "...";
            this.formButton8.UseVisualStyleBackColor = true;
            this.formButton8.Click += new System.EventHandler(this.formButton_Click);
            // 
            // formButton7
            // 
            this.formButton7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.formButton7.Location = new System.Drawing.Point(194, 217);
            this.formButton7.Name = "formButton7";
            this.formButton7.Size = new System.Drawing.Size(22, 22);
            this.formButton7.TabIndex = 22;
            this.formButton7.Text = "...";
            this.formButton7.UseVisualStyleBackColor = true;
            this.formButton7.Click += new System.EventHandler(this.formButton_Click);
            // 
            // formButton6
            // 
            this.formButton6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.formButton6.Location = new System.Drawing.Point(194, 189);
            this.formButton6.Name = "formButton6";
            this.formButton6.Size = new System.Drawing.Size(22, 22);
            this.formButton6.TabIndex = 19;
            this.formButton6.Text = "...";
            this.formButton6.UseVisualStyleBackColor = true;
            this.formButton6.Click += new System.EventHandler(this.formButton_Click);
            // 
            // formButton5
            // 
            this.formButton5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.formButton5.Location = new System.Drawing.Point(194, 161);
            this.formButton5.Name = "formButton5";
            this.formButton5.Size = new System.Drawing.Size(22, 22);
            this.formButton5.TabIndex = 16;
            this.formButton5.Text = "...";
            this.formButton5.UseVisualStyleBackColor = true;
            this.formButton5.Click += new System.EventHandler(this.formButton_Click);
            // 
            // formButton4
            // 
            this.formButton4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.formButton4.Location = new System.Drawing.Point(194, 133);
            this.formButton4.Name = "formButton4";
            this.formButton4.Size = new System.Drawing.Size(22, 22);
            this.formButton4.TabIndex = 13;
            this.formButton4.Text = "...";
            this.formButton4.UseVisualStyleBackColor = true;
            this.formButton4.Click += new System.EventHandler(this.formButton_Click);
            // 
            // formButton3
            // 
            this.formButton3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.formButton3.Location = new System.Drawing.Point(194, 105);
            this.formButton3.Name = "formButton3";
            this.formButton3.Size = new System.Drawing.Size(22, 22);
            this.formButton3.TabIndex = 10;
            this.formButton3.Text = "...";
            this.formButton3.UseVisualStyleBackColor = true;
            this.formButton3.Click += new System.EventHandler(this.formButton_Click);
            // 
            // formButton2
            // 
            this.formButton2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.formButton2.Location = new System.Drawing.Point(194, 77);
            this.formButton2.Name = "formButton2";
            this.formButton2.Size = new System.Drawing.Size(22, 22);
            this.formButton2.TabIndex = 7;
            this.formButton2.Text = "...";
            this.formButton2.UseVisualStyleBackColor = true;
            this.formButton2.Click += new System.EventHandler(this.formButton_Click);
            // 
            // formButton1
            // 
            this.formButton1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.formButton1.Location = new System.Drawing.Point(194, 49);
            this.formButton1.Name = "formButton1";
            this.formButton1.Size = new System.Drawing.Size(22, 22);
            this.formButton1.TabIndex = 4;
            this.formButton1.Text = "...";
            this.formButton1.UseVisualStyleBackColor = true;
            this.formButton1.Click += new System.EventHandler(this.formButton_Click);
            // 
            // formTextBox8
            // 
            this.formTextBox8.Location = new System.Drawing.Point(30, 246);
            this.formTextBox8.Name = "formTextBox8";
            this.formTextBox8.ReadOnly = true;
            this.formTextBox8.Size = new System.Drawing.Size(164, 20);
            this.formTextBox8.TabIndex = 24;
            // 
            // formLabel8
            // 
            this.formLabel8.AutoSize = true;
            this.formLabel8.Location = new System.Drawing.Point(7, 249);
            this.formLabel8.Name = "formLabel8";
            this.formLabel8.Size = new System.Drawing.Size(19, 13);
            this.formLabel8.TabIndex = 23;
            this.formLabel8.Text = "８.";
            // 
            // formTextBox7
            // 
            this.formTextBox7.Location = new System.Drawing.Point(30, 218);
            this.formTextBox7.Name = "formTextBox7";
            this.formTextBox7.ReadOnly = true;
            this.formTextBox7.Size = new System.Drawing.Size(164, 20);
            this.formTextBox7.TabIndex = 21;
            // 
            // formLabel7
            // 
            this.formLabel7.AutoSize = true;
            this.formLabel7.Location = new System.Drawing.Point(7, 221);
            this.formLabel7.Name = "formLabel7";
            this.formLabel7.Size = new System.Drawing.Size(19, 13);
            this.formLabel7.TabIndex = 20;
            this.formLabel7.Text = "７.";
            // 
            // formTextBox6
            // 
            this.formTextBox6.Location = new System.Drawing.Point(30, 190);
            this.formTextBox6.Name = "formTextBox6";
            this.formTextBox6.ReadOnly = true;
            this.formTextBox6.Size = new System.Drawing.Size(164, 20);
            this.formTextBox6.TabIndex = 18;
            // 
            // formLabel6
            // 
            this.formLabel6.AutoSize = true;
            this.formLabel6.Location = new System.Drawing.Point(7, 193);
            this.formLabel6.Name = "formLabel6";
            this.formLabel6.Size = new System.Drawing.Size(19, 13);
            this.formLabel6.TabIndex = 17;
            this.formLabel6.Text = "６.";
            // 
            // formTextBox5
            // 
            this.formTextBox5.Location = new System.Drawing.Point(30, 162);
            this.formTextBox5.Name = "formTextBox5";
            this.formTextBox5.ReadOnly = true;
            this.formTextBox5.Size = new System.Drawing.Size(164, 20);
            this.formTextBox5.TabIndex = 15;
            // 
            // formLabel5
            // 
            this.formLabel5.AutoSize = true;
            this.formLabel5.Location = new System.Drawing.Point(7, 165);
            this.formLabel5.Name = "formLabel5";
            this.formLabel5.Size = new System.Drawing.Size(19, 13);
            this.formLabel5.TabIndex = 14;
            this.formLabel5.Text = "５.";
            // 
            // formTextBox4
            // 
            this.formTextBox4.Location = new System.Drawing.Point(30, 134);
            this.formTextBox4.Name = "formTextBox4";
            this.formTextBox4.ReadOnly = true;
            this.formTextBox4.Size = new System.Drawing.Size(164, 20);
            this.formTextBox4.TabIndex = 12;
            // 
            // formLabel4
            // 
            this.formLabel4.AutoSize = true;
            this.formLabel4.Location = new System.Drawing.Point(7, 137);
            this.formLabel4.Name = "formLabel4";
            this.formLabel4.Size = new System.Drawing.Size(19, 13);
            this.formLabel4.TabIndex = 11;
            this.formLabel4.Text = "４.";
            // 
            // formTextBox3
            // 
            this.formTextBox3.Location = new System.Drawing.Point(30, 106);
            this.formTextBox3.Name = "formTextBox3";
            this.formTextBox3.ReadOnly = true;
            this.formTextBox3.Size = new System.Drawing.Size(164, 20);
            this.formTextBox3.TabIndex = 9;
            // 
            // formLabel3
            // 
            this.formLabel3.AutoSize = true;
            this.formLabel3.Location = new System.Drawing.Point(7, 109);
            this.formLabel3.Name = "formLabel3";
            this.formLabel3.Size = new System.Drawing.Size(19, 13);
            this.formLabel3.TabIndex = 8;
            this.formLabel3.Text = "３.";
            // 
            // formTextBox2
            // 
            this.formTextBox2.Location = new System.Drawing.Point(30, 78);
            this.formTextBox2.Name = "formTextBox2";
            this.formTextBox2.ReadOnly = true;
            this.formTextBox2.Size = new System.Drawing.Size(164, 20);
            this.formTextBox2.TabIndex = 6;
            // 
            // formLabel2
            // 
            this.formLabel2.AutoSize = true;
            this.formLabel2.Location = new System.Drawing.Point(7, 81);
            this.formLabel2.Name = "formLabel2";
            this.formLabel2.Size = new System.Drawing.Size(19, 13);
            this.formLabel2.TabIndex = 5;
            this.formLabel2.Text = "２.";
            // 
            // formTextBox1
            // 
            this.formTextBox1.Location = new System.Drawing.Point(30, 50);
            this.formTextBox1.Name = "formTextBox1";
            this.formTextBox1.ReadOnly = true;
            this.formTextBox1.Size = new System.Drawing.Size(164, 20);
            this.formTextBox1.TabIndex = 3;
            // 
            // formLabel1
            // 
            this.formLabel1.AutoSize = true;
            this.formLabel1.Location = new System.Drawing.Point(7, 53);
            this.formLabel1.Name = "formLabel1";
            this.formLabel1.Size = new System.Drawing.Size(19, 13);
            this.formLabel1.TabIndex = 2;
            this.formLabel1.Text = "１.";
            // 
            // formKindComboBox
            // 
            this.formKindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formKindComboBox.FormattingEnabled = true;
            this.formKindComboBox.Location = new System.Drawing.Point(73, 21);
            this.formKindComboBox.Name = "formKindComboBox";
            this.formKindComboBox.Size = new System.Drawing.Size(121, 21);
            this.formKindComboBox.TabIndex = 1;
            this.formKindComboBox.SelectedIndexChanged += new System.EventHandler(this.formKindComboBox_SelectedIndexChanged);
            // 
            // formKindLabel
            // 
            this.formKindLabel.AutoSize = true;
            this.formKindLabel.Location = new System.Drawing.Point(8, 24);
            this.formKindLabel.Name = "formKindLabel";
            this.formKindLabel.Size = new System.Drawing.Size(59, 13);
            this.formKindLabel.TabIndex = 0;
            this.formKindLabel.Text = "帳票種別";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.invoiceGroupBox);
            this.tabPage10.Controls.Add(this.keigenzeiGroupBox);
            this.tabPage10.Controls.Add(this.tnkhasGroupBox);
            this.tabPage10.Controls.Add(this.knghasGroupBox);
            this.tabPage10.Controls.Add(this.uriszeGroupBox);
            this.tabPage10.Controls.Add(this.sirszeGroupBox);
            this.tabPage10.Controls.Add(this.syohizeiGroupBox);
            this.tabPage10.Location = new System.Drawing.Point(4, 25);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(527, 521);
            this.tabPage10.TabIndex = 1;
            this.tabPage10.Text = "計算規則";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // invoiceGroupBox
            // 
            this.invoiceGroupBox.Controls.Add(this.quadayDateTimePicker);
            this.invoiceGroupBox.Controls.Add(this.quadayLabel);
            this.invoiceGroupBox.Location = new System.Drawing.Point(6, 204);
            this.invoiceGroupBox.Name = "invoiceGroupBox";
            this.invoiceGroupBox.Size = new System.Drawing.Size(238, 48);
            this.invoiceGroupBox.TabIndex = 2;
            this.invoiceGroupBox.TabStop = false;
            this.invoiceGroupBox.Text = "適格請求書(インボイス)";
            // 
            // quadayDateTimePicker
            // 
            this.quadayDateTimePicker.Location = new System.Drawing.Point(96, 18);
            this.quadayDateTimePicker.Name = "quadayDateTimePicker";
            this.quadayDateTimePicker.Size = new System.Drawing.Size(134, 22);
            this.quadayDateTimePicker.TabIndex = 2;
            // 
            // quadayLabel
            // 
            this.quadayLabel.AutoSize = true;
            this.quadayLabel.Location = new System.Drawing.Point(8, 22);
            this.quadayLabel.Name = "quadayLabel";
            this.quadayLabel.Size = new System.Drawing.Size(82, 15);
            this.quadayLabel.TabIndex = 0;
            this.quadayLabel.Text = "対応開始日";
            // 
            // keigenzeiGroupBox
            // 
            this.keigenzeiGroupBox.Controls.Add(this.taxRateLabel3);
            this.keigenzeiGroupBox.Controls.Add(this.taxRateLabel4);
            this.keigenzeiGroupBox.Controls.Add(this.taxRateTextBox3);
            this.keigenzeiGroupBox.Controls.Add(this.percentLabel4);
            this.keigenzeiGroupBox.Controls.Add(this.taxRateTextBox4);
            this.keigenzeiGroupBox.Controls.Add(this.percentLabel3);
            this.keigenzeiGroupBox.Location = new System.Drawing.Point(6, 118);
            this.keigenzeiGroupBox.Name = "keigenzeiGroupBox";
            this.keigenzeiGroupBox.Size = new System.Drawing.Size(238, 80);
            this.keigenzeiGroupBox.TabIndex = 1;
            this.keigenzeiGroupBox.TabStop = false;
            this.keigenzeiGroupBox.Text = "軽減税率";
            // 
            // taxRateLabel3
            // 
            this.taxRateLabel3.AutoSize = true;
            this.taxRateLabel3.Location = new System.Drawing.Point(8, 24);
            this.taxRateLabel3.Name = "taxRateLabel3";
            this.taxRateLabel3.Size = new System.Drawing.Size(82, 15);
            this.taxRateLabel3.TabIndex = 0;
            this.taxRateLabel3.Text = "改定前税率";
            // 
            // taxRateLabel4
            // 
            this.taxRateLabel4.AutoSize = true;
            this.taxRateLabel4.Location = new System.Drawing.Point(8, 52);
            this.taxRateLabel4.Name = "taxRateLabel4";
            this.taxRateLabel4.Size = new System.Drawing.Size(82, 15);
            this.taxRateLabel4.TabIndex = 3;
            this.taxRateLabel4.Text = "改定後税率";
            // 
            // taxRateTextBox3
            // 
            this.taxRateTextBox3.Format = "#0.0";
            this.taxRateTextBox3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.taxRateTextBox3.Location = new System.Drawing.Point(96, 21);
            this.taxRateTextBox3.MaxLength = 4;
            this.taxRateTextBox3.Name = "taxRateTextBox3";
            this.taxRateTextBox3.Sign = false;
            this.taxRateTextBox3.Size = new System.Drawing.Size(45, 22);
            this.taxRateTextBox3.TabIndex = 1;
            this.taxRateTextBox3.Text = "0.0";
            this.taxRateTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.taxRateTextBox3.Value = decimal.Parse("0.0", System.Globalization.NumberStyles.Any);
            // 
            // percentLabel4
            // 
            this.percentLabel4.AutoSize = true;
            this.percentLabel4.Location = new System.Drawing.Point(144, 52);
            this.percentLabel4.Name = "percentLabel4";
            this.percentLabel4.Size = new System.Drawing.Size(22, 15);
            this.percentLabel4.TabIndex = 5;
            this.percentLabel4.Text = "％";
            // 
            // taxRateTextBox4
            // 
            this.taxRateTextBox4.Format = "#0.0";
            this.taxRateTextBox4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.taxRateTextBox4.Location = new System.Drawing.Point(96, 49);
            this.taxRateTextBox4.MaxLength = 4;
            this.taxRateTextBox4.Name = "taxRateTextBox4";
            this.taxRateTextBox4.Sign = false;
            this.taxRateTextBox4.Size = new System.Drawing.Size(45, 22);
            this.taxRateTextBox4.TabIndex = 4;
            this.taxRateTextBox4.Text = "0.0";
            this.taxRateTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.taxRateTextBox4.Value = decimal.Parse("0.0", System.Globalization.NumberStyles.Any);
            // 
            // percentLabel3
            // 
            this.percentLabel3.AutoSize = true;
            this.percentLabel3.Location = new System.Drawing.Point(144, 24);
            this.percentLabel3.Name = "percentLabel3";
            this.percentLabel3.Size = new System.Drawing.Size(22, 15);
            this.percentLabel3.TabIndex = 2;
            this.percentLabel3.Text = "％";
            // 
            // tnkhasGroupBox
            // 
            this.tnkhasGroupBox.Controls.Add(this.underLabel1);
            this.tnkhasGroupBox.Controls.Add(this.underLabel2);
            this.tnkhasGroupBox.Controls.Add(this.tnkhasComboBox2);
            this.tnkhasGroupBox.Controls.Add(this.tnkhasComboBox1);
            this.tnkhasGroupBox.Controls.Add(this.tnkhasLabel1);
            this.tnkhasGroupBox.Controls.Add(this.tnkhasLabel2);
            this.tnkhasGroupBox.Controls.Add(this.tnkuntComboBox2);
            this.tnkhasGroupBox.Controls.Add(this.tnkuntComboBox1);
            this.tnkhasGroupBox.Location = new System.Drawing.Point(202, 432);
            this.tnkhasGroupBox.Name = "tnkhasGroupBox";
            this.tnkhasGroupBox.Size = new System.Drawing.Size(305, 81);
            this.tnkhasGroupBox.TabIndex = 6;
            this.tnkhasGroupBox.TabStop = false;
            this.tnkhasGroupBox.Text = "率単価の端数処理";
            // 
            // underLabel1
            // 
            this.underLabel1.AutoSize = true;
            this.underLabel1.Location = new System.Drawing.Point(167, 24);
            this.underLabel1.Name = "underLabel1";
            this.underLabel1.Size = new System.Drawing.Size(37, 15);
            this.underLabel1.TabIndex = 2;
            this.underLabel1.Text = "以下";
            // 
            // underLabel2
            // 
            this.underLabel2.AutoSize = true;
            this.underLabel2.Location = new System.Drawing.Point(167, 53);
            this.underLabel2.Name = "underLabel2";
            this.underLabel2.Size = new System.Drawing.Size(37, 15);
            this.underLabel2.TabIndex = 6;
            this.underLabel2.Text = "以下";
            // 
            // tnkhasComboBox2
            // 
            this.tnkhasComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnkhasComboBox2.FormattingEnabled = true;
            this.tnkhasComboBox2.Items.AddRange(new object[] {
            "切り捨て",
            "切り上げ",
            "四捨五入"});
            this.tnkhasComboBox2.Location = new System.Drawing.Point(208, 50);
            this.tnkhasComboBox2.Name = "tnkhasComboBox2";
            this.tnkhasComboBox2.Size = new System.Drawing.Size(84, 23);
            this.tnkhasComboBox2.TabIndex = 7;
            // 
            // tnkhasComboBox1
            // 
            this.tnkhasComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnkhasComboBox1.FormattingEnabled = true;
            this.tnkhasComboBox1.Items.AddRange(new object[] {
            "切り捨て",
            "切り上げ",
            "四捨五入"});
            this.tnkhasComboBox1.Location = new System.Drawing.Point(208, 21);
            this.tnkhasComboBox1.Name = "tnkhasComboBox1";
            this.tnkhasComboBox1.Size = new System.Drawing.Size(84, 23);
            this.tnkhasComboBox1.TabIndex = 3;
            // 
            // tnkhasLabel1
            // 
            this.tnkhasLabel1.AutoSize = true;
            this.tnkhasLabel1.Location = new System.Drawing.Point(8, 24);
            this.tnkhasLabel1.Name = "tnkhasLabel1";
            this.tnkhasLabel1.Size = new System.Drawing.Size(67, 15);
            this.tnkhasLabel1.TabIndex = 0;
            this.tnkhasLabel1.Text = "仕入単価";
            // 
            // tnkhasLabel2
            // 
            this.tnkhasLabel2.AutoSize = true;
            this.tnkhasLabel2.Location = new System.Drawing.Point(8, 53);
            this.tnkhasLabel2.Name = "tnkhasLabel2";
            this.tnkhasLabel2.Size = new System.Drawing.Size(67, 15);
            this.tnkhasLabel2.TabIndex = 4;
            this.tnkhasLabel2.Text = "売上単価";
            // 
            // tnkuntComboBox2
            // 
            this.tnkuntComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnkuntComboBox2.FormattingEnabled = true;
            this.tnkuntComboBox2.Items.AddRange(new object[] {
            "0.01円",
            "0.1円",
            "1円",
            "10円",
            "100円",
            "1,000円",
            "10,000円"});
            this.tnkuntComboBox2.Location = new System.Drawing.Point(81, 50);
            this.tnkuntComboBox2.Name = "tnkuntComboBox2";
            this.tnkuntComboBox2.Size = new System.Drawing.Size(84, 23);
            this.tnkuntComboBox2.TabIndex = 5;
            // 
            // tnkuntComboBox1
            // 
            this.tnkuntComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnkuntComboBox1.FormattingEnabled = true;
            this.tnkuntComboBox1.Items.AddRange(new object[] {
            "0.01円",
            "0.1円",
            "1円",
            "10円",
            "100円",
            "1,000円",
            "10,000円"});
            this.tnkuntComboBox1.Location = new System.Drawing.Point(81, 21);
            this.tnkuntComboBox1.Name = "tnkuntComboBox1";
            this.tnkuntComboBox1.Size = new System.Drawing.Size(84, 23);
            this.tnkuntComboBox1.TabIndex = 1;
            // 
            // knghasGroupBox
            // 
            this.knghasGroupBox.Controls.Add(this.knghasLabel1);
            this.knghasGroupBox.Controls.Add(this.knghasLabel2);
            this.knghasGroupBox.Controls.Add(this.knghasComboBox2);
            this.knghasGroupBox.Controls.Add(this.knghasComboBox1);
            this.knghasGroupBox.Location = new System.Drawing.Point(8, 432);
            this.knghasGroupBox.Name = "knghasGroupBox";
            this.knghasGroupBox.Size = new System.Drawing.Size(188, 81);
            this.knghasGroupBox.TabIndex = 5;
            this.knghasGroupBox.TabStop = false;
            this.knghasGroupBox.Text = "数量×単価の端数処理";
            // 
            // knghasLabel1
            // 
            this.knghasLabel1.AutoSize = true;
            this.knghasLabel1.Location = new System.Drawing.Point(8, 24);
            this.knghasLabel1.Name = "knghasLabel1";
            this.knghasLabel1.Size = new System.Drawing.Size(67, 15);
            this.knghasLabel1.TabIndex = 0;
            this.knghasLabel1.Text = "仕入金額";
            // 
            // knghasLabel2
            // 
            this.knghasLabel2.AutoSize = true;
            this.knghasLabel2.Location = new System.Drawing.Point(8, 53);
            this.knghasLabel2.Name = "knghasLabel2";
            this.knghasLabel2.Size = new System.Drawing.Size(67, 15);
            this.knghasLabel2.TabIndex = 2;
            this.knghasLabel2.Text = "売上金額";
            // 
            // knghasComboBox2
            // 
            this.knghasComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.knghasComboBox2.FormattingEnabled = true;
            this.knghasComboBox2.Items.AddRange(new object[] {
            "切り捨て",
            "切り上げ",
            "四捨五入"});
            this.knghasComboBox2.Location = new System.Drawing.Point(96, 50);
            this.knghasComboBox2.Name = "knghasComboBox2";
            this.knghasComboBox2.Size = new System.Drawing.Size(84, 23);
            this.knghasComboBox2.TabIndex = 3;
            // 
            // knghasComboBox1
            // 
            this.knghasComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.knghasComboBox1.FormattingEnabled = true;
            this.knghasComboBox1.Items.AddRange(new object[] {
            "切り捨て",
            "切り上げ",
            "四捨五入"});
            this.knghasComboBox1.Location = new System.Drawing.Point(96, 21);
            this.knghasComboBox1.Name = "knghasComboBox1";
            this.knghasComboBox1.Size = new System.Drawing.Size(84, 23);
            this.knghasComboBox1.TabIndex = 1;
            // 
            // uriszeGroupBox
            // 
            this.uriszeGroupBox.Controls.Add(this.taxCalcLabel2);
            this.uriszeGroupBox.Controls.Add(this.taxFractionsLabel2);
            this.uriszeGroupBox.Controls.Add(this.taxFractionsComboBox2);
            this.uriszeGroupBox.Controls.Add(this.taxCalcComboBox2);
            this.uriszeGroupBox.Location = new System.Drawing.Point(8, 345);
            this.uriszeGroupBox.Name = "uriszeGroupBox";
            this.uriszeGroupBox.Size = new System.Drawing.Size(238, 81);
            this.uriszeGroupBox.TabIndex = 4;
            this.uriszeGroupBox.TabStop = false;
            this.uriszeGroupBox.Text = "売上消費税規定値";
            // 
            // taxCalcLabel2
            // 
            this.taxCalcLabel2.AutoSize = true;
            this.taxCalcLabel2.Location = new System.Drawing.Point(8, 24);
            this.taxCalcLabel2.Name = "taxCalcLabel2";
            this.taxCalcLabel2.Size = new System.Drawing.Size(67, 15);
            this.taxCalcLabel2.TabIndex = 0;
            this.taxCalcLabel2.Text = "計算方法";
            // 
            // taxFractionsLabel2
            // 
            this.taxFractionsLabel2.AutoSize = true;
            this.taxFractionsLabel2.Location = new System.Drawing.Point(8, 53);
            this.taxFractionsLabel2.Name = "taxFractionsLabel2";
            this.taxFractionsLabel2.Size = new System.Drawing.Size(67, 15);
            this.taxFractionsLabel2.TabIndex = 2;
            this.taxFractionsLabel2.Text = "端数処理";
            // 
            // taxFractionsComboBox2
            // 
            this.taxFractionsComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxFractionsComboBox2.FormattingEnabled = true;
            this.taxFractionsComboBox2.Items.AddRange(new object[] {
            "切り捨て",
            "切り上げ",
            "四捨五入"});
            this.taxFractionsComboBox2.Location = new System.Drawing.Point(96, 50);
            this.taxFractionsComboBox2.Name = "taxFractionsComboBox2";
            this.taxFractionsComboBox2.Size = new System.Drawing.Size(134, 23);
            this.taxFractionsComboBox2.TabIndex = 3;
            // 
            // taxCalcComboBox2
            // 
            this.taxCalcComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxCalcComboBox2.FormattingEnabled = true;
            this.taxCalcComboBox2.Items.AddRange(new object[] {
            "締日毎",
            "伝票毎",
            "明細毎",
            "支店別",
            "支店別分類別",
            "その他"});
            this.taxCalcComboBox2.Location = new System.Drawing.Point(96, 21);
            this.taxCalcComboBox2.Name = "taxCalcComboBox2";
            this.taxCalcComboBox2.Size = new System.Drawing.Size(134, 23);
            this.taxCalcComboBox2.TabIndex = 1;
            // 
            // sirszeGroupBox
            // 
            this.sirszeGroupBox.Controls.Add(this.taxCalcLabel1);
            this.sirszeGroupBox.Controls.Add(this.taxFractionsLabel1);
            this.sirszeGroupBox.Controls.Add(this.taxFractionsComboBox1);
            this.sirszeGroupBox.Controls.Add(this.taxCalcComboBox1);
            this.sirszeGroupBox.Location = new System.Drawing.Point(8, 258);
            this.sirszeGroupBox.Name = "sirszeGroupBox";
            this.sirszeGroupBox.Size = new System.Drawing.Size(238, 81);
            this.sirszeGroupBox.TabIndex = 3;
            this.sirszeGroupBox.TabStop = false;
            this.sirszeGroupBox.Text = "仕入消費税規定値";
            // 
            // taxCalcLabel1
            // 
            this.taxCalcLabel1.AutoSize = true;
            this.taxCalcLabel1.Location = new System.Drawing.Point(8, 24);
            this.taxCalcLabel1.Name = "taxCalcLabel1";
            this.taxCalcLabel1.Size = new System.Drawing.Size(67, 15);
            this.taxCalcLabel1.TabIndex = 0;
            this.taxCalcLabel1.Text = "計算方法";
            // 
            // taxFractionsLabel1
            // 
            this.taxFractionsLabel1.AutoSize = true;
            this.taxFractionsLabel1.Location = new System.Drawing.Point(8, 53);
            this.taxFractionsLabel1.Name = "taxFractionsLabel1";
            this.taxFractionsLabel1.Size = new System.Drawing.Size(67, 15);
            this.taxFractionsLabel1.TabIndex = 2;
            this.taxFractionsLabel1.Text = "端数処理";
            // 
            // taxFractionsComboBox1
            // 
            this.taxFractionsComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxFractionsComboBox1.FormattingEnabled = true;
            this.taxFractionsComboBox1.Items.AddRange(new object[] {
            "切り捨て",
            "切り上げ",
            "四捨五入"});
            this.taxFractionsComboBox1.Location = new System.Drawing.Point(96, 50);
            this.taxFractionsComboBox1.Name = "taxFractionsComboBox1";
            this.taxFractionsComboBox1.Size = new System.Drawing.Size(134, 23);
            this.taxFractionsComboBox1.TabIndex = 3;
            // 
            // taxCalcComboBox1
            // 
            this.taxCalcComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxCalcComboBox1.FormattingEnabled = true;
            this.taxCalcComboBox1.Items.AddRange(new object[] {
            "締日毎",
            "伝票毎",
            "明細毎",
            "支店別",
            "支店別分類別",
            "その他"});
            this.taxCalcComboBox1.Location = new System.Drawing.Point(96, 21);
            this.taxCalcComboBox1.Name = "taxCalcComboBox1";
            this.taxCalcComboBox1.Size = new System.Drawing.Size(134, 23);
            this.taxCalcComboBox1.TabIndex = 1;
            // 
            // syohizeiGroupBox
            // 
            this.syohizeiGroupBox.Controls.Add(this.taxDateLabel);
            this.syohizeiGroupBox.Controls.Add(this.taxDateTimePicker);
            this.syohizeiGroupBox.Controls.Add(this.taxRateLabel1);
            this.syohizeiGroupBox.Controls.Add(this.taxRateLabel2);
            this.syohizeiGroupBox.Controls.Add(this.taxRateTextBox1);
            this.syohizeiGroupBox.Controls.Add(this.percentLabel2);
            this.syohizeiGroupBox.Controls.Add(this.taxRateTextBox2);
            this.syohizeiGroupBox.Controls.Add(this.percentLabel1);
            this.syohizeiGroupBox.Location = new System.Drawing.Point(8, 8);
            this.syohizeiGroupBox.Name = "syohizeiGroupBox";
            this.syohizeiGroupBox.Size = new System.Drawing.Size(238, 104);
            this.syohizeiGroupBox.TabIndex = 0;
            this.syohizeiGroupBox.TabStop = false;
            this.syohizeiGroupBox.Text = "消費税";
            // 
            // taxDateLabel
            // 
            this.taxDateLabel.AutoSize = true;
            this.taxDateLabel.Location = new System.Drawing.Point(8, 22);
            this.taxDateLabel.Name = "taxDateLabel";
            this.taxDateLabel.Size = new System.Drawing.Size(52, 15);
            this.taxDateLabel.TabIndex = 0;
            this.taxDateLabel.Text = "改定日";
            // 
            // taxDateTimePicker
            // 
            this.taxDateTimePicker.Location = new System.Drawing.Point(96, 18);
            this.taxDateTimePicker.Name = "taxDateTimePicker";
            this.taxDateTimePicker.Size = new System.Drawing.Size(134, 22);
            this.taxDateTimePicker.TabIndex = 1;
            // 
            // taxRateLabel1
            // 
            this.taxRateLabel1.AutoSize = true;
            this.taxRateLabel1.Location = new System.Drawing.Point(8, 49);
            this.taxRateLabel1.Name = "taxRateLabel1";
            this.taxRateLabel1.Size = new System.Drawing.Size(82, 15);
            this.taxRateLabel1.TabIndex = 2;
            this.taxRateLabel1.Text = "改定前税率";
            // 
            // taxRateLabel2
            // 
            this.taxRateLabel2.AutoSize = true;
            this.taxRateLabel2.Location = new System.Drawing.Point(8, 77);
            this.taxRateLabel2.Name = "taxRateLabel2";
            this.taxRateLabel2.Size = new System.Drawing.Size(82, 15);
            this.taxRateLabel2.TabIndex = 5;
            this.taxRateLabel2.Text = "改定後税率";
            // 
            // taxRateTextBox1
            // 
            this.taxRateTextBox1.Format = "#0.0";
            this.taxRateTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.taxRateTextBox1.Location = new System.Drawing.Point(96, 46);
            this.taxRateTextBox1.MaxLength = 4;
            this.taxRateTextBox1.Name = "taxRateTextBox1";
            this.taxRateTextBox1.Sign = false;
            this.taxRateTextBox1.Size = new System.Drawing.Size(45, 22);
            this.taxRateTextBox1.TabIndex = 3;
            this.taxRateTextBox1.Text = "0.0";
            this.taxRateTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.taxRateTextBox1.Value = decimal.Parse("0.0", System.Globalization.NumberStyles.Any);
            // 
            // percentLabel2
            // 
            this.percentLabel2.AutoSize = true;
            this.percentLabel2.Location = new System.Drawing.Point(144, 77);
            this.percentLabel2.Name = "percentLabel2";
            this.percentLabel2.Size = new System.Drawing.Size(22, 15);
            this.percentLabel2.TabIndex = 7;
            this.percentLabel2.Text = "％";
            // 
            // taxRateTextBox2
            // 
            this.taxRateTextBox2.Format = "#0.0";
            this.taxRateTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.taxRateTextBox2.Location = new System.Drawing.Point(96, 74);
            this.taxRateTextBox2.MaxLength = 4;
            this.taxRateTextBox2.Name = "taxRateTextBox2";
            this.taxRateTextBox2.Sign = false;
            this.taxRateTextBox2.Size = new System.Drawing.Size(45, 22);
            this.taxRateTextBox2.TabIndex = 6;
            this.taxRateTextBox2.Text = "0.0";
            this.taxRateTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.taxRateTextBox2.Value = decimal.Parse("0.0", System.Globalization.NumberStyles.Any);
            // 
            // percentLabel1
            // 
            this.percentLabel1.AutoSize = true;
            this.percentLabel1.Location = new System.Drawing.Point(144, 49);
            this.percentLabel1.Name = "percentLabel1";
            this.percentLabel1.Size = new System.Drawing.Size(22, 15);
            this.percentLabel1.TabIndex = 4;
            this.percentLabel1.Text = "％";
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.eosSendFolderGroupBox);
            this.tabPage11.Controls.Add(this.rcvrmvCheckBox);
            this.tabPage11.Controls.Add(this.eosReceiveFolderGroupBox);
            this.tabPage11.Location = new System.Drawing.Point(4, 25);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(527, 521);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "EOS";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // eosSendFolderGroupBox
            // 
            this.eosSendFolderGroupBox.Controls.Add(this.eosSendFolderTextBox);
            this.eosSendFolderGroupBox.Controls.Add(this.eosSendFolderButton);
            this.eosSendFolderGroupBox.Location = new System.Drawing.Point(8, 97);
            this.eosSendFolderGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.eosSendFolderGroupBox.Name = "eosSendFolderGroupBox";
            this.eosSendFolderGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.eosSendFolderGroupBox.Size = new System.Drawing.Size(509, 56);
            this.eosSendFolderGroupBox.TabIndex = 2;
            this.eosSendFolderGroupBox.TabStop = false;
            this.eosSendFolderGroupBox.Text = "送信データ格納場所";
            // 
            // eosSendFolderTextBox
            // 
            this.eosSendFolderTextBox.Location = new System.Drawing.Point(8, 23);
            this.eosSendFolderTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.eosSendFolderTextBox.Name = "eosSendFolderTextBox";
            this.eosSendFolderTextBox.ReadOnly = true;
            this.eosSendFolderTextBox.Size = new System.Drawing.Size(460, 22);
            this.eosSendFolderTextBox.TabIndex = 0;
            this.eosSendFolderTextBox.Text = "textBox1";
            // 
            // eosSendFolderButton
            // 
            this.eosSendFolderButton.Location = new System.Drawing.Point(469, 22);
            this.eosSendFolderButton.Margin = new System.Windows.Forms.Padding(4);
            this.eosSendFolderButton.Name = "eosSendFolderButton";
            this.eosSendFolderButton.Size = new System.Drawing.Size(32, 22);
            this.eosSendFolderButton.TabIndex = 1;
            this.eosSendFolderButton.Text = "...";
            this.eosSendFolderButton.Click += new System.EventHandler(this.eosSendFolderButton_Click);
            // 
            // rcvrmvCheckBox
            // 
            this.rcvrmvCheckBox.AutoSize = true;
            this.rcvrmvCheckBox.Location = new System.Drawing.Point(16, 71);
            this.rcvrmvCheckBox.Name = "rcvrmvCheckBox";
            this.rcvrmvCheckBox.Size = new System.Drawing.Size(275, 19);
            this.rcvrmvCheckBox.TabIndex = 1;
            this.rcvrmvCheckBox.Text = "EOS受信ファイルをインポート後に削除する";
            this.rcvrmvCheckBox.UseVisualStyleBackColor = true;
            // 
            // eosReceiveFolderGroupBox
            // 
            this.eosReceiveFolderGroupBox.Controls.Add(this.eosReceiveFolderTextBox);
            this.eosReceiveFolderGroupBox.Controls.Add(this.eosReceiveFolderButton);
            this.eosReceiveFolderGroupBox.Location = new System.Drawing.Point(8, 8);
            this.eosReceiveFolderGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.eosReceiveFolderGroupBox.Name = "eosReceiveFolderGroupBox";
            this.eosReceiveFolderGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.eosReceiveFolderGroupBox.Size = new System.Drawing.Size(509, 56);
            this.eosReceiveFolderGroupBox.TabIndex = 0;
            this.eosReceiveFolderGroupBox.TabStop = false;
            this.eosReceiveFolderGroupBox.Text = "受信データ格納場所";
            // 
            // eosReceiveFolderTextBox
            // 
            this.eosReceiveFolderTextBox.Location = new System.Drawing.Point(8, 23);
            this.eosReceiveFolderTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.eosReceiveFolderTextBox.Name = "eosReceiveFolderTextBox";
            this.eosReceiveFolderTextBox.ReadOnly = true;
            this.eosReceiveFolderTextBox.Size = new System.Drawing.Size(460, 22);
            this.eosReceiveFolderTextBox.TabIndex = 0;
            this.eosReceiveFolderTextBox.Text = "textBox1";
            // 
            // eosReceiveFolderButton
            // 
            this.eosReceiveFolderButton.Location = new System.Drawing.Point(469, 22);
            this.eosReceiveFolderButton.Margin = new System.Windows.Forms.Padding(4);
            this.eosReceiveFolderButton.Name = "eosReceiveFolderButton";
            this.eosReceiveFolderButton.Size = new System.Drawing.Size(32, 22);
            this.eosReceiveFolderButton.TabIndex = 1;
            this.eosReceiveFolderButton.Text = "...";
            this.eosReceiveFolderButton.Click += new System.EventHandler(this.eosReceiveFolderButton_Click);
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.keiyuzeiGroupBox);
            this.tabPage12.Controls.Add(this.groupBox1);
            this.tabPage12.Location = new System.Drawing.Point(4, 25);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(527, 521);
            this.tabPage12.TabIndex = 11;
            this.tabPage12.Text = "軽油";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // keiyuzeiGroupBox
            // 
            this.keiyuzeiGroupBox.Controls.Add(this.ktkmodLabel);
            this.keiyuzeiGroupBox.Controls.Add(this.ktkmodComboBox);
            this.keiyuzeiGroupBox.Controls.Add(this.kzecalLabel);
            this.keiyuzeiGroupBox.Controls.Add(this.kzehasLabel);
            this.keiyuzeiGroupBox.Controls.Add(this.kzehasComboBox);
            this.keiyuzeiGroupBox.Controls.Add(this.kzecalComboBox);
            this.keiyuzeiGroupBox.Controls.Add(this.kzedayLabel);
            this.keiyuzeiGroupBox.Controls.Add(this.kzedayDateTimePicker);
            this.keiyuzeiGroupBox.Controls.Add(this.kzegakLabel1);
            this.keiyuzeiGroupBox.Controls.Add(this.kzegakLabel2);
            this.keiyuzeiGroupBox.Controls.Add(this.kzegakTextBox1);
            this.keiyuzeiGroupBox.Controls.Add(this.yenLabel2);
            this.keiyuzeiGroupBox.Controls.Add(this.kzegakTextBox2);
            this.keiyuzeiGroupBox.Controls.Add(this.yenLabel1);
            this.keiyuzeiGroupBox.Location = new System.Drawing.Point(8, 67);
            this.keiyuzeiGroupBox.Name = "keiyuzeiGroupBox";
            this.keiyuzeiGroupBox.Size = new System.Drawing.Size(238, 191);
            this.keiyuzeiGroupBox.TabIndex = 1;
            this.keiyuzeiGroupBox.TabStop = false;
            this.keiyuzeiGroupBox.Text = "軽油税";
            // 
            // ktkmodLabel
            // 
            this.ktkmodLabel.AutoSize = true;
            this.ktkmodLabel.Location = new System.Drawing.Point(8, 105);
            this.ktkmodLabel.Name = "ktkmodLabel";
            this.ktkmodLabel.Size = new System.Drawing.Size(67, 15);
            this.ktkmodLabel.TabIndex = 8;
            this.ktkmodLabel.Text = "単価表示";
            // 
            // ktkmodComboBox
            // 
            this.ktkmodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ktkmodComboBox.FormattingEnabled = true;
            this.ktkmodComboBox.Items.AddRange(new object[] {
            "税抜単価",
            "税込単価"});
            this.ktkmodComboBox.Location = new System.Drawing.Point(96, 102);
            this.ktkmodComboBox.Name = "ktkmodComboBox";
            this.ktkmodComboBox.Size = new System.Drawing.Size(134, 23);
            this.ktkmodComboBox.TabIndex = 9;
            // 
            // kzecalLabel
            // 
            this.kzecalLabel.AutoSize = true;
            this.kzecalLabel.Location = new System.Drawing.Point(8, 134);
            this.kzecalLabel.Name = "kzecalLabel";
            this.kzecalLabel.Size = new System.Drawing.Size(67, 15);
            this.kzecalLabel.TabIndex = 10;
            this.kzecalLabel.Text = "計算方法";
            // 
            // kzehasLabel
            // 
            this.kzehasLabel.AutoSize = true;
            this.kzehasLabel.Location = new System.Drawing.Point(8, 163);
            this.kzehasLabel.Name = "kzehasLabel";
            this.kzehasLabel.Size = new System.Drawing.Size(67, 15);
            this.kzehasLabel.TabIndex = 12;
            this.kzehasLabel.Text = "端数処理";
            // 
            // kzehasComboBox
            // 
            this.kzehasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kzehasComboBox.FormattingEnabled = true;
            this.kzehasComboBox.Items.AddRange(new object[] {
            "切り捨て",
            "切り上げ",
            "四捨五入"});
            this.kzehasComboBox.Location = new System.Drawing.Point(96, 160);
            this.kzehasComboBox.Name = "kzehasComboBox";
            this.kzehasComboBox.Size = new System.Drawing.Size(134, 23);
            this.kzehasComboBox.TabIndex = 13;
            // 
            // kzecalComboBox
            // 
            this.kzecalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kzecalComboBox.FormattingEnabled = true;
            this.kzecalComboBox.Items.AddRange(new object[] {
            "締日毎",
            "伝票毎",
            "明細毎"});
            this.kzecalComboBox.Location = new System.Drawing.Point(96, 131);
            this.kzecalComboBox.Name = "kzecalComboBox";
            this.kzecalComboBox.Size = new System.Drawing.Size(134, 23);
            this.kzecalComboBox.TabIndex = 11;
            // 
            // kzedayLabel
            // 
            this.kzedayLabel.AutoSize = true;
            this.kzedayLabel.Location = new System.Drawing.Point(8, 24);
            this.kzedayLabel.Name = "kzedayLabel";
            this.kzedayLabel.Size = new System.Drawing.Size(52, 15);
            this.kzedayLabel.TabIndex = 0;
            this.kzedayLabel.Text = "改定日";
            // 
            // kzedayDateTimePicker
            // 
            this.kzedayDateTimePicker.Location = new System.Drawing.Point(96, 18);
            this.kzedayDateTimePicker.Name = "kzedayDateTimePicker";
            this.kzedayDateTimePicker.Size = new System.Drawing.Size(134, 22);
            this.kzedayDateTimePicker.TabIndex = 1;
            // 
            // kzegakLabel1
            // 
            this.kzegakLabel1.AutoSize = true;
            this.kzegakLabel1.Location = new System.Drawing.Point(8, 49);
            this.kzegakLabel1.Name = "kzegakLabel1";
            this.kzegakLabel1.Size = new System.Drawing.Size(82, 15);
            this.kzegakLabel1.TabIndex = 2;
            this.kzegakLabel1.Text = "改定前税額";
            // 
            // kzegakLabel2
            // 
            this.kzegakLabel2.AutoSize = true;
            this.kzegakLabel2.Location = new System.Drawing.Point(8, 77);
            this.kzegakLabel2.Name = "kzegakLabel2";
            this.kzegakLabel2.Size = new System.Drawing.Size(82, 15);
            this.kzegakLabel2.TabIndex = 5;
            this.kzegakLabel2.Text = "改定後税額";
            // 
            // kzegakTextBox1
            // 
            this.kzegakTextBox1.Format = "#0.00";
            this.kzegakTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kzegakTextBox1.Location = new System.Drawing.Point(96, 46);
            this.kzegakTextBox1.MaxLength = 5;
            this.kzegakTextBox1.Name = "kzegakTextBox1";
            this.kzegakTextBox1.Sign = false;
            this.kzegakTextBox1.Size = new System.Drawing.Size(52, 22);
            this.kzegakTextBox1.TabIndex = 3;
            this.kzegakTextBox1.Text = "0.00";
            this.kzegakTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kzegakTextBox1.Value = decimal.Parse("0.00", System.Globalization.NumberStyles.Any);
            // 
            // yenLabel2
            // 
            this.yenLabel2.AutoSize = true;
            this.yenLabel2.Location = new System.Drawing.Point(150, 77);
            this.yenLabel2.Name = "yenLabel2";
            this.yenLabel2.Size = new System.Drawing.Size(45, 15);
            this.yenLabel2.TabIndex = 7;
            this.yenLabel2.Text = "円/㍑";
            // 
            // kzegakTextBox2
            // 
            this.kzegakTextBox2.Format = "#0.00";
            this.kzegakTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kzegakTextBox2.Location = new System.Drawing.Point(96, 74);
            this.kzegakTextBox2.MaxLength = 5;
            this.kzegakTextBox2.Name = "kzegakTextBox2";
            this.kzegakTextBox2.Sign = false;
            this.kzegakTextBox2.Size = new System.Drawing.Size(52, 22);
            this.kzegakTextBox2.TabIndex = 6;
            this.kzegakTextBox2.Text = "0.00";
            this.kzegakTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kzegakTextBox2.Value = decimal.Parse("0.00", System.Globalization.NumberStyles.Any);
            // 
            // yenLabel1
            // 
            this.yenLabel1.AutoSize = true;
            this.yenLabel1.Location = new System.Drawing.Point(150, 49);
            this.yenLabel1.Name = "yenLabel1";
            this.yenLabel1.Size = new System.Drawing.Size(45, 15);
            this.yenLabel1.TabIndex = 4;
            this.yenLabel1.Text = "円/㍑";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.kzbcodTextBox);
            this.groupBox1.Controls.Add(this.kzecodTextBox);
            this.groupBox1.Controls.Add(this.keiyuFromLabel);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(315, 53);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "軽油商品コードの範囲";
            // 
            // kzbcodTextBox
            // 
            this.kzbcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kzbcodTextBox.Location = new System.Drawing.Point(8, 22);
            this.kzbcodTextBox.MaxLength = 13;
            this.kzbcodTextBox.Name = "kzbcodTextBox";
            this.kzbcodTextBox.Size = new System.Drawing.Size(136, 22);
            this.kzbcodTextBox.TabIndex = 0;
            // 
            // kzecodTextBox
            // 
            this.kzecodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kzecodTextBox.Location = new System.Drawing.Point(170, 22);
            this.kzecodTextBox.MaxLength = 13;
            this.kzecodTextBox.Name = "kzecodTextBox";
            this.kzecodTextBox.Size = new System.Drawing.Size(136, 22);
            this.kzecodTextBox.TabIndex = 2;
            // 
            // keiyuFromLabel
            // 
            this.keiyuFromLabel.AutoSize = true;
            this.keiyuFromLabel.Location = new System.Drawing.Point(146, 25);
            this.keiyuFromLabel.Name = "keiyuFromLabel";
            this.keiyuFromLabel.Size = new System.Drawing.Size(22, 15);
            this.keiyuFromLabel.TabIndex = 1;
            this.keiyuFromLabel.Text = "～";
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.furikaeGroupBox);
            this.tabPage13.Location = new System.Drawing.Point(4, 25);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Size = new System.Drawing.Size(527, 521);
            this.tabPage13.TabIndex = 12;
            this.tabPage13.Text = "振替請求";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // furikaeGroupBox
            // 
            this.furikaeGroupBox.Controls.Add(this.frikmkComboBox);
            this.furikaeGroupBox.Controls.Add(this.frikmkLabel);
            this.furikaeGroupBox.Controls.Add(this.frishoComboBox);
            this.furikaeGroupBox.Controls.Add(this.frishoLabel);
            this.furikaeGroupBox.Controls.Add(this.itakcdlabel);
            this.furikaeGroupBox.Controls.Add(this.itakcdTextBox);
            this.furikaeGroupBox.Controls.Add(this.kozkbnLabel);
            this.furikaeGroupBox.Controls.Add(this.itaknmTextBox);
            this.furikaeGroupBox.Controls.Add(this.itaknmLabel);
            this.furikaeGroupBox.Controls.Add(this.kozkbnComboBox);
            this.furikaeGroupBox.Controls.Add(this.kozanoLabel);
            this.furikaeGroupBox.Controls.Add(this.kozanoTextBox);
            this.furikaeGroupBox.Controls.Add(this.sbranchButton);
            this.furikaeGroupBox.Controls.Add(this.sbbrnmTextBox);
            this.furikaeGroupBox.Controls.Add(this.sbbrcdTextBox);
            this.furikaeGroupBox.Controls.Add(this.sbankButton);
            this.furikaeGroupBox.Controls.Add(this.sbnknmTextBox);
            this.furikaeGroupBox.Controls.Add(this.sbnkcdTextBox);
            this.furikaeGroupBox.Controls.Add(this.sbranchLabel);
            this.furikaeGroupBox.Controls.Add(this.sbankLabel);
            this.furikaeGroupBox.Location = new System.Drawing.Point(8, 8);
            this.furikaeGroupBox.Name = "furikaeGroupBox";
            this.furikaeGroupBox.Size = new System.Drawing.Size(344, 252);
            this.furikaeGroupBox.TabIndex = 5;
            this.furikaeGroupBox.TabStop = false;
            this.furikaeGroupBox.Text = "振替口座";
            // 
            // frikmkComboBox
            // 
            this.frikmkComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frikmkComboBox.FormattingEnabled = true;
            this.frikmkComboBox.Location = new System.Drawing.Point(92, 219);
            this.frikmkComboBox.Name = "frikmkComboBox";
            this.frikmkComboBox.Size = new System.Drawing.Size(120, 23);
            this.frikmkComboBox.TabIndex = 7;
            // 
            // frikmkLabel
            // 
            this.frikmkLabel.AutoSize = true;
            this.frikmkLabel.Location = new System.Drawing.Point(8, 222);
            this.frikmkLabel.Name = "frikmkLabel";
            this.frikmkLabel.Size = new System.Drawing.Size(67, 15);
            this.frikmkLabel.TabIndex = 6;
            this.frikmkLabel.Text = "入金科目";
            // 
            // frishoComboBox
            // 
            this.frishoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frishoComboBox.FormattingEnabled = true;
            this.frishoComboBox.Location = new System.Drawing.Point(92, 190);
            this.frishoComboBox.Name = "frishoComboBox";
            this.frishoComboBox.Size = new System.Drawing.Size(120, 23);
            this.frishoComboBox.TabIndex = 17;
            // 
            // frishoLabel
            // 
            this.frishoLabel.AutoSize = true;
            this.frishoLabel.Location = new System.Drawing.Point(8, 193);
            this.frishoLabel.Name = "frishoLabel";
            this.frishoLabel.Size = new System.Drawing.Size(67, 15);
            this.frishoLabel.TabIndex = 16;
            this.frishoLabel.Text = "集金方法";
            // 
            // itakcdlabel
            // 
            this.itakcdlabel.AutoSize = true;
            this.itakcdlabel.Location = new System.Drawing.Point(8, 25);
            this.itakcdlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.itakcdlabel.Name = "itakcdlabel";
            this.itakcdlabel.Size = new System.Drawing.Size(82, 15);
            this.itakcdlabel.TabIndex = 14;
            this.itakcdlabel.Text = "委託者番号";
            // 
            // itakcdTextBox
            // 
            this.itakcdTextBox.Format = "0000000000;#;#";
            this.itakcdTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.itakcdTextBox.Location = new System.Drawing.Point(94, 21);
            this.itakcdTextBox.MaxLength = 10;
            this.itakcdTextBox.Name = "itakcdTextBox";
            this.itakcdTextBox.Sign = true;
            this.itakcdTextBox.Size = new System.Drawing.Size(89, 22);
            this.itakcdTextBox.TabIndex = 15;
            this.itakcdTextBox.Text = "0001234567";
            this.itakcdTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.itakcdTextBox.Value = 1234567;
            // 
            // kozkbnLabel
            // 
            this.kozkbnLabel.AutoSize = true;
            this.kozkbnLabel.Location = new System.Drawing.Point(8, 136);
            this.kozkbnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kozkbnLabel.Name = "kozkbnLabel";
            this.kozkbnLabel.Size = new System.Drawing.Size(67, 15);
            this.kozkbnLabel.TabIndex = 8;
            this.kozkbnLabel.Text = "口座区分";
            // 
            // itaknmTextBox
            // 
            this.itaknmTextBox.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.itaknmTextBox.Location = new System.Drawing.Point(94, 49);
            this.itaknmTextBox.MaxLength = 40;
        }
    }
}
