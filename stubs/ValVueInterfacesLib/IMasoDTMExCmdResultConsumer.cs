// Stand-in for ValVueInterfacesLib.IMasoDTMExCmdResultConsumer of the COM interfaces of the product DTMs (ValVueInterfacesLib).
namespace ValVueInterfacesLib
{
    /// <summary>Receives the results of commands a DTM runs asynchronously.</summary>
    public interface IMasoDTMExCmdResultConsumer
    {
        void OnCommandResult(string invokeId, string result);
    }
}
