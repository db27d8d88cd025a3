using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Answers a <see cref="DisposeRequest"/>.
    /// </summary>
    [DataContract]
    internal class DisposeResponse : TransporterResponse
    {
    }
}
