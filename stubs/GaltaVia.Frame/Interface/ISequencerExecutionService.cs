// Stand-in for GaltaVia.FrameInterface.ISequencerExecutionService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Runs sequencer tasks on devices.</summary>
    public interface ISequencerExecutionService
    {
        bool SupportSequencer(IDTMItem dtmItem);
    }
}
