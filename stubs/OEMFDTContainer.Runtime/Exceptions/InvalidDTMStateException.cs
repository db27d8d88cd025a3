// Stand-in for OEMFDTContainer.Runtime.Exceptions.InvalidDTMStateException of the outside OEM FDT container runtime.
using System;
namespace OEMFDTContainer.Runtime.Exceptions
{
    /// <summary>The DTM is not in a state that allows the call.</summary>
    [Serializable]
    public class InvalidDTMStateException : DTMException
    {
        public InvalidDTMStateException(string dtmId, string message) : base(dtmId, message)
        {
        }
    }
}
