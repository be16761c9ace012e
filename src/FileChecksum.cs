/*
 * Holds one 16-byte checksum array, allocated fresh with each instance.
 */
using System.Security.Cryptography;

namespace DupliDelete
{
	public class FileChecksum
	{

		public byte[] checksum = new byte[16];

	}

}
