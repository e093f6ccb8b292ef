using System;

namespace Castaway.ElfTools.Elf
{
    /// <summary>
    /// Standard CRC-32 (ISO 3309 / PKZIP) implementation.
    /// Polynomial 0xEDB88320, reversed input/output bit processing, initialized to 0xFFFFFFFF and XOR-inverted at completion.
    /// </summary>
    public static class Crc32
    {
        /// <summary>
        /// Built once by the static constructor; each entry is the CRC of one byte value, so
        /// Compute handles a byte per lookup.
        /// </summary>
        private static readonly uint[] Table = new uint[256];

        static Crc32()
        {
            // Pre-calculate the 256-entry CRC look-up table on startup
            for (uint i = 0; i < 256; i++)
            {
                uint crc = i;
                // Eight steps, one per bit, shifting right so the low bit is processed first.
                for (int j = 8; j > 0; j--)
                {
                    if ((crc & 1) == 1)
                        crc = (crc >> 1) ^ 0xEDB88320;
                    else
                        crc >>= 1;
                }
                Table[i] = crc;
            }
        }

        /// <summary>
        /// Computes the standard CRC-32 checksum of the provided binary data span.
        /// </summary>
        public static uint Compute(ReadOnlySpan<byte> bytes)
        {
            // An empty span skips the loop and returns ~0xFFFFFFFF, which is 0.
            uint crc = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                byte tableIndex = (byte)((crc & 0xFF) ^ b);
                crc = (crc >> 8) ^ Table[tableIndex];
            }
            return ~crc;
        }
    }
}
