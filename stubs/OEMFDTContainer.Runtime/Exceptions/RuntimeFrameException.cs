// Stand-in for OEMFDTContainer.Runtime.Exceptions.RuntimeFrameException of the outside OEM FDT container runtime.
using System;
namespace OEMFDTContainer.Runtime.Exceptions
{
    /// <summary>Base of the errors the runtime reports.</summary>
    [Serializable]
    public class RuntimeFrameException : Exception
    {
        public RuntimeFrameException(string message) : base(message)
        {
        }
    }
}
