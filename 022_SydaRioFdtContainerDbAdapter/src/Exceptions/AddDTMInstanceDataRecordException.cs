/*
 * Serializable exception that derives from DbAdapter2Exception, so a handler for that base also
 * catches it. Each constructor passes its arguments to the base unchanged.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 添加DTMInstanceData时出现的异常
	/// </summary>
	[Serializable]
	public class AddDTMInstanceDataRecordException : DbAdapter2Exception
	{
		public AddDTMInstanceDataRecordException():base()	{}
		public AddDTMInstanceDataRecordException(string message):base(message)	{}
		public AddDTMInstanceDataRecordException(string message, Exception innerException):base(message, innerException)	{}
		/// <summary>
		/// Deserialization constructor that rebuilds the exception from serialized data.
		/// </summary>
		protected AddDTMInstanceDataRecordException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
