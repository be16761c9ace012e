/*
 * ListView item subclass adding nothing beyond a parameterless constructor that calls the base.
 */
namespace DupliDelete.CheckboxListview
{
	public class CheckboxListViewItem : System.Windows.Forms.ListViewItem
	{


		public CheckboxListViewItem() : base()
		{
		}

	}
}
