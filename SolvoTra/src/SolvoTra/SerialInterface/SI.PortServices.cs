/*
 * Builds command telegrams for an STI master link and hands them either to a shared queue or to a
 * synchronous send, and reads results back from buffers that other parts of the class fill. Each
 * telegram starts with a command id, then a length byte (the flash-write telegram may instead use
 * a three-byte length header), usually a port number and a payload; the finished array is passed
 * to _addChecksumByte with its full length. Most commands are appended to
 * _commBuffer.commandBuffer under _bufferMutex and return without waiting for a reply. Status,
 * device info and firmware commands instead call _sendTelegramSynchron and parse
 * _commBuffer.answerBuffer. ISDU answers and events follow a three-step order: queue a request,
 * queue the read telegram, then poll the matching list under its own mutex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;


using SolvoTra.SerialInterfaceWrapper;

namespace SolvoTra.SerialInterface
{
    public partial class SI
    {
        /// <summary>
        /// Aktiviert einen LookBack-Modus, (1/5) 
        /// </summary>
        /// <param name="port"></param>
        /// <param name="e_pdloopback_mode"></param>
        /// <returns></returns>
        internal static bool PD_LoopbackMode_Set(ushort port, E_PDLOOPBACK_MODE e_pdloopback_mode)
        {
            // The telegram is five bytes: id 0x61, total length, port and loopback mode. Index 4
            // is not written here and is left for the _addChecksumByte call. The request is only
            // queued, so true means queued, not accepted by the master.
            ushort Length_of_Telegram = 5;

            byte[] data = new byte[Length_of_Telegram];


            data[0] = 0x61;
            data[1] = Convert.ToByte(Length_of_Telegram);           
            data[2] = (byte)port;
            data[3] = (byte)e_pdloopback_mode;



            _addChecksumByte(data, Length_of_Telegram);
            // _bufferMutex serialises access to the command list that every queued command in this
            // class appends to; the Request_t arguments false and 1000 are the same for each
            // queued request.
            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(new Request_t(data, false, 1000));
            _bufferMutex.ReleaseMutex();

            return true;
        }

        /// <summary>
        /// Setzt den erweiterten Operating-Modus einer Port-Wand
        /// </summary>
        /// <param name="port"></param>
        /// <param name="e_operatingmode"></param>
        /// <param name="e_portcycle"></param>
        /// <param name="e_inspectionlevel"></param>
        /// <param name="e_dsactivationstate"></param>
        /// <param name="e_dsdownload"></param>
        /// <param name="e_dsupload"></param>
        /// <param name="cycletime"></param>
        /// <param name="vendorID"></param>
        /// <param name="deviceID"></param>
        /// <param name="serialnumber"></param>
        /// <param name="pdinlength"></param>
        /// <param name="pdoutlength"></param>
        /// <param name="revisionID"></param>
        /// <param name="iqBehavior"></param>
        /// <returns></returns>
        internal static bool CnfPar_Set(ushort port, E_OPERATINGMODE_t e_operatingmode, E_PORTCYCLE_t e_portcycle, E_INSPECTIONLEVEL_t e_inspectionlevel, E_DSACTIVATIONSTATE_t e_dsactivationstate, E_DSENABLE_t e_dsdownload, E_DSENABLE_t e_dsupload, UInt32 cycletime, UInt16 vendorID, UInt32 deviceID, string serialnumber, Byte pdinlength, Byte pdoutlength, byte revisionID, E_IQBEHAVIOR_t iqBehavior)
        {
            // IQ lengths follow iqBehavior: DIGITAL_INPUT gives 1 in and 0 out, DIGITAL_OUTPUT
            // gives 0 in and 1 out, any other value gives 0 and 0. This must run before bytes 7 to
            // 12 are read from _pdstreams below, so the telegram carries the new IQ lengths.
            if (iqBehavior == E_IQBEHAVIOR_t.DIGITAL_INPUT)
            {
                _pdstreams.SetIqDigitalInputlength(port, 1, true);
                _pdstreams.SetIqDigitalOutputlength(port, 0, true);
            }
            else if (iqBehavior == E_IQBEHAVIOR_t.DIGITAL_OUTPUT)
            {
                _pdstreams.SetIqDigitalInputlength(port, 0, true);
                _pdstreams.SetIqDigitalOutputlength(port, 1, true);
            }
            else
            {
                _pdstreams.SetIqDigitalInputlength(port, 0, true);
                _pdstreams.SetIqDigitalOutputlength(port, 0, true);   
            }


            // Only in AUTOMATIC mode are the passed lengths applied to the stream layout; in
            // MANUAL mode the layout set through PDStream_ConfigMode_Set stays, and the lengths
            // are merely stored in _portSetting below.
            if (_epdstreamconfigmode == E_PDSTREAMCONFIG_MODE_t.AUTOMATIC)
            {
                _setPDLength(port, pdinlength, pdoutlength);
            }

            _portSetting[port].e_operatingmode = _portSetting[port].e_operatingmode; // ein OPMODE wird im Prozessdatenbild zum HOST gesetzt!
            // These cached values are read later: OperatingMode_Set reuses pd_in_length and
            // pd_out_length for FIXEDMODE and SCANMODE, and OperatingMode_Get returns the cached
            // e_operatingmode.
            _portSetting[port].e_portcycle = e_portcycle;
            _portSetting[port].e_inspectionlevel = e_inspectionlevel;
            _portSetting[port].e_dsactivationstate = e_dsactivationstate;
            _portSetting[port].e_dsdownload = e_dsdownload;
            _portSetting[port].e_dsupload = e_dsupload;
            _portSetting[port].cycletime = cycletime;
            _portSetting[port].vendorID = vendorID;
            _portSetting[port].deviceID = deviceID;
            _portSetting[port].serialnumber = serialnumber;
            _portSetting[port].revisionID = revisionID;
            _portSetting[port].iqBehavior = iqBehavior;
            _portSetting[port].pd_in_length = pdinlength;
            _portSetting[port].pd_out_length = pdoutlength;

                // The 42-byte telegram fills indices 0 to 40 and leaves index 41 for the
                // _addChecksumByte call. Byte 3 takes the e_operatingmode parameter directly, not
                // the value cached in _portSetting.
                UInt16 Length_of_Telegram = 42;
                byte[] data = new byte[Length_of_Telegram];
                data[0] = 4;
                data[1] = Convert.ToByte(Length_of_Telegram);
                data[2] = (byte)port;
                data[3] = (byte)e_operatingmode;
                data[4] = (byte)e_portcycle;

                // Cycle times below 400 are raised to 400, values above 132800 are replaced by
                // 40000, and values in between pass unchanged. The clamped value is only used for
                // the telegram; _portSetting already holds the original.
                if (cycletime > 132800)
                {
                    cycletime = 40000;
                }
                else if (cycletime < 400)
                {
                    cycletime = 400;
                }

                // The cycle time is sent in units of 100 as two bytes, high byte first, since
                // division binds tighter than the shift. 400 becomes 4, sent as 0x00 0x04; 132800
                // becomes 1328, sent as 0x05 0x30; 1250 is truncated to 12.
                data[5] = (byte)(cycletime / 100 >> 8);
                data[6] = (byte)(cycletime / 100);

                // Each direction contributes length, stream position and IQ length. Position and
                // IQ length are cast to a single byte, so only their low 8 bits are sent.
                data[7] = _pdstreams.pdInsettings[port].length;
                data[8] = (byte)_pdstreams.pdInsettings[port].position;
                data[9] = (byte)_pdstreams.pdInsettings[port].iq_length;

                data[10] = _pdstreams.pdOutsettings[port].length;
                data[11] = (byte)_pdstreams.pdOutsettings[port].position;
                data[12] = (byte)_pdstreams.pdOutsettings[port].iq_length;              
                
                // On a little-endian host BitConverter returns the low byte first, so picking the
                // indices in reverse writes the IDs big-endian: deviceID 0x00012345 becomes 0x00
                // 0x01 0x23 0x45 in bytes 15 to 18.
                data[13] = BitConverter.GetBytes(vendorID)[1];
                data[14] = BitConverter.GetBytes(vendorID)[0];
                data[15] = BitConverter.GetBytes(deviceID)[3];
                data[16] = BitConverter.GetBytes(deviceID)[2];
                data[17] = BitConverter.GetBytes(deviceID)[1];
                data[18] = BitConverter.GetBytes(deviceID)[0];

                // Bytes 19 to 34 form a 16-byte serial-number field that is zeroed first; a null
                // serial number leaves it all zero. Each character is cast to byte, keeping only
                // its low 8 bits, so "AB" gives 0x41 0x42 followed by fourteen zeros.
                int serialnumberLength = (serialnumber != null) ? serialnumber.Length : 0;

                for (int i = 19; i < 35; i++)
                {
                    data[i] = 0;
                }

                for (int i = 19; i < 19 + serialnumberLength && serialnumber != null && i - 19 < serialnumber.Length; i++)
                {
                    data[i] = (byte)serialnumber[i - 19];
                }
                
                // Bytes 35 to 40 carry the remaining enum values and the revision, one byte each.
                data[35] = (byte)e_inspectionlevel;
                data[36] = (byte)e_dsactivationstate;
                data[37] = (byte)e_dsdownload;
                data[38] = (byte)e_dsupload;
                data[39] = revisionID;
                data[40] = (byte)iqBehavior;
                // The telegram is queued and true is returned without any answer check.
                _addChecksumByte(data, Length_of_Telegram);
                _bufferMutex.WaitOne();
                _commBuffer.commandBuffer.Add(new Request_t(data, false, 1000));
                _bufferMutex.ReleaseMutex();

            return true;
        }





        /// <summary>
        /// Setzt einen Operating-Mode einer Port-Wand (SIO | MANUAL | AUTOMATIC) durch CnfPar_Set()
        /// </summary>
        /// <param name="port"></param>
        /// <param name="opmode"></param>
        /// <returns></returns>
        internal static void OperatingMode_Set(UInt16 port, E_OPERATINGMODE_t opmode)
        {
            // Because && binds tighter than ||, the body runs when the mode differs from the
            // cached one, or the high nibble of status byte 1 is non-zero, or the new mode is
            // neither FIXEDMODE nor SCANMODE while bits 2 and 3 of status byte 0 are not both
            // clear. Otherwise the call does nothing, so repeating the current mode with clean
            // status bytes sends nothing.
            if (opmode != _portSetting[port].e_operatingmode || (byte)(((byte)(_statusBytes[port][1] & 0xF0)) >> 4) != 0 || opmode != E_OPERATINGMODE_t.FIXEDMODE && opmode != E_OPERATINGMODE_t.SCANMODE && (byte)(_statusBytes[port][0] & 0x0Cu) != 0)
            {
                // In AUTOMATIC mode the process-data lengths follow the mode: DO gives 0 in and 1
                // out, DI gives 1 in and 0 out, and FIXEDMODE and SCANMODE reuse the stored
                // lengths. INACTIVE and unknown modes apply 0 and 0 without overwriting the stored
                // lengths.
                if (E_PDSTREAMCONFIG_MODE == E_PDSTREAMCONFIG_MODE_t.AUTOMATIC)
                {
                    byte pdinlength;
                    byte pdoutlength;

                    switch (opmode)
                    {
                        case E_OPERATINGMODE_t.INACTIVE:
                            pdinlength = 0x00;
                            pdoutlength = 0x00;
                            break;
                        case E_OPERATINGMODE_t.DO:
                            pdinlength = 0x00;
                            pdoutlength = 0x01;
                            _portSetting[port].pd_in_length = 0x00;
                            _portSetting[port].pd_out_length = 0x01;
                            break;
                        case E_OPERATINGMODE_t.DI:
                            pdinlength = 0x01;
                            pdoutlength = 0x00;
                            _portSetting[port].pd_in_length = 0x01;
                            _portSetting[port].pd_out_length = 0x00;
                            break;
                        // FIXEDMODE and SCANMODE take whatever was last stored by CnfPar_Set or by
                        // an earlier DO or DI switch, so the order of earlier calls decides their
                        // lengths.
                        case E_OPERATINGMODE_t.FIXEDMODE:
                            pdinlength = _portSetting[port].pd_in_length;
                            pdoutlength = _portSetting[port].pd_out_length;
                            break;
                        case E_OPERATINGMODE_t.SCANMODE:
                            pdinlength = _portSetting[port].pd_in_length;
                            pdoutlength = _portSetting[port].pd_out_length;
                            break;
                        default:
                            pdinlength = 0x00;
                            pdoutlength = 0x00;
                            break;
                    }

                    _setPDLength(port, pdinlength, pdoutlength);
                }

                // The mode is cached and the port flagged before _cnfpar_resend is called, so
                // OperatingMode_Get already reports the new mode and a repeated call with the same
                // mode fails the first test above.
                _portSetting[port].e_operatingmode = opmode;
                _switchPort[port] = true;
                _cnfpar_resend((ushort)(port));
            }
        }

        /// <summary>
        /// Liest den aktuell konfigurierten Operating-Mode einer Port-Wand aus dem PortSettings_t-Objekt
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        internal static void OperatingMode_Get(UInt16 port, ref E_OPERATINGMODE_t e_opmode)
        {
            // Returns the cached setting only; nothing is queried from the master.
            e_opmode = _portSetting[port].e_operatingmode;
        }

        /// <summary>
        /// Setzt einen ISDU-Request ab
        /// </summary>
        /// <param name="port"></param>
        /// <param name="e_isdudirection"></param>
        /// <param name="index"></param>
        /// <param name="subindex"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static bool ISDU_Request(UInt16 port, E_ISDUDIRECTION_t e_isdudirection, UInt16 index, byte subindex, byte[] data)
        {
            // A read telegram is 8 bytes; a write adds one byte per data byte. A write of 3 bytes
            // gives 11 bytes with the data at indices 7 to 9 and index 10 left for
            // _addChecksumByte. Convert.ToByte throws OverflowException if the total exceeds 255,
            // that is, for more than 247 data bytes.
            ushort begin_length = 8;
            ushort add_length = 0;

            if (e_isdudirection == E_ISDUDIRECTION_t.READ)
            {
                add_length = 0;
            }
            else
            {
                // For any direction other than READ, data.Length is read, so data must not be null
                // there.
                add_length = (ushort)data.Length;
            }

            byte[] data2 = new byte[begin_length + (add_length)];

            data2[0] = 0x0A; // STI-Telegrammbezeichner 0x0A ISDU-Request
            data2[1] = Convert.ToByte(begin_length + add_length);
            data2[2] = (byte)port;
            // The direction byte comes from the data length, not from e_isdudirection: a write
            // with an empty array is sent with the read value 1.
            data2[3] = (add_length > 0) ? (byte)0x00 : ((byte)0x01); // 00 write, 1 read.
            // On a little-endian host this writes the index high byte first: index 0x1234 gives
            // 0x12 0x34.
            data2[4] = BitConverter.GetBytes(index)[1];
            data2[5] = BitConverter.GetBytes(index)[0];
            data2[6] = subindex;

            for (int i = 0; i < add_length; i++)
            {
                data2[7 + i] = Convert.ToByte(data[i]);
            }
            _addChecksumByte(data2, (ushort)(begin_length + add_length));
            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(new Request_t(data2, false, 1000));
            _bufferMutex.ReleaseMutex();

            return true;

        }

        /// <summary>
        /// Liest die Antwort zu einem vorangegangenen ISDU-Request aus
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        internal static bool ISDU_Read_Answer(UInt16 port)
        {

            // Nothing is queued and false is returned unless _isOperating is set. This telegram
            // only triggers the answer; ISDU_Get_Answer then takes it from the answer list once
            // something has filled it.
            if (_isOperating)
            {
                UInt16 begin_length = 4;
                byte[] data = new byte[begin_length];

                data[0] = 0x0B; // STI-Telegrammbezeichner 0x0B 
                data[1] = Convert.ToByte(begin_length);
                data[2] = (byte)port;

                _addChecksumByte(data, begin_length);

                _bufferMutex.WaitOne();
                _commBuffer.commandBuffer.Add(new Request_t(data, false, 1000));
                _bufferMutex.ReleaseMutex();

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Liest eine Antwort auf eine ISDU-Request, muss zuvor mit ISDU_Read_Answer ein Antwortimpuls ausgelöst worden sein
        /// </summary>
        /// <param name="isdu_answer"></param>
        /// <returns></returns>
        internal static bool ISDU_Get_Answer(ref ISDU_answer_t isdu_answer)
        {
            // Answers are taken oldest first. The first entry is copied into a new ISDU_answer_t
            // before removal, and the mutex is released on both paths. An empty list yields null
            // and false, so callers poll until true.
            _isduMutex.WaitOne();
            if (_ISDU_answer.Count > 0)
            {
                isdu_answer = new ISDU_answer_t(_ISDU_answer[0].port, _ISDU_answer[0].e_isduanswer, _ISDU_answer[0].errorcode, _ISDU_answer[0].additionalcode, _ISDU_answer[0].data);
                _ISDU_answer.RemoveAt(0);
            }
            else
            {
                isdu_answer = null;
                _isduMutex.ReleaseMutex();
                return false;
            }
            _isduMutex.ReleaseMutex();

            return true;
        }

        /// <summary>
        /// Versendet eine Anfrage zum Lesen eines Events
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        internal static void Event_Read(ushort port)
        {
            // Four-byte telegram with id 0x0C and the port; it only queues the request, and events
            // are then taken with Event_Get.
            ushort begin_length = 4;
            byte[] data = new byte[begin_length];

            data[0] = 0x0C; // STI-Telegrammbezeichner 0x0C 
            data[1] = Convert.ToByte(begin_length);
            data[2] = (byte)port;

            _addChecksumByte(data, begin_length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(new Request_t(data, false, 1000));
            _bufferMutex.ReleaseMutex();
        }

        /// <summary>
        /// Liest ein Event, muss zuvor mit Event_Read() ein Antwortimpuls ausgelöst worden sein
        /// </summary>
        /// <param name="ev"></param>
        /// <returns></returns>
        internal static bool Event_Get(ref Event_t ev)
        {

            // Same oldest-first pattern as ISDU_Get_Answer: the first event is copied, removed,
            // and the mutex released on both paths; an empty list yields null and false.
            _eventsMutex.WaitOne();
            if (_event.Count > 0)
            {
                ev = new Event_t(_event[0].port, _event[0].instance, _event[0].mode, _event[0].type, _event[0].origin, _event[0].eventcode, _event[0].eventsleft, _event[0].newevent);
                _event.RemoveAt(0);
            }
            else
            {
                ev = null;
                _eventsMutex.ReleaseMutex();
                return false;
            }
            _eventsMutex.ReleaseMutex();

            return true;
        }

        /// <summary>
        /// Löscht eine Event-Flag per ControlByte
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        internal static void Event_Acknowledge(ushort port)
        {
            // Only raises the per-port acknowledge flag under _controlBytesMutex; no telegram is
            // built here.
            _controlBytesMutex.WaitOne();
            _controlFlags.eventAckPort[port] = true;
            _controlBytesMutex.ReleaseMutex();
        }

        /// <summary>
        /// Liest die Information ab einem IO-Link-Gerät aus (VID, DID, Zykluszeit, Minzykluszeit, Länge der Prozessdaten aus).
        /// </summary>
        /// <param name="port"></param>
        /// <param name="completeInfo"></param>
        /// <param name="async"></param>
        /// <returns></returns>
        internal static bool CompleteDeviceInfo_Get(ushort port, ref CompleteDeviceInfo_t completeInfo, bool async = true)
        {
            // The true branch blocks: queued sending is paused, one _cycleTime is waited out, and
            // the request is sent synchronously. Every exit of this branch calls
            // _continueTelegramSendingThread, so a new return path must do the same or queued
            // sending stays paused.
            if (async)
            {
                _pauseTelegramSendingThread();

                // wait until old port-cycle is executed
                Thread.Sleep(_cycleTime);

                UInt16 telegramLength = 4;
                byte[] commandBuffer = new byte[telegramLength];
                                
                commandBuffer[0] = 0x20;
                commandBuffer[1] = Convert.ToByte(telegramLength);
                commandBuffer[2] = (byte)port;

                _addChecksumByte(commandBuffer, telegramLength);

                if(_sendTelegramSynchron(commandBuffer, telegramLength, _InitializationTimeout_ms, false, false, 6))
                {
                // The answer is parsed if status byte 3 is non-zero, or if it is zero and length
                // byte 1 is at least 38; any other answer returns false.
                if ((_commBuffer.answerBuffer[3] != 0x00) || (((_commBuffer.answerBuffer[3] == 0x00)) && (((_commBuffer.answerBuffer[1] >= 38))) ))
                {
                    try
                    {
                    // Fixed fields are single bytes at offsets 4 to 9, and the IDs are big-endian:
                    // bytes 12 to 14 of 0x01 0x02 0x03 give deviceID 0x010203, which is 66051.
                    completeInfo.cycleTime = _commBuffer.answerBuffer[4];
                    completeInfo.minCycleTime = _commBuffer.answerBuffer[5];
                    completeInfo.msequenceCapability = _commBuffer.answerBuffer[6];

                    completeInfo.revisionID= _commBuffer.answerBuffer[7];
                    completeInfo.processDataIn = _commBuffer.answerBuffer[8];
                    completeInfo.processDataOut = _commBuffer.answerBuffer[9];
                    completeInfo.vendorID = Convert.ToUInt16((_commBuffer.answerBuffer[10] << 8) + _commBuffer.answerBuffer[11]);
                    completeInfo.deviceID = Convert.ToUInt32((_commBuffer.answerBuffer[12] << 16) + (_commBuffer.answerBuffer[13] << 8) + _commBuffer.answerBuffer[14]);
                    completeInfo.functionID = Convert.ToUInt16((_commBuffer.answerBuffer[15] << 8) + _commBuffer.answerBuffer[16]);

                    // The serial number is a fixed 16-byte field at offset 19, decoded only when
                    // byte 18 is non-zero. Decoding errors are swallowed, leaving the field
                    // unchanged.
                    if (_commBuffer.answerBuffer[18] > 0)
                    {
                        try { completeInfo.serialNumber = Encoding.Default.GetString(_commBuffer.answerBuffer.ToArray(), 19, 16); }
                        catch { }
                    }

                    // After offset 35 come three length-prefixed strings back to back. With a
                    // productID length of 4 and a vendor-name length of 5, productID sits at 36 to
                    // 39, the vendor-name length at 40, its text at 41 to 45, the product-name
                    // length at 46 and its text from 47.
                    byte productIDlength = _commBuffer.answerBuffer[35];
                    if (productIDlength > 0)
                    {
                        try { completeInfo.productID = Encoding.Default.GetString(_commBuffer.answerBuffer.ToArray(), 36, productIDlength); }
                        catch { }
                    }

                    byte vendorNameLength = _commBuffer.answerBuffer[35 + productIDlength + 1];
                    if (vendorNameLength > 0)
                    {
                            try { completeInfo.vendorName = Encoding.Default.GetString(_commBuffer.answerBuffer.ToArray(), 35 + productIDlength + 2, vendorNameLength); }
                            catch { }
                    }

                    byte productNameLength = _commBuffer.answerBuffer[35 + productIDlength + vendorNameLength + 2];
                    if (productNameLength > 0)
                    {
                            try { completeInfo.productName = Encoding.Default.GetString(_commBuffer.answerBuffer.ToArray(), 35 + productIDlength + vendorNameLength + 3, productNameLength); }
                            catch { }
                    }
                    _continueTelegramSendingThread();
                    return true;
                    }
                    catch
                    {
                        _continueTelegramSendingThread();
                        return false;
                    }

                }
                else
                {
                    _continueTelegramSendingThread();
                    return false;
                    }
                }
                else
                {
                    _continueTelegramSendingThread();
                    return false;
                }
            }
            else
            {
                // The false branch goes through the queue and needs the sending thread running;
                // otherwise it returns false at once.
                if (_telegramSending == false)
                {
                    return false;
                }

                UInt16 telegramLength = 4;
                byte[] commandBuffer = new byte[telegramLength];
                commandBuffer[0] = 0x20;
                commandBuffer[1] = Convert.ToByte(telegramLength);
                commandBuffer[2] = (byte)port;

                _addChecksumByte(commandBuffer, telegramLength);

                // The slot is cleared before queuing so that a value left from an earlier request
                // is not mistaken for the answer.
                _completeDeviceInfo[port] = null;

                _bufferMutex.WaitOne();
                _commBuffer.commandBuffer.Add(new Request_t(commandBuffer, false, 1000));
                _bufferMutex.ReleaseMutex();

                // Polls every 10 ms; the counter allows about 501 sleeps, so the wait gives up
                // after roughly five seconds.
                UInt16 counter = 0;
                do
                {
                    Thread.Sleep(10);
                } while (_completeDeviceInfo[port] == null && counter++ < 500);

                if (_completeDeviceInfo[port] != null)
                {
                    // A copy is returned, so later writes to _completeDeviceInfo[port] do not
                    // change the caller's object.
                    completeInfo = new CompleteDeviceInfo_t(_completeDeviceInfo[port]);
                    return true;
                }
                else
                {
                    return false;                
                }
            }

        }

        /// <summary>
        /// Bfragt Statusinformationen von einem Port ab (Befehl 1A)
        /// </summary>
        /// <param name="port"></param>
        /// <param name="portStatus"></param>
        /// <returns></returns>
        internal static bool PortStatus_Get(ushort port, ref PortStatus_t portStatus)
        {
            UInt16 telegramLength = 4;
            byte[] commandBuffer = new byte[telegramLength];
            commandBuffer[0] = 0x1A;
            commandBuffer[1] = Convert.ToByte(telegramLength);
            commandBuffer[2] = (byte)port;
                _addChecksumByte(commandBuffer, telegramLength);

            // The answer must be longer than 16 bytes and have status byte 3 equal to zero;
            // otherwise false is returned and portStatus is untouched.
            if (_sendTelegramSynchron(commandBuffer, telegramLength, _InitializationTimeout_ms, false, false, 6))
            {
                if ((_commBuffer.numOfBytes > 16) && (_commBuffer.answerBuffer[3] == 0x00))
                {
                    // Auswertung, wie im STI-Manual beschrieben
                    bool pqualifier = ((_commBuffer.answerBuffer[4] & 0x01) == 0x01);
                    // Byte 4 carries pqualifier in bit 0 (read on the previous line) and
                    // cqualifier in bit 1; 0x03 sets both.
                    bool cqualifier = ((_commBuffer.answerBuffer[4] & 0x02) == 0x02);
                    byte m_seqtype = _commBuffer.answerBuffer[5];
                    E_COMSPEED_t comspeed = (E_COMSPEED_t)(_commBuffer.answerBuffer[6]);
                    UInt32 cycletime = CalculateCycleTime(_commBuffer.answerBuffer[7]);
                    byte pdinlength = (byte)(CalculateProcessDataLength(_commBuffer.answerBuffer[8]));
                    // Byte 8 holds the input length for CalculateProcessDataLength and also a
                    // status flag in bit 6: 0x41 gives statusBit true.
                    bool statusBit = (((_commBuffer.answerBuffer[8] & 0x40) >> 6) == 1);
                    byte pdoutlength = (byte)(CalculateProcessDataLength(_commBuffer.answerBuffer[9]));

                    // Vendor and device IDs are big-endian: 0x01 0x2C in bytes 10 and 11 give
                    // vendorID 300.
                    UInt16 vendorID = Convert.ToUInt16(((_commBuffer.answerBuffer[10] << 8) | _commBuffer.answerBuffer[11]));
                    UInt32 deviceID = (UInt32)((_commBuffer.answerBuffer[12] << 16) | (_commBuffer.answerBuffer[13] << 8) | _commBuffer.answerBuffer[14]);
                    // The operating-mode flag is true only when byte 15 is exactly 1.
                    bool opmode = _commBuffer.answerBuffer[15] == 1;

                    portStatus = new PortStatus_t(pqualifier, cqualifier, m_seqtype, comspeed, cycletime, pdinlength, pdoutlength, vendorID, deviceID, opmode, statusBit);

                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Fragt die STI-Revision ab, kann erst nach dem Initialisierung verwendet werden
        /// </summary>
        /// <param name="revision"></param>
        /// <returns></returns>
        internal static bool GetSTIRev_Get(ref ushort revision)
        {            
            // This three-byte telegram has no port byte, only id 0x21 and the length.
            UInt16 telegramLength = 3;
            byte[] commandBuffer = new byte[telegramLength];
            commandBuffer[0] = 0x21;
            commandBuffer[1] = Convert.ToByte(telegramLength);

            _addChecksumByte(commandBuffer, telegramLength);

            if (_sendTelegramSynchron(commandBuffer, telegramLength, _InitializationTimeout_ms, false, false, 6))
            {
                // The revision is only written when the answer exceeds 4 bytes, from bytes 2 and 3
                // high first: 0x00 0x02 gives 2, the value the firmware-upgrade methods compare
                // MasterInfo.STIRevision against.
                if (_commBuffer.numOfBytes > 4)
                {
                    // Auswertung, wie im STI-Manual beschrieben
                    revision = Convert.ToUInt16(((_commBuffer.answerBuffer[2] << 8) | _commBuffer.answerBuffer[3]));
                }
            }

            return true;
        }

        /// <summary>
        /// Fragt die unterstützten Funktionalitäten der Firmware ab
        /// </summary>
        /// <param name="functions"></param>
        /// <returns></returns>
        internal static bool GetSupportedFncid_Get(ref List<E_FNCID_t> functions)
        {
            UInt16 telegramLength = 3;
            byte[] commandBuffer = new byte[telegramLength];
            commandBuffer[0] = 0x22;
            commandBuffer[1] = Convert.ToByte(telegramLength);
            _addChecksumByte(commandBuffer, telegramLength);
            if (_sendTelegramSynchron(commandBuffer, telegramLength, _InitializationTimeout_ms, false, false, 6))
            {
                // Function ids are read from index 2 onward, one per byte, for Count - 3 entries:
                // a 6-byte answer yields three ids from indices 2 to 4. A 3-byte answer gives zero
                // entries, returns false and leaves functions unchanged.
                UInt16 rfctCount = Convert.ToUInt16(_commBuffer.answerBuffer.Count - 3);
                if (rfctCount > 0)
                {
                    functions = new List<E_FNCID_t>();
                    for (int i = 0; i < rfctCount; i++)
                    {
                        functions.Add((E_FNCID_t)_commBuffer.answerBuffer[i + 2]);
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Startet oder Stoppt Ds-Download_short (Begin/End)
        /// </summary>
        /// <param name="port"></param>
        /// <param name="e_ds_download_command"></param>
        internal static void DS_Download_Short(ushort port, E_DS_DOWNLOAD_COMMAND_t e_ds_download_command)
        {

            // BEGIN and END telegrams are 5 bytes; DOWNLOAD adds 4 bytes for offset and block
            // length. LastCommand is recorded for every command before queuing.
            ushort Length_of_Telegram = 5;

            if (e_ds_download_command == E_DS_DOWNLOAD_COMMAND_t.DOWNLOAD)
            {
                Length_of_Telegram += 4;
            }

            byte[] buffer = new byte[Length_of_Telegram];

            buffer[0] = 0x19;

            buffer[1] = Convert.ToByte(Length_of_Telegram);
            buffer[2] = (byte)port;
            buffer[3] = (byte)e_ds_download_command;
            _dataStorage[port].LastCommand = e_ds_download_command;

            if (e_ds_download_command == E_DS_DOWNLOAD_COMMAND_t.DOWNLOAD)
            {
                // Blocks are capped at 246 bytes. With 492 bytes already downloaded and 300
                // missing, the offset is sent as 0x01 0xEC and the block length as 0x00 0xF6
                // (246), leaving 54 for a later call.
                ushort actLength = _dataStorage[port].DownloadedBytes;

                ushort newLength = (ushort)((_dataStorage[port].Missing_bytes > 246) ? 246 : (_dataStorage[port].Missing_bytes));

                buffer[4] = (byte)(actLength >> 8);
                buffer[5] = (byte)(actLength);
                buffer[6] = (byte)(newLength >> 8);
                buffer[7] = (byte)(newLength); // Länge des nächsten Datenblockes
            }

            _addChecksumByte(buffer, Length_of_Telegram);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(new Request_t(buffer, false, 1000));
            _bufferMutex.ReleaseMutex();
        }

        /// <summary>
        /// Startet den DataStorage-Download
        /// </summary>
        /// <param name="port"></param>
        internal static void DS_Download(ushort port)
        {
            // Four-byte start telegram with id 0x09; it records DOWNLOAD as the last command, the
            // same value DS_Download_Short records for its block requests.
            ushort Length_of_Telegram = 4;

            byte[] data = new byte[Length_of_Telegram];
            data[0] = 0x09;
            data[1] = Convert.ToByte(Length_of_Telegram);
            data[2] = (byte)port;
            _dataStorage[port].LastCommand = E_DS_DOWNLOAD_COMMAND_t.DOWNLOAD;

            _addChecksumByte(data, Length_of_Telegram);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(new Request_t(data, false, 1000));
            _bufferMutex.ReleaseMutex();
        }

        /// <summary>
        /// Kein Stop im Firmware verfügbar, deshalb wird es von der PC-Software abgebildet, indem die restlichen Telegramme nicht mehr versendet werden
        /// </summary>
        /// <param name="port"></param>
        internal static void DS_Download_Stop(ushort port)
        {
            // No telegram is sent; stopping is left entirely to the port's data-storage object.
            _dataStorage[port].Stop();
        }

        /// <summary>
        /// Setzt eine Konfigurationsmode der Länge und Adressierung der Prozessdaten und des Datenstreams auf
        /// AUTOMATIC = wenig flexibel: folgt dem OPMODE der verwendeten Ports
        /// MANUAL = maximal flexibel: der virtuelle PD-Stream kann auf den IOLPort-Wänden ausserhalb des spezifischen Address-Block liegen
        /// *HINWEIS
        /// Im MANUAL-Mode kommt es (parallel zum DataStorage) bei Schreibzugriffen aus dem Datenstream zu einer Delay von ca 60ms pro Byte
        /// </summary>
        /// <param name="e_pdstreamconfigmode"></param>
        /// <param name="pdinstreamlength"></param>
        /// <param name="pdoutstreamlength"></param>
        /// <param name="pdinlength"></param>
        /// <param name="pdoutlength"></param>
        /// <param name="pdinoffset"></param>
        /// <param name="pdoutoffset"></param>
        internal static void PDStream_ConfigMode_Set(E_PDSTREAMCONFIG_MODE_t e_pdstreamconfigmode, ushort pdinstreamlength=0, ushort pdoutstreamlength=0, byte[] pdinlength=null, byte[] pdoutlength=null, ushort[] pdinoffset=null, ushort[] pdoutoffset=null)
        {
            // The mode is stored in every case, but lengths and offsets are applied only for
            // MANUAL; in AUTOMATIC mode CnfPar_Set and OperatingMode_Set derive lengths per port
            // instead.
            _epdstreamconfigmode = e_pdstreamconfigmode;
            if (e_pdstreamconfigmode == E_PDSTREAMCONFIG_MODE_t.MANUAL)
            {
                _pdstreams.SetPDStreamLength(pdinstreamlength, pdoutstreamlength);

                if (pdinlength != null && pdoutlength != null)
                {
                    // The array index is the port number. The loop runs over pdinlength.Length but
                    // also indexes pdoutlength, so both arrays must be at least that long; if
                    // either is null, no lengths are set.
                    for (ushort i = 0; i < pdinlength.Length; i++)
                    {
                        _pdstreams.SetPDInlength(i, pdinlength[i], false);
                        _pdstreams.SetPDOutlength(i, pdoutlength[i], false);
                    }
                }

                if (pdinoffset != null && pdoutoffset != null)
                {
                    // Offsets follow the same rule: the index is the port, pdoutoffset must be at
                    // least as long as pdinoffset, and a null array skips both.
                    for (ushort i = 0; i < pdinoffset.Length; i++)
                    {
                        _pdstreams.SetPDInPosition(i, pdinoffset[i]);
                        _pdstreams.SetPDOutPosition(i, pdoutoffset[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Liest den Zustand der Konfigurationsmode der Länge und Adressierung der Prozessdaten und des Datenstreams aus
        /// </summary>
        /// <param name="e_pdstreamconfigmode"></param>
        /// <param name="pdinstreamlength"></param>
        /// <param name="pdoutstreamlength"></param>
        /// <param name="pdinlength"></param>
        /// <param name="pdoutlength"></param>
        /// <param name="pdinoffset"></param>
        /// <param name="pdoutoffset"></param>
        internal static void PDStream_ConfigMode_Get(ref E_PDSTREAMCONFIG_MODE_t e_pdstreamconfigmode, ref ushort pdinstreamlength, ref ushort pdoutstreamlength, ref byte[] pdinlength, ref byte[] pdoutlength, ref ushort[] pdinoffset, ref ushort[] pdoutoffset)
        {
            // The caller supplies the arrays; they are filled up to the smaller of their length
            // and the master's port count, and null arrays are skipped rather than allocated.
            e_pdstreamconfigmode = _epdstreamconfigmode;
            _pdstreams.GetPDStreamLength(ref pdinstreamlength, ref pdoutstreamlength);

            if (pdinlength != null)
            {
                for (ushort i = 0; i < pdinlength.Length && i < _masterInfo.numOfPorts; i++)
                {
                    pdinlength[i] = _pdstreams.GetPDInLength(i);
                }
            }

            if (pdoutlength != null)
            {
                for (ushort i = 0; i < pdoutlength.Length && i < _masterInfo.numOfPorts; i++)
                {
                    pdoutlength[i] = _pdstreams.GetPDOutLength(i);
                }
            }

            if (pdinoffset != null)
            {
                for (ushort i = 0; i < pdinoffset.Length && i < _masterInfo.numOfPorts; i++)
                {
                    pdinoffset[i] = _pdstreams.GetPDInPosition(i);
                }
            }

            if (pdoutoffset != null)
            {
                for (ushort i = 0; i < pdoutoffset.Length && i < _masterInfo.numOfPorts; i++)
                {
                    pdoutoffset[i] = _pdstreams.GetPDOutPosition(i);
                }
            }
        }

        /// <summary>
        /// Setzt die Prozessdaten des Ports zum nächsten PortCycle, muss einmalig vor dem Zyklus gesetzt werden.
        /// Sie bleiben für Folgezyklen bestehen, bis sie neu gesetzt werden.
        /// </summary>
        /// <param name="port"></param>
        /// <param name="pdout"></param>
        internal static void PD_Out_Set(ushort port, byte[] pdout)
        {
            // Only stores the output bytes in the stream object; whether the data counts as valid
            // is set separately through PD_Out_Valid or PD_Out_Invalid.
            _pdstreams.SetPDOut(port, pdout);
        }

        internal static void IQ_Out_Set(ushort port, byte[] iqData)
        {
            // Stores IQ output bytes through the stream object, like PD_Out_Set does for process
            // data.
            _pdstreams.SetIQOutData(port, iqData);
        }


        /// <summary>
        /// Setzt das Prozessdaten-Out-Valid-Flag im Controlbyte für den nächsten Zyklus vor Ablauf des Zykluses
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        internal static void PD_Out_Valid(ushort port)
        {
            // Sets only the per-port valid flag under _controlBytesMutex; the invalid flag set by
            // PD_Out_Invalid is a separate array.
            _controlBytesMutex.WaitOne();
            _controlFlags.pdOutValidPort[port] = true;
            _controlBytesMutex.ReleaseMutex();
        }

        /// <summary>
        /// Setzt das Prozessdaten-Out-Invalid-Flag im Controlbyte für den nächsten Zyklus vor Ablauf des Zykluses
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        internal static void PD_Out_Invalid(ushort port)
        {
            // Sets only the per-port invalid flag under the same mutex; no telegram is built here.
            _controlBytesMutex.WaitOne();
            _controlFlags.pdOutInvalidPort[port] = true;
            _controlBytesMutex.ReleaseMutex();
        }


        /// <summary>
        /// Liest die Prozessdaten einer Port-Wand des vorhergehenden PortCycles aus
        /// </summary>
        /// <param name="port"></param>
        /// <param name="pdin"></param>
        /// <returns></returns>
        internal static void PD_In_Get(ushort port, ref byte[] pdin, ref ushort pdin_length)
        {
            // Under _processDataMutex, the first length bytes of the port's input buffer are
            // copied into a new array, so the result reflects one consistent snapshot and the
            // caller owns the copy.
            _processDataMutex.WaitOne();
            pdin_length = _pdstreams.pdInsettings[port].length;

            pdin = new byte[pdin_length];

            Array.Copy(_processDataIn[port], pdin, pdin_length);
            _processDataMutex.ReleaseMutex();
        }

        /// <summary>
        /// Liest die IQ-Informationen einer Port-Wand des vorhergehenden PortCycles aus
        /// </summary>
        /// <param name="port"></param>
        /// <param name="iqData"></param>
        /// <param name="IQLength"></param>
        /// <returns></returns>
        internal static void IQ_In_Get(ushort port, ref byte[] iqData, ref ushort iqLength)
        {
            // IQ bytes follow the process data in the same buffer: with a length of 2 and an IQ
            // length of 1, the IQ byte is taken from index 2. An IQ length of 0 yields an empty
            // array.
            _processDataMutex.WaitOne();
            iqLength = _pdstreams.pdInsettings[port].iq_length;

            iqData = new byte[iqLength];
            if (iqLength > 0)
            {
                Array.Copy(_processDataIn[port], _pdstreams.pdInsettings[port].length, iqData, 0, iqLength);
            }

            _processDataMutex.ReleaseMutex();
        }




        //---------------------------------------
        // FIRMWARE-UPGRADE-FUNCTIONS
        //---------------------------------------

        

        /// <summary>
        /// Wechselt das SmartMaster in den FW-Upgrade-Mode
        /// </summary>
        /// <param name="newfirmwaretype"></param>
        /// <returns></returns>
        public static bool FirmwareUpgradeMode_Set(byte newfirmwaretype)
        {
            // Queued sending is paused here and not resumed in this method, so the queue stays
            // halted after the call whatever the result.
            _pauseTelegramSendingThread();


            UInt16 telegramLength = 4;
            byte[] commandBuffer = new byte[telegramLength];
            commandBuffer[0] = 0x10;
            commandBuffer[1] = Convert.ToByte(telegramLength);
            commandBuffer[2] = newfirmwaretype;
            _addChecksumByte(commandBuffer, telegramLength);

            // Sent with the flash-erase timeout. For STI revision 2 or later, a zero in answer
            // byte 2 means success; for older or unknown revisions any non-zero byte 2 counts as
            // success, the reverse meaning.
            if (_sendTelegramSynchron(commandBuffer, telegramLength, _AnswerTimeout_ErasingFlash_ms, true, false, 0))
            {
                if ((MasterInfo.STIRevision != null) && (MasterInfo.STIRevision >= 0x0002))
                {
                    // FwUpdate OK
                    if (_commBuffer.answerBuffer[2] == 0x00)
                    {
                        return true; 
                    }
                    else
                    {
                        return false; 
                    }
                }
                else
                {
                    // Just check if we got a response
                    return Convert.ToBoolean(_commBuffer.answerBuffer[2]);
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Modifiziert den FW modification key 
        /// </summary>
        /// <param name="fw_key"></param>
        /// <returns></returns>
        internal static bool FirmwareUpgradeMode_ModifyFWKey(byte[] fw_key)
        {
            // Only a key of exactly 16 bytes is sent; anything else returns false without sending.
            if (fw_key != null && fw_key.Length == 16)
            {
                // The 19-byte telegram holds the id, the length, the 16 key bytes at indices 2 to
                // 17, and index 18 left for _addChecksumByte. A timeout of 0 is passed to the
                // synchronous send.
                UInt16 telegramLength2 = 19;
                byte[] commandBuffer2 = new byte[telegramLength2];

                commandBuffer2[0] = 0x16;
                commandBuffer2[1] = Convert.ToByte(telegramLength2);

                for (int i = 0; i < 16; i++)
                {
                    commandBuffer2[2 + i] = fw_key[i];
                }

                _addChecksumByte(commandBuffer2, telegramLength2);

            

                if (_sendTelegramSynchron(commandBuffer2, telegramLength2, 0, false, false, 6))
                {
                    // Same result rule as FirmwareUpgradeMode_Set: from revision 2 byte 2 must be
                    // zero; before that a non-zero byte 2 means true.
                    if ((MasterInfo.STIRevision != null) && (MasterInfo.STIRevision >= 0x0002))
                    {
                        // FwUpdate OK
                        if (_commBuffer.answerBuffer[2] == 0x00)
                        {
                            return true; 
                        }
                        else
                        {
                            return false; 
                        }
                    }
                    else
                    {
                        // Just check if we got a response
                        return Convert.ToBoolean(_commBuffer.answerBuffer[2]);
                    }
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Schreibt einzelne Daten in den FLASH-Speicher
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        /// <param name="datalength"></param>
        /// <returns></returns>
        public static bool FirmwareUpgradeMode_WriteFlash(UInt32 address, byte[] data, UInt16 datalength)
        {

            // Length is 7 plus the data. Up to 255 bytes (datalength up to 248) a single length
            // byte is used. Above that, 2 bytes are added and byte 1 becomes 0x01, followed by the
            // length high byte first: datalength 300 gives 309, sent as 0x01 0x01 0x35.
            UInt16 telegramLength = (UInt16)(7 + datalength);
            if (telegramLength > 255)
            {
                telegramLength += 2;
            }

            byte[] commandBuffer = new byte[telegramLength];
            commandBuffer[0] = 0x11;

            ushort help;
            if (telegramLength <= 255)
            {
                commandBuffer[1] = Convert.ToByte(telegramLength);
                help = 2;
            }
            else
            {
                commandBuffer[1] = 0x01;
                commandBuffer[2] = Convert.ToByte(telegramLength >> 8);
                commandBuffer[3] = Convert.ToByte(telegramLength & 0xFF);
                help = 4;
            }

            // The address follows the header, high byte first, and the data follows it. For
            // datalength 300 the address is at 4 to 7, the data at 8 to 307, and index 308 is left
            // for _addChecksumByte; data must hold at least datalength bytes.
            commandBuffer[help++] = (byte)(address >> 24);
            commandBuffer[help++] = (byte)(address >> 16);
            commandBuffer[help++] = (byte)(address >> 8);
            commandBuffer[help++] = (byte)(address);

            for (int i = 0; i < datalength; i++)
            {
                commandBuffer[help + i] = data[i];
            }
            _addChecksumByte(commandBuffer, telegramLength);

            ushort sendingTimeout;
            // The AARDVARK and USB_FTDI_USB_SPI interfaces get their own flash-write timeout;
            // every other interface uses the general one.
            if ((_comInterface == E_COMINTERFACE_t.AARDVARK) || (_comInterface == E_COMINTERFACE_t.USB_FTDI_USB_SPI))
            {
                sendingTimeout = _AnswerTimeout_FlashWrite_ms_SPI;
            }
            else
            {
                sendingTimeout = _AnswerTimeout_FlashWrite_ms;
            }

            if (_sendTelegramSynchron(commandBuffer, telegramLength, sendingTimeout, true, false, 6))
            {
                // The same revision-dependent result rule as the other firmware commands applies:
                // from revision 2 a zero byte 2 is success, before that a non-zero byte 2 is.
                if ((MasterInfo.STIRevision != null) && (MasterInfo.STIRevision >= 0x0002))
                {
                    // FwUpdate OK
                    if (_commBuffer.answerBuffer[2] == 0x00)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return Convert.ToBoolean(_commBuffer.answerBuffer[2]);
                }
            }
            else
            {
                return false;
            }
        }

    }
}
