using System;
using System.Xml;
using System.Xml.Serialization;
using CommonServices.Xml;

namespace Fdt.Xml.FDTDataTypesSchema
{
	/// <summary>
	/// Version details stored as string attributes. Every attribute except name is gated by its own
	/// Specified flag.
	/// </summary>
	public class VersionInformation: XmlSettingsBase
	{

		#region Members
		
		private string m_nodeId;
		/// <summary>
		/// A boolean that indicates if attribute nodeId is specified
		/// </summary>
		[XmlIgnore]
		public Boolean nodeIdSpecified;

		/// <summary>
		/// Starts true and is written only when readAccessSpecified is true.
		/// </summary>
		private Boolean m_readAccess= (Boolean) Convert.ChangeType("true", typeof(Boolean));
		/// <summary>
		/// A boolean that indicates if attribute readAccess is specified
		/// </summary>
		[XmlIgnore]
		public Boolean readAccessSpecified;

		/// <summary>
		/// Starts false and is written only when writeAccessSpecified is true.
		/// </summary>
		private Boolean m_writeAccess= (Boolean) Convert.ChangeType("false", typeof(Boolean));
		/// <summary>
		/// A boolean that indicates if attribute writeAccess is specified
		/// </summary>
		[XmlIgnore]
		public Boolean writeAccessSpecified;

		/// <summary>
		/// name has no Specified flag, so it is written whenever it is non-null.
		/// </summary>
		private System.String m_name;
		/// <summary>
		/// Setting vendor, version, date or descriptor also sets its flag. Clearing a value with
		/// null leaves the flag true.
		/// </summary>
		private System.String m_vendor;
		/// <summary>
		/// A boolean that indicates if attribute vendor is specified
		/// </summary>
		[XmlIgnore]
		public Boolean vendorSpecified;

		private System.String m_version;
		/// <summary>
		/// A boolean that indicates if attribute version is specified
		/// </summary>
		[XmlIgnore]
		public Boolean versionSpecified;

		/// <summary>
		/// The date is kept as free text. No date parsing or format check takes place here.
		/// </summary>
		private System.String m_date;
		/// <summary>
		/// A boolean that indicates if attribute date is specified
		/// </summary>
		[XmlIgnore]
		public Boolean dateSpecified;

		private System.String m_descriptor;
		/// <summary>
		/// A boolean that indicates if attribute descriptor is specified
		/// </summary>
		[XmlIgnore]
		public Boolean descriptorSpecified;



		
		#endregion

		#region Constructors

		public VersionInformation()
		{
		}
		#endregion

		#region Properties

		/// <summary nodeId="10106">
		/// 
		///               nodeId is a unique identifier for a Block.
		///               nodeId (assigned by the Interoperability Task Force) is used to associate 
		///             
		/// </summary>
		[XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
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

		/// <summary nodeId="10343">
		/// 
		///               Indicates if the Node can perform a read operation.
		///               True implies a read operation allowed, false prohibited.
		///             
		/// </summary>
		[XmlAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Boolean readAccess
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

		/// <summary nodeId="10344">
		/// 
		///               Indicates if the Node can perform a write operation.
		///               True implies a write operation allowed, false prohibited.
		///             
		/// </summary>
		[XmlAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Boolean writeAccess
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



		/// <summary>
		/// An empty string is still written as an empty attribute. Only null omits it.
		/// </summary>
		[XmlAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public System.String name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		/// <summary nodeId="10240">
		/// 
		///               DTM Vendor field
		///            
		/// </summary>
		[XmlAttribute("vendor", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public System.String vendor
		{
			get
			{
				return m_vendor;
			}
			set
			{
				m_vendor = value;
				vendorSpecified = true;
			}
		}

		/// <summary nodeId="10242">
		/// 
		///               DTM Release field
		///            
		/// </summary>
		[XmlAttribute("version", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public System.String version
		{
			get
			{
				return m_version;
			}
			set
			{
				m_version = value;
				versionSpecified = true;
			}
		}

		/// <summary nodeId="10243">
		/// 
		///               DTM Date
		///            
		/// </summary>
		[XmlAttribute("date", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public System.String date
		{
			get
			{
				return m_date;
			}
			set
			{
				m_date = value;
				// Assigning any value, including null, keeps the date marked as specified.
				dateSpecified = true;
			}
		}

		[XmlAttribute("descriptor", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public System.String descriptor
		{
			get
			{
				return m_descriptor;
			}
			set
			{
				m_descriptor = value;
				descriptorSpecified = true;
			}
		}

		#endregion





	}
}
