using System;

namespace DupliDelete
{
    /// <summary>
    /// A file or folder that DirectoryEnumerator found, with what DuplicateFinder learns of it
    /// while comparing.
    /// </summary>
    public class ObjectInfo
    {
        public string Name;
        public long Size;
        public FileType Type;
        public DateTime DateModified;
        public byte[] Checksum;
        public ChecksumSum ChecksumSum;
        public DuplicateFinder.ChecksumReadStatus ChecksumReadStatus;
        /// <summary>
        /// Filled by ReadFileChecksum; the hard-link test in Find reads it.
        /// </summary>
        public DuplicateFinder.BY_HANDLE_FILE_INFORMATION FileInfo;

        public ObjectInfo(string name, long size, FileType type)
        {
            Name = name;
            Size = size;
            Type = type;
        }

        public ObjectInfo(string name, long size, FileType type, DateTime modified)
            : this(name, size, type)
        {
            DateModified = modified;
        }

        public enum FileType { File, Folder }
    }
}
