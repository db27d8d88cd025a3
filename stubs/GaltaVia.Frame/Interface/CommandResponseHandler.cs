// Stand-in for GaltaVia.FrameInterface.CommandResponseHandler of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Carries the result of an asynchronous sequencer command.</summary>
    public delegate void CommandResponseHandler(string commandResult);
}
