// Stand-in for GaltaVia.FrameInterface.DeviceOperationType of the frame shell.
namespace GaltaVia.FrameInterface
{
    public enum DeviceOperationType
    {
        ChangeDeviceNotes,
        RenameDevice,
        DeviceOnline,
        DeviceOffline
    }
}
