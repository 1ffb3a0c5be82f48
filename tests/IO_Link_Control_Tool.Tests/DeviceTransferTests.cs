/*
 * Writes a BLOB to the simulated device on port 0 and reads it back, and downloads firmware to
 * that device; each test calls StartIoLink from SimulatorTest first. Package builds the .iolfw zip
 * that SIW.Device_Firmware_upgrade is given, and the hardware key in it decides whether the device
 * takes the image.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using SolvoTra.SerialInterfaceWrapper;
using Xunit;

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// BLOB transfer and device firmware download to the simulator's device.
    /// </summary>
    public class DeviceTransferTests : SimulatorTest
    {
        [Fact]
        public void BlobWrittenAndReadBackEqual()
        {
            StartIoLink(0);
            // 300 bytes of i * 7 cut to a byte: i = 40 gives 280, which is stored as 24.
            List<byte> blob = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToList();
            Assert.Equal(BLOB.E_BLOB_RET.OK, BLOB.Write(0, 5, blob));

            List<byte> read = null;
            // The read uses -5 and returns what was written under 5; -6, never written, can't
            // start a transfer.
            Assert.Equal(BLOB.E_BLOB_RET.OK, BLOB.Read(0, -5, ref read));
            Assert.Equal(blob, read);
            Assert.Equal(BLOB.E_BLOB_RET.CAN_NOT_START_BLOB_TRANSFER, BLOB.Read(0, -6, ref read));
        }

        [Fact]
        public void DeviceFirmwareDownloadedAndOtherHardwareRefused()
        {
            StartIoLink(0);
            byte[] image = Enumerable.Range(0, 200).Select(i => (byte)i).ToArray();
            DFU.E_DFU_RET dfu = DFU.E_DFU_RET.OK;
            BLOB.E_BLOB_RET blob = BLOB.E_BLOB_RET.OK;

            Assert.Equal(SIW.E_SIW_RET.OK, SIW.Device_Firmware_upgrade(0, Package("SIM-HW1", image), ref dfu, ref blob, "secret"));
            // The matching key SIM-HW1 lets the download through, and the device then holds
            // exactly the 200-byte image.
            Assert.Equal(image, _master.Ports[0].Device.Firmware);

            // A key the device doesn't have fails with GENERAL_ERROR and sets the DFU result to
            // NO_MATCHING_HWIDKEY.
            Assert.Equal(SIW.E_SIW_RET.GENERAL_ERROR, SIW.Device_Firmware_upgrade(0, Package("OTHER-HW", image), ref dfu, ref blob, "secret"));
            Assert.Equal(DFU.E_DFU_RET.NO_MATCHING_HWIDKEY, dfu);

            // A device whose hardware id key is empty matches no package either.
            _master.Ports[0].Device.HardwareIdKey = "";
            // Reset, so the next assertion shows that the call set the value again.
            dfu = DFU.E_DFU_RET.OK;
            Assert.Equal(SIW.E_SIW_RET.GENERAL_ERROR, SIW.Device_Firmware_upgrade(0, Package("SIM-HW1", image), ref dfu, ref blob, "secret"));
            Assert.Equal(DFU.E_DFU_RET.NO_MATCHING_HWIDKEY, dfu);
        }

        /// <summary>
        /// A firmware package (.iolfw): the description XML and the binary image, zipped.
        /// </summary>
        internal static string Package(string hardwareKey, byte[] image)
        {
            string path = Path.Combine(Path.GetTempPath(), "firmware-" + hardwareKey + ".iolfw");
            // ZipArchiveMode.Create fails on an existing file, so a package left by an earlier
            // call is deleted first.
            File.Delete(path);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                using (StreamWriter xml = new StreamWriter(zip.CreateEntry("firmware-" + hardwareKey + ".xml").Open()))
                {
                    // idPattern carries the hardware key, and the Blob fileName names the
                    // image.bin entry written next.
                    xml.Write("<IOLinkFirmware crc=\"0\"><DocumentInfo version=\"1.0\" copyright=\"test\" releaseDate=\"2026-12-01\"/>"
                        + "<MetaInfo vendorId=\"888\" vendorName=\"SimVendor\" fwRevision=\"2.0\" fwPasswordRequired=\"true\">"
                        + "<HardwareIdKeyCollection><HardwareIdKey idPattern=\"" + hardwareKey + "\"/></HardwareIdKeyCollection></MetaInfo>"
                        + "<Blob fileName=\"image.bin\"/></IOLinkFirmware>");
                }
                using (Stream bin = zip.CreateEntry("image.bin").Open())
                {
                    bin.Write(image, 0, image.Length);
                }
            }
            return path;
        }
    }
}
