// Stand-in for OEMFDTContainer.Runtime.ImportBehavior of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Options of a topology import.</summary>
    public class ImportBehavior
    {
        public bool KeepDtmSystemTags { get; set; }
    }
}
