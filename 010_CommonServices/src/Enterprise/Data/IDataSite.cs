namespace CommonServices.Enterprise.Data
{
	using System.Xml.Serialization;

	/// <summary>
	/// Summary description for IDataSite.
	/// </summary>
	public interface IDataSite
	{
		IDataComponent DataComponent
		{
			get;
		}

		IDataComponentContainer DataContainer
		{
			get;
		}

		string Name
		{
			get; set;
		}
	}
}
