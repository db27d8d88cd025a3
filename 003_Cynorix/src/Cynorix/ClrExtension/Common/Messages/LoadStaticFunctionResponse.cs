/*
 * Data contract answer to a static function load: the reference to the loaded function plus the
 * DTM root path as resolved.
 */
using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Answers a <see cref="LoadStaticFunctionRequest"/>.
    /// </summary>
    [DataContract]
    internal class LoadStaticFunctionResponse : TransporterResponse
    {
        [DataMember]
        public String ResolvedDtmRootPath { get; set; }

        [DataMember]
        public ObjectReference StaticFunctionReference { get; set; }
    }
}
