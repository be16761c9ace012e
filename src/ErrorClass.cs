using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace DupliDelete
{
    /// <summary>
    /// Collects the files that a scan could not read, and shows them when the scan ends.
    /// </summary>
    public class ErrorClass
    {
        private List<ErrorInfo> Errors = new List<ErrorInfo>();

        public void AddError(string file, string reason)
        {
            Errors.Add(new ErrorInfo(file, reason));
        }

        /// <summary>
        /// Called on the scan thread: the window is made on the main window's thread, and only
        /// when there are errors.
        /// </summary>
        public void ShowErrorWindow()
        {
            if (Errors.Count == 0) return;

            StringBuilder text = new StringBuilder();
            foreach (ErrorInfo error in Errors)
                text.AppendLine(error.file + ": " + error.reason);

            GlobalBuffers.main_form.BeginInvoke(new MethodInvoker(delegate
            {
                Form window = new Form();
                TextBox errorBox = new TextBox();
                errorBox.Multiline = true;
                errorBox.ReadOnly = true;
                errorBox.ScrollBars = ScrollBars.Both;
                errorBox.WordWrap = false;
                errorBox.Dock = DockStyle.Fill;
                errorBox.Text = text.ToString();
                window.Controls.Add(errorBox);
                window.Text = "Files that could not be read";
                window.ShowIcon = false;
                window.ShowInTaskbar = false;
                window.Size = new System.Drawing.Size(560, 300);
                window.StartPosition = FormStartPosition.CenterScreen;
                window.Show(GlobalBuffers.main_form);
            }));
        }
    }
}
