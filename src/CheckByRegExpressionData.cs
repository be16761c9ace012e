/*
 * Stores a regular-expression check: the pattern text and which part of a file path it is matched
 * against, chosen from PathPart.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;

namespace DupliDelete
{
    public class CheckByRegExpressionData : CheckJobDialogData
    {
        /// <summary>
        /// Members carry explicit values 0 to 4, so All is what an unset field holds.
        /// </summary>
        public enum PathPart
        {
            All = 0,
            Folder = 1,
            Filename = 2,
            Extension = 3,
            FilenameAndExtension = 4
        }

        public PathPart SpecifiedPathPart;
        public string Expression;
    
        public CheckByRegExpressionData(PathPart part, string exp)
        {
            SpecifiedPathPart = part;
            Expression = exp;
        }

        /// <summary>
        /// Leaves Expression null and SpecifiedPathPart at All, since both keep their default
        /// values.
        /// </summary>
        public CheckByRegExpressionData(){}

    }
}
