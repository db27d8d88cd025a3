using System.Xml.Serialization;
using System.Collections;
using CommonServices.Xml;

namespace CommonServices
{
	public class PossibleStates : XmlSettingsBase
	{
		private ArrayList m_State = new ArrayList();

		public PossibleStates()
		{
		}

		/// <summary>
		/// Each State element in the state-machine schema namespace becomes a State object.
		/// </summary>
		[XmlElement("State", typeof(State), Namespace = "x-schema:StateMachineSchema.xml")]
		public ArrayList State
		{
			get { return m_State; }
			set { m_State = value; }
		}
	}
}
