/*
 * Holds a channel's LinkedTM items under the display name "Linked Objects", with typed indexed
 * access and removal by system tag, keeping the items in the DataComponentContainer base through
 * its IList view.
 */
using System.Collections;
using System.Collections.Generic;
using CommonServices.Enterprise.Data;
using Jigfdt.Fdt100;

namespace Fdt.Communication
{
    [System.Runtime.InteropServices.ComVisible(false)]
	public class LinkedTMContainer : DataComponentContainer
	{
		public LinkedTMContainer(FdtChannel Owner) : base(typeof(LinkedTM), Owner)
		{
            ((IDataComponentContainer)this).DisplayName = "Linked Objects";
		}

		/// <summary>
		/// Leaves the container without an owning channel.
		/// </summary>
		public LinkedTMContainer() : base(typeof(LinkedTM), null)
		{
            ((IDataComponentContainer)this).DisplayName = "Linked Objects";
		}

		public LinkedTM this[int index]
		{
			get { return (LinkedTM) ((System.Collections.IList) this)[index]; }
            set { ((System.Collections.IList)this)[index] = value; }
		}

		public void RemoveBySystemTag(string systemTag)
		{
			LinkedTM l = null;

			// Only the first item whose SystemTag matches is removed, and an unmatched tag changes
			// nothing.
			foreach (LinkedTM tm in this)
			{
				if (tm.SystemTag == systemTag)
				{
					l = tm;
					break;
				}
			}

			// Removal happens after the loop, so the collection is not changed while it is being
			// enumerated.
			if (l != null)
				((System.Collections.IList)this).Remove(l);
		}
	}
}
