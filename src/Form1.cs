/*
 * Main window logic: on load it publishes itself, its startup folder and its result list in
 * GlobalBuffers, reads options.ini, builds the pinned-set menu and adds one lazily filled tree
 * node per drive. Scan copies the chosen folders and the GlobalBuffers options into a new
 * DuplicateFinder, starts it with FindThread and blocks in the modal FindingDialog. The finder's
 * ScanComplete event arrives on the scan thread and is marshalled back through Invoke to
 * ShowScanResults, which fills the status strip, shows the results and reapplies a persistent
 * regular-expression check. Pinned sets are read and written whole through PinnedListReaderWriter.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DupliDelete
{
    /// <summary>
    /// The main window: the folders to scan on the left, the duplicates found on the right and
    /// the totals in the status strip.
    /// </summary>
    public partial class Form1 : Form
    {
        public bool filelist_mode = false;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Shared state goes into GlobalBuffers first; ShowScanResults and the checks later
            // read GlobalBuffers rather than fields of this form.
            GlobalBuffers.main_form = this;
            GlobalBuffers.ApplicationPath = Application.StartupPath;
            GlobalBuffers.mainList = duplicateListView;

            LoadSettings();
            LoadPinnedMenu();

            // Each drive gets a placeholder child, so it shows an expand marker before its folders
            // have been read.
            foreach (string drive in Directory.GetLogicalDrives())
                folderTree.Nodes.Add(CreateFolderNode(drive, drive));
        }

        /// <summary>
        /// Reads options.ini into GlobalBuffers; runs at start and when Scan Options is closed
        /// with OK.
        /// </summary>
        public void LoadSettings()
        {
            string options = Application.StartupPath + @"\options.ini";

            // Only the exact value "cbf" selects filename comparison; any other value, or a
            // missing setting (null), means comparing by data, and the next line keeps the two
            // flags opposite.
            GlobalBuffers.CompareByFilename = INIReader.ReadSettings(options, "search_mode") == "cbf";
            GlobalBuffers.CompareByActualData = !GlobalBuffers.CompareByFilename;
            // These flags are true only for the exact text "1"; a missing setting gives false.
            GlobalBuffers.CompareByExtension = INIReader.ReadSettings(options, "check_extension") == "1";
            GlobalBuffers.CompareBySize = INIReader.ReadSettings(options, "check_file_size") == "1";
            GlobalBuffers.CompareByTimestamp = INIReader.ReadSettings(options, "check_date_time") == "1";

            // A missing size becomes -1, which Scan reads as no size bracket; text that is not a
            // number makes Convert throw FormatException.
            GlobalBuffers.MinimumFileSize = Convert.ToInt64(INIReader.ReadSettings(options, "minimum_size") ?? "-1");
            GlobalBuffers.MaximumFileSize = Convert.ToInt64(INIReader.ReadSettings(options, "maximum_size") ?? "-1");
            GlobalBuffers.MinimumFileSizeMetric = Convert.ToInt32(INIReader.ReadSettings(options, "minimum_size_metric") ?? "0");
            GlobalBuffers.MaximumFileSizeMetric = Convert.ToInt32(INIReader.ReadSettings(options, "maximum_size_metric") ?? "0");

            // ScanOptions reads null as "Include all filetypes".
            string[] inclusions = INIReader.ReadPluralSettings(options, "inclusions");
            // An empty list is turned into null as well, so a missing list and an empty one both
            // mean every file type.
            GlobalBuffers.FileTypeInclusions = inclusions != null && inclusions.Length > 0 ? inclusions : null;

            // With defaults, the detail reads "by actual data, minimum size -1, maximum size -1".
            GlobalBuffers.ActionLog.Add(new ActionLog(3, "Options loaded", (GlobalBuffers.CompareByFilename ? "by filename" : "by actual data") +
                ", minimum size " + GlobalBuffers.MinimumFileSize + ", maximum size " + GlobalBuffers.MaximumFileSize));
        }

        #region Folders

        /// <summary>
        /// A node for the folder; its subfolders are filled in when it expands.
        /// </summary>
        private TreeNode CreateFolderNode(string text, string folder)
        {
            // Text is what the tree shows (a drive or a folder name); Tag keeps the full path that
            // scanning uses.
            TreeNode node = new TreeNode(text);
            node.Tag = folder;
            // The placeholder has a null Tag, which is how BeforeExpand tells it apart from a real
            // folder node.
            node.Nodes.Add(new TreeNode());
            return node;
        }

        private void folderTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Only a node whose single child has a null Tag still holds the placeholder; a folder
            // with exactly one real subfolder has a path in that child's Tag, so it is not read
            // twice.
            if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag != null) return;

            // The placeholder is removed before listing, so a folder that can't be read ends up
            // with no children and is not retried.
            e.Node.Nodes.Clear();
            // Only access-denied errors are swallowed; any other exception from GetDirectories
            // leaves this handler.
            try
            {
                string[] subfolders = Directory.GetDirectories((string)e.Node.Tag);
                // The paths share their parent, so sorting the full paths orders the nodes by
                // folder name.
                Array.Sort(subfolders);
                foreach (string subfolder in subfolders)
                    e.Node.Nodes.Add(CreateFolderNode(Path.GetFileName(subfolder), subfolder));
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private void folderTree_NodeAddClicked(IndeterminableTreeview.NodeClickedArgs e)
        {
            if (e.Node == null) return;
            // Contains compares strings exactly, so the same folder typed with different case or a
            // trailing separator is added a second time.
            if (!scanFoldersListBox.Items.Contains(e.Node.Tag))
                scanFoldersListBox.Items.Add(e.Node.Tag);
        }

        private void removeFolderButton_Click(object sender, EventArgs e)
        {
            // With nothing selected the index is -1 and nothing is removed.
            if (scanFoldersListBox.SelectedIndex != -1)
                scanFoldersListBox.Items.RemoveAt(scanFoldersListBox.SelectedIndex);
        }

        #endregion

        #region Scan

        private void scanMenuItem_Click(object sender, EventArgs e)
        {
            Scan();
        }

        /// <summary>
        /// Scans the listed folders with the settings in GlobalBuffers, showing the progress
        /// dialog until the scan is finished.
        /// </summary>
        public void Scan()
        {
            // The list is copied into a new array for each scan, so the finder and the action log
            // see the folders as they stood when the scan began.
            GlobalBuffers.scan_folders = new string[scanFoldersListBox.Items.Count];
            scanFoldersListBox.Items.CopyTo(GlobalBuffers.scan_folders, 0);

            DuplicateFinder finder = new DuplicateFinder(GlobalBuffers.scan_folders);
            finder.ScanMode = GlobalBuffers.CompareByActualData ? DuplicateFinder.Mode.CompareByActualData : DuplicateFinder.Mode.CompareByFilename;
            finder.CompareBySize = GlobalBuffers.CompareBySize;
            finder.CompareByExtension = GlobalBuffers.CompareByExtension;
            finder.CompareByModified = GlobalBuffers.CompareByTimestamp;
            // With null (all file types), the finder's own inclusion list is left as it is.
            if (GlobalBuffers.FileTypeInclusions != null)
                finder.FileTypeInclusions.AddRange(GlobalBuffers.FileTypeInclusions);
            // The bracket depends only on the minimum: for example, minimum -1 with maximum 500
            // leaves it off, while minimum 0 turns it on.
            finder.FileSizeBracket = GlobalBuffers.MinimumFileSize > -1;
            finder.MinimumSize = GlobalBuffers.MinimumFileSize;
            finder.MaximumSize = GlobalBuffers.MaximumFileSize;
            finder.Errors = new ErrorClass();
            // The handler is attached before FindThread starts, so the scan cannot finish before
            // anything is listening.
            finder.ScanComplete += new DuplicateFinder.ScanCompleteDelegate(finder_ScanComplete);
            // ShowScanResults reads ScanTime from this reference.
            GlobalBuffers.DuplicateFinder = finder;

            GlobalBuffers.ActionLog.Add(new ActionLog(1, "Scan started", string.Join("; ", GlobalBuffers.scan_folders)));

            // FindingDialog shows the list again when the scan is finished.
            duplicateListView.Visible = false;
            GlobalBuffers.FindingDialog = new FindingDialog();
            GlobalBuffers.FindingDialog.statusTimer.Start();
            GlobalBuffers.FindingDialog.progress_timer.Start();
            // FindThread must come before ShowDialog, because ShowDialog does not return until the
            // dialog closes.
            finder.FindThread();
            GlobalBuffers.FindingDialog.ShowDialog(this);
            // FindingDialog disposes itself when the scan is finished, which under Mono ends
            // ShowDialog without enabling this window again.
            Enabled = true;
        }

        /// <summary>
        /// Runs on the scan thread.
        /// </summary>
        private void finder_ScanComplete(DuplicateFinder.ScanCompleteArgs e)
        {
            // Controls may be touched only on the UI thread; Invoke runs ShowScanResults there and
            // waits until it returns.
            Invoke(new MethodInvoker(delegate { ShowScanResults(e.DuplicateCount); }));
        }

        private void ShowScanResults(long duplicate_count)
        {
            // The status texts are kept in GlobalBuffers as well as in the labels below.
            GlobalBuffers.DuplicateCountStatusText = "Duplicate files: " + duplicate_count;
            GlobalBuffers.SetCountStatusText = "Groups: " + GlobalBuffers.Duplicates.Count;
            GlobalBuffers.WastedSpaceStatusText = "Space wasted: " + DuplicateListView.DuplicateListView.FormatSizeString(GlobalBuffers.Duplicates.TotalSize);
            TimeSpan time = GlobalBuffers.DuplicateFinder.ScanTime;
            // Hours are folded into the minutes: 75 s gives "00:00"? No: TotalMinutes 1.25
            // truncates to 1 and Seconds is 15, giving "01:15"; 2 h 5 min 3 s gives "125:03".
            GlobalBuffers.duration = "Scan time: " + ((int)time.TotalMinutes).ToString("00") + ":" + time.Seconds.ToString("00");

            duplicateCountLabel.Text = GlobalBuffers.DuplicateCountStatusText;
            setCountLabel.Text = GlobalBuffers.SetCountStatusText;
            wastedSpaceLabel.Text = GlobalBuffers.WastedSpaceStatusText;
            durationLabel.Text = GlobalBuffers.duration;

            GlobalBuffers.ActionLog.Add(new ActionLog(2, "Scan finished", GlobalBuffers.DuplicateCountStatusText + ", " + GlobalBuffers.SetCountStatusText));

            duplicateListView.ShowResults();
            // A check marked persistent is applied again to each new result, after ShowResults has
            // filled the list.
            if (GlobalBuffers.CheckByRegExpressionData != null && GlobalBuffers.CheckByRegExpressionData.PersistentCheck)
                CheckByRegExpression(GlobalBuffers.CheckByRegExpressionData);
            UpdateCheckedStatus();
        }

        private void duplicateListView_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckedStatus();
        }

        private void UpdateCheckedStatus()
        {
            checkedLabel.Text = "Checked files: " + GlobalBuffers.Duplicates.TotalCheckedItems + " (" +
                DuplicateListView.DuplicateListView.FormatSizeString(GlobalBuffers.Duplicates.TotalCheckedSize) + ")";
        }

        private void scanOptionsMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once it closes.
            using (ScanOptions options = new ScanOptions())
            {
                options.ShowDialog(this);
            }
        }

        #endregion

        #region Checks

        private void checkByRegularExpressionMenuItem_Click(object sender, EventArgs e)
        {
            using (CheckByRegularExpressionDialog dialog = new CheckByRegularExpressionDialog())
            {
                dialog.ShowDialog(this);
            }
            // The check runs only when the dialog was confirmed and a scan has produced results.
            if (GlobalBuffers.folders_ok_clicked && GlobalBuffers.Duplicates != null)
                CheckByRegExpression(GlobalBuffers.CheckByRegExpressionData);
        }

        /// <summary>
        /// Checks every file in the results whose chosen part matches the expression; with
        /// CheckOnlyOne, only the first match in each group.
        /// </summary>
        public void CheckByRegExpression(CheckByRegExpressionData data)
        {
            // The pattern is used as typed and matches case-sensitively, so "\.txt$" misses
            // "A.TXT"; an invalid pattern throws ArgumentException here.
            Regex expression = new Regex(data.Expression);
            int matches = 0;

            for (int i = 0; i < GlobalBuffers.Duplicates.Count; i++)
            {
                foreach (DuplicateFile file in GlobalBuffers.Duplicates[i])
                {
                    // PathPart.All, and any value not listed below, tests the whole path. For
                    // "dir/two.txt", Folder tests "dir", Filename tests "two", Extension tests
                    // ".txt" with its dot, and FilenameAndExtension tests "two.txt".
                    string part = file.Filename;
                    if (data.SpecifiedPathPart == CheckByRegExpressionData.PathPart.Folder)
                        part = Path.GetDirectoryName(file.Filename);
                    else if (data.SpecifiedPathPart == CheckByRegExpressionData.PathPart.Filename)
                        part = Path.GetFileNameWithoutExtension(file.Filename);
                    else if (data.SpecifiedPathPart == CheckByRegExpressionData.PathPart.Extension)
                        part = Path.GetExtension(file.Filename);
                    else if (data.SpecifiedPathPart == CheckByRegExpressionData.PathPart.FilenameAndExtension)
                        part = Path.GetFileName(file.Filename);

                    if (expression.IsMatch(part))
                    {
                        // Matches are only ever checked, never unchecked, so checks made earlier
                        // stay in place.
                        file.Checked = true;
                        matches++;
                        // break leaves only the inner loop, so with CheckOnlyOne the first
                        // matching file of each group is checked and the scan moves on to the next
                        // group.
                        if (data.CheckOnlyOne) break;
                    }
                }
            }

            GlobalBuffers.ActionLog.Add(new ActionLog(4, "Regular expression check", data.Expression + " on " + data.SpecifiedPathPart + ", " + matches + " files"));
            // The list is repainted so the new check marks show.
            duplicateListView.Invalidate();
            UpdateCheckedStatus();
        }

        #endregion

        #region Pinned folders

        private void pinCurrentFoldersMenuItem_Click(object sender, EventArgs e)
        {
            // InputBox returns an empty string on Cancel as well, so both Cancel and an empty name
            // save nothing.
            string name = Interaction.InputBox("Name for the current folders:", "Pin current folders", "", -1, -1);
            if (name != "")
                PinCurrentFolders(name);
        }

        /// <summary>
        /// Saves the folders of the scan list as a pinned set under the name.
        /// </summary>
        public void PinCurrentFolders(string name)
        {
            // The whole collection is read, the new set is added and everything is written back.
            PinnedListCollection pinned = PinnedListReaderWriter.ReadAll();
            PinnedList list = new PinnedList();
            list.Name = name;
            foreach (string folder in scanFoldersListBox.Items)
                list.Folders.Add(folder);
            pinned.Add(list);
            PinnedListReaderWriter.WriteAll(pinned);

            GlobalBuffers.ActionLog.Add(new ActionLog(5, "Pinned set saved", name));
            // The menu is rebuilt so the new set appears at once.
            LoadPinnedMenu();
        }

        /// <summary>
        /// One item for each saved set, after the separator.
        /// </summary>
        private void LoadPinnedMenu()
        {
            // The first two drop-down items stay; everything from index 2 onward is removed, so
            // rebuilding adds no second copy of a set.
            while (pinnedMenu.DropDownItems.Count > 2)
                pinnedMenu.DropDownItems.RemoveAt(2);

            foreach (PinnedList list in PinnedListReaderWriter.ReadAll())
            {
                ToolStripMenuItem item = new ToolStripMenuItem(list.Name);
                // The click handler reads the set back from Tag.
                item.Tag = list;
                item.Click += new EventHandler(pinnedListMenuItem_Click);
                pinnedMenu.DropDownItems.Add(item);
            }
        }

        private void pinnedListMenuItem_Click(object sender, EventArgs e)
        {
            PinnedList list = (PinnedList)((ToolStripMenuItem)sender).Tag;
            // Loading a set replaces the scan list rather than adding to it.
            scanFoldersListBox.Items.Clear();
            foreach (string folder in list.Folders)
                scanFoldersListBox.Items.Add(folder);

            GlobalBuffers.ActionLog.Add(new ActionLog(6, "Pinned set loaded", list.Name));
        }

        #endregion
    }
}
