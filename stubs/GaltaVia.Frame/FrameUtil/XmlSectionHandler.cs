// Stand-in for GaltaVia.FrameUtil.XmlSectionHandler of the frame shell.
using System.Configuration;
using System.Xml;
namespace GaltaVia.FrameUtil
{
    /// <summary>Hands a configuration section to its reader as the section's XML element.</summary>
    public class XmlSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section as XmlElement;
        }
    }
}
