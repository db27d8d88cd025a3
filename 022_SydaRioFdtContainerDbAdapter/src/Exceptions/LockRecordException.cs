/*
 * Exception type in the DbAdapter2Exception hierarchy; it declares only pass-through constructors,
 * so catching the base type also covers it.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 对UnLocked的DataRecord进行锁定时，抛出的时异常
	/// </summary>
	[Serializable]
	public class LockRecordException : DbAdapter2Exception
	{
		public LockRecordException():base()	{}
		public LockRecordException(string message):base(message){}
		public LockRecordException(string message, Exception innerException):base(message, innerException)	{}
		/// <summary>
		/// Needed so that an instance marked [Serializable] can be rebuilt after serialization.
		/// </summary>
		protected LockRecordException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
