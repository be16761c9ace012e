using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.Win32;

/// <summary>
/// Class used to keep reference to a string and its byte representation
/// </summary>
public class StringByte
{
	/// <summary>
	/// the byte representation of the string
	/// </summary>
	public byte[] out_byte;
	/// <summary>
	/// the string
	/// </summary>
	public string out_string;
}

namespace DupliDelete
{
	/// <summary>
	/// Class used to keep track of the converted length of a file and the size unit it is expressed in
	/// </summary>
	public class ConvertedSize
	{
		/// <summary>
		/// The file length after conversion into the unit below; it only has meaning together with
		/// that unit.
		/// </summary>
		public int ConvertedLength;
		public SizeIndexTracker.SizeUnit Unit;

		///<summary>
		/// constructor, sets the converted length and its unit
		///</summary>
		public ConvertedSize(int converted_size, SizeIndexTracker.SizeUnit unit)
		{
			// Both values are stored as given, with no check that the length fits the unit.
			this.ConvertedLength = converted_size;
			this.Unit = unit;
		}
	}

	/// <summary>
	/// Class used to keep track of actions and the files associated with them
	/// </summary>
	internal class ActionLog
	{
		/// <summary>
		/// the action code
		/// </summary>
		public int ActionCode;
		/// <summary>
		/// the action string
		/// </summary>
		public string ActionString;
		/// <summary>
		/// Extra text stored with the action, such as the file involved; it may be null.
		/// </summary>
		public string AdditionalData;

		/// <summary>
		/// constructor to set the main fields
		/// </summary>
		public ActionLog(int action_code, string action_string, string additional_data)
		{
			this.ActionCode = action_code;
			this.ActionString = action_string;
			this.AdditionalData = additional_data;
		}

	}

}
