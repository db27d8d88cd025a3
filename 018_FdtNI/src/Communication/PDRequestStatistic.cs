using System.Collections.Generic;
using System.Collections.Specialized;

namespace Fdt.NI.Communication
{
    /// <summary>
    /// Derivative of RequestStatistic to provide DTM specific fields
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PDRequestStatistic : Fdt.Communication.RequestStatistic
    {
        /// <summary>
        /// DeviceId (tag) as key value, PhysicalDevice as value
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.ListBindable(false)]
        public HybridDictionary PDList = new HybridDictionary();
        /// <summary>
        /// Constructor
        /// </summary>
        public PDRequestStatistic() :
            base() { }

        /// <summary>
        /// Adds a PhysicalDevice object
        /// </summary>
        /// <param name="pd">PhysicalDevice</param>
        public void AddPD(BoardUtils.PhysicalDevice pd)
        {
            // The device's sessions are registered before it is added to PDList. A DeviceID that
            // is already in PDList makes Add throw ArgumentException after those sessions have
            // been registered.
            foreach (BoardUtils.PDSession pds in pd.PDSessions)
            {
                SessionManager_SessionAdded(pds.OriginalSession);
            }
            PDList.Add(pd.DeviceID, pd);
        }

        /// <summary>
        /// Removes a PhysicalDevice
        /// </summary>
        /// <param name="pd">PhysicalDevice</param>
        public void RemovePD(BoardUtils.PhysicalDevice pd)
        {
            // Removing a DeviceID that is not in PDList does nothing, and the device's sessions
            // are still removed.
            PDList.Remove(pd.DeviceID);
            foreach (BoardUtils.PDSession pds in pd.PDSessions)
            {
                SessionManager_SessionRemoved(pds.OriginalSession);
            }
        }
    }
}
