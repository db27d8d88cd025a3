using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Carries a KeyValuePair whose key and value travel as carriers of their own, so either may
    /// be an object reference.
    /// </summary>
    [DataContract]
    internal class KeyValuePairCarrier
    {
        /// <summary>
        /// Assembly-qualified name of the closed KeyValuePair type.
        /// </summary>
        [DataMember]
        public String KeyValuePairType { get; set; }

        [DataMember]
        public ParameterCarrier Key { get; set; }

        [DataMember]
        public ParameterCarrier Value { get; set; }
    }
}
