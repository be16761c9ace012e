/*
 * Holds one file's name, size, checksum and modification time inside a DuplicateGroup, and updates
 * the running checked-item count and checked-byte total on that group's own Parent whenever the
 * file's Checked flag flips.
 */
using System;

namespace DupliDelete
{
    public class DuplicateFile
    {
        public string Filename;
        public long Size;
        public byte[] Checksum;
        public DateTime DateModified;
        public DuplicateGroup Parent;

        private bool _checked = false;
        public bool Checked
        {
            get
            {
                return _checked;
            }
            set
            {
              // Returning on an unchanged value stops repeated sets from counting a file twice;
              // setting true twice on a 100-byte file adds 100 only once.
              if (value == _checked) return;
              // Without both parents the flag still changes but no totals move.
              if (Parent != null && Parent.Parent != null)
              {
                  if(value == true)
                  {
                      Parent.Parent.TotalCheckedItems++;
                      Parent.Parent.TotalCheckedSize += this.Size;
                  }
                  else // value == false
                  {
                      Parent.Parent.TotalCheckedItems--;
                      Parent.Parent.TotalCheckedSize -= this.Size;
                  }
              }
              _checked = value;
            }
        }
        public bool Selected = false;
        public bool Link = false;
        public bool Highlighted = false;
        public bool FolderIterated = false;

        public DuplicateFile(string name, long size, DateTime modified)
        {
            Filename = name;
            Size = size;
            DateModified = modified;
        }
    }
}
