/*
 * Holds InterfaceDevice items in a DataComponentContainer, exposing a typed indexer that casts
 * through the base IList and a linear lookup by device ID.
 */
using System.Collections.Generic;
using CommonServices.Enterprise.Data;
using FF;
using System.Runtime.InteropServices;

namespace Fdt.NI.BoardUtils
{
    [ComVisible(false)]
    public class InterfaceDeviceContainer : DataComponentContainer
    {
        public InterfaceDeviceContainer(object owner)
            : base(typeof(InterfaceDevice), owner)
        {
            ((IDataComponentContainer)this).DisplayName = "BoardInterface List";
        }

        /// <summary>
        /// Builds a container with a null owner.
        /// </summary>
        public InterfaceDeviceContainer()
            : this(null)
        {
        }

        public new InterfaceDevice this[int index]
        {
            get
            {
                // An element that is not an InterfaceDevice makes this cast throw
                // InvalidCastException.
                return (InterfaceDevice)((System.Collections.IList)this)[index];
            }
            set
            {
                ((System.Collections.IList)this)[index] = value;
            }
        }

        /// <summary>
        /// Uses case-sensitive ordinal string equality and returns the first match, or null when
        /// nothing matches or the container is empty.
        /// </summary>
        public InterfaceDevice GetByDeviceId(string deviceId)
        {
            foreach (InterfaceDevice b in this)
            {
                if (b.DeviceID == deviceId)
                    return b;
            }
            return null;
        }
    }
}
