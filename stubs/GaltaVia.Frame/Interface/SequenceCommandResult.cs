// Stand-in for GaltaVia.FrameInterface.SequenceCommandResult of the frame shell.
namespace GaltaVia.FrameInterface
{
    public enum SequenceCommandResult
    {
        Success,
        Failed,
        Cancelled
    }
}
