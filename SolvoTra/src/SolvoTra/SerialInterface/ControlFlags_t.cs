/*
 * Keeps twelve parallel arrays of per-port boolean flags, one slot per port, for requests such as
 * operate, data-storage delete, start/stop pairs and event acknowledge. Every array is sized once
 * from the port count given to the constructor and is indexed by port number, so a port index must
 * lie below that count. Clear resets every flag of every port at once, and the constructor ends by
 * calling it.
 */
namespace SolvoTra.SerialInterface
{
    class ControlFlags_t
    {
        /// <summary>
        /// Fixed at construction and equal to the length of each flag array, which is what Clear
        /// loops up to.
        /// </summary>
        ushort _number_of_iolink_ports;
        public bool[] operatePort;
        public bool[] startToOperatePort;
        public bool[] dsDeletePort;
        public bool[] odStartPort;
        public bool[] odStopPort;

        public bool[] duStartPort;
        public bool[] duStopPort;

        public bool[] pdStartPort;

        public bool[] pdStopPort;
        public bool[] eventAckPort;
        public bool[] pdOutValidPort;
        public bool[] pdOutInvalidPort;

        public ControlFlags_t(ushort number_of_iolink_ports)
        {
            _number_of_iolink_ports = number_of_iolink_ports;

            // All twelve arrays share one length, which lets Clear walk them with a single index.
            operatePort = new bool[_number_of_iolink_ports];
            startToOperatePort = new bool[_number_of_iolink_ports];
            dsDeletePort = new bool[_number_of_iolink_ports];
            odStartPort = new bool[_number_of_iolink_ports];
            odStopPort = new bool[_number_of_iolink_ports];
            duStartPort = new bool[_number_of_iolink_ports];
            duStopPort = new bool[_number_of_iolink_ports];
            pdStartPort = new bool[_number_of_iolink_ports];
            pdStopPort = new bool[_number_of_iolink_ports];
            eventAckPort = new bool[_number_of_iolink_ports];
            pdOutValidPort = new bool[_number_of_iolink_ports];
            pdOutInvalidPort = new bool[_number_of_iolink_ports];

            Clear();
        }

        public void Clear()
        {
            for (short i = 0; i < _number_of_iolink_ports; i++)
            {
                operatePort[i] = false;
                startToOperatePort[i] = false;
                dsDeletePort[i] = false;
                odStartPort[i] = false;
                odStopPort[i] = false;
                duStartPort[i] = false;
                duStopPort[i] = false;
                pdStartPort[i] = false;
                pdStopPort[i] = false;
                eventAckPort[i] = false;
                pdOutValidPort[i] = false;
                pdOutInvalidPort[i] = false;
            }
        }
    }
}
