// Stand-in for OEMFDTContainer.Runtime.Xml.DTMItemListXml of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Xml
{
    /// <summary>A list of DTM data items with their values (FDT 1.2 DTMItemList XML).</summary>
    public class DTMItemListXml
    {
        public DTMItemListXml(string xml)
        {
            Xml = xml;
        }

        public string Xml { get; private set; }

        public override string ToString()
        {
            return Xml;
        }
    }
}
