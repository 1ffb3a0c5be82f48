using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using CT;
using CT.SerialInterface;
using CT_ClassLibrary;
using IODD_PARSER_V2;


namespace IO_Link_Control_Tool.Firmware_Upgrade
{
    public partial class FirmwareDownloadForm : Form
    {
        #region VARIABLE_DEFINITION_SECTION
        private FormDeviceSelector _iodd; //IODD instance
        private IOLFirmware _iolFirmware; //IOL FW parser instance

        private TabPage _currentTabPage; 

        private SharedProperties _sharedProperties;
        private int _portNumber;

        /// <summary>
        /// Answers from the callback, in arrival order, guarded by _queueLock.
        /// </summary>
        private List<Answer_t> _isduAnswerQueue;
        private Answer_t isduAnswer;
        private Mutex _queueLock;
        private bool _isAborted;

        private bool _skipBootload;

        private const ushort BlobIdIndex = 49;
        private const ushort BlobChannelIndex = 50;

        private const ushort FirmwarePasswordIndex = 17341;

        private const ushort BootmodeStatusIndex = 17343;

        private const string CheckMark = "✓";
        private const string FailMark = "✖";

        /// <summary>
        /// Payload bytes actually sent, in order; this is the input to the CRC.
        /// </summary>
        private List<Byte> dataWritten;
        private uint _blobSize;
        private short _blobid;

        /// <summary>
        /// Payload bytes per segment, one less than the ISDU length reported by the device.
        /// </summary>
        private byte _maxISDULength;
        #endregion

        #region WIZARD_FUNCTION_SECTION
        private void FirmwareDownloadForm_Load(object sender, EventArgs e)
        {
            SetUpDefaultWizard();
        }

        private void buttonOpenFirmware_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Title = "Open IO-Link Firmware File (IOLFW)";
            openFileDialog.FileName = string.Empty;
            openFileDialog.Filter = "IO-Link Firmware Files |*.iolfw";

            if(openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(openFileDialog.FileName))
            {
                try
                {                    
                    openedFileTextBox.Text = openFileDialog.FileName;
                    _iolFirmware = new IOLFirmware(openFileDialog.FileName);
                    UpdateFWTextBoxes();
                    this.buttonStep1Next.Enabled = true;
                }
                catch
                {
                    MessageBox.Show("Can't parse the selected firmware file. The currently supported formats are binary and intel hex."
                        , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }            
        }

        private void comboBoxHWIDKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtfwProductID.Text = _iolFirmware.MetaInfo.HardwareIdKeyCollection[comboBoxHWIDKeys.SelectedIndex].ProductId;
            txtfwProductName.Text = _iolFirmware.MetaInfo.HardwareIdKeyCollection[comboBoxHWIDKeys.SelectedIndex].ProductName;
        }

        private void buttonStep1Next_Click(object sender, EventArgs e)
        {
            SetStep1ComponentsState(false);
            // Device traffic blocks in WaitForAnswer, so it runs on a task to keep the form
            // responsive.
            Task.Factory.StartNew(() => CheckBootmodeStatus());
        }

        #endregion

        #region WIZARD_STEP_2_FUNCTIONS
        private void checkBoxPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPassword.Checked == true)
            {
                // '\0' turns masking off and shows the text.
                textBoxPassword.PasswordChar = '\0';
            }
            else
            {
                textBoxPassword.PasswordChar = '*';
            }
        }

        private void buttonNextStep2_Click(object sender, EventArgs e)
        {
            SetStep2ComponentsState(false);
            Task.Factory.StartNew(() => SubmitPassword());
        }
        #endregion

        #region WIZARD_STEP_3_FUNCTION_SECTION
        private void buttonStartFirmwareDownload_Click(object sender, EventArgs e)
        {
            // Every download starts with BLOB id 1.
            _blobid = 1;            
            SetStep3ComponentsState(false);
            isduMessagesRichTextBox.ResetText();
            Task.Factory.StartNew(() => FirmwareUpload());
        }

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            // Only raises a flag. FirmwareUpload checks it between stages and WriteSegments checks
            // it before each segment, so the request in flight completes first.
            _isAborted = true;
        }
        #endregion

        #region UI_THREAD_VISUAL_FUNCTIONS
        private void SetStep1ComponentsState(bool enabled)
        {
            // These methods are called from worker tasks, so control changes are marshalled to the
            // UI thread with BeginInvoke, which does not wait for them.
            panel1.BeginInvoke(new Action(() =>
            {
                buttonOpenFirmware.Enabled = enabled;
                buttonStep1Next.Enabled = enabled;
            }));
        }

        private void SetStep2ComponentsState(bool enabled)
        {
            panel1.BeginInvoke(new Action(() =>
            {
                textBoxPassword.Enabled = enabled;
                checkBoxPassword.Enabled = enabled;
                buttonNextStep2.Enabled = enabled;
            }));
        }

        private void SetStep3ComponentsState(bool enabled)
        {
            panel1.BeginInvoke(new Action(() =>
            {
                buttonStartFirmwareDownload.Enabled = !enabled;
                buttonAbort.Enabled = enabled;
            }));        
        }

        #endregion

        #region FIRMWARE_DOWNLOAD_SEQUENCE

        #region BLOB_START_SEGMENT_METHODS
        private byte[] ConstructBLOBStartCommand()
        {
            //Constructing start request command
            byte[] req = new byte[3];

            req[0] = 0xF1;
            // The start request is 0xF1 followed by the 16-bit BLOB id, high byte first. Example:
            // id 1 gives F1 00 01.
            req[1] = Convert.ToByte((_blobid & 0xFF00) >> 8);
            req[2] = Convert.ToByte((_blobid & 0x00FF));

            return req;
        }

        private bool Start(out string message)
        {
            ShowLog(">>Start BLOB transfer: ");

            string errorMessage = null;
            RequestISDU(ISDUDirection_t.ISDU_WRITING, ConstructBLOBStartCommand());
            if (CheckAnswer(ISDUDirection_t.ISDU_WRITING, out errorMessage))
            {
                message = "Starting the BLOB transfer succeeded.";
                return true;
            }
            else
            {
                message = string.Format("Starting the Blob transfer failed with error message: {0}", errorMessage);
                return false;
            }
        }
        #endregion

        #region BLOB_INFO_READ_METHODS
        private bool ReadInfo(out string errorMessage)
        {
            ShowLog(">>Reading BLOB info: ");
            RequestISDU(ISDUDirection_t.ISDU_READING, null);
            if (CheckAnswer(ISDUDirection_t.ISDU_READING, out errorMessage))
            {
                return true;
            }
            return false;
        }

        private bool ProcessInfo(out string message, byte[] data)
        {
            bool isOk = false;
            message = string.Empty;

            try
            {
                if (data[0] == 0x11)
                {
                    // Byte 0 must be 0x11. Bytes 1 to 4 hold the bank size, high byte first.
                    // Example: 00 01 00 00 gives 65536.
                    _blobSize = ((uint)data[1] << 24) | ((uint)data[2] << 16) | ((uint)data[3] << 8) | ((uint)data[4]);
                    // The reported length includes the one-byte segment header, so the payload per
                    // segment is one less. ConstructSegment adds the header back, making each
                    // request exactly data[5] bytes. Example: data[5] = 32 gives 31 payload bytes.
                    _maxISDULength = (byte)(data[5] - 1);

                    // Placeholder {1} is the ISDU length and {2} is the BLOB byte count. This
                    // follows the argument list, not the order of the text.
                    message = string.Format(" (Bank size: {0} byte, Writing BLOB size: {2}, ISDU length: {1})", this._blobSize.ToString(), (this._maxISDULength + 1).ToString(), this._iolFirmware.Blob.BlobData.Count);
                    isOk = true;
                }
                else
                {
                    message = string.Format(" Read info header missmatch.");
                    isOk = false;
                }
            }
            catch
            {
                isOk = false;
            }
            // A zero bank size counts as a failure even when the header matched.
            if (this._blobSize == 0)
            {
                isOk = false;
            }
            return isOk;            
        }
        #endregion

        #region BOOTMODE_METHODS

        private bool CheckBootModeStatus(E_BOOTMODE_STATUS e_bootmodeStatus)
        {
            bool ok = false;
            string errorMessage = string.Empty;

            int counter = 3;

            // Makes up to three reads, each after a 1 s wait, so a result takes 1 to 3 s. Only the
            // first data byte is compared with the expected status.
            for (int i = counter - 1; i >= 0; i--)
            {
                Thread.Sleep(1000);

                _sharedProperties._isduqueue[_portNumber].ISDURequest(BootmodeStatusIndex, 0x00, null, ISDUDirection_t.ISDU_READING, ISDUReqType_t.ISDU_REQ_OD);
                _sharedProperties._isduqueue[_portNumber].SendRequest();

                if (CheckAnswer(ISDUDirection_t.ISDU_READING, out errorMessage))
                {
                    if (this.isduAnswer.Data[0] == (byte)e_bootmodeStatus)
                    {
                        ok = true;
                        break;
                    }
                }
            }

            return ok;
        }

        private void ResetDevice()
        {
            ShowLog(">>Resetting the device...");

            string errorMessage = string.Empty;

            // Writes 0x80 to index 0x02, the same reset request that FirmwareUpload sends after a
            // failed activation.
            _sharedProperties._isduqueue[_portNumber].ISDURequest(0x02, 0x00, new byte[] { 0x80 }, ISDUDirection_t.ISDU_WRITING, ISDUReqType_t.ISDU_REQ_OD);
            _sharedProperties._isduqueue[_portNumber].SendRequest();
            if (CheckAnswer(ISDUDirection_t.ISDU_WRITING, out errorMessage))
            {
                ShowLog(CheckMark);
            }
            else
            {
                ShowLog(String.Format("{0} ({1})", FailMark, errorMessage));
            }
        }

        #endregion

        #region HELPER_METHODS
        private void ShowLog(string text)
        {
            isduMessagesRichTextBox.BeginInvoke(new Action(() =>
            {
                // A ">>" prefix starts a new line. Marks and messages logged afterwards append to
                // the same line.
                if (text.StartsWith(">>"))
                {
                    isduMessagesRichTextBox.AppendText("\n");
                }
                isduMessagesRichTextBox.AppendText(text);
                isduMessagesRichTextBox.SelectionStart = isduMessagesRichTextBox.Text.Length;
                isduMessagesRichTextBox.ScrollToCaret();                     
            }));            
        }
        private bool StartBootloadSequence()
            {
            string errorMessage = string.Empty;
            bool result = true;
            ShowLog(">>Starting bootmode sequence...");
            // The unlock writes go to index 0x02 in exactly this order. The loop stops at the
            // first negative answer and logs its position.
            List<byte[]> bootStatusChangeCommands = new List<byte[]>
            {
                new byte[] {0x50},
                new byte[] {0x51},
                new byte[] {0x52},
                new byte[] {0x51},
                new byte[] {0x51},
                new byte[] {0x51},
                new byte[] {0x51},
                new byte[] {0x52},
                new byte[] {0x51}
            };

            for (int i = 0; i < bootStatusChangeCommands.Count; i++)
            {
                _sharedProperties._isduqueue[_portNumber].ISDURequest(0x02, 0x0, bootStatusChangeCommands[i], ISDUDirection_t.ISDU_WRITING, ISDUReqType_t.ISDU_REQ_OD);
                _sharedProperties._isduqueue[_portNumber].SendRequest();
                if (!CheckAnswer(ISDUDirection_t.ISDU_WRITING, out errorMessage))
                {
                    result = false;
                    ShowLog(String.Format("{0} ({1})", FailMark, "Unlocking sequence failed") + i.ToString());
                    break;
                }
            }
            if (result == true)
            {
                ShowLog(CheckMark);
            }
            // The boot mode status is read even when the unlock failed, so a device that already
            // reports boot mode still passes.
            ShowLog(">>Reading bootmode status...");
            if (CheckBootModeStatus(E_BOOTMODE_STATUS.ACTIVE))
            {
                ShowLog("✓Active");
                return true;
            }
            else
            {
                ShowLog(FailMark);
                // The device is reset when it did not report boot mode.
                ResetDevice();
                return false;
            }
        }

        private bool RequestISDU(ISDUDirection_t e_isduDirection, byte[] data)
        {
            // All BLOB requests go to BlobChannelIndex, subindex 0. Bootmode, reset, password and
            // identity requests build their own ISDU request instead.
            _sharedProperties._isduqueue[_portNumber].ISDURequest(BlobChannelIndex, 0x00, data, e_isduDirection, ISDUReqType_t.ISDU_REQ_OD);
            return _sharedProperties._isduqueue[_portNumber].SendRequest();
        }
        #endregion

        #region ABORT_METHOD

        private bool Abort()
        {
            ShowLog(">>Aborting...");
            // Cleared first so the next download does not abort at once.
            _isAborted = false;
            byte[] abortRequest = new byte[] { 0xF0 };
            string errorMessage = null;

            RequestISDU(ISDUDirection_t.ISDU_WRITING, abortRequest);
            if (CheckAnswer(ISDUDirection_t.ISDU_WRITING, out errorMessage))
            {
                ShowLog(CheckMark);
                ResetProgressBar();
                SetStep3ComponentsState(true);
                return true;
            }
            else
            {
                ShowLog(FailMark + String.Format(" ({0})", errorMessage));
                ResetProgressBar();
                SetStep3ComponentsState(true);
                return false;
            }
        }
        #endregion

        #region PROGRESS_BAR_METHODS
        private void InitializeProgressBar(int maximum)
        {
            isduBox.BeginInvoke(new Action(() => 
            {
                uploadProgressBar.Visible = true;
                uploadProgressBar.Maximum = maximum;
                ResetProgressBar();
            }));
        }
        private void ScrollProgressBar()
        {
            isduBox.BeginInvoke(new Action(() => 
            {
                uploadProgressBar.Value += 1;
            }));            
        }
        private void ResetProgressBar()
        {
            isduBox.BeginInvoke(new Action(()=> 
            {
                uploadProgressBar.Value = 0;
            }));            
        }
        #endregion

        #region WRITING_FIRMWARE_METHODS

        #region CONVERT_AND_SEGMENT_DATA_METHODS
        private byte[] ConstructSegment(byte flowcntrl, int dataLength, ref int dataPointer)
        {
            byte[] datarequest = new byte[dataLength + 1];
            // The low nibble carries the flow counter modulo 16 under the 0x2 header nibble. The
            // byte counter wraps at 256, which is a multiple of 16, so the nibble sequence stays
            // continuous past 255 segments.
            datarequest[0] = (byte) (0x20 | (flowcntrl % 16));

            // GetRange throws if dataPointer + dataLength passes the end of the BLOB. The counts
            // computed in WriteSegments keep every range inside it.
            byte[] dataToWrite = this._iolFirmware.Blob.BlobData.GetRange(dataPointer, dataLength).ToArray();
            int i = 1;
            for (int j = 0; j < dataToWrite.Length; j++)
            {
                datarequest[i] = dataToWrite[j];
                i++;
            }
            dataPointer = dataPointer + dataLength;
            return datarequest;
        }
        private byte[] ConstructLastSegment(int dataLength, ref int dataPointer)
        {
            // The last segment is always sized to the full reported ISDU length and marked 0x30.
            // Bytes after the real data stay zero. Example: 8 data bytes with a 31-byte payload
            // leave 23 zero bytes of padding.
            byte[] datarequest = new byte[_maxISDULength + 1];            
            byte[] dataToWrite = this._iolFirmware.Blob.BlobData.GetRange(dataPointer, dataLength).ToArray();

            datarequest[0] = 0x30;
            int i = 1;
            for (int j = 0; j < dataToWrite.Length; j++)
            {
                datarequest[i] = dataToWrite[j];
                i++;
            }

            dataPointer = dataPointer + dataLength;
            return datarequest;
        }
        private void AddWrittenDataToCollection(byte[] data)
        {
            // Starts at 1 to skip the segment header, so only payload bytes are collected. The
            // zero padding of the last segment is collected too, so the CRC covers it.
            for (int i = 1; i < data.Length; i++)
            {
                dataWritten.Add(data[i]);
            }
        }
        #endregion

        #region WRITE_SEGMENTS_METHOD
        private bool WriteSegments(List<byte> blobData)
        {
            ShowLog(">>Writing the segments...");
            byte flowcntrl = 0;
            bool isOk = true;
            
            // Splits the BLOB into full segments plus one last segment, which is never empty when
            // the BLOB has data. The number of full segments is ceil(count / payload) - 1, and the
            // last segment takes the rest. Example: 1000 bytes with a 31-byte payload gives
            // ceil(1000/31) = 33, so 32 full segments (992 bytes) and a last segment of 8. Exactly
            // 992 bytes gives 31 full segments and a last segment of 31.
            uint noOfSegments = ((uint)_iolFirmware.Blob.BlobData.Count + _maxISDULength - 1) / _maxISDULength - 1;
            uint noOfLastSegment = (uint)_iolFirmware.Blob.BlobData.Count - noOfSegments * _maxISDULength;

            int dataPointer = 0;
            string errorMessage = null;
            byte[] currentSegment = null;
            dataWritten = new List<byte>();

            // The maximum counts only full segments; the last segment does not advance the bar.
            InitializeProgressBar((int)noOfSegments);
            
            for (int i=0; (ulong)i < noOfSegments; i++)
            {
                if (this._isAborted)
                {
                    isOk = false;
                    break;
                }
                currentSegment = ConstructSegment(flowcntrl, (int)_maxISDULength, ref dataPointer);
                AddWrittenDataToCollection(currentSegment);
                flowcntrl++;
                RequestISDU(ISDUDirection_t.ISDU_WRITING, currentSegment);
                WaitForAnswer();
                if (CheckAnswer(ISDUDirection_t.ISDU_WRITING, out errorMessage))
                {
                    ScrollProgressBar();
                }
                else
                {
                    isOk = false;
                    ShowLog(FailMark + String.Format(" ({0})", errorMessage));
                    break;
                }
            }
            if (isOk)
            {
                currentSegment = ConstructLastSegment((int)noOfLastSegment, ref dataPointer);
                AddWrittenDataToCollection(currentSegment);
                RequestISDU(ISDUDirection_t.ISDU_WRITING, currentSegment);
                WaitForAnswer();
                if (!CheckAnswer(ISDUDirection_t.ISDU_WRITING, out errorMessage))
                {
                    isOk = false;
                    ShowLog(FailMark + String.Format(" ({0})", errorMessage));
                }
            }
            return isOk;
        }

        #endregion

        #region UPLOAD_FIRMWARE_METHOD
        private void FirmwareUpload()
        {
            // Set by CheckBootmodeStatus when the device already reported boot mode, so the unlock
            // writes are not repeated.
            if (!_skipBootload)
            {
                if (!StartBootloadSequence())
                {
                    return;
                }
            }
            
            string message = null;

            if (this._isAborted)
            {
                Abort();
                return;
            }

            if(Start(out message))
            {
                ShowLog(CheckMark);
            }
            else
            {                
                ShowLog(FailMark + String.Format(" ({0})", message));                
                return;
            }

            if (this._isAborted)
            {                
                Abort();
                return;
            }

            // ProcessInfo reads isduAnswer, which CheckAnswer inside ReadInfo has just filled. The
            // && keeps it from running after a failed read; in that case message holds the read
            // error.
            if (ReadInfo(out message) && ProcessInfo(out message, isduAnswer.Data))
            {
                ShowLog(CheckMark + message);
            }
            else
            {
                ShowLog(FailMark + String.Format(" ({0})", message));
                Abort();
                return;
            }

            if (WriteSegments(this._iolFirmware.DataBytes))
            {
                ShowLog(CheckMark);
            }
            else
            {
                Abort();
                return;
            }

            if (this._isAborted)
            {
                Abort();
                return;
            }

            if (WriteCRC(out message))
            {
                ShowLog(CheckMark);
            }
            else
            {
                ShowLog(FailMark + String.Format(" ({0})", message));
                Abort();
                return;
            }

            if (this._isAborted)
            {
                Abort();
                return;
            }

            if (FinishBlob(out message))
            {
                ShowLog(CheckMark);
            }
            else
            {
                ShowLog(FailMark + String.Format(" ({0})", message));
                Abort();
                return;
            }

            ShowLog(">>Activating the firmware...");

            if (this.ActivateFirmware())
            {
                ShowLog(CheckMark);
                ShowLog(">>Reading bootmode status...");
                if (CheckBootModeStatus(E_BOOTMODE_STATUS.INACTIVE))
                {
                    ShowLog(CheckMark);
                    // Cleared after a successful switch out of boot mode, so the next download
                    // runs the unlock again.
                    _skipBootload = false;
                }
                else
                {
                    ShowLog(FailMark);
                    ShowLog(">>Resetetting the device: ");
                    _sharedProperties._isduqueue[_portNumber].ISDURequest(0x02, 0x00, new byte[] { 0x80 }, ISDUDirection_t.ISDU_WRITING, ISDUReqType_t.ISDU_REQ_OD);
                    _sharedProperties._isduqueue[_portNumber].SendRequest();
                    if (CheckAnswer(ISDUDirection_t.ISDU_WRITING, out message))
                    {
                        ShowLog(CheckMark);
                    }
                    else
                    {
                        ShowLog(FailMark);
                    }
                }
            }
            else
            {
                ShowLog(FailMark + String.Format(" (Three time negative response to the activate command.)"));
                ShowLog(">>Resetetting the device: ");
                _sharedProperties._isduqueue[_portNumber].ISDURequest(0x02, 0x00, new byte[] { 0x80 }, ISDUDirection_t.ISDU_WRITING, ISDUReqType_t.ISDU_REQ_OD);
                _sharedProperties._isduqueue[_portNumber].SendRequest();
                if (CheckAnswer(ISDUDirection_t.ISDU_WRITING, out message))
                {
                    ShowLog(CheckMark);
                }
                else
                {
                    ShowLog(FailMark);
                }
            }

            SetStep3ComponentsState(true);
            ResetProgressBar();
            return;            
        }
        #endregion

        private bool ActivateFirmware()
        {
            bool ok = false;
            string errorMessage = string.Empty;
            
            int counter = 3;
            byte[] activeCommand = new byte[] { 0x53 };

            // Makes three attempts, with a 1 s pause after each negative answer, including the
            // last one.
            for (int i = counter - 1; i >= 0; i--)
            {
                _sharedProperties._isduqueue[_portNumber].ISDURequest(0x02, 0x00, activeCommand, ISDUDirection_t.ISDU_WRITING, ISDUReqType_t.ISDU_REQ_OD);
                _sharedProperties._isduqueue[_portNumber].SendRequest();

                if (CheckAnswer(ISDUDirection_t.ISDU_WRITING, out errorMessage))
                {
                    ok = true;
                    break;
                }
                Thread.Sleep(1000);
            }

            return ok;
        }
        private bool FinishBlob(out string errorMessage)
        {
            ShowLog(">>Finishing BLOB transfer: ");
            byte[] req = new byte[1];
            req[0] = 0xF2;

            RequestISDU(ISDUDirection_t.ISDU_WRITING, req);
            if (CheckAnswer(ISDUDirection_t.ISDU_WRITING, out errorMessage))
            {
                return true;
            }
            else
            {
                errorMessage = string.Format("Finishing the Blob transfer failed with error message: {0}", errorMessage);
                return false;
            }
        }
        private bool WriteCRC(out string message)
        {
            ShowLog(">>Writing the CRC: ");

            string errorMessage = null;

            // dataWritten is filled by WriteSegments, so this must run after it. The CRC covers
            // every payload byte sent, including the padding of the last segment.
            uint crc = CRC.CalculateCRC(dataWritten);
            byte[] crcData = ConstructCRCData(crc);

            RequestISDU(ISDUDirection_t.ISDU_WRITING, crcData);
            WaitForAnswer();
            if (CheckAnswer(ISDUDirection_t.ISDU_WRITING, out errorMessage))
            {
                message = String.Format("The CRC is successfully written.");
                return true;
            }
            else
            {
                message = String.Format("Error during the CRC write, error message: {0}.", errorMessage);
                return false;
            }
        }
        private byte[] ConstructCRCData(uint crc)
        {
            // The CRC request is 0x40 followed by the 32-bit CRC in big-endian order. Example:
            // 0x12345678 gives 40 12 34 56 78.
            return new byte[] {0x40, (byte)((crc >> 24) & 0xFF), (byte)((crc&0x00FF0000) >> 16), (byte)((crc&0x0000FF00) >> 8), (byte)(crc&0x000000FF) };
        }
        #endregion
        #endregion

        #region STEP_2_CHEKING_METHODS
        private void SubmitPassword()
        {
            string errorMessage = null;
            // Encoding.Default is the system ANSI code page, so non-ASCII characters encode
            // differently on machines with other locales.
            byte[] passwordData = Encoding.Default.GetBytes(textBoxPassword.Text);

            _sharedProperties._isduqueue[_portNumber].ISDURequest(FirmwarePasswordIndex, 0x00, passwordData, ISDUDirection_t.ISDU_WRITING, ISDUReqType_t.ISDU_REQ_OD);
            _sharedProperties._isduqueue[_portNumber].SendRequest();
            if (CheckAnswer(ISDUDirection_t.ISDU_WRITING, out errorMessage))
            {
                SetImage(pictureBoxPassword, true);
                // A short pause so the result icon is visible before the page switches.
                Thread.Sleep(300);
                NavigateToWizardPage(tabPageStep3);
                SetStep2ComponentsState(true);
            }
            else
            {
                SetImage(pictureBoxPassword, false);
                SetStep2ComponentsState(true);
            }
        }

        private void VerifyFunction()
        {
            string errorMessage = null;
            bool success = false;
            String data = string.Empty;

            byte[] vendorID = new byte[2];
            _sharedProperties._isduqueue[_portNumber].ISDURequest(0x0, 0x008, null, ISDUDirection_t.ISDU_READING, ISDUReqType_t.ISDU_REQ_OD);
            _sharedProperties._isduqueue[_portNumber].SendRequest();
            if (CheckAnswer(ISDUDirection_t.ISDU_READING, out errorMessage))
            {
                vendorID[0] = this.isduAnswer.Data[0];
            }
            else
            {
                AsyncTextboxUpdate(txtDeviceVendorID, "Not answered");
            }

            _sharedProperties._isduqueue[_portNumber].ISDURequest(0x0, 0x009, null, ISDUDirection_t.ISDU_READING, ISDUReqType_t.ISDU_REQ_OD);
            _sharedProperties._isduqueue[_portNumber].SendRequest();
            if (CheckAnswer(ISDUDirection_t.ISDU_READING, out errorMessage))
            {
                vendorID[1] = this.isduAnswer.Data[0];
                // The vendor ID is built from subindex 8 as the high byte and subindex 9 as the
                // low byte. It is compared as a decimal string with the package's
                // VendorID.ToString(). Example: 0x01 and 0x2C give "300".
                ushort vendId = (ushort)((vendorID[0] << 8) | vendorID[1]);
                data = vendId.ToString();
                AsyncTextboxUpdate(txtDeviceVendorID, vendId.ToString());
            }
            else
            {
                AsyncTextboxUpdate(txtDeviceVendorID, "Not answered");
            }

            if (data.Equals(this.txtfwVendorId.Text, StringComparison.OrdinalIgnoreCase))
            {
                SetImage(pictureBoxVendorID, true);
                success = true;
            }
            else
            {
                SetImage(pictureBoxVendorID, false);
                success = false;
            }

            _sharedProperties._isduqueue[_portNumber].ISDURequest(17342, 0x000, null, ISDUDirection_t.ISDU_READING, ISDUReqType_t.ISDU_REQ_OD);
            _sharedProperties._isduqueue[_portNumber].SendRequest();
            if (CheckAnswer(ISDUDirection_t.ISDU_READING, out errorMessage))
            {
                AsyncTextboxUpdate(txtDeviceHWIDKey, Encoding.Default.GetString(this.isduAnswer.Data));
                data = Encoding.Default.GetString(this.isduAnswer.Data);
            }
            else
            {
                AsyncTextboxUpdate(txtDeviceHWIDKey, "Not answered");
            }

            // The device key must exactly equal one of the package's patterns, case-sensitive,
            // whichever one the combo box shows.
            if (this._iolFirmware.MetaInfo.HardwareIdKeyCollection.Exists(x => x.IdPattern.Equals(data, StringComparison.InvariantCulture)))
            {
                SetImage(pictureBoxHWIdKey, true);
                // Only the vendor ID and HW ID key checks decide success. The revision, vendor
                // name, product ID and product name checks only set their icons.
                success = success ? true : false;
            }
            else
            {
                SetImage(pictureBoxHWIdKey, false);
                success = false;
            }

            _sharedProperties._isduqueue[_portNumber].ISDURequest(0x0017, 0x00, null, ISDUDirection_t.ISDU_READING, ISDUReqType_t.ISDU_REQ_OD);
            _sharedProperties._isduqueue[_portNumber].SendRequest();
            if (CheckAnswer(ISDUDirection_t.ISDU_READING, out errorMessage))
            {
                AsyncTextboxUpdate(txtDeviceRevision, Encoding.Default.GetString(this.isduAnswer.Data));
                data = Encoding.Default.GetString(this.isduAnswer.Data);
            }
            else
            {
                AsyncTextboxUpdate(txtDeviceRevision, "Not answered");
            }

            // NUL padding is stripped from device strings before comparing. Revision and product
            // name compare case-sensitively; vendor name and product ID ignore case.
            if (data.Replace("\0", string.Empty).Equals(this.txtfwRevision.Text))
            {
                SetImage(pictureBoxFW, true);
            }
            else
            {
                SetImage(pictureBoxFW, false);
            }

            _sharedProperties._isduqueue[_portNumber].ISDURequest(0x0010, 0x0, null, ISDUDirection_t.ISDU_READING, ISDUReqType_t.ISDU_REQ_OD);
            _sharedProperties._isduqueue[_portNumber].SendRequest();
            if (CheckAnswer(ISDUDirection_t.ISDU_READING, out errorMessage))
            {
                AsyncTextboxUpdate(txtDeviceVendorName, Encoding.Default.GetString(this.isduAnswer.Data));
                data = Encoding.Default.GetString(this.isduAnswer.Data);
            }
            else
            {
                AsyncTextboxUpdate(txtDeviceVendorName, "Not answered");
            }

            if (this.txtfwVendorName.Text.Equals(data.Replace("\0", string.Empty),StringComparison.OrdinalIgnoreCase))
            {
                SetImage(pictureBoxVN, true);
            }
            else
            {
                SetImage(pictureBoxVN, false);
            }

            _sharedProperties._isduqueue[_portNumber].ISDURequest(0x0013, 0x0, null, ISDUDirection_t.ISDU_READING, ISDUReqType_t.ISDU_REQ_OD);
            _sharedProperties._isduqueue[_portNumber].SendRequest();
            if (CheckAnswer(ISDUDirection_t.ISDU_READING, out errorMessage))
            {
                AsyncTextboxUpdate(txtDeviceProductID, Encoding.Default.GetString(this.isduAnswer.Data));
                data = Encoding.Default.GetString(this.isduAnswer.Data);
            }
            else
            {
                AsyncTextboxUpdate(txtDeviceProductID, "Not answered");
            }

            if (data.Replace("\0", string.Empty).Equals(this.txtfwProductID.Text,StringComparison.OrdinalIgnoreCase))
            {
                SetImage(pictureBoxPI, true);
            }
            else
            {
                SetImage(pictureBoxPI, false);
            }

            _sharedProperties._isduqueue[_portNumber].ISDURequest(0x0012, 0x0, null, ISDUDirection_t.ISDU_READING, ISDUReqType_t.ISDU_REQ_OD);
            _sharedProperties._isduqueue[_portNumber].SendRequest();
            if (CheckAnswer(ISDUDirection_t.ISDU_READING, out errorMessage))
            {
                AsyncTextboxUpdate(txtDeviceProductName, Encoding.Default.GetString(this.isduAnswer.Data));
                data = Encoding.Default.GetString(this.isduAnswer.Data);
            }
            else
            {
                AsyncTextboxUpdate(txtDeviceProductName, "Not answered");
            }

            if (this.txtfwProductName.Text.Equals(data.Replace("\0",string.Empty)))
            {
                SetImage(pictureBoxPN, true);
            }
            else
            {
                SetImage(pictureBoxPN, false);
            }

            if (success)
            {
                AsyncControlUpdate(this.labelStatus, "Verified...");

                if (this._iolFirmware.MetaInfo.FWPasswordRequired)
                {
                    Thread.Sleep(500);
                    NavigateToWizardPage(tabPageStep2);
                    SetStep1ComponentsState(true);
                }
                else
                {
                    Thread.Sleep(500);
                    NavigateToWizardPage(tabPageStep3);
                    SetStep1ComponentsState(true);
                }
             }
            else
            {
                AsyncControlUpdate(this.labelStatus, "Not verified...");
                SetStep1ComponentsState(true);
            }
        }

        public void SetImage(PictureBox pictureBox, bool success)
        {
            pictureBox.BeginInvoke(new Action(() => 
            {
                if (success)
                {
                    // In imageList, index 0 is ok.png and index 1 is notok.png.
                    pictureBox.Image = imageList.Images[0];
                }
                else
                {
                    pictureBox.Image = imageList.Images[1];
                }
            }));
        }

        private void AsyncTextboxUpdate(TextBox control, string text)
        {
            control.BeginInvoke(new Action(() =>
            {
                control.Text = text;
            }));
        }
        private void AsyncControlUpdate(Label labelControl, string text)
        {
            panel1.BeginInvoke(new Action(() =>
            {
                labelControl.Text = text;
            }));
        }
        #endregion

        #region ISDU_QUEUE_COMMUNICATION
        /// <summary>
        /// Entry point for device answers. It only enqueues them; they are evaluated on the thread
        /// that calls CheckAnswer.
        /// </summary>
        public void ISDUReadAnswerCallback(ushort port, E_ISDUANSWER_t e_isduanswer, byte errorcode, byte additionalcode, byte[] data)
        {
            AddAnswer(new Answer_t(e_isduanswer, errorcode, additionalcode, data));
        }
        /// <summary>
        /// Takes index 0 without checking Count, so callers must wait for an answer first. The
        /// mutex pairs this with AddAnswer, which the callback runs.
        /// </summary>
        private void GetAnswer(ref Answer_t isduAnswer)
        {
            _queueLock.WaitOne();
            isduAnswer = this._isduAnswerQueue[0];
            this._isduAnswerQueue.RemoveAt(0);
            _queueLock.ReleaseMutex();
        }
        private void AddAnswer(Answer_t isduAnswer)
        {
            _queueLock.WaitOne();
            _isduAnswerQueue.Add(isduAnswer);
            _queueLock.ReleaseMutex();
        }
        /// <summary>
        /// Each call consumes exactly one queued answer, oldest first, and leaves it in isduAnswer
        /// for the caller. Every request must be followed by exactly one CheckAnswer, or later
        /// checks get paired with the wrong answer. A read is positive only with ISDU_POS_RSP_DATA,
        /// and a write only with ISDU_POS_RSP.
        /// </summary>
        private bool CheckAnswer(ISDUDirection_t e_isduDirection, out string message)
        {
            bool result = false;
            message = string.Empty;
            WaitForAnswer();
            this.isduAnswer = null;
            GetAnswer(ref this.isduAnswer);

            if (e_isduDirection == ISDUDirection_t.ISDU_READING)
            {
                if (isduAnswer.ISDUAnswer == E_ISDUANSWER_t.ISDU_POS_RSP_DATA)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                if (isduAnswer.ISDUAnswer == E_ISDUANSWER_t.ISDU_POS_RSP)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }

            if (!result)
            {
                message = this._sharedProperties.getErrorDescription(isduAnswer.ErrorCode, isduAnswer.AdditionalCode);
            }

            return result;
        }
        /// <summary>
        /// Polls every 100 ms with no time limit. The calling thread blocks until the callback has
        /// queued an answer.
        /// </summary>
        private void WaitForAnswer()
        {
            while (_isduAnswerQueue.Count == 0)
            {
                Thread.Sleep(100);
            }
            _sharedProperties._isduqueue[_portNumber].AnswerReceived();
        }
        #endregion

        #region CHECK_BOOTMODE_STATUS_BEFORE_OPENING_FORM
        private void CheckBootmodeStatus()
        {
            AsyncControlUpdate(this.labelStatus, "Checking bootmode status...");
            string errorMessage = string.Empty;

            _sharedProperties._isduqueue[_portNumber].ISDURequest(BootmodeStatusIndex, 0x00, null, ISDUDirection_t.ISDU_READING, ISDUReqType_t.ISDU_REQ_OD);
            _sharedProperties._isduqueue[_portNumber].SendRequest();
            // A status byte of 0x00 leads to identity verification and, later, the unlock. Any
            // other value skips both and goes straight to the download page with the unlock marked
            // as skipped. The length check keeps Data[0] from throwing on an empty answer.
            if (CheckAnswer(ISDUDirection_t.ISDU_READING, out errorMessage) && this.isduAnswer.Data.Length > 0)
            {
                if (this.isduAnswer.Data[0] == 0x00)
                {
                    AsyncControlUpdate(this.labelStatus, "Inactive...");
                    Thread.Sleep(300);
                    AsyncControlUpdate(this.labelStatus, "Verifying the parameters...");
                    VerifyFunction();
                    _skipBootload = false;
                }
                else
                {
                    AsyncControlUpdate(this.labelStatus, "Active...");
                    Thread.Sleep(500);
                    NavigateToWizardPage(tabPageStep3);
                    _skipBootload = true;
                    SetStep1ComponentsState(true);
                }
            }
            else
            {
                AsyncControlUpdate(this.labelStatus, "Error: " + errorMessage);
                SetStep1ComponentsState(true);
            }
        }
        #endregion
        private void UpdateFWTextBoxes()
        {
            txtfwCopyright.Text = _iolFirmware.DocumentInfo.CopyRight;
            txtfwReleaseDate.Text = _iolFirmware.DocumentInfo.ReleaseDate;
            txtfwVersion.Text = _iolFirmware.DocumentInfo.Version;
            txtfwRevision.Text = _iolFirmware.MetaInfo.FWRevision;

            for (int i = 0; i < _iolFirmware.MetaInfo.HardwareIdKeyCollection.Count; i++)
            {
                comboBoxHWIDKeys.Items.Add(_iolFirmware.MetaInfo.HardwareIdKeyCollection[i].IdPattern);
            }
            // Removing the handler before adding it keeps it attached only once when another file
            // is opened.
            comboBoxHWIDKeys.SelectedIndexChanged -= new System.EventHandler(comboBoxHWIDKeys_SelectedIndexChanged);
            comboBoxHWIDKeys.SelectedIndexChanged += new System.EventHandler(comboBoxHWIDKeys_SelectedIndexChanged);
            comboBoxHWIDKeys.SelectedIndex = 0;

            try
            {
                txtfwProductID.Text = _iolFirmware.MetaInfo.HardwareIdKeyCollection[comboBoxHWIDKeys.SelectedIndex].ProductId;
                txtfwProductName.Text = _iolFirmware.MetaInfo.HardwareIdKeyCollection[comboBoxHWIDKeys.SelectedIndex].ProductName;
            }
            catch
            {
            }

            if (_iolFirmware.MetaInfo.FWDescriptionCollection.Count > 0)
            {
                txtfwDescription.Text = _iolFirmware.MetaInfo.FWDescriptionCollection[0].Description;
            }
            else
            {
                txtfwDescription.Text = "-";
            }

            txtfwVendorId.Text = _iolFirmware.MetaInfo.VendorID.ToString();
            txtfwVendorName.Text = _iolFirmware.MetaInfo.VendorName;
        }

        private void SetUpDefaultWizard()
        {
            // Only one page is ever in the tab control, so the user cannot jump between steps by
            // clicking tabs.
            tabControlWizard.TabPages.Clear();
            tabControlWizard.TabPages.Add(tabPageStep1);
            _currentTabPage = tabPageStep1;
        }

        private void NavigateToWizardPage(TabPage tabPage)
        {
            // Called from worker tasks as well as from the UI thread.
            if (this.InvokeRequired)
            {
                panel1.BeginInvoke(new Action(() =>
                    {
                        tabControlWizard.TabPages.Clear();
                        tabControlWizard.TabPages.Add(tabPage);
                        _currentTabPage = tabPage;
                    }
                ));
            }
            else
            {
                tabControlWizard.TabPages.Clear();
                tabControlWizard.TabPages.Add(tabPage);
                _currentTabPage = tabPage;
            }
        }

        public FirmwareDownloadForm(int port, FormDeviceSelector iodd, SharedProperties sharedProperties)
        {
            this._iodd = iodd;
            this._portNumber = port;
            this._isduAnswerQueue = new List<Answer_t>();
            this._queueLock = new Mutex();
            this._sharedProperties = sharedProperties;
            this._isAborted = false;

            InitializeComponent();
        }
    }
}
