using System.Collections;
using System.IO;

namespace DupliDelete
{
	/// <summary>
	/// Reads settings files such as options.ini through TextFileStream: name="value" lines, and
	/// lists as a name: line followed by one quoted line per item.
	/// </summary>
	public static class INIReader
	{
		/// <summary>
		/// Returns the value, or null when the file or the setting is missing.
		/// </summary>
		public static string ReadSettings(string path, string setting)
		{
			if (!File.Exists(path)) return null;
			using (TextFileStream tfs = new TextFileStream(path, FileMode.Open, FileAccess.Read))
			{
				return tfs.ReadSettings(tfs, setting);
			}
		}

		/// <summary>
		/// Returns a list written by INIWriter.WritePluralSettings, or null when it is missing.
		/// </summary>
		public static string[] ReadPluralSettings(string path, string setting)
		{
			if (!File.Exists(path)) return null;
			using (TextFileStream tfs = new TextFileStream(path, FileMode.Open, FileAccess.Read))
			{
				string count = tfs.ReadSettings(tfs, setting + "_count");
				if (count == null) return null;
				// The list reader scans on from the current position.
				tfs.Position = 0;
				ArrayList items = tfs.ReadSettings(tfs, setting, System.Convert.ToInt32(count));
				return items == null ? null : (string[])items.ToArray(typeof(string));
			}
		}

		/// <summary>
		/// Every line of the file; none when it is missing.
		/// </summary>
		internal static ArrayList ReadLines(string path)
		{
			ArrayList lines = new ArrayList();
			if (!File.Exists(path)) return lines;
			using (TextFileStream tfs = new TextFileStream(path, FileMode.Open, FileAccess.Read))
			{
				StringByte line;
				// A line that TextFileStream can't read (no CR within 1000 bytes) ends the list.
				while (tfs.Position < tfs.Length && (line = tfs.ReadLine()) != null)
					lines.Add(line.out_string);
			}
			return lines;
		}
	}

	/// <summary>
	/// Writes settings files in the form that INIReader reads; the other lines stay as they are.
	/// </summary>
	public static class INIWriter
	{
		public static void WriteSettings(string path, string setting, string value)
		{
			ArrayList lines = INIReader.ReadLines(path);
			SetLine(lines, setting, value);
			WriteLines(path, lines);
		}

		/// <summary>
		/// Replaces the list, and keeps its item count as setting_count, which TextFileStream's
		/// list reader needs.
		/// </summary>
		public static void WritePluralSettings(string path, string setting, string[] values)
		{
			ArrayList lines = INIReader.ReadLines(path);
			int i = lines.IndexOf(setting + ":");
			if (i != -1)
			{
				lines.RemoveAt(i);
				while (i < lines.Count && ((string)lines[i]).StartsWith("\"")) lines.RemoveAt(i);
			}

			SetLine(lines, setting + "_count", values.Length.ToString());
			lines.Add(setting + ":");
			foreach (string value in values)
				lines.Add("\"" + value + "\"");
			WriteLines(path, lines);
		}

		/// <summary>
		/// Replaces the setting's line, or adds one at the end.
		/// </summary>
		private static void SetLine(ArrayList lines, string setting, string value)
		{
			string line = setting + "=\"" + value + "\"";
			for (int i = 0; i < lines.Count; i++)
			{
				if (((string)lines[i]).StartsWith(setting + "=\""))
				{
					lines[i] = line;
					return;
				}
			}
			lines.Add(line);
		}

		private static void WriteLines(string path, ArrayList lines)
		{
			using (TextFileStream tfs = new TextFileStream(path, FileMode.Create, FileAccess.Write))
			{
				foreach (string line in lines)
					tfs.WriteLine(tfs, line);
			}
		}
	}
}
