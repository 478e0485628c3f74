namespace w
{
    /// <summary>
    /// The 16-bit CRC DWG puts after object records, the class table and handle map chunks (reflected polynomial
    /// 0xA001, seeded per use; 0xC0C1 for all of them here).
    /// </summary>
    internal class CompressedBlockWriter
    {
        private static readonly ushort[] table = BuildTable();
        private ushort crc;

        private static ushort[] BuildTable()
        {
            ushort[] result = new ushort[256];
            for (int i = 0; i < 256; i++)
            {
                int value = i;
                for (int bit = 0; bit < 8; bit++)
                    value = (value & 1) != 0 ? (value >> 1) ^ 0xA001 : value >> 1;
                result[i] = (ushort)value;
            }
            return result;
        }

        /// <summary>Starts over from the seed.</summary>
        public void Reset(int seed)
        {
            crc = (ushort)seed;
        }

        /// <summary>Adds one byte.</summary>
        public void AddByte(byte value)
        {
            crc = (ushort)((crc >> 8) ^ table[(crc ^ value) & 0xFF]);
        }

        /// <summary>Adds all bytes of the array.</summary>
        public void AddBytes(byte[] data)
        {
            AddRange(data, 0, data.Length);
        }

        /// <summary>Adds the four bytes of an int, low byte first, as it is written.</summary>
        public void AddInt32(int value)
        {
            AddByte((byte)value);
            AddByte((byte)(value >> 8));
            AddByte((byte)(value >> 16));
            AddByte((byte)(value >> 24));
        }

        public void AddRange(byte[] data, int offset, int length)
        {
            for (int i = offset; i < offset + length; i++)
                AddByte(data[i]);
        }

        /// <summary>The CRC so far.</summary>
        public ushort GetCrc()
        {
            return crc;
        }
    }
}
