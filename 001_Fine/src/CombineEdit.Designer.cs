using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using FenviVan;

namespace Fine
{
    partial class CombineEdit
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.saveMasterCheckBox = new System.Windows.Forms.CheckBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.fixkbnCheckBox = new System.Windows.Forms.CheckBox();
            this.meisaiGrid = new FenviVan.HyperGrid();
            this.insertLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bottomPanel.SuspendLayout();
            this.editMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bottomPanel.Controls.Add(this.saveMasterCheckBox);
            this.bottomPanel.Controls.Add(this.saveButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.fixkbnCheckBox);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 354);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(636, 30);
            this.bottomPanel.TabIndex = 1;
            // 
            // saveMasterCheckBox
            // 
            this.saveMasterCheckBox.AutoSize = true;
            this.saveMasterCheckBox.Location = new System.Drawing.Point(8, 6);
            this.saveMasterCheckBox.Name = "saveMasterCheckBox";
            this.saveMasterCheckBox.Size = new System.Drawing.Size(197, 19);
            this.saveMasterCheckBox.TabIndex = 1;
            this.saveMasterCheckBox.Text = "組合せ商品マスタに登録する";
            this.saveMasterCheckBox.UseVisualStyleBackColor = true;
            this.saveMasterCheckBox.CheckedChanged += new System.EventHandler(this.saveMasterCheckBox_CheckedChanged);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.saveButton.Location = new System.Drawing.Point(467, 1);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(78, 28);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "登録";
            this.saveButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(551, 1);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 28);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "閉じる";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // fixkbnCheckBox
            // 
            this.fixkbnCheckBox.AutoSize = true;
            this.fixkbnCheckBox.Location = new System.Drawing.Point(211, 6);
            this.fixkbnCheckBox.Name = "fixkbnCheckBox";
            this.fixkbnCheckBox.Size = new System.Drawing.Size(212, 19);
            this.fixkbnCheckBox.TabIndex = 0;
            this.fixkbnCheckBox.Text = "売上伝票で組合せを変更可能";
            this.fixkbnCheckBox.UseVisualStyleBackColor = true;
            // 
            // meisaiGrid
            // 
            this.meisaiGrid.BackColor = System.Drawing.SystemColors.Control;
            this.meisaiGrid.DataPos = new System.Drawing.Point(0, 0);
            this.meisaiGrid.DataSize = new System.Drawing.Size(100, 100);
            this.meisaiGrid.DataUnitHeight = 15;
            this.meisaiGrid.DataUnitWidth = 100;
            this.meisaiGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meisaiGrid.FooterHeight = 0;
            this.meisaiGrid.HeaderHeight = 20;
            this.meisaiGrid.Location = new System.Drawing.Point(0, 0);
            this.meisaiGrid.Name = "meisaiGrid";
            this.meisaiGrid.NameWidth = 200;
            this.meisaiGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.meisaiGrid.SelectedColumnIndex = -1;
            this.meisaiGrid.SelectedColumnRecord = null;
            this.meisaiGrid.SelectedRowIndex = -1;
            this.meisaiGrid.SelectedRowRecord = null;
            this.meisaiGrid.Size = new System.Drawing.Size(636, 354);
            this.meisaiGrid.TabIndex = 0;
            this.meisaiGrid.Text = "hyperGrid1";
            this.meisaiGrid.CellValueNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValueNeeded);
            this.meisaiGrid.CellFunctionKeyDown += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellFunctionKeyDown);
            this.meisaiGrid.CellValidating += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValidating);
            this.meisaiGrid.CellValueChanged += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValueChanged);
            this.meisaiGrid.CellClick += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellClick);
            this.meisaiGrid.CellEntering += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellEntering);
            this.meisaiGrid.NewRowNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_NewRowNeeded);
            // 
            // insertLineMenuItem
            // 
            this.insertLineMenuItem.Name = "insertLineMenuItem";
            this.insertLineMenuItem.Size = new System.Drawing.Size(112, 22);
            this.insertLineMenuItem.Text = "行挿入";
            this.insertLineMenuItem.Click += new System.EventHandler(this.insertLineMenuItem_Click);
            // 
            // deleteLineMenuItem
            // 
            this.deleteLineMenuItem.Name = "deleteLineMenuItem";
            this.deleteLineMenuItem.Size = new System.Drawing.Size(112, 22);
            this.deleteLineMenuItem.Text = "行削除";
            this.deleteLineMenuItem.Click += new System.EventHandler(this.deleteLineMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(109, 6);
            // 
            // deleteAllMenuItem
            // 
            this.deleteAllMenuItem.Name = "deleteAllMenuItem";
            this.deleteAllMenuItem.Size = new System.Drawing.Size(112, 22);
            this.deleteAllMenuItem.Text = "全削除";
            this.deleteAllMenuItem.Click += new System.EventHandler(this.deleteAllMenuItem_Click);
            // 
            // editMenu
            // 
            this.editMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertLineMenuItem,
            this.deleteLineMenuItem,
            this.toolStripSeparator1,
            this.deleteAllMenuItem});
            this.editMenu.Name = "meisaiContextMenuStrip";
            this.editMenu.Size = new System.Drawing.Size(113, 76);
            this.editMenu.Opening += new System.ComponentModel.CancelEventHandler(this.editMenu_Opening);
            // 
            // CombineEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.meisaiGrid);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CombineEdit";
            this.Size = new System.Drawing.Size(636, 384);
            this.Load += new System.EventHandler(this.CombineEdit_Load);
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.editMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private HyperGrid meisaiGrid;
        private Panel bottomPanel;
        private CheckBox fixkbnCheckBox;
        private ToolStripMenuItem insertLineMenuItem;
        private ToolStripMenuItem deleteLineMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem deleteAllMenuItem;
        private ContextMenuStrip editMenu;
        private Button saveButton;
        private Button cancelButton;
        private CheckBox saveMasterCheckBox;
    }
}
