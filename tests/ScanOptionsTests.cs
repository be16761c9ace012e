/*
 * Sets scan options in the options window, checks what OK writes to options.ini and to
 * GlobalBuffers, and checks that the next scan's DuplicateFinder and groups follow those settings.
 * The tree holds pairs that match only by name, pairs that match by name but not by size, and
 * content copies with .txt and .dat names at 1000 and 1500 bytes, so each option change shows in
 * the groups found. LoadSettings is then run on a saved file and on a file whose last line has no
 * line end. A final check covers non-numeric size text.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DupliDelete;
using Xunit;

namespace Duplicates.Tests
{
    public class ScanOptionsTests
    {
        private static ScanOptions OpenScanOptions(Form1 form)
        {
            ScanOptions options = new ScanOptions();
            options.Show(form);
            // Lets the shown window handle its pending messages before the test sets or reads its
            // controls.
            Application.DoEvents();
            return options;
        }

        [Fact]
        public void OkSavesOptionsThatLoadSettingsAndTheNextScanUse()
        {
            using (TestTree tree = new TestTree())
            using (Form1 form = TestTree.OpenMainWindow())
            {
                // Same.txt and same.txt differ in case and have different random content, so they
                // match only by name; the size.txt pair matches by name but not by size.
                tree.File("a/Same.txt", 100);
                tree.File("b/same.txt", 100);
                tree.File("a/size.txt", 100);
                tree.File("b/size.txt", 200);
                tree.Write("b/big-copy.txt", tree.File("a/big.txt", 1500));
                tree.Write("b/big-copy.dat", tree.File("a/big.dat", 1500));
                tree.Write("b/small-copy.txt", tree.File("a/small.txt", 1000));
                TestTree.SetScanFolders(form, tree.PathOf("a"), tree.PathOf("b"));

                ScanOptions options = OpenScanOptions(form);
                options.compareByFilenameRadiobutton.Checked = true;
                options.compareBySizeCheckbox.Checked = true;
                TestTree.Find<Button>(options, "okButton").PerformClick();

                string ini = File.ReadAllText(Path.Combine(Application.StartupPath, "options.ini"));
                Assert.Contains("search_mode=\"cbf\"\r\n", ini);
                Assert.Contains("check_file_size=\"1\"\r\n", ini);
                Assert.True(GlobalBuffers.CompareByFilename);
                Assert.True(GlobalBuffers.CompareBySize);
                Assert.Null(GlobalBuffers.FileTypeInclusions);

                TestTree.Scan(form);
                Assert.Equal(DuplicateFinder.Mode.CompareByFilename, GlobalBuffers.DuplicateFinder.ScanMode);
                Assert.True(GlobalBuffers.DuplicateFinder.CompareBySize);
                // Group names are compared lower-cased because the two file names differ in case.
                Assert.Contains(GlobalBuffers.Duplicates.Cast<DuplicateGroup>(), g => g.GroupName.ToLower() == "same");
                // The size.txt files differ in size, so the size check keeps them out of any
                // group.
                Assert.DoesNotContain(GlobalBuffers.Duplicates.Cast<DuplicateGroup>(), g => g.GroupName == "size");

                options = OpenScanOptions(form);
                Assert.True(options.compareByFilenameRadiobutton.Checked);
                Assert.True(options.compareBySizeCheckbox.Checked);
                options.compareByActualDataRadiobutton.Checked = true;
                options.includeJustRadiobutton.Checked = true;
                options.fileTypeAddButton.PerformClick();
                // Clicking Add with an empty type box adds nothing.
                Assert.Empty(options.fileTypeListbox.Items);
                options.fileTypeTextbox.Text = "*.txt";
                options.fileTypeAddButton.PerformClick();
                options.onlyIncludeFileGreaterThanRadiobutton.Checked = true;
                options.greaterThanBox.Text = "1.5";
                options.greaterThanCombo.SelectedIndex = 1;
                TestTree.Find<Button>(options, "okButton").PerformClick();

                Assert.True(GlobalBuffers.CompareByActualData);
                Assert.Equal(new[] { ".txt" }, GlobalBuffers.FileTypeInclusions);
                Assert.Equal(1024, GlobalBuffers.MinimumFileSize);
                // The maximum stays -1, the same value the minimum takes further down when no line
                // in the file sets it.
                Assert.Equal(-1, GlobalBuffers.MaximumFileSize);
                Assert.Equal(2, GlobalBuffers.MinimumFileSizeMetric);

                TestTree.Scan(form);
                Assert.Equal(DuplicateFinder.Mode.CompareByActualData, GlobalBuffers.DuplicateFinder.ScanMode);
                Assert.True(GlobalBuffers.DuplicateFinder.FileSizeBracket);
                // Only big.txt and its copy remain: the .dat pair fails the type filter,
                // small.txt's 1000 bytes fall below 1024, and the 100-byte name pairs have
                // different content.
                DuplicateGroup group = Assert.Single(GlobalBuffers.Duplicates.Cast<DuplicateGroup>());
                Assert.All(group.Cast<DuplicateFile>(), f => Assert.EndsWith(".txt", f.Filename));
                Assert.Equal(1500, group[0].Size);

                // What was saved comes back when the program starts again.
                GlobalBuffers.FileTypeInclusions = null;
                // Clearing the inclusions first shows that LoadSettings reads them back from the
                // file.
                form.LoadSettings();
                Assert.Equal(new[] { ".txt" }, GlobalBuffers.FileTypeInclusions);
                // The size check stays on because the second OK did not clear it.
                Assert.Contains("check_file_size=\"1\"\r\n", File.ReadAllText(Path.Combine(Application.StartupPath, "options.ini")));

                // A last line with no line end reads as missing, and is no error.
                File.WriteAllText(Path.Combine(Application.StartupPath, "options.ini"), "search_mode=\"cbf\"\r\nminimum_size=\"5\"");
                // The first line ends in CRLF and is read; the minimum_size line has no line end.
                form.LoadSettings();
                Assert.True(GlobalBuffers.CompareByFilename);
                Assert.Equal(-1, GlobalBuffers.MinimumFileSize);

                // Size text that is not a number counts as 0.
                options = OpenScanOptions(form);
                options.onlyIncludeFileGreaterThanRadiobutton.Checked = true;
                options.greaterThanBox.Text = "abc";
                TestTree.Find<Button>(options, "okButton").PerformClick();
                Assert.Equal(0, GlobalBuffers.MinimumFileSize);
            }
        }
    }
}
