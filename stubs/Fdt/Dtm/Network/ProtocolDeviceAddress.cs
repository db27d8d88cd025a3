// Stand-in for Fdt.Dtm.Network.ProtocolDeviceAddress of the FDT 2 standard: the protocol-specific
// address of a device on its bus. The protocol writes it as text through TransformDeviceAddress;
// AddressText publishes that text.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network
{
    [DataContract]
    public abstract class ProtocolDeviceAddress
    {
        public String AddressText
        {
            get { return TransformDeviceAddress(); }
        }

        protected abstract String TransformDeviceAddress();

        public abstract void Verify();
    }
}
