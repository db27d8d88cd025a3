// Stand-in for the OEM FDT container runtime's list item of an FDT 2 DTM: the DTM starts when the
// frame waits for its running state (the runtime itself starts it at once).
namespace OEMFDTContainer.Runtime.Impl
{
    internal class Fdt2DTMListItem : DTMListItem, IFdt2DTMListItem
    {
        public Fdt2DTMListItem(DTMList list, string dtmId, string tag, TypeInfoProvider typeInfo)
            : base(list, dtmId, tag, typeInfo)
        {
        }

        public void WaitForRunningState()
        {
            OpenDTM();
        }
    }
}
