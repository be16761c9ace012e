/*
 * Keeps process-wide state in static fields that any form or worker can read and write: scan
 * inputs, comparison settings, dialog results, status texts, the duplicate collection and its list
 * view, error details and window layout. Every field holds whatever was last assigned, so the
 * order in which callers set and read them decides what each sees. ErrorInfo pairs a file path
 * with a reason text.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using DupliDelete.DuplicateListView;

namespace DupliDelete
{
    class GlobalBuffers
    {
        /// <summary>
        /// Null until assigned, unlike the list fields below, which start empty.
        /// </summary>
        public static string[] scan_folders;
        public static string[] FileTypeInclusions;

        // Settings
        public static bool CompareByFilename;
        /// <summary>
        /// Together with CompareByFilename above, these flags are independent, so any combination
        /// of criteria can be set; each starts false.
        /// </summary>
        public static bool CompareByActualData;
        public static bool CompareByExtension;
        public static bool CompareBySize;
        public static bool CompareByTimestamp;
        // End settings

        public static volatile Form1 main_form;

        public static int last_index = 0;
        /// <summary>
        /// The argument 1 only sets the initial capacity; the list still grows as items are added.
        /// </summary>
        public static ArrayList listview_items = new ArrayList(1);

        public static List<string> folders = new List<string>();
        public static List<string> extensions = new List<string>();

        public static bool filter_mode = false;
        /// <summary>
        /// Starts null, unlike action_items, so it must be assigned before any use.
        /// </summary>
        public static ArrayList actions = null;
        public static ArrayList action_items = new ArrayList(1);
        public static bool advanced_search_mode=false;

        public static ArrayList check_by_folder_items=new ArrayList(1);
        public static bool folders_ok_clicked=false;

        public static ArrayList check_by_extension_items=new ArrayList(1);
        public static bool extensions_ok_clicked = false;

        public static ArrayList check_by_filesize_items = new ArrayList(1);
        /// <summary>
        /// Both bounds start at -1, which no file length can equal, while their metric fields start
        /// at 0.
        /// </summary>
        public static long MinimumFileSize = -1;
        public static long MaximumFileSize = -1;
        
        public static int MinimumFileSizeMetric = 0;
        public static int MaximumFileSizeMetric = 0;

        public static string DuplicateCountStatusText;
        public static string SetCountStatusText;
        public static string WastedSpaceStatusText;
        public static string duration;

        /// <summary>
        /// volatile makes each read see the latest write from any thread instead of a cached value;
        /// it does not make a read-then-write of the flag atomic.
        /// </summary>
        public static volatile bool adding_files=false;
        public static ChecksumSumArrayList ChecksumSums = new ChecksumSumArrayList();
        public static bool working = false;
        public static bool debug = false;
        public static string StackTrace;
        public static string Message;
        public static string Extended;
        public static string ApplicationPath="";
        public static int WheelSkip = 3;

        public static ActionLogList ActionLog = new ActionLogList();

        /// <summary>
        /// These dialog data references stay null until a dialog result is stored in them.
        /// </summary>
        public static CheckAllInFolderData CheckAllInFolderData;
        public static CheckByExtensionData CheckByExtensionData;
        public static CheckByStringData CheckByStringData;
        public static CheckByDateData CheckByDateData;
        public static CheckExceptData CheckExceptData;
        public static CheckSpecialData CheckSpecialData;
        public static MoveFilesData MoveFilesData;
        public static CheckByCrossReferenceData CheckByCrossReferenceData;
        public static CheckByRegExpressionData CheckByRegExpressionData;

        public static DuplicateGroupCollection Duplicates;
        public static DuplicateListView.DuplicateListView mainList;

        public static DuplicateFinder DuplicateFinder;
        public static FindingDialog FindingDialog;

        public static bool Crashed=false;
        public static bool MainFormLoaded = false;
        public static string NewVersionString="";
        public static bool Portable = false;

        public static bool feedback_clicked = false;

        public static bool ReadyToSearch=false;

        public static bool DeleteOneFileGroups=false;

        public static CreateHardLinkData CreateHardLinkData;

        public static bool ListMode = false;

        public static bool FilePaneExpandedFirstTime=false;
        public static bool FullScreen = false;
        /// <summary>
        /// Rectangle is a struct, so both start as all-zero rectangles, never null.
        /// </summary>
        public static Rectangle BeforeFullScreenRects;
        public static Rectangle ListRect;
    }

    public class ErrorInfo{
      public string file;
      public string reason;

      /// <summary>
      /// Stores both strings as given, null included.
      /// </summary>
      public ErrorInfo(string file_in, string reason_in)
      {
        file = file_in;
        reason = reason_in;
      }
    }
}
