/*
 * Exception type that extends DbAdapter2Exception without adding state; handlers for the base type
 * also catch it.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 对Unlocked的LockRecord进行解锁时出现的异常。
	/// </summary>
	[Serializable]
	public class UnlockRecordException : DbAdapter2Exception
	{
		public UnlockRecordException():base()	{}
		public UnlockRecordException(string message):base(message){}
		public UnlockRecordException(string message, Exception innerException):base(message, innerException)	{}
		/// <summary>
		/// Serialization constructor; required so that the [Serializable] attribute works when an
		/// instance is restored.
		/// </summary>
		protected UnlockRecordException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
