/*
 * Exception deriving from DbAdapter2Exception. It adds no fields, so a message and an optional
 * inner exception are all it carries.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 当删除一个已经加锁的记录时抛出的异常
	/// </summary>
	[Serializable]
	public class RemoveLockedRecordException : DbAdapter2Exception
	{
		public RemoveLockedRecordException():base()
		{}

		public RemoveLockedRecordException(string message):base(message)
		{}

		public RemoveLockedRecordException(string message, Exception innerException):base(message, innerException)
		{}

		/// <summary>
		/// Lets a serialized instance be rebuilt; marked protected as serialization constructors
		/// usually are.
		/// </summary>
		protected RemoveLockedRecordException(SerializationInfo info, StreamingContext context):base(info, context)
		{}
	}
}
