/*
 * Interactive console test program for a master driven through the SIW_CS_to_C wrapper. Main
 * checks four command-line arguments, clamps the cycle time and maps the connection type. It then
 * loops, reading one command per line until "q". Port commands act on the static activated_port.
 * The wrapper callbacks read the same statics, so the process-data display follows the selected
 * port and the "s" toggle. A port fault switches the display off and sets that port inactive. The
 * "c" command must start communication before the port commands can reach the master. Each wrapper
 * result is printed through print_siw_return_value.
 */
using System;
using System.Linq;
using System.Text;

namespace SolvoTra.SerialInterfaceWrapper_CS_to_C
{
    class DemoApp
    {
        /// <summary>
        /// These strings only appear in the usage text. The parse of args[2] in Main compares
        /// separate literals, so a change to a keyword must be made in both places.
        /// </summary>
        static String CONNECTION_TYPE_USB_STRING = "usb";
        static String CONNECTION_TYPE_SPI_STRING = "spi";
        static String CONNECTION_TYPE_NET_STRING = "net";

        /// <summary>
        /// Shared by the "s" command, the process-data callback and the port fault callback. The
        /// fault callback forces it back to false.
        /// </summary>
        static private SIW_CS_to_C.E_SIW_BOOL_t view_process_data = SIW_CS_to_C.E_SIW_BOOL_t.E_SIW_BOOL_FALSE;

        /// <summary>
        /// Holds 0 to 7, set only by the digit commands. It picks the port for every port command
        /// and filters process-data callbacks. It also indexes the eight-entry event arrays, which
        /// its range keeps in bounds.
        /// </summary>
        static byte activated_port = 0;



        /// <summary>
        /// Clears the screen before listing the commands. It runs once at startup and again on "h".
        /// </summary>
        static void showhelp()



        {

            Console.Clear();



            Console.WriteLine("ObdaNiaWrapper Test Program");

            Console.WriteLine("   h     - Show this help");

            Console.WriteLine("   c     - Init and connect to Master");

            Console.WriteLine("   d     - Disconnect from Master");

            Console.WriteLine("   0...7 - Select Master port");

            Console.WriteLine("   s     - Toggle the view of Process Data In");
            Console.WriteLine("   n     - Switch off port");

            Console.WriteLine("   m     - Switch on port");

            Console.WriteLine("   o     - Set the port mode to Inactive");

            Console.WriteLine("   p     - Set the port mode to IO-Link");

            Console.WriteLine("   e     - Read events");

            Console.WriteLine("   i     - Request parameter read or write");

            Console.WriteLine("   q     - Quit form the test program");

            Console.WriteLine();

        }



        /// <summary>
        /// Maps each known wrapper return code to one console line. Any code not listed falls to
        /// the default message.
        /// </summary>
        static void print_siw_return_value(SIW_CS_to_C.E_SIW_RET_t e_siw_return_value)



        {

            switch (e_siw_return_value)

            {

                case SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_OK:

                    Console.WriteLine("SUCCESS!");
                    break;

                case SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_MASTER_NOT_CONNECTED:

                    Console.WriteLine("ERROR: Master not connected!");
                    break;

                case SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_PORT_NOT_IN_IOLINK_MODE:

                    Console.WriteLine("ERROR: Port not in IO-Link operating mode!");
                    break;

                case SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_PORT_NOT_IN_INACTIVE_MODE:

                    Console.WriteLine("ERROR: Port not in Inactive operating mode!");
                    break;

                case SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_INVALID_PORT:

                    Console.WriteLine("ERROR: Invalid port!");
                    break;

                case SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_CONNECTION_TYPE_NOT_SUPPORTED:

                    Console.WriteLine("ERROR: Connection type not supported!");
                    break;

                case SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_TIMEOUT:

                    Console.WriteLine("ERROR: Timeout occured!");
                    break;

                case SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_GENERAL_ERROR:

                    Console.WriteLine("ERROR: General Terror!");
                    break;

                default:

                    Console.WriteLine("?????: Unknown SIW return type!");
                    break;

            }

        }


        /// <summary>
        /// Prints only when viewing is on and the callback's port is the selected one, so data from
        /// other ports is dropped silently. Each call clears the console, so only the latest frame
        /// stays visible. Both loops read pd_in_length bytes, so p_pd_in must hold at least that
        /// many. {0:X} does not pad, so bytes 10 and 255 print as "A FF". The hex line ends without
        /// a newline.
        /// </summary>
        static void pd_in_changed_callback(byte iol_port, SIW_CS_to_C.E_SIW_BOOL_t b_pd_in_validity, byte pd_in_length, byte[] p_pd_in)
        {
            if ((view_process_data == SIW_CS_to_C.E_SIW_BOOL_t.E_SIW_BOOL_TRUE) && (iol_port == activated_port))
            {
                Console.Clear();
                Console.WriteLine("\tPort: " + iol_port);
                Console.WriteLine("\t\tProcess Data In validitiy: " + b_pd_in_validity);

                Console.Write("\t\tProcess Data In (dec):     ");
                for (byte j = 0; j < pd_in_length; ++j)
                    Console.Write(p_pd_in[j] + " ");
                Console.WriteLine();

                Console.Write("\t\tProcess Data In (hex):     ");
                for (byte j = 0; j < pd_in_length; ++j)
                    Console.Write("{0:X} ", p_pd_in[j]);
            }
        }

        /// <summary>
        /// Events are acknowledged at once, inside the callback. A failed acknowledge prints
        /// nothing.
        /// </summary>
        static void event_occured_callback(byte iol_port)
        {
            Console.WriteLine("Events occured on the " + iol_port + " port!");

            if (SIW_CS_to_C.siw_events_acknowledge(iol_port) == SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_OK)
                Console.WriteLine("Events acknowledged on the " + iol_port + " port!");
        }

        /// <summary>
        /// After naming the fault, it stops the process-data view and puts the faulted port into
        /// inactive mode. The result of siw_operatingmode_set is not checked.
        /// </summary>
        static void port_fault_occured_callback(byte iol_port, SIW_CS_to_C.E_SIW_PORT_FAULT_t e_port_fault)
        {
            switch (e_port_fault)
            {
                case SIW_CS_to_C.E_SIW_PORT_FAULT_t.E_SIW_PORT_FAULT_COMLOST:
                    Console.Write("ComLost");
                    break;
                case SIW_CS_to_C.E_SIW_PORT_FAULT_t.E_SIW_PORT_FAULT_REVISION:
                    Console.Write("Revision");
                    break;
                case SIW_CS_to_C.E_SIW_PORT_FAULT_t.E_SIW_PORT_FAULT_COMPATIBILITY:
                    Console.Write("Compatibility");
                    break;
                case SIW_CS_to_C.E_SIW_PORT_FAULT_t.E_SIW_PORT_FAULT_SERIAL_NUMBER:
                    Console.Write("SerialNumber");
                    break;
                case SIW_CS_to_C.E_SIW_PORT_FAULT_t.E_SIW_PORT_FAULT_DATA_STORAGE_ERROR:
                    Console.Write("DataStorage");
                    break;
                default:
                    Console.Write("Unknown");
                    break;
            }
            Console.WriteLine(" fault occured on the " + iol_port + ". port!");

            view_process_data = SIW_CS_to_C.E_SIW_BOOL_t.E_SIW_BOOL_FALSE;
            SIW_CS_to_C.siw_operatingmode_set(iol_port, SIW_CS_to_C.E_SIW_OPERATING_MODE_t.E_SIW_OPERATING_MODE_INACTIVE, SIW_CS_to_C.E_SIW_BOOL_t.E_SIW_BOOL_FALSE);
        }

        /// <summary>
        /// Only reports the loss. It does not stop communication and does not reset any state.
        /// </summary>
        static void communication_lost_callback()
        {
            Console.WriteLine("Communication lost with the Master!");
        }



        static void Main(string[] args)


        {
            // The callbacks are given here, with the second one null. The same set is passed again
            // to siw_callback_config after a successful connect.
            SIW_CS_to_C sic = new SIW_CS_to_C(event_occured_callback,
                                                                           null,
                                                                           port_fault_occured_callback,
                                                                           communication_lost_callback,
                                                                           pd_in_changed_callback);

            String inputstring = "";

            SIW_CS_to_C.E_SIW_RET_t e_siw_return_value = SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_GENERAL_ERROR;



            // These structures are built with a 0 argument and passed by ref later.
            // siw_communication_start fills master info and advanced settings, and
            // siw_connecteddevice_getinfo fills device info.
            SIW_CS_to_C.s_siw_master_info_t s_siw_master_info = new SIW_CS_to_C.s_siw_master_info_t(0);

            SIW_CS_to_C.s_siw_advanced_communication_settings_t s_siw_advanced_communication_settings = new SIW_CS_to_C.s_siw_advanced_communication_settings_t(0);

            SIW_CS_to_C.s_siw_device_info_t s_siw_device_info = new SIW_CS_to_C.s_siw_device_info_t(0);

            // One event count and one 32-slot event buffer per port 0 to 7. The "e" command passes
            // the slot for activated_port.
            byte[] events_count = new byte[8];
            SIW_CS_to_C.s_siw_event_t[][] s_siw_events = new SIW_CS_to_C.s_siw_event_t[8][];

            for (byte i = 0; i < 8; i++)
                s_siw_events[i] = new SIW_CS_to_C.s_siw_event_t[32];



            // With fewer than four arguments, the usage text is printed and the process exits with
            // code -1.
            if (args.Length < 4)
            {
                Console.WriteLine();
                Console.WriteLine("Problem with the command line arguments!\n");
                Console.WriteLine("Usage   :   APPLICATION_NAME.exe <parameters>");
                Console.WriteLine();
                Console.WriteLine("parameters:");
                Console.WriteLine();
                Console.WriteLine("\tnumber of Master ports: the actual number of Master ports (for example: 1)");
                Console.WriteLine();
                Console.WriteLine("\tcycle time: the cycle time of the communication with the Master in milliseconds (must be between 1 and 1000) (for example: 10)");
                Console.WriteLine();
                Console.WriteLine("\tconnection type: defines the connection between the Master and this program");
                Console.WriteLine("\t\tvalues:");
                Console.WriteLine("\t\t\t" + (string)CONNECTION_TYPE_USB_STRING + " - connect to Master through usb cable");
                Console.WriteLine("\t\t\t" + (string)CONNECTION_TYPE_SPI_STRING + " - connect to Master through spi interface");
                Console.WriteLine("\t\t\t" + (string)CONNECTION_TYPE_NET_STRING + " - connect to Master through tcp/ip net socket");
                Console.WriteLine();
                Console.WriteLine("\tconnection string: defines the connection string used for the connection");
                Console.WriteLine("\t\tvalues:");
                Console.WriteLine("\t\t\tif connection type is usb, then the path of the usb characteristic device (for example: /dev/ttyACM0)");
                Console.WriteLine("\t\t\tif connection type is spi, then the path of the spi characteristic device (for example: /dev/spidev0.0)");
                Console.WriteLine("\t\t\tif connection type is net, then the ip address and the port of the listening server with a ':' between them (for example: 10.192.168.150:7)");
                Console.WriteLine();
                Environment.Exit(-1);
            }

            SIW_CS_to_C.E_SIW_CONNECTION_TYPE_t e_connection_type = SIW_CS_to_C.E_SIW_CONNECTION_TYPE_t.E_SIW_CONNECTION_TYPE_SERIAL;
            String p_connection_string = "";

            // Convert.ToUInt16 throws on text that is not a number or lies outside 0 to 65535, and
            // nothing catches it. The clamp then turns 0 into 1 and 5000 into 1000.
            UInt16 cycle_time = Convert.ToUInt16(args[1]);

            if (cycle_time < 1)
                cycle_time = 1;
            else if (cycle_time > 1000)
                cycle_time = 1000;

            // The comparison is case-sensitive, so "USB" is rejected as unrecognized. The initial
            // SERIAL value is always overwritten or the program exits.
            if (args[2] == "usb")
                e_connection_type = SIW_CS_to_C.E_SIW_CONNECTION_TYPE_t.E_SIW_CONNECTION_TYPE_SERIAL;
            else if (args[2] == "net")
                e_connection_type = SIW_CS_to_C.E_SIW_CONNECTION_TYPE_t.E_SIW_CONNECTION_TYPE_TCP_IP;
            else if (args[2] == "spi")
                e_connection_type = SIW_CS_to_C.E_SIW_CONNECTION_TYPE_t.E_SIW_CONNECTION_TYPE_SPI;
            else
            {
                Console.WriteLine("Error: Unrecognized connection type!");
                Environment.Exit(-1);
            }

            // The connection string is passed through unchanged. Its format depends on the
            // connection type, as the usage text describes.
            p_connection_string = args[3];

            // Both statics are set before the loop starts, so the callbacks see port 0 with the
            // display off.
            activated_port = 0;
            view_process_data = SIW_CS_to_C.E_SIW_BOOL_t.E_SIW_BOOL_FALSE;

            showhelp();



            // "q" exits only after its switch pass, which falls to default and prints nothing.
            while (inputstring != "q")



            {

                // ReadLine returns null at end of input. The default case checks for null before
                // printing.
                inputstring = Console.ReadLine();




                switch (inputstring)
                {
                    case "h":

                        showhelp();

                        break;



                    case "c":

                        // Uses the parsed type, connection string and clamped cycle time. Master
                        // info and advanced settings come back through ref. Callbacks are
                        // registered again and master info is printed only on OK.
                        e_siw_return_value = SIW_CS_to_C.siw_communication_start(e_connection_type, p_connection_string, cycle_time, ref s_siw_advanced_communication_settings, ref s_siw_master_info);

                        print_siw_return_value(e_siw_return_value);

                        if (e_siw_return_value == SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_OK)
                        {
                            SIW_CS_to_C.siw_callback_config(event_occured_callback,
                                                                                        null,
                                                                                        port_fault_occured_callback,
                                                                                        communication_lost_callback,
                                                                                        pd_in_changed_callback);

                            Console.WriteLine(s_siw_master_info);
                        }

                        break;



                    case "d":

                        // Stops communication with the master.
                        e_siw_return_value = SIW_CS_to_C.siw_communication_stop();

                        print_siw_return_value(e_siw_return_value);

                        break;



                    // The digit commands only store the selection and echo it. Nothing is sent to
                    // the master until a port command runs.
                    case "0":
                        activated_port = 0;
                        Console.WriteLine("activated port is: " + activated_port);
                        break;



                    case "1":
                        activated_port = 1;
                        Console.WriteLine("activated port is: " + activated_port);
                        break;



                    case "2":
                        activated_port = 2;
                        Console.WriteLine("activated port is: " + activated_port);
                        break;



                    case "3":
                        activated_port = 3;
                        Console.WriteLine("activated port is: " + activated_port);
                        break;



                    case "4":
                        activated_port = 4;
                        Console.WriteLine("activated port is: " + activated_port);
                        break;



                    case "5":
                        activated_port = 5;
                        Console.WriteLine("activated port is: " + activated_port);
                        break;



                    case "6":
                        activated_port = 6;
                        Console.WriteLine("activated port is: " + activated_port);
                        break;



                    case "7":
                        activated_port = 7;
                        Console.WriteLine("activated port is: " + activated_port);
                        break;



                    // Flips the display flag. The change shows on the next process-data callback.
                    case "s":

                        if (view_process_data == SIW_CS_to_C.E_SIW_BOOL_t.E_SIW_BOOL_FALSE)
                        {
                            view_process_data = SIW_CS_to_C.E_SIW_BOOL_t.E_SIW_BOOL_TRUE;
                        }
                        else
                        {
                            view_process_data = SIW_CS_to_C.E_SIW_BOOL_t.E_SIW_BOOL_FALSE;
                        }

                        break;



                    case "n":

                        // Turns the selected port off through siw_lpvoltage_off, matching "n" in
                        // the help text.
                        e_siw_return_value = SIW_CS_to_C.siw_lpvoltage_off(activated_port);

                        print_siw_return_value(e_siw_return_value);

                        break;



                    case "m":

                        // Turns the selected port on through siw_lpvoltage_on, matching "m" in the
                        // help text.
                        e_siw_return_value = SIW_CS_to_C.siw_lpvoltage_on(activated_port);

                        print_siw_return_value(e_siw_return_value);

                        break;



                    case "o":

                        // Puts the selected port into inactive mode with the third argument false,
                        // the same call the port fault callback makes.
                        e_siw_return_value = SIW_CS_to_C.siw_operatingmode_set(activated_port, SIW_CS_to_C.E_SIW_OPERATING_MODE_t.E_SIW_OPERATING_MODE_INACTIVE, SIW_CS_to_C.E_SIW_BOOL_t.E_SIW_BOOL_FALSE);

                        print_siw_return_value(e_siw_return_value);

                        break;



                    case "p":

                        // Switches the selected port to IO-Link mode with the third argument true.
                        // Device info is read and printed only if this call returns OK.
                        e_siw_return_value = SIW_CS_to_C.siw_operatingmode_set(activated_port, SIW_CS_to_C.E_SIW_OPERATING_MODE_t.E_SIW_OPERATING_MODE_IO_LINK, SIW_CS_to_C.E_SIW_BOOL_t.E_SIW_BOOL_TRUE);

                        print_siw_return_value(e_siw_return_value);



                        if (e_siw_return_value == SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_OK)
                        {
                            e_siw_return_value = SIW_CS_to_C.siw_connecteddevice_getinfo(activated_port, ref s_siw_device_info);

                            print_siw_return_value(e_siw_return_value);

                            if (e_siw_return_value == SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_OK)
                            {
                                Console.WriteLine(s_siw_device_info);
                            }
                        }

                        break;



                    case "e":

                        // Fills the port's count and 32-slot buffer. The print loop does not check
                        // the return value; it uses whatever count events_count holds for that
                        // port.
                        e_siw_return_value = SIW_CS_to_C.siw_events_get(activated_port, ref events_count[activated_port], s_siw_events[activated_port]);

                        print_siw_return_value(e_siw_return_value);



                        for (byte ev = 0; ev < events_count[activated_port]; ++ev)
                        {
                            Console.WriteLine(s_siw_events[activated_port][ev]);
                        }



                        break;



                    // Reads or writes one parameter of the selected port's device. The 232-byte
                    // buffer holds the data for a write and receives the answer for a read.
                    case "i":

                        UInt16 index = 0;

                        byte subindex = 0;

                        byte length = 0;

                        byte[] data = new byte[232];

                        SIW_CS_to_C.E_SIW_PARAM_REQUEST_STATE_t state = SIW_CS_to_C.E_SIW_PARAM_REQUEST_STATE_t.E_SIW_PARAM_REQUEST_STATE_FINISHED_ERROR;

                        UInt16 e_code = 0;



                        Array.Clear(data, 0, 232);

                        Console.Write("\t[r]ead / [w]rite: ");
                        // Any answer other than "w" is treated as a read.
                        String type = Console.ReadLine();

                        Console.Write("\tindex: ");

                        // Index and subindex are parsed with Convert, which throws on text that is
                        // not a number or is out of range. Nothing catches it here.
                        index = Convert.ToUInt16(Console.ReadLine());

                        Console.Write("\tsubindex: ");

                        subindex = Convert.ToByte(Console.ReadLine());

                        if (type == "w")
                        {
                            Console.Write("\t[d]ecimal / [s]tring: ");
                            // Any answer other than "d" takes the string path.
                            if (Console.ReadLine() == "d")
                            {
                                Console.Write("\tdecimal data length: ");
                                // The length can be up to 255, but data holds 232 bytes. A length
                                // above 232 must not be entered.
                                length = Convert.ToByte(Console.ReadLine());

                                for (byte i = 0; i < length; i++)
                                {
                                    Console.Write("\tdecimal data[" + (int)i + "] = ");
                                    // Each entry is read as a decimal value from 0 to 255; an
                                    // entry that is not such a value is asked for again.
                                    byte value;
                                    while (!byte.TryParse(Console.ReadLine(), out value))
                                        Console.Write("\tdecimal data[" + (int)i + "] = ");
                                    data[i] = value;
                                }
                            }
                            else
                            {
                                Console.Write("\tstring data: ");
                                // The buffer is replaced by the exact ASCII bytes of the input,
                                // and characters outside ASCII become '?'. Convert.ToByte throws
                                // for more than 255 characters.
                                data = Encoding.ASCII.GetBytes(Console.ReadLine());
                                length = Convert.ToByte(data.Length);
                            }

                            // Sends length bytes of data to the given index and subindex. The
                            // request state and error code come back by ref.
                            e_siw_return_value = SIW_CS_to_C.siw_parameter_write(activated_port, index, subindex, length, data, ref state, ref e_code);
                        }
                        else
                        {
                            // The wrapper returns the answer length and bytes, along with the
                            // request state and error code. The state is received but never
                            // printed.
                            e_siw_return_value = SIW_CS_to_C.siw_parameter_read(activated_port, index, subindex, ref length, data, ref state, ref e_code);
                        }



                        print_siw_return_value(e_siw_return_value);



                        // The error code and answer appear only when the wrapper call itself
                        // returns OK. The request's own result is in e_code.
                        if (e_siw_return_value == SIW_CS_to_C.E_SIW_RET_t.E_SIW_RET_OK)
                        {
                            Console.WriteLine("The error code of the parameter request is:           " + e_code);
                            Console.WriteLine("The length of the answer of the parameter request is: " + length);
                            Console.WriteLine("The answer of the parameter request is:");
                            // The whole buffer is decoded, not just length bytes. A 3-byte read
                            // answer is therefore followed by 229 NUL characters from the zeroed
                            // buffer.
                            Console.WriteLine("\t(str): " + Encoding.ASCII.GetString(data));
                            Console.Write("\t(dec): ");
                            for (byte i = 0; i < length; ++i)
                                Console.Write(data[i] + " ");
                            Console.WriteLine();
                        }

                        break;

                    default:
                        // Keeps null input and the exiting "q" from printing the unknown-command
                        // message.
                        if (inputstring != null && inputstring != "q")
                            Console.WriteLine("Unknown command! Press h for help.");
                        break;

                } // switch(inputstring)

                // Waits 1 ms after each command before the next read.
                System.Threading.Thread.Sleep(1);
            } // while 



        }

    }

}
