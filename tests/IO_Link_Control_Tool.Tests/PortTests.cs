using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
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
            Ui(() => Application.ThreadException += (sender, e) => _uiError = _uiError ?? e.Exception);
        }

        private PortTabPage.PortTabPage Page
        {
            get { return Ui(() => _window.PortTabPages[0]); }
        }

        private void Press(object form, string button)
        {
            Ui(() => Field<Button>(form, button).PerformClick());
        }

        /// <summary>Waits until the condition, read on the UI thread, holds.</summary>
        private void Until(Func<bool> condition, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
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
                Page.DeviceControlForm.SelectDevice(false);
            });
            Press(Page.DeviceControlForm, "buttonChangeStateP1");
            Operating();
        }

        /// <summary>Until the page has taken the port's operate: state, device info, buttons.</summary>
        private void Operating()
        {
            DeviceControlForm control = Page.DeviceControlForm;
            Until(() => Label(control, "labelDSOP1") == "Yes" && Label(control, "labelDSFP1") == "NOFAULT" && Label(control, "labelDSVIDP1") == "0x0378" && !Field<Button>(control, "buttonChangeStateP1DI").Enabled);
        }

        /// <summary>Opens a modal dialog by its button and runs the action on it once it shows.</summary>
        private void InDialog<T>(object form, string button, Action<T> action) where T : Form
        {
            _window.BeginInvoke(new Action(() => Field<Button>(form, button).PerformClick()));
            Until(() => Application.OpenForms.OfType<T>().Any(x => x.Visible));
            Ui(() => action(Application.OpenForms.OfType<T>().First()));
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
                return list.Items.Cast<BrightIdeasSoftware.OLVListItem>().First(x => x.RowObject is SolvoTra.IOLink.IODD.Models.VariableModel_t && ((SolvoTra.IOLink.IODD.Models.VariableModel_t)x.RowObject).Index == index).SubItems[i];
            });
        }

        [Fact]
        public void DataStorageUploadShowsTheStoredValues()
        {
            Connect();
            InDialog<PortConfigurationForm>(Page.DeviceControlForm, "buttonAdvanceConfiguration", dialog =>
            {
                Field<ComboBox>(dialog, "comboBoxBackupLevel").SelectedIndex = 1;
                Field<Button>(dialog, "buttonOk").PerformClick();
            });
            SelectDeviceAndOperate();
            ParameterPDForm form = Page.ParametrizationForm;
            Ui(() => Field<ToolStripItem>(form, "listAllParameterToolStripMenuItem").PerformClick());
            Ui(() => Field<ToolStripItem>(form, "showDSValuesToolStripMenuItem1").PerformClick());

            Ui(() => Field<ToolStripItem>(form, "buttonDSUploadP1").PerformClick());
            Until(() => form.DataStorageValidity == ParameterPDForm.DataStorageState.Valid);
            Assert.NotNull(_master.Ports[0].DataStorage);
            Until(() => Cell(64, "olvColumnDSValue").Text == "500");
            Assert.Equal("valid.png", Ui(() => Field<BrightIdeasSoftware.OLVColumn>(form, "olvColumnDSValue").HeaderImageKey));
            Assert.Equal(System.Drawing.Color.Black, Cell(64, "olvColumnDSValue").ForeColor);

            Assert.Equal("Not in DS", Cell(16, "olvColumnDSValue").Text);
            Assert.Equal(System.Drawing.Color.Gray, Cell(16, "olvColumnDSValue").ForeColor);
        }

        [Fact]
        public void PortPowerModesAndStateLabelsFollowTheMaster()
        {
            Connect();
            DeviceControlForm control = Page.DeviceControlForm;
            SelectDeviceAndOperate();

            // The focus in the PD-in list while the layout changes (Mono's TabControl).
            Ui(() => Page.ParametrizationForm.objectListViewPDin.Focus());
            Press(control, "buttonChangeStateP1OFF");
            Assert.False(_master.Ports[0].Power);
            Until(() => Label(control, "labelDSOP1") == "No" && Label(control, "labelDSFP1") == "COMLOST");
            Press(control, "buttonChangeStateP1ON");
            Operating();

            Press(control, "buttonChangeStateP1Inactive");
            Until(() => Label(control, "labelP1State") == "Inactive" && _master.Ports[0].OperatingMode == 0);
            Press(control, "buttonChangeStateP1DI");
            Until(() => Label(control, "labelP1State") == "Digital input (DI)" && _master.Ports[0].OperatingMode == 2);
            Assert.Null(_uiError);
        }
    }
}
