// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.SimpleIdentAttribute of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>An identification value compared as plain text.</summary>
    public class SimpleIdentAttribute : IdentAttribute
    {
        public SimpleIdentAttribute(string name, string value) : base(name, value)
        {
        }
    }
}
