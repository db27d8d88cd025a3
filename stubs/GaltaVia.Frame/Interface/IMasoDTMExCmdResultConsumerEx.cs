// Stand-in for GaltaVia.FrameInterface.IMasoDTMExCmdResultConsumerEx of the frame shell.
using ValVueInterfacesLib;
namespace GaltaVia.FrameInterface
{
    /// <summary>The shell's receiver of command results, which also tracks the running commands.</summary>
    public interface IMasoDTMExCmdResultConsumerEx : IMasoDTMExCmdResultConsumer
    {
        void RegisterCommand(ISequencerCommand command);

        void UnregisterCommand(ISequencerCommand command);
    }
}
