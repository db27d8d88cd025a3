using System;

namespace LordaRia.CommunicationDriver
{
    /// <summary>
    /// The connection between the communications driver and server DLL
    /// </summary>
    internal class Connection
    {

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public Connection(MnCommServicesClient deviceServerConnection)
        {
            DeviceServerConnection = deviceServerConnection;
            // Every Connection gets a fresh reference, even when it wraps a server client that
            // another Connection already uses. The reference, not the client, therefore identifies
            // a single Connection.
            CommunicationReference = Guid.NewGuid();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Communication Reference
        /// </summary>
        public Guid CommunicationReference { get; private set; }
        /// <summary>
        /// Device Communication Connection
        /// </summary>
        public MnCommServicesClient DeviceServerConnection { get; private set; }
        #endregion

        /// <summary>
        /// Request/Response or Signal Message.
        /// </summary>
        public Communication.Models.GarvaVelCommModel Body { get; set; }
    }
}
