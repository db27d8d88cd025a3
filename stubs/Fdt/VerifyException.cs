// Stand-in for Fdt.VerifyException of the FDT 2 standard: thrown when an FDT 2 data type fails
// its Verify check.
using System;

namespace Fdt
{
    [Serializable]
    public class VerifyException : Exception
    {
        public VerifyException(String message)
            : base(message)
        {
        }
    }
}
