using System;
using System.Windows.Forms;

namespace DupliDelete
{
	/// <summary>
	/// Shows the crash report that Program's ThreadException handler leaves in GlobalBuffers.
	/// </summary>
	public partial class CrashWindow : Form
	{
		public CrashWindow()
		{
			InitializeComponent();
		}

		private void CrashWindow_Load(object sender, EventArgs e)
		{
			messageBox.Text = GlobalBuffers.Message;
			stackTraceBox.Lines = (GlobalBuffers.StackTrace ?? "").Split('\n');
			extendedBox.Lines = GlobalBuffers.Extended.Split('\n');
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
