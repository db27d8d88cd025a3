// Stand-in for Fdt.Dtm.Network.ProtocolNetworkData of the FDT 2 standard: the protocol-specific
// network settings of a communication channel; IsWritable tells whether a user may change them.
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network
{
    [DataContract]
    public abstract class ProtocolNetworkData
    {
        public bool IsWritable
        {
            get { return GetIsWritable(); }
        }

        protected abstract bool GetIsWritable();

        public abstract void Verify();
    }
}
