// Stand-in for OEMFDTContainer.Runtime.Xml.DTMParameterXml of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Xml
{
    /// <summary>The parameters of a DTM (FDT 1.2 DTMParameter XML).</summary>
    public class DTMParameterXml
    {
        public DTMParameterXml(string xml)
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
