using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension
{
    /// <summary>
    /// Thrown when the host declines to open a window; derives from Exception, not the Cynorix
    /// base.
    /// </summary>
    [Serializable]
    public class FrameRefuseOpenWindowException : Exception
    {
        public FrameRefuseOpenWindowException()
        {
        }

        public FrameRefuseOpenWindowException(String message)
            : base(message) 
        {
        }

        public FrameRefuseOpenWindowException(String message, Exception inner)
            : base(message, inner) 
        {
        }

        /// <summary>
        /// Deserialization constructor required for a serializable exception to cross process
        /// boundaries.
        /// </summary>
        protected FrameRefuseOpenWindowException(SerializationInfo info, StreamingContext context)
            : base(info, context) 
        {
        }
    }
}
