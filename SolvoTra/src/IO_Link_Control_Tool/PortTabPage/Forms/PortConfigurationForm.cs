/*
 * Keeps one port's IO-Link settings in four fields, separate from the dialog's controls. The
 * fields can be filled from a saved PortConfig_t, from the PortSettings_t the master reports, or
 * from defaults, and each setter ends by calling ShowSettings to copy them into the controls. The
 * controls are read back into the fields only when OK passes validation. Because the Shown handler
 * redraws from the fields, edits discarded by Cancel do not reappear the next time the dialog
 * opens.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using SolvoTra.SerialInterface;
using SolvoTra.SerialInterfaceWrapper;

namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    /// <summary>
    /// The IO-Link settings of one port: target mode, backup level, port cycle and cycle time.
    /// The properties hold the applied settings; the dialog changes them only on OK.
    /// </summary>
    public partial class PortConfigurationForm : Form
    {
        #region Variables

        private IOL_enumerations.E_TARGET_MODE _targetMode;
        private IOL_enumerations.E_BACKUP_LEVEL _backupLevel;
        /// <summary>
        /// Has no property of its own and leaves the form only through GetIOlinkPortConfiguration.
        /// </summary>
        private E_PORTCYCLE_t _portCycle;
        /// <summary>
        /// Cycle time in µs; 0 lets the device's minimum cycle time apply.
        /// </summary>
        private uint _cycleTime;

        #endregion

        #region Properties

        public IOL_enumerations.E_TARGET_MODE TargetMode
        {
            get { return _targetMode; }
        }

        public IOL_enumerations.E_BACKUP_LEVEL BackupLevel
        {
            get { return _backupLevel; }
        }

        /// <summary>
        /// Cycle time in µs; 0 means as fast as the device allows.
        /// </summary>
        public uint CycleTime
        {
            get { return _cycleTime; }
        }

        #endregion

        #region Constructor

        public PortConfigurationForm()
        {
            // Must come before ResetControls, because ShowSettings writes to the controls this
            // call creates.
            InitializeComponent();
            ResetControls();
        }

        #endregion

        #region Public methods

        public MainWindow.PortConfig_t GetIOlinkPortConfiguration()
        {
            // Enums travel as their int values and the cycle time as an invariant-culture string,
            // which is the format SetIOlinkPortConfiguration parses back.
            return new MainWindow.PortConfig_t((int)_targetMode, (int)_portCycle, (int)_backupLevel, _cycleTime.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Applies a saved configuration; null or unreadable values leave the settings as they are.
        /// </summary>
        public void SetIOlinkPortConfiguration(MainWindow.PortConfig_t portConfig)
        {
            if (portConfig == null)
            {
                return;
            }

            // Each value is checked on its own, so one bad entry keeps only that setting. For
            // example, a TargetMode of 99 keeps the current target mode, while the backup level,
            // port cycle and cycle time are still applied.
            if (Enum.IsDefined(typeof(IOL_enumerations.E_TARGET_MODE), portConfig.TargetMode))
            {
                _targetMode = (IOL_enumerations.E_TARGET_MODE)portConfig.TargetMode;
            }
            if (Enum.IsDefined(typeof(IOL_enumerations.E_BACKUP_LEVEL), portConfig.BackupLevel))
            {
                _backupLevel = (IOL_enumerations.E_BACKUP_LEVEL)portConfig.BackupLevel;
            }
            if (Enum.IsDefined(typeof(E_PORTCYCLE_t), portConfig.PortCycle))
            {
                _portCycle = (E_PORTCYCLE_t)portConfig.PortCycle;
            }
            uint cycleTime;
            if (uint.TryParse(portConfig.CycleTime, NumberStyles.Integer, CultureInfo.InvariantCulture, out cycleTime))
            {
                _cycleTime = cycleTime;
            }
            ShowSettings();
        }

        /// <summary>
        /// Takes the settings the master reports for the port.
        /// </summary>
        public void SetPortConfiguration(PortSettings_t portSettings)
        {
            if (portSettings == null)
            {
                return;
            }

            // Any inspection level other than TYPECOMP or IDENTICAL falls to SCAN.
            if (portSettings.e_inspectionlevel == E_INSPECTIONLEVEL_t.TYPECOMP)
            {
                _targetMode = IOL_enumerations.E_TARGET_MODE.FIXED_TYPE_COMP;
            }
            else if (portSettings.e_inspectionlevel == E_INSPECTIONLEVEL_t.IDENTICAL)
            {
                _targetMode = IOL_enumerations.E_TARGET_MODE.FIXED_IDENTICAL;
            }
            else
            {
                _targetMode = IOL_enumerations.E_TARGET_MODE.SCAN;
            }

            // Backup is on only when the activation state is DSENABLED. Upload then decides
            // between BACKUP_RESTORE (upload enabled) and RESTORE (any other upload value).
            if (portSettings.e_dsactivationstate != E_DSACTIVATIONSTATE_t.DSENABLED)
            {
                _backupLevel = IOL_enumerations.E_BACKUP_LEVEL.DISABLE;
            }
            else if (portSettings.e_dsupload == E_DSENABLE_t.ENABLE)
            {
                _backupLevel = IOL_enumerations.E_BACKUP_LEVEL.BACKUP_RESTORE;
            }
            else
            {
                _backupLevel = IOL_enumerations.E_BACKUP_LEVEL.RESTORE;
            }

            // The port cycle and cycle time are copied as reported, without the IsDefined and
            // parse checks used for saved configurations.
            _portCycle = portSettings.e_portcycle;
            _cycleTime = portSettings.cycletime;
            ShowSettings();
        }

        /// <summary>
        /// Back to the defaults: scan, no backup, free running, device cycle time.
        /// </summary>
        public void ResetControls()
        {
            _targetMode = IOL_enumerations.E_TARGET_MODE.SCAN;
            _backupLevel = IOL_enumerations.E_BACKUP_LEVEL.DISABLE;
            _portCycle = E_PORTCYCLE_t.FREERUNNING;
            _cycleTime = 0;
            ShowSettings();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The combo box items are in the order of the enum values.
        /// </summary>
        private void ShowSettings()
        {
            // The public setters may be called from another thread, so the update is re-posted to
            // the UI thread before any control is touched.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ShowSettings));
                return;
            }
            // A value outside the combo box's three items would make this assignment throw, so the
            // enum values and the item lists must stay in the same order.
            comboBoxTargetMode.SelectedIndex = (int)_targetMode;
            comboBoxBackupLevel.SelectedIndex = (int)_backupLevel;
            comboBoxPortCycle.SelectedIndex = (int)_portCycle;
            textBoxCycleTime.Text = _cycleTime.ToString(CultureInfo.InvariantCulture);
        }

        private void PortConfigurationForm_Shown(object sender, EventArgs e)
        {
            // The fields, not the controls, hold the applied state, so any leftover text or
            // selection from a cancelled showing is overwritten here.
            ShowSettings();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            uint cycleTime;
            // The input is trimmed first, so " 250 " becomes 250. Text such as "2.5" or "abc"
            // fails, and the dialog stays open with every setting unchanged.
            if (!uint.TryParse(textBoxCycleTime.Text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out cycleTime))
            {
                MessageBox.Show("The cycle time must be a whole number of microseconds (0 for the device's minimum).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The combo boxes are DropDownList and always filled by ShowSettings, so each index is
            // the matching enum value.
            _targetMode = (IOL_enumerations.E_TARGET_MODE)comboBoxTargetMode.SelectedIndex;
            _backupLevel = (IOL_enumerations.E_BACKUP_LEVEL)comboBoxBackupLevel.SelectedIndex;
            _portCycle = (E_PORTCYCLE_t)comboBoxPortCycle.SelectedIndex;
            _cycleTime = cycleTime;
            // The result is set before Close so that ShowDialog returns OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
