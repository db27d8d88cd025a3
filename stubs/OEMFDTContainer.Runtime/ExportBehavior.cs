// Stand-in for OEMFDTContainer.Runtime.ExportBehavior of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Options of a topology export.</summary>
    public class ExportBehavior
    {
    }
}
