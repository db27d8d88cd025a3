/*
 * Serializable DbAdapter2Exception subtype with no state of its own; every constructor only passes
 * values to the base.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 删除DTM时出现的异常
	/// </summary>
	[Serializable]
	public class RemoveDTMRecordException : DbAdapter2Exception
	{
		public RemoveDTMRecordException():base()	{}
		public RemoveDTMRecordException(string message):base(message){}
		public RemoveDTMRecordException(string message, Exception innerException):base(message, innerException)	{}
		protected RemoveDTMRecordException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
