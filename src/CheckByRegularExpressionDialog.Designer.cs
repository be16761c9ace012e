using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DupliDelete
{
    public class CheckByRegularExpressionDialog : Form
    {
        private GroupBox groupBox1;
        private System.Windows.Forms.TextBox expressionBox;
        private Label expressionLabel;
        private ComboBox matchCombo;
        private Label matchLabel;
        private CheckBox persistenCheckCheckbox;
        private CheckBox checkOneCheckbox;
        private Button okButton;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.expressionBox = new System.Windows.Forms.TextBox();
            this.expressionLabel = new System.Windows.Forms.Label();
            this.matchCombo = new System.Windows.Forms.ComboBox();
            this.matchLabel = new System.Windows.Forms.Label();
            this.persistenCheckCheckbox = new System.Windows.Forms.CheckBox();
            this.checkOneCheckbox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.expressionBox);
            this.groupBox1.Controls.Add(this.expressionLabel);
            this.groupBox1.Controls.Add(this.matchCombo);
            this.groupBox1.Controls.Add(this.matchLabel);
            this.groupBox1.Location = new System.Drawing.Point(11, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(265, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // expressionBox
            // 
            this.expressionBox.Location = new System.Drawing.Point(74, 48);
            this.expressionBox.Name = "expressionBox";
            this.expressionBox.Size = new System.Drawing.Size(181, 20);
            this.expressionBox.TabIndex = 3;
            // 
            // expressionLabel
            // 
            this.expressionLabel.AutoSize = true;
            this.expressionLabel.Location = new System.Drawing.Point(6, 51);
            this.expressionLabel.Name = "expressionLabel";
            this.expressionLabel.Size = new System.Drawing.Size(61, 13);
            this.expressionLabel.TabIndex = 2;
            this.expressionLabel.Text = "Expression:";
            // 
            // matchCombo
            // 
            this.matchCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.matchCombo.FormattingEnabled = true;
            this.matchCombo.Items.AddRange(new object[] {
            "Full Path",
            "Filename",
            "Extension",
            "Filename and Extension"});
            this.matchCombo.Location = new System.Drawing.Point(74, 13);
            this.matchCombo.Name = "matchCombo";
            this.matchCombo.Size = new System.Drawing.Size(135, 21);
            this.matchCombo.TabIndex = 1;
            // 
            // matchLabel
            // 
            this.matchLabel.AutoSize = true;
            this.matchLabel.Location = new System.Drawing.Point(6, 16);
            this.matchLabel.Name = "matchLabel";
            this.matchLabel.Size = new System.Drawing.Size(40, 13);
            this.matchLabel.TabIndex = 0;
            this.matchLabel.Text = "Match:";
            // 
            // persistenCheckCheckbox
            // 
            this.persistenCheckCheckbox.AutoSize = true;
            this.persistenCheckCheckbox.Location = new System.Drawing.Point(11, 95);
            this.persistenCheckCheckbox.Name = "persistenCheckCheckbox";
            this.persistenCheckCheckbox.Size = new System.Drawing.Size(142, 17);
            this.persistenCheckCheckbox.TabIndex = 1;
            this.persistenCheckCheckbox.Text = "Enable Persistent Check";
            this.persistenCheckCheckbox.UseVisualStyleBackColor = true;
            // 
            // checkOneCheckbox
            // 
            this.checkOneCheckbox.AutoSize = true;
            this.checkOneCheckbox.Location = new System.Drawing.Point(11, 118);
            this.checkOneCheckbox.Name = "checkOneCheckbox";
            this.checkOneCheckbox.Size = new System.Drawing.Size(163, 17);
            this.checkOneCheckbox.TabIndex = 2;
            this.checkOneCheckbox.Text = "Check one file of each group";
            this.checkOneCheckbox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(180, 102);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(96, 27);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // CheckByRegularExpressionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 141);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.checkOneCheckbox);
            this.Controls.Add(this.persistenCheckCheckbox);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckByRegularExpressionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Check by regular expression...";
            this.Load += new System.EventHandler(this.CheckByRegularExpression_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates a new instance of CheckByRegularExpressionDialog.
        /// </summary>
        public CheckByRegularExpressionDialog()
        {
            InitializeComponent();
            GlobalBuffers.folders_ok_clicked = false;
        }

        /// <summary>
        /// Handles the Click event of the okButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            Regex r = null;

            try
            {
                r = new Regex(expressionBox.Text);
            }
            catch
            {
                MessageBox.Show("There is a problem with your expression. Please try again.", "Duplicate Commander",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            GlobalBuffers.folders_ok_clicked = true;

            GlobalBuffers.CheckByRegExpressionData = new CheckByRegExpressionData();

            GlobalBuffers.CheckByRegExpressionData.CheckOnlyOne = checkOneCheckbox.Checked;
            GlobalBuffers.CheckByRegExpressionData.PersistentCheck = persistenCheckCheckbox.Checked;
            GlobalBuffers.CheckByRegExpressionData.Expression = expressionBox.Text;

            if (matchCombo.SelectedIndex == 0)
                GlobalBuffers.CheckByRegExpressionData.SpecifiedPathPart = CheckByRegExpressionData.PathPart.All;
            else if (matchCombo.SelectedIndex == 1)
                GlobalBuffers.CheckByRegExpressionData.SpecifiedPathPart = CheckByRegExpressionData.PathPart.Filename;
            else if (matchCombo.SelectedIndex == 2)
                GlobalBuffers.CheckByRegExpressionData.SpecifiedPathPart = CheckByRegExpressionData.PathPart.Extension;
            else if (matchCombo.SelectedIndex == 3)
                GlobalBuffers.CheckByRegExpressionData.SpecifiedPathPart = CheckByRegExpressionData.PathPart.FilenameAndExtension;

            this.Close();
        }

        /// <summary>
        /// Handles the Load event of the CheckByRegularExpression control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void CheckByRegularExpression_Load(object sender, EventArgs e)
        {
            matchCombo.SelectedIndex = 0;
        }
    }
}
