// Stand-in for GaltaVia.FrameInterface.ISequencerCommand of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>One command of a sequencer task, sent to a DTM as XML.</summary>
    public interface ISequencerCommand
    {
        string InvokeId { get; }

        string CommandName { get; }

        string DisplayName { get; }

        bool IsCancellable { get; }

        int Timeout { get; }

        SequencerCommandParameters Parameters { get; }

        event CommandResponseHandler CommandResponse;

        string ToXmlString();
    }
}
