using System;

namespace SolvoTra.SerialInterface
{
    public partial class SI
    {
        private const byte _FNCID_GETUCID = 0x14;
        private const byte _FNCID_SETLICENCEKEY = 0x15;

        #region Licence

        /// <summary>
        /// GETUCID: the unique chip id of the master (12 octets), the key in use and the remaining
        /// time of the licence, as the master reports them. False when the master does not answer
        /// or answers with a zero status octet.
        /// </summary>
        public static bool UniqueChipId_Get(ref byte[] ucid, ref ushort usedKey, ref uint remainedTime)
        {
            if (!_connectedToTheMaster)
            {
                return false;
            }

            bool wasOperating = _isOperating;
            if (wasOperating)
            {
                _pauseTelegramSendingThread();
            }

            ushort length = 3;
            byte[] telegram = new byte[length];
            telegram[0] = _FNCID_GETUCID;
            telegram[1] = (byte)length;
            _addChecksumByte(telegram, length);

            // Answer: [fnc][len][status][uCID 12][used key BE16][remaining time BE32][checksum].
            bool success = _sendTelegramSynchron(telegram, length, _InitializationTimeout_ms, false, false, 0)
                && _commBuffer.answerBuffer.Count >= 21
                && _commBuffer.answerBuffer[0] == _FNCID_GETUCID
                && _commBuffer.answerBuffer[2] != 0;
            if (success)
            {
                ucid = new byte[12];
                _commBuffer.answerBuffer.CopyTo(3, ucid, 0, 12);
                usedKey = (ushort)((_commBuffer.answerBuffer[15] << 8) | _commBuffer.answerBuffer[16]);
                remainedTime = ((uint)_commBuffer.answerBuffer[17] << 24) | ((uint)_commBuffer.answerBuffer[18] << 16)
                    | ((uint)_commBuffer.answerBuffer[19] << 8) | _commBuffer.answerBuffer[20];
            }

            if (wasOperating)
            {
                _continueTelegramSendingThread();
            }
            return success;
        }

        /// <summary>
        /// SETLICENCEKEY: sends the key (first 8 octets) and its period (BE32) to the master, which
        /// checks it. Sent once, not repeated. True only when the master answers with a nonzero
        /// status octet, i.e. accepts the key.
        /// </summary>
        public static bool LicenceKey_Set(byte[] licenceKey, uint period)
        {
            if (!_connectedToTheMaster)
            {
                return false;
            }

            bool wasOperating = _isOperating;
            if (wasOperating)
            {
                _pauseTelegramSendingThread();
            }

            ushort length = 15;
            byte[] telegram = new byte[length];
            telegram[0] = _FNCID_SETLICENCEKEY;
            telegram[1] = (byte)length;
            Array.Copy(licenceKey, 0, telegram, 2, Math.Min(licenceKey.Length, 8));
            telegram[10] = (byte)(period >> 24);
            telegram[11] = (byte)(period >> 16);
            telegram[12] = (byte)(period >> 8);
            telegram[13] = (byte)period;
            _addChecksumByte(telegram, length);

            bool accepted = _sendTelegramSynchron(telegram, length, _InitializationTimeout_ms, false, false, 0)
                && _commBuffer.answerBuffer.Count >= 3
                && _commBuffer.answerBuffer[0] == _FNCID_SETLICENCEKEY
                && _commBuffer.answerBuffer[2] != 0;

            if (wasOperating)
            {
                _continueTelegramSendingThread();
            }
            return accepted;
        }

        #endregion
    }
}
