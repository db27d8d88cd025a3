// Stand-in for GaltaVia.FrameInterface.SequencerCommandParameters of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The named parameters of a sequencer command; the sequencer that fills them is not in
    /// the tree, so none is set.</summary>
    public class SequencerCommandParameters
    {
        public string GetProperty(string name)
        {
            return null;
        }
    }
}
