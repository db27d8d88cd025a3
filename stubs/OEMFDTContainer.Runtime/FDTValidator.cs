// Stand-in for OEMFDTContainer.Runtime.FDTValidator of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>The FDT XML schema validator the runtime hands out; the add-in only keeps it.</summary>
    public class FDTValidator
    {
        public FDTValidator(string schemaPath, bool validateAlways)
        {
        }
    }
}
