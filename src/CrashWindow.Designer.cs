namespace DupliDelete
{
    partial class CrashWindow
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

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.TextBox messageBox;
        private System.Windows.Forms.Label stackTraceLabel;
        private System.Windows.Forms.TextBox stackTraceBox;
        private System.Windows.Forms.Label extendedLabel;
        private System.Windows.Forms.TextBox extendedBox;
        private System.Windows.Forms.Button closeButton;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.messageLabel = new System.Windows.Forms.Label();
            this.messageBox = new System.Windows.Forms.TextBox();
            this.stackTraceLabel = new System.Windows.Forms.Label();
            this.stackTraceBox = new System.Windows.Forms.TextBox();
            this.extendedLabel = new System.Windows.Forms.Label();
            this.extendedBox = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(536, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "An unexpected error has occurred. The details are below.";
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(12, 35);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(53, 13);
            this.messageLabel.TabIndex = 1;
            this.messageLabel.Text = "Message:";
            // 
            // messageBox
            // 
            this.messageBox.Location = new System.Drawing.Point(15, 51);
            this.messageBox.Name = "messageBox";
            this.messageBox.ReadOnly = true;
            this.messageBox.Size = new System.Drawing.Size(533, 20);
            this.messageBox.TabIndex = 2;
            // 
            // stackTraceLabel
            // 
            this.stackTraceLabel.AutoSize = true;
            this.stackTraceLabel.Location = new System.Drawing.Point(12, 80);
            this.stackTraceLabel.Name = "stackTraceLabel";
            this.stackTraceLabel.Size = new System.Drawing.Size(69, 13);
            this.stackTraceLabel.TabIndex = 3;
            this.stackTraceLabel.Text = "Stack trace:";
            // 
            // stackTraceBox
            // 
            this.stackTraceBox.Location = new System.Drawing.Point(15, 96);
            this.stackTraceBox.Multiline = true;
            this.stackTraceBox.Name = "stackTraceBox";
            this.stackTraceBox.ReadOnly = true;
            this.stackTraceBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.stackTraceBox.Size = new System.Drawing.Size(533, 130);
            this.stackTraceBox.TabIndex = 4;
            this.stackTraceBox.WordWrap = false;
            // 
            // extendedLabel
            // 
            this.extendedLabel.AutoSize = true;
            this.extendedLabel.Location = new System.Drawing.Point(12, 235);
            this.extendedLabel.Name = "extendedLabel";
            this.extendedLabel.Size = new System.Drawing.Size(80, 13);
            this.extendedLabel.TabIndex = 5;
            this.extendedLabel.Text = "Extended data:";
            // 
            // extendedBox
            // 
            this.extendedBox.Location = new System.Drawing.Point(15, 251);
            this.extendedBox.Multiline = true;
            this.extendedBox.Name = "extendedBox";
            this.extendedBox.ReadOnly = true;
            this.extendedBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.extendedBox.Size = new System.Drawing.Size(533, 130);
            this.extendedBox.TabIndex = 6;
            this.extendedBox.WordWrap = false;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(421, 390);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(127, 30);
            this.closeButton.TabIndex = 7;
            this.closeButton.Text = "&Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // CrashWindow
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 430);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.extendedBox);
            this.Controls.Add(this.extendedLabel);
            this.Controls.Add(this.stackTraceBox);
            this.Controls.Add(this.stackTraceLabel);
            this.Controls.Add(this.messageBox);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CrashWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Error report";
            this.Load += new System.EventHandler(this.CrashWindow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
