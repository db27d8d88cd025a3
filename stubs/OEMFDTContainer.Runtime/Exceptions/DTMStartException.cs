// Stand-in for OEMFDTContainer.Runtime.Exceptions.DTMStartException of the outside OEM FDT container runtime.
using System;
namespace OEMFDTContainer.Runtime.Exceptions
{
    /// <summary>The DTM could not be started.</summary>
    [Serializable]
    public class DTMStartException : DTMException
    {
        public DTMStartException(string dtmId, string message) : base(dtmId, message)
        {
        }
    }
}
