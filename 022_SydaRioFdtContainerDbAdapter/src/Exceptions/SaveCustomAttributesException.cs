/*
 * Serializable exception in the DbAdapter2Exception hierarchy that declares nothing but
 * constructors passing message, cause or serialized state to the base.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 保存CustomAttribute时抛出的异常
	/// </summary>
	[Serializable]
	public class SaveCustomAttributesException : DbAdapter2Exception
	{
		public SaveCustomAttributesException():base()	{}
		public SaveCustomAttributesException(string message):base(message){}
		public SaveCustomAttributesException(string message, Exception innerException):base(message, innerException)	{}
		protected SaveCustomAttributesException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
