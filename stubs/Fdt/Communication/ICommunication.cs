// Stand-in for Fdt.Communication.ICommunication of the FDT 2 standard: the communication
// interface of a channel as the DTM that connects through it sees it; only disconnecting is used.
using System;

namespace Fdt.Communication
{
    public interface ICommunication
    {
        IAsyncResult BeginDisconnect(DisconnectRequest request, ProgressCallback progress, AsyncCallback callback, object asyncState);

        DisconnectResponse EndDisconnect(IAsyncResult result);
    }
}
