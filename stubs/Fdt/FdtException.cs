// Stand-in for Fdt.FdtException of the FDT 2 standard: the serializable base of the standard's
// exceptions.
using System;
using System.Runtime.Serialization;

namespace Fdt
{
    [Serializable]
    public class FdtException : Exception
    {
        public FdtException()
        {
        }

        public FdtException(String message)
            : base(message)
        {
        }

        public FdtException(String message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected FdtException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
