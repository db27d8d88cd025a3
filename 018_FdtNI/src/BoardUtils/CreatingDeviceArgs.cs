/*
 * Event data for a device being created: ActualDevice is fixed when the args are built, while
 * DerivedDevice stays writable so handlers receiving the args can set it.
 */
using System;
using Fdt.DeviceTypes;
using System.Runtime.InteropServices;

namespace Fdt.NI.BoardUtils
{   
    #region  class CreatingDeviceArgs

    [ComVisible(false)]
    public class CreatingDeviceArgs : EventArgs
    {
        public readonly object ActualDevice;
        public object DerivedDevice;

        public CreatingDeviceArgs(object actualDevice)
        {
            this.ActualDevice = actualDevice;
        }
    }

    #endregion

}
