/*
 * Exception class in the DbAdapter2Exception family. Its four constructors forward to the base
 * unchanged, and the inner-exception form keeps the failure's original cause.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 删除DTMInstanceData时出现的异常
	/// </summary>
	[Serializable]
	public class RemoveDTMInstanceDataRecordException : DbAdapter2Exception
	{
		public RemoveDTMInstanceDataRecordException():base()	{}
		public RemoveDTMInstanceDataRecordException(string message):base(message){}
		public RemoveDTMInstanceDataRecordException(string message, Exception innerException):base(message, innerException)	{}
		/// <summary>
		/// Deserialization constructor, protected so only the serializer and subclasses use it.
		/// </summary>
		protected RemoveDTMInstanceDataRecordException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
