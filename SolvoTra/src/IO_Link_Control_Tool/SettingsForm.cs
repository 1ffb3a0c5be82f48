/*
 * Loads the application settings and the IODD checker paths into the dialog on Load, lets the user
 * edit them, and writes them back only when OK is pressed; Cancel closes through the form's
 * CancelButton with nothing written. The MAX14819 grid has one row per port with DI and DO combo
 * columns whose items are enum names, so each cell holds a name string that OK parses back with
 * Enum.Parse. The grid is enabled only while its check box is checked. The checker paths are kept
 * in IODDCatalog.CheckersPaths, indexed by IODD version.
 */
using System;
using System.Windows.Forms;
using IODD_Catalog;
using SolvoTra.CommunicationInterfaceWrapper;
using SolvoTra.IOLink.IODD.Types;

namespace IO_Link_Control_Tool
{
    /// <summary>
    /// Edits MainWindow.ApplicationSettings and the IODD checker paths. OK takes the values over;
    /// MainWindow writes them to the settings file when the program closes.
    /// </summary>
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Number of port rows of the MAX14819 sensor types, as many as the settings hold.
        /// </summary>
        private const int MaximumNumberOfPorts = 8;

        /// <summary>
        /// The combo columns are filled here, before Load, so the name strings that Load puts into
        /// the rows match an item.
        /// </summary>
        public SettingsForm(MainWindow mainWindow)
        {
            InitializeComponent();
            Owner = mainWindow;

            // Items are the enum names, so cell values are strings such as PNP, not enum members.
            columnDISensorType.Items.AddRange(Enum.GetNames(typeof(MAX14819.E_SIO_DI_SENSORTYPE)));
            columnDOSensorType.Items.AddRange(Enum.GetNames(typeof(MAX14819.E_SIO_DO_SENSORTYPE)));
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            MainWindow.ControlToolSettings_t settings = MainWindow.ApplicationSettings;

            checkBoxEMCTestMode.Checked = settings.EnableEMCTestMode;
            checkBoxPinDeviceControl.Checked = settings.PINDeviceControl;
            checkBoxPinEvents.Checked = settings.PINEvent;
            checkBoxParamDownloadStore.Checked = settings.UseParamDownloadStore;
            checkBoxMaximMaster.Checked = settings.IsMaximMasterSelected;

            // When a settings array is null, each port gets PNP_TYPE1 for DI and PNP for DO;
            // otherwise the array is read at indexes 0 to 7.
            for (int port = 0; port < MaximumNumberOfPorts; port++)
            {
                MAX14819.E_SIO_DI_SENSORTYPE di = (settings.MaximDISettings != null) ? settings.MaximDISettings[port] : MAX14819.E_SIO_DI_SENSORTYPE.PNP_TYPE1;
                MAX14819.E_SIO_DO_SENSORTYPE dO = (settings.MaximDOSettings != null) ? settings.MaximDOSettings[port] : MAX14819.E_SIO_DO_SENSORTYPE.PNP;
                // The row index equals the port index, which buttonOK_Click relies on when it
                // reads Rows[port]; the label is one-based, so index 0 shows Port 1.
                dataGridViewMaxim.Rows.Add("Port " + (port + 1), di.ToString(), dO.ToString());
            }
            // Set here as well, because assigning false to an unchecked box raises no
            // CheckedChanged.
            dataGridViewMaxim.Enabled = checkBoxMaximMaster.Checked;

            textBoxIolfwLocation.Text = settings.IolfwExtractionLocation;
            // The casts turn the IODD version into the index of its checker path.
            textBoxCheckerV10.Text = IODDCatalog.CheckersPaths[(int)IODD_Version_t.V1_0];
            textBoxCheckerV11.Text = IODDCatalog.CheckersPaths[(int)IODD_Version_t.V1_1];
        }

        private void checkBoxMaximMaster_CheckedChanged(object sender, EventArgs e)
        {
            dataGridViewMaxim.Enabled = checkBoxMaximMaster.Checked;
        }

        private void buttonIolfwLocation_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // Starting from the current text opens the dialog at the folder already chosen;
                // Cancel leaves the text as it was.
                dialog.SelectedPath = textBoxIolfwLocation.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBoxIolfwLocation.Text = dialog.SelectedPath;
                }
            }
        }

        private void buttonCheckerV10_Click(object sender, EventArgs e)
        {
            SelectChecker(textBoxCheckerV10);
        }

        private void buttonCheckerV11_Click(object sender, EventArgs e)
        {
            SelectChecker(textBoxCheckerV11);
        }

        /// <summary>
        /// Shared by both checker buttons: the chosen file goes into the text box passed in, and a
        /// cancelled dialog keeps the old path.
        /// </summary>
        private void SelectChecker(TextBox textBox)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "IODD checker";
                dialog.Filter = "Programs (*.exe)|*.exe|All files (*.*)|*.*";
                dialog.FileName = textBox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBox.Text = dialog.FileName;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits a combo cell still being edited, so its choice is in Value before
            // the loop reads it.
            dataGridViewMaxim.EndEdit();
            MainWindow.ControlToolSettings_t settings = MainWindow.ApplicationSettings;

            settings.EnableEMCTestMode = checkBoxEMCTestMode.Checked;
            settings.PINDeviceControl = checkBoxPinDeviceControl.Checked;
            settings.PINEvent = checkBoxPinEvents.Checked;
            settings.UseParamDownloadStore = checkBoxParamDownloadStore.Checked;
            settings.IsMaximMasterSelected = checkBoxMaximMaster.Checked;

            // New arrays of MaximumNumberOfPorts entries are filled and then assigned whole to the
            // settings.
            MAX14819.E_SIO_DI_SENSORTYPE[] diSettings = new MAX14819.E_SIO_DI_SENSORTYPE[MaximumNumberOfPorts];
            MAX14819.E_SIO_DO_SENSORTYPE[] doSettings = new MAX14819.E_SIO_DO_SENSORTYPE[MaximumNumberOfPorts];
            for (int port = 0; port < MaximumNumberOfPorts; port++)
            {
                // A cell left empty keeps the value the setting had.
                string di = dataGridViewMaxim.Rows[port].Cells[1].Value as string, dO = dataGridViewMaxim.Rows[port].Cells[2].Value as string;
                // Cells[1] is the DI column and Cells[2] the DO column; a non-empty cell holds a
                // name from the Items list, which Enum.Parse turns back into its member, so the
                // text PNP becomes the PNP member.
                diSettings[port] = string.IsNullOrEmpty(di) ? settings.MaximDISettings[port] : (MAX14819.E_SIO_DI_SENSORTYPE)Enum.Parse(typeof(MAX14819.E_SIO_DI_SENSORTYPE), di);
                doSettings[port] = string.IsNullOrEmpty(dO) ? settings.MaximDOSettings[port] : (MAX14819.E_SIO_DO_SENSORTYPE)Enum.Parse(typeof(MAX14819.E_SIO_DO_SENSORTYPE), dO);
            }
            settings.MaximDISettings = diSettings;
            settings.MaximDOSettings = doSettings;

            // Paths are trimmed of surrounding spaces before being stored; a blank box stores an
            // empty path.
            settings.IolfwExtractionLocation = textBoxIolfwLocation.Text.Trim();
            IODDCatalog.CheckersPaths[(int)IODD_Version_t.V1_0] = textBoxCheckerV10.Text.Trim();
            IODDCatalog.CheckersPaths[(int)IODD_Version_t.V1_1] = textBoxCheckerV11.Text.Trim();

            // Setting DialogResult lets the caller of ShowDialog see OK once the form closes.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
