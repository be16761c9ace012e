/*
 * Drives the main window through a whole scan using simulated mouse input. Folders are added
 * through the folder tree, and the scan runs over two folders holding two copied pairs and two
 * broken links. The test then checks the duplicate groups, the status texts, the read-error window
 * and the check boxes in the result list. Mouse events are raised by calling the controls'
 * protected handlers through reflection. Results are read from GlobalBuffers, which the window
 * fills.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DupliDelete;
using Xunit;

namespace Duplicates.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Finds the named non-public instance method on Control, such as OnMouseClick, and invokes
        /// it on the given control, so the control's own handling runs as it would for real input.
        /// </summary>
        private static void Raise(Control control, string handler, MouseEventArgs e)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        private static void ClickCheckBox(Form1 form, int row)
        {
            // Clicks at x 10 and y = 20 + row × 18 + 5 in the result list, so row 3 is clicked at
            // y 79; the row numbers used by the test depend on this layout.
            Raise(GlobalBuffers.mainList, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 20 + row * 18 + 5, 0));
        }

        [Fact]
        public void ScanShowsGroupsAndStatusTextsAndCheckBoxesFollowTheClicks()
        {
            using (TestTree tree = new TestTree())
            using (Form1 form = TestTree.OpenMainWindow())
            {
                // Each copy gets the same random bytes as its original: 2048 bytes for one.dat and
                // 3072 for two.dat.
                tree.Write("b/one.dat", tree.File("a/one.dat", 2048));
                tree.Write("b/two-copy.dat", tree.File("a/two.dat", 3072));
                tree.Run("ln", "-s /nowhere/xyz a/broken1");
                tree.Run("ln", "-s /nowhere/abc b/broken2");

                // The tree's add button adds a node's folder once; a click below the nodes adds nothing.
                IndeterminableTreeview folders = TestTree.Find<IndeterminableTreeview>(form, "folderTree");
                folders.Nodes.Clear();
                TreeNode node = folders.Nodes.Add(tree.PathOf("a"));
                node.Tag = tree.PathOf("a");
                // Lets the tree lay out the new node so that node.Bounds gives its real position
                // for the clicks below.
                Application.DoEvents();
                MouseEventArgs on_add = new MouseEventArgs(MouseButtons.Left, 1, folders.Width - 40, node.Bounds.Y + 2, 0);
                // The add point on the node is clicked twice, then a point near the bottom edge of
                // the tree; each click is raised as a mouse-down followed by a mouse-up at the
                // same point.
                foreach (MouseEventArgs e in new[] { on_add, on_add, new MouseEventArgs(MouseButtons.Left, 1, folders.Width - 40, folders.Height - 5, 0) })
                {
                    Raise(folders, "OnMouseDown", e);
                    Raise(folders, "OnMouseUp", e);
                }
                ListBox scan_list = TestTree.Find<ListBox>(form, "scanFoldersListBox");
                Assert.Equal(new object[] { tree.PathOf("a") }, scan_list.Items.Cast<object>().ToArray());
                // Folder b goes straight into the list, so the scan covers both folders.
                scan_list.Items.Add(tree.PathOf("b"));

                TestTree.Scan(form);

                Assert.Equal(2, GlobalBuffers.Duplicates.Count);
                Assert.Equal("Duplicate files: 4", GlobalBuffers.DuplicateCountStatusText);
                Assert.Equal("Groups: 2", GlobalBuffers.SetCountStatusText);
                // 2 × 2048 + 2 × 3072 = 10240 bytes, shown as 10 KB.
                Assert.Equal("Space wasted: 10 KB", GlobalBuffers.WastedSpaceStatusText);
                Assert.True(GlobalBuffers.mainList.Visible);
                StatusStrip status = TestTree.Find<StatusStrip>(form, "statusStrip1");
                Assert.Equal("Groups: 2", status.Items["setCountLabel"].Text);

                // The broken links are of one length, so their content is read, and can't be.
                Form errors = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Files that could not be read");
                foreach (string link in new[] { "broken1", "broken2" })
                    Assert.Single(Regex.Matches(errors.Controls[0].Text, link + ": The file was not found.").Cast<Match>());
                // Closed so the error window does not stay open after the test.
                errors.Close();

                // Rows: group 0, its two files, group 1, its two files.
                ClickCheckBox(form, 1);
                Assert.True(GlobalBuffers.Duplicates[0][0].Checked);
                Assert.Equal(3, GlobalBuffers.Duplicates[0].GetGroupCheckState());
                // Row 3 is group 1's own row; one click there checks all its files and a second
                // click clears them all.
                ClickCheckBox(form, 3);
                Assert.True(GlobalBuffers.Duplicates[1].Cast<DuplicateFile>().All(f => f.Checked));
                ClickCheckBox(form, 3);
                Assert.DoesNotContain(GlobalBuffers.Duplicates[1].Cast<DuplicateFile>(), f => f.Checked);
                // Group 0 has one file checked at this point; clicking its row leaves both
                // checked, so 2 files of 2048 bytes, 4 KB, are counted.
                ClickCheckBox(form, 0);
                Assert.Equal(2, GlobalBuffers.Duplicates.TotalCheckedItems);
                Assert.Equal("Checked files: 2 (4 KB)", status.Items["checkedLabel"].Text);
            }
        }
    }
}
