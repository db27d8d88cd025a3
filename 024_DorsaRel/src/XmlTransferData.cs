/*
 * Is a ViewSetting root holding an ExInfo, which the constructor creates so it starts non-null.
 */
using System.Xml.Serialization;

namespace DorsaRel
{
	[XmlRoot("ViewSetting")]
	public class XmlTransferData
	{
        public XmlTransferData()
        {
            ExInfo = new ExInfo();
        }

        public ExInfo ExInfo { get; set; }
    }
}
