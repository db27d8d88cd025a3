/*
 * Serializable DbAdapter2Exception subtype with no fields of its own. Catching DbAdapter2Exception
 * also catches it, and the message and inner exception go straight to the base.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 当解锁一个未锁住的记录时，抛出的异常
	/// </summary>
	[Serializable]
	public class DataRecordNotLockedException : DbAdapter2Exception
	{
		public DataRecordNotLockedException():base()	{}
		public DataRecordNotLockedException(string message):base(message){}
		public DataRecordNotLockedException(string message, Exception innerException):base(message, innerException)	{}
		protected DataRecordNotLockedException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
