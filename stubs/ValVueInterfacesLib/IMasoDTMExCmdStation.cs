// Stand-in for ValVueInterfacesLib.IMasoDTMExCmdStation of the COM interfaces of the product DTMs (ValVueInterfacesLib).
namespace ValVueInterfacesLib
{
    /// <summary>Runs the product DTMs' extended XML commands.</summary>
    public interface IMasoDTMExCmdStation
    {
        void Initialize(IMasoDTMExCmdResultConsumer resultConsumer);

        void SyncExec(string invokeId, string commandXml, out string result);

        void AsyncExec(string invokeId, string commandXml);

        void CancelExec(string invokeId);
    }
}
