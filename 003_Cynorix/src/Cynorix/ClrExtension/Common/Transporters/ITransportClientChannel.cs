using System;

namespace Cynorix.ClrExtension.Common.Transporters
{
    /// <summary>
    /// The end of a connection that connects to a server by its id.
    /// </summary>
    internal interface ITransportClientChannel : ITransportChannel, IDisposable
    {
        void Connect(String serverId);

        void Disconnect();
    }
}
