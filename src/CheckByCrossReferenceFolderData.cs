/*
 * Holds one folder's settings for a cross-reference check: the path plus three independent flags,
 * all set by the constructor and left as public fields.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;

namespace DupliDelete
{
    public class CheckByCrossReferenceFolderData
    {
        public string Folder;
        public bool GroupMustContain;
        public bool Check;
        public bool GroupMayContain;

        /// <summary>
        /// The may-contain flag comes before the must-contain flag here, which differs from the
        /// field order, so positional calls must follow this parameter list.
        /// </summary>
        public CheckByCrossReferenceFolderData(string folder, bool group_may_contain, bool group_must_contain, bool check)
        {
            Folder = folder;
            GroupMayContain = group_may_contain;
            GroupMustContain = group_must_contain;
            Check = check;
        }
    }
}
