/*
 * Serializable DbAdapter2Exception subclass with no extra data; its message and optional cause are
 * passed to and stored by the base.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 如果打开的项目不存在时抛出的异常
	/// </summary>
	[Serializable]
	public class ProjectFileNotFoundException : DbAdapter2Exception
	{
		public ProjectFileNotFoundException():base()	{}
		public ProjectFileNotFoundException(string message):base(message)	{}
		public ProjectFileNotFoundException(string message, Exception innerException):base(message, innerException)	{}
		protected ProjectFileNotFoundException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
