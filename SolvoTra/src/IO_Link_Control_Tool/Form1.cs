/*
 * Drives up to eight ports of a master connected over a serial port, keeping one state object, one
 * ISDU request queue and one tab page per port, all indexed by port number 0 to 7. Form1_Load
 * registers the library callbacks, builds that per-port state and sets up the window.
 * GetCompleteInfo asks the library for a device's identification in one call and shows it. If that
 * call fails, it falls back to GetDeviceInfoAlternative, which queues individual ISDU reads. Work
 * that touches controls is posted with BeginInvoke so it runs on the thread that owns the
 * controls, and _getCompleteInfoSemaphore makes callers of GetCompleteInfo wait for their turn.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using IODD_PARSER_V2;
using ObdaNia;
using CT_ClassLibrary;
using MasterPHYEvents_t = IO_Link_Control_Tool.MainWindow.MasterPHYEvents_t;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reflection;
using System.Drawing;

namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// List of ISDU queues (one for each port)
        /// </summary>
        private ISDUqueue_t[] _isduqueue = null;

        /// <summary>
        /// List of port states
        /// </summary>
        private List<PortState_t> _portStates = new List<PortState_t>();

        /// <summary>
        /// Control tab pages
        /// </summary>
        private TabPage[] _tabPages = null;

        /// <summary>
        /// Sensor Light Params Panel
        /// </summary>
        private Panel[] _LTParams = new Panel[8];
        /// <summary>
        /// One picture box per port. Each starts null and is built in Form1_Load from the image and
        /// size of the designer's pictureBoxLTDemo, with Zoom scaling.
        /// </summary>
        private PictureBox _pictureBoxLTDemoP1 = null;
        private PictureBox _pictureBoxLTDemoP2 = null;
        private PictureBox _pictureBoxLTDemoP3 = null;
        private PictureBox _pictureBoxLTDemoP4 = null;
        private PictureBox _pictureBoxLTDemoP5 = null;
        private PictureBox _pictureBoxLTDemoP6 = null;
        private PictureBox _pictureBoxLTDemoP7 = null;
        private PictureBox _pictureBoxLTDemoP8 = null;

        /// <summary>
        /// Process data visualisation objects, one slot per port. The slots are left null here and
        /// must be filled before they are used.
        /// </summary>
        private VisualizationObject[] _pdVisualisation = new VisualizationObject[8]; // visualization objects for PD

        /// <summary>
        /// Per-port identification numbers, indexed by port number like the other eight-element
        /// arrays.
        /// </summary>
        private uint[] deviceid = new uint[8];
        private uint[] vendorid = new uint[8];

        /// <summary>
        /// Every field that names a designer control is only valid after InitializeComponent has
        /// created the controls.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closing the main form ends the message loop, the same as closing the window.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The order matters here. The library callbacks are registered first. The per-port lists
        /// and arrays must be filled before any code indexes them by port. The tab pages are copied
        /// into _tabPages before the tab control is cleared, so they stay reachable afterwards.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //Set window title
            this.Text += " - " + string.Format("version {0}", System.Reflection.Assembly.GetEntryAssembly().GetName().Version);

            // initialize control tool
            ObdaNia.ObdaNia.Init(TelegramReceivedCallback, ConnectionLostCallback, StatusCallback, PDInCallback, ISDUReadAnswerCallback, EventReadCallback, ErrorCallback, MasterPHYNumberOfEventsCallback, MasterPHYEventReadCallback);

            // One device selector is created per port. GetDeviceInfoAlternative reads stored
            // variable values from it, and GetCompleteInfo checks it for DeviceSelected.
            deviceSelectorP1 = new IODD_PARSER_V2.FormDeviceSelector();
            deviceSelectorP2 = new IODD_PARSER_V2.FormDeviceSelector();
            deviceSelectorP3 = new IODD_PARSER_V2.FormDeviceSelector();
            deviceSelectorP4 = new IODD_PARSER_V2.FormDeviceSelector();
            deviceSelectorP5 = new IODD_PARSER_V2.FormDeviceSelector();
            deviceSelectorP6 = new IODD_PARSER_V2.FormDeviceSelector();
            deviceSelectorP7 = new IODD_PARSER_V2.FormDeviceSelector();
            deviceSelectorP8 = new IODD_PARSER_V2.FormDeviceSelector();

            // get serial ports on startup
            GetSerialPorts();

            //initial configuration
            ResetControls();
            // Adds eight PortState_t entries, so _portStates[port] is valid for ports 0 to 7.
            for (int i = 0; i < 8; i++)
            {
                _portStates.Add(new PortState_t());
            }

            // Hiding groupBox1 and setting row 0 to height 0 together collapse that row of the
            // layout.
            groupBox1.Visible = false;
            tableLayoutPanel2.RowStyles[0].Height = 0;

            _tabPages = new TabPage[8];
            _isduqueue = new ISDUqueue_t[8];
            // Sets the defaults for each port. SIO input is enabled but off, the light demo is
            // unselected with ADC offset 0 and bulb disabled, and the wake-up value is 26. Each
            // port also gets an ISDU queue built with its own port number and the RequestISDU
            // method.
            for (int i = 0; i < 8; i++)
            {
                _tabPages[i] = tabControl.TabPages[i];

                _pdInSIOEnabled[i] = true;
                _pdInSIOOn[i] = false;
                _LTSelected[i] = false;
                _LTADCOffset[i] = 0;
                _LTBulbEnabled[i] = false;
                _wakeUpPort[i] = 26;
                _pdCollection[i] = 0;
                _isduqueue[i] = new ISDUqueue_t((ushort)i, RequestISDU);
            }
            _LTParams[0] = panelLTParamsP1;
            _LTParams[1] = panelLTParamsP2;
            _LTParams[2] = panelLTParamsP3;
            _LTParams[3] = panelLTParamsP4;
            _LTParams[4] = panelLTParamsP5;
            _LTParams[5] = panelLTParamsP6;
            _LTParams[6] = panelLTParamsP7;
            _LTParams[7] = panelLTParamsP8;

            // Removes every tab from the control. The pages survive only through the references
            // saved in _tabPages above.
            tabControl.TabPages.Clear();

            _pictureBoxLTDemoP1 = new PictureBox();
            _pictureBoxLTDemoP1.Image = pictureBoxLTDemo.Image;
            _pictureBoxLTDemoP1.Size = pictureBoxLTDemo.Size;
            _pictureBoxLTDemoP1.SizeMode = PictureBoxSizeMode.Zoom;

            _pictureBoxLTDemoP2 = new PictureBox();
            _pictureBoxLTDemoP2.Image = pictureBoxLTDemo.Image;
            _pictureBoxLTDemoP2.Size = pictureBoxLTDemo.Size;
            _pictureBoxLTDemoP2.SizeMode = PictureBoxSizeMode.Zoom;

            _pictureBoxLTDemoP3 = new PictureBox();
            _pictureBoxLTDemoP3.Image = pictureBoxLTDemo.Image;
            _pictureBoxLTDemoP3.Size = pictureBoxLTDemo.Size;
            _pictureBoxLTDemoP3.SizeMode = PictureBoxSizeMode.Zoom;

            _pictureBoxLTDemoP4 = new PictureBox();
            _pictureBoxLTDemoP4.Image = pictureBoxLTDemo.Image;
            _pictureBoxLTDemoP4.Size = pictureBoxLTDemo.Size;
            _pictureBoxLTDemoP4.SizeMode = PictureBoxSizeMode.Zoom;

            _pictureBoxLTDemoP5 = new PictureBox();
            _pictureBoxLTDemoP5.Image = pictureBoxLTDemo.Image;
            _pictureBoxLTDemoP5.Size = pictureBoxLTDemo.Size;
            _pictureBoxLTDemoP5.SizeMode = PictureBoxSizeMode.Zoom;

            _pictureBoxLTDemoP6 = new PictureBox();
            _pictureBoxLTDemoP6.Image = pictureBoxLTDemo.Image;
            _pictureBoxLTDemoP6.Size = pictureBoxLTDemo.Size;
            _pictureBoxLTDemoP6.SizeMode = PictureBoxSizeMode.Zoom;

            _pictureBoxLTDemoP7 = new PictureBox();
            _pictureBoxLTDemoP7.Image = pictureBoxLTDemo.Image;
            _pictureBoxLTDemoP7.Size = pictureBoxLTDemo.Size;
            _pictureBoxLTDemoP7.SizeMode = PictureBoxSizeMode.Zoom;

            _pictureBoxLTDemoP8 = new PictureBox();
            _pictureBoxLTDemoP8.Image = pictureBoxLTDemo.Image;
            _pictureBoxLTDemoP8.Size = pictureBoxLTDemo.Size;
            _pictureBoxLTDemoP8.SizeMode = PictureBoxSizeMode.Zoom;

            // Starts the light-demo task on its own thread as soon as the form loads, before any
            // master is selected.
            _LTDemoThread = new Thread(timerLTDemoTask);
            _LTDemoThread.Start();

            // The PHY event list is created before select8PMaster runs.
            _masterPHYEvents = new List<MasterPHYEvents_t>();

            // Selects the eight-port master layout. The two remove-master menu items then start
            // disabled.
            select8PMaster();
            removeMasterToolStripMenuItem.Enabled = false;
            removeMasterToolStripMenuItem1.Enabled = false;
        }

        /// <summary>
        /// Get device info
        /// </summary>
        /// <param name="port">Master port number</param>
        /// <param name="readInfo">Should device parameters be updated?</param>
        private void GetDeviceInfoAlternative(ushort port, bool readInfo = true)
        {
            // Marks the port's info as read before any request is queued, whichever branch
            // follows.
            _portStates[port].inforead = true;

            // Only a full identification read shows the "reading device info" message. Each port
            // writes to its own status box, posted to the UI thread.
            if (readInfo)
            {
                if (port == 0)
                    richTextBoxParametersStatusP1.BeginInvoke((Action)(() => { richTextBoxParametersStatusP1.Clear(); richTextBoxParametersStatusP1.AppendText("Device connected, reading device info...\n"); }));
                else if (port == 1)
                    richTextBoxParametersStatusP2.BeginInvoke((Action)(() => { richTextBoxParametersStatusP2.Clear(); richTextBoxParametersStatusP2.AppendText("Device connected, reading device info...\n"); }));
                else if (port == 2)
                    richTextBoxParametersStatusP3.BeginInvoke((Action)(() => { richTextBoxParametersStatusP3.Clear(); richTextBoxParametersStatusP3.AppendText("Device connected, reading device info...\n"); }));
                else if (port == 3)
                    richTextBoxParametersStatusP4.BeginInvoke((Action)(() => { richTextBoxParametersStatusP4.Clear(); richTextBoxParametersStatusP4.AppendText("Device connected, reading device info...\n"); }));
                else if (port == 4)
                    richTextBoxParametersStatusP5.BeginInvoke((Action)(() => { richTextBoxParametersStatusP5.Clear(); richTextBoxParametersStatusP5.AppendText("Device connected, reading device info...\n"); }));
                else if (port == 5)
                    richTextBoxParametersStatusP6.BeginInvoke((Action)(() => { richTextBoxParametersStatusP6.Clear(); richTextBoxParametersStatusP6.AppendText("Device connected, reading device info...\n"); }));
                else if (port == 6)
                    richTextBoxParametersStatusP7.BeginInvoke((Action)(() => { richTextBoxParametersStatusP7.Clear(); richTextBoxParametersStatusP7.AppendText("Device connected, reading device info...\n"); }));
                else if (port == 7)
                    richTextBoxParametersStatusP8.BeginInvoke((Action)(() => { richTextBoxParametersStatusP8.Clear(); richTextBoxParametersStatusP8.AppendText("Device connected, reading device info...\n"); }));
            }

            // Drops any queued requests and resets the ongoing flag, so the new requests below
            // start from an empty queue.
            _isduqueue[port].isdureqs.Clear();
            _isduqueue[port].ongoing = false; //deleted send and reseting ongoing

            // read Direct Parameters 1
            if (readInfo)
            {
                // Queues ten read requests, each tagged with its own ISDUReqType_t value.
                // SendRequest then starts sending the queue.
                _isduqueue[port].ISDURequest(0x00, 0x07, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_GETINFOVID1);
                _isduqueue[port].ISDURequest(0x00, 0x08, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_GETINFOVID2);
                _isduqueue[port].ISDURequest(0x00, 0x09, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_GETINFODID1);
                _isduqueue[port].ISDURequest(0x00, 0x0a, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_GETINFODID2);
                _isduqueue[port].ISDURequest(0x00, 0x0b, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_GETINFODID3);
                _isduqueue[port].ISDURequest(0x15, 0x00, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_GETINFOSN);
                _isduqueue[port].ISDURequest(0x00, 0x01, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_GETINFOCT);
                _isduqueue[port].ISDURequest(0x13, 0x00, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_GETINFOPID);
                _isduqueue[port].ISDURequest(0x10, 0x00, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_GETINFOVN);
                _isduqueue[port].ISDURequest(0x12, 0x00, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_GETINFOPN);
                _isduqueue[port].SendRequest();
            }
            else
            {
                // When the light demo is selected, the port's parameters are rewritten instead of
                // reading identification.
                if (_LTSelected[port])
                {
                    // If the bulb is enabled, the light state is first updated with a single zero
                    // byte.
                    if (_LTBulbEnabled[port])
                    {
                        byte[] data = new byte[] { 0 };
                        actualizeLTLightState(port, data);
                    }
                    _isduqueue[port].ISDURequest(0x20, 0x00, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_ERRORSTATE); //ALWAYS FIRST PARAMETER TO READ
                    // The ADC offset is written as one byte taken from _LTADCOffset for this port.
                    byte[] data2 = new byte[] { _LTADCOffset[port] };
                    _isduqueue[port].ISDURequest(0x41, 0x00, data2, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_ADCOFFSET); //ADC position must be before QL
                    try
                    {
                        // value1 takes the stored value from the selector of this port, and the
                        // write guarded by value1 != null is queued only when a value is found.
                        byte[] value1 = null;
                        // Variable 65 is 0x41, the same index written just above. A stored value
                        // for it from this port's device selector is therefore written after the
                        // ADC offset write.
                        if (port == 0) value1 = deviceSelectorP1.GetRawVariableCurrentValue(65, 0, false);
                        else if (port == 1) value1 = deviceSelectorP2.GetRawVariableCurrentValue(65, 0, false);
                        if (port == 2) value1 = deviceSelectorP3.GetRawVariableCurrentValue(65, 0, false);
                        if (port == 3) value1 = deviceSelectorP4.GetRawVariableCurrentValue(65, 0, false);
                        if (port == 4) value1 = deviceSelectorP5.GetRawVariableCurrentValue(65, 0, false);
                        if (port == 5) value1 = deviceSelectorP6.GetRawVariableCurrentValue(65, 0, false);
                        if (port == 6) value1 = deviceSelectorP7.GetRawVariableCurrentValue(65, 0, false);
                        if (port == 7) value1 = deviceSelectorP8.GetRawVariableCurrentValue(65, 0, false);
                        if (value1 != null)
                        {
                            _isduqueue[port].ISDURequest(0x41, 0x00, value1, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                        }
                    }
                    catch { }
                    // Any exception in the selector lookup is swallowed by the empty catch.
                    // SendRequest therefore still sends the error-state read and the ADC offset
                    // write.
                    _isduqueue[port].SendRequest();
                }
                #region Set Controls
                // Picks this port's read and write parameter buttons, plus its on, off and upload
                // buttons.
                Button WP = null, RP = null, OFF = null, ON = null, DSUpload = null;
                if (port == 0)
                {
                    WP = buttonParameterWriteP1;
                    RP = buttonParameterReadP1;
                    OFF = buttonLTTurnOFFP1;
                    ON = buttonLTTurnONP1;
                    DSUpload = buttonDSUploadP1;
                }
                else if (port == 1)
                {
                    WP = buttonParameterWriteP2;
                    RP = buttonParameterReadP2;
                    OFF = buttonLTTurnOFFP2;
                    ON = buttonLTTurnONP2;
                    DSUpload = buttonDSUploadP2;
                }
                else if (port == 2)
                {
                    WP = buttonParameterWriteP3;
                    RP = buttonParameterReadP3;
                    OFF = buttonLTTurnOFFP3;
                    ON = buttonLTTurnONP3;
                    DSUpload = buttonDSUploadP3;
                }
                else if (port == 3)
                {
                    WP = buttonParameterWriteP4;
                    RP = buttonParameterReadP4;
                    OFF = buttonLTTurnOFFP4;
                    ON = buttonLTTurnONP4;
                    DSUpload = buttonDSUploadP4;
                }
                else if (port == 4)
                {
                    WP = buttonParameterWriteP5;
                    RP = buttonParameterReadP5;
                    OFF = buttonLTTurnOFFP5;
                    ON = buttonLTTurnONP5;
                    DSUpload = buttonDSUploadP5;
                }
                else if (port == 5)
                {
                    WP = buttonParameterWriteP6;
                    RP = buttonParameterReadP6;
                    OFF = buttonLTTurnOFFP6;
                    ON = buttonLTTurnONP6;
                    DSUpload = buttonDSUploadP6;
                }
                else if (port == 6)
                {
                    WP = buttonParameterWriteP7;
                    RP = buttonParameterReadP7;
                    OFF = buttonLTTurnOFFP7;
                    ON = buttonLTTurnONP7;
                    DSUpload = buttonDSUploadP7;
                }
                else if (port == 7)
                {
                    WP = buttonParameterWriteP8;
                    RP = buttonParameterReadP8;
                    OFF = buttonLTTurnOFFP8;
                    ON = buttonLTTurnONP8;
                    DSUpload = buttonDSUploadP8;
                }
                // After the parameter branch, reading is enabled and writing is disabled. The
                // change is posted through the write button so it runs on the UI thread.
                WP.BeginInvoke((Action)(() =>
                {
                    RP.Enabled = true;
                    WP.Enabled = false;
                }));
                #endregion
            }

            // Runs for both branches. Output process data is marked valid only when the port has a
            // non-zero PD out length.
            if (ObdaNia.ObdaNia.GetPDOutLength(port) > 0)
            {
                ObdaNia.ObdaNia.SetPDOutValid((ushort)port);
            }
        }

        /// <summary>
        /// Connection lost callback
        /// </summary>
        private void ConnectionLostCallback()
        {
            // Posted to the UI thread. The disconnect finishes before the modal message box is
            // shown.
            groupBoxConnectedDeviceStateP1.BeginInvoke((Action)(() => {
                disconnectFromMaster();
                MessageBox.Show("Connection lost.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }));
        }

        private void TelegramReceivedCallback()
        {
            // Toggles sc on every telegram, so the master status label alternates between light
            // green and the default colour. For example, the first telegram turns it green, the
            // second resets it and the third turns it green again.
            if (sc == false)
            {
                groupBoxConnectedDeviceStateP1.BeginInvoke((Action)(() => {
                    toolStripStatusLabelMasterStatus.BackColor = Color.LightGreen;
                }));
                sc = true;
            }
            else
            {
                groupBoxConnectedDeviceStateP1.BeginInvoke((Action)(() => {
                    toolStripStatusLabelMasterStatus.BackColor = Control.DefaultBackColor;
                }));
                sc = false;
            }
        }
        private void statusThreadFunction(ushort port, byte[] statusFlags)
        {
            Thread t1 = new Thread(() =>
            {
                PortState_t portState = _portStates[port];

            });
            t1.Start();
        }


        /// <summary>
        /// Get complete device info (identification, parametrization)
        /// </summary>
        /// <param name="port">Master port number</param>
        private void GetCompleteInfo(object port)
        {
            // Waits on the semaphore first and releases it at the end, so callers of this method
            // take turns.
            _getCompleteInfoSemaphore.WaitOne();
            ObdaNia.ObdaNia.CompleteDeviceInfo_t completeInfo = new ObdaNia.ObdaNia.CompleteDeviceInfo_t();
            // port arrives as object and is cast to ushort at each use. A boxed value of any other
            // type, such as an int, throws InvalidCastException at the first cast.
            if (ObdaNia.ObdaNia.GetCompleteInfo((ushort)port, ref completeInfo))
            {
                // Selects the identification labels for the port, including the two light-demo
                // labels, so one UI update below serves all eight ports.
                Label labelVendorID = null, labelDeviceID = null, labelProductID = null, labelSerialNumber = null, labelVendorName = null, labelProductName = null, labelCycleTime = null, labelLTSpeed = null, labelLTCycleTime = null;
                if ((ushort)port == 0)
                {
                    labelVendorID = labelDSVIDP1;
                    labelDeviceID = labelDSDIDP1;
                    labelProductID = labelDSPIDP1;
                    labelSerialNumber = labelDSSNP1;
                    labelVendorName = labelDSVNP1;
                    labelProductName = labelDSPNP1;
                    labelCycleTime = labelDSCTP1;
                    labelLTSpeed = labelLTPSP1;
                    labelLTCycleTime = labelLTCTP1;
                }
                else if ((ushort)port == 1)
                {
                    labelVendorID = labelDSVIDP2;
                    labelDeviceID = labelDSDIDP2;
                    labelProductID = labelDSPIDP2;
                    labelSerialNumber = labelDSSNP2;
                    labelVendorName = labelDSVNP2;
                    labelProductName = labelDSPNP2;
                    labelCycleTime = labelDSCTP2;
                    labelLTSpeed = labelLTPSP2;
                    labelLTCycleTime = labelLTCTP2;
                }
                else if ((ushort)port == 2)
                {
                    labelVendorID = labelDSVIDP3;
                    labelDeviceID = labelDSDIDP3;
                    labelProductID = labelDSPIDP3;
                    labelSerialNumber = labelDSSNP3;
                    labelVendorName = labelDSVNP3;
                    labelProductName = labelDSPNP3;
                    labelCycleTime = labelDSCTP3;
                    labelLTSpeed = labelLTPSP3;
                    labelLTCycleTime = labelLTCTP3;
                }
                else if ((ushort)port == 3)
                {
                    labelVendorID = labelDSVIDP4;
                    labelDeviceID = labelDSDIDP4;
                    labelProductID = labelDSPIDP4;
                    labelSerialNumber = labelDSSNP4;
                    labelVendorName = labelDSVNP4;
                    labelProductName = labelDSPNP4;
                    labelCycleTime = labelDSCTP4;
                    labelLTSpeed = labelLTPSP4;
                    labelLTCycleTime = labelLTCTP4;
                }
                else if ((ushort)port == 4)
                {
                    labelVendorID = labelDSVIDP5;
                    labelDeviceID = labelDSDIDP5;
                    labelProductID = labelDSPIDP5;
                    labelSerialNumber = labelDSSNP5;
                    labelVendorName = labelDSVNP5;
                    labelProductName = labelDSPNP5;
                    labelCycleTime = labelDSCTP5;
                    labelLTSpeed = labelLTPSP5;
                    labelLTCycleTime = labelLTCTP5;
                }
                else if ((ushort)port == 5)
                {
                    labelVendorID = labelDSVIDP6;
                    labelDeviceID = labelDSDIDP6;
                    labelProductID = labelDSPIDP6;
                    labelSerialNumber = labelDSSNP6;
                    labelVendorName = labelDSVNP6;
                    labelProductName = labelDSPNP6;
                    labelCycleTime = labelDSCTP6;
                    labelLTSpeed = labelLTPSP6;
                    labelLTCycleTime = labelLTCTP6;
                }
                else if ((ushort)port == 6)
                {
                    labelVendorID = labelDSVIDP7;
                    labelDeviceID = labelDSDIDP7;
                    labelProductID = labelDSPIDP7;
                    labelSerialNumber = labelDSSNP7;
                    labelVendorName = labelDSVNP7;
                    labelProductName = labelDSPNP7;
                    labelCycleTime = labelDSCTP7;
                    labelLTSpeed = labelLTPSP7;
                    labelLTCycleTime = labelLTCTP7;
                }
                else if ((ushort)port == 7)
                {
                    labelVendorID = labelDSVIDP8;
                    labelDeviceID = labelDSDIDP8;
                    labelProductID = labelDSPIDP8;
                    labelSerialNumber = labelDSSNP8;
                    labelVendorName = labelDSVNP8;
                    labelProductName = labelDSPNP8;
                    labelCycleTime = labelDSCTP8;
                    labelLTSpeed = labelLTPSP8;
                    labelLTCycleTime = labelLTCTP8;
                }
                // Posted through a shared group box only to reach the UI thread. The lambda writes
                // whichever port's labels were selected above.
                groupBoxConnectedDeviceStateP1.BeginInvoke((Action)(() =>
               {
                   // Formats the IDs as fixed-width hex. For example, vendor ID 42 becomes
                   // "0x002A", and device ID 42 becomes "0x00002A".
                   labelVendorID.Text = "0x" + completeInfo.vendorID.ToString("X4");
                   labelDeviceID.Text = "0x" + completeInfo.deviceID.ToString("X6");
                   labelProductID.Text = completeInfo.productID;
                   labelSerialNumber.Text = completeInfo.serialNumber;
                   labelVendorName.Text = completeInfo.vendorName;
                   labelProductName.Text = completeInfo.productName;
                   // The minimum cycle time is converted by Utility.CalculateCycleTime, and "us"
                   // is appended to the result.
                   labelCycleTime.Text = Classes.Utility.CalculateCycleTime(completeInfo.minCycleTime) + "us";
                   // Clears the light-demo speed and cycle-time labels, which are not filled from
                   // the complete info.
                   labelLTSpeed.Text = "";
                   labelLTCycleTime.Text = "";
               }));

                // Identification already came from the complete info, so only parameters are
                // refreshed here. With false, the light-demo writes are queued if selected, and
                // the button states are updated.
                GetDeviceInfoAlternative((ushort)port, false); // read device info or just parameters

                // True only when no device description is selected for this port. In that case the
                // process data layout comes from the device's own info.
                if (!(((ushort)port == 0 && deviceSelectorP1.DeviceSelected) ||
                    ((ushort)port == 1 && deviceSelectorP2.DeviceSelected) ||
                    ((ushort)port == 2 && deviceSelectorP3.DeviceSelected) ||
                    ((ushort)port == 3 && deviceSelectorP4.DeviceSelected) ||
                    ((ushort)port == 4 && deviceSelectorP5.DeviceSelected) ||
                    ((ushort)port == 5 && deviceSelectorP6.DeviceSelected) ||
                    ((ushort)port == 6 && deviceSelectorP7.DeviceSelected) ||
                    ((ushort)port == 7 && deviceSelectorP8.DeviceSelected)))
                {
                    // Computes the PD in and PD out lengths from the reported process data
                    // descriptors. SetCnfPar and the fixed-mode PD settings are then applied after
                    // those lengths.
                    ushort pdInLength = Classes.Utility.CalculateProcessDataLength(completeInfo.processDataIn);
                    ushort pdOutLength = Classes.Utility.CalculateProcessDataLength(completeInfo.processDataOut);
                    ObdaNia.ObdaNia.SetPDLength((ushort)port, pdInLength, pdOutLength);
                    ObdaNia.ObdaNia.SetCnfPar((ushort)port);
                    calcPDSettings((ushort)port, ObdaNia.ObdaNia.E_OPERATINGMODE_t.FIXEDMODE);
                }
            }
            else
            {
                // When the complete info call fails, every identification item is read separately
                // through the port's ISDU queue.
                GetDeviceInfoAlternative((ushort)port, true);
            }
            _getCompleteInfoSemaphore.Release();
        }

    }
}
