/*
 * Provides per-byte transforms that return new lists: one inverts every bit of each byte, the
 * other reverses the bit order within each byte. A null array yields an empty list. Otherwise the
 * output has one entry per input byte, in the same order.
 */
using System.Collections.Generic;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    public class DiverseUtility
    {
        public static IList<byte> exculsiveOR(byte[] data)
        {
            IList<byte> exclusiveORData = new List<byte>();
            if (data != null)
            {
                foreach (byte value in data)
                {
                    // XOR with 0xFF flips all eight bits, e.g. 0x0F becomes 0xF0.
                    exclusiveORData.Add((byte)(value ^ 0xFF));
                }
            }
            return exclusiveORData;
        }

        public static IList<byte> reverseByteArray(byte[] data)
        {
            IList<byte> reverseData = new List<byte>();
            if (data != null)
            {
                foreach (byte value in data)
                {
                    reverseData.Add(reverseByte(value));
                }
            }
            return reverseData;
        }

        private static byte reverseByte(byte data)
        {
            int result = 0;
            // Moves the lowest bit of data into result eight times, e.g. 0x06 (00000110) becomes
            // 0x60 (01100000).
            for (int i = 0; i < 8; i++)
            {
                result <<= 1;
                result += (data & 0x01);
                data >>= 1;
            }
            return (byte)result;
        }
    }
}
