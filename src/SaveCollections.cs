using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace DupliDelete
{
	#region "ChecksumSumArrayList"

	/// <summary>
	/// ArrayList for storing lists of ChecksumSums
	/// Used for referencing all checksums that add to a checksum sum
	/// </summary>
	public class ChecksumSumArrayList : ArrayList
	{
		/// <summary>
		/// Indexer for the ChecksumSumArrayList
		/// Use it just like you would a normal ArrayList
		/// </summary>
		public new ChecksumSum this[int index] {
			// The cast throws InvalidCastException if the slot holds anything other than a
			// ChecksumSum, since the base list accepts any object.
			get { return (ChecksumSum) base[index]; }
			set { base[index] = value; }
		}

		/// <summary>
		/// Besides storing the sum, this links it back onto the given file info, so a null
		/// file_info throws after the value is already added.
		/// </summary>
		public new int Add(ChecksumSum value, ObjectInfo file_info)
		{
			int lIndex;

			lIndex = base.Add(value);
			file_info.ChecksumSum = value;

			return lIndex;

		}

		public new void Insert(int index, ChecksumSum value)
		{
			base.Insert(index, value);
		}

		public void Remove(ChecksumSum obj)
		{
			base.Remove(obj);
		}
	}

	#endregion "ChecksumSumArrayList"

	public static class CheckFileSize
	{
		public static bool persistent_check;
		/// <summary>
		/// Shared by every caller because the class is static; starts with capacity for one entry
		/// and grows as sizes are added.
		/// </summary>
		public static ArrayList filesizes_to_check = new ArrayList(1);
	}

}
