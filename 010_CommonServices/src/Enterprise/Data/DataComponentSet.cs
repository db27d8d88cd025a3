using System.Collections;
using System.ComponentModel;

namespace CommonServices.Enterprise.Data
{
	/// <summary>
	/// Representa un set de DataComponentContainer que puden relacionarce con campos del contenedor.
	/// Es útil para representar una relacion Maestro/Detalle
	/// </summary>
	public class DataComponentSet : Component, IListSource
	{
		/// <summary>
		/// Contenedores asignados a este contenedor
		/// </summary>
		private ArrayList m_Containers = new ArrayList();

		public DataComponentSet()
		{
			//Constructor
		}
		
		#region IListSource Members

		public IList GetList()
		{
			// Returns the live internal list, not a copy, so changes made through it affect this
			// set.
			return m_Containers;
		}

		public bool ContainsListCollection
		{
			// Reports a list of lists only once at least one container has been added.
			get { return m_Containers.Count > 0; }
		}

		#endregion
	}
}
