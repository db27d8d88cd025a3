// Stand-in for OEMFDTContainer.Runtime.DTMAddActionEnum of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    public enum DTMAddActionEnum
    {
        Validate = 0,
        NoValidation = 1
    }
}
