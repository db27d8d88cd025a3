using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// A message that asks the other end to do something and waits for its response.
    /// </summary>
    [DataContract]
    internal abstract class TransporterRequest : TransporterMessage
    {
    }
}
