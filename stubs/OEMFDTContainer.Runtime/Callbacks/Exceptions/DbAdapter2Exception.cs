// Stand-in for OEMFDTContainer.Runtime.Callbacks.Exceptions.DbAdapter2Exception of the outside OEM
// FDT container runtime: base of the errors an FDT 2 project database adapter reports.
using System;
using System.Runtime.Serialization;

namespace OEMFDTContainer.Runtime.Callbacks.Exceptions
{
    [Serializable]
    public class DbAdapter2Exception : Exception
    {
        public DbAdapter2Exception() { }

        public DbAdapter2Exception(string message) : base(message) { }

        public DbAdapter2Exception(string message, Exception innerException) : base(message, innerException) { }

        protected DbAdapter2Exception(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
