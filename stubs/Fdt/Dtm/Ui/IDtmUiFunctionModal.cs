// Stand-in for Fdt.Dtm.Ui.IDtmUiFunctionModal of the FDT 2 standard: a DTM user interface shown
// as a modal dialog; nothing of it is called by the code.
namespace Fdt.Dtm.Ui
{
    public interface IDtmUiFunctionModal : IDtmUiFunction
    {
    }
}
