/*
 * Folds the first 16 bytes of an array into one int by weighting them in a repeating 1, 256, 65281
 * cycle; the constructor only stores such a sum for later use.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace DupliDelete
{
    public class ChecksumSum
    {
        public int Sum;

        public ChecksumSum(int sum)
        {
            Sum = sum;
        }

        public static int returnSum(byte[] input)
        {
            int i = 1, sum = 0;
            // Input shorter than 16 bytes throws on indexing; as an example, leading bytes 1, 1, 1
            // add 1 + 256 + 65281 = 65538.
            for (int u = 0; u < 16; u++)
            {
                switch (i)
                {
                    case 1:
                        sum = sum + input[u];
                        break;

                    case 2:
                        sum = sum + (input[u] * 256);
                        break;

                    case 3:
                        sum = sum + (input[u] * 65281);
                        break;

                    default:
                        break;
                }
                if (i == 3) i = 1;
                else i++;
            }
            return sum;
        }
    }
}
