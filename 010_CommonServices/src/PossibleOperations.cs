/*
 * Holds a list of Operation items, which XmlSerializer reads from and writes to repeated Operation
 * elements in the state-machine schema namespace.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

using CommonServices.Xml;	
using CommonServices.Diagnostics;


namespace CommonServices
{
	

	public class PossibleOperations : XmlSettingsBase
	{
		private ArrayList m_Operation = new ArrayList();
		
		public PossibleOperations()
		{
		}


		/// <summary>
		/// Type tells the serializer what the untyped ArrayList holds. The setter replaces the
		/// whole list.
		/// </summary>
		[XmlElement(ElementName="Operation" , Namespace="x-schema:StateMachineSchema.xml" , 
			 Type=typeof(Operation))]
		public ArrayList Operation
		{
			get
			{
				return m_Operation;
			}
			set
			{
				m_Operation = value;
			}
		}


	}
}
