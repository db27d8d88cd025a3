using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Answers a <see cref="CloseClientWindowRequest"/>.
    /// </summary>
    [DataContract]
    internal class CloseClientWindowResponse : TransporterResponse
    {
    }
}
