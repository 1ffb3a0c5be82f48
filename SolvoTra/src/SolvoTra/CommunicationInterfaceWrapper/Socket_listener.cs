using SolvoTra.SerialInterface;

namespace SolvoTra.CommunicationInterfaceWrapper
{
    /// <summary>
    /// The UDP listener of SI (SI.listenIpAddress:SI.listenPort) that serves remote clients.
    /// </summary>
    public static class Socket_listener
    {
        public static void Start()
        {
            SI.Listening_Start();
        }

        public static void Stop()
        {
            SI.Listening_Stop();
        }
    }
}
