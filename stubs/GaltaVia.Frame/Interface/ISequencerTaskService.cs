// Stand-in for GaltaVia.FrameInterface.ISequencerTaskService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The sequencer tasks the program offers.</summary>
    public interface ISequencerTaskService
    {
    }
}
