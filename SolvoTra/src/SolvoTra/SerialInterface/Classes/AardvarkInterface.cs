/*
 * Describes an Aardvark adapter by its port name, which is also copied into the inherited
 * ConnectionString.
 */
namespace SolvoTra.SerialInterface.Classes
{
    public class AardvarkInterface : AbstractCommunicationInterface
    {
        public string PortName { get; set; }

        public AardvarkInterface(string portName)
        {
            this.PortName = portName;
            this.ConnectionString = portName;
        }
    }
}
