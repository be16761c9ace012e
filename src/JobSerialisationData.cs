using System;
using System.Collections.Generic;


namespace DupliDelete
{
    // Options that every check job has
    [Serializable()]
    public class CheckJobDialogData
    {
        public bool PersistentCheck = false;
        public bool CheckOnlyOne = false;
    };

    // Checking via date
    [Serializable()]
    public class CheckByDateData : CheckJobDialogData
    {
    };

    // Checking all except some
    [Serializable()]
    public class CheckExceptData : CheckJobDialogData
    {
    };

    // Moving the checked files
    [Serializable()]
    public class MoveFilesData
    {
    };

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
