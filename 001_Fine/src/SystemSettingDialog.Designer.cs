using System.Windows.Forms;

namespace Fine
{
    public partial class SystemSettingDialog : Form
    {


        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponentPart2()
        {
            this.irsnamLabel.Name = "irsnamLabel";
            this.irsnamLabel.Size = new System.Drawing.Size(46, 15);
            this.irsnamLabel.TabIndex = 4;
            this.irsnamLabel.Text = "入り数";
            //
            //hsknamTextBox2
            //
            this.hsknamTextBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.hsknamTextBox2.Location = new System.Drawing.Point(109, 49);
            this.hsknamTextBox2.MaxLength = 6;
            this.hsknamTextBox2.Name = "hsknamTextBox2";
            this.hsknamTextBox2.Size = new System.Drawing.Size(54, 22);
            this.hsknamTextBox2.TabIndex = 3;
            //
            //hsknamLabel2
            //
            this.hsknamLabel2.AutoSize = true;
            this.hsknamLabel2.Location = new System.Drawing.Point(8, 53);
            this.hsknamLabel2.Name = "hsknamLabel2";
            this.hsknamLabel2.Size = new System.Drawing.Size(82, 15);
            this.hsknamLabel2.TabIndex = 2;
            this.hsknamLabel2.Text = "売上発送先";
            //
            //hsknamTextBox1
            //
            this.hsknamTextBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.hsknamTextBox1.Location = new System.Drawing.Point(109, 22);
            this.hsknamTextBox1.MaxLength = 6;
            this.hsknamTextBox1.Name = "hsknamTextBox1";
            this.hsknamTextBox1.Size = new System.Drawing.Size(54, 22);
            this.hsknamTextBox1.TabIndex = 1;
            //
            //hsknamLabel1
            //
            this.hsknamLabel1.AutoSize = true;
            this.hsknamLabel1.Location = new System.Drawing.Point(8, 25);
            this.hsknamLabel1.Name = "hsknamLabel1";
            this.hsknamLabel1.Size = new System.Drawing.Size(82, 15);
            this.hsknamLabel1.TabIndex = 0;
            this.hsknamLabel1.Text = "仕入発送先";
            //
            //subcodGroupBox
            //
            this.subcodGroupBox.Controls.Add(this.shanamTextBox);
            this.subcodGroupBox.Controls.Add(this.shanamLabel);
            this.subcodGroupBox.Controls.Add(this.shsnamTextBox);
            this.subcodGroupBox.Controls.Add(this.shsnamLabel);
            this.subcodGroupBox.Controls.Add(this.tssnamTextBox2);
            this.subcodGroupBox.Controls.Add(this.tssnamLabel2);
            this.subcodGroupBox.Controls.Add(this.tssnamTextBox1);
            this.subcodGroupBox.Controls.Add(this.tssnamLabel1);
            this.subcodGroupBox.Location = new System.Drawing.Point(8, 233);
            this.subcodGroupBox.Name = "subcodGroupBox";
            this.subcodGroupBox.Size = new System.Drawing.Size(230, 135);
            this.subcodGroupBox.TabIndex = 1;
            this.subcodGroupBox.TabStop = false;
            this.subcodGroupBox.Text = "副コードの用途";

            //
            //shanamTextBox
            //
            this.shanamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shanamTextBox.Location = new System.Drawing.Point(114, 105);
            this.shanamTextBox.MaxLength = 12;
            this.shanamTextBox.Name = "shanamTextBox";
            this.shanamTextBox.Size = new System.Drawing.Size(102, 22);
            this.shanamTextBox.TabIndex = 7;
            this.shanamTextBox.Text = "999999999999";

            //
            //shanamLabel
            //
            this.shanamLabel.AutoSize = true;
            this.shanamLabel.Location = new System.Drawing.Point(8, 109);
            this.shanamLabel.Name = "shanamLabel";
            this.shanamLabel.Size = new System.Drawing.Size(95, 15);
            this.shanamLabel.TabIndex = 6;
            this.shanamLabel.Text = "商品副コード２";

            //
            //shsnamTextBox
            //
            this.shsnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shsnamTextBox.Location = new System.Drawing.Point(114, 77);
            this.shsnamTextBox.MaxLength = 12;
            this.shsnamTextBox.Name = "shsnamTextBox";
            this.shsnamTextBox.Size = new System.Drawing.Size(102, 22);
            this.shsnamTextBox.TabIndex = 5;
            this.shsnamTextBox.Text = "999999999999";

            //
            //shsnamLabel
            //
            this.shsnamLabel.AutoSize = true;
            this.shsnamLabel.Location = new System.Drawing.Point(8, 81);
            this.shsnamLabel.Name = "shsnamLabel";
            this.shsnamLabel.Size = new System.Drawing.Size(95, 15);
            this.shsnamLabel.TabIndex = 4;
            this.shsnamLabel.Text = "商品副コード１";

            //
            //tssnamTextBox2
            //
            this.tssnamTextBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tssnamTextBox2.Location = new System.Drawing.Point(114, 49);
            this.tssnamTextBox2.MaxLength = 12;
            this.tssnamTextBox2.Name = "tssnamTextBox2";
            this.tssnamTextBox2.Size = new System.Drawing.Size(102, 22);
            this.tssnamTextBox2.TabIndex = 3;
            this.tssnamTextBox2.Text = "999999999999";

            //
            //tssnamLabel2
            //
            this.tssnamLabel2.AutoSize = true;
            this.tssnamLabel2.Location = new System.Drawing.Point(8, 53);
            this.tssnamLabel2.Name = "tssnamLabel2";
            this.tssnamLabel2.Size = new System.Drawing.Size(100, 15);
            this.tssnamLabel2.TabIndex = 2;
            this.tssnamLabel2.Text = "得意先副コード";

            //
            //tssnamTextBox1
            //
            this.tssnamTextBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tssnamTextBox1.Location = new System.Drawing.Point(114, 21);
            this.tssnamTextBox1.MaxLength = 12;
            this.tssnamTextBox1.Name = "tssnamTextBox1";
            this.tssnamTextBox1.Size = new System.Drawing.Size(102, 22);
            this.tssnamTextBox1.TabIndex = 1;
            this.tssnamTextBox1.Text = "999999999999";

            //
            //tssnamLabel1
            //
            this.tssnamLabel1.AutoSize = true;
            this.tssnamLabel1.Location = new System.Drawing.Point(8, 25);
            this.tssnamLabel1.Name = "tssnamLabel1";
            this.tssnamLabel1.Size = new System.Drawing.Size(100, 15);
            this.tssnamLabel1.TabIndex = 0;
            this.tssnamLabel1.Text = "仕入先副コード";

            //
            //kidnamGroupBox
            //
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox13);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel13);
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox12);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel12);
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox11);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel11);
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox10);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel10);
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox9);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel9);
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox8);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel8);
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox7);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel7);
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox6);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel6);
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox5);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel5);
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox4);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel4);
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox3);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel3);
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox2);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel2);
            this.kidnamGroupBox.Controls.Add(this.kidnamTextBox1);
            this.kidnamGroupBox.Controls.Add(this.kidnamLabel1);
            this.kidnamGroupBox.Location = new System.Drawing.Point(8, 8);
            this.kidnamGroupBox.Name = "kidnamGroupBox";
            this.kidnamGroupBox.Size = new System.Drawing.Size(452, 218);
            this.kidnamGroupBox.TabIndex = 0;
            this.kidnamGroupBox.TabStop = false;
            this.kidnamGroupBox.Text = "区分の用途";

            //
            //kidnamTextBox13
            //
            this.kidnamTextBox13.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox13.Location = new System.Drawing.Point(334, 189);
            this.kidnamTextBox13.MaxLength = 12;
            this.kidnamTextBox13.Name = "kidnamTextBox13";
            this.kidnamTextBox13.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox13.TabIndex = 25;
            this.kidnamTextBox13.Text = "999999999999";

            //
            //kidnamLabel13
            //
            this.kidnamLabel13.AutoSize = true;
            this.kidnamLabel13.Location = new System.Drawing.Point(229, 193);
            this.kidnamLabel13.Name = "kidnamLabel13";
            this.kidnamLabel13.Size = new System.Drawing.Size(77, 15);
            this.kidnamLabel13.TabIndex = 24;
            this.kidnamLabel13.Text = "共通区分２";

            //
            //kidnamTextBox12
            //
            this.kidnamTextBox12.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox12.Location = new System.Drawing.Point(114, 189);
            this.kidnamTextBox12.MaxLength = 12;
            this.kidnamTextBox12.Name = "kidnamTextBox12";
            this.kidnamTextBox12.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox12.TabIndex = 23;
            this.kidnamTextBox12.Text = "999999999999";

            //
            //kidnamLabel12
            //
            this.kidnamLabel12.AutoSize = true;
            this.kidnamLabel12.Location = new System.Drawing.Point(8, 193);
            this.kidnamLabel12.Name = "kidnamLabel12";
            this.kidnamLabel12.Size = new System.Drawing.Size(77, 15);
            this.kidnamLabel12.TabIndex = 22;
            this.kidnamLabel12.Text = "共通区分１";

            //
            //kidnamTextBox11
            //
            this.kidnamTextBox11.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox11.Location = new System.Drawing.Point(114, 161);
            this.kidnamTextBox11.MaxLength = 12;
            this.kidnamTextBox11.Name = "kidnamTextBox11";
            this.kidnamTextBox11.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox11.TabIndex = 21;
            this.kidnamTextBox11.Text = "999999999999";

            //
            //kidnamLabel11
            //
            this.kidnamLabel11.AutoSize = true;
            this.kidnamLabel11.Location = new System.Drawing.Point(8, 165);
            this.kidnamLabel11.Name = "kidnamLabel11";
            this.kidnamLabel11.Size = new System.Drawing.Size(82, 15);
            this.kidnamLabel11.TabIndex = 20;
            this.kidnamLabel11.Text = "発送先区分";

            //
            //kidnamTextBox10
            //
            this.kidnamTextBox10.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox10.Location = new System.Drawing.Point(334, 133);
            this.kidnamTextBox10.MaxLength = 12;
            this.kidnamTextBox10.Name = "kidnamTextBox10";
            this.kidnamTextBox10.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox10.TabIndex = 19;
            this.kidnamTextBox10.Text = "999999999999";

            //
            //kidnamLabel10
            //
            this.kidnamLabel10.AutoSize = true;
            this.kidnamLabel10.Location = new System.Drawing.Point(229, 137);
            this.kidnamLabel10.Name = "kidnamLabel10";
            this.kidnamLabel10.Size = new System.Drawing.Size(77, 15);
            this.kidnamLabel10.TabIndex = 18;
            this.kidnamLabel10.Text = "売上区分２";

            //
            //kidnamTextBox9
            //
            this.kidnamTextBox9.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox9.Location = new System.Drawing.Point(114, 133);
            this.kidnamTextBox9.MaxLength = 12;
            this.kidnamTextBox9.Name = "kidnamTextBox9";
            this.kidnamTextBox9.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox9.TabIndex = 17;
            this.kidnamTextBox9.Text = "999999999999";

            //
            //kidnamLabel9
            //
            this.kidnamLabel9.AutoSize = true;
            this.kidnamLabel9.Location = new System.Drawing.Point(8, 137);
            this.kidnamLabel9.Name = "kidnamLabel9";
            this.kidnamLabel9.Size = new System.Drawing.Size(77, 15);
            this.kidnamLabel9.TabIndex = 16;
            this.kidnamLabel9.Text = "売上区分１";

            //
            //kidnamTextBox8
            //
            this.kidnamTextBox8.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox8.Location = new System.Drawing.Point(334, 105);
            this.kidnamTextBox8.MaxLength = 12;
            this.kidnamTextBox8.Name = "kidnamTextBox8";
            this.kidnamTextBox8.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox8.TabIndex = 15;
            this.kidnamTextBox8.Text = "999999999999";

            //
            //kidnamLabel8
            //
            this.kidnamLabel8.AutoSize = true;
            this.kidnamLabel8.Location = new System.Drawing.Point(229, 109);
            this.kidnamLabel8.Name = "kidnamLabel8";
            this.kidnamLabel8.Size = new System.Drawing.Size(77, 15);
            this.kidnamLabel8.TabIndex = 14;
            this.kidnamLabel8.Text = "仕入区分２";

            //
            //kidnamTextBox7
            //
            this.kidnamTextBox7.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox7.Location = new System.Drawing.Point(114, 105);
            this.kidnamTextBox7.MaxLength = 12;
            this.kidnamTextBox7.Name = "kidnamTextBox7";
            this.kidnamTextBox7.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox7.TabIndex = 13;
            this.kidnamTextBox7.Text = "999999999999";

            //
            //kidnamLabel7
            //
            this.kidnamLabel7.AutoSize = true;
            this.kidnamLabel7.Location = new System.Drawing.Point(8, 109);
            this.kidnamLabel7.Name = "kidnamLabel7";
            this.kidnamLabel7.Size = new System.Drawing.Size(77, 15);
            this.kidnamLabel7.TabIndex = 12;
            this.kidnamLabel7.Text = "仕入区分１";

            //
            //kidnamTextBox6
            //
            this.kidnamTextBox6.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox6.Location = new System.Drawing.Point(334, 77);
            this.kidnamTextBox6.MaxLength = 12;
            this.kidnamTextBox6.Name = "kidnamTextBox6";
            this.kidnamTextBox6.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox6.TabIndex = 11;
            this.kidnamTextBox6.Text = "999999999999";

            //
            //kidnamLabel6
            //
            this.kidnamLabel6.AutoSize = true;
            this.kidnamLabel6.Location = new System.Drawing.Point(229, 81);
            this.kidnamLabel6.Name = "kidnamLabel6";
            this.kidnamLabel6.Size = new System.Drawing.Size(77, 15);
            this.kidnamLabel6.TabIndex = 10;
            this.kidnamLabel6.Text = "商品区分２";

            //
            //kidnamTextBox5
            //
            this.kidnamTextBox5.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox5.Location = new System.Drawing.Point(114, 77);
            this.kidnamTextBox5.MaxLength = 12;
            this.kidnamTextBox5.Name = "kidnamTextBox5";
            this.kidnamTextBox5.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox5.TabIndex = 9;
            this.kidnamTextBox5.Text = "999999999999";

            //
            //kidnamLabel5
            //
            this.kidnamLabel5.AutoSize = true;
            this.kidnamLabel5.Location = new System.Drawing.Point(8, 81);
            this.kidnamLabel5.Name = "kidnamLabel5";
            this.kidnamLabel5.Size = new System.Drawing.Size(77, 15);
            this.kidnamLabel5.TabIndex = 8;
            this.kidnamLabel5.Text = "商品区分１";

            //
            //kidnamTextBox4
            //
            this.kidnamTextBox4.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox4.Location = new System.Drawing.Point(334, 49);
            this.kidnamTextBox4.MaxLength = 12;
            this.kidnamTextBox4.Name = "kidnamTextBox4";
            this.kidnamTextBox4.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox4.TabIndex = 7;
            this.kidnamTextBox4.Text = "999999999999";

            //
            //kidnamLabel4
            //
            this.kidnamLabel4.AutoSize = true;
            this.kidnamLabel4.Location = new System.Drawing.Point(229, 53);
            this.kidnamLabel4.Name = "kidnamLabel4";
            this.kidnamLabel4.Size = new System.Drawing.Size(92, 15);
            this.kidnamLabel4.TabIndex = 6;
            this.kidnamLabel4.Text = "得意先区分２";

            //
            //kidnamTextBox3
            //
            this.kidnamTextBox3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox3.Location = new System.Drawing.Point(114, 49);
            this.kidnamTextBox3.MaxLength = 12;
            this.kidnamTextBox3.Name = "kidnamTextBox3";
            this.kidnamTextBox3.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox3.TabIndex = 5;
            this.kidnamTextBox3.Text = "999999999999";

            //
            //kidnamLabel3
            //
            this.kidnamLabel3.AutoSize = true;
            this.kidnamLabel3.Location = new System.Drawing.Point(8, 53);
            this.kidnamLabel3.Name = "kidnamLabel3";
            this.kidnamLabel3.Size = new System.Drawing.Size(92, 15);
            this.kidnamLabel3.TabIndex = 4;
            this.kidnamLabel3.Text = "得意先区分１";

            //
            //kidnamTextBox2
            //
            this.kidnamTextBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox2.Location = new System.Drawing.Point(334, 21);
            this.kidnamTextBox2.MaxLength = 12;
            this.kidnamTextBox2.Name = "kidnamTextBox2";
            this.kidnamTextBox2.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox2.TabIndex = 3;
            this.kidnamTextBox2.Text = "999999999999";

            //
            //kidnamLabel2
            //
            this.kidnamLabel2.AutoSize = true;
            this.kidnamLabel2.Location = new System.Drawing.Point(229, 25);
            this.kidnamLabel2.Name = "kidnamLabel2";
            this.kidnamLabel2.Size = new System.Drawing.Size(92, 15);
            this.kidnamLabel2.TabIndex = 2;
            this.kidnamLabel2.Text = "仕入先区分２";

            //
            //kidnamTextBox1
            //
            this.kidnamTextBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kidnamTextBox1.Location = new System.Drawing.Point(114, 21);
            this.kidnamTextBox1.MaxLength = 12;
            this.kidnamTextBox1.Name = "kidnamTextBox1";
            this.kidnamTextBox1.Size = new System.Drawing.Size(102, 22);
            this.kidnamTextBox1.TabIndex = 1;
            this.kidnamTextBox1.Text = "999999999999";

            //
            //kidnamLabel1
            //
            this.kidnamLabel1.AutoSize = true;
            this.kidnamLabel1.Location = new System.Drawing.Point(8, 25);
            this.kidnamLabel1.Name = "kidnamLabel1";
            this.kidnamLabel1.Size = new System.Drawing.Size(92, 15);
            this.kidnamLabel1.TabIndex = 0;
            this.kidnamLabel1.Text = "仕入先区分１";
            //
            //tabPage3
            //
            this.tabPage3.Controls.Add(this.siiresakiGroupBox);
            this.tabPage3.Controls.Add(this.tokuisakiGroupBox);
            this.tabPage3.Controls.Add(this.keisyoGroupBox);
            this.tabPage3.Controls.Add(this.tkbnamGroupBox);
            this.tabPage3.Controls.Add(this.shonamGroupBox);

            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(527, 521);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "取引先";
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            //siiresakiGroupBox
            //
            this.siiresakiGroupBox.Controls.Add(this.siiresakiImeGroupBox);
            this.siiresakiGroupBox.Controls.Add(this.siiresakiDefaultGroupBox);
            this.siiresakiGroupBox.Controls.Add(this.siiresakiSelGroupBox);
            this.siiresakiGroupBox.Controls.Add(this.tskoptCheckBox1);

            this.siiresakiGroupBox.Location = new System.Drawing.Point(8, 150);
            this.siiresakiGroupBox.Name = "siiresakiGroupBox";
            this.siiresakiGroupBox.Size = new System.Drawing.Size(253, 311);
            this.siiresakiGroupBox.TabIndex = 3;
            this.siiresakiGroupBox.TabStop = false;
            this.siiresakiGroupBox.Text = "仕入先";
            //
            //siiresakiImeGroupBox
            //
            this.siiresakiImeGroupBox.Controls.Add(this.tnmimeComboBox1);
            this.siiresakiImeGroupBox.Controls.Add(this.tnmimeLabel1);
            this.siiresakiImeGroupBox.Controls.Add(this.tssimeComboBox1);
            this.siiresakiImeGroupBox.Controls.Add(this.tssimeLabel1);
            this.siiresakiImeGroupBox.Controls.Add(this.tcdimeComboBox1);
            this.siiresakiImeGroupBox.Controls.Add(this.tcdimeLabel1);
            this.siiresakiImeGroupBox.Location = new System.Drawing.Point(8, 21);
            this.siiresakiImeGroupBox.Name = "siiresakiImeGroupBox";
            this.siiresakiImeGroupBox.Size = new System.Drawing.Size(238, 110);
            this.siiresakiImeGroupBox.TabIndex = 0;
            this.siiresakiImeGroupBox.TabStop = false;
            this.siiresakiImeGroupBox.Text = "日本語入力";

            //
            //tnmimeComboBox1
            //
            this.tnmimeComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnmimeComboBox1.FormattingEnabled = true;
            this.tnmimeComboBox1.Location = new System.Drawing.Point(113, 79);
            this.tnmimeComboBox1.Name = "tnmimeComboBox1";
            this.tnmimeComboBox1.Size = new System.Drawing.Size(100, 23);
            this.tnmimeComboBox1.TabIndex = 5;

            //
            //tnmimeLabel1
            //
            this.tnmimeLabel1.AutoSize = true;
            this.tnmimeLabel1.Location = new System.Drawing.Point(7, 82);
            this.tnmimeLabel1.Name = "tnmimeLabel1";
            this.tnmimeLabel1.Size = new System.Drawing.Size(67, 15);
            this.tnmimeLabel1.TabIndex = 4;
            this.tnmimeLabel1.Text = "仕入先名";

            //
            //tssimeComboBox1
            //
            this.tssimeComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tssimeComboBox1.FormattingEnabled = true;
            this.tssimeComboBox1.Location = new System.Drawing.Point(113, 50);
            this.tssimeComboBox1.Name = "tssimeComboBox1";
            this.tssimeComboBox1.Size = new System.Drawing.Size(100, 23);
            this.tssimeComboBox1.TabIndex = 3;

            //
            //tssimeLabel1
            //
            this.tssimeLabel1.AutoSize = true;
            this.tssimeLabel1.Location = new System.Drawing.Point(7, 53);
            this.tssimeLabel1.Name = "tssimeLabel1";
            this.tssimeLabel1.Size = new System.Drawing.Size(100, 15);
            this.tssimeLabel1.TabIndex = 2;
            this.tssimeLabel1.Text = "仕入先副コード";

            //
            //tcdimeComboBox1
            //
            this.tcdimeComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcdimeComboBox1.FormattingEnabled = true;
            this.tcdimeComboBox1.Location = new System.Drawing.Point(113, 21);
            this.tcdimeComboBox1.Name = "tcdimeComboBox1";
            this.tcdimeComboBox1.Size = new System.Drawing.Size(100, 23);
            this.tcdimeComboBox1.TabIndex = 1;

            //
            //tcdimeLabel1
            //
            this.tcdimeLabel1.AutoSize = true;
            this.tcdimeLabel1.Location = new System.Drawing.Point(7, 24);
            this.tcdimeLabel1.Name = "tcdimeLabel1";
            this.tcdimeLabel1.Size = new System.Drawing.Size(85, 15);
            this.tcdimeLabel1.TabIndex = 0;
            this.tcdimeLabel1.Text = "仕入先コード";
            //
            //siiresakiDefaultGroupBox
            //
            this.siiresakiDefaultGroupBox.Controls.Add(this.dayLabel1);
            this.siiresakiDefaultGroupBox.Controls.Add(this.sknmonComboBox1);
            this.siiresakiDefaultGroupBox.Controls.Add(this.sknkbnTextBox1);
            this.siiresakiDefaultGroupBox.Controls.Add(this.sknkbnLabel1);
            this.siiresakiDefaultGroupBox.Controls.Add(this.simkbnTextBox1);
            this.siiresakiDefaultGroupBox.Controls.Add(this.simkbnLabel1);
            this.siiresakiDefaultGroupBox.Location = new System.Drawing.Point(8, 137);
            this.siiresakiDefaultGroupBox.Name = "siiresakiDefaultGroupBox";
            this.siiresakiDefaultGroupBox.Size = new System.Drawing.Size(238, 80);
            this.siiresakiDefaultGroupBox.TabIndex = 1;
            this.siiresakiDefaultGroupBox.TabStop = false;
            this.siiresakiDefaultGroupBox.Text = "規定値";

            //
            //dayLabel1
            //
            this.dayLabel1.AutoSize = true;
            this.dayLabel1.Location = new System.Drawing.Point(209, 53);
            this.dayLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dayLabel1.Name = "dayLabel1";
            this.dayLabel1.Size = new System.Drawing.Size(22, 15);
            this.dayLabel1.TabIndex = 5;
            this.dayLabel1.Text = "日";

            //
            //sknmonComboBox1
            //
            this.sknmonComboBox1.AutoCompleteCustomSource.AddRange(new string[] {"当月",
        "翌月",
        "翌々月"});
            this.sknmonComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sknmonComboBox1.FormattingEnabled = true;
            this.sknmonComboBox1.Items.AddRange(new object[] {"当月",
        "翌月",
        "翌々月"});
            this.sknmonComboBox1.Location = new System.Drawing.Point(113, 49);
            this.sknmonComboBox1.Name = "sknmonComboBox1";
            this.sknmonComboBox1.Size = new System.Drawing.Size(68, 23);
            this.sknmonComboBox1.TabIndex = 3;

            //
            //sknkbnTextBox1
            //
            this.sknkbnTextBox1.Format = "##";
            this.sknkbnTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.sknkbnTextBox1.Location = new System.Drawing.Point(185, 50);
            this.sknkbnTextBox1.MaxLength = 2;
            this.sknkbnTextBox1.Name = "sknkbnTextBox1";
            this.sknkbnTextBox1.Sign = false;
            this.sknkbnTextBox1.Size = new System.Drawing.Size(24, 22);
            this.sknkbnTextBox1.TabIndex = 4;
            this.sknkbnTextBox1.Text = "9";
            this.sknkbnTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sknkbnTextBox1.Value = new decimal(new int[] {9,
        0,
        0,
        0});

            //
            //sknkbnLabel1
            //
            this.sknkbnLabel1.AutoSize = true;
            this.sknkbnLabel1.Location = new System.Drawing.Point(7, 53);
            this.sknkbnLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sknkbnLabel1.Name = "sknkbnLabel1";
            this.sknkbnLabel1.Size = new System.Drawing.Size(52, 15);
            this.sknkbnLabel1.TabIndex = 2;
            this.sknkbnLabel1.Text = "集金日";

            //
            //simkbnTextBox1
            //
            this.simkbnTextBox1.Format = "##";
            this.simkbnTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.simkbnTextBox1.Location = new System.Drawing.Point(113, 21);
            this.simkbnTextBox1.MaxLength = 2;
            this.simkbnTextBox1.Name = "simkbnTextBox1";
            this.simkbnTextBox1.Sign = false;
            this.simkbnTextBox1.Size = new System.Drawing.Size(24, 22);
            this.simkbnTextBox1.TabIndex = 1;
            this.simkbnTextBox1.Text = "99";
            this.simkbnTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.simkbnTextBox1.Value = new decimal(new int[] {99,
        0,
        0,
        0});

            //
            //simkbnLabel1
            //
            this.simkbnLabel1.AutoSize = true;
            this.simkbnLabel1.Location = new System.Drawing.Point(7, 24);
            this.simkbnLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.simkbnLabel1.Name = "simkbnLabel1";
            this.simkbnLabel1.Size = new System.Drawing.Size(67, 15);
            this.simkbnLabel1.TabIndex = 0;
            this.simkbnLabel1.Text = "締日区分";
            //
            //siiresakiSelGroupBox
            //
            this.siiresakiSelGroupBox.Controls.Add(this.tnmselCheckBox1);
            this.siiresakiSelGroupBox.Controls.Add(this.tskselComboBox1);
            this.siiresakiSelGroupBox.Location = new System.Drawing.Point(8, 248);
            this.siiresakiSelGroupBox.Name = "siiresakiSelGroupBox";
            this.siiresakiSelGroupBox.Size = new System.Drawing.Size(238, 52);
            this.siiresakiSelGroupBox.TabIndex = 3;
            this.siiresakiSelGroupBox.TabStop = false;
            this.siiresakiSelGroupBox.Text = "一覧選択";

            //
            //tnmselCheckBox1
            //
            this.tnmselCheckBox1.AutoSize = true;
            this.tnmselCheckBox1.Location = new System.Drawing.Point(116, 23);
            this.tnmselCheckBox1.Name = "tnmselCheckBox1";
            this.tnmselCheckBox1.Size = new System.Drawing.Size(116, 19);
            this.tnmselCheckBox1.TabIndex = 1;
            this.tnmselCheckBox1.Text = "仕入先名選択";
            this.tnmselCheckBox1.UseVisualStyleBackColor = true;

            //
            //tskselComboBox1
            //
            this.tskselComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tskselComboBox1.FormattingEnabled = true;
            this.tskselComboBox1.Items.AddRange(new object[] {"なし",
        "区分１",
        "区分２"});
            this.tskselComboBox1.Location = new System.Drawing.Point(9, 21);
            this.tskselComboBox1.Name = "tskselComboBox1";
            this.tskselComboBox1.Size = new System.Drawing.Size(100, 23);
            this.tskselComboBox1.TabIndex = 0;
            //
            //tskoptCheckBox1
            //
            this.tskoptCheckBox1.AutoSize = true;
            this.tskoptCheckBox1.Location = new System.Drawing.Point(18, 223);
            this.tskoptCheckBox1.Name = "tskoptCheckBox1";
            this.tskoptCheckBox1.Size = new System.Drawing.Size(215, 19);
            this.tskoptCheckBox1.TabIndex = 2;
            this.tskoptCheckBox1.Text = "マスタ登録でオプションタブを表示";
            this.tskoptCheckBox1.UseVisualStyleBackColor = true;
            //
            //tokuisakiGroupBox
            //
            this.tokuisakiGroupBox.Controls.Add(this.tokuisakiImeGroupBox);
            this.tokuisakiGroupBox.Controls.Add(this.tokuisakiSelGroupBox);
            this.tokuisakiGroupBox.Controls.Add(this.tokuisakiDefaultGroupBox);
            this.tokuisakiGroupBox.Controls.Add(this.tskoptCheckBox2);

            this.tokuisakiGroupBox.Location = new System.Drawing.Point(267, 150);
            this.tokuisakiGroupBox.Name = "tokuisakiGroupBox";
            this.tokuisakiGroupBox.Size = new System.Drawing.Size(253, 311);
            this.tokuisakiGroupBox.TabIndex = 4;
            this.tokuisakiGroupBox.TabStop = false;
            this.tokuisakiGroupBox.Text = "得意先";
            //
            //tokuisakiImeGroupBox
            //
            this.tokuisakiImeGroupBox.Controls.Add(this.tnmimeComboBox2);
            this.tokuisakiImeGroupBox.Controls.Add(this.tcdimeComboBox2);
            this.tokuisakiImeGroupBox.Controls.Add(this.tnmimeLabel2);
            this.tokuisakiImeGroupBox.Controls.Add(this.tcdimeLabel2);
            this.tokuisakiImeGroupBox.Controls.Add(this.tssimeComboBox2);
            this.tokuisakiImeGroupBox.Controls.Add(this.tssimeLabel2);
            this.tokuisakiImeGroupBox.Location = new System.Drawing.Point(7, 21);
            this.tokuisakiImeGroupBox.Name = "tokuisakiImeGroupBox";
            this.tokuisakiImeGroupBox.Size = new System.Drawing.Size(238, 110);
            this.tokuisakiImeGroupBox.TabIndex = 0;
            this.tokuisakiImeGroupBox.TabStop = false;
            this.tokuisakiImeGroupBox.Text = "日本語入力";

            //
            //tnmimeComboBox2
            //
            this.tnmimeComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnmimeComboBox2.FormattingEnabled = true;
            this.tnmimeComboBox2.Location = new System.Drawing.Point(113, 79);
            this.tnmimeComboBox2.Name = "tnmimeComboBox2";
            this.tnmimeComboBox2.Size = new System.Drawing.Size(100, 23);
            this.tnmimeComboBox2.TabIndex = 5;

            //
            //tcdimeComboBox2
            //
            this.tcdimeComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcdimeComboBox2.FormattingEnabled = true;
            this.tcdimeComboBox2.Location = new System.Drawing.Point(113, 21);
            this.tcdimeComboBox2.Name = "tcdimeComboBox2";
            this.tcdimeComboBox2.Size = new System.Drawing.Size(100, 23);
            this.tcdimeComboBox2.TabIndex = 1;

            //
            //tnmimeLabel2
            //
            this.tnmimeLabel2.AutoSize = true;
            this.tnmimeLabel2.Location = new System.Drawing.Point(7, 82);
            this.tnmimeLabel2.Name = "tnmimeLabel2";
            this.tnmimeLabel2.Size = new System.Drawing.Size(67, 15);
            this.tnmimeLabel2.TabIndex = 4;
            this.tnmimeLabel2.Text = "得意先名";

            //
            //tcdimeLabel2
            //
            this.tcdimeLabel2.AutoSize = true;
            this.tcdimeLabel2.Location = new System.Drawing.Point(7, 24);
            this.tcdimeLabel2.Name = "tcdimeLabel2";
            this.tcdimeLabel2.Size = new System.Drawing.Size(85, 15);
            this.tcdimeLabel2.TabIndex = 0;
            this.tcdimeLabel2.Text = "得意先コード";

            //
            //tssimeComboBox2
            //
            this.tssimeComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tssimeComboBox2.FormattingEnabled = true;
            this.tssimeComboBox2.Location = new System.Drawing.Point(113, 50);
            this.tssimeComboBox2.Name = "tssimeComboBox2";
            this.tssimeComboBox2.Size = new System.Drawing.Size(100, 23);
            this.tssimeComboBox2.TabIndex = 3;

            //
            //tssimeLabel2
            //
            this.tssimeLabel2.AutoSize = true;
            this.tssimeLabel2.Location = new System.Drawing.Point(7, 53);
            this.tssimeLabel2.Name = "tssimeLabel2";
            this.tssimeLabel2.Size = new System.Drawing.Size(100, 15);
            this.tssimeLabel2.TabIndex = 2;
            this.tssimeLabel2.Text = "得意先副コード";
            //
            //tokuisakiSelGroupBox
            //
            this.tokuisakiSelGroupBox.Controls.Add(this.tnmselCheckBox2);
            this.tokuisakiSelGroupBox.Controls.Add(this.tskselComboBox2);
            this.tokuisakiSelGroupBox.Location = new System.Drawing.Point(6, 248);
            this.tokuisakiSelGroupBox.Name = "tokuisakiSelGroupBox";
            this.tokuisakiSelGroupBox.Size = new System.Drawing.Size(238, 52);
            this.tokuisakiSelGroupBox.TabIndex = 3;
            this.tokuisakiSelGroupBox.TabStop = false;
            this.tokuisakiSelGroupBox.Text = "一覧選択";

            //
            //tnmselCheckBox2
            //
            this.tnmselCheckBox2.AutoSize = true;
            this.tnmselCheckBox2.Location = new System.Drawing.Point(116, 23);
            this.tnmselCheckBox2.Name = "tnmselCheckBox2";
            this.tnmselCheckBox2.Size = new System.Drawing.Size(116, 19);
            this.tnmselCheckBox2.TabIndex = 1;
            this.tnmselCheckBox2.Text = "得意先名選択";
            this.tnmselCheckBox2.UseVisualStyleBackColor = true;

            //
            //tskselComboBox2
            //
            this.tskselComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tskselComboBox2.FormattingEnabled = true;
            this.tskselComboBox2.Items.AddRange(new object[] {"なし",
        "区分１",
        "区分２"});
            this.tskselComboBox2.Location = new System.Drawing.Point(9, 21);
            this.tskselComboBox2.Name = "tskselComboBox2";
            this.tskselComboBox2.Size = new System.Drawing.Size(100, 23);
            this.tskselComboBox2.TabIndex = 0;
            //
            //tokuisakiDefaultGroupBox
            //
            this.tokuisakiDefaultGroupBox.Controls.Add(this.dayLabel12);
            this.tokuisakiDefaultGroupBox.Controls.Add(this.sknmonComboBox2);
            this.tokuisakiDefaultGroupBox.Controls.Add(this.sknkbnTextBox2);
            this.tokuisakiDefaultGroupBox.Controls.Add(this.sknkbnLabel2);
            this.tokuisakiDefaultGroupBox.Controls.Add(this.simkbnTextBox2);
            this.tokuisakiDefaultGroupBox.Controls.Add(this.simkbnLabel2);
            this.tokuisakiDefaultGroupBox.Location = new System.Drawing.Point(7, 137);
            this.tokuisakiDefaultGroupBox.Name = "tokuisakiDefaultGroupBox";
            this.tokuisakiDefaultGroupBox.Size = new System.Drawing.Size(238, 80);
            this.tokuisakiDefaultGroupBox.TabIndex = 1;
            this.tokuisakiDefaultGroupBox.TabStop = false;
            this.tokuisakiDefaultGroupBox.Text = "規定値";

            //
            //dayLabel12
            //
            this.dayLabel12.AutoSize = true;
            this.dayLabel12.Location = new System.Drawing.Point(208, 53);
            this.dayLabel12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dayLabel12.Name = "dayLabel12";
            this.dayLabel12.Size = new System.Drawing.Size(22, 15);
            this.dayLabel12.TabIndex = 5;
            this.dayLabel12.Text = "日";

            //
            //sknmonComboBox2
            //
            this.sknmonComboBox2.AutoCompleteCustomSource.AddRange(new string[] {"当月",
        "翌月",
        "翌々月"});
            this.sknmonComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sknmonComboBox2.FormattingEnabled = true;
            this.sknmonComboBox2.Items.AddRange(new object[] {"当月",
        "翌月",
        "翌々月"});
            this.sknmonComboBox2.Location = new System.Drawing.Point(112, 49);
            this.sknmonComboBox2.Name = "sknmonComboBox2";
            this.sknmonComboBox2.Size = new System.Drawing.Size(68, 23);
            this.sknmonComboBox2.TabIndex = 3;

            //
            //sknkbnTextBox2
            //
            this.sknkbnTextBox2.Format = "##";
            this.sknkbnTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.sknkbnTextBox2.Location = new System.Drawing.Point(184, 50);
            this.sknkbnTextBox2.MaxLength = 2;
            this.sknkbnTextBox2.Name = "sknkbnTextBox2";
            this.sknkbnTextBox2.Sign = false;
            this.sknkbnTextBox2.Size = new System.Drawing.Size(24, 22);
            this.sknkbnTextBox2.TabIndex = 4;
            this.sknkbnTextBox2.Text = "9";
            this.sknkbnTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sknkbnTextBox2.Value = new decimal(new int[] {9,
        0,
        0,
        0});

            //
            //sknkbnLabel2
            //
            this.sknkbnLabel2.AutoSize = true;
            this.sknkbnLabel2.Location = new System.Drawing.Point(7, 53);
            this.sknkbnLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sknkbnLabel2.Name = "sknkbnLabel2";
            this.sknkbnLabel2.Size = new System.Drawing.Size(52, 15);
            this.sknkbnLabel2.TabIndex = 2;
            this.sknkbnLabel2.Text = "集金日";

            //
            //simkbnTextBox2
            //
            this.simkbnTextBox2.Format = "##";
            this.simkbnTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.simkbnTextBox2.Location = new System.Drawing.Point(112, 21);
            this.simkbnTextBox2.MaxLength = 2;
            this.simkbnTextBox2.Name = "simkbnTextBox2";
            this.simkbnTextBox2.Sign = false;
            this.simkbnTextBox2.Size = new System.Drawing.Size(24, 22);
            this.simkbnTextBox2.TabIndex = 1;
            this.simkbnTextBox2.Text = "99";
            this.simkbnTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.simkbnTextBox2.Value = new decimal(new int[] {99,
        0,
        0,
        0});

            //
            //simkbnLabel2
            //
            this.simkbnLabel2.AutoSize = true;
            this.simkbnLabel2.Location = new System.Drawing.Point(7, 24);
            this.simkbnLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.simkbnLabel2.Name = "simkbnLabel2";
            this.simkbnLabel2.Size = new System.Drawing.Size(67, 15);
            this.simkbnLabel2.TabIndex = 0;
            this.simkbnLabel2.Text = "締日区分";
            //
            //tskoptCheckBox2
            //
            this.tskoptCheckBox2.AutoSize = true;
            this.tskoptCheckBox2.Location = new System.Drawing.Point(18, 223);
            this.tskoptCheckBox2.Name = "tskoptCheckBox2";
            this.tskoptCheckBox2.Size = new System.Drawing.Size(215, 19);
            this.tskoptCheckBox2.TabIndex = 2;
            this.tskoptCheckBox2.Text = "マスタ登録でオプションタブを表示";
            this.tskoptCheckBox2.UseVisualStyleBackColor = true;
            //
            //keisyoGroupBox
            //
            this.keisyoGroupBox.Controls.Add(this.keisyoTextBox3);
            this.keisyoGroupBox.Controls.Add(this.keisyoLabel3);
            this.keisyoGroupBox.Controls.Add(this.keisyoTextBox2);
            this.keisyoGroupBox.Controls.Add(this.keisyoLabel2);
            this.keisyoGroupBox.Controls.Add(this.keisyoTextBox1);
            this.keisyoGroupBox.Controls.Add(this.keisyoLabel1);
            this.keisyoGroupBox.Location = new System.Drawing.Point(376, 8);
            this.keisyoGroupBox.Name = "keisyoGroupBox";
            this.keisyoGroupBox.Size = new System.Drawing.Size(83, 109);
            this.keisyoGroupBox.TabIndex = 2;
            this.keisyoGroupBox.TabStop = false;
            this.keisyoGroupBox.Text = "敬称";

            //
            //keisyoTextBox3
            //
            this.keisyoTextBox3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.keisyoTextBox3.Location = new System.Drawing.Point(30, 77);
            this.keisyoTextBox3.MaxLength = 4;
            this.keisyoTextBox3.Name = "keisyoTextBox3";
            this.keisyoTextBox3.Size = new System.Drawing.Size(40, 22);
            this.keisyoTextBox3.TabIndex = 5;

            //
            //keisyoLabel3
            //
            this.keisyoLabel3.AutoSize = true;
            this.keisyoLabel3.Location = new System.Drawing.Point(7, 80);
            this.keisyoLabel3.Name = "keisyoLabel3";
            this.keisyoLabel3.Size = new System.Drawing.Size(20, 15);
            this.keisyoLabel3.TabIndex = 4;
            this.keisyoLabel3.Text = "３.";

            //
            //keisyoTextBox2
            //
            this.keisyoTextBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.keisyoTextBox2.Location = new System.Drawing.Point(30, 49);
            this.keisyoTextBox2.MaxLength = 4;
            this.keisyoTextBox2.Name = "keisyoTextBox2";
            this.keisyoTextBox2.Size = new System.Drawing.Size(40, 22);
            this.keisyoTextBox2.TabIndex = 3;

            //
            //keisyoLabel2
            //
            this.keisyoLabel2.AutoSize = true;
            this.keisyoLabel2.Location = new System.Drawing.Point(7, 52);
            this.keisyoLabel2.Name = "keisyoLabel2";
            this.keisyoLabel2.Size = new System.Drawing.Size(20, 15);
            this.keisyoLabel2.TabIndex = 2;
            this.keisyoLabel2.Text = "２.";

            //
            //keisyoTextBox1
            //
            this.keisyoTextBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.keisyoTextBox1.Location = new System.Drawing.Point(30, 21);
            this.keisyoTextBox1.MaxLength = 4;
            this.keisyoTextBox1.Name = "keisyoTextBox1";
            this.keisyoTextBox1.Size = new System.Drawing.Size(40, 22);
            this.keisyoTextBox1.TabIndex = 1;

            //
            //keisyoLabel1
            //
            this.keisyoLabel1.AutoSize = true;
            this.keisyoLabel1.Location = new System.Drawing.Point(7, 24);
            this.keisyoLabel1.Name = "keisyoLabel1";
            this.keisyoLabel1.Size = new System.Drawing.Size(20, 15);
            this.keisyoLabel1.TabIndex = 0;
            this.keisyoLabel1.Text = "１.";
            //
            //tkbnamGroupBox
            //
            this.tkbnamGroupBox.Controls.Add(this.tkbnamTextBox8);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamLabel8);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamTextBox7);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamLabel7);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamTextBox6);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamLabel6);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamTextBox5);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamLabel5);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamTextBox4);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamLabel4);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamTextBox3);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamLabel3);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamTextBox2);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamLabel2);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamTextBox1);
            this.tkbnamGroupBox.Controls.Add(this.tkbnamLabel1);
            this.tkbnamGroupBox.Location = new System.Drawing.Point(192, 8);
            this.tkbnamGroupBox.Name = "tkbnamGroupBox";
            this.tkbnamGroupBox.Size = new System.Drawing.Size(178, 136);
            this.tkbnamGroupBox.TabIndex = 1;
            this.tkbnamGroupBox.TabStop = false;
            this.tkbnamGroupBox.Text = "顧客管理";

            //
            //tkbnamTextBox8
            //
            this.tkbnamTextBox8.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tkbnamTextBox8.Location = new System.Drawing.Point(113, 105);
            this.tkbnamTextBox8.MaxLength = 6;
            this.tkbnamTextBox8.Name = "tkbnamTextBox8";
            this.tkbnamTextBox8.Size = new System.Drawing.Size(54, 22);
            this.tkbnamTextBox8.TabIndex = 15;

            //
            //tkbnamLabel8
            //
            this.tkbnamLabel8.AutoSize = true;
            this.tkbnamLabel8.Location = new System.Drawing.Point(90, 108);
            this.tkbnamLabel8.Name = "tkbnamLabel8";
            this.tkbnamLabel8.Size = new System.Drawing.Size(20, 15);
            this.tkbnamLabel8.TabIndex = 14;
            this.tkbnamLabel8.Text = "８.";

            //
            //tkbnamTextBox7
            //
            this.tkbnamTextBox7.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tkbnamTextBox7.Location = new System.Drawing.Point(113, 77);
            this.tkbnamTextBox7.MaxLength = 6;
            this.tkbnamTextBox7.Name = "tkbnamTextBox7";
            this.tkbnamTextBox7.Size = new System.Drawing.Size(54, 22);
            this.tkbnamTextBox7.TabIndex = 13;

            //
            //tkbnamLabel7
            //
            this.tkbnamLabel7.AutoSize = true;
            this.tkbnamLabel7.Location = new System.Drawing.Point(90, 80);
            this.tkbnamLabel7.Name = "tkbnamLabel7";
            this.tkbnamLabel7.Size = new System.Drawing.Size(20, 15);
            this.tkbnamLabel7.TabIndex = 12;
            this.tkbnamLabel7.Text = "７.";

            //
            //tkbnamTextBox6
            //
            this.tkbnamTextBox6.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tkbnamTextBox6.Location = new System.Drawing.Point(113, 49);
            this.tkbnamTextBox6.MaxLength = 6;
            this.tkbnamTextBox6.Name = "tkbnamTextBox6";
            this.tkbnamTextBox6.Size = new System.Drawing.Size(54, 22);
            this.tkbnamTextBox6.TabIndex = 11;

            //
            //tkbnamLabel6
            //
            this.tkbnamLabel6.AutoSize = true;
            this.tkbnamLabel6.Location = new System.Drawing.Point(90, 52);
            this.tkbnamLabel6.Name = "tkbnamLabel6";
            this.tkbnamLabel6.Size = new System.Drawing.Size(20, 15);
            this.tkbnamLabel6.TabIndex = 10;
            this.tkbnamLabel6.Text = "６.";

            //
            //tkbnamTextBox5
            //
            this.tkbnamTextBox5.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tkbnamTextBox5.Location = new System.Drawing.Point(113, 21);
            this.tkbnamTextBox5.MaxLength = 6;
            this.tkbnamTextBox5.Name = "tkbnamTextBox5";
            this.tkbnamTextBox5.Size = new System.Drawing.Size(54, 22);
            this.tkbnamTextBox5.TabIndex = 9;

            //
            //tkbnamLabel5
            //
            this.tkbnamLabel5.AutoSize = true;
            this.tkbnamLabel5.Location = new System.Drawing.Point(90, 24);
            this.tkbnamLabel5.Name = "tkbnamLabel5";
            this.tkbnamLabel5.Size = new System.Drawing.Size(20, 15);
            this.tkbnamLabel5.TabIndex = 8;
            this.tkbnamLabel5.Text = "５.";

            //
            //tkbnamTextBox4
            //
            this.tkbnamTextBox4.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tkbnamTextBox4.Location = new System.Drawing.Point(30, 105);
            this.tkbnamTextBox4.MaxLength = 6;
            this.tkbnamTextBox4.Name = "tkbnamTextBox4";
            this.tkbnamTextBox4.Size = new System.Drawing.Size(54, 22);
            this.tkbnamTextBox4.TabIndex = 7;

            //
            //tkbnamLabel4
            //
            this.tkbnamLabel4.AutoSize = true;
            this.tkbnamLabel4.Location = new System.Drawing.Point(7, 108);
            this.tkbnamLabel4.Name = "tkbnamLabel4";
            this.tkbnamLabel4.Size = new System.Drawing.Size(20, 15);
            this.tkbnamLabel4.TabIndex = 6;
            this.tkbnamLabel4.Text = "４.";

            //
            //tkbnamTextBox3
            //
            this.tkbnamTextBox3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tkbnamTextBox3.Location = new System.Drawing.Point(30, 77);
            this.tkbnamTextBox3.MaxLength = 6;
            this.tkbnamTextBox3.Name = "tkbnamTextBox3";
            this.tkbnamTextBox3.Size = new System.Drawing.Size(54, 22);
            this.tkbnamTextBox3.TabIndex = 5;

            //
            //tkbnamLabel3
            //
            this.tkbnamLabel3.AutoSize = true;
            this.tkbnamLabel3.Location = new System.Drawing.Point(7, 80);
            this.tkbnamLabel3.Name = "tkbnamLabel3";
            this.tkbnamLabel3.Size = new System.Drawing.Size(20, 15);
            this.tkbnamLabel3.TabIndex = 4;
            this.tkbnamLabel3.Text = "３.";

            //
            //tkbnamTextBox2
            //
            this.tkbnamTextBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tkbnamTextBox2.Location = new System.Drawing.Point(30, 49);
            this.tkbnamTextBox2.MaxLength = 6;
            this.tkbnamTextBox2.Name = "tkbnamTextBox2";
            this.tkbnamTextBox2.Size = new System.Drawing.Size(54, 22);
            this.tkbnamTextBox2.TabIndex = 3;

            //
            //tkbnamLabel2
            //
            this.tkbnamLabel2.AutoSize = true;
            this.tkbnamLabel2.Location = new System.Drawing.Point(7, 52);
            this.tkbnamLabel2.Name = "tkbnamLabel2";
            this.tkbnamLabel2.Size = new System.Drawing.Size(20, 15);
            this.tkbnamLabel2.TabIndex = 2;
            this.tkbnamLabel2.Text = "２.";

            //
            //tkbnamTextBox1
            //
            this.tkbnamTextBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tkbnamTextBox1.Location = new System.Drawing.Point(30, 21);
            this.tkbnamTextBox1.MaxLength = 6;
            this.tkbnamTextBox1.Name = "tkbnamTextBox1";
            this.tkbnamTextBox1.Size = new System.Drawing.Size(54, 22);
            this.tkbnamTextBox1.TabIndex = 1;

            //
            //tkbnamLabel1
            //
            this.tkbnamLabel1.AutoSize = true;
            this.tkbnamLabel1.Location = new System.Drawing.Point(7, 24);
            this.tkbnamLabel1.Name = "tkbnamLabel1";
            this.tkbnamLabel1.Size = new System.Drawing.Size(20, 15);
            this.tkbnamLabel1.TabIndex = 0;
            this.tkbnamLabel1.Text = "１.";
            //
            //shonamGroupBox
            //
            this.shonamGroupBox.Controls.Add(this.shonamTextBox8);
            this.shonamGroupBox.Controls.Add(this.shonamLabel8);
            this.shonamGroupBox.Controls.Add(this.shonamTextBox7);
            this.shonamGroupBox.Controls.Add(this.shonamLabel7);
            this.shonamGroupBox.Controls.Add(this.shonamTextBox6);
            this.shonamGroupBox.Controls.Add(this.shonamLabel6);
            this.shonamGroupBox.Controls.Add(this.shonamTextBox5);
            this.shonamGroupBox.Controls.Add(this.shonamLabel5);
            this.shonamGroupBox.Controls.Add(this.shonamTextBox4);
            this.shonamGroupBox.Controls.Add(this.shonamLabel4);
            this.shonamGroupBox.Controls.Add(this.shonamTextBox3);
            this.shonamGroupBox.Controls.Add(this.shonamLabel3);
            this.shonamGroupBox.Controls.Add(this.shonamTextBox2);
            this.shonamGroupBox.Controls.Add(this.shonamLabel2);
            this.shonamGroupBox.Controls.Add(this.shonamTextBox1);
            this.shonamGroupBox.Controls.Add(this.shonamLabel1);
            this.shonamGroupBox.Location = new System.Drawing.Point(8, 8);
            this.shonamGroupBox.Name = "shonamGroupBox";
            this.shonamGroupBox.Size = new System.Drawing.Size(178, 136);
            this.shonamGroupBox.TabIndex = 0;
            this.shonamGroupBox.TabStop = false;
            this.shonamGroupBox.Text = "集金方法";

            //
            //shonamTextBox8
            //
            this.shonamTextBox8.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shonamTextBox8.Location = new System.Drawing.Point(113, 105);
            this.shonamTextBox8.MaxLength = 6;
            this.shonamTextBox8.Name = "shonamTextBox8";
            this.shonamTextBox8.Size = new System.Drawing.Size(54, 22);
            this.shonamTextBox8.TabIndex = 15;

            //
            //shonamLabel8
            //
            this.shonamLabel8.AutoSize = true;
            this.shonamLabel8.Location = new System.Drawing.Point(90, 108);
            this.shonamLabel8.Name = "shonamLabel8";
            this.shonamLabel8.Size = new System.Drawing.Size(20, 15);
            this.shonamLabel8.TabIndex = 14;
            this.shonamLabel8.Text = "８.";

            //
            //shonamTextBox7
            //
            this.shonamTextBox7.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shonamTextBox7.Location = new System.Drawing.Point(113, 77);
            this.shonamTextBox7.MaxLength = 6;
            this.shonamTextBox7.Name = "shonamTextBox7";
            this.shonamTextBox7.Size = new System.Drawing.Size(54, 22);
            this.shonamTextBox7.TabIndex = 13;

            //
            //shonamLabel7
            //
            this.shonamLabel7.AutoSize = true;
            this.shonamLabel7.Location = new System.Drawing.Point(90, 80);
            this.shonamLabel7.Name = "shonamLabel7";
            this.shonamLabel7.Size = new System.Drawing.Size(20, 15);
            this.shonamLabel7.TabIndex = 12;
            this.shonamLabel7.Text = "７.";

            //
            //shonamTextBox6
            //
            this.shonamTextBox6.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shonamTextBox6.Location = new System.Drawing.Point(113, 49);
            this.shonamTextBox6.MaxLength = 6;
            this.shonamTextBox6.Name = "shonamTextBox6";
            this.shonamTextBox6.Size = new System.Drawing.Size(54, 22);
            this.shonamTextBox6.TabIndex = 11;

            //
            //shonamLabel6
            //
            this.shonamLabel6.AutoSize = true;
            this.shonamLabel6.Location = new System.Drawing.Point(90, 52);
            this.shonamLabel6.Name = "shonamLabel6";
            this.shonamLabel6.Size = new System.Drawing.Size(20, 15);
            this.shonamLabel6.TabIndex = 10;
            this.shonamLabel6.Text = "６.";

            //
            //shonamTextBox5
            //
            this.shonamTextBox5.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shonamTextBox5.Location = new System.Drawing.Point(113, 21);
            this.shonamTextBox5.MaxLength = 6;
            this.shonamTextBox5.Name = "shonamTextBox5";
            this.shonamTextBox5.Size = new System.Drawing.Size(54, 22);
            this.shonamTextBox5.TabIndex = 9;

            //
            //shonamLabel5
            //
            this.shonamLabel5.AutoSize = true;
            this.shonamLabel5.Location = new System.Drawing.Point(90, 24);
            this.shonamLabel5.Name = "shonamLabel5";
            this.shonamLabel5.Size = new System.Drawing.Size(20, 15);
            this.shonamLabel5.TabIndex = 8;
            this.shonamLabel5.Text = "５.";

            //
            //shonamTextBox4
            //
            this.shonamTextBox4.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shonamTextBox4.Location = new System.Drawing.Point(30, 105);
            this.shonamTextBox4.MaxLength = 6;
            this.shonamTextBox4.Name = "shonamTextBox4";
            this.shonamTextBox4.Size = new System.Drawing.Size(54, 22);
            this.shonamTextBox4.TabIndex = 7;

            //
            //shonamLabel4
            //
            this.shonamLabel4.AutoSize = true;
            this.shonamLabel4.Location = new System.Drawing.Point(7, 108);
            this.shonamLabel4.Name = "shonamLabel4";
            this.shonamLabel4.Size = new System.Drawing.Size(20, 15);
            this.shonamLabel4.TabIndex = 6;
            this.shonamLabel4.Text = "４.";

            //
            //shonamTextBox3
            //
            this.shonamTextBox3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shonamTextBox3.Location = new System.Drawing.Point(30, 77);
            this.shonamTextBox3.MaxLength = 6;
            this.shonamTextBox3.Name = "shonamTextBox3";
            this.shonamTextBox3.Size = new System.Drawing.Size(54, 22);
            this.shonamTextBox3.TabIndex = 5;

            //
            //shonamLabel3
            //
            this.shonamLabel3.AutoSize = true;
            this.shonamLabel3.Location = new System.Drawing.Point(7, 80);
            this.shonamLabel3.Name = "shonamLabel3";
            this.shonamLabel3.Size = new System.Drawing.Size(20, 15);
            this.shonamLabel3.TabIndex = 4;
            this.shonamLabel3.Text = "３.";
        }

        #endregion
    }
}
