// Stand-in for Fdt.Dtm.Ui.IApplicationSpecificActions of the FDT 2 standard: the DTM-defined
// actions a DTM user interface offers its host window.
namespace Fdt.Dtm.Ui
{
    public interface IApplicationSpecificActions
    {
        event ApplicationSpecificActionItemSetChangedHandler ApplicationSpecificActionItemSetChanged;

        FdtList<ApplicationSpecificActionItem> ApplicationSpecificActionItemSet { get; }

        void InvokeApplicationSpecificAction(int actionId);
    }
}
