/*
 * Shows a read-only dialog listing fourteen tables, each with a display name and its record count.
 * When the form loads, the handler walks four parallel arrays by the same index: table names for
 * the query, display names, the label controls and the text boxes. Each count comes from
 * FenviVan.MdoTable.GetSelRecordCount with a select-all query. The close button ends the dialog
 * with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// DatabaseInfoDialog の概要の説明です。
    /// </summary>
    public class DatabaseInfoDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// nameLabel and countLabel are the column headers; each numbered label and text box pair
        /// forms one row, filled in only at Load.
        /// </summary>
        private FenviVan.ThreeDLabel nameLabel;
		private FenviVan.ThreeDLabel countLabel;
		private FenviVan.ThreeDLabel nameLabel1;
		private TextBox countTextBox1;
		private FenviVan.ThreeDLabel nameLabel2;
		private TextBox countTextBox2;
		private FenviVan.ThreeDLabel nameLabel3;
		private TextBox countTextBox3;
		private FenviVan.ThreeDLabel nameLabel6;
		private TextBox countTextBox6;
		private FenviVan.ThreeDLabel nameLabel5;
		private TextBox countTextBox5;
		private FenviVan.ThreeDLabel nameLabel4;
		private TextBox countTextBox4;
		private FenviVan.ThreeDLabel nameLabel9;
		private TextBox countTextBox9;
		private FenviVan.ThreeDLabel nameLabel8;
		private TextBox countTextBox8;
		private FenviVan.ThreeDLabel nameLabel7;
		private TextBox countTextBox7;
		private FenviVan.ThreeDLabel nameLabel12;
		private TextBox countTextBox12;
		private FenviVan.ThreeDLabel nameLabel11;
		private TextBox countTextBox11;
		private FenviVan.ThreeDLabel nameLabel10;
		private TextBox countTextBox10;
		private FenviVan.ThreeDLabel nameLabel14;
		private TextBox countTextBox14;
		private FenviVan.ThreeDLabel nameLabel13;
		private TextBox countTextBox13;
		private Button closeButton;

        public DatabaseInfoDialog()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
			InitializeComponent();
        }


        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// Rows are 22 pixels tall and start at y 28, so row n sits at y = 28 + 22 × (n − 1); for
        /// example, row 14 is at 314, just above the button at 343.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameLabel = new FenviVan.ThreeDLabel();
            this.countLabel = new FenviVan.ThreeDLabel();
            this.countTextBox1 = new System.Windows.Forms.TextBox();
            this.nameLabel1 = new FenviVan.ThreeDLabel();
            this.countTextBox2 = new System.Windows.Forms.TextBox();
            this.nameLabel2 = new FenviVan.ThreeDLabel();
            this.nameLabel3 = new FenviVan.ThreeDLabel();
            this.countTextBox3 = new System.Windows.Forms.TextBox();
            this.nameLabel6 = new FenviVan.ThreeDLabel();
            this.countTextBox6 = new System.Windows.Forms.TextBox();
            this.nameLabel5 = new FenviVan.ThreeDLabel();
            this.countTextBox5 = new System.Windows.Forms.TextBox();
            this.nameLabel4 = new FenviVan.ThreeDLabel();
            this.countTextBox4 = new System.Windows.Forms.TextBox();
            this.nameLabel9 = new FenviVan.ThreeDLabel();
            this.countTextBox9 = new System.Windows.Forms.TextBox();
            this.nameLabel8 = new FenviVan.ThreeDLabel();
            this.countTextBox8 = new System.Windows.Forms.TextBox();
            this.nameLabel7 = new FenviVan.ThreeDLabel();
            this.countTextBox7 = new System.Windows.Forms.TextBox();
            this.nameLabel12 = new FenviVan.ThreeDLabel();
            this.countTextBox12 = new System.Windows.Forms.TextBox();
            this.nameLabel11 = new FenviVan.ThreeDLabel();
            this.countTextBox11 = new System.Windows.Forms.TextBox();
            this.nameLabel10 = new FenviVan.ThreeDLabel();
            this.countTextBox10 = new System.Windows.Forms.TextBox();
            this.nameLabel14 = new FenviVan.ThreeDLabel();
            this.countTextBox14 = new System.Windows.Forms.TextBox();
            this.nameLabel13 = new FenviVan.ThreeDLabel();
            this.countTextBox13 = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.nameLabel.EvenAlignment = true;
            this.nameLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel.Location = new System.Drawing.Point(8, 8);
            this.nameLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(148, 20);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.TabStop = false;
            this.nameLabel.Text = "データベース名";
            // 
            // countLabel
            // 
            this.countLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.countLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.countLabel.EvenAlignment = true;
            this.countLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.countLabel.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.countLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.countLabel.Location = new System.Drawing.Point(156, 8);
            this.countLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(100, 20);
            this.countLabel.TabIndex = 1;
            this.countLabel.TabStop = false;
            this.countLabel.Text = "件数";
            // 
            // countTextBox1
            // 
            this.countTextBox1.BackColor = System.Drawing.Color.White;
            this.countTextBox1.Location = new System.Drawing.Point(156, 28);
            this.countTextBox1.Name = "countTextBox1";
            this.countTextBox1.ReadOnly = true;
            this.countTextBox1.Size = new System.Drawing.Size(100, 22);
            this.countTextBox1.TabIndex = 3;
            this.countTextBox1.TabStop = false;
            this.countTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel1
            // 
            this.nameLabel1.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel1.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel1.EvenAlignment = true;
            this.nameLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel1.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel1.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel1.Location = new System.Drawing.Point(8, 28);
            this.nameLabel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel1.Name = "nameLabel1";
            this.nameLabel1.Size = new System.Drawing.Size(148, 22);
            this.nameLabel1.TabIndex = 2;
            this.nameLabel1.TabStop = false;
            // 
            // countTextBox2
            // 
            this.countTextBox2.BackColor = System.Drawing.Color.White;
            this.countTextBox2.Location = new System.Drawing.Point(156, 50);
            this.countTextBox2.Name = "countTextBox2";
            this.countTextBox2.ReadOnly = true;
            this.countTextBox2.Size = new System.Drawing.Size(100, 22);
            this.countTextBox2.TabIndex = 5;
            this.countTextBox2.TabStop = false;
            this.countTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel2
            // 
            this.nameLabel2.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel2.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel2.EvenAlignment = true;
            this.nameLabel2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel2.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel2.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel2.Location = new System.Drawing.Point(8, 50);
            this.nameLabel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel2.Name = "nameLabel2";
            this.nameLabel2.Size = new System.Drawing.Size(148, 22);
            this.nameLabel2.TabIndex = 4;
            this.nameLabel2.TabStop = false;
            // 
            // nameLabel3
            // 
            this.nameLabel3.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel3.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel3.EvenAlignment = true;
            this.nameLabel3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel3.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel3.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel3.Location = new System.Drawing.Point(8, 72);
            this.nameLabel3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel3.Name = "nameLabel3";
            this.nameLabel3.Size = new System.Drawing.Size(148, 22);
            this.nameLabel3.TabIndex = 6;
            this.nameLabel3.TabStop = false;
            // 
            // countTextBox3
            // 
            this.countTextBox3.BackColor = System.Drawing.Color.White;
            this.countTextBox3.Location = new System.Drawing.Point(156, 72);
            this.countTextBox3.Name = "countTextBox3";
            this.countTextBox3.ReadOnly = true;
            this.countTextBox3.Size = new System.Drawing.Size(100, 22);
            this.countTextBox3.TabIndex = 7;
            this.countTextBox3.TabStop = false;
            this.countTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel6
            // 
            this.nameLabel6.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel6.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel6.EvenAlignment = true;
            this.nameLabel6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel6.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel6.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel6.Location = new System.Drawing.Point(8, 138);
            this.nameLabel6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel6.Name = "nameLabel6";
            this.nameLabel6.Size = new System.Drawing.Size(148, 22);
            this.nameLabel6.TabIndex = 12;
            this.nameLabel6.TabStop = false;
            // 
            // countTextBox6
            // 
            this.countTextBox6.BackColor = System.Drawing.Color.White;
            this.countTextBox6.Location = new System.Drawing.Point(156, 138);
            this.countTextBox6.Name = "countTextBox6";
            this.countTextBox6.ReadOnly = true;
            this.countTextBox6.Size = new System.Drawing.Size(100, 22);
            this.countTextBox6.TabIndex = 13;
            this.countTextBox6.TabStop = false;
            this.countTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel5
            // 
            this.nameLabel5.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel5.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel5.EvenAlignment = true;
            this.nameLabel5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel5.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel5.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel5.Location = new System.Drawing.Point(8, 116);
            this.nameLabel5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel5.Name = "nameLabel5";
            this.nameLabel5.Size = new System.Drawing.Size(148, 22);
            this.nameLabel5.TabIndex = 10;
            this.nameLabel5.TabStop = false;
            // 
            // countTextBox5
            // 
            this.countTextBox5.BackColor = System.Drawing.Color.White;
            this.countTextBox5.Location = new System.Drawing.Point(156, 116);
            this.countTextBox5.Name = "countTextBox5";
            this.countTextBox5.ReadOnly = true;
            this.countTextBox5.Size = new System.Drawing.Size(100, 22);
            this.countTextBox5.TabIndex = 11;
            this.countTextBox5.TabStop = false;
            this.countTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel4
            // 
            this.nameLabel4.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel4.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel4.EvenAlignment = true;
            this.nameLabel4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel4.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel4.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel4.Location = new System.Drawing.Point(8, 94);
            this.nameLabel4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel4.Name = "nameLabel4";
            this.nameLabel4.Size = new System.Drawing.Size(148, 22);
            this.nameLabel4.TabIndex = 8;
            this.nameLabel4.TabStop = false;
            // 
            // countTextBox4
            // 
            this.countTextBox4.BackColor = System.Drawing.Color.White;
            this.countTextBox4.Location = new System.Drawing.Point(156, 94);
            this.countTextBox4.Name = "countTextBox4";
            this.countTextBox4.ReadOnly = true;
            this.countTextBox4.Size = new System.Drawing.Size(100, 22);
            this.countTextBox4.TabIndex = 9;
            this.countTextBox4.TabStop = false;
            this.countTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel9
            // 
            this.nameLabel9.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel9.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel9.EvenAlignment = true;
            this.nameLabel9.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel9.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel9.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel9.Location = new System.Drawing.Point(8, 204);
            this.nameLabel9.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel9.Name = "nameLabel9";
            this.nameLabel9.Size = new System.Drawing.Size(148, 22);
            this.nameLabel9.TabIndex = 18;
            this.nameLabel9.TabStop = false;
            // 
            // countTextBox9
            // 
            this.countTextBox9.BackColor = System.Drawing.Color.White;
            this.countTextBox9.Location = new System.Drawing.Point(156, 204);
            this.countTextBox9.Name = "countTextBox9";
            this.countTextBox9.ReadOnly = true;
            this.countTextBox9.Size = new System.Drawing.Size(100, 22);
            this.countTextBox9.TabIndex = 19;
            this.countTextBox9.TabStop = false;
            this.countTextBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel8
            // 
            this.nameLabel8.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel8.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel8.EvenAlignment = true;
            this.nameLabel8.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel8.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel8.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel8.Location = new System.Drawing.Point(8, 182);
            this.nameLabel8.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel8.Name = "nameLabel8";
            this.nameLabel8.Size = new System.Drawing.Size(148, 22);
            this.nameLabel8.TabIndex = 16;
            this.nameLabel8.TabStop = false;
            // 
            // countTextBox8
            // 
            this.countTextBox8.BackColor = System.Drawing.Color.White;
            this.countTextBox8.Location = new System.Drawing.Point(156, 182);
            this.countTextBox8.Name = "countTextBox8";
            this.countTextBox8.ReadOnly = true;
            this.countTextBox8.Size = new System.Drawing.Size(100, 22);
            this.countTextBox8.TabIndex = 17;
            this.countTextBox8.TabStop = false;
            this.countTextBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel7
            // 
            this.nameLabel7.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel7.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel7.EvenAlignment = true;
            this.nameLabel7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel7.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel7.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel7.Location = new System.Drawing.Point(8, 160);
            this.nameLabel7.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel7.Name = "nameLabel7";
            this.nameLabel7.Size = new System.Drawing.Size(148, 22);
            this.nameLabel7.TabIndex = 14;
            this.nameLabel7.TabStop = false;
            // 
            // countTextBox7
            // 
            this.countTextBox7.BackColor = System.Drawing.Color.White;
            this.countTextBox7.Location = new System.Drawing.Point(156, 160);
            this.countTextBox7.Name = "countTextBox7";
            this.countTextBox7.ReadOnly = true;
            this.countTextBox7.Size = new System.Drawing.Size(100, 22);
            this.countTextBox7.TabIndex = 15;
            this.countTextBox7.TabStop = false;
            this.countTextBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel12
            // 
            this.nameLabel12.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel12.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel12.EvenAlignment = true;
            this.nameLabel12.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel12.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel12.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel12.Location = new System.Drawing.Point(8, 270);
            this.nameLabel12.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel12.Name = "nameLabel12";
            this.nameLabel12.Size = new System.Drawing.Size(148, 22);
            this.nameLabel12.TabIndex = 24;
            this.nameLabel12.TabStop = false;
            // 
            // countTextBox12
            // 
            this.countTextBox12.BackColor = System.Drawing.Color.White;
            this.countTextBox12.Location = new System.Drawing.Point(156, 270);
            this.countTextBox12.Name = "countTextBox12";
            this.countTextBox12.ReadOnly = true;
            this.countTextBox12.Size = new System.Drawing.Size(100, 22);
            this.countTextBox12.TabIndex = 25;
            this.countTextBox12.TabStop = false;
            this.countTextBox12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel11
            // 
            this.nameLabel11.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel11.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel11.EvenAlignment = true;
            this.nameLabel11.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel11.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel11.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel11.Location = new System.Drawing.Point(8, 248);
            this.nameLabel11.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel11.Name = "nameLabel11";
            this.nameLabel11.Size = new System.Drawing.Size(148, 22);
            this.nameLabel11.TabIndex = 22;
            this.nameLabel11.TabStop = false;
            // 
            // countTextBox11
            // 
            this.countTextBox11.BackColor = System.Drawing.Color.White;
            this.countTextBox11.Location = new System.Drawing.Point(156, 248);
            this.countTextBox11.Name = "countTextBox11";
            this.countTextBox11.ReadOnly = true;
            this.countTextBox11.Size = new System.Drawing.Size(100, 22);
            this.countTextBox11.TabIndex = 23;
            this.countTextBox11.TabStop = false;
            this.countTextBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel10
            // 
            this.nameLabel10.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel10.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel10.EvenAlignment = true;
            this.nameLabel10.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel10.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel10.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel10.Location = new System.Drawing.Point(8, 226);
            this.nameLabel10.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel10.Name = "nameLabel10";
            this.nameLabel10.Size = new System.Drawing.Size(148, 22);
            this.nameLabel10.TabIndex = 20;
            this.nameLabel10.TabStop = false;
            // 
            // countTextBox10
            // 
            this.countTextBox10.BackColor = System.Drawing.Color.White;
            this.countTextBox10.Location = new System.Drawing.Point(156, 226);
            this.countTextBox10.Name = "countTextBox10";
            this.countTextBox10.ReadOnly = true;
            this.countTextBox10.Size = new System.Drawing.Size(100, 22);
            this.countTextBox10.TabIndex = 21;
            this.countTextBox10.TabStop = false;
            this.countTextBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel14
            // 
            this.nameLabel14.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel14.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel14.EvenAlignment = true;
            this.nameLabel14.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel14.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel14.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel14.Location = new System.Drawing.Point(8, 314);
            this.nameLabel14.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel14.Name = "nameLabel14";
            this.nameLabel14.Size = new System.Drawing.Size(148, 22);
            this.nameLabel14.TabIndex = 28;
            this.nameLabel14.TabStop = false;
            // 
            // countTextBox14
            // 
            this.countTextBox14.BackColor = System.Drawing.Color.White;
            this.countTextBox14.Location = new System.Drawing.Point(156, 314);
            this.countTextBox14.Name = "countTextBox14";
            this.countTextBox14.ReadOnly = true;
            this.countTextBox14.Size = new System.Drawing.Size(100, 22);
            this.countTextBox14.TabIndex = 29;
            this.countTextBox14.TabStop = false;
            this.countTextBox14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nameLabel13
            // 
            this.nameLabel13.Alignment = System.Drawing.StringAlignment.Center;
            this.nameLabel13.BackColor = System.Drawing.Color.LightBlue;
            this.nameLabel13.EvenAlignment = true;
            this.nameLabel13.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel13.FrameStyle = FenviVan.DrawFrameStyle.ThreeDPanel;
            this.nameLabel13.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nameLabel13.Location = new System.Drawing.Point(8, 292);
            this.nameLabel13.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.nameLabel13.Name = "nameLabel13";
            this.nameLabel13.Size = new System.Drawing.Size(148, 22);
            this.nameLabel13.TabIndex = 26;
            this.nameLabel13.TabStop = false;
            // 
            // countTextBox13
            // 
            this.countTextBox13.BackColor = System.Drawing.Color.White;
            this.countTextBox13.Location = new System.Drawing.Point(156, 292);
            this.countTextBox13.Name = "countTextBox13";
            this.countTextBox13.ReadOnly = true;
            this.countTextBox13.Size = new System.Drawing.Size(100, 22);
            this.countTextBox13.TabIndex = 27;
            this.countTextBox13.TabStop = false;
            this.countTextBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(96, 343);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 28);
            this.closeButton.TabIndex = 30;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // DatabaseInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 376);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.nameLabel14);
            this.Controls.Add(this.countTextBox14);
            this.Controls.Add(this.nameLabel13);
            this.Controls.Add(this.countTextBox13);
            this.Controls.Add(this.nameLabel12);
            this.Controls.Add(this.countTextBox12);
            this.Controls.Add(this.nameLabel11);
            this.Controls.Add(this.countTextBox11);
            this.Controls.Add(this.nameLabel10);
            this.Controls.Add(this.countTextBox10);
            this.Controls.Add(this.nameLabel9);
            this.Controls.Add(this.countTextBox9);
            this.Controls.Add(this.nameLabel8);
            this.Controls.Add(this.countTextBox8);
            this.Controls.Add(this.nameLabel7);
            this.Controls.Add(this.countTextBox7);
            this.Controls.Add(this.nameLabel6);
            this.Controls.Add(this.countTextBox6);
            this.Controls.Add(this.nameLabel5);
            this.Controls.Add(this.countTextBox5);
            this.Controls.Add(this.nameLabel4);
            this.Controls.Add(this.countTextBox4);
            this.Controls.Add(this.nameLabel3);
            this.Controls.Add(this.countTextBox3);
            this.Controls.Add(this.nameLabel2);
            this.Controls.Add(this.countTextBox2);
            this.Controls.Add(this.nameLabel1);
            this.Controls.Add(this.countTextBox1);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.nameLabel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseInfoDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データベース情報";
            this.Load += new System.EventHandler(this.DatabaseInfoDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

		/// <summary>
		/// Runs one count query per table on the UI thread.
		/// </summary>
		private void DatabaseInfoDialog_Load(object sender, EventArgs e)
		{
			// テーブル名
			string[] tableName = { "System", "Account", "Kubun", "Bank", "Branch", "Torisaki", "Siten"
								 , "Hassosaki", "Syohin", "Tokusyo", "Combine", "Jhczan", "Kikan", "Hanbai" };
			// テーブル名別名
			string[] tableNameDisplay = { "システム管理", "利用者", "区分", "銀行", "銀行支店", "取引先", "取引先支店"
										, "発送先", "商品", "取引先別商品", "組合せ商品", "受発注残高", "請求期間", "取引データ" };
			// 別名 LABEL 配列
			FenviVan.ThreeDLabel[] labelName = { nameLabel1, nameLabel2, nameLabel3, nameLabel4, nameLabel5
									  , nameLabel6, nameLabel7, nameLabel8, nameLabel9, nameLabel10
									  , nameLabel11, nameLabel12, nameLabel13, nameLabel14 };
			// 件数 TEXTBOX 配列
			TextBox[] textBox = { countTextBox1, countTextBox2, countTextBox3, countTextBox4, countTextBox5
								, countTextBox6, countTextBox7, countTextBox8, countTextBox9, countTextBox10
								, countTextBox11, countTextBox12, countTextBox13, countTextBox14 };


			// The bound comes from tableName, so the other three arrays need at least as many
			// entries, or indexing throws IndexOutOfRangeException.
			for (int loop = 0; loop < tableName.Length; loop++)
			{
				int recordCount = FenviVan.MdoTable.GetSelRecordCount("select * from " + tableName[loop]);
				labelName[loop].Text = tableNameDisplay[loop];
				// The pattern groups thousands with the current culture's separator and keeps one
				// digit, so 0 shows as "0" and 1234567 as "1,234,567".
				textBox[loop].Text = recordCount.ToString("###,###,##0");
			}
		}
	}
}
