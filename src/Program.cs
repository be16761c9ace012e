using System;
using System.Windows.Forms;
using System.IO;

namespace DupliDelete
{
    /// <summary>
    /// Hosts the crash handler installed in Main, which reports the first unhandled UI-thread
    /// exception in a CrashWindow.
    /// </summary>
    static class Program
    {
        [System.Runtime.InteropServices.DllImport("kernel32.dll") ]
        private static extern bool CreateHardLink(string lpSymlinkFileName, string lpTargetFileName, int dwFlags);

        [System.Runtime.InteropServices.DllImport("user32.dll") ]
        private static extern bool FlashWindow(IntPtr hWnd, bool bInvert);
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Hooked before Application.Run so exceptions raised on the UI thread during the
            // message loop reach the handler instead of the default dialog.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            Application.Run(new Form1());
        }

        /// <summary>
        /// Handles unhandled exceptions caused by Form1.cs or a user control.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Arguments.</param>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Only the first exception produces a report; later ones return here without any
            // window.
            if(!GlobalBuffers.Crashed)
            {
                GlobalBuffers.Message = e.Exception.Message;
                GlobalBuffers.StackTrace = e.Exception.StackTrace;

                FileInfo fi_exe = new FileInfo(Application.ExecutablePath);

                // Executable size and write time go into the report alongside the message and
                // stack trace.
                GlobalBuffers.Extended = "EXE Size: " + fi_exe.Length.ToString();
                GlobalBuffers.Extended += "\nEXE Timestamp: " + fi_exe.LastWriteTime.ToShortDateString() + " " +
                    fi_exe.LastWriteTime.ToShortTimeString();

                GlobalBuffers.Extended += "\n" + ExtendedDebugData.ReturnLog();

                // Set before the window opens, so an exception raised while it is shown gets none.
                GlobalBuffers.Crashed = true;
                CrashWindow cw = new CrashWindow();
                cw.Owner = Form.ActiveForm;
                cw.Shown += delegate { FlashWindow(cw.Handle, true); };
                cw.ShowDialog();
            }
        }
    }
}
