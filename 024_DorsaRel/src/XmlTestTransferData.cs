/*
 * Is a ViewSetting root holding a PHistInfo, which the constructor creates so it starts non-null.
 */
using System.Xml.Serialization;

namespace DorsaRel
{
	[XmlRoot("ViewSetting")]
	public class XmlTestTransferData
	{
		public XmlTestTransferData()
		{
			PHistInfo = new PHistInfo();
		}
		public PHistInfo PHistInfo { get; set; }
	}
}
