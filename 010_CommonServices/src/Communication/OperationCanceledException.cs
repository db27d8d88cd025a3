/*
 * Exception whose only content is the reason passed as its message.
 */
using System;

namespace CommonServices.Communication
{
    public class OperationCanceledException : Exception
    {
        public OperationCanceledException(string reason) : base(reason)
        {
        }
    }
}
