namespace DwgWriter
{
    internal partial class DwgFileWriter
    {
        /// <summary>
        /// The R2004 page checksum: two 16-bit sums in the manner of Adler-32, taken modulo 0xFFF1 every 0x15B0 bytes
        /// so they cannot overflow. seed carries an earlier result on, so a checksum can run over several buffers.
        /// </summary>
        internal static uint PageChecksum(uint seed, byte[] buf, int off, int len)
        {
            uint sum1 = seed & 0xFFFF;
            uint sum2 = seed >> 16;
            int index = off;
            while (len > 0)
            {
                int chunk = len < 0x15B0 ? len : 0x15B0;
                len -= chunk;
                for (int i = 0; i < chunk; i++)
                {
                    sum1 += buf[index++];
                    sum2 += sum1;
                }
                sum1 %= 0xFFF1;
                sum2 %= 0xFFF1;
            }
            return (sum2 << 16) | (sum1 & 0xFFFF);
        }
    }
}
