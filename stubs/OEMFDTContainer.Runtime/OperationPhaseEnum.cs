// Stand-in for OEMFDTContainer.Runtime.OperationPhaseEnum of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    public enum OperationPhaseEnum
    {
        Engineering = 0,
        Commissioning = 1,
        Operation = 2,
        Maintenance = 3
    }
}
