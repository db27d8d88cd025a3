// Stand-in for Fdt.Dtm.IO.ProtocolIOSignalInfo of the FDT 2 standard: the protocol-specific
// description of a process I/O signal; Datatype publishes its IEC data type.
using System.Runtime.Serialization;
using Fdt.Datatypes;

namespace Fdt.Dtm.IO
{
    [DataContract]
    public abstract class ProtocolIOSignalInfo
    {
        public IECDatatype Datatype
        {
            get { return GetIECDatatype(); }
        }

        protected abstract IECDatatype GetIECDatatype();
    }
}
