using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Answers a <see cref="InitializeRequest"/>.
    /// </summary>
    [DataContract]
    internal class InitializeResponse : TransporterResponse
    {
    }
}
