namespace DupliDelete.DuplicateListView
{
	/// <summary>
	/// A column of the DuplicateListView: its header text and its width in pixels.
	/// </summary>
	public class Column
	{
		public string Text;
		public int Width;

		public Column(string text, int width)
		{
			Text = text;
			Width = width;
		}
	}
}
