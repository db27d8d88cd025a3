// Stand-in for Fdt.Communication.CommunicationError of the FDT 2 standard: the error a failed
// communication response carries, with the name of the component that reported it.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public class CommunicationError
    {
        public CommunicationError(CommunicationErrors error, string source)
        {
            Error = error;
            Source = source;
        }

        [DataMember]
        public CommunicationErrors Error { get; set; }

        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public string ErrorCode { get; set; }
    }
}
