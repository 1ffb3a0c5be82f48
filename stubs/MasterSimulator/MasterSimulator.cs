// Stand-in for the IO-Link master board and the devices on its ports (the hardware is not here).
// A TCP server on 127.0.0.1 that speaks the STI telegram protocol of SolvoTra.SerialInterface.SI:
// [FNC][LEN][payload][XOR], LEN the whole frame (LEN 1: BE16 length in bytes 2-3).
// Every answer comes from the state that the requests change: port power, operating mode and
// configuration, device parameters (ISDU), process data, events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MasterSimulator
{
    /// <summary>
    /// A device: its identity, its parameters (index, subindex) and its process data.
    /// </summary>
    public class SimDevice
    {
        public ushort VendorId = 0x0378;
        public uint DeviceId = 0x010203;
        public ushort FunctionId = 0;
        public byte RevisionId = 0x11;
        public byte CycleTimeCode = 0x1E;
        public byte PdInDescriptor = 0x10;
        public byte PdOutDescriptor = 0x08;
        public string VendorName = "SimVendor";
        public string ProductName = "SimSensor";
        public string ProductId = "SIM-S1";
        public string SerialNumber = "SN0001";

        /// <summary>Parameter values by index and subindex (0 = the whole parameter).</summary>
        public readonly Dictionary<int, byte[]> Parameters = new Dictionary<int, byte[]>();
        public readonly HashSet<int> Writable = new HashSet<int>();
        /// <summary>Indices whose ISDU requests the device leaves unanswered (busy, until the master gives up).</summary>
        public readonly HashSet<int> Unanswered = new HashSet<int>();
        public readonly DateTime Started = DateTime.Now;

        /// <summary>Records and arrays: index to [subindex, bit offset, bit length] of each item.</summary>
        public readonly Dictionary<int, int[][]> Layouts = new Dictionary<int, int[][]>
        {
            { 70, new[] { new[] { 1, 0, 8 }, new[] { 2, 8, 16 }, new[] { 3, 24, 1 } } },
            { 71, new[] { new[] { 1, 24, 8 }, new[] { 2, 16, 8 }, new[] { 3, 8, 8 }, new[] { 4, 0, 8 } } }
        };

        /// <summary>
        /// The parameters of the sample IODD (stubs/MasterSimulator/SampleVendor-SampleSensor-20261201-IODD1.1.xml)
        /// with their default values.
        /// </summary>
        public SimDevice()
        {
            SetDefaults();
            foreach (int index in new[] { 0x02, 0x18, 64, 65, 66, 67, 68, 70, 71 })
            {
                Writable.Add(Key(index, 0));
            }
        }

        public void SetDefaults()
        {
            SetText(0x10, VendorName);
            SetText(0x11, "Simulated vendor");
            SetText(0x12, ProductName);
            SetText(0x13, ProductId);
            SetText(0x14, "Simulated distance sensor");
            SetText(0x15, SerialNumber);
            SetText(0x16, "HW1");
            SetText(0x17, "FW1");
            SetText(0x18, "***");
            Parameters[Key(0x24, 0)] = new byte[] { 0 };
            Parameters[Key(64, 0)] = new byte[] { 0x01, 0xF4 };
            Parameters[Key(65, 0)] = new byte[] { 0, 0 };
            Parameters[Key(66, 0)] = new byte[] { 0 };
            Parameters[Key(67, 0)] = new byte[] { 0x3F, 0xC0, 0, 0 };
            SetText(68, "Hall A");
            Parameters[Key(69, 0)] = new byte[] { 0x12, 0x34, 0x56, 0x78 };
            Parameters[Key(70, 0)] = new byte[] { 0x01, 0xFF, 0xFB, 0x04 };
            Parameters[Key(71, 0)] = new byte[] { 1, 2, 3, 4 };
        }

        /// <summary>Reads a parameter, a record item or an array element (subindex &gt; 0 of a layout).</summary>
        public bool TryRead(int index, int subindex, out byte[] value)
        {
            int[] item;
            byte[] whole;
            if (subindex == 0 || !TryItem(index, subindex, out item) || !Parameters.TryGetValue(Key(index, 0), out whole))
            {
                return Parameters.TryGetValue(Key(index, subindex), out value);
            }
            ulong bits = 0;
            foreach (byte b in whole) bits = (bits << 8) | b;
            bits = (bits >> item[1]) & ((1UL << item[2]) - 1);
            value = new byte[(item[2] + 7) / 8];
            for (int i = 0; i < value.Length; i++) value[value.Length - 1 - i] = (byte)(bits >> (8 * i));
            return true;
        }

        /// <summary>Writes a parameter, or an item into its record or array.</summary>
        public void Write(int index, int subindex, byte[] data)
        {
            int[] item;
            byte[] whole;
            if (subindex == 0 || !TryItem(index, subindex, out item) || !Parameters.TryGetValue(Key(index, 0), out whole))
            {
                Parameters[Key(index, subindex)] = data;
                return;
            }
            ulong bits = 0, value = 0, mask = ((1UL << item[2]) - 1) << item[1];
            foreach (byte b in whole) bits = (bits << 8) | b;
            foreach (byte b in data) value = (value << 8) | b;
            bits = (bits & ~mask) | ((value << item[1]) & mask);
            for (int i = 0; i < whole.Length; i++) whole[whole.Length - 1 - i] = (byte)(bits >> (8 * i));
        }

        private bool TryItem(int index, int subindex, out int[] item)
        {
            int[][] layout;
            item = Layouts.TryGetValue(index, out layout) ? layout.FirstOrDefault(x => x[0] == subindex) : null;
            return item != null;
        }

        public static int Key(int index, int subindex)
        {
            return (index << 8) | subindex;
        }

        public void SetText(int index, string text)
        {
            Parameters[Key(index, 0)] = Encoding.ASCII.GetBytes(text);
        }

        public int PdInLength { get { return DescriptorLength(PdInDescriptor); } }
        public int PdOutLength { get { return DescriptorLength(PdOutDescriptor); } }

        private static int DescriptorLength(byte d)
        {
            return ((d & 0x80) != 0) ? (d & 0x1F) + 1 : ((d & 0x1F) + 7) / 8;
        }

        /// <summary>
        /// The process value: a counter that counts up every 100 ms, big-endian.
        /// </summary>
        public byte[] PdIn()
        {
            uint counter = (uint)((DateTime.Now - Started).TotalMilliseconds / 100);
            byte[] pd = new byte[PdInLength];
            for (int i = 0; i < pd.Length; i++)
            {
                pd[pd.Length - 1 - i] = (byte)(counter >> (8 * i));
            }
            return pd;
        }

        public const int BlobIdIndex = 49, BlobChannelIndex = 50, PasswordIndex = 0x43BD, HardwareIdKeyIndex = 0x43BE, BootModeIndex = 0x43BF;
        private static readonly byte[] UnlockSequence = { 0x50, 0x51, 0x52, 0x51, 0x51, 0x51, 0x51, 0x52, 0x51 };

        /// <summary>BLOBs by id; a read of id -N returns BLOB N. BLOB 1 in boot mode is the firmware.</summary>
        public readonly Dictionary<short, byte[]> Blobs = new Dictionary<short, byte[]>();
        public string HardwareIdKey = "SIM-HW1";
        public string Password = "secret";
        public byte BootMode;
        public byte[] Firmware;
        private readonly List<byte> _unlock = new List<byte>();
        private short _blobId;
        private bool _blobActive;
        private List<byte> _blobData = new List<byte>();
        private readonly Queue<byte[]> _blobFrames = new Queue<byte[]>();

        /// <summary>
        /// The BLOB channel, the system commands and the firmware download indices; false for any
        /// other index. additional is the ISDU error's additional code (0 = positive).
        /// </summary>
        public bool Special(bool read, int index, byte[] data, ref byte[] value, ref byte additional)
        {
            if (index == BlobIdIndex && read)
            {
                value = new[] { (byte)(_blobActive ? _blobId >> 8 : 0), (byte)(_blobActive ? _blobId : 0) };
            }
            else if (index == BlobChannelIndex)
            {
                if (read)
                {
                    if (_blobFrames.Count == 0) additional = 0x22;
                    else value = _blobFrames.Dequeue();
                }
                else
                {
                    additional = BlobCommand(data);
                }
            }
            else if (index == HardwareIdKeyIndex && read)
            {
                value = Encoding.ASCII.GetBytes(HardwareIdKey).Concat(new byte[2]).ToArray();
            }
            else if (index == BootModeIndex && read)
            {
                value = new[] { BootMode };
            }
            else if (index == PasswordIndex && !read)
            {
                additional = (Encoding.ASCII.GetString(data) == Password) ? (byte)0 : (byte)0x23;
            }
            else if (index == 2 && !read && data.Length == 1)
            {
                additional = SystemCommand(data[0]);
            }
            else
            {
                return false;
            }
            return true;
        }

        private byte SystemCommand(byte command)
        {
            if (command == 0x50) _unlock.Clear();
            if (command >= 0x50 && command <= 0x52)
            {
                _unlock.Add(command);
                if (_unlock.SequenceEqual(UnlockSequence)) BootMode = 1;
            }
            else if (command == 0x53)
            {
                if (BootMode == 0 || !Blobs.ContainsKey(1)) return 0x20;
                Firmware = Blobs[1];
                BootMode = 0;
            }
            else if (command == 0x80)
            {
                // In IO-Link, system command 0x80 is Device reset, after which the device restarts
                // and communication with the master is set up again. Here it only clears BootMode:
                // the port stays in operate, parameters and BLOB state stay as they are, and the
                // PdIn counter keeps counting from Started.
                BootMode = 0;
            }
            else if (command == 0x05)
            {
                // IO-Link devices answer ParamDownloadStore by setting the upload request flag in
                // their data storage index (0x03) and raising the DS_UPLOAD_REQ event (0xFF91).
                // This stub keeps no index 3 and queues no event; it only sets UploadRequest,
                // which Stat serves directly once the port operates with upload enabled.
                UploadRequest = true;
            }
            else if (command == 0x82)
            {
                SetDefaults();
            }
            // Any command this method does not handle gets a positive answer with no effect, where
            // an IO-Link device answers a system command it does not support with a negative ISDU
            // response.
            return 0;
        }

        /// <summary>
        /// A frame written to the BLOB channel: start, segments, last, CRC, finish or abort.
        /// </summary>
        private byte BlobCommand(byte[] frame)
        {
            const int frameLength = 64;
            byte command = frame[0];
            if (command == 0xF1 && frame.Length == 3)
            {
                _blobId = (short)((frame[1] << 8) | frame[2]);
                _blobActive = true;
                _blobData = new List<byte>();
                _blobFrames.Clear();
                if (_blobId >= 0)
                {
                    _blobFrames.Enqueue(new byte[] { 0x11, 0, 1, 0, 0, frameLength });
                }
                else
                {
                    byte[] blob;
                    if (!Blobs.TryGetValue((short)-_blobId, out blob)) return 0x30;
                    _blobFrames.Enqueue(new byte[] { 0x10, (byte)(blob.Length >> 24), (byte)(blob.Length >> 16), (byte)(blob.Length >> 8), (byte)blob.Length });
                    int segments = Math.Max(1, (blob.Length + frameLength - 2) / (frameLength - 1));
                    for (int i = 0; i < segments; i++)
                    {
                        byte head = (byte)((i == segments - 1) ? 0x30 : 0x20 | (i % 16));
                        _blobFrames.Enqueue(new[] { head }.Concat(blob.Skip(i * (frameLength - 1)).Take(frameLength - 1)).ToArray());
                    }
                    uint crc = Crc32(blob);
                    _blobFrames.Enqueue(new byte[] { 0x40, (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc });
                }
                return 0;
            }
            if (command == 0xF0)
            {
                _blobActive = false;
                return 0;
            }
            if (!_blobActive) return 0x22;
            if ((command & 0xE0) == 0x20)
            {
                _blobData.AddRange(frame.Skip(1));
            }
            else if (command == 0x40 && frame.Length == 5)
            {
                uint crc = (uint)((frame[1] << 24) | (frame[2] << 16) | (frame[3] << 8) | frame[4]);
                if (crc != Crc32(_blobData)) return 0x30;
            }
            else if (command == 0xF2)
            {
                if (_blobId >= 0) Blobs[_blobId] = _blobData.ToArray();
                _blobActive = false;
            }
            else
            {
                return 0x30;
            }
            return 0;
        }

        /// <summary>
        /// CRC-32 (reflected 0xEDB88320) as the BLOB transfer uses it.
        /// </summary>
        public static uint Crc32(IEnumerable<byte> data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = ((crc & 1) != 0) ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }

        /// <summary>Indices in the data storage (the sample IODD's rw parameters); ParamDownloadStore (0x05) requests an upload.</summary>
        public readonly int[] DataStorageIndices = { 0x18, 64, 65, 66, 67, 68, 70, 71 };
        public bool UploadRequest;

        /// <summary>
        /// The data storage content: [index BE16][subindex 0][length][value] per parameter.
        /// </summary>
        public byte[] DataStorage()
        {
            return DataStorageIndices.SelectMany(i => new byte[] { (byte)(i >> 8), (byte)i, 0, (byte)Parameters[Key(i, 0)].Length }.Concat(Parameters[Key(i, 0)])).ToArray();
        }

        /// <summary>
        /// Direct parameter page 1 (index 0).
        /// </summary>
        public byte[] DirectParameterPage()
        {
            return new byte[] { 0, CycleTimeCode, CycleTimeCode, 0x2B, RevisionId, PdInDescriptor, PdOutDescriptor,
                (byte)(VendorId >> 8), (byte)VendorId, (byte)(DeviceId >> 16), (byte)(DeviceId >> 8), (byte)DeviceId,
                (byte)(FunctionId >> 8), (byte)FunctionId, 0, 0 };
        }
    }

    public class SimPort
    {
        public bool Power = true;
        public byte OperatingMode;          // 0 inactive, 1 DO, 2 DI, 3 fixed, 4 scan
        public byte[] Configuration = new byte[42];
        public bool Operate;
        public SimDevice Device;
        public byte[] PdOut = new byte[0];
        public bool PdOutValid;
        public bool Loopback;
        public byte IsduState;
        public byte[] IsduAnswer;
        public readonly Queue<ushort[]> Events = new Queue<ushort[]>();
        public bool EventUnacknowledged;
        public byte DiSensorType, DoSensorType;     // MAX14819 SIO sensor types (0x51)
        /// <summary>SIO settings: C/Q input, C/Q output, I/Q input, I/Q output (input: mode | current &lt;&lt; 4 | threshold &lt;&lt; 6; output: mode | slope &lt;&lt; 4).</summary>
        public readonly byte[] Sio = { 0x11, 0x01, 0x11, 0x01 };
        /// <summary>The master's data storage of the port (null: none) and its "changed" status flag.</summary>
        public byte[] DataStorage;
        public bool DataStorageChanged;

        public byte PdInLength { get { return Configuration[7]; } }
        public byte PdInIqLength { get { return Configuration[9]; } }
        public byte PdOutLength { get { return Configuration[10]; } }
        public byte PdOutIqLength { get { return Configuration[12]; } }
        public bool IoLinkMode { get { return OperatingMode == 3 || OperatingMode == 4; } }

        /// <summary>
        /// The port fault: no device, or a device that the inspection level rejects.
        /// </summary>
        public byte Fault
        {
            get
            {
                if (!IoLinkMode)
                {
                    return 0;
                }
                if (!Power || Device == null)
                {
                    return 1;
                }
                byte inspection = Configuration[35];
                ushort vid = (ushort)((Configuration[13] << 8) | Configuration[14]);
                uint did = (uint)((Configuration[15] << 24) | (Configuration[16] << 16) | (Configuration[17] << 8) | Configuration[18]);
                if (inspection >= 1 && (vid != Device.VendorId || did != Device.DeviceId))
                {
                    return 3;
                }
                string serial = Encoding.ASCII.GetString(Configuration, 19, 16).TrimEnd('\0');
                if (inspection == 2 && serial != Device.SerialNumber)
                {
                    return 4;
                }
                return 0;
            }
        }
    }

    public class Master
    {
        public readonly SimPort[] Ports;
        public string Vendor = "SimVendor";
        public string ProductName = "SimMaster";
        public ushort VendorId = 0x0378;
        public bool ShortIsduAnswer;

        /// <summary>Network settings (GETIPINFO/SETIPINFO).</summary>
        public bool FixIp = true;
        public byte[] IpAddress = { 192, 168, 0, 1 };
        public byte[] MacAddress = { 0x02, 0x00, 0x00, 0x12, 0x34, 0x56 };
        public bool EmcMode;
        /// <summary>Master firmware upgrade: mode, type and the written flash by address.</summary>
        public bool FirmwareUpgradeMode;
        public byte FirmwareType;
        public readonly SortedDictionary<uint, byte> Flash = new SortedDictionary<uint, byte>();
        public int Restarts;
        /// <summary>PHY events [asic, event bits]; counted in STAT only for this product name.</summary>
        public const string PhyEventProduct = "LTC DC2228A";
        private readonly Queue<ushort[]> _phyEvents = new Queue<ushort[]>();

        private readonly object _lock = new object();
        private TcpListener _listener;
        private UdpClient _locate;
        private Thread _thread;
        private volatile bool _running;

        public Master(int numberOfPorts, int devicePorts = 2)
        {
            Ports = new SimPort[numberOfPorts];
            for (int i = 0; i < numberOfPorts; i++)
            {
                Ports[i] = new SimPort { Device = (i < devicePorts) ? new SimDevice() : null };
                Ports[i].Configuration[37] = 1;   // data storage download and upload disabled
                Ports[i].Configuration[38] = 1;
            }
        }

        public int TcpPort { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public void Start(int tcpPort)
        {
            _listener = new TcpListener(IPAddress.Loopback, tcpPort);
            _listener.Start();
            _running = true;
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public void Stop()
        {
            _running = false;
            _listener.Stop();
            if (_locate != null)
            {
                _locate.Close();
            }
        }

        /// <summary>
        /// Answers LTIPLocate's search [BE EF 51] on UDP port 1235 of this (loopback) address with
        /// [BE EF][product name, MAC and IP setting][0][XOR].
        /// </summary>
        public void StartLocate(IPAddress address)
        {
            _locate = new UdpClient();
            _locate.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _locate.Client.Bind(new IPEndPoint(address, 1235));
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] request = _locate.Receive(ref from);
                        if (request.Length != 3 || request[0] != 0xBE || request[1] != 0xEF || request[2] != 0x51) continue;
                        List<byte> answer = new List<byte> { 0xBE, 0xEF };
                        lock (_lock)
                        {
                            answer.AddRange(Encoding.ASCII.GetBytes(string.Format("{0}, MAC {1}, {2}", ProductName,
                                BitConverter.ToString(MacAddress), FixIp ? "fixed IP " + new IPAddress(IpAddress) : "DHCP")));
                        }
                        answer.Add(0);
                        answer.Add(answer.Aggregate((byte)0, (x, b) => (byte)(x ^ b)));
                        _locate.Send(answer.ToArray(), answer.Count, from);
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// A device event (mode appears, type error unless given) queued on the port.
        /// </summary>
        public void RaiseEvent(int port, ushort code, byte qualifier = 0xF4)
        {
            lock (_lock)
            {
                Ports[port].Events.Enqueue(new ushort[] { code, qualifier });
            }
        }

        public void RaisePhyEvent(byte asic, ushort events)
        {
            lock (_lock)
            {
                _phyEvents.Enqueue(new ushort[] { asic, events });
            }
        }

        /// <summary>
        /// [flag][asic][event bits BE16]; flag 0 when no event is waiting.
        /// </summary>
        private byte[] ReadPhyEvent()
        {
            if (_phyEvents.Count == 0)
            {
                return Frame(0x50, 0, 0, 0, 0);
            }
            ushort[] ev = _phyEvents.Dequeue();
            return Frame(0x50, 1, (byte)ev[0], (byte)(ev[1] >> 8), (byte)ev[1]);
        }

        /// <summary>
        /// [addr BE32][data], header of 2 or (long frame) 4 octets; only in the upgrade mode.
        /// </summary>
        private byte[] WriteFlash(byte[] f)
        {
            int h = (f[1] == 1) ? 4 : 2;
            uint address = (uint)((f[h] << 24) | (f[h + 1] << 16) | (f[h + 2] << 8) | f[h + 3]);
            for (int i = h + 4; i < f.Length - 1; i++)
            {
                Flash[address++] = f[i];
            }
            return Frame(0x11, (byte)(FirmwareUpgradeMode ? 0 : 1));
        }

        /// <summary>
        /// [length BE32][crc]: the flash from its lowest to its highest written address (unwritten
        /// octets 0xFF) must have that length and XOR.
        /// </summary>
        private byte[] CheckFlash(byte[] f)
        {
            uint length = (uint)((f[2] << 24) | (f[3] << 16) | (f[4] << 8) | f[5]);
            uint first = Flash.Keys.FirstOrDefault(), last = Flash.Keys.LastOrDefault();
            bool ok = FirmwareUpgradeMode && Flash.Count > 0 && last - first + 1 == length;
            byte xor = 0;
            for (uint a = first; ok && a <= last; a++)
            {
                byte b;
                xor ^= Flash.TryGetValue(a, out b) ? b : (byte)0xFF;
            }
            return Frame(0x12, (byte)(ok && xor == f[6] ? 0 : 1));
        }

        private void Serve()
        {
            while (_running)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch
                {
                    return;
                }
                using (client)
                {
                    client.NoDelay = true;
                    NetworkStream stream = client.GetStream();
                    try
                    {
                        byte[] frame;
                        while (_running && (frame = ReadFrame(stream)) != null)
                        {
                            byte[] answer;
                            lock (_lock)
                            {
                                answer = Handle(frame);
                            }
                            if (answer != null)
                            {
                                stream.Write(answer, 0, answer.Length);
                            }
                        }
                    }
                    catch (IOException) { }
                }
            }
        }

        private static byte[] ReadFrame(Stream stream)
        {
            byte[] head = ReadExactly(stream, 2);
            if (head == null)
            {
                return null;
            }
            int length = head[1];
            byte[] lengthBytes = new byte[0];
            if (length <= 2)
            {
                lengthBytes = ReadExactly(stream, 2);
                length = (lengthBytes[0] << 8) | lengthBytes[1];
            }
            byte[] rest = ReadExactly(stream, length - 2 - lengthBytes.Length);
            return head.Concat(lengthBytes).Concat(rest).ToArray();
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    return null;
                }
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// Builds [fnc][len][payload][xor]; a frame over 255 octets gets the long header.
        /// </summary>
        public static byte[] Frame(byte fnc, params byte[] payload)
        {
            List<byte> frame = new List<byte> { fnc };
            int length = payload.Length + 3;
            if (length > 255)
            {
                length += 2;
                frame.AddRange(new byte[] { 1, (byte)(length >> 8), (byte)length });
            }
            else
            {
                frame.Add((byte)length);
            }
            frame.AddRange(payload);
            byte xor = 0;
            foreach (byte b in frame) xor ^= b;
            frame.Add(xor);
            return frame.ToArray();
        }

        /// <summary>
        /// [id][text][0][more]: the text ends with a zero octet (the older CT and ObdaNia hosts drop
        /// the last character of the text they read up to and including the first zero).
        /// </summary>
        private static byte[] Text(byte id, string text, params byte[] more)
        {
            return new[] { id }.Concat(Encoding.UTF8.GetBytes(text)).Concat(new byte[] { 0 }).Concat(more).ToArray();
        }

        private byte[] Handle(byte[] f)
        {
            int p = (f.Length > 3) ? f[2] : 0;
            SimPort port = (p < Ports.Length) ? Ports[p] : null;
            switch (f[0])
            {
                case 0x00: return Frame(0x00, Info(f[2]));
                case 0x02:
                    int pdOut = Ports.Sum(x => x.PdOutLength + x.PdOutIqLength), pdIn = Ports.Sum(x => x.PdInLength + x.PdInIqLength);
                    return Frame(0x02, (byte)Ports.Length, (byte)(pdOut >> 8), (byte)pdOut, (byte)(pdIn >> 8), (byte)pdIn);
                case 0x03: return Stat(f);
                case 0x04:
                    if (port == null) return null;
                    byte mode = f[3];
                    Array.Copy(f, port.Configuration, Math.Min(f.Length, 42));
                    if (mode != port.OperatingMode || port.Fault != 0)
                    {
                        port.Operate = false;
                    }
                    port.OperatingMode = mode;
                    return Frame(0x04, (byte)p, 0);
                case 0x05:
                    if (port == null) return null;
                    byte[] configuration = (byte[])port.Configuration.Clone();
                    configuration[2] = (byte)p;
                    configuration[3] = port.OperatingMode;
                    return Frame(0x05, configuration.Skip(2).Take(39).ToArray());
                case 0x0A: return Isdu(port, f);
                case 0x0B:
                    if (port == null) return null;
                    byte[] answer = port.IsduAnswer ?? new byte[] { 0, 0 };
                    port.IsduAnswer = null;
                    port.IsduState = 0;
                    return Frame(0x0B, new[] { (byte)p }.Concat(answer).ToArray());
                case 0x0C: return ReadEvent(port, p);
                case 0x0D:
                case 0x0E:
                    if (port == null) return null;
                    port.Power = f[0] == 0x0E;
                    port.Operate = port.Power && port.IoLinkMode && port.Fault == 0;
                    return Frame(f[0], (byte)p);
                case 0x20: return CompleteInfo(port, p);
                case 0x21: return Frame(0x21, 0, 2);
                case 0x22: return Frame(0x22, 0x00, 0x02, 0x03, 0x04, 0x05, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x19, 0x20, 0x21, 0x22, 0x2B, 0x2C, 0x2D);
                case 0x19: return DataStorageShort(port, f);
                case 0x10:
                    FirmwareUpgradeMode = true;
                    FirmwareType = f[2];
                    Flash.Clear();
                    return Frame(0x10, 0);
                case 0x11: return WriteFlash(f);
                case 0x12: return CheckFlash(f);
                case 0x13:
                    FirmwareUpgradeMode = false;
                    Restarts++;
                    return Frame(0x13, 0);
                case 0x30: return Frame(0x30, new[] { (byte)(FixIp ? 1 : 0) }.Concat(IpAddress).Concat(MacAddress).ToArray());
                case 0x31:
                    FixIp = f[2] != 0;
                    IpAddress = f.Skip(3).Take(4).ToArray();
                    return Frame(0x31, 0);
                case 0x50: return ReadPhyEvent();
                case 0x51:
                    if (port == null) return null;
                    port.DiSensorType = f[3];
                    port.DoSensorType = f[4];
                    return Frame(0x51, (byte)p, 0);
                case 0x60:
                    EmcMode = true;
                    return Frame(0x60, 0);
                // PD loopback [port][mode]: the port's PD-in mirrors its PD-out.
                case 0x61:
                    if (port == null) return null;
                    port.Loopback = f[3] != 0;
                    return Frame(0x61, (byte)p, f[3]);
                // SIO configuration of C/Q and I/Q: [port][status][CQ in][CQ out][IQ in][IQ out].
                case 0x2B:
                    if (port == null) return null;
                    Array.Copy(f, 3, port.Sio, 0, 4);
                    return Frame(0x2B, (byte)p, 0, 0, 0);
                case 0x2C:
                    if (port == null) return null;
                    return Frame(0x2C, new byte[] { (byte)p, 0 }.Concat(port.Sio).ToArray());
                case 0x2D:
                    if (port == null) return null;
                    return Frame(0x2D, (byte)p, 0, 0xFF, 0x1F, 0xFF, 0x1F);
                // Licence: the chip id, no key in use, no time left; a key is always refused.
                case 0x14: return Frame(0x14, new byte[] { 1 }.Concat(ChipId).Concat(new byte[6]).ToArray());
                case 0x15: return Frame(0x15, 0);
                default: return null;
            }
        }

        public readonly byte[] ChipId = { 0x53, 0x49, 0x4D, 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        private byte[] Info(byte id)
        {
            switch (id)
            {
                case 0: return Text(id, Vendor);
                case 1: return Text(id, ProductName);
                case 2: return Text(id, "SIM-M" + Ports.Length);
                case 3: return Text(id, "0001");
                case 4: return Text(id, "1.0");
                case 5: return Text(id, "1.0");
                case 6: return Text(id, "Stand-in master", 0);
                case 7: return new byte[] { id, (byte)(VendorId >> 8), (byte)VendorId };
                case 8: return new byte[] { id, 0, 0, 1 };
                case 9: return new byte[] { id, 2 };
                case 10: return new[] { id }.Concat(Ports.Select(x => (byte)1)).ToArray();
                default: return new[] { id };
            }
        }

        /// <summary>
        /// Cyclic exchange: 2 control bytes per port and the PD-out stream in, 2 status bytes per
        /// port and the PD-in stream out. The ports lie one after another in both streams.
        /// </summary>
        private byte[] Stat(byte[] f)
        {
            int offset = 2 + Ports.Length * 2;
            List<byte> status = new List<byte>();
            List<byte> pdInStream = new List<byte>();
            for (int i = 0; i < Ports.Length; i++)
            {
                SimPort port = Ports[i];
                byte control = f[2 + i * 2];
                if ((control & 0xC0) != 0 && port.IoLinkMode && port.Fault == 0)
                {
                    port.Operate = true;
                }
                if ((control & 0x10) != 0)
                {
                    port.EventUnacknowledged = false;
                }
                // Backup: with data storage activated and upload enabled, the device's upload request is served.
                if (port.Operate && port.Device.UploadRequest && port.Configuration[36] == 1 && port.Configuration[38] == 0)
                {
                    port.DataStorage = port.Device.DataStorage();
                    port.DataStorageChanged = true;
                    port.Device.UploadRequest = false;
                }
                if ((control & 0x08) != 0) port.PdOutValid = true;
                if ((control & 0x04) != 0) port.PdOutValid = false;

                int pdOutLength = port.PdOutLength + port.PdOutIqLength;
                port.PdOut = f.Skip(offset).Take(pdOutLength).ToArray();
                offset += pdOutLength;

                byte st0 = 0;
                if (port.Operate)
                {
                    st0 |= 0x40;
                    if (port.Events.Count > 0 || port.EventUnacknowledged) st0 |= 0x20;
                }
                else if (port.IoLinkMode && port.Fault == 0)
                {
                    st0 |= 0x08;
                }
                if (!port.Operate && port.IoLinkMode) st0 |= 0x10;
                if (port.DataStorageChanged) st0 |= 0x01;
                status.Add(st0);
                status.Add((byte)((port.Fault << 4) | port.IsduState));

                byte[] pdIn = new byte[port.PdInLength + port.PdInIqLength];
                byte[] value = port.Loopback ? port.PdOut : (port.Operate ? port.Device.PdIn() : new byte[0]);
                // In SIO the device drives C/Q (DI mode) with switch state 1 and I/Q with switch state 2.
                byte[] sensor = (port.Power && port.Device != null) ? port.Device.PdIn() : null;
                if (sensor != null && port.OperatingMode == 2) value = new[] { (byte)((sensor[sensor.Length - 1] >> 1) & 1) };
                Array.Copy(value, pdIn, Math.Min(value.Length, pdIn.Length));
                if (sensor != null && port.PdInIqLength > 0) pdIn[port.PdInLength] = (byte)(sensor[sensor.Length - 1] & 1);
                pdInStream.AddRange(pdIn);
            }
            // The PHY-event master reports its waiting PHY events in the last octet.
            byte[] phyEventCount = (ProductName == PhyEventProduct) ? new[] { (byte)Math.Min(_phyEvents.Count, 255) } : new byte[0];
            return Frame(0x03, status.Concat(pdInStream).Concat(phyEventCount).ToArray());
        }

        /// <summary>
        /// ISDU request [port][0 write / 1 read][index BE16][subindex][data]: the answer waits for
        /// ISDURDA; the port's ISDU state tells 2 (positive) or 3 (negative).
        /// </summary>
        private byte[] Isdu(SimPort port, byte[] f)
        {
            if (port == null) return null;
            bool read = f[3] == 1;
            int index = (f[4] << 8) | f[5];
            int key = SimDevice.Key(index, f[6]);
            byte[] data = f.Skip(7).Take(f.Length - 8).ToArray();
            byte error = 0, additional = 0;
            byte[] value = null;

            SimDevice device = port.Operate ? port.Device : null;
            if (device == null)
            {
                error = 0x80; additional = 0x00;
            }
            else if (device.Unanswered.Contains(index))
            {
                port.IsduState = 1;
                return Frame(0x0A, (byte)Array.IndexOf(Ports, port));
            }
            else if (device.Special(read, index, data, ref value, ref additional))
            {
                error = (additional != 0) ? (byte)0x80 : (byte)0;
            }
            else if (read)
            {
                if (index == 0) value = device.DirectParameterPage();
                else if (index == 0x28) value = device.PdIn();
                else if (index == 0x29) value = port.PdOut;
                else if (!device.TryRead(index, f[6], out value)) { error = 0x80; additional = 0x11; }
                if (value != null && value.Length == 0) { value = null; error = 0x80; additional = 0x11; }
            }
            else if (!device.Writable.Contains(key) && !device.Writable.Contains(SimDevice.Key(index, 0)))
            {
                error = 0x80;
                additional = device.Parameters.ContainsKey(key) ? (byte)0x23 : (byte)0x11;
            }
            else if (index != 0x02)
            {
                // The data is stored as sent, of any length and value, with no length or range
                // check, so a write never fails here; an IO-Link device checks a written value and
                // answers a negative ISDU response when it is out of range or has the wrong
                // length.
                device.Write(index, f[6], data);
            }

            if (error != 0)
            {
                port.IsduAnswer = ShortIsduAnswer ? new byte[] { (byte)(read ? 4 : 2), error, additional } : new byte[] { (byte)(read ? 4 : 2), 0, error, additional };
                port.IsduState = 3;
            }
            else
            {
                byte answer = (byte)(read ? 3 : 1);
                port.IsduAnswer = (ShortIsduAnswer ? new[] { answer } : new byte[] { answer, 0 }).Concat(value ?? new byte[0]).ToArray();
                port.IsduState = 2;
            }
            return Frame(0x0A, (byte)((Array.IndexOf(Ports, port))));
        }

        /// <summary>
        /// [port][0 = event][qualifier][instance][type][mode][code BE16][events left]; the event
        /// flag stays until the host acknowledges.
        /// </summary>
        private byte[] ReadEvent(SimPort port, int p)
        {
            if (port == null) return null;
            if (port.Events.Count == 0)
            {
                return Frame(0x0C, (byte)p, 1, 0, 0, 0, 0, 0, 0, 0);
            }
            ushort[] ev = port.Events.Dequeue();
            port.EventUnacknowledged = true;
            byte q = (byte)ev[1];
            return Frame(0x0C, (byte)p, 0, q, (byte)(q & 0x07), (byte)((q >> 4) & 0x03), (byte)(q >> 6), (byte)(ev[0] >> 8), (byte)ev[0], (byte)port.Events.Count);
        }

        /// <summary>
        /// Data storage read [port][command][offset BE16][length BE16]: 3 validity (clears the
        /// "changed" flag), 1 size, 2 a block [offset BE16][length BE16][data].
        /// </summary>
        private byte[] DataStorageShort(SimPort port, byte[] f)
        {
            if (port == null) return null;
            byte p = f[2];
            byte[] ds = port.DataStorage ?? new byte[0];
            switch (f[3])
            {
                case 3:
                    port.DataStorageChanged = false;
                    return Frame(0x19, p, 0, (byte)(port.DataStorage != null ? 1 : 0));
                case 1: return Frame(0x19, p, 0, (byte)(ds.Length >> 8), (byte)ds.Length);
                case 2:
                    int offset = (f[4] << 8) | f[5], length = Math.Min((f[6] << 8) | f[7], Math.Max(0, ds.Length - offset));
                    return Frame(0x19, new byte[] { p, 0, (byte)(offset >> 8), (byte)offset, (byte)(length >> 8), (byte)length }.Concat(ds.Skip(offset).Take(length)).ToArray());
                default: return Frame(0x19, p, 1);
            }
        }

        private byte[] CompleteInfo(SimPort port, int p)
        {
            if (port == null) return null;
            SimDevice d = port.Operate ? port.Device : null;
            if (d == null)
            {
                return Frame(0x20, (byte)p, 0);
            }
            List<byte> info = new List<byte> { (byte)p, 1, d.CycleTimeCode, d.CycleTimeCode, 0x2B, d.RevisionId, d.PdInDescriptor, d.PdOutDescriptor,
                (byte)(d.VendorId >> 8), (byte)d.VendorId, (byte)(d.DeviceId >> 16), (byte)(d.DeviceId >> 8), (byte)d.DeviceId,
                (byte)(d.FunctionId >> 8), (byte)d.FunctionId, 0, 1 };
            byte[] serial = new byte[16];
            Encoding.ASCII.GetBytes(d.SerialNumber, 0, Math.Min(16, d.SerialNumber.Length), serial, 0);
            info.AddRange(serial);
            foreach (string s in new[] { d.ProductId, d.VendorName, d.ProductName })
            {
                info.Add((byte)s.Length);
                info.AddRange(Encoding.ASCII.GetBytes(s));
            }
            return Frame(0x20, info.ToArray());
        }
    }

    public static class Program
    {
        /// <summary>
        /// MasterSimulator [tcp port, default 5000] [number of ports, default 4] [--short-isdu]
        /// Console commands: "event PORT CODE [QUALIFIER]" (hex, port from 0), "phy ASIC BITS" (hex), "port PORT" (its state), "quit".
        /// </summary>
        public static void Main(string[] args)
        {
            int tcpPort = (args.Length > 0) ? int.Parse(args[0]) : 5000;
            int ports = (args.Length > 1) ? int.Parse(args[1]) : 4;
            Master master = new Master(ports) { ShortIsduAnswer = args.Contains("--short-isdu") };
            // --product="LTC DC2228A" makes it the master that reports PHY events.
            string product = args.FirstOrDefault(a => a.StartsWith("--product="));
            if (product != null) master.ProductName = product.Substring("--product=".Length);
            master.Start(tcpPort);
            // --locate=127.0.0.2 answers the network search (Master > Find masters) on that address.
            string locate = args.FirstOrDefault(a => a.StartsWith("--locate="));
            if (locate != null) master.StartLocate(IPAddress.Parse(locate.Substring("--locate=".Length)));
            Console.WriteLine("Master simulator with {0} ports on 127.0.0.1:{1}", ports, master.TcpPort);

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length >= 3 && words[0] == "event")
                {
                    master.RaiseEvent(int.Parse(words[1]), Convert.ToUInt16(words[2], 16), (words.Length > 3) ? Convert.ToByte(words[3], 16) : (byte)0xF4);
                    Console.WriteLine("event queued");
                }
                else if (words.Length == 3 && words[0] == "phy")
                {
                    master.RaisePhyEvent(byte.Parse(words[1]), Convert.ToUInt16(words[2], 16));
                    Console.WriteLine("PHY event queued");
                }
                else if (words.Length == 2 && words[0] == "port")
                {
                    SimPort p = master.Ports[int.Parse(words[1])];
                    Console.WriteLine("power {0} mode {1} operate {2} PD-out {3} valid {4} events {5} unacknowledged {6} DS {7} SIO {8}", p.Power, p.OperatingMode, p.Operate,
                        BitConverter.ToString(p.PdOut), p.PdOutValid, p.Events.Count, p.EventUnacknowledged, p.DataStorage == null ? "-" : BitConverter.ToString(p.DataStorage), BitConverter.ToString(p.Sio));
                }
            }
            if (line == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            master.Stop();
        }
    }
}
