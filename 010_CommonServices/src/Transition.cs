/*
 * Describes one edge of a state machine: a starting state, an operation name and a target state.
 * XmlSerializer binds each to an attribute in the state-machine schema namespace.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using CommonServices.Xml;	
using CommonServices.Diagnostics;



namespace CommonServices
{
	public class Transition : XmlSettingsBase
	{

		private String m_FromState;
		
		private String m_OperationName;
		
		private String m_ToState;

		/// <summary>
		/// XmlSerializer needs this parameterless constructor, and the three properties stay null
		/// until they are set.
		/// </summary>
		public Transition()
		{
			
		}

		/// <summary>
		/// Because the attribute is namespace-qualified, the XML must use that schema namespace on
		/// the attribute itself.
		/// </summary>
		[XmlAttribute(AttributeName="FromState", Namespace="x-schema:StateMachineSchema.xml")] 
		public String FromState
		{
			get
			{
				return m_FromState;
			}
			set
			{
				m_FromState = value;
			}
		}
	
		[XmlAttribute(AttributeName="OperationName", Namespace="x-schema:StateMachineSchema.xml")] 
		public String OperationName
		{
			get
			{
				return m_OperationName;
			}
			set
			{
				m_OperationName = value;
			}
		}
	
		[XmlAttribute(AttributeName="ToState", Namespace="x-schema:StateMachineSchema.xml")] 
		public String ToState
		{
			get
			{
				return m_ToState;
			}
			set
			{
				m_ToState = value;
			}
		}
	}
}
