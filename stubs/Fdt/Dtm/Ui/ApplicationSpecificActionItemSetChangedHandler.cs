// Stand-in for Fdt.Dtm.Ui.ApplicationSpecificActionItemSetChangedHandler of the FDT 2 standard.
namespace Fdt.Dtm.Ui
{
    /// <summary>Called when the set of DTM-defined actions of a DTM user interface changed.</summary>
    public delegate void ApplicationSpecificActionItemSetChangedHandler(FdtList<ApplicationSpecificActionItem> newActionItemSet);
}
