/*
 * Pairs an event code with the asic value it came from, both stored as given.
 */
namespace SolvoTra.SerialInterface
{
    public class PHY_Event_t
    {
        public byte asic;
        public ushort phy_event;

        public PHY_Event_t(byte a, ushort pe)
        {
            asic = a;
            phy_event = pe;
        }
    }
}
