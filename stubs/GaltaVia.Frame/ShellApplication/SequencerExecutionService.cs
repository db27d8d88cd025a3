// Stand-in for GaltaVia.FrameShellApplication.SequencerExecutionService of the frame shell.
using GaltaVia.FrameInterface;
using OEMFDTContainer.Runtime;
using ValVueInterfacesLib;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>Runs sequencer tasks: a device supports them when its open DTM offers the product DTMs'
    /// command station.</summary>
    public class SequencerExecutionService : ISequencerExecutionService
    {
        public bool SupportSequencer(IDTMItem dtmItem)
        {
            var proxy = dtmItem.GetDTMProxy() as IFDT12xDTMProxy;
            return proxy != null && proxy.FDTDTM is IMasoDTMExCmdStation;
        }
    }
}
