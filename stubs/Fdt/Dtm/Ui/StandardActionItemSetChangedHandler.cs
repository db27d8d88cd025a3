// Stand-in for Fdt.Dtm.Ui.StandardActionItemSetChangedHandler of the FDT 2 standard.
namespace Fdt.Dtm.Ui
{
    /// <summary>Called when the set of standard actions of a DTM user interface changed.</summary>
    public delegate void StandardActionItemSetChangedHandler(FdtList<StandardActionItem> newActionItemSet);
}
