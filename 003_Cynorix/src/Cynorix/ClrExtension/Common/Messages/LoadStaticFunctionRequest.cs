using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Asks the surrogate to create a static function and hand back a reference to it.
    /// </summary>
    [DataContract]
    internal class LoadStaticFunctionRequest : TransporterRequest
    {
        [DataMember]
        public DtmObjectLoadingInfo LoadingInfo { get; set; }
    }
}
