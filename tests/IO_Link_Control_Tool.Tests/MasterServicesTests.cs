/*
 * Drives the master simulator through the DC2228A and SI calls and through the master firmware
 * path, then checks the simulator's recorded state to confirm each request arrived. The IP test
 * writes a fixed address and reads it back together with the simulator's MAC. The PHY test raises
 * two events and polls until both come back in order. The firmware test parses a hex file from the
 * Data folder beside this source, converts its rows, runs the upgrade, and then compares flash,
 * firmware type and restart count; a hex file with a bad checksum must be refused with an error
 * that names the line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using SolvoTra.Common.FirmwareDownload;
using SolvoTra.CommunicationInterfaceWrapper;
using SI = SolvoTra.SerialInterface.SI;
using Xunit;

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// Master services beside CIW (network settings, PHY events, master firmware) against the
    /// master simulator, which identifies as the PHY-event master here.
    /// </summary>
    public class MasterServicesTests : SimulatorTest
    {
        public MasterServicesTests() : base(MasterSimulator.Master.PhyEventProduct)
        {
        }

        /// <summary>
        /// CallerFilePath fills in the path of the calling source file at compile time, so the hex
        /// files are looked up in a Data folder next to the test sources rather than in the build
        /// output.
        /// </summary>
        private static HexParser Parse(string name, [CallerFilePath] string source = "")
        {
            HexParser hex = new HexParser();
            using (StreamReader reader = new StreamReader(Path.Combine(Path.GetDirectoryName(source), "Data", name)))
            {
                hex.ParseHexFile(reader, false);
            }
            return hex;
        }

        [Fact]
        public void IPSettingsSetAndReadBack()
        {
            Assert.True(DC2228A.IP_configuration_set(true, new byte[] { 10, 1, 2, 3 }));

            bool fixip = false;
            byte[] ip = new byte[4], mac = new byte[6];
            Assert.True(SI.IPSettings_Get(ref fixip, ref ip, ref mac));
            Assert.True(fixip);
            Assert.Equal(new byte[] { 10, 1, 2, 3 }, ip);
            Assert.Equal(_master.MacAddress, mac);
        }

        [Fact]
        public void PHYEventsRead()
        {
            _master.RaisePhyEvent(0, 0x0002);
            _master.RaisePhyEvent(1, 0x0440);

            List<Tuple<byte, ushort>> events = new List<Tuple<byte, ushort>>();
            // Polls at most 100 times with 30 ms pauses, about three seconds, and stops as soon as
            // two events have arrived.
            for (int i = 0; i < 100 && events.Count < 2; i++)
            {
                byte asic;
                ushort bits;
                if (DC2228A.PHY_events_get(out asic, out bits))
                {
                    events.Add(Tuple.Create(asic, bits));
                }
                Thread.Sleep(30);
            }
            Assert.Equal(new[] { Tuple.Create((byte)0, (ushort)0x0002), Tuple.Create((byte)1, (ushort)0x0440) }, events);
        }

        [Fact]
        public void MasterFirmwareParsedAndWritten()
        {
            HexParser hex = Parse("master_firmware.hex");
            Assert.True(hex.Valid);
            Assert.Equal(HexParser.E_FIRMWARETYPE_t.E_IOL1PMASTER, hex.FirmwareType);
            Assert.Equal(123, hex.FirmwareRevision);
            Assert.Equal("SimMaster FW 1.2.3", hex.FirmwareMasterRevision);
            Assert.Equal(128u, hex.Size);
            Assert.Equal(0x08, hex.Crc);

            // Upgrade takes its own row type, so each parsed row is copied field by field into it.
            List<Firmware_upgrade_Master.Master_firmware_data_row> rows = hex.DataRows.Select(r => new Firmware_upgrade_Master.Master_firmware_data_row(r.Address, r.Length, r.Databytes)).ToList();
            bool cleared = false;
            byte progress = 0;
            // The status callback is ignored; the clear callback records that it ran, and the
            // progress callback keeps only the last value, which must end at 100.
            Assert.True(Firmware_upgrade_Master.Upgrade((byte)hex.FirmwareType, rows, hex.Crc, hex.Size, 16, s => { }, () => cleared = true, p => progress = p));
            Assert.True(cleared);
            Assert.Equal(100, progress);

            Assert.Equal((byte)HexParser.E_FIRMWARETYPE_t.E_IOL1PMASTER, _master.FirmwareType);
            Assert.Equal(0x08000000u, _master.Flash.Keys.First());
            // The simulator's flash must equal all row bytes concatenated in row order.
            Assert.Equal(hex.DataRows.SelectMany(r => r.Databytes), _master.Flash.Values);
            Assert.Equal(1, _master.Restarts);
        }

        [Fact]
        public void HexFileWithBadChecksumRefused()
        {
            ArgumentException e = Assert.Throws<ArgumentException>(() => Parse("master_firmware_bad_checksum.hex"));
            // The checksum failure surfaces as an ArgumentException that names the fourth line.
            Assert.Equal("CRC error. Line [4]", e.Message);
        }
    }
}
