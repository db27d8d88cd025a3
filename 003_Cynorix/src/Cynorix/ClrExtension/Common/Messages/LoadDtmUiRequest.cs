using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Asks the surrogate to create a DTM user interface function and hand back a reference to it.
    /// </summary>
    [DataContract]
    internal class LoadDtmUiRequest : TransporterRequest
    {
        [DataMember]
        public DtmObjectLoadingInfo LoadingInfo { get; set; }

        [DataMember]
        public String UiCulture { get; set; }
    }
}
