/*
 * Reads or writes a block of device parameters over ISDU requests, one at a time, and shows
 * progress and a log while doing so. The constructor picks the parameters from a menu set by their
 * read or write access. When the form loads, a worker thread walks that list, framing it with
 * start and end system commands when IODD.Properties.bp is true, and sends all control updates
 * back through BeginInvoke. Every transfer goes through the one shared ISDUAnswer_t:
 * StartNewRequest sends the request, and WaitForAnswer polls until the answer callback clears the
 * pending flag or the time runs out. Only one request may be pending, so the calls must run
 * strictly in sequence, and read answers are written back into the IODD parser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using IODD_PARSER_V2;

namespace IO_Link_Control_Tool
{
    public partial class ReadWriteBlockParameters : Form
    {
        /// <summary>
        /// Tracks the single outstanding ISDU request, shared between the worker thread that starts
        /// it and waits, and the answer callback that completes it. _ongoing is true from a
        /// successful StartNewRequest until AnswerReceived or a timeout clears it.
        /// </summary>
        public class ISDUAnswer_t
        {
            private bool _ongoing;
            /// <summary>
            /// Counts the answers still due for requests whose wait timed out. AnswerReceived
            /// consumes each one without touching the stored result.
            /// </summary>
            private int _overdueAnswers;
            private ushort _port;
            private CT.SerialInterface.E_ISDUANSWER_t _e_isduanswer;
            private byte _errorcode;
            private byte _additionalcode;

            private byte[] _data;
            public byte[] Data
            {
                get { return _data; }
                set { _data = value; }
            }
            public byte AdditionalCode
            {
                get { return _additionalcode; }
                set { _additionalcode = value; }
            }
            public byte ErrorCodeByte
            {
                get { return _errorcode; }
            }

            public bool Ongoing
            {
                get
                {
                    return _ongoing;
                }
            }

            /// <summary>
            /// This is false while a request is pending. Afterwards it is true only for READPOSITIVE or
            /// WRTIEPOSITIVE.
            /// </summary>
            public bool FinishedWithSuccess
            {
                get
                {
                    if (_ongoing == false)
                    {
                        if (_e_isduanswer == CT.SerialInterface.E_ISDUANSWER_t.READPOSITIVE || _e_isduanswer == CT.SerialInterface.E_ISDUANSWER_t.WRTIEPOSITIVE)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }

            public string ErrorCode
            {
                get
                {
                    // Formats both codes as two-digit hex bytes, so error 0x0A with additional
                    // code 0x05 gives "0x0A, 0x05".
                    return "0x" + _errorcode.ToString("X2") + ", 0x" + _additionalcode.ToString("X2");
                }
            }

            public ISDUAnswer_t()
            {
                _ongoing = false;
                _data = null;
            }

            public void AnswerReceived(ushort port, CT.SerialInterface.E_ISDUANSWER_t e_isduanswer, byte errorcode, byte additionalcode, byte[] data)
            {
                // The late answer of a request that timed out belongs to no pending request.
                if (_overdueAnswers > 0)
                {
                    _overdueAnswers--;
                    return;
                }
                _port = port;
                _e_isduanswer = e_isduanswer;
                _errorcode = errorcode;
                _additionalcode = additionalcode;
                if (data != null)
                {
                    // Copies the payload into a new array so that the stored Data does not share
                    // the caller's buffer.
                    _data = new byte[data.Length];
                    Array.Copy(data, _data, data.Length);
                }
                else
                {
                    _data = null;
                }
                // The flag is cleared only after all result fields are set, because WaitForAnswer
                // returns as soon as it reads the flag as false.
                _ongoing = false;
            }

            /// <summary>
            /// Returns false while a request is pending. Otherwise it sends the request and marks
            /// it pending only if RequestISDU reports success, so the result says whether an answer
            /// is now awaited.
            /// </summary>
            public bool StartNewRequest(ushort port, CT.SerialInterface.E_ISDUDIRECTION_t e_isdu_direction, ushort index, byte subindex, byte[] data)
            {
                if (_ongoing == false)
                {
                    if (CT.SerialInterface.RequestISDU(port, e_isdu_direction, index, subindex, data) == true)
                    {
                        _ongoing = true;
                    }
                    return _ongoing;
                }
                else
                {
                    return false;
                }
            }

            internal bool WaitForAnswer(ushort timeOut)
            {
                // Polls in 100 ms steps. With the 6000 used by ReadWriteISDU, this is at most 60
                // sleeps, about six seconds. A timeOut of 0 skips the loop.
                for (ushort i = 0; (Ongoing == true) && (i < timeOut); i += 100) Thread.Sleep(100);
                if (_ongoing == false)
                {
                    return true;
                }
                else
                {
                    // On timeout the flag is cleared so that StartNewRequest accepts the next
                    // request, and the answer still due is dropped when it arrives.
                    _overdueAnswers++;
                    _ongoing = false;
                    return false;
                }
            }

        }
        /// <summary>
        /// The one answer tracker used by every request of this dialog, which is why the requests
        /// run one after another.
        /// </summary>
        ISDUAnswer_t isduAnswer = new ISDUAnswer_t();
        private Thread workingthread;
        private byte port;
        private IODD_PARSER_V2.IODD_PARSER_V2 _iodd;
        public CT.SerialInterface.E_ISDUDIRECTION_t E_READWRITEPARAMETERS
        {
            get
            {
                return e_readwriteparameters;
            }
        }
        public byte Port
        {
            get { return port; }
        }
        public IODD_PARSER_V2.IODD_PARSER_V2 IODD
        {
            get { return _iodd; }
        }
        
        CT.SerialInterface.E_ISDUDIRECTION_t e_readwriteparameters;
        List<IODD_PARSER_V2.Variable_t_v11> parameters;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="port">port</param>
        /// <param name="_iodd">iodd</param>
        /// <param name="e_readwriteparameters">read or write</param>
        public ReadWriteBlockParameters(byte port, IODD_PARSER_V2.IODD_PARSER_V2 _iodd, Form1.E_READPARAMETERS_t e_readwriteparameters, IODD_PARSER_V2.MenuSet_t menuset)
        {
            InitializeComponent();
            this._iodd = _iodd;
            this.port = port;
            // Maps Form1's choice to the ISDU direction used for every parameter transfer. System
            // commands are always written, whatever this value is.
            this.e_readwriteparameters = (e_readwriteparameters == Form1.E_READPARAMETERS_t.E_READPARAMETERS) ? 
                CT.SerialInterface.E_ISDUDIRECTION_t.READ : CT.SerialInterface.E_ISDUDIRECTION_t.WRITE;


            if (e_readwriteparameters == Form1.E_READPARAMETERS_t.E_READPARAMETERS)
            {
                // Only parameters with read access are used for a read, and only those with write
                // access for a write.
                parameters = IODD.GetRestrictedParameters(menuset, v => v.accessRights.read, 'R');
                this.Text = "Read block parameters";
            }
            else
            {
                parameters = IODD.GetRestrictedParameters(menuset, v => (v.accessRights.write),'W');
                this.Text = "Write block parameters";
            }
        }


        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only re-enables the Close button. The worker thread keeps running.
            buttonClose.Enabled = true;
        }

        /// <summary>
        /// Start reading process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadWriteBlockParameters_Load(object sender, EventArgs e)
        {
            // The transfers run on their own thread so the dialog stays responsive through waits
            // of up to six seconds per request. Each control change from that thread therefore
            // goes through BeginInvoke.
            workingthread = new Thread(ReadWriteParametersInBlock);
            workingthread.Start();
        }




        /// <summary>
        /// Function that reads or writes parameters in a single block response
        /// </summary>
        private void ReadWriteParametersInBlock()
        {
            // Close stays disabled until the whole block has been processed.
            buttonClose.BeginInvoke(new Action(() => { buttonCancel.Enabled = true; buttonClose.Enabled = false; }));

            ushort numOfIndices = Convert.ToUInt16(parameters.Count); // for progress bar

            // The start and end commands count as two extra progress steps. For example, 10
            // parameters give 12 steps: the start shows 1/12, the parameters 1/12 to 10/12, and
            // the end 12/12. Without bp, the steps are 1/10 to 10/10.
            if (IODD.Properties.bp == true)
            {
                SendSystemCommand(Port, E_READWRITEPARAMETERS, true);
                numOfIndices = Convert.ToUInt16(numOfIndices + 2);
                SetProgressBar(1, numOfIndices);
            }

            for (Int32 i = 0; i < parameters.Count; i++)
            {
                ushort index = Convert.ToUInt16(parameters[i].index);
                // Subindex 0 is used throughout, so the whole index is transferred. The current
                // value is fetched for every parameter and passed with the request in both
                // directions.
                byte[] data = IODD.GetRawVariableCurrentValue(index, 0, false);

                // The result is not checked, so a failed parameter shows up only in the log and
                // the loop moves on.
                ReadWriteISDU(port, index, E_READWRITEPARAMETERS, data, true);

                SetProgressBar(1 + i, numOfIndices); // For progress bar
            }
            if (IODD.Properties.bp == true)
            {
                SendSystemCommand(port, E_READWRITEPARAMETERS, false);
                SetProgressBar(numOfIndices, numOfIndices);
            }

            buttonClose.BeginInvoke(new Action(() => { buttonCancel.Enabled = false; buttonClose.Enabled = true; }));
        }


        /// <summary>
        /// Picks command byte 1 to 4 from the direction and from start or end, and writes it as a
        /// single byte to index 2. It logs one line of its own in place of ReadWriteISDU's
        /// per-address log.
        /// </summary>
        private void SendSystemCommand(byte port, CT.SerialInterface.E_ISDUDIRECTION_t e_isdudirection, bool start)
        {
            byte[] data = new byte[1];
            string s_paramString;
            if (e_isdudirection == CT.SerialInterface.E_ISDUDIRECTION_t.READ)
            {

                if (start == true)
                {
                    data[0] = 1;
                    s_paramString = "ParamUploadStart";
                }
                    
                else
                {
                    data[0] = 2;
                    s_paramString = "ParamUploadEnd";
                }
            }
            else
            {
                if (start == true)
                {
                    data[0] = 3;
                    s_paramString = "ParamDownloadStart";
                }
                    
                else
                {
                    data[0] = 4;
                    s_paramString = "ParamDownloadEnd";
                }
            }

            ShowLog("Writing " + s_paramString + " system command...");
            // "Done." below means only that an answer arrived in time, because ReadWriteISDU
            // returns true for both positive and negative answers.
            bool ret = ReadWriteISDU(port, 2, CT.SerialInterface.E_ISDUDIRECTION_t.WRITE, data, false);

            if (ret == true)
            {
                ShowLog("Done.\n");
            }
            else
            {
                ShowLog("Error.\n");
            }
        }

        private void SetProgressBar(Int32 value, ushort numOfIndices)
        {
            // Converts the step to a percentage of numOfIndices, so 3 of 12 gives 3/12*100 = 25.
            // Multiplying by 1d first forces floating-point division; integer division would give
            // 0 for every step but the last. numOfIndices is zero only for an empty list without
            // bp, and then this is never called.
            progressBar.BeginInvoke(new Action(() => { progressBar.Value = System.Convert.ToUInt16(1d * value / numOfIndices * 100); }));
        }




        /// <summary>
        /// Starts one ISDU on subindex 0 and waits up to 6000 ms. On a positive read answer, it
        /// stores the data in the IODD parser. It returns true when the request started and any
        /// answer arrived in time, and false when the request could not be started or timed out.
        /// </summary>
        private bool ReadWriteISDU(byte port, ushort index, CT.SerialInterface.E_ISDUDIRECTION_t e_isdudirection, byte[] data, bool showLog)
        {
            string s_readOrWrite = (e_isdudirection == CT.SerialInterface.E_ISDUDIRECTION_t.READ) ? "reading" : "writing";

            bool ret = isduAnswer.StartNewRequest(port, e_isdudirection, index, 0, data);
            if (ret == true)
            {
                if (showLog)
                {
                    ShowLog(Char.ToUpper(s_readOrWrite[0]) + s_readOrWrite.Substring(1) + " from address " + index + "...");
                }

                ret = isduAnswer.WaitForAnswer(6000);

                if (ret == true)
                {
                    if (isduAnswer.FinishedWithSuccess == true)
                    {
                        // Any exception raised while storing the received data is caught and
                        // ignored, so "Done." is still logged.
                        try
                        {
                            
                           
                            if (e_isdudirection == CT.SerialInterface.E_ISDUDIRECTION_t.READ)
                            {
                                // update the IODD parser values
                                IODD.FillVariableValueWithReceivedData(isduAnswer.Data, isduAnswer.Data.Length, index, 0);  
                            }
                        }
                        catch
                        {
                        }

                        if (showLog)
                        {
                            ShowLog("Done.\n");
                        }
                    }
                    else
                    {
                        if (showLog)
                        {
                            // A negative answer is logged with the text from
                            // Utility.GetErrorDescription, followed by both codes in hex.
                            ShowLog("ISDU request finished with error:\n");
                            ShowLog("Error message: " + Classes.Utility.GetErrorDescription(isduAnswer.ErrorCodeByte, isduAnswer.AdditionalCode) +
                                "(Errorcode: " + isduAnswer.ErrorCode + ")" + "\n");
                        }
                    }
                }
                else
                {
                    if (showLog)
                    {
                        ShowLog("Communication error.\n");
                    }
                }
            }
            else
            {
                if (showLog)
                {
                    ShowLog("Can't start " + s_readOrWrite + " from address "+index+"...");
                }
            }

            return ret;
        }



        private void ShowLog(string text)
        {
            try
            {
                // Appends the text on the UI thread and moves the caret to the end so the log
                // scrolls to the newest line. Exceptions from BeginInvoke, such as when the
                // control has no window handle, are ignored.
                richTextBoxLog.BeginInvoke(new Action(() => { richTextBoxLog.AppendText(text); richTextBoxLog.SelectionStart = richTextBoxLog.Text.Length; richTextBoxLog.ScrollToCaret(); }));
            }
            catch { }
        }


        // CT interface callbacks for isdu answer
        public void ISDUReadAnswerCallback(ushort port, CT.SerialInterface.E_ISDUANSWER_t e_isduanswer, byte errorcode, byte additionalcode, byte[] data)
        {
            // Stores the answer, which ends the current wait in WaitForAnswer (see AnswerReceived).
            isduAnswer.AnswerReceived(port, e_isduanswer, errorcode, additionalcode, data);
        }
    }
}
