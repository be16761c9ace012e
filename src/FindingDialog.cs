/*
 * Shows the progress of a duplicate search by polling the shared GlobalBuffers.DuplicateFinder
 * state from three WinForms timers rather than receiving events. The status timer updates phase
 * text, counts and elapsed time each second, the progress timer moves the bars every half second,
 * and the quit listener closes the dialog once the finder reports Finished and reveals the main
 * list. Cancel only sets flags on the shared state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DupliDelete
{
	public partial class FindingDialog : System.Windows.Forms.Form
	{
		public FindingDialog()
		{

			InitializeComponent();
		}

		private void FindingDialog_Load(object sender, System.EventArgs e)
		{


			OperatingSystem os = Environment.OSVersion;

			// Only an OS major version above 5 gets the white background; older versions keep the
			// default form color.
			if(os.Version.Major > 5)
			{
				this.BackColor = Color.White;
			}

		}

		private void FindingDialog_Shown(object sender, EventArgs e)
		{

		}

		private void Finding_FormClosed(object sender, FormClosedEventArgs e)
		{

			GlobalBuffers.mainList.Focus();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			PressCancelButton();
		}

		/// <summary>
		/// Both flags are set only after the user answers Yes; No leaves the search state
		/// untouched.
		/// </summary>
		private static void PressCancelButton()
		{
			if (MessageBox.Show("I caught wind that you want to cancel searching. Really?", "Duplicate Commander", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				GlobalBuffers.DuplicateFinder.Canceled = true;
				GlobalBuffers.working = false;
			}
		}

		private void progress_timer_Tick(object sender, System.EventArgs e)
		{

			if (GlobalBuffers.DuplicateFinder.FileChecksumScanInProgress)
			{
				fileScanProgress.Visible = true;
				// The bars keep the default 0 to 100 range, so the progress values must stay in
				// it; a value outside raises ArgumentOutOfRangeException.
				fileScanProgress.Value = (int)GlobalBuffers.DuplicateFinder.FileChecksumProgress;
				fileScanLabel.Visible = true;
				fileScanLabel.Text = GlobalBuffers.DuplicateFinder.FileChecksumObject.Name;
			}

			if(GlobalBuffers.DuplicateFinder.Status == DuplicateFinder.ProgressStatusMode.IdentifyingDuplicates || GlobalBuffers.DuplicateFinder.Status == DuplicateFinder.ProgressStatusMode.CachingFiles)
			{
				phaseProgress.Value = GlobalBuffers.DuplicateFinder.Progress;
			}

		}

		private void statusTimer_Tick(object sender, System.EventArgs e)
		{

			if (GlobalBuffers.DuplicateFinder.Status == DuplicateFinder.ProgressStatusMode.CachingFolders)
			{
				this.statusLabel.Text = "Caching folders...";
				this.phaseLabel.Text = "Phase 1 of 3";
				this.foldersFoundLabel.Text = GlobalBuffers.DuplicateFinder.FoundFolders.ToString();
			}

			if (GlobalBuffers.DuplicateFinder.Status == DuplicateFinder.ProgressStatusMode.CachingFiles)
			{
				overallPhaseProgress.Style = ProgressBarStyle.Continuous;
				// The overall bar shows finished phases in thirds: 33 during phase 2, 66 during
				// phase 3.
				overallPhaseProgress.Value = 33;
				this.statusLabel.Text = "Caching files...";
				this.phaseLabel.Text = "Phase 2 of 3";
				this.foldersFoundLabel.Text = GlobalBuffers.DuplicateFinder.FoundFolders.ToString();
				this.filesFoundLabel.Text = GlobalBuffers.DuplicateFinder.FoundFiles.ToString();
			}

			if (GlobalBuffers.DuplicateFinder.Status == DuplicateFinder.ProgressStatusMode.IdentifyingDuplicates)
			{
				overallPhaseProgress.Style = ProgressBarStyle.Continuous;
				overallPhaseProgress.Value = 66;
				this.statusLabel.Text = "Identifying duplicates...";
				this.phaseLabel.Text = "Phase 3 of 3";
				this.foldersFoundLabel.Text = GlobalBuffers.DuplicateFinder.FoundFolders.ToString();
				this.filesFoundLabel.Text = GlobalBuffers.DuplicateFinder.FoundFiles.ToString();
				this.duplicatesFoundLabel.Text = GlobalBuffers.Duplicates.TotalQuantity.ToString();
				this.spaceWastedLabel.Text = DuplicateListView.DuplicateListView.FormatSizeString(GlobalBuffers.Duplicates.TotalSize);
			}

			// Each tick counts as one second because the interval is 1000 ms; 125 ticks give mins
			// 2, secs 5 and the text 02:05.
			SecondsElapsed++;

			int mins = SecondsElapsed / 60;
			int secs = SecondsElapsed - (60 * mins);

			this.timeElapsedLabel.Text = ((mins < 10) ? "0" : "")  + mins.ToString() + ":" + ((secs < 10) ? "0" : "") + secs.ToString();

		}

		private void quit_listener_Tick(object sender, System.EventArgs e)
		{

			if (GlobalBuffers.DuplicateFinder.Status == DuplicateFinder.ProgressStatusMode.Finished)
			{                
				// Only quitListener is enabled when the form is built; all three timers are
				// stopped here before Dispose so none fires on the disposed form.
				this.statusTimer.Stop();
				this.quitListener.Stop();
				this.progress_timer.Stop();
				this.Dispose(true);

				GlobalBuffers.mainList.Visible = true;
				GlobalBuffers.mainList.Invalidate();
			}

		}

		private void FindingDialog_FormClosing(object sender, FormClosingEventArgs e)
		{

		}



	}
}
