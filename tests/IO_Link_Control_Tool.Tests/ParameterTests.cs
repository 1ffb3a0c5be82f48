/*
 * UI tests that drive the port tab pages of the inherited _window against the inherited _master
 * simulator, through the same forms, menu items and buttons a user would use. Before the base
 * constructor builds the window, a field initializer makes sure the IODD catalog holds the sample
 * device (vendor 888, device 66051). The helpers reach private controls through Field, run UI work
 * through Ui, and poll with Wait, because ISDU traffic completes asynchronously. Most tests follow
 * one order: connect, select the device, choose a role menu, and start IO-Link. The checks then
 * read the simulated device's parameter store directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using IO_Link_Control_Tool.Classes;
using IO_Link_Control_Tool.PortTabPage.Forms;
using IODD_Catalog;
using SolvoTra.IODDCatalog;
using SolvoTra.IOLink.IODD.Types;
using Xunit;

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// The port tab page's device selection, parameters and action log, driven through its forms as
    /// MainWindow builds them, against the simulator's device (ports 1 and 2).
    /// </summary>
    public class ParameterTests : ProgramTest
    {
        // A field initializer runs before the base constructor, so the catalog that MainWindow
        // loads holds the sample IODD.
        private readonly bool _imported = ImportSample();

        /// <summary>
        /// Creates the Devices folder under Documents before CheckCatalog and LoadCatalog run, then
        /// deletes any earlier import of the sample and imports it again. The true it returns only
        /// exists so the method can serve as a field initializer, and any exception from the
        /// catalog fails the test class's construction.
        /// </summary>
        private static bool ImportSample()
        {
            Catalog catalog = new Catalog();
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SolvoTra GmbH", "IO-Link", "Devices"));
            catalog.CheckCatalog();
            catalog.LoadCatalog();
            // An import left by an earlier run may hold an older sample: it is replaced.
            Element sample = catalog.Vendors.SelectMany(x => x.Elements).FirstOrDefault(x => x.VendorId == "888" && x.DeviceId == "66051");
            if (sample != null)
            {
                catalog.DeleteFromCatalog(sample);
            }
            catalog.ImportToCatalog(IoddTests.SampleIodd());
            return true;
        }

        /// <summary>
        /// Port numbers here are zero-based, so Page(0) is the tab page of Port 1.
        /// </summary>
        private PortTabPage.PortTabPage Page(int port)
        {
            return Ui(() => _window.PortTabPages[port]);
        }

        /// <summary>
        /// The condition is polled every 50 ms on the calling thread, so callers wrap UI reads in
        /// Ui themselves. The assert fails once the elapsed time reaches the limit; with the
        /// default of 20 seconds that is about 400 polls.
        /// </summary>
        private static void Wait(Func<bool> condition, int seconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting");
                Thread.Sleep(50);
            }
        }

        /// <summary>Device Control ▸ Select device, the sample IODD in the catalog dialog, Select.</summary>
        private void SelectDevice(int port)
        {
            DeviceControlForm control = Page(port).DeviceControlForm;
            Ui(() =>
            {
                Field<TabControl>("tabControl").SelectedIndex = port;
                // BeginInvoke queues the click instead of running it inside this Ui call, so Ui
                // returns before the catalog dialog is handled, and the next step waits for the
                // dialog to become visible.
                _window.BeginInvoke(new Action(() => Field<Button>(control, "buttonSelectDeviceP1").PerformClick()));
            });
            IODDCatalog dialog = MainWindow.IoddCatalog;
            Wait(() => Ui(() => dialog.Visible));
            Ui(() =>
            {
                TreeView tree = Field<TreeView>(dialog, "treeViewCatalog");
                // The catalog tree is searched two levels deep (top nodes, then their children)
                // for the node whose Element tag has device ID 66051; First throws if the import
                // did not happen.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(x => x.Nodes.Cast<TreeNode>()).First(x => ((Element)x.Tag).DeviceId == "66051");
                Field<Button>(dialog, "buttonSelect").PerformClick();
            });
            // Selection counts as done only when the page reports a selected device and the dialog
            // has closed again.
            Wait(() => Ui(() => Page(port).DeviceSelected && !dialog.Visible));
        }

        /// <summary>Device Control ▸ IO-Link, until the parameter buttons are enabled.</summary>
        private void StartIoLink(int port)
        {
            Ui(() =>
            {
                Field<TabControl>("tabControl").SelectedIndex = port;
                Field<Button>(Page(port).DeviceControlForm, "buttonChangeStateP1").PerformClick();
            });
            // The test takes an enabled Read All button as the sign that the port is operating in
            // IO-Link.
            Wait(() => Ui(() => Page(port).ParametrizationForm.btnReadAll.Enabled));
        }

        private TreeListView Tree(int port)
        {
            return Page(port).ParametrizationForm.treeListViewParameters;
        }

        /// <summary>A form's menu item or button, clicked on the UI thread.</summary>
        private void Click(object form, string name)
        {
            Ui(() => Field<ToolStripItem>(form, name).PerformClick());
        }

        /// <summary>The row model of the parameter tree with that name (its branch expanded).</summary>
        private object Row(int port, string name)
        {
            return Ui(() =>
            {
                // ExpandAll runs first because rows under a collapsed branch are not in Items; a
                // name that is still not found makes First throw.
                Tree(port).ExpandAll();
                return Tree(port).Items.Cast<OLVListItem>().First(x => x.Text == name).RowObject;
            });
        }

        /// <summary>What the cell of the row shows in that column of the parameter tree.</summary>
        private string Cell(int port, object model, string column)
        {
            // GetStringValue gives the text the column renders for that model, so the checks
            // compare displayed strings, such as "600", rather than raw values.
            return Ui(() => Field<OLVColumn>(Page(port).ParametrizationForm, column).GetStringValue(model));
        }

        /// <summary>
        /// An in-place edit as a user makes it: the cell's editor opens (as on a double click), the
        /// value is typed or picked, and Enter ends the edit.
        /// </summary>
        private void Edit(int port, object model, string column, Action<Control> enter)
        {
            Ui(() =>
            {
                TreeListView tree = Tree(port);
                // StartCellEdit is non-public on ObjectListView, so it is called by reflection
                // with the item and the column's index, as a double click would start it.
                typeof(ObjectListView).GetMethod("StartCellEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { tree.ModelToItem(model), Field<OLVColumn>(Page(port).ParametrizationForm, column).Index });
                // The cell editor is taken to be the first TextBox or ComboBox the tree hosts
                // while the edit is open.
                Control editor = tree.Controls.Cast<Control>().First(x => x is TextBox || x is ComboBox);
                enter(editor);
                // Enter is raised on the editor's OnKeyDown directly, which ends the edit and
                // commits the value.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(editor, new object[] { new KeyEventArgs(Keys.Enter) });
            });
        }

        private byte[] DeviceValue(int port, int index)
        {
            // Reads the simulator's parameter store at subindex 0, bypassing ISDU; an index
            // removed from the store makes this lookup throw.
            return _master.Ports[port].Device.Parameters[MasterSimulator.SimDevice.Key(index, 0)];
        }

        /// <summary>Port 1 with the sample IODD, specialist menus, in IO-Link.</summary>
        private ParameterPDForm Operating()
        {
            Connect();
            SelectDevice(0);
            Click("specialistToolStripMenuItem");
            StartIoLink(0);
            return Page(0).ParametrizationForm;
        }

        [Fact]
        public void SelectDeviceFillsThePortAndIdentificationSelectsItInIoLink()
        {
            Connect();
            SelectDevice(0);
            PortTabPage.PortTabPage page = Page(0);
            Assert.Equal("SimSensor", Ui(() => page.DeviceControlForm.labelDPDeviceP1.Text));
            Assert.Equal("SimSensor", Ui(() => Field<TreeView>("treeViewTopology").Nodes[0].Nodes[0].Nodes[0].Nodes[0].Text));
            Assert.Equal("Identification", Ui(() => Tree(0).Items[0].Text));
            Assert.Equal(new[] { "Raw data", "Process data in" }, Ui(() => page.ParametrizationForm.objectListViewPDin.Items.Cast<OLVListItem>().Select(x => x.Text).ToArray()));

            // Port 2 has no device selected: its device is identified when it comes up in IO-Link.
            Assert.False(Page(1).DeviceSelected);
            StartIoLink(1);
            Wait(() => Ui(() => Page(1).DeviceSelected));
            Assert.Equal("SimSensor", Ui(() => Page(1).SelectedVariant.Name.Value));
        }

        [Fact]
        public void ReadAllShowsTheDeviceValuesAndWriteSendsAButton()
        {
            ParameterPDForm form = Operating();
            // 0x02 0x58 is 600 big-endian, so after Read All the switch point must show "600".
            _master.Ports[0].Device.Parameters[MasterSimulator.SimDevice.Key(64, 0)] = new byte[] { 0x02, 0x58 };
            Click(form, "btnReadAll");
            object switchPoint = Row(0, "Switch point");
            Wait(() => Cell(0, switchPoint, "olvColumnFormattedValue") == "600");
            Assert.Equal("SIM-S1", Cell(0, Row(0, "Product ID"), "olvColumnFormattedValue"));

            // Write Selected on "Restore factory settings" sends its button value to the system command.
            Wait(() => Ui(() => form.buttonParameterWriteP1.Enabled && !Page(0).IsduHandler.HasRequests));
            Ui(() => Tree(0).SelectObject(Row(0, "Restore factory settings")));
            Click(form, "buttonParameterWriteP1");
            // Passing requires the low byte of index 64 to become 0xF4, which is only possible
            // once the 600 stored above (0x0258) has been replaced by the write.
            Wait(() => DeviceValue(0, 64)[1] == 0xF4);
        }

        [Fact]
        public void OnTheFlyInPlaceEditsAreWrittenAtOnce()
        {
            ParameterPDForm form = Operating();
            Click(form, "onTheFlyToolStripMenuItem");
            Click(form, "showRawValuesToolStripMenuItem");
            // With raw values shown, -12 is entered as a raw value; on the fly it is written at
            // once as two bytes, 0xFFF4, so the low byte checked is 0xF4.
            Edit(0, Row(0, "Offset"), "olvColumnRawValue", x => x.Text = "-12");
            Wait(() => DeviceValue(0, 65)[1] == 0xF4);
            // A value with single values is picked from a combo box.
            Edit(0, Row(0, "Invert output"), "olvColumnFormattedValue", x => ((ComboBox)x).SelectedItem = "Inverted (true)");
            // Picking "Inverted (true)" writes 0xFF to index 66.
            Wait(() => DeviceValue(0, 66)[0] == 0xFF);
        }

        [Fact]
        public void CustomIsduWritesHexBinaryAndDecimalDataAndReportsBadDataAndABadIndex()
        {
            ParameterPDForm form = Operating();
            Click(form, "toolStripMenuItemShowCustomIsdu");
            TextBox index = Field<TextBox>(form, "textBoxParameterCustomIndexP1");
            Ui(() =>
            {
                // The index "0x47" is read as hex, which is 71. The data mixes four notations:
                // 0x0A is 10, b1011 is 11, 12 is decimal and 1101b is 13, which gives the bytes
                // 10, 11, 12, 13.
                index.Text = "0x47";
                Field<TextBox>(form, "textBoxParameterCustomDataP1").Text = "0x0A, b1011 12 1101b";
                form.btnCustomWrite.PerformClick();
            });
            Wait(() => DeviceValue(0, 71).SequenceEqual(new byte[] { 10, 11, 12, 13 }));
            // Data that does not parse is reported, and nothing is written.
            Ui(() =>
            {
                Field<TextBox>(form, "textBoxParameterCustomDataP1").Text = "12 zz";
                form.btnCustomWrite.PerformClick();
            });
            Wait(() => Ui(() => form.richTextBoxParametersStatusP1.Text).Contains("Invalid index, subindex or data"));
            // The failed parse must leave index 71 holding the earlier write.
            Assert.Equal(new byte[] { 10, 11, 12, 13 }, DeviceValue(0, 71));
            Ui(() =>
            {
                index.Text = "99";
                form.btnCustomRead.PerformClick();
            });
            // Index 99 is parsed as decimal, and the simulator has no such index, so the read must
            // report an error.
            Wait(() => Ui(() => form.richTextBoxParametersStatusP1.Text).Contains("Error message: Index not available"));
        }

        [Fact]
        public void RoleMenusListAllRawValuesAndSearchShowTheirRows()
        {
            Connect();
            SelectDevice(0);
            ParameterPDForm form = Page(0).ParametrizationForm;
            Click("specialistToolStripMenuItem");
            // Notes where the first row sits, so the view can be checked to scroll back to the top
            // once the role changes.
            int firstRowTop = Ui(() => Tree(0).Items[0].Bounds.Y);
            // Scrolled down one row before the role changes to one with fewer menus.
            Ui(() =>
            {
                Tree(0).ExpandAll();
                Tree(0).TopItem = Tree(0).Items[1];
            });
            Click("maintenanceToolStripMenuItem");
            Assert.Equal(new[] { "Identification", "Observation", "Parameter" }, Ui(() => Tree(0).Items.Cast<OLVListItem>().Select(x => x.Text).ToArray()));
            // Although the tree was scrolled down one row, the first row must be back at its
            // original position after the switch to the maintenance role.
            Assert.Equal(firstRowTop, Ui(() => Tree(0).Items[0].Bounds.Y));

            Click(form, "listAllParameterToolStripMenuItem");
            Click(form, "showRawValuesToolStripMenuItem");
            ToolStripTextBox search = Field<ToolStripTextBox>(form, "toolStripTextBoxSearch");
            Assert.True(Ui(() => search.TextBox.Width) > 100);
            Ui(() => search.Text = "temp");
            // Searching for "temp" leaves the matching row and its parent branch.
            Assert.Equal(new[] { "Configuration", "Temperature offset" }, Ui(() =>
            {
                Tree(0).ExpandAll();
                return Tree(0).Items.Cast<OLVListItem>().Select(x => x.Text).ToArray();
            }));
            // After Show raw values, the raw value column must be among the tree's columns.
            Assert.Contains(form.olvColumnRawValue, Ui(() => Tree(0).Columns.Cast<ColumnHeader>().ToArray()));
        }

        [Fact]
        public void CopyDeviceStateGivesAnotherPortTheDeviceAndItsValues()
        {
            Connect();
            SelectDevice(0);
            ParameterPDForm form = Page(0).ParametrizationForm;
            Click("specialistToolStripMenuItem");
            // The offset is edited while not in IO-Link, so the value 7 exists only in Port 1's
            // model when the clone is made.
            Edit(0, Row(0, "Offset"), "olvColumnFormattedValue", x => x.Text = "7");
            Ui(() => Field<ToolStripMenuItem>(form, "cloneDeviceStateToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().First(x => x.Text == "Port 3").PerformClick());
            Assert.True(Ui(() => Page(2).DeviceSelected));
            // The clone must get its own IODD model that still carries the edited value.
            Assert.NotSame(Page(0).IoddModel, Page(2).IoddModel);
            Assert.Equal("7", Cell(2, Row(2, "Offset"), "olvColumnFormattedValue"));
            // Nodes[2] under the master is Port 3 in the topology tree.
            Assert.Equal("SimSensor", Ui(() => Field<TreeView>("treeViewTopology").Nodes[0].Nodes[0].Nodes[2].Nodes[0].Text));
        }

        [Fact]
        public void ActionLogListsEachRequestWithItsResultAndIsCleared()
        {
            ParameterPDForm form = Operating();
            LogForm log = Page(0).LogActionForm;
            ObjectListView actions = Field<ObjectListView>(log, "objectListViewActions");
            // Removing index 69 from the store makes the device answer a read of it with "Index
            // not available".
            _master.Ports[0].Device.Parameters.Remove(MasterSimulator.SimDevice.Key(69, 0));
            Ui(() =>
            {
                // The selection is cleared, then both rows are added by item index, which makes a
                // two-row selection for a single read.
                Tree(0).SelectedObject = null;
                Tree(0).SelectedIndices.Add(Tree(0).ModelToItem(Row(0, "Switch point")).Index);
                Tree(0).SelectedIndices.Add(Tree(0).ModelToItem(Row(0, "Calibration data")).Index);
            });
            Click(form, "buttonReadParameter");
            Wait(() => Ui(() => actions.Items.Count) == 4);
            string[] entries = Ui(() => actions.Objects.Cast<LogForm.Action_t>().Select(x => x.ActionDescription + " = " + x.ActionResult).ToArray());
            // The two reads are bracketed by system command writes to index 2, with data 0x01
            // before and 0x02 after. This gives four entries, even though only two parameters were
            // selected.
            Assert.Equal(new[]
            {
                "Write to Index: 2, Subindex: 0, Data: 0x01 (Request type: System command) = Succeeded",
                "Read from Index: 64, Subindex: 0, Data: 0x01 0xF4 (Request type: User request) = Succeeded",
                "Read from Index: 69, Subindex: 0, Data: - (Request type: User request) = Failed (Index not available)",
                "Write to Index: 2, Subindex: 0, Data: 0x02 (Request type: System command) = Succeeded"
            }, entries);
            Assert.Equal("Action Log (4)", Ui(() => log.Text));

            // Clearing the log must empty the list and reset the count in the title to 0.
            Click(log, "clearLogToolStripMenuItem");
            Assert.Equal(0, Ui(() => actions.Items.Count));
            Assert.Equal("Action Log (0)", Ui(() => log.Text));
        }

        [Fact]
        public void IsduRequestsAreAnsweredInQueueOrderATimeoutIncluded()
        {
            Connect();
            StartIoLink(0);
            // A listed index gets no answer from the device, so the read of 69 ends in TIMEOUT.
            _master.Ports[0].Device.Unanswered.Add(69);
            // A separate handler for port 0, not the page's own, so only these four requests are
            // in its queue.
            IsduHandler_t handler = new IsduHandler_t(0);
            List<string> answers = new List<string>();
            ManualResetEvent finished = new ManualResetEvent(false);
            // Error and additional codes are formatted as two hex digits each; index 99 gives 0x80
            // and 0x11, which reads "8011".
            handler.IsduAnswerReceived += (request, state, data, error, additional) => answers.Add(string.Format("{0} {1} {2:X2}{3:X2}", request.index, state, error, additional));
            handler.RequestsFinished += () => finished.Set();
            foreach (ushort index in new ushort[] { 64, 69, 99 })
            {
                handler.AddRequest(new MainWindow.ISDUReq_t(index, 0, null, MainWindow.ISDUDirection_t.E_READ, MainWindow.ISDUReqType_t.E_USERREQUEST));
            }
            handler.AddRequest(new MainWindow.ISDUReq_t(65, 0, new byte[] { 0, 5 }, MainWindow.ISDUDirection_t.E_WRITE, MainWindow.ISDUReqType_t.E_USERREQUEST));
            Assert.True(handler.HasRequests);

            handler.IssueRequests();
            Assert.True(finished.WaitOne(30000));
            // Answers must arrive in the order requested, and the timeout on 69 must not stop 99
            // and the write to 65 from being processed.
            Assert.Equal(new[] { "64 FINISHED_SUCCESS 0000", "69 TIMEOUT 0000", "99 FINISHED_ERROR 8011", "65 FINISHED_SUCCESS 0000" }, answers);
            Assert.False(handler.HasRequests);
        }

        [Fact]
        public void ValueColoursFollowTheValueState()
        {
            Connect();
            SelectDevice(0);
            Click("specialistToolStripMenuItem");
            object offset = Row(0, "Offset");
            // Refresh runs first so the subitem's colour reflects the model's current state before
            // it is read.
            Func<Color> colour = () => Ui(() =>
            {
                Tree(0).Refresh();
                return Tree(0).ModelToItem(offset).SubItems[Page(0).ParametrizationForm.olvColumnFormattedValue.Index].ForeColor;
            });
            // Gray is expected before any value has been read or edited, blue after a local edit,
            // green after a positive read answer, and red after a negative one.
            Assert.Equal(Color.Gray, colour());
            Edit(0, offset, "olvColumnFormattedValue", x => x.Text = "7");
            Assert.Equal(Color.Blue, colour());
            Ui(() => Page(0).IoddModel.SetIsduAnswer(65, 0, IsduResponse.ReadPositive, new byte[] { 0, 7 }, 0, 0));
            Assert.Equal(Color.Green, colour());
            Ui(() => Page(0).IoddModel.SetIsduAnswer(65, 0, IsduResponse.ReadNegative, null, 0x80, 0x11));
            Assert.Equal(Color.Red, colour());
        }

        [Fact]
        public void OfflineChangesAreWrittenOnceAndInOrderWhenGoingOnTheFly()
        {
            ParameterPDForm form = Operating();
            List<string> writes = new List<string>();
            Page(0).IsduHandler.IsduAnswerReceived += (request, state, data, error, additional) =>
            {
                if (request.direction == MainWindow.ISDUDirection_t.E_WRITE)
                    writes.Add(request.index + ":" + BitConverter.ToString(request.data));
            };
            // These edits happen offline, so they are only held in the model. Offset is edited
            // twice, and Gain is edited and then read back.
            Edit(0, Row(0, "Offset"), "olvColumnFormattedValue", x => x.Text = "7");
            Edit(0, Row(0, "Gain"), "olvColumnFormattedValue", x => x.Text = "3");
            Edit(0, Row(0, "Invert output"), "olvColumnFormattedValue", x => ((ComboBox)x).SelectedItem = "Inverted (true)");
            Edit(0, Row(0, "Offset"), "olvColumnFormattedValue", x => x.Text = "8");
            // Reading a parameter drops its offline change.
            Ui(() => Tree(0).SelectObject(Row(0, "Gain")));
            Click(form, "buttonReadParameter");
            Wait(() => Cell(0, Row(0, "Gain"), "olvColumnFormattedValue") == "1.5");
            // Nothing may be written until going on the fly, and the Gain read must have replaced
            // the edited 3 with the device's 1.5.
            Assert.Empty(writes);

            Click(form, "onTheFlyToolStripMenuItem");
            Wait(() => writes.Count == 4);
            // The writes are bracketed by system commands to index 2 (0x03 before, 0x05 after).
            // Offset is written once with its last value, 8, as the bytes 00 08, and Gain is
            // dropped because it was read after being edited.
            Assert.Equal(new[] { "2:03", "65:00-08", "66:FF", "2:05" }, writes);

            // Offline again (the item stays to be switched back), a read does not drop a later change.
            Wait(() => Ui(() => form.btnReadAll.Enabled && !Page(0).IsduHandler.HasRequests));
            Click(form, "onTheFlyToolStripMenuItem");
            // The menu item must stay enabled after leaving on-the-fly mode, so the test can
            // switch it back on.
            Assert.True(Ui(() => Field<ToolStripMenuItem>(form, "onTheFlyToolStripMenuItem").Enabled));
            Edit(0, Row(0, "Offset"), "olvColumnFormattedValue", x => x.Text = "9");
            Ui(() => Tree(0).SelectObject(Row(0, "Switch point")));
            // Reading Switch point must not drop the pending Offset change; only reading Offset
            // itself would drop it.
            Click(form, "buttonReadParameter");
            Wait(() => Ui(() => !Page(0).IsduHandler.HasRequests));
            Click(form, "onTheFlyToolStripMenuItem");
            // Going on the fly again writes the kept change, so the low byte of index 65 becomes
            // 9.
            Wait(() => DeviceValue(0, 65)[1] == 9);
        }
    }
}
