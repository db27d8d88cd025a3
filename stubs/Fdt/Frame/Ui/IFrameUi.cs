// Stand-in for the frame user interface service of the FDT 2 standard: lets a DTM open one of its
// user interface functions modally and get the function's result when it closes.
using System;
using Fdt.Dtm.Functions;

namespace Fdt.Frame.Ui
{
    public interface IFrameUi
    {
        IAsyncResult BeginOpenDtmUiModal(UiFunction uiFunction, AsyncCallback callback, object asyncState);

        FunctionResult EndOpenDtmUiModal(IAsyncResult result);
    }
}
