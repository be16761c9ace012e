/*
 * Wraps a CheckboxListview's item collection, keeping the owner in a public field and exposing
 * items typed as CheckboxListViewItem.
 */
using System.Windows.Forms;

namespace DupliDelete.CheckboxListview
{
	public class CheckboxListViewItemCollection : ListView.ListViewItemCollection
	{

		public CheckboxListview Owner;

		public CheckboxListViewItem this[int key]
		{
			get
			{
				// Throws InvalidCastException for any item that is not a CheckboxListViewItem.
				return (CheckboxListViewItem) base[key];
			}
		}

		public CheckboxListViewItemCollection(CheckboxListview owner) : base(owner)
		{
			Owner = owner;
		}

		public ListViewItem Add(CheckboxListViewItem value)
		{
			return base.Add(value);
		}

	}
}
