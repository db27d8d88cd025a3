namespace Cynorix.ClrExtension.Common.Transporters
{
    /// <summary>
    /// Makes the channels of one kind of connection.
    /// </summary>
    internal interface ITransportChannelProvider
    {
        void Initialize();

        ITransportServerChannel CreateServerChannel();

        ITransportClientChannel CreateClientChannel();
    }
}
