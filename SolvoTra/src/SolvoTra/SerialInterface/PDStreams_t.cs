/*
 * Keeps the process-data layout for all ports and the output bytes for each port. Each port has an
 * input setting and an output setting, each with a data length and an extra iq_length. A stream
 * length is the sum of both over all ports, and a port's position is the sum over the ports before
 * it. Output bytes sit in one row per port, data first and then iq bytes, and GetPDOutStream reads
 * them as one joined stream. After changing lengths, callers must recalculate the stream length
 * and call the matching Set...Positions method, since these values are stored separately.
 */
using System.Collections.Generic;

namespace SolvoTra.SerialInterface
{
    class PDStreams_t
    {
        ushort _number_of_iolink_ports;

        /// <summary>
        /// This is the row width of PDOut. A port's length plus iq_length must fit in 36 bytes, or
        /// reads and writes past it fail inside the catch blocks.
        /// </summary>
        private ushort _max_stream_length = 36;
        public ushort PDOutStreamLength = 0;
        public ushort PDInStreamLength = 0;
        public byte[,] PDOut;
        /// <summary>
        /// Fixed at 288 bytes, independent of the port count given to the constructor.
        /// </summary>
        public byte[] PDInStream = new byte[288];

        public class PDSettings_t
        {
            public byte length = 0;
            public ushort position = 0;
            public ushort iq_length = 0;
        }
        public List<PDSettings_t> pdInsettings = null;
        public List<PDSettings_t> pdOutsettings = null;

        /// <summary>
        /// Creates one input setting and one output setting per port, all zero, so the settings
        /// lists can be indexed by port right away.
        /// </summary>
        public PDStreams_t(ushort number_of_iolink_ports)
        {
            _number_of_iolink_ports = number_of_iolink_ports;

            PDOut = new byte[_number_of_iolink_ports, _max_stream_length];
            pdInsettings = new List<PDSettings_t>();
            pdOutsettings = new List<PDSettings_t>();
            for (int i = 0; i < _number_of_iolink_ports; i++)
            {
                pdInsettings.Add(new PDSettings_t());
                pdOutsettings.Add(new PDSettings_t());
            }
        }

        /// <summary>
        /// Sets both totals directly, without checking them against the per-port settings.
        /// </summary>
        public void SetPDStreamLength(ushort pdinstreamlength, ushort pdoutstreamlength)
        {
            PDInStreamLength = pdinstreamlength;
            PDOutStreamLength = pdoutstreamlength;
        }

        public void GetPDStreamLength(ref ushort pdinstreamlength, ref ushort pdoutstreamlength)
        {
            pdinstreamlength = PDInStreamLength;
            pdoutstreamlength = PDOutStreamLength;
        }

        /// <summary>
        /// With recalcStreamLength false, only this port changes and PDInStreamLength keeps its old
        /// total. Passing true re-sums length plus iq_length over all ports.
        /// </summary>
        public void SetPDInlength(ushort port, byte lenin, bool recalcStreamLength)
        {
            pdInsettings[port].length = lenin;
            if (recalcStreamLength)
            {
                ushort l = 0;
                for (int i = 0; i < _number_of_iolink_ports; i++)
                {
                    l += (ushort)(pdInsettings[i].length + pdInsettings[i].iq_length);
                }
                PDInStreamLength = l;
            }
        }

        public void SetIqDigitalInputlength(ushort port, byte iqLength, bool recalcStreamLength)
        {
            pdInsettings[port].iq_length = iqLength;
            if (recalcStreamLength)
            {
                ushort l = 0;
                for (int i = 0; i < _number_of_iolink_ports; i++)
                {
                    l += (ushort)(pdInsettings[i].length + pdInsettings[i].iq_length);
                }
                PDInStreamLength = l;
            }
        }

        /// <summary>
        /// Lays ports end to end in port order. For example, lengths (2 data, 1 iq), (4, 0) and (0,
        /// 1) give positions 0, 3 and 7, for a stream length of 8.
        /// </summary>
        public void SetPDInPositions()
        {
            ushort ofs = 0;
            for (int i = 0; i < _number_of_iolink_ports; i++)
            {
                pdInsettings[i].position = ofs;
                ofs += (ushort)(pdInsettings[i].length + pdInsettings[i].iq_length);
            }
        }

        public void SetPDInPosition(ushort port, ushort offset)
        {
            pdInsettings[port].position = offset;
        }

        public ushort GetPDInPosition(ushort port)
        {
            return pdInsettings[port].position;
        }

        /// <summary>
        /// Re-sums the same way as the input side, but over the output settings.
        /// </summary>
        public void SetPDOutlength(ushort port, byte lenout, bool recalcStreamLength)
        {
            pdOutsettings[port].length = lenout;
            if (recalcStreamLength)
            {
                ushort l = 0;
                for (int i = 0; i < _number_of_iolink_ports; i++)
                {
                    l += (ushort)(pdOutsettings[i].length + pdOutsettings[i].iq_length);
                }

                PDOutStreamLength = l;
            }
        }

        public void SetIqDigitalOutputlength(ushort port, byte iqLength, bool recalcStreamLength)
        {
            pdOutsettings[port].iq_length = iqLength;
            if (recalcStreamLength)
            {
                ushort l = 0;
                for (int i = 0; i < _number_of_iolink_ports; i++)
                {
                    l += (ushort)(pdOutsettings[i].length + pdOutsettings[i].iq_length);
                }

                PDOutStreamLength = l;
            }
        }

        public void SetPDOutPositions()
        {
            ushort ofs = 0;
            for (int i = 0; i < _number_of_iolink_ports; i++)
            {
                pdOutsettings[i].position = ofs;
                ofs += (ushort)(pdOutsettings[i].length + pdOutsettings[i].iq_length);
            }
        }

        public void SetPDOutPosition(ushort port, ushort offset)
        {
            pdOutsettings[port].position = offset;
        }

        public ushort GetPDOutPosition(ushort port)
        {
            return pdOutsettings[port].position;
        }

        /// <summary>
        /// Copies only the port's data bytes, not its iq bytes. A bad port index or a length past
        /// the row width yields null, and length zero yields an empty array.
        /// </summary>
        public byte[] GetPDOut(ushort port)
        {
            byte[] buff = null;
            try
            {
                buff = new byte[pdOutsettings[port].length];
                if (buff.Length != 0)
                {
                    for (int i = 0; i < buff.Length; i++)
                    {
                        buff[i] = PDOut[port, i];
                    }
                }
            }
            catch
            {
                buff = null;
            }
            return buff;
        }

        /// <summary>
        /// Writes as many bytes as the port's output length. A shorter pdout or a bad port index
        /// stops at the exception, and bytes already written stay in place.
        /// </summary>
        public void SetPDOut(ushort port, byte[] pdout)
        {
            try
            {
                for (int i = 0; i < pdOutsettings[port].length; i++)
                {
                    PDOut[port, i] = pdout[i];
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The byte count comes from data.Length; iq_length only decides whether anything is
        /// written. The bytes go right after the port's data bytes.
        /// </summary>
        public void SetIQOutData(ushort port, byte[] data)
        {
            try
            {
                if (pdOutsettings[port].iq_length > 0)
                {
                    for (int i = 0; i < data.Length; i++)
                    {
                        PDOut[port, pdOutsettings[port].length + i] = data[i];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads iq_length bytes from just after the port's data bytes, and returns null on any
        /// out-of-range access.
        /// </summary>
        public byte[] GetIQOutData(ushort port)
        {
            byte[] buff = null;
            try
            {
                buff = new byte[pdOutsettings[port].iq_length];
                if (pdOutsettings[port].iq_length > 0)
                {
                    for (int i = 0; i < pdOutsettings[port].iq_length; i++)
                    {
                        buff[i] = PDOut[port, pdOutsettings[port].length + i];
                    }
                }
            }
            catch
            {
                buff = null;
            }
            return buff;
        }

        public byte GetPDOutLength(ushort port)
        {
            return pdOutsettings[port].length;
        }

        public byte GetPDInLength(ushort port)
        {
            return pdInsettings[port].length;
        }

        /// <summary>
        /// Walks the ports in order, counting length plus iq_length bytes for each, and returns
        /// byte n of that joined stream. With port 0 at (2, 1) and port 1 at (4, 0), n = 4 is port
        /// 1, byte 1. Positions past the end, or any failure, give 0, so a zero here can be real
        /// data or out of range.
        /// </summary>
        public byte GetPDOutStream(ushort n)
        {
            ushort pdcnt; int i, j;
            try
            {
                pdcnt = 0;
                for (i = 0; i < _number_of_iolink_ports; i++)
                {
                    for (j = 0; j < pdOutsettings[i].length + pdOutsettings[i].iq_length; j++)
                    {
                        if (pdcnt == n) return PDOut[i, j];
                        pdcnt++;
                    }
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }
    }
}
