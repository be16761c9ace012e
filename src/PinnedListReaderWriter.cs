/*
 * Loads and saves named folder lists in pinned_profiles.ini, resolved against the working
 * directory, where a line without a tab names a profile and each following tab-indented line adds
 * one folder to it. ReadAll creates the file empty if it is missing.
 */
using System;
using System.Collections.Generic;

namespace DupliDelete
{
	public class PinnedListReaderWriter
	{



		public static PinnedListCollection ReadAll()
		{

			if (!System.IO.File.Exists("pinned_profiles.ini"))
			{
				System.IO.FileStream fs = new System.IO.FileStream("pinned_profiles.ini", System.IO.FileMode.Create);
				fs.Close();
				return new PinnedListCollection();
			}

			PinnedListCollection toReturn = new PinnedListCollection();

			PinnedList pcache = new PinnedList();

			string[] all_lines = System.IO.File.ReadAllLines("pinned_profiles.ini");

			for (int i = 0; i < all_lines.Length; i++)
			{

				if (all_lines[i].IndexOf("\t") == -1 && i == 0)
				{

					pcache.Name = all_lines[i];

				}else if (all_lines[i].IndexOf("\t") == -1 && i != 0)
				{

					toReturn.Add(pcache);
					pcache = new PinnedList();
					pcache.Name = all_lines[i];

				}
				else
				{

					// All tabs are removed, not just the leading one, so a folder written as a tab
					// followed by C:\A reads back as C:\A.
					pcache.Folders.Add(all_lines[i].Replace("\t", ""));

				}
			}

			// The last profile is only added here, after the loop; an empty file yields an empty
			// collection.
			if (all_lines.Length > 0) toReturn.Add(pcache);

			return toReturn;

		}

		public static void WriteAll(PinnedListCollection collection)
		{

			List<string> lines = new List<string>();

			for (int i = 0; i < collection.Count; i++)
			{

				lines.Add(collection[i].Name);

				for (int j = 0; j < collection[i].Folders.Count; j++)
				{

					lines.Add("\t" + collection[i].Folders[j]);

				}

			}

			System.IO.File.WriteAllLines("pinned_profiles.ini", lines);

		}



	}



	public class PinnedListCollection : System.Collections.Generic.List<PinnedList>
	{

	}



}
