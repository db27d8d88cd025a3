// Stand-in for OEMFDTContainer.Runtime.FDTVersion of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    public enum FDTVersion
    {
        FdtVersion12 = 12,
        FdtVersion2 = 20
    }
}
