using System;
using System.Collections.Generic;
using SolvoTra.SerialInterface;

namespace SolvoTra.CommunicationInterfaceWrapper
{
    /// <summary>
    /// Writes a new firmware into the flash of the connected master.
    /// </summary>
    public static class Firmware_upgrade_Master
    {
        /// <summary>
        /// A data row of the parsed HEX file.
        /// </summary>
        public class Master_firmware_data_row
        {
            public uint Address { get; }
            public ushort Length { get; }
            public byte[] Databytes { get; }

            public Master_firmware_data_row(uint address, ushort length, byte[] databytes)
            {
                Address = address;
                Length = length;
                Databytes = databytes;
            }
        }

        /// <summary>
        /// Puts the master into the upgrade mode for the firmware type, writes the image from the
        /// first row's address on in telegrams of dataLength octets (gaps between rows as 0xFF,
        /// as erased flash), has the master check size and crc, and restarts it. The cyclic
        /// exchange is stopped from the first step on, so clearConnection is called at the end
        /// whatever the outcome.
        /// </summary>
        public static bool Upgrade(byte firmwareType, List<Master_firmware_data_row> rows, byte crc, uint size, ushort dataLength, Action<string> log, Action clearConnection, Action<byte> progress)
        {
            if (!SI.IsConnected)
            {
                log("No master connected.\n");
                return false;
            }

            bool success = _upgrade(firmwareType, rows, crc, size, dataLength, log, progress);
            clearConnection();
            return success;
        }

        private static bool _upgrade(byte firmwareType, List<Master_firmware_data_row> rows, byte crc, uint size, ushort dataLength, Action<string> log, Action<byte> progress)
        {
            log("Switching the master to the firmware upgrade mode...\n");
            if (!SI.FirmwareUpgradeMode_Set(firmwareType))
            {
                log("The master refused the firmware upgrade mode.\n");
                return false;
            }

            uint startAddress = rows[0].Address;
            byte[] image = new byte[size];
            for (int i = 0; i < image.Length; i++)
            {
                image[i] = 0xFF;
            }
            foreach (Master_firmware_data_row row in rows)
            {
                Array.Copy(row.Databytes, 0, image, row.Address - startAddress, row.Length);
            }

            log("Writing " + size + " bytes...\n");
            byte[] data = new byte[dataLength];
            for (uint offset = 0; offset < size; offset += dataLength)
            {
                ushort length = (ushort)Math.Min(dataLength, size - offset);
                Array.Copy(image, offset, data, 0, length);
                if (!SI.FirmwareUpgradeMode_WriteFlash(startAddress + offset, data, length))
                {
                    log(string.Format("Writing the flash failed at address 0x{0:X8}.\n", startAddress + offset));
                    return false;
                }
                progress((byte)((ulong)(offset + length) * 100 / size));
            }

            log("Checking the written firmware...\n");
            if (!SI.FirmwareUpgradeMode_CheckFlashWrite(size, crc))
            {
                log("The master reports a wrong firmware length or checksum.\n");
                return false;
            }

            log("Firmware written. Restarting the master...\n");
            if (!SI.FirmwareUpgradeMode_Restart())
            {
                log("The master did not confirm the restart.\n");
            }
            log("Done. Connect again after the master has started.\n");
            return true;
        }
    }
}
