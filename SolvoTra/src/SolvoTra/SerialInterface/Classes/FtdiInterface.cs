/*
 * Describes one FTDI adapter by its enumeration details. The constructor stores every value it is
 * given and derives ConnectionString from the location id. The handle is kept protected, so only
 * this class and its subclasses can read it.
 */
using System;

namespace SolvoTra.SerialInterface.Classes
{
    public class FtdiInterface : AbstractCommunicationInterface
    {
        public string Description { get; set; }
        public uint Flags { get; set; }
        public uint Id { get; set; }
        public uint LocationId { get; set; }
        protected IntPtr PmbHandle { get; set; }
        public string SerialNumber { get; set; }
        public string Type { get; set; }

        public FtdiInterface(string description, uint flags, uint id, uint locationId, IntPtr pmbHandle, string serialNumber, string type)
        {
            this.Description = description;
            this.Flags = flags;
            this.Id = id;
            this.LocationId = locationId;
            // The location id, not the serial number, becomes the connection string, as plain
            // decimal text: a location id of 4641 gives "4641".
            this.ConnectionString = locationId.ToString();
            this.PmbHandle = pmbHandle;
            this.SerialNumber = serialNumber;
            this.Type = type;
        }
    }
}
