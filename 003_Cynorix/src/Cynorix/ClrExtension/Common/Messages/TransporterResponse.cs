using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// The answer to a <see cref="TransporterRequest"/>.
    /// </summary>
    [DataContract]
    internal abstract class TransporterResponse : TransporterMessage
    {
    }
}
