using System.IO;

namespace DupliDelete
{
    class Debug
    {
        public static void Log(int status_pos, string status, string message)
        {
            // Creates debug.txt if absent; closed after each line, so nothing stays buffered.
            using (StreamWriter writer = File.AppendText(GlobalBuffers.ApplicationPath + "\\debug.txt"))
            {
                writer.WriteLine(status_pos + " - " + status + "( Error message: " + message + ")");
            }
        }

    }

    /// <summary>
    /// Extra data for the crash report.
    /// </summary>
    class ExtendedDebugData
    {
        /// <summary>
        /// The action log, oldest entry first, one entry a line: code, action, data.
        /// </summary>
        public static string ReturnLog()
        {
            string log = "Action log:";
            for (int i = 0; i < GlobalBuffers.ActionLog.Count; i++)
            {
                ActionLog entry = GlobalBuffers.ActionLog[i];
                log += "\n" + entry.ActionCode + ", " + entry.ActionString + ", " + entry.AdditionalData;
            }
            return log;
        }
    }
}
