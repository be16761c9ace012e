using System;
using System.Collections;

namespace DupliDelete
{
	/// <summary>
	/// Arraylist-based collection of the groups a scan found, with totals over all of them that
	/// Add, DuplicateGroup.RemoveAt and DuplicateFile.Checked keep.
	/// </summary>
	public class DuplicateGroupCollection : ArrayList
	{
		public long TotalQuantity = 0;          // files in all groups
		public long TotalSize = 0;              // bytes of all those files
		public int GroupDuplicateTotal = 0;     // display rows: one per group and one per file
		public int TotalCheckedItems = 0;
		public long TotalCheckedSize = 0;

		/// <summary>
		/// Raised by FireDataRemovedEvent after a file or group is removed.
		/// </summary>
		public event EventHandler DataRemoved;

		public int Add(DuplicateGroup value)
		{
			value.Parent = this;

			TotalQuantity += value.Count;
			TotalSize += value.TotalSize;
			GroupDuplicateTotal += value.Count + 1;
			foreach (DuplicateFile file in value)
			{
				if (file.Checked)
				{
					TotalCheckedItems++;
					TotalCheckedSize += file.Size;
				}
			}

			return base.Add(value);
		}

		public new DuplicateGroup this[int index]
		{
			get { return (DuplicateGroup)base[index]; }
			set { base[index] = value; }
		}

		public void FireDataRemovedEvent()
		{
			if (DataRemoved != null) DataRemoved(this, EventArgs.Empty);
		}
	}
}
