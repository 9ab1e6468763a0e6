/*
 * A settings pane for a begin and end range of codes, stored per tskkbn in
 * MyApplication.Conditions.bgnstn and endstn. If no tskcod is passed in, the user can choose one
 * by typing it or through TorisakiForm. Otherwise that row is hidden and the other controls move
 * up. Each range box shows its looked-up name when focus leaves it or a dialog returns, and a zero
 * shows the fromFirst or toLast text instead. SetValues loads the stored pair and runs both Leave
 * handlers, and SaveValues writes the pair back.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Printing;
using FenviVan;



namespace Fine
{
public class ConditionPaneSiten : ConditionPane
{
    /// <summary>
    /// Index into the per-kind arrays in Conditions and CompanySetting.tcdime, and the kind passed
    /// to every lookup and dialog.
    /// </summary>
    private byte tskkbn;
    /// <summary>
    /// Limits the range lookups and dialogs. It starts from the constructor argument, and a null
    /// argument becomes empty; it is later replaced by whatever is typed or picked.
    /// </summary>
    private string tskcod = "";
    /// <summary>
    /// True only when no code was given, which turns on the editable code row.
    /// </summary>
    private bool selectTorisaki;
    private TorisakiMst torisakiMst = new TorisakiMst();
    private SitenMst sitenMst = new SitenMst();

    public ConditionPaneSiten(byte tskkbn, string tskcod)
    {
        InitializeComponent();

        this.tskkbn = tskkbn;
        this.tskcod = tskcod == null ? "" : tskcod;
        this.selectTorisaki = this.tskcod == string.Empty;

        // The IME mode of the code box depends on the kind and replaces the Off value set by the
        // designer.
        tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];

        //取引先を指定できるように変更
        if(selectTorisaki)
        {   
            torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);
        }
        else
        {
            torisakiLabel.Visible = false;
            tskcodTextBox.Visible = false;
            tsknamTextBox.Visible = false;
            torisakiButton.Visible = false;

            // Each visible control moves up by one label height (23). For example, sitenLabel goes
            // from Y 23 to 0, so Height becomes its Bottom, 46.
            for(int i=0; i<Controls.Count; i++)
            {
                if(Controls[i].Visible)
                    Controls[i].Location = new Point(Controls[i].Location.X, Controls[i].Location.Y - torisakiLabel.Height);
            }

            Height = sitenLabel.Bottom;
        }
    }


    protected override void SetValues()
    {
        bgnstnTextBox.Value = MyApplication.Conditions.bgnstn[tskkbn];
        endstnTextBox.Value = MyApplication.Conditions.endstn[tskkbn];
        // Setting Value does not raise Leave, so both handlers are called directly to fill the
        // name boxes for the loaded codes.
        bgnstnTextBox_Leave(null, EventArgs.Empty);
        endstnTextBox_Leave(null, EventArgs.Empty);
    }



    public override void SaveValues()
    {
        // At most four unsigned digits, so the short cast holds every value.
        MyApplication.Conditions.bgnstn[tskkbn] = (short)bgnstnTextBox.Value;
        MyApplication.Conditions.endstn[tskkbn] = (short)endstnTextBox.Value;
    }



    private void torisakiTextBox_Leave(object sender, EventArgs e)
    {
        // Trimmed text becomes the code for later range lookups and dialogs, and an empty box
        // leaves it empty.
        tskcod = tskcodTextBox.Text.Trim();

        tsknamTextBox.Text = torisakiMst.GetName(tskkbn, tskcod);
    }



    private void torisakiButton_Click(object sender, EventArgs e)
    {
        var dialog = new TorisakiForm(tskkbn, true);
        if(dialog.ShowDialog() == DialogResult.OK)
        {
            tskcodTextBox.Text = dialog.SelectedRecord.tskcod;
            tsknamTextBox.Text = dialog.SelectedRecord.tsknam;
            // Moves focus forward, wrapping within the pane, after the dialog fills both boxes.
            SelectNextControl(ActiveControl, true, true, true, true);

            tskcod = tskcodTextBox.Text;
        }
    }



    private void bgnstnTextBox_Leave(object sender, EventArgs e)
    {
        short stncod = (short)bgnstnTextBox.Value;

        // Zero marks an open start and shows fromFirst rather than running a lookup.
        if(stncod == 0)
        {
            bgnstnNameTextBox.Text = fromFirst;
        }
        else
        {
            bgnstnNameTextBox.Text = sitenMst.GetName(tskkbn, tskcod, stncod);
        }
    }



    /// <summary>
    /// Also runs on a double-click in bgnstnTextBox. The chosen record sets both the code and the
    /// name, with no lookup.
    /// </summary>
    private void bgnstnButton_Click(object sender, EventArgs e)
    {
        var dialog = new SitenSelectDialog(tskkbn, tskcod);
        if(dialog.ShowDialog() == DialogResult.OK)
        {
            bgnstnTextBox.Value = dialog.SelectedRecord.stncod;
            bgnstnNameTextBox.Text = dialog.SelectedRecord.stnnam;
            SelectNextControl(ActiveControl, true, true, true, true);
        }
    }



    private void endstnTextBox_Leave(object sender, EventArgs e)
    {
        short stncod = (short)endstnTextBox.Value;

        // Zero marks an open end and shows toLast.
        if(stncod == 0)
        {
            endstnNameTextBox.Text = toLast;
        }
        else
        {
            endstnNameTextBox.Text = sitenMst.GetName(tskkbn, tskcod, stncod);
        }
    }



    /// <summary>
    /// Also runs on a double-click in endstnTextBox, using the same dialog as the start field.
    /// </summary>
    private void endstnButton_Click(object sender, EventArgs e)
    {
        var dialog = new SitenSelectDialog(tskkbn, tskcod);
        if(dialog.ShowDialog() == DialogResult.OK)
        {
            endstnTextBox.Value = dialog.SelectedRecord.stncod;
            endstnNameTextBox.Text = dialog.SelectedRecord.stnnam;
            SelectNextControl(ActiveControl, true, true, true, true);
        }
    }



    #region Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if(disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tsknamTextBox = new FenviVan.MultiByteTextBox();
        this.tskcodTextBox = new FenviVan.MultiByteTextBox();
        this.torisakiButton = new System.Windows.Forms.Button();
        this.endstnTextBox = new FenviVan.NumericTextBox();
        this.bgnstnTextBox = new FenviVan.NumericTextBox();
        this.endstnLabel = new ThreeDLabel();
        this.bgnstnLabel = new ThreeDLabel();
        this.sitenLabel = new ThreeDLabel();
        this.bgnstnNameTextBox = new FenviVan.MultiByteTextBox();
        this.endstnNameTextBox = new FenviVan.MultiByteTextBox();
        this.bgnstnButton = new System.Windows.Forms.Button();
        this.endstnButton = new System.Windows.Forms.Button();
        this.torisakiLabel = new ThreeDLabel();
        this.SuspendLayout();
        // 
        // tsknamTextBox
        // 
        this.tsknamTextBox.Location = new System.Drawing.Point(204, 0);
        this.tsknamTextBox.Name = "tsknamTextBox";
        this.tsknamTextBox.ReadOnly = true;
        this.tsknamTextBox.Size = new System.Drawing.Size(328, 22);
        this.tsknamTextBox.TabIndex = 2;
        this.tsknamTextBox.TabStop = false;
        // 
        // tskcodTextBox
        // 
        this.tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.tskcodTextBox.Location = new System.Drawing.Point(134, 0);
        this.tskcodTextBox.MaxLength = 8;
        this.tskcodTextBox.Name = "tskcodTextBox";
        this.tskcodTextBox.Size = new System.Drawing.Size(70, 22);
        this.tskcodTextBox.TabIndex = 1;
        this.tskcodTextBox.DoubleClick += new System.EventHandler(this.torisakiButton_Click);
        this.tskcodTextBox.Leave += new System.EventHandler(this.torisakiTextBox_Leave);
        // 
        // torisakiButton
        // 
        this.torisakiButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.torisakiButton.Location = new System.Drawing.Point(532, 0);
        this.torisakiButton.Name = "torisakiButton";
        this.torisakiButton.Size = new System.Drawing.Size(22, 22);
        this.torisakiButton.TabIndex = 3;
        this.torisakiButton.TabStop = false;
        this.torisakiButton.Text = "...";
        this.torisakiButton.UseVisualStyleBackColor = true;
        this.torisakiButton.Click += new System.EventHandler(this.torisakiButton_Click);
        // 
        // endstnTextBox
        // 
        this.endstnTextBox.Format = "####";
        this.endstnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.endstnTextBox.Location = new System.Drawing.Point(134, 46);
        this.endstnTextBox.MaxLength = 4;
        this.endstnTextBox.Name = "endstnTextBox";
        this.endstnTextBox.Sign = false;
        this.endstnTextBox.Size = new System.Drawing.Size(44, 22);
        this.endstnTextBox.TabIndex = 10;
        this.endstnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.endstnTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.endstnTextBox.DoubleClick += new System.EventHandler(this.endstnButton_Click);
        this.endstnTextBox.Leave += new System.EventHandler(this.endstnTextBox_Leave);
        // 
        // bgnstnTextBox
        // 
        this.bgnstnTextBox.Format = "####";
        this.bgnstnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.bgnstnTextBox.Location = new System.Drawing.Point(134, 23);
        this.bgnstnTextBox.MaxLength = 4;
        this.bgnstnTextBox.Name = "bgnstnTextBox";
        this.bgnstnTextBox.Sign = false;
        this.bgnstnTextBox.Size = new System.Drawing.Size(44, 22);
        this.bgnstnTextBox.TabIndex = 6;
        this.bgnstnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.bgnstnTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.bgnstnTextBox.DoubleClick += new System.EventHandler(this.bgnstnButton_Click);
        this.bgnstnTextBox.Leave += new System.EventHandler(this.bgnstnTextBox_Leave);
        // 
        // endstnLabel
        // 
        this.endstnLabel.Alignment = System.Drawing.StringAlignment.Center;
        this.endstnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
        this.endstnLabel.EvenAlignment = true;
        this.endstnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.endstnLabel.FrameStyle = FenviVan.DrawFrameStyle.Recess;
        this.endstnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
        this.endstnLabel.Location = new System.Drawing.Point(88, 46);
        this.endstnLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
        this.endstnLabel.Name = "endstnLabel";
        this.endstnLabel.Size = new System.Drawing.Size(46, 23);
        this.endstnLabel.TabIndex = 9;
        this.endstnLabel.TabStop = false;
        this.endstnLabel.Text = "終了";
        // 
        // bgnstnLabel
        // 
        this.bgnstnLabel.Alignment = System.Drawing.StringAlignment.Center;
        this.bgnstnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
        this.bgnstnLabel.EvenAlignment = true;
        this.bgnstnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.bgnstnLabel.FrameStyle = FenviVan.DrawFrameStyle.Recess;
        this.bgnstnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
        this.bgnstnLabel.Location = new System.Drawing.Point(88, 23);
        this.bgnstnLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
        this.bgnstnLabel.Name = "bgnstnLabel";
        this.bgnstnLabel.Size = new System.Drawing.Size(46, 23);
        this.bgnstnLabel.TabIndex = 5;
        this.bgnstnLabel.TabStop = false;
        this.bgnstnLabel.Text = "開始";
        // 
        // sitenLabel
        // 
        this.sitenLabel.Alignment = System.Drawing.StringAlignment.Center;
        this.sitenLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
        this.sitenLabel.EvenAlignment = true;
        this.sitenLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.sitenLabel.FrameStyle = FenviVan.DrawFrameStyle.Recess;
        this.sitenLabel.LineAlignment = System.Drawing.StringAlignment.Center;
        this.sitenLabel.Location = new System.Drawing.Point(0, 23);
        this.sitenLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
        this.sitenLabel.Name = "sitenLabel";
        this.sitenLabel.Size = new System.Drawing.Size(88, 46);
        this.sitenLabel.TabIndex = 4;
        this.sitenLabel.TabStop = false;
        this.sitenLabel.Text = "支店/の範囲";
        // 
        // bgnstnNameTextBox
        // 
        this.bgnstnNameTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.bgnstnNameTextBox.Location = new System.Drawing.Point(178, 23);
        this.bgnstnNameTextBox.Name = "bgnstnNameTextBox";
        this.bgnstnNameTextBox.ReadOnly = true;
        this.bgnstnNameTextBox.Size = new System.Drawing.Size(167, 22);
        this.bgnstnNameTextBox.TabIndex = 7;
        this.bgnstnNameTextBox.TabStop = false;
        // 
        // endstnNameTextBox
        // 
        this.endstnNameTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.endstnNameTextBox.Location = new System.Drawing.Point(178, 46);
        this.endstnNameTextBox.Name = "endstnNameTextBox";
        this.endstnNameTextBox.ReadOnly = true;
        this.endstnNameTextBox.Size = new System.Drawing.Size(167, 22);
        this.endstnNameTextBox.TabIndex = 11;
        this.endstnNameTextBox.TabStop = false;
        // 
        // bgnstnButton
        // 
        this.bgnstnButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.bgnstnButton.Location = new System.Drawing.Point(345, 23);
        this.bgnstnButton.Name = "bgnstnButton";
        this.bgnstnButton.Size = new System.Drawing.Size(22, 22);
        this.bgnstnButton.TabIndex = 8;
        this.bgnstnButton.TabStop = false;
        this.bgnstnButton.Text = "...";
        this.bgnstnButton.UseVisualStyleBackColor = true;
        this.bgnstnButton.Click += new System.EventHandler(this.bgnstnButton_Click);
        // 
        // endstnButton
        // 
        this.endstnButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.endstnButton.Location = new System.Drawing.Point(345, 46);
        this.endstnButton.Name = "endstnButton";
        this.endstnButton.Size = new System.Drawing.Size(22, 22);
        this.endstnButton.TabIndex = 12;
        this.endstnButton.TabStop = false;
        this.endstnButton.Text = "...";
        this.endstnButton.UseVisualStyleBackColor = true;
        this.endstnButton.Click += new System.EventHandler(this.endstnButton_Click);
        // 
        // torisakiLabel
        // 
        this.torisakiLabel.Alignment = System.Drawing.StringAlignment.Center;
        this.torisakiLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
        this.torisakiLabel.EvenAlignment = true;
        this.torisakiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.torisakiLabel.FrameStyle = FenviVan.DrawFrameStyle.Recess;
        this.torisakiLabel.LineAlignment = System.Drawing.StringAlignment.Center;
        this.torisakiLabel.Location = new System.Drawing.Point(0, 0);
        this.torisakiLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
        this.torisakiLabel.Name = "torisakiLabel";
        this.torisakiLabel.Size = new System.Drawing.Size(134, 23);
        this.torisakiLabel.TabIndex = 0;
        this.torisakiLabel.TabStop = false;
        this.torisakiLabel.Text = "取引先";
        // 
        // ConditionPaneSiten
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.endstnTextBox);
        this.Controls.Add(this.bgnstnTextBox);
        this.Controls.Add(this.endstnLabel);
        this.Controls.Add(this.bgnstnLabel);
        this.Controls.Add(this.sitenLabel);
        this.Controls.Add(this.bgnstnNameTextBox);
        this.Controls.Add(this.endstnNameTextBox);
        this.Controls.Add(this.bgnstnButton);
        this.Controls.Add(this.endstnButton);
        this.Controls.Add(this.torisakiLabel);
        this.Controls.Add(this.tsknamTextBox);
        this.Controls.Add(this.tskcodTextBox);
        this.Controls.Add(this.torisakiButton);
        this.Name = "ConditionPaneSiten";
        this.Size = new System.Drawing.Size(554, 69);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    private System.ComponentModel.IContainer components;
    private FenviVan.MultiByteTextBox tsknamTextBox;
    private FenviVan.MultiByteTextBox tskcodTextBox;

    private System.Windows.Forms.Button torisakiButton;
    private FenviVan.NumericTextBox endstnTextBox;
    private FenviVan.NumericTextBox bgnstnTextBox;
    private ThreeDLabel endstnLabel;
    private ThreeDLabel bgnstnLabel;
    private ThreeDLabel sitenLabel;
    private FenviVan.MultiByteTextBox bgnstnNameTextBox;
    private FenviVan.MultiByteTextBox endstnNameTextBox;
    private System.Windows.Forms.Button bgnstnButton;
    private System.Windows.Forms.Button endstnButton;
    private ThreeDLabel torisakiLabel;
    #endregion
}

}
