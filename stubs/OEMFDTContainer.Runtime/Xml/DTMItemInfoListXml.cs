// Stand-in for OEMFDTContainer.Runtime.Xml.DTMItemInfoListXml of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Xml
{
    /// <summary>The descriptions of the DTM data items (FDT 1.2 DTMItemInfoList XML).</summary>
    public class DTMItemInfoListXml
    {
        public DTMItemInfoListXml(string xml)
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
