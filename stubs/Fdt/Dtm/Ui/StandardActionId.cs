// Stand-in for Fdt.Dtm.Ui.StandardActionId of the FDT 2 standard.
namespace Fdt.Dtm.Ui
{
    /// <summary>The standard actions a DTM user interface can offer.</summary>
    public enum StandardActionId
    {
        Ok,
        Cancel,
        Help
    }
}
