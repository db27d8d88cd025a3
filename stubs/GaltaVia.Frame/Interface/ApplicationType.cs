// Stand-in for GaltaVia.FrameInterface.ApplicationType of the frame shell.
namespace GaltaVia.FrameInterface
{
    public enum ApplicationType
    {
        ChangeGatewayNotes,
        ChangeCommunicationNotes,
        CommunicationOnline,
        CommunicationOffline,
        GatewayOnline,
        GatewayOffline
    }
}
