using System.Collections.Generic;

namespace SolvoTra.Common.FirmwareDownload
{
    /// <summary>
    /// CRC-32 (reflected polynomial 0xEDB88320, start and final XOR 0xFFFFFFFF) of a BLOB.
    /// </summary>
    public static class CRC
    {
        public static uint CalculateCRC(List<byte> data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = ((crc & 1) != 0) ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }
    }
}
