/*
 * Scans a user-given IPv4 range for IO-Link Masters over UDP and lists the ones that answer.
 * Search checks the two text boxes, stores the bounds in shared fields, sets the run flag and
 * starts a worker thread running UDPSender. The worker walks the range with IncrementIP and
 * IsFirstIPLessOrEqual, sends a fixed probe to each address, checks any reply and posts log lines
 * through the UI thread. Stop, Close and closing the window only clear the run flag; the worker
 * ends its loop at the next check, closes its socket and restores the buttons.
 */
using System;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;

namespace IO_Link_Control_Tool
{
    public partial class LTIPLocate : Form
    {
        /// <summary>
        /// Created by the worker for one scan and closed by it at the end; it is bound to local
        /// port 1235, the same port the probes are sent to.
        /// </summary>
        private UdpClient _client;
        /// <summary>
        /// Inclusive scan bounds, written by the Search handler before the worker starts and only
        /// read by the worker afterwards.
        /// </summary>
        private IPAddress _IPMin;
        private IPAddress _IPMax;
        /// <summary>
        /// Loop flag shared by the UI thread and the worker: set true only by Search, and cleared
        /// by Stop, Close, FormClosed or a send error; the worker checks it once per address.
        /// </summary>
        private bool _run;

        /// <summary>
        /// Returns the first IPv4 entry from the DNS lookup of this machine's host name, or null if
        /// there is none; a null result matches no scanned address, so nothing is skipped.
        /// </summary>
        static IPAddress LocalIPAddress()
        {
            IPHostEntry host;
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    return ip;
                }
            }
            return null;
        }

        static IPAddress IncrementIP(IPAddress addr)
        {
            byte[] bytes;

            bytes = addr.GetAddressBytes();

            bytes[3]++;
            if (bytes[3] == 0 || bytes[3] == 255)
            {
                bytes[3] = 1;
                bytes[2]++;
                if (bytes[2] == 0)
                {
                    bytes[1]++;
                    if (bytes[1] == 0)
                    {
                        bytes[0]++;
                    }
                }
            }
            return new IPAddress(bytes);
        }

        static bool IsFirstIPLessOrEqual(IPAddress addr1, IPAddress addr2)
        {
            byte[] bytes1;
            byte[] bytes2;

            bytes1 = addr1.GetAddressBytes();
            bytes2 = addr2.GetAddressBytes();

            if (bytes1[0] < bytes2[0])
            {
                return true;
            }
            else
            {
                if (bytes1[0] == bytes2[0])
                {
                    if (bytes1[1] < bytes2[1])
                    {
                        return true;
                    }
                    else
                    {
                        if (bytes1[1] == bytes2[1])
                        {
                            if (bytes1[2] < bytes2[2])
                            {
                                return true;
                            }
                            else
                            {
                                if (bytes1[2] == bytes2[2])
                                {
                                    if (bytes1[3] <= bytes2[3])
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Worker-thread body; every use of a control goes through Invoke or BeginInvoke, because
        /// WinForms controls may only be touched from the thread that created them.
        /// </summary>
        public void UDPSender()
        {
            IPAddress ipad;
            byte[] Bytes;
            IPEndPoint RemoteIpEndPoint;
            byte[] ReceiveBytes;
            byte bChecksum;
            int i;
            byte[] bData;
            int j;

            try
            {
                ipad = _IPMin;
                // If binding fails, for instance because port 1235 is already in use, the
                // exception lands in the outer catch, which logs the message and skips the whole
                // scan.
                _client = new UdpClient(1235);
                //MagicNumber header
                Bytes = new byte[3] { 0xBE, 0xEF, 0x51 };
                                                     
                // Ends when the next address passes the maximum or when the run flag has been
                // cleared.
                while (IsFirstIPLessOrEqual(ipad, _IPMax) && _run)
                {
                    try
                    {
                        // The tool's own address is stepped over without sending anything; the
                        // increment must come before continue, or the loop would test the same
                        // address again.
                        if (ipad.Equals(LocalIPAddress()))
                        {
                            //tool IP address, no need to query it
                            ipad = IncrementIP(ipad);
                            continue;
                        }

                        RemoteIpEndPoint = new IPEndPoint(ipad, 1235);
                        //MagicNumber header
                        _client.Send(Bytes, Bytes.Length, RemoteIpEndPoint);
                        // The 20 ms pause is the whole reply window for an address: only a
                        // datagram that has already arrived is read, and at most one per address.
                        // A slower reply is read after a later probe instead.
                        Thread.Sleep(20);

                        //now collect response
                        if (_client.Available > 0)
                        {
                            try
                            {
                                // The address that gets logged is the sender reported by Receive.
                                // It can differ from ipad when a late reply to an earlier probe is
                                // read here.
                                IPEndPoint srcAddress = new IPEndPoint(IPAddress.Any, 0);
                                ReceiveBytes = _client.Receive(ref srcAddress);

                                //expect header at least
                                if (ReceiveBytes != null && ReceiveBytes.Length >= 5)
                                {
                                    if (ReceiveBytes[0] == 0xBE
                                        && ReceiveBytes[1] == 0xEF)
                                    {
                                        //checksum check
                                        bChecksum = 0x00;
                                        // The reply is accepted only if the XOR of all its bytes,
                                        // the trailing ones included, comes to 0.
                                        for (i = 0; i < ReceiveBytes.Length; i++)
                                        {
                                            bChecksum = (byte)(bChecksum ^ ReceiveBytes[i]);
                                        }
                                        //let's see response
                                        if (bChecksum == 0)
                                        {
                                            // The payload drops the two header bytes and the last
                                            // two bytes: a 9-byte reply yields 5 bytes, indexes 2
                                            // through 6, decoded with the system's default code
                                            // page.
                                            bData = new byte[ReceiveBytes.Length - 4];
                                            for (j = 0; j < bData.Length; j++)
                                            {
                                                bData[j] = ReceiveBytes[j + 2];
                                            }
                                            string sInfo = Encoding.Default.GetString(bData);
                                            try
                                            {
                                                // BeginInvoke queues the log lines on the UI thread
                                                // without waiting, so probing goes on; the delegate
                                                // captures this iteration's srcAddress and sInfo.
                                                richTextBoxLog.BeginInvoke(
                                                new MethodInvoker(
                                                    delegate()
                                                    {
                                                        richTextBoxLog.AppendText("IO-Link Master connected on address: ");
                                                        richTextBoxLog.AppendText(srcAddress.Address.ToString());
                                                        richTextBoxLog.AppendText(" (" + sInfo + ")");
                                                        richTextBoxLog.AppendText(Environment.NewLine);
                                                    }
                                                )
                                                );
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Reached whether or not a reply came; an exception skips this step and
                        // ends the scan through the catch below.
                        ipad = IncrementIP(ipad);
                    }
                    catch (Exception ex)
                    {
                      // Invoke waits until the message is written; clearing the flag makes this
                      // the last pass of the loop.
                      richTextBoxLog.Invoke(new MethodInvoker(
                       delegate()
                       {
                        richTextBoxLog.AppendText(ex.Message);
                       }));

                        _run = false;
                    }

                }
                _client.Close();
            }
            catch (Exception ex)
            {
                try
                {
                    richTextBoxLog.Invoke(new MethodInvoker(
                     delegate()
                     {
                         richTextBoxLog.AppendText(ex.Message);
                     }));
                    _client.Close();
                }
                catch
                {
                }
            }

            // Runs after every exit from the scan, normal or failed, so Search can be used again;
            // the empty catch absorbs the Invoke failure when the form has already been closed.
            try
            {
                buttonSearch.Invoke(new MethodInvoker(
                delegate()
                {
                    buttonSearch.Enabled = true;
                    buttonStop.Enabled = false;
                }));
            }
            catch
            {
            }
        }

        public LTIPLocate()
        {
            InitializeComponent();
            // Closing the window in any way, the title-bar button included, clears the flag so the
            // worker stops at its next address instead of probing the rest of the range.
            this.FormClosed += delegate { _run = false; };
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            _run = false;
            this.Close();
        }

        private void LTIPLocate_Load(object sender, EventArgs e)
        {
            richTextBoxLog.AppendText("You can try to find the IP address of the connected IO-Link Master(s).");
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            Thread th;
            IPAddress ipMin;
            IPAddress ipMax;

            richTextBoxLog.Clear();
            try
            {
                // IPAddress.Parse throws on text it cannot read, and the catch reports that as a
                // wrong address; a reversed range is reported separately below.
                ipMin = IPAddress.Parse(textBoxIPMin.Text);
                ipMax = IPAddress.Parse(textBoxIPMax.Text);
                if (true == IsFirstIPLessOrEqual(ipMin, ipMax))
                {
                    richTextBoxLog.AppendText("Searching the IP address of the  connected IO-Link Masters..." + 
                        Environment.NewLine + Environment.NewLine);
                    buttonSearch.Enabled = false;
                    buttonStop.Enabled = true;

                    // The bounds and the flag are set before Start, so the worker sees them from
                    // its first iteration.
                    _IPMin = ipMin;
                    _IPMax = ipMax;
                    _run = true;

                    th = new Thread(UDPSender);
                    th.Start();
                }
                else
                {
                    richTextBoxLog.AppendText("Wrong value range.");
                }
            }
            catch
            {
                richTextBoxLog.AppendText("Wrong IP address.");
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Only asks the worker to stop; the worker resets the buttons once its loop has ended.
            _run = false;
        }
    }
}
