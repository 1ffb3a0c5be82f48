using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using IODD_PARSER_V2; // from IODD_PARSER_V2.DLL
using ObdaNia; // from ObdaNia.DLL
using Timer = System.Windows.Forms.Timer;

namespace IO_Link_Control_Tool
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Device Selection
        /// <summary>
        /// shows Device Selector Form to select a device
        /// </summary>
        private void selectDeviceP3()
        {
            // ShowDialog blocks until the selector is closed, so DeviceSelected below already
            // holds the user's final choice for port 3.
            deviceSelectorP3.ShowDialog();

            // Both branches end with the same call to calcPDSettings for this port, so any new
            // per-port state must be set or cleared before that call.
            if (deviceSelectorP3.DeviceSelected == true)
            {
                // Show selected device name
                labelDPDeviceP3.Text = deviceSelectorP3.Basic.device_variants[0].ProductName;

                // Show supported IO-Link rev
                labelDPIOLRevP3.Text = deviceSelectorP3.Basic.iolinkversion;

                // Show supported speed
                labelDPRevP3.Text = deviceSelectorP3.Basic.Bitrate;

                // Show supported SIO
                if (deviceSelectorP3.Basic.SIO == "true")
                    labelDPSIOP3.Text = "✓";
                else
                    labelDPSIOP3.Text = "✕";

                // Show minimum cycle time
                labelDPMinCTP3.Text = deviceSelectorP3.Basic.mincycletime + " µs";

                // Show support SPDU
                if (deviceSelectorP3.Properties.spdu)
                    labelDPSPDUP3.Text = "✓";
                else
                    labelDPSPDUP3.Text = "✕";

                // Show support Data Storage
                if (deviceSelectorP3.Properties.ds)
                    labelDPDSP3.Text = "✓";
                else
                    labelDPDSP3.Text = "✕";

                
                // Show device image
                try
                {
                    // The image file is looked up next to the device description, using the symbol
                    // name of the first variant. If the file is missing or cannot be decoded, the
                    // catch leaves the picture box as it was.
                    using (FileStream fs = new FileStream(deviceSelectorP3.DirectoryPath + "\\" + deviceSelectorP3.Basic.device_variants[0].deviceSymbol, FileMode.Open, FileAccess.Read))
                    {
                        // The stream is closed when the using block ends, right after the image is
                        // built from it.
                        using (Image img = Image.FromStream(fs))
                        {
                            pictureBoxDevicePort3.Image = new Bitmap(img);
                        }
                    }
                }
                catch
                {
                }

                // init process data
                initProcessDataP3();

                // set and fill parameter information
                fillParametersP3();

                // get PD length from dialogue and set
                ushort PDInLen = 0;
                // Both lengths start at 0 so that a device without process data, or without one
                // direction of it, reports a length of 0 to the master.
                ushort PDOutLen = 0;
                // Only the first process data entry is used for the port lengths, whatever
                // collection entry is later picked in the combo box. An empty list, or a missing
                // input description, throws, and the input length then stays 0.
                try
                {
                    // Bits are rounded up to whole bytes with (bits + 7) / 8. For example, 12 bits
                    // gives 19 / 8 = 2 bytes, 8 bits gives 1 byte and 0 bits gives 0 bytes. The
                    // cast to ushort keeps only the low 16 bits of the result.
                    PDInLen = (ushort)((deviceSelectorP3.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                }
                catch
                {
                    // just keep set PDInLen = 0;
                }

                // The output length is read in its own try, so a device with input data but no
                // output data still keeps its computed input length.
                try
                {
                    // The output length uses the same byte rounding as the input. For example, 1
                    // bit gives (1 + 7) / 8 = 1 byte.
                    PDOutLen = (ushort)((deviceSelectorP3.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                }
                catch
                {
                    // just keep set PDOutLen = 0;
                }
                // The port number passed to the interface is zero-based, so port 3 is index 2.
                // This call runs after the process data and parameters are filled, and it runs
                // even when both lengths fell back to 0.
                ObdaNia.ObdaNia.SetPDLength(2, PDInLen, PDOutLen);

                // show device name in topology tree
                try
                {
                    // This path assumes the topology tree has root, master, and then one node per
                    // port (index 2 is port 3), each with a single device child. If that shape is
                    // missing, the catch skips the label update and the rest of the selection
                    // still goes ahead.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[2].Nodes[0].Text = deviceSelectorP3.Basic.device_variants[0].ProductName;
                    // MidnightBlue marks a port that has a device. DimGray in the reset branch
                    // marks an empty port.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[2].Nodes[0].ForeColor = Color.MidnightBlue;
                }
                catch
                {
                    // just ignore
                }

                // switch V24 LT (if available) and set PD length
                if (deviceSelectorP3.Basic.DeviceID == "65538" || deviceSelectorP3.Basic.DeviceID == "65539") // use "U16 DeviceId" tag 
                {
                    // set any other V24 channel to normal mode
                    if (_LTSelected[2] == true)
                        deselectLTDevice(2);

                    // select V24 LT mode F3PCV or LT sensor mode
                    if (deviceSelectorP3.Basic.DeviceID == "65538")
                        selectLTDevice(2, true);
                    else
                        selectLTDevice(2, false);
                }
                else
                {
                    // LT is not supported deselect V24 LT
                    if (_LTSelected[2] == true)
                        deselectLTDevice(2);
                }

                // set device variables with default data
                deviceSelectorP3.FillVariableValueWithDefaultData();

                
            }
            else // if device selector is closed without selecting device
            {
                // Reset selected device name
                labelDPDeviceP3.Text = "-";

                // Reset supported IO-Link rev
                labelDPIOLRevP3.Text = "-";

                // Show supported speed
                labelDPRevP3.Text = "-";

                // Reset supported SIO
                labelDPSIOP3.Text = "-";

                // Reset minimum cycle time
                labelDPMinCTP3.Text = "-";

                // Reset supported SPDU
                labelDPSPDUP3.Text = "-";

                // Reset supported Data Storage
                labelDPDSP3.Text = "-";

                // Reset device image
                pictureBoxDevicePort3.Image = null;

                // delete process data copllection
                comboBoxPDCollectionP3.Items.Clear();
                dataGridViewPDInP3.Rows.Clear();

                // delete parameters
                treeViewParametersP3.Nodes.Clear();
                dataGridViewParametersP3.Rows.Clear();

                // set PD length to 0
                ObdaNia.ObdaNia.SetPDLength(2, 0, 0);

                // show device name in topology tree
                try
                {
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[2].Nodes[0].Text = "Device isn't selected";
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[2].Nodes[0].ForeColor = Color.DimGray;
                }
                catch
                {
                    // just ignore
                }

                // deselect V24 LT
                deselectLTDevice(2);

                // disable process data chart
                buttonPlotPDP3.Enabled = false;
            }

            // This runs after either branch, so the maximum process data size is recalculated on a
            // new selection and on a cancel alike. It only runs while the master is operating.
            if (ObdaNia.ObdaNia.IsOperating)
            {
                // set maximum PD size
                calcPDSettings(2, ObdaNia.ObdaNia.E_OPERATINGMODE_t.FIXEDMODE);
            }
        }

        /// <summary>
        /// shows Device Selector Form to select a device
        /// </summary>
        private void selectDeviceP4()
        {
            // ShowDialog blocks until the selector is closed. Port 4 uses zero-based index 3 in
            // every interface and tree call below.
            deviceSelectorP4.ShowDialog();

            // Both branches end with the calcPDSettings call for index 3.
            if (deviceSelectorP4.DeviceSelected == true)
            {
                // Show selected device name
                labelDPDeviceP4.Text = deviceSelectorP4.Basic.device_variants[0].ProductName;

                // Show supported IO-Link rev
                labelDPIOLRevP4.Text = deviceSelectorP4.Basic.iolinkversion;

                // Show supported speed
                labelDPRevP4.Text = deviceSelectorP4.Basic.Bitrate;

                // Show supported SIO
                if (deviceSelectorP4.Basic.SIO == "true")
                    labelDPSIOP4.Text = "✓";
                else
                    labelDPSIOP4.Text = "✕";

                // Show minimum cycle time
                labelDPMinCTP4.Text = deviceSelectorP4.Basic.mincycletime + " µs";

                // Show support SPDU
                if (deviceSelectorP4.Properties.spdu)
                    labelDPSPDUP4.Text = "✓";
                else
                    labelDPSPDUP4.Text = "✕";

                // Show support Data Storage
                if (deviceSelectorP4.Properties.ds)
                    labelDPDSP4.Text = "✓";
                else
                    labelDPDSP4.Text = "✕";

                
                // Show device image
                try
                {
                    // The image comes from the description's folder plus the first variant's
                    // symbol name. If the file cannot be opened, the previous image is kept.
                    using (FileStream fs = new FileStream(deviceSelectorP4.DirectoryPath + "\\" + deviceSelectorP4.Basic.device_variants[0].deviceSymbol, FileMode.Open, FileAccess.Read))
                    {
                        // The stream is closed as soon as the using block ends.
                        using (Image img = Image.FromStream(fs))
                        {
                            pictureBoxDevicePort4.Image = new Bitmap(img);
                        }
                    }
                }
                catch
                {
                }

                // init process data
                initProcessDataP4();

                // set and fill parameter information
                fillParametersP4();

                // get PD length from dialogue and set
                ushort PDInLen = 0;
                // A zero default means that a missing process data direction is sent to the master
                // as 0 bytes.
                ushort PDOutLen = 0;
                // Only processdata[0] sets the port lengths. An empty list or a missing input
                // description leaves the input length at 0.
                try
                {
                    // (bits + 7) / 8 rounds up to whole bytes. For example, 12 bits gives 2 bytes
                    // and 16 bits gives 2 bytes.
                    PDInLen = (ushort)((deviceSelectorP4.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                }
                catch
                {
                    // just keep set PDInLen = 0;
                }

                // This try is separate from the input one, so a failure here does not discard the
                // input length.
                try
                {
                    // The output length uses the same rounding. For example, 24 bits gives 31 / 8
                    // = 3 bytes.
                    PDOutLen = (ushort)((deviceSelectorP4.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                }
                catch
                {
                    // just keep set PDOutLen = 0;
                }
                // Index 3 is port 4. The lengths are sent even when both are 0.
                ObdaNia.ObdaNia.SetPDLength(3, PDInLen, PDOutLen);

                // show device name in topology tree
                try
                {
                    // This assumes tree node [0][0][3] is port 4 and holds exactly one device
                    // child. If that shape is missing, the label update is skipped.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[3].Nodes[0].Text = deviceSelectorP4.Basic.device_variants[0].ProductName;
                    // MidnightBlue marks a selected device, and DimGray marks an empty port.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[3].Nodes[0].ForeColor = Color.MidnightBlue;
                }
                catch
                {
                    // just ignore
                }

                // switch V24 LT (if available) and set PD length
                if (deviceSelectorP4.Basic.DeviceID == "65538" || deviceSelectorP4.Basic.DeviceID == "65539") // use "U16 DeviceId" tag 
                {
                    // set any other V24 channel to normal mode
                    if (_LTSelected[3] == true)
                        deselectLTDevice(3);

                    // select V24 LT mode F3PCV or LT sensor mode
                    if (deviceSelectorP4.Basic.DeviceID == "65538")
                        selectLTDevice(3, true);
                    else
                        selectLTDevice(3, false);
                }
                else
                {
                    // LT is not supported deselect V24 LT
                    if (_LTSelected[3] == true)
                        deselectLTDevice(3);
                }

                // Set FillVariableValueWithDefaultData
                deviceSelectorP4.FillVariableValueWithDefaultData();

                
            }
            else // if device selector is closed without selecting device
            {
                // Reset selected device name
                labelDPDeviceP4.Text = "-";

                // Reset supported IO-Link rev
                labelDPIOLRevP4.Text = "-";

                // Show supported speed
                labelDPRevP4.Text = "-";

                // Reset supported SIO
                labelDPSIOP4.Text = "-";

                // Reset minimum cycle time
                labelDPMinCTP4.Text = "-";

                // Reset supported SPDU
                labelDPSPDUP4.Text = "-";

                // Reset supported Data Storage
                labelDPDSP4.Text = "-";

                // Reset device image
                pictureBoxDevicePort4.Image = null;

                // delete process data copllection
                comboBoxPDCollectionP4.Items.Clear();
                dataGridViewPDInP4.Rows.Clear();

                // delete parameters
                treeViewParametersP4.Nodes.Clear();
                dataGridViewParametersP4.Rows.Clear();

                // set PD length to 0
                ObdaNia.ObdaNia.SetPDLength(3, 0, 0);

                // show device name in topology tree
                try
                {
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[3].Nodes[0].Text = "Device isn't selected";
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[3].Nodes[0].ForeColor = Color.DimGray;
                }
                catch
                {
                    // just ignore
                }

                // deselect V24 LT
                deselectLTDevice(3);

                // disable process data chart
                buttonPlotPDP4.Enabled = false;
            }

            // The maximum process data size is recalculated after both selection and cancel, but
            // only while the master is operating.
            if (ObdaNia.ObdaNia.IsOperating)
            {
                // set maximum PD size
                calcPDSettings(3, ObdaNia.ObdaNia.E_OPERATINGMODE_t.FIXEDMODE);
            }
        }

        /// <summary>
        /// shows Device Selector Form to select a device
        /// </summary>
        private void selectDeviceP5()
        {
            // Port 5 maps to zero-based index 4 in the interface calls, the tree, and _LTSelected.
            deviceSelectorP5.ShowDialog();

            // Both branches end with the calcPDSettings call for index 4.
            if (deviceSelectorP5.DeviceSelected == true)
            {
                // Show selected device name
                labelDPDeviceP5.Text = deviceSelectorP5.Basic.device_variants[0].ProductName;

                // Show supported IO-Link rev
                labelDPIOLRevP5.Text = deviceSelectorP5.Basic.iolinkversion;

                // Show supported speed
                labelDPRevP5.Text = deviceSelectorP5.Basic.Bitrate;

                // Show supported SIO
                if (deviceSelectorP5.Basic.SIO == "true")
                    labelDPSIOP5.Text = "✓";
                else
                    labelDPSIOP5.Text = "✕";

                // Show minimum cycle time
                labelDPMinCTP5.Text = deviceSelectorP5.Basic.mincycletime + " µs";

                // Show support SPDU
                if (deviceSelectorP5.Properties.spdu)
                    labelDPSPDUP5.Text = "✓";
                else
                    labelDPSPDUP5.Text = "✕";

                // Show support Data Storage
                if (deviceSelectorP5.Properties.ds)
                    labelDPDSP5.Text = "✓";
                else
                    labelDPDSP5.Text = "✕";

                
                // Show device image
                try
                {
                    // If the image file is missing or unreadable, the earlier picture stays shown.
                    using (FileStream fs = new FileStream(deviceSelectorP5.DirectoryPath + "\\" + deviceSelectorP5.Basic.device_variants[0].deviceSymbol, FileMode.Open, FileAccess.Read))
                    {
                        // The file handle is released when the using block ends.
                        using (Image img = Image.FromStream(fs))
                        {
                            pictureBoxDevicePort5.Image = new Bitmap(img);
                        }
                    }
                }
                catch
                {
                }

                // init process data
                initProcessDataP5();

                // set and fill parameter information
                fillParametersP5();

                // get PD length from dialogue and set
                ushort PDInLen = 0;
                // A zero default stands for a direction that has no process data.
                ushort PDOutLen = 0;
                // Only the first process data entry counts here. An empty list throws, and the
                // input length then stays 0.
                try
                {
                    // Bits are rounded up to bytes. For example, 2 bits gives 9 / 8 = 1 byte.
                    PDInLen = (ushort)((deviceSelectorP5.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                }
                catch
                {
                    // just keep set PDInLen = 0;
                }

                // This try is separate, so an output failure keeps the input length.
                try
                {
                    // The output uses the same rounding. For example, 32 bits gives 4 bytes.
                    PDOutLen = (ushort)((deviceSelectorP5.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                }
                catch
                {
                    // just keep set PDOutLen = 0;
                }
                // Index 4 is port 5.
                ObdaNia.ObdaNia.SetPDLength(4, PDInLen, PDOutLen);

                // show device name in topology tree
                try
                {
                    // Tree node [0][0][4] is port 5. Any index error is swallowed, and the
                    // selection still continues.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[4].Nodes[0].Text = deviceSelectorP5.Basic.device_variants[0].ProductName;
                    // MidnightBlue marks a port with a selected device.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[4].Nodes[0].ForeColor = Color.MidnightBlue;
                }
                catch
                {
                    // just ignore
                }

                // switch V24 LT (if available) and set PD length
                if (deviceSelectorP5.Basic.DeviceID == "65538" || deviceSelectorP5.Basic.DeviceID == "65539") // use "U16 DeviceId" tag 
                {
                    // set any other V24 channel to normal mode
                    if (_LTSelected[4] == true)
                        deselectLTDevice(4);

                    // select V24 LT mode F3PCV or LT sensor mode
                    if (deviceSelectorP5.Basic.DeviceID == "65538")
                        selectLTDevice(4, true);
                    else
                        selectLTDevice(4, false);
                }
                else
                {
                    // LT is not supported deselect V24 LT
                    if (_LTSelected[4] == true)
                        deselectLTDevice(4);
                }

                // set device variables with default data
                deviceSelectorP5.FillVariableValueWithDefaultData();

                
            }
            else // if device selector is closed without selecting device
            {
                // Reset selected device name
                labelDPDeviceP5.Text = "-";

                // Reset supported IO-Link rev
                labelDPIOLRevP5.Text = "-";

                // Show supported speed
                labelDPRevP5.Text = "-";

                // Reset supported SIO
                labelDPSIOP5.Text = "-";

                // Reset minimum cycle time
                labelDPMinCTP5.Text = "-";

                // Reset supported SPDU
                labelDPSPDUP5.Text = "-";

                // Reset supported Data Storage
                labelDPDSP5.Text = "-";

                // Reset device image
                pictureBoxDevicePort5.Image = null;

                // delete process data copllection
                comboBoxPDCollectionP5.Items.Clear();
                dataGridViewPDInP5.Rows.Clear();

                // delete parameters
                treeViewParametersP5.Nodes.Clear();
                dataGridViewParametersP5.Rows.Clear();

                // set PD length to 0
                ObdaNia.ObdaNia.SetPDLength(4, 0, 0);

                // show device name in topology tree
                try
                {
                    // DimGray together with this text marks port 5 as empty. A missing node is
                    // ignored.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[4].Nodes[0].Text = "Device isn't selected";
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[4].Nodes[0].ForeColor = Color.DimGray;
                }
                catch
                {
                    // just ignore
                }

                // deselect V24 LT
                deselectLTDevice(4);

                // disable process data chart
                buttonPlotPDP5.Enabled = false;
            }

            // This recalculation runs after selection or cancel, and only while the master is
            // operating.
            if (ObdaNia.ObdaNia.IsOperating)
            {
                // set maximum PD size
                calcPDSettings(4, ObdaNia.ObdaNia.E_OPERATINGMODE_t.FIXEDMODE);
            }
        }

        /// <summary>
        /// shows Device Selector Form to select a device
        /// </summary>
        private void selectDeviceP6()
        {
            // Port 6 maps to zero-based index 5 throughout.
            deviceSelectorP6.ShowDialog();

            // Both branches end with the calcPDSettings call for index 5.
            if (deviceSelectorP6.DeviceSelected == true)
            {
                // Show selected device name
                labelDPDeviceP6.Text = deviceSelectorP6.Basic.device_variants[0].ProductName;

                // Show supported IO-Link rev
                labelDPIOLRevP6.Text = deviceSelectorP6.Basic.iolinkversion;

                // Show supported speed
                labelDPRevP6.Text = deviceSelectorP6.Basic.Bitrate;

                // Show supported SIO
                if (deviceSelectorP6.Basic.SIO == "true")
                    labelDPSIOP6.Text = "✓";
                else
                    labelDPSIOP6.Text = "✕";

                // Show minimum cycle time
                labelDPMinCTP6.Text = deviceSelectorP6.Basic.mincycletime + " µs";

                // Show support SPDU
                if (deviceSelectorP6.Properties.spdu)
                    labelDPSPDUP6.Text = "✓";
                else
                    labelDPSPDUP6.Text = "✕";

                // Show support Data Storage
                if (deviceSelectorP6.Properties.ds)
                    labelDPDSP6.Text = "✓";
                else
                    labelDPDSP6.Text = "✕";

                
                // Show device image
                try
                {
                    // An image that is missing or unreadable leaves the previous picture in place.
                    using (FileStream fs = new FileStream(deviceSelectorP6.DirectoryPath + "\\" + deviceSelectorP6.Basic.device_variants[0].deviceSymbol, FileMode.Open, FileAccess.Read))
                    {
                        // The file is closed right after the image is built.
                        using (Image img = Image.FromStream(fs))
                        {
                            pictureBoxDevicePort6.Image = new Bitmap(img);
                        }
                    }
                }
                catch
                {
                }

                // init process data
                initProcessDataP6();

                // set and fill parameter information
                fillParametersP6();

                // get PD length from dialogue and set
                ushort PDInLen = 0;
                // A length of 0 is used for any direction the description does not define.
                ushort PDOutLen = 0;
                // Only processdata[0] is read. An empty list leaves the input length at 0.
                try
                {
                    // Bits are rounded up to bytes. For example, 7 bits gives 14 / 8 = 1 byte.
                    PDInLen = (ushort)((deviceSelectorP6.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                }
                catch
                {
                    // just keep set PDInLen = 0;
                }

                // This try is separate, so an output failure does not reset the input length.
                try
                {
                    // The output uses the same rounding. For example, 9 bits gives 2 bytes.
                    PDOutLen = (ushort)((deviceSelectorP6.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                }
                catch
                {
                    // just keep set PDOutLen = 0;
                }
                // Index 5 is port 6.
                ObdaNia.ObdaNia.SetPDLength(5, PDInLen, PDOutLen);

                // show device name in topology tree
                try
                {
                    // Tree node [0][0][5] is port 6. If that shape is missing, the update is
                    // skipped.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[5].Nodes[0].Text = deviceSelectorP6.Basic.device_variants[0].ProductName;
                    // MidnightBlue marks a port with a selected device.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[5].Nodes[0].ForeColor = Color.MidnightBlue;
                }
                catch
                {
                    // just ignore
                }

                // switch V24 LT (if available) and set PD length
                if (deviceSelectorP6.Basic.DeviceID == "65538" || deviceSelectorP6.Basic.DeviceID == "65539") // use "U16 DeviceId" tag 
                {
                    // set any other V24 channel to normal mode
                    if (_LTSelected[5] == true)
                        deselectLTDevice(5);

                    // select V24 LT mode F3PCV or LT sensor mode
                    if (deviceSelectorP6.Basic.DeviceID == "65538")
                        selectLTDevice(5, true);
                    else
                        selectLTDevice(5, false);
                }
                else
                {
                    // LT is not supported deselect V24 LT
                    if (_LTSelected[5] == true)
                        deselectLTDevice(5);
                }

                // set device variables with default data
                deviceSelectorP6.FillVariableValueWithDefaultData();

                
            }
            else // if device selector is closed without selecting device
            {
                // Reset selected device name
                labelDPDeviceP6.Text = "-";

                // Reset supported IO-Link rev
                labelDPIOLRevP6.Text = "-";

                // Show supported speed
                labelDPRevP6.Text = "-";

                // Reset supported SIO
                labelDPSIOP6.Text = "-";

                // Reset minimum cycle time
                labelDPMinCTP6.Text = "-";

                // Reset supported SPDU
                labelDPSPDUP6.Text = "-";

                // Reset supported Data Storage
                labelDPDSP6.Text = "-";

                // Reset device image
                pictureBoxDevicePort6.Image = null;

                // delete process data copllection
                comboBoxPDCollectionP6.Items.Clear();
                dataGridViewPDInP6.Rows.Clear();

                // delete parameters
                treeViewParametersP6.Nodes.Clear();
                dataGridViewParametersP6.Rows.Clear();

                // set PD length to 0
                ObdaNia.ObdaNia.SetPDLength(5, 0, 0);

                // show device name in topology tree
                try
                {
                    // The reset text and gray color mark port 6 as empty. A missing node is
                    // ignored.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[5].Nodes[0].Text = "Device isn't selected";
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[5].Nodes[0].ForeColor = Color.DimGray;
                }
                catch
                {
                    // just ignore
                }

                // deselect V24 LT
                deselectLTDevice(5);

                // disable process data chart
                buttonPlotPDP6.Enabled = false;
            }

            // The maximum process data size is recalculated after both paths, and only while the
            // master is operating.
            if (ObdaNia.ObdaNia.IsOperating)
            {
                // set maximum PD size
                calcPDSettings(5, ObdaNia.ObdaNia.E_OPERATINGMODE_t.FIXEDMODE);
            }
        }

        /// <summary>
        /// shows Device Selector Form to select a device
        /// </summary>
        private void selectDeviceP7()
        {
            // Port 7 maps to zero-based index 6 throughout.
            deviceSelectorP7.ShowDialog();

            // Both branches end with the calcPDSettings call for index 6.
            if (deviceSelectorP7.DeviceSelected == true)
            {
                // Show selected device name
                labelDPDeviceP7.Text = deviceSelectorP7.Basic.device_variants[0].ProductName;

                // Show supported IO-Link rev
                labelDPIOLRevP7.Text = deviceSelectorP7.Basic.iolinkversion;

                // Show supported speed
                labelDPRevP7.Text = deviceSelectorP7.Basic.Bitrate;

                // Show supported SIO
                if (deviceSelectorP7.Basic.SIO == "true")
                    labelDPSIOP7.Text = "✓";
                else
                    labelDPSIOP7.Text = "✕";

                // Show minimum cycle time
                labelDPMinCTP7.Text = deviceSelectorP7.Basic.mincycletime + " µs";

                // Show support SPDU
                if (deviceSelectorP7.Properties.spdu)
                    labelDPSPDUP7.Text = "✓";
                else
                    labelDPSPDUP7.Text = "✕";

                // Show support Data Storage
                if (deviceSelectorP7.Properties.ds)
                    labelDPDSP7.Text = "✓";
                else
                    labelDPDSP7.Text = "✕";

                
                // Show device image
                try
                {
                    // An image that is missing or unreadable leaves the earlier picture shown.
                    using (FileStream fs = new FileStream(deviceSelectorP7.DirectoryPath + "\\" + deviceSelectorP7.Basic.device_variants[0].deviceSymbol, FileMode.Open, FileAccess.Read))
                    {
                        // The stream is disposed when the using block ends.
                        using (Image img = Image.FromStream(fs))
                        {
                            pictureBoxDevicePort7.Image = new Bitmap(img);
                        }
                    }
                }
                catch
                {
                }

                // init process data
                initProcessDataP7();

                // set and fill parameter information
                fillParametersP7();

                // get PD length from dialogue and set
                ushort PDInLen = 0;
                // A zero default covers a direction the description does not define.
                ushort PDOutLen = 0;
                // Only the first process data entry is read. An empty list keeps the input length
                // at 0.
                try
                {
                    // Bits are rounded up to bytes. For example, 17 bits gives 24 / 8 = 3 bytes.
                    PDInLen = (ushort)((deviceSelectorP7.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                }
                catch
                {
                    // just keep set PDInLen = 0;
                }

                // This try is separate, so the input length survives an output failure.
                try
                {
                    // The output uses the same rounding. For example, 0 bits gives 0 bytes.
                    PDOutLen = (ushort)((deviceSelectorP7.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                }
                catch
                {
                    // just keep set PDOutLen = 0;
                }
                // Index 6 is port 7.
                ObdaNia.ObdaNia.SetPDLength(6, PDInLen, PDOutLen);

                // show device name in topology tree
                try
                {
                    // Tree node [0][0][6] is port 7. Index errors are ignored.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[6].Nodes[0].Text = deviceSelectorP7.Basic.device_variants[0].ProductName;
                    // MidnightBlue marks a port with a selected device.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[6].Nodes[0].ForeColor = Color.MidnightBlue;
                }
                catch
                {
                    // just ignore
                }

                // switch V24 LT (if available) and set PD length
                if (deviceSelectorP7.Basic.DeviceID == "65538" || deviceSelectorP7.Basic.DeviceID == "65539") // use "U16 DeviceId" tag 
                {
                    // set any other V24 channel to normal mode
                    if (_LTSelected[6] == true)
                        deselectLTDevice(6);

                    // select V24 LT mode F3PCV or LT sensor mode
                    if (deviceSelectorP7.Basic.DeviceID == "65538")
                        selectLTDevice(6, true);
                    else
                        selectLTDevice(6, false);
                }
                else
                {
                    // LT is not supported deselect V24 LT
                    if (_LTSelected[6] == true)
                        deselectLTDevice(6);
                }

                // set device variables with default data
                deviceSelectorP7.FillVariableValueWithDefaultData();

                
            }
            else // if device selector is closed without selecting device
            {
                // Reset selected device name
                labelDPDeviceP7.Text = "-";

                // Reset supported IO-Link rev
                labelDPIOLRevP7.Text = "-";

                // Show supported speed
                labelDPRevP7.Text = "-";

                // Reset supported SIO
                labelDPSIOP7.Text = "-";

                // Reset minimum cycle time
                labelDPMinCTP7.Text = "-";

                // Reset supported SPDU
                labelDPSPDUP7.Text = "-";

                // Reset supported Data Storage
                labelDPDSP7.Text = "-";

                // Reset device image
                pictureBoxDevicePort7.Image = null;

                // Reset device image
                pictureBoxDevicePort7.Image = null;

                // delete process data copllection
                comboBoxPDCollectionP7.Items.Clear();
                dataGridViewPDInP7.Rows.Clear();

                // delete parameters
                treeViewParametersP7.Nodes.Clear();
                dataGridViewParametersP7.Rows.Clear();

                // set PD length to 0
                ObdaNia.ObdaNia.SetPDLength(6, 0, 0);

                // show device name in topology tree
                try
                {
                    // The gray reset text marks port 7 as empty. A missing node is ignored.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[6].Nodes[0].Text = "Device isn't selected";
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[6].Nodes[0].ForeColor = Color.DimGray;
                }
                catch
                {
                    // just ignore
                }

                // deselect V24 LT
                deselectLTDevice(6);

                // disable process data chart
                buttonPlotPDP7.Enabled = false;
            }

            // This recalculation runs after both paths, and only while the master is operating.
            if (ObdaNia.ObdaNia.IsOperating)
            {
                // set maximum PD size
                calcPDSettings(6, ObdaNia.ObdaNia.E_OPERATINGMODE_t.FIXEDMODE);
            }
        }

        /// <summary>
        /// shows Device Selector Form to select a device
        /// </summary>
        private void selectDeviceP8()
        {
            // Port 8 maps to zero-based index 7, the last port handled here.
            deviceSelectorP8.ShowDialog();

            // Both branches end with the calcPDSettings call for index 7.
            if (deviceSelectorP8.DeviceSelected == true)
            {
                // Show selected device name
                labelDPDeviceP8.Text = deviceSelectorP8.Basic.device_variants[0].ProductName;

                // Show supported IO-Link rev
                labelDPIOLRevP8.Text = deviceSelectorP8.Basic.iolinkversion;

                // Show supported speed
                labelDPRevP8.Text = deviceSelectorP8.Basic.Bitrate;

                // Show supported SIO
                if (deviceSelectorP8.Basic.SIO == "true")
                    labelDPSIOP8.Text = "✓";
                else
                    labelDPSIOP8.Text = "✕";

                // Show minimum cycle time
                labelDPMinCTP8.Text = deviceSelectorP8.Basic.mincycletime + " µs";

                // Show support SPDU
                if (deviceSelectorP8.Properties.spdu)
                    labelDPSPDUP8.Text = "✓";
                else
                    labelDPSPDUP8.Text = "✕";

                // Show support Data Storage
                if (deviceSelectorP8.Properties.ds)
                    labelDPDSP8.Text = "✓";
                else
                    labelDPDSP8.Text = "✕";

                
                // Show device image
                try
                {
                    // An image that is missing or unreadable leaves the previous picture in place.
                    using (FileStream fs = new FileStream(deviceSelectorP8.DirectoryPath + "\\" + deviceSelectorP8.Basic.device_variants[0].deviceSymbol, FileMode.Open, FileAccess.Read))
                    {
                        // The file is closed after the image is built.
                        using (Image img = Image.FromStream(fs))
                        {
                            pictureBoxDevicePort8.Image = new Bitmap(img);
                        }
                    }
                }
                catch
                {
                }

                // init process data
                initProcessDataP8();

                // set and fill parameter information
                fillParametersP8();

                // get PD length from dialogue and set
                ushort PDInLen = 0;
                // A zero default covers a direction the description does not define.
                ushort PDOutLen = 0;
                // Only processdata[0] counts. An empty list keeps the input length at 0.
                try
                {
                    // Bits are rounded up to bytes. For example, 64 bits gives 8 bytes.
                    PDInLen = (ushort)((deviceSelectorP8.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                }
                catch
                {
                    // just keep set PDInLen = 0;
                }

                // This try is separate, so an output failure keeps the input length.
                try
                {
                    // The output uses the same rounding. For example, 3 bits gives 1 byte.
                    PDOutLen = (ushort)((deviceSelectorP8.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                }
                catch
                {
                    // just keep set PDOutLen = 0;
                }
                // Index 7 is port 8.
                ObdaNia.ObdaNia.SetPDLength(7, PDInLen, PDOutLen);

                // show device name in topology tree
                try
                {
                    // Tree node [0][0][7] is port 8. Index errors are ignored.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[7].Nodes[0].Text = deviceSelectorP8.Basic.device_variants[0].ProductName;
                    // MidnightBlue marks a port with a selected device.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[7].Nodes[0].ForeColor = Color.MidnightBlue;
                }
                catch
                {
                    // just ignore
                }

                // switch V24 LT (if available) and set PD length
                if (deviceSelectorP8.Basic.DeviceID == "65538" || deviceSelectorP8.Basic.DeviceID == "65539") // use "U16 DeviceId" tag 
                {
                    // set any other V24 channel to normal mode
                    if (_LTSelected[7] == true)
                        deselectLTDevice(7);

                    // select V24 LT mode F3PCV or LT sensor mode
                    if (deviceSelectorP8.Basic.DeviceID == "65538")
                        selectLTDevice(7, true);
                    else
                        selectLTDevice(7, false);
                }
                else
                {
                    // LT is not supported deselect V24 LT
                    if (_LTSelected[7] == true)
                        deselectLTDevice(7);
                }

                // set device variables with default data
                deviceSelectorP8.FillVariableValueWithDefaultData();

                
            }
            else // if device selector is closed without selecting device
            {
                // Reset selected device name
                labelDPDeviceP8.Text = "-";

                // Reset supported IO-Link rev
                labelDPIOLRevP8.Text = "-";

                // Show supported speed
                labelDPRevP8.Text = "-";

                // Reset supported SIO
                labelDPSIOP8.Text = "-";

                // Reset minimum cycle time
                labelDPMinCTP8.Text = "-";

                // Reset supported SPDU
                labelDPSPDUP8.Text = "-";

                // Reset supported Data Storage
                labelDPDSP8.Text = "-";

                // Reset device image
                pictureBoxDevicePort8.Image = null;

                // delete process data copllection
                comboBoxPDCollectionP8.Items.Clear();
                dataGridViewPDInP8.Rows.Clear();

                // delete parameters
                treeViewParametersP8.Nodes.Clear();
                dataGridViewParametersP8.Rows.Clear();

                // set PD length to 0
                ObdaNia.ObdaNia.SetPDLength(7, 0, 0);

                // show device name in topology tree
                try
                {
                    // The gray reset text marks port 8 as empty. A missing node is ignored.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[7].Nodes[0].Text = "Device isn't selected";
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[7].Nodes[0].ForeColor = Color.DimGray;
                }
                catch
                {
                    // just ignore
                }

                // deselect V24 LT
                deselectLTDevice(7);

                // disable process data chart
                buttonPlotPDP8.Enabled = false;
            }

            // This recalculation runs after both paths, and only while the master is operating.
            if (ObdaNia.ObdaNia.IsOperating)
            {
                // set maximum PD size
                calcPDSettings(7, ObdaNia.ObdaNia.E_OPERATINGMODE_t.FIXEDMODE);
            }
        }
        #endregion

        #region PD Collection
        /// <summary>
        /// initializes the process data based on the selected device
        /// </summary>
        private void initProcessDataP1()
        {
            // clear combobox
            comboBoxPDCollectionP1.Items.Clear();
            // set values
            for (int i = 0; i < deviceSelectorP1.Process_Data_Collection.processdata.Count; i++)
            {
                // Items are added in list order, so combo box index i matches processdata[i].
                comboBoxPDCollectionP1.Items.Add(deviceSelectorP1.Process_Data_Collection.processdata[i].id);
            }
            // A device that defines no process data leaves the list empty and nothing to select.
            if (comboBoxPDCollectionP1.Items.Count == 0)
            {
                dataGridViewPDInP1.Rows.Clear();
                return;
            }
            comboBoxPDCollectionP1.SelectedIndex = 0;
            // The combo box is enabled only after it has been filled, so the user never picks from
            // a stale list.
            comboBoxPDCollectionP1.Enabled = true;

            // This is called directly, so the grid fills for entry 0 even when the selected index
            // did not change.
            selectPDCollectionP1();
        }

        /// <summary>
        /// initializes the process data based on the selected device
        /// </summary>
        private void initProcessDataP2()
        {
            // clear combobox
            comboBoxPDCollectionP2.Items.Clear();
            // set values
            for (int i = 0; i < deviceSelectorP2.Process_Data_Collection.processdata.Count; i++)
            {
                // Combo box index i matches processdata[i] for port 2.
                comboBoxPDCollectionP2.Items.Add(deviceSelectorP2.Process_Data_Collection.processdata[i].id);
            }
            // A device that defines no process data leaves the list empty and nothing to select.
            if (comboBoxPDCollectionP2.Items.Count == 0)
            {
                dataGridViewPDInP2.Rows.Clear();
                return;
            }
            comboBoxPDCollectionP2.SelectedIndex = 0;
            comboBoxPDCollectionP2.Enabled = true;

            // This is an explicit call, so entry 0 is shown no matter what the previous selection
            // was.
            selectPDCollectionP2();
        }

        /// <summary>
        /// initializes the process data based on the selected device
        /// </summary>
        private void initProcessDataP3()
        {
            // clear combobox
            comboBoxPDCollectionP3.Items.Clear();
            // set values
            for (int i = 0; i < deviceSelectorP3.Process_Data_Collection.processdata.Count; i++)
            {
                // Combo box index i matches processdata[i] for port 3.
                comboBoxPDCollectionP3.Items.Add(deviceSelectorP3.Process_Data_Collection.processdata[i].id);
            }
            // A device that defines no process data leaves the list empty and nothing to select.
            if (comboBoxPDCollectionP3.Items.Count == 0)
            {
                dataGridViewPDInP3.Rows.Clear();
                return;
            }
            comboBoxPDCollectionP3.SelectedIndex = 0;
            comboBoxPDCollectionP3.Enabled = true;

            // This shows entry 0 directly, even when index 0 was already selected.
            selectPDCollectionP3();
        }

        /// <summary>
        /// initializes the process data based on the selected device
        /// </summary>
        private void initProcessDataP4()
        {
            // clear combobox
            comboBoxPDCollectionP4.Items.Clear();
            // set values
            for (int i = 0; i < deviceSelectorP4.Process_Data_Collection.processdata.Count; i++)
            {
                // Combo box index i matches processdata[i] for port 4.
                comboBoxPDCollectionP4.Items.Add(deviceSelectorP4.Process_Data_Collection.processdata[i].id);
            }
            // A device that defines no process data leaves the list empty and nothing to select.
            if (comboBoxPDCollectionP4.Items.Count == 0)
            {
                dataGridViewPDInP4.Rows.Clear();
                return;
            }
            comboBoxPDCollectionP4.SelectedIndex = 0;
            comboBoxPDCollectionP4.Enabled = true;

            // This is an explicit call, so the grid is refreshed for entry 0.
            selectPDCollectionP4();
        }

        /// <summary>
        /// initializes the process data based on the selected device
        /// </summary>
        private void initProcessDataP5()
        {
            // clear combobox
            comboBoxPDCollectionP5.Items.Clear();
            // set values
            for (int i = 0; i < deviceSelectorP5.Process_Data_Collection.processdata.Count; i++)
            {
                // Combo box index i matches processdata[i] for port 5.
                comboBoxPDCollectionP5.Items.Add(deviceSelectorP5.Process_Data_Collection.processdata[i].id);
            }
            // A device that defines no process data leaves the list empty and nothing to select.
            if (comboBoxPDCollectionP5.Items.Count == 0)
            {
                dataGridViewPDInP5.Rows.Clear();
                return;
            }
            comboBoxPDCollectionP5.SelectedIndex = 0;
            comboBoxPDCollectionP5.Enabled = true;

            // This refreshes entry 0 regardless of the previous selection.
            selectPDCollectionP5();
        }

        /// <summary>
        /// initializes the process data based on the selected device
        /// </summary>
        private void initProcessDataP6()
        {
            // clear combobox
            comboBoxPDCollectionP6.Items.Clear();
            // set values
            for (int i = 0; i < deviceSelectorP6.Process_Data_Collection.processdata.Count; i++)
            {
                // Combo box index i matches processdata[i] for port 6.
                comboBoxPDCollectionP6.Items.Add(deviceSelectorP6.Process_Data_Collection.processdata[i].id);
            }
            // A device that defines no process data leaves the list empty and nothing to select.
            if (comboBoxPDCollectionP6.Items.Count == 0)
            {
                dataGridViewPDInP6.Rows.Clear();
                return;
            }
            comboBoxPDCollectionP6.SelectedIndex = 0;
            comboBoxPDCollectionP6.Enabled = true;

            // This is an explicit call, so entry 0 is always shown after a device selection.
            selectPDCollectionP6();
        }

        /// <summary>
        /// initializes the process data based on the selected device
        /// </summary>
        private void initProcessDataP7()
        {
            // clear combobox
            comboBoxPDCollectionP7.Items.Clear();
            // set values
            for (int i = 0; i < deviceSelectorP7.Process_Data_Collection.processdata.Count; i++)
            {
                // Combo box index i matches processdata[i] for port 7.
                comboBoxPDCollectionP7.Items.Add(deviceSelectorP7.Process_Data_Collection.processdata[i].id);
            }
            // A device that defines no process data leaves the list empty and nothing to select.
            if (comboBoxPDCollectionP7.Items.Count == 0)
            {
                dataGridViewPDInP7.Rows.Clear();
                return;
            }
            comboBoxPDCollectionP7.SelectedIndex = 0;
            comboBoxPDCollectionP7.Enabled = true;

            // This refreshes the grid for entry 0.
            selectPDCollectionP7();
        }

        /// <summary>
        /// initializes the process data based on the selected device
        /// </summary>
        private void initProcessDataP8()
        {
            // clear combobox
            comboBoxPDCollectionP8.Items.Clear();
            // set values
            for (int i = 0; i < deviceSelectorP8.Process_Data_Collection.processdata.Count; i++)
            {
                // Combo box index i matches processdata[i] for port 8.
                comboBoxPDCollectionP8.Items.Add(deviceSelectorP8.Process_Data_Collection.processdata[i].id);
            }
            // A device that defines no process data leaves the list empty and nothing to select.
            if (comboBoxPDCollectionP8.Items.Count == 0)
            {
                dataGridViewPDInP8.Rows.Clear();
                return;
            }
            comboBoxPDCollectionP8.SelectedIndex = 0;
            comboBoxPDCollectionP8.Enabled = true;

            // This is an explicit call, so entry 0 is shown even when the selected index did not
            // change.
            selectPDCollectionP8();
        }
        #endregion
    }
}
