// Stand-in for GaltaVia.SequencerInterface.ISequencerTaskFactory of the frame shell: the contract a
// sequencer plug-in implements to hand its task definitions to the sequencer.
namespace GaltaVia.SequencerInterface
{
    public interface ISequencerTaskFactory
    {
        SequencerTaskDefinitions ListTasks();
    }
}
