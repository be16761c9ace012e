/*
 * These tests run DuplicateFinder.Find on the test thread against temporary trees and inspect the
 * groups it leaves in GlobalBuffers.Duplicates. One test covers comparison by content, including
 * hard links and files that differ only in content; the other covers comparison by name and how
 * each extra compare option splits the groups.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DupliDelete;
using Xunit;

namespace Duplicates.Tests
{
    public class DuplicateFinderTests
    {
        /// <summary>
        /// Returns the first group holding a file with that name, or null when the file is in no
        /// group.
        /// </summary>
        private static DuplicateGroup GroupOf(string file)
        {
            return GlobalBuffers.Duplicates.Cast<DuplicateGroup>()
                .FirstOrDefault(group => group.Cast<DuplicateFile>().Any(f => Path.GetFileName(f.Filename) == file));
        }

        /// <summary>
        /// Only the root and the mode are set, so every other compare option keeps its default.
        /// </summary>
        private static DuplicateFinder Find(TestTree tree, DuplicateFinder.Mode mode)
        {
            DuplicateFinder finder = new DuplicateFinder(new[] { tree.Root });
            finder.ScanMode = mode;
            return finder;
        }

        [Fact]
        public void ContentScanGroupsIdenticalFilesOfEverySizeAndMarksHardLinks()
        {
            using (TestTree tree = new TestTree())
            {
                tree.Write("b/mega-copy.bin", tree.File("a/mega.bin", 1024 * 1024));
                tree.Write("c/bytes64.dat", tree.File("a/bytes64.dat", 64));
                tree.Write("b/other3000.dat", tree.File("a/k3000.dat", 3000));
                // Same size as bytes64.dat but written separately, so it must be left out of any
                // group.
                tree.File("b/different64.dat", 64);
                // Folders are read level by level: linked.dat leads its group, one copy comes
                // before its hard link and one after.
                byte[] linked = tree.File("linked.dat", 500);
                tree.Write("b/copy.dat", linked);
                tree.Write("c/d/e/copy.dat", linked);
                // ln makes a hard link to linked.dat, so the linked group has four files.
                tree.Run("ln", "linked.dat c/d/hardlink.dat");
                // Different content: checksums whose bytes add up to one sum, and 2 MiB chunks
                // in swapped order.
                tree.Write("a/sum1.dat", Encoding.ASCII.GetBytes("content 0009022"));
                tree.Write("b/sum2.dat", Encoding.ASCII.GetBytes("content 0011869"));
                byte[] chunks = tree.File("a/chunks.bin", 4 * 1024 * 1024);
                // Both halves are kept but swapped, so the size matches while the content differs.
                tree.Write("b/swapped.bin", chunks.Skip(2097152).Concat(chunks.Take(2097152)).ToArray());

                Find(tree, DuplicateFinder.Mode.CompareByActualData).Find();

                // Groups: mega, bytes64, k3000 and the four linked files, which gives 2+2+2+4 = 10
                // files, as checked below.
                Assert.Equal(4, GlobalBuffers.Duplicates.Count);
                Assert.Equal(2, GroupOf("mega.bin").Count);
                Assert.Contains(GroupOf("mega.bin").Cast<DuplicateFile>(), f => f.Filename.EndsWith("mega-copy.bin"));
                Assert.Equal(2, GroupOf("bytes64.dat").Count);
                Assert.Equal(2, GroupOf("k3000.dat").Count);
                Assert.Null(GroupOf("different64.dat"));
                Assert.Null(GroupOf("sum1.dat"));
                Assert.Null(GroupOf("chunks.bin"));
                Assert.Equal(4, GroupOf("hardlink.dat").Count);
                // Only linked.dat and its hard link are marked Link; the two plain copies are not.
                Assert.Equal(new[] { "hardlink.dat", "linked.dat" },
                    GroupOf("hardlink.dat").Cast<DuplicateFile>().Where(f => f.Link).Select(f => Path.GetFileName(f.Filename)).OrderBy(name => name));
                Assert.False(GroupOf("mega.bin")[0].Link);
                Assert.Equal(10, GlobalBuffers.Duplicates.TotalQuantity);
                Assert.Equal(DuplicateGroup.GroupState.TrueDuplicate, GroupOf("k3000.dat").State);
            }
        }

        [Fact]
        public void FilenameScanGroupsNamesAcrossFoldersAndCaseAndEachCompareNarrowsTheGroups()
        {
            using (TestTree tree = new TestTree())
            {
                tree.File("a/Report.txt", 10);
                // Names differ only in case, and the sizes differ (10 and 20), so the group is
                // built by name alone.
                tree.File("b/REPORT.txt", 20);
                tree.File("a/notes.txt", 5);
                tree.File("b/notes.md", 5);
                tree.File("b/unique.txt", 5);
                DateTime time = new DateTime(2020, 1, 2, 3, 4, 5);
                foreach (string file in new[] { "a/Report.txt", "b/REPORT.txt", "a/notes.txt" })
                    File.SetLastWriteTime(tree.PathOf(file), time);
                // Notes.md is one hour newer than the other three files.
                File.SetLastWriteTime(tree.PathOf("b/notes.md"), time.AddHours(1));

                Find(tree, DuplicateFinder.Mode.CompareByFilename).Find();
                Assert.Equal(2, GlobalBuffers.Duplicates.Count);
                Assert.Equal(2, GroupOf("Report.txt").Count);
                // Same name but different sizes gives FalseDuplicate; notes.txt and notes.md, of
                // equal size but with different times, give Undeterminable.
                Assert.Equal(DuplicateGroup.GroupState.FalseDuplicate, GroupOf("Report.txt").State);
                Assert.Equal(DuplicateGroup.GroupState.Undeterminable, GroupOf("notes.md").State);
                Assert.Null(GroupOf("unique.txt"));

                DuplicateFinder finder = Find(tree, DuplicateFinder.Mode.CompareByFilename);
                // The extension split keeps the .txt pair and separates notes.txt from notes.md.
                finder.CompareByExtension = true;
                finder.Find();
                // Compared in lower case, because either spelling may become the group's name.
                Assert.Equal("Report.txt".ToLower(), GroupOf("Report.txt").GroupName.ToLower());
                Assert.Null(GroupOf("notes.md"));

                finder = Find(tree, DuplicateFinder.Mode.CompareByFilename);
                // Sizes 10 and 20 split the Report pair; the notes pair, both 5 bytes, stays.
                finder.CompareBySize = true;
                finder.Find();
                Assert.Null(GroupOf("Report.txt"));
                Assert.NotNull(GroupOf("notes.md"));

                finder = Find(tree, DuplicateFinder.Mode.CompareByFilename);
                // The Report pair shares its time; notes.md is an hour later, so that group goes.
                finder.CompareByModified = true;
                finder.Find();
                Assert.NotNull(GroupOf("Report.txt"));
                Assert.Null(GroupOf("notes.md"));
            }
        }
    }
}
