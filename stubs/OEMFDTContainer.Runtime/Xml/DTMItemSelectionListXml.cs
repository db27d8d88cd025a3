// Stand-in for OEMFDTContainer.Runtime.Xml.DTMItemSelectionListXml of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Xml
{
    /// <summary>A selection of DTM data items (FDT 1.2 DTMItemSelectionList XML).</summary>
    public class DTMItemSelectionListXml
    {
        public DTMItemSelectionListXml(string xml)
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
