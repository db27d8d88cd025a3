// Stand-in for Fdt.Dtm.Ui.UiOperationMode of the FDT 2 standard: how a DTM user interface lets the
// user work. The project's files spell the modes several ways (ReadOnly/ReadWrite,
// ViewMode/EditMode, View/Normal); each spelling is held.
namespace Fdt.Dtm.Ui
{
    public enum UiOperationMode
    {
        ReadOnly,
        ReadWrite,
        ViewMode,
        EditMode,
        View,
        Normal
    }
}
