/*
 * Keeps a static socket, user name and port for the whole application, with the user name and port
 * set through write-only static properties.
 */
using System.Net.Sockets;

namespace Selbeza
{
    internal class TipsCtrl
    {
        private static Socket s;
        private static string selbezaUser;
        private static int selbezaPort;

        public static string SelbezaUser {
            set { selbezaUser = value; }
        }
        public static int SelbezaPort {
            set { selbezaPort = value; }
        }

        public static void Start()
        {
        }
    }
}
