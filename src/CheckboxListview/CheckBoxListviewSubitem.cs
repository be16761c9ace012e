/*
 * A list view subitem that records its owning CheckboxListViewItem and two flags, Checkbox and
 * Checked, which both start false. The parameterless constructor leaves Owner null, the
 * two-argument one gives empty text, and the three-argument one sets the given text.
 */
using System.Windows.Forms;

namespace DupliDelete.CheckboxListview
{
    public class CheckboxListViewSubItem : ListViewItem.ListViewSubItem
    {
        public CheckboxListViewItem Owner;
        public bool Checkbox = false;
        public bool Checked = false;

        public CheckboxListViewSubItem()
        {
            
        }
        public CheckboxListViewSubItem(CheckboxListViewItem owner, bool checkbox):base(owner,"")
        {
            Checkbox = checkbox;

            Owner = owner;
        }

        public CheckboxListViewSubItem(CheckboxListViewItem owner, bool checkbox, string text)
            : base(owner, text)
        {
            Owner = owner;
            Checkbox = checkbox;
            this.Text = text;
        }
    }
}
