using System;


namespace CommonServices.Xml
{	
	/// <summary> Based exception.  All thrown exceptions subclass from this class.
	/// </summary>
	/// 
	public class XmlSettingsBaseException : System.Exception
	{
		/// <summary> Constructor taking a message.
		/// </summary>
		public XmlSettingsBaseException(string message):base(message)
		{
		}
		
		/// <summary> Constructor taking a message and inner exception.
		/// </summary>
		public XmlSettingsBaseException(string message, Exception innerExc):base(message, innerExc)
		{
		}
	}

}
