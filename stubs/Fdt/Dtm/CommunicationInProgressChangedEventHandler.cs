// Stand-in for Fdt.Dtm.CommunicationInProgressChangedEventHandler of the FDT 2 standard: raised
// when a DTM starts or ends talking to its device.
using System;

namespace Fdt.Dtm
{
    public delegate void CommunicationInProgressChangedEventHandler(Object sender, Boolean communicationInProgress);
}
