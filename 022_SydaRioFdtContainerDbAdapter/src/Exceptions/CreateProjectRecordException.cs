/*
 * Subtype of DbAdapter2Exception with the usual four constructors; the inner-exception overload
 * lets a caller keep the underlying database error as the cause.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// Thrown when adding project record failed.
	/// </summary>
	[Serializable]
	public class CreateProjectRecordException : DbAdapter2Exception
	{
		public CreateProjectRecordException():base()	{}
		public CreateProjectRecordException(string message):base(message)	{}
		public CreateProjectRecordException(string message, Exception innerException):base(message, innerException)	{}
		/// <summary>
		/// Called when a serialized instance is restored.
		/// </summary>
		protected CreateProjectRecordException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
