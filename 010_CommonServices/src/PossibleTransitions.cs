/*
 * XML-serializable settings that hold a list of transitions. Each ArrayList item is written as a
 * Transition element in the namespace that the attribute gives.
 */
using System.Xml.Serialization;
using System.Collections;
using CommonServices.Xml;
namespace CommonServices
{
	public class PossibleTransitions  : XmlSettingsBase
	{

		private ArrayList m_Transition = new ArrayList();
		public PossibleTransitions() : base()
		{
		}

		[XmlElement("Transition", typeof(Transition), Namespace = "x-schema:StateMachineSchema.xml")]
		public ArrayList Transition
		{
			get
			{
				return this.m_Transition;
			}
			set
			{
				m_Transition = value;
			}
		}

	}
}
