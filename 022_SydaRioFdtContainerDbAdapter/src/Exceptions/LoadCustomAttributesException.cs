/*
 * Exception derived from DbAdapter2Exception that defines no members beyond constructors, each of
 * which hands its arguments to the base.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 加载CustomAttribute时，时抛出的异常
	/// </summary>
	[Serializable]
	public class LoadCustomAttributesException : DbAdapter2Exception
	{
		public LoadCustomAttributesException():base()	{}
		public LoadCustomAttributesException(string message):base(message)
		{
		}
		/// <summary>
		/// Pass the exception that caused the failure here so its details stay reachable as the
		/// inner exception.
		/// </summary>
		public LoadCustomAttributesException(string message, Exception innerException):base(message, innerException)
		{
		}
	    protected LoadCustomAttributesException(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}
	}
}
