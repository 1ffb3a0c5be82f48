/*
 * Handles the connection side of the main form: it lists the communication interfaces, connects to
 * an IO-Link master through the ObdaNia.ObdaNia calls, and updates the form's state once
 * connected. It also builds the topology tree of master, ports and selected devices, and decodes
 * process-data bytes into display strings. The comm-port list always ends with two fixed entries,
 * "TCP/IP" and then "Aardvark". Both the selection handler and connectToMaster find these entries
 * by their position from the end of the list. On success, connectToMaster locks the connection
 * controls and prepares each port; on any failure it calls Disconnect.
 */
namespace IO_Link_Control_Tool
{
    using IODD_PARSER_V2;
    using System;
    using System.Drawing;
    using System.Media;
    using System.Net.NetworkInformation;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Windows.Forms.VisualStyles;
    using System.Resources;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Xml.Serialization;
    using System.Linq;
    using System.IO.Ports;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Turns process-input bytes into text for one simple datatype at a bit offset. Bit offset
        /// 0 is the least significant bit of the last byte in pdin, because pdin is treated as most
        /// significant byte first. A datatype not handled here, or a caught read error, leaves the
        /// result as "-".
        /// </summary>
        private string GetPDValue_NotUsed(SimpleDatatypeT_t simpledatatype, ushort bitoffset, byte[] pdin)
        {
            string result = "-";

            switch (simpledatatype.simpledatatype)
            {
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    {
                        // Byte index counts back from the end of pdin. For example, with a length
                        // of 2 and an offset of 9, index = 2 - 1 - 1 = 0 and checkbit = 1, so bit
                        // 1 of pdin[0] is tested.
                        ushort pdinbitoffset = bitoffset;
                        bool bitvalue = false;
                        try
                        {
                            ushort index = (ushort)((pdinbitoffset) / 8);
                            // An offset past the data gives an index below zero, which wraps to a
                            // large ushort. The array access then throws, the empty catch swallows
                            // it, and the result stays "-".
                            index = (ushort)(pdin.Length - index - 1);
                            ushort checkbit = (ushort)(pdinbitoffset % 8);

                            bitvalue = Convert.ToBoolean((pdin[index] & (1 << checkbit)));

                            result = bitvalue.ToString();
                        }
                        catch
                        { }
                        break;
                    }
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    {
                        ushort pdinbitoffset = bitoffset;
                        ushort pdinbitlength = simpledatatype.uintegert.bitlength;
                        ulong pdinvalue = (ulong)0;
                        // Mask of the low bitlength bits, built through a double. For example, a
                        // length of 3 gives 2^3 - 1 = 7.
                        ulong masking = Convert.ToUInt64(System.Math.Pow(2, pdinbitlength) - 1);
                        // Reversing the bytes puts the last pdin byte at data[0]. On a
                        // little-endian host BitConverter then reads it as the low byte, so bit
                        // offsets line up with the integer's bits.
                        byte[] data = new byte[pdin.Length];
                        for (int i = 0; i < pdin.Length; i++)
                        {
                            data[i] = pdin[pdin.Length - 1 - i];
                        }
                        try
                        {
                            // Read the smallest word that covers offset plus length. If pdin is
                            // shorter than that word, BitConverter throws and the result stays "-".
                            if (pdinbitoffset + pdinbitlength <= 16)
                            {
                                pdinvalue = BitConverter.ToUInt16(data, 0);
                            }
                            else if (pdinbitoffset + pdinbitlength <= 32)
                            {
                                pdinvalue = BitConverter.ToUInt32(data, 0);
                            }
                            else if (pdinbitoffset + pdinbitlength <= 64)
                            {
                                pdinvalue = BitConverter.ToUInt64(data, 0);
                            }
                        }
                        catch
                        { break; }
                        // Shift the field down to bit 0, then mask it to its length. For example,
                        // with pdin {0x00, 0x1C}, offset 2 and length 3, the word is 0x001C = 28,
                        // 28 >> 2 = 7, and 7 & 7 = 7.
                        pdinvalue >>= pdinbitoffset;
                        pdinvalue &= masking;
                        result = pdinvalue.ToString();
                        break;
                    }
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    {
                        ushort pdinbitoffset = bitoffset;
                        ushort pdinbitlength = simpledatatype.integert.bitlength;
                        Int64 pdinvalue = 0;
                        // Same byte reversal and word-size choice as the unsigned case, but the
                        // value is held signed so the field can be sign-extended below.
                        Int64 masking = Convert.ToInt64(System.Math.Pow(2, pdinbitlength) - 1);
                        byte[] data = new byte[pdin.Length];
                        for (int i = 0; i < pdin.Length; i++)
                        {
                            data[i] = pdin[pdin.Length - 1 - i];
                        }
                        try
                        {
                            if (pdinbitoffset + pdinbitlength <= 16)
                            {
                                pdinvalue = BitConverter.ToInt16(data, 0);
                            }
                            else if (pdinbitoffset + pdinbitlength <= 32)
                            {
                                pdinvalue = BitConverter.ToInt32(data, 0);
                            }
                            else if (pdinbitoffset + pdinbitlength <= 64)
                            {
                                pdinvalue = BitConverter.ToInt64(data, 0);
                            }
                        }
                        catch
                        { break; }
                        // The mask is moved to the field's position, so the field is isolated
                        // before the sign check.
                        masking <<= pdinbitoffset;
                        pdinvalue = pdinvalue & masking;
                        // Test the field's top bit. When it is set, every bit outside the mask is
                        // filled with ones, and the arithmetic right shift then keeps the sign.
                        // For example, with offset 4 and length 4 on data 0x00F0, the masked value
                        // is 0xF0, bit 0x80 is set, the value becomes -16, and -16 >> 4 gives -1.
                        if ((pdinvalue & (1L << (pdinbitoffset + pdinbitlength - 1))) > 0)
                        {
                            pdinvalue = pdinvalue | ~masking;
                        }
                        pdinvalue >>= pdinbitoffset;
                        result = pdinvalue.ToString();
                        break;
                    }
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    {
                        // The offset is read here, but the float is always taken from the first
                        // four bytes of the reversed data, which are the last four bytes of pdin.
                        ushort pdinbitoffset = bitoffset;

                        float res = 0;

                        byte[] data = new byte[pdin.Length];
                        for (int i = 0; i < pdin.Length; i++)
                        {
                            data[i] = pdin[pdin.Length - 1 - i];
                        }

                        // This read is outside any try, so a pdin shorter than four bytes throws
                        // out of the method rather than returning "-".
                        res = BitConverter.ToSingle(data, 0);

                        result = res.ToString();
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Reports the gate state from the top bit of the first byte: bit clear gives "Open" and
        /// bit set gives "Close". A null pdin, or one shorter than two bytes, gives "Error", even
        /// though only pdin[0] is read.
        /// </summary>
        private string calculateLTOptogateState(byte[] pdin)
        {
            string result = "";

            if ((pdin != null) && (pdin.Length >= 2))
            {
                result = ((pdin[0] & 0x80) == 0) ? "Open" : "Close";
            }
            else
            {
                result = "Error";
            }

            return result;
        }

        /// <summary>
        /// Decodes a signed 15-bit value held in the low 7 bits of pdin[0] and all of pdin[1], in
        /// tenths of a degree. A null pdin, or one shorter than two bytes, gives "Error".
        /// </summary>
        private string calculateLTTemp(byte[] pdin)
        {
            string result = "";

            if ((pdin != null) && (pdin.Length >= 2))
            {
                UInt16 a = (UInt16)(pdin[0] & 0x7F);
                a <<= 8;
                a |= pdin[1];
                // Bit 14 is the sign of the 15-bit value. Copying it into bit 15 makes the Int16
                // cast read the value as negative. For example, {0x7F, 0xF6} gives 0x7FF6, which
                // becomes 0xFFF6 = -10, shown as -1.0 °C. Likewise {0x00, 0xFA} gives 250, shown
                // as 25.0 °C.
                if ((a & (UInt16)0x4000) != 0)
                    a |= (UInt16)0x8000;
                decimal b = (decimal)(Int16)a;
                b /= (decimal)10;
                // The format keeps at least one integer digit and exactly one decimal, followed by
                // the literal unit text.
                result = b.ToString("##0.0 °C");
            }
            else
            {
                result = "Error";
            }

            return result;
        }

        /// <summary>
        /// Puts the per-port configuration controls of all eight ports back to their first entry,
        /// and shows "-" for each cycle time. Each combo box must already hold at least one item;
        /// otherwise setting SelectedIndex to 0 throws.
        /// </summary>
        private void ResetControls()
        {
            comboBoxDCOpmodeP1.SelectedIndex = 0;
            comboBoxDCPortCycleP1.SelectedIndex = 0;
            comboBoxDCInspectionLevelP1.SelectedIndex = 0;
            comboBoxDCDSActStateP1.SelectedIndex = 0;
            comboBoxDCDSDownloadEnP1.SelectedIndex = 0;
            comboBoxDCDSUploadEnP1.SelectedIndex = 0;            
            textBoxDCCycleTimeP1.Text = "-";

            comboBoxDCOpmodeP2.SelectedIndex = 0;
            comboBoxDCPortCycleP2.SelectedIndex = 0;
            comboBoxDCInspectionLevelP2.SelectedIndex = 0;
            comboBoxDCDSActStateP2.SelectedIndex = 0;
            comboBoxDCDSDownloadEnP2.SelectedIndex = 0;
            comboBoxDCDSUploadEnP2.SelectedIndex = 0; 
            textBoxDCCycleTimeP2.Text = "-";

            comboBoxDCOpmodeP3.SelectedIndex = 0;
            comboBoxDCPortCycleP3.SelectedIndex = 0;
            comboBoxDCInspectionLevelP3.SelectedIndex = 0;
            comboBoxDCDSActStateP3.SelectedIndex = 0;
            comboBoxDCDSDownloadEnP3.SelectedIndex = 0;
            comboBoxDCDSUploadEnP3.SelectedIndex = 0; 
            textBoxDCCycleTimeP3.Text = "-";

            comboBoxDCOpmodeP4.SelectedIndex = 0;
            comboBoxDCPortCycleP4.SelectedIndex = 0;
            comboBoxDCInspectionLevelP4.SelectedIndex = 0;
            comboBoxDCDSActStateP4.SelectedIndex = 0;
            comboBoxDCDSDownloadEnP4.SelectedIndex = 0;
            comboBoxDCDSUploadEnP4.SelectedIndex = 0; 
            textBoxDCCycleTimeP4.Text = "-";

            comboBoxDCOpmodeP5.SelectedIndex = 0;
            comboBoxDCPortCycleP5.SelectedIndex = 0;
            comboBoxDCInspectionLevelP5.SelectedIndex = 0;
            comboBoxDCDSActStateP5.SelectedIndex = 0;
            comboBoxDCDSDownloadEnP5.SelectedIndex = 0;
            comboBoxDCDSUploadEnP5.SelectedIndex = 0; 
            textBoxDCCycleTimeP5.Text = "-";

            comboBoxDCOpmodeP6.SelectedIndex = 0;
            comboBoxDCPortCycleP6.SelectedIndex = 0;
            comboBoxDCInspectionLevelP6.SelectedIndex = 0;
            comboBoxDCDSActStateP6.SelectedIndex = 0;
            comboBoxDCDSDownloadEnP6.SelectedIndex = 0;
            comboBoxDCDSUploadEnP6.SelectedIndex = 0;             
            textBoxDCCycleTimeP6.Text = "-";

            comboBoxDCOpmodeP7.SelectedIndex = 0;
            comboBoxDCPortCycleP7.SelectedIndex = 0;
            comboBoxDCInspectionLevelP7.SelectedIndex = 0;
            comboBoxDCDSActStateP7.SelectedIndex = 0;
            comboBoxDCDSDownloadEnP7.SelectedIndex = 0;
            comboBoxDCDSUploadEnP7.SelectedIndex = 0; 
            textBoxDCCycleTimeP7.Text = "-";

            comboBoxDCOpmodeP8.SelectedIndex = 0;
            comboBoxDCPortCycleP8.SelectedIndex = 0;
            comboBoxDCInspectionLevelP8.SelectedIndex = 0;
            comboBoxDCDSActStateP8.SelectedIndex = 0;
            comboBoxDCDSDownloadEnP8.SelectedIndex = 0;
            comboBoxDCDSUploadEnP8.SelectedIndex = 0; 
            textBoxDCCycleTimeP8.Text = "-";
        }

        /// <summary>
        /// Refills the interface list with the serial port names from ObdaNia.ObdaNia, then the two
        /// fixed entries at the end. Their positions, Count-2 and Count-1, are what the selection
        /// handler and connectToMaster test.
        /// </summary>
        private void GetSerialPorts()
        {
            comboBoxCommPort.Items.Clear();

            string[] ports = ObdaNia.ObdaNia.GetSerialPortNames();
            foreach (string port in ports)
            {
                comboBoxCommPort.Items.Add(port);
            }

            comboBoxCommPort.Items.Add("TCP/IP");
            comboBoxCommPort.Items.Add("Aardvark");
            // Selects "TCP/IP" by default. If this changes the selection, it raises
            // comboBoxCommPort_SelectedIndexChanged, which enables the IP fields.
            comboBoxCommPort.SelectedIndex = comboBoxCommPort.Items.Count - 2;
        }

        private void comboBoxCommPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The choice is made by position, not by text. The second-to-last entry is "TCP/IP"
            // and the last is "Aardvark", as GetSerialPorts adds them, so adding entries after
            // them would shift both cases.
            if (comboBoxCommPort.SelectedIndex == comboBoxCommPort.Items.Count - 2)
            {
                textBoxIPAddress.Enabled = true;
                textBoxIPPort.Enabled = true;
                comboBoxAardvarkPort.Enabled = false;
            }
            else if (comboBoxCommPort.SelectedIndex == comboBoxCommPort.Items.Count - 1)
            {
                textBoxIPAddress.Enabled = false;
                textBoxIPPort.Enabled = false;
                comboBoxAardvarkPort.Enabled = true;
                // The Aardvark list is refilled each time that entry is chosen, so it shows the
                // names as they are at that moment.
                refreshAardvarkPorts();
            }
            else
            {
                textBoxIPAddress.Enabled = false;
                textBoxIPPort.Enabled = false;
                comboBoxAardvarkPort.Enabled = false;
            }
        }

        /// <summary>
        /// Refills the Aardvark port list. A null result from ObdaNia.ObdaNia leaves the list
        /// empty, and the first entry is selected only when there is at least one.
        /// </summary>
        private void refreshAardvarkPorts()
        {
            comboBoxAardvarkPort.Items.Clear();

            string[] ports = ObdaNia.ObdaNia.GetAardvarkPortNames();
            if (ports != null)
            {
                for (int i = 0; i < ports.Length; i++)
                {
                    comboBoxAardvarkPort.Items.Add(ports[i]);
                }
            }

            if (comboBoxAardvarkPort.Items.Count > 0)
                comboBoxAardvarkPort.SelectedIndex = 0;
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            // The number of ports and the master name come from the form's current master
            // selection, not from any control in the connection panel.
            connectToMaster(_selectedMasterPortNumber, _selectedMasterName);
        }

        /// <summary>
        /// Shows the first numofports pages from _tabPages, in order. A count larger than _tabPages
        /// throws.
        /// </summary>
        private void AddPortPages(int numofports)
        {
            for (int i = 0; i < numofports; i++)
            {
                tabControl.TabPages.Add(_tabPages[i]);
            }
        }

        private void RemovePortPages()
        {
            tabControl.TabPages.Clear();
        }

        /// <summary>
        /// Rebuilds the tree below the first root node, which must exist. That subtree holds one
        /// master node; under it sits one "Port n" node per port, and each port node has two
        /// children. Child 0 is the product name of the first device variant, or a placeholder when
        /// no device is selected; child 1 is "Inactive".
        /// </summary>
        private void refreshTopology(int numofports, string mastername)
        {
            treeViewTopology.Nodes[0].Nodes.Clear();

            // With zero ports the root is left with no children, and no master node is added.
            if (numofports == 0)
                return;

            string str = mastername;
            treeViewTopology.Nodes[0].Nodes.Add(str);
            for (int i = 0; i < numofports; i++)
            {
                str = "Port " + (i + 1).ToString();                
                treeViewTopology.Nodes[0].Nodes[0].Nodes.Add(str);
                // Only eight device selectors exist. For a port index of 8 or more, every term
                // here is false, so that port gets the placeholder.
                if ((i == 0 && deviceSelectorP1.DeviceSelected)
                    || (i == 1 && deviceSelectorP2.DeviceSelected)
                    || (i == 2 && deviceSelectorP3.DeviceSelected)
                    || (i == 3 && deviceSelectorP4.DeviceSelected)
                    || (i == 4 && deviceSelectorP5.DeviceSelected)
                    || (i == 5 && deviceSelectorP6.DeviceSelected)
                    || (i == 6 && deviceSelectorP7.DeviceSelected)
                    || (i == 7 && deviceSelectorP8.DeviceSelected))
                {
                    if (i == 0)
                        treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add(deviceSelectorP1.Basic.device_variants[0].ProductName);
                    else if (i == 1)
                        treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add(deviceSelectorP2.Basic.device_variants[0].ProductName);
                    else if (i == 2)
                        treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add(deviceSelectorP3.Basic.device_variants[0].ProductName);
                    else if (i == 3)
                        treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add(deviceSelectorP4.Basic.device_variants[0].ProductName);
                    else if (i == 4)
                        treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add(deviceSelectorP5.Basic.device_variants[0].ProductName);
                    else if (i == 5)
                        treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add(deviceSelectorP6.Basic.device_variants[0].ProductName);
                    else if (i == 6)
                        treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add(deviceSelectorP7.Basic.device_variants[0].ProductName);
                    else if (i == 7)
                        treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add(deviceSelectorP8.Basic.device_variants[0].ProductName);
                    // After the single Add above, the device entry is always Nodes[0] of the port
                    // node, and the "Inactive" entry added below is always Nodes[1].
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes[0].ForeColor = Color.MidnightBlue;
                }
                else
                {
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add("Device isn't selected");
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes[0].ForeColor = Color.DimGray;
                }

                treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add("Inactive");
                treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes[1].ForeColor = Color.DimGray;
            }
            treeViewTopology.ExpandAll();
        }

        /// <summary>
        /// Opens the chosen interface, connects to a master with numofports ports and mastername,
        /// then starts cycling with _CTCycleTime. Start runs only if Connect succeeded. Success
        /// switches the form into its connected state, while every failure shows an error and calls
        /// Disconnect.
        /// </summary>
        private void connectToMaster(int numofports, string mastername)
        {
            int aardvarkportnumber = -1;

            try
            {
                // The Aardvark port number is the first two characters of the selected Aardvark
                // entry, read whatever the interface. When no Aardvark entry is selected, or those
                // characters do not parse, the catch sets -1. In that case the in-use check below
                // is skipped as well.
                aardvarkportnumber = int.Parse(comboBoxAardvarkPort.Items[comboBoxAardvarkPort.SelectedIndex].ToString().Substring(0, 2));
                // With "Aardvark" chosen, an entry whose text lacks "Available" stops the
                // connection before any port is opened.
                if (comboBoxCommPort.SelectedIndex == comboBoxCommPort.Items.Count - 1
                    && !comboBoxAardvarkPort.Items[comboBoxAardvarkPort.SelectedIndex].ToString().Contains("Available"))
                {
                    MessageBox.Show("Aardvark device is in use!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch
            {
                aardvarkportnumber = -1;
            }

            // Serial port is the default; the two fixed entries are matched by their text here,
            // unlike the handler, which matches by position.
            ObdaNia.ObdaNia.E_COMINTERFACE_t comInterfaceType = ObdaNia.ObdaNia.E_COMINTERFACE_t.SERIALPORT;

            try
            {
                if (comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString() == "TCP/IP")
                {
                    comInterfaceType = ObdaNia.ObdaNia.E_COMINTERFACE_t.TCPIP;
                }
                else if (comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString() == "Aardvark")
                {
                    comInterfaceType = ObdaNia.ObdaNia.E_COMINTERFACE_t.AARDVARK;
                }
            }
            catch
            { }

            // The selected entry's text is passed as the port name for every interface, together
            // with the IP address, the IP port text and the Aardvark number.
            if (ObdaNia.ObdaNia.InitComPort(
                    comInterfaceType,
                    comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString(),
                    textBoxIPAddress.Text, textBoxIPPort.Text,
                    aardvarkportnumber))
            {
                if (ObdaNia.ObdaNia.Connect(numofports, mastername) && ObdaNia.ObdaNia.Start(_CTCycleTime))
                {
                    // Hides the connection group and sets the first row of the layout to zero
                    // height, which gives that space to the rest of the form.
                    groupBox1.Visible = false;
                    tableLayoutPanel2.RowStyles[0].Height = 0;

                    toolStripStatusLabelMasterInfo.Text = "( ";
                    toolStripStatusLabelMasterInfo.Text += "vendor: " + ObdaNia.ObdaNia.MasterInfo.vendor;
                    toolStripStatusLabelMasterInfo.Text += ", product name: " + ObdaNia.ObdaNia.MasterInfo.productName;
                    toolStripStatusLabelMasterInfo.Text += ", product ID: " + ObdaNia.ObdaNia.MasterInfo.productID;
                    toolStripStatusLabelMasterInfo.Text += ", serial number: " + ObdaNia.ObdaNia.MasterInfo.serialNumber;                    
                    toolStripStatusLabelMasterInfo.Text += ", hw rev: " + ObdaNia.ObdaNia.MasterInfo.HWRev;
                    toolStripStatusLabelMasterInfo.Text += ", sw rev: " + ObdaNia.ObdaNia.MasterInfo.SWRev + " )";

                    // Only this exact reported product name sets PHYEventsSupported to true.
                    // Nothing here sets it back to false.
                    if (ObdaNia.ObdaNia.MasterInfo.productName == "LTC DC2228A")
                    {
                        ObdaNia.ObdaNia.PHYEventsSupported = true;
                    }
                    buttonConnect.Enabled = false;
                    textBoxIPAddress.Enabled = false;
                    textBoxIPPort.Enabled = false;
                    toolStripButtonConnect.Enabled = false;
                    comboBoxCommPort.Enabled = false;
                    buttonDisconnect.Enabled = true;
                    toolStripButtonDisconnect.Enabled = true;
                    findToolStripMenuItem.Enabled = false;
                    // The buttonChangeStateP1 to P8 buttons are set false here and true again
                    // further down, so after connecting they end up enabled along with the OFF,
                    // ON, Inactive, DI and DO buttons of every port.
                    buttonChangeStateP1.Enabled = false;
                    buttonChangeStateP2.Enabled = false;
                    buttonChangeStateP3.Enabled = false;
                    buttonChangeStateP4.Enabled = false;
                    buttonChangeStateP5.Enabled = false;
                    buttonChangeStateP6.Enabled = false;
                    buttonChangeStateP7.Enabled = false;
                    buttonChangeStateP8.Enabled = false;
                    buttonChangeStateP1OFF.Enabled = true;
                    buttonChangeStateP1ON.Enabled = true;
                    buttonChangeStateP1Inactive.Enabled = true;
                    buttonChangeStateP1DI.Enabled = true;
                    buttonChangeStateP1DO.Enabled = true;
                    buttonChangeStateP1.Enabled = true;
                    buttonChangeStateP2OFF.Enabled = true;
                    buttonChangeStateP2ON.Enabled = true;
                    buttonChangeStateP2Inactive.Enabled = true;
                    buttonChangeStateP2DI.Enabled = true;
                    buttonChangeStateP2DO.Enabled = true;
                    buttonChangeStateP2.Enabled = true;
                    buttonChangeStateP3OFF.Enabled = true;
                    buttonChangeStateP3ON.Enabled = true;
                    buttonChangeStateP3Inactive.Enabled = true;
                    buttonChangeStateP3DI.Enabled = true;
                    buttonChangeStateP3DO.Enabled = true;
                    buttonChangeStateP3.Enabled = true;
                    buttonChangeStateP4OFF.Enabled = true;
                    buttonChangeStateP4ON.Enabled = true;
                    buttonChangeStateP4Inactive.Enabled = true;
                    buttonChangeStateP4DI.Enabled = true;
                    buttonChangeStateP4DO.Enabled = true;
                    buttonChangeStateP4.Enabled = true;
                    buttonChangeStateP5OFF.Enabled = true;
                    buttonChangeStateP5ON.Enabled = true;
                    buttonChangeStateP5Inactive.Enabled = true;
                    buttonChangeStateP5DI.Enabled = true;
                    buttonChangeStateP5DO.Enabled = true;
                    buttonChangeStateP5.Enabled = true;
                    buttonChangeStateP6OFF.Enabled = true;
                    buttonChangeStateP6ON.Enabled = true;
                    buttonChangeStateP6Inactive.Enabled = true;
                    buttonChangeStateP6DI.Enabled = true;
                    buttonChangeStateP6DO.Enabled = true;
                    buttonChangeStateP6.Enabled = true;
                    buttonChangeStateP7OFF.Enabled = true;
                    buttonChangeStateP7ON.Enabled = true;
                    buttonChangeStateP7Inactive.Enabled = true;
                    buttonChangeStateP7DI.Enabled = true;
                    buttonChangeStateP7DO.Enabled = true;
                    buttonChangeStateP7.Enabled = true;
                    buttonChangeStateP8OFF.Enabled = true;
                    buttonChangeStateP8ON.Enabled = true;
                    buttonChangeStateP8Inactive.Enabled = true;
                    buttonChangeStateP8DI.Enabled = true;
                    buttonChangeStateP8DO.Enabled = true;
                    buttonChangeStateP8.Enabled = true;
                    // CheckPortStates runs before the loop below. The loop then calls
                    // InitPDLengths for ports 0 to numofports-1, each with the OperatingModes
                    // entry at the same index.
                    CheckPortStates(numofports);
                    for (UInt16 k = 0; k < numofports; k++)
                        InitPDLengths(k, ObdaNia.ObdaNia.OperatingModes[k]);
                    // The status shows the selected entry's text, so a network connection reads
                    // "Connected at TCP/IP" rather than the address.
                    toolStripStatusLabelMasterStatus.Text = "Connected at " + comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString();
                    contextMenuStripTopolgy.Enabled = false;
                    addMasterToolStripMenuItem1.Enabled = false;
                    removeMasterToolStripMenuItem1.Enabled = false;
                    setNetworkAddressToolStripMenuItem.Enabled = true;
                }
                else
                {
                    // The wrongmaster flag decides which message is shown: a mismatch message
                    // naming the vendor and product that answered, or a generic connection
                    // failure.
                    if (ObdaNia.ObdaNia.MasterInfo.wrongmaster)
                    {
                        MessageBox.Show("Connected and selected Master device aren't match.\nConnected Master: " + ObdaNia.ObdaNia.MasterInfo.vendor
                                                                                                                                + "-" + ObdaNia.ObdaNia.MasterInfo.productName,
                                                                                                                                "Error",
                                                                                                                                MessageBoxButtons.OK,
                                                                                                                                MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Can't connect to the Master!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    ObdaNia.ObdaNia.Disconnect();
                }
            }
            else
            {
                MessageBox.Show("Can't open the port!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ObdaNia.ObdaNia.Disconnect();
            }
        }
    }
}
