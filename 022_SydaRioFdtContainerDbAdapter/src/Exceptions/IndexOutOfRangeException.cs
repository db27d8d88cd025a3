using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// This type has the same short name as System.IndexOutOfRangeException and does not derive
	/// from it. A catch of the System type will not catch it, so code that uses both namespaces
	/// needs the full name.
	/// </summary>
	[Serializable]
	public class IndexOutOfRangeException : DbAdapter2Exception
	{
	    /// <summary>
		///	Constructor.
		/// </summary>
		public IndexOutOfRangeException():base()	{}

		/// <summary>
		///	Constructor.
		/// </summary>
		/// <param name="message">Contains the error message.</param>
		public IndexOutOfRangeException(string message):base(message)
		{
		}

		/// <summary>
		///	Constructor.
		/// </summary>
		/// <param name="message">Contains the error message.</param>
		/// <param name="innerException">Contains the inner exception.</param>
		public IndexOutOfRangeException(string message, Exception innerException):base(message, innerException)
		{
		}

		/// <summary>
		///	Constructor.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected IndexOutOfRangeException(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}
	}
}
