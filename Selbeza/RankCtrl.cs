/*
 * Keeps static state for the whole application: two SQLite connections with their commands, a
 * socket, site and user identifiers, ports, an exit flag and a clsSelbeza object. The four
 * properties have only setters, so callers can store site and user values but cannot read them
 * back through this class.
 */
using System.Data.SQLite;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Selbeza
{
    internal class RankCtrl
    {
        private static SQLiteConnection timeConn;
        private static SQLiteConnection rankConn;
        private static SQLiteCommand timeCmd;
        private static SQLiteCommand rankCmd;
        private static Socket s;
        private static string siteId;
        private static string siteUser;
        private static string selbezaUser;
        private static int selbezaPort;
        private static int LocalPort;
        private static bool isExit;
        private static string sql;
        private static clsSelbeza cfgSelbeza;

        public static string SiteID {
            set { siteId = value; }
        }
        public static string SiteUser {
            set { siteUser = value; }
        }
        public static string SelbezaUser {
            set { selbezaUser = value; }
        }
        public static int SelbezaPort {
            set { selbezaPort = value; }
        }
    }
}
