/*
 * Declares the TempFileListWriter class, which has no fields or methods.
 */
using Microsoft.VisualBasic;


namespace DupliDelete
{
    public class TempFileListWriter
    {
    }
}
