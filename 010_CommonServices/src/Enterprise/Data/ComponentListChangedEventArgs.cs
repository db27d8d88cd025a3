/*
 * Event data for a container list change that carries the affected components alongside the base
 * change type and indexes. The first constructor records both components and both indexes, leaving
 * the entity fields null.
 */
using System;
using System.ComponentModel;

namespace CommonServices.Enterprise.Data
{
	/// <summary>
	/// Almacana información de los eventos del container.
	/// </summary>
	[Serializable]
	public class ComponentListChangedEventArgs : ListChangedEventArgs
	{
		public readonly IDataComponent newValue;
		public readonly IDataComponent oldValue;

		public readonly object oldEntity;
		public readonly object newEntity;

		public ComponentListChangedEventArgs(ListChangedType listChangedType, IDataComponent newValue,
			int newIndex, IDataComponent oldValue, int oldIndex) :
			base(listChangedType, newIndex, oldIndex)
		{
			this.newValue = newValue;
			this.oldValue = oldValue;
		}

		/// <summary>
		/// Used for entity changes. It fills the new component and the old and new entity states,
		/// leaves oldValue null, and passes no old index.
		/// </summary>
		public ComponentListChangedEventArgs(ListChangedType listChangedType, IDataComponent newValue,
			int newIndex, object oldEntity, object newEntity) :
			base(listChangedType, newIndex)
		{
			this.newValue = newValue;
			this.oldEntity = oldEntity;
			this.newEntity = newEntity;
		}
	}
}
