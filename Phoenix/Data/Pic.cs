using System;

namespace Phoenix.Data
{
    /// <summary>
    /// Firmware images hold 2 bytes per device address, so each 24-bit instruction takes 4 image
    /// bytes, the 4th (phantom) byte unused. A block is 0x800 addresses, 4096 image bytes.
    /// </summary>
    public static class Pic
    {
        public const int BlockImageBytes = 4096;
        public const int BlockCodeBytes = 3072;

        /// <summary>
        /// Returns the block's 1024 instructions as 3072 bytes, phantom bytes dropped; what lies
        /// beyond the image reads as 0xFF, unprogrammed.
        /// </summary>
        public static byte[] GetPicBlock(ref byte[] image, int block)
        {
            byte[] code = new byte[BlockCodeBytes];
            int src = block * BlockImageBytes;
            for (int i = 0; i < BlockCodeBytes; i++, src++)
            {
                if (i % 3 == 0 && i > 0) src++;
                code[i] = src < image.Length ? image[src] : (byte)0xFF;
            }
            return code;
        }
    }

    public static class Crc
    {
        static readonly uint[] _nibble = new uint[16];

        static Crc()
        {
            for (uint n = 0; n < 16; n++)
            {
                uint c = n;
                for (int k = 0; k < 4; k++)
                    c = (c & 1) != 0 ? (c >> 1) ^ 0xEDB88320 : c >> 1;
                _nibble[n] = c;
            }
        }

        /// <summary>
        /// CRC-32 (the Ethernet polynomial, reflected) of data[start..end), four bits at a time.
        /// crc is the value returned by the previous range, 0 to begin, so chained ranges give the
        /// CRC of the whole.
        /// </summary>
        public static uint Crc32_HalfByte(ref byte[] data, int start, int end, uint crc)
        {
            crc = ~crc;
            for (int i = start; i < end; i++)
            {
                crc = _nibble[(crc ^ data[i]) & 0x0F] ^ (crc >> 4);
                crc = _nibble[(crc ^ (uint)(data[i] >> 4)) & 0x0F] ^ (crc >> 4);
            }
            return ~crc;
        }
    }
}
