/*
 * Drives port 1's tab page through its own controls on the UI thread, then polls until the page or
 * the simulated master shows the expected effect. Ui marshals reads and clicks onto the window's
 * thread, Until repeats a condition every 50 ms for up to ten seconds, and Field reaches the
 * forms' private controls by name. Most tests connect first, pick the sample device from the
 * catalog and switch the port to IO-Link, then check data storage, process data, events, SIO
 * settings, or power and state changes. Exceptions thrown on the UI thread are kept, and some
 * tests require there to be none at the end. PortRuleTests checks data storage reads and the
 * IODD's exclusion flags directly against the simulator.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SolvoTra.CommunicationInterfaceWrapper;
using IO_Link_Control_Tool.PortTabPage.Forms;
using Xunit;

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// The port tab page of port 1 as a user drives it: Device Control, parameters and process
    /// data, events, against the master simulator.
    /// </summary>
    public class PortTests : ProgramTest
    {
        private Exception _uiError;

        public PortTests()
        {
            // Keeps only the first exception thrown on the message loop, so a later one cannot
            // hide the cause.
            Ui(() => Application.ThreadException += (sender, e) => _uiError = _uiError ?? e.Exception);
        }

        private PortTabPage.PortTabPage Page
        {
            // Index 0 of the window's port tab pages is port 1.
            get { return Ui(() => _window.PortTabPages[0]); }
        }

        private void Press(object form, string button)
        {
            Ui(() => Field<Button>(form, button).PerformClick());
        }

        /// <summary>Waits until the condition, read on the UI thread, holds.</summary>
        private void Until(Func<bool> condition, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            // The deadline is ten seconds from the first check; the caller's line number, filled
            // in by the compiler, goes into the failure message.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!Ui(condition))
            {
                Assert.True(DateTime.Now < end, "timed out at line " + line);
                Thread.Sleep(50);
            }
        }

        private string Label(object form, string name)
        {
            return Ui(() => Field<Label>(form, name).Text);
        }

        /// <summary>The device through the catalog's selection, as the program applies it; then IO-Link.</summary>
        private void SelectDeviceAndOperate()
        {
            Ui(() =>
            {
                MainWindow.IoddCatalog.SelectedIODD = IoddTests.ParseSample();
                MainWindow.IoddCatalog.SelectedVariant = MainWindow.IoddCatalog.SelectedIODD.DeviceIdentity.DeviceVariantCollection.DeviceVariants.First();
                // Both catalog properties are set on the UI thread before the page's SelectDevice
                // is called; the press that follows switches the port to IO-Link.
                Page.DeviceControlForm.SelectDevice(false);
            });
            Press(Page.DeviceControlForm, "buttonChangeStateP1");
            Operating();
        }

        /// <summary>Until the page has taken the port's operate: state, device info, buttons.</summary>
        private void Operating()
        {
            DeviceControlForm control = Page.DeviceControlForm;
            // 0x0378 is 888, the sample device's vendor ID; a disabled DI button shows the page
            // has also updated its buttons for operation.
            Until(() => Label(control, "labelDSOP1") == "Yes" && Label(control, "labelDSFP1") == "NOFAULT" && Label(control, "labelDSVIDP1") == "0x0378" && !Field<Button>(control, "buttonChangeStateP1DI").Enabled);
        }

        /// <summary>Opens a modal dialog by a click and runs the action on it once it shows.</summary>
        private void InDialog<T>(Action open, Action<T> action) where T : Form
        {
            // BeginInvoke does not wait, which matters because a modal dialog keeps the click
            // handler from returning until it closes, so Invoke would block the test.
            _window.BeginInvoke(open);
            Until(() => Application.OpenForms.OfType<T>().Any(x => x.Visible));
            Ui(() => action(Application.OpenForms.OfType<T>().First()));
            // Waiting until the dialog is hidden makes sure its button handling has finished
            // before the test goes on.
            Until(() => !Application.OpenForms.OfType<T>().Any(x => x.Visible));
        }

        /// <summary>The text and colour of a cell of the parameter list, found by the row's index.</summary>
        private ListViewItem.ListViewSubItem Cell(int index, string column)
        {
            ParameterPDForm form = Page.ParametrizationForm;
            return Ui(() =>
            {
                ListView list = Field<ListView>(form, "treeListViewParameters");
                int i = Field<ColumnHeader>(form, column).Index;
                // Rows are matched by the IODD index of the VariableModel_t behind them; rows
                // backed by other objects are skipped, and First throws if the index is not
                // listed.
                return list.Items.Cast<BrightIdeasSoftware.OLVListItem>().First(x => x.RowObject is SolvoTra.IOLink.IODD.Models.VariableModel_t && ((SolvoTra.IOLink.IODD.Models.VariableModel_t)x.RowObject).Index == index).SubItems[i];
            });
        }

        [Fact]
        public void DataStorageUploadShowsTheStoredValues()
        {
            Connect();
            InDialog<PortConfigurationForm>(() => Field<Button>(Page.DeviceControlForm, "buttonAdvanceConfiguration").PerformClick(), dialog =>
            {
                // Sets the backup level to the combo box's second entry and confirms it, before
                // the device goes to operate.
                Field<ComboBox>(dialog, "comboBoxBackupLevel").SelectedIndex = 1;
                Field<Button>(dialog, "buttonOk").PerformClick();
            });
            SelectDeviceAndOperate();
            ParameterPDForm form = Page.ParametrizationForm;
            // Lists all parameters and shows the data storage values, so the cells read below
            // exist.
            Ui(() => Field<ToolStripItem>(form, "listAllParameterToolStripMenuItem").PerformClick());
            Ui(() => Field<ToolStripItem>(form, "showDSValuesToolStripMenuItem1").PerformClick());

            Ui(() => Field<ToolStripItem>(form, "buttonDSUploadP1").PerformClick());
            Until(() => form.DataStorageValidity == ParameterPDForm.DataStorageState.Valid);
            Assert.NotNull(_master.Ports[0].DataStorage);
            // Index 64 is the switch point; index 16, the vendor name, is excluded from data
            // storage, which is why its cell reads "Not in DS" in grey.
            Until(() => Cell(64, "olvColumnDSValue").Text == "500");
            Assert.Equal("valid.png", Ui(() => Field<BrightIdeasSoftware.OLVColumn>(form, "olvColumnDSValue").HeaderImageKey));
            Assert.Equal(System.Drawing.Color.Black, Cell(64, "olvColumnDSValue").ForeColor);

            Assert.Equal("Not in DS", Cell(16, "olvColumnDSValue").Text);
            Assert.Equal(System.Drawing.Color.Gray, Cell(16, "olvColumnDSValue").ForeColor);
        }

        /// <summary>The texts of the rows of a list (name: value), as shown.</summary>
        private string Rows(object form, string list, int column = 1)
        {
            // Each row becomes "text: subitem", joined by ", ", using column 1 unless another
            // column is given.
            return Ui(() => string.Join(", ", Field<ListView>(form, list).Items.Cast<ListViewItem>().Select(x => x.Text + ": " + x.SubItems[column].Text)));
        }

        /// <summary>PD-in shows the raw value and its IODD fields: distance bits 15..2, switch states bits 1 and 0.</summary>
        private bool Decoded()
        {
            // Groups 1 and 2 are the two raw bytes, group 3 the distance, and groups 4 and 5 the
            // switch states, which must print as lowercase true or false.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(Rows(Page.ParametrizationForm, "objectListViewPDin"), "^Raw data: 0x(..) 0x(..) ?, Process data in: , Distance: (\\d+), Switch state 1: (\\w+), Switch state 2: (\\w+)$");
            // The two hex bytes are joined high byte first: "01" and "92" give 0x0192 = 402, which
            // must show distance 100, switch state 1 true and switch state 2 false. A text that
            // does not match yields false, not an exception.
            int raw = m.Success ? Convert.ToInt32(m.Groups[1].Value + m.Groups[2].Value, 16) : -1;
            return m.Success && m.Groups[3].Value == (raw >> 2).ToString() && m.Groups[4].Value == ((raw & 2) != 0).ToString().ToLower() && m.Groups[5].Value == ((raw & 1) != 0).ToString().ToLower();
        }

        [Fact]
        public void ProcessDataInDecodedOutEditedLoopedBackAndSio()
        {
            Connect();
            SelectDeviceAndOperate();
            ParameterPDForm form = Page.ParametrizationForm;
            Ui(() => form.objectListViewPDin.ExpandAll());
            // The distance is bits 15..2 of the raw value, the switch states bits 1 and 0.
            Until(Decoded);

            // PD-out edited in its list, sent valid; then marked invalid.
            Ui(() =>
            {
                BrightIdeasSoftware.TreeListView list = form.objectListViewPDout;
                // StartCellEdit is non-public and declared on the base type, so reflection starts
                // an edit of item 1, column 1; the editor then appears as the list's only TextBox
                // child.
                list.GetType().BaseType.GetMethod("StartCellEdit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { list.Items[1], 1 });
                list.Controls.OfType<TextBox>().Single().Text = "7";
                // The list takes the focus from the editor; the next wait then expects the master
                // to hold 7 as valid PD-out.
                list.Focus();
            });
            Until(() => _master.Ports[0].PdOut.SequenceEqual(new byte[] { 7 }) && _master.Ports[0].PdOutValid);
            Press(form, "buttonPDOutInValidP1");
            Until(() => !_master.Ports[0].PdOutValid);

            Press(form, "buttonPlotProcessData");
            // The plot button must show the visualisation form at once, without polling.
            Assert.True(Ui(() => Page.ProcessDataVisualizationForm.Visible));

            // Loopback (EMC test mode): PD-in mirrors PD-out.
            Ui(() => Page.SetEmcTestMode(true));
            Press(form, "buttonPDLoopbackON");
            // With loopback, the PD-out byte 7 shows up as the first raw byte of PD-in.
            Until(() => Rows(form, "objectListViewPDin").StartsWith("Raw data: 0x07 0x00"));
            Press(form, "buttonPDLoobackOFF");

            // SIO: the DI tab shows C/Q, which the device drives with switch state 1.
            Press(Page.DeviceControlForm, "buttonChangeStateP1Inactive");
            // The port must reach operating mode 0 and the DI button must be enabled before it is
            // pressed.
            Until(() => _master.Ports[0].OperatingMode == 0 && Field<Button>(Page.DeviceControlForm, "buttonChangeStateP1DI").Enabled);
            Press(Page.DeviceControlForm, "buttonChangeStateP1DI");
            // The expected label is worked out from bit 1 of the device's second PD-in byte at
            // each check, so it tracks the device's current value.
            Until(() => Label(form, "lblPDinDI") == (((_master.Ports[0].Device.PdIn()[1] & 2) != 0) ? "HIGH (1)" : "LOW (0)"));

            // Back to IO-Link: decoded again.
            Press(Page.DeviceControlForm, "buttonChangeStateP1Inactive");
            Until(() => _master.Ports[0].OperatingMode == 0 && Field<Button>(Page.DeviceControlForm, "buttonChangeStateP1").Enabled);
            Press(Page.DeviceControlForm, "buttonChangeStateP1");
            Operating();
            Ui(() => form.objectListViewPDin.ExpandAll());
            Until(Decoded);
            Assert.Null(_uiError);
        }

        [Fact]
        public void EventsShownWithTheirNamesAcknowledgedAndCleared()
        {
            Connect();
            SelectDeviceAndOperate();
            EventsForm events = Page.EventForm;
            // 0x8CA0 is 36000 and 0x4000 is 16384, the sample's own event and the temperature
            // fault.
            _master.RaiseEvent(0, 0x8CA0, 0xE4);
            _master.RaiseEvent(0, 0x4000);
            // A master event (source bit set): its name from the master's standard events.
            _master.RaiseEvent(0, 0xFF22, 0xFC);
            // Three comma-separated parts mean three rows, since Rows joins the rows with ", ".
            Until(() => Rows(events, "listViewEvents", 6).Split(',').Length == 3);
            // Timestamps are replaced by a regex so the names can be compared; the expected order
            // is the order the events were raised.
            Assert.Equal("00:00: Sample threshold exceeded, 00:00: Temperature fault, 00:00: Device communication lost",
                System.Text.RegularExpressions.Regex.Replace(Rows(events, "listViewEvents", 6), "\\d+:\\d+:\\d+", "00:00"));
            // Subitems 1 to 4 of the first row give code, mode, type and source.
            Assert.Equal("36000 Event appears Warning Device application", Ui(() => string.Join(" ", Field<ListView>(events, "listViewEvents").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(4).Select(x => x.Text))));
            Assert.Equal("Master application", Ui(() => Field<ListView>(events, "listViewEvents").Items[2].SubItems[4].Text));
            // The simulated port must end with no unacknowledged event and an empty event queue,
            // so the page has handled all three.
            Until(() => !_master.Ports[0].EventUnacknowledged && _master.Ports[0].Events.Count == 0);
            Assert.Equal("Events (3)", Ui(() => events.Text));

            // Master ▸ Remove master cleans the port.
            Click("toolStripButtonDisconnect");
            Click("removeMasterToolStripMenuItem1");
            Until(() => Field<ListView>(events, "listViewEvents").Items.Count == 0);
            Assert.Equal("-", Label(Page.DeviceControlForm, "labelDPDeviceP1"));
        }

        [Fact]
        public void SioSettingsQueriedReadAndSet()
        {
            Connect();
            InDialog<IO_Link_Control_Tool.Forms.PortSIOConfigurationForm>(() => Field<ToolStripItem>("sIOSettingsToolStripMenuItem").PerformClick(), dialog =>
            {
                // The dialog's private list holds one control per port; entry 0 is port 1.
                UserControl port = Field<System.Collections.Generic.List<IO_Link_Control_Tool.User_Controls.PortSIOConfigurationControl>>(dialog, "_portSIOConfigurationControls")[0];
                ComboBox mode = Field<ComboBox>(port, "comboBoxCQInputMode"), slope = Field<ComboBox>(port, "comboBoxIQSlope");
                // The master's choices (all), its settings: C/Q and I/Q digital input, high current, standard threshold, output, strong slope.
                Assert.Equal("NO_DIGITAL_INPUT DIGITAL_INPUT DIGITAL_INPUT_QUALIFIED", string.Join(" ", mode.Items.Cast<object>()));
                Assert.Equal(SolvoTra.SerialInterface.E_DI_MODE_t.DIGITAL_INPUT, mode.SelectedItem);
                Assert.Equal(SolvoTra.SerialInterface.E_DO_SLOPE_t.STRONG_ACTUATOR_SLOPE, slope.SelectedItem);

                mode.SelectedItem = SolvoTra.SerialInterface.E_DI_MODE_t.DIGITAL_INPUT_QUALIFIED;
                slope.SelectedItem = SolvoTra.SerialInterface.E_DO_SLOPE_t.WEAK_ACTUATOR_SLOPE;
                Field<Button>(dialog, "ButtonConfigure").PerformClick();
                // Configure takes effect within the click: the simulator's SIO bytes for port 1
                // must hold the new settings as soon as PerformClick returns.
                Assert.Equal(new byte[] { 0x12, 0x01, 0x11, 0x11 }, _master.Ports[0].Sio);
                // After the combo box is moved to index 0, Update must bring back the master's
                // stored qualified mode, showing that it re-reads the settings instead of keeping
                // the edit.
                mode.SelectedIndex = 0;
                Field<Button>(dialog, "ButtonUpdate").PerformClick();
                Assert.Equal(SolvoTra.SerialInterface.E_DI_MODE_t.DIGITAL_INPUT_QUALIFIED, mode.SelectedItem);
                Field<Button>(dialog, "ButtonClose").PerformClick();
            });
        }

        [Fact]
        public void PortPowerModesAndStateLabelsFollowTheMaster()
        {
            Connect();
            DeviceControlForm control = Page.DeviceControlForm;
            SelectDeviceAndOperate();

            // I/Q as digital input: its tab shows the line, which the device drives with switch state 2.
            InDialog<IQBehaviorForm>(() => Field<Button>(control, "buttonIQBehavior").PerformClick(), dialog =>
            {
                Field<RadioButton>(dialog, "radioButtonDigitalInput").Checked = true;
                Field<Button>(dialog, "buttonApply").PerformClick();
            });
            // The master's configuration byte 40 must become 1, and the I/Q label follows bit 0 of
            // the device's second PD-in byte.
            Until(() => _master.Ports[0].Configuration[40] == 1 && Label(Page.ParametrizationForm, "lblIQinDI") == (((_master.Ports[0].Device.PdIn()[1] & 1) != 0) ? "HIGH (1)" : "LOW (0)"));

            // The focus in the PD-in list while the layout changes (Mono's TabControl).
            Ui(() => Page.ParametrizationForm.objectListViewPDin.Focus());
            Press(control, "buttonChangeStateP1OFF");
            // Power is checked right after the press, with no wait, so switching it off must reach
            // the simulator within the click.
            Assert.False(_master.Ports[0].Power);
            // With power off, the operate label turns to "No" and the fault label to COMLOST.
            Until(() => Label(control, "labelDSOP1") == "No" && Label(control, "labelDSFP1") == "COMLOST");
            Press(control, "buttonChangeStateP1ON");
            Operating();

            Press(control, "buttonChangeStateP1Inactive");
            // Operating mode 0 goes with the Inactive label, and mode 2 with digital input.
            Until(() => Label(control, "labelP1State") == "Inactive" && _master.Ports[0].OperatingMode == 0);
            Press(control, "buttonChangeStateP1DI");
            Until(() => Label(control, "labelP1State") == "Digital input (DI)" && _master.Ports[0].OperatingMode == 2);
            Assert.Null(_uiError);
        }
    }
}

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// Rules the port tab page rests on: the data storage telegrams and which parameters the
    /// data storage holds.
    /// </summary>
    public class PortRuleTests : SimulatorTest
    {
        [Fact]
        public void DataStorageReadInBlocksWithItsValidity()
        {
            ushort size = 0;
            bool valid = true;
            byte[] data = null;
            // With no image on the simulator, the read still returns OK but reports it invalid
            // with an empty array.
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Datastorage_get(0, ref data, ref size, ref valid));
            Assert.False(valid);
            Assert.Empty(data);

            // An image over one block (246 octets) comes whole; the "changed" flag is then cleared.
            byte[] image = Enumerable.Range(0, 600).Select(x => (byte)x).ToArray();
            _master.Ports[0].DataStorage = image;
            _master.Ports[0].DataStorageChanged = true;
            Assert.Equal(CIW.E_CIW_RET.OK, CIW.Datastorage_get(0, ref data, ref size, ref valid));
            Assert.True(valid);
            Assert.Equal(image, data);
            // Reading the image clears the simulator's changed flag.
            Assert.False(_master.Ports[0].DataStorageChanged);
        }

        [Fact]
        public void DataStorageHoldsTheIoddsParametersOfAVersion11Device()
        {
            // Indexes 64 and 24 stay in data storage, while index 16 is excluded, which matches
            // the "Not in DS" cell on the port page.
            SolvoTra.IOLink.IODD.Types.VariableCollection_t variables = IoddTests.ParseSample().VariableCollection;
            Assert.False(variables.GetVariable(64).ExcludedFromDataStorage);
            Assert.False(variables.GetVariable(24).ExcludedFromDataStorage);
            Assert.True(variables.GetVariable(16).ExcludedFromDataStorage);
        }
    }
}
