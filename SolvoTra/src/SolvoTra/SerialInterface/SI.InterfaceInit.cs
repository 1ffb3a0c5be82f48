/*
 * Opens the link for one of several transport kinds and returns true when it is ready to use. The
 * kind is stored in shared static state, and each case reads connection_string in its own format:
 * a port name for serial, "address:port" for TCP, tab-separated fields for Aardvark and PEAK CAN,
 * and a decimal location ID for the FTDI SPI adapter. The CAN plus and virtual port cases ignore
 * the string. Handles and settings go into static fields of SI, so calling again reconfigures the
 * same objects. Some failures report through _errorCallback with code 1 (serial) or 2, while
 * others only return false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.IO.Ports;
using System.Windows.Forms;


namespace SolvoTra.SerialInterface
{
    public partial class SI
    {
        internal static bool Init_Comport(E_COMINTERFACE_t comInterface, string connection_string)
        {
            bool retval = false;

            // Assigned before any attempt, so it holds the requested kind even when setup fails or
            // the kind falls to the default case.
            _comInterface = comInterface;

            switch (_comInterface)
            {
                #region SERIALPORT
                case E_COMINTERFACE_t.SERIALPORT:
                    try
                    {
                        // SerialPort refuses a PortName change while open, so closing first lets a
                        // repeated call switch to another port.
                        if (_serialPort.IsOpen == true)
                        {
                            _serialPort.Close();
                        }

                        _serialPort.PortName = connection_string;
                        // Fixed line settings: 115200 baud, 8 data bits, no parity, one stop bit,
                        // no handshake; DTR is asserted once the port opens.
                        _serialPort.BaudRate = 115200;
                        _serialPort.DataBits = 8;
                        _serialPort.Handshake = Handshake.None;
                        _serialPort.Parity = Parity.None;
                        _serialPort.ReadBufferSize = 4096;
                        // A threshold of 1 raises DataReceived as soon as any byte arrives, so the
                        // handler sees data without waiting for a block.
                        _serialPort.ReceivedBytesThreshold = 1;
                        _serialPort.StopBits = StopBits.One;
                        _serialPort.WriteBufferSize = 2048;
                        _serialPort.DtrEnable = true;

                        // Removing before adding keeps exactly one subscription across repeated
                        // calls; removing a handler that is not attached does nothing.
                        _serialPort.DataReceived -= new SerialDataReceivedEventHandler(_dataReceivedSerial);
                        _serialPort.DataReceived += new SerialDataReceivedEventHandler(_dataReceivedSerial);

                        // A fresh telegram buffer drops any partial telegram left from an earlier
                        // connection.
                        _commBuffer.telegramBuffer = new List<Byte>();

                        _serialPort.ReadTimeout = 1000;
                        _serialPort.WriteTimeout = 1000;

                        // Open throws for an unknown or busy port name, which the catch below
                        // turns into error code 1 and false.
                        _serialPort.Open();
                        retval = true;
                    }
                    catch
                    {
                        if (_errorCallback != null)
                        {
                            _errorCallback(01, null);
                        }

                        retval = false;
                    }
                    break;
                #endregion

                #region TCPIP
                case E_COMINTERFACE_t.TCPIP:
                    try
                    {
                        // The string must contain exactly one colon, so "host:5000" yields the
                        // address part and port 5000; IPv6 literals with several colons fail the
                        // length check.
                        string[] ipParts = connection_string.Split(':');

                        if (ipParts != null && ipParts.Length == 2)
                        {
                            // IPAddress.Parse accepts only numeric addresses; a host name throws
                            // and ends in the catch, which returns false without the error
                            // callback.
                            _IPaddress = IPAddress.Parse(ipParts[0]);

                            IPport = Convert.ToInt32(ipParts[1]);

                            // InterNetwork limits the socket to IPv4 addresses.
                            _Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                            _Socket.SendBufferSize = 255;
                            _Socket.SendTimeout = 300;

                            // Connect blocks and throws when the peer refuses; that exception
                            // reaches the catch below rather than the Connected check.
                            _Socket.Connect(_IPaddress, IPport);

                            if (!_Socket.Connected)
                            {
                                _Socket.Close();

                                if (_errorCallback != null)
                                {
                                    _errorCallback(02, null);
                                }

                                retval = false;
                            }
                            else
                            {
                                retval = true;
                            }
                        }
                        else
                        {
                            // A malformed string returns false without raising the error callback.
                            retval = false;
                        }
                    }
                    catch
                    {
                        retval = false;
                    }
                    break;
                #endregion

                #region Aardvark
                case E_COMINTERFACE_t.AARDVARK:
                    // Requires at least three tab-separated fields, e.g. "1234\t0\t1": the first
                    // goes to aa_open, the second and third become the second and third arguments
                    // of aa_spi_configure.
                    if (connection_string.Split('\t').Length >= 3)
                    {
                        int serialnumber = -1;
                        int speed = 0;
                        int polarity = 1;
                        int bitrate = 125; // SPI bitrate default cycletime
                        int status = -1; // Status after I2C/SPI functions

                        // Parsing stops at the first bad field; earlier fields keep their parsed
                        // values and later ones keep the defaults above, so a bad first field
                        // leaves serialnumber at -1.
                        try
                        {
                            serialnumber = int.Parse(connection_string.Split('\t')[0]);
                            speed = int.Parse(connection_string.Split('\t')[1]);
                            polarity = int.Parse(connection_string.Split('\t')[2]);
                        }
                        catch { }

                        _aardvarkHandle = AardvarkApi.aa_open(serialnumber);

                        // A handle of zero or below means the open failed; each later step
                        // likewise leaves the switch through break on a negative status, skipping
                        // the remaining configuration.
                        if (_aardvarkHandle <= 0)
                        {
                            if (_errorCallback != null)
                            {
                                _errorCallback(02, null);
                            }

                            retval = false;
                            break;
                        }

                        // Enable I2C/SPI/GPIO functionality
                        status = AardvarkApi.aa_configure(_aardvarkHandle, AardvarkApi.getConfigEnumField("AA_CONFIG_SPI_I2C"));
                        if (status < 0)
                        {
                            if (_errorCallback != null)
                            {
                                _errorCallback(02, null);
                            }

                            retval = false;
                            break;
                        }

                        // Setup for SPI infrastructure
                        // 1) Setting polarity, phase, bitorder
                        status = AardvarkApi.aa_spi_configure(_aardvarkHandle, speed, polarity, AardvarkApi.getBitorderEnumField("AA_SPI_BITORDER_MSB"));
                        if (status < 0)
                        {
                            if (_errorCallback != null)
                            {
                                _errorCallback(02, null);
                            }

                            retval = false;
                            break;
                        }

                        // 2) SPI bitrate setting
                        status = AardvarkApi.aa_spi_bitrate(_aardvarkHandle, bitrate);
                        // The bitrate is the fixed value 125 set above and is never read from the
                        // connection string.
                        if (status < 0)
                        {
                            if (_errorCallback != null)
                            {
                                _errorCallback(02, null);
                            }

                            retval = false;
                            break;
                        }


                        // Success is reported only after open, mode configuration, SPI
                        // configuration and bitrate all succeeded.
                        retval = true;
                    }
                    else
                    {
                        retval = false;
                    }
                    break;
                #endregion

                #region CAN plus
                case E_COMINTERFACE_t.USB_CAN_PLUS:
                    // All settings here are fixed in code; any exception from these calls yields
                    // false, and this branch never raises the error callback.
                    try
                    {
                        //Reset the debug mode
                        _canDevice.SetDebug(-1);

                        //Set the debug port to COM1 and the debug mode to DEBUG_MODE_NORMAL
                        _canDevice.SetDebugMode(2);

                        //Detect and open the the device automaticly.
                        /* Attention: You can only pipe the device by this way, if only one VSCAN device is
                        * connected else the device will be not opened. The reason is, that the device will be open
                        * in the order of their find routine and not propper depending to their description.
                        * */
                        _canDevice.Open("", 0);

                        _canDevice.SetSpeed(6); //set the baudrate, CBR_500 in this case

                        /*Set the code, mask and filter mode to filter all incoming messages
                        * in this case CAN-ID 0 will be accepted , only standard messages
                        * could be receibed, later you should use the set and get function
                        * to set a CAN_ID (filter), mask, message and filter-mode
                        * in priority order*/
                        VSCom.CanApi.VSCAN_CODE_MASK acceptance_code_mask = new VSCom.CanApi.VSCAN_CODE_MASK();
                        acceptance_code_mask.Code = 0; // means no incoming message if mask is 0xFFFFFFFF.
                        acceptance_code_mask.Mask = 0xFFFFFFFF; //0x1FFFFFFF means 29-bit message filtering, 0xFFFFFFFF means no filtering (all incoming messages are accepted)
                        _canDevice.SetACCCodeMask(acceptance_code_mask);
                        _canDevice.SetFilterMode(2);

                        _canDevice.SetBlockingRead(0);

                        retval = true;
                    }
                    catch
                    {
                        retval = false;
                    }
                    break;
                #endregion

                #region Welotec COM Port Virtual
                case E_COMINTERFACE_t.DT_VIRTUAL_PORT:
                    // No setup is needed for this kind, so it succeeds at once and ignores
                    // connection_string.
                    retval = true;
                    break;
                #endregion

                #region USB-FTDI-USB-SPI
                case E_COMINTERFACE_t.USB_FTDI_USB_SPI:

                    // Passed by reference as the list capacity; after the call it holds the device
                    // count the adapter reports.
                    UInt32 maxDevices = 16;

                    _RV18_port = USB2PMB.baseClass();

                    if (_RV18_port != null)
                    {
                        dynamic list = USB2PMB.deviceInfoClass(maxDevices);

                        try
                        {
                            // The returned list replaces the one allocated above, and an exception
                            // from the query ends the case with false.
                            list = _RV18_port.USB2PMB_GetDeviceList_ALL(ref maxDevices);
                        }
                        catch
                        {
                            retval = false;
                            break;
                        }

                        // Fewer than two reported devices ends the case with false.
                        if (maxDevices >= 2)
                        {
                            try
                            {
                                UInt32 newLocationID;
                                // connection_string must be a decimal unsigned location ID; a
                                // non-numeric string returns false before any device is opened.
                                if (!UInt32.TryParse(connection_string, out newLocationID))
                                {
                                    retval = false;
                                    break;
                                }

                                int deviceNum;

                                // Scans until the first null entry; when no location ID matches,
                                // deviceNum ends on that null entry, the Description access below
                                // throws, and the catch returns false.
                                for (deviceNum = 0; list[deviceNum] != null; deviceNum++)
                                {
                                    if (list[deviceNum].LocId == newLocationID)
                                    {
                                        break;
                                    }
                                }

                                // The device is opened by the description of the matching entry,
                                // not by its location ID.
                                _RV18_port_status = _RV18_port.OpenByDescription(list[deviceNum].Description);
                            }
                            catch
                            {
                                retval = false;
                                break;
                            }

                            // Both the open status and SPI initialisation must succeed before the
                            // 15 MHz clock is set and the write is tried.
                            if ((int)_RV18_port_status == USB2PMB.PMB_OK && _RV18_port.SPI_Initial() == true)
                            {
                                _RV18_port.SPI_set_clock(USB2PMB.SPI_CLOCK_15MHz);

                                // If this write does not return FT_OK the port is closed again, so
                                // a failed setup does not leave the device open.
                                if (_RV18_port.PMB_Write() == USB2PMB.getPmbStatusEnumField("FT_OK"))
                                {
                                    retval = true;
                                }
                                else
                                {
                                    _RV18_port.Close();
                                    retval = false;
                                }
                            }
                            else
                            {
                                retval = false;
                            }
                        }
                        else
                        {
                            retval = false;
                        }
                    }
                    else
                    {
                        retval = false;
                    }
                    break;
                #endregion

                #region PEAK_PCAN_USB

                case E_COMINTERFACE_t.PEAK_PCAN_USB:

                    //CAN answer and request ID's are stored in connection_string
                    //Convert Answer and Request ID's to int variables
                    try
                    {
                        // Expects "request\tanswer" as decimal IDs, e.g. "1536\t1537"; a missing
                        // second field or a non-number throws and yields false.
                        CAN_TELEGRAM_REQUEST_ID = uint.Parse(connection_string.Split('\t')[0]);
                        CAN_TELEGRAM_ANSWER_ID = uint.Parse(connection_string.Split('\t')[1]);
                        retval = true;
                    }
                    catch
                    {
                        retval = false;
                    }

                    // The adapter is only touched when both IDs parsed.
                    if (retval)
                    {
                        //Necessary inits of the PCAN_USB adapter

                        Peak.Can.Basic.TPCANStatus status;

                        //Initializes the PCAN-USB channel 500kBit Std-CAN
                        status = Peak.Can.Basic.PCANBasic.Initialize(m_PcanHandle, Peak.Can.Basic.TPCANBaudrate.PCAN_BAUD_500K, Peak.Can.Basic.TPCANType.PCAN_TYPE_ISA, m_IO, m_Interrupt);

                        //Activates the filter for the Answer ID
                        Peak.Can.Basic.PCANBasic.FilterMessages(m_PcanHandle, CAN_TELEGRAM_ANSWER_ID, CAN_TELEGRAM_ANSWER_ID, Peak.Can.Basic.TPCANMode.PCAN_MODE_STANDARD);

                        //Checks if initialization was successfull and sets the return value

                        if (status == Peak.Can.Basic.TPCANStatus.PCAN_ERROR_OK)
                        {
                            // Only the Initialize status decides the result; the filter call above
                            // uses the answer ID as both range ends, so it passes that single ID,
                            // and its return value is not checked.
                            retval = true;
                        }
                        else
                        {
                            retval = false;
                        }
                    }

                    break;
                #endregion
   
                
                // Any kind without a case returns false, with _comInterface already set to it.
                default:
                    retval = false;
                    break;

            }
            // Every case leaves through break, so this is the single exit carrying the case's
            // result.
            return retval;
        }
    }
}
