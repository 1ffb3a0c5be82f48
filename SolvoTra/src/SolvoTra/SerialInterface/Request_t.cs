using System;
using System.Threading;

namespace SolvoTra.SerialInterface
{
    /// <summary>
    /// A class to handle requests to the COM interface.
    /// </summary>
    [Serializable]
    public sealed class Request_t
    {
        // The byte array shipped to/from the COM interface
        private readonly byte[] _telegram;

        // Synchronization object
        private readonly EventWaitHandle _waitHandle;

        // Indicates whether this request will be replied or not
        private readonly bool _isAwaited;

        // Defines the maximum waiting time if the request is awaited
        private int _waitTime;

        /// <summary>
        /// Gets the bytes send to/from the COM interface.
        /// </summary>
        public byte[] Telegram { get { return _telegram; } }

        /// <summary>
        /// Gets the <see cref="EventWaitHandle"/>.
        /// </summary>
        public EventWaitHandle WaitHandle => _waitHandle;

        /// <summary>
        /// Gets a value indicating whether the request is awaited or not.
        /// </summary>
        public bool IsAwaited { get { return _isAwaited; } }

        // Constructor
        public Request_t(byte[] telegram, bool isAwaited = false, int waitTime = 1000)
        {
            // A null telegram throws at construction instead of failing later when sent.
            if(telegram == null)
            {
                throw new ArgumentNullException(nameof(telegram));
            }

            _telegram = telegram;
            _waitHandle = null;
            _isAwaited = isAwaited;

            // Only awaited requests get a handle and wait time; for others the handle stays null.
            if (isAwaited)
            {
                // Manual reset keeps the signal set for every waiter until Wait resets it.
                _waitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
                _waitTime = waitTime;
            }
        }

        public void Set()
        {
            // Has no effect for requests that are not awaited.
            if (_isAwaited) _waitHandle.Set();
        }

        /// <summary>
        /// Returns false on timeout and true immediately when not awaited.
        /// </summary>
        public bool Wait()
        {
            if (_isAwaited)
            {
                bool signaled = _waitHandle.WaitOne(_waitTime);

                // Reset afterwards (for sure)
                _waitHandle.Reset();

                return signaled;
            }

            return true;
        }
    }
}
