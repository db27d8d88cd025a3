/*
 * Data contract answer to a DTM load: the reference to the loaded DTM plus the root path as
 * resolved while loading.
 */
using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Answers a <see cref="LoadDtmRequest"/>.
    /// </summary>
    [DataContract]
    internal class LoadDtmResponse : TransporterResponse
    {
        [DataMember]
        public String ResolvedDtmRootPath { get; set; }

        [DataMember]
        public ObjectReference DtmReference { get; set; }
    }
}
