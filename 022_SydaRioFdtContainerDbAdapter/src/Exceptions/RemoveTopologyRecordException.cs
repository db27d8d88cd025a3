/*
 * Subclass of DbAdapter2Exception whose constructors only forward to the base, so it can be caught
 * either by its own type or through the base type.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 删除Topology时出现的异常
	/// </summary>
	[Serializable]
	public class RemoveTopologyRecordException : DbAdapter2Exception
	{
		public RemoveTopologyRecordException():base()	{}
		public RemoveTopologyRecordException(string message):base(message){}
		public RemoveTopologyRecordException(string message, Exception innerException):base(message, innerException)	{}
		protected RemoveTopologyRecordException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
