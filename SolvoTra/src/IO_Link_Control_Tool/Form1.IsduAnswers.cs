/*
 * Handles the answer to the ISDU request that a port's queue last sent, for ports 0 to 7, which
 * the form shows as P1 to P8. The request type stored in that port's _isduqueue entry picks one of
 * three paths. A system command writes its result to the port's status box. A chain of device-info
 * reads builds the vendor and device IDs and fills the info labels. A generic parameter read or
 * write goes to LTISDUAnswerControlHandle and then fillParameterValueOnReadWrite. Control updates
 * are posted with BeginInvoke so they run on the UI thread, not the thread that delivers the
 * callback. For a port from 0 to 7, each path then acknowledges the answer and sends any remaining
 * requests only while _portStates marks the port as operating; otherwise it clears them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using ObdaNia;
using IODD_PARSER_V2;
using System.Xml.Serialization;
using E_ISDUANSWER_t = ObdaNia.ObdaNia.E_ISDUANSWER_t;
using CT_ClassLibrary;

namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// errorcode and additionalcode are not read anywhere in this method. The request type
        /// comes from the queue, not from the answer, so the queue must still describe the request
        /// this answer belongs to. _isduqueue[port] is indexed before any port test, so port must
        /// be a valid index into that array.
        /// </summary>
        private void ISDUReadAnswerCallback(ushort port, ObdaNia.ObdaNia.E_ISDUANSWER_t e_isduanswer,
            byte errorcode, byte additionalcode, byte[] data)
        {
            // Because this test comes first, a system command is handled here even if its enum
            // value is at or above E_GETINFOVID1.
            if (_isduqueue[port].reqtype == ISDUReqType_t.E_SYSTEMCOMMAND)
            {
                // Stays null for a port outside 0 to 7. In that case no text is shown, but the
                // queue below is still acknowledged.
                RichTextBox ISDUStat = null;

                // Port 0 maps to the P1 status box and port 7 to P8. There is no default case, so
                // other ports fall through with ISDUStat still null.
                switch (port)
                {
                    case 0:
                        ISDUStat = richTextBoxParametersStatusP1;
                        break; // case 0

                    case 1:
                        ISDUStat = richTextBoxParametersStatusP2;
                        break; // case 1

                    case 2:
                        ISDUStat = richTextBoxParametersStatusP3;
                        break; // case 2

                    case 3:
                        ISDUStat = richTextBoxParametersStatusP4;
                        break; // case 3

                    case 4:
                        ISDUStat = richTextBoxParametersStatusP5;
                        break; // case 4

                    case 5:
                        ISDUStat = richTextBoxParametersStatusP6;
                        break; // case 5

                    case 6:
                        ISDUStat = richTextBoxParametersStatusP7;
                        break; // case 6

                    case 7:
                        ISDUStat = richTextBoxParametersStatusP8;
                        break; // case 7
                } // switch (port)

                // Only WRTIEPOSITIVE counts as success here. Any other answer, including a
                // read OK, shows the error text.
                if (e_isduanswer == ObdaNia.ObdaNia.E_ISDUANSWER_t.WRTIEPOSITIVE)
                {
                    // This null check covers a port for which the switch above found no status
                    // box.
                    if (ISDUStat != null)
                    {
                        // BeginInvoke returns at once, and the delegate reads data later on the UI
                        // thread. For a payload starting with 0x0A, the box gets the text "10".
                        ISDUStat.BeginInvoke(new Action(delegate
                        {
                            // Only the first byte of the answer is shown, as a decimal number.
                            // An answer without payload bytes shows nothing.
                            ISDUStat.AppendText(data != null && data.Length > 0 ? data[0].ToString() : "");
                            // Scrolling to the caret keeps the text just appended in view.
                            ISDUStat.ScrollToCaret();
                        }));
                    } // if (ISDUStat != null)
                }
                else
                {
                    if (ISDUStat != null)
                    {
                        ISDUStat.BeginInvoke(new Action(delegate
                        {
                            // The text is appended without a newline, so answers that follow one
                            // another run together on one line of the box.
                            ISDUStat.AppendText("Error read command");
                            ISDUStat.ScrollToCaret();
                        }));
                    } // if (ISDUStat != null)
                } // if (e_isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE)
                // Acknowledges the system-command answer on this port's queue. As in the other
                // branches, the queue then advances only while the port is in operate state.
                _isduqueue[port].AnswerReceived();
                // Sending or clearing happens only when isdureqs is not empty; an empty queue is
                // left alone.
                if (_isduqueue[port].isdureqs.Count > 0)
                {
                    if (_portStates[port].operate)
                    {
                        // Sending from inside the answer callback chains the queue, so the next
                        // request follows this answer.
                        _isduqueue[port].SendRequest();
                    }
                    else
                    {
                        // Pending requests are discarded rather than sent when the port is not in
                        // operate state.
                        _isduqueue[port].ClearRequests();
                    }
                }
            }
            else if (_isduqueue[port].reqtype >= ISDUReqType_t.E_GETINFOVID1)
            {
                // Local variables
                Label DeviceLabelCT = null;
                Label LTLabelCT = null;

                Label DeviceLabelCN = null;
                Label DeviceLabelVN = null;
                Label DeviceLabelSN = null;
                Label DeviceLabelPID = null;
                Label DeviceLabelDID = null;
                Label DeviceLabelVID = null;
                Label LTLabelPlugStatus = null;
                // Every BeginInvoke in this branch is posted through this status box, including
                // the label updates. This works because all these controls belong to the same form
                // and share its UI thread.
                RichTextBox ISDUStatus = null;
                // Enabled below once the product-name answer arrives.
                Button WriteParam = null;
                Button ReadParam = null;
                Button UploadDeviceStoreBtn = null;
                Button TurnLTOFFBtn = null;
                Button TurnLTONBtn = null;

                // Port 0 gets the P1 controls, port 1 gets P2, and so on up to port 7 and P8.
                switch (port)
                {
                    case 0:
                        DeviceLabelCT = labelDSCTP1;
                        LTLabelCT = labelLTCTP1;
                        DeviceLabelCN = labelDSPNP1;
                        DeviceLabelVN = labelDSVNP1;
                        DeviceLabelSN = labelDSSNP1;
                        DeviceLabelPID = labelDSPIDP1;
                        DeviceLabelDID = labelDSDIDP1;
                        DeviceLabelVID = labelDSVIDP1;
                        LTLabelPlugStatus = labelLTPSP1;
                        ISDUStatus = richTextBoxParametersStatusP1;
                        WriteParam = buttonParameterWriteP1;
                        ReadParam = buttonParameterReadP1;
                        UploadDeviceStoreBtn = buttonDSUploadP1;
                        TurnLTOFFBtn = buttonLTTurnOFFP1;
                        TurnLTONBtn = buttonLTTurnONP1;
                        break; // case 0

                    case 1:
                        DeviceLabelCT = labelDSCTP2;
                        LTLabelCT = labelLTCTP2;
                        DeviceLabelCN = labelDSPNP2;
                        DeviceLabelVN = labelDSVNP2;
                        DeviceLabelSN = labelDSSNP2;
                        DeviceLabelPID = labelDSPIDP2;
                        DeviceLabelDID = labelDSDIDP2;
                        DeviceLabelVID = labelDSVIDP2;
                        LTLabelPlugStatus = labelLTPSP2;
                        ISDUStatus = richTextBoxParametersStatusP2;
                        WriteParam = buttonParameterWriteP2;
                        ReadParam = buttonParameterReadP2;
                        UploadDeviceStoreBtn = buttonDSUploadP2;
                        TurnLTOFFBtn = buttonLTTurnOFFP2;
                        TurnLTONBtn = buttonLTTurnONP2;
                        break; // case 1

                    case 2:
                        DeviceLabelCT = labelDSCTP3;
                        LTLabelCT = labelLTCTP3;
                        DeviceLabelCN = labelDSPNP3;
                        DeviceLabelVN = labelDSVNP3;
                        DeviceLabelSN = labelDSSNP3;
                        DeviceLabelPID = labelDSPIDP3;
                        DeviceLabelDID = labelDSDIDP3;
                        DeviceLabelVID = labelDSVIDP3;
                        LTLabelPlugStatus = labelLTPSP3;
                        ISDUStatus = richTextBoxParametersStatusP3;
                        WriteParam = buttonParameterWriteP3;
                        ReadParam = buttonParameterReadP3;
                        UploadDeviceStoreBtn = buttonDSUploadP3;
                        TurnLTOFFBtn = buttonLTTurnOFFP3;
                        TurnLTONBtn = buttonLTTurnONP3;
                        break; // case 2

                    case 3:
                        DeviceLabelCT = labelDSCTP4;
                        LTLabelCT = labelLTCTP4;
                        DeviceLabelCN = labelDSPNP4;
                        DeviceLabelVN = labelDSVNP4;
                        DeviceLabelSN = labelDSSNP4;
                        DeviceLabelPID = labelDSPIDP4;
                        DeviceLabelDID = labelDSDIDP4;
                        DeviceLabelVID = labelDSVIDP4;
                        LTLabelPlugStatus = labelLTPSP4;
                        ISDUStatus = richTextBoxParametersStatusP4;
                        WriteParam = buttonParameterWriteP4;
                        ReadParam = buttonParameterReadP4;
                        UploadDeviceStoreBtn = buttonDSUploadP4;
                        TurnLTOFFBtn = buttonLTTurnOFFP4;
                        TurnLTONBtn = buttonLTTurnONP4;
                        break; // case 3

                    case 4:
                        DeviceLabelCT = labelDSCTP5;
                        LTLabelCT = labelLTCTP5;
                        DeviceLabelCN = labelDSPNP5;
                        DeviceLabelVN = labelDSVNP5;
                        DeviceLabelSN = labelDSSNP5;
                        DeviceLabelPID = labelDSPIDP5;
                        DeviceLabelDID = labelDSDIDP5;
                        DeviceLabelVID = labelDSVIDP5;
                        LTLabelPlugStatus = labelLTPSP5;
                        ISDUStatus = richTextBoxParametersStatusP5;
                        WriteParam = buttonParameterWriteP5;
                        ReadParam = buttonParameterReadP5;
                        UploadDeviceStoreBtn = buttonDSUploadP5;
                        TurnLTOFFBtn = buttonLTTurnOFFP5;
                        TurnLTONBtn = buttonLTTurnONP5;
                        break; // case 4

                    case 5:
                        DeviceLabelCT = labelDSCTP6;
                        LTLabelCT = labelLTCTP6;
                        DeviceLabelCN = labelDSPNP6;
                        DeviceLabelVN = labelDSVNP6;
                        DeviceLabelSN = labelDSSNP6;
                        DeviceLabelPID = labelDSPIDP6;
                        DeviceLabelDID = labelDSDIDP6;
                        DeviceLabelVID = labelDSVIDP6;
                        LTLabelPlugStatus = labelLTPSP6;
                        ISDUStatus = richTextBoxParametersStatusP6;
                        WriteParam = buttonParameterWriteP6;
                        ReadParam = buttonParameterReadP6;
                        UploadDeviceStoreBtn = buttonDSUploadP6;
                        TurnLTOFFBtn = buttonLTTurnOFFP6;
                        TurnLTONBtn = buttonLTTurnONP6;
                        break; // case 5

                    case 6:
                        DeviceLabelCT = labelDSCTP7;
                        LTLabelCT = labelLTCTP7;
                        DeviceLabelCN = labelDSPNP7;
                        DeviceLabelVN = labelDSVNP7;
                        DeviceLabelSN = labelDSSNP7;
                        DeviceLabelPID = labelDSPIDP7;
                        DeviceLabelDID = labelDSDIDP7;
                        DeviceLabelVID = labelDSVIDP7;
                        LTLabelPlugStatus = labelLTPSP7;
                        ISDUStatus = richTextBoxParametersStatusP7;
                        WriteParam = buttonParameterWriteP7;
                        ReadParam = buttonParameterReadP7;
                        UploadDeviceStoreBtn = buttonDSUploadP7;
                        TurnLTOFFBtn = buttonLTTurnOFFP7;
                        TurnLTONBtn = buttonLTTurnONP7;
                        break; // case 6

                    case 7:
                        DeviceLabelCT = labelDSCTP8;
                        LTLabelCT = labelLTCTP8;
                        DeviceLabelCN = labelDSPNP8;
                        DeviceLabelVN = labelDSVNP8;
                        DeviceLabelSN = labelDSSNP8;
                        DeviceLabelPID = labelDSPIDP8;
                        DeviceLabelDID = labelDSDIDP8;
                        DeviceLabelVID = labelDSVIDP8;
                        LTLabelPlugStatus = labelLTPSP8;
                        ISDUStatus = richTextBoxParametersStatusP8;
                        WriteParam = buttonParameterWriteP8;
                        ReadParam = buttonParameterReadP8;
                        UploadDeviceStoreBtn = buttonDSUploadP8;
                        TurnLTOFFBtn = buttonLTTurnOFFP8;
                        TurnLTONBtn = buttonLTTurnONP8;
                        break; // case 7

                    // Returning here also skips AnswerReceived and the dispatch at the end of this
                    // branch for an unknown port.
                    default:
                        return;
                } // switch (port)

                // The vendor ID comes from two one-byte reads. The first sets the high byte and
                // shifts it left by 8, and the second ORs in the low byte. For answers 0x01 then
                // 0x2A, vendorid becomes 0x0100 and then 0x012A. Only the first payload byte of
                // each answer is used.
                if (_isduqueue[port].reqtype == ISDUReqType_t.E_GETINFOVID1)
                {
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                    {
                        // Resetting to 0 before the OR drops any value left from an earlier read
                        // on this port. A failed first read reports nothing and leaves the old
                        // value for the second read to OR into.
                        vendorid[port] = 0;
                        vendorid[port] |= data[0];
                        vendorid[port] <<= 8;
                    }
                }
                else if (_isduqueue[port].reqtype == ISDUReqType_t.E_GETINFOVID2)
                {
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                    {
                        vendorid[port] |= data[0];
                    }
                    else
                    {
                        // Only the second vendor ID read writes an error line to the status box.
                        ISDUStatus.BeginInvoke(new Action(delegate
                        {
                            ISDUStatus.AppendText("Error: Vendor ID");
                            ISDUStatus.ScrollToCaret();
                        }));
                    }
                }
                else if (_isduqueue[port].reqtype == ISDUReqType_t.E_GETINFODID1)
                {
                    // The device ID takes three one-byte reads, high byte first. DID1 and DID2
                    // each OR in a byte and then shift by 8, and DID3 ORs in the last byte. For
                    // answers 0x12, 0x34 and 0x56, deviceid goes 0x1200, 0x123400, 0x123456.
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                    {
                        deviceid[port] = 0;
                        deviceid[port] |= data[0];
                        deviceid[port] <<= 8;
                    }
                }
                else if (_isduqueue[port].reqtype == ISDUReqType_t.E_GETINFODID2)
                {
                    // When this middle read fails, both the OR and the shift are skipped, and
                    // nothing is reported.
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                    {
                        deviceid[port] |= data[0];
                        deviceid[port] <<= 8;
                    }
                }
                else if (_isduqueue[port].reqtype == ISDUReqType_t.E_GETINFODID3)
                {
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                    {
                        deviceid[port] |= data[0];
                    }
                    else
                    {
                        // Only the last of the three device ID reads reports a failure in the
                        // status box.
                        ISDUStatus.BeginInvoke(new Action(delegate
                        {
                            ISDUStatus.AppendText("Error: Device ID");
                            ISDUStatus.ScrollToCaret();
                        }));
                    }
                }
                else if (_isduqueue[port].reqtype == ISDUReqType_t.E_GETINFOPID)
                {
                    // On success the whole payload, not just its first byte, is decoded as text
                    // and shown on the product ID label.
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                    {
                        string productid;

                        if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                        {
                            // Encoding.Default is the system ANSI code page on .NET Framework and
                            // UTF-8 on .NET Core and later. Non-ASCII bytes in the answer can
                            // therefore display differently depending on the runtime.
                            productid = System.Text.Encoding.Default.GetString(data);
                        }
                        else
                        {
                            productid = "-";
                        }

                        // The delegate captures productid, which does not change after this point,
                        // so the UI thread shows the decoded string.
                        ISDUStatus.BeginInvoke(new Action(delegate
                        {
                            DeviceLabelPID.Text = "Product-ID: " + productid;
                        }));
                    }
                    else
                    {
                        // On a failed read the label keeps its previous text, and the status box
                        // gets an error line instead.
                        ISDUStatus.BeginInvoke(new Action(delegate
                        {
                            ISDUStatus.AppendText("Error: Device name");
                            ISDUStatus.ScrollToCaret();
                        }));
                    }
                }
                else if (_isduqueue[port].reqtype == ISDUReqType_t.E_GETINFOSN)
                {
                    // Handled like the product ID: the full payload is decoded as text and shown
                    // on the serial number label.
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                    {
                        string serialnumber;

                        if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                        {
                            serialnumber = System.Text.Encoding.Default.GetString(data);
                        }
                        else
                        {
                            serialnumber = "-";
                        }

                        ISDUStatus.BeginInvoke(new Action(delegate
                        {
                            DeviceLabelSN.Text = "Serial number: " + serialnumber;
                        }));
                    }
                    else
                    {
                        // A failed serial number read leaves the label unchanged and appends an
                        // error line.
                        ISDUStatus.BeginInvoke(new Action(delegate
                        {
                            ISDUStatus.AppendText("Error: Serial number");
                            ISDUStatus.ScrollToCaret();
                        }));
                    }
                }
                else if (_isduqueue[port].reqtype == ISDUReqType_t.E_GETINFOVN)
                {
                    // Same pattern again: the payload text goes to the vendor text label on
                    // success.
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                    {
                        string vendortext;

                        if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                        {
                            vendortext = System.Text.Encoding.Default.GetString(data);
                        }
                        else
                        {
                            vendortext = "-";
                        }

                        ISDUStatus.BeginInvoke(new Action(delegate
                        {
                            DeviceLabelVN.Text = "Vendor text: " + vendortext;
                        }));
                    }
                    else
                    {
                        ISDUStatus.BeginInvoke(new Action(delegate
                        {
                            ISDUStatus.AppendText("Error: Vendor name");
                            ISDUStatus.ScrollToCaret();
                        }));
                    }
                }
                else if (_isduqueue[port].reqtype == ISDUReqType_t.E_GETINFOCT)
                {
                    // The first payload byte packs a 2-bit time base in bits 7 and 6 and a 6-bit
                    // multiplier in bits 5 to 0. The decoded value is shown in microseconds.
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                    {
                        UInt32 cycletime = data[0];

                        // A zero byte skips decoding and shows "Cycletime: 0us".
                        if (cycletime != 0)
                        {
                            // temp1 is the time base, from 0 to 3, and temp2 is the multiplier,
                            // from 0 to 63.
                            UInt32 temp1 = cycletime >> 6;
                            UInt32 temp2 = cycletime & 0x3F;
                            if (temp1 == 0)
                            {
                                // Base 0 counts in 100 us steps. 0x20 (32) gives 3200 us, and 0x3F
                                // gives 6300 us.
                                cycletime = temp2 * 100;
                            }
                            else if (temp1 == 1)
                            {
                                // Base 1 starts at 6400 us and counts in 400 us steps. 0x45 (69)
                                // gives temp1 = 1 and temp2 = 5, so 6400 + 2000 = 8400 us.
                                cycletime = 6400 + (temp2 * 400);
                            }
                            else
                            {
                                // Bases 2 and 3 both land here, starting at 32000 us with 1600 us
                                // steps. 0x85 (133) gives temp1 = 2 and temp2 = 5, so 40000 us.
                                // 0xBF gives 32000 + 63 * 1600 = 132800 us.
                                cycletime = 32000 + (temp2 * 1600);
                            }
                        }

                        ISDUStatus.BeginInvoke(new Action(delegate
                        {
                            DeviceLabelCT.Text = "Cycletime: " + cycletime + "us";
                        }));
                    }
                    else
                    {
                        // A failed read leaves the cycle time label unchanged and appends an error
                        // line.
                        ISDUStatus.BeginInvoke(new Action(delegate
                        {
                            ISDUStatus.AppendText("Error: Vendor name");
                            ISDUStatus.ScrollToCaret();
                        }));
                    }
                }
                else if (_isduqueue[port].reqtype == ISDUReqType_t.E_GETINFOPN)
                {
                    // The product-name answer closes the info reads. Whether it succeeded or
                    // failed, the code queues further requests for a port marked in _LTSelected,
                    // enables parameter writing and sets inforead.
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                    {
                        string productname;

                        if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE)
                        {
                            productname = System.Text.Encoding.Default.GetString(data);
                        }
                        else
                        {
                            productname = "-";
                        }

                        ISDUStatus.BeginInvoke(new Action(delegate { DeviceLabelCN.Text = "Product: " + productname; }));
                    }
                    else
                    {
                        ISDUStatus.BeginInvoke(new Action(delegate
                        {
                            ISDUStatus.AppendText("Error: Product name");
                            ISDUStatus.ScrollToCaret();
                        }));
                    }

                    // For a port with _LTSelected set, three calls follow in this order: a read
                    // with 64 only when _LTBulbEnabled is set, a read with 32, and a write with 65
                    // carrying the port's _LTADCOffset byte.
                    if (_LTSelected[port])
                    {
                        if (_LTBulbEnabled[port])
                        {
                            _isduqueue[port].ISDURequest(64, 0, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_BULBSTATE);
                        } // if (_LTBulbEnabled[port])

                        _isduqueue[port].ISDURequest(32, 0, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_ERRORSTATE);

                        // The offset byte is copied into a new one-byte array now. A later change
                        // to _LTADCOffset does not alter the data passed with this request.
                        byte[] writedata = new byte[1];
                        writedata[0] = _LTADCOffset[port];
                        _isduqueue[port].ISDURequest(65, 0, writedata, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_ADCOFFSET);
                    } // if (_LTSelected[port])

                    // The write button is enabled here even when the product-name read failed.
                    WriteParam.BeginInvoke(new Action(delegate { WriteParam.Enabled = true; }));

                    // No other branch of this method sets this flag.
                    _portStates[port].inforead = true;
                } // if (_isduqueue[port].reqtype == ISDUReqType_t.E_GETINFOPN)

                // Every info answer for a port from 0 to 7 reaches this acknowledgement, whatever
                // its type or result.
                _isduqueue[port].AnswerReceived();
                if (_isduqueue[port].isdureqs.Count > 0)
                {
                    if (_portStates[port].operate)
                    {
                        _isduqueue[port].SendRequest();
                    }
                    else
                    {
                        // If the port has left operate state, requests queued above, such as the
                        // ones for _LTSelected ports, are cleared along with the rest.
                        _isduqueue[port].ClearRequests();
                        ISDUStatus.BeginInvoke(new Action(delegate
                        {

                        }));
                    }
                }
            }
            else if (port == 0) // read/write callback commands for master port P1
            {
                // LTISDUAnswerControlHandle gets the first look at each parameter answer. When it
                // returns true, the panel re-enable and the value fill are skipped, but the queue
                // is still acknowledged below.
                if (!LTISDUAnswerControlHandle(port, e_isduanswer, data))
                {
                    // A read success and a write success both fill the parameter view; any other
                    // answer only re-enables the panel.
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE ||
                        e_isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE)
                    {
                        // panel7 is one panel shared by all ports. It is re-enabled on success and
                        // on failure alike, so every answered parameter request unlocks it.
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));

                        // The count check guards the [0] access. With an empty queue no value is
                        // filled, though panel7 is still enabled.
                        if (_isduqueue[port].isdureqs.Count > 0)
                        {
                            // The fill receives the answer payload plus the data, index and
                            // subindex of the request at isdureqs[0]. These are read before
                            // AnswerReceived is called on the queue. deviceSelectorP1 is the
                            // selector passed for port 0.
                            fillParameterValueOnReadWrite(port, deviceSelectorP1, e_isduanswer, data,
                                _isduqueue[port].isdureqs[0].data, _isduqueue[port].isdureqs[0].index,
                                _isduqueue[port].isdureqs[0].subindex);
                        }
                    }
                    else
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));
                    }
                }
                // Acknowledgement and dispatch follow the same rule as the other branches: send
                // while operating, otherwise clear.
                _isduqueue[port].AnswerReceived();
                if (_isduqueue[port].isdureqs.Count > 0)
                {
                    if (_portStates[port].operate)
                    {
                        _isduqueue[port].SendRequest();
                    }
                    else
                    {
                        _isduqueue[port].ClearRequests();
                        richTextBoxParametersStatusP1.BeginInvoke(new Action(delegate
                        {

                        }));
                    }
                }
            }
            else if (port == 1) // read/write callback commands for master port P2
            {
                // Port 1 runs the same steps as port 0 with deviceSelectorP2. A change to the
                // parameter handling has to be repeated in each of these eight port blocks.
                if (!LTISDUAnswerControlHandle(port, e_isduanswer, data))
                {
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE ||
                        e_isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE)
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));

                        if (_isduqueue[port].isdureqs.Count > 0)
                        {
                            // Same head-of-queue values as for port 0, passed with the P2
                            // selector.
                            fillParameterValueOnReadWrite(port, deviceSelectorP2, e_isduanswer, data,
                                _isduqueue[port].isdureqs[0].data, _isduqueue[port].isdureqs[0].index,
                                _isduqueue[port].isdureqs[0].subindex);
                        }
                    }
                    else
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));
                    }
                }
                _isduqueue[port].AnswerReceived();
                if (_isduqueue[port].isdureqs.Count > 0)
                {
                    if (_portStates[port].operate)
                    {
                        _isduqueue[port].SendRequest();
                    }
                    else
                    {
                        // Outside operate state the pending requests for P2 are cleared instead of
                        // sent.
                        _isduqueue[port].ClearRequests();
                        richTextBoxParametersStatusP2.BeginInvoke(new Action(delegate
                        {

                        }));
                    }
                }
            }
            else if (port == 2) // read/write callback commands for master port P3
            {
                // Port 2 repeats the port 0 steps with deviceSelectorP3.
                if (!LTISDUAnswerControlHandle(port, e_isduanswer, data))
                {
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE ||
                        e_isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE)
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));

                        if (_isduqueue[port].isdureqs.Count > 0)
                        {
                            // The request data, index and subindex come from the head of port 2's
                            // queue.
                            fillParameterValueOnReadWrite(port, deviceSelectorP3, e_isduanswer, data,
                                _isduqueue[port].isdureqs[0].data, _isduqueue[port].isdureqs[0].index,
                                _isduqueue[port].isdureqs[0].subindex);
                        }
                    }
                    else
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));
                    }
                }
                _isduqueue[port].AnswerReceived();
                if (_isduqueue[port].isdureqs.Count > 0)
                {
                    if (_portStates[port].operate)
                    {
                        _isduqueue[port].SendRequest();
                    }
                    else
                    {
                        _isduqueue[port].ClearRequests();
                        richTextBoxParametersStatusP3.BeginInvoke(new Action(delegate
                        {

                        }));
                    }
                }
            }
            else if (port == 3) // read/write callback commands for master port P4
            {
                // Port 3 repeats the port 0 steps with deviceSelectorP4.
                if (!LTISDUAnswerControlHandle(port, e_isduanswer, data))
                {
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE ||
                        e_isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE)
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));

                        if (_isduqueue[port].isdureqs.Count > 0)
                        {
                            fillParameterValueOnReadWrite(port, deviceSelectorP4, e_isduanswer, data,
                                _isduqueue[port].isdureqs[0].data, _isduqueue[port].isdureqs[0].index,
                                _isduqueue[port].isdureqs[0].subindex);
                        }
                    }
                    else
                    {
                        // A failed answer on P4 still re-enables the shared panel7.
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));
                    }
                }
                _isduqueue[port].AnswerReceived();
                if (_isduqueue[port].isdureqs.Count > 0)
                {
                    if (_portStates[port].operate)
                    {
                        _isduqueue[port].SendRequest();
                    }
                    else
                    {
                        _isduqueue[port].ClearRequests();
                        richTextBoxParametersStatusP4.BeginInvoke(new Action(delegate
                        {

                        }));
                    }
                }
            }
            else if (port == 4) // read/write callback commands for master port P5
            {
                // Port 4 repeats the port 0 steps with deviceSelectorP5.
                if (!LTISDUAnswerControlHandle(port, e_isduanswer, data))
                {
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE ||
                        e_isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE)
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));

                        if (_isduqueue[port].isdureqs.Count > 0)
                        {
                            fillParameterValueOnReadWrite(port, deviceSelectorP5, e_isduanswer, data,
                                _isduqueue[port].isdureqs[0].data, _isduqueue[port].isdureqs[0].index,
                                _isduqueue[port].isdureqs[0].subindex);
                        }
                    }
                    else
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));
                    }
                }
                _isduqueue[port].AnswerReceived();
                if (_isduqueue[port].isdureqs.Count > 0)
                {
                    // P5's remaining requests are sent only while the port is in operate state.
                    if (_portStates[port].operate)
                    {
                        _isduqueue[port].SendRequest();
                    }
                    else
                    {
                        _isduqueue[port].ClearRequests();
                        richTextBoxParametersStatusP5.BeginInvoke(new Action(delegate
                        {

                        }));
                    }
                }
            }
            else if (port == 5) // read/write callback commands for master port P6
            {
                // Port 5 repeats the port 0 steps with deviceSelectorP6.
                if (!LTISDUAnswerControlHandle(port, e_isduanswer, data))
                {
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE ||
                        e_isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE)
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));

                        if (_isduqueue[port].isdureqs.Count > 0)
                        {
                            fillParameterValueOnReadWrite(port, deviceSelectorP6, e_isduanswer, data,
                                _isduqueue[port].isdureqs[0].data, _isduqueue[port].isdureqs[0].index,
                                _isduqueue[port].isdureqs[0].subindex);
                        }
                    }
                    else
                    {
                        // Failed answers on P6 re-enable panel7 without filling any value.
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));
                    }
                }
                _isduqueue[port].AnswerReceived();
                if (_isduqueue[port].isdureqs.Count > 0)
                {
                    if (_portStates[port].operate)
                    {
                        _isduqueue[port].SendRequest();
                    }
                    else
                    {
                        _isduqueue[port].ClearRequests();
                        richTextBoxParametersStatusP6.BeginInvoke(new Action(delegate
                        {

                        }));
                    }
                }
            }
            else if (port == 6) // read/write callback commands for master port P7
            {
                // Port 6 repeats the port 0 steps with deviceSelectorP7.
                if (!LTISDUAnswerControlHandle(port, e_isduanswer, data))
                {
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE ||
                        e_isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE)
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));

                        if (_isduqueue[port].isdureqs.Count > 0)
                        {
                            // The P7 selector receives the same request fields from isdureqs[0].
                            fillParameterValueOnReadWrite(port, deviceSelectorP7, e_isduanswer, data,
                                _isduqueue[port].isdureqs[0].data, _isduqueue[port].isdureqs[0].index,
                                _isduqueue[port].isdureqs[0].subindex);
                        }
                    }
                    else
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));
                    }
                }
                _isduqueue[port].AnswerReceived();
                if (_isduqueue[port].isdureqs.Count > 0)
                {
                    if (_portStates[port].operate)
                    {
                        _isduqueue[port].SendRequest();
                    }
                    else
                    {
                        _isduqueue[port].ClearRequests();
                        richTextBoxParametersStatusP7.BeginInvoke(new Action(delegate
                        {

                        }));
                    }
                }
            }
            else if (port == 7) // read/write callback commands for master port P8
            {
                // Port 7 repeats the port 0 steps with deviceSelectorP8. No branch follows, so a
                // port above 7 reaches none of the handling or acknowledgement.
                if (!LTISDUAnswerControlHandle(port, e_isduanswer, data))
                {
                    if (e_isduanswer == E_ISDUANSWER_t.READPOSITIVE ||
                        e_isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE)
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));

                        if (_isduqueue[port].isdureqs.Count > 0)
                        {
                            // For P8 the fill runs only after a read or write success and only
                            // with a non-empty queue.
                            fillParameterValueOnReadWrite(port, deviceSelectorP8, e_isduanswer, data,
                                _isduqueue[port].isdureqs[0].data, _isduqueue[port].isdureqs[0].index,
                                _isduqueue[port].isdureqs[0].subindex);
                        }
                    }
                    else
                    {
                        panel7.BeginInvoke(new Action(delegate { panel7.Enabled = true; }));
                    }
                }
                _isduqueue[port].AnswerReceived();
                if (_isduqueue[port].isdureqs.Count > 0)
                {
                    if (_portStates[port].operate)
                    {
                        _isduqueue[port].SendRequest();
                    }
                    else
                    {
                        // Outside operate state, the requests still queued for P8 are discarded.
                        _isduqueue[port].ClearRequests();
                        richTextBoxParametersStatusP8.BeginInvoke(new Action(delegate
                        {

                        }));
                    }
                }
            }
        }
    }
}
