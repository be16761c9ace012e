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
}
