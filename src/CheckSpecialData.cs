/*
 * Extends the shared check-job options with mode, metric, size and folder-exclusion settings;
 * Folders starts as an empty list.
 */
using System.Collections.Generic;

namespace DupliDelete
{
    public class CheckSpecialData : CheckJobDialogData
    {
        public int Mode;
        public int Metric1;
        public int Metric2;
        public string Size1;
        public string Size2;
        public bool SecondBracket;
        public bool ExcludeToCertainFolders;
        public List<string> Folders = new List<string>();
    }
}
