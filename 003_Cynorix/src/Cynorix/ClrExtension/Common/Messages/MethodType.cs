using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Kind of member a <see cref="MethodReference"/> addresses; the receiving object table
    /// dispatches on it.
    /// </summary>
    [DataContract]
    internal enum MethodType
    {
        [EnumMember]
        Method,
        [EnumMember]
        PropertyGet,
        [EnumMember]
        PropertySet,
        [EnumMember]
        EventRaised,
        [EnumMember]
        EventDisconnectRequest,
        [EnumMember]
        AsyncBegin,
        [EnumMember]
        AsyncEnd,
        [EnumMember]
        CancelAsync,
        [EnumMember]
        AsyncEndCallback,
        [EnumMember]
        AsyncProgress,
        [EnumMember]
        Delegate,
    }
}
