using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Asks the surrogate to create a DTM info builder and hand back a reference to it.
    /// </summary>
    [DataContract]
    internal class LoadDtmInfoBuilderRequest : TransporterRequest
    {
        [DataMember]
        public DtmObjectLoadingInfo LoadingInfo { get; set; }
    }
}
