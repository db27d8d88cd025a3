/*
 * Keeps communication units in a data component container, with CommunicationUnit as the default
 * item type or one the caller gives, and reads and writes items through an IController indexer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using CommonServices.Enterprise.Data;

namespace CommonServices.Communication
{
	[ComVisible(false)]
	public class CommunicationUnitContainer : DataComponentContainer
	{
		public CommunicationUnitContainer(Object Owner)
			: base(typeof(CommunicationUnit), Owner)
		{
			((IDataComponentContainer)this).DisplayName = "Communication Inits";
		}
		/// <summary>
		/// The given type replaces CommunicationUnit as the item type passed to the base.
		/// </summary>
		public CommunicationUnitContainer(Type channelType, Object Owner)
			: base(channelType, Owner)
		{
			((IDataComponentContainer)this).DisplayName = "Communication Units";
		}
		/// <summary>
		/// Chains with a null owner, so the default item type applies.
		/// </summary>
		public CommunicationUnitContainer()
			: this(null)
		{
		}
		public IController this[Int32 index]
		{
			set { ((System.Collections.IList)this)[index] = value; }
			// Reads go through the base IList view, and an item that is not an IController throws
			// InvalidCastException.
			get { return (IController)((System.Collections.IList)this)[index]; }
		}
	}
}
