// Stand-in for Jigfdt.Fdt100.IFdtCommunicationEvents of the FDT 1.2 COM interop assembly Jigfdt: the callback interface receiving a channel's communication responses.
namespace Jigfdt.Fdt100
{
    public interface IFdtCommunicationEvents
    {
        void OnAbort(string communicationReference);
        void OnConnectResponse(string invokeId, string response);
        void OnDisconnectResponse(string invokeId, string response);
        void OnTransactionResponse(string invokeId, string response);
    }
}
