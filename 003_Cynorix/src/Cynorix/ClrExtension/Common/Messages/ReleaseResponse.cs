using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Answers a <see cref="ReleaseRequest"/>.
    /// </summary>
    [DataContract]
    internal class ReleaseResponse : TransporterResponse
    {
    }
}
