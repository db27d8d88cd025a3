/*
 * Exposes one settable data component, typed as object.
 */
namespace CommonServices.Enterprise.Design
{
	using CommonServices.Enterprise.Data;
	using System.Runtime.InteropServices;

	[ComVisible(false)]
	public interface IDataComponentPropertyViewer
	{
		object DataComponent
		{
			get; set;
		}
	}
}
