/*
 * Checks that DuplicateGroupCollection keeps its file, size, row and checked totals in step as
 * files are checked and removed, and when groups are dropped.
 */
using System;
using DupliDelete;
using Xunit;

namespace Duplicates.Tests
{
    public class DuplicateGroupCollectionTests
    {
        /// <summary>
        /// Each size becomes one file named file0, file1 and so on.
        /// </summary>
        private static DuplicateGroup Group(params long[] sizes)
        {
            DuplicateGroup group = new DuplicateGroup();
            for (int i = 0; i < sizes.Length; i++)
                group.Add(new DuplicateFile("file" + i, sizes[i], DateTime.Now));
            return group;
        }

        [Fact]
        public void RemoveAtAndCheckedKeepTheCollectionTotals()
        {
            // A shared flag is reset so that a group is dropped only when it is empty.
            GlobalBuffers.DeleteOneFileGroups = false;
            DuplicateGroupCollection data = new DuplicateGroupCollection();
            int removed_events = 0;
            data.DataRemoved += delegate { removed_events++; };
            DuplicateGroup three = Group(10, 10, 10);
            DuplicateGroup two = Group(5, 5);
            data.Add(three);
            data.Add(two);
            Assert.Equal(5, data.TotalQuantity);
            Assert.Equal(40, data.TotalSize);
            // Seven rows: five files plus one row for each of the two groups.
            Assert.Equal(7, data.GroupDuplicateTotal);

            // Checking twice counts once, and checking then unchecking counts nothing, which
            // leaves one file of 10 bytes.
            three[0].Checked = true;
            three[0].Checked = true;
            two[1].Checked = true;
            two[1].Checked = false;
            Assert.Equal(1, data.TotalCheckedItems);
            Assert.Equal(10, data.TotalCheckedSize);

            // Removing a checked file also takes it out of the checked totals: 4 files, 30 bytes,
            // 4+2 rows.
            Assert.Equal(DuplicateGroup.RemoveStatus.RemovedFile, three.RemoveAt(0, true));
            Assert.Equal(4, data.TotalQuantity);
            Assert.Equal(30, data.TotalSize);
            Assert.Equal(6, data.GroupDuplicateTotal);
            Assert.Equal(0, data.TotalCheckedItems);
            Assert.Equal(0, data.TotalCheckedSize);

            // An emptied group is dropped, with its own row.
            two.RemoveAt(0, true);
            Assert.Equal(DuplicateGroup.RemoveStatus.RemovedGroup, two.RemoveAt(0, true));
            Assert.Single(data);
            // Three rows remain: the two files of the group of three and its own row.
            Assert.Equal(3, data.GroupDuplicateTotal);
            Assert.Equal(2, data.TotalQuantity);

            // Under DeleteOneFileGroups a group is dropped when one file is left.
            GlobalBuffers.DeleteOneFileGroups = true;
            try
            {
                // The group still holds two files; removing one leaves one, so the group goes.
                Assert.Equal(DuplicateGroup.RemoveStatus.RemovedGroup, three.RemoveAt(0, true));
            }
            finally
            {
                GlobalBuffers.DeleteOneFileGroups = false;
            }
            Assert.Empty(data);
            // Four RemoveAt calls raised four events, whether a file or a whole group was removed.
            Assert.Equal(4, removed_events);
        }
    }
}
