/*
 * Upgrades an IO-Link device's firmware on one port through a fixed run of SIW parameter reads and
 * writes. A single status value carries the outcome, and each stage runs only while that value is
 * still OK, so the first failing stage sets the returned code. The stages run in this order:
 * unpack the firmware archive; check the vendor ID and hardware key against the firmware metadata;
 * send a password if the metadata requires one; enter bootloader mode with a system-command
 * sequence; send the image as a BLOB; then activate it and confirm that bootloader mode went back
 * to inactive.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Ionic.Zip;
using SolvoTra.Common.FirmwareDownload;
using IO_Link_Control_Tool.Firmware_Upgrade;

namespace SolvoTra.SerialInterfaceWrapper
{
	public static class DFU
	{
		/// <summary>
		/// Device-specific parameter indices read or written directly, alongside the standard
		/// system command index.
		/// </summary>
		const ushort FW_PASSWORD_INDEX = (ushort)0x43BD;
		const ushort HWIDKEY_INDEX = (ushort)0x43BE;
		const ushort BOOTMODE_INDEX = (ushort)0x43BF;
		enum E_BOOTMODE_STATUS { INACTIVE = 0x00, ACTIVE = 0x01 };
		/// <summary>
		/// Single-byte values written to the standard system command index. The unlock codes are
		/// only meaningful in the order built further down.
		/// </summary>
		enum E_BOOTLOAD_SYSCOMMAND : byte 
		{ 
			BM_UNLOCK_S = 0x50, 
			BM_UNLOCK_F = 0x51, 
			BM_UNLOCK_T = 0x52,
			BM_ACTIVATE = 0x53,
			RESET_DEVICE = 0x80 
		};

		public enum E_DFU_RET 
		{
			OK = 0,
			CAN_NOT_OPEN_IOLFW_FILE,
			ISDU_READ_ERROR,
			COMPATIBILITY_CHECK_ERROR,
			VENDOR_ID_DOESNOT_MATCH,
			NO_MATCHING_HWIDKEY,
			CAN_NOT_READ_HWIDKEY,
			CAN_NOT_CHANGE_TO_BOOTLOADER_MODE,
			INCORRECT_PASSWORD,
			MISSING_PASSWORD_PARAMETER,
			CAN_NOT_READ_BOOTLOADER_MODE,
			CAN_NOT_START_NEW_FW,
			INVALID_BOOTLOADER_MODE_STATE,
			BLOB_TRANSFER_ERROR,
			CAN_NOT_DECOMPRESS_IOLFW_FILE,
		}

		/// <summary>
		/// Returns OK or the code of the first stage that failed. e_blob_ret is assigned only when
		/// the transfer stage runs. password is consulted only when the firmware metadata requires
		/// one, and null then yields MISSING_PASSWORD_PARAMETER.
		/// </summary>
		public static E_DFU_RET Device_Firmware_upgrade(ushort port, String iolfw_file_path, ref BLOB.E_BLOB_RET e_blob_ret,String password = null)
		{
			E_DFU_RET e_dfu_ret = E_DFU_RET.OK;
			Boolean reset_device = false;
			IOL_enumerations.E_PARAM_REQUEST_STATE e_param_req_state = IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR;
			UInt16 ui16_err_code = 0;
			IOLFirmware iol_fw = null;

            // The zip library must initialise before the archive can be extracted into a temp
            // folder under the current directory. Any exception while opening it becomes
            // CAN_NOT_OPEN_IOLFW_FILE.
            Boolean iol_fw_decompress_ok = IOLFirmware.InitializeZipLib();
            if (iol_fw_decompress_ok == true)
            {
                try
                {
                    iol_fw = new IOLFirmware(iolfw_file_path, Environment.CurrentDirectory + "\\temp");
                }
                catch
                {
                    e_dfu_ret = E_DFU_RET.CAN_NOT_OPEN_IOLFW_FILE;       
                }
            }
            else
            {
                e_dfu_ret = E_DFU_RET.CAN_NOT_DECOMPRESS_IOLFW_FILE;       
            }
			
			// Compatibility Check {

			if (e_dfu_ret == E_DFU_RET.OK)
			{
				Byte[] data = null;
				// Index 0 is read and bytes 7 and 8 form the vendor ID, high byte first: 0x01 and
				// 0x2A give 0x012A.
				if (SIW.Parameter_read(port, 0, 0, ref data, ref e_param_req_state, ref ui16_err_code) == 0 && e_param_req_state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS)
				{
					if (iol_fw.MetaInfo.VendorID == (data[7] << 8 | data[8]))
					{
						Byte[] data8 = null;
						if (SIW.Parameter_read(port, HWIDKEY_INDEX, 0, ref data8, ref e_param_req_state, ref ui16_err_code) == 0 && e_param_req_state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS)
						{
							// Trailing zero padding is stripped before UTF-8 decoding. A reply
							// made only of zeros leaves an empty array.
							while (data8.Length > 0 && data8[data8.Length - 1] == 0)
								Array.Resize(ref data8, data8.Length - 1);
							// The decoded key is compared with the firmware's accepted keys only
							// by IdPattern.
							HardwareIdKey read_hwidkey = new HardwareIdKey(System.Text.Encoding.UTF8.GetString(data8));
							if (iol_fw.MetaInfo.HardwareIdKeyCollection.Exists(x => x.IdPattern == read_hwidkey.IdPattern) == false)
							{
								e_dfu_ret = E_DFU_RET.NO_MATCHING_HWIDKEY;
							}
						}
						else
						{
							e_dfu_ret = E_DFU_RET.CAN_NOT_READ_HWIDKEY;
						}
					}
					else
					{
						e_dfu_ret = E_DFU_RET.VENDOR_ID_DOESNOT_MATCH;
					}
				}
				else
				{
					e_dfu_ret = E_DFU_RET.ISDU_READ_ERROR;
				}
			}

			// Compatibility Check }

			if (e_dfu_ret == E_DFU_RET.OK) // BOOTLOADER MODE CHANGE
			{
				// Read Bootloader Mode
				Byte[] data2 = null;
				if (SIW.Parameter_read(port, BOOTMODE_INDEX, 0, ref data2, ref e_param_req_state, ref ui16_err_code) == 0 && e_param_req_state == IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS)
				{
					// If the device does not report INACTIVE, the password and unlock steps are
					// skipped and the status stays OK, so the flow goes on to the transfer.
					if (data2[0] == (Byte)E_BOOTMODE_STATUS.INACTIVE)
					{

						if (iol_fw.MetaInfo.FWPasswordRequired == true)
						{
							if (password != null)
							{
								// Transfer Password if required
								Byte[] data3 = new Byte[0];
								// The password is encoded with the platform default encoding. Any
								// failed write is reported as INCORRECT_PASSWORD, whatever the
								// device's error code.
								data3 = Encoding.Default.GetBytes(password);
								if (SIW.Parameter_write(port, FW_PASSWORD_INDEX, 0, data3, ref e_param_req_state, ref ui16_err_code) != 0 || e_param_req_state != IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS)
								{
									e_dfu_ret = E_DFU_RET.INCORRECT_PASSWORD;
								}
							}
							else
							{
								e_dfu_ret = E_DFU_RET.MISSING_PASSWORD_PARAMETER;
							}
						}

						// 1. Change to Bootloader Mode
						if (e_dfu_ret == E_DFU_RET.OK)
						{
							// Nine unlock commands (S, F, T, F, F, F, F, T, F) are written in this
							// order. The loop stops at the first write that fails or does not
							// finish successfully.
							List<Byte[]> cmd_seq = new List<byte[]>();

							cmd_seq.Add(new Byte[] { (Byte)E_BOOTLOAD_SYSCOMMAND.BM_UNLOCK_S });
							cmd_seq.Add(new Byte[] { (Byte)E_BOOTLOAD_SYSCOMMAND.BM_UNLOCK_F });
							cmd_seq.Add(new Byte[] { (Byte)E_BOOTLOAD_SYSCOMMAND.BM_UNLOCK_T });
							cmd_seq.Add(new Byte[] { (Byte)E_BOOTLOAD_SYSCOMMAND.BM_UNLOCK_F });
							cmd_seq.Add(new Byte[] { (Byte)E_BOOTLOAD_SYSCOMMAND.BM_UNLOCK_F });
							cmd_seq.Add(new Byte[] { (Byte)E_BOOTLOAD_SYSCOMMAND.BM_UNLOCK_F });
							cmd_seq.Add(new Byte[] { (Byte)E_BOOTLOAD_SYSCOMMAND.BM_UNLOCK_F });
							cmd_seq.Add(new Byte[] { (Byte)E_BOOTLOAD_SYSCOMMAND.BM_UNLOCK_T });
							cmd_seq.Add(new Byte[] { (Byte)E_BOOTLOAD_SYSCOMMAND.BM_UNLOCK_F });

							for (UInt16 cmd_seq_idx = 0; cmd_seq_idx < cmd_seq.Count && e_dfu_ret == E_DFU_RET.OK; cmd_seq_idx++)
							{
								if (SIW.Parameter_write(port, (UInt16)IOL_standardIndices.IDX_SYSTEM_COMMAND, 0, cmd_seq[cmd_seq_idx], ref e_param_req_state, ref ui16_err_code) != 0 || e_param_req_state != IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS)
								{
									e_dfu_ret = E_DFU_RET.CAN_NOT_CHANGE_TO_BOOTLOADER_MODE;
								}
							}
						}

						// 2. Verify Bootloader Mode changed
						if (e_dfu_ret == E_DFU_RET.OK)
						{
							// The counter drops only on a failed or non-ACTIVE read, so there are
							// at most three reads. For example, fail, fail, ACTIVE breaks out with
							// OK; three failures mark a reset and set
							// CAN_NOT_CHANGE_TO_BOOTLOADER_MODE.
							for (Byte retry_num = 3; retry_num > 0; )
							{
								if (SIW.Parameter_read(port, BOOTMODE_INDEX, 0, ref data2, ref e_param_req_state, ref ui16_err_code) != 0 || e_param_req_state != IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS || data2 == null || data2[0] != (Byte)E_BOOTMODE_STATUS.ACTIVE)
								{

									if (--retry_num == 0)
									{
										reset_device = true;
										e_dfu_ret = E_DFU_RET.CAN_NOT_CHANGE_TO_BOOTLOADER_MODE;
									}
								}
								else
								{
									break;
								}
							}
						}
					}
				}
				else
				{
					e_dfu_ret = E_DFU_RET.CAN_NOT_READ_BOOTLOADER_MODE;
				}
			}

			// 3.Transfer DFU

			if (e_dfu_ret == E_DFU_RET.OK)
			{
				// The image from the archive is written as a BLOB, and its detailed status goes
				// back to the caller through e_blob_ret.
				e_blob_ret = BLOB.Write(port, 1, iol_fw.Blob.BlobData);
				if( e_blob_ret == BLOB.E_BLOB_RET.OK)
				{
					//   3a.Activate FW
					Byte[] cmd_activate_FW = new Byte[] { (Byte)E_BOOTLOAD_SYSCOMMAND.BM_ACTIVATE };
					// Activation is attempted up to three times. Only exhausting all three sets
					// CAN_NOT_START_NEW_FW and marks the device for reset.
					for (Byte retry_num = 3; retry_num > 0; )
					{
						if (SIW.Parameter_write(port, (UInt16)IOL_standardIndices.IDX_SYSTEM_COMMAND, 0, cmd_activate_FW, ref e_param_req_state, ref ui16_err_code) != 0 || e_param_req_state != IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS)
						{
							if (--retry_num == 0)
							{
								reset_device = true;
								e_dfu_ret = E_DFU_RET.CAN_NOT_START_NEW_FW;
							}
						}
						else
						{
							break;
						}
					}

					//   3b.Verify Bootloader Mode changed
					if (e_dfu_ret == E_DFU_RET.OK)
					{
						Byte[] data4 = null;
						// After activation the device is expected to leave bootloader mode. Up to
						// three reads must see INACTIVE before the mismatch is reported as
						// INVALID_BOOTLOADER_MODE_STATE.
						for (Byte retry_num = 3; retry_num > 0; )
						{
							if (SIW.Parameter_read(port, BOOTMODE_INDEX, 0, ref data4, ref e_param_req_state, ref ui16_err_code) != 0 || e_param_req_state != IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS || data4[0] != (Byte)E_BOOTMODE_STATUS.INACTIVE)
							{
								if (--retry_num == 0)
								{
									reset_device = true;
									e_dfu_ret = E_DFU_RET.INVALID_BOOTLOADER_MODE_STATE;
								}
							}
							else
							{
								break;
							}
						}
					}
				}
				else
				{
					e_dfu_ret = E_DFU_RET.BLOB_TRANSFER_ERROR;
				}

				// The reset command is sent once, and its own result is ignored, so the returned
				// code still names the stage that failed.
				if (reset_device)
				{
					Byte[] cmd_reset_dev = new Byte[] { (Byte)E_BOOTLOAD_SYSCOMMAND.RESET_DEVICE };
					SIW.Parameter_write(port, (UInt16)IOL_standardIndices.IDX_SYSTEM_COMMAND, 0, cmd_reset_dev, ref e_param_req_state, ref ui16_err_code);
				}
			}

			return e_dfu_ret;
		}
	}
}
