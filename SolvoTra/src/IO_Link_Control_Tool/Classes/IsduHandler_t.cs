using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using SolvoTra.CommunicationInterfaceWrapper;
using SolvoTra.SerialInterfaceWrapper;

namespace IO_Link_Control_Tool.Classes
{
    /// <summary>
    /// The ISDU request queue of one port. Requests are sent one after the other on a worker
    /// thread, and every request gets exactly one IsduAnswerReceived, in the order the requests
    /// were added. RequestsFinished follows once the queue has run empty.
    /// </summary>
    public class IsduHandler_t
    {
        #region Events

        public delegate void IsduAnswerReceivedHandler(MainWindow.ISDUReq_t isduRequest, IOL_enumerations.E_PARAM_REQUEST_STATE e_isduanswer, byte[] data, byte errorCode, byte additionalCode);

        /// <summary>
        /// Raised on the worker thread for each request. errorCode is the high octet of the ISDU
        /// error, additionalCode the low one.
        /// </summary>
        public event IsduAnswerReceivedHandler IsduAnswerReceived;

        /// <summary>
        /// Raised on the worker thread when the queue has run empty.
        /// </summary>
        public event Action RequestsFinished;

        #endregion

        #region Variables

        private readonly ushort _port;
        private readonly Queue<MainWindow.ISDUReq_t> _requests = new Queue<MainWindow.ISDUReq_t>();
        private readonly object _lock = new object();
        /// <summary>
        /// True while the worker runs, including while it hands an answer to the subscribers.
        /// </summary>
        private bool _working;

        #endregion

        #region Properties

        /// <summary>
        /// True while requests wait or one is being handled.
        /// </summary>
        public bool HasRequests
        {
            get
            {
                lock (_lock)
                {
                    return _requests.Count > 0 || _working;
                }
            }
        }

        #endregion

        #region Constructor

        public IsduHandler_t(ushort port)
        {
            _port = port;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Queues the request; nothing is sent before IssueRequest or IssueRequests.
        /// </summary>
        public void AddRequest(MainWindow.ISDUReq_t isduRequest)
        {
            lock (_lock)
            {
                _requests.Enqueue(isduRequest);
            }
        }

        /// <summary>
        /// Sends the queued requests; the same as IssueRequests.
        /// </summary>
        public void IssueRequest()
        {
            IssueRequests();
        }

        /// <summary>
        /// Starts the worker unless it already runs; a running worker takes the new requests too.
        /// </summary>
        public void IssueRequests()
        {
            lock (_lock)
            {
                if (_working || _requests.Count == 0)
                {
                    return;
                }
                _working = true;
            }

            Thread worker = new Thread(ProcessRequests);
            worker.IsBackground = true;
            worker.Name = "ISDU port " + (_port + 1).ToString();
            worker.Start();
        }

        /// <summary>
        /// Drops the requests not sent yet; a request being sent still gets its answer.
        /// </summary>
        public void ClearRequests()
        {
            lock (_lock)
            {
                _requests.Clear();
            }
        }

        #endregion

        #region Private methods

        private void ProcessRequests()
        {
            while (true)
            {
                MainWindow.ISDUReq_t isduRequest;
                lock (_lock)
                {
                    if (_requests.Count == 0)
                    {
                        _working = false;
                        break;
                    }
                    isduRequest = _requests.Dequeue();
                }

                byte[] data = null;
                IOL_enumerations.E_PARAM_REQUEST_STATE state = IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR;
                ushort error = 0;
                CIW.E_CIW_RET ret;

                if (isduRequest.direction == MainWindow.ISDUDirection_t.E_READ)
                {
                    ret = CIW.Parameter_read(_port, isduRequest.index, (byte)isduRequest.subindex, ref data, ref state, ref error);
                }
                else
                {
                    ret = CIW.Parameter_write(_port, isduRequest.index, (byte)isduRequest.subindex, isduRequest.data, ref state, ref error);
                }

                // A request the master did not carry out counts as failed (or timed out), so the
                // answer still comes and the caller's queue keeps in step.
                if (ret != CIW.E_CIW_RET.OK)
                {
                    state = ret == CIW.E_CIW_RET.TIMEOUT_ERROR ? IOL_enumerations.E_PARAM_REQUEST_STATE.TIMEOUT : IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR;
                }

                Raise(() =>
                {
                    IsduAnswerReceivedHandler handler = IsduAnswerReceived;
                    if (handler != null)
                    {
                        handler(isduRequest, state, data, (byte)(error >> 8), (byte)error);
                    }
                });
            }

            Raise(() =>
            {
                Action handler = RequestsFinished;
                if (handler != null)
                {
                    handler();
                }
            });
        }

        /// <summary>
        /// A subscriber that throws must not end the worker (and with it the program).
        /// </summary>
        private static void Raise(Action raise)
        {
            try
            {
                raise();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ISDU handler: " + ex);
            }
        }

        #endregion
    }
}
