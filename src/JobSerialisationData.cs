using System;
using System.Collections.Generic;


namespace DupliDelete
{
    // Checking via extension
    [Serializable()]
    public class CheckByExtensionData : CheckJobDialogData
    {
        public List<String> ExtensionsToCheck = new List<String>();

        // When user specifies they don't want any results shown in the certain folder
        public List<String> FolderExclusions = new List<String>();
        public bool ExcludeToCertainFolders = false;
    };

    // Checking via cross-reference
    [Serializable()]
    public class CheckByCrossReferenceData : CheckJobDialogData
    {
        public List<CheckByCrossReferenceFolderData> FolderData = new List<CheckByCrossReferenceFolderData>();

        public CheckByCrossReferenceData(bool persistent_check)
        {
            PersistentCheck = persistent_check;
        }
    };

    // Checking all the files in specified folders
    [Serializable()]
    internal class CheckAllInFolderData : CheckJobDialogData
    {
        public List<String> FoldersToCheck = new List<String>();
    };
}
