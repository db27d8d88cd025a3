using System;
namespace CommonServices.Enterprise.Data
{

	/// <summary>
	/// Almacena información de los eventos del container.
	/// </summary>
	public class DataChangedEventArgs : System.EventArgs
	{
		public readonly object OldEntity;
		public readonly object NewEntity;

		/// <summary>
		/// Arguments are ordered new then old, the reverse of the field order.
		/// </summary>
		public DataChangedEventArgs(object newEntity, object oldEntity)
		{
			NewEntity = newEntity;
			OldEntity = oldEntity;
		}
	}
}
