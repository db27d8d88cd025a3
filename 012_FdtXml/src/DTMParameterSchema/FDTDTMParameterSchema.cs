/*
 * Two XmlSerializer types for the DTM parameter schema. UserDefinedBus wraps one list of VFDs
 * taken from the H1 management schema. InternalChannel holds one Module element plus optional
 * readAccess, writeAccess and nodeId attributes.
 */
using System.Xml.Serialization;


namespace Fdt.Xml.DTMParameterSchema 
{   
	
	
	public class UserDefinedBus : CommonServices.Xml.XmlSettingsBase
	{
		private Fdt.Xml.FdtFFH1ManagementSchema.ListOfH1NmaVfds m_ListOfVfds;

		public UserDefinedBus () 
		{
		}

		/// <summary>
		/// The XML element name comes from this attribute, not from the property name, so renaming
		/// ListOfVfds still leaves the output as ListOfH1NmaVfds.
		/// </summary>
		[XmlElement("ListOfH1NmaVfds" , typeof(Fdt.Xml.FdtFFH1ManagementSchema.ListOfH1NmaVfds), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
		public Fdt.Xml.FdtFFH1ManagementSchema.ListOfH1NmaVfds ListOfVfds
		{
			get
			{
				return m_ListOfVfds;
			}
			set
			{
				m_ListOfVfds = value;
			}
		}

	}
	public class InternalChannel : CommonServices.Xml.XmlSettingsBase
	{
		private Module m_Module;
		/// <summary>
		/// Parses the text "true", which gives the same result as the literal true. A new channel
		/// therefore reads as readable and not writable. Neither attribute is written until its
		/// setter runs or its Specified flag is set.
		/// </summary>
		private bool m_readAccess = (bool) System.Convert.ChangeType( "true"  , typeof(bool));

		[XmlIgnore()]
		public bool readAccessSpecified;
		private bool m_writeAccess = (bool) System.Convert.ChangeType( "false"  , typeof(bool));

		[XmlIgnore()]
		public bool writeAccessSpecified;
		private string m_nodeId;

		[XmlIgnore()]
		public bool nodeIdSpecified;

		public InternalChannel () 
		{
		}

		[XmlElement("Module" , typeof(Module), Namespace="x-schema:DTMParameterSchema.xml")]
		public Module Module
		{
			get
			{
				return m_Module;
			}
			set
			{
				m_Module = value;
			}
		}
		[XmlAttributeAttribute( "readAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool readAccess
		{
			get
			{
				return m_readAccess;
			}
			set
			{
				m_readAccess = value;
				readAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "writeAccess" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public bool writeAccess
		{
			get
			{
				return m_writeAccess;
			}
			set
			{
				m_writeAccess = value;
				writeAccessSpecified = true;
			}
		}
		[XmlAttributeAttribute( "nodeId" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string nodeId
		{
			get
			{
				return m_nodeId;
			}
			set
			{
				m_nodeId = value;
				nodeIdSpecified = true;
			}
		}
	}
	
}
