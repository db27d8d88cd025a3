using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Exceptions
{
    /// <summary>
    /// A remote call could not be carried out: its target is unknown, or the other end failed.
    /// </summary>
    [Serializable]
    internal class RemoteCallException : Exception
    {
        public RemoteCallException()
        {
        }

        public RemoteCallException(String message)
            : base(message)
        {
        }

        public RemoteCallException(String message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected RemoteCallException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
