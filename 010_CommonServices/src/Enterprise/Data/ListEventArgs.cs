/*
 * An immutable, serializable record of a list change type with its new and old indexes. It stands
 * alone rather than deriving from ListChangedEventArgs.
 */
using System;
using System.ComponentModel;

namespace CommonServices.Enterprise.Data
{
	/// <summary>
	/// Almacena información de los eventos del container.
	/// </summary>
	[Serializable]
	public class ListEventArgs
	{
		private int m_NewIndex;
		private int m_OldIndex;
		private ListChangedType m_ListChangedType;

		public ListEventArgs(ListChangedType listChangedType, int newIndex, int oldIndex)
		{
			m_NewIndex = newIndex;
			m_OldIndex = oldIndex;
			m_ListChangedType = listChangedType;
		}

		/// <summary>
		/// When no old index is given, OldIndex reads 0.
		/// </summary>
		public ListEventArgs(ListChangedType listChangedType, int newIndex)
		{
			m_NewIndex = newIndex;
			m_OldIndex = 0;
			m_ListChangedType = listChangedType;
		}

		public int NewIndex
		{
			get { return m_NewIndex; }
		}

		public int OldIndex
		{
			get { return m_OldIndex; }
		}

		public ListChangedType ListChangedType
		{
			get { return m_ListChangedType; }
		}
	}
}
