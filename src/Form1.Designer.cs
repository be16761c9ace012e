namespace DupliDelete
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem scanMenu;
        private System.Windows.Forms.ToolStripMenuItem scanMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scanOptionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkMenu;
        private System.Windows.Forms.ToolStripMenuItem checkByRegularExpressionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pinnedMenu;
        private System.Windows.Forms.ToolStripMenuItem pinCurrentFoldersMenuItem;
        private System.Windows.Forms.ToolStripSeparator pinnedSeparator;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private IndeterminableTreeview folderTree;
        private System.Windows.Forms.Label scanFoldersLabel;
        private System.Windows.Forms.ListBox scanFoldersListBox;
        private System.Windows.Forms.Button removeFolderButton;
        private DuplicateListView.DuplicateListView duplicateListView;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel duplicateCountLabel;
        private System.Windows.Forms.ToolStripStatusLabel setCountLabel;
        private System.Windows.Forms.ToolStripStatusLabel wastedSpaceLabel;
        private System.Windows.Forms.ToolStripStatusLabel durationLabel;
        private System.Windows.Forms.ToolStripStatusLabel checkedLabel;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.scanMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.scanMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.checkByRegularExpressionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pinnedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pinCurrentFoldersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pinnedSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.folderTree = new DupliDelete.IndeterminableTreeview();
            this.scanFoldersLabel = new System.Windows.Forms.Label();
            this.scanFoldersListBox = new System.Windows.Forms.ListBox();
            this.removeFolderButton = new System.Windows.Forms.Button();
            this.duplicateListView = new DupliDelete.DuplicateListView.DuplicateListView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.duplicateCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.setCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.wastedSpaceLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.durationLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.checkedLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanMenu,
            this.checkMenu,
            this.pinnedMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // scanMenu
            // 
            this.scanMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanMenuItem,
            this.scanOptionsMenuItem});
            this.scanMenu.Name = "scanMenu";
            this.scanMenu.Text = "&Scan";
            // 
            // scanMenuItem
            // 
            this.scanMenuItem.Name = "scanMenuItem";
            this.scanMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.scanMenuItem.Text = "&Scan";
            this.scanMenuItem.Click += new System.EventHandler(this.scanMenuItem_Click);
            // 
            // scanOptionsMenuItem
            // 
            this.scanOptionsMenuItem.Name = "scanOptionsMenuItem";
            this.scanOptionsMenuItem.Text = "Scan &Options...";
            this.scanOptionsMenuItem.Click += new System.EventHandler(this.scanOptionsMenuItem_Click);
            // 
            // checkMenu
            // 
            this.checkMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkByRegularExpressionMenuItem});
            this.checkMenu.Name = "checkMenu";
            this.checkMenu.Text = "&Check";
            // 
            // checkByRegularExpressionMenuItem
            // 
            this.checkByRegularExpressionMenuItem.Name = "checkByRegularExpressionMenuItem";
            this.checkByRegularExpressionMenuItem.Text = "Check by &regular expression...";
            this.checkByRegularExpressionMenuItem.Click += new System.EventHandler(this.checkByRegularExpressionMenuItem_Click);
            // 
            // pinnedMenu
            // 
            this.pinnedMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pinCurrentFoldersMenuItem,
            this.pinnedSeparator});
            this.pinnedMenu.Name = "pinnedMenu";
            this.pinnedMenu.Text = "&Pinned";
            // 
            // pinCurrentFoldersMenuItem
            // 
            this.pinCurrentFoldersMenuItem.Name = "pinCurrentFoldersMenuItem";
            this.pinCurrentFoldersMenuItem.Text = "&Pin current folders...";
            this.pinCurrentFoldersMenuItem.Click += new System.EventHandler(this.pinCurrentFoldersMenuItem_Click);
            // 
            // pinnedSeparator
            // 
            this.pinnedSeparator.Name = "pinnedSeparator";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.duplicateListView);
            this.splitContainer1.Size = new System.Drawing.Size(984, 516);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.folderTree);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.scanFoldersListBox);
            this.splitContainer2.Panel2.Controls.Add(this.removeFolderButton);
            this.splitContainer2.Panel2.Controls.Add(this.scanFoldersLabel);
            this.splitContainer2.Size = new System.Drawing.Size(280, 516);
            this.splitContainer2.SplitterDistance = 330;
            this.splitContainer2.TabIndex = 0;
            // 
            // folderTree
            // 
            this.folderTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderTree.HideSelection = false;
            this.folderTree.Location = new System.Drawing.Point(0, 0);
            this.folderTree.Name = "folderTree";
            this.folderTree.Size = new System.Drawing.Size(280, 330);
            this.folderTree.TabIndex = 0;
            this.folderTree.NodeAddClicked += new DupliDelete.IndeterminableTreeview.NodeAddClickedDelegate(this.folderTree_NodeAddClicked);
            this.folderTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.folderTree_BeforeExpand);
            // 
            // scanFoldersLabel
            // 
            this.scanFoldersLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.scanFoldersLabel.Location = new System.Drawing.Point(0, 0);
            this.scanFoldersLabel.Name = "scanFoldersLabel";
            this.scanFoldersLabel.Size = new System.Drawing.Size(280, 18);
            this.scanFoldersLabel.TabIndex = 0;
            this.scanFoldersLabel.Text = "Folders to scan:";
            // 
            // scanFoldersListBox
            // 
            this.scanFoldersListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scanFoldersListBox.FormattingEnabled = true;
            this.scanFoldersListBox.IntegralHeight = false;
            this.scanFoldersListBox.Location = new System.Drawing.Point(0, 18);
            this.scanFoldersListBox.Name = "scanFoldersListBox";
            this.scanFoldersListBox.Size = new System.Drawing.Size(280, 136);
            this.scanFoldersListBox.TabIndex = 1;
            // 
            // removeFolderButton
            // 
            this.removeFolderButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.removeFolderButton.Location = new System.Drawing.Point(0, 154);
            this.removeFolderButton.Name = "removeFolderButton";
            this.removeFolderButton.Size = new System.Drawing.Size(280, 28);
            this.removeFolderButton.TabIndex = 2;
            this.removeFolderButton.Text = "&Remove selected folder";
            this.removeFolderButton.UseVisualStyleBackColor = true;
            this.removeFolderButton.Click += new System.EventHandler(this.removeFolderButton_Click);
            // 
            // duplicateListView
            // 
            this.duplicateListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.duplicateListView.Location = new System.Drawing.Point(0, 0);
            this.duplicateListView.Name = "duplicateListView";
            this.duplicateListView.Size = new System.Drawing.Size(700, 516);
            this.duplicateListView.TabIndex = 0;
            this.duplicateListView.CheckedChanged += new System.EventHandler(this.duplicateListView_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.duplicateCountLabel,
            this.setCountLabel,
            this.wastedSpaceLabel,
            this.durationLabel,
            this.checkedLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 540);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(984, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // duplicateCountLabel
            // 
            this.duplicateCountLabel.Name = "duplicateCountLabel";
            // 
            // setCountLabel
            // 
            this.setCountLabel.Name = "setCountLabel";
            // 
            // wastedSpaceLabel
            // 
            this.wastedSpaceLabel.Name = "wastedSpaceLabel";
            // 
            // durationLabel
            // 
            this.durationLabel.Name = "durationLabel";
            // 
            // checkedLabel
            // 
            this.checkedLabel.Name = "checkedLabel";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DupliDelete";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
