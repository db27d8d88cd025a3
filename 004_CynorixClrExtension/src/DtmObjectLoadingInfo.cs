/*
 * Serializable data contract that carries what is needed to create a proxy for one DTM object.
 */
using System;
using System.Runtime.Serialization;
using Fdt.Dtm;

namespace Cynorix.ClrExtension
{
    [DataContract]
    public class DtmObjectLoadingInfo
    {
        /// <summary>
        /// Both Guid members start as Guid.Empty, while the string and class-reference members stay
        /// null until they are set.
        /// </summary>
        public DtmObjectLoadingInfo()
        {
            DtmTypeId = Guid.Empty;
            DtmSystemTag = Guid.Empty;
        }

        [DataMember]
        public Guid DtmTypeId { get; set; }

        [DataMember]
        public String DtmRootPath { get; set; }

        [DataMember]
        public DynamicClassReference DtmObjectRef { get; set; }

        [DataMember]
        public Guid DtmSystemTag { get; set; }
    }
}
