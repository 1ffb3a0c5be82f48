/*
 * Holds the ConnectionString shared by adapter descriptions; AardvarkInterface and FtdiInterface
 * fill it in their constructors.
 */
using SolvoTra.SerialInterface.Modules;

namespace SolvoTra.SerialInterface.Classes
{
    public abstract class AbstractCommunicationInterface
    {
        public string ConnectionString { get; set; }

        protected AbstractCommunicationInterface()
        {
        }
    }
}
