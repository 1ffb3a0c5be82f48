/*
 * Lets the user pick a HEX firmware file, parses it with HexParser, logs its size, validity,
 * revision and type, and enables Update only when the parse reports it valid. Update runs Upgrade
 * on a background task. Upgrade copies the parsed rows into the master's row type and calls
 * Firmware_upgrade_Master.Upgrade, handing it callbacks that marshal log text and the
 * connection-clearing action back to the UI thread. The hexParser field is shared state: it is set
 * by Open and read by Upgrade, so a successful Open must come before Update.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using SolvoTra.CommunicationInterfaceWrapper;

namespace IO_Link_Control_Tool
{
	public partial class FirmwareUpgrade : Form
	{
		#region " Member "

		/// <summary>
		/// Replaced on every Open and set to null when parsing throws; read by Upgrade on a worker
		/// thread.
		/// </summary>
		SolvoTra.Common.FirmwareDownload.HexParser hexParser;

		#endregion " Member "

		#region " Static member "

		/// <summary>
		/// Static, so each new form's constructor overwrites it, and every instance invokes
		/// whichever callback was stored last.
		/// </summary>
		private static Action _clearConnectionCallback;

		#endregion " Static member "

		#region " Private functions "

		/// <summary>
		/// Passed to the upgrade routine, which may run it off the UI thread; BeginInvoke queues
		/// the stored action onto the rich text box's UI thread instead.
		/// </summary>
		private void _clearConnectionCallback_Async()
		{
			richTextBoxLog.BeginInvoke(new Action(() =>
			{
				_clearConnectionCallback();
			}));
		}

		/// <summary>
		/// BeginInvoke returns at once, so the upgrade is not held up by the UI, and queued appends
		/// run in the order they were posted.
		/// </summary>
		private void _logCallback(string log)
		{
			richTextBoxLog.BeginInvoke(new Action(() =>
			{
				richTextBoxLog.AppendText(log);
			}));
		}

		private void _progressCallback(byte progress)
		{
		}

		/// <summary>
		/// Runs on a task started by buttonUpgrade_Click, so every control access here goes through
		/// BeginInvoke.
		/// </summary>
		private void Upgrade()
		{
			// Disables Open, Update, Close and the checking option so no new file or second
			// upgrade can be started while the download runs.
			richTextBoxLog.BeginInvoke(new Action(() =>
				{
					richTextBoxLog.AppendText("\nDownloading the new firmware...\n\n");
					buttonClose.Enabled = false;
					buttonUpgrade.Enabled = false;
					buttonOpen.Enabled = false;
					checkBoxWithoutChecking.Enabled = false;
				}));

			// Copies each parsed row's address, length and bytes, keeping the order of
			// hexParser.DataRows.
			List<Firmware_upgrade_Master.Master_firmware_data_row> masterFirmwareDataRowList = new List<Firmware_upgrade_Master.Master_firmware_data_row>();

			for (int i = 0; i < hexParser.DataRows.Count; i++)
			{
				masterFirmwareDataRowList.Add
				(
					new Firmware_upgrade_Master.Master_firmware_data_row
					(
						hexParser.DataRows[i].Address,
						hexParser.DataRows[i].Length,
						hexParser.DataRows[i].Databytes
					)
				);
			}

			// Payload per telegram is 128 bytes when the box is checked, otherwise 16.
			ushort dataLength = (ushort)(checkBoxDataLength.Checked ? 128 : 16);

			// Blocks this worker thread until the upgrade returns, and the log and
			// clear-connection callbacks are invoked while it runs.
			Firmware_upgrade_Master.Upgrade((byte)hexParser.FirmwareType, masterFirmwareDataRowList, hexParser.Crc, hexParser.Size, dataLength, _logCallback, _clearConnectionCallback_Async, _progressCallback);

			// Posted after Upgrade returns, so the controls come back regardless of what the
			// upgrade logged.
			richTextBoxLog.BeginInvoke(new Action(() =>
			{
				buttonClose.Enabled = true;
				buttonUpgrade.Enabled = true;
				buttonOpen.Enabled = true;
				checkBoxWithoutChecking.Enabled = true;
			}));
		}

		#endregion " Private functions "

		#region " Public functions "

		public FirmwareUpgrade(Action clearConnectionCallback)
		{
			InitializeComponent();

			_clearConnectionCallback = clearConnectionCallback;
		}

		#endregion " Public functions "

		#region " Events "

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			
			OpenFileDialog openFileDialog = new OpenFileDialog();

			// Clearing and disabling happen before the dialog, so cancelling leaves an empty log
			// and Update disabled.
			richTextBoxLog.Clear();
			buttonUpgrade.Enabled = false;

			openFileDialog.Filter = "hex files (*.hex)|*.hex|All files (*.*)|*.*";
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// The stream from OpenFile is only tested against null; the contents are read
				// through a separate StreamReader opened on FileName.
				if(openFileDialog.OpenFile() != null)
				{
					StreamReader sr = new StreamReader(openFileDialog.FileName);

					//Try to parse the HEX
					try
					{
						hexParser = new SolvoTra.Common.FirmwareDownload.HexParser();
						// The checkbox state is passed as the second argument to ParseHexFile.
						hexParser.ParseHexFile(sr, checkBoxWithoutChecking.Checked);
					}
					catch (Exception ex)
					{
						// Null marks the failure, so the information block below is skipped and
						// Update stays disabled from the earlier reset.
						hexParser = null;
						richTextBoxLog.AppendText(ex.Message + "\n");
						richTextBoxLog.AppendText("Can't open file or invalid firmware.\n");
					}

					if (hexParser != null)
					{
						//Display information
						richTextBoxLog.AppendText("File opened.\n");
						richTextBoxLog.AppendText("Length: " + hexParser.Size + " bytes\n");
						richTextBoxLog.AppendText("HEX validity: " + (hexParser.Valid ? "valid" : "invalid") + "\n");

						// These four types report FirmwareRevision, an unknown type prints
						// "unknown", and every other type reports FirmwareMasterRevision.
						if (hexParser.FirmwareType == SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_DEVICETESTER
							|| hexParser.FirmwareType == SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_EMCTESTER
							|| hexParser.FirmwareType == SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_FREESCALE4PMASTER
							|| hexParser.FirmwareType == SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_ARROWCHIP)
							richTextBoxLog.AppendText("Firmware revision: " + hexParser.FirmwareRevision + "\n");
						else if (hexParser.FirmwareType == SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_UNKNOWN)
							richTextBoxLog.AppendText("Firmware revision: unknown\n");
						else
							richTextBoxLog.AppendText("Firmware revision: " + hexParser.FirmwareMasterRevision + "\n");

						string firmwareString;
						// Maps the type to a display name; any type without a case prints "Not
						// recognized".
						switch (hexParser.FirmwareType)
						{
							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_DEVICETESTER:
								firmwareString = "Device-Tester";
								break;

							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_IOL1PMASTER:
								firmwareString = "IO-Link 1 port Master";
								break;

							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_IOL4PMASTER:
								firmwareString = "MAXIM MAXREFDES79 IO-Link 4 port Master";
								break;

							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_EMCTESTER:
								firmwareString = "SolvoTra GmbH EMC Tester";
								break;

							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_FREESCALE4PMASTER:
								firmwareString = "Freescale 4 port IO-Link Master";
								break;

							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_TEC4PMASTERMODULE_LTPHY:
								firmwareString = "TEC 4 port Master module with LT2874 PHY";
								break;

							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_MAXREFDES145P1:
								firmwareString = "MAXREFDES145 P1";
								break;

							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_DIAGTOOL:
								firmwareString = "SolvoTra IO-Link Diagnosis Tool";
								break;

							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_XNUCLEOMASTER:
								firmwareString = "ST X-Nucleo 4 port Demo Master";
								break;

							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_IOLINKBONE:
								firmwareString = "IO-Link Tablet Master";
								break;

							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_4PMLTCMICA:
								firmwareString = "4 port Master LTC MICA";
								break;

							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_ARROWCHIP:
								firmwareString = "Arrow IO-Link Master chip";
								break;

							case SolvoTra.Common.FirmwareDownload.HexParser.E_FIRMWARETYPE_t.E_TEC1PMASTERMODULE:
								firmwareString = "SolvoTra 1 port Master module";
								break;

							default:
								firmwareString = "Not recognized";
								break;
						}
						richTextBoxLog.AppendText("Firmware type: " + firmwareString + "\n");
						richTextBoxLog.AppendText("\n");

						// Only a parse with Valid set enables Update.
						if (hexParser.Valid == true)
						{
							richTextBoxLog.AppendText("HEX file is valid, you can start to write it to the device.\n");
							richTextBoxLog.AppendText("\n");
							buttonUpgrade.Enabled = true;
						}
						else
						{
							richTextBoxLog.AppendText("HEX file is invalid, you can't write it to the device.\n");
							buttonUpgrade.Enabled = false;
						}

					}

					sr.Close();
				}
				else
				{
					richTextBoxLog.AppendText("Can't open file.\n");
					buttonUpgrade.Enabled = false;
				}
			}
		}

		private void buttonUpgrade_Click(object sender, EventArgs e)
		{
			// Starts the upgrade off the UI thread, so the form stays responsive and the
			// BeginInvoke calls inside Upgrade can be processed while it runs.
			System.Threading.Tasks.Task.Factory.StartNew(() => 
			{
				Upgrade(); 
			});
		}

		private void checkBoxWithoutChecking_CheckedChanged(object sender, EventArgs e)
		{
			// Only ticking the box asks for confirmation. Answering No unticks it, which fires
			// this handler again with Checked false, so it does nothing further.
			if (checkBoxWithoutChecking.Checked)
			{
				if ((DialogResult)MessageBox.Show("Downloading a firmware without checking its content may damage your Master.\nAre you sure to continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
				{
					checkBoxWithoutChecking.Checked = false;
				}
			}
		}

		#endregion " Events "

	}
}
