/*
 * Serializable subclass of DbAdapter2Exception that keeps no state. Its four constructors take
 * nothing, a message, a message with a cause, or serialization data, and each one forwards to the
 * base.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// Thrown when load Engineering Data from database failed.
	/// </summary>
	[Serializable]
	public class LoadEngineeringDataException : DbAdapter2Exception
	{
		public LoadEngineeringDataException():base()	{}
		public LoadEngineeringDataException(string message):base(message)	{}
		public LoadEngineeringDataException(string message, Exception innerException):base(message, innerException)	{}
		protected LoadEngineeringDataException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
