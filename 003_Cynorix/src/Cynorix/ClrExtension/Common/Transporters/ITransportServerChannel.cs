using System;

namespace Cynorix.ClrExtension.Common.Transporters
{
    /// <summary>
    /// The end of a connection that waits for one client under an id.
    /// </summary>
    internal interface ITransportServerChannel : ITransportChannel
    {
        /// <summary>
        /// Starts under a new id and returns it.
        /// </summary>
        String Start();

        void Start(String presetServerId);

        void Shutdown();
    }
}
