/*
 * A settings pane with one numeric field for MyApplication.Conditions.niban. SetValues copies the
 * stored value into the box, and SaveValues writes the edited value back.
 */
using System.Windows.Forms;





namespace Fine
{
public class ConditionPaneNiban : ConditionPane
{
    public ConditionPaneNiban()
    {
        InitializeComponent();
    }



    protected override void SetValues()
    {
        // Assigning Value only fills the box. Nothing is stored until SaveValues runs.
        nibanTextBox.Value = MyApplication.Conditions.niban;
    }



    public override void SaveValues()
    {
        // The cast to short does not overflow: with MaxLength 4 and Sign false, the box holds at
        // most 9999.
        MyApplication.Conditions.niban = (short)nibanTextBox.Value;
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
        this.nibanTextBox = new FenviVan.NumericTextBox();
        this.nibanLabel = new FenviVan.ThreeDLabel();
        this.SuspendLayout();
        // 
        // nibanTextBox
        // 
        this.nibanTextBox.Format = "####";
        this.nibanTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.nibanTextBox.Location = new System.Drawing.Point(134, 1);
        this.nibanTextBox.MaxLength = 4;
        this.nibanTextBox.Name = "nibanTextBox";
        this.nibanTextBox.Sign = false;
        this.nibanTextBox.Size = new System.Drawing.Size(44, 22);
        this.nibanTextBox.TabIndex = 6;
        this.nibanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.nibanTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
        // 
        // nibanLabel
        // 
        this.nibanLabel.Alignment = System.Drawing.StringAlignment.Center;
        this.nibanLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
        this.nibanLabel.EvenAlignment = true;
        this.nibanLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.nibanLabel.FrameStyle = FenviVan.DrawFrameStyle.Recess;
        this.nibanLabel.LineAlignment = System.Drawing.StringAlignment.Center;
        this.nibanLabel.Location = new System.Drawing.Point(0, 0);
        this.nibanLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
        this.nibanLabel.Name = "nibanLabel";
        this.nibanLabel.Size = new System.Drawing.Size(134, 23);
        this.nibanLabel.TabIndex = 0;
        this.nibanLabel.TabStop = false;
        this.nibanLabel.Text = "開始荷番";
        // 
        // ConditionPaneNiban
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.nibanTextBox);
        this.Controls.Add(this.nibanLabel);
        this.Name = "ConditionPaneNiban";
        this.Size = new System.Drawing.Size(178, 23);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    private System.ComponentModel.IContainer components;
    private FenviVan.NumericTextBox nibanTextBox;

    private FenviVan.ThreeDLabel nibanLabel;
    #endregion
}

}
