using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Asks the surrogate to create a DTM and hand back a reference to it.
    /// </summary>
    [DataContract]
    internal class LoadDtmRequest : TransporterRequest
    {
        [DataMember]
        public DtmObjectLoadingInfo LoadingInfo { get; set; }

        [DataMember]
        public String UiCulture { get; set; }
    }
}
