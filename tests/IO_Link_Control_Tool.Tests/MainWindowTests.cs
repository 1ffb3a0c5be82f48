/*
 * Drives the main window as a user would, with each test calling menu and tool bar handlers by
 * name through the inherited Click, against the simulated master in _master. Dialogs that a
 * handler opens are answered by Answer, which is always set up before the Click that opens them.
 * Its timer ticks on the UI thread, feeds the newest visible dialog to the current step and stops
 * after the last step. Wait polls for state that changes asynchronously, such as port state,
 * events and settings. Several tests change static state (the selected IODD, listen address and
 * port, application settings) that later tests also see.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IO_Link_Control_Tool.Classes;
using SolvoTra.CommunicationInterfaceWrapper;
using SolvoTra.IOLink.IODD.Types;
using IOL_enumerations = SolvoTra.SerialInterfaceWrapper.IOL_enumerations;
using SI = SolvoTra.SerialInterface.SI;
using Xunit;

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// The master-level jobs of the main window, each through its own menu or tool bar handler,
    /// against the master simulator. The dialogs the handlers open are answered as a user does.
    /// </summary>
    public class MainWindowTests : ProgramTest
    {
        private static string Temp(string name)
        {
            // The shared prefix keeps these temp files apart from other files in the temp folder.
            return Path.Combine(Path.GetTempPath(), "mw_" + name);
        }

        private static void Wait(Func<bool> condition)
        {
            // Polls at most 200 times, 50 ms apart, so about 10 seconds in all. The final check
            // turns a timeout into an assertion failure.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Answers the dialogs that the next handler opens: a timer on the UI thread hands the
        /// newest open dialog to each step in turn, on the dialog's thread, until the step returns true.
        /// </summary>
        private void Answer(params Func<Form, bool>[] steps)
        {
            // next points at the step still waiting, and it advances only when that step reports
            // it is done.
            int next = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // ToArray takes a snapshot because OpenForms changes as dialogs open and close.
                // The last visible form other than the main window counts as the newest dialog.
                Form dialog = Application.OpenForms.Cast<Form>().ToArray().LastOrDefault(f => f != _window && f.Visible);
                // A false result leaves next unchanged, so the same step is tried again on the
                // next tick, for example while a dialog is still being built.
                if (dialog != null && (bool)dialog.Invoke(steps[next], dialog) && ++next == steps.Length)
                {
                    // After the last step the timer is disposed, which also stops it.
                    timer.Dispose();
                }
            };
            Ui(() => timer.Start());
        }

        /// <summary>Types the name into a file dialog and takes it.</summary>
        private static Func<Form, bool> FileName(string path)
        {
            return dialog =>
            {
                // The file name box is the editable drop-down. If it or the button is not there
                // yet, the step returns false and is retried.
                ComboBox name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(x => x.DropDownStyle == ComboBoxStyle.DropDown);
                Button take = dialog.Controls.OfType<Button>().FirstOrDefault(x => x.Text == "Open" || x.Text == "Save");
                if (name == null || take == null) return false;
                name.Text = path;
                // The click is queued rather than run, so the Invoke that called this step returns
                // before the dialog closes.
                dialog.BeginInvoke((Action)take.PerformClick);
                return true;
            };
        }

        /// <summary>Notes the text of a message box and closes it.</summary>
        private static Func<Form, bool> Message(List<string> seen)
        {
            return dialog =>
            {
                // Only forms that have this private field count as message boxes. Any other form
                // makes the step return false and retry.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text == null) return false;
                seen.Add((string)text.GetValue(dialog));
                dialog.BeginInvoke((Action)dialog.Close);
                return true;
            };
        }

        /// <summary>On a dialog of that type: acts on it, then clicks the button, once done returns true.</summary>
        private static Func<Form, bool> On<T>(Func<T, bool> act, string button) where T : Form
        {
            return dialog =>
            {
                // act returns false while the dialog is not yet in the wanted state, and the step
                // is retried. Once act passes, the named button is clicked through a queued call,
                // as in FileName.
                if (!(dialog is T) || !act((T)dialog)) return false;
                dialog.BeginInvoke((Action)Field<Button>(dialog, button).PerformClick);
                return true;
            };
        }

        private void SelectSample(int port)
        {
            IOLinkDeviceDescription_t iodd = IoddTests.ParseSample();
            // The selection lives in static MainWindow.IoddCatalog, which SelectDevice then uses
            // for the port. It also stays set for later tests.
            MainWindow.IoddCatalog.SelectedIODD = iodd;
            MainWindow.IoddCatalog.SelectedVariant = iodd.DeviceIdentity.DeviceVariantCollection.DeviceVariants.Single();
            _window.PortTabPages[port].DeviceControlForm.SelectDevice(false);
        }

        private void StartIoLink(ushort port, bool wait = true)
        {
            // Scan mode with a cycle time of 3000, 2 bytes of process data in and 1 out, the sizes
            // the listener test's process data frames rely on.
            IOLink_configuration configuration = new IOLink_configuration { e_target_mode = IOL_enumerations.E_TARGET_MODE.SCAN, cycle_time = 3000, pd_in_length = 2, pd_out_length = 1 };
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.IOL_configuration_set(port, configuration));
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Operatingmode_set(port, IOL_enumerations.E_OPERATING_MODE.IOLINK));
            // With wait false the condition is true at once, so the call returns after the mode is
            // set, without waiting for Operate.
            Wait(() => !wait || _window.PortTabPages[port].PortState.InOperate);
        }

        [Fact]
        public void ConfigurationAndPortConfigurationSavedAndRestored()
        {
            // Old files are removed first, so a leftover save cannot make the test pass.
            File.Delete(Temp("a.ctcnf"));
            File.Delete(Temp("a.pcnf"));
            Connect();
            Ui(() => SelectSample(0));
            Answer(FileName(IoddTests.DataFile("vendor_master_events.xml")));
            Click("loadToolStripMenuItem");
            // The listen port saved with the configuration is 11086. It is changed to 11000 before
            // opening, so the restored value can be seen.
            SI.listenIpAddress = IPAddress.Loopback;
            SI.listenPort = 11086;
            Answer(FileName(Temp("a.ctcnf")));
            Click("saveConfigurationToolStripMenuItem");
            Answer(FileName(Temp("a.pcnf")));
            Click("savePortConfigurationToolStripMenuItem1");

            // The connection is closed, the master removed, vendor events cleared and the IP port
            // text set to 1. Each value checked after opening must therefore come from the file.
            Click("toolStripButtonDisconnect");
            Click("removeMasterToolStripMenuItem1");
            Click("clearToolStripMenuItem1");
            Ui(() => Field<TextBox>("textBoxIPPort").Text = "1");
            SI.listenPort = 11000;
            Answer(FileName(Temp("a.ctcnf")));
            Click("openConfigurationtoolStripMenuItem");
            Assert.Equal(4, Ui(() => Field<TabControl>("tabControl").TabPages.Count));
            Assert.Equal(_master.TcpPort.ToString(), Ui(() => Field<TextBox>("textBoxIPPort").Text));
            Assert.Equal(11086, SI.listenPort);
            // 36097 is 0x8D01, a code that the vendor event file names.
            Assert.Equal("Vendor: supply voltage low", Ui(() => _window.MasterEvents.GetEventName(36097)));
            // The topology shows the sample device again, so the device selection of port 0 was
            // restored as well.
            Assert.Equal("SimSensor", Ui(() => Field<TreeView>("treeViewTopology").Nodes[0].Nodes[0].Nodes[0].Nodes[0].Text));
            Assert.EndsWith("a.ctcnf", Ui(() => _window.Text));

            // Tab 2 is selected first, and the import is expected to land on port 2.
            Ui(() => Field<TabControl>("tabControl").SelectedIndex = 2);
            Answer(FileName(Temp("a.pcnf")));
            Click("importPortConfigurationToolStripMenuItem1");
            Assert.True(Ui(() => _window.PortTabPages[2].DeviceSelected));
        }

        [Fact]
        public void FilesThatAreNoConfigurationAreReported()
        {
            File.WriteAllText(Temp("text.ctcnf"), "not a configuration");
            List<string> seen = new List<string>();
            // Each file step is followed by a message step, so the three failure texts arrive in
            // seen in order.
            Answer(FileName(Temp("text.ctcnf")), Message(seen));
            Click("openConfigurationtoolStripMenuItem");
            Click("portMasterToolStripMenuItem1");
            Answer(FileName(Temp("text.ctcnf")), Message(seen));
            Click("importPortConfigurationToolStripMenuItem1");
            Answer(FileName(Temp("text.ctcnf")), Message(seen));
            Click("loadToolStripMenuItem");
            Assert.StartsWith("Opening the configuration failed", seen[0]);
            Assert.StartsWith("Importing the port configuration failed", seen[1]);
            Assert.Equal("Can't open the vendor event collection.", seen[2]);
        }

        [Fact]
        public void MastersAddedRemovedAndShownInTheTopology()
        {
            // Each menu item is paired with the port count it must produce in both the tabs and
            // the topology. After removal, no tab and no master node remain.
            foreach (Tuple<string, int> master in new[] { Tuple.Create("portMasterToolStripMenuItem4", 2), Tuple.Create("portMasterToolStripMenuItem1", 4), Tuple.Create("portMasterToolStripMenuItem2", 8) })
            {
                Click(master.Item1);
                Assert.Equal(master.Item2, Ui(() => Field<TabControl>("tabControl").TabPages.Count));
                Assert.Equal(master.Item2, Ui(() => Field<TreeView>("treeViewTopology").Nodes[0].Nodes[0].Nodes.Count));
                Click("removeMasterToolStripMenuItem1");
                Assert.Equal(0, Ui(() => Field<TabControl>("tabControl").TabPages.Count + Field<TreeView>("treeViewTopology").Nodes[0].Nodes.Count));
            }

            Click("portMasterToolStripMenuItem1");
            // Selecting the third port node in the topology brings up the third tab, index 2.
            Ui(() => Field<TreeView>("treeViewTopology").SelectedNode = Field<TreeView>("treeViewTopology").Nodes[0].Nodes[0].Nodes[2]);
            Assert.Equal(2, Ui(() => Field<TabControl>("tabControl").SelectedIndex));
            // The menu item toggles the first column between hidden (width 0) and 220 wide.
            Click("showTopologyToolStripMenuItem");
            Assert.Equal(0f, Ui(() => Field<TableLayoutPanel>("tableLayoutMainHolder").ColumnStyles[0].Width));
            Click("showTopologyToolStripMenuItem");
            Assert.Equal(220f, Ui(() => Field<TableLayoutPanel>("tableLayoutMainHolder").ColumnStyles[0].Width));
        }

        [Fact]
        public void MasterInfoShownAndGuiUpdatePausedAndContinued()
        {
            Connect();
            List<string> info = new List<string>();
            // Column 1 of the info list holds the values, and the simulator's product name must be
            // among them.
            Answer(On<MasterInfoDialog>(d => { info.AddRange(Field<ListView>(d, "listViewInfo").Items.Cast<ListViewItem>().Select(x => x.SubItems[1].Text)); return true; }, "buttonClose"));
            Click("toolStripStatusLabelMasterInfo");
            Assert.Contains("SimMaster", info);

            // While the GUI is paused, the port is started but neither the Operate state nor a new
            // process data array may reach the window. Assert.Same compares the array reference,
            // not its content.
            Click("toolStripButtonPauseGUI");
            Assert.True(Ui(() => Field<ToolStripButton>("toolStripButtonContinueGUI").Enabled));
            byte[] before = Ui(() => _window.PortTabPages[0].ParametrizationForm.ProcessDataInStream.Stream);
            StartIoLink(0, false);
            // A fixed second gives updates time to show up if the pause did not hold them back.
            Thread.Sleep(1000);
            Assert.False(Ui(() => _window.PortTabPages[0].PortState.InOperate));
            Assert.Same(before, Ui(() => _window.PortTabPages[0].ParametrizationForm.ProcessDataInStream.Stream));
            Click("toolStripButtonContinueGUI");
            Wait(() => Ui(() => _window.PortTabPages[0].PortState.InOperate));
        }

        [Fact]
        public void VendorMasterEventsNameMasterEventsUntilCleared()
        {
            Connect();
            Answer(FileName(IoddTests.DataFile("vendor_master_events.xml")));
            Click("loadToolStripMenuItem");
            StartIoLink(0);
            ListView events = Ui(() => Field<ListView>(_window.PortTabPages[0].EventForm, "listViewEvents"));
            // Column 1 holds the event code in decimal (0x8D01 is 36097), and column 6 holds its
            // name.
            Func<string, bool> shown = name => Ui(() => events.Items.Cast<ListViewItem>().Any(x => x.SubItems[1].Text == "36097" && x.SubItems[6].Text == name));

            _master.RaiseEvent(0, 0x8D01, 0xFC);
            Wait(() => shown("Vendor: supply voltage low"));
            // Once the vendor events are cleared, the same code is named "-".
            Click("clearToolStripMenuItem1");
            _master.RaiseEvent(0, 0x8D01, 0xFC);
            Wait(() => shown("-"));
        }

        [Fact]
        public void PhyEventsRaiseTheAlertAndAreListed()
        {
            // The product name is set before Connect, and the PHY alert is then expected once the
            // event is raised.
            _master.ProductName = MasterSimulator.Master.PhyEventProduct;
            Connect();
            _master.RaisePhyEvent(1, 0x0002);
            Wait(() => Ui(() => Field<ToolStripStatusLabel>("toolStripStatusLabelMasterPHYEvent").Visible));

            List<string> listed = new List<string>();
            Answer(On<MasterPHYEvents>(d => { listed.AddRange(Field<DataGridView>(d, "dataGridViewPHYEvents").Rows.Cast<DataGridViewRow>().Select(x => x.Cells[1].Value.ToString())); return true; }, "buttonClose"));
            Click("checkPHYEventsToolStripMenuItem");
            Assert.Contains(listed, x => x.StartsWith("Overtemp warning"));
            // Opening the PHY event list hides the alert.
            Assert.False(Ui(() => Field<ToolStripStatusLabel>("toolStripStatusLabelMasterPHYEvent").Visible));
        }

        [Fact]
        public void NetworkAddressWrittenAndMasterFoundOnLoopback()
        {
            _master.StartLocate(IPAddress.Parse("127.0.0.2"));
            Connect();
            Answer(On<IPSettings>(d => Field<TextBox>(d, "textBoxIP").Text == "192.168.0.1" && (Field<TextBox>(d, "textBoxIP").Text = "10.1.2.3") != null, "buttonSet"));
            Click("setNetworkAddressToolStripMenuItem");
            // The simulator must report both the new address and a fixed IP.
            Wait(() => _master.IpAddress.SequenceEqual(new byte[] { 10, 1, 2, 3 }) && _master.FixIp);
            Click("toolStripButtonDisconnect");

            string found = null;
            Answer(On<LTIPLocate>(d => (Field<TextBox>(d, "textBoxIPMin").Text = "127.0.0.1") != (Field<TextBox>(d, "textBoxIPMax").Text = "127.0.0.3"), "buttonSearch"),
                On<LTIPLocate>(d => (found = Field<RichTextBox>(d, "richTextBoxLog").Text).Contains("127.0.0.2"), "buttonClose"));
            Click("findToolStripMenuItem");
            // The log line gives the address, product, MAC and the fixed IP written earlier in
            // this test run.
            Assert.Contains("127.0.0.2 (SimMaster, MAC 02-00-00-12-34-56, fixed IP 10.1.2.3)", found);
        }

        [Fact]
        public void MasterFirmwareWrittenFromHexFile()
        {
            Connect();
            string log = null;
            // The steps open the file dialog, pick the hex file, start the upgrade once its button
            // is enabled, and close once the log reports Done.
            Answer(On<FirmwareUpgrade>(d => true, "buttonOpen"),
                FileName(IoddTests.DataFile("master_firmware.hex")),
                On<FirmwareUpgrade>(d => Field<Button>(d, "buttonUpgrade").Enabled, "buttonUpgrade"),
                On<FirmwareUpgrade>(d => (log = Field<RichTextBox>(d, "richTextBoxLog").Text).Contains("Done."), "buttonClose"));
            Click("firmwareUpgradeChangeToolStripMenuItem");
            Assert.Contains("Writing 128 bytes", log);
            // The simulator saw 128 flash bytes and one restart, and after the restart the window
            // is disconnected.
            Assert.Equal(128, _master.Flash.Count);
            Assert.Equal(1, _master.Restarts);
            Assert.False(Ui(() => _window.IsConnected));
        }

        [Fact]
        public void UdpListenerAnswersMasterInfoAndProcessData()
        {
            int port = 11089;
            // The listener address and port are chosen in the options dialog before connecting.
            // The != null and > 0 make the assignments usable as a true condition.
            Answer(On<ListenerOptionsForm>(d => (Field<ComboBox>(d, "comboBoxAddress").Text = "127.0.0.1") != null && (Field<NumericUpDown>(d, "numericUpDownPort").Value = port) > 0, "buttonOK"));
            Click("configureListenerToolStripMenuItem");
            Connect();
            StartIoLink(0);
            Click("toolStripButtonListener");
            using (UdpClient client = new UdpClient())
            {
                // Each try waits 200 ms. ask resends until an answer arrives, and on the eleventh
                // timeout (i = 10) the SocketException escapes and fails the test.
                client.Client.ReceiveTimeout = 200;
                IPEndPoint listener = new IPEndPoint(IPAddress.Loopback, port);
                Func<byte[], byte[]> ask = request =>
                {
                    for (int i = 0; ; i++)
                    {
                        client.Send(request, request.Length, listener);
                        try { return client.Receive(ref listener); } catch (SocketException) when (i < 10) { }
                    }
                };
                // In each frame here, the last byte is the XOR of the bytes before it: 0x20 ^ 0x01
                // = 0x21 and 0x62 ^ 0x05 = 0x67.
                Assert.Equal(new byte[] { 0x20, 1, 0x21 }, ask(new byte[] { 0x20, 0x20 }));
                byte[] pdIn = ask(new byte[] { 0x42, 0x42 });
                // Only bytes 0 and 3 of the process data answer are checked.
                Assert.Equal(new byte[] { 0x42, 0 }, new[] { pdIn[0], pdIn[3] });
                Assert.Equal(new byte[] { 0x62, 0, 0x62 }, ask(new byte[] { 0x62, 0x05, 0x67 }));
                // The byte 0x05 from the request must reach port 0's output data in the simulator.
                Wait(() => _master.Ports[0].PdOut.SequenceEqual(new byte[] { 0x05 }));
            }
            // This menu item switches the listener off again.
            Click("enableListeningToolStripMenuItem");
            Assert.False(SI.listenerIsActive);
        }

        [Fact]
        public void UdpListenerOnATakenPortIsReported()
        {
            // ExclusiveAddressUse stops any other socket from sharing the port, so the window's
            // bind must fail.
            using (Socket other = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ExclusiveAddressUse = true })
            {
                other.Bind(new IPEndPoint(IPAddress.Loopback, 11090));
                SI.listenIpAddress = IPAddress.Loopback;
                SI.listenPort = 11090;
                List<string> seen = new List<string>();
                Answer(Message(seen));
                Click("toolStripButtonListener");
                // Exactly one message box is expected, and the listener must stay inactive.
                Assert.Equal("Error occured, can't listen from any port!", seen.Single());
                Assert.False(SI.listenerIsActive);
            }
        }

        [Fact]
        public void EmcTesterModeSetFromTheToolBar()
        {
            Connect();
            Click("toolStripButtonSetEMCTesterMode");
            Assert.True(_master.EmcMode);
            // After the switch, the window is disconnected and the button is disabled.
            Assert.False(Ui(() => _window.IsConnected || Field<ToolStripButton>("toolStripButtonSetEMCTesterMode").Enabled));
        }

        [Fact]
        public void SettingsAndConnectionWrittenAtExit()
        {
            Connect();
            // NPN on channel 0 is the value that the emptied cell must leave unchanged.
            MainWindow.ApplicationSettings.MaximDISettings[0] = MAX14819.E_SIO_DI_SENSORTYPE.NPN;
            // A sensor-type cell left empty (Mono's drop-down editor writes an empty text back) keeps its setting.
            Answer(On<SettingsForm>(d => (Field<DataGridView>(d, "dataGridViewMaxim").Rows[0].Cells[1].Value = "") != null && (Field<CheckBox>(d, "checkBoxPinEvents").Checked = true), "buttonOK"));
            // The settings array is replaced when OK is applied, so a new reference shows the
            // dialog has finished.
            MAX14819.E_SIO_DI_SENSORTYPE[] before = MainWindow.ApplicationSettings.MaximDISettings;
            // The click is queued with BeginInvoke, and Wait then polls for the new array.
            Ui(() => _window.BeginInvoke((Action)Field<ToolStripItem>("settingsToolStripMenuItem").PerformClick));
            Wait(() => MainWindow.ApplicationSettings.MaximDISettings != before);
            Assert.Equal(MAX14819.E_SIO_DI_SENSORTYPE.NPN, MainWindow.ApplicationSettings.MaximDISettings[0]);
            // Exit disconnects and writes both the settings file and the connection file, which
            // are read back below.
            Click("exitToolStripMenuItem");
            Assert.False(_window.IsConnected);
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SolvoTra GmbH");
            MainWindow.ControlToolSettings_t settings = new MainWindow.ControlToolSettings_t(Path.Combine(folder, "ctsettings.xml"));
            Assert.True(settings.PINEvent);
            Assert.Equal(_master.TcpPort.ToString(), Utility.BinaryDeserialize<ConnectionConfig_t>(Path.Combine(folder, "connection.cnf")).Port);
            // PINEvent is set back to false and written, so later runs start from the same
            // settings.
            settings.PINEvent = false;
            settings.CreateApplicationConfiguration(Path.Combine(folder, "ctsettings.xml"));

            // A first start writes its defaults, and the next start reads them back.
            string fresh = Path.Combine(folder, "first-start.xml");
            File.Delete(fresh);
            new MainWindow.ControlToolSettings_t(fresh);
            // The second instance reads the file that the first one created with its defaults.
            settings = new MainWindow.ControlToolSettings_t(fresh);
            File.Delete(fresh);
            Assert.True(settings.PINDeviceControl && settings.EnableSyncReadWrite);
            Assert.NotEqual("", settings.IolfwExtractionLocation);
        }

        [Fact]
        public void AboutShownAndLicenceKeyRefused()
        {
            Answer(On<AboutBox>(d => true, "buttonOK"));
            Click("aboutToolStripMenuItem");
            Connect();
            List<string> seen = new List<string>();
            Answer(On<LicenseKey>(d => (Field<TextBox>(d, "textBoxKey").Text = "0123456789ABCDEF01234567") != null, "buttonSend"),
                Message(seen), On<LicenseKey>(d => true, "buttonClose"));
            Click("licenseKeyManagerToolStripMenuItem");
            Assert.Equal("The master did not accept the licence key.", seen.Single());
        }

        [Fact]
        public void UserRolesRebuildTheParameterTreesAndPanelsArePinned()
        {
            Click("portMasterToolStripMenuItem1");
            Ui(() => SelectSample(0));
            // Counts the top-level nodes of port 0's parameter tree. The Specialist, Maintenance
            // and Observer roles give 4, 3 and 2.
            Func<int> roots = () => Ui(() => ((IEnumerable)Field<BrightIdeasSoftware.TreeListView>(_window.PortTabPages[0].ParametrizationForm, "treeListViewParameters").Roots).Cast<object>().Count());
            Click("specialistToolStripMenuItem");
            Assert.Equal(4, roots());
            Click("maintenanceToolStripMenuItem");
            Assert.Equal(3, roots());
            Click("observerToolStripMenuItem");
            Assert.Equal(2, roots());

            // The items start as the settings file says; each click pins or unpins as the item's check then says.
            for (int click = 0; click < 2; click++)
            {
                // Two clicks bring each item back to where it started. Each assertion reads the
                // check state after its click, so both states are tested whatever the settings
                // file says.
                Click("pinEventsToolStripMenuItem");
                Assert.Equal(Ui(() => Field<ToolStripMenuItem>("pinEventsToolStripMenuItem").Checked) ? WeifenLuo.WinFormsUI.Docking.DockState.DockBottom : WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide,
                    Ui(() => _window.PortTabPages[0].EventForm.DockState));
                Click("pinDeviceControlToolStripMenuItem");
                Assert.Equal(Ui(() => Field<ToolStripMenuItem>("pinDeviceControlToolStripMenuItem").Checked) ? WeifenLuo.WinFormsUI.Docking.DockState.DockLeft : WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide,
                    Ui(() => _window.PortTabPages[0].DeviceControlForm.DockState));
            }
        }

        [Fact]
        public void SerialPortsListedAgainWhenADeviceArrives()
        {
            // The stale entry shows that the list is rebuilt rather than appended to.
            Ui(() => Field<ComboBox>("comboBoxCommPort").Items.Add("stale"));
            Ui(() =>
            {
                // 0x0219 is WM_DEVICECHANGE and 0x8000 is DBT_DEVICEARRIVAL. WndProc is protected,
                // so it is called through reflection.
                System.Windows.Forms.Message arrival = System.Windows.Forms.Message.Create(_window.Handle, 0x0219, (IntPtr)0x8000, IntPtr.Zero);
                typeof(MainWindow).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_window, new object[] { arrival });
            });
            // The expected list is the serial port names followed by the three fixed interfaces,
            // in that order.
            string[] expected = System.IO.Ports.SerialPort.GetPortNames().Concat(new[] { "TCP/IP", "USB-CAN Plus", "PEAK PCAN-USB" }).ToArray();
            Wait(() => Ui(() => Field<ComboBox>("comboBoxCommPort").Items.Cast<string>().SequenceEqual(expected)));
        }
    }
}
