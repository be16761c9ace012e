using System.Collections;

namespace DupliDelete
{
	// this class holds duplicate group names as well as all duplicates associated with the groups

	public class DuplicateGroup : ArrayList  /* for a more specific description of this class, please see
                                                 "UML DupliDelete Data Entry & Manipulation Flow Chart.Doc" */
	{
		public string GroupName = null;                 // indicates which hash key this list is associated with
		public GroupState State = GroupState.TrueDuplicate;                   // used to mark false positives to prevent reselecting them thus resending files that have
                                                        // already been declared not to be duplicates
		public bool Selected = false;                   // this indicates if the group is selected in the display
		public bool Checked = false;                    // this indicates if the group is checked in the display
		public long TotalSize = 0;                      // sum of all file sizes in the group for convenient access
		public int RollingTotal = 0;                    // a kludge so I can build the groups under a busy GUI thread
		public double SortRank = -1;                    // used to rank the groups as they are entered
		public bool Highlighted = false;                // used to track items that are found by the find form to aid in subsequent find
													    // searches and because its an easy way to update the display without having to worry
														// about pointing to the correct GUI object
		public DuplicateGroupCollection Parent = null;  // point back to our parent who consolidates our rolling totals, and removes us if we become empty

#region Simple Arraylist Overrides
		
		public int Add(DuplicateFile value)
		{
			// RemoveAt uses Parent before any null check, so a group must get its Parent before
			// files are removed from it.
			value.Parent = this;

			int i = base.Add(value);

			// Only the group's own size grows here. The parent's totals are not touched on add.
			TotalSize += value.Size;

			return i;
		}

		// removes item from group and updates the parent's totals
		// returns RemovedGroup if the entire group has been removed from the parent, otherwise RemovedFile

		public RemoveStatus RemoveAt(int index, bool remove_if_one_file)
		{
			// With one file left, the sizes are not subtracted here, so the caller must already
			// have taken this file's size off both totals. Parent.TotalSize is likewise only
			// reduced in this branch.
			if (Count > 1) // if count == 1, TotalSize already updated by user, this prevents us from taking it negative
			{
				TotalSize -= this[index].Size;
				Parent.TotalSize -= this[index].Size;
			}

			Parent.TotalQuantity--;

			// Checked totals only change for checked files, so they stay in step with the check
			// marks.
			if (this[index].Checked)
			{
				Parent.TotalCheckedItems--;
				Parent.TotalCheckedSize -= this[index].Size;
			}

			// update number of duplicate groups found
			Parent.GroupDuplicateTotal--;

			// The file's Size and Checked must be read before this line, while the item at index
			// is still in the group.
			base.RemoveAt(index);

			RemoveStatus rs;

			// remove ourselves from our parent
			// this is dependent on the fact that we are not null if we added correctly
			if ((Parent != null && Count == 0) ||										  // normal case
				(remove_if_one_file && Parent != null && GlobalBuffers.DeleteOneFileGroups && Count == 1)) // too many wheels, this case for exceptions
			{
				// This is a second decrement on top of the per-file one above, made when the whole
				// group is dropped.
				Parent.GroupDuplicateTotal--;
				Parent.Remove(this);
				rs = RemoveStatus.RemovedGroup;
			}
			else
			{
				rs = RemoveStatus.RemovedFile;
			}

			// let Arraylist totaller know to throw its cache because there is data to update
			Parent.FireDataRemovedEvent();

			return rs;
		}

		public new DuplicateFile this[int index] 
		{
			get 
			{
				return (DuplicateFile) base[index];
			}

			set 
			{
				base[index] = value;
			}
		}

		public enum RemoveStatus { RemovedFile, RemovedGroup }

#endregion

#region Group Totaller

		// returns 1 if every file in the group is checked, 2 if none is checked, 3 if partially checked

		public int GetGroupCheckState()
		{
			int ret = 0;

			// if everything checked, ret is 1
			int i, checked_count = 0;
			
			for (i = 0; i < Count; i++)
			{
				if (this[i].Checked) checked_count++;
			}

			// An empty group has zero of zero files checked, so it reports 1 (fully checked), not
			// 2.
			if (checked_count == Count)  // checked?
				ret = 1;
			else if (checked_count == 0) // unchecked?
				ret = 2;
			else if (checked_count < Count) // partially checked?
				ret = 3;
			
			return ret;
		}

		public enum GroupState { TrueDuplicate, FalseDuplicate, Undeterminable };

#endregion

#region Misc.

		// returns true if list contains any links otherwise false
		public bool ContainsLink
		{
			get 
			{
				foreach (DuplicateFile node in this)
				{
					// Stops at the first link, so an empty group gives false.
					if (node.Link) return true;
				}
				return false;
			}
		}

		// Hash Link Types
		public enum FileType { File, Folder, HardLink }
#endregion
	}
}
