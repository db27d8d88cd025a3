/*
 * Holds VFDevice items in a DataComponentContainer with a typed indexer, and GetByTag finds an
 * item by scanning each one's vfdTag.
 */
using System.Runtime.InteropServices;
using CommonServices.Enterprise.Data;
namespace Fdt.NI.BoardUtils
{
    [ComVisible(false)]
	public class VFDeviceContainer : DataComponentContainer
	{
        public VFDeviceContainer(object owner) : base(typeof(VFDevice), owner) { ((IDataComponentContainer)this).DisplayName = "VFD List"; }
        /// <summary>
        /// Chains with a null owner.
        /// </summary>
        public VFDeviceContainer() : this(null) { }
        public new VFDevice this[int index]
		{
			get { return (VFDevice)((System.Collections.IList)this)[index]; }
			set { ((System.Collections.IList)this)[index] = value; }
		}

        /// <summary>
        /// Returns the first item in list order whose vfdTag equals the argument under ==, or null
        /// on an empty or non-matching list.
        /// </summary>
        public VFDevice GetByTag(string vfdTag)
		{
			foreach (VFDevice dev in this)
				if (dev.vfdTag == vfdTag)
					return dev;
			return null;
		}
	}
}
