/*
 * Collects answer telegrams from the device into the shared _commBuffer and hands complete ones to
 * per-function parsers. Bytes arrive either by SPI polling through _RV18_port or from the TCP
 * socket. Both paths append to _commBuffer.answerBuffer and set isAnswerReceived once the length
 * announced in the telegram header is present. _completeTelegramReceived then routes by the first
 * byte, and the parsers store results in shared per-port state or pass them to a registered
 * callback. The data-storage parsers continue a multi-step download by sending the next
 * DS_Download_Short request from each reply.
 */
using System;
using System.Linq;
using System.Text;

namespace SolvoTra.SerialInterface
{
	public partial class SI
	{
		/// <summary>
		/// Reads one answer over SPI with chip select 0 held active for the whole exchange; it
		/// appends to answerBuffer without clearing it first. If no answer starts within the
		/// timeout, isAnswerReceived is left unchanged.
		/// </summary>
		private static void _FTDIUSBSPIReceiveTelegram()
		{
			byte[] rbuf = new byte[255];
			UInt32 toread = 0;
			UInt32 ret = 0;
			UInt32 bytes_read = 0;
			dynamic PMB_STATUS = USB2PMB.PMB_STATUS;
			UInt16 spiTimeoutReadingTheAnswerCounter = 0;

			// Reads whatever the adapter already holds into rbuf before chip select is enabled.
			PMB_STATUS = _RV18_port.PMB_Read(rbuf, ref toread);
			_RV18_port.SPI_CS0Enable();
			PMB_STATUS = _RV18_port.PMB_Write();

			// Reads one byte per round trip until the function byte and the length byte are both
			// in answerBuffer. Each round trip queues a read, flushes it with PMB_Write and reads
			// the result back.
			while (bytes_read < 2 && spiTimeoutReadingTheAnswerCounter < _spiTimeoutReadingTheAnswer_ms)
			{
				_RV18_port.SPI_R_transaction_8();
				PMB_STATUS = _RV18_port.PMB_Write();

				PMB_STATUS = _RV18_port.PMB_Read(rbuf, ref toread);
				// Only a leading 0x55 is skipped and counted toward the timeout; once the first
				// byte has been kept, every later byte is kept, including 0x55.
				if (rbuf[0] != 0x55 || bytes_read != 0)
				{
					_commBuffer.answerBuffer.Add(rbuf[0]);
					bytes_read++;
				}
				else
				{
					// Each skipped byte adds 3 to the counter, so a timeout of 300 allows about
					// 100 polls.
					spiTimeoutReadingTheAnswerCounter += 3;
				}
			}

			// Comparing the counter against the limit again tells a timeout apart from a loop that
			// ended because two bytes arrived.
			if (spiTimeoutReadingTheAnswerCounter < _spiTimeoutReadingTheAnswer_ms)
			{
				ret = _commBuffer.answerBuffer[1];
				// A length byte of 0, 1 or 2 means a 16-bit length follows in the next two bytes.
				// After they are read, bytes_read is 4. Example: 0x00, then 0x01 0x04 gives ret
				// 260.
				if (ret <= 2)
				{
					for (uint i = 0; i < 2; i++)
					{
						_RV18_port.SPI_R_transaction_8();
						bytes_read++;
					}
					PMB_STATUS = _RV18_port.PMB_Write();
					PMB_STATUS = _RV18_port.PMB_Read(rbuf, ref toread);

					// The two extended length bytes are also added to answerBuffer, so later
					// parsers find them at indexes 2 and 3.
					for (int i = 0; i < toread; i++) { _commBuffer.answerBuffer.Add(rbuf[i]); }
					ret = rbuf[0];
					ret <<= 8;
					ret += rbuf[1];

				}

				// Queues only the remaining bytes, for example length 6 with 2 already read gives
				// 4 reads, then fetches them in one batch.
				for (uint i = bytes_read; i < ret; i++)
				{
					_RV18_port.SPI_R_transaction_8();
				}
				PMB_STATUS = _RV18_port.PMB_Write();

				PMB_STATUS = _RV18_port.PMB_Read(rbuf, ref toread);

				for (int i = 0; i < toread; i++) { _commBuffer.answerBuffer.Add(rbuf[i]); }
				_commBuffer.isAnswerReceived = true;


			}
			// Chip select is released on both the success path and the timeout path.
			_RV18_port.SPI_CS0Disable();

			
			PMB_STATUS = _RV18_port.PMB_Write();
		}

		/// <summary>
		/// Appends a TCP chunk and checks whether the whole telegram has now arrived; a telegram
		/// may be split over several calls.
		/// </summary>
		private static void _dataReceivedTCP(byte[] RXdata, int length)
		{
			for (int i = 0; i < length; i++)
			{
				_commBuffer.answerBuffer.Add(RXdata[i]);
			}
			_commBuffer.numOfBytes += length;

			// A nonzero byte 1 is the total length, for example 8 means complete at 8 bytes. A
			// zero byte 1 means bytes 2 and 3 hold a big-endian length, for example 0x01 0x2C
			// gives 300.
			if ((_commBuffer.answerBuffer.Count >= 2) &&
				(_commBuffer.numOfBytes != 0) &&
				(((_commBuffer.answerBuffer[1] != 0) && (_commBuffer.answerBuffer.Count >= _commBuffer.answerBuffer[1])) ||
				((_commBuffer.answerBuffer[1] == 0) && (((_commBuffer.answerBuffer.Count >= ((_commBuffer.answerBuffer[2] << 8) + _commBuffer.answerBuffer[3])))))))
			{
				_commBuffer.isAnswerReceived = true;
			}
		}

		/// <summary>
		/// Polls without blocking: it reads only when the socket reports bytes available, and any
		/// exception from the socket is discarded.
		/// </summary>
		private static void _receiveDataFromSocket()
		{
			if (_Socket.Connected == true)
			{
				try
				{
					if (_Socket.Available > 0)
					{
						int bytes = _Socket.Available;
						byte[] RXbuffer = new byte[bytes];
						// Receive fills the buffer up to its size, which is the Available count,
						// and only that count is passed on.
						_Socket.Receive(RXbuffer);
						_dataReceivedTCP(RXbuffer, bytes);
					}

				}
				catch { }
			}
		}


		/// <summary>
		/// Runs once a telegram is complete. It notifies the listener first and then parses the
		/// contents of answerBuffer.
		/// </summary>
		private static void _completeTelegramReceived()
		{
			if (_telegramReceivedCallback != null)
			{
				_telegramReceivedCallback();
			}

			// A set high bit in the function byte marks an interleaved answer; the status is
			// processed and the embedded answer is extracted.
			if((_commBuffer.answerBuffer[0] & 0x80) > 0)
			{
				_processStatTelegram(true);
				_parseReceivedInterleavedAnswer();
				// Embedded answers are dispatched by the function ID that was stored with the
				// interleaved request, not by a byte of the telegram.
				if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.ANSWER_RECEIVED)
				{
					byte[] answerTelegram = _interleaveRequestBuffer.GetReceivedAnswerTelegram();
					if (_interleaveRequestBuffer.e_fncid == E_FNCID_t.E_FNCID_SETCNFPAR)
					{
						_processSetCNFTelegram(answerTelegram[2]);
					}
					else
					if (_interleaveRequestBuffer.e_fncid == E_FNCID_t.E_FNCID_ISDURDA)
					{
						_processISDUReadAnswerTelegram(answerTelegram);
					}
					else
					if (_interleaveRequestBuffer.e_fncid == E_FNCID_t.E_FNCID_RDEVENT)
					{
						_processReadEventTelegram(answerTelegram);
					}
					else
					if (_interleaveRequestBuffer.e_fncid == E_FNCID_t.E_FNCID_GETMASTERPHYEVENT)
					{
						_processGetMasterPHYEventTelegram(answerTelegram);
					}
					else
					if (_interleaveRequestBuffer.e_fncid == E_FNCID_t.E_FNCID_GETCOMPLETEINFO)
					{
						_processGetCompleteInfoTelegram(answerTelegram);
					}
					// Resetting to IDLE after dispatch lets the interleave buffer take the next
					// request.
					_interleaveRequestBuffer.e_interleave_buff_state = E_INTERLEAVE_BUFF_STATE_t.IDLE;
				}

				
			}
			else
			{
				// Bytes 2 to 6 carry the fixed-IP flag followed by the four address octets.
				if (_commBuffer.answerBuffer[0] == 48)
				{
					_fixip = Convert.ToBoolean(_commBuffer.answerBuffer[2]);
					_ipaddress[0] = _commBuffer.answerBuffer[3];
					_ipaddress[1] = _commBuffer.answerBuffer[4];
					_ipaddress[2] = _commBuffer.answerBuffer[5];
					_ipaddress[3] = _commBuffer.answerBuffer[6];
				}
				else
				if (_commBuffer.answerBuffer[0] == Convert.ToByte(E_SI_FNCID_t.E_FNCID_ST))
				{
					_processStatTelegram(false);
				}
				else
				if (_commBuffer.answerBuffer[0] == Convert.ToByte(E_SI_FNCID_t.E_FNCID_SETCNFPAR))
				{
					// Only byte 2 is passed, matching the interleaved branch, which passes
					// answerTelegram[2].
					_processSetCNFTelegram(_commBuffer.answerBuffer[2]);
                }
                else
                if (_commBuffer.answerBuffer[0] == Convert.ToByte(E_SI_FNCID_t.E_FNCID_ISDURDA))
                {
                    _processISDUReadAnswerTelegram(_commBuffer.answerBuffer.ToArray());
                }
                else
                if (_commBuffer.answerBuffer[0] == Convert.ToByte(E_SI_FNCID_t.E_FNCID_RDEVENT))
                {
                    _processReadEventTelegram(_commBuffer.answerBuffer.ToArray());
                }
                else
				if (_commBuffer.answerBuffer[0] == Convert.ToByte(E_SI_FNCID_t.E_FNCID_DSDoSh))
				{
					_processDSDownloadShortTelegram(_commBuffer.answerBuffer.ToArray());
				}
				else
				if (_commBuffer.answerBuffer[0] == Convert.ToByte(E_SI_FNCID_t.E_FNCID_DSDo))
				{
					_processDSDownloadTelegram(_commBuffer.answerBuffer.ToArray());
				}
				else
				if (_commBuffer.answerBuffer[0] == Convert.ToByte(E_SI_FNCID_t.E_FNCID_GETMASTERPHYEVENT))
				{
					_processGetMasterPHYEventTelegram(_commBuffer.answerBuffer.ToArray());
				}
				else
				if (_commBuffer.answerBuffer[0] == Convert.ToByte(E_SI_FNCID_t.E_FNCID_GETCOMPLETEINFO))
				{
					_processGetCompleteInfoTelegram(_commBuffer.answerBuffer.ToArray());
				}
			}
        }

        /// <summary>
        /// Builds device info only when byte 3 is nonzero. Any exception during parsing, such as a
        /// telegram that is too short, leaves _completeDeviceInfo unchanged.
        /// </summary>
        private static void _processGetCompleteInfoTelegram(byte[] answer_telegram)
        {
			if(answer_telegram[3] != 0)
            {
				CompleteDeviceInfo_t deviceInfo = new CompleteDeviceInfo_t();
				try
				{
					deviceInfo.cycleTime = answer_telegram[4];
					deviceInfo.minCycleTime = answer_telegram[5];
					deviceInfo.msequenceCapability = answer_telegram[6];
					deviceInfo.revisionID = answer_telegram[7];
					deviceInfo.processDataIn = answer_telegram[8];
					deviceInfo.processDataOut = answer_telegram[9];
					deviceInfo.vendorID = (UInt16)((answer_telegram[10] << 8) + (answer_telegram[11] << 0));
					// The device ID is 24 bits, big-endian, from bytes 12 to 14.
					deviceInfo.deviceID = (((UInt32)answer_telegram[12])<<16) + (((UInt32)answer_telegram[13]) << 8) + (((UInt32)answer_telegram[14]) << 0);
					deviceInfo.functionID = (UInt16)((answer_telegram[15] << 8) + (answer_telegram[16] << 0));
					if (answer_telegram[18] != 0)
					{
						try
						{
							// The serial number is a fixed 16-byte field at offset 19 and is
							// decoded only if byte 18 is nonzero. A failed decode leaves the field
							// at its default.
							deviceInfo.serialNumber = Encoding.Default.GetString(answer_telegram.ToArray(), 19, 16);
						}
						catch
						{ }
					}
					byte productIDLength = answer_telegram[35];
					if(productIDLength > 0)
					{
						try
						{
							deviceInfo.productID = Encoding.Default.GetString(answer_telegram.ToArray(), 36, productIDLength);
						}
						catch
						{ }
					}
					// The three strings that follow are each prefixed by their own length, so
					// every offset depends on the earlier lengths. Example: product ID length 5
					// and vendor length 3 put the vendor length byte at 41, its text at 42, the
					// product-name length at 45 and its text at 46.
					byte manufacturingNameLength = answer_telegram[35 + productIDLength + 1];
					if(manufacturingNameLength > 0)
					{
						try
						{
							deviceInfo.vendorName = Encoding.Default.GetString(answer_telegram.ToArray(), 35 + productIDLength + 2, manufacturingNameLength);
						}
						catch
						{ }
					}
					byte productNameLenght = answer_telegram[35 + productIDLength + manufacturingNameLength + 2];
					if(productNameLenght > 0)
                    {
						try
						{
							deviceInfo.productName = Encoding.Default.GetString(answer_telegram.ToArray(), 35 + productIDLength + manufacturingNameLength + 3, productNameLenght);
						}
						catch
						{ }
					}
					// The entry index is taken from byte 2 of the telegram.
					UInt16 ix = answer_telegram[2];
					_completeDeviceInfo[ix] = new CompleteDeviceInfo_t(deviceInfo); //make a copy so the result can be overwritten or discarded
				}
				catch
				{
				}
            }
        }

        /// <summary>
        /// Byte 2 flags an event, byte 3 is the mode and bytes 4 and 5 are a big-endian cycle time.
        /// Exceptions are discarded.
        /// </summary>
        private static void _processGetMasterPHYEventTelegram(byte[] telegram)
		{
			try
			{
				bool eventCode = (telegram[2] == 0) ? false : true;
				byte modeCode = telegram[3];
				UInt16 cycleTime = (UInt16)((UInt16)(telegram[4] << 8) + (UInt16)(telegram[5] << 0));

				// Without a callback, events are queued in _PHY_event under _masterPHYEventMutex;
				// telegrams without an event are dropped.
				if (eventCode == true)
				{
					if (_masterPHYEventReadCallback != null)
					{
						_masterPHYEventReadCallback(modeCode, cycleTime);
					}
					else
					{
						_masterPHYEventMutex.WaitOne();
						_PHY_event.Add(new PHY_Event_t(modeCode, cycleTime));
						_masterPHYEventMutex.ReleaseMutex();
					}
				}
			}
			catch { }
		}
        /// <summary>
        /// A warning code of 0 means an event was read; any other code discards the telegram. The
        /// event code is big-endian in bytes 8 and 9.
        /// </summary>
        private static void _processReadEventTelegram(byte[] telegram)
        {
			byte portNumber = telegram[2];
			byte warningCode = telegram[3];
			bool eventAvailable = ((warningCode == 0) ? true : false);
			byte qualifier = telegram[4];
			byte instance = telegram[5];
			byte type = telegram[6];
			byte mode = telegram[7];
			UInt16 eventcode;
			eventcode = (UInt16) telegram[8];
			eventcode <<= 8;
			eventcode |= telegram[9];
			byte remainingEvents = telegram[10];
			

			if(warningCode == 0)
            {
				if (_eventReadCallback != null)
				{
					_eventReadCallback(portNumber, qualifier, instance, type, mode, eventcode, remainingEvents, eventAvailable);
				}
				else
				{
					_eventsMutex.WaitOne();
					// The callback receives the whole qualifier, but the queued Event_t keeps only
					// bit 3 of it; for example, qualifier 0x08 stores 1.
					_event.Add(new Event_t(portNumber, instance, mode, type, (byte)((qualifier >> 3) & 0x01), eventcode, remainingEvents, eventAvailable));
					_eventsMutex.ReleaseMutex();
				}
            }
        }

		/// <summary>
		/// Steps through the short data-storage download. Each acknowledged reply is interpreted by
		/// the port's LastCommand and, where needed, sends the next request: validity, then size,
		/// then data chunks.
		/// </summary>
		private static void _processDSDownloadShortTelegram(byte[] telegram)
		{
			UInt16 totalLenght;
			byte offset;
			// Example: byte 1 = 0 with bytes 2 and 3 = 0x01 0x10 gives length 272, with the body
			// starting at 4; byte 1 = 10 gives length 10, with the body starting at 2.
			if(telegram[1] <= 1) //for now, SPI and Socket use different lenghts.
            {
				totalLenght = telegram[2];
				totalLenght <<= 8;
				totalLenght += telegram[3];
				offset = 4;
            }
            else
            {
				totalLenght = telegram[1];
				offset = 2;
            }
			byte portNumber = telegram[offset++];
			bool ack = telegram[offset++] == 0 ? true : false;
			// A nonzero status byte or an out-of-range port number ignores the reply.
			if (ack == true && portNumber < _dataStorage.Length)
			{
				if (_dataStorage[portNumber].LastCommand == E_DS_DOWNLOAD_COMMAND_t.GETVALIDITY)
				{
					bool validity = telegram[offset] == 0 ? false : true;
					// Clears bit 0 of the port's first status byte.
					_statusBytes[portNumber][0] &= 254; //reset bit 0 
					_dataStorage[portNumber].SetValidity(validity);

					if (validity == true)
					{
						// A valid store goes on to request its size; an invalid one records size 0
						// and ends the sequence.
						DS_Download_Short(portNumber, E_DS_DOWNLOAD_COMMAND_t.GETSIZE);
					}
					else
					{
						_dataStorage[portNumber].SetSize(0);
					}
				}
				else
				if (_dataStorage[portNumber].LastCommand == E_DS_DOWNLOAD_COMMAND_t.GETSIZE)
				{
					UInt16 size = telegram[offset++]; size <<= 8; size += telegram[offset++];
					_dataStorage[portNumber].SetSize(size);
					DS_Download_Short(portNumber, E_DS_DOWNLOAD_COMMAND_t.DOWNLOAD);
				}
				else
				if (_dataStorage[portNumber].LastCommand == E_DS_DOWNLOAD_COMMAND_t.DOWNLOAD)
				{
					UInt16 fromAddress = telegram[offset++];
					fromAddress <<= 8;
					fromAddress += telegram[offset++];
					UInt16 length = telegram[offset++];
					length <<= 8;
					length += telegram[offset++];
					// Chunks that would run past the end of the telegram are dropped without
					// storing anything.
					if (offset + length > telegram.Length)
					{
						return;
					}
					byte[] receivedData = new byte[length];
					for (UInt16 i = 0; i < length; i++)
					{
						receivedData[i] = telegram[offset + i];
					}
					_dataStorage[portNumber].SetDS(fromAddress, length, receivedData);

					// Requests further chunks while bytes are still missing and marks the store
					// REFRESHED once it is complete.
					if (_dataStorage[portNumber].Missing_bytes > 0)
					{
						DS_Download_Short(portNumber, E_DS_DOWNLOAD_COMMAND_t.DOWNLOAD);
					}
					else
					{
						_dataStorage[portNumber].SetState(E_DS_STATE_t.REFRESHED);
					}
				}
			}
        }

		/// <summary>
		/// Receives the whole data-storage image in one telegram and replaces the port's store,
		/// starting at address 0.
		/// </summary>
		private static void _processDSDownloadTelegram(byte[] telegram)
		{
			UInt16 totalLenght;
			byte offset;
			if (telegram[1] <= 1) //for now, SPI and Socket use different lenghts.
			{
				totalLenght = telegram[2];
				totalLenght <<= 8;
				totalLenght += telegram[3];
				offset = 4;
			}
			else
			{
				totalLenght = telegram[1];
				offset = 2;
			}

			// The check keeps the UInt16 subtraction below from wrapping around.
			if (totalLenght < offset + 2)
			{
				return;
			}
			// Example: length 10 with the body at 2 gives 6 data bytes; the port number is at
			// index 2 and the data is at indexes 3 to 8.
			UInt16 dataLength = (UInt16)(totalLenght - offset - 2);
			byte portNumber = telegram[offset++];
			if (portNumber >= _dataStorage.Length || telegram.Length < offset + dataLength)
			{
				return;
			}

			// An empty image marks the store invalid, but the store is still given size 0 and set
			// to REFRESHED.
			if(dataLength > 0)
            {
				_dataStorage[portNumber].SetValidity(true);
            }
			else
            {
				_dataStorage[portNumber].SetValidity(false);
			}
			_dataStorage[portNumber].SetSize(dataLength);
			_dataStorage[portNumber].SetDS(0, dataLength, telegram.Skip(offset).Take(dataLength).ToArray()); //copy all incomming data
			_dataStorage[portNumber].SetState(E_DS_STATE_t.REFRESHED);
		}
	}

}
