using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DupliDelete;

namespace Duplicates.Tests
{
    /// <summary>
    /// A temporary folder tree for one test, deleted afterwards.
    /// </summary>
    public sealed class TestTree : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "duplicates-test-" + Guid.NewGuid().ToString("N"));
        private readonly Random random = new Random(7);

        public string PathOf(string relative)
        {
            return Path.Combine(Root, relative);
        }

        /// <summary>
        /// Writes random content of the given size and returns it.
        /// </summary>
        public byte[] File(string relative, int size)
        {
            byte[] data = new byte[size];
            random.NextBytes(data);
            Write(relative, data);
            return data;
        }

        public void Write(string relative, byte[] data)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PathOf(relative)));
            System.IO.File.WriteAllBytes(PathOf(relative), data);
        }

        public void Run(string command, string arguments)
        {
            Process.Start(new ProcessStartInfo(command, arguments) { UseShellExecute = false, WorkingDirectory = Root }).WaitForExit();
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }

        /// <summary>
        /// The main window as the program opens it, with no options.ini beside the program.
        /// </summary>
        public static Form1 OpenMainWindow()
        {
            System.IO.File.Delete(Path.Combine(Application.StartupPath, "options.ini"));
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void SetScanFolders(Form1 form, params string[] folders)
        {
            ListBox list = Find<ListBox>(form, "scanFoldersListBox");
            list.Items.Clear();
            list.Items.AddRange(folders);
        }

        /// <summary>
        /// Runs the window's scan and waits until it has shown the results.
        /// </summary>
        public static void Scan(Form1 form)
        {
            GlobalBuffers.DuplicateCountStatusText = null;
            form.Scan();
            for (int i = 0; i < 1000 && GlobalBuffers.DuplicateCountStatusText == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }
    }
}
