namespace CommonServices.Enterprise.Data
{
	using System;
	using System.ComponentModel;
	using CommonServices.Xml;

	/// <summary>
	/// Fundamental container kind: keyed, indexed or both.
	/// </summary>
	public enum ContainerModeEnum
	{
		Dictionary,
		Array,
		Hybrid
	}

	/// <summary>
	/// Represents base data component container interface that supports Dictionary and Array fundamental containers.
	/// </summary>
	public interface IDataComponentContainer : IBindingList, ICloneable, ITypedList
	{
		ContainerModeEnum ContainerMode
		{
			get;set;
		}

		object Parent
		{
			get;
		}

		string DisplayName
		{
			get;set;
		}

		System.Threading.ReaderWriterLock SynchRoot
		{
			get;
		}
	}
}
