// Stand-in for OEMFDTContainer.Runtime.Exceptions.TopologyException of the outside OEM FDT container runtime.
using System;
namespace OEMFDTContainer.Runtime.Exceptions
{
    /// <summary>A topology change was refused.</summary>
    [Serializable]
    public class TopologyException : RuntimeFrameException
    {
        public TopologyException(string message) : base(message)
        {
        }
    }
}
