// Stand-in for OEMFDTContainer.Runtime.Callbacks.LogEventTypeEnum of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public enum LogEventTypeEnum
    {
        Information,
        Warning,
        Error
    }
}
