using System.Collections.Generic;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// CRC-16 (polynomial 0x8005, reflected, initial value 0) for driver frames and the SRAM log,
    /// and CRC-16/CCITT (polynomial 0x1021, initial value 0xFFFF) for the image poll blocks.
    /// </summary>
    public static class CRC
    {
        public static ushort CalculateCRC16(List<byte> data)
        {
            return ComputeChecksum(data.ToArray());
        }

        public static ushort ComputeChecksum(byte[] data)
        {
            ushort crc = 0;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x0001) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        /// <summary>
        /// The frame ends with its CRC-16, low byte first, as CreateCcbDriverRequestFrame writes it.
        /// </summary>
        public static bool VerifyCRC16(List<byte> frame)
        {
            if (frame == null || frame.Count < 2)
            {
                return false;
            }
            ushort crc = CalculateCRC16(frame.GetRange(0, frame.Count - 2));
            return frame[frame.Count - 2] == (byte)crc && frame[frame.Count - 1] == (byte)(crc >> 8);
        }

        /// <summary>
        /// The block ends with its CRC-16/CCITT, high byte first.
        /// </summary>
        public static bool VerifyCRC16_CCITT(List<byte> block)
        {
            if (block == null || block.Count < 2)
            {
                return false;
            }
            ushort crc = 0xFFFF;
            for (int i = 0; i < block.Count - 2; i++)
            {
                crc ^= (ushort)(block[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return block[block.Count - 2] == (byte)(crc >> 8) && block[block.Count - 1] == (byte)crc;
        }
    }
}
