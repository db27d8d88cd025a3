// Stand-in for Fdt.FdtOperationCancelledException of the FDT 2 standard: an operation ended because
// its caller cancelled it.
using System;
using System.Runtime.Serialization;

namespace Fdt
{
    [Serializable]
    public class FdtOperationCancelledException : FdtException
    {
        public FdtOperationCancelledException(String message)
            : base(message)
        {
        }

        protected FdtOperationCancelledException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
