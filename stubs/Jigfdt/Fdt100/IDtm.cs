// Stand-in for Jigfdt.Fdt100.IDtm of the FDT 1.2 COM interop assembly Jigfdt: the main interface of an FDT 1.2 DTM.
namespace Jigfdt.Fdt100
{
    /// <summary>An FDT 1.2 DTM as its COM object; the product DTMs offer more interfaces on it.</summary>
    public interface IDtm
    {
        bool Config(string userInfo);
        bool Environment(string systemTag, IFdtContainer container);
        string GetFunctions(string operationState);
        bool InitNew(string deviceType);
        bool InvokeFunctionRequest(string invokeId, string functionCall);
        bool PrepareToDelete();
        bool PrepareToRelease();
        bool PrepareToReleaseCommunication();
        bool PrivateDialogEnabled(bool enabled);
        bool ReleaseCommunication();
        bool SetCommunication(IFdtCommunication communication);
        bool SetLanguage(int languageId);
    }
}
