// Stand-in for Fdt.Dtm.Ui.IStandardActions of the FDT 2 standard: the standard actions (OK, Apply,
// Cancel...) a DTM user interface offers its host window.
namespace Fdt.Dtm.Ui
{
    public interface IStandardActions
    {
        event StandardActionItemSetChangedHandler StandardActionItemSetChanged;

        FdtList<StandardActionItem> ActionItemSet { get; }

        void InvokeStandardAction(StandardActionId actionId);
    }
}
