/*
 * Derives from DbAdapter2Exception and adds nothing beyond constructors, so a handler written for
 * the base type receives it too.
 */
using System;
using System.Runtime.Serialization;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Exceptions
{
	/// <summary>
	/// 当项目文件没有在使用时执行某个操作抛出的异常（如：保存，关闭）
	/// </summary>
	[Serializable]
	public class ProjectFileNotOpenedException : DbAdapter2Exception
	{
		public ProjectFileNotOpenedException():base()	{}
		public ProjectFileNotOpenedException(string message):base(message)	{}
		public ProjectFileNotOpenedException(string message, Exception innerException):base(message, innerException)	{}
		/// <summary>
		/// Restores the exception from serialized data; the base class reads the stored fields.
		/// </summary>
		protected ProjectFileNotOpenedException(SerializationInfo info, StreamingContext context):base(info, context) {}
	}
}
