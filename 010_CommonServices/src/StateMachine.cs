/*
 * Holds a named state machine definition as an XML-serializable settings object. The possible
 * states, operations and transitions are each mapped to one child element and the name to an
 * attribute, all in the x-schema:StateMachineSchema.xml namespace, so XmlSerializer reads and
 * writes a document through these properties. They are plain get/set pairs with no checks, and
 * each stays null until set or deserialized.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Security.Principal;
using System.Security;
using CommonServices.StateMachineService;
using CommonServices.Xml;

namespace CommonServices
{
	/// <summary>
	/// Summary description for StateMachine
	/// </summary>
	public class StateMachine : XmlSettingsBase
	{
		private PossibleStates		m_PossibleStates;
		private PossibleOperations	m_PossibleOperations;
		private PossibleTransitions m_PossibleTransitions;
		private string				m_Name;

		public StateMachine ()
		{

		}

		[XmlElement ("PossibleStates",typeof (PossibleStates), Namespace ="x-schema:StateMachineSchema.xml")]
		public PossibleStates PossibleStates
		{
			get { return m_PossibleStates; }
			set { m_PossibleStates = value; }
		}

		[XmlElement ("PossibleOperations",typeof (PossibleOperations), Namespace ="x-schema:StateMachineSchema.xml")]
		public PossibleOperations PossibleOperations
		{
			get { return m_PossibleOperations; }
			set { m_PossibleOperations = value; }
		}
		
		[XmlElement ("PossibleTransitions",typeof (PossibleTransitions), Namespace ="x-schema:StateMachineSchema.xml")]
		public PossibleTransitions PossibleTransitions
		{
			get { return m_PossibleTransitions; }
			set { m_PossibleTransitions = value; }
		}

		[XmlAttribute("Name", Namespace ="x-schema:StateMachineSchema.xml")]
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
	}
}
