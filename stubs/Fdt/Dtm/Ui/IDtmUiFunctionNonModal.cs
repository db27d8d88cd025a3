// Stand-in for Fdt.Dtm.Ui.IDtmUiFunctionNonModal of the FDT 2 standard: a DTM user interface shown
// in its own non-modal window; nothing of it is called by the code.
namespace Fdt.Dtm.Ui
{
    public interface IDtmUiFunctionNonModal : IDtmUiFunction
    {
    }
}
