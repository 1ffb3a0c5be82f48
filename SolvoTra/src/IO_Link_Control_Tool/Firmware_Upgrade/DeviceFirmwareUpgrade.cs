/*
 * Runs a three-page wizard for one port and shows only the page of the current step. Opening a
 * package fills the package fields. Next then starts a worker task that reads the boot mode status
 * and, when it is inactive, reads the device identity and compares it with those fields before
 * moving on to the password page or the download page. Every device read or write goes through
 * RequestISDU, which puts its answer on a mutex-guarded queue, and CheckAnswer takes exactly one
 * answer off that queue, so each request must be followed by one check in the same order. Worker
 * tasks change controls only through BeginInvoke, and each step disables its controls while its
 * task runs and enables them again when the task ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using IO_Link_Control_Tool.Classes;
using SolvoTra.CommunicationInterfaceWrapper;
using SolvoTra.Common.FirmwareDownload;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.SerialInterface;
using E_PARAM_REQUEST_STATE = SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_PARAM_REQUEST_STATE;
using ISDUDirection_t = IO_Link_Control_Tool.MainWindow.ISDUDirection_t;


namespace IO_Link_Control_Tool
{
    /// <summary>
    /// Device firmware download wizard for one port: open an .iolfw package, check the device
    /// against it, give the password, then download. The download itself (bootloader unlock, BLOB
    /// transfer, activation) is CIW.Device_Firmware_upgrade.
    /// </summary>
    public partial class DeviceFirmwareUpgrade : Form
    {
        #region VARIABLE_DEFINITION_SECTION
        private IOLinkDeviceDescription_t _iodd; //IODD instance
        /// <summary>
        /// Set when a package is opened. Its MetaInfo supplies the hardware ID keys, the password
        /// flag and the identity values used by all three steps.
        /// </summary>
        private SolvoTra.Common.FirmwareDownload.IOLFirmware _iolFirmware; //IOL FW parser instance
        /// <summary>
        /// Path of the opened package, passed unchanged to the download.
        /// </summary>
        private string _firmwareFilePath;

        private TabPage _currentTabPage; 

        private int _portNumber;

        /// <summary>
        /// Answers to ISDU requests, oldest first. ISDUReadAnswerCallback fills it and CheckAnswer
        /// empties it one answer at a time, both under _queueLock.
        /// </summary>
        private List<ISDU_answer_t> _isduAnswerQueue;
        /// <summary>
        /// The answer CheckAnswer took last. Callers read its data right after the check and before
        /// the next request.
        /// </summary>
        private ISDU_answer_t isduAnswer;
        private Mutex _queueLock;

        /// <summary>
        /// ISDU index that the step-2 password is written to, at subindex 0.
        /// </summary>
        private const ushort FirmwarePasswordIndex = 17341;

        /// <summary>
        /// ISDU index whose first byte tells whether the device is in boot mode;
        /// CheckBootmodeStatus reads it.
        /// </summary>
        private const ushort BootmodeStatusIndex = 17343;

        /// <summary>
        /// Appended to the log after a step header to show success or failure.
        /// </summary>
        private const string CheckMark = "✓";
        private const string FailMark = "✖";
        #endregion

        #region WIZARD_FUNCTION_SECTION
        private void DeviceFirmwareUpgrade_Load(object sender, EventArgs e)
        {
            SetUpDefaultWizard();
        }

        /// <summary>
        /// Parses the chosen package and fills the package fields. Next is enabled only when
        /// parsing and filling both succeed; an exception from either one shows the error message
        /// instead.
        /// </summary>
        private void buttonOpenFirmware_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Title = "Open IO-Link Firmware File (IOLFW)";
            openFileDialog.FileName = string.Empty;
            openFileDialog.Filter = "IO-Link Firmware Files |*.iolfw";

            // Only a confirmed dialog with a file name goes on; Cancel leaves the current package
            // as it is.
            if(openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(openFileDialog.FileName))
            {
                try
                {                    
                    openedFileTextBox.Text = openFileDialog.FileName;
                    // The package is unpacked into the "extract" folder of the settings' location.
                    SolvoTra.Common.FirmwareDownload.IOLFirmware.InitializeZipLib();
                    _iolFirmware = new SolvoTra.Common.FirmwareDownload.IOLFirmware(openFileDialog.FileName, Path.Combine(MainWindow.ApplicationSettings.IolfwExtractionLocation, "extract"));
                    _firmwareFilePath = openFileDialog.FileName;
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
            // The combo box lists the keys in collection order, so SelectedIndex indexes the
            // collection directly. VerifyFunction compares the device's product ID and name with
            // these boxes, so the selected key decides what the device must match.
            txtfwProductID.Text = _iolFirmware.MetaInfo.HardwareIdKeyCollection[comboBoxHWIDKeys.SelectedIndex].ProductId;
            txtfwProductName.Text = _iolFirmware.MetaInfo.HardwareIdKeyCollection[comboBoxHWIDKeys.SelectedIndex].ProductName;
        }

        private void buttonStep1Next_Click(object sender, EventArgs e)
        {
            // Step 1 is disabled before the task starts, and every path through
            // CheckBootmodeStatus and VerifyFunction enables it again. The check runs on a pool
            // thread because each ISDU request blocks until the device answers.
            SetStep1ComponentsState(false);
            Task.Factory.StartNew(() => CheckBootmodeStatus());
        }

        #endregion

        #region WIZARD_STEP_2_FUNCTIONS
        private void checkBoxPassword_CheckedChanged(object sender, EventArgs e)
        {
            // '\0' turns masking off, so a checked box shows the password as plain text.
            if (checkBoxPassword.Checked == true)
            {
                textBoxPassword.PasswordChar = '\0';
            }
            else
            {
                textBoxPassword.PasswordChar = '*';
            }
        }

        private void buttonNextStep2_Click(object sender, EventArgs e)
        {
            // SubmitPassword enables step 2 again on both outcomes, so a wrong password can be
            // tried again.
            SetStep2ComponentsState(false);
            Task.Factory.StartNew(() => SubmitPassword());
        }
        #endregion

        #region WIZARD_STEP_3_FUNCTION_SECTION
        private void buttonStartFirmwareDownload_Click(object sender, EventArgs e)
        {
            // The password of step 2 goes to the download too: it is sent again before the unlock
            // when the device is not yet in boot mode.
            string password = _iolFirmware.MetaInfo.FWPasswordRequired ? textBoxPassword.Text : null;
            SetStep3ComponentsState(false);
            // Clears the log of the previous run before the new one starts.
            isduMessagesRichTextBox.ResetText();
            // The download runs on a pool thread. FirmwareUpload enables the start button again
            // whatever the result, so the download can be started again.
            Task.Factory.StartNew(() => FirmwareUpload(password));
        }
        #endregion

        #region UI_THREAD_VISUAL_FUNCTIONS
        /// <summary>
        /// The step state helpers queue the change with BeginInvoke so that worker tasks can call
        /// them; the call returns before the controls change.
        /// </summary>
        private void SetStep1ComponentsState(bool enabled)
        {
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
                buttonStartFirmwareDownload.Enabled = enabled;
            }));        
        }

        #endregion

        #region FIRMWARE_DOWNLOAD_SEQUENCE

        #region HELPER_METHODS
        private void ShowLog(string text)
        {
            isduMessagesRichTextBox.BeginInvoke(new Action(() =>
            {
                // Text starting with ">>" opens a new line in the log, and any other text joins
                // the current line. A step header and its later check or fail mark therefore end
                // up on the same line.
                if (text.StartsWith(">>"))
                {
                    isduMessagesRichTextBox.AppendText("\n");
                }
                isduMessagesRichTextBox.AppendText(text);
                isduMessagesRichTextBox.SelectionStart = isduMessagesRichTextBox.Text.Length;
                isduMessagesRichTextBox.ScrollToCaret();                     
            }));            
        }

        /// <summary>
        /// Sends one ISDU request to the port through CIW and waits for it. The answer goes to
        /// ISDUReadAnswerCallback, where CheckAnswer takes it from. A request without an answer
        /// (timeout, port not in operate) counts as negative.
        /// </summary>
        private void RequestISDU(ushort index, byte subindex, byte[] data, ISDUDirection_t e_isduDirection)
        {
            E_PARAM_REQUEST_STATE e_param_request_state = E_PARAM_REQUEST_STATE.FINISHED_ERROR;
            ushort errorCode = 0;
            byte[] answer = null;
            bool positive;

            if (e_isduDirection == ISDUDirection_t.E_READ)
            {
                positive = CIW.Parameter_read((ushort)_portNumber, index, subindex, ref answer, ref e_param_request_state, ref errorCode) == CIW.E_CIW_RET.OK
                    && e_param_request_state == E_PARAM_REQUEST_STATE.FINISHED_SUCCESS;
                // The 16-bit error code is split into the error code (high byte) and the
                // additional code (low byte): 0x8011 gives 0x80 and 0x11, which
                // GetErrorDescription names "Index not available". A missing answer becomes an
                // empty array, so callers can test data.Length without a null check.
                ISDUReadAnswerCallback((ushort)_portNumber, positive ? E_ISDUANSWER_t.READPOSITIVE : E_ISDUANSWER_t.READNEGATIVE, (byte)(errorCode >> 8), (byte)errorCode, answer ?? new byte[0]);
            }
            else
            {
                positive = CIW.Parameter_write((ushort)_portNumber, index, subindex, data, ref e_param_request_state, ref errorCode) == CIW.E_CIW_RET.OK
                    && e_param_request_state == E_PARAM_REQUEST_STATE.FINISHED_SUCCESS;
                // A write returns no data, so an empty array is queued with its result.
                ISDUReadAnswerCallback((ushort)_portNumber, positive ? E_ISDUANSWER_t.WRTIEPOSITIVE : E_ISDUANSWER_t.WRITENEGATIVE, (byte)(errorCode >> 8), (byte)errorCode, new byte[0]);
            }
        }
        #endregion

        #region PROGRESS_BAR_METHODS
        private void InitializeProgressBar()
        {
            isduBox.BeginInvoke(new Action(() => 
            {
                uploadProgressBar.Visible = true;
                // The download reports no progress, so the bar only shows that it runs.
                uploadProgressBar.Style = ProgressBarStyle.Marquee;
            }));
        }
        private void ResetProgressBar()
        {
            // After the download, whether it succeeded or not, the bar goes back to an empty block
            // bar; it stays visible.
            isduBox.BeginInvoke(new Action(()=> 
            {
                uploadProgressBar.Style = ProgressBarStyle.Blocks;
                uploadProgressBar.Value = 0;
            }));            
        }
        #endregion

        #region UPLOAD_FIRMWARE_METHOD
        /// <summary>
        /// The whole download runs in CIW.Device_Firmware_upgrade (DFU): compatibility check,
        /// password, bootloader unlock, BLOB transfer of the image, activation and boot mode
        /// check, with a device reset when the activation fails. It cannot be aborted.
        /// </summary>
        private void FirmwareUpload(string password)
        {
            ShowLog(">>Downloading the firmware (bootloader unlock, BLOB transfer, activation): ");
            InitializeProgressBar();

            // Blocks this worker thread until the whole download has ended. password is null when
            // the package needs none.
            CIW.E_CIW_RET result = CIW.Device_Firmware_upgrade((ushort)_portNumber, _firmwareFilePath, password);
            if (result == CIW.E_CIW_RET.OK)
            {
                ShowLog(CheckMark);
                ShowLog(">>The new firmware is active.");
            }
            else
            {
                // After the fail mark, the log shows the CIW return value by its enum name.
                ShowLog(FailMark + String.Format(" ({0})", result));
            }

            // The start button is enabled again on both outcomes.
            SetStep3ComponentsState(true);
            ResetProgressBar();
            return;            
        }
        #endregion
        #endregion

        #region STEP_2_CHEKING_METHODS
        private void SubmitPassword()
        {
            string errorMessage = null;
            // The password is sent as the bytes of Encoding.Default, with no length byte or
            // terminator added.
            byte[] passwordData = Encoding.Default.GetBytes(textBoxPassword.Text);

            RequestISDU(FirmwarePasswordIndex, 0x00, passwordData, ISDUDirection_t.E_WRITE);
            // On success the check mark stays in view briefly before step 3 opens. On failure the
            // fail mark is shown, and step 2 stays open with its controls enabled for another try.
            if (CheckAnswer(ISDUDirection_t.E_WRITE, out errorMessage))
            {
                SetImage(pictureBoxPassword, true);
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

        /// <summary>
        /// Reads six device identity values one after the other and compares each one with its
        /// package field, setting a check or fail image for each. Only the vendor ID and the
        /// hardware ID key decide success; the revision, vendor name, product ID and product name
        /// checks only set their images. A failed read shows "Not answered" in the device box.
        /// </summary>
        private void VerifyFunction()
        {
            string errorMessage = null;
            bool success = false;
            String data = string.Empty;

            // The direct parameter page (index 0) is read whole, as the download (DFU) checks it.
            RequestISDU(0x0, 0x00, null, ISDUDirection_t.E_READ);
            if (CheckAnswer(ISDUDirection_t.E_READ, out errorMessage) && this.isduAnswer.data.Length > 8)
            {
                // The vendor ID is built from bytes 7 (high) and 8 (low) of the page. It is
                // compared as a decimal string with the package's VendorID.ToString(). Example:
                // 0x01 and 0x2C give "300".
                ushort vendId = (ushort)((this.isduAnswer.data[7] << 8) | this.isduAnswer.data[8]);
                data = vendId.ToString();
                AsyncTextboxUpdate(txtDeviceVendorID, vendId.ToString());
            }
            else
            {
                AsyncTextboxUpdate(txtDeviceVendorID, "Not answered");
            }

            // data is still empty when the page was not read or was too short, so the vendor check
            // then fails.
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

            // Index 17342 holds the device's hardware ID key as text.
            RequestISDU(17342, 0x000, null, ISDUDirection_t.E_READ);
            if (CheckAnswer(ISDUDirection_t.E_READ, out errorMessage))
            {
                // Zero padding at the end is dropped, as the download (DFU) drops it.
                AsyncTextboxUpdate(txtDeviceHWIDKey, Encoding.Default.GetString(this.isduAnswer.data).TrimEnd('\0'));
                data = Encoding.Default.GetString(this.isduAnswer.data).TrimEnd('\0');
            }
            else
            {
                AsyncTextboxUpdate(txtDeviceHWIDKey, "Not answered");
            }

            // The key must equal one IdPattern of the package as a whole string, with case
            // counted; it is not matched as a pattern.
            if (this._iolFirmware.MetaInfo.HardwareIdKeyCollection.Exists(x => x.IdPattern.Equals(data, StringComparison.InvariantCulture)))
            {
                SetImage(pictureBoxHWIdKey, true);
                // Leaves success as the vendor check set it, so both checks must pass.
                success = success ? true : false;
            }
            else
            {
                SetImage(pictureBoxHWIdKey, false);
                success = false;
            }

            // Index 0x0017 holds the firmware revision. Every zero byte is removed before it is
            // compared with the package's FWRevision, not only the trailing ones.
            RequestISDU(0x0017, 0x00, null, ISDUDirection_t.E_READ);
            if (CheckAnswer(ISDUDirection_t.E_READ, out errorMessage))
            {
                AsyncTextboxUpdate(txtDeviceRevision, Encoding.Default.GetString(this.isduAnswer.data));
                data = Encoding.Default.GetString(this.isduAnswer.data);
            }
            else
            {
                AsyncTextboxUpdate(txtDeviceRevision, "Not answered");
            }

            if (data.Replace("\0", string.Empty).Equals(this.txtfwRevision.Text))
            {
                SetImage(pictureBoxFW, true);
            }
            else
            {
                SetImage(pictureBoxFW, false);
            }

            // Vendor name (index 0x0010), compared without regard to case.
            RequestISDU(0x0010, 0x0, null, ISDUDirection_t.E_READ);
            if (CheckAnswer(ISDUDirection_t.E_READ, out errorMessage))
            {
                AsyncTextboxUpdate(txtDeviceVendorName, Encoding.Default.GetString(this.isduAnswer.data));
                data = Encoding.Default.GetString(this.isduAnswer.data);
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

            // Product ID (index 0x0013), compared without regard to case with the selected key's
            // product ID.
            RequestISDU(0x0013, 0x0, null, ISDUDirection_t.E_READ);
            if (CheckAnswer(ISDUDirection_t.E_READ, out errorMessage))
            {
                AsyncTextboxUpdate(txtDeviceProductID, Encoding.Default.GetString(this.isduAnswer.data));
                data = Encoding.Default.GetString(this.isduAnswer.data);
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

            // Product name (index 0x0012), compared with the selected key's product name with case
            // counted.
            RequestISDU(0x0012, 0x0, null, ISDUDirection_t.E_READ);
            if (CheckAnswer(ISDUDirection_t.E_READ, out errorMessage))
            {
                AsyncTextboxUpdate(txtDeviceProductName, Encoding.Default.GetString(this.isduAnswer.data));
                data = Encoding.Default.GetString(this.isduAnswer.data);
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

            // For a verified device, a password-protected package goes to step 2 and any other
            // package goes to step 3; the pause keeps the marks in view first. Step 1 controls are
            // enabled again on all three paths.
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

        /// <summary>
        /// Image 0 of imageList is the check mark and image 1 the fail mark. The change is queued
        /// on the picture box's UI thread.
        /// </summary>
        public void SetImage(PictureBox pictureBox, bool success)
        {
            pictureBox.BeginInvoke(new Action(() => 
            {
                if (success)
                {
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
        /// <summary>
        /// Queued through panel1, which is on the same UI thread as the label.
        /// </summary>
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
        /// Entry point for device answers (RequestISDU passes each answer here). It only enqueues
        /// them; they are evaluated on the thread that calls CheckAnswer.
        /// </summary>
        public void ISDUReadAnswerCallback(ushort port, E_ISDUANSWER_t e_isduanswer, byte errorcode, byte additionalcode, byte[] data)
        {
            AddAnswer(new ISDU_answer_t(port, e_isduanswer, errorcode, additionalcode, data));
        }
        /// <summary>
        /// Takes the oldest answer under the mutex. The queue must not be empty; WaitForAnswer
        /// makes sure of this before CheckAnswer calls here.
        /// </summary>
        private void GetAnswer(ref ISDU_answer_t isduAnswer)
        {
            _queueLock.WaitOne();
            isduAnswer = this._isduAnswerQueue[0];
            this._isduAnswerQueue.RemoveAt(0);
            _queueLock.ReleaseMutex();
        }
        /// <summary>
        /// Appends under the same mutex as GetAnswer, so adding and taking an answer never overlap.
        /// </summary>
        private void AddAnswer(ISDU_answer_t isduAnswer)
        {
            _queueLock.WaitOne();
            _isduAnswerQueue.Add(isduAnswer);
            _queueLock.ReleaseMutex();
        }
        /// <summary>
        /// Each call consumes exactly one queued answer, oldest first, and leaves it in isduAnswer
        /// for the caller. Every request must be followed by exactly one CheckAnswer, or later
        /// checks get paired with the wrong answer. A read is positive only with READPOSITIVE, and
        /// a write only with WRTIEPOSITIVE.
        /// </summary>
        private bool CheckAnswer(ISDUDirection_t e_isduDirection, out string message)
        {
            bool result = false;
            message = string.Empty;
            WaitForAnswer();
            this.isduAnswer = null;
            GetAnswer(ref this.isduAnswer);

            if (e_isduDirection == ISDUDirection_t.E_READ)
            {
                if (isduAnswer.e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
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
                if (isduAnswer.e_isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }

            // The message is filled only on failure. A request that failed inside CIW leaves both
            // codes at 0, which maps to "Undefined error".
            if (!result)
            {
                message = Utility.GetErrorDescription(isduAnswer.errorcode, isduAnswer.additionalcode);
            }

            return result;
        }
        /// <summary>
        /// Polls the queue count every 100 ms with no timeout. RequestISDU queues its answer before
        /// it returns, so after a request this loop ends at once.
        /// </summary>
        private void WaitForAnswer()
        {
            while (_isduAnswerQueue.Count == 0)
            {
                Thread.Sleep(100);
            }
        }
        #endregion

        #region CHECK_BOOTMODE_STATUS_BEFORE_OPENING_FORM
        private void CheckBootmodeStatus()
        {
            // The label is updated through panel1 because this runs on the pool thread started by
            // step 1's Next.
            AsyncControlUpdate(this.labelStatus, "Checking bootmode status...");
            string errorMessage = string.Empty;

            RequestISDU(BootmodeStatusIndex, 0x00, null, ISDUDirection_t.E_READ);
            // A status byte of 0x00 leads to identity verification and, later, the unlock. Any
            // other value skips both and goes straight to the download page; the download then
            // skips the unlock. The length check keeps data[0] from throwing on an empty answer.
            if (CheckAnswer(ISDUDirection_t.E_READ, out errorMessage) && this.isduAnswer.data.Length > 0)
            {
                if (this.isduAnswer.data[0] == 0x00)
                {
                    AsyncControlUpdate(this.labelStatus, "Inactive...");
                    Thread.Sleep(300);
                    AsyncControlUpdate(this.labelStatus, "Verifying the parameters...");
                    // VerifyFunction moves on to step 2 or step 3 itself and enables step 1 again.
                    VerifyFunction();
                }
                else
                {
                    AsyncControlUpdate(this.labelStatus, "Active...");
                    Thread.Sleep(500);
                    NavigateToWizardPage(tabPageStep3);
                    SetStep1ComponentsState(true);
                }
            }
            else
            {
                // The error text comes from CheckAnswer's GetErrorDescription. An answer that was
                // positive but empty leaves it empty.
                AsyncControlUpdate(this.labelStatus, "Error: " + errorMessage);
                SetStep1ComponentsState(true);
            }
        }
        #endregion
        /// <summary>
        /// Runs on the UI thread right after parsing and fills the package fields that
        /// VerifyFunction later compares against.
        /// </summary>
        private void UpdateFWTextBoxes()
        {
            txtfwCopyright.Text = _iolFirmware.DocumentInfo.CopyRight;
            txtfwReleaseDate.Text = _iolFirmware.DocumentInfo.ReleaseDate;
            txtfwVersion.Text = _iolFirmware.DocumentInfo.Version;
            txtfwRevision.Text = _iolFirmware.MetaInfo.FWRevision;

            comboBoxHWIDKeys.Items.Clear();
            for (int i = 0; i < _iolFirmware.MetaInfo.HardwareIdKeyCollection.Count; i++)
            {
                comboBoxHWIDKeys.Items.Add(_iolFirmware.MetaInfo.HardwareIdKeyCollection[i].IdPattern);
            }
            // Detaching before attaching keeps a single subscription when another package is
            // opened.
            comboBoxHWIDKeys.SelectedIndexChanged -= new System.EventHandler(comboBoxHWIDKeys_SelectedIndexChanged);
            comboBoxHWIDKeys.SelectedIndexChanged += new System.EventHandler(comboBoxHWIDKeys_SelectedIndexChanged);
            // Selecting the first key raises the handler. With no keys this throws, and the caller
            // then shows its parse error.
            comboBoxHWIDKeys.SelectedIndex = 0;

            // Fills the same two fields again directly; a failure here is ignored so that the
            // remaining fields are still set.
            try
            {
                txtfwProductID.Text = _iolFirmware.MetaInfo.HardwareIdKeyCollection[comboBoxHWIDKeys.SelectedIndex].ProductId;
                txtfwProductName.Text = _iolFirmware.MetaInfo.HardwareIdKeyCollection[comboBoxHWIDKeys.SelectedIndex].ProductName;
            }
            catch
            {
            }

            // Only the first description is shown, and "-" marks a package without one.
            if (_iolFirmware.MetaInfo.FWDescriptionCollection.Count > 0)
            {
                txtfwDescription.Text = _iolFirmware.MetaInfo.FWDescriptionCollection[0].Description;
            }
            else
            {
                txtfwDescription.Text = "-";
            }

            // Decimal text, because VerifyFunction builds the device vendor ID string the same
            // way.
            txtfwVendorId.Text = _iolFirmware.MetaInfo.VendorID.ToString();
            txtfwVendorName.Text = _iolFirmware.MetaInfo.VendorName;
        }

        /// <summary>
        /// The wizard shows one page at a time: the tab control holds only the current page, and it
        /// starts with step 1.
        /// </summary>
        private void SetUpDefaultWizard()
        {
            tabControlWizard.TabPages.Clear();
            tabControlWizard.TabPages.Add(tabPageStep1);
            _currentTabPage = tabPageStep1;
        }

        /// <summary>
        /// Replaces the single page of the tab control. From a worker thread the change is queued
        /// on the UI thread, and the method returns before it happens.
        /// </summary>
        private void NavigateToWizardPage(TabPage tabPage)
        {
            if (this.InvokeRequired)
            {
                panel1.BeginInvoke(new Action(() =>
                    {
                        // Focus leaves the page first: under Mono, removing the page that holds the
                        // focus repaints the tab control before its selection is reset, which throws.
                        tabControlWizard.Focus();
                        tabControlWizard.TabPages.Clear();
                        tabControlWizard.TabPages.Add(tabPage);
                        _currentTabPage = tabPage;
                    }
                ));
            }
            else
            {
                tabControlWizard.Focus();
                tabControlWizard.TabPages.Clear();
                tabControlWizard.TabPages.Add(tabPage);
                _currentTabPage = tabPage;
            }
        }

        /// <summary>
        /// The port number is kept for every CIW call, and the queue and mutex exist before any
        /// request can use them. Setting Owner keeps this form above the main window.
        /// </summary>
        public DeviceFirmwareUpgrade(byte port, IOLinkDeviceDescription_t iodd, MainWindow mainWindow)
        {
            this._iodd = iodd;
            this._portNumber = port;
            this._isduAnswerQueue = new List<ISDU_answer_t>();
            this._queueLock = new Mutex();

            InitializeComponent();
            this.Owner = mainWindow;
        }
    }
}
