/*
 * Adds version, OS-type and, when set, timeout headers to a handler, then starts the request with
 * Http.connect.
 */
using Dorbetor;
using Dcs;

namespace Server
{
    public class Connection
    {
        const string TimeOutKey = "SGNAppTimeOut";
        const string OSTypeKey = "SGNOsType";
        const string GameVersion = "SGNAppVer";

        public Connection()
        {
        }

        static public void start(HttpHandler hdl)
        {
            hdl.addHeader(GameVersion, ServerConnector.GetGameVersion());
            // A timeout of zero or less sends no timeout header.
            if (0 < hdl.timeout)
            {
                hdl.addHeader(TimeOutKey, "" + hdl.timeout);
            }
            hdl.addHeader(OSTypeKey, "2");
            Http.connect(hdl);
        }
    }
}
