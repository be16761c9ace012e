using System;
using System.Text;
using System.IO;
using System.Collections;

/// <summary>
/// Reads and writes ASCII settings lines of the form name="value", each ending in CR LF.
/// </summary>
public class TextFileStream : FileStream
{
	public TextFileStream(string in_file, FileMode fm1, FileAccess fa1) : base(in_file, fm1, fa1)
	{
	}
    public void WriteSetting(TextFileStream file, string setting, string value)
	{
		// Example: setting "Size", value "42" writes Size="42" followed by CR LF.
		string s1 = setting + "=" + '\u0022' + value + '\u0022';
		WriteLine(file,s1);
	}
    public void WriteLine(TextFileStream file, string in_string )
	{
		// ASCII encoding turns characters outside the ASCII range into '?'.
		ASCIIEncoding a1 = new ASCIIEncoding();
		byte[] b1;
		string s1 = in_string + '\r' + '\n';
		b1 = a1.GetBytes(s1);
		file.Write(b1,0,b1.Length);
	}
    public void WriteText(TextFileStream file, string in_string)
	{
		ASCIIEncoding a1 = new ASCIIEncoding();
		byte[] b1 = a1.GetBytes(in_string);
		file.Write(b1,0,b1.Length);
	}
    /// <summary>
    /// Returns the text before the first CR within the next 1000 bytes and moves past the CR and
    /// the byte after it. Returns null when nothing is read or no CR is found.
    /// </summary>
    public StringByte ReadLine()
    {
        string s1;
        byte[] b1 = new byte[1000];
        StringByte sb1 = new StringByte();
        long pos = this.Position;
        this.Read(b1,0,1000);
        sb1.out_byte = b1;
        if(sb1.out_byte[0] == 0)
            return null;
        else
        {
            for(int i = 0; i<1000; i++)
            {
                if(b1[i] == 13)
                {
                    if(i+1 < 1000)
                        sb1.out_byte[i+1] = 0;
                    s1 = System.Text.Encoding.ASCII.GetString(b1);
                    s1 = s1.Substring(0,i);
                    sb1.out_string = s1;
                    this.Seek(pos + i + 2 , System.IO.SeekOrigin.Begin);
                    return sb1;
                }
            }
            return null;
        }
    }
    public string ReadSettings(TextFileStream tfs1, string setting)
    {
        string s1 = setting + "=" + '\u0022';
        string s2;
        StringByte sb1 = new StringByte();
        this.Position = 0;
        while(tfs1.Position < tfs1.Length)
        {
            sb1 = tfs1.ReadLine();
            // A line that can't be read (no CR within 1000 bytes) ends the search.
            if(sb1 == null)
                break;
            // The key must start the line, and the '=' in the prefix keeps "Size" from matching
            // "SizeX".
            if(sb1.out_string.IndexOf(s1)==0)
            {
                // The final minus one drops the closing quote. For Size="42", the length is 9 - 6
                // - 1 = 2, giving 42.
                int length = sb1.out_string.Length - s1.Length - 1;
                s2 = sb1.out_string.Substring(s1.Length,length);
                return s2;
            }
        }
        return null;
    }
    public bool ReadSettingsAsBool(TextFileStream tfs1, string setting)
    {
        string s1 = setting + "=" + '\u0022';
        string s2;
        StringByte sb1 = new StringByte();
        this.Position = 0;
        while(tfs1.Position < tfs1.Length)
        {
            sb1 = tfs1.ReadLine();
            if(sb1 == null)
                break;
            if(sb1.out_string.IndexOf(s1)==0)
            {
                int length = sb1.out_string.Length - s1.Length - 1;
                s2 = sb1.out_string.Substring(s1.Length,length);
                // Only a stored 1 gives true. Text that is not a number throws from Convert.
                if(Convert.ToInt16(s2) == 1)
                    return true;
                else
                    return false;
            }
        }
        return false;
    }
    public int ReadSettingsAsInt(TextFileStream tfs1, string setting)
    {
        string s1 = setting + "=" + '\u0022';
        string s2;
        StringByte sb1 = new StringByte();
        this.Position = 0;
        while(tfs1.Position < tfs1.Length)
        {
            sb1 = tfs1.ReadLine();
            if(sb1 == null)
                break;
            if(sb1.out_string.IndexOf(s1)==0)
            {
                int length = sb1.out_string.Length - s1.Length - 1;
                s2 = sb1.out_string.Substring(s1.Length,length);
                return Convert.ToInt32(s2);
            }
        }
        // A missing setting gives -1, the same as a stored -1.
        return -1;
    }
    public string ReadSettingsQOO(TextFileStream tfs1, string setting, bool quote)
    {
        string s1;
        string s2;
        StringByte sb1 = new StringByte();
        this.Position = 0;
        if(quote)
            s1 = setting + "=" + '\u0022';
        else
            s1 = setting + "=";

        while(tfs1.Position < tfs1.Length)
        {
            sb1 = tfs1.ReadLine();
            if(sb1 == null)
                break;
            if(sb1.out_string.IndexOf(s1)==0)
            {
                // Nothing is dropped from the end, so any closing quote is kept.
                int length = sb1.out_string.Length - s1.Length;
                s2 = sb1.out_string.Substring(s1.Length,length);
                return s2;
            }
        }
        return null;
    }
    /// <summary>
    /// Expects a "setting:" line followed by member_count quoted lines. It scans from the current
    /// position, not from the start.
    /// </summary>
    public ArrayList ReadSettings(TextFileStream tfs1, string setting, int member_count)
    {
        string s1 = setting + ":";
        StringByte sb1 = new StringByte();
        ArrayList al1 = new ArrayList();
        while(tfs1.Position < tfs1.Length)
        {
            sb1 = tfs1.ReadLine();
            if(sb1 == null)
                break;
            if(sb1.out_string.IndexOf(s1)==0)
            {
                for(int i = 0; i < member_count; i++)
                {
                    sb1 = tfs1.ReadLine();
                    if(sb1 == null)
                        break;
                    // Takes the text between the first character and the last quote. For "abc" the
                    // result is abc.
                    al1.Add(sb1.out_string.Substring(1,sb1.out_string.LastIndexOf(Convert.ToChar(0x22))-1));
                }
                return al1;
            }
        }
        return null;
    }
}
