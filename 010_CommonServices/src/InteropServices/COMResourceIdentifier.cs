using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices; 
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.InteropServices;
using Microsoft.Win32;

namespace CommonServices.InteropServices
{
	/// <summary>Defines a type converter for converting <see cref="COMResourceIdentifier"/> objects
	/// to and from other data types.</summary>
	public class COMResourceIdentifierConverter : ExpandableObjectConverter
	{
		#region Public Constructors
		/// <summary>Constructs and initializes a new instance of the <see cref="COMResourceIdentifierConverter"/> class.</summary>
		public COMResourceIdentifierConverter()
		{ }
		#endregion

		#region COMResourceIdentifierConverter Members
		/// <summary>Returns whether this converter can convert an object of the source type to the native type of the converter.</summary>
		/// <param name="context">A type descriptor that provides a format context.</param>
		/// <param name="destinationType">A <see cref="Type"/> that specifies the type you want to convert to.</param>
		/// <returns><see langword="true"/> if this converter can perform the conversion; otherwise, <see langword="false"/>.</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if(destinationType == null)
			{
				throw new ArgumentNullException("destinationType");
			}

			// InstanceDescriptor support lets designers serialize the identifier as a constructor
			// call taking its absolute URI string.
			if(destinationType == typeof(InstanceDescriptor))
			{
				return true; 
			}

			return base.CanConvertTo (context, destinationType);
		}

		/// <summary>Attempts to convert a <see cref="COMResourceIdentifier"/> object to another data type.</summary>
		/// <param name="context">A type descriptor that provides a format context.</param>
		/// <param name="culture">A <see cref="CultureInfo"/> that specifies a culture to represent the connection.</param>
		/// <param name="value">The <see cref="COMResourceIdentifier"/> object to convert.</param>
		/// <param name="destinationType">A <see cref="Type"/> that specifies the type you want to convert to.</param>
		/// <returns>An <see cref="Object"/> that represents the converted value.</returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo 
			culture, object value, Type destinationType)
		{
			if(destinationType == null)
			{
				throw new ArgumentNullException("destinationType");
			}
			if(value == null)
			{
				throw new ArgumentNullException("value");
			}
			
			if(value is COMResourceIdentifier && destinationType == typeof(InstanceDescriptor))
			{
				COMResourceIdentifier id = (COMResourceIdentifier)value;

				Type[] types;
				ConstructorInfo constructor;
				object[] arguments;

				if((constructor = typeof (COMResourceIdentifier).GetConstructor(types = new Type[] 
					{ typeof (string)})) != null)
				{
					// The designer regenerates the object through the string constructor, so that
					// constructor must be able to parse the AbsoluteUri this produces.
					return new InstanceDescriptor(constructor, arguments = new object[] 
						{ id.Uri.AbsoluteUri }, true);
				}
			}

			return base.ConvertTo (context, culture, value, destinationType);
		}
		#endregion
	}

	/// <summary>Defines an identifier that is used to uniquely identify a COM object.</summary>
	[Serializable]
	[TypeConverter(typeof(COMResourceIdentifierConverter))]
	public class COMResourceIdentifier : ICloneable, ISerializable
	{
		#region Private Fields
		private const string fragmentSerializationName = "COMResourceIdentifier.Fragment";
		private const string hostSerializationName = "COMResourceIdentifier.Host";
		private const string pathSerializationName = "COMResourceIdentifier.Path";
		private const string portSerializationName = "COMResourceIdentifier.Port";
		private const string schemeSerializationName = "COMResourceIdentifier.Scheme";
		private const string versionSerializationName = "COMResourceIdentifier.Version";
		/// <summary>Represents an empty instance of the <see cref="COMResourceIdentifier"/> class.</summary>
		public static readonly COMResourceIdentifier Empty = new COMResourceIdentifier();
		UriBuilder m_uriBuilder;
		private string m_UserType = string.Empty;
		#endregion

		#region Public Constructors
		/// <summary>Constructs and initializes a new instance of the <see cref="COMResourceIdentifier"/> class.</summary>
		public COMResourceIdentifier()
		{ 
			// Every constructor but the URI one sets scheme, host, port and CLSID explicitly,
			// because the UriBuilder defaults differ.
			m_uriBuilder = new UriBuilder();  
			Scheme = "dcom"; 
			Host = "localhost"; 
			Port = 0; 
			Clsid = new System.Guid("00000000-0000-0000-0000-000000000000");
		}

		/// <summary>Constructs and initializes a new instance of the <see cref="COMResourceIdentifier"/> class.</summary>
		public COMResourceIdentifier(string progID, string host)
		{ 
			if(host == null)
            {
                throw new System.ArgumentNullException("host");
            }
            
            // The GUID is read from the type without checking it, so a ProgID that does not
            // resolve makes this constructor throw.
            Type comServerType = Type.GetTypeFromProgID (progID);
            m_uriBuilder = new UriBuilder();  
            Scheme = "dcom"; 
            Host = host; 
            Port = 0; 
            Clsid = comServerType.GUID;
			ProgID = progID;
        }

		/// <summary>Constructs and initializes a new instance of the <see cref="COMResourceIdentifier"/> class.</summary>
		public COMResourceIdentifier(Guid clsid)
		{ 
			m_uriBuilder = new UriBuilder();  
			Scheme = "dcom"; 
			Host = "localhost"; 
			Port = 0; 
			Clsid = clsid;
			ProgID = CommonServices.InteropServices.ShellExtension.Win32.ProgIDFromCLSID (clsid);
		}

		/// <summary>Constructs and initializes a new instance of the <see cref="COMResourceIdentifier"/> class.</summary>
		public COMResourceIdentifier(string uri)
		{ m_uriBuilder = new UriBuilder(uri); 
			if(m_uriBuilder.Fragment.Replace ("#", "").Length == 0)
			{
				Clsid = Guid.Empty;
			}
		}

        /// <summary>Constructs and initializes a new instance of the <see cref="COMResourceIdentifier"/> class.</summary>
		public COMResourceIdentifier(Guid clsid, string host)
		{ 
            if(host == null)
            {
                throw new System.ArgumentNullException("host");
            }

            m_uriBuilder = new UriBuilder();  
			Scheme = "dcom"; 
			Host = host; 
			Port = 0; 
			Clsid = clsid;
		}

		/// <summary>Initializes a new instance of the <see cref="COMResourceIdentifier"/> class for deserialization.</summary>
		/// <param name="info">A <see cref="SerializationInfo"/> containing the serialization information.</param>
		/// <param name="context">A <see cref="StreamingContext"/> indicating the source of the serialization stream.</param>
		internal COMResourceIdentifier(SerializationInfo info, StreamingContext context)
		{
			m_uriBuilder = new UriBuilder();  
			// The version is read but not used; it only has to be present in the stream.
			string version = info.GetString (versionSerializationName);

			Scheme = info.GetString(schemeSerializationName);
			Host = info.GetString(hostSerializationName);
			Port = info.GetInt32(portSerializationName);

			ProgID = info.GetString(pathSerializationName); 
			// The fragment entry stores the CLSID as a string and is parsed back into a GUID.
			Clsid = new Guid(info.GetString(fragmentSerializationName));
		}

		#endregion


		#region Operations
		/// <summary>Determines whether the current instance and the specified object are equivalent.</summary>
		/// <param name="target">The object to test.</param>
		/// <returns><see langword="true"/> is both instances are equivalent; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object target)
		{
			if(target is COMResourceIdentifier)
			{
				COMResourceIdentifier uri = (COMResourceIdentifier)target;
				return ToString() == uri.ToString(); 
			}
			else
			{
				return false; 
			} 
		}

		/// <summary>Gets a unique hash fore this instance to be used in hash tables.</summary>
		/// <returns>A unique hash fore this instance to be used in hash tables.</returns>
		public override int GetHashCode()
		{
			return ToString().GetHashCode (); 
		}

		/// <summary>Populates a <see cref="SerializationInfo"/> object with the data needed to serialize the current instance.</summary>
		/// <param name="info">A <see cref="SerializationInfo"/> object to be populated with serialization information.</param>
		/// <param name="context">A <see cref="StreamingContext"/> object defining the target of the serialization.</param>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(versionSerializationName, Assembly.GetExecutingAssembly().GetName().Version.ToString());
			info.AddValue(schemeSerializationName, Scheme);
			info.AddValue(hostSerializationName, Host);
			info.AddValue(portSerializationName, Port);
			info.AddValue(pathSerializationName, ProgID);
			info.AddValue(fragmentSerializationName, Clsid.ToString());
		}

		/// <summary>Defines equivalence between two <see cref="COMResourceIdentifier"/> objects.</summary>
		/// <param name="obj1">The first object to test for equivalence.</param>
		/// <param name="obj2">The second object to test for equivalence.</param>
		/// <returns><see langword="true"/> if the two objects are equivalent; otherwise, <see langword="false"/>.</returns>
		public static bool operator ==(COMResourceIdentifier obj1, COMResourceIdentifier obj2) 
		{
			// A reference cast avoids recursing into this operator when checking for null.
			if((object)obj1 != null)
			{
				return obj1.Equals(obj2);
			}
			return (object)obj2 == null;
		}

		/// <summary>Defines difference between two <see cref="COMResourceIdentifier"/> objects.</summary>
		/// <param name="obj1">The first object to test for difference.</param>
		/// <param name="obj2">The second object to test for difference.</param>
		/// <returns><see langword="true"/> if the two objects are different; otherwise, <see langword="false"/>.</returns>
		public static bool operator !=(COMResourceIdentifier obj1, COMResourceIdentifier obj2) 
		{
			if((object)obj1 != null)
			{
				return !obj1.Equals(obj2);
			}
			return (object)obj2 != null;
		}

		/// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
		public override string ToString()
		{
			if(m_uriBuilder.Scheme.ToLower () == "dcom")
			{
				string[] totalPath =
					{
						m_uriBuilder.Scheme, 
						"://", 
						m_uriBuilder.Host, 
						"/",
						ProgID, 
						"#",
						Clsid.ToString()
					};

				return string.Concat(totalPath);
			}

			return m_uriBuilder.ToString (); 
		}
		#endregion

		[Description ("CLSID of the specified server. Either this or the ProgID " +
		 "must be specified to connecto to a DCOM server.")]
		[DefaultValue(typeof (System.Guid), "00000000-0000-0000-0000-000000000000")]
		public virtual System.Guid Clsid 
		{
			// UriBuilder returns the fragment with a leading '#', which must be stripped before
			// the GUID is parsed.
			get { return new Guid (m_uriBuilder.Fragment.Replace ("#", "")); } 
			set { m_uriBuilder.Fragment = value.ToString (); } 
		}

        [System.ComponentModel.Browsable(true)]
        public string UserType
        {
            get { return m_UserType; }
            set { m_UserType = value; }
        }

        [System.ComponentModel.Browsable (false), Description ("Returns a human readable name of the " + 
            "identified server. This is only valid when connected to a DCOM server.")]
		public virtual string FriendlyName
		{ 
			// FriendlyName and ProgID both return the same UriBuilder path.
			get { return m_uriBuilder.Path; } 
		}
		
		[DefaultValue("localhost")]
		public virtual string Host 
		{
			get { return m_uriBuilder.Host; } 
			set { m_uriBuilder.Host = value; } 
		}
		
		[DefaultValue(0), Browsable (false)]
		public virtual int Port 
		{
			get { return m_uriBuilder.Port; } 
			set { m_uriBuilder.Port = value; }
		}

		[Description("ProgID of the specified server. Either this or the CLSID " +
		 "must be specified to connecto to a DCOM server."), DefaultValue("")]
		public virtual string ProgID 
		{
			get { return m_uriBuilder.Path; }
			// The ProgID is stored as the URI path, so UriBuilder may add a leading slash when the
			// value is read back.
			set { m_uriBuilder.Path = value; }
		}

		[DefaultValue("dcom"), Browsable (false)]
		public virtual string Scheme 
		{
			get { return m_uriBuilder.Scheme; } 
			set { m_uriBuilder.Scheme = value; }
		}

        [Browsable (false)]
        internal Uri Uri
        {
            get { return m_uriBuilder.Uri; }
        }

        public object Clone ()
        {
            // The CLSID, host, scheme, port, ProgID and UserType are all copied.
            COMResourceIdentifier clone = new COMResourceIdentifier ( this.Clsid, this.Host);
            clone.Scheme = this.Scheme;
            clone.Port = this.Port;
            clone.ProgID = this.ProgID;
            clone.UserType = this.UserType;
            return clone;
        }
	}
}
