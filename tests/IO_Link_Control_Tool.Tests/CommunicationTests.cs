/*
 * Runs the CIW communication layer over TCP against a four-port master simulator. SimulatorTest
 * starts the simulator and connects to it in its constructor, and Dispose disconnects and stops
 * it, so xUnit gives each test its own simulator and connection. CIW is reached through static
 * calls, so test parallelization is switched off for the whole assembly. StartIoLink configures a
 * port and switches it to IO-Link, which the port, parameter, process data and event tests call
 * first.
 */
using System;
using System.Threading;
using SolvoTra.CommunicationInterfaceWrapper;
using IOL_enumerations = SolvoTra.SerialInterfaceWrapper.IOL_enumerations;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// The communication layer as MainWindow drives it: CIW over TCP to the master simulator.
    /// </summary>
    /// <summary>
    /// A test against the master simulator, connected through CIW over TCP as MainWindow connects.
    /// </summary>
    public abstract class SimulatorTest : IDisposable
    {
        protected readonly MasterSimulator.Master _master = new MasterSimulator.Master(4);
        protected Master_info _info = new Master_info();

        protected SimulatorTest(string productName = "SimMaster")
        {
            _master.ProductName = productName;
            _master.Start(0);
            Advanced_communication_settings advanced = new Advanced_communication_settings { initialization_timeout_ms = 1000, on_request_block_length = 4, pd_slices_length = 6 };
            // Asserting here fails the test in its constructor, before any test body runs, when
            // the connection is not made.
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Communication_start(CIW.E_CIW_CONNECTION_TYPE.TCPIP, "127.0.0.1:" + _master.TcpPort, 20, ref _info, advanced));
        }

        public void Dispose()
        {
            // CIW is stopped before the simulator, so the connection closes while its peer still
            // runs.
            CIW.Communication_stop();
            _master.Stop();
        }

        protected void StartIoLink(ushort port)
        {
            // Two bytes in and one out; ProcessDataInChangesAndOutIsKept checks for a two-byte
            // input.
            IOLink_configuration configuration = new IOLink_configuration { e_target_mode = IOL_enumerations.E_TARGET_MODE.SCAN, cycle_time = 3000, pd_in_length = 2, pd_out_length = 1 };
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.IOL_configuration_set(port, configuration));
            // The configuration is set before the mode switch, the same order the port-3 check
            // uses.
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Operatingmode_set(port, IOL_enumerations.E_OPERATING_MODE.IOLINK));
        }
    }

    /// <summary>
    /// The communication layer as MainWindow drives it: CIW over TCP to the master simulator.
    /// </summary>
    public class CommunicationTests : SimulatorTest
    {
        [Fact]
        public void ConnectReadsMasterInfo()
        {
            Assert.Equal(4, _info.num_of_ports);
            Assert.Equal("SimVendor", _info.vendor_name);
            Assert.Equal("SimMaster", _info.product_name);
            // 0x0378 is 888, the vendor id of the sample IODD in the catalog tests.
            Assert.Equal((ushort)0x0378, _info.VendorId);
            Assert.Equal((ushort)2, _info.STIRevision);
        }

        [Fact]
        public void PortPowerOperateAndDeviceInfo()
        {
            StartIoLink(0);
            Complete_device_info device = new Complete_device_info();
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Connecteddevice_getinfo(0, ref device));
            Assert.Equal((ushort)0x0378, device.vendorID);
            Assert.Equal((uint)0x010203, device.deviceID);
            Assert.Equal("SimSensor", device.productName);
            Assert.StartsWith("SN0001", device.serialNumber);

            // After the port power is switched off and given 200 ms, the port reports
            // IOLINK_NOTOPERATE instead of IO-Link.
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.LPvoltage_off(0));
            Thread.Sleep(200);
            IOL_enumerations.E_OPERATING_MODE mode = IOL_enumerations.E_OPERATING_MODE.INACTIVE;
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Operatingmode_get(0, ref mode));
            Assert.Equal(IOL_enumerations.E_OPERATING_MODE.IOLINK_NOTOPERATE, mode);

            // A port without a device does not reach IO-Link.
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.IOL_configuration_set(3, new IOLink_configuration()));
            Assert.Equal(CIW.E_CIW_RET.TIMEOUT_ERROR, CIW.Operatingmode_set(3, IOL_enumerations.E_OPERATING_MODE.IOLINK));
        }

        [Fact]
        public void ParameterWriteReadBackAndNegativeRead()
        {
            StartIoLink(0);
            IOL_enumerations.E_PARAM_REQUEST_STATE state = IOL_enumerations.E_PARAM_REQUEST_STATE.TIMEOUT;
            ushort error = 0;
            // Index 0x18 (24), subindex 0; the read that follows must return the same two bytes.
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Parameter_write(0, 0x18, 0, new byte[] { 0x41, 0x42 }, ref state, ref error));
            Assert.Equal(IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS, state);

            byte[] data = null;
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Parameter_read(0, 0x18, 0, ref data, ref state, ref error));
            Assert.Equal(IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS, state);
            Assert.Equal(new byte[] { 0x41, 0x42 }, data);

            // An index the device lacks still returns OK from CIW; the failure shows in the state
            // FINISHED_ERROR and in the error code.
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Parameter_read(0, 0x99, 0, ref data, ref state, ref error));
            Assert.Equal(IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR, state);
            Assert.Equal(0x8011, error);
        }

        [Fact]
        public void ProcessDataInChangesAndOutIsKept()
        {
            StartIoLink(0);
            bool valid = false;
            byte[] first = null, later = null;
            // Two samples taken 300 ms apart must differ, so the simulator's input changes over
            // time; the later one must be valid and two bytes long.
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.PD_in_get(0, ref valid, ref first));
            Thread.Sleep(300);
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.PD_in_get(0, ref valid, ref later));
            Assert.True(valid);
            Assert.Equal(2, later.Length);
            Assert.NotEqual(first, later);

            // After 200 ms the simulator's port holds the output byte and its valid flag.
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.PD_out_set(0, true, new byte[] { 0x5A }));
            Thread.Sleep(200);
            Assert.Equal(new byte[] { 0x5A }, _master.Ports[0].PdOut);
            Assert.True(_master.Ports[0].PdOutValid);
        }

        [Fact]
        public void EventReadAndAcknowledged()
        {
            StartIoLink(0);
            // Event code 0x8CA0 on port 0; after 200 ms the status counts one pending event.
            _master.RaiseEvent(0, 0x8CA0);
            byte events = 0;
            bool ds = false, ready = false, operating = false;
            IOL_enumerations.E_PORTFAULT fault = IOL_enumerations.E_PORTFAULT.NOFAULT;
            Thread.Sleep(200);
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Status_get(0, ref events, ref ds, ref fault, ref ready, ref operating));
            Assert.Equal(1, events);

            Event[] iolEvents = null;
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Events_get(0, ref iolEvents));
            Event ev = Assert.Single(iolEvents);
            Assert.Equal(0x8CA0, ev.event_code);
            Assert.Equal(IOL_enumerations.E_EVENT_MODE.APPEARS, ev.e_mode);
            Assert.Equal(IOL_enumerations.E_EVENT_TYPE.ERROR, ev.e_type);
            Assert.Equal(IOL_enumerations.E_EVENT_INSTANCE.APPLICATION, ev.e_instance);
            Assert.Equal(IOL_enumerations.E_EVENT_ORIGIN.DEVICE, ev.e_origin);

            // Acknowledging clears the pending count to 0.
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Events_acknowledge(0));
            Thread.Sleep(200);
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Status_get(0, ref events, ref ds, ref fault, ref ready, ref operating));
            Assert.Equal(0, events);
        }

        [Fact]
        public void DisconnectReportsTheConnectionDown()
        {
            // Starting at true shows that Communication_status wrote false.
            bool disconnected = true;
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Communication_status(ref disconnected));
            Assert.False(disconnected);

            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Communication_stop());
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Communication_status(ref disconnected));
            Assert.True(disconnected);
            // Calls after Communication_stop give MASTER_NOT_CONNECTED; Dispose stops the
            // connection again without checking the result.
            Assert.Equal(CIW.E_CIW_RET.MASTER_NOT_CONNECTED, CIW.LPvoltage_on(0));
        }
    }
}
