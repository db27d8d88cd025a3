/*
 * Derives from DbAdapter2Exception with no added members. The message-and-inner-exception overload
 * keeps the underlying database error attached as the cause.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// Thrown when save Engineering Data to database failed.
	/// </summary>
	[Serializable]
	public class SaveEngineeringDataException : DbAdapter2Exception
	{
		public SaveEngineeringDataException():base()	{}
		public SaveEngineeringDataException(string message):base(message)	{}
		public SaveEngineeringDataException(string message, Exception innerException):base(message, innerException)	{}
		/// <summary>
		/// Rebuilds a serialized instance through the base class.
		/// </summary>
		protected SaveEngineeringDataException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
