// Stand-in for OEMFDTContainer.Runtime.FDTValidator of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Checks FDT XML documents against the FDT schemas in a folder.</summary>
    public class FDTValidator
    {
        public FDTValidator(string schemaPath, bool validateAlways)
        {
            SchemaPath = schemaPath;
            ValidateAlways = validateAlways;
        }

        public string SchemaPath { get; private set; }

        public bool ValidateAlways { get; private set; }
    }
}
