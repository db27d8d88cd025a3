// Stand-in for Fdt.Dtm.Ui.IDtmUiControlFunction of the FDT 2 standard: a DTM user interface that
// hands the frame a control (WinForms Control or WPF UIElement) to host.
using System;

namespace Fdt.Dtm.Ui
{
    public interface IDtmUiControlFunction : IDtmUiFunction
    {
        Object CreateControl();
    }
}
