/*
 * Holds the settings of one check job: a search string, a list of folders to exclude, and three
 * flags that all start false.
 */
using System;
using System.Collections.Generic;

namespace DupliDelete
{
    public class CheckByStringData : CheckJobDialogData
    {
        public string String;
        public List<string> FolderExclusions = new List<string>();

        public bool ExcludeToCertainFolders = false;
        public bool MatchCase = false;
        public bool RegularExpression = false;
    }
}
