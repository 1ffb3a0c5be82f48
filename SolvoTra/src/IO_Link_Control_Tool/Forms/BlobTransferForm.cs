/*
 * Lets the user read a BLOB from, or write one to, the IO-Link device on one port, choosing the
 * BLOB Id from the single values of an IODD variable. Loading the form fills the Id list, and the
 * selected Id's sign sets the direction: a negative Id reads, any other Id writes the bytes of a
 * file picked by the user. Start puts the UI into a busy state and runs IssueReadBlob or
 * IssueWriteBlob on a task; each first checks for and optionally aborts an active transfer, then
 * calls BLOB.Read or BLOB.Write. Received or loaded bytes go into _blobData, are shown as 16-byte
 * hex rows and can be saved to a file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.SerialInterfaceWrapper;
using IO_Link_Control_Tool.Classes;

namespace IO_Link_Control_Tool.Forms
{
    public partial class BlobTransferForm : Form
    {
        #region Private fields

        /// <summary>
        /// IODD variable whose Integer_t single values supply the BLOB Ids; the constructor rejects
        /// null, so SetBlobIds can read it without a check.
        /// </summary>
        private Variable_t _blobIdVariable;
        /// <summary>
        /// Holds the Ids in the same order as the ComboBoxBlobIds items, so a combo index maps
        /// straight to an Id; both are cleared and filled together in SetBlobIds.
        /// </summary>
        private List<int> _blobIds = new List<int>();
        /// <summary>
        /// Stays -1 until an Id is selected, which IsReadDirection treats as the read direction.
        /// </summary>
        private int _selectedBlobId = -1;
        /// <summary>
        /// True from ChangeUIState(true) until ChangeUIState(false); ButtonClose_Click and the
        /// FormClosing handler check it to keep the form open during a transfer or save.
        /// </summary>
        private bool _working = false;
        /// <summary>
        /// Bytes received by a read or loaded from a file; the write path and the Save button both
        /// work from this array, and an empty or null array blocks both.
        /// </summary>
        private byte[] _blobData = null;
        private ushort _port = 0;
        /// <summary>
        /// Directory of the last saved file, opened in Explorer when the save notification balloon
        /// is clicked.
        /// </summary>
        private string _filePath = null;

        #endregion

        #region Constants

        /// <summary>
        /// Parameter indices read and written with subindex 0: the Id index is read to detect an
        /// active transfer, the other index receives the abort byte.
        /// </summary>
        private const ushort BLOB_ID_INDEX = 0x31;
        private const ushort BLOB_CH_INDEX = 0x32;

        #endregion

        #region Public properties

        public ushort Port
        {
            get
            {
                return _port;
            }
        }

        /// <summary>
        /// A negative Id selects reading; zero and positive Ids select writing. Example: Id -2
        /// reads, Id 2 writes.
        /// </summary>
        public bool IsReadDirection
        {
            get
            {
                return _selectedBlobId < 0;
            }
        }

        /// <summary>
        /// One list row of up to 16 bytes; the list column shows its Value text through the
        /// AspectGetter set in InitializeObjectListView.
        /// </summary>
        [Serializable]
        internal class DataObject_t
        {
            #region Private fields

            private byte[] _rawData;
            private string _value;

            #endregion

            #region Public properties

            public string Value
            {
                get
                {
                    return _value;
                }
            }

            #endregion

            #region Constructors

            /// <summary>
            /// The hex text is built once here, so the list view never reformats bytes when it
            /// draws a row.
            /// </summary>
            public DataObject_t(byte[] data)
            {
                this._rawData = data;
                this._value = ConvertToString(data);
            }

            #endregion

            #region Private methods

            /// <summary>
            /// Writes each byte as two upper-case hex digits with a 0x prefix, separated by single
            /// spaces with no trailing space. Example: {0x01, 0xAB} gives "0x01 0xAB"; an empty
            /// array gives an empty string.
            /// </summary>
            private string ConvertToString(byte[] data)
            {
                string value = string.Empty;

                for (int i = 0; i < data.Length; i++)
                {
                    if (i + 1 == data.Length)
                    {
                        value += string.Format("0x{0}", data[i].ToString("X2"));
                    }
                    else
                    {
                        value += string.Format("0x{0} ", data[i].ToString("X2"));
                    }
                }

                return value;
            }

            #endregion
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The null check runs before InitializeComponent, so no controls are created for an
        /// invalid variable.
        /// </summary>
        public BlobTransferForm(ushort port, Variable_t blobIdVariable)
        {
            if (blobIdVariable == null)
            {
                throw new ArgumentNullException("blobIdVariable");
            }

            InitializeComponent();

            this._port = port;
            this._blobIdVariable = blobIdVariable;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Shows the balloon with the Information icon for 2500 ms; the tray icon is visible from
        /// InitializeComponent onward.
        /// </summary>
        public void ShowNotification(string text, string balloonTitle = "")
        {
            this.notifyIcon.Icon = SystemIcons.Information;
            this.notifyIcon.BalloonTipText = text;

            // An empty title leaves the title from an earlier call in place instead of clearing
            // it.
            if (!String.IsNullOrEmpty(balloonTitle))
            {
                this.notifyIcon.BalloonTipTitle = balloonTitle;
            }

            this.notifyIcon.ShowBalloonTip(2500);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Rebuilds the Id list from scratch; if the datatype is not Integer_t both lists stay
        /// empty and no Id can be selected.
        /// </summary>
        private void SetBlobIds()
        {
            ComboBoxBlobIds.Items.Clear();
            _blobIds.Clear();

            /* Integer datatype, blobId number(s) */
            if (_blobIdVariable.Datatype is Integer_t)
            {
                var sv = ((Integer_t)_blobIdVariable.Datatype).SingleValues;

                foreach (var el in sv)
                {
                    /* Skip invalid BLOB ids */
                    if (el.Value != "0" && el.Value != "1" && el.Value != "-1")
                    {
                        // Values are compared as text above and only then converted, so "0", "1"
                        // and "-1" never reach the list.
                        _blobIds.Add((int)el.ToInt64());

                        if (el.NameIsDefined())
                        {
                            ComboBoxBlobIds.Items.Add(string.Format("{0} ({1})", el.Value, el.Name.Value));
                        }
                        else
                        {
                            ComboBoxBlobIds.Items.Add(el.Value);
                        }
                    }
                }
            }

            // Setting SelectedIndex raises SelectedIndexChanged, which sets _selectedBlobId and
            // the direction-dependent layout for the first Id.
            if (ComboBoxBlobIds.Items.Count > 0)
            {
                ComboBoxBlobIds.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Splits the bytes into 16-byte rows and adds them to the list on the UI thread, so it can
        /// be called from a worker task. A null array throws inside the try and ends with no rows
        /// and a length of 0, which the callers use to reset the length label.
        /// </summary>
        private void SetData(byte[] data)
        {
            var objects = new List<DataObject_t>();

            int dataLength = 0;

            try
            {
                // Example with 20 bytes: i = 0 gives a full 16-byte row, i = 16 gives a 4-byte
                // row. With exactly 32 bytes the second row goes through the else branch and is
                // still 16 bytes.
                for (int i = 0; i < data.Length; i += 16)
                {
                    if (i + 16 < data.Length)
                    {
                        byte[] tmp = new byte[16];
                        Array.Copy(data, i, tmp, 0, tmp.Length);
                        objects.Add(new DataObject_t(tmp));
                    }
                    else
                    {
                        byte[] tmp = new byte[data.Length - i];
                        Array.Copy(data, i, tmp, 0, tmp.Length);
                        objects.Add(new DataObject_t(tmp));
                    }
                }

                dataLength = data.Length;
            }
            catch
            {
                // A failure discards any rows already built, so the list never shows part of the
                // data.
                dataLength = 0;
                objects = new List<DataObject_t>();
            }

            // BeginInvoke on a control marshals the update to the thread that owns the form; it
            // does not wait, so the rows may appear after the caller returns.
            this.tableLayoutPanel1.BeginInvoke(new Action(() =>
            {
                this.ObjectListViewData.AddObjects(objects);
                this.LabelLength.Text = string.Format("Length: {0} byte", dataLength.ToString());
            }));
        }

        private void InitializeObjectListView()
        {
            // Called from Load after SetBlobIds; every object in the list is a DataObject_t, so
            // the cast holds.
            this.OlvColumnData.AspectGetter += (x) => { return ((DataObject_t)x).Value; };
        }

        /// <summary>
        /// Sets the busy flag and toggles the progress bar and all input buttons together; leaving
        /// busy always enables Start, whatever the selected direction.
        /// </summary>
        private void ChangeUIState(bool working)
        {
            // Worker tasks call this from the finally blocks, so their changes, including
            // _working, are posted to the UI thread instead of being made directly.
            if (this.InvokeRequired)
            {
                this.tableLayoutPanel1.BeginInvoke(new Action(() =>
                {
                    _working = working;
                    this.ProgressBar.Visible = working;
                    this.ButtonClose.Enabled = !working;
                    this.ButtonStart.Enabled = !working;
                    this.ComboBoxBlobIds.Enabled = !working;
                    this.ButtonSelectBlob.Enabled = !working;
                    this.ButtonSaveData.Enabled = !working;
                }));
            }
            else
            {
                _working = working;
                this.ProgressBar.Visible = working;
                this.ButtonClose.Enabled = !working;
                this.ButtonStart.Enabled = !working;
                this.ComboBoxBlobIds.Enabled = !working;
                this.ButtonSelectBlob.Enabled = !working;
                this.ButtonSaveData.Enabled = !working;
            }
        }

        /// <summary>
        /// Runs on a task started by ButtonStart_Click. It reads the Id parameter, offers to abort
        /// an active transfer, then reads the BLOB for _selectedBlobId into _blobData and shows it.
        /// Every exit path, including early returns and exceptions, reaches the finally that ends
        /// the busy state.
        /// </summary>
        private void IssueReadBlob()
        {
            try
            {
                /* Check if there is any blob transfer */
                SIW.E_SIW_RET ret = SIW.E_SIW_RET.OK;
                IOL_enumerations.E_PARAM_REQUEST_STATE state = IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR;
                ushort iolError = 0;
                byte[] blobIdBytes = null;
                short chValue;

                // The call result and the request state are checked separately: a non-OK result
                // goes to the outer else, while an OK result can still carry FINISHED_ERROR with a
                // device error code.
                if (SIW.E_SIW_RET.OK == (ret = SIW.Parameter_read(Port, BLOB_ID_INDEX, 0, out blobIdBytes, out state, out iolError)))
                {
                    if (state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR)
                    {
                        // The 16-bit error is split into high byte and low byte for the
                        // description lookup. Example: 0x8030 gives bytes 0x80 and 0x30.
                        MessageBox.Show(string.Format("Reading the BLOB Id parameter (index: {0}) failed with error: {1}.", BLOB_ID_INDEX, Utility.GetErrorDescription((byte)(iolError >> 8), (byte)iolError)), "Error");
                        return;
                    }
                    else if (blobIdBytes == null || blobIdBytes.Length != 2)
                    {
                        MessageBox.Show("Invalid BLOB Id data, it must be two octet.", "Error");
                        return;
                    }

                    // Builds a signed value from the two bytes, first byte high. Example: {0x00,
                    // 0x00} gives 0, meaning no active transfer; {0xFF, 0xFF} gives -1.
                    chValue = (short)((blobIdBytes[0] << 8) | blobIdBytes[1]);
                    bool error = false;
                    DialogResult dRet;

                    // Any non-zero value counts as an active transfer, and the user must choose
                    // Yes to abort it before a new transfer starts.
                    if (chValue != 0)
                    {
                        dRet = MessageBox.Show("There is an active BLOB transfer, do you want to terminate it?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dRet == DialogResult.Yes)
                        {
                            // The abort fails on a non-OK call result, a FINISHED_ERROR state or a
                            // TIMEOUT state; any of them stops the transfer below.
                            if (SIW.E_SIW_RET.OK != (ret = SIW.Parameter_write(Port, BLOB_CH_INDEX, 0, new byte[] { 0xF0 }, out state, out iolError)))
                            {
                                MessageBox.Show("Aborting the BLOB transfer failed. Error: " + ret.ToString(), "Error");
                                error = true;
                            }
                            else if (state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR)
                            {
                                MessageBox.Show("Aborting the BLOB transfer failed. Error: " + Utility.GetErrorDescription((byte)(iolError >> 8), (byte)iolError), "Error");
                                error = true;
                            }
                            else if (state == IOL_enumerations.E_PARAM_REQUEST_STATE.TIMEOUT)
                            {
                                MessageBox.Show("Aborting the BLOB transfer failed. Error: TIMEOUT.", "Error");
                                error = true;
                            }
                        }
                        else
                        {
                            // Choosing No leaves the active transfer running and starts nothing.
                            error = true;
                        }
                    }

                    if (error)
                    {
                        return;
                    }

                    /* Start read transfer */
                    var data = new List<byte>();

                    BLOB.E_BLOB_RET bRet;

                    // The negative Id is passed as a short; BLOB.Read fills the list passed by
                    // reference.
                    if (BLOB.E_BLOB_RET.OK == (bRet = BLOB.Read(Port, (short)_selectedBlobId, ref data)))
                    {
                        // An OK result with no bytes is reported as an error and leaves _blobData
                        // null.
                        if (data != null && data.Count > 0)
                        {
                            _blobData = data.ToArray();
                            SetData(_blobData);
                        }
                        else
                        {
                            MessageBox.Show("Data is not received trough the BLOB tarnsfer.", "Error");
                        }
                    }
                    else
                    {
                        // Each error code maps to one message; any code not listed ends silently.
                        switch (bRet)
                        {
                            case BLOB.E_BLOB_RET.SEGMENT_WRITE_ERROR:
                                MessageBox.Show("Error during the BLOB transfer, BLOB transfer is terminated.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.LAST_SEGMENT_WRITE_ERROR:
                                MessageBox.Show("Error during the BLOB transfer (last segment), BLOB transfer is terminated.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.CRC_WRITE_ERROR:
                                MessageBox.Show("BLOB transfer was executed with a transmission error, the transfer is aborted.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.BLOB_FINISH_WRITE_ERROR:
                                MessageBox.Show("Finishing the BLOB transfer failed, transfer is terminated.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.INCORRECT_BLOB_INFO:
                                MessageBox.Show("Incorrect BLOB info structure, BLOB transfer is aborted.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.CAN_NOT_READ_BLOB_INFO:
                                MessageBox.Show("Can't read the BLOB info structure.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.CAN_NOT_START_BLOB_TRANSFER:
                                MessageBox.Show("Not supported BLOB Id, can't execute the transfer.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.SEGMENT_READ_ERROR:
                                MessageBox.Show("Error during the BLOB transfer, BLOB transfer is terminated.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.SEGMENT_READ_INVALID_FLOWCONTROL:
                                MessageBox.Show("Invalid flow control error during reading the segments.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.CRC_READ_ERROR:
                                MessageBox.Show("BLOB transfer was executed with a transmission error, the transfer is aborted.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.BLOB_SIZE_EXCEEDS_MAXIMUM_SIZE:
                                MessageBox.Show("The size of the BLOB exceeds the maximum size allowed by the device, the transfer is aborted.", "Error");
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(string.Format("Reading the BLOB Id parameter (index: {0}) failed with error: {1}.", BLOB_ID_INDEX, ret.ToString()), "Error");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unhandled Exception");
            }
            finally
            {
                // Runs on the worker thread, so ChangeUIState posts the reset to the UI thread.
                ChangeUIState(false);
            }
        }

        /// <summary>
        /// Same sequence as IssueReadBlob, but after the Id check it sends _blobData with
        /// BLOB.Write; ButtonStart_Click only starts it when _blobData is non-empty.
        /// </summary>
        private void IssueWriteBlob()
        {
            try
            {
                /* Check if there is any blob transfer */
                SIW.E_SIW_RET ret = SIW.E_SIW_RET.OK;
                IOL_enumerations.E_PARAM_REQUEST_STATE state = IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR;
                ushort iolError = 0;
                byte[] blobIdBytes = null;
                short chValue;

                if (SIW.E_SIW_RET.OK == (ret = SIW.Parameter_read(Port, BLOB_ID_INDEX, 0, out blobIdBytes, out state, out iolError)))
                {
                    if (state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR)
                    {
                        MessageBox.Show(string.Format("Reading the BLOB Id parameter (index: {0}) failed with error: {1}.", BLOB_ID_INDEX, Utility.GetErrorDescription((byte)(iolError >> 8), (byte)iolError)), "Error");
                        return;
                    }
                    else if (blobIdBytes == null || blobIdBytes.Length != 2)
                    {
                        MessageBox.Show("Invalid BLOB Id data, it must be two octet.", "Error");
                        return;
                    }

                    chValue = (short)((blobIdBytes[0] << 8) | blobIdBytes[1]);
                    bool error = false;
                    DialogResult dRet;

                    if (chValue != 0)
                    {
                        dRet = MessageBox.Show("There is an active BLOB transfer, do you want to terminate it?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dRet == DialogResult.Yes)
                        {
                            if (SIW.E_SIW_RET.OK != (ret = SIW.Parameter_write(Port, BLOB_CH_INDEX, 0, new byte[] { 0xF0 }, out state, out iolError)))
                            {
                                MessageBox.Show("Aborting the BLOB transfer failed. Error: " + ret.ToString(), "Error");
                                error = true;
                            }
                            else if (state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR)
                            {
                                MessageBox.Show("Aborting the BLOB transfer failed. Error: " + Utility.GetErrorDescription((byte)(iolError >> 8), (byte)iolError), "Error");
                                error = true;
                            }
                            else if (state == IOL_enumerations.E_PARAM_REQUEST_STATE.TIMEOUT)
                            {
                                MessageBox.Show("Aborting the BLOB transfer failed. Error: TIMEOUT.", "Error");
                                error = true;
                            }
                        }
                        else
                        {
                            error = true;
                        }
                    }

                    if (error)
                    {
                        return;
                    }

                    /* Start write transfer */
                    BLOB.E_BLOB_RET bRet;

                    // The byte array is passed as a new list; on success a message confirms the
                    // write, and _blobData and the list view are left unchanged.
                    if (BLOB.E_BLOB_RET.OK == (bRet = BLOB.Write(Port, (short)_selectedBlobId, _blobData.ToList<byte>())))
                    {
                        MessageBox.Show("Writing the BLOB succeeded.", "Information");
                    }
                    else
                    {
                        switch (bRet)
                        {
                            case BLOB.E_BLOB_RET.SEGMENT_WRITE_ERROR:
                                MessageBox.Show("Error during the BLOB transfer, BLOB transfer is terminated.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.LAST_SEGMENT_WRITE_ERROR:
                                MessageBox.Show("Error during the BLOB transfer (last segment), BLOB transfer is terminated.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.CRC_WRITE_ERROR:
                                MessageBox.Show("BLOB transfer was executed with a transmission error, the transfer is aborted.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.BLOB_FINISH_WRITE_ERROR:
                                MessageBox.Show("Finishing the BLOB transfer failed, transfer is terminated.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.INCORRECT_BLOB_INFO:
                                MessageBox.Show("Incorrect BLOB info structure, BLOB transfer is aborted.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.CAN_NOT_READ_BLOB_INFO:
                                MessageBox.Show("Can't read the BLOB info structure.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.CAN_NOT_START_BLOB_TRANSFER:
                                MessageBox.Show("Not supported BLOB Id, can't execute the transfer.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.SEGMENT_READ_ERROR:
                                MessageBox.Show("Error during the BLOB transfer, BLOB transfer is terminated.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.SEGMENT_READ_INVALID_FLOWCONTROL:
                                MessageBox.Show("Invalid flow control error during reading the segments.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.CRC_READ_ERROR:
                                MessageBox.Show("BLOB transfer was executed with a transmission error, the transfer is aborted.", "Error");
                                break;
                            case BLOB.E_BLOB_RET.BLOB_SIZE_EXCEEDS_MAXIMUM_SIZE:
                                MessageBox.Show("The size of the BLOB exceeds the maximum size allowed by the device, the transfer is aborted.", "Error");
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(string.Format("Reading the BLOB Id parameter (index: {0}) failed with error: {1}.", BLOB_ID_INDEX, ret.ToString()), "Error");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unhandled Exception");
            }
            finally
            {
                ChangeUIState(false);
            }
        }

        /// <summary>
        /// Refuses to save when no bytes are held, so an empty file is never written.
        /// </summary>
        private void ButtonSaveData_Click(object sender, EventArgs e)
        {
            if (_blobData == null || _blobData.Length == 0)
            {
                MessageBox.Show("There is no data to save.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            var saveFileDialog = new SaveFileDialog()
            {
                Title = "File Browser",
                FileName = string.Empty
            };

            // The dialog runs on the UI thread; only the file write runs on the task, with the
            // form busy meanwhile.
            if (saveFileDialog.ShowDialog() == DialogResult.OK && !String.IsNullOrEmpty(saveFileDialog.FileName))
            {
                ChangeUIState(true);

                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        File.WriteAllBytes(saveFileDialog.FileName, _blobData);
                        // Stores the directory before the balloon is shown, so a click on it opens
                        // the folder of this file.
                        _filePath = Path.GetDirectoryName(saveFileDialog.FileName);
                        ShowNotification("The BLOB data has been saved. Click to open the directory.");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    finally
                    {
                        ChangeUIState(false);
                    }
                });
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// SetBlobIds must run first so the Id list and direction are set before any data is shown.
        /// </summary>
        private void BlobTransferForm_Load(object sender, EventArgs e)
        {
            SetBlobIds();
            InitializeObjectListView();
        }

        /// <summary>
        /// The index bounds check keeps the lookup into _blobIds in range when the combo has no
        /// selection.
        /// </summary>
        private void ComboBoxBlobIds_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ComboBoxBlobIds.SelectedItem != null && this.ComboBoxBlobIds.SelectedIndex > -1 &&
                this.ComboBoxBlobIds.SelectedIndex < _blobIds.Count)
            {
                _selectedBlobId = _blobIds[this.ComboBoxBlobIds.SelectedIndex];

                // Row 1 holds the file group: it is collapsed to height 0 for reads and restored
                // to 66 for writes, where Start also needs loaded data.
                if (IsReadDirection)
                {
                    this.tableLayoutPanelMain.RowStyles[1].Height = 0;
                    ButtonStart.Enabled = true;
                }
                else
                {
                    this.tableLayoutPanelMain.RowStyles[1].Height = 66;
                    ButtonStart.Enabled = (_blobData != null && _blobData.Length != 0);
                }
            }
            else
            {
                // With no valid selection the file row is hidden and Start is left as it was.
                this.tableLayoutPanelMain.RowStyles[1].Height = 0;
            }
        }

        /// <summary>
        /// Loads a file for writing: the old data and rows are cleared first, the file is read on
        /// the UI thread, and only the row building runs on a task.
        /// </summary>
        private void ButtonSelectBlob_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog()
            {
                Title = "File Browser",
                FileName = string.Empty
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK && !String.IsNullOrEmpty(openFileDialog.FileName))
            {
                try
                {
                    _blobData = null;

                    // Passing null resets the length label to 0 through the catch in SetData;
                    // ClearObjects removes the current rows.
                    SetData(null);
                    ObjectListViewData.ClearObjects();

                    // If reading fails, _blobData stays null and the catch shows the error, so the
                    // previous data is not kept.
                    _blobData = File.ReadAllBytes(openFileDialog.FileName);

                    Task.Factory.StartNew(() =>
                    {
                        SetData(_blobData);
                    });

                    TextBoxOpenedBlob.Text = openFileDialog.FileName;

                    // Start is enabled only after the file was read.
                    ButtonStart.Enabled = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Can't read the selected file.\tError message: {0}.", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Close is ignored while busy; FormClosing blocks other ways of closing.
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            if (!_working)
            {
                Close();
            }
        }

        /// <summary>
        /// The UI is set busy before the task starts, so the buttons are disabled during the whole
        /// transfer.
        /// </summary>
        private void ButtonStart_Click(object sender, EventArgs e)
        {
            ChangeUIState(true);

            // A read clears the old data and rows first, so a failed read leaves nothing displayed
            // or savable.
            if (IsReadDirection)
            {
                _blobData = null;

                SetData(null);
                ObjectListViewData.ClearObjects();

                Task.Factory.StartNew(() =>
                {
                    IssueReadBlob();
                });
            }
            else if (_blobData != null && _blobData.Length != 0)
            {
                // The empty-data check is made here on the UI thread, before any device access.
                Task.Factory.StartNew(() =>
                {
                    IssueWriteBlob();
                });
            }
            else
            {
                // Without a task to reset it, the busy state is cleared here.
                MessageBox.Show("The opened file is empty can't transfer the data.", "Error");
                ChangeUIState(false);
            }
        }

        /// <summary>
        /// Cancels any close request while a transfer or save is running.
        /// </summary>
        private void BlobTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_working)
            {
                MessageBox.Show("Can't close the window while blob transfer is ongoing.", "Warning");
                e.Cancel = true;
            }
        }

        private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            // The directory is quoted so paths with spaces reach Explorer as one argument.
            System.Diagnostics.Process.Start("explorer.exe", "\"" + _filePath + "\"");
        }

        #endregion
    }
}
