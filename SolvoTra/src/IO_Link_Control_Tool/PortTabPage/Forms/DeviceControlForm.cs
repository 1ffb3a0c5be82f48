/*
 * Drives one port from a docked side panel. Its buttons switch port power, set the operating mode
 * to inactive, DI, DO or IO-Link, pick a device description from the catalog, and open the
 * advanced configuration and I/Q behavior dialogs. Each mode change updates the owning
 * PortTabPage's shared PortState, the parametrization form's layout and the main window's tree
 * view. Operating mode requests run on a Task and come back to the UI thread through BeginInvoke.
 * SetOperateState builds the IO-Link configuration from the selected device description, or from
 * zero values when none is selected, before it requests IO-Link mode.
 */
using System;
using System.Windows.Forms;
using SolvoTra.SerialInterface;
using SolvoTra.CommunicationInterfaceWrapper;
using IO_Link_Control_Tool.Classes;
using SolvoTra.SerialInterfaceWrapper;
using SolvoTra.IOLink.IODD.Types;
using System.Drawing;
using System.Threading.Tasks;
using WeifenLuo.WinFormsUI.Docking;
using IOL_enumerations = SolvoTra.SerialInterfaceWrapper.IOL_enumerations;
using IOLink_configuration = SolvoTra.CommunicationInterfaceWrapper.IOLink_configuration;

namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    public partial class DeviceControlForm : DockContent
    {
        #region Variables

        /// <summary>
        /// Owner of this panel. It is set once in the constructor, which rejects null, and supplies
        /// the port number, PortState, the parametrization form and the main window.
        /// </summary>
        private PortTabPage _portTabPage = null;
        /// <summary>
        /// Created in the constructor and kept for the form's lifetime, so the dialog's cycle time,
        /// target mode and backup level persist between openings. SetOperateState and SelectDevice
        /// read them from here.
        /// </summary>
        private PortConfigurationForm _advancePortConfigForm = null;
        /// <summary>
        /// Also created per port in the constructor. SetOperateState sends its IqBehavior, and
        /// buttonIQBehavior_Click applies it after the dialog returns Yes.
        /// </summary>
        private IQBehaviorForm _iqBehaviorForm = null;

        #endregion

        #region Properties

        /// <summary>
        /// Read-only access to the advanced configuration dialog; it is not null once the
        /// constructor has run.
        /// </summary>
        public PortConfigurationForm AdvancedPortConfigForm
        {
            get { return _advancePortConfigForm; }
        }

        /// <summary>
        /// Read only by SelectDevice, which passes it and DeviceId to the catalog downloader as the
        /// preselection before the catalog dialog opens.
        /// </summary>
        public UInt16 VendorId { get; set; }

        public UInt32 DeviceId { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Handler signature for IqBehaviorChanged; it receives the behavior value that was read
        /// from the port or applied to it.
        /// </summary>
        public delegate void OnIqBehaviorChanged(SolvoTra.SerialInterface.E_IQBEHAVIOR_t iqBehavior);

        /// <summary>
        /// Raised after a successful IqBehavior_get in ChangeUserInterfaceState(true) and after a
        /// successful IqBehavior_set from the I/Q dialog. In both cases PortState.IqBehavior is
        /// updated first, and the event is not raised when the call fails.
        /// </summary>
        public event OnIqBehaviorChanged IqBehaviorChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Compares the fault label's text with the enum name, so it only matches when labelDSFP1
        /// holds exactly that ToString output. Other wording, such as "Port fault" written by
        /// SetOperateState, cannot equal an enum name and counts as not set.
        /// </summary>
        public bool FaultNotSet(IOL_enumerations.E_PORTFAULT portFault)
        {
            return (labelDSFP1.Text != portFault.ToString());
        }

        /// <summary>
        /// Delegates to the advanced configuration dialog, so the result reflects that dialog's
        /// current state and nothing held in this form.
        /// </summary>
        public MainWindow.PortConfig_t GetIOlinkPortConfiguration()
        {
            return AdvancedPortConfigForm.GetIOlinkPortConfiguration();
        }

        public void SetIOlinkPortConfiguration(MainWindow.PortConfig_t portConfig)
        {
            AdvancedPortConfigForm.SetIOlinkPortConfiguration(portConfig);
        }

        /// <summary>
        /// Counterpart of FaultNotSet for the main window's fault enum: true only when the label
        /// text equals that enum value's name.
        /// </summary>
        public bool CheckFaultAlreadySet(MainWindow.E_FAULT_t e_fault)
        {
            return (labelDSFP1.Text == e_fault.ToString());
        }

        /// <summary>
        /// Can be called from any thread because the label update is posted to the UI thread. If
        /// the form's handle has not been created yet, the call is dropped and both labels keep
        /// their previous text.
        /// </summary>
        public void SetPortStateLabels(string iolState, string fault)
        {
            if (this.IsHandleCreated)
                groupBoxConnectedDeviceStateP1.BeginInvoke(new Action(() => {
                    labelDSOP1.Text = iolState;
                    labelDSFP1.Text = fault;
                }));
        }

        /// <summary>
        /// Every argument defaults to "-", so a call with no arguments resets the connected-device
        /// rows, as ChangeUserInterfaceState does for the inactive and not-operate modes. The eight
        /// labels are changed together in one posted UI-thread action.
        /// </summary>
        public void SetDeviceInfo(string vendorId = "-", string deviceId = "-", string productId = "-", string serialNumber = "-", string vendorName = "-", string productName = "-", string cycleTime = "-", string revision = "-")
        {
            label1.BeginInvoke(new Action(() =>
            {
                labelDSVIDP1.Text = vendorId;
                labelDSDIDP1.Text = deviceId;
                labelDSPIDP1.Text = productId;
                labelDSSNP1.Text = serialNumber;
                labelDSVNP1.Text = vendorName;
                labelDSPNP1.Text = productName;
                labelDSCTP1.Text = cycleTime;
                labelIOLinkRevision.Text = revision;
            }));
        }

        /// <summary>
        /// True only for BACKUP_RESTORE; every other backup level returns false.
        /// </summary>
        public bool IsDataStorageUploadEnabled()
        {
            return _advancePortConfigForm.BackupLevel == IOL_enumerations.E_BACKUP_LEVEL.BACKUP_RESTORE;
        }

        /// <summary>
        /// Resets only the advanced configuration dialog, not this form's labels or buttons.
        /// </summary>
        public void ResetControls()
        {
            _advancePortConfigForm.ResetControls();
        }

        /// <summary>
        /// Puts the seven labels in the Device info box back to "-". The connected-device labels
        /// and the device picture are handled by SetDeviceInfo and SetDeviceInformation.
        /// </summary>
        public void ClearLabels()
        {
            labelDPDeviceP1.Text = "-";
            labelDPIOLRevP1.Text = "-";
            labelDPRevP1.Text = "-";
            labelDPSIOP1.Text = "-";
            labelDPMinCTP1.Text = "-";
            labelDPSPDUP1.Text = "-";
            labelDPDSP1.Text = "-";
        }

        /// <summary>
        /// Same effect as ResetControls: both reset the advanced configuration dialog.
        /// </summary>
        public void ClearComboboxes()
        {
            _advancePortConfigForm.ResetControls();
        }

        /// <summary>
        /// ChangeUserInterfaceState enables this button only for the inactive and not-operate
        /// modes. ChangePortState enables it again after a successful switch to INACTIVE.
        /// </summary>
        private void PortConfigurationState(bool enable)
        {
            buttonAdvanceConfiguration.Enabled = enable;
        }

        public void UpdatePortConfiguration()
        {
            // A null array leaves the dialog untouched. Otherwise the entry at this port's index
            // is applied, and a port number past the end is skipped; for example, with four
            // entries, port 4 is ignored.
            PortSettings_t[] configuration = SI.GetConfigurations;
            if (configuration != null)
            {
                if (_portTabPage.Port < configuration.Length)
                    _advancePortConfigForm.SetPortConfiguration(configuration[(int)_portTabPage.Port]);
            }
        }

        /// <summary>
        /// Maps a reported operating mode onto the button states. DI keeps the IO-Link button
        /// enabled while DO disables it, and both mark PortState as SIO. INACTIVE and
        /// IOLINK_NOTOPERATE enable all four mode buttons and advanced configuration and clear the
        /// connected-device labels, but only INACTIVE changes the state label and tree view. Any
        /// other mode counts as IO-Link and leaves only the inactive button enabled. Controls are
        /// touched directly, so this must run on the UI thread.
        /// </summary>
        public void ChangeUserInterfaceState(SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_OPERATING_MODE portState)
        {
            if (portState == SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_OPERATING_MODE.DI)
            {
                this.labelP1State.Text = "Digital input (DI)";
                this._portTabPage.PortState.InSIOMode = true;
                _portTabPage.w_MainWindow.SetStateTreeView(_portTabPage._port, MainWindow.E_PORTSTATE_t.DI);

                this.buttonChangeStateP1Inactive.Enabled = true;
                this.buttonChangeStateP1DI.Enabled = false;
                this.buttonChangeStateP1DO.Enabled = false;
                this.buttonChangeStateP1.Enabled = true;
                this.PortConfigurationState(false);
            }
            else if (portState == SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_OPERATING_MODE.DO)
            {
                this.labelP1State.Text = "Digital output (DO)";
                this._portTabPage.PortState.InSIOMode = true;
                _portTabPage.w_MainWindow.SetStateTreeView(_portTabPage._port, MainWindow.E_PORTSTATE_t.DO);

                this.buttonChangeStateP1Inactive.Enabled = true;
                this.buttonChangeStateP1DI.Enabled = false;
                this.buttonChangeStateP1DO.Enabled = false;
                this.buttonChangeStateP1.Enabled = false;
                this.PortConfigurationState(false);
            }
            else if (portState == IOL_enumerations.E_OPERATING_MODE.INACTIVE)
            {
                this.labelP1State.Text = "Inactive";
                _portTabPage.w_MainWindow.SetStateTreeView(_portTabPage._port, MainWindow.E_PORTSTATE_t.Inactive);
                this.buttonChangeStateP1Inactive.Enabled = true;
                this.buttonChangeStateP1DI.Enabled = true;
                this.buttonChangeStateP1DO.Enabled = true;
                this.buttonChangeStateP1.Enabled = true;
                this.PortConfigurationState(true);
                this.SetDeviceInfo();
            }
            else if (portState == IOL_enumerations.E_OPERATING_MODE.IOLINK_NOTOPERATE)
            {
                this.buttonChangeStateP1Inactive.Enabled = true;
                this.buttonChangeStateP1DI.Enabled = true;
                this.buttonChangeStateP1DO.Enabled = true;
                this.buttonChangeStateP1.Enabled = true;
                this.PortConfigurationState(true);
                this.SetDeviceInfo();
            }
            else
            {
                this.labelP1State.Text = "IO-Link";
                _portTabPage.w_MainWindow.SetStateTreeView(_portTabPage._port, MainWindow.E_PORTSTATE_t.IO_Link);
                this.buttonChangeStateP1Inactive.Enabled = true;
                this.buttonChangeStateP1DI.Enabled = false;
                this.buttonChangeStateP1DO.Enabled = false;
                this.buttonChangeStateP1.Enabled = false;
                this.PortConfigurationState(false);
            }
        }

        /// <summary>
        /// On a connection change, true enables all six power and mode buttons and then queries the
        /// port's SIO configuration and I/Q behavior. False disables those buttons and the I/Q
        /// button, resets the state label, and shows the port as inactive in the tree view.
        /// </summary>
        public void ChangeUserInterfaceState(bool connected)
        {
            if (connected)
            {
                this.buttonChangeStateP1OFF.Enabled = true;
                this.buttonChangeStateP1ON.Enabled = true;
                this.buttonChangeStateP1Inactive.Enabled = true;
                this.buttonChangeStateP1DI.Enabled = true;
                this.buttonChangeStateP1DO.Enabled = true;
                this.buttonChangeStateP1.Enabled = true;

                PortSIOConfiguration_t currentPortSIOConfiguration = null;
                PortSIOConfiguration_t portSIOConfigurationSupported = null;
                // The I/Q button is enabled only when the query returns OK and the supported
                // configuration is neither null nor NotApplicable; any other outcome disables it.
                CIW.E_CIW_RET sioConfigurationGet = CIW.SIOConfiguration_Get(_portTabPage.Port, ref currentPortSIOConfiguration, ref portSIOConfigurationSupported);
                if (sioConfigurationGet == CIW.E_CIW_RET.OK && portSIOConfigurationSupported != null && !portSIOConfigurationSupported.Equals(PortSIOConfiguration_t.NotApplicable))
                    this.buttonIQBehavior.Enabled = true;
                else
                    this.buttonIQBehavior.Enabled = false;

                // Starts at NOTSUPPORTED. PortState and subscribers are updated only when
                // IqBehavior_get returns OK, so a failed read keeps the previous PortState value.
                SolvoTra.SerialInterface.E_IQBEHAVIOR_t port_iqBehavior = SolvoTra.SerialInterface.E_IQBEHAVIOR_t.NOTSUPPORTED;
                SolvoTra.CommunicationInterfaceWrapper.CIW.E_CIW_RET e_ciw_ret = SolvoTra.CommunicationInterfaceWrapper.CIW.IqBehavior_get(this._portTabPage.Port, ref port_iqBehavior);
                if (e_ciw_ret == CIW.E_CIW_RET.OK)
                {
                    _portTabPage.PortState.IqBehavior = port_iqBehavior;
                    if (IqBehaviorChanged != null)
                        IqBehaviorChanged.Invoke(port_iqBehavior);
                }
            }
            else
            {
                this.buttonChangeStateP1OFF.Enabled = false;
                this.buttonChangeStateP1ON.Enabled = false;
                this.buttonChangeStateP1Inactive.Enabled = false;
                this.buttonChangeStateP1DI.Enabled = false;
                this.buttonChangeStateP1DO.Enabled = false;
                this.buttonChangeStateP1.Enabled = false;
                this.buttonIQBehavior.Enabled = false;
                this.labelP1State.Text = "-";
                _portTabPage.w_MainWindow.SetStateTreeView(_portTabPage._port, MainWindow.E_PORTSTATE_t.Inactive);
            }
        }

        /// <summary>
        /// With showDeviceSelector true, the catalog dialog opens preselected with VendorId and
        /// DeviceId, and both process data lists are emptied. With false, the catalog's current
        /// selection is reused without a dialog. A selected IODD is copied into the port tab page
        /// and the parametrization form is rebuilt from it. No selection clears the model, the
        /// image, the device name and the parameter views.
        /// </summary>
        public void SelectDevice(bool showDeviceSelector = true)
        {
            if (showDeviceSelector)
            {
                SolvoTra.IODDCatalog.IODDDownloader.PreselectedVendorId = this.VendorId;
                SolvoTra.IODDCatalog.IODDDownloader.PreselectedDeviceId = this.DeviceId;
                MainWindow.IoddCatalog.ShowDialog();

                this._portTabPage.ParametrizationForm.objectListViewPDin.ClearObjects();
                this._portTabPage.ParametrizationForm.objectListViewPDout.ClearObjects();
            }

            if (MainWindow.IoddCatalog.SelectedIODD != null)
            {
                // The model, image and variant must be assigned before SetDeviceInformation and
                // the Initialize calls below, because those read them from the port tab page.
                _portTabPage.IoddModel = MainWindow.IoddCatalog.SelectedIODD;
                _portTabPage.DeviceImage = MainWindow.IoddCatalog.DeviceSymbol;
                _portTabPage.SelectedVariant = MainWindow.IoddCatalog.SelectedVariant;
                this.SetDeviceInformation();

                this._portTabPage.ParametrizationForm.ClearProcessDataStreams();
                this._portTabPage.ParametrizationForm.ClearOfflineParameters();

                this._portTabPage.ParametrizationForm.InitializeProcessData();
                this._portTabPage.ParametrizationForm.InitializeParameters();
                // When the variant has no Name, the main window shows "-" as the device name.
                _portTabPage.w_MainWindow.SetDeviceName(_portTabPage.Port, _portTabPage.SelectedVariant.Name != null ? _portTabPage.SelectedVariant.Name.Value : "-");

                var dataInLength = _portTabPage.IoddModel.ProcessDataCollection.GetProcessDataInLength();
                var dataOutLength = _portTabPage.IoddModel.ProcessDataCollection.GetProcessDataOutLength();

                // Starts from the port's configuration read back through IOL_configuration_get, so
                // fields not overwritten below keep whatever that call filled in.
                var iolConfig = new IOLink_configuration();
                CIW.IOL_configuration_get(this._portTabPage.Port, ref iolConfig);

                // The cycle time sent is the larger of the device minimum and the dialog's value.
                // For example, a device minimum of 2000 µs with 1000 configured gives 2000, while
                // 3000 configured stays 3000.
                var devMinCycleTime = _portTabPage.IoddModel.DeviceBasicInfo.MinCycleTime;
                if (devMinCycleTime > this.AdvancedPortConfigForm.CycleTime)
                    iolConfig.cycle_time = devMinCycleTime;
                else
                    iolConfig.cycle_time = this.AdvancedPortConfigForm.CycleTime;

                iolConfig.vendor_id = _portTabPage.IoddModel.DeviceIdentity.VendorId;
                iolConfig.device_id = _portTabPage.IoddModel.DeviceIdentity.DeviceId;

                // The default value of variable 21 serves as the serial number, with "-" when the
                // variable or its default is missing. The value passes through CorrectSerialNumber
                // before it is stored.
                var variableSn = _portTabPage.IoddModel.VariableCollection.GetVariable(21);
                string serialNumber;
                if (variableSn != null && variableSn.DefaultValue != null)
                    serialNumber = variableSn.DefaultValue;
                else
                    serialNumber = "-";

                iolConfig.serial_number = IO_Link_Control_Tool.Classes.Utility.CorrectSerialNumber(serialNumber);
                // An IODD of version V10 gives revision 0x10; every other version gives 0x11.
                iolConfig.revision_id = _portTabPage.IoddModel.DeviceBasicInfo.IoddVersion == IODDVersion.V10 ? (byte)0x10 : (byte)0x11;
                iolConfig.pd_in_length = (byte)dataInLength;
                iolConfig.pd_out_length = (byte)dataOutLength;

                // The configuration is sent only while PortState.InOperate is set; otherwise it is
                // built and dropped, and SetOperateState later builds its own from the same model.
                if (this._portTabPage.PortState.InOperate)
                    CIW.IOL_configuration_set(this._portTabPage.Port, iolConfig);
            }
            else
            {
                _portTabPage.IoddModel = null;
                _portTabPage.DeviceImage = null;
                this.SetDeviceInformation();

                this._portTabPage.ParametrizationForm.InitializeProcessDataLayout();
                this._portTabPage.ParametrizationForm.ShowDataStorageUIComponents(true);
                this._portTabPage.ParametrizationForm.ClearProcessDataStreams();
                this._portTabPage.ParametrizationForm.ClearOfflineParameters();
                _portTabPage.w_MainWindow.ClearDeviceName(_portTabPage.Port);
                // The menu structure setup is shown again only when the list-all-parameters item
                // is checked, before the parameters are reinitialized.
                if (this._portTabPage.ParametrizationForm.listAllParameterToolStripMenuItem.Checked)
                    this._portTabPage.ParametrizationForm.ShowMenuStructureSetup();

                this._portTabPage.ParametrizationForm.InitializeParameters();
            }

            bool communicationStatus = false;
            if (CIW.Communication_status(ref communicationStatus) != CIW.E_CIW_RET.OK)
                communicationStatus = true;
        }

        /// <summary>
        /// Builds a complete IOLink_configuration and switches the port to IO-Link. Target mode,
        /// backup level and cycle time come from the advanced dialog, and I/Q behavior from the I/Q
        /// dialog. Identity, process data lengths and revision come from the selected IODD, or are
        /// zero with revision 0x11 and serial "-" when no device is selected. Buttons are disabled
        /// and the label reads IO-Link before the mode request runs.
        /// </summary>
        public void SetOperateState()
        {
            uint cycleTime = this.AdvancedPortConfigForm.CycleTime;
            var iolConfig = new IOLink_configuration();
            iolConfig.e_target_mode = this.AdvancedPortConfigForm.TargetMode;
            iolConfig.e_backup_level = this.AdvancedPortConfigForm.BackupLevel;

            UInt16 dataInLength, dataOutLength, vendorId;
            UInt32 deviceId;
            string serialNumber;
            byte revisionId;

            // Unlike SelectDevice, the identity here comes from DeviceBasicInfo through
            // Convert.ToUInt16 and Convert.ToUInt32, which throw if a value does not fit the
            // target type.
            if (_portTabPage.DeviceSelected)
            {
                dataInLength = _portTabPage.IoddModel.ProcessDataCollection.GetProcessDataInLength();
                dataOutLength = _portTabPage.IoddModel.ProcessDataCollection.GetProcessDataOutLength();
                vendorId = Convert.ToUInt16(_portTabPage.IoddModel.DeviceBasicInfo.VendorId);
                deviceId = Convert.ToUInt32(_portTabPage.IoddModel.DeviceBasicInfo.DeviceId);

                var variableSn = _portTabPage.IoddModel.VariableCollection.GetVariable(21);
                if (variableSn != null && variableSn.DefaultValue != null)
                    serialNumber = variableSn.DefaultValue;
                else
                    serialNumber = "-";

                revisionId = _portTabPage.IoddModel.DeviceBasicInfo.IoddVersion == IODDVersion.V10 ? (byte)0x10 : (byte)0x11;
                // This step can only raise the cycle time. A device minimum above the dialog's
                // value replaces it; otherwise the dialog value read at the top stays.
                var devMinCycleTime = _portTabPage.IoddModel.DeviceBasicInfo.MinCycleTime;
                if (devMinCycleTime > this.AdvancedPortConfigForm.CycleTime)
                    cycleTime = devMinCycleTime;
            }
            else
            {
                revisionId = 0x11;
                vendorId = 0;
                deviceId = 0;
                serialNumber = "-";
                dataInLength = 0;
                dataOutLength = 0;
            }

            iolConfig.cycle_time = cycleTime;
            iolConfig.vendor_id = vendorId;
            iolConfig.device_id = deviceId;
            iolConfig.serial_number = IO_Link_Control_Tool.Classes.Utility.CorrectSerialNumber(serialNumber);
            iolConfig.revision_id = revisionId;
            iolConfig.pd_in_length = (byte)dataInLength;
            iolConfig.pd_out_length = (byte)dataOutLength;
            iolConfig.iq_behavior = _iqBehaviorForm.IqBehavior;

            // The configuration is sent before the operating mode request, so the port enters
            // IO-Link with these values.
            CIW.IOL_configuration_set(this._portTabPage.Port, iolConfig);

            this.buttonChangeStateP1Inactive.Enabled = false;
            this.buttonChangeStateP1DI.Enabled = false;
            this.buttonChangeStateP1DO.Enabled = false;
            this.buttonChangeStateP1.Enabled = false;

            // Resets the wake-up tracking in the shared PortState and clears the SIO flag before
            // the mode request is sent.
            this._portTabPage.PortState.IsWakeUp = true;
            this._portTabPage.PortState.WakeUpTimer = 0;
            this._portTabPage.PortState.InSIOMode = false;

            this.labelP1State.Text = "IO-Link";
            _portTabPage.w_MainWindow.SetStateTreeView(this._portTabPage.Port, MainWindow.E_PORTSTATE_t.IO_Link);

            // Operatingmode_set runs on a pool task so the UI thread does not wait for it. On any
            // non-OK result, the mode buttons are re-enabled and the state rows show Inactive and
            // Port fault through BeginInvoke. A TIMEOUT_ERROR also shows a message box from the
            // worker thread. labelP1State and the tree view keep IO-Link in that case.
            Task.Factory.StartNew(
                         new Action(() =>
                         {
                             var operatingMode = CIW.Operatingmode_set(this._portTabPage.Port, IOL_enumerations.E_OPERATING_MODE.IOLINK);
                             if (operatingMode != CIW.E_CIW_RET.OK)
                             {
                                 groupBoxConnectedDeviceStateP1.BeginInvoke(new Action(() =>
                                 {
                                     this.buttonChangeStateP1Inactive.Enabled = true;
                                     this.buttonChangeStateP1DI.Enabled = true;
                                     this.buttonChangeStateP1DO.Enabled = true;
                                     this.buttonChangeStateP1.Enabled = true;
                                     this.labelDSOP1.Text = "Inactive";
                                     this.labelDSFP1.Text = "Port fault";
                                 }));

                                 if (operatingMode == CIW.E_CIW_RET.TIMEOUT_ERROR)
                                     MessageBox.Show("Setting the port to IO-Link mode timed out, this may caused by a huge data storage operation or no Device connected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                             }
                         }));
        }

        /// <summary>
        /// Works in two phases. PortState and the parametrization layout change at once on the UI
        /// thread, and the mode request then runs on a task. Button states, the state label and the
        /// tree view change only after that request returns OK. On failure, the early layout change
        /// stays and the buttons keep their old states. INACTIVE skips the first-phase layout and
        /// SIO changes.
        /// </summary>
        private void ChangePortState(IOL_enumerations.E_OPERATING_MODE e_operating_mode)
        {
            if (e_operating_mode == IOL_enumerations.E_OPERATING_MODE.DO)
            {
                this._portTabPage.PortState.InSIOMode = true;
                this._portTabPage.ParametrizationForm.SetDigitalOutputLayout();
            }
            else if (e_operating_mode == IOL_enumerations.E_OPERATING_MODE.DI)
            {
                this._portTabPage.PortState.InSIOMode = true;
                this._portTabPage.ParametrizationForm.SetDigitalInputLayout();
            }
            else if (e_operating_mode != IOL_enumerations.E_OPERATING_MODE.INACTIVE)
            {
                this._portTabPage.PortState.InSIOMode = false;
                this._portTabPage.ParametrizationForm.SetDefaultProcessDataLayout();
            }
            // Process data out is reset for every mode, INACTIVE included, before the request is
            // sent.
            this._portTabPage.ParametrizationForm.ResetProcessDataOut();

            if (e_operating_mode == IOL_enumerations.E_OPERATING_MODE.DI || e_operating_mode == IOL_enumerations.E_OPERATING_MODE.DO)
            {
                // Only when settings exist and the master flag in ApplicationSettings is set, the
                // per-port DI and DO sensor types are applied before the mode change. Both
                // settings arrays are indexed by port number.
                if (MainWindow.ApplicationSettings != null && MainWindow.ApplicationSettings.IsMaximMasterSelected)
                {
                    MAX14819.E_SIO_DI_SENSORTYPE sioSensorTypeDi = MainWindow.ApplicationSettings.MaximDISettings[(int)this._portTabPage.Port];
                    MAX14819.E_SIO_DO_SENSORTYPE sioSensorTypeDo = MainWindow.ApplicationSettings.MaximDOSettings[(int)this._portTabPage.Port];
                    MAX14819.Set_sensor_type_SIO(this._portTabPage.Port, sioSensorTypeDi, sioSensorTypeDo);
                }
            }

            Task.Factory.StartNew(
                         new Action(() =>
                         {
                             // Only an OK result reaches the UI. The INACTIVE branch is the only
                             // one that re-enables the advanced configuration button, and it
                             // disables the inactive button itself.
                             if (CIW.Operatingmode_set(this._portTabPage.Port, e_operating_mode) == CIW.E_CIW_RET.OK)
                             {
                                 this.tableLayoutPanel1.BeginInvoke(new Action(() =>
                                 {
                                     if (e_operating_mode == IOL_enumerations.E_OPERATING_MODE.DI)
                                     {
                                         this.buttonChangeStateP1Inactive.Enabled = true;
                                         this.buttonChangeStateP1DI.Enabled = false;
                                         this.buttonChangeStateP1DO.Enabled = false;
                                         this.buttonChangeStateP1.Enabled = true;
                                         this._portTabPage.ParametrizationForm.SetOfflineMode();
                                         this.labelP1State.Text = "Digital input (DI)";
                                         _portTabPage.w_MainWindow.SetStateTreeView(_portTabPage.Port, MainWindow.E_PORTSTATE_t.DI);
                                     }
                                     else if (e_operating_mode == IOL_enumerations.E_OPERATING_MODE.DO)
                                     {
                                         this.buttonChangeStateP1Inactive.Enabled = true;
                                         this.buttonChangeStateP1DI.Enabled = false;
                                         this.buttonChangeStateP1DO.Enabled = false;
                                         this.buttonChangeStateP1.Enabled = false;
                                         this._portTabPage.ParametrizationForm.SetOfflineMode();
                                         this.labelP1State.Text = "Digital output (DO)";
                                         _portTabPage.w_MainWindow.SetStateTreeView(_portTabPage.Port, MainWindow.E_PORTSTATE_t.DO);
                                     }
                                     else if (e_operating_mode != IOL_enumerations.E_OPERATING_MODE.INACTIVE)
                                     {
                                         this.buttonChangeStateP1Inactive.Enabled = false;
                                         this.buttonChangeStateP1DI.Enabled = false;
                                         this.buttonChangeStateP1DO.Enabled = false;
                                         this.buttonChangeStateP1.Enabled = false;
                                         this._portTabPage.ParametrizationForm.SetOnlineMode();
                                         this._portTabPage.ParametrizationForm.ClearProcessDataStreams();
                                         this.labelP1State.Text = "IO-Link";
                                         _portTabPage.w_MainWindow.SetStateTreeView(_portTabPage.Port, MainWindow.E_PORTSTATE_t.IO_Link);
                                     }
                                     else if (e_operating_mode == IOL_enumerations.E_OPERATING_MODE.INACTIVE)
                                     {
                                         this.buttonChangeStateP1Inactive.Enabled = false;
                                         this.buttonChangeStateP1DI.Enabled = true;
                                         this.buttonChangeStateP1DO.Enabled = true;
                                         this.buttonChangeStateP1.Enabled = true;
                                         this.buttonAdvanceConfiguration.Enabled = true;
                                         this._portTabPage.ParametrizationForm.SetOnlineMode();
                                         this._portTabPage.ParametrizationForm.SetDefaultProcessDataLayout();
                                         this.labelP1State.Text = "Inactive";
                                         _portTabPage.w_MainWindow.SetStateTreeView(_portTabPage.Port, MainWindow.E_PORTSTATE_t.Inactive);
                                     }
                                 }));
                             }
                         }));
        }

        /// <summary>
        /// Turns on port power, marks the port as SIO in PortState, and writes a new zero-filled
        /// buffer of MaximumProcessDataLength bytes as process data out. Buttons are not changed
        /// here.
        /// </summary>
        private void SwitchOnPort()
        {
            CIW.LPvoltage_on(_portTabPage.Port);

            _portTabPage.PortState.InSIOMode = true;
            CIW.PD_out_set(_portTabPage.Port, false, new byte[MainWindow.MaximumProcessDataLength]);
        }

        /// <summary>
        /// Mirror of SwitchOnPort, except that InSIOMode is cleared and the parametrization form's
        /// output view is reset as well.
        /// </summary>
        private void SwitchOffPort()
        {
            CIW.LPvoltage_off(_portTabPage.Port);
            _portTabPage.PortState.InSIOMode = false;
            CIW.PD_out_set(_portTabPage.Port, false, new byte[MainWindow.MaximumProcessDataLength]);
            _portTabPage.ParametrizationForm.ResetProcessDataOut();
        }

        /// <summary>
        /// Fills the Device info box from the port's IoddModel, or clears it and the picture when
        /// there is no model. The device name comes from the catalog's selected variant, not the
        /// port tab page, and is left unchanged when that variant or its name is null. Support
        /// flags show as a check mark or a cross.
        /// </summary>
        private void SetDeviceInformation()
        {
            if (_portTabPage.IoddModel != null)
            {
                if (MainWindow.IoddCatalog.SelectedVariant != null && MainWindow.IoddCatalog.SelectedVariant.Name != null)
                    labelDPDeviceP1.Text = MainWindow.IoddCatalog.SelectedVariant.Name.Value;

                labelDPIOLRevP1.Text = _portTabPage.IoddModel.DeviceBasicInfo.IoddVersion.ToString();
                labelDPRevP1.Text = _portTabPage.IoddModel.DeviceBasicInfo.Bitrate.ToString();
                labelDPSIOP1.Text = _portTabPage.IoddModel.DeviceBasicInfo.SioSupported ? "✓" : "✕";
                labelDPMinCTP1.Text = _portTabPage.IoddModel.DeviceBasicInfo.MinCycleTime.ToString() + " µs";
                labelDPSPDUP1.Text = _portTabPage.IoddModel.DeviceBasicInfo.IsduSupported ? "✓" : "✕";
                labelDPDSP1.Text = _portTabPage.IoddModel.DeviceBasicInfo.DataStorageSupported ? "✓" : "✕";

                // Any exception from the cast, for example when DeviceImage is not an Image,
                // leaves the picture empty and does not propagate.
                try
                {
                    if (_portTabPage.DeviceImage != null)
                        pictureBoxDevicePort1.Image = (Image)_portTabPage.DeviceImage;
                    else
                        pictureBoxDevicePort1.Image = null;
                }
                catch
                {
                    pictureBoxDevicePort1.Image = null;
                }
            }
            else
            {
                this.ClearLabels();
                pictureBoxDevicePort1.Image = null;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Throws ArgumentNullException for a null page before any control is built. Both dialogs
        /// are created once here and reused for the form's lifetime, and the I/Q dialog is bound to
        /// this page's port.
        /// </summary>
        public DeviceControlForm(PortTabPage portTabPage)
        {
            if (portTabPage == null)
                throw new ArgumentNullException("portTabPage");

            InitializeComponent();
            _portTabPage = portTabPage;
            _advancePortConfigForm = new PortConfigurationForm();
            _iqBehaviorForm = new IQBehaviorForm(_portTabPage.Port);
        }

        #endregion

        #region User inputs

        private void buttonChangeStateP1Inactive_Click(object sender, EventArgs e)
        {
            this.ChangePortState(IOL_enumerations.E_OPERATING_MODE.INACTIVE);
        }

        private void buttonSelectDeviceP1_Click(object sender, EventArgs e)
        {
            SelectDevice();
        }

        private void buttonChangeStateP1ON_Click(object sender, EventArgs e)
        {
            this.SwitchOnPort();
        }

        private void buttonChangeStateP1OFF_Click(object sender, EventArgs e)
        {
            this.SwitchOffPort();
        }

        private void buttonChangeStateP1DO_Click(object sender, EventArgs e)
        {
            // Only DO asks for confirmation; Cancel returns without changing anything.
            DialogResult result = MessageBox.Show("Please confirm that you wish to change the CQ state to DO.", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (result == DialogResult.Cancel)
                return;
            this.ChangePortState(IOL_enumerations.E_OPERATING_MODE.DO);
        }

        private void buttonChangeStateP1DI_Click(object sender, EventArgs e)
        {
            this.ChangePortState(IOL_enumerations.E_OPERATING_MODE.DI);
        }

        private void buttonAdvanceConfiguration_Click(object sender, EventArgs e)
        {
            // Modal; the values set stay in the dialog for SetOperateState and SelectDevice to
            // read later, and the dialog result is not used.
            _advancePortConfigForm.ShowDialog();
        }

        private void buttonIQBehavior_Click(object sender, EventArgs e)
        {
            // Only a Yes result applies the behavior. A non-OK result from IqBehavior_set shows
            // the return code and leaves PortState and subscribers as they were.
            DialogResult result = _iqBehaviorForm.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                CIW.E_CIW_RET iqBehaviorSetResult = CIW.IqBehavior_set(this._portTabPage.Port, this._iqBehaviorForm.IqBehavior);
                if (iqBehaviorSetResult != CIW.E_CIW_RET.OK)
                {
                    MessageBox.Show(string.Format("Can't set the I/Q behavior, error message: {0}.", iqBehaviorSetResult.ToString()), "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    return;
                }

                _portTabPage.PortState.IqBehavior = this._iqBehaviorForm.IqBehavior;
                if (IqBehaviorChanged != null)
                            IqBehaviorChanged.Invoke(this._iqBehaviorForm.IqBehavior);
            }
        }

        private void buttonChangeStateP1_Click(object sender, EventArgs e)
        {
            // From a thread other than the UI thread, the work is posted through
            // tableLayoutPanel1; otherwise SetOperateState runs directly.
            if (this.InvokeRequired)
            {
                this.tableLayoutPanel1.BeginInvoke(new Action(() =>
                {
                    SetOperateState();
                }));
            }
            else
                this.SetOperateState();
        }

        #endregion
    }
}
