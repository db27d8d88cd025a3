using System;
namespace CommonServices.Enterprise.Data
{
	/// <summary>
	/// Guarda la referencia a un objecto que implemente IDataComponent.
	/// También mantiene el contenedor en el que se almacenará.
	/// También mantiene un clave que identifica a este objecto que se pasa 
	/// desde el constructor
	/// </summary>
	internal class DataSite : System.MarshalByRefObject, IDataSite
	{
		private IDataComponent m_Component;
		private IDataComponentContainer m_Container;
		private string m_sName;
		private readonly object m_Key;

		/// <summary>
		/// The key is fixed for the site's lifetime. Name starts as key.ToString(), so a null key
		/// throws, and Name can later be changed on its own.
		/// </summary>
		public DataSite(object key, IDataComponentContainer container, IDataComponent component)
		{
			m_Key = key;
			m_sName = key.ToString();
			m_Container = container;
			m_Component = component;
		}

		public object GetKey()
		{
			return m_Key;
		}

		public IDataComponent DataComponent
		{
			get { return m_Component; }
		}

		public IDataComponentContainer DataContainer
		{
			get { return m_Container; }
		}

		public string Name
		{
			get { return m_sName; }
			set { m_sName = value; }
		}
	}
}
