// Stand-in for OEMFDTContainer.Runtime.HelpInfo of the outside OEM FDT container runtime:
// one help document that a DTM offers for its device.
namespace OEMFDTContainer.Runtime
{
    public class HelpInfo
    {
    }
}
