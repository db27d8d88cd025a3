// Stand-in for OEMFDTContainer.Runtime.Exceptions.DTMFunctionNotSupportedException of the outside OEM FDT container runtime.
using System;
namespace OEMFDTContainer.Runtime.Exceptions
{
    /// <summary>The DTM does not offer the function.</summary>
    [Serializable]
    public class DTMFunctionNotSupportedException : DTMException
    {
        public DTMFunctionNotSupportedException(string dtmId, string message) : base(dtmId, message)
        {
        }
    }
}
