/*
 * Switches one of eight ports between inactive, digital input (DI), digital output (DO) and
 * IO-Link wakeup modes, and shows the result in the form's buttons, state labels and topology
 * tree. changePortState does the work in a fixed order. It picks the port's device selector and
 * data-storage combo boxes and builds a configuration from defaults plus the selected device's
 * IDs. It sets PD lengths, then the full configuration, then updates the UI, and only then sets
 * the operating mode and the PD-out control. The click handlers map a button to a zero-based port
 * index and a mode, and the DO handlers ask for confirmation first. The per-port `_pdInSIOOn` flag
 * is set by changePortState and cleared by switchOFFPort.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using ObdaNia;
using System.Windows.Forms.DataVisualization.Charting;
using IODD_PARSER_V2;

namespace IO_Link_Control_Tool
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Applies the mode to port p, where p is zero-based (0 is P1, 7 is P8). A p outside 0–7
		/// matches no selector and no UI branch, so only the defaults reach the driver and no label
		/// or button changes.
		/// </summary>
		private void changePortState(ushort p, ObdaNia.ObdaNia.E_OPERATINGMODE_t e_OPERATINGMODE_t)
		{
			ushort port = p;
			ObdaNia.ObdaNia.E_OPERATINGMODE_t OperatingMode = e_OPERATINGMODE_t;
			// Default configuration used as-is when no device is selected: fixed cycle,
			// type-compatibility inspection, data storage disabled, and both upload and download
			// enabled.
			ObdaNia.ObdaNia.E_PORTCYCLE_t PortCycle = ObdaNia.ObdaNia.E_PORTCYCLE_t.FIXEDVALUE;
			ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t InspectLevel = ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t.TYPECOMP;
			ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t DsActivationState = ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t.DSDISABLED;
			ObdaNia.ObdaNia.E_DSENABLE_t DownLoadEnable = ObdaNia.ObdaNia.E_DSENABLE_t.ENABLE;
			ObdaNia.ObdaNia.E_DSENABLE_t UploadEnable = ObdaNia.ObdaNia.E_DSENABLE_t.ENABLE;
			// FunctionId and DevID are not changed anywhere in this method and go to SetCnfPar
			// unchanged.
			uint FunctionId = 0;
			ushort VendorId = 0;
			uint DeviceId = 0;
			string DevID = "";
			// Both PD lengths start at 0 and nothing in this method takes them from the device, so
			// the DI/DO branch below is the only place they get a nonzero value.
			ushort PdOutLength = 0;
			ushort PdInLength = 0;

			// These stay null when p matches none of the eight cases, and the null checks below
			// then skip the device and combo box reads.
			FormDeviceSelector sel = null;
			ComboBox activstateBox = null;
			ComboBox uploadBox = null;
			ComboBox downloadBox = null;

			// Maps the index to that port's own controls: index 0 uses the P1 selector and P1
			// combo boxes, up to index 7 for P8.
			if (p == 0)
			{
				sel = deviceSelectorP1;
				activstateBox = comboBoxDCDSActStateP1;
				uploadBox = comboBoxDCDSUploadEnP1;
				downloadBox = comboBoxDCDSDownloadEnP1;
			}
			else if (p == 1)
			{
				sel = deviceSelectorP2;
				activstateBox = comboBoxDCDSActStateP2;
				uploadBox = comboBoxDCDSUploadEnP2;
				downloadBox = comboBoxDCDSDownloadEnP2;
			}
			else if (p == 2)
			{
				sel = deviceSelectorP3;
				activstateBox = comboBoxDCDSActStateP3;
				uploadBox = comboBoxDCDSUploadEnP3;
				downloadBox = comboBoxDCDSDownloadEnP3;
			}
			else if (p == 3)
			{
				sel = deviceSelectorP4;
				activstateBox = comboBoxDCDSActStateP4;
				uploadBox = comboBoxDCDSUploadEnP4;
				downloadBox = comboBoxDCDSDownloadEnP4;
			}
			else if (p == 4)
			{
				sel = deviceSelectorP5;
				activstateBox = comboBoxDCDSActStateP5;
				uploadBox = comboBoxDCDSUploadEnP5;
				downloadBox = comboBoxDCDSDownloadEnP5;
			}
			else if (p == 5)
			{
				sel = deviceSelectorP6;
				activstateBox = comboBoxDCDSActStateP6;
				uploadBox = comboBoxDCDSUploadEnP6;
				downloadBox = comboBoxDCDSDownloadEnP6;
			}
			else if (p == 6)
			{
				sel = deviceSelectorP7;
				activstateBox = comboBoxDCDSActStateP7;
				uploadBox = comboBoxDCDSUploadEnP7;
				downloadBox = comboBoxDCDSDownloadEnP7;
			}
			else if (p == 7)
			{
				sel = deviceSelectorP8;
				activstateBox = comboBoxDCDSActStateP8;
				uploadBox = comboBoxDCDSUploadEnP8;
				downloadBox = comboBoxDCDSDownloadEnP8;
			}

			// Vendor and device IDs are only filled in when the user has picked a device;
			// otherwise they go out as 0. Convert throws OverflowException if the vendor ID does
			// not fit in a ushort (above 65535).
			if (sel != null && sel.DeviceSelected)
			{
				VendorId = Convert.ToUInt16(sel.Basic.VendorID);
				DeviceId = Convert.ToUInt32(sel.Basic.DeviceID);

				if (activstateBox != null)
				{
					// The combo box position is cast straight to the enum, so the item order in
					// each box must match the enum's numeric order. Index 0 becomes the enum value
					// 0, and so on.
					DsActivationState = (ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t)activstateBox.SelectedIndex;
				}

				if (uploadBox != null)
				{
					// The same index-to-enum rule holds for the upload and download boxes, which
					// share the E_DSENABLE_t enum.
					UploadEnable = (ObdaNia.ObdaNia.E_DSENABLE_t)uploadBox.SelectedIndex;
				}

				if (downloadBox != null)
				{
					DownLoadEnable = (ObdaNia.ObdaNia.E_DSENABLE_t)downloadBox.SelectedIndex;
				}

			}

			// Because both lengths are still 0 here, DO always ends with PdOut 1 and PdIn 0, and
			// DI with PdIn 1 and PdOut 0. In both cases the port is marked as carrying SIO process
			// data.
			if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO && PdOutLength < 1) //if port is in DO mode, out pd length is 1 even if the device has out pd size = 0
			{
				PdOutLength = 1;
				_pdInSIOOn[port] = true;
			}
			else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI && PdInLength < 1) //if port is in DI mode, in pd length is 1 even if the device has in pd size = 0
			{
				PdInLength = 1;
				_pdInSIOOn[port] = true;
			}
			else
			{
				// INACTIVE and IO-Link wakeup clear the SIO flag, so a port moved from DI or DO to
				// another mode stops being treated as SIO.
				_pdInSIOOn[port] = false;
			}

			// For INACTIVE, the PD length and PD settings calls are skipped. SetCnfPar below still
			// receives the 0/0 lengths.
			if (!(OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE))
			{
				// PD lengths are set and PD settings calculated before the configuration is sent,
				// so every place that receives lengths gets the same values.
				ObdaNia.ObdaNia.SetPDLength(port, PdInLength, PdOutLength);
				calcPDSettings(port, OperatingMode);
			}

			// The configuration goes out before SetOperatingMode at the end, so the mode change
			// works with the settings built above.
			ObdaNia.ObdaNia.SetCnfPar(port, OperatingMode, PortCycle, InspectLevel, DsActivationState, DownLoadEnable, UploadEnable, FunctionId, VendorId, DeviceId, DevID, PdInLength, PdOutLength);

			// The UI block below repeats the same pattern for each port index and uses only that
			// port's own buttons, label and tree node.
			if (port == 0)
			{
				if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE)
                {
					// When labelDSOP1 reads "Yes", only the Inactive button stays enabled. The
					// state label and tree node are not updated, so they keep showing the previous
					// mode.
					if (labelDSOP1.Text != "Yes")
					{ 
						buttonChangeStateP1Inactive.Enabled = true;
						buttonChangeStateP1DI.Enabled = true;
						buttonChangeStateP1DO.Enabled = true;
						buttonChangeStateP1.Enabled = true;
						labelP1State.Text = "Inactive";
						SetStateTreeView(0, E_PORTSTATE_t.Inactive);
						// Device selection is re-enabled only on this inactive path without "Yes".
						// No other branch here enables it.
						buttonSelectDeviceP1.Enabled = true;
					}
					else
					{
						buttonChangeStateP1Inactive.Enabled = true;
						buttonChangeStateP1DI.Enabled = false;
						buttonChangeStateP1DO.Enabled = false;
						buttonChangeStateP1.Enabled = false;
					}
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI)
				{
					// In DI, the Inactive button and buttonChangeStateP1 stay enabled and the
					// DI/DO buttons are disabled, so a DI port can go inactive or use
					// buttonChangeStateP1.
					buttonChangeStateP1Inactive.Enabled = true;
					buttonChangeStateP1DI.Enabled = false;
					buttonChangeStateP1DO.Enabled = false;
					buttonChangeStateP1.Enabled = true;
					labelP1State.Text = "Digital input (DI)";
					SetStateTreeView(0, E_PORTSTATE_t.DI);

				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO)
				{
					// In DO, only the Inactive button stays enabled, so a DO port must go inactive
					// before it can take another mode.
					buttonChangeStateP1Inactive.Enabled = true;
					buttonChangeStateP1DI.Enabled = false;
					buttonChangeStateP1DO.Enabled = false;
					buttonChangeStateP1.Enabled = false;
					labelP1State.Text = "Digital output (DO)";
					SetStateTreeView(0, E_PORTSTATE_t.DO);
				}
				else
				{
					// Any mode other than INACTIVE, DI or DO is shown as IO-Link wakeup, with all
					// four mode buttons disabled.
					buttonChangeStateP1Inactive.Enabled = false;
					buttonChangeStateP1DI.Enabled = false;
					buttonChangeStateP1DO.Enabled = false;
					buttonChangeStateP1.Enabled = false;

					labelP1State.Text = "IO-Link (Wakeup)";
					SetStateTreeView(0, E_PORTSTATE_t.IO_Link_w);
				}
			}
			else if (port == 1)
			{
				if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE)
				{
					if (labelDSOP2.Text != "Yes")
					{
						buttonChangeStateP2Inactive.Enabled = true;
						buttonChangeStateP2DI.Enabled = true;
						buttonChangeStateP2DO.Enabled = true;
						buttonChangeStateP2.Enabled = true;
						labelP2State.Text = "Inactive";
						SetStateTreeView(1, E_PORTSTATE_t.Inactive);
						buttonSelectDeviceP2.Enabled = true;
					}
					else
					{
						buttonChangeStateP2Inactive.Enabled = true;
						buttonChangeStateP2DI.Enabled = false;
						buttonChangeStateP2DO.Enabled = false;
						buttonChangeStateP2.Enabled = false;
					}
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI)
				{
					buttonChangeStateP2Inactive.Enabled = true;
					buttonChangeStateP2DI.Enabled = false;
					buttonChangeStateP2DO.Enabled = false;
					buttonChangeStateP2.Enabled = true;
					labelP2State.Text = "Digital input (DI)";
					SetStateTreeView(1, E_PORTSTATE_t.DI);
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO)
				{
					buttonChangeStateP2Inactive.Enabled = true;
					buttonChangeStateP2DI.Enabled = false;
					buttonChangeStateP2DO.Enabled = false;
					buttonChangeStateP2.Enabled = false;
					labelP2State.Text = "Digital output (DO)";
					SetStateTreeView(1, E_PORTSTATE_t.DO);
				}
				else
				{
					buttonChangeStateP2Inactive.Enabled = false;
					buttonChangeStateP2DI.Enabled = false;
					buttonChangeStateP2DO.Enabled = false;
					buttonChangeStateP2.Enabled = false;
					labelP2State.Text = "IO-Link (Wakeup)";
					SetStateTreeView(1, E_PORTSTATE_t.IO_Link_w);
				}
			}
			else if (port == 2)
			{
				if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE)
				{
					if (labelDSOP3.Text != "Yes")
					{
						buttonChangeStateP3Inactive.Enabled = true;
						buttonChangeStateP3DI.Enabled = true;
						buttonChangeStateP3DO.Enabled = true;
						buttonChangeStateP3.Enabled = true;
						labelP3State.Text = "Inactive";
						SetStateTreeView(2, E_PORTSTATE_t.Inactive);
						buttonSelectDeviceP3.Enabled = true;
					}
					else
					{
						buttonChangeStateP3Inactive.Enabled = true;
						buttonChangeStateP3DI.Enabled = false;
						buttonChangeStateP3DO.Enabled = false;
						buttonChangeStateP3.Enabled = false;
					}
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI)
				{
					buttonChangeStateP3Inactive.Enabled = true;
					buttonChangeStateP3DI.Enabled = false;
					buttonChangeStateP3DO.Enabled = false;
					buttonChangeStateP3.Enabled = true;
					labelP3State.Text = "Digital input (DI)";
					SetStateTreeView(2, E_PORTSTATE_t.DI);
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO)
				{
					buttonChangeStateP3Inactive.Enabled = true;
					buttonChangeStateP3DI.Enabled = false;
					buttonChangeStateP3DO.Enabled = false;
					buttonChangeStateP3.Enabled = false;
					labelP3State.Text = "Digital output (DO)";
					SetStateTreeView(2, E_PORTSTATE_t.DO);
				}
				else
				{
					buttonChangeStateP3Inactive.Enabled = false;
					buttonChangeStateP3DI.Enabled = false;
					buttonChangeStateP3DO.Enabled = false;
					buttonChangeStateP3.Enabled = false;

					labelP3State.Text = "IO-Link (Wakeup)";
					SetStateTreeView(2, E_PORTSTATE_t.IO_Link_w);

				}
			}
			else if (port == 3)
			{
				if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE)
				{
					if (labelDSOP4.Text != "Yes")
					{
						buttonChangeStateP4Inactive.Enabled = true;
						buttonChangeStateP4DI.Enabled = true;
						buttonChangeStateP4DO.Enabled = true;
						buttonChangeStateP4.Enabled = true;
						labelP4State.Text = "Inactive";
						SetStateTreeView(3, E_PORTSTATE_t.Inactive);
						buttonSelectDeviceP4.Enabled = true;
					}
					else
					{
						buttonChangeStateP4Inactive.Enabled = true;
						buttonChangeStateP4DI.Enabled = false;
						buttonChangeStateP4DO.Enabled = false;
						buttonChangeStateP4.Enabled = false;
					}
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI)
				{
					buttonChangeStateP4Inactive.Enabled = true;
					buttonChangeStateP4DI.Enabled = false;
					buttonChangeStateP4DO.Enabled = false;
					buttonChangeStateP4.Enabled = true;
					labelP4State.Text = "Digital input (DI)";
					SetStateTreeView(3, E_PORTSTATE_t.DI);
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO)
				{
					buttonChangeStateP4Inactive.Enabled = true;
					buttonChangeStateP4DI.Enabled = false;
					buttonChangeStateP4DO.Enabled = false;
					buttonChangeStateP4.Enabled = false;
					labelP4State.Text = "Digital output (DO)";
					SetStateTreeView(3, E_PORTSTATE_t.DO);
				}
				else
				{
					buttonChangeStateP4Inactive.Enabled = false;
					buttonChangeStateP4DI.Enabled = false;
					buttonChangeStateP4DO.Enabled = false;
					buttonChangeStateP4.Enabled = false;

					labelP4State.Text = "IO-Link (Wakeup)";
					SetStateTreeView(3, E_PORTSTATE_t.IO_Link_w);
				}
			}
			else if (port == 4)
			{
				if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE)
				{
					if (labelDSOP5.Text != "Yes")
					{
						buttonChangeStateP5Inactive.Enabled = true;
						buttonChangeStateP5DI.Enabled = true;
						buttonChangeStateP5DO.Enabled = true;
						buttonChangeStateP5.Enabled = true;
						labelP5State.Text = "Inactive";
						SetStateTreeView(4, E_PORTSTATE_t.Inactive);
						buttonSelectDeviceP5.Enabled = true;
					}
					else
					{
						buttonChangeStateP5Inactive.Enabled = true;
						buttonChangeStateP5DI.Enabled = false;
						buttonChangeStateP5DO.Enabled = false;
						buttonChangeStateP5.Enabled = false;
					}
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI)
				{
					buttonChangeStateP5Inactive.Enabled = true;
					buttonChangeStateP5DI.Enabled = false;
					buttonChangeStateP5DO.Enabled = false;
					buttonChangeStateP5.Enabled = true;
					labelP5State.Text = "Digital input (DI)";
					SetStateTreeView(4, E_PORTSTATE_t.DI);
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO)
				{
					buttonChangeStateP5Inactive.Enabled = true;
					buttonChangeStateP5DI.Enabled = false;
					buttonChangeStateP5DO.Enabled = false;
					buttonChangeStateP5.Enabled = false;
					labelP5State.Text = "Digital output (DO)";
					SetStateTreeView(4, E_PORTSTATE_t.DO);
				}
				else
				{
					buttonChangeStateP5Inactive.Enabled = false;
					buttonChangeStateP5DI.Enabled = false;
					buttonChangeStateP5DO.Enabled = false;
					buttonChangeStateP5.Enabled = false;
					labelP5State.Text = "IO-Link (Wakeup)";
					SetStateTreeView(4, E_PORTSTATE_t.IO_Link_w);
				}
			}
			else if (port == 5)
			{
				if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE)
				{
					if (labelDSOP6.Text != "Yes")
					{
						buttonChangeStateP6Inactive.Enabled = true;
						buttonChangeStateP6DI.Enabled = true;
						buttonChangeStateP6DO.Enabled = true;
						buttonChangeStateP6.Enabled = true;
						labelP6State.Text = "Inactive";
						SetStateTreeView(5, E_PORTSTATE_t.Inactive);
						buttonSelectDeviceP6.Enabled = true;
					}
					else
					{
						buttonChangeStateP6Inactive.Enabled = true;
						buttonChangeStateP6DI.Enabled = false;
						buttonChangeStateP6DO.Enabled = false;
						buttonChangeStateP6.Enabled = false;
					}
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI)
				{
					buttonChangeStateP6Inactive.Enabled = true;
					buttonChangeStateP6DI.Enabled = false;
					buttonChangeStateP6DO.Enabled = false;
					buttonChangeStateP6.Enabled = true;
					labelP6State.Text = "Digital input (DI)";
					SetStateTreeView(5, E_PORTSTATE_t.DI);
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO)
				{
					buttonChangeStateP6Inactive.Enabled = true;
					buttonChangeStateP6DI.Enabled = false;
					buttonChangeStateP6DO.Enabled = false;
					buttonChangeStateP6.Enabled = false;
					labelP6State.Text = "Digital output (DO)";
					SetStateTreeView(5, E_PORTSTATE_t.DO);
				}
				else
				{
					buttonChangeStateP6Inactive.Enabled = false;
					buttonChangeStateP6DI.Enabled = false;
					buttonChangeStateP6DO.Enabled = false;
					buttonChangeStateP6.Enabled = false;
					labelP6State.Text = "IO-Link (Wakeup)";
					SetStateTreeView(5, E_PORTSTATE_t.IO_Link_w);
				}
			}
			else if (port == 6)
			{
				if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE)
				{
					if (labelDSOP7.Text != "Yes")
					{
						buttonChangeStateP7Inactive.Enabled = true;
						buttonChangeStateP7DI.Enabled = true;
						buttonChangeStateP7DO.Enabled = true;
						buttonChangeStateP7.Enabled = true;
						labelP7State.Text = "Inactive";
						SetStateTreeView(6, E_PORTSTATE_t.Inactive);
						buttonSelectDeviceP7.Enabled = true;
					}
					else
					{
						buttonChangeStateP7Inactive.Enabled = true;
						buttonChangeStateP7DI.Enabled = false;
						buttonChangeStateP7DO.Enabled = false;
						buttonChangeStateP7.Enabled = false;
					}
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI)
				{
					buttonChangeStateP7Inactive.Enabled = true;
					buttonChangeStateP7DI.Enabled = false;
					buttonChangeStateP7DO.Enabled = false;
					buttonChangeStateP7.Enabled = true;
					labelP7State.Text = "Digital input (DI)";
					SetStateTreeView(6, E_PORTSTATE_t.DI);
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO)
				{
					buttonChangeStateP7Inactive.Enabled = true;
					buttonChangeStateP7DI.Enabled = false;
					buttonChangeStateP7DO.Enabled = false;
					buttonChangeStateP7.Enabled = false;
					labelP7State.Text = "Digital output (DO)";
					SetStateTreeView(6, E_PORTSTATE_t.DO);
				}
				else
				{
					buttonChangeStateP7Inactive.Enabled = false;
					buttonChangeStateP7DI.Enabled = false;
					buttonChangeStateP7DO.Enabled = false;
					buttonChangeStateP7.Enabled = false;
					labelP7State.Text = "IO-Link (Wakeup)";
					SetStateTreeView(6, E_PORTSTATE_t.IO_Link_w);
				}
			}
			else if (port == 7)
			{
				if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE)
				{
					if (labelDSOP8.Text != "Yes")
					{
						buttonChangeStateP8Inactive.Enabled = true;
						buttonChangeStateP8DI.Enabled = true;
						buttonChangeStateP8DO.Enabled = true;
						buttonChangeStateP8.Enabled = true;
						labelP8State.Text = "Inactive";
						SetStateTreeView(7, E_PORTSTATE_t.Inactive);
						buttonSelectDeviceP8.Enabled = true;
					}
					else
					{
						buttonChangeStateP8Inactive.Enabled = true;
						buttonChangeStateP8DI.Enabled = false;
						buttonChangeStateP8DO.Enabled = false;
						buttonChangeStateP8.Enabled = false;
					}
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI)
				{
					buttonChangeStateP8Inactive.Enabled = true;
					buttonChangeStateP8DI.Enabled = false;
					buttonChangeStateP8DO.Enabled = false;
					buttonChangeStateP8.Enabled = true;
					labelP8State.Text = "Digital input (DI)";
					SetStateTreeView(7, E_PORTSTATE_t.DI);
				}
				else if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO)
				{
					buttonChangeStateP8Inactive.Enabled = true;
					buttonChangeStateP8DI.Enabled = false;
					buttonChangeStateP8DO.Enabled = false;
					buttonChangeStateP8.Enabled = false;
					labelP8State.Text = "Digital output (DO)";
					SetStateTreeView(7, E_PORTSTATE_t.DO);
				}
				else
				{
					buttonChangeStateP8Inactive.Enabled = false;
					buttonChangeStateP8DI.Enabled = false;
					buttonChangeStateP8DO.Enabled = false;
					buttonChangeStateP8.Enabled = false;
					labelP8State.Text = "IO-Link (Wakeup)";
					SetStateTreeView(7, E_PORTSTATE_t.IO_Link_w);
				}
			}

			// The mode is set last, after the PD lengths, the configuration and the UI update.
			ObdaNia.ObdaNia.SetOperatingMode(port, OperatingMode);

			// PD-out control is turned on only for DO and off for every other mode, including
			// INACTIVE and IO-Link wakeup.
			if (OperatingMode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO)
			{
				setPDOutControl(port, true);
			}
			else
			{
				setPDOutControl(port, false);
			}

		}

		/// <summary>
		/// Updates the state child of a port in the topology tree. That child is Nodes[1] of port
		/// node p, which sits under the first root's first child. The tree must already have that
		/// shape, or the indexers throw ArgumentOutOfRangeException.
		/// </summary>
		private void SetStateTreeView(int p, E_PORTSTATE_t portstate)
        {
			if (portstate == E_PORTSTATE_t.Inactive)
			{
				// Each state gets its own colour: dim grey for inactive, blue for DI, red for DO
				// and green for IO-Link. Each call creates a new regular 8.25 pt font for the
				// node.
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.DimGray;
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "Inactive";
			}
			else if (portstate == E_PORTSTATE_t.DI)
			{
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.DodgerBlue;
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "Digital input (DI)";
			}
			else if (portstate == E_PORTSTATE_t.DO)
			{
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.Red;
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "Digital output (DO)";
			}
			else if (portstate == E_PORTSTATE_t.IO_Link_w)
			{
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.Green;
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "IO-Link (Wakeup)";
			}
			else
			{
				// Reached for any state not listed above and shows plain "IO-Link".
				// changePortState only passes Inactive, DI, DO or IO_Link_w, so its calls never
				// reach this branch.
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.Green;
				treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "IO-Link";
			}
		}

		/// <summary>
		/// DO changes ask for confirmation. Cancel returns before anything is sent, and OK goes on
		/// to changePortState with port index 1 (P2).
		/// </summary>
		private void buttonChangeStateP2DO_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Please confirm that you wish to change the CQ state to DO.", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				return;

			changePortState(1, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO);
		}

		private void buttonChangeStateP3DO_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Please confirm that you wish to change the CQ state to DO.", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				return;

			changePortState(2, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO);
		}

		private void buttonChangeStateP4DO_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Please confirm that you wish to change the CQ state to DO.", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				return;

			changePortState(3, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO);
		}

		private void buttonChangeStateP5DO_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Please confirm that you wish to change the CQ state to DO.", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				return;

			changePortState(4, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO);
		}

		private void buttonChangeStateP6DO_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Please confirm that you wish to change the CQ state to DO.", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				return;

			changePortState(5, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO);
		}

		private void buttonChangeStateP7DO_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Please confirm that you wish to change the CQ state to DO.", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				return;

			changePortState(6, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO);
		}

		private void buttonChangeStateP8DO_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Please confirm that you wish to change the CQ state to DO.", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				return;

			changePortState(7, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO);
		}

		/// <summary>
		/// DI changes go ahead at once with no confirmation. Index 1 means P2, and the handlers
		/// below follow the same offset up to index 7 for P8.
		/// </summary>
		private void buttonChangeStateP2DI_Click(object sender, EventArgs e)
		{
			changePortState(1, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI);
		}

		private void buttonChangeStateP3DI_Click(object sender, EventArgs e)
		{
			changePortState(2, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI);
		}

		private void buttonChangeStateP4DI_Click(object sender, EventArgs e)
		{
			changePortState(3, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI);
		}

		private void buttonChangeStateP5DI_Click(object sender, EventArgs e)
		{
			changePortState(4, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI);
		}

		private void buttonChangeStateP6DI_Click(object sender, EventArgs e)
		{
			changePortState(5, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI);
		}

		private void buttonChangeStateP7DI_Click(object sender, EventArgs e)
		{
			changePortState(6, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI);
		}

		private void buttonChangeStateP8DI_Click(object sender, EventArgs e)
		{
			changePortState(7, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI);
		}

		/// <summary>
		/// The Inactive handlers have no confirmation either. Each passes its port's zero-based
		/// index with INACTIVE.
		/// </summary>
		private void buttonChangeStateP2Inactive_Click(object sender, EventArgs e)
		{
			changePortState(1, ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE);
		}

		private void buttonChangeStateP3Inactive_Click(object sender, EventArgs e)
		{
			changePortState(2, ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE);
		}

		private void buttonChangeStateP4Inactive_Click(object sender, EventArgs e)
		{
			changePortState(3, ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE);
		}

		private void buttonChangeStateP5Inactive_Click(object sender, EventArgs e)
		{
			changePortState(4, ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE);
		}

		private void buttonChangeStateP6Inactive_Click(object sender, EventArgs e)
		{
			changePortState(5, ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE);
		}

		private void buttonChangeStateP7Inactive_Click(object sender, EventArgs e)
		{
			changePortState(6, ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE);
		}

		private void buttonChangeStateP8Inactive_Click(object sender, EventArgs e)
		{
			changePortState(7, ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE);
		}

		/// <summary>
		/// Switches off port index 0 (P1) through switchOFFPort rather than changePortState, so no
		/// labels, buttons or tree nodes are updated here.
		/// </summary>
		private void buttonChangeStateP1OFF_Click(object sender, EventArgs e)
		{
			switchOFFPort(0);
		}

		/// <summary>
		/// After the driver call, the port's SIO flag is cleared, so a port that was in DI or DO is
		/// no longer marked as carrying SIO process data.
		/// </summary>
		private void switchOFFPort(ushort port)
		{
			ObdaNia.ObdaNia.SwitchOFFPort(port);
			_pdInSIOOn[port] = false;
		}


	}
}
