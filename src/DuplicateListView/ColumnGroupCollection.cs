using System.Collections;

namespace DupliDelete.DuplicateListView
{
	/// <summary>
	/// A collection for the ColumnGroup object
	/// </summary>
	public class ColumnGroupCollection:ArrayList
	{
		/// <summary>
		/// Adds a <see cref="Column"/> to the collection
		/// </summary>
		/// <param name="value">The <see cref="Column"/> that needs to be added</param>
		public int Add(Column value)
		{
			// Restricts Add to Column objects. The indexer casts, so a non-Column added through
			// ArrayList members throws InvalidCastException when read.
			return base.Add( value );
		}
	
		/// <summary>
		/// The indexer for the collection
		/// </summary>
		public new Column this[ int index ]
		{
			get{ return ( Column ) base[index]; }
			set{ base[index] = value; }
		}
	}
}
