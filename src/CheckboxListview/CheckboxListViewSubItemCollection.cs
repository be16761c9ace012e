/*
 * Narrows a list item's sub-item collection to CheckboxListViewSubItem: the indexer casts each
 * stored entry, Add accepts only that type, and Owner keeps the item also handed to the base
 * constructor.
 */
using System.Windows.Forms;

namespace DupliDelete.CheckboxListview{
    /// <summary>
    /// A class representing a customized System.Windows.Forms.ListViewItem.ListViewSubItemCollection
    /// </summary>
    public class CheckboxListViewSubItemCollection : ListViewItem.ListViewSubItemCollection
    {
        public CheckboxListViewItem Owner;

        /// <summary>
        /// Hides rather than overrides the base indexer, so code holding the base collection type
        /// gets plain sub-items; the cast throws InvalidCastException if another sub-item type was
        /// stored through base methods.
        /// </summary>
        public new CheckboxListViewSubItem this[int key]
        {
            get
            {
                return (CheckboxListViewSubItem)base[key];
            }
        }

        public CheckboxListViewSubItemCollection(CheckboxListViewItem owner) : base(owner)
        {
            Owner = owner;
        }

        public void Add(CheckboxListViewSubItem item)
        {
            base.Add(item);
        }
    }
}
