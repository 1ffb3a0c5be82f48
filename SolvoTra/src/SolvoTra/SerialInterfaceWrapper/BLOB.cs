/*
 * Moves a binary block to or from a port by sending a fixed sequence of parameter writes and reads
 * through SIW, all on one parameter index with subindex 0. Both directions follow the same order.
 * First a start command carries the blob id, then an info record is read back, then data segments
 * are exchanged with a rolling 4-bit counter in the low nibble of the command byte. After that
 * comes a CRC record checked with CRC.CalculateCRC, and finally a finish command. Argument checks
 * throw, while transfer outcomes are returned as E_BLOB_RET codes, and several failure paths send
 * an abort command before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolvoTra.Common.FirmwareDownload;

namespace SolvoTra.SerialInterfaceWrapper
{
	public static class BLOB
	{
		/// <summary>
		/// The first byte of every message on the channel index is one of these codes; for
		/// BLOB_Segment only the high nibble is the code.
		/// </summary>
		private enum E_BLOB_COMMAND_t : byte
		{
			BLOB_Info_Read = 16, // 0x10
			BLOB_Info_Write = 17, // 0x11
			BLOB_Segment = 32, // 0x20
			BLOB_Last = 48, // 0x30
			BLOB_CRC = 64, // 0x40
			BLOB_Abort = 240, // 0xF0
			BLOB_Start = 241, // 0xF1
			BLOB_Finish = 242, // 0xF2
		}
		public enum E_BLOB_RET
		{
			OK,
			SEGMENT_WRITE_ERROR,
			LAST_SEGMENT_WRITE_ERROR,
			CRC_WRITE_ERROR,
			BLOB_FINISH_WRITE_ERROR,
			INCORRECT_BLOB_INFO,
			CAN_NOT_READ_BLOB_INFO,
			CAN_NOT_START_BLOB_TRANSFER,
			SEGMENT_READ_ERROR,
			SEGMENT_READ_INVALID_FLOWCONTROL,
			CRC_READ_ERROR,
			BLOB_SIZE_EXCEEDS_MAXIMUM_SIZE
		}

		private const UInt16 BLOB_ID_INDEX = 49;
		/// <summary>
		/// Every BLOB command and response in this class is exchanged through this index.
		/// </summary>
		private const UInt16 BLOB_CH_INDEX = 50;

		/// <summary>
		/// Segment counters wrap modulo this value so they fit the low nibble of the command byte,
		/// e.g. segment index 17 is sent as 0x20 | 1 = 0x21.
		/// </summary>
		private const UInt16 MAX_FLW_CTRL_LENGTH = 16;

		#region Private methods
		/// <summary>
		/// Returns true only when the write call returns 0 and the request finished successfully;
		/// the callers in this class ignore the result.
		/// </summary>
		private static Boolean _blobAbort(UInt16 port)
		{
			IOL_enumerations.E_PARAM_REQUEST_STATE e_state = IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR;
			UInt16 un_detail = 0;
			return ((SIW.Parameter_write(port, BLOB_CH_INDEX, 0, new byte[] { (byte)E_BLOB_COMMAND_t.BLOB_Abort }, out  e_state, out un_detail) == 0) && (e_state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS)) ? true : false;
		}
		#endregion
		#region Exposed methods
		/// <summary>
		/// Sends blob under a non-negative id, and the list itself is only read, never changed.
		/// </summary>
		public static E_BLOB_RET Write(UInt16 port, Int16 blob_id, List<Byte> blob)
		{
			if (blob == null)
				throw new ArgumentNullException("blob");
			if (blob.Count == 0)
				throw new ArgumentException("The blob is empty.", "blob");
			if (blob_id < 0)
				throw new ArgumentOutOfRangeException("blob_id", String.Format("For write direction the blob id must be in range of 0 .. {0}.", Int16.MaxValue.ToString()));
			E_BLOB_RET retVal = E_BLOB_RET.OK;
			IOL_enumerations.E_PARAM_REQUEST_STATE e_state = IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR;
			UInt16 un_detail = 0;
			Byte[] st_data = null;
			// The start command is the command byte followed by the id as two big-endian bytes,
			// e.g. id 0x0102 gives F1 01 02.
			if ((SIW.Parameter_write(port, BLOB_CH_INDEX, 0, new Byte[] { (Byte)E_BLOB_COMMAND_t.BLOB_Start, Convert.ToByte((blob_id & 0xFF00) >> 8), Convert.ToByte(blob_id & 0xFF) }, out  e_state, out  un_detail) == 0) && (e_state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS))
			{
				if ((SIW.Parameter_read(port, BLOB_CH_INDEX, 0, out  st_data, out  e_state, out  un_detail) == 0) && (e_state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS))
				{
					// Write-direction info is six bytes: the command byte, a big-endian 32-bit
					// maximum size in bytes 1 to 4, and in byte 5 a segment length that includes
					// the command byte.
					if ((st_data != null) && (st_data.Length == 6) && (st_data[0] == (Byte)E_BLOB_COMMAND_t.BLOB_Info_Write))
					{
						// The cast through UInt32 keeps a size with its top bit set from turning
						// negative before it is compared with the count.
						if (blob.Count <= (Int64)((UInt32)((st_data[1] << 24) | (st_data[2] << 16) | (st_data[3] << 8) | st_data[4])))
						{
							// The payload per segment is one less than the reported length,
							// because byte 0 of each segment holds the command.
							Byte un_MaxSegmentlLength = (Byte)(st_data[5] - 1);
							// Ceiling division, e.g. 100 bytes with a payload of 31 gives (100 +
							// 30) / 31 = 4 segments.
							UInt32 number_of_Segments = (UInt32)(blob.Count + un_MaxSegmentlLength - 1) / un_MaxSegmentlLength;
							// The last segment takes the remainder, 100 - 3 * 31 = 7 bytes; for 93
							// bytes it is a full 31, so it is never empty for a non-empty blob.
							UInt32 last_segment_length = (UInt32)blob.Count - ((number_of_Segments - 1) * (UInt32)un_MaxSegmentlLength);
							UInt32 data_index = 0;
							// All segments but the last are sent here, and the loop stops at the
							// first failed write with retVal already set.
							for (UInt32 segment_index = 0; (segment_index < (number_of_Segments - 1)) && (retVal == E_BLOB_RET.OK); segment_index++)
							{
								Byte[] bytes_to_write = new Byte[un_MaxSegmentlLength + 1];
								bytes_to_write[0] = (Byte)(((Byte)E_BLOB_COMMAND_t.BLOB_Segment) | (segment_index % MAX_FLW_CTRL_LENGTH));
								Array.Copy(blob.GetRange((Int32)data_index, un_MaxSegmentlLength).ToArray(), 0, bytes_to_write, 1, blob.GetRange((Int32)data_index, un_MaxSegmentlLength).ToArray().Length);
								data_index = data_index + un_MaxSegmentlLength;
								// Here the request state is tested as a number against 0 rather
								// than against FINISHED_SUCCESS.
								if ((SIW.Parameter_write(port, BLOB_CH_INDEX, 0, bytes_to_write, out  e_state, out  un_detail) != 0) || (((UInt16)e_state) != 0))
									retVal = E_BLOB_RET.SEGMENT_WRITE_ERROR;
							}
							if (retVal == E_BLOB_RET.OK)
							{
								Byte[] bytes_to_write = new Byte[last_segment_length + 1];
								// The last segment carries no counter, so Read recognises the end
								// by an exact match on this byte.
								bytes_to_write[0] = (Byte)((Byte)E_BLOB_COMMAND_t.BLOB_Last);
								Array.Copy(blob.GetRange((Int32)data_index, (Int32)last_segment_length).ToArray(), 0, bytes_to_write, 1, blob.GetRange((Int32)data_index, (Int32)last_segment_length).ToArray().Length);
								if ((SIW.Parameter_write(port, BLOB_CH_INDEX, 0, bytes_to_write, out  e_state, out  un_detail) != 0) || (((UInt16)e_state) != 0))
									retVal = E_BLOB_RET.LAST_SEGMENT_WRITE_ERROR;
							}
							if (retVal == E_BLOB_RET.OK)
							{
								// The CRC covers the whole blob rather than single segments and is
								// sent big-endian after the command byte.
								List<Byte> bufferList = new List<Byte>();
								bufferList.AddRange(blob);
								UInt32 un_crc = CRC.CalculateCRC(bufferList);
								Byte[] bytes_to_write = new Byte[] {(Byte)E_BLOB_COMMAND_t.BLOB_CRC,
                                                                       (Byte)(un_crc >> 24),
                                                                       (Byte)((un_crc & 0x00FF0000) >> 16),
                                                                       (Byte)((un_crc & 0x0000FF00) >> 8),
                                                                       (Byte)((un_crc & 0x000000FF))};
								if ((SIW.Parameter_write(port, BLOB_CH_INDEX, 0, bytes_to_write, out  e_state, out  un_detail) == 0) && (e_state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS))
								{
									// Finish is sent only after the CRC write succeeded.
									if ((SIW.Parameter_write(port, BLOB_CH_INDEX, 0, new Byte[] { (Byte)E_BLOB_COMMAND_t.BLOB_Finish }, out  e_state, out  un_detail) != 0) || (((UInt16)e_state) != 0))
										retVal = E_BLOB_RET.BLOB_FINISH_WRITE_ERROR;
								}
								else
								{
									_blobAbort(port);
									retVal = E_BLOB_RET.CRC_WRITE_ERROR;
								}
							}
						}
						else
						{
							_blobAbort(port);
							retVal = E_BLOB_RET.BLOB_SIZE_EXCEEDS_MAXIMUM_SIZE;
						}
					}
					else
					{
						_blobAbort(port);
						retVal = E_BLOB_RET.INCORRECT_BLOB_INFO;
					}
				}
				else
					retVal = E_BLOB_RET.CAN_NOT_READ_BLOB_INFO;
			}
			else
				retVal = E_BLOB_RET.CAN_NOT_START_BLOB_TRANSFER;
			return retVal;
		}

		/// <summary>
		/// Reads the blob for a non-positive id into blob, which is created when null and cleared
		/// otherwise; after a failure it can still hold the segments received before the error.
		/// </summary>
		public static E_BLOB_RET Read(UInt16 port, Int16 blob_id, ref List<Byte> blob)
		{
			if (blob_id > 0)
				throw new ArgumentOutOfRangeException("blob_id", String.Format("For read direction the blob id must be in range of {0} .. 0.", Int16.MinValue.ToString()));
			if (blob == null)
				blob = new List<Byte>();
			else
				blob.Clear();
			E_BLOB_RET retVal = E_BLOB_RET.OK;
			IOL_enumerations.E_PARAM_REQUEST_STATE e_state = IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR;
			UInt16 un_detail = 0;
			Byte[] st_data = null;
			if ((SIW.Parameter_write(port, BLOB_CH_INDEX, 0, new Byte[] { (Byte)E_BLOB_COMMAND_t.BLOB_Start, Convert.ToByte((blob_id & 0xFF00) >> 8), Convert.ToByte(blob_id & 0xFF) }, out  e_state, out  un_detail) == 0) && (e_state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS))
			{
				if ((SIW.Parameter_read(port, BLOB_CH_INDEX, 0, out  st_data, out  e_state, out  un_detail) == 0) && (e_state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS))
				{
					// Read-direction info is five bytes: the command byte plus the expected size
					// as a big-endian 32-bit value.
					if ((st_data != null) && (st_data.Length == 5) && (st_data[0] == (Byte)E_BLOB_COMMAND_t.BLOB_Info_Read))
					{
						UInt32 expectedBlobSize = (UInt32)((st_data[1] << 24) | (st_data[2] << 16) | (st_data[3] << 8) | st_data[4]);
						UInt32 nextSegmentIndex = 0;
						Boolean blobFullyRead = false;
						// Each read returns one segment, and reading goes on until the BLOB_Last
						// byte arrives or an error is set.
						while ((!blobFullyRead) && (retVal == E_BLOB_RET.OK))
						{
							st_data = null;
							if ((SIW.Parameter_read(port, BLOB_CH_INDEX, 0, out  st_data, out  e_state, out  un_detail) == 0) && (((UInt16)e_state) == 0) && (st_data != null) && (st_data.Length > 0))
							{
								if (st_data[0] == (Byte)E_BLOB_COMMAND_t.BLOB_Last)
								{
									blob.AddRange(st_data.Skip(1));
									blobFullyRead = true;
								}
								else if ((st_data[0] & 0xF0) == (Byte)E_BLOB_COMMAND_t.BLOB_Segment)
								{
									if (nextSegmentIndex % MAX_FLW_CTRL_LENGTH == (st_data[0] & 0x0F))
									{
										blob.AddRange(st_data.Skip(1));
									}
									else
										retVal = E_BLOB_RET.SEGMENT_READ_INVALID_FLOWCONTROL;
								}
								else
									retVal = E_BLOB_RET.SEGMENT_READ_INVALID_FLOWCONTROL;
								// The index also advances for a non-segment reply, but it is not
								// used once the loop ends.
								nextSegmentIndex++;
							}
							else
								retVal = E_BLOB_RET.SEGMENT_READ_ERROR;
						}
						if (retVal == E_BLOB_RET.OK)
						{
							st_data = null;
							// The CRC record must follow the last segment as five bytes, with a
							// big-endian CRC compared against all payload bytes received.
							if ((SIW.Parameter_read(port, BLOB_CH_INDEX, 0, out  st_data, out  e_state, out  un_detail) == 0) && (((UInt16)e_state) == 0) && (st_data != null) && (st_data.Length == 5))
							{
								if (st_data[0] == (Byte)E_BLOB_COMMAND_t.BLOB_CRC)
								{
									UInt32 un_crc = (UInt32)((st_data[1] << 24) | (st_data[2] << 16) | (st_data[3] << 8) | st_data[4]);
									if (CRC.CalculateCRC(blob) != un_crc)
									{
										_blobAbort(port);
										retVal = E_BLOB_RET.CRC_READ_ERROR;
									}
								}
								else
								{
									_blobAbort(port);
									retVal = E_BLOB_RET.CRC_READ_ERROR;
								}
							}
							else
							{
								retVal = E_BLOB_RET.CRC_READ_ERROR;
							}
						}
						else
						{
							// After a failed segment read no abort is sent; flow-control errors do
							// send one.
							if (retVal != E_BLOB_RET.SEGMENT_READ_ERROR)
							{
								_blobAbort(port);
							}
						}
						if (retVal == E_BLOB_RET.OK)
						{
							// Finish is sent only when the CRC matched.
							if ((SIW.Parameter_write(port, BLOB_CH_INDEX, 0, new Byte[] { (Byte)E_BLOB_COMMAND_t.BLOB_Finish }, out  e_state, out  un_detail) != 0) || (((UInt16)e_state) != 0))
								retVal = E_BLOB_RET.BLOB_FINISH_WRITE_ERROR;
						}
					}
					else
					{
						_blobAbort(port);
						retVal = E_BLOB_RET.INCORRECT_BLOB_INFO;
					}
				}
				else
					retVal = E_BLOB_RET.CAN_NOT_READ_BLOB_INFO;
			}
			else
				retVal = E_BLOB_RET.CAN_NOT_START_BLOB_TRANSFER;
			return retVal;
		}
		#endregion
	}
}
