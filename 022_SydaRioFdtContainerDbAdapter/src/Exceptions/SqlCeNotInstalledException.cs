/*
 * Serializable DbAdapter2Exception subclass with no summary or fields; its four constructors hand
 * their arguments to the base.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	[Serializable]
	public class SqlCeNotInstalledException : DbAdapter2Exception
	{
		public SqlCeNotInstalledException():base()	{}
		public SqlCeNotInstalledException(string message):base(message){}
		public SqlCeNotInstalledException(string message, Exception innerException):base(message, innerException){}
		protected SqlCeNotInstalledException(SerializationInfo info, StreamingContext context):base(info, context){ }
	}
}
