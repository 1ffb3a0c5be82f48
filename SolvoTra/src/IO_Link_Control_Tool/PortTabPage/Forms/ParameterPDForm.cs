/*
 * Docked window for one IO-Link port that shows the device's parameters and its cyclic process
 * data in and out. It turns ISDU answers from the communication side into updates of the IODD
 * model and of the views. Pending parameter reads and writes are kept in a first-in, first-out
 * list, and IsduAnswerReceived pairs each finished answer with the oldest entry, then refreshes
 * and removes it. Many public methods can run off the UI thread, so view changes go through
 * BeginInvoke or an InvokeRequired check. Changes of the port's operating mode pick the process
 * data layout and switch the controls between online and offline. The form reaches the port's IODD
 * model, ISDU handler and log through the PortTabPage given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using BrightIdeasSoftware;
using IO_Link_Control_Tool.Classes;
using SolvoTra.IOLink.IODD.Helper;
using SolvoTra.IOLink.IODD.Models;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.SerialInterfaceWrapper;
using IO_Link_Control_Tool.PortTabPage.Classes;
using WeifenLuo.WinFormsUI.Docking;
using Utility = IO_Link_Control_Tool.Classes.Utility;

namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    public partial class ParameterPDForm : DockContent
    {
        #region fields
        /// <summary>
        /// Owning port page; it supplies the IODD model, the ISDU handler, the action log and the
        /// port number used throughout.
        /// </summary>
        private PortTabPage _portTabPage;
        private bool needUpdate;
        /// <summary>
        /// While true, every ISDU answer that reaches the end of IsduAnswerReceived also calls
        /// OfflineParameterWritten. StopProgress and ParametrizationFinished reset it to false.
        /// </summary>
        private bool _isOfflineParametrisation;
        public DataStorageState DataStorageValidity { get; set; }

        /// <summary>
        /// Only shows the progress bar. BeginInvoke lets the communication thread call this without
        /// touching the control from the wrong thread.
        /// </summary>
        public void StartProgressAnimation()
        {           
            treeListViewParameters.BeginInvoke(new System.Action(() =>
            {
                progressBarDSDownload.Visible = true;
            }));
        }

        /// <summary>
        /// Drops every queued read/write and inconsistent-set entry before hiding the bar. Answers
        /// that arrive later then find an empty queue and refresh nothing.
        /// </summary>
        public void StopProgressAnimation()
        {
            _parametersReadWrite.Clear();
            _inconsistentParamSet.Clear();
            
            treeListViewParameters.BeginInvoke(new System.Action(() =>
            {
                progressBarDSDownload.Visible = false;
            }));
        }

        /// <summary>
        /// Pops the head of the pending queue once its answer has been applied to the model. It
        /// does nothing on an empty queue, and any exception from RefreshParameter is swallowed so
        /// the answer handling goes on.
        /// </summary>
        public void IsduSucceeded()
        {
            try
            {
                if (_parametersReadWrite.Count > 0)
                {
                    RefreshParameter(_parametersReadWrite[0]);
                    _parametersReadWrite.RemoveAt(0);
                }
            }
            catch { }
        }

        public void ErrorReceived(byte errorCode, byte additionalCode)
        {
            string errorMessage = "General error";
            // The "General error" default is overwritten at once by the text from GetErrorMessage.
            errorMessage = GetErrorMessage(errorCode, additionalCode);

            // Detection of an inconsistent parameter set depends on the exact error text returned
            // above.
            if (errorMessage.Equals("Inconsistent parameter set"))
                SetInconsistentParameterSet();
        
            // The failed request is the queue head. It is refreshed, given the error text if it is
            // a model object, and then removed. Entries of other types are only refreshed and
            // removed.
            if (_parametersReadWrite.Count > 0)
            {
                RefreshParameter(_parametersReadWrite[0]);
                if (_parametersReadWrite[0] is AbstractModelBase_t)
                    ((AbstractModelBase_t)_parametersReadWrite[0]).ErrorMessage = errorMessage;
                _parametersReadWrite.RemoveAt(0);
            }
        }

        /// <summary>
        /// Can be called from the communication thread. It also ends offline parametrisation, so
        /// later answers no longer call OfflineParameterWritten.
        /// </summary>
        public void StopProgress()
        {
            // Off the UI thread the hide is posted to the control's thread. The flag below is
            // cleared on the calling thread either way.
            if (InvokeRequired)
            {
                treeListViewParameters.BeginInvoke(new System.Action(() =>
                {
                    progressBarDSDownload.Visible = false;
                }));
            }
            else
            {
                progressBarDSDownload.Visible = false;
            }
            _isOfflineParametrisation = false;
        }

        private const string DefaultSearchText = "Search in parameters";
        private const string SioHighStateText = "HIGH (1)";
        private const string SioLowStateText = "LOW (0)";
        #endregion

        #region properties
        private bool _showToolTips;
        private bool _waitForDS;
        /// <summary>
        /// Models edited while offline.
        /// </summary>
        private List<AbstractModelBase_t> _offlineChangedObjects;
        /// <summary>
        /// Objects waiting for an ISDU answer, oldest first. Index 0 is always the one the next
        /// finished answer belongs to.
        /// </summary>
        private List<object> _parametersReadWrite;
        /// <summary>
        /// Cleared together with the pending queue in StopProgressAnimation.
        /// </summary>
        private List<object> _inconsistentParamSet;
        public byte[] DataStorageContent = null;
        private ProcessDataStream_t _processDataInStream;
        private ProcessDataStream_t _processDataOutStream;
        private List<ProcessDataModel_t> _processDataInModels;
        private List<ProcessDataModel_t> _processDataOutModels;
        /// <summary>
        /// Collects direct parameter overlay reads and writes that need several ISDU answers, and
        /// exposes ObjectQueue, Finished and the assembled data.
        /// </summary>
        private DirectParameterOverlayHandler _dpoHandler;
        /// <summary>
        /// When set, ParametrizationFinished rebuilds the menu structure once, then clears the
        /// flag.
        /// </summary>
        private bool _rebuildMenuStructure;
        public DirectParameterOverlayHandler DpoHandler { get { return _dpoHandler; } }
        public bool IsOfflineParametrisation { get { return _isOfflineParametrisation; } set { _isOfflineParametrisation = value; } }
        public ProcessDataStream_t ProcessDataInStream { get { return _processDataInStream; } }
        public ProcessDataStream_t ProcessDataOutStream { get { return _processDataOutStream; } }
        public List<ProcessDataModel_t> ProcessDataInModels { get { return _processDataInModels; } }
        public List<ProcessDataModel_t> ProcessDataOutModels { get { return _processDataOutModels; } } 
        #endregion

        #region controls
        private System.ComponentModel.IContainer components;
        public GroupBox groupBoxParametersP1;
        public TableLayoutPanel tableLayoutPanel2;
        public TableLayoutPanel tableLayoutPanelParamsP1;
        public GroupBox groupBoxProcessDataP1;
        public TableLayoutPanel panelPD1main;
        public Label label191;
        public RadioButton radioButtonPDOutLowP1;
        public RadioButton radioButtonPDOutHighP1;
        public TableLayoutPanel tableLayoutPanel94;
        public Panel panel27;
        public Label label30;
        public Label labelPDInValidP1;
        public Label label211;
        public TreeListView objectListViewPDin;
        public OLVColumn olvColumnPDinName;
        public OLVColumn olvColumnPDinRawValue;
        public OLVColumn olvColumnPDinFormatted;
        public OLVColumn olvColumnPDinUnit;
        public TableLayoutPanel tlpProcessDataOut;
        public TreeListView objectListViewPDout;
        public OLVColumn olvColumnPDoutName;
        public OLVColumn olvColumnPDoutRawValue;
        public OLVColumn olvColumnPDoutFormatted;
        public OLVColumn olvColumnPDoutUnit;
        public Panel panel19;
        public Button buttonPDOutValidP1;
        public Button buttonPDOutInValidP1;
        public Label label43;
        public Label label187;
        public RichTextBox richTextBoxParametersStatusP1;
        private ImageList imageList;
        public Label lblPDinDI;
        private TableLayoutPanel tlpINOUT;
        private Panel panel4;
        public TreeListView treeListViewParameters;
        public OLVColumn olvColumnName;
        public OLVColumn olvColumnIndex;
        public OLVColumn olvColumnSubindex;
        public OLVColumn olvColumnRights;
        public OLVColumn olvColumnType;
        public OLVColumn olvColumnRawValue;
        public OLVColumn olvColumnFormattedValue;
        public OLVColumn olvColumnUnit;
        private ToolStrip toolStripMenu;
        private ToolStripTextBox toolStripTextBoxSearch;
        private OLVColumn olvColumnDSValue;
        private ImageList imageListAccessRights;
        private ImageList imageListWatch;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStripButton buttonDSUploadP1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripProgressBar progressBarDSDownload;
        private ImageList imageListParam;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem parameterSettingsToolStripMenuItem;
        public ToolStripMenuItem showMenuStructureToolStripMenuItem;
        public ToolStripMenuItem listAllParameterToolStripMenuItem;
        private ToolStripMenuItem dataStorageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem tsmiShowToolTip;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem cloneDeviceStateToolStripMenuItem;
        private ToolStripMenuItem showDSValuesToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem showRawValuesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem parametrisationToolStripMenuItem;
        private ToolStripMenuItem onTheFlyToolStripMenuItem;
        public ToolStripButton buttonReadParameter;
        private ToolStripSeparator toolStripSeparator17;
        public ToolStripButton buttonParameterWriteP1;
        public ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator18;
        public ToolStripButton btnReadAll;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panelCustomISDUP1;
        public Button btnCustomRead;
        public Button btnCustomWrite;
        private TextBox textBoxParameterCustomDataP1;
        private TextBox textBoxParameterCustomSubIndexP1;
        private TextBox textBoxParameterCustomIndexP1;
        private Label label46;
        private Label label47;
        private Label label48;
        private TableLayoutPanel tlpCustom;
        private GroupBox groupBox1;
        private ToolStripMenuItem toolStripMenuItemShowCustomIsdu;
        private Panel panel1;
        private ToolStripMenuItem clearDSToolStripMenuItem;
        private SplitContainer splitContainerMain;
        private TabControl tabControlProcessDataLayout;
        private TabPage tabPagePdInOut;
        private TabPage tabPageDigitalInput;
        private TabPage tabPageDigitalOutput;
        private TableLayoutPanel tableLayoutPanel1;
        private Button buttonPlotProcessData;
        private Button buttonPDLoobackOFF;
        private Button buttonPDLoopbackON;
        private Panel panel2;
        private Label label1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem bLOBTransferToolStripMenuItem;
        private TabPage tabPageIQDigitalInput;
        private TableLayoutPanel tableLayoutPanel4;
        public Label lblIQinDI;
        private TabPage tabPageIQDigitalOutput;
        public Label label3;
        public RadioButton radioButtonIqLow;
        public RadioButton radioButtonIqHigh;
        #endregion

        #region constructor
        public ParameterPDForm(PortTabPage portTabPage)
        {
            InitializeComponent();
           
            InitializeParameterListview();
            InitializeProcessDataInListView();
            InitializeProcessDataOutListView();

            _portTabPage = portTabPage;
            // The overlay handler gets the same port page, so it works against the same IODD
            // model.
            _dpoHandler = new DirectParameterOverlayHandler(portTabPage);
            _showToolTips = true;
            // These two stream objects are kept for the form's lifetime. ResetProcessDataOut
            // refills the out stream's bytes, and InitializeProcessData puts them first in each
            // view's root list.
            _processDataInStream = new ProcessDataStream_t(StreamType.ProcessDataIn);
            _processDataOutStream = new ProcessDataStream_t(StreamType.ProcessDataOut);
            _offlineChangedObjects = new List<AbstractModelBase_t>();
            _parametersReadWrite = new List<object>();
            _inconsistentParamSet = new List<object>();
            // Until InitializeProcessData runs, each view shows only its stream root, with no IODD
            // models below it.
            objectListViewPDin.Roots = new List<ProcessDataStream_t>() { _processDataInStream };
            objectListViewPDout.Roots = new List<ProcessDataStream_t>() { _processDataOutStream };
        } 
        #endregion
             
        public void SetEmcTestMode(bool set)
        {
            // Row 1 of the process data out table holds the loopback buttons. A height of 0 hides
            // the row and 30 shows it.
            tlpProcessDataOut.RowStyles[1].Height = set == true ? 30 : 0;
            buttonPDLoopbackON.Visible = set;
            buttonPDLoobackOFF.Visible = set;
        }

        /// <summary>
        /// Restores the device's default output data in the model, copies it into the out stream
        /// and resets the stream. The view is rebuilt even when no device is selected.
        /// </summary>
        public void ResetProcessDataOut()
        {
            if (_portTabPage.DeviceSelected)
            {
                _portTabPage.IoddModel.ResetProcessDataOut();
                var data = _portTabPage.IoddModel.GetProcessDataOut();
                _processDataOutStream.Stream = data;
                _processDataOutStream.ResetStream();
            }

            // The label is used only as a handle to reach the UI thread; the rebuild targets the
            // out view.
            labelPDInValidP1.BeginInvoke( new Action(() =>
                {
                    objectListViewPDout.BuildList();
                }));
        }

        /// <summary>
        /// Queues a read at subindex 0 for every conditional variable of the IODD and starts them
        /// in one batch. Their answers come back through the E_CONDITION branch of
        /// IsduAnswerReceived.
        /// </summary>
        public void ReadConditionalParameters()
        {
            if (_portTabPage.DeviceSelected)
            {
                var variables = _portTabPage.IoddModel.ConditionalVariables();
                foreach (var variable in variables)
                {
                    _portTabPage.IsduHandler.AddRequest(new MainWindow.ISDUReq_t((UInt16)variable.Index, 0, null, MainWindow.ISDUDirection_t.E_READ, MainWindow.ISDUReqType_t.E_CONDITION));
                }
                // IssueRequests runs once after all reads are queued. Nothing is sent when there
                // are no conditional variables or no device is selected.
                _portTabPage.IsduHandler.IssueRequests();              
            }
        }

        #region Isdu Services
        /// <summary>
        /// Entry point for each finished ISDU request. It records read data on the request, logs
        /// the request, then dispatches by type in a fixed order: empty successful reads, condition
        /// reads, custom requests, system commands, and finally ordinary and overlay reads and
        /// writes.
        /// </summary>
        public void IsduAnswerReceived(MainWindow.ISDUReq_t isduRequest, IOL_enumerations.E_PARAM_REQUEST_STATE e_isduanswer, byte[] data, byte errorCode, byte additionalCode)
        {                       
            // Read data is stored on the request before logging, so the log entry can include it.
            if (isduRequest.direction == MainWindow.ISDUDirection_t.E_READ)
                isduRequest.data = data;
            // Only failed requests are logged with a decoded error text.
            if (e_isduanswer == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR)             
                _portTabPage.LogActionForm.LogAction(isduRequest, e_isduanswer, GetErrorMessage(errorCode, additionalCode));
            else
                _portTabPage.LogActionForm.LogAction(isduRequest, e_isduanswer);
          
            // Checked before the early returns, so the inconsistent-set handling runs for every
            // request type.
            if (this.IsEndOfBlockParametrization(isduRequest, e_isduanswer))           
                 SetInconsistentParameterSet();         

            // A successful read that returns no bytes and no error code stops here. The head entry
            // is refreshed and removed, the IODD model is not touched, and OfflineParameterWritten
            // is not called. This return also keeps the overlay branch from reading data[0] of an
            // empty array in this case.
            if (isduRequest.direction == MainWindow.ISDUDirection_t.E_READ && e_isduanswer == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS && (data == null || data.Length == 0) && errorCode == 0)
            { IsduSucceeded(); return; }
         
            // Condition reads only feed values into the model so conditions can be evaluated.
            // Failures are ignored, the pending queue is left alone, and nothing further runs.
            if (isduRequest.reqtype == MainWindow.ISDUReqType_t.E_CONDITION)
            {               
                try
                {
                    // The positive answer is stored with zero error codes.
                    if (e_isduanswer == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS)                        
                        _portTabPage.IoddModel.SetIsduAnswer(isduRequest.index, isduRequest.subindex, IsduResponse.ReadPositive, data, 0, 0);                   
                }
                catch { }
                return;
            }

            // Custom requests only print their answer into the status box.
            if (isduRequest.reqtype == MainWindow.ISDUReqType_t.E_CUSTOM_REQUEST)
            {
                CustomIsduAnswerReceived(isduRequest, e_isduanswer, data, errorCode, additionalCode);
                return;
            }

            // System command answers need nothing beyond the logging above.
            if (isduRequest.reqtype == MainWindow.ISDUReqType_t.E_SYSTEM_COMMAND)
            {
                return;
            }

            // An exception thrown anywhere in the success handling is shown in a message box. The
            // IsduSucceeded call is then skipped, so the queue head stays.
            if (e_isduanswer == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS)
                {
                try
                {
                    if (isduRequest.direction == MainWindow.ISDUDirection_t.E_READ)
                    {
                        if (isduRequest.reqtype == MainWindow.ISDUReqType_t.E_DPO)
                        {
                            // An overlay read brings one subindex per answer, and only the first
                            // byte of each answer is passed on. Until the handler reports
                            // Finished, the queue head stays, so a whole overlay counts as a
                            // single pending entry.
                            _dpoHandler.ReceiveReadSubindex(data[0]);                           
                            if (_dpoHandler.Finished)
                            {
                                // The assembled bytes are stored under the subindex of the first
                                // object in the overlay queue, not under the subindex of the last
                                // request.
                                _portTabPage.IoddModel.SetIsduAnswer(isduRequest.index, _dpoHandler.ObjectQueue[0].RecordItemModel.RecordItemRef.Subindex, IsduResponse.ReadPositive, _dpoHandler.GetData(), 0, 0);
                                IsduSucceeded();
                                // Acknowledge runs after ObjectQueue[0] has been read above.
                                _dpoHandler.Acknowledge();
                            }
                        }
                        else
                        {
                            try
                            {
                                _portTabPage.IoddModel.SetIsduAnswer(isduRequest.index, isduRequest.subindex, IsduResponse.ReadPositive, data, 0, 0);
                            }
                            catch { }
                            IsduSucceeded();
                        }
                    }
                    else if (isduRequest.direction == MainWindow.ISDUDirection_t.E_WRITE)
                    {
                        if(isduRequest.reqtype == MainWindow.ISDUReqType_t.E_DPO)
                        {
                            // Overlay writes count answers the same way as overlay reads. The
                            // model gets one WritePositive at the end, with no data.
                            _dpoHandler.ReceiveWriteSubindex();                        
                            if(_dpoHandler.Finished)
                            {
                                _portTabPage.IoddModel.SetIsduAnswer(isduRequest.index, _dpoHandler.ObjectQueue[0].RecordItemModel.RecordItemRef.Subindex, IsduResponse.WritePositive, null, 0, 0);
                                IsduSucceeded();
                                _dpoHandler.Acknowledge();
                            }
                        }                                                   
                        else
                        {
                            // If the model rejects the answer, the error is ignored and the queue
                            // head is still removed.
                            try { _portTabPage.IoddModel.SetIsduAnswer(isduRequest.index, isduRequest.subindex, IsduResponse.WritePositive, null, 0, 0); }
                            catch { }
                            IsduSucceeded();
                        }
                    }                                                   
                }
                catch (Exception e){ MessageBox.Show(e.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            else
            {
                // Negative answers are stored in the model with their codes. ErrorReceived then
                // tags and removes the queue head, just as on success.
                try
                {
                    if (isduRequest.direction == MainWindow.ISDUDirection_t.E_READ)
                        _portTabPage.IoddModel.SetIsduAnswer(isduRequest.index, isduRequest.subindex, IsduResponse.ReadNegative, data, errorCode, additionalCode);
                    else if (isduRequest.direction == MainWindow.ISDUDirection_t.E_WRITE)
                        _portTabPage.IoddModel.SetIsduAnswer(isduRequest.index, isduRequest.subindex, IsduResponse.WriteNegative, null, errorCode, additionalCode);
                }
                catch { }
                // A request with neither direction still runs ErrorReceived, so the queue stays in
                // step with the answers.
                ErrorReceived(errorCode, additionalCode);
            }

            // Runs after both success and failure, but not after the early returns above.
            if (IsOfflineParametrisation)
                OfflineParameterWritten();
        }

        public void ParametrizationFinished()
        {
            // The offline writes have all been answered: later answers must not drop offline
            // changes made since.
            _isOfflineParametrisation = false;
            // StopProgressAnimation also empties the pending queue, so answers that arrive later
            // cannot pop entries from a new batch.
            StopProgressAnimation();
            ChangeParametrisationViewState(true);
            if(_rebuildMenuStructure)
            {
                // The rebuild reuses the conditional-variable handler, with a dummy sender and
                // empty arguments.
                IoddModel_ConditionalVariableChanged(new object(), new EventArgs());
                _rebuildMenuStructure = false;
            }            
        }

        /// <summary>
        /// Prints the answer to a user-typed ISDU request. The text is appended on the UI thread
        /// because this method is called from the answer path.
        /// </summary>
        public void CustomIsduAnswerReceived(MainWindow.ISDUReq_t isduRequest, IOL_enumerations.E_PARAM_REQUEST_STATE e_isduanswer, byte[] data, byte errorCode, byte additionalCode)
        {
            richTextBoxParametersStatusP1.BeginInvoke(new Action(() =>
            {
                richTextBoxParametersStatusP1.AppendText("\n✓ Read ISDU service answer \n");

                // Any nonzero error code takes priority over the data. The codes are printed as
                // two-digit hex, so an error code of 128 prints as 0x80, followed by the decoded
                // description.
                if (errorCode > 0)
                {
                    richTextBoxParametersStatusP1.AppendText("     Error code: 0x" + errorCode.ToString("X2") + "\n");
                    richTextBoxParametersStatusP1.AppendText("     Additional code: 0x" + additionalCode.ToString("X2") + "\n");
                    richTextBoxParametersStatusP1.AppendText("     Error message: " + Utility.GetErrorDescription(errorCode, additionalCode) + "\n");
                }
                else if (isduRequest.direction == MainWindow.ISDUDirection_t.E_READ && e_isduanswer == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS)
                {
                    richTextBoxParametersStatusP1.AppendText("    Data:");
                    richTextBoxParametersStatusP1.AppendText("\n    Raw:  ");
                    richTextBoxParametersStatusP1.AppendText(" ( ");
                    if (data != null && data.Length > 0)
                    {
                        // Bytes are printed in lowercase hex without padding, so the bytes 5 and
                        // 171 print as "0x5 0xab".
                        for (int i = 0; i < data.Length; i++)
                        {
                            richTextBoxParametersStatusP1.AppendText("0x" + data[i].ToString("x") + " ");
                        }
                        richTextBoxParametersStatusP1.AppendText(" )");

                        // The same bytes are also shown decoded as UTF-8 text.
                        richTextBoxParametersStatusP1.AppendText("\n    String: " + Encoding.UTF8.GetString(data, 0, data.Length) + "\n\n");
                    }
                    else
                    {
                        // The closing bracket and "No data received" are appended with no space
                        // between them.
                        richTextBoxParametersStatusP1.AppendText(" )");
                        richTextBoxParametersStatusP1.AppendText("No data received");
                    }
                }
                else if (isduRequest.direction == MainWindow.ISDUDirection_t.E_WRITE && e_isduanswer == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS)
                {
                    richTextBoxParametersStatusP1.AppendText("Positive write request.\n");
                }
            }));
        }

        #endregion
    
        /// <summary>
        /// Updates the process data validity label only when the displayed text would change, which
        /// avoids posting a UI update for every cycle. For example, status Invalid with the label
        /// showing "valid" posts "invalid" in red, while a repeated Invalid posts nothing.
        /// </summary>
        public void UpdateProcessDataInvalidity(PortTabPage.ValidityStatus status)
        {
            var m = false;
            var foreColor = Color.Green;
            var message = "valid";
            // The local defaults are green "valid", which the Valid case uses.
            if (status == PortTabPage.ValidityStatus.Valid)
            {
                if (labelPDInValidP1.Text != "valid")
                    m = true;
            }
            else if (status == PortTabPage.ValidityStatus.Invalid)
            {
                if (labelPDInValidP1.Text != "invalid")
                {
                    m = true;
                    message = "invalid";
                    foreColor = Color.Red;
                }
            }
            else
            {
                if (labelPDInValidP1.Text != "-")
                {
                    m = true;
                    message = "-";
                    foreColor = Color.Black;
                }
            }

            // The plot object gets every status, even when the label is unchanged.
            if (_portTabPage.ProcessDataVisualizationObject != null)
                _portTabPage.ProcessDataVisualizationObject.Validity = status;

            // BeginInvoke needs a window handle, so before the form is shown only the plot object
            // is updated.
            if (m && this.IsHandleCreated)
                labelPDInValidP1.BeginInvoke(new Action(() =>
                {
                    labelPDInValidP1.Text = message;
                    labelPDInValidP1.ForeColor = foreColor;
                }));
        }

        /// <summary>
        /// Maps the port's operating mode onto the form's layout. Digital input and output modes
        /// show their own layout and go offline. Inactive and not-operate go offline and clear the
        /// process data values. Any other mode enables the controls and reads the conditional
        /// parameters.
        /// </summary>
        public void ChangeUserInterfaceState(IOL_enumerations.E_OPERATING_MODE portState)
        {
           
            // Each digital mode returns at once, so the process data streams and the progress bar
            // are left unchanged.
            if (portState == IOL_enumerations.E_OPERATING_MODE.DI)
            {
                SetDigitalInputLayout();
                SetOfflineMode();
                return;
            }
                   
            if (portState == IOL_enumerations.E_OPERATING_MODE.DO)
            {   
                SetDigitalOutputLayout();
                SetOfflineMode();
                return;
            }

            // Inactive and not-operate run identical steps.
            if(portState == IOL_enumerations.E_OPERATING_MODE.INACTIVE)
            { 
                SetOfflineMode();
                SetDefaultProcessDataLayout();
                // false: the IODD's process data rows stay for the next operate.
                ClearProcessDataStreams(false);
                StopProgressAnimation();
                ChangeUserInterfaceState(false);
                return;
            }

            if(portState == IOL_enumerations.E_OPERATING_MODE.IOLINK_NOTOPERATE )
            {
                SetOfflineMode();
                SetDefaultProcessDataLayout();
                // false: the IODD's process data rows stay for the next operate.
                ClearProcessDataStreams(false);
                StopProgressAnimation();
                ChangeUserInterfaceState(false);
                return;
            }

            // Pending requests are cleared before ReadConditionalParameters, so the new condition
            // reads are not dropped with the old ones.
            _portTabPage.IsduHandler.ClearRequests();
            SetDefaultProcessDataLayout();
            ChangeUserInterfaceState(true);
            ChangeParametrisationViewState(true);
            ReadConditionalParameters(); 
               
        }
              
        /// <summary>
        /// Resets the model's value states, then enables or disables every control that sends ISDU
        /// or process data requests, and finally switches between online and offline mode. The
        /// parameterless call disables them.
        /// </summary>
        public void ChangeUserInterfaceState(bool enabled = false)
        {
            // Runs on every switch, including enabling, so values from an earlier session do not
            // look current.
            if (_portTabPage.DeviceSelected)
                _portTabPage.IoddModel.ResetValueStates();

            bLOBTransferToolStripMenuItem.Enabled = enabled;
            buttonParameterWriteP1.Enabled = enabled;
            buttonPDOutInValidP1.Enabled = enabled;
            buttonPDOutValidP1.Enabled = enabled;
            buttonPDLoobackOFF.Enabled = enabled;
            buttonPDLoopbackON.Enabled = enabled;
            buttonDSUploadP1.Enabled = enabled;
            buttonReadParameter.Enabled = enabled;
            btnReadAll.Enabled = enabled;
            btnCustomRead.Enabled = enabled;
            btnCustomWrite.Enabled = enabled;

            if (enabled)
               SetOnlineMode();
            else
                SetOfflineMode();
        }

        /// <summary>
        /// Rebuilds the parameter tree on the UI thread, posting the rebuild when called from
        /// another thread. Exceptions, including a missing handle, are swallowed.
        /// </summary>
        public void RefreshParameters()
        {
            try
            {
                if (InvokeRequired)
                {
                    groupBoxParametersP1.BeginInvoke(new System.Action(() =>
                    {
                        treeListViewParameters.BuildList();
                    }));
                }
                else
                {
                    treeListViewParameters.BuildList();
                }
            }
            catch { }
        }

        /// <summary>
        /// Always posted with BeginInvoke, so it needs a created handle.
        /// </summary>
        public void RefreshProcessDataIn()
        {
            objectListViewPDin.BeginInvoke(new System.Action(() => { objectListViewPDin.BuildList(); }));
        }

        #region Device clone

        /// <summary>
        /// Rebuilds the "clone from" submenu with one entry per other port of the selected master.
        /// </summary>
        public void SetupClonablePorts()
        {
            cloneDeviceStateToolStripMenuItem.DropDownItems.Clear();
            // A master with a single port has no other port to clone from, so the menu is disabled
            // and left empty.
            if (MainWindow.SelectedMasterPortNumber == 1)
            {
                cloneDeviceStateToolStripMenuItem.Enabled = false;
                return;
            }
            cloneDeviceStateToolStripMenuItem.Enabled = true;

            // The loop index is 0-based and is compared with _portTabPage.Port, so this port is
            // left out. The label shows the 1-based number.
            for (int i = 0; i < MainWindow.SelectedMasterPortNumber; i++)
            {
                if (i == _portTabPage.Port) continue;
                var parameterToolStripMenuItemCloneFrom = new ToolStripMenuItem(string.Format("Port {0}", (i + 1).ToString()));

                parameterToolStripMenuItemCloneFrom.Click += (s, o) =>
                {
                  
                    // The source port is read back from the item text: "Port 3" splits on
                    // whitespace into "Port" and "3", giving index 2.
                    var sourcePort = Convert.ToInt32(((ToolStripMenuItem)s).Text.Split(null)[1]) - 1;
                    var res = _portTabPage.w_MainWindow.CloneFrom(_portTabPage.Port, sourcePort);
                    // A non-null result from CloneFrom is an error text and is shown to the user.
                    if (res != null)
                    {
                        MessageBox.Show(res, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                        
                    }
                };

                cloneDeviceStateToolStripMenuItem.DropDownItems.Add(parameterToolStripMenuItemCloneFrom);
            }
        }

        /// <summary>
        /// Loads another port's configuration as the selected device. The IODD model and variant
        /// are cloned so the two ports do not share model objects, and the value states are reset
        /// before the device is selected.
        /// </summary>
        public void SetDeviceClone(MainWindow.PortTabPageConfig_t portConfig)
        {
            MainWindow.IoddCatalog.SelectedIODD = SolvoTra.IOLink.IODD.Helper.Utility.Clone(portConfig.IoddModel);
            MainWindow.IoddCatalog.SelectedIODD.ResetValueStates();
            MainWindow.IoddCatalog.SelectedVariant = SolvoTra.IOLink.IODD.Helper.Utility.Clone(portConfig.DeviceVariant);
            MainWindow.IoddCatalog.DeviceSymbol= portConfig.DeviceSymbol;           
            // Runs last, after the catalog holds the cloned IODD, variant and symbol.
            _portTabPage.DeviceControlForm.SelectDevice(false);
        }
        
        #endregion
         
        #region Parameters
        /// <summary>
        /// Builds the root lists of both process data views. Each view lists its stream object
        /// first and then the models built from the IODD, and the counts of the two lists choose
        /// the layout.
        /// </summary>
        public void InitializeProcessData()
        {
            var processDataInStreamList = new List<object>();
            var processDataOutStreamList = new List<object>();
            processDataInStreamList.Add(_processDataInStream);
            processDataOutStreamList.Add(_processDataOutStream);
            if (_portTabPage.IoddModel != null)
            {
                //Cyclic streams
                ResetProcessDataOut();
                // ResetProcessDataOut runs before the models are built, so the out stream already
                // holds the default output bytes.
                _processDataInModels = _portTabPage.IoddModel.BuildProcessDataInModels();
                _processDataOutModels = _portTabPage.IoddModel.BuildProcessDataOutModels();
                // A new visualization object is created for the new input models.
                // UpdateProcessDataInvalidity later writes the validity into it.
                _portTabPage.ProcessDataVisualizationObject = new IO_Link_Control_Tool.Classes.ProcessDataVisualizationObject(_processDataInModels);

                foreach (var model in _processDataInModels)
                {
                    processDataInStreamList.Add(model);
                }
                foreach (var model in _processDataOutModels)
                {
                    processDataOutStreamList.Add(model);                    
                }
                // Every call with an IODD adds one more handler to ProcessDataConditionChanged.
                _portTabPage.IoddModel.ProcessDataConditionChanged += IoddModel_ProcessDataConditionChanged;
            }
            else
            {
                _processDataInModels = new List<ProcessDataModel_t>();
                _processDataOutModels = new List<ProcessDataModel_t>();
            }

            // The plot button is only ever enabled here, never disabled.
            if (_processDataInModels.Count > 0)
                buttonPlotProcessData.Enabled = true;

            objectListViewPDin.Roots = processDataInStreamList;
            // Both views get a ConditionFilter, so rows can be hidden depending on the model's
            // conditions.
            objectListViewPDin.ModelFilter = new ConditionFilter();
            objectListViewPDout.Roots = processDataOutStreamList;
            objectListViewPDout.ModelFilter = new ConditionFilter();
           
            // A count of 1 means the list holds only the stream root. Both views are shown when
            // both directions have models or when neither has any. For example, 4 in and 1 out
            // shows only the input grid, and 1 in and 3 out falls to the output grid.
            if ((processDataInStreamList.Count > 1 && processDataOutStreamList.Count > 1) || (processDataInStreamList.Count == 1 && processDataOutStreamList.Count == 1))
            {
                ShowProcessDataINOUT();
            }
            else if (processDataInStreamList.Count > 1)
            {
                ShowProcessDataINGrid(panelPD1main, objectListViewPDin);
            }
            else
            {
                ShowProcessDataOUTGrid();
            }
        }

        /// <summary>
        /// Chooses the parameter view from the "list all parameters" menu item of the port's
        /// ParametrizationForm: unchecked builds the menu structure, and checked shows the flat
        /// list of all parameters.
        /// </summary>
        public void InitializeParameters()
        {
            if (!_portTabPage.ParametrizationForm.listAllParameterToolStripMenuItem.Checked)
                InitializeMenuStructure();
            else
                ShowAllParameter();
        }

        #endregion
    }
}
