/*
 * Exception in the DbAdapter2Exception family with an optional message and inner exception. It
 * adds no fields, so its constructors only forward values to the base.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 添加DTM时出现的异常
	/// </summary>
	[Serializable]
	public class AddDTMRecordException : DbAdapter2Exception
	{
		public AddDTMRecordException():base()	{}
		public AddDTMRecordException(string message):base(message)	{}
		public AddDTMRecordException(string message, Exception innerException):base(message, innerException)	{}
		protected AddDTMRecordException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
