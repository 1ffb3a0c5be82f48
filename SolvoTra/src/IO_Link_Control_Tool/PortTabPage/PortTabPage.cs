/*
 * A UserControl for one port builds four dockable forms (events, parametrization/process data,
 * device control, log) inside the designer-created dockPanel and mostly forwards calls from the
 * main window to them. The constructor depends on its order: InitializeComponent creates
 * dockPanel, the port and main window are stored, InitializeMembers builds the ISDU handler and
 * the forms, and InitializeView docks the forms. ISDU answers and request completion go from
 * IsduHandler to the parametrization form, and IQ behavior changes in the device control form are
 * passed on to it too. The selected IODD model, variant and device image are held here so
 * GetPortConfiguration can capture them.
 */
using IO_Link_Control_Tool.Classes;
using IO_Link_Control_Tool.Forms;
using IO_Link_Control_Tool.PortTabPage.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using SolvoTra.IOLink.IODD.Models;
using SolvoTra.IOLink.IODD.Types;
using WeifenLuo.WinFormsUI.Docking;
using SolvoTra.SerialInterfaceWrapper;

namespace IO_Link_Control_Tool.PortTabPage
{
    public partial class PortTabPage : UserControl
    {
        /// <summary>
        /// Only passed on to ParametrizationForm.UpdateProcessDataInvalidity, which updates the
        /// validity checkbox.
        /// </summary>
        public enum ValidityStatus
        {
            Unkown,
            Valid,
            Invalid
        }

        /// <summary>
        /// Assigned in the constructor before InitializeMembers, because the ISDU handler is
        /// created from Port there; Port itself has no setter.
        /// </summary>
        public ushort _port;
        public EventsForm EventForm;
        public ParameterPDForm ParametrizationForm;
        public DeviceControlForm DeviceControlForm;

        /// <summary>
        /// Together with _selectedVariant this decides DeviceSelected; both start null until a
        /// caller sets them through the properties.
        /// </summary>
        private IOLinkDeviceDescription_t _ioddModel;
        private DeviceVariant_t _selectedVariant;
        /// <summary>Represents a reference to the MainWindow</summary>
        public MainWindow w_MainWindow;
        /// <summary>Image containing the device and the port symbol</summary>
        private Bitmap _deviceImage;
        public LogForm LogActionForm;
        public MainWindow.PortState_t PortState;
        /// <summary> Handles all write/read IsduService requests for this page </summary>
        public IsduHandler_t IsduHandler;

        /// <summary>Object containing the required objects to activate the graphical visualization of the process data</summary>
        public ProcessDataVisualizationObject _processDataVisualizationObject;

        /// <summary>Form which shows the graphical visualization of the process data</summary>
        private ProcessDataVisualizationForm _pdVisualizationForm;

        public ProcessDataVisualizationForm ProcessDataVisualizationForm
        {
            get { return _pdVisualizationForm; }
            set { _pdVisualizationForm = value; }
        }

        /// <summary>Property for the <see cref="_processDataVisualizationObject"/></summary>
        public ProcessDataVisualizationObject ProcessDataVisualizationObject
        {
            get { return _processDataVisualizationObject; }
            set { _processDataVisualizationObject = value; }
        }

        public Bitmap DeviceImage
        {
            get
            {
                return _deviceImage;
            }
            set
            {
                _deviceImage = value;
            }
        }

        public ushort Port
        {
            get { return _port; }
        }

        public IOLinkDeviceDescription_t IoddModel
        {
            get { return _ioddModel; }
            set { _ioddModel = value; }
        }

        /// <summary>
        /// True only when both the IODD model and a variant are set; a model without a variant
        /// counts as no device selected.
        /// </summary>
        public bool DeviceSelected
        {
            get { return (IoddModel != null) && (SelectedVariant != null); }
        }


        public DeviceVariant_t SelectedVariant
        {
            get
            {
                return _selectedVariant;
            }

            set
            {
                _selectedVariant = value;
            }
        }

        /// <summary>
        /// creates and shows all dockable tab pages
        /// </summary>
        private void InitializeView()
        {
            //show all dockable forms
            EventForm.Show(dockPanel);
            // Each form is shown into dockPanel, so dockPanel must already exist from
            // InitializeComponent.
            ParametrizationForm.Show(dockPanel);
            DeviceControlForm.Show(dockPanel);
            LogActionForm.Show(dockPanel);

            // Makes the page fill whatever container it is placed in, overriding the designer's
            // fixed 1100x670 size.
            Dock = DockStyle.Fill;
        }
        /// <summary>
        /// initializes all UserControl objects
        /// </summary>
        private void InitializeMembers()
        {
            // Reads Port, so _port must already be assigned; otherwise the handler would be built
            // for port 0.
            IsduHandler = new IO_Link_Control_Tool.Classes.IsduHandler_t(Port);
            PortState = new MainWindow.PortState_t();

            EventForm = new EventsForm(this);
            ParametrizationForm = new ParameterPDForm(this);
            DeviceControlForm = new DeviceControlForm(this);
            // Unlike the other three forms, the log form gets no reference back to this page.
            LogActionForm = new LogForm();

            // Wired after ParametrizationForm exists; subscribing earlier would fail on a null
            // form.
            IsduHandler.IsduAnswerReceived += ParametrizationForm.IsduAnswerReceived;
            IsduHandler.RequestsFinished += ParametrizationForm.ParametrizationFinished;
        }

        public PortTabPage(ushort port, MainWindow mainWindow)
        {
            // Must run first: it creates dockPanel, which InitializeView later shows the forms
            // into.
            InitializeComponent();

            w_MainWindow = mainWindow;
            _port = port;

            InitializeMembers();
            InitializeView();

            // Subscribed only after InitializeMembers has created DeviceControlForm.
            DeviceControlForm.IqBehaviorChanged += DeviceControlForm_IqBehaviorChanged;
        }

        public void SetEmcTestMode(bool set)
        {
            ParametrizationForm.SetEmcTestMode(set);
        }

        /// <summary>
        /// checks whether the given port fault is not set
        /// </summary>
        /// <param name="portFault">the given failure flag</param>
        public bool FaultNotSet(SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_PORTFAULT portFault)
        {
            return DeviceControlForm.FaultNotSet(portFault);
        }

        /// <summary>
        /// adds the received event to the treeview
        /// </summary>
        /// <param name="eventModel">includes event data</param>
        public void EventReceived(EventModel_t eventModel)
        {
            EventForm.AddEvent(eventModel);
        }

        public MainWindow.PortTabPageConfig_t GetPortConfiguration()
        {
            MainWindow.PortTabPageConfig_t portConfig;

            // Without a selected device the model, variant and image are stored as null, but the
            // port configuration from the device control form is captured in both cases.
            if (DeviceSelected)
                portConfig = new MainWindow.PortTabPageConfig_t(IoddModel, SelectedVariant, DeviceImage, GetIOlinkPortConfiguration());
            else
                portConfig = new MainWindow.PortTabPageConfig_t(null, null, null, GetIOlinkPortConfiguration());

            return portConfig;
        }

        /// <summary>
        /// Relays the IQ behavior chosen in the device control form so the parametrization form can
        /// match its IQ mode.
        /// </summary>
        private void DeviceControlForm_IqBehaviorChanged(SolvoTra.SerialInterface.E_IQBEHAVIOR_t iqBehavior)
        {
            ParametrizationForm.SetIQMode(iqBehavior);
        }

        public MainWindow.PortConfig_t GetIOlinkPortConfiguration()
        {
            return DeviceControlForm.GetIOlinkPortConfiguration();
        }
        public void SetPortConfiguration(MainWindow.PortConfig_t portConfig)
        {
            DeviceControlForm.SetIOlinkPortConfiguration(portConfig);
        }

        /// <summary>
        /// Forwarded to the device control form, which keeps the fault state shown for this port.
        /// </summary>
        public bool CheckFaultAlreadySet(MainWindow.E_FAULT_t e_fault)
        {
            return DeviceControlForm.CheckFaultAlreadySet(e_fault);
        }

        /// <summary>Updates the validity checkbox</summary>
        /// <param name="status">Validity status of the process data</param>
        public void UpdateProcessDataInvalidity(ValidityStatus status)
        {
            ParametrizationForm.UpdateProcessDataInvalidity(status);
        }

        /// <summary>Updates the deviceportstate and the port fault labels</summary>
        /// <param name="state">New device port state</param>
        /// <param name="e_fault">New port fault state</param>
        public void SetPortStateLabels(string state, SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_PORTFAULT e_fault)
        {
            // The fault enum is passed as its name string, for example its ToString() text, rather
            // than as the enum value.
            DeviceControlForm.SetPortStateLabels(state,e_fault.ToString());
        }

        public void ChangeUserInterfaceState(SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_OPERATING_MODE portState)
        {
            DeviceControlForm.ChangeUserInterfaceState(portState);
            ParametrizationForm.ChangeUserInterfaceState(portState);
        }

        /// <summary>
        /// On disconnect both forms are disabled; on connect only the device control form is
        /// updated, and the parametrization form is left to the operating-mode overload.
        /// </summary>
        public void ChangeUserInterfaceState(bool connected)
        {
            DeviceControlForm.ChangeUserInterfaceState(connected);
            if (!connected)
                ParametrizationForm.ChangeUserInterfaceState(false);
        }

        public void ShowEventsPanel()
        {
            // Showing docks the events form at the bottom; hiding switches it to auto-hide, so it
            // stays as a tab instead of closing.
            EventForm.DockState = DockState.DockBottom;
        }

        public void HideEventsPanel()
        {
            EventForm.DockState = DockState.DockBottomAutoHide;
        }

        public void ShowDeviceControlPanel()
        {
            // Same pattern as the events panel, but on the left edge.
            DeviceControlForm.DockState = DockState.DockLeft;
        }

        public void HideDeviceControlPanel()
        {
            DeviceControlForm.DockState = DockState.DockLeftAutoHide;
        }

        public void ResetControls()
        {
            DeviceControlForm.ResetControls();
        }

        /// <summary>
        /// clears all labels, items in comboboxes and visualizations
        /// </summary>
        public void CleanPort()
        {
            // Clears only the displayed data; IoddModel, SelectedVariant and DeviceImage are not
            // reset, so DeviceSelected keeps its value.
            DeviceControlForm.ClearLabels();

            DeviceControlForm.ClearComboboxes();
            // Removes the device and port picture from the device control form.
            DeviceControlForm.pictureBoxDevicePort1.Image = null;

            ParametrizationForm.ClearProcessDataControls();
            ParametrizationForm.ClearProcessDataStreams(true);

            EventForm.ClearEvents();
        }
    }
}
