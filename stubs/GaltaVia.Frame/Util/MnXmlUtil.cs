// Stand-in for GaltaVia.FrameUtil.MnXmlUtil of the frame shell.
using System.Xml;
namespace GaltaVia.FrameUtil
{
    /// <summary>Loads XML documents without resolving external references.</summary>
    public static class MnXmlUtil
    {
        public static XmlDocument LoadXmlFile(string fileName)
        {
            var document = new XmlDocument { XmlResolver = null };
            document.Load(fileName);
            return document;
        }

        public static XmlDocument LoadXmlString(string xml)
        {
            var document = new XmlDocument { XmlResolver = null };
            document.LoadXml(xml);
            return document;
        }
    }
}
