/*
 * Pairs a name with a list of folder strings that starts empty.
 */
using System.Collections.Generic;

namespace DupliDelete
{
	public class PinnedList
	{
		public string Name;
		public List<string> Folders = new List<string>();
	}
}
