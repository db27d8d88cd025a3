// Stand-in for Fdt.FdtInvalidValueException of the FDT 2 standard: thrown when an FDT 2 data type
// holds a value outside its defined range.
using System;

namespace Fdt
{
    [Serializable]
    public class FdtInvalidValueException : Exception
    {
        public FdtInvalidValueException(String message)
            : base(message)
        {
        }
    }
}
