/*
 * Lists the files in a folder that match a pattern. Each entry shows the name without its
 * extension but keeps the full path. The user picks one entry, or deletes one from disk and from
 * the list through the right-click menu. The select button and double-click share one handler,
 * which returns OK only when an item is selected.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Fine
{
	public class FileSelectDialog : Form
	{
		private System.ComponentModel.IContainer components;
		private Button cancelButton;
		private Button selectButton;
		private ListBox listBox;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem deleteMenuItem;

		public FileSelectDialog(string title, string folderName, string pattern, bool canDelete)
		{
			InitializeComponent();

			this.Text = title;
			// Directory.GetFiles throws if the folder does not exist.
			foreach (string t_fileName in Directory.GetFiles(folderName, pattern))
			{
                this.listBox.Items.Add(new ListItem(t_fileName, Path.GetFileNameWithoutExtension(t_fileName)));
			}
			this.listBox.ContextMenuStrip = this.contextMenuStrip;
		}

		public string SelectedFileName
		{
			// Returns the displayed name without extension, not the full path; with nothing
			// selected SelectedItem is null and this throws.
			get { return this.listBox.SelectedItem.ToString(); }
		}

		private void selectButton_Click(object sender, EventArgs e)
		{
			if (this.listBox.SelectedIndex == -1)
			{
				// None keeps the dialog open when nothing is selected (the button has no result of its own:
				// under Mono that closed the dialog even after None). Double-click uses this handler too.
				this.DialogResult = DialogResult.None;
			}
			else
			{
				this.DialogResult = DialogResult.OK;
			}
		}

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
			if (this.listBox.SelectedIndex == -1)
			{
				// Cancelling suppresses the menu when nothing is selected, so Delete never runs
				// without an item.
				e.Cancel = true;
			}
        }

        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
			if (this.listBox.SelectedIndex != -1)
			{
				// The file is deleted before the entry is removed, so if File.Delete throws the
				// list still shows it.
				File.Delete(((ListItem)this.listBox.SelectedItem).FileName);
				this.listBox.Items.RemoveAt(this.listBox.SelectedIndex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cancelButton = new Button();
			this.selectButton = new Button();
			this.listBox = new ListBox();
			this.contextMenuStrip = new ContextMenuStrip(this.components);
			this.deleteMenuItem = new ToolStripMenuItem();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(177, 187);
			this.cancelButton.Margin = new Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 28);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.selectButton.Location = new System.Drawing.Point(97, 187);
			this.selectButton.Margin = new Padding(4);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new System.Drawing.Size(72, 28);
			this.selectButton.TabIndex = 6;
			this.selectButton.Text = "選択";
			this.selectButton.UseVisualStyleBackColor = true;
			this.selectButton.Click += new EventHandler(this.selectButton_Click);
			this.listBox.Dock = DockStyle.Top;
			this.listBox.FormattingEnabled = true;
			this.listBox.ItemHeight = 15;
			this.listBox.Location = new System.Drawing.Point(0, 0);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(346, 184);
			this.listBox.TabIndex = 8;
			this.listBox.DoubleClick += new EventHandler(this.selectButton_Click);
			this.contextMenuStrip.Items.AddRange(new ToolStripItem[] { this.deleteMenuItem });
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(153, 48);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			this.deleteMenuItem.Name = "deleteMenuItem";
			this.deleteMenuItem.Size = new System.Drawing.Size(152, 22);
			this.deleteMenuItem.Text = "削除";
			this.deleteMenuItem.Click += new EventHandler(this.deleteMenuItem_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(346, 218);
			this.Controls.Add(this.listBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.selectButton);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Margin = new Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileSelectDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "FileSelectDialog";
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Pairs a full path with its display name; the ListBox shows ToString, which is the
		/// display name.
		/// </summary>
		private class ListItem
		{
			private string fileName;
			private string nodeName;

			public string FileName
			{
				get { return this.fileName; }
			}

			public string NodeName
			{
				get { return this.nodeName; }
			}

			public override string ToString()
			{
				return this.nodeName;
			}

			public ListItem(string fileName, string nodeName)
			{
				this.fileName = fileName;
				this.nodeName = nodeName;
			}
		}
   }
}
