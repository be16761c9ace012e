/*
 * Scans folder trees for duplicate files and puts the groups it finds into
 * GlobalBuffers.Duplicates. Files are compared either by name or by content. Find first expands
 * the root folders into one flat list of entries. In data mode it groups files by exact size and
 * hashes only groups of two or more; in name mode it sorts files into buckets by their first two
 * characters and compares names with EvaluateFilenames. The distinct folders that hold grouped
 * files then go to GlobalBuffers.folders. Progress, Status and the checksum fields are plain
 * fields that another thread can poll while FindThread runs Find, Canceled is checked to stop
 * early, and ScanComplete fires at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.IO;
using Microsoft.Win32;

namespace DupliDelete
{
    public class DuplicateFinder
    {
        public delegate void ScanCompleteDelegate(ScanCompleteArgs e);
        /// <summary>
        /// Raised at the end of Find with GlobalBuffers.Duplicates.TotalQuantity. After FindThread
        /// it runs on the worker thread, so a handler that touches controls must marshal to the UI
        /// thread.
        /// </summary>
        public event ScanCompleteDelegate ScanComplete;

        /// <summary>
        /// Whole-percent progress of the current phase, truncated from a running double. It
        /// restarts at 0 when Status moves to IdentifyingDuplicates.
        /// </summary>
        public int Progress;
        public bool FileChecksumScanInProgress = false;
        /// <summary>
        /// Percent of the current file's full 2 MiB chunks that have been hashed. ReadFileChecksum
        /// sets it together with FileChecksumObject while FileChecksumScanInProgress is true.
        /// </summary>
        public double FileChecksumProgress;
        public ObjectInfo FileChecksumObject;
        public string[] Folders;
        /// <summary>
        /// FileTypeInclusions, ExcludedFiletypes and the size bracket fields are passed to the size
        /// group's file list in data mode only; name mode does not use them.
        /// </summary>
        public List<string> FileTypeInclusions = new List<string>();
        public List<string> ExcludedFolders = new List<string>();
        public List<string> ExcludedFiletypes = new List<string>();
        public long MinimumSize;
        public long MaximumSize;
        /// <summary>
        /// When true, a pair that the link test in Find sees as one file reached through hard links
        /// is not grouped; when false, the pair is grouped and marked Link.
        /// </summary>
        public bool IgnoreLinks;
        public TimeSpan ScanTime;
        public Mode ScanMode = Mode.CompareByFilename;
        /// <summary>
        /// These three flags add conditions to name mode only; EvaluateFilenames applies them.
        /// </summary>
        public bool CompareBySize = false;
        public bool CompareByExtension = false;
        public bool CompareByModified = false;
        public bool FileSizeBracket = false;
        public ProgressStatusMode Status;
        public SizeIndexTracker SizeIndexTracker = new SizeIndexTracker();
        public List<string> CachedFolders = new List<string>();
        public int FoundFolders = 0;
        public int FoundFiles = 0;
        /// <summary>
        /// Checked inside every scanning loop. A canceled run still builds the folder list, sets
        /// ScanTime and raises ScanComplete with whatever it found.
        /// </summary>
        public bool Canceled = false;
        /// <summary>
        /// Share of each file's length that gets hashed in data mode; 100 hashes the whole file.
        /// </summary>
        public int FileReadPercentage = 100;
        /// <summary>
        /// One hasher reused for every file, together with checksum_data. These are shared instance
        /// state, so a DuplicateFinder runs one scan at a time.
        /// </summary>
        private SHA1 sha_handle;
        /// <summary>
        /// Optional. When it is null, unreadable files are not recorded and no error window is
        /// shown.
        /// </summary>
        public ErrorClass Errors;
        public enum ChecksumReadStatus
        {
            AccessDenied,
            FileNotFound,
            UnknownError,
            Success
        }
        public enum Mode
        {
            CompareByFilename,
            CompareByActualData
        }
        public enum ProgressStatusMode
        {
            CachingFolders,
            CachingFiles,
            IdentifyingDuplicates,
            Finished
        }
        /// <summary>
        /// Read buffer of 2 MiB, the chunk size used by ReadFileChecksum.
        /// </summary>
        private byte[] checksum_data = new byte[2097152];

        #region Windows API
        /// <summary>
        /// Fills the volume serial number, the link count and the 64-bit file index, split into
        /// high and low halves. The link test in Find compares these values.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool GetFileInformationByHandle(IntPtr hFile, out BY_HANDLE_FILE_INFORMATION lpFileInformation);

        /// <summary>
        /// The field order and int widths follow the Win32 structure, so the marshaller can fill it
        /// by sequential layout.
        /// </summary>
        public struct BY_HANDLE_FILE_INFORMATION
        {
            public int FileAttributes;
            public FILETIME CreationTime;
            public FILETIME LastAccessTime;
            public FILETIME LastWriteTime;
            public int VolumeSerialNumber;
            public int nFileSizeHigh;
            public int nFileSizeLow;
            public int NumberOfLinks;
            public int FileIndexHigh;
            public int FileIndexLow;
        }
        public struct FILETIME
        {
            int dwLowDateTime;
            int dwHighDateTime;
        }
        #endregion


        public DuplicateFinder(string[] folders)
        {
            // The array is cloned, so later changes to the caller's array do not affect the scan.
            Folders = (string[])folders.Clone();
            sha_handle = SHA1.Create();
        }

        /// <summary>
        /// Runs Find on a new thread and returns at once; callers learn of the end through
        /// ScanComplete or by polling Status.
        /// </summary>
        public void FindThread()
        {
            ThreadStart del = new ThreadStart(Find);

            Thread newthread = new Thread(del);
            newthread.Start();            
        }

        /// <summary>
        /// Range of sizes added so far by AddSizeIndex. FindSizeIndex returns -1 at once for any
        /// size outside this range.
        /// </summary>
        public long size_minimum_size = 0;
        public long size_maximum_size = 0;
        public long size_minimum_index = 0;
        public long size_maximum_index = 0;
        public void Find()
        {
            int i, j, k;
            SizeInfoCollection size_info = new SizeInfoCollection();
            bool newgroup = true;
            DuplicateGroup dup_group = null;
            DuplicateFile dup_file;
            double increment;
            double current_progress = 0;
            DateTime startTime = DateTime.Now;
            bool first = true;
            bool link = false;
            DateTime stopTime;
            // Replaced at the start of each run, so earlier results are dropped even if this run
            // is canceled.
            GlobalBuffers.Duplicates = new DuplicateGroupCollection();



            Status = ProgressStatusMode.CachingFolders;
            StringList folders = new StringList();
            folders.AddRange(Folders);
            DirectoryList flist = new DirectoryList();

            // Roots enter the list as folders of size 0, and scanned entries are appended behind
            // them.
            foreach (string folder in folders)
                flist.Add(new ObjectInfo(folder, 0, ObjectInfo.FileType.Folder));
            foreach (string folder in ExcludedFolders)
            {
                for (i = 0; i < flist.Count; i++)
                {
                    if (ExcludedFolders.IndexOf(flist[i].Name) != -1)
                    {
                        flist.RemoveAt(i);
                    }
                }
            }
            // The list grows while it is walked. first is set back to true after every pass, so
            // each entry's scan results are appended and the walk covers the whole tree level by
            // level. An entry whose name is in ExcludedFolders (exact, case-sensitive match) is
            // removed, and i steps back so the next entry is not skipped.
            for (i = 0; i < flist.Count; i++)
            {
                if (Canceled)
                    break;
                if (ExcludedFolders.IndexOf(flist[i].Name) != -1)
                {
                    flist.RemoveAt(i);
                    i--;
                    continue;
                }
                DirectoryList subfiles = DirectoryEnumerator.Scan(flist[i].Name);
                if (first)
                {
                    foreach (ObjectInfo folder in subfiles)
                    {
                        if (folder.Type == ObjectInfo.FileType.Folder)
                            FoundFolders++;
                        flist.Add(folder);
                    }
                }
                first = true;
            }
            Status = ProgressStatusMode.CachingFiles;

            // Data mode: group files by exact size, then hash and compare only within each size
            // group.
            if (ScanMode == Mode.CompareByActualData)
            {
                // Each entry adds an equal share of 100; with 400 entries that is 0.25 each. An
                // empty list gives an infinite increment, but the loop body never runs.
                increment = (double)100 / (double)flist.Count;
                current_progress = 0;

                foreach (ObjectInfo file_info in flist)
                {
                    if (Canceled)
                        break;
                    if (file_info.Type == ObjectInfo.FileType.File)
                    {
                        
                        //find if difference already exists
                        long size_index = FindSizeIndex(file_info.Size, size_info);

                        // A size not seen before gets a new SizeInfo, and its index is used to add
                        // the file to that group's list.
                        if (size_index == -1)//if not add it;
                        {
                            size_index = AddSizeIndex(file_info.Size, size_info);
                        }

                        //add to difference list
                        size_info[(int)size_index].file_list.Add(file_info, this.FileTypeInclusions, this.ExcludedFiletypes,
                                                                    this.FileSizeBracket, this.MinimumSize, this.MaximumSize, ExcludedFolders);
                        // Counts every file entry that reaches this point.
                        FoundFiles++;
                    }
                    
                    current_progress += increment;
                    Progress = (int)current_progress;
                }
                // The flat list is no longer needed once every file sits in a size group.
                flist.Clear();
                Status = ProgressStatusMode.IdentifyingDuplicates;
                // Progress now advances once per size group; with 50 groups, each adds 2.
                increment = (double)100 / (double)size_info.Count;
                current_progress = 0;


                // Enumerate returns the next SizeInfo and updates Status. info is used only if
                // Status is still Success after the call.
                SizeIndexTrackerEnumerator siti_enum = new SizeIndexTrackerEnumerator(this.SizeIndexTracker, size_info);
                while (siti_enum.Status == SizeIndexTrackerEnumerator.EnumerationStatus.Success)
                {
                    SizeInfo info = siti_enum.Enumerate();
                    if (siti_enum.Status == SizeIndexTrackerEnumerator.EnumerationStatus.Success)
                    {
                        if (Canceled)
                            break;
                        // A size seen only once cannot hold a duplicate, so only groups of two or
                        // more are hashed.
                        if (info.file_list.Count >= 2)
                        {
                            for (i = 0; i < info.file_list.Count; i++)
                            {
                                if (Canceled)
                                    break;
                                // All checksums of the group are read before any comparison. A
                                // file that already has a Checksum gets UnknownError and is then
                                // left out of the comparisons below.
                                info.file_list[i].ChecksumReadStatus = ReadFileChecksum(info.file_list[i],FileReadPercentage);
                            }

                            // Pairwise pass. For each readable i, every later readable j with an
                            // equal checksum joins i's group and is removed from the list. j then
                            // steps back, so the entry that slides into its place is still
                            // compared.
                            for (i = 0; i < info.file_list.Count; i++)
                            {
                                if (Canceled)
                                    break;
                                if (info.file_list[i].ChecksumReadStatus == ChecksumReadStatus.Success)
                                {

                                    for (j = (i + 1); j < info.file_list.Count; j++)
                                    {
                                        if (Canceled)
                                            break;
                                        if (info.file_list[j].ChecksumReadStatus == ChecksumReadStatus.Success)
                                        {
                                            // Pairs are matched on every byte of the checksum, and
                                            // only when both files were read with Success.
                                            if (info.file_list[i].Checksum.SequenceEqual(info.file_list[j].Checksum))
                                            {
                                                // Equal size, a link count other than 1 on both, and
                                                // the same 64-bit file index on the same volume
                                                // serial mean that both names point at one file
                                                // through hard links.
                                                if (info.file_list[i].Size == info.file_list[j].Size &&
                                                    info.file_list[i].FileInfo.NumberOfLinks != 1 &&
                                                    info.file_list[j].FileInfo.NumberOfLinks != 1 &&
                                                    info.file_list[i].FileInfo.FileIndexHigh == info.file_list[j].FileInfo.FileIndexHigh &&
                                                    info.file_list[i].FileInfo.FileIndexLow == info.file_list[j].FileInfo.FileIndexLow &&
                                                    info.file_list[i].FileInfo.VolumeSerialNumber == info.file_list[j].FileInfo.VolumeSerialNumber

                                                    )
                                                {
                                                    // With IgnoreLinks the pair is skipped: j is neither
                                                    // grouped nor removed, and link stays false.
                                                    if(IgnoreLinks)
                                                        continue;
                                                    else
                                                        link = true;
                                                }
                                                // The first match for i opens a group with i as its
                                                // first member.
                                                if (newgroup)
                                                {
                                                    newgroup = false;
                                                    dup_group = new DuplicateGroup();
                                                    // The group is named by its formatted size, since
                                                    // every member has the same size.
                                                    dup_group.GroupName = DuplicateListView.DuplicateListView.FormatSizeString(info.file_list[i].Size);

                                                    dup_file = new DuplicateFile(info.file_list[i].Name, info.file_list[i].Size, info.file_list[i].DateModified);
                                                    if (link)
                                                        dup_file.Link = true;
                                                    dup_group.Add(dup_file);
                                                }

                                                // A link to i, the group's first file, marks both.
                                                dup_file = new DuplicateFile(info.file_list[j].Name, info.file_list[j].Size, info.file_list[j].DateModified);
                                                if (link)
                                                    dup_file.Link = dup_group[0].Link = true;
                                                dup_group.Add(dup_file);

                                                info.file_list.RemoveAt(j);
                                                j--;
                                                // Cleared after each pair, so the flag covers only
                                                // the pair that set it.
                                                link = false;
                                            }
                                        }
                                    }


                                    // dup_group is non-null only when i matched something. i is
                                    // then removed and steps back, and the reset below makes the
                                    // next i start a fresh group.
                                    if (dup_group != null)
                                    {
                                        GlobalBuffers.Duplicates.Add(dup_group);

                                        info.file_list.RemoveAt(i);

                                        i--;
                                    }

                                    dup_group = null;
                                    newgroup = true;

                                }
                                else
                                {
                                    // Each file is looked at once as i, so an unreadable one is
                                    // recorded once. Only AccessDenied and FileNotFound reach
                                    // Errors; UnknownError is not recorded.
                                    if (Errors != null)
                                    {
                                        if (info.file_list[i].ChecksumReadStatus == ChecksumReadStatus.AccessDenied)
                                            Errors.AddError(info.file_list[i].Name, "Access was denied.");
                                        else if (info.file_list[i].ChecksumReadStatus == ChecksumReadStatus.FileNotFound)
                                            Errors.AddError(info.file_list[i].Name, "The file was not found.");
                                    }

                                }
                            }
                        }


                        // Advances once per enumerated size group, whether or not the group was
                        // hashed.
                        current_progress += increment;
                        Progress = (int)current_progress;
                    }

                }
            }
            else if (ScanMode == Mode.CompareByFilename)
            {
                // Name mode: sort files into buckets by a short name key, then compare names only
                // within each bucket.
                Status = ProgressStatusMode.CachingFiles;

                List<ObjectInfo>[] filenames;

                // For up to two characters, GetCorrectArrayIndex gives at most 2356 (31 for a
                // leading '9', plus 31 × 75 for a second '9'), so every index fits in the 2776
                // buckets.
                filenames = new List<ObjectInfo>[2776];
                for (int q = 0; q < 2776; q++)
                {
                    filenames[q] = new List<ObjectInfo>();
                }

                int indexnum = -1;
                int bucket;

                increment = (double)100 / (double)flist.Count;
                current_progress = 0;

                foreach (ObjectInfo file_info in flist)
                {
                    if (Canceled)
                        break;
                    if (file_info.Type == ObjectInfo.FileType.File)
                    {
                        
                        // The key comes from the first two characters of the lowercased file name
                        // without its folder. Only files in the same bucket are compared.
                        bucket = GetCorrectArrayIndex(Path.GetFileName(file_info.Name), 2);

                        if (bucket == -1)
                            continue; //error!
                        filenames[bucket].Add(file_info);
                        FoundFiles++;
                    }
                    current_progress += increment;
                    Progress = (int)current_progress;
                }

                Status = ProgressStatusMode.IdentifyingDuplicates;

                // This is 100 / 2776, so Progress reaches about 100 after the last bucket.
                increment = 0.03602305475504323;
                current_progress = 0;


                for (i = 0; i < 2776; i++)
                {
                    if (filenames[i].Count > 1)
                    {
                        // For each j still in the bucket, later files that match are moved into
                        // j's group and removed, and k steps back so the next file is not skipped.
                        for (j = 0; j < filenames[i].Count - 1; j++)
                        {
                            indexnum = -1;
                            
                            for(k=j+1;k<filenames[i].Count;k++)
                            {
                                if (EvaluateFilenames(filenames[i][j], filenames[i][k]))
                                {
                                    if (newgroup)
                                    {
                                        newgroup = false;
                                        dup_group = new DuplicateGroup();
                                        // With CompareByExtension the group name keeps the
                                        // extension, since every member shares it.
                                        if (CompareByExtension)
                                            dup_group.GroupName = Path.GetFileName(filenames[i][j].Name);
                                        else
                                            dup_group.GroupName = Path.GetFileNameWithoutExtension(filenames[i][j].Name);


                                        dup_group.Add(new DuplicateFile(filenames[i][j].Name, filenames[i][j].Size, filenames[i][j].DateModified));
                                    }
                                    // Only the first match for each j is size-checked. At that
                                    // point the group holds just file j, so indexnum becomes 0
                                    // when the two sizes are equal and 1 when they differ. Sizes
                                    // of 10 and 10 give 0; sizes of 10 and 12 give 1.
                                    if (indexnum == -1)
                                    {
                                        for (int d = 0; d < dup_group.Count; d++)
                                        {
                                            if (dup_group[d].Size != filenames[i][k].Size)
                                            {
                                                indexnum = 1;
                                                break;
                                            }
                                            else if (d == (dup_group.Count - 1))
                                                indexnum = 0;
                                        }

                                        

                                    }
                                    dup_group.Add(new DuplicateFile(filenames[i][k].Name, filenames[i][k].Size, filenames[i][k].DateModified));

                                    filenames[i].RemoveAt(k);
                                    k--;
                                }
                            }
                            if (dup_group != null)
                            {
                                // A group whose first pair had equal sizes is Undeterminable; any
                                // other group is FalseDuplicate.
                                if (indexnum == 0)
                                {
                                    dup_group.State = DuplicateGroup.GroupState.Undeterminable;
                                }
                                else
                                    dup_group.State = DuplicateGroup.GroupState.FalseDuplicate;

                                GlobalBuffers.Duplicates.Add(dup_group);
                            }

                            dup_group = null;
                            newgroup = true;
                        }
                        
                    }
                    indexnum = -1;
                    current_progress += increment;
                    
                    Progress = (int)current_progress;
                    
                }
            }

            //begin finding folders
            GlobalBuffers.folders.Clear();
            // Collects every distinct folder that holds a grouped file into GlobalBuffers.folders.
            // Folder names are compared as exact strings, and a name is added only after the
            // search reaches the last entry without a match.
            for (k = 0; k < GlobalBuffers.Duplicates.Count; k++)
            {
                
                for (int w = 0; w < GlobalBuffers.Duplicates[k].Count; w++)
                {
                    
                    if (GlobalBuffers.folders.Count == 0)
                        GlobalBuffers.folders.Add(Path.GetDirectoryName(GlobalBuffers.Duplicates[k][w].Filename));
                    else
                    {
                        for (i = 0; i < GlobalBuffers.folders.Count; i++)
                        {
                            if (GlobalBuffers.folders[i] == Path.GetDirectoryName(GlobalBuffers.Duplicates[k][w].Filename))
                            {
                                break;
                            }
                            else if (i == (GlobalBuffers.folders.Count - 1))
                                if (GlobalBuffers.folders[i] != Path.GetDirectoryName(GlobalBuffers.Duplicates[k][w].Filename))
                                    GlobalBuffers.folders.Add(Path.GetDirectoryName(GlobalBuffers.Duplicates[k][w].Filename));
                        }
                    }
                }
            }


            stopTime = DateTime.Now;
            // Wall-clock time of the whole run, including the walk of the folder tree.
            ScanTime = stopTime.Subtract(startTime);

            Status = ProgressStatusMode.Finished;


            // Shown at the end of every run on the thread that ran Find.
            if(Errors != null)
                Errors.ShowErrorWindow();

            if (ScanComplete != null)
            {
                // The handler receives the total file count of all groups.
                ScanComplete(new ScanCompleteArgs(GlobalBuffers.Duplicates.TotalQuantity));
            }

        }
        
    

        #region EvaluateFilenames
        

        /// <summary>
        /// Every enabled option must agree, or the pair is rejected at once. The case-insensitive
        /// comparison of file names without extensions then decides the result. For example,
        /// "Photo.JPG" and "photo.png" match unless CompareByExtension is set.
        /// </summary>
        public bool EvaluateFilenames(ObjectInfo file1, ObjectInfo file2)
        {
            bool does_evaluate = false;
            if (CompareByExtension)
            {
                if (Path.GetExtension(file1.Name) == Path.GetExtension(file2.Name))
                    does_evaluate = true;
                else
                    return false;
            }
            if (CompareByModified)
            {
                if (file1.DateModified.CompareTo(file2.DateModified) == 0)
                    does_evaluate = true;
                else
                    return false;
            }

            if (CompareBySize)
            {
                if (file1.Size == file2.Size)
                    does_evaluate = true;
                else
                    return false;
            }

            // This overwrites does_evaluate, so the earlier true values only mean that no option
            // rejected the pair.
            if (Path.GetFileNameWithoutExtension(file1.Name).ToLower() == Path.GetFileNameWithoutExtension(file2.Name).ToLower())
                does_evaluate = true;
            else
                does_evaluate = false;

            return does_evaluate;
        }
        #endregion
        
        //returns position of info, and -1 if not found
        public long FindSizeIndex(long size, SizeInfoCollection size_data) 
        {
            int i;
            

            // Until a size has been added, the maximum is 0, so any positive size returns -1 and
            // AddSizeIndex adds it.
            if (size > size_maximum_size)
                return -1;
            else if (size < size_minimum_size)
                return -1;

            
            List<long> size_array;
            // Candidate indexes come from the list that SizeIndexTracker gives for the size's unit
            // and percentage. Only a candidate with exactly the same size counts.
            ConvertedSize convertedsize = SizeIndexTracker.GetSizeMetric(size);
            long percentage = SizeIndexTracker.GetPercentage(convertedsize.ConvertedLength, convertedsize.Unit);

            size_array = SizeIndexTracker.GetPercentageIndexArray(percentage, convertedsize.Unit);
            for (i = 0; i < size_array.Count; i++)
            {
                if (size_data[(int)size_array[i]].size == size)
                    return (size_array[i]);
            }
            return -1;
        }

        /// <summary>
        /// Appends a SizeInfo for the new size, widens the tracked range, and returns the new
        /// entry's index in the collection.
        /// </summary>
        private long AddSizeIndex(long size, SizeInfoCollection size_tracker)
        {
            SizeInfo info = new SizeInfo();
            info.size = size;

            int i, list_insert;

            List<long> size_array;
            ConvertedSize convertedsize = SizeIndexTracker.GetSizeMetric(size);
            long percentage = SizeIndexTracker.GetPercentage(convertedsize.ConvertedLength, convertedsize.Unit);
            size_array = SizeIndexTracker.GetPercentageIndexArray(percentage, convertedsize.Unit);


            list_insert = size_tracker.Add(info);
            if (size > size_maximum_size)
                size_maximum_size = size;
            if (size < size_minimum_size)
                size_minimum_size = size;

            // The new index goes before the first candidate whose size is larger, which keeps that
            // list in ascending size order. With candidates of 100 and 300, adding 200 places it
            // between them.
            for (i = 0; i < size_array.Count; i++)
            {
                if (size_tracker[(int)size_array[i]].size > size)
                {
                    size_array.Insert(i, list_insert);
                    return list_insert;
                }
            }
            size_array.Add(list_insert);

            return list_insert;
        }

        private int ReturnSortedSizeIndex(long size, SizeInfoCollection size_tracker)
        {
            if (size > size_maximum_size)
                return size_tracker.Count;
            else if (size < size_minimum_size)
                return 0;

            else
            {
                for (int i = 0; i < size_tracker.Count; i++)
                {
                    if (size_tracker[i].size > size)
                    {
                        return i;
                    }
                }
                return size_tracker.Count;
            }
        }

        /// <summary>
        /// Hashes the file in 2 MiB chunks (2097152 = 2*1024*1024), in order, into one SHA-1, and
        /// keeps its first 16 bytes in set.checksum. A file that already has a Checksum is not
        /// read again and returns UnknownError.
        /// </summary>
        private ChecksumReadStatus ReadFileChecksum(ObjectInfo fileInfo, int percent)
        {
            // A non-null Checksum means the file was hashed before, so it is not opened again.
            if (fileInfo.Checksum == null)
            {
                FileChecksum set = new FileChecksum();
                // A file that disappears between listing and hashing gives FileNotFound.
                if (DirectoryEnumerator.Exists(fileInfo.Name))
                {
                    double percent_size;
                    FileStream in_file;
                    // FileShare.ReadWrite allows the open while other programs hold the file for
                    // writing. Each open failure maps to one of the three error statuses.
                    try { in_file = new FileStream(fileInfo.Name, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite); }
                    catch (UnauthorizedAccessException) { return ChecksumReadStatus.AccessDenied; }
                    catch (FileNotFoundException) { return ChecksumReadStatus.FileNotFound; }
                    catch (IOException) { return ChecksumReadStatus.UnknownError; }

                    // Set before reading, so a polling thread can show which file is being hashed.
                    FileChecksumScanInProgress = true;
                    FileChecksumObject = fileInfo;
                    // Fills the link count, file index and volume serial that the link test in
                    // Find compares.
                    GetFileInformationByHandle(in_file.SafeFileHandle.DangerousGetHandle(), out fileInfo.FileInfo);


                    // Only the first part of the file is hashed. At 50, a 10 MiB file has its
                    // first 5 MiB read.
                    percent_size = ((double)percent / 100) * in_file.Length;//receive percent to read (From user)
                    percent_size = RoundSize(percent_size);



                    // A 5 MiB file at 100 gives 2.5: two full chunks, then a remainder of 0.5 ×
                    // 2097152 = 1048576 bytes.
                    double percent_read = percent_size / 2097152;
                    FileChecksumProgress = 0;
                    // For 2.5 chunks this is 40, and only the full chunks add to
                    // FileChecksumProgress.
                    double chunk_progress = 100 / percent_read;
                    // Starts the hash afresh, also after a file whose read failed part way.
                    sha_handle.Initialize();

                    for (int i = 0; i < (int)percent_read; i++)
                    {
                        if (Canceled)
                            break;

                        // A failed read closes the stream and reports AccessDenied whatever the
                        // cause.
                        try { in_file.Read(checksum_data, 0, 2097152); }
                        catch { in_file.Close(); FileChecksumScanInProgress = false; return ChecksumReadStatus.AccessDenied; }
                        sha_handle.TransformBlock(checksum_data, 0, 2097152, null, 0);

                        FileChecksumProgress += chunk_progress;
                    }
                    // Hashes the bytes that do not fill a whole chunk, if there are any.
                    if (percent_read > (int)percent_read)
                    {
                        double remainder = percent_read - (int)percent_read;
                        remainder = remainder * 2097152;
                        try { in_file.Read(checksum_data, 0, (int)remainder); }
                        catch { in_file.Close(); FileChecksumScanInProgress = false; return ChecksumReadStatus.AccessDenied; }
                        sha_handle.TransformBlock(checksum_data, 0, (int)remainder, null, 0);
                    }
                    in_file.Close();
                    // A zero-length final block finishes the hash over everything passed to
                    // TransformBlock.
                    sha_handle.TransformFinalBlock(checksum_data, 0, 0);
                    Array.Copy(sha_handle.Hash, set.checksum, 16);
                    fileInfo.Checksum = set.checksum;
                    fileInfo.ChecksumSum = new ChecksumSum(ChecksumSum.returnSum(set.checksum));
                }
                else
                {
                    FileChecksumScanInProgress = false;
                    return ChecksumReadStatus.FileNotFound;
                }
            }
            else
            {
                FileChecksumScanInProgress = false;
                return ChecksumReadStatus.UnknownError;
            }
            FileChecksumScanInProgress = false;
            return ChecksumReadStatus.Success;    
        }


        /// <summary>
        /// The file's size in the format of DuplicateListView.FormatSizeString.
        /// </summary>
        private static string formatSizeString(ObjectInfo file_info)
        {
            return DuplicateListView.DuplicateListView.FormatSizeString(file_info.Size);
        }
        /// <summary>
        /// Parses text such as "1.5 MB": the number before the first space, times 1024 per unit
        /// step (1572864 here). An unknown unit leaves the number as it is, and text with no space
        /// makes Substring throw.
        /// </summary>
        public static double formatSizeString(string size_string)
        {
            int index = size_string.IndexOf(" ");

            double dbl = Convert.ToDouble(size_string.Substring(0, index));

            if (size_string.Substring(index + 1) == "KB")
                dbl = dbl * 1024;
            if (size_string.Substring(index + 1) == "MB")
                dbl = dbl * 1024 * 1024;
            if (size_string.Substring(index + 1) == "GB")
                dbl = dbl * 1024 * 1024 * 1024;
            if (size_string.Substring(index + 1) == "TB")
                dbl = dbl * 1024 * 1024 * 1024 * 1024;

            return dbl;
        }

        private double ConvertDateToDouble(DateTime dateTime)
        {
            string month = "", day = "", second = "", year = "", hour = "", minute = "";
            if (dateTime.Month < 10)
                month = "0";
            month += dateTime.Month.ToString();

            if (dateTime.Day < 10)
                day = "0";
            day += dateTime.Day.ToString();

            if (dateTime.Year < 10)
                year = "0";
            year += dateTime.Year.ToString();

            if (dateTime.Hour < 10)
                hour = "0";
            hour += dateTime.Hour.ToString();

            if (dateTime.Minute < 10)
                minute = "0";
            minute += dateTime.Minute.ToString();

            if (dateTime.Second < 10)
                second = "0";
            second += dateTime.Second.ToString();


            return Convert.ToDouble(month + day + year + "." + hour + minute + second);
        }
        private string FormatTime(DateTime dateTime)
        {
            string token = dateTime.Hour >= 12 ? " PM" : " AM";
            return (dateTime.Hour == 0 ? 12 : (dateTime.Hour > 12 ? dateTime.Hour - 12 : dateTime.Hour)) + ":" + (dateTime.Minute < 10 ? "0" + dateTime.Minute.ToString() : dateTime.Minute.ToString()) + token;
        }
        private string FormatDate(DateTime dateTime)
        {
            return (dateTime.ToLocalTime().Month).ToString() + "/" + (dateTime.ToLocalTime().Day).ToString() + "/" + (dateTime.ToLocalTime().Year).ToString();
        }
        /// <summary>
        /// A fractional value gains one whole unit (10.2 becomes 11.2); a whole value is returned
        /// unchanged.
        /// </summary>
        private double RoundSize(double percent_size)
        {
            return percent_size > (int)percent_size ? percent_size + 1 : percent_size;
        }

        /// <summary>
        /// Weights the first max_chars lowercase characters. Letters count 1 to 26, digits count 22
        /// to 31, and any other character adds 37 × position. Each weight is 74 more than the one
        /// before. For "ab": 1 × 1 + 2 × 75 = 151. For "a1": 1 + 23 × 75 = 1726.
        /// </summary>
        private int GetCorrectArrayIndex(string in_filename, int max_chars)
        {
            int position = 0;
            int index = 0;
            int weight_step = 74;
            int offset = 96;
            int weight = 1;
            in_filename = in_filename.ToLower();
            if (max_chars > in_filename.Length)
                max_chars = in_filename.Length;
            for (position = 0; position < max_chars; position++)
            {
                if (in_filename[position] > 96 && in_filename[position] < 123)
                {
                    offset = 96;
                    index += ((int)in_filename[position] - offset) * weight;
                }
                else if (in_filename[position] > 47 && in_filename[position] < 58)
                {
                    offset = 26;
                    index += ((int)in_filename[position] - offset) * weight;
                }
                else
                {
                    index += 37 * position;
                }
                weight += weight_step;
            }
            return index;
        }

        /// <summary>
        /// Carries the duplicate count to ScanComplete handlers.
        /// </summary>
        public class ScanCompleteArgs : EventArgs
        {
            public long DuplicateCount;
            public ScanCompleteArgs(long dup_count)
            {
                DuplicateCount = dup_count;
            }
        }
    }
}
