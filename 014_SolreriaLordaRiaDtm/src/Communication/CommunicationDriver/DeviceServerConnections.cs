using System.Collections.Generic;
using System.Linq;

namespace Solreria.LordaRia.Dtm.Communication.CommunicationDriver
{
    internal class DeviceServerConnections
    {
        private readonly List<global::LordaRia.CommunicationDriver.MnCommServicesClient> _connections;

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceServerConnections()
        {
            _connections = new List<global::LordaRia.CommunicationDriver.MnCommServicesClient>();
        }

        /// <summary>
        /// Returns the connection if already available for a com-port. If no connection is available, new connection object is created and returned
        /// </summary>
        /// <param name="serverUri"></param>
        /// <param name="comPort"></param>
        /// <returns></returns>
        public global::LordaRia.CommunicationDriver.MnCommServicesClient GetConnection(string serverUri, int comPort)
        {
            // The port is matched by comparing its text form, so the case-insensitive option has
            // no effect on digits. If several clients share a port, the first one in the list
            // wins.
            var instance = _connections.FirstOrDefault(candidate => string.Compare(candidate.ComPort.ToString(), comPort.ToString(), System.StringComparison.InvariantCultureIgnoreCase) == 0);
            if (instance == null)
            {
                // A client created here is given only serverUri; the requested comPort is not
                // passed to it.
                instance = new global::LordaRia.CommunicationDriver.MnCommServicesClient(serverUri);
            }
            return instance;
        }
    }
}
