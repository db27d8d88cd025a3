// Stand-in for Fdt.Frame.IFrameApplication of the FDT 2 standard: the frame as a DTM sees it; it
// hands out proxies of DTM instances and its user interface service.
using System;
using Fdt.Frame.Ui;

namespace Fdt.Frame
{
    public interface IFrameApplication
    {
        IFrameUi FrameUi { get; }

        IDtmProxy GetDtmProxy(Guid dtmSystemTag);

        void ReleaseDtmProxy(IDtmProxy dtmProxy);
    }
}
