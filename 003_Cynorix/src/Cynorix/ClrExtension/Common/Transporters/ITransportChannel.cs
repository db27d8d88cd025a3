using System;
using Cynorix.ClrExtension.Common.Messages;

namespace Cynorix.ClrExtension.Common.Transporters
{
    /// <summary>
    /// One end of a connection that carries transporter messages both ways.
    /// </summary>
    internal interface ITransportChannel
    {
        void StartListening(Action<TransporterRequest> requestCallback, Action<TransporterResponse> responseCallback);

        void SendMessage(TransporterMessage message);
    }
}
