/*
 * Exception type for this extension layer, built on Fdt.FdtException, with the four usual
 * exception constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Exceptions
{
    [Serializable]
    public class ClrExtensionException : Fdt.FdtException
    {
        public ClrExtensionException()
        {
        }

        public ClrExtensionException(String message)
            : base(message)
        {
        }

        public ClrExtensionException(String message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// This deserialization constructor lets the [Serializable] exception be rebuilt from
        /// SerializationInfo after it crosses a serialization boundary.
        /// </summary>
        protected ClrExtensionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
