using CommonServices.Xml;
using System.Xml.Serialization;

namespace CommonServices
{
	/// <summary>
	/// One operation of the state machine, read from its Name attribute.
	/// </summary>
	public class Operation : XmlSettingsBase
	{
		string m_Name;

		public Operation()
		{
		}

		[XmlAttribute("Name", Namespace = @"x-schema:StateMachineSchema.xml")]
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
	}
}
