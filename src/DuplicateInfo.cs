using System;

using System.Collections.Generic; //for lists
using System.IO; //reading fiels and info

using System.Collections; //arraylist


namespace DupliDelete {
    /// <summary>
    /// Holds the sizes info about size and files with such sizes.
    /// </summary>
    public class SizeInfo {
        //properties
        public long size = 0;
        public ObjectInfoCollection file_list = new ObjectInfoCollection();
        public ChecksumSumArrayList checksums = new ChecksumSumArrayList();
    }

    /// <summary>
    /// Arraylist-based descendant that can hold only SizeInfo-type items.
    /// </summary>
    public class SizeInfoCollection : ArrayList {
        public new SizeInfo this[int index] {
            get { return (SizeInfo)base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Returns the index of the new item.
        /// </summary>
        public int Add(SizeInfo value) {
            return base.Add(value);
        }
    }

    public class SizeList {
        /// <summary>
        /// Buckets files by size: 0 to 1023 for bytes, and from 1024 upward for sizes read in KB,
        /// MB, GB or TB; the last slot, 5120, takes anything of 1024 TB or more.
        /// </summary>
        public List<ObjectInfo>[] Files = new List<ObjectInfo>[1024 * 5 + 1];

        //constructors
        public SizeList() {
            for (int i = 0; i < (1024 * 5 + 1); i++) {
                this.Files[i] = new List<ObjectInfo>();
            };
        }

        public void Add(ObjectInfo file) {
            // Sizes of different units fall into the same bucket, so 5 bytes, 5 KB and 5 MB all
            // land in slot 5; one bucket only narrows the candidates.
            if (file.Size < 1024) this.Files[file.Size].Add(file);
            else if (file.Size >= 1024 && file.Size < 1024 * 1024) this.Files[file.Size / 1024].Add(file);
            else if (file.Size >= (1024L * 1024L) && file.Size < (1024L * 1024L * 1024L)) this.Files[file.Size / 1024L / 1024L].Add(file);
            else if (file.Size >= (1024L * 1024L * 1024L) && file.Size < (1024L * 1024L * 1024L * 1024L)) this.Files[file.Size / 1024L / 1024L / 1024L].Add(file);
            else if (file.Size >= (1024L * 1024L * 1024L * 1024L) && file.Size < (1024L * 1024L * 1024L * 1024L * 1024L)) this.Files[file.Size / 1024L / 1024L / 1024L / 1024L].Add(file);
            else
                this.Files[5120].Add(file);
        }
    }

    /// <summary>
    /// Arraylist-based descendant that can hold only ObjectInfo-type items and has simple member functions accessable through overrides.
    /// </summary>
    public class ObjectInfoCollection : ArrayList {
        /// <summary>
        /// Overrides the indexer
        /// </summary>
        public new ObjectInfo this[int index] {
            get { return (ObjectInfo)base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Adds object to the List if it passes refinement requirements
        /// </summary>
        public int Add(ObjectInfo value) {
            return base.Add(value);
        }

        /// <summary>
        /// Returns the new index, or -1 when the file fails any filter.
        /// </summary>
        public int Add(ObjectInfo value,
            List<String> file_type_inclusions, List<String> file_type_exclusions,
            bool size_bracket, long minimum_size, long maximum_size,
            List<String> excluded_folders) {
            int j;

            bool proceed = true;

            // Check if extension matches
            for (j = 0; j < file_type_inclusions.Count; j++) {
                if (file_type_inclusions[j] == Path.GetExtension(value.Name)) {
                    break;
                }

                // proceed becomes false only after the last inclusion misses without a break; an
                // empty inclusion list lets every extension through.
                if (j == file_type_inclusions.Count - 1) proceed = false;
            };

            for (j = 0; j < file_type_exclusions.Count; j++) {
                // Extensions are compared with the dot and with case kept, as Path.GetExtension
                // returns them.
                if (file_type_exclusions[j] == Path.GetExtension(value.Name)) {
                    proceed = false;
                    break;
                }
            };

            if (size_bracket) {
                if (value.Size < minimum_size) proceed = false;
                else if (maximum_size != -1) if (value.Size > maximum_size) proceed = false;
            };

            for (j = 0; j < excluded_folders.Count; j++) {
                // Only the file's own folder is compared, so files in subfolders of an excluded
                // folder still pass.
                if (excluded_folders[j] == Path.GetDirectoryName(value.Name)) {
                    proceed = false;
                }
            };

            // Now we just try to add this thimgy to the list
            if (proceed)
                return base.Add(value);
            else
                return -1;
        }
    }

    public class DuplicateObject {
        public Type ObjectType;

        //if we want to create a group
        public DuplicateGroup DuplicateGroup;

        //if we want to create a file
        public DuplicateFile DuplicateFile;

        /// <summary>
        /// The type argument is not used; the overload picked decides ObjectType.
        /// </summary>
        public DuplicateObject(DuplicateObject.Type type, DuplicateGroup group) {
            this.ObjectType = Type.Group;
            this.DuplicateGroup = group;
        }

        public DuplicateObject(DuplicateObject.Type type, DuplicateFile file) {
            this.ObjectType = Type.File;
            this.DuplicateFile = file;
        }

        public enum Type {
            Group = 0, File = 1,
        }
    }
}
