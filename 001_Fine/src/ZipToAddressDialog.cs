using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// Lists every address the postal dictionary holds for one zip code. Address returns the chosen
	/// line.
	/// </summary>
	public class ZipToAddressDialog : System.Windows.Forms.Form
	{
        private int zipCode;
        /// <summary>
        /// These are fields because AddAddress reads the prefecture and city currently being
        /// scanned.
        /// </summary>
        private FenviVan.KenRec kenRec = new FenviVan.KenRec();
        private FenviVan.CityRec cityRec = new FenviVan.CityRec();

        public string Address
        {
            // Null when nothing is selected.
            get { return (string)addressListBox.SelectedItem; }
        }

        public ZipToAddressDialog(int zipCode)
        {
            InitializeComponent();
            this.zipCode = zipCode;
        }

        private void ZipToAddressDialog_Load(object sender, System.EventArgs e)
        {
            zipcodTextBox.Value = zipCode;

            FenviVan.TownRec townRec = new FenviVan.TownRec();
            FenviVan.AzaRec azaRec = new FenviVan.AzaRec();
            FenviVan.BilRec bilRec = new FenviVan.BilRec();
            FenviVan.KaiRec kaiRec = new FenviVan.KaiRec();

            byte kenCode;
            // Prefecture codes start at 1, and the walk ends at the first code with no record. The
            // city, town, aza, building and floor indexes below start at 0 and end the same way.
            for (kenCode = 1; (kenRec = MyApplication.ZipDic.GetKenRec(kenCode)) != null; kenCode++)
            {
                // Each record's min/max zip range skips areas that cannot contain the code.
                if (kenRec.MinZipCode <= zipCode && kenRec.MaxZipCode >= zipCode)
                {
                    int cityCode;
                    for (cityCode = 0; (cityRec = MyApplication.ZipDic.GetCityRec(kenRec.KenCode, cityCode)) != null; cityCode++)
                    {
                        if (cityRec.MinZipCode <= zipCode && cityRec.MaxZipCode >= zipCode)
                        {
                            // When the code belongs to the city itself, one catch-all line is
                            // added and none of its towns are scanned.
                            if (cityRec.ZipCode == zipCode)
                            {
                                AddAddress("(以下に掲載がない場合)", null, null);
                            }
                            else
                            {
                                int townCode;
                                for (townCode = 0; (townRec = MyApplication.ZipDic.GetTownRec(cityRec.CityCode, townCode)) != null; townCode++)
                                {
                                    if (townRec.SaiKubun == 0 && townRec.ZipCode == zipCode)
                                    {
                                        AddAddress(townRec.TownName, null, null);
                                    }
                                    // A code on the town itself gives the "other" line, and
                                    // continue skips the aza scan for that town.
                                    if (townRec.SaiKubun == 1)
                                    {
                                        if (townRec.ZipCode == zipCode)
                                        {
                                            AddAddress(townRec.TownName, "(その他)", null);
                                            continue;
                                        }

                                        int azaCode;
                                        for (azaCode = 0; (azaRec = MyApplication.ZipDic.GetAzaRec(townRec, azaCode)) != null; azaCode++)
                                        {
                                            if (azaRec.ZipCode == zipCode)
                                            {
                                                // One aza record can hold several names joined by
                                                // the half-width '､'. Each name becomes its own
                                                // line.
                                                string[] azaNames = azaRec.AzaName.Split('､');
                                                foreach (string azaName in azaNames)
                                                {
                                                    AddAddress(townRec.TownName, azaName, null);
                                                }
                                            }
                                        }
                                    }
                                    if (townRec.SaiKubun == 2)
                                    {
                                        if (townRec.ZipCode == zipCode)
                                        {
                                            AddAddress(townRec.TownName, "(次のビルを除く)", null);
                                        }
                                        else
                                        {
                                            int bilCode;
                                            for (bilCode = 0; (bilRec = MyApplication.ZipDic.GetBilRec(townRec, bilCode)) != null; bilCode++)
                                            {
                                                // Only buildings sharing the first five digits are
                                                // examined. For example, 1006090 and 1006001 both
                                                // give 10060.
                                                if (bilRec.ZipCode / 100 == zipCode / 100)
                                                {
                                                    // A code on the building itself gives one line with
                                                    // an unknown floor. Otherwise each floor record is
                                                    // matched separately.
                                                    if (bilRec.ZipCode == zipCode)
                                                    {
                                                        AddAddress(townRec.TownName, bilRec.BilName, "(地階･階層不明)");
                                                    }
                                                    else
                                                    {
                                                        int kaiCode;
                                                        for (kaiCode = 0; (kaiRec = MyApplication.ZipDic.GetKaiRec(bilRec, kaiCode)) != null; kaiCode++)
                                                        {
                                                            if (kaiRec.ZipCode == zipCode)
                                                            {
                                                                AddAddress(townRec.TownName, bilRec.BilName, kaiRec.KaiName);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Scanning stops at the first prefecture that produced lines. Later
                    // prefectures whose ranges also cover the code are not searched.
                    if (addressListBox.Items.Count != 0) break;
                }
            }
            // The placeholder line keeps the list from being empty, and disabling Select stops it
            // from being returned.
            if (addressListBox.Items.Count == 0)
            {
                addressListBox.Items.Add("(該当なし)");
                selectButton.Enabled = false;
            }
            else
            {
                addressListBox.SelectedIndex = 0;
                selectButton.Enabled = true;
            }
        }

        /// <summary>
        /// Builds prefecture, county, city, town, then up to two suffixes. A GunDataIndex of -1
        /// means the city has no county part.
        /// </summary>
        private void AddAddress(string townName, string optName1, string optName2)
        {
            string address = kenRec.KenName;
            if (cityRec.GunDataIndex != -1)
            {
                FenviVan.GunRec gunRec = MyApplication.ZipDic.GetGunRec(cityRec.GunDataIndex);
                if (gunRec != null) address += gunRec.GunName;
            }
            address += cityRec.CityName;
            address += townName;
            if (optName1 != null) address += optName1;
            if (optName2 != null) address += optName2;
            addressListBox.Items.Add(address);
        }

        private void selectButton_Click(object sender, System.EventArgs e)
        {
            // Double-clicking the list also routes here. With no selection, or with only the
            // placeholder line (Select disabled), DialogResult None keeps the dialog open.
            if (addressListBox.SelectedIndex < 0 || !selectButton.Enabled)
            {
                DialogResult = DialogResult.None;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
        }

        private System.Windows.Forms.Label zipCodeLabel;
        private FenviVan.NumericTextBox zipcodTextBox;
        private System.Windows.Forms.ListBox addressListBox;
        private FenviVan.NumericTextBox numericTextBox1;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button selectButton;
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
			{
                if (components != null) 
                {
					components.Dispose();
                }
			}
            base.Dispose( disposing );
        }

		private void InitializeComponent()
		{
            this.zipCodeLabel = new System.Windows.Forms.Label();
            this.zipcodTextBox = new FenviVan.NumericTextBox();
            this.addressListBox = new System.Windows.Forms.ListBox();
            this.numericTextBox1 = new FenviVan.NumericTextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.selectButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // zipCodeLabel
            // 
            this.zipCodeLabel.Location = new System.Drawing.Point(12, 9);
            this.zipCodeLabel.Name = "zipCodeLabel";
            this.zipCodeLabel.Size = new System.Drawing.Size(24, 16);
            this.zipCodeLabel.TabIndex = 3;
            this.zipCodeLabel.Text = "〒";
            // 
            // zipcodTextBox
            // 
            this.zipcodTextBox.Format = "#######";
            this.zipcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.zipcodTextBox.Location = new System.Drawing.Point(42, 6);
            this.zipcodTextBox.MaxLength = 7;
            this.zipcodTextBox.Name = "zipcodTextBox";
            this.zipcodTextBox.ReadOnly = true;
            this.zipcodTextBox.Sign = false;
            this.zipcodTextBox.Size = new System.Drawing.Size(78, 22);
            this.zipcodTextBox.TabIndex = 10;
            this.zipcodTextBox.TabStop = false;
            this.zipcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.zipcodTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // addressListBox
            // 
            this.addressListBox.ItemHeight = 15;
            this.addressListBox.Location = new System.Drawing.Point(12, 34);
            this.addressListBox.Name = "addressListBox";
            this.addressListBox.Size = new System.Drawing.Size(424, 229);
            this.addressListBox.TabIndex = 11;
            this.addressListBox.DoubleClick += new System.EventHandler(this.selectButton_Click);
            // 
            // numericTextBox1
            // 
            this.numericTextBox1.Format = "#######";
            this.numericTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numericTextBox1.Location = new System.Drawing.Point(-94, -83);
            this.numericTextBox1.MaxLength = 7;
            this.numericTextBox1.Name = "numericTextBox1";
            this.numericTextBox1.Sign = false;
            this.numericTextBox1.Size = new System.Drawing.Size(78, 22);
            this.numericTextBox1.TabIndex = 14;
            this.numericTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericTextBox1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(228, 269);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 28);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "閉じる";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // selectButton
            // 
            this.selectButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.selectButton.Location = new System.Drawing.Point(148, 269);
            this.selectButton.Margin = new System.Windows.Forms.Padding(4);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(72, 28);
            this.selectButton.TabIndex = 12;
            this.selectButton.Text = "選択";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // ZipToAddressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 302);
            this.Controls.Add(this.numericTextBox1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.addressListBox);
            this.Controls.Add(this.zipcodTextBox);
            this.Controls.Add(this.zipCodeLabel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZipToAddressDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "〒→住所変換";
            this.Load += new System.EventHandler(this.ZipToAddressDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
