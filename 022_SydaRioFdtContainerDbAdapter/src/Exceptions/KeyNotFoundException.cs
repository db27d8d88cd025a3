using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// This type has the same short name as System.Collections.Generic.KeyNotFoundException and
	/// does not derive from it. Handlers for the framework type will not catch it, so qualify the
	/// name where both namespaces are imported.
	/// </summary>
	[Serializable]
	public class KeyNotFoundException : DbAdapter2Exception
	{
	    /// <summary>
		///	Constructor.
		/// </summary>
		public KeyNotFoundException():base()	{}

		/// <summary>
		///	Constructor.
		/// </summary>
		/// <param name="message">Contains the error message.</param>
		public KeyNotFoundException(string message):base(message)
		{
		}

		/// <summary>
		///	Constructor.
		/// </summary>
		/// <param name="message">Contains the error message.</param>
		/// <param name="innerException">Contains the inner exception.</param>
		public KeyNotFoundException(string message, Exception innerException):base(message, innerException)
		{
		}

		/// <summary>
		///	Constructor.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected KeyNotFoundException(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}
	}
}
