/*
 * Reads and writes a line-based ASCII settings format: each entry is a setting="value" line ending
 * in CR LF, and a list is a "setting:" header line followed by one line per member. The writers
 * encode text as ASCII and write it to the stream passed in. Every reader goes through ReadLine,
 * which reads a 1000-byte block, cuts it at the first CR and seeks past the CR LF so that the next
 * call starts on the following line. The single-value readers rewind to position 0 and return the
 * first line that starts with the prefix; the list reader carries on from the current position.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;

public class TextFileStream : FileStream
{
	public TextFileStream(string in_file, FileMode mode, FileAccess access) : base(in_file, mode, access)
	{
	}
    public void WriteSetting(TextFileStream file, string setting, string value)
	{
		// For setting "size" and value "42", this produces size="42".
		string line = setting + "=" + '\u0022' + value + '\u0022';
		WriteLine(file,line);
	}
    public void WriteLine(TextFileStream file, string in_string )
	{
		// ASCII encoding turns any character above 127 into '?'.
		ASCIIEncoding encoding = new ASCIIEncoding();
		byte[] bytes;
		string line = in_string + '\r' + '\n';
		bytes = encoding.GetBytes(line);
		file.Write(bytes,0,bytes.Length);
	}
    public void WriteText(TextFileStream file, string in_string)
	{
		ASCIIEncoding encoding = new ASCIIEncoding();
		byte[] bytes = encoding.GetBytes(in_string);
		file.Write(bytes,0,bytes.Length);
	}
    public StringByte ReadLine()
    {
        string line;
        byte[] buffer = new byte[1000];
        StringByte result = new StringByte();
        long pos = this.Position;
        // The buffer starts zeroed, so a read at end of file leaves byte 0 at zero and the method
        // returns null.
        this.Read(buffer,0,1000);
        result.out_byte = buffer;
        if(result.out_byte[0] == 0)
            return null;
        else
        {
            // Lines longer than 1000 bytes have no CR in the block, so they return null with the
            // position already moved past the bytes read.
            for(int i = 0; i<1000; i++)
            {
                if(buffer[i] == 13)
                {
                    if(i+1 < 1000)
                        result.out_byte[i+1] = 0;
                    line = System.Text.Encoding.ASCII.GetString(buffer);
                    line = line.Substring(0,i);
                    result.out_string = line;
                    // Skips the CR and the LF after it; for size="42" followed by CR LF, i is 9
                    // and the next read starts at pos + 11.
                    this.Seek(pos + i + 2 , System.IO.SeekOrigin.Begin);
                    return result;
                }
            }
            return null;
        }
    }
    public string ReadSettings(TextFileStream file, string setting)
    {
        string prefix = setting + "=" + '\u0022';
        StringByte line = new StringByte();
        this.Position = 0;
        while(file.Position < file.Length)
        {
            line = file.ReadLine();
            // A line that can't be read (no CR within 1000 bytes) ends the search.
            if(line == null)
                break;
            if(line.out_string.IndexOf(prefix)==0)
            {
                // Drops the prefix and the closing quote: for size="42", the prefix is 6
                // characters and the line is 9, so the length is 2 and the result is "42".
                int length = line.out_string.Length - prefix.Length - 1;
                return line.out_string.Substring(prefix.Length,length);
            }
        }
        return null;
    }
    public bool ReadSettingsAsBool(TextFileStream file, string setting)
    {
        string prefix = setting + "=" + '\u0022';
        StringByte line = new StringByte();
        this.Position = 0;
        while(file.Position < file.Length)
        {
            line = file.ReadLine();
            if(line == null)
                break;
            if(line.out_string.IndexOf(prefix)==0)
            {
                int length = line.out_string.Length - prefix.Length - 1;
                // Only the value 1 gives true; a value that is not a number makes Convert.ToInt16
                // throw.
                if(Convert.ToInt16(line.out_string.Substring(prefix.Length,length)) == 1)
                    return true;
                else
                    return false;
            }
        }
        return false;
    }
    public int ReadSettingsAsInt(TextFileStream file, string setting)
    {
        string prefix = setting + "=" + '\u0022';
        StringByte line = new StringByte();
        this.Position = 0;
        while(file.Position < file.Length)
        {
            line = file.ReadLine();
            if(line == null)
                break;
            if(line.out_string.IndexOf(prefix)==0)
            {
                int length = line.out_string.Length - prefix.Length - 1;
                return Convert.ToInt32(line.out_string.Substring(prefix.Length,length));
            }
        }
        // -1 is returned both for a missing setting and for a stored -1.
        return -1;
    }
    public string ReadSettingsQOO(TextFileStream file, string setting, bool quote)
    {
        string prefix;
        StringByte line = new StringByte();
        this.Position = 0;
        if(quote)
            prefix = setting + "=" + '\u0022';
        else
            prefix = setting + "=";

        while(file.Position < file.Length)
        {
            line = file.ReadLine();
            if(line == null)
                break;
            if(line.out_string.IndexOf(prefix)==0)
            {
                // Nothing is trimmed from the end, so with quote set, name="x" yields x followed
                // by its closing quote.
                int length = line.out_string.Length - prefix.Length;
                return line.out_string.Substring(prefix.Length,length);
            }
        }
        return null;
    }
    public ArrayList ReadSettings(TextFileStream file, string setting, int member_count)
    {
        string prefix = setting + ":";
        StringByte line = new StringByte();
        ArrayList items = new ArrayList();
        // The search carries on from the current position without rewinding.
        while(file.Position < file.Length)
        {
            line = file.ReadLine();
            if(line == null)
                break;
            if(line.out_string.IndexOf(prefix)==0)
            {
                for(int i = 0; i < member_count; i++)
                {
                    line = file.ReadLine();
                    if(line == null)
                        break;
                    // This takes the text between the first character and the last quote, so "abc"
                    // yields abc; a line with no quote gives a negative length, and Substring
                    // throws.
                    items.Add(line.out_string.Substring(1,line.out_string.LastIndexOf(Convert.ToChar(0x22))-1));
                }
                // If the lines run out, the list is returned with fewer than member_count items.
                return items;
            }
        }
        return null;
    }
}
