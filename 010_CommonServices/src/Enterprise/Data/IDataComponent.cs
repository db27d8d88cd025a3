/*
 * Editable, cloneable data item with a Guid identity, name, status, parent and data site, plus a
 * reader-writer lock, an editing flag and a change event.
 */
namespace CommonServices.Enterprise.Data
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using CommonServices.Xml;

	/// <summary>
	/// Summary description for IDataComponent.
	/// </summary>
	public delegate void DataChangedHandler(IDataComponent sender, EventArgs e);

	public interface IDataComponent :IEditableObject, ICloneable
	{
		Guid ID
		{
			get;
		}

		string Name
		{
			get;
			set;
		}

		string Status
		{
			get;
			set;
		}

		object Parent
		{
			get;
		}

		IDataSite DataSite
		{
			get;set;
		}

		System.Threading.ReaderWriterLock SynchRoot
		{
			get;
		}

		event DataChangedHandler DataChanged;

		bool IsEditing
		{
			get;
		}
	}
}
