/*
 * Carries the choices of a hard-link job: link index and group, whether and where to write an undo
 * script, and whether the link button was pressed.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;

namespace DupliDelete{
    public class CreateHardLinkData{
        
        /// <summary>
        /// Both stay 0 until assigned.
        /// </summary>
        public int LinkIndex;
        public int LinkGroup;

        public bool CreateUndoScript = false;
        public string UndoScriptPath = "";

        public bool LinkButtonPressed = false;

        public CreateHardLinkData()
        {}
    }
}
