/*
 * Serializable settings for a host window: its label, the UI function it shows, a system tag and
 * its modality. Every member must be present for the data contract serializer.
 */
using System;
using System.Runtime.Serialization;
using Fdt.Dtm.Functions;

namespace Cynorix.ClrExtension
{
    [DataContract]
    public class HostWindowConfiguration
    {
        [DataMember(IsRequired = true)]
        public String SystemGuiLabel { get; set; }

        [DataMember(IsRequired = true)]
        public UiFunction UiFunction { get; set; }

        [DataMember(IsRequired = true)]
        public Guid DtmSystemTag { get; set; }

        [DataMember(IsRequired = true)]
        public Boolean IsModal { get; set; }
    }
}
