/*
 * Checks the IODD parser against the sample device description kept in the simulator's folder. It
 * covers identity, variables, events and errors, menus built for each user role, value encoding
 * and decoding, process data, and the refusal of broken files. ParseSample is the shared entry
 * point: it loads the standard definitions once into static state reached through IODDHandler_t,
 * then parses the sample. Tests that need the standard definitions therefore call it first. Data
 * files are found from the source path at compile time or from the test assembly's folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using SolvoTra.IOLink.IODD;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Models;
using SolvoTra.IOLink.IODD.Types;
using Xunit;

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// The IODD layer as the program uses it: the standard definitions, then the sample IODD of
    /// the simulator's device.
    /// </summary>
    public class IoddTests
    {
        /// <summary>
        /// CallerFilePath fills source with this file's path at compile time, so data is read from
        /// the Data folder next to the source, not from the build output. Callers leave source
        /// unset.
        /// </summary>
        public static string DataFile(string name, [CallerFilePath] string source = "")
        {
            return Path.Combine(Path.GetDirectoryName(source), "Data", name);
        }

        /// <summary>The sample IODD of the simulator's device.</summary>
        public static string SampleIodd([CallerFilePath] string source = "")
        {
            // Uses the same compile-time path, two folders up and then into the simulator's
            // folder, so the tests and the simulator read one IODD file.
            return Path.Combine(Path.GetDirectoryName(source), "..", "..", "stubs", "MasterSimulator", "SampleVendor-SampleSensor-20261201-IODD1.1.xml");
        }

        public static string StandardsFolder
        {
            // CodeBase is a file URI and LocalPath turns it into a path, so the Standards folder
            // is looked for beside the built test assembly.
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(IoddTests).Assembly.CodeBase).LocalPath), "Standards"); }
        }

        public static IOLinkDeviceDescription_t ParseSample()
        {
            // The standard definitions are kept in static state across tests, so they are parsed
            // only on the first call in the process.
            if (!IODDHandler_t.IsStandardDefinitionsLoaded())
            {
                IODDHandler_t.ParseStandardDefinition(Path.Combine(StandardsFolder, "IODD-StandardDefinitions1.1.xml"), Path.Combine(StandardsFolder, "IODD-StandardDefinitions1.0.1.xml"), Path.Combine(StandardsFolder, "IODD-StandardUnitDefinitions1.1.xml"));
            }
            string error;
            // Parse reports failure by returning null and putting a message in error. The
            // assertion shows that message.
            IOLinkDeviceDescription_t iodd = IODDHandler_t.Parse(SampleIodd(), out error);
            Assert.True(iodd != null, error);
            return iodd;
        }

        [Fact]
        public void IoddParsesIdentityVariantsAndVariables()
        {
            IOLinkDeviceDescription_t iodd = ParseSample();
            Assert.Equal(888u, iodd.DeviceBasicInfo.VendorId);
            Assert.Equal(66051u, iodd.DeviceBasicInfo.DeviceId);
            // Single fails the test if the sample declares more or fewer than one variant.
            Assert.Equal("SIM-S1", iodd.DeviceIdentity.DeviceVariantCollection.DeviceVariants.Single().ProductId);
            // The type check turns a variable of another datatype into a mismatch with null
            // instead of an InvalidCastException.
            Assert.Equal("SimVendor", iodd.VariableCollection.GetVariable(16).Datatype is String_t ? ((String_t)iodd.VariableCollection.GetVariable(16).Datatype).GetValue() : null);
            Assert.Equal("500", ((UInteger_t)iodd.VariableCollection.GetVariable("V_SwitchPoint").Datatype).GetValue());
            Assert.Equal("Sample threshold exceeded", iodd.GetEvent(0x8CA0).Name.Value);
            Assert.Equal("Temperature fault", iodd.GetEvent(0x4000).Name.Value);
            Assert.Equal("Index not available", iodd.GetError(0x80, 0x11).Name.Value);
        }

        [Fact]
        public void MenusOfEachRoleAndAllVariablesAreBuilt()
        {
            IOLinkDeviceDescription_t iodd = ParseSample();
            // The Observer role gets two top-level menus, while the Specialist role gets four, in
            // the order checked below.
            Assert.Equal(2, iodd.BuildMenuRole(UserRole.Observer).Count);
            List<TopLevelMenuModel_t> specialist = iodd.BuildMenuRole(UserRole.Specialist);
            Assert.Equal(new[] { "Identification", "Observation", "Parameter", "Diagnosis" }, specialist.Select(x => x.GetName()));

            // Given the order asserted just above, index 2 is the Parameter menu.
            List<AbstractModelBase_t> parameters = specialist[2].Childs();
            VariableModel_t switchPoint = parameters.OfType<VariableModel_t>().Single(x => x.Index == 64);
            Assert.Equal("mm", switchPoint.GetUnit());
            Assert.True(switchPoint.CanWrite());
            MenuModel_t configuration = parameters.OfType<MenuModel_t>().Single();
            // Cast throws if any child of the Configuration menu is not a record item, and the
            // subindices must come in the order 1, 2, 3.
            Assert.Equal(new byte[] { 1, 2, 3 }, configuration.Childs().Cast<RecordItemModel_t>().Select(x => x.Subindex));
            ButtonModel_t button = parameters.OfType<ButtonModel_t>().Single();
            // The button carries the single raw byte 130 and reports itself as not writable.
            Assert.Equal(new byte[] { 130 }, button.GetRawValue());
            Assert.False(button.CanWrite());

            // BuildVariableModels gives a flat list of every variable, apart from the role menus.
            // Cast expects nothing but VariableModel_t in it.
            List<AbstractModelBase_t> all = iodd.BuildVariableModels();
            VariableModel_t levels = all.Cast<VariableModel_t>().Single(x => x.Index == 71);
            Assert.Equal(4, levels.Childs().Count);
            Assert.Equal(Access.ReadOnly, all.Cast<VariableModel_t>().Single(x => x.Index == 69).GetAccessRights());
        }

        [Fact]
        public void ValuesEncodeAndDecodeAndProcessDataDecodesAtBitOffsets()
        {
            IOLinkDeviceDescription_t iodd = ParseSample();
            string error;
            // Values are encoded big-endian. 300 is 0x012C, and -100 in 16-bit two's complement is
            // 65536 - 100 = 65436 = 0xFF9C. True becomes 0xFF, and 2.5 as an IEEE 754 single is
            // 0x40200000.
            Assert.Equal(new byte[] { 0x01, 0x2C }, Encode(iodd, 64, "300"));
            Assert.Equal(new byte[] { 0xFF, 0x9C }, Encode(iodd, 65, "-100"));
            Assert.Equal(new byte[] { 0xFF }, Encode(iodd, 66, "true"));
            Assert.Equal(new byte[] { 0x40, 0x20, 0x00, 0x00 }, Encode(iodd, 67, "2.5"));
            // The string round trip checks only that Decode undoes Encode, not the byte layout.
            Assert.Equal("Hall B", Decode(iodd, 68, Encode(iodd, 68, "Hall B")));
            Assert.Equal("-100", Decode(iodd, 65, new byte[] { 0xFF, 0x9C }));
            // A refused entry is reported through the false return and error, not by an exception.
            Assert.False(((SimpleDatatype_t)iodd.VariableCollection.GetVariable(64).Datatype).TrySetValue("1001", out error));
            // A 64-bit integer takes values, and a scaled entry beyond the 64-bit range is refused.
            Assert.True(new Integer_t { BitLength = 64 }.TrySetValue("1", out error), error);
            Assert.False(new UInteger_t { BitLength = 64 }.TrySetFormattedValue("100000000000000000000000", out error, null, 0, 0.5m));

            Record_t record = (Record_t)iodd.VariableCollection.GetVariable(70).Datatype;
            // SetRawValue stores the whole record in the datatype object, and GetValue(subindex)
            // then reads each item back out of it.
            record.SetRawValue(new byte[] { 0x07, 0xFF, 0xF6, 0x00 });
            Assert.Equal(new[] { "0", "-10", "true" }, new[] { record.GetValue(1), record.GetValue(2), record.GetValue(3).ToLower() });

            // 0x0192 is 402 = 100 * 4 + 2. The expected values match 100 stored from bit 2 upward,
            // bit 1 set (True) and bit 0 clear (False).
            iodd.SetProcessDataInData(new byte[] { 0x01, 0x92 });
            // The models are built after the data is set, and their values reflect it.
            ProcessDataModel_t pdIn = iodd.BuildProcessDataInModels().Single();
            // Boolean text may come back in either case, which is why the comparison ignores case.
            Assert.Equal(new[] { "100", "True", "False" }, pdIn.Childs().Cast<AbstractParameterBase_t>().Select(x => x.GetValue()), StringComparer.OrdinalIgnoreCase);
        }

        private static byte[] Encode(IOLinkDeviceDescription_t iodd, ushort index, string value)
        {
            string error;
            SimpleDatatype_t type = (SimpleDatatype_t)iodd.VariableCollection.GetVariable(index).Datatype;
            Assert.True(type.TrySetValue(value, out error), error);
            return type.GetRawValue();
        }

        private static string Decode(IOLinkDeviceDescription_t iodd, ushort index, byte[] raw)
        {
            SimpleDatatype_t type = (SimpleDatatype_t)iodd.VariableCollection.GetVariable(index).Datatype;
            type.SetRawValue(raw);
            return type.GetValue();
        }

        [Fact]
        public void MalformedIoddIsRefused()
        {
            ParseSample();
            // The file name in the temp folder is fixed, so each run overwrites it.
            string path = Path.Combine(Path.GetTempPath(), "Broken-Device-IODD1.1.xml");
            // Renaming the UserInterface element keeps the XML well-formed, yet Parse then throws
            // instead of returning null.
            File.WriteAllText(path, File.ReadAllText(SampleIodd()).Replace("<UserInterface>", "<UserInterfaceMissing>").Replace("</UserInterface>", "</UserInterfaceMissing>"));
            string error;
            Assert.ThrowsAny<Exception>(() => IODDHandler_t.Parse(path, out error));
            // A file that is not XML at all takes the other path and returns null with a message.
            Assert.Null(IODDHandler_t.Parse(DataFile("master_firmware.hex"), out error));
            Assert.False(string.IsNullOrEmpty(error));
        }

        [Fact]
        public void MasterEventsParseAndAreNamedByCode()
        {
            MasterEventCollection_t events = new MasterEventCollection_t();
            // Events are named by their code, and a code missing from the file is named "-". A
            // non-XML file makes ParseEvents throw.
            events.ParseEvents(Path.Combine(StandardsFolder, "IODD-MasterEventStandardDefinitions1.1.xml"), true);
            Assert.Equal("Device communication lost", events.GetEventName(0xFF22));
            Assert.Equal("-", events.GetEventName(0x1234));
            Assert.ThrowsAny<Exception>(() => events.ParseEvents(DataFile("master_firmware.hex"), false));
        }
    }
}
