using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Asks the surrogate to switch its user interface culture.
    /// </summary>
    [DataContract]
    internal class ChangeCultureRequest : TransporterRequest
    {
        [DataMember]
        public String CultureName { get; set; }
    }
}
