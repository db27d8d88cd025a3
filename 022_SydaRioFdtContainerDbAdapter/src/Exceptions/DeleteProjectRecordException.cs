/*
 * Exception class that extends DbAdapter2Exception. Each constructor delegates to the matching
 * base constructor, so the base holds the message, inner exception and serialized state.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 删除ProjectRecord时出现的异常
	/// </summary>
	[Serializable]
	public class DeleteProjectRecordException : DbAdapter2Exception
	{
		public DeleteProjectRecordException():base()	{}
		public DeleteProjectRecordException(string message):base(message){}
		public DeleteProjectRecordException(string message, Exception innerException):base(message, innerException)	{}
		protected DeleteProjectRecordException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
