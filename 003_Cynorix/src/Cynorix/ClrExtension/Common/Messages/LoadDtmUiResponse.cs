/*
 * Data contract answer to a DTM UI function load: the reference to the loaded object plus the root
 * path as resolved.
 */
using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Answers a <see cref="LoadDtmUiRequest"/>.
    /// </summary>
    [DataContract]
    internal class LoadDtmUiResponse : TransporterResponse
    {
        [DataMember]
        public String ResolvedDtmRootPath { get; set; }

        [DataMember]
        public ObjectReference DtmUiReference { get; set; }
    }
}
