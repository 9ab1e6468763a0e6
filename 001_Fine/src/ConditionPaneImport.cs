/*
 * Shows, lets the user pick, and stores one import file path kept in the option string of the
 * record that TorisakiMst returns for tskkbn and tskcod. SetValues loads that record, parses its
 * optstr into a TorisakiOption and shows importFile1 when datatKind is 0, otherwise importFile2.
 * The "..." button replaces the read-only text with the file chosen in a dialog. SaveValues copies
 * the text back into the same option slot, rebuilds optstr and updates the record, so it depends
 * on SetValues having created torisakiOption first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
  /// <summary>
  /// ConditionPaneImport の概要の説明です。
  /// </summary>
  public class ConditionPaneImport : Fine.ConditionPane
  {
    /// <summary>
    /// A value of 0 selects importFile1 and any other value selects importFile2, in both SetValues
    /// and SaveValues.
    /// </summary>
    private int datatKind;
    private byte tskkbn;
    private string tskcod;
    TorisakiMst torisakimst = new TorisakiMst();
    /// <summary>
    /// Filled by GetRecord in SetValues and handed back to UpdateRecord in SaveValues with only
    /// optstr replaced.
    /// </summary>
    TORISAKIREC torisakiRec = new TORISAKIREC();
    TorisakiOption torisakiOption;
    /// <summary>
    /// Returns the path currently shown, which can differ from the stored one until SaveValues
    /// runs.
    /// </summary>
    public string SelectedFile { get { return this.importFileTextBox.Text.Trim(); } }
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox importFileGroupBox;
    private System.Windows.Forms.Button importFileButton;
    private System.Windows.Forms.TextBox importFileTextBox;


    public ConditionPaneImport(byte tskkbn, string tskcod, int kind)
    {
      // この呼び出しは Windows.Forms フォーム デザイナで必要です。
      InitializeComponent();
      this.tskkbn = tskkbn;
      this.tskcod = tskcod;
      this.datatKind = kind;
    }

    protected override void SetValues()
    {
      this.torisakimst.GetRecord(this.torisakiRec, tskkbn, tskcod);
      this.torisakiOption = new TorisakiOption(this.torisakiRec.optstr);
      this.importFileTextBox.Text = (this.datatKind == 0) ? this.torisakiOption.importFile1:this.torisakiOption.importFile2;
    }

    public override void SaveValues()
    {
      if (this.torisakiRec.tskcod == string.Empty) { return; } // 既存コード以外の場合は無視する。
      string impfil = this.importFileTextBox.Text.Trim();
      if (this.datatKind == 0)
      {
        // Returning here when the path is unchanged skips the database update.
        if (impfil == this.torisakiOption.importFile1) { return; }
        this.torisakiOption.importFile1 = impfil;
      }
      else
      {
        if (impfil == this.torisakiOption.importFile2) { return; }
        this.torisakiOption.importFile2 = impfil;
      }
      this.torisakiRec.optstr = this.torisakiOption.ToString();
      this.torisakimst.UpdateRecord(this.torisakiRec);
    }

    private void importFileButton_Click(object sender, System.EventArgs e)
    {
      OpenFileDialog ofd = new OpenFileDialog();
      // テキストボックスに表示されているファイルが選択された状態にしておく
      ofd.FileName = this.importFileTextBox.Text.Trim();

      // 初期ディレクトリは "C:\" とする
      ofd.InitialDirectory = "C:\\";
      //[ファイルの種類] ボックスの文字列を設定する
      ofd.Filter = "テキストファイル(*.txt)|*.txt|CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
      //[ファイルの種類] ボックスの初期選択文字列
      ofd.FilterIndex = 1;
      //タイトル
      ofd.Title = "読込先のファイルを選択してください";

      // On cancel the text box keeps its old path; because the box is ReadOnly, this dialog is the
      // pane's only way for the user to change it.
      if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        this.importFileTextBox.Text = ofd.FileName;
      }
    }

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード 
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.importFileGroupBox = new System.Windows.Forms.GroupBox();
      this.importFileButton = new System.Windows.Forms.Button();
      this.importFileTextBox = new System.Windows.Forms.TextBox();
      this.importFileGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // importFileGroupBox
      // 
      this.importFileGroupBox.Controls.Add(this.importFileButton);
      this.importFileGroupBox.Controls.Add(this.importFileTextBox);
      this.importFileGroupBox.Location = new System.Drawing.Point(0, 6);
      this.importFileGroupBox.Name = "importFileGroupBox";
      this.importFileGroupBox.Size = new System.Drawing.Size(482, 49);
      this.importFileGroupBox.TabIndex = 4;
      this.importFileGroupBox.TabStop = false;
      this.importFileGroupBox.Text = "入力ファイル名";
      // 
      // importFileButton
      // 
      this.importFileButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.importFileButton.Location = new System.Drawing.Point(450, 21);
      this.importFileButton.Name = "importFileButton";
      this.importFileButton.Size = new System.Drawing.Size(22, 22);
      this.importFileButton.TabIndex = 8;
      this.importFileButton.TabStop = false;
      this.importFileButton.Text = "...";
      this.importFileButton.UseVisualStyleBackColor = true;
      this.importFileButton.Click += new System.EventHandler(this.importFileButton_Click);
      // 
      // importFileTextBox
      // 
      this.importFileTextBox.Location = new System.Drawing.Point(8, 21);
      this.importFileTextBox.Name = "importFileTextBox";
      this.importFileTextBox.ReadOnly = true;
      this.importFileTextBox.Size = new System.Drawing.Size(442, 22);
      this.importFileTextBox.TabIndex = 0;
      this.importFileTextBox.TabStop = false;
      // 
      // ConditionPaneImport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.importFileGroupBox);
      this.Name = "ConditionPaneImport";
      this.Size = new System.Drawing.Size(482, 55);
      this.importFileGroupBox.ResumeLayout(false);
      this.importFileGroupBox.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

  }
}
