/*
 * Carries one event reported for a port, together with a count of events still pending.
 */
namespace SolvoTra.SerialInterface
{
    /// <summary>
    /// Class representing an individual IO-Link event.
    /// </summary>
    public class Event_t
    {
        public ushort port;
        public byte instance;
        public byte mode;
        public byte type;
        public byte origin;
        public ushort eventcode;
        public byte eventsleft;
        public bool newevent;

        /// <summary>
        /// When ne is false, only port, eventsleft and newevent are stored; instance, mode, type,
        /// origin and eventcode keep their default of zero.
        /// </summary>
        public Event_t(ushort p, byte i, byte m, byte t, byte o, ushort ec, byte el, bool ne)
        {
            port = p;
            eventsleft = el;
            newevent = ne;

            if (ne)
            {
                instance = i;
                mode = m;
                type = t;
                origin = o;
                eventcode = ec;
            }
        }
    }
}
