using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Answers a <see cref="ChangeCultureRequest"/>.
    /// </summary>
    [DataContract]
    internal class ChangeCultureResponse : TransporterResponse
    {
    }
}
