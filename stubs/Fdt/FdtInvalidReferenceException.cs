// Stand-in for Fdt.FdtInvalidReferenceException of the FDT 2 standard: a call named a reference
// (e.g. a communication reference) that is not known.
using System;
using System.Runtime.Serialization;

namespace Fdt
{
    [Serializable]
    public class FdtInvalidReferenceException : FdtException
    {
        public FdtInvalidReferenceException(String message)
            : base(message)
        {
        }

        protected FdtInvalidReferenceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
