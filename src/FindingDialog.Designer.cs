namespace DupliDelete
{
    partial class FindingDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public int SecondsElapsed = 0;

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


        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.ProgressBar overallPhaseProgress;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label phaseLabel;
        private System.Windows.Forms.ProgressBar phaseProgress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label foldersFoundLabel;
        private System.Windows.Forms.Label filesFoundLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label duplicatesFoundLabel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ProgressBar fileScanProgress;
        private System.Windows.Forms.Label fileScanLabel;
        private System.Windows.Forms.Button cancelButton;
        public System.Windows.Forms.Timer statusTimer;
        public System.Windows.Forms.Timer progress_timer;
        private System.Windows.Forms.Label timeElapsedLabel;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label spaceWastedLabel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer quitListener;



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label100 = new System.Windows.Forms.Label();
            this.overallPhaseProgress = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.phaseLabel = new System.Windows.Forms.Label();
            this.phaseProgress = new System.Windows.Forms.ProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.foldersFoundLabel = new System.Windows.Forms.Label();
            this.filesFoundLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.duplicatesFoundLabel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.fileScanProgress = new System.Windows.Forms.ProgressBar();
            this.fileScanLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.statusTimer = new System.Windows.Forms.Timer(this.components);
            this.progress_timer = new System.Windows.Forms.Timer(this.components);
            this.timeElapsedLabel = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.spaceWastedLabel = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.quitListener = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label100
            // 
            this.label100.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label100.ForeColor = System.Drawing.Color.Navy;
            this.label100.Location = new System.Drawing.Point(12, 9);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(486, 52);
            this.label100.TabIndex = 0;
            this.label100.Text = "Duplicate Commander is searching for duplicate files on your PC. This may take se" +
                "veral minutes.";
            // 
            // overallPhaseProgress
            // 
            this.overallPhaseProgress.Location = new System.Drawing.Point(16, 64);
            this.overallPhaseProgress.Name = "overallPhaseProgress";
            this.overallPhaseProgress.Size = new System.Drawing.Size(482, 31);
            this.overallPhaseProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.overallPhaseProgress.TabIndex = 1;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.Location = new System.Drawing.Point(13, 106);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(119, 15);
            this.statusLabel.TabIndex = 2;
            this.statusLabel.Text = "Caching folders...";
            // 
            // phaseLabel
            // 
            this.phaseLabel.AutoSize = true;
            this.phaseLabel.Location = new System.Drawing.Point(431, 108);
            this.phaseLabel.Name = "phaseLabel";
            this.phaseLabel.Size = new System.Drawing.Size(67, 13);
            this.phaseLabel.TabIndex = 3;
            this.phaseLabel.Text = "Phase 1 of 3";
            // 
            // phaseProgress
            // 
            this.phaseProgress.Location = new System.Drawing.Point(16, 206);
            this.phaseProgress.Name = "phaseProgress";
            this.phaseProgress.Size = new System.Drawing.Size(482, 31);
            this.phaseProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.phaseProgress.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Folders found:";
            // 
            // foldersFoundLabel
            // 
            this.foldersFoundLabel.AutoSize = true;
            this.foldersFoundLabel.Location = new System.Drawing.Point(108, 130);
            this.foldersFoundLabel.Name = "foldersFoundLabel";
            this.foldersFoundLabel.Size = new System.Drawing.Size(13, 13);
            this.foldersFoundLabel.TabIndex = 7;
            this.foldersFoundLabel.Text = "0";
            // 
            // filesFoundLabel
            // 
            this.filesFoundLabel.AutoSize = true;
            this.filesFoundLabel.Location = new System.Drawing.Point(108, 149);
            this.filesFoundLabel.Name = "filesFoundLabel";
            this.filesFoundLabel.Size = new System.Drawing.Size(13, 13);
            this.filesFoundLabel.TabIndex = 9;
            this.filesFoundLabel.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 149);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Files found:";
            // 
            // duplicatesFoundLabel
            // 
            this.duplicatesFoundLabel.AutoSize = true;
            this.duplicatesFoundLabel.Location = new System.Drawing.Point(108, 168);
            this.duplicatesFoundLabel.Name = "duplicatesFoundLabel";
            this.duplicatesFoundLabel.Size = new System.Drawing.Size(13, 13);
            this.duplicatesFoundLabel.TabIndex = 11;
            this.duplicatesFoundLabel.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 168);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Duplicates found:";
            // 
            // fileScanProgress
            // 
            this.fileScanProgress.Location = new System.Drawing.Point(16, 244);
            this.fileScanProgress.Name = "fileScanProgress";
            this.fileScanProgress.Size = new System.Drawing.Size(482, 31);
            this.fileScanProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.fileScanProgress.TabIndex = 12;
            this.fileScanProgress.Visible = false;
            // 
            // fileScanLabel
            // 
            this.fileScanLabel.Location = new System.Drawing.Point(14, 282);
            this.fileScanLabel.Name = "fileScanLabel";
            this.fileScanLabel.Size = new System.Drawing.Size(351, 35);
            this.fileScanLabel.TabIndex = 13;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(371, 287);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(127, 33);
            this.cancelButton.TabIndex = 14;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // statusTimer
            // 
            this.statusTimer.Interval = 1000;
            this.statusTimer.Tick += new System.EventHandler(this.statusTimer_Tick);
            // 
            // progress_timer
            // 
            this.progress_timer.Interval = 500;
            this.progress_timer.Tick += new System.EventHandler(this.progress_timer_Tick);
            // 
            // timeElapsedLabel
            // 
            this.timeElapsedLabel.AutoSize = true;
            this.timeElapsedLabel.Location = new System.Drawing.Point(298, 130);
            this.timeElapsedLabel.Name = "timeElapsedLabel";
            this.timeElapsedLabel.Size = new System.Drawing.Size(34, 13);
            this.timeElapsedLabel.TabIndex = 18;
            this.timeElapsedLabel.Text = "00:00";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(204, 130);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 13);
            this.label20.TabIndex = 17;
            this.label20.Text = "Time Elapsed:";
            // 
            // spaceWastedLabel
            // 
            this.spaceWastedLabel.AutoSize = true;
            this.spaceWastedLabel.Location = new System.Drawing.Point(298, 149);
            this.spaceWastedLabel.Name = "spaceWastedLabel";
            this.spaceWastedLabel.Size = new System.Drawing.Size(30, 13);
            this.spaceWastedLabel.TabIndex = 20;
            this.spaceWastedLabel.Text = "0 KB";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(204, 149);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(81, 13);
            this.label14.TabIndex = 19;
            this.label14.Text = "Space Wasted:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 190);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 21;
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // quitListener
            // 
            this.quitListener.Enabled = true;
            this.quitListener.Interval = 20;
            this.quitListener.Tick += new System.EventHandler(this.quit_listener_Tick);
            // 
            // FindingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 325);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.spaceWastedLabel);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.timeElapsedLabel);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.fileScanLabel);
            this.Controls.Add(this.fileScanProgress);
            this.Controls.Add(this.duplicatesFoundLabel);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.filesFoundLabel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.foldersFoundLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.phaseProgress);
            this.Controls.Add(this.phaseLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.overallPhaseProgress);
            this.Controls.Add(this.label100);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FindingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Searching for duplicates...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindingDialog_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Finding_FormClosed);
            this.Load += new System.EventHandler(this.FindingDialog_Load);
            this.Shown += new System.EventHandler(this.FindingDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
