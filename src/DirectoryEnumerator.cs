/*
 * Lists the immediate entries of one folder through the Win32 find API and returns them in a
 * DirectoryList. Scan opens a find handle on the first pass, walks the rest with FindNextFile,
 * turns each record into an ObjectInfo with size, kind and last write time, and closes the handle
 * at the end; it does not descend into subfolders. Exists checks a path with GetFileAttributes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DupliDelete
{
	public class DirectoryEnumerator
	{

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		private struct WIN32_FIND_DATA
		{

			public uint dwFileAttributes;
			public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
			public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
			public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
			public uint nFileSizeHigh;
			public uint nFileSizeLow;
			public uint dwReserved0;
			public uint dwReserved1;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16384)]
			public string cFileName;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
			public string cAlternateFileName;

		}

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr FindFirstFile(string lpFileName, out WIN32_FIND_DATA lpFindFileData);

		[DllImport("Kernel32.dll", CharSet=CharSet.Unicode)]
		private static extern bool FindNextFile(IntPtr hFindFile, out WIN32_FIND_DATA lpFindFileData);

		[DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
		public static extern bool FindClose(IntPtr hFindFile);

		[DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
		public static extern int GetLastError();

		[DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
		public static extern void SetLastError(int code);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
		private static extern uint GetFileAttributes(string lpFileName);

		const int ERROR_SUCCESS = 0;
		const int ERROR_NO_MORE_FILES = 18;
		const int FILE_ATTRIBUTE_DIRECTORY = 16;


		public enum FileType
		{
			File,
			Folder

		}

		public static bool Exists(string path)
		{

			// GetFileAttributes returns 0xFFFFFFFF (INVALID_FILE_ATTRIBUTES) when the path cannot
			// be queried, so any other value counts as present.
			if (GetFileAttributes(path) == uint.MaxValue) return false;
			return true;

		}

		public static DirectoryList Scan(string start)
		{

			// Start must be non-empty, since its last character is read. A trailing backslash is
			// dropped so the joins below give C:\Data\a.txt rather than a doubled separator.
			if (start[start.Length - 1] == '\\') start = start.Remove(start.Length - 1);

			DirectoryList entries = new DirectoryList(start);

			System.IntPtr handle = System.IntPtr.Zero;

			WIN32_FIND_DATA findData = new WIN32_FIND_DATA();
			bool firstFile = true;
			bool moreFiles = true;
			ObjectInfo nextObject;

			// The \\?\ prefix asks Windows for extended-length paths, and the trailing \* matches
			// every entry in the folder.
			string searchString = @"\\?\" + start + @"\*";

			// Clearing the last error first keeps a stale ERROR_NO_MORE_FILES from ending the loop
			// before FindFirstFile runs.
			SetLastError(ERROR_SUCCESS);
			while (GetLastError() != ERROR_NO_MORE_FILES && moreFiles)
			{
				if (firstFile)
				{
					firstFile = false;
					handle = FindFirstFile(searchString, out findData);
					// A folder that is missing or can't be read gives the invalid handle (-1).
					moreFiles = handle != new IntPtr(-1);
				}
				else moreFiles = FindNextFile(handle, out findData);  // success return is true  
				// The FILETIME halves are joined as high << 32 plus the low word cast to uint, so
				// a low word above int.MaxValue is not sign-extended.
				Int64 time = findData.ftLastWriteTime.dwHighDateTime;
				time = time << 32;
				// A failed find leaves findData undefined, so it is only read after a success.
				if (moreFiles && findData.cFileName != "." && findData.cFileName != ".." && findData.cFileName.Length > 0)
				{
					string newName = start + @"\" + findData.cFileName;
					// Entries with the directory bit set, or with an attribute word of 0, become
					// folders with size 0; for a file, nFileSizeHigh 1 and nFileSizeLow 5 give
					// 4294967301 bytes.
					UInt64 size = (findData.dwFileAttributes & FILE_ATTRIBUTE_DIRECTORY) != FILE_ATTRIBUTE_DIRECTORY && findData.dwFileAttributes != 0 ? ((UInt64)findData.nFileSizeHigh << 32) + findData.nFileSizeLow : 0;
					nextObject = new ObjectInfo(newName, (long)size, (findData.dwFileAttributes & FILE_ATTRIBUTE_DIRECTORY) != FILE_ATTRIBUTE_DIRECTORY && findData.dwFileAttributes != 0 ? ObjectInfo.FileType.File : ObjectInfo.FileType.Folder, DateTime.FromFileTime(time + (uint)findData.ftLastWriteTime.dwLowDateTime));


					entries.Add(nextObject);


				}
			}
			FindClose(handle);
			return entries;
		}

		public DirectoryEnumerator()
		{
		}
	}
}
