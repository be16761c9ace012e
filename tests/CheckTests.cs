/*
 * These tests cover the regular-expression check from end to end on a temporary tree. RunDialog
 * sets the dialog's controls by name and clicks OK, which stores the choices in GlobalBuffers; the
 * test then calls CheckByRegExpression itself, and CheckedFiles reads back the sorted names of
 * every checked file. A later scan then shows that a persistent check is applied again.
 */
using System.Linq;
using System.Windows.Forms;
using DupliDelete;
using Xunit;

namespace Duplicates.Tests
{
    public class CheckTests
    {
        private static void RunDialog(string expression, int match, bool check_one, bool persistent)
        {
            using (CheckByRegularExpressionDialog dialog = new CheckByRegularExpressionDialog())
            {
                // Pending window messages are handled after Show, before any control is changed.
                dialog.Show();
                Application.DoEvents();
                // Match index 0 gives PathPart.All, as the test asserts after the first run.
                TestTree.Find<ComboBox>(dialog, "matchCombo").SelectedIndex = match;
                TestTree.Find<TextBox>(dialog, "expressionBox").Text = expression;
                TestTree.Find<CheckBox>(dialog, "checkOneCheckbox").Checked = check_one;
                TestTree.Find<CheckBox>(dialog, "persistenCheckCheckbox").Checked = persistent;
                TestTree.Find<Button>(dialog, "okButton").PerformClick();
            }
        }

        private static string[] CheckedFiles()
        {
            // Groups are flattened to their files, and only the names of checked files are kept,
            // in sorted order.
            return GlobalBuffers.Duplicates.Cast<DuplicateGroup>().SelectMany(g => g.Cast<DuplicateFile>())
                .Where(f => f.Checked).Select(f => System.IO.Path.GetFileName(f.Filename)).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void RegularExpressionCheckChecksTheMatchingFilesAndPersistsAcrossScans()
        {
            using (TestTree tree = new TestTree())
            using (Form1 form = TestTree.OpenMainWindow())
            {
                // One.txt, two.txt and three.txt share their bytes, which gives three groups:
                // those three files, orig.bin with copy.bin, and orig.txt with copy.log.
                byte[] text = tree.File("a/one.txt", 100);
                tree.Write("b/two.txt", text);
                tree.Write("c/three.txt", text);
                tree.Write("b/copy.bin", tree.File("a/orig.bin", 200));
                tree.Write("b/copy.log", tree.File("a/orig.txt", 300));
                TestTree.SetScanFolders(form, tree.Root);
                // Cleared so that no persistent check from another test runs at the first scan.
                GlobalBuffers.CheckByRegExpressionData = null;
                TestTree.Scan(form);

                // On whole paths "\.txt$" matches one, two, three and orig.txt, but not copy.log
                // or either .bin file, which gives four checks.
                RunDialog("\\.txt$", 0, false, false);
                Assert.True(GlobalBuffers.folders_ok_clicked);
                Assert.Equal(CheckByRegExpressionData.PathPart.All, GlobalBuffers.CheckByRegExpressionData.SpecifiedPathPart);
                form.CheckByRegExpression(GlobalBuffers.CheckByRegExpressionData);
                Assert.Equal(new[] { "one.txt", "orig.txt", "three.txt", "two.txt" }, CheckedFiles());
                Assert.Equal(4, GlobalBuffers.Duplicates.TotalCheckedItems);

                // Filename is the name without its extension; one file of each group.
                TestTree.Scan(form);
                // One, two or three is checked in the first group, depending on order, plus
                // copy.bin and copy.log, because the orig files don't match; so only the count and
                // the two copies are asserted.
                RunDialog("^(one|two|three|copy)$", 1, true, true);
                form.CheckByRegExpression(GlobalBuffers.CheckByRegExpressionData);
                Assert.Equal(3, CheckedFiles().Length);
                Assert.Contains("copy.bin", CheckedFiles());
                Assert.Contains("copy.log", CheckedFiles());

                // The persistent flag makes ShowScanResults check the same three files after this
                // rescan.
                TestTree.Scan(form);
                Assert.Equal(3, GlobalBuffers.Duplicates.TotalCheckedItems);
                Assert.Contains("copy.log", CheckedFiles());
                // Cleared so later tests start without a persistent check.
                GlobalBuffers.CheckByRegExpressionData = null;
            }
        }
    }
}
