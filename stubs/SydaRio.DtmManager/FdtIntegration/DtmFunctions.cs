// Stand-in for the function service of the DTM Common Component: the events the DTM business logic
// sends to its open user interfaces.
using System;
using Fdt.Dtm;

namespace SydaRio.DtmManager.FdtIntegration
{
    public class DtmFunctions
    {
        /// <summary>Raised for every event sent to the user interfaces.</summary>
        public event EventHandler<DtmEventMessage> UiFunctionEventSent;

        public void SendUiFunctionEvent(DtmEventMessage eventData)
        {
            var handler = UiFunctionEventSent;
            if (handler != null)
            {
                handler(this, eventData);
            }
        }
    }
}
