/*
 * Derives from DbAdapter2Exception and adds no state; its constructors follow the usual
 * four-constructor exception pattern.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 添加Topology时出现的异常
	/// </summary>
	[Serializable]
	public class AddTopologyRecordException : DbAdapter2Exception
	{
		public AddTopologyRecordException():base()	{}
		public AddTopologyRecordException(string message):base(message)	{}
		public AddTopologyRecordException(string message, Exception innerException):base(message, innerException)	{}
		/// <summary>
		/// Protected, so only runtime serialization and subclasses can call it when an instance is
		/// restored.
		/// </summary>
		protected AddTopologyRecordException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
