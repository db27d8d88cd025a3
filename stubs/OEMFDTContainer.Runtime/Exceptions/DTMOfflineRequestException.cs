// Stand-in for OEMFDTContainer.Runtime.Exceptions.DTMOfflineRequestException of the outside OEM FDT container runtime.
using System;
namespace OEMFDTContainer.Runtime.Exceptions
{
    /// <summary>The DTM could not go offline.</summary>
    [Serializable]
    public class DTMOfflineRequestException : DTMException
    {
        public DTMOfflineRequestException(string dtmId, string message) : base(dtmId, message)
        {
        }
    }
}
