/*
 * Checks that pinned folder sets are written to pinned_profiles.ini in the current directory and
 * come back as menu items in a new window. The current directory is moved into the test tree so
 * the file is written there. Each pinned set is the scan list's content at the moment it is
 * pinned.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DupliDelete;
using Xunit;

namespace Duplicates.Tests
{
    public class PinnedFoldersTests
    {
        [Fact]
        public void PinnedSetsAreSavedAndLoadedBackFromTheMenu()
        {
            string directory = Environment.CurrentDirectory;
            using (TestTree tree = new TestTree())
            {
                Directory.CreateDirectory(tree.Root);
                // The test reads pinned_profiles.ini by its bare name, so the file is expected in
                // the current directory.
                Environment.CurrentDirectory = tree.Root;
                try
                {
                    using (Form1 form = TestTree.OpenMainWindow())
                    {
                        // These folders need not exist; only the text in the list is pinned.
                        TestTree.SetScanFolders(form, "/one/a", "/one/b");
                        form.PinCurrentFolders("first");
                        TestTree.SetScanFolders(form, "/two");
                        form.PinCurrentFolders("second");
                    }
                    // Each set is written as its name followed by one tab-indented line per
                    // folder; line ends are normalized so CRLF and LF both pass.
                    Assert.Equal("first\n\t/one/a\n\t/one/b\nsecond\n\t/two\n", File.ReadAllText("pinned_profiles.ini").Replace("\r\n", "\n"));

                    using (Form1 form = TestTree.OpenMainWindow())
                    {
                        ToolStripMenuItem pinned = (ToolStripMenuItem)form.MainMenuStrip.Items["pinnedMenu"];
                        // The first two drop-down items are skipped; the items after them are the
                        // sets in the order they were saved.
                        ToolStripItem[] sets = pinned.DropDownItems.Cast<ToolStripItem>().Skip(2).ToArray();
                        Assert.Equal(new[] { "first", "second" }, sets.Select(item => item.Text));

                        // Clicking a set replaces the whole scan list with that set's folders.
                        sets[0].PerformClick();
                        ListBox scan_list = TestTree.Find<ListBox>(form, "scanFoldersListBox");
                        Assert.Equal(new object[] { "/one/a", "/one/b" }, scan_list.Items.Cast<object>());
                        sets[1].PerformClick();
                        Assert.Equal(new object[] { "/two" }, scan_list.Items.Cast<object>());
                    }
                }
                finally
                {
                    // Restored before the tree is deleted, even when an assertion fails.
                    Environment.CurrentDirectory = directory;
                }
            }
        }
    }
}
