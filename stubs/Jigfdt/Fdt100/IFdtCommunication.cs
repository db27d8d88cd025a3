// Stand-in for Jigfdt.Fdt100.IFdtCommunication of the FDT 1.2 COM interop assembly Jigfdt: the communication interface a channel offers to the DTMs below it.
namespace Jigfdt.Fdt100
{
    public interface IFdtCommunication
    {
        void Abort(string fieldbusFrame);
        bool ConnectRequest(IFdtCommunicationEvents callBack, string invokeId, string protocolId, string fieldbusFrame);
        bool DisconnectRequest(string invokeId, string fieldbusFrame);
        string GetSupportedProtocols();
        bool SequenceBegin(string fieldbusFrame);
        bool SequenceEnd(string fieldbusFrame);
        bool SequenceStart(string fieldbusFrame);
        bool TransactionRequest(string invokeId, string fieldbusFrame);
    }
}
