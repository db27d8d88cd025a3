// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.RegExpIdentAttribute of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>An identification value given as a regular expression.</summary>
    public class RegExpIdentAttribute : IdentAttribute
    {
        public RegExpIdentAttribute(string name, string value) : base(name, value)
        {
        }
    }
}
