/*
 * Walks duplicate groups as a flat list of rows: each group gives a header row, marked by
 * Duplicate -1, followed by one row per file. Increment and Decrement move one or several rows,
 * the InBounds methods check a position, and the Return methods fetch what sits there. The probing
 * methods move a copy, so a caller can test a step before taking it.
 */
using System;
using System.IO;

namespace DupliDelete.DuplicateListView
{
    //indexes into the Data data structure, Duplicate is -1 when it points at the group level
    public class DrawIndex
    {
        public int Group;
        public int Duplicate;

        /// <summary>
        /// Held by reference; probe copies walk the same collection.
        /// </summary>
        public DuplicateGroupCollection Data;

        public DrawIndex(int group, int duplicate, DuplicateGroupCollection data)
        {
            Group = group;
            Duplicate = duplicate;
            Data = data;
        }

        /// <summary>
        /// With Data unset, every move and InBounds report OutOfBounds.
        /// </summary>
        public DrawIndex()
        {
            Group = -1;
            Duplicate = -1;
        }

        public enum IndexReturnStatus { Exists, OutOfBounds };

        // First call returns the first entry in Data.
        public IndexReturnStatus Increment()
        {
            // From (-1, -1) the first branch is skipped and the second moves to (0, -1). After a
            // group's last file it moves to the next header; at the last file of the last group
            // nothing changes.
            if (Data != null && Data.Count > Group)
            {
                if (Group >= 0 && Data[Group].Count > Duplicate + 1)
                {
                    Duplicate++;
                    return IndexReturnStatus.Exists;
                }
                else if (Data.Count > Group + 1)
                {
                    Group++;
                    Duplicate = -1;
                    return IndexReturnStatus.Exists;
                };
            };

            return IndexReturnStatus.OutOfBounds;
        }

        public IndexReturnStatus Increment(int step)
        {
            for (int i = 0; i < step; i++)
            {
                if (Increment() == IndexReturnStatus.OutOfBounds)
                {
                    // Steps already taken stay applied, so the index ends on the header of the
                    // last group reached.
                    Duplicate = -1;
                    return IndexReturnStatus.OutOfBounds;
                };
            };

            return IndexReturnStatus.Exists;
        }

        // First call returns the last entry in Data;
        public IndexReturnStatus Decrement()
        {
            if (Data != null)
            {
                // A file row steps back to the previous file or to its own header; a header steps
                // to the previous group's last file, e.g. (2, -1) to (1, Count - 1); (0, -1) is
                // the lower end.
                if (Duplicate - 1 >= -1)
                {
                    Duplicate--;
                    return IndexReturnStatus.Exists;
                }
                else if (Group - 1 >= 0)
                {
                    Group--;
                    Duplicate = Data[Group].Count - 1;
                    return IndexReturnStatus.Exists;
                }
            };

            return IndexReturnStatus.OutOfBounds;
        }

        public IndexReturnStatus Decrement(int step)
        {
            for (int i = 0; i < step; i++)
            {
                if (Decrement() == IndexReturnStatus.OutOfBounds)
                {
                    return IndexReturnStatus.OutOfBounds;
                };
            };

            return IndexReturnStatus.Exists;
        }

        public DuplicateFile ReturnItem()
        {
            // Expects Group and Duplicate of at least 0; only upper bounds are checked, with null
            // past them.
            if (Data.Count > Group)
            {
                if (Data[Group].Count > Duplicate)
                {
                    return Data[Group][Duplicate];
                }
            }

            return null;
        }

        public DuplicateObject ReturnDrawableItem()
        {
            if (Data == null) return null;

            // A new wrapper is built on each call: the group at a header row, otherwise the file.
            if (Duplicate == -1)
            {
                return new DuplicateObject(DuplicateObject.Type.Group, Data[Group]);
            }
            else
                return new DuplicateObject(DuplicateObject.Type.File, Data[Group][Duplicate]);
        }

        public IndexReturnStatus InBounds()
        {
            // With these checks in order, (-1, -1) and any Duplicate at or past its group's count
            // fail, while (0, -1) passes.
            if (Data == null) return IndexReturnStatus.OutOfBounds;
            if (Data.Count == 0) return IndexReturnStatus.OutOfBounds;
            if (Group >= Data.Count) return IndexReturnStatus.OutOfBounds;
            if (Group == -1 && Duplicate == -1) return IndexReturnStatus.OutOfBounds;
            if (Data[Group].Count <= Duplicate) return IndexReturnStatus.OutOfBounds;
            if (Data.Count > Group)
            {
                if (Data.Count <= Group) return IndexReturnStatus.OutOfBounds;

                if (Duplicate >= -1)
                {
                    return IndexReturnStatus.Exists;
                }
                if (Group >= 0)
                {
                    return IndexReturnStatus.Exists;
                }
            };

            return IndexReturnStatus.OutOfBounds;
        }

        public IndexReturnStatus InBounds(DrawIndex index)
        {
            if (index.Data == null) return IndexReturnStatus.OutOfBounds;
            if (index.Data.Count == 0) return IndexReturnStatus.OutOfBounds;
            if (index.Group >= index.Data.Count) return IndexReturnStatus.OutOfBounds;
            if (index.Group == -1 && index.Duplicate == -1) return IndexReturnStatus.OutOfBounds;
            if (index.Data[index.Group].Count <= index.Duplicate) return IndexReturnStatus.OutOfBounds;

            // Same checks as InBounds(), applied to the given index; this instance's own fields
            // are not read.
            if (index.Data != null && index.Data.Count > index.Group)
            {
                if (index.Duplicate >= -1)
                {
                    return IndexReturnStatus.Exists;
                }
                if (index.Group >= 0)
                {
                    return IndexReturnStatus.Exists;
                }
            };

            return IndexReturnStatus.OutOfBounds;
        }

        public IndexReturnStatus InBoundsIncremented(int step)
        {
            // E.g. on the header of a two file group with no group after it, step 2 gives Exists
            // and step 3 gives OutOfBounds.
            return new DrawIndex(this.Group, this.Duplicate, this.Data).Increment(step);
        }

        public IndexReturnStatus InBoundsDecremented(int step)
        {
            return new DrawIndex(this.Group, this.Duplicate, this.Data).Decrement(step);
        }
    }
}
