/*
 * Maps a sequence start element whose only content is a communicationReference attribute in the FF
 * data types namespace, omitted from output while null.
 */
using System.Xml.Serialization;

namespace Fdt.Xml.FdtFFH1CommunicationSchema {
	public class SequenceStart : CommonServices.Xml.XmlSettingsBase {
		
		private string m_communicationReference;

		public SequenceStart()
		{
		}

		[XmlAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
		public string communicationReference {
			get {
				return m_communicationReference;
			}
			set {
				m_communicationReference = value;
			}
		}

	}
}
