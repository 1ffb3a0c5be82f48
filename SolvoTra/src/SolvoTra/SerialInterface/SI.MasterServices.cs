using System;

namespace SolvoTra.SerialInterface
{
    public partial class SI
    {
        private const byte _FNCID_CHECKFLASHWRITE = 0x12;
        private const byte _FNCID_RESTART = 0x13;
        private const byte _FNCID_SETIPINFO = 0x31;
        private const byte _FNCID_SETSENSORTYPESIO = 0x51;
        private const byte _FNCID_EMCTESTERMODE = 0x60;

        #region Network master

        /// <summary>
        /// SETIPINFO of a network master: fixed IP flag and IP address (all zero with DHCP). The
        /// master takes the settings over at its next start.
        /// </summary>
        internal static bool IPSettings_Set(bool fixip, byte[] ipaddress)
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

            ushort length = 8;
            byte[] telegram = new byte[length];
            telegram[0] = _FNCID_SETIPINFO;
            telegram[1] = (byte)length;
            telegram[2] = Convert.ToByte(fixip);
            Array.Copy(ipaddress, 0, telegram, 3, 4);
            _addChecksumByte(telegram, length);

            bool success = _sendTelegramSynchron(telegram, length, _InitializationTimeout_ms, false, false, 6);

            if (wasOperating)
            {
                _continueTelegramSendingThread();
            }
            return success;
        }

        #endregion

        #region Master PHY events

        /// <summary>
        /// Takes the oldest PHY event read from the master. When none is stored but the STAT
        /// answers report events in the master (LTC DC2228A only), a read request is queued, so a
        /// later call returns the event.
        /// </summary>
        internal static bool MasterPHYEvent_Get(out byte asic, out ushort phyEvent)
        {
            asic = 0;
            phyEvent = 0;
            if (!_connectedToTheMaster)
            {
                return false;
            }

            _masterPHYEventMutex.WaitOne();
            if (_PHY_event.Count > 0)
            {
                asic = _PHY_event[0].asic;
                phyEvent = _PHY_event[0].phy_event;
                _PHY_event.RemoveAt(0);
                _masterPHYEventMutex.ReleaseMutex();
                return true;
            }
            _masterPHYEventMutex.ReleaseMutex();

            // The count is cleared here and set again by the next STAT answer, so one request
            // is queued per reported count.
            _numberOfPhyEventsBuffer.WaitOne();
            bool eventsWaiting = _numberOfMasterPHYEvents > 0;
            _numberOfMasterPHYEvents = 0;
            _numberOfPhyEventsBuffer.ReleaseMutex();

            if (eventsWaiting && _isOperating)
            {
                ushort length = 3;
                byte[] telegram = new byte[length];
                telegram[0] = (byte)E_FNCID_t.E_FNCID_GETMASTERPHYEVENT;
                telegram[1] = (byte)length;
                _addChecksumByte(telegram, length);

                _bufferMutex.WaitOne();
                _commBuffer.commandBuffer.Add(new Request_t(telegram, false, 1000));
                _bufferMutex.ReleaseMutex();
            }
            return false;
        }

        #endregion

        #region Special modes

        /// <summary>
        /// Switches the master into the EMC tester mode. The master leaves the cyclic exchange, so
        /// the cyclic thread stays stopped and the caller disconnects.
        /// </summary>
        internal static bool EMCMode_Set()
        {
            if (!_connectedToTheMaster)
            {
                return false;
            }

            if (_isOperating)
            {
                _pauseTelegramSendingThread();
            }

            // Function id, length, five zero octets and the checksum.
            ushort length = 8;
            byte[] telegram = new byte[length];
            telegram[0] = _FNCID_EMCTESTERMODE;
            telegram[1] = (byte)length;
            _addChecksumByte(telegram, length);

            return _sendTelegramSynchron(telegram, length, _InitializationTimeout_ms, false, false, 0);
        }

        /// <summary>
        /// Sensor types of a port's SIO mode on MAX14819 masters: [port][DI type][DO type], queued
        /// for the cyclic thread.
        /// </summary>
        internal static bool SensorTypeSIO_Set(ushort port, byte diSensorType, byte doSensorType)
        {
            if (!_connectedToTheMaster)
            {
                return false;
            }

            ushort length = 6;
            byte[] telegram = new byte[length];
            telegram[0] = _FNCID_SETSENSORTYPESIO;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;
            telegram[3] = diSensorType;
            telegram[4] = doSensorType;
            _addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(new Request_t(telegram, false, 1000));
            _bufferMutex.ReleaseMutex();
            return true;
        }

        #endregion

        #region Master firmware upgrade

        /// <summary>
        /// After FirmwareUpgradeMode_Set: the master compares the written image with its length
        /// and XOR checksum.
        /// </summary>
        internal static bool FirmwareUpgradeMode_CheckFlashWrite(UInt32 length, byte crc)
        {
            ushort telegramLength = 8;
            byte[] telegram = new byte[telegramLength];
            telegram[0] = _FNCID_CHECKFLASHWRITE;
            telegram[1] = (byte)telegramLength;
            telegram[2] = (byte)(length >> 24);
            telegram[3] = (byte)(length >> 16);
            telegram[4] = (byte)(length >> 8);
            telegram[5] = (byte)length;
            telegram[6] = crc;
            _addChecksumByte(telegram, telegramLength);

            return _sendTelegramSynchron(telegram, telegramLength, _AnswerTimeout_CheckFlashWrite_ms, true, false, 6) && _isFirmwareAnswerPositive();
        }

        /// <summary>
        /// Restarts the master; it starts the new firmware and drops the connection.
        /// </summary>
        internal static bool FirmwareUpgradeMode_Restart()
        {
            ushort length = 3;
            byte[] telegram = new byte[length];
            telegram[0] = _FNCID_RESTART;
            telegram[1] = (byte)length;
            _addChecksumByte(telegram, length);

            return _sendTelegramSynchron(telegram, length, _InitializationTimeout_ms, false, false, 0) && _isFirmwareAnswerPositive();
        }

        /// <summary>
        /// From STI revision 2 on, answer octet 2 equal to 0 means success; older revisions answer
        /// nonzero on success.
        /// </summary>
        private static bool _isFirmwareAnswerPositive()
        {
            if ((MasterInfo.STIRevision != null) && (MasterInfo.STIRevision >= 0x0002))
            {
                return _commBuffer.answerBuffer[2] == 0x00;
            }
            return Convert.ToBoolean(_commBuffer.answerBuffer[2]);
        }

        #endregion
    }
}
