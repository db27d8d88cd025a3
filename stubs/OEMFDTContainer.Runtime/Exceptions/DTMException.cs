// Stand-in for OEMFDTContainer.Runtime.Exceptions.DTMException of the outside OEM FDT container runtime.
using System;
namespace OEMFDTContainer.Runtime.Exceptions
{
    /// <summary>An error of one DTM.</summary>
    [Serializable]
    public class DTMException : RuntimeFrameException
    {
        public DTMException(string dtmId, string message) : base(message)
        {
            DTMID = dtmId;
        }

        public string DTMID { get; private set; }
    }
}
