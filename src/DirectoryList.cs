using System.Collections;

namespace DupliDelete
{
    /// <summary>
    /// Arraylist-based list of the ObjectInfo entries of a folder.
    /// </summary>
    public class DirectoryList : ArrayList
    {
        /// <summary>
        /// The folder that was listed, or null.
        /// </summary>
        public string Start;

        public DirectoryList()
        {
        }

        public DirectoryList(string start)
        {
            Start = start;
        }

        public new ObjectInfo this[int index]
        {
            get { return (ObjectInfo)base[index]; }
            set { base[index] = value; }
        }

        public int Add(ObjectInfo value)
        {
            return base.Add(value);
        }
    }

    /// <summary>
    /// Arraylist-based list of strings.
    /// </summary>
    public class StringList : ArrayList
    {
    }
}
