/*
 * Data contract answer to a DTM info builder load: the loaded object's table reference plus the
 * DTM root path as resolved.
 */
using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Answers a <see cref="LoadDtmInfoBuilderRequest"/>.
    /// </summary>
    [DataContract]
    internal class LoadDtmInfoBuilderResponse : TransporterResponse
    {
        [DataMember]
        public String ResolvedDtmRootPath { get; set; }

        [DataMember]
        public ObjectReference DtmInfoReference { get; set; }
    }
}
