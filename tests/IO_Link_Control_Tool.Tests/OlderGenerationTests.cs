/*
 * Exercises the older libraries one at a time. Each master test starts its own four-port
 * simulator, connects over TCP/IP to the loopback address, and disconnects and stops it in finally
 * blocks even when an assertion fails. The ISDU test wires the serial interface's status and
 * answer callbacks to an ISDUqueue_t, so each answer completes the head request and sends the
 * next; the test thread only waits on an event that is set once the queue sends nothing more. The
 * IODD test installs the standard definitions file, parses the sample, and checks variables,
 * process data decoding, units and event names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CT_ClassLibrary;
using IODD_PARSER_V2;
using Xunit;
using CTSerialInterface = CT.SerialInterface;

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// The older generation's libraries: CT.SerialInterface and ObdaNia against the master
    /// simulator, the CT_ClassLibrary ISDU queue, IODD_PARSER_V2 on the sample description.
    /// </summary>
    public class OlderGenerationTests
    {
        [Fact]
        public void OlderGenerationCTSerialInterfaceConnectsAndReadsMasterInfo()
        {
            MasterSimulator.Master master = new MasterSimulator.Master(4);
            master.Start(0);
            try
            {
                // Only the return values and MasterInfo matter here, so every callback passed to
                // Init does nothing.
                CTSerialInterface.Init(() => { }, () => { }, (port, status) => { }, (port, length, pdIn) => { }, (port, answer, error, additional, data) => { },
                    (a, b, c, d, e, f, g, h) => { }, (error, data) => { });
                // The simulator's TCP port is read after Start, so the test connects to whatever
                // port it actually listens on.
                Assert.True(CTSerialInterface.InitComPort(CTSerialInterface.E_COMINTERFACE_t.TCPIP, "-", "127.0.0.1", master.TcpPort.ToString()));
                try
                {
                    Assert.True(CTSerialInterface.Connect(4, "SimMaster"));
                    Assert.Equal(4, CTSerialInterface.MasterInfo.numOfPorts);
                    Assert.False(CTSerialInterface.MasterInfo.wrongmaster);
                    Assert.Equal("SimVendor", CTSerialInterface.MasterInfo.vendor);
                    Assert.Equal("SimMaster", CTSerialInterface.MasterInfo.productName);
                    Assert.Equal("Stand-in master", CTSerialInterface.MasterInfo.Description);
                }
                finally
                {
                    CTSerialInterface.Disconnect();
                }
            }
            finally
            {
                master.Stop();
            }
        }

        [Fact]
        public void OlderGenerationIsduQueueOrdersAndCompletesRequests()
        {
            MasterSimulator.Master master = new MasterSimulator.Master(4);
            master.Start(0);
            // The queue is built with 0, the same port the status callback filters for.
            ISDUqueue_t queue = new ISDUqueue_t(0);
            List<string> answers = new List<string>();
            ManualResetEvent finished = new ManualResetEvent(false);
            bool operating = false;
            try
            {
                // As the tool drives the queue: the status bytes tell when the device answered
                // (ISDU state 2), the answer completes the head request and the next one is sent.
                CTSerialInterface.Init(() => { }, () => { },
                    (port, status) =>
                    {
                        if (port != 0)
                        {
                            return;
                        }
                        operating = (status[0] & 0x40) != 0;
                        // answer_read is set before ReadISDUAnswer, so later status telegrams that
                        // still show the answered state do not read the answer a second time.
                        if (queue.ongoing && !queue.answer_read && (status[1] & 0x0F) >= 2)
                        {
                            queue.answer_read = true;
                            CTSerialInterface.ReadISDUAnswer(0);
                        }
                    },
                    (port, length, pdIn) => { },
                    (port, answer, error, additional, data) =>
                    {
                        // A NOREQUEST answer is ignored, so it neither completes the head request
                        // nor adds to the answers.
                        if (answer == CTSerialInterface.E_ISDUANSWER_t.NOREQUEST)
                        {
                            return;
                        }
                        // Positive read answers are recorded as ASCII text and all others by their
                        // enum name, which is why the write appears as "WRTIEPOSITIVE" in the
                        // expected list.
                        answers.Add(answer == CTSerialInterface.E_ISDUANSWER_t.READPOSITIVE ? System.Text.Encoding.ASCII.GetString(data) : answer.ToString());
                        queue.AnswerReceived();
                        // SendRequest returning false means nothing more went out; in this flow
                        // that happens after the fourth answer, which releases the waiting test
                        // thread.
                        if (!queue.SendRequest())
                        {
                            finished.Set();
                        }
                    },
                    (a, b, c, d, e, f, g, h) => { }, (error, data) => { });
                Assert.True(CTSerialInterface.InitComPort(CTSerialInterface.E_COMINTERFACE_t.TCPIP, "-", "127.0.0.1", master.TcpPort.ToString()));
                Assert.True(CTSerialInterface.Connect(4, "SimMaster"));
                Assert.True(CTSerialInterface.Start(20));
                CTSerialInterface.SetCnfPar(0, CTSerialInterface.E_OPERATINGMODE_t.SCANMODE, CTSerialInterface.E_PORTCYCLE_t.FREERUNNING, CTSerialInterface.E_INSPECTIONLEVEL_t.NOCHECK,
                    CTSerialInterface.E_DSACTIVATIONSTATE_t.DSDISABLED, CTSerialInterface.E_DSENABLE_t.DISABLE, CTSerialInterface.E_DSENABLE_t.DISABLE, 3000, 0, 0, "", 0, 0, 0x11);
                // Waits up to 100 × 50 ms, five seconds, for the status callback to report the
                // operate bit before any ISDU is queued.
                for (int i = 0; i < 100 && !operating; i++)
                {
                    Thread.Sleep(50);
                }
                Assert.True(operating);

                // Four requests in order: a product name read, a write of "AB" to index 0x18, a
                // read of the same index that must return "AB", and a vendor name read.
                queue.ISDURequest(0x12, 0, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_GETINFOPN);
                queue.ISDURequest(0x18, 0, new byte[] { 0x41, 0x42 }, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                queue.ISDURequest(0x18, 0, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                queue.ISDURequest(0x10, 0, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_GETINFOVN);
                Assert.True(queue.SendRequest());
                Assert.Equal(ISDUReqType_t.E_GETINFOPN, queue.reqtype);
                // Only the head goes out: nothing more is sent while it is outstanding.
                Assert.False(queue.SendRequest());

                // Gives the callback chain up to ten seconds to work through all four requests.
                Assert.True(finished.WaitOne(10000));
                Assert.Equal(new[] { "SimSensor", "WRTIEPOSITIVE", "AB", "SimVendor" }, answers);
                Assert.Empty(queue.isdureqs);
                Assert.False(queue.ongoing);
            }
            finally
            {
                // Cyclic communication is stopped before disconnecting, and the simulator is
                // stopped last.
                CTSerialInterface.Stop();
                CTSerialInterface.Disconnect();
                master.Stop();
            }
        }

        /// <summary>
        /// The sample description, with the standard definitions installed where the parser and
        /// StandardEventReader read them (CommonApplicationData, put back as found afterwards).
        /// UnitCodeReader reads its file next to the executable, which here is the SDK's test
        /// host; the test hands the shipped file to the reader's own XML reading instead.
        /// </summary>
        [Fact]
        public void OlderGenerationIoddParserReadsSampleIoddUnitsAndStandardEvents()
        {
            // CodeBase gives the assembly's location as a URI; the loop then climbs parent
            // directories until it finds one holding an IODD_PARSER_V2 folder, which is used as
            // the source root.
            string root = Path.GetDirectoryName(new Uri(typeof(OlderGenerationTests).Assembly.CodeBase).LocalPath);
            while (!Directory.Exists(Path.Combine(root, "IODD_PARSER_V2")))
            {
                root = Path.GetDirectoryName(root);
            }
            string sample = IoddTests.SampleIodd();
            string standards = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SolvoTra GmbH", "IO-Link", "Standards");
            string standardDefinitions = Path.Combine(standards, "IODD-StandardDefinitions1.1.xml");
            // Any existing standard definitions file is read first so it can be written back
            // afterwards; null means there was none, and the copy is deleted instead.
            string kept = File.Exists(standardDefinitions) ? File.ReadAllText(standardDefinitions) : null;
            Directory.CreateDirectory(standards);
            File.Copy(Path.Combine(root, "SolvoTra", "src", "SolvoTra", "IOLink", "Standards", "IODD-StandardDefinitions1.1.xml"), standardDefinitions, true);
            // A fresh collection keeps units from an earlier read out of this one; the private
            // static ReadUnitCodeFromXml is then invoked by reflection on the shipped unit
            // definitions.
            UnitCodeReader.Collection = new HashSet<UnitCode_t>();
            typeof(UnitCodeReader).GetMethod("ReadUnitCodeFromXml", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { XMLLoader.loadXML(Path.Combine(root, "SolvoTra", "src", "SolvoTra", "IOLink", "Standards", "IODD-StandardUnitDefinitions1.1.xml")) });
            IODD_PARSER_V2.IODD_PARSER_V2 iodd;
            try
            {
                iodd = new IODD_PARSER_V2.IODD_PARSER_V2(sample);
            }
            finally
            {
                // The restore runs in finally, so a parse that throws still leaves the machine's
                // file as it was found.
                if (kept != null)
                {
                    File.WriteAllText(standardDefinitions, kept);
                }
                else
                {
                    File.Delete(standardDefinitions);
                }
            }

            Assert.Equal("888", iodd.Basic.VendorID);
            Assert.Equal("66051", iodd.Basic.DeviceID);
            Assert.Equal("SimSensor", iodd.Basic.device_variants[0].ProductName);
            Variable_t_v11 switchPoint = iodd.GetVariableFormID("V_SwitchPoint");
            Assert.Equal("64", switchPoint.index);
            Assert.Equal("Switch point", switchPoint.name.name);
            Variable_t_v11 vendorName = iodd.GetVariableFormID("V_VendorName");
            Assert.Equal("16", vendorName.index);
            Assert.Equal(E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT, vendorName.data_type.simpledatatypet.simpledatatype);
            // The system command variable's single values must be exactly 128 and 130, in that
            // order.
            Assert.Equal(new[] { "128", "130" }, iodd.GetVariableFormID("V_SystemCommand").data_type.simpledatatypet.uintegert.singlevalues.Select(x => x.value));

            // Process data in: distance (14 bit) at bit offset 2, switch states at 1 and 0.
            List<RecordItem_t> pdIn = iodd.Process_Data_Collection.processdata[0].processdatain.datatype.complexdatatypet.recordt.record_item;
            // Raw 0x01 0x92 is 0x0192 = 402: the distance is 402 >> 2 = 100, and bit 1 of 402 is
            // set, so the first switch state reads "1".
            byte[] raw = { 0x01, 0x92 };
            Assert.Equal("100", IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(pdIn[0].simpledatatype, raw, pdIn[0].bitoffset));
            Assert.Equal("1", IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(pdIn[1].simpledatatype, raw, pdIn[1].bitoffset));

            // Units: from the menus, through the menu models of the maintenance role.
            MenuModel_t parameters = iodd.MaintenanceMenuModel._menuObjects.Single(x => x.GetName() == "Parameter Menu");
            // The unit comes from the menu variable in the maintenance role's Parameter Menu; the
            // next line finds a record item by subindex 2.
            Assert.Equal("mm", parameters.GetMenuVariable("V_SwitchPoint").GetUnit());
            Assert.Equal("°C", parameters.GetMenuVariable("V_Config").GetRecordItems().Single(x => x.GetSubindex() == 2).GetUnit());
            Assert.Equal("mm", iodd.UserInterface.GetProcessData_Attribute("PDI", "UnitCode", true, 1));

            // Events: standard events by reference, the device's own event.
            Assert.Equal("Temperature fault", iodd.EventCollection.GetEvent_Name(16384));
            // 16384 is 0x4000; besides its name, the event must keep its error type.
            Assert.Equal(E_EVENT_t.E_ERROR, iodd.EventCollection.GetEvent(16384).EventType);
            Assert.Equal("Process variable range over-run", iodd.EventCollection.GetEvent_Name(35856));
            Assert.Equal("Sample threshold exceeded", iodd.EventCollection.GetEvent_Name(36000));
        }

        [Fact]
        public void OlderGenerationObdaNiaConnectsAndReadsMasterInfo()
        {
            MasterSimulator.Master master = new MasterSimulator.Master(4);
            master.Start(0);
            try
            {
                // ObdaNia's Init takes a seven-argument callback where CT.SerialInterface takes
                // eight; otherwise the steps mirror the first connection test.
                ObdaNia.ObdaNia.Init(() => { }, () => { }, (port, status) => { }, (port, length, pdIn) => { }, (port, answer, error, additional, data) => { },
                    (a, b, c, d, e, f, g) => { }, (error, data) => { });
                Assert.True(ObdaNia.ObdaNia.InitComPort(ObdaNia.ObdaNia.E_COMINTERFACE_t.TCPIP, "-", "127.0.0.1", master.TcpPort.ToString()));
                try
                {
                    Assert.True(ObdaNia.ObdaNia.Connect(4, "SimMaster"));
                    Assert.Equal(4, ObdaNia.ObdaNia.MasterInfo.numOfPorts);
                    Assert.Equal("SimVendor", ObdaNia.ObdaNia.MasterInfo.vendor);
                    Assert.Equal("SimMaster", ObdaNia.ObdaNia.MasterInfo.productName);
                    // Unlike the first connection test, this one also checks the product ID.
                    Assert.Equal("SIM-M4", ObdaNia.ObdaNia.MasterInfo.productID);
                }
                finally
                {
                    ObdaNia.ObdaNia.Disconnect();
                }
            }
            finally
            {
                master.Stop();
            }
        }
    }
}
