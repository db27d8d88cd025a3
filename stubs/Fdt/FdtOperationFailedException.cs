// Stand-in for Fdt.FdtOperationFailedException of the FDT 2 standard: an operation could not be
// carried out in the current state.
using System;
using System.Runtime.Serialization;

namespace Fdt
{
    [Serializable]
    public class FdtOperationFailedException : FdtException
    {
        public FdtOperationFailedException(String message)
            : base(message)
        {
        }

        protected FdtOperationFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
