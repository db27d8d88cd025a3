// Stand-in for Fdt.Communication.AbortDetails of the FDT 2 standard: one reason listed in an abort
// message.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public class AbortDetails
    {
        public AbortDetails()
        {
        }

        public AbortDetails(string message, string source)
        {
            Message = message;
            Source = source;
        }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Source { get; set; }
    }
}
