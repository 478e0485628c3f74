namespace x
{
    /// <summary>The CRC-32 (polynomial 0xEDB88320) of the encrypted file header block, one byte at a time.</summary>
    internal static class Crc32Calculator
    {
        private static readonly uint[] table = BuildTable();

        private static uint[] BuildTable()
        {
            uint[] result = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint value = i;
                for (int bit = 0; bit < 8; bit++)
                    value = (value & 1) != 0 ? (value >> 1) ^ 0xEDB88320u : value >> 1;
                result[i] = value;
            }
            return result;
        }

        /// <summary>Adds one byte to the running (not complemented) CRC.</summary>
        public static uint AddByte(uint crc, byte value)
        {
            return table[(crc ^ value) & 0xFF] ^ (crc >> 8);
        }
    }
}
