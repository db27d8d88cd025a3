// Stand-in for Fdt.Exceptions.ApplicationException of the FDT 2 standard: an application error a
// DTM reports to the frame with a readable message.
using System;
using System.Runtime.Serialization;

namespace Fdt.Exceptions
{
    [Serializable]
    public class ApplicationException : FdtException
    {
        public ApplicationException(String message)
            : base(message)
        {
        }

        protected ApplicationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
