// Stand-in for Jigfdt.Fdt100.IDtmEvents of the FDT 1.2 COM interop assembly Jigfdt: the frame application's callback interface for DTM notifications.
namespace Jigfdt.Fdt100
{
    public interface IDtmEvents
    {
        void OnApplicationClosed(string invokeId);
        void OnErrorMessage(string systemTag, string errorMessage);
        void OnFunctionChanged(string systemTag);
        void OnOnlineStateChanged(string systemTag, bool online);
        void OnParameterChanged(string systemTag, string parameter);
        void OnPreparedToRelease(string systemTag);
        void OnPreparedToReleaseCommunication(string systemTag);
        void OnProgress(string systemTag, string title, int percent, bool show);
    }
}
