// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.IdentAttribute of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>One identification value of a device (manufacturer, device type, protocol...).</summary>
    public abstract class IdentAttribute
    {
        protected IdentAttribute(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
