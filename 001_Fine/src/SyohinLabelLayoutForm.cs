/*
 * Form for editing a label layout with the ReportFormEdit designer. The constructor loads the
 * named layout file if one exists, registers the variables a layout can use, chooses which editor
 * settings are offered and binds the editor to reportForm. The save button writes reportForm to
 * the file for the entered name and closes the form with OK, after which the caller reads the
 * trimmed name from LayoutName.
 */
using System;

using System.IO;

using System.Drawing;

using System.Windows.Forms;

using MapleReport;

using FenviVan;



namespace Fine

{

    public class SyohinLabelLayoutForm : Form

    {

        /// <summary>
        /// The name the form was opened with; saving under this same name overwrites the file
        /// without asking.
        /// </summary>
        private string layoutName;



        private System.ComponentModel.IContainer components;

        private ReportFormEdit reportFormEdit;

        private Panel bottomPanel;

        private Label layoutNameLabel;

        private Button saveButton;

        private TextBox layoutNameTextBox;

        private ReportForm reportForm;



        public string LayoutName { get {  return layoutNameTextBox.Text.Trim(); } }



        public SyohinLabelLayoutForm(string layoutName)

        {

            InitializeComponent();



            this.layoutName = layoutName;

            // Setting the text raises TextChanged when it differs from the initial empty text,
            // which enables the save button; an empty name leaves the button disabled, as
            // InitializeComponent sets it.
            layoutNameTextBox.Text = layoutName;



            string fileName = MyApplication.GetFormFileFullName(layoutName, false);

            // An empty name or a missing file starts a blank layout through Clear.
            if (layoutName != string.Empty && File.Exists(fileName))

            {

                reportForm.Load(fileName);

            }

            else

            {

                reportForm.Clear();

            }

            PrepareReportForm();



            reportFormEdit.ColorSetting = false;

            reportFormEdit.TestSetting = false;

            reportFormEdit.PieceSetting = true;

            reportFormEdit.DetailSetting = false;

            reportFormEdit.CopySetting = false;

            reportForm.ImageFolder = UserSetting.ApplicationFolder;

            reportFormEdit.SetForm(reportForm);

        }



        private void layoutNameTextBox_TextChanged(object sender, EventArgs e)

        {

            saveButton.Enabled = layoutNameTextBox.Text.Trim() != string.Empty;

        }



        private void saveButton_Click(object sender, EventArgs e)

        {

            string fileName = MyApplication.GetFormFileFullName(layoutNameTextBox.Text.Trim(), false);

            // The overwrite prompt appears only when the name has been changed to one whose file
            // already exists; answering No keeps the form open.
            if (layoutNameTextBox.Text.Trim() != layoutName && File.Exists(fileName))

            {

                if (ApplicationMessage.ConfirmExecution("このレイアウトは既に存在します。上書きしますか？", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            }

            try

            {

                // The folder is created if it does not exist. Any failure to create it or to save
                // shows the exception message and returns without setting DialogResult, so the
                // form stays open.
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                reportForm.Save(fileName);

            }

            catch (Exception ex)

            {

                ApplicationMessage.ShowErrorMessage(ex.Message);

                return;

            }

            DialogResult = DialogResult.OK;

            Close();

        }



        private void PrepareReportForm()

        {

            // The existing variables are cleared first, so the form ends up with only the set
            // below. Company values are taken from MyApplication.SystemRec; a zip code of 1234567
            // shows as "123-4567" and 0 as an empty string. Variables are registered at the
            // subdocument, piece and detail levels.
            reportForm.ClearValiables();

            reportForm.AddSubdocVariable("総頁数", "", 0);

            reportForm.AddSubdocVariable("総明細数", "", 0);

            reportForm.AddSubdocVariable("自社名", "", MyApplication.SystemRec.syamei);

            reportForm.AddSubdocVariable("自社郵便番号", "", MyApplication.SystemRec.zipcod == 0 ? "" : MyApplication.SystemRec.zipcod.ToString("000-0000"));

            reportForm.AddSubdocVariable("自社住所１", "", MyApplication.SystemRec.adres1);

            reportForm.AddSubdocVariable("自社住所２", "", MyApplication.SystemRec.adres2);

            reportForm.AddSubdocVariable("自社電話番号", "", MyApplication.SystemRec.teleno);

            reportForm.AddSubdocVariable("自社ＦＡＸ番号", "", MyApplication.SystemRec.faxno);

            reportForm.AddSubdocVariable("自社Ｅメールアドレス", "", MyApplication.SystemRec.email);

            reportForm.AddSubdocVariable("商品コード", "", "商品コード");

            reportForm.AddSubdocVariable("商品副コード１", "", "商品副コード１");

            reportForm.AddSubdocVariable("商品副コード２", "", "商品副コード２");

            reportForm.AddSubdocVariable("商品名", "", "商品名");

            reportForm.AddSubdocVariable("規格", "", "規格");

            reportForm.AddSubdocVariable("色", "", "色");

            reportForm.AddSubdocVariable("単位", "", "単位");

            reportForm.AddSubdocVariable("商品区分コード１", "", 555);

            reportForm.AddSubdocVariable("商品区分名１", "", "商品区分名");

            reportForm.AddSubdocVariable("商品区分コード２", "", 555);

            reportForm.AddSubdocVariable("商品区分名２", "", "商品区分名");

            reportForm.AddSubdocVariable("税抜単価", "", 12345);

            reportForm.AddSubdocVariable("税込単価", "", 34567);

            reportForm.AddSubdocVariable("消費税単価", "", 23456);

            reportForm.AddSubdocVariable("売価税抜単価", "", 45678);

            reportForm.AddSubdocVariable("売価税込単価", "", 67890);

            reportForm.AddSubdocVariable("売価消費税単価", "", 56789);

            reportForm.AddPieceVariable("頁番号", "", 0);

            reportForm.AddPieceVariable("部番号", "", 0);

            reportForm.AddDetailVariable("伝票行番号", "", 0);

            reportForm.AddDetailVariable("伝票行位置", "", 0);

        }



        protected override void Dispose(bool disposing)

        {

            // components is the container passed to reportForm's constructor in
            // InitializeComponent.
            if (disposing && (components != null))

            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }



        /// <summary>
        /// The editor fills the form above a panel docked at the bottom, which holds the name box
        /// and a save button anchored to the right that starts disabled.
        /// </summary>
        private void InitializeComponent()

        {

            this.components = new System.ComponentModel.Container();

            this.bottomPanel = new Panel();

            this.layoutNameTextBox = new TextBox();

            this.layoutNameLabel = new Label();

            this.saveButton = new Button();

            this.reportFormEdit = new ReportFormEdit();

            this.reportForm = new ReportForm(this.components);

            this.bottomPanel.SuspendLayout();

            this.SuspendLayout();

            //

            // bottomPanel

            //

            this.bottomPanel.Controls.Add(this.layoutNameTextBox);

            this.bottomPanel.Controls.Add(this.layoutNameLabel);

            this.bottomPanel.Controls.Add(this.saveButton);

            this.bottomPanel.Dock = DockStyle.Bottom;

            this.bottomPanel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));

            this.bottomPanel.Location = new Point(0, 523);

            this.bottomPanel.Name = "bottomPanel";

            this.bottomPanel.Size = new Size(885, 34);

            this.bottomPanel.TabIndex = 1;

            //

            // layoutNameTextBox

            //

            this.layoutNameTextBox.Location = new Point(91, 7);

            this.layoutNameTextBox.Name = "layoutNameTextBox";

            this.layoutNameTextBox.Size = new Size(281, 22);

            this.layoutNameTextBox.TabIndex = 2;

            this.layoutNameTextBox.TextChanged += new EventHandler(this.layoutNameTextBox_TextChanged);

            //

            // layoutNameLabel

            //

            this.layoutNameLabel.AutoSize = true;

            this.layoutNameLabel.Location = new Point(8, 10);

            this.layoutNameLabel.Name = "layoutNameLabel";

            this.layoutNameLabel.Size = new Size(77, 15);

            this.layoutNameLabel.TabIndex = 1;

            this.layoutNameLabel.Text = "レイアウト名";

            //

            // saveButton

            //

            this.saveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            this.saveButton.Enabled = false;

            this.saveButton.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));

            this.saveButton.Location = new Point(807, 3);

            this.saveButton.Name = "saveButton";

            this.saveButton.Size = new Size(70, 28);

            this.saveButton.TabIndex = 0;

            this.saveButton.Text = "保存";

            this.saveButton.UseVisualStyleBackColor = true;

            this.saveButton.Click += new EventHandler(this.saveButton_Click);

            //

            // reportFormEdit

            //

            this.reportFormEdit.Dock = DockStyle.Fill;

            this.reportFormEdit.Location = new Point(0, 0);

            this.reportFormEdit.Name = "reportFormEdit";

            this.reportFormEdit.Size = new Size(885, 523);

            this.reportFormEdit.TabIndex = 0;

            //

            // reportForm

            //

            this.reportForm.AllowStartPiece = false;

            this.reportForm.HorizontalDetailCount = 0;

            this.reportForm.HorizontalPieceCount = 1;

            this.reportForm.ImageFolder = "";

            this.reportForm.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);

            this.reportForm.VerticalDetailCount = 6;

            this.reportForm.VerticalPieceCount = 1;

            //

            // SyohinLabelLayoutForm

            //

            this.AutoScaleDimensions = new SizeF(6F, 12F);

            this.AutoScaleMode = AutoScaleMode.Font;

            this.ClientSize = new Size(885, 557);

            this.Controls.Add(this.reportFormEdit);

            this.Controls.Add(this.bottomPanel);

            this.ForeColor = Color.Blue;

            this.MaximizeBox = false;

            this.MinimizeBox = false;

            this.Name = "LabelLayoutForm";

            this.ShowInTaskbar = false;

            this.Text = "ラベルレイアウト編集";

            this.bottomPanel.ResumeLayout(false);

            this.bottomPanel.PerformLayout();

            this.ResumeLayout(false);

        }

    }

}
