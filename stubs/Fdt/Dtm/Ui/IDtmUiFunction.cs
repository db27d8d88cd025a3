// Stand-in for Fdt.Dtm.Ui.IDtmUiFunction of the FDT 2 standard: the base of every DTM user
// interface object; nothing of it is called by the code.
namespace Fdt.Dtm.Ui
{
    public interface IDtmUiFunction
    {
    }
}
